/*
 * Scores a Chinese name (surname plus given name) for sound, written form and meaning, all inside
 * the constructor. It starts from a tone-based base score and integer-divides it once for each
 * problem found: similar sounds, a polyphonic character, the same structure, the same radical, a
 * rare character, a large stroke gap, an unlucky character, a bad homophone, a common word, or a
 * famous person's name. Each check is a static helper in this class and sets one public bool
 * field. It also appends a phrase to one of three analysis strings (sound, form, meaning). The
 * final score is capped, mapped to a grade string and joined with the three analyses into
 * yyxFenXi. Two static thresholds tune the rare-character and stroke-gap checks.
 */
using System;

using System.Windows.Forms;
using System.Data.OleDb;

using System.Runtime.InteropServices;  //DllImport
using System.Collections.Generic;  //List<string>


namespace MELDAVEL
{
    /// 语言学评估
    public class PingGu_YuYanXue : PingGu_YuYanXue_PinYin
    {
        //---------------全局变量-----------------
        #region 全局变量
        //yyxValue  语言学得分
        //yyxValueLevel “优”，"凶"等 10种level
        //yyxFenXi    语言学分析
        //shengDiaoValue 声调调值 用于是否读音悦耳
        //containsXiongZi 是否含有凶字
        //isBiHuaXianShu 是否笔画悬殊
        //isJieGouXiangTong 是否结构相同
        //isBuShouXiangTong 是否部首相同
        //isShengMuYunMuXiangSi 是否拼音发音相似
        //buLianXieYin 不良谐音
        //containsLengPiZi 是否冷僻字
        //isBuLianXieYin 是否不良谐音
        //isCi 是否平常用词
        //mingRenHistory 名人历史
        //contiansDuoYinZi 是否含多音字
        public int yyxValue;          //语言学方面测试得分
        public string yyxValueLevel;  //语言学方面测试等级
        public string yyxFenXi;       //语言学方面分析
        public int shengDiaoValue;    //声调调值
        public bool containsXiongZi;
        public bool isBiHuaXianShu;
        public bool isJieGouXiangTong;
        public bool isBuShouXiangTong;
        public bool isShengMuYunMuXiangSi;
        public bool isBuLianXieYin;
        public string buLianXieYin;
        public bool isCi;
        public bool containsLengPiZi;
        public bool contiansDuoYinZi;
        public bool isMinRen;
        public string mingRenHistory;
        //变化的系数

        public static int m_yyx_isLengPiZiBiHuaShu = 22;  // 语言学测冷僻字的笔画数
        /// <summary>
        /// Both thresholds are static, so changing either one affects every evaluation made
        /// afterwards in the process, not just one instance.
        /// </summary>
        public static int m_yyx_biHuaXuanShuChaJu = 10;   // 笔画悬殊的差距
        //名字的拼音，用于显示
        public string pinyin1;//拼音
        /// <summary>
        /// Stays null when the given name has only one character, because the constructor sets it
        /// only for a second given-name character.
        /// </summary>
        public string pinyin2;
        #endregion


        #region  对外接口-PingGu_YuYanXue
        /// <summary>
        /// Every result is filled in here, so reading the public fields is only meaningful after
        /// construction. Each scoring step sits in its own try/catch. If a step throws, its flag
        /// keeps the default false and the score is not divided for it; the other steps still run.
        /// </summary>
        public PingGu_YuYanXue(string i_xing, string i_ming, bool isDieYinQiMing)
        {
            string fenXi;
            // Each prefix is exactly three characters long. The later Length==3 tests rely on this
            // to detect that no finding was appended to that section.
            string PinYinShengDiaoFenXi = "读音：";
            string ZiXingFenXi = "字型：";
            string ZiYiFenXi = "字义：";
            //              声调分析                              字形笔画分析                                     字义分析

            Trace.i("PingGu_YuYanXue.PingGu_YuYanXue()-entry");
            // On an empty surname or given name the constructor returns at once. All fields then
            // keep their defaults: yyxValue is 0, the level and analysis strings are null, and
            // every flag is false.
            if (Base_tool.isStrEmpty(i_xing) || Base_tool.isStrEmpty(i_ming))
            {
                Trace.e("PingGu_YuYanXue.PingGu_YuYanXue()-return 输入参数错误");
                return;
            }
            /*1、读音 及 系列：语言学评估
             * 谐音， 悦耳，----“声调”给分 作为基础
               相似的读音——拗口，-----相似扣分
             */
            try
            {
                Trace.i("PingGu_YuYanXue.PingGu_YuYanXue()-声调给分-基础分，好听是最主要的");
                shengDiaoValue = GetTunePower(i_xing + i_ming, isDieYinQiMing, out fenXi);
                // The base score is 100 plus half the tone value, using integer division. For
                // example, a tone value of 40 gives 120, and 41 also gives 120. Every later
                // penalty divides this running value.
                yyxValue = 100 + shengDiaoValue / 2;
                PinYinShengDiaoFenXi += fenXi + ";";
                Trace.i("PingGu_YuYanXue.PingGu_YuYanXue()-yyxValue="+yyxValue+"; shengDiaoValue="+shengDiaoValue);
            }
            catch (Exception e)
            {
                Trace.e("PingGu_YuYanXue.PingGu_YuYanXue()-1.1)出错：" + e.Message);
            }

            try
            {
                // For names built from repeated sounds, the similar-sound test is skipped
                // entirely. The flag then stays false rather than being set here.
                if (false == isDieYinQiMing)
                {
                    Trace.i("PingGu_YuYanXue.PingGu_YuYanXue()-拼音相似-/2");
                    if ((i_ming.Length>1) && 
                        (true == PingGu_YuYanXue_PinYin.IsShengMuYunMuXiangSi(i_xing, i_ming)))//读音是否相似
                    {
                        isShengMuYunMuXiangSi = true;
                        // The similarity test needs at least two given-name characters. A penalty
                        // here divides by 3, so 120 becomes 40.
                        yyxValue = yyxValue / 3;
                        PinYinShengDiaoFenXi += "读音有点拗口;";
                        Trace.i("PingGu_YuYanXue.PingGu_YuYanXue()-yyxValue="+yyxValue+"; 拼音相似");
                    }
                    else
                    {
                        isShengMuYunMuXiangSi = false;
                    }
                }
            }
            catch (Exception e)
            {
                Trace.e("PingGu_YuYanXue.PingGu_YuYanXue()-1.2)出错：" + e.Message);
            }

            try
            {
                Trace.i("PingGu_YuYanXue.PingGu_YuYanXue()-含多音字-/7");
                if (true == PingGu_YuYanXue_PinYin.Name_Contains_DuoYinZi(i_ming))//含多音字
                {
                    contiansDuoYinZi = true;
                    // Only the given name is checked for polyphonic characters, not the surname.
                    yyxValue = yyxValue / 7;
                    PinYinShengDiaoFenXi += "有多音字;";
                    Trace.i("PingGu_YuYanXue.PingGu_YuYanXue()-yyxValue="+yyxValue+"; 含多音字");
                }
                else
                {
                    contiansDuoYinZi = false;
                }
            }
            catch (Exception e)
            {
                Trace.e("PingGu_YuYanXue.PingGu_YuYanXue()-1.3)出错：" + e.Message);
            }

            try
            {
                Trace.i("PingGu_YuYanXue.PingGu_YuYanXue()-结构是否对称- /2  ");
                // fenXi is reused as the out target. The structure description it returns is
                // appended to the form analysis only when the structures match; otherwise it is
                // discarded.
                if (true == Is_jieGouXiangTong(i_xing, i_ming, out fenXi))//结构是否对称
                {
                    isJieGouXiangTong = true;
                    yyxValue = yyxValue / 2;
                    ZiXingFenXi += fenXi;
                    Trace.i("PingGu_YuYanXue.PingGu_YuYanXue()-yyxValue="+yyxValue+"; 结构对称");
                }
                else
                {
                    isJieGouXiangTong = false;
                }
            }
            catch (Exception e)
            {
                Trace.e("PingGu_YuYanXue.PingGu_YuYanXue()-2.1)出错：" + e.Message);
            }

            try
            {
                Trace.i("PingGu_YuYanXue.PingGu_YuYanXue()-部首相同-/2");
                // Applies when the surname's radical equals the radical of either given-name
                // character.
                if (true == Is_buShouTong(i_xing, i_ming))//部首相同-/2
                {
                    isBuShouXiangTong = true;
                    yyxValue = yyxValue / 2;
                    ZiXingFenXi += "部首相同,缺乏变化;";
                    Trace.i("PingGu_YuYanXue.PingGu_YuYanXue()-yyxValue="+yyxValue+"; 部首相同");
                }
                else
                {
                    isBuShouXiangTong = false;
                }
            }
            catch (Exception e)
            {
                Trace.e("PingGu_YuYanXue.PingGu_YuYanXue()-2.2)出错：" + e.Message);
            }

            try
            {
                Trace.i("PingGu_YuYanXue.PingGu_YuYanXue()-含冷僻字-/5");
                // Only the given name is checked for rare characters. The appended text names the
                // first rare character found.
                if (true == Name_Contains_LengPiZi(i_ming, out fenXi))//含冷僻字-/5
                {
                    containsLengPiZi = true;
                    yyxValue = yyxValue / 5;
                    ZiXingFenXi += fenXi;
                    Trace.i("PingGu_YuYanXue.PingGu_YuYanXue()-yyxValue="+yyxValue+"; 含冷僻字");
                }
                else
                {
                    containsLengPiZi = false;
                }
            }
            catch (Exception e)
            {
                Trace.e("PingGu_YuYanXue.PingGu_YuYanXue()-2.3)出错：" + e.Message);
            }
            try
            {
                // This divides by 3 when either adjacent character pair differs by more than the
                // stroke-gap threshold.
                Trace.i("PingGu_YuYanXue.PingGu_YuYanXue()-笔画悬殊- /3");
                //笔画为0的字为未知，不参与计算
                if (true == Is_biHuaXianShu(i_xing, i_ming))//笔画悬殊- /3
                {
                    isBiHuaXianShu = true;
                    yyxValue = yyxValue / 3;
                    ZiXingFenXi += "姓名笔画悬殊,有点参差不齐;";
                    Trace.i("PingGu_YuYanXue.PingGu_YuYanXue()-yyxValue="+yyxValue+"; 笔画悬殊");
                }
                else
                {
                    isBiHuaXianShu = false;
                }
            }
            catch (Exception e)
            {
                Trace.e("PingGu_YuYanXue.PingGu_YuYanXue()-2.4)出错：" + e.Message);
            }

            // Length still 3 means no form problem was recorded, so a positive remark is used
            // instead.
            if (ZiXingFenXi.Length==3)
            {
                ZiXingFenXi += "字型优美，利于书写";
            }
            try
            {
                Trace.i("PingGu_YuYanXue.PingGu_YuYanXue()-吉凶- /11 是凶，并且非男女用字");
                // The penalty divides by 11. Integer division makes the score reach 0 quickly once
                // several penalties stack, for example 40 / 11 = 3.
                if (true == Name_Contains_Xiong(i_ming)) //是凶 /11
                {
                    containsXiongZi = true;
                    yyxValue = yyxValue / 11;
                    ZiYiFenXi += "含不理想用字;";
                    Trace.i("PingGu_YuYanXue.PingGu_YuYanXue()-yyxValue="+yyxValue+"; 含有凶字");
                }
                else
                {
                    containsXiongZi = false;
                }
            }
            catch(Exception e)
            {
                Trace.e("PingGu_YuYanXue.PingGu_YuYanXue()-3.2)出错：" + e.Message);
            }             

            try
            {
                Trace.i("PingGu_YuYanXue.PingGu_YuYanXue()-不良谐音-/23");
                // Checks the whole name. Any non-empty returned text counts as a hit and is quoted
                // in the meaning analysis.
                buLianXieYin = Name_Contains_BuLiangXieYin(i_xing + i_ming);
                if (!Base_tool.isStrEmpty(buLianXieYin))//不良谐音 /47
                {
                    isBuLianXieYin = true;
                    // The divisor actually applied is 47, so any prior score below 47 drops to 0.
                    yyxValue = yyxValue / 47;
                    ZiYiFenXi += "含有不良谐音\"" + buLianXieYin + "\";";
                    Trace.i("PingGu_YuYanXue.PingGu_YuYanXue()-yyxValue="+yyxValue+"; 不良谐音");
                }
                else
                {
                    isBuLianXieYin = false;
                }
            }
            catch (Exception e)
            {
                Trace.e("PingGu_YuYanXue.PingGu_YuYanXue()-3.3)出错：" + e.Message);
            }

            try
            {
                Trace.i("PingGu_YuYanXue.PingGu_YuYanXue()-平常用词-/3，   判断里边是否含有 平常词, 包括姓别，如果有三个字判断两个或者三个字是不是平常用词");
                // This divides by 3 when the given name, or the surname plus given name, is found
                // as an ordinary word.
                if (true == Name_Contains_PingChangYongCi(i_xing, i_ming))//平常用词 /3
                {
                    isCi = true;
                    yyxValue = yyxValue / 3;
                    ZiYiFenXi += "较口语化;";
                    Trace.i("PingGu_YuYanXue.PingGu_YuYanXue()-yyxValue="+yyxValue+"; 平常词");
                }
                else
                {
                    isCi = false;
                }
            }
            catch (Exception e)
            {
                Trace.e("PingGu_YuYanXue.PingGu_YuYanXue()-3.4)出错：" + e.Message);
            }

            try
            {
                Trace.i("PingGu_YuYanXue.PingGu_YuYanXue()-名人-/31， 给出名人历史");
                // The lookup returns text rather than a bool. A non-empty result both triggers the
                // /53 penalty and is kept in mingRenHistory.
                mingRenHistory = Base_MingRen.IsRenMinInDb(i_xing, i_ming);
                if (!Base_tool.isStrEmpty(mingRenHistory))//名人 /53
                {
                    isMinRen = true;
                    yyxValue = yyxValue / 53;
                    ZiYiFenXi += "伟人或名人名字;";
                    Trace.i("PingGu_YuYanXue.PingGu_YuYanXue()-yyxValue="+yyxValue+"; 名人");
                }
                else
                {
                    isMinRen = false;
                }
            }
            catch (Exception e)
            {
                Trace.e("PingGu_YuYanXue.PingGu_YuYanXue()-3.5)出错：" + e.Message);
            }

            // The same three-character prefix test as for form: with no meaning problem, a
            // positive remark is added.
            if (ZiYiFenXi.Length==3)
            {
                ZiYiFenXi += "意义优美";
            }
            //评估等级
            if (yyxValue > 99) yyxValue = 99;
            // The score is capped at 99 before grading, because the base alone can exceed 100. For
            // example, 60 falls in the (50, 70] band and is graded 中.
            if (yyxValue > 85)
                yyxValueLevel = "优";
            else if (yyxValue > 70)
                yyxValueLevel = "良";
            else if (yyxValue > 50)
                yyxValueLevel = "中";
            else if (yyxValue > 20)
                yyxValueLevel = "差";
            else
                yyxValueLevel = "差";

            //下边的字符串将用于输出（界面显示、数据库存储等于某处需要的地方）
            pinyin1 = Base_Zi.GetPinYinForShow(i_ming[0]);
            // The first given-name character is always converted. The second is converted only if
            // present, which leaves pinyin2 null for single-character given names.
            if (i_ming.Length > 1)
                pinyin2 = Base_Zi.GetPinYinForShow(i_ming[1]);

            // The three analysis lines are joined with CRLF, followed by a final line stating the
            // grade.
            yyxFenXi = PinYinShengDiaoFenXi + "\r\n" + ZiXingFenXi + "\r\n" + ZiYiFenXi + "\r\n语言学评级为：" + yyxValueLevel;
            Trace.i("PingGu_YuYanXue.PingGu_YuYanXue()-return yyxValue="+yyxValue+"; yyxValueLevel="+yyxValueLevel);

        }
         //--------------- PingGu_YuYanXue-------------------------

        #endregion


        #region  语言学--冷僻字（时间有限，可能测的不全）

        ///<summary>
        ///检查字是否是冷僻字
        ///</summary>
        ///<param name="i_zi">单个</param>
        static bool Is_lengPiZi(char i_zi)
        {
            bool bRet = false;

            Trace.i("PingGu_YuYanXue.Is_lengPiZi()-i_zi="+i_zi);
            try
            {
                // A character counts as rare only when its stroke count is strictly greater than
                // the threshold, default 22. A lookup exception is logged and yields false.
                if (Base_Zi.GetJiTiBiHua(i_zi) > m_yyx_isLengPiZiBiHuaShu)  //22划主流汉字无，认定为冷僻字
                {
                    bRet = true;
                }
            }
            catch (Exception e)
            {
                Trace.e("PingGu_YuYanXue.Is_lengPiZi()-警告：" + e.Message);
            }
            Trace.i("PingGu_YuYanXue.Is_lengPiZi()-return false");

            return bRet;
        }
        ///<summary>
        ///检查名字里边是否含为冷僻字.  传入的是不带姓的名
        ///</summary>
        ///<param name="i_Ming">名字里边含有2个字</param>
        ///<param name="fenXi"></param>
        static bool Name_Contains_LengPiZi(string i_Ming, out string fenXi)
        {
            bool bRet = false;

            fenXi = "";

            Trace.i("PingGu_YuYanXue.Is_lengPiZi()-entry i_Ming="+i_Ming);
            try
            {
                // The loop stops at the first rare character, so fenXi describes at most one
                // character even if several qualify.
                for (int i = 0; i < i_Ming.Length; i++)
                {
                    if (Is_lengPiZi(i_Ming[i]))
                    {
                        fenXi = i_Ming[i] + "是冷僻字,书写麻烦;";
                        bRet = true;
                        break;
                    }
                }
            }
            catch (Exception e)
            {
                Trace.e("PingGu_YuYanXue.Name_Contains_LengPiZi()-错误：" + e.Message);
            }
            Trace.i("PingGu_YuYanXue.Is_lengPiZi()-return bRet="+bRet);
            return bRet;
        }
        #endregion

        #region   语言学--部首
        /// <summary>
        /// 部首相同
        /// </summary>
        /// <param name="xing"></param>
        /// <param name="ming"></param>
        /// <returns></returns>
        static bool Is_buShouTong(string xing, string ming)
        {
            string m_bushouming1 = null;    string m_bushouming2 = null;   //每个字的部首为简体字的部首

            Trace.i("PingGu_YuYanXue.Is_buShouTong()-entry");
            try
            {
                // For a multi-character surname the second character (index 1) is compared;
                // otherwise the only character is used. Both radicals must be non-null and not
                // "0". The code comment treats "0" as a character missing from the dictionary, and
                // such a value never counts as a match.
                if (xing.Length > 1)
                    m_bushouming1 = Base_Zi.GetJianTiBuShou(xing[1]);   //复姓取第1字
                else
                    m_bushouming1 = Base_Zi.GetJianTiBuShou(xing[0]);   //姓为单字为第0字

                m_bushouming2 = Base_Zi.GetJianTiBuShou(ming[0]);
    
                    
                if (//m_bushouming1得到不为null;
                    m_bushouming2 != null && m_bushouming1 != null && //m_bushouming2可以得到不为null;
                    m_bushouming2.Equals(m_bushouming1) && //m_bushouming1，m_bushouming2相同
                    !m_bushouming2.Equals("0") && //且m_bushouming1，m_bushouming2不为0
                    !m_bushouming1.Equals("0"))//m_bushouming1，m_bushouming2不为0,以免字典表中没有这个字
                    return true;
            }
            catch (Exception e)
            {
                Trace.i("PingGu_YuYanXue.Is_buShouTong()-错误：" + e.Message);
            }
            try
            {
                // The second given-name character is compared against the surname's radical, not
                // against the first given-name character. If the first block threw before
                // m_bushouming1 was set, the null test makes this comparison fail.
                if (ming.Length>1)
                {
                    m_bushouming2 = Base_Zi.GetJianTiBuShou(ming[1]);

                    if (//m_bushouming1得到不为null;
                        m_bushouming2 != null && m_bushouming1 != null && //m_bushouming2可以得到不为null;
                        m_bushouming2.Equals(m_bushouming1) && //m_bushouming1，m_bushouming2相同
                        !m_bushouming2.Equals("0") && //且m_bushouming1，m_bushouming2不为0
                        !m_bushouming1.Equals("0"))//m_bushouming1，m_bushouming2不为0,以免字典表中没有这个字
                        return true;
                }
            }
            catch (Exception e)
            {
                Trace.i("PingGu_YuYanXue.Is_buShouTong()-错误：" + e.Message);
            }
            Trace.i("PingGu_YuYanXue.Is_buShouTong()-return false");

            return false;
        }
        #endregion

        #region  语言学--笔画
        /// <summary>
        /// 两个字笔画相差大
        /// </summary>
        /// <param name="i_zi1"></param>
        /// <param name="i_zi2"></param>
        /// <returns></returns>
        static bool Is_xianshu(char i_zi1, char i_zi2)
        {
            bool bRet= false;
            Trace.i("PingGu_YuYanXue.Is_xianshu()-entry");
            try
            {
                int biHua1 =  Base_Zi.GetJiTiBiHua(i_zi1);
                int biHua2 = Base_Zi.GetJiTiBiHua(i_zi2);
                // A stroke count of 0 is treated as unknown, and the pair is then never reported
                // as a gap.
                if (biHua1 == 0 || biHua2 == 0)//有字信息为0，就跳出，笔画未知时该算法不行
                {
                    Trace.e("PingGu_YuYanXue.Is_xianshu()-return 错误，笔画为0");
                    return bRet;
                }
                // The difference must exceed the threshold strictly. For example, 3 and 15 strokes
                // differ by 12 > 10, which is a gap, while 5 and 15 differ by exactly 10, which is
                // not.
                if (Math.Abs(biHua1-biHua2) >  m_yyx_biHuaXuanShuChaJu)
                {
                    bRet = true;
                }

            }
            catch (Exception e)
            {
                Trace.e("PingGu_YuYanXue.Is_xianshu()-错误：" + e.Message);
            }
            Trace.i("PingGu_YuYanXue.Is_xianshu()-return bRet="+bRet);

            return bRet;
        }

        static bool Is_biHuaXianShu(string xing, string ming)
        {
            char m_zi1='\0';    char m_zi2 = '\0';  //姓与第0个字之间,第0个字与第1个字之间是否有悬殊
            Trace.i("PingGu_YuYanXue.Is_biHuaXianShu()-entry xing="+xing);
            try
            {
                //把汉字存下来
                if (xing.Length > 1)
                    m_zi1 = xing[1];
                else
                    m_zi1 = xing[0];
                // The first pair is the surname character (index 1 for a multi-character surname)
                // with the first given-name character. The second block shifts the window to the
                // first and second given-name characters.
                m_zi2 = ming[0];
                if (Is_xianshu(m_zi1, m_zi2))
                {
                    Trace.i("PingGu_YuYanXue.Is_biHuaXianShu()-return true");
                    return true;
                }

            }
            catch (Exception e)
            {
                Trace.i("PingGu_YuYanXue.Is_biHuaXianShu()-错误：" + e.Message);
            }
            try
            {
                // Runs only for two-character given names. It reuses m_zi2 from the first block as
                // the left character of the second pair.
                if (ming.Length > 1)
                {
                    //把汉字存下来
                    m_zi1 = m_zi2;
                    m_zi2 = ming[1];
                    if (Is_xianshu(m_zi1, m_zi2))
                    {
                        Trace.i("PingGu_YuYanXue.Is_biHuaXianShu()-return true");
                        return true;
                    }
                }

            }
            catch (Exception e)
            {
                Trace.i("PingGu_YuYanXue.Is_biHuaXianShu()-错误：" + e.Message);
            }
            Trace.i("PingGu_YuYanXue.Is_biHuaXianShu()-return");

            return false;
        }
        #endregion

        #region  语言学--结构

        static bool Is_jieGouXiangTong(string xing, string ming, out string fenxi)
        {
            //某个字所有的结构，显示;结构相同判断依据
            string _xingMing = xing + ming;
            Trace.i("PingGu_YuYanXue.Is_jieGouXiangTong()-entry. xingMing="+_xingMing);
            fenxi = "结构为";
            // The description covers every character of the full name. Any empty structure string
            // is skipped, and the word 结构 is replaced by a space inside the quotes.
            for (int i = 0; i < _xingMing.Length;i++ )
            {
                string _jieGou = Base_Zi.GetJieGou(_xingMing[i]);
                if (!Base_tool.isStrEmpty(_jieGou))
                {
                    fenxi = fenxi + "\"" + _jieGou.Replace("结构", " ") + "\" ";
                }
            }

            // A single-character given name can never match, so the method returns false even
            // though fenxi already holds a description.
            if (ming.Length < 2)
            {
                Trace.i("PingGu_YuYanXue.Is_jieGouXiangTong()-两个字的名字，则返回false");
                return false;
            }


            //获取姓名中的结构标示
            string m_stru1;
            // A match requires the surname character, the first given-name character and the
            // second given-name character to share one structure string, compared by exact
            // equality.
            if (xing.Length > 1)
                m_stru1 = Base_Zi.GetJieGou(xing[1]);
            else
                m_stru1 = Base_Zi.GetJieGou(xing[0]);

            string m_stru2 = Base_Zi.GetJieGou(ming[0]);


            //如果两个字的结构不一样就返回假
            if (!m_stru1.Equals(m_stru2))
            {
                Trace.i("PingGu_YuYanXue.Is_jieGouXiangTong()-return false");
                return false;
            }

            //再判断第三个字是否是
            m_stru2 = Base_Zi.GetJieGou(ming[1]);
            if (!m_stru1.Equals(m_stru2))
            {
                Trace.i("PingGu_YuYanXue.Is_jieGouXiangTong()-return false");
                return false;
            }


            //已经找到了为相同结构
            fenxi = fenxi + "姓和名的结构对称;";
            Trace.i("PingGu_YuYanXue.Is_jieGouXiangTong()-return true");

            return true;

        }
        #endregion

        #region  语言学--平常用词
        /// <summary>
        /// 检查名字中是有平常用词，判断里边是否含有 平常词, 包括姓别
        /// 如果有三个字判断两个或者三个字是不是平常用词
        /// </summary>
        /// <param name="i_xing"></param>
        /// <param name="i_mingNoXing"></param>
        /// <returns></returns>
        static bool Name_Contains_PingChangYongCi(string i_xing, string i_mingNoXing)
        {
            bool bRet = false;


            Trace.i("PingGu_YuYanXue.Name_Contains_PingChangYongCi()- entry. i_mingNoXing="+i_mingNoXing);
            if (Base_tool.isStrEmpty(i_xing) || Base_tool.isStrEmpty(i_mingNoXing))
            {
                Trace.i("PingGu_YuYanXue.Name_Contains_PingChangYongCi()- return. 参数错误");
                return bRet;
            }
            // A one-character given name is looked up only together with the surname. A
            // two-character given name is tried alone first, then with the surname. Given names of
            // three or more characters are never checked and yield false.
            if (i_mingNoXing.Length == 1)
                bRet = Base_Ci.IsCiInDb(i_xing + i_mingNoXing);
            else if (i_mingNoXing.Length == 2)
            {
                bRet = Base_Ci.IsCiInDb(i_mingNoXing);
                if (!bRet)
                {
                    bRet = Base_Ci.IsCiInDb(i_xing + i_mingNoXing);
                }
            }
            Trace.i("PingGu_YuYanXue.Name_Contains_PingChangYongCi()- return. bRet="+bRet);
            return bRet;
        }
        #endregion

        #region  语言学--谐音-----

        /// <summary>
        /// 检查名字里边是否含有 不良谐音
        /// </summary>
        /// <param name="i_xingMing"></param>
        /// <returns></returns>
        static string Name_Contains_BuLiangXieYin(string i_xingMing)
        {
            string sRet = null;

            Trace.i("PingGu_YuYanXue.Name_Contains_BuLiangXieYin()-entry. i_xingMing="+i_xingMing);
            // For full names of four or more characters the first character is dropped before
            // lookup. For example, a four-character name is looked up by its last three
            // characters; shorter names are looked up whole.
            if (i_xingMing.Length >= 4)
                sRet = pingGu_BuLiangXieYin.IsBuLiangXieYinInDb(i_xingMing.Substring(1));
            else
                sRet = pingGu_BuLiangXieYin.IsBuLiangXieYinInDb(i_xingMing);
            Trace.i("PingGu_YuYanXue.Name_Contains_BuLiangXieYin()-return. sRet="+sRet);

            return sRet;
        }
        #endregion

        #region  语言学--结构吉凶-选择
        static bool Name_Contains_Xiong(string i_mingNoXing)
        {
            bool bRet = false;

            Trace.i("PingGu_YuYanXue.Name_Contains_Xiong()-entry. i_mingNoXing="+i_mingNoXing);
            foreach (char ch in i_mingNoXing)
            {
                // Only a return value of exactly 1 marks an unlucky character. The search stops at
                // the first such character in the given name.
                if (Base_Zi.IsXiong(ch) == 1)
                {
                    bRet = true;
                    break;
                }
            }
            Trace.i("PingGu_YuYanXue.Name_Contains_Xiong()-return. bRet="+bRet);

            return bRet;
        }

        #endregion
    }
}
