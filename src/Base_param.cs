using System.Collections;

namespace MELDAVEL
{
    /// <summary>
    /// Carries one naming request and its results between the steps of a run. The q_ fields hold
    /// input and the p_ fields hold output, as marked below.
    /// </summary>
    public class Base_param
    {
        /// /////////////////////////////////////////////////////////////////
        /// 以下几行是 Input
        ///
        /// 打分方式

        public int mode_table;

        /// 用户姓氏：张|王|李...
        public string q_xingshi;

        /// M|男|F|女
        public string q_xingBie;

        /// 用户指定性别
        public bool q_isNv;

        /// 名字种类: 生肖名
        public string q_xingMingLeiXing;

        /// 名字（不含姓氏）的长度
        public int q_mingNoXingShiLen;

        public string q_kinfolk;

        /// 参考五格
        public bool q_refWuGe;

        /// 用户生肖
        public string q_shengxiao;



        /// 是否要求参考八字
        public bool q_mustBaZi;

        /// 不知道出生时间
        public bool q_notime;

        /// 计算的名字类型<br>
        /// q_isXingLi == true  计算单独的姓氏<br>
        /// q_isXingLi == false 计算全名<br>

        public bool q_isXingLi;


        /// <summary>
        /// q_isXingLi == false时， 核对全部八字时使用
        /// </summary>
        public int q_hour;
        /// <summary>
        /// Together with q_hour these give the birth time. Like q_hour, they apply only when
        /// q_isXingLi is false.
        /// </summary>
        public int q_year;
        public int q_month;
        public int q_day;

        /// 用户自定义的姓名第一字
        public string q_firstZiUserInput;

        /// 用户自定义的姓名第二字
        public string q_secondZiUserInput;

        //// 汉字读音+声调
        public string q_firstPinYin;
        /// <summary>
        /// Reading and tone for the second character, in the same form as q_firstPinYin.
        /// </summary>
        public string q_secondPinYin;

        /// 指定起名方式：姓氏起名、生肖起名、叠音起名
        public bool q_beXingShiQiMing;
        /// <summary>
        /// Each flag selects one of the naming modes listed above.
        /// </summary>
        public bool q_beShengXiaoQiMing;
        public bool q_beDieYiQiMing;
        /// <summary>
        /// Pinyin used by the repeated-sound naming mode.
        /// </summary>
        public string q_dieYinPinYin;

        /// /////////////////////////////////////////////////////////////////
        /// 以下几行是 Output
        /// 
        /// 用户姓氏
        public string p_xingshi;

        /// M|男|F|女
        public string p_xingBie;

        /// 用户指定性别
        public bool p_isNv;

        /// 需要评估的名
        public string p_xuYaoPingGuDeMing;

        /// 参考五格
        public bool p_refWuGe;

        /// 用户生肖
        public string p_shengxiao;

        /// 不知道出生时间
        public bool p_notime;

        /// 计算的名字类型<br>
        /// p_isXingLi == true  计算单独的姓氏<br>
        /// p_isXingLi == false 计算全名<br>
        public bool p_isXingLi;

        /// <summary>
        /// p_isXingLi == false时， 核对全部八字时使用
        /// </summary>
        public int p_hour;
        /// <summary>
        /// Same birth-time fields on the output side; they apply only when p_isXingLi is false.
        /// </summary>
        public int p_year;
        public int p_month;
        public int p_day;

        /// <summary>
        /// output
        /// </summary>
        public PingGu_BaZi pq_baZi;

        /// 1表示有效 0表示无效
        public string pq_xingShiQiMing;
        /// <summary>
        /// Uses the same "1" valid / "0" invalid strings as pq_xingShiQiMing.
        /// </summary>
        public string pq_shengXiaoQiMing;

        /// 输入信息
        public string qp_inputInfo;



        public string q_firstZiFinal;
        public string q_secondZiFinal;


        /// true for 两个字读音完全相同
        public bool q_fisrtSecondStrictSame; 

        /// <summary>
        /// 名字列表（不含姓氏）
        /// </summary>
        public ArrayList qp_mingNoXingArrList;
        public bool qp_mingNoXingArrListActive;


        /// <summary>
        /// 输出项
        /// </summary>
        public ArrayList pq_xingMingAttrArrList; /// 生成的姓名属性
        public Base_param_OneXingMingAttr pq_xingMingCurrentAttr;

        /// <summary>
        /// 输出量,输入量都是全局传递的
        /// </summary>
        public ArrayList q_xingMingGoodArrList;
        /// <summary>
        /// Counts qualifying names as they are produced during a run.
        /// </summary>
        public int q_xingMingGoodArrListCnt;    /// 在运行过程中，产生出来的且符合条件的       
        public int q_xingMingGoodArrListFinalCnt; 
    }
}
