/*
 * Validates the user's input, builds the candidate names and scores them one at a time, for two
 * modes: generating new names (mode_table 0, the q_ fields) and assessing names the user typed
 * (mode_table 1, the p_ fields). Everything runs through the single static Base_param in
 * Base_common.param, and each step reads what the step before it wrote. checkAndAnalyseParam
 * validates input and writes a summary text. genQiMingBaoGao builds the shared BaZi object.
 * getAllXingMingArrList fills qp_mingNoXingArrList. getOneXingMingAndPingGu_byRandom is then
 * called repeatedly; each call takes one candidate and either drops it or appends a scored entry.
 * The constructor loads the data tables on a separate low-priority thread and raises
 * threadRunInitDataIsOver when loading ends.
 */
using System;
using System.Windows.Forms;
namespace MELDAVEL
{
    partial class Base_param
    {
        /// <summary>
        /// Selects the active field group. With 0 the q_ fields are used; with 1 the p_ fields and
        /// the user-typed name list are used. Any other value makes validation and BaZi creation do
        /// nothing, and isQiMingMode treats it as assessment.
        /// </summary>
        public int mode_table = 0;

        /// <summary>
        /// Summary text of the accepted input, one line per item, each ending in CRLF. Only the
        /// mode 0 branch resets it to empty before appending; the mode 1 branch appends to whatever
        /// it already holds.
        /// </summary>
        public string qp_inputInfo;
        /// <summary>
        /// Set by genQiMingBaoGao only when a birth time was entered. When it is null,
        /// getOneXingMingAndPingGu_byRandom skips BaZi analysis and the q_mustBaZi filter.
        /// </summary>
        public PingGu_BaZi pq_baZi;


        /// <summary>
        /// Raw form values for mode 0. The three q_be... flags below turn reduplication, surname
        /// and zodiac matching into hard filters, so a candidate that fails the matching test is
        /// dropped.
        /// </summary>
        public string q_xingshi;
        public string q_xingBie;
        public string q_xingMingLeiXing;
        public string q_shengxiao;
        public string q_kinfolk;
        /// <summary>
        /// When true, getAllXingMingArrList builds reduplicated names first, and the flag is also
        /// passed on to the language analysis of every candidate.
        /// </summary>
        public bool q_beDieYiQiMing;
        public bool q_beXingShiQiMing;
        public bool q_beShengXiaoQiMing;

        public string q_firstZi;
        public string q_secondZi;
        /// <summary>
        /// Characters the user wants in the first or second position. They are appended to the
        /// pools and also handed to ContainsSuZi when candidates are filtered.
        /// </summary>
        public string q_firstZiUserInput;
        public string q_secondZiUserInput;
        /// <summary>
        /// When true, checkAndAnalyseParam forces q_mustBaZi to false, and no BaZi object is built
        /// for mode 0.
        /// </summary>
        public bool q_notime;
        public bool q_refWuGe;
        public bool q_mustBaZi;
        /// <summary>
        /// Derived from q_xingBie by checkAndAnalyseParam, which only ever assigns true here (for
        /// the value "女").
        /// </summary>
        public bool q_isNv;
        public bool q_isXingLi;
        public int q_year;
        public int q_month;
        public int q_day;
        public int q_hour;
        public bool q_isRunYue;

        public string q_firstPinYin;
        public string q_secondPinYin;
        public string q_dieYinPinYin;

        /// <summary>
        /// Length of the given name without the surname. It is 2 only for the exact two-character
        /// option string and 1 for any other value, and it selects the branches in
        /// getAllXingMingArrList.
        /// </summary>
        public int q_mingNoXingShiLen;

        /// <summary>
        /// Pools of characters for the first and second name positions. Every character in a pool
        /// is one candidate for that position, so "晨旭" offers two first characters.
        /// </summary>
        public string q_firstZiFinal;
        public string q_secondZiFinal;

        /// <summary>
        /// Counts names drawn from q_xingMingGoodArrList during this run; the good list is used
        /// only while this count stays below q_xingMingGoodArrListFinalCnt, the cap.
        /// </summary>
        public int q_xingMingGoodArrListCnt;
        public int q_xingMingGoodArrListFinalCnt;
        /// <summary>
        /// Ready-made good names, drawn at random and removed as they are used. It is independent
        /// of qp_mingNoXingArrList, so emptying it never ends the loop.
        /// </summary>
        public System.Collections.ArrayList q_xingMingGoodArrList;




        /// <summary>
        /// When true, two-character candidates are each first-pool character doubled (for example
        /// "晨" gives "晨晨"), and the second pool is ignored.
        /// </summary>
        public bool q_fisrtSecondStrictSame;

        /// <summary>
        /// Raw form values for mode 1; they mirror the q_ fields with the same meaning.
        /// </summary>
        public string p_xingshi;
        public string p_xingBie;
        public string p_shengxiao;
        public bool p_refWuGe;
        public bool p_notime;
        public bool p_isNv;
        public bool p_isXingLi;
        public int p_year;
        public int p_month;
        public int p_day;
        public int p_hour;
        public bool p_isRunYue;

        /// <summary>
        /// Raw text of the names to assess. It is split on ASCII or full-width commas, tabs and
        /// spaces, and each piece is one name without surname.
        /// </summary>
        public string p_xuYaoPingGuDeMing;


        /// <summary>
        /// Candidate names without surname. In mode 0 it is consumed at random; in mode 1 it is
        /// consumed from the front. An empty or null list ends the scoring loop.
        /// </summary>
        public System.Collections.ArrayList qp_mingNoXingArrList;
        /// <summary>
        /// Set once getAllXingMingArrList has produced the list. That method sets it true on every
        /// return path.
        /// </summary>
        public bool qp_mingNoXingArrListActive;


        /// <summary>
        /// Entry being built by the current scoring call. It is set to null after a successful
        /// append, and a rejected candidate's entry is left here unappended.
        /// </summary>
        public Base_param_OneXingMingAttr pq_xingMingCurrentAttr;
        /// <summary>
        /// Accepted, scored entries for this run, created on the first append. It is also used to
        /// skip a name already accepted.
        /// </summary>
        public System.Collections.ArrayList pq_xingMingAttrArrList;
    }

    /// <summary>
    /// Static driver: all methods except the constructor and the init thread are static and work on
    /// the shared param field.
    /// </summary>
    class Base_common
    {
        /// <summary>
        /// The shared run state. Every static method except getAllXingMingArrList (which receives
        /// it by ref) reads this field directly, so it must be assigned before any of them is
        /// called.
        /// </summary>
        public static Base_param param;

        public static System.Threading.Thread threadRunInitData;
        /// <summary>
        /// Set false by the constructor and true by the init thread only after every loader has
        /// returned, so it tells whether the data tables are ready.
        /// </summary>
        public static bool threadRunInitDataIsOver;

        public static string m_currentDirectory;
        /// <summary>
        /// Data folder, derived as the current directory plus "\\dat"; for example "C:\\app" gives
        /// "C:\\app\\dat". Most loaders read from here, while Base_SaveAndOpen and
        /// Base_ChineseParse get the current directory itself.
        /// </summary>
        private static string m_currentDataDirectory;
        /// <summary>
        /// Stores both directories in static fields and starts the init thread. Creating a second
        /// instance resets the ready flag and starts another load.
        /// </summary>
        public Base_common(string currentDirectory)
        {
            Trace.i("Base_common.Base_common()-enrtry");

            m_currentDirectory = currentDirectory;
            m_currentDataDirectory = currentDirectory + "\\dat";

            //初始化数据，另开线程去做
            threadRunInitData = new System.Threading.Thread(new System.Threading.ThreadStart(runInitCommonDataThread));
            // Lowest priority keeps the table loading from competing with the UI thread. A newly
            // created thread is not alive, so the IsAlive check always passes and Start is
            // reached.
            threadRunInitData.Priority = System.Threading.ThreadPriority.Lowest;
            threadRunInitDataIsOver = false;
            if (!threadRunInitData.IsAlive)
            {
                threadRunInitData.Start();
            }

            Trace.i("Base_common.Base_common()-return");

        }
        /// <summary>
        /// Runs the static initialisers and then constructs one object of each data class in a
        /// fixed order. The objects are not stored and go out of scope when the method ends. There
        /// is no try/catch here, so an exception from any loader ends the thread before
        /// threadRunInitDataIsOver is set.
        /// </summary>
        private void runInitCommonDataThread()
        {
            Trace.i("Base_common.runInitCommonDataThread()-entry. 初始化开始");

            QiMing_XingShi.initData(m_currentDataDirectory);
            PingGu_WuGe.initData(m_currentDataDirectory);
            PingGu_BaZi.initPath(m_currentDataDirectory);
            Base_SaveAndOpen.initData(m_currentDirectory);

            Base_Zi base_zi = new Base_Zi(m_currentDataDirectory);
            pingGu_BuLiangXieYin pingGu_BuLiangXieYin = new pingGu_BuLiangXieYin(m_currentDataDirectory);
            Base_MingRen base_MingRen = new Base_MingRen(m_currentDataDirectory);
            Base_ChineseParse base_ChineseParse = new Base_ChineseParse(m_currentDirectory);
            Base_Ming base_Ming = new Base_Ming(m_currentDataDirectory);
            QiMing_ShengXiao qiMing_ShengXiao = new QiMing_ShengXiao(m_currentDataDirectory);
            Base_Ci base_Ci = new Base_Ci(m_currentDataDirectory);
            Base_DgMyDyCy base_DgMyDyCy = new Base_DgMyDyCy(m_currentDataDirectory);
            Base_Net base_Net = new Base_Net();


            // Reached only after every loader above has returned, which is what makes the flag a
            // readiness signal.
            threadRunInitDataIsOver = true;

            Trace.i("Base_common.runInitCommonDataThread()-return. 初始化结束");
        }
        /// <summary>
        /// 检查输入参数是否合法
        /// </summary>
        public static bool checkAndAnalyseParam()
        {
            // Every validation failure returns this value (false) right after showing a message
            // box. Only the end of the method sets it to true.
            bool b = false;
            Trace.i("Base_common.checkAndAnalyseParam()-entry.");
            // A caught exception is only logged; control then falls through to the end of the
            // method, which returns true.
            try
            {
                switch (param.mode_table)
                {
                    case 0://起名
                        #region                        
                        // Cleared so that input from an earlier run does not accumulate; the mode
                        // 1 branch has no such reset.
                        param.qp_inputInfo = "";
                        // Checks run in the order surname, gender, name type, zodiac, then
                        // optional fields, and the first failure stops the method. For example, an
                        // empty surname shows "请输入姓氏！" and nothing after it is checked or
                        // recorded.
                        if (Base_tool.isStrEmpty(param.q_xingshi))
                        {
                            System.Windows.Forms.MessageBox.Show("请输入姓氏！");
                            return b;
                        }
                        //判断姓名是否合法
                        if (Base_Zi.ContainsNotZi(param.q_xingshi))
                        {
                            MessageBox.Show("姓氏含有非法字符, 请不要输入回车换行等特殊字符！");
                            return b;
                        }
                        param.qp_inputInfo += "姓氏：" + param.q_xingshi + "\r\n";//设定输入信息
                        if (param.q_beXingShiQiMing)
                        {
                            param.qp_inputInfo += "必须符合姓氏起名\r\n";
                        }

                        if (Base_tool.isStrEmpty(param.q_xingBie))
                        {
                            System.Windows.Forms.MessageBox.Show("请输入性别！");
                            return b;
                        }
                        // Only the exact string "女" marks the child as female; any other gender
                        // text leaves q_isNv unchanged.
                        if (param.q_xingBie.Equals("女"))
                        {
                            param.q_isNv = true;
                        }
                        param.qp_inputInfo += "性别：" + param.q_xingBie + "\r\n";//设定输入信息

                        if (Base_tool.isStrEmpty(param.q_xingMingLeiXing))
                        {
                            System.Windows.Forms.MessageBox.Show("请选择名的姓氏！");
                            return b;
                        }
                        // Example: the option "双字名（如：李一飞）" gives 2; any other non-empty choice
                        // gives 1. Later steps compare only against 1 and 2.
                        param.q_mingNoXingShiLen = param.q_xingMingLeiXing.Equals("双字名（如：李一飞）") ? 2 : 1;
                        param.qp_inputInfo += "名的姓氏：" + param.q_xingMingLeiXing + "\r\n";//设定输入信息

                        if (Base_tool.isStrEmpty(param.q_shengxiao))
                        {
                            System.Windows.Forms.MessageBox.Show("请输入生肖！");
                            return b;
                        }
                        param.qp_inputInfo += "生肖：" + param.q_shengxiao + "\r\n";//设定输入信息
                        if (param.q_beShengXiaoQiMing)
                        {
                            param.qp_inputInfo += "必须符合生肖起名\r\n";
                        }

                        // Optional fields add a summary line only when non-empty. The characters
                        // to avoid are checked again later, one by one, in isXingMingAllowed.
                        if (!Base_tool.isStrEmpty(param.q_kinfolk))
                        {
                            param.qp_inputInfo += "不期望出现的字：" + param.q_kinfolk + "\r\n";//设定输入信息
                        }
                        // The desired characters go through the same illegal-character check as
                        // the surname, and a failure aborts the whole validation.
                        if (!Base_tool.isStrEmpty(param.q_firstZiUserInput))
                        {
                            //判断姓名是否合法
                            if (Base_Zi.ContainsNotZi(param.q_firstZiUserInput))
                            {
                                MessageBox.Show("期望首字含有非法字符, 请不要输入回车换行等特殊字符！");
                                return b;
                            }

                            param.qp_inputInfo += "期望首字：" + param.q_firstZiUserInput + "\r\n";//设定输入信息
                        }

                        if (!Base_tool.isStrEmpty(param.q_secondZiUserInput))
                        {
                            //判断姓名是否合法
                            if (Base_Zi.ContainsNotZi(param.q_secondZiUserInput))
                            {
                                MessageBox.Show("期望次字含有非法字符, 请不要输入回车换行等特殊字符！");
                                return b;
                            }


                            param.qp_inputInfo += "期望次字：" + param.q_secondZiUserInput + "\r\n";//设定输入信息
                        }

                        // Without a birth time no BaZi exists, so the must-match-BaZi requirement
                        // is switched off instead of rejecting every candidate.
                        if (param.q_notime)
                        {
                            param.q_mustBaZi = false;
                            param.qp_inputInfo += "没有输入出生时间\r\n";//设定输入信息
                        }
                        else
                        {
                            if (param.q_isXingLi)
                            {
                                param.qp_inputInfo += "出生时间：公历 ";
                            }
                            else
                            {
                                param.qp_inputInfo += "出生时间：农历 ";
                            }
                            // Example: year 2020, month 5, day 3, hour 8 on the solar calendar
                            // yield "出生时间：公历 2020年5月3日8时". No range check is made on these numbers
                            // here.
                            param.qp_inputInfo += "" + param.q_year + "年" + param.q_month + "月" + param.q_day + "日" + param.q_hour + "时\r\n";//设定输入信息
                        }


                        if (param.q_refWuGe)
                        {
                            param.qp_inputInfo += "考虑五格剖像学\r\n";
                        }
                        // Pinyin preferences are recorded under the same labels as the desired
                        // characters, so the summary can show two lines with the same label.
                        if (!Base_tool.isStrEmpty(param.q_firstPinYin))
                        {
                            param.qp_inputInfo += "期望首字：" + param.q_firstPinYin + "\r\n";//设定输入信息
                        }

                        if (!Base_tool.isStrEmpty(param.q_secondPinYin))
                        {
                            param.qp_inputInfo += "期望次字：" + param.q_secondPinYin + "\r\n";//设定输入信息
                        }

                        if (param.q_beDieYiQiMing)
                        {
                            param.qp_inputInfo += "必须符合叠音起名\r\n";
                            // The reduplication pinyin is only listed when reduplication is
                            // required, matching how getAllXingMingArrList uses it only in that
                            // case.
                            if (!Base_tool.isStrEmpty(param.q_dieYinPinYin))
                            {
                                param.qp_inputInfo += "叠音拼音：" + param.q_dieYinPinYin + "\r\n";
                            }
                        }
                        #endregion
                        break;

                    // Assessment mode: surname, gender and zodiac are required, the birth time is
                    // optional, and the typed names become the candidate list right here instead
                    // of in getAllXingMingArrList.
                    case 1://为已起名字评估

                        #region

                        if (Base_tool.isStrEmpty(param.p_xingshi))
                        {
                            System.Windows.Forms.MessageBox.Show("请输入姓氏！");
                            return b;
                        }

                        //判断姓名是否合法
                        if (Base_Zi.ContainsNotZi(param.p_xingshi))
                        {
                            MessageBox.Show("姓氏含有非法字符, 请不要输入回车换行等特殊字符！");
                            return b;
                        }
                        param.qp_inputInfo += "姓氏：" + param.p_xingshi + "\r\n";//设定输入信息

                        if (Base_tool.isStrEmpty(param.p_xingBie))
                        {
                            System.Windows.Forms.MessageBox.Show("请输入性别！");
                            return b;
                        }
                        // As in mode 0, only "女" sets p_isNv; other values leave it as it was.
                        if (param.p_xingBie.Equals("女"))
                        {
                            param.p_isNv = true;
                        }
                        param.qp_inputInfo += "性别：" + param.p_xingBie + "\r\n";//设定输入信息

                        if (Base_tool.isStrEmpty(param.p_shengxiao))
                        {
                            System.Windows.Forms.MessageBox.Show("请输入生肖！");
                            return b;
                        }
                        param.qp_inputInfo += "生肖：" + param.p_shengxiao + "\r\n";//设定输入信息

                        if (param.p_notime)
                        {
                            param.qp_inputInfo += "没有输入出生时间\r\n";//设定输入信息
                        }
                        else
                        {
                            if (param.p_isXingLi)
                            {
                                param.qp_inputInfo += "出生时间：公历 ";
                            }
                            else
                            {
                                param.qp_inputInfo += "出生时间：农历 ";
                            }
                            param.qp_inputInfo += "" + param.p_year + "年" + param.p_month + "月" + param.p_day + "日" + param.p_hour + "时\r\n";//设定输入信息
                        }


                        // A fresh list is created before splitting, so names from an earlier run
                        // are not kept. On a later validation failure the list remains partly
                        // filled.
                        param.qp_mingNoXingArrList = new System.Collections.ArrayList();
                        // Names to assess may be separated by ASCII or full-width commas, tabs or
                        // spaces. Empty pieces left by repeated separators are dropped, so a field
                        // of separators alone gives no piece.
                        string[] str_array = param.p_xuYaoPingGuDeMing.Split(new Char[] { ',', '，', '\t',' '}, StringSplitOptions.RemoveEmptyEntries);
                        // With RemoveEmptyEntries, an input made only of separators gives zero
                        // pieces and is reported as no name entered.
                        if (str_array.Length == 0)
                        {
                            System.Windows.Forms.MessageBox.Show("姓名没有输入！");
                            return b;
                        }
                        //添加名字
                        for (int i = 0; i < str_array.Length; i++)
                        {
                            if (!Base_tool.isStrEmpty(str_array[i]))
                            {
                                // One bad piece rejects the whole input; for example "一飞，子@" stops
                                // at the second piece after "一飞" has already been added.
                                if (Base_Zi.ZiNotInYisiTable(str_array[i]))
                                {
                                    MessageBox.Show("姓名含有非法字符！");
                                    //参数不符合，直接退出 
                                    return b;
                                }
                                // The whole piece is stored as one candidate; "一飞 子轩" becomes the
                                // two candidates "一飞" and "子轩".
                                param.qp_mingNoXingArrList.Add(str_array[i]);
                            }
                        }
                        break;
                    #endregion
                    // Unknown modes perform no checks and the method returns true.
                    default:
                        break;
                }
            }
            catch (System.Exception e)
            {
                Trace.e("Base_common.checkAndAnalyseParam()-错误：" + e.Message);
            }
            Trace.i("Base_common.checkAndAnalyseParam()-return.");
            b = true;
            return b;
        }

        /// <summary>
        /// Only 0 counts as naming mode; every other value routes the getters below to the p_
        /// fields.
        /// </summary>
        public static bool isQiMingMode()
        {
            if (param.mode_table == 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Mode-aware getters: each returns the q_ field in naming mode and the p_ field otherwise,
        /// so callers need not branch on mode_table.
        /// </summary>
        public static int GetHour()
        {
            if (isQiMingMode())
            {
                return param.q_hour;
            }
            else
            {
                return param.p_hour;
            }
        }

        public static string GetShengXiao()
        {
            if (isQiMingMode())
            {
                return param.q_shengxiao;
            }
            else
            {
                return param.p_shengxiao;
            }
        }

        public static bool isNv()
        {
            if (isQiMingMode())
            {
                return param.q_isNv;
            }
            else
            {
                return param.p_isNv;
            }
        }




        //下面几个函数为分析起名过程，也就是“给一个起名外壳，外壳里有生成好的名字，而后对这些名字进行一一彻底评估”。
        //如果只是分析名字（例如二次评估名字），那么只需用到“给一个名字评估信息”

        /// <summary>
        /// 一次起名生成的所有名共用的信息生成
        /// </summary>
        public static void genQiMingBaoGao()
        {
            Trace.i("Base_common.genQiMingBaoGao()-entry.");
            try
            {
                Trace.i("Base_common.genQiMingBaoGao()-八字");
                switch (param.mode_table)
                {
                    #region
                    case 0:
                        if (!param.q_notime)
                        {
                            // The BaZi object depends only on the birth data, so one object is
                            // built per run and shared by every candidate's analysis. When no time
                            // was given, pq_baZi is not assigned here and keeps whatever it held
                            // before.
                            param.pq_baZi = new PingGu_BaZi(param.q_year, param.q_month, param.q_day, param.q_hour, param.q_isXingLi, param.q_isRunYue);
                        }                        
                        break;

                    case 1:

                        if (!param.p_notime)
                        {
                            param.pq_baZi = new PingGu_BaZi(param.p_year, param.p_month, param.p_day, param.p_hour, param.p_isXingLi, param.p_isRunYue);
                        }                        
                        break;
                    #endregion
                    default:
                        break;
                }

                // These three trace points do no work; the method's only effect is the BaZi object
                // above.
                Trace.i("Base_common.genQiMingBaoGao()-姓氏");

                Trace.i("Base_common.genQiMingBaoGao()-生肖");

                Trace.i("Base_common.genQiMingBaoGao()-建议用字");
            }
            catch (System.Exception e)
            {
                Trace.e("Base_common.genQiMingBaoGao()-错误：" + e.Message);
            }
            Trace.i("Base_common.genQiMingBaoGao()-return");
        }

        /// <summary>
        /// 取得所有名字列表
        /// </summary>
        public static bool getAllXingMingArrList(ref Base_param param)
        {
            // The parameter shadows the static param field, so inside this method every param
            // reference is the argument. The method returns true on every path, and the same value
            // is stored in qp_mingNoXingArrListActive.
            Trace.i("Base_common.getAllXingMingArrList()-entry.");
            param.qp_mingNoXingArrListActive = false;
            // In assessment mode the list was already built by checkAndAnalyseParam from the typed
            // names, so nothing else is done.
            if (param.mode_table == 1)
            {
                param.qp_mingNoXingArrListActive = true;
                return param.qp_mingNoXingArrListActive;
            }

            #region // 求得param.qp_mingNoXingArrList
            //要考虑的因素很多，使得姓名组合可能性，列表长度很长
            try
            {
                #region
                // Reduplicated names: user-entered characters come first, and characters derived
                // from the entered pinyin replace both positions, each paired with itself.
                if (param.q_beDieYiQiMing)
                {
                    #region
                    Trace.i("Base_common.getAllXingMingArrList()-叠音起名");
                    //如果用户在起名偏好里输入了第一个字，那么将其记为q_firstZiFinal
                    if (!Base_tool.isStrEmpty(param.q_firstZiUserInput))
                    {
                        param.q_firstZiFinal = param.q_firstZiUserInput;
                        Trace.i("Base_common.getAllXingMingArrList()-叠音起名 q_firstZiUserInput已经有值");
                    }
                    //如果用户在起名偏好里输入了第二个字，那么将其记为q_secondZiFinal
                    if (!Base_tool.isStrEmpty(param.q_secondZiUserInput))
                    {
                        param.q_secondZiFinal = param.q_secondZiUserInput;
                        Trace.i("Base_common.getAllXingMingArrList()-叠音起名 q_secondZiUserInput已经有值");
                    }
                    if (!Base_tool.isStrEmpty(param.q_dieYinPinYin))
                    {
                        Trace.i("Base_common.getAllXingMingArrList()-叠音起名 用户输入了拼音");
                        // Characters derived from the reduplication pinyin overwrite both pools,
                        // including any user-entered characters, and force strict doubling.
                        param.q_firstZiFinal = param.q_secondZiFinal = QiMing_DieYin.GetDieYinZi(param.q_dieYinPinYin, false);
                        param.q_fisrtSecondStrictSame = true;
                    }
                    // For two-character names the pools are settled as follows. If both are set,
                    // they are used as they are. If one is set, it is copied into the other and
                    // doubling is forced. If neither is set, ready-made reduplicated names are
                    // returned at once, and these skip the isXingMingAllowed filter.
                    if (param.q_mingNoXingShiLen == 2)//随机取得叠音名字
                    {
                        if (!Base_tool.isStrEmpty(param.q_firstZiFinal) &&
                            !Base_tool.isStrEmpty(param.q_secondZiFinal))
                        {
                            //无需处理
                            Trace.i("Base_common.getAllXingMingArrList()-叠音起名 第一个字和第二个字都不是空的");
                        }
                        else if (!Base_tool.isStrEmpty(param.q_firstZiFinal))
                        {
                            Trace.i("Base_common.getAllXingMingArrList()-叠音起名 限制了第一个字");
                            param.q_secondZiFinal = param.q_firstZiFinal;
                            param.q_fisrtSecondStrictSame = true;
                        }
                        else if (!Base_tool.isStrEmpty(param.q_secondZiFinal))
                        {
                            Trace.i("Base_common.getAllXingMingArrList()-叠音起名 限制了第二个字");
                            param.q_firstZiFinal = param.q_secondZiFinal;
                            param.q_fisrtSecondStrictSame = true;
                        }
                        else
                        {
                            Trace.i("Base_common.getAllXingMingArrList()-叠音起名 随机搜索名库中的叠音");
                            param.qp_mingNoXingArrList = QiMing_DieYin.GetDieYinMingFromXmlFile(param.q_isNv);
                            param.qp_mingNoXingArrListActive = true;
                            return param.qp_mingNoXingArrListActive;
                        }
                    }
                    else if (param.q_mingNoXingShiLen == 1)
                    {
                        // A single-character reduplicated name takes its pool from the first
                        // character of the surname; for example, surname "欧阳" uses '欧'.
                        if (Base_tool.isStrEmpty(param.q_firstZiFinal))
                        {
                            param.q_firstZiFinal = QiMing_DieYin.GetDieYinZi(param.q_xingshi[0]);
                            Trace.i("Base_common.getAllXingMingArrList()-叠音起名 单字名，根据姓氏获取第一个字");
                        }
                        else
                        {
                            Trace.i("Base_common.getAllXingMingArrList()-叠音起名 单字名，而且限制了第一个字");
                            //无需处理
                        }
                    }

                    #endregion
                }
                #endregion
            }
            catch (System.Exception e)
            {
                Trace.e("Base_common.getAllXingMingArrList()-2.1错误：" + e.Message);
            }

            try
            {
            }
            catch (System.Exception e)
            {
                Trace.e("Base_common.getAllXingMingArrList()-2.2错误：" + e.Message);
            }

            try
            {
                #region
                //如果用户设定了拼音，那么编辑相反名
                if (!Base_tool.isStrEmpty(param.q_firstPinYin))
                {
                    Trace.i("Base_common.getAllXingMingArrList()-q_firstPinYin不为空");
                    param.q_firstZiFinal = param.q_firstZiUserInput + Base_Zi.FindZi_byPinyin(param.q_firstPinYin);
                }
                else
                {
                    //如果之前没有限制第一个字，但都在期望首字输入了文本，那么将两部分结合
                    if (!Base_tool.isStrEmpty(param.q_firstZiFinal) && !Base_tool.isStrEmpty(param.q_firstZiUserInput))
                    {
                        param.q_firstZiFinal += param.q_firstZiUserInput;
                    }
                    //如果只对首字输入了文本，那么首字名录的为q_firstZiUserInput
                    else if (!Base_tool.isStrEmpty(param.q_firstZiUserInput))
                    {
                        param.q_firstZiFinal = param.q_firstZiUserInput;
                    }
                }
                //如果用户设定了拼音，那么编辑相反名
                if (!Base_tool.isStrEmpty(param.q_secondPinYin))
                {
                    Trace.i("Base_common.getAllXingMingArrList()-q_secondPinYin不为空");
                    param.q_secondZiFinal = param.q_secondZiUserInput + Base_Zi.FindZi_byPinyin(param.q_secondPinYin);
                }
                else
                {
                    //如果之前没有限制第二个字，但都在期望次字输入了文本，那么将两部分结合
                    if (!Base_tool.isStrEmpty(param.q_secondZiFinal) && !Base_tool.isStrEmpty(param.q_secondZiUserInput))
                    {
                        param.q_secondZiFinal += param.q_secondZiUserInput;
                    }
                    //如果只对次字输入了文本，那么次字名录的为q_secondZiUserInput
                    else if (!Base_tool.isStrEmpty(param.q_secondZiUserInput))
                    {
                        param.q_secondZiFinal = param.q_secondZiUserInput;
                    }
                }
                #endregion
            }
            catch (System.Exception e)
            {
                Trace.e("Base_common.getAllXingMingArrList()-2.3错误：" + e.Message);
            }

            try
            {
                #region
                //绝对流行用语
                if (param.q_mingNoXingShiLen == 1)
                {
                    #region
                    if (Base_tool.isStrEmpty(param.q_firstZiFinal))
                    {
                        Trace.i("Base_common.getAllXingMingArrList()-单字名-获得流行起名用字，或者得到人名");
                        param.q_xingMingGoodArrList = Base_Ming.getExcellentMing(param.q_mingNoXingShiLen, param.q_isNv);
                        if (param.q_xingMingGoodArrList != null)
                        {
                            param.q_xingMingGoodArrListFinalCnt = param.q_xingMingGoodArrList.Count;
                            param.q_xingMingGoodArrListCnt = 0;
                        }
                        Base_Zi.GenZiByQiFaShiQiMing(param.q_mingNoXingShiLen, param.q_isNv, 
                            out param.q_firstZiFinal, out param.q_secondZiFinal, out param.qp_mingNoXingArrList);
                        // A non-null list from GenZiByQiFaShiQiMing is taken as final, and the
                        // combination stage below is skipped.
                        if (param.qp_mingNoXingArrList != null)//如果用完全气发式起名，就结束
                        {
                            Trace.i("Base_common.getAllXingMingArrList()-return 单字名-完全没有任何限制，得到人名");
                            param.qp_mingNoXingArrListActive = true;
                            return param.qp_mingNoXingArrListActive;
                        }
                    }
                    #endregion
                }
                else if (param.q_mingNoXingShiLen == 2)
                {
                    #region
                    if (Base_tool.isStrEmpty(param.q_firstZiFinal) && Base_tool.isStrEmpty(param.q_secondZiFinal))
                    {
                        Trace.i("Base_common.getAllXingMingArrList()-双字名-完全没有任何限制，获得流行起名用字的第一个和第二个字，或者得到人名");
                        param.q_xingMingGoodArrList = Base_Ming.getExcellentMing(param.q_mingNoXingShiLen, param.q_isNv);
                        if (param.q_xingMingGoodArrList != null)
                        {
                            // The cap is a third of the list for two-character names, so 30 good
                            // names allow at most 10 draws from the good list before only the main
                            // list is used.
                            param.q_xingMingGoodArrListFinalCnt = param.q_xingMingGoodArrList.Count/3;
                            param.q_xingMingGoodArrListCnt = 0;
                        }
                        Base_Zi.GenZiByQiFaShiQiMing(param.q_mingNoXingShiLen, param.q_isNv, 
                            out param.q_firstZiFinal, out param.q_secondZiFinal, out param.qp_mingNoXingArrList);
                        if (param.qp_mingNoXingArrList != null)//如果用完全气发式起名，就结束
                        {
                            Trace.i("Base_common.getAllXingMingArrList()-return 双字名-完全没有任何限制，得到人名");
                            param.qp_mingNoXingArrListActive = true;
                            return param.qp_mingNoXingArrListActive;
                        }
                    }
                    else if (Base_tool.isStrEmpty(param.q_firstZiFinal))
                    {
                        Trace.i("Base_common.getAllXingMingArrList()-双字名-q_firstZiFinal没有被赋值");
                        param.q_xingMingGoodArrList = Base_Ming.getExcellentMingLen2(
                            param.q_isNv, param.q_secondZiFinal, true);
                        if (param.q_xingMingGoodArrList != null)
                        {
                            param.q_xingMingGoodArrListFinalCnt = param.q_xingMingGoodArrList.Count;
                            param.q_xingMingGoodArrListCnt = 0; 
                        }
                        param.q_firstZiFinal = Base_Zi.getZiStrByLadder(Base_Zi.LADDER.NanMiddleOrNvMiddle_ZI,param.q_isNv);
                    }
                    else if (Base_tool.isStrEmpty(param.q_secondZiFinal))
                    {
                        Trace.i("Base_common.getAllXingMingArrList()-双字名-q_secondZiFinal没有被赋值");
                        param.q_xingMingGoodArrList = Base_Ming.getExcellentMingLen2(
                            param.q_isNv, param.q_firstZiFinal, false);
                        if (param.q_xingMingGoodArrList != null)
                        {
                            param.q_xingMingGoodArrListFinalCnt = param.q_xingMingGoodArrList.Count;
                            param.q_xingMingGoodArrListCnt = 0; 
                        }
                        param.q_secondZiFinal = Base_Zi.getZiStrByLadder(Base_Zi.LADDER.NanMiddleOrNvMiddle_ZI, param.q_isNv);
                    }
                    #endregion
                }


                #endregion
            }
            catch (System.Exception e)
            {
                Trace.e("Base_common.getAllXingMingArrList()-2.5)错误：" + e.Message);
            }

            //根据上面得到的第一个字和第二个字得到所有组合，同时还要注意排除含有q_kinfolk 的字                
            try
            {
                #region
                Trace.i("Base_common.getAllXingMingArrList()-分析得到qp_mingNoXingArrList");
                // The candidate list is rebuilt from the pools, and each combination must pass
                // isXingMingAllowed. If a needed pool is null, the foreach throws; the exception
                // is logged and the list stays empty, and the method still returns true.
                param.qp_mingNoXingArrList = new System.Collections.ArrayList();
                if (param.q_mingNoXingShiLen == 2)
                {
                    if (param.q_fisrtSecondStrictSame)
                    {
                        Trace.i("Base_common.getAllXingMingArrList()-双字名。根据姓名列表，叠音要求， 必须两个字一模一样");
                        // Strict doubling: pool "晨旭" gives "晨晨" and "旭旭".
                        foreach (char tempStr0 in param.q_firstZiFinal)
                        {

                            string onlyMingNoXing = "" + tempStr0 + tempStr0;
                            if (isXingMingAllowed(param, onlyMingNoXing))
                            {
                                param.qp_mingNoXingArrList.Add(onlyMingNoXing);
                            }
                        }
                    }
                    else
                    {
                        Trace.i("Base_common.getAllXingMingArrList()-双字名。 根据第一个和第二个字得到所有人名");
                        // Every pairing of the pools: first pool "晨旭" and second pool "天" give
                        // "晨天" and "旭天", in that order.
                        foreach (char tempStr0 in param.q_firstZiFinal)
                        {
                            foreach (char tempStr1 in param.q_secondZiFinal)
                            {
                                string onlyMingNoXing = "" + tempStr0 + tempStr1;
                                if (isXingMingAllowed(param, onlyMingNoXing))
                                {
                                    param.qp_mingNoXingArrList.Add(onlyMingNoXing);
                                }
                            }
                        }
                    }
                }
                else if (param.q_mingNoXingShiLen == 1)
                {
                    Trace.i("Base_common.getAllXingMingArrList()-单字名。 根据第一个字得到所有人名");
                    // Single-character names: each pool character is one candidate.
                    foreach (char tempStr0 in param.q_firstZiFinal)
                    {
                        string onlyMingNoXing = "" + tempStr0;
                        if (isXingMingAllowed(param, onlyMingNoXing))
                        {
                            param.qp_mingNoXingArrList.Add(onlyMingNoXing);
                        }
                    }
                }
                Trace.i("Base_common.getAllXingMingArrList()-获取结束");
                #endregion
            }
            catch (System.Exception e)
            {
                Trace.e("Base_common.getAllXingMingArrList()-3)错误：" + e.Message);
            }
            #endregion // 求得param.qp_mingNoXingArrList
            // Reached after all stages, whether or not any of them threw.
            param.qp_mingNoXingArrListActive = true;
            Trace.i("Base_common.getAllXingMingArrList()-return");
            return param.qp_mingNoXingArrListActive;
        }

        /// <summary>
        /// 判断本次是否从有限名库中取名
        /// </summary>
        public static bool isTimeToGoodMing()
        {
            // In log mode, or for a female child, the answer is only random(0, 4) == 0. Otherwise
            // the first use (m_useTimes up to 1) always returns true, and the second use returns
            // random(0, 2) == 0.
            if (!Trace.isLogMode() && !isNv())
            {
                if (QiMingAndPingGuForm.m_useTimes <= 1)
                {
                    return true;
                }
                if (QiMingAndPingGuForm.m_useTimes == 2)
                {
                    return Base_tool.random(0, 2) == 0;
                }
            }
            return Base_tool.random(0, 4) == 0;
        }

        /// <summary>
        /// 从名字列表中随机获取一个名字，并对该名字给出评估意向, 如果返回false，那么外壳继续调用本函数
        /// </summary>
        /// <param name="param"></param>
        /// 如果param.mode_table == 0，那么param内必须包含
        /// 参数
        /// param.q_xingshi
        /// param.q_xingBie
        /// param.q_xingMingLeiXing
        /// param.q_shengxiao
        /// param.q_kinfolk
        /// param.q_beDieYiQiMing
        /// param.q_beXingShiQiMing
        /// param.q_beShengXiaoQiMing
        /// 
        /// param.q_firstZiUserInput
        /// param.q_secondZiUserInput
        /// param.q_notime
        /// param.q_refWuGe
        /// param.q_mustBaZi
        /// param.q_isXingLi
        /// param.q_year
        /// param.q_month
        /// param.q_day
        /// param.q_hour
        /// 
        /// param.q_firstPinYin
        /// param.q_secondPinYin
        /// param.q_dieYinPinYin
        /// 
        /// param.q_mingNoXingShiLen
        /// 
        /// param.q_firstZiFinal
        /// param.q_secondZiFinal
        /// 
        /// param.q_fisrtSecondStrictSame 
        /// 
        /// input: param.qp_mingNoXingArrList
        /// output: 
        /// param.pq_xingMingAttrArrList
        /// 
        public static bool getOneXingMingAndPingGu_byRandom(Base_param param, out bool isOver)
        {
            // Contract: returns true only when a scored entry is appended to
            // pq_xingMingAttrArrList. A false return with isOver false means this candidate was
            // dropped and the caller should call again; isOver true means the candidate list is
            // null or empty. Each call removes exactly one name from a list before any filtering.
            int nRandom = 0;
            bool result = false;
            bool isNv = false;
            string xing = null;
            string onlyMingNoXing = null;
            string shengxiao = null;
            Trace.i("Base_common.getOneXingMingAndPingGu_byRandom()-entry");

            #region 判断循环终止条件
            isOver = false;
            try
            {
                // Termination depends only on the main candidate list; draws from the good-name
                // list do not shrink it, so they can continue as long as this list is non-empty.
                if (param.qp_mingNoXingArrList == null || param.qp_mingNoXingArrList.Count == 0)
                {
                    Trace.i("Base_common.getOneXingMingAndPingGu_byRandom()-return isOver");
                    isOver = true;
                    return result;
                }
            }
            catch (System.Exception e)
            {
                Trace.e("Base_common.getOneXingMingAndPingGu_byRandom()-错误0：" + e.Message);
            }
            #endregion

            #region (姓名)
            try
            {
                // A new entry is created for every call. If the candidate is rejected later, this
                // entry stays in pq_xingMingCurrentAttr without being appended.
                param.pq_xingMingCurrentAttr = new Base_param_OneXingMingAttr();
                // Assessment mode takes names in the order the user typed them. Naming mode
                // prefers a random good name while the list is non-empty, the cap is not reached
                // and isTimeToGoodMing agrees; otherwise it takes a random name from the main
                // list.
                if (param.mode_table == 1)
                {
                    onlyMingNoXing = (string)param.qp_mingNoXingArrList[0];
                    param.pq_xingMingCurrentAttr.ming = onlyMingNoXing;
                    param.qp_mingNoXingArrList.RemoveAt(0);
                }
                else if (param.q_xingMingGoodArrList != null && param.q_xingMingGoodArrList.Count > 0 
                    && param.q_xingMingGoodArrListCnt < param.q_xingMingGoodArrListFinalCnt && isTimeToGoodMing())//如果使用有限名库
                {
                    //从有限名库中随机挑选一个名子
                    nRandom = Base_tool.random(0, param.q_xingMingGoodArrList.Count);
                    onlyMingNoXing = (string)param.q_xingMingGoodArrList[nRandom];
                    param.pq_xingMingCurrentAttr.ming = onlyMingNoXing;
                    //取出的好名从有限名库中删走并计数，计满上限后改从整体名录中挑选
                    param.q_xingMingGoodArrList.RemoveAt(nRandom);
                    param.q_xingMingGoodArrListCnt++;
                    Trace.i("Base_common.getOneXingMingAndPingGu_byRandom()-随机得到一个好名");
                }
                else
                {
                    //从整体名录中随机挑选一个名子
                    nRandom = Base_tool.random(0, param.qp_mingNoXingArrList.Count);
                    onlyMingNoXing = (string)param.qp_mingNoXingArrList[nRandom];
                    param.pq_xingMingCurrentAttr.ming = onlyMingNoXing;
                    //没有准许的名将之从总名录中删走
                    param.qp_mingNoXingArrList.RemoveAt(nRandom);
                    Trace.i("Base_common.getOneXingMingAndPingGu_byRandom()-随机得到一个固定名字");
                }

                // Surname, gender and zodiac come from the field group of the active mode. For
                // other mode values they stay null or false.
                switch (param.mode_table)
                {
                    case 0:
                        xing = param.q_xingshi;
                        param.pq_xingMingCurrentAttr.xing = xing;
                        isNv = param.q_isNv;
                        shengxiao = param.q_shengxiao;
                        break;
                    case 1:
                        xing = param.p_xingshi;
                        param.pq_xingMingCurrentAttr.xing = xing;
                        isNv = param.p_isNv;
                        shengxiao = param.p_shengxiao;
                        break;
                    default:
                        break;
                }

            }
            catch (System.Exception e)
            {
                Trace.e("Base_common.getOneXingMingAndPingGu_byRandom()-错误1：" + e.Message);
            }
            #endregion

            #region
            try
            {
                //如果已经取得了相同的姓名，那么直接退出
                if (param.pq_xingMingAttrArrList != null)
                {
                    // Duplicates are detected by the given name alone. A good-list name already
                    // accepted, for example, is dropped without scoring.
                    foreach (Base_param_OneXingMingAttr tempOneXingMingAttr in param.pq_xingMingAttrArrList)
                    {
                        if (tempOneXingMingAttr.ming.Equals(onlyMingNoXing))
                        {
                            Trace.i("Base_common.getOneXingMingAndPingGu_byRandom()-名字已经分析过");
                            return result;
                        }
                    }
                }
            }
            catch (System.Exception e)
            {
                Trace.e("Base_common.getOneXingMingAndPingGu_byRandom()-错误2：" + e.Message);
            }
            #endregion

            #region (八字解释)
            try
            {
                Trace.i("Base_common.getOneXingMingAndPingGu_byRandom()- 八字分析开始");
                if (param.pq_baZi != null)
                {
                    // Each name is judged against the useful-element attribute of the run's shared
                    // BaZi.
                    param.pq_xingMingCurrentAttr.oneXingMingBaZi = new PingGu_BaZi_OneXingMingFenXi(
                         param.pq_baZi.yongShenShuXing, onlyMingNoXing);
                    //八字起名
                    if (param.q_mustBaZi && !param.pq_xingMingCurrentAttr.oneXingMingBaZi.m_isBaZiQiMing)
                    {
                        Trace.i("Base_common.getOneXingMingAndPingGu_byRandom()- return 非八字起名");
                        return result;
                    }
                    Trace.i("Base_common.getOneXingMingAndPingGu_byRandom()- 八字分析结束");
                }
            }
            catch (System.Exception e)
            {
                Trace.e("Base_common.getOneXingMingAndPingGu_byRandom()-错误5：" + e.Message);
            }
            #endregion

            #region 姓氏起名
            try
            {
                Trace.i("Base_common.getOneXingMingAndPingGu_byRandom()- 判断姓氏起名");
                param.pq_xingMingCurrentAttr.isXingShiQiMing = QiMing_XingShi.IsXingShiQiMing(xing, onlyMingNoXing);
                // The rejection flags read here and for the zodiac test are the q_ fields in both
                // modes; the match result is recorded on the entry either way.
                if (!param.pq_xingMingCurrentAttr.isXingShiQiMing && param.q_beXingShiQiMing)
                {
                    Trace.i("Base_common.getOneXingMingAndPingGu_byRandom()- return 非姓氏起名");
                    return result;
                }
            }
            catch (System.Exception e)
            {
                Trace.e("Base_common.getOneXingMingAndPingGu_byRandom()-错误3：" + e.Message);
            }
            #endregion

            #region 生肖起名
            try
            {
                Trace.i("Base_common.getOneXingMingAndPingGu_byRandom()- 生肖起名");
                param.pq_xingMingCurrentAttr.isShengXiaoQiMing = QiMing_ShengXiao.IsShengXiaoName(xing, onlyMingNoXing, shengxiao);
                if (!param.pq_xingMingCurrentAttr.isShengXiaoQiMing && param.q_beShengXiaoQiMing)
                {
                    Trace.i("Base_common.getOneXingMingAndPingGu_byRandom()- return 非生肖起名");
                    return result;
                }
            }
            catch (System.Exception e)
            {
                Trace.e("Base_common.getOneXingMingAndPingGu_byRandom()-错误4：" + e.Message);
            }
            #endregion

            #region 81五格解剖
            try
            {
                Trace.i("Base_common.getOneXingMingAndPingGu_byRandom()- 五格分析开始");
                // The five-grid analysis runs only when the active mode's flag asks for it, so
                // wuGe stays null otherwise and is left out of GetXingMingCommonInfo.
                if ((param.mode_table == 0 && param.q_refWuGe) ||
                    (param.mode_table == 1 && param.p_refWuGe))
                {
                    param.pq_xingMingCurrentAttr.wuGe = new PingGu_WuGe(
                        xing, onlyMingNoXing, isNv);
                    Trace.i("Base_common.getOneXingMingAndPingGu_byRandom()- 五格分析结束");
                }
            }
            catch (System.Exception e)
            {
                Trace.e("Base_common.getOneXingMingAndPingGu_byRandom()-错误6：" + e.Message);
            }
            #endregion

            #region 获取名字语言学
            try
            {
                Trace.i("Base_common.getOneXingMingAndPingGu_byRandom()- 获取名字语言学开始");
                // The q_beDieYiQiMing flag is passed in both modes. The entry's yyx is read
                // unguarded by the priority step and by both text builders.
                param.pq_xingMingCurrentAttr.yyx = new PingGu_YuYanXue(xing, onlyMingNoXing, param.q_beDieYiQiMing);
                Trace.i("Base_common.getOneXingMingAndPingGu_byRandom()- 获取名字语言学结束");
            }
            catch (System.Exception e)
            {
                Trace.e("Base_common.getOneXingMingAndPingGu_byRandom()-错误7：" + e.Message);
            }
            #endregion

            #region 获取名的属性
            try
            {
                // Names found in the name data take their weight, explanation, notes,
                // reduplication mark and gender from it. In the gender chain, isMid wins over
                // isNan, and isNan wins over isNv.
                Base_MingXmlAttr baseMingXmlAttr = Base_Ming.getMingInfo(xing, onlyMingNoXing, isNv);
                if (baseMingXmlAttr != null)
                {
                    Trace.i("Base_common.getOneXingMingAndPingGu_byRandom()- 获取名的属性");
                    param.pq_xingMingCurrentAttr.quanZhi = baseMingXmlAttr.quan;
                    param.pq_xingMingCurrentAttr.quanZhiJieShi = baseMingXmlAttr.quanJieshi;
                    param.pq_xingMingCurrentAttr.dgmycydy = baseMingXmlAttr.dgmydycy;
                    if (baseMingXmlAttr.isDieYin)
                    {
                        param.pq_xingMingCurrentAttr.isDieYinQiMing = true;
                    }
                    if (baseMingXmlAttr.isMid)
                    {
                        param.pq_xingMingCurrentAttr.xingBie = NAN_NV_TYPE.BOTH_TYPE;
                    }
                    else if (baseMingXmlAttr.isNan)
                    {
                        param.pq_xingMingCurrentAttr.xingBie = NAN_NV_TYPE.NAN_TYPE;
                    }
                    else if (baseMingXmlAttr.isNv)
                    {
                        param.pq_xingMingCurrentAttr.xingBie = NAN_NV_TYPE.NV_TYPE;
                    }
                }
                else
                {
                    // Fallback for unknown names: the full name is parsed. On a hit, the weight is
                    // 3 if it contains a ContainsSuZi character, 73 if it contains a good
                    // character, and 37 otherwise. Without a hit, quanZhi keeps the entry's
                    // default. Reduplication and gender are then derived from the characters.
                    Trace.i("Base_common.getOneXingMingAndPingGu_byRandom()- 获取名的属性失败，自动修复");
                    bool _b_record_1_is_hit = false;
                    Base_ChineseParse.ParseWord(xing + onlyMingNoXing, out _b_record_1_is_hit);
                    if (_b_record_1_is_hit)
                    {
                        if (Base_Zi.ContainsSuZi(onlyMingNoXing, isNv, null, null))
                        {
                            param.pq_xingMingCurrentAttr.quanZhi = 3;
                        }
                        else if (Base_Zi.ContainsGoodZi(onlyMingNoXing, isNv))
                        {
                            param.pq_xingMingCurrentAttr.quanZhi = 73;
                        }
                        else
                        {
                            param.pq_xingMingCurrentAttr.quanZhi = 37;
                        }
                    }
                    param.pq_xingMingCurrentAttr.isDieYinQiMing = QiMing_DieYin.IsDieYinQuMing(xing, onlyMingNoXing);
                    param.pq_xingMingCurrentAttr.xingBie = GetNanNvType_ByZi(onlyMingNoXing);
                }
            }
            catch (System.Exception e)
            {
                Trace.e("Base_common.getOneXingMingAndPingGu_byRandom()-错误8：" + e.Message);
            }


            //如果期望性别是女，而名字偏男性，那么记为“都可以”
            if ((param.mode_table == 0) && (isNv == true) && (param.pq_xingMingCurrentAttr.xingBie == NAN_NV_TYPE.NAN_TYPE))
            {
              
                param.pq_xingMingCurrentAttr.xingBie = NAN_NV_TYPE.BOTH_TYPE;
            }
            
            #endregion

            // Stays 0 if the network step throws. When the network is down the score is 100 and
            // the level text is "未知".
            int netCountLevelScore = 0;
            #region
            try
            {
                if (Base_Net.isNetOK())
                {
                    Trace.i("Base_common.getOneXingMingAndPingGu_byRandom()-网络正常");
                    Base_Net.GetNetCount(xing + onlyMingNoXing, out param.pq_xingMingCurrentAttr.netCount);
                    Base_Net.GetLevelByNetCount(param.pq_xingMingCurrentAttr.netCount, out param.pq_xingMingCurrentAttr.netCountLevel, out netCountLevelScore);
                }
                else
                {
                    Trace.i("Base_common.getOneXingMingAndPingGu_byRandom()-网络异常");
                    param.pq_xingMingCurrentAttr.netCount = 0;
                    param.pq_xingMingCurrentAttr.netCountLevel = "未知";
                    netCountLevelScore = 100;
                }

            }
            catch (System.Exception e)
            {
                Trace.e("Base_common.getOneXingMingAndPingGu_byRandom()-错误9：" + e.Message);
            }
            #endregion

            #region 名字排序优先级
            try
            {
                // Values above 100 are only logged as a warning; scoring continues with them
                // unchanged.
                if (netCountLevelScore > 100 || param.pq_xingMingCurrentAttr.yyx.yyxValue > 100|| param.pq_xingMingCurrentAttr.quanZhi > 100)
                {
                    Trace.w("Base_common.getOneXingMingAndPingGu_byRandom()-数据异常");
                }
                // Weak names (a low network score for their length, a language value under 50, or
                // a weight under 50) get the integer product of the three scores divided by 10000,
                // capped at 50. Example: score 30, value 80, weight 90 give 216000 / 10000 = 21.
                if ((param.pq_xingMingCurrentAttr.ming.Length == 2 && netCountLevelScore < 40) ||
                    (param.pq_xingMingCurrentAttr.ming.Length == 1 && netCountLevelScore < 30) ||
                    param.pq_xingMingCurrentAttr.yyx.yyxValue < 50 ||
                     param.pq_xingMingCurrentAttr.quanZhi < 50)
                {
                    param.pq_xingMingCurrentAttr.nameOrderpriority = netCountLevelScore * param.pq_xingMingCurrentAttr.yyx.yyxValue * (int)param.pq_xingMingCurrentAttr.quanZhi / 10000;
                    if (param.pq_xingMingCurrentAttr.nameOrderpriority > 50)
                    {
                        param.pq_xingMingCurrentAttr.nameOrderpriority = 50;
                    }
                }
                else if (param.pq_xingMingCurrentAttr.quanZhi >= 80 && param.pq_xingMingCurrentAttr.quanZhi < 100)
                {
                    param.pq_xingMingCurrentAttr.nameOrderpriority = (int)(param.pq_xingMingCurrentAttr.quanZhi * 2) / 3 + (netCountLevelScore + param.pq_xingMingCurrentAttr.yyx.yyxValue) / 5;
                }
                else if (param.pq_xingMingCurrentAttr.yyx.yyxValue > 80)
                {
                    param.pq_xingMingCurrentAttr.nameOrderpriority = param.pq_xingMingCurrentAttr.yyx.yyxValue * 11 / 13 + (netCountLevelScore + (int)param.pq_xingMingCurrentAttr.quanZhi) / 19;
                }
                else
                {
                    // Plain average otherwise: 60, 70 and 60 give 190 / 3 = 63 after integer
                    // truncation.
                    param.pq_xingMingCurrentAttr.nameOrderpriority = (int)(netCountLevelScore + param.pq_xingMingCurrentAttr.yyx.yyxValue + param.pq_xingMingCurrentAttr.quanZhi) / 3;
                }
                // Caps the priority at 100, the highest value the other branches aim for.
                if (param.pq_xingMingCurrentAttr.nameOrderpriority > 100)
                {
                    param.pq_xingMingCurrentAttr.nameOrderpriority = 100;
                }
            }
            catch (System.Exception e)
            {
                Trace.e("Base_common.getOneXingMingAndPingGu_byRandom()-错误10：" + e.Message);
            }
            #endregion
            #region
            Trace.i("Base_common.getOneXingMingAndPingGu_byRandom()-加入已起名列表");
            // The result list is created on first use. After the append, the current entry is
            // cleared so the next call starts fresh.
            if (param.pq_xingMingAttrArrList == null)
            {
                param.pq_xingMingAttrArrList = new System.Collections.ArrayList();
            }
            param.pq_xingMingAttrArrList.Add(param.pq_xingMingCurrentAttr);
            param.pq_xingMingCurrentAttr = null;
            #endregion

            Trace.i("Base_common.getOneXingMingAndPingGu_byRandom()-return 正常结束");
            result = true;
            return result;
        }

        /// <summary>
        /// 判断一个名字是否准许，如果不准许，返回false；用在起名时，不准许名字列表的筛选
        /// </summary>
        /// <returns></returns>
        private static bool isXingMingAllowed(Base_param param, string onlyMingNoXing)
        {
            // Rejects a candidate that contains a ContainsSuZi character (the user's desired
            // characters are passed along) or any character listed in q_kinfolk. If an exception
            // occurs, the candidate is allowed.
            bool result = false;
            try
            {
                //不含一些忌讳的字
                if (Base_Zi.ContainsSuZi(onlyMingNoXing, param.q_isNv, param.q_firstZiUserInput, param.q_secondZiUserInput))
                {
                    return result;
                }

                // Character-level check: avoid-list "明华" rejects "晓明" because '明' is found, while
                // "晓天" passes.
                if (!Base_tool.isStrEmpty(param.q_kinfolk))
                {
                    foreach (char tempZi in onlyMingNoXing)
                    {
                        //包含则禁名
                        if (param.q_kinfolk.IndexOf(tempZi) != -1)
                        {
                            return result;
                        }
                    }

                    
                }
                result = true;
                return result;
            }
            catch (System.Exception e)
            {
                Trace.e("Base_common.isXingMingAllowed()-错误："+e.Message);
            }
            result = true;
            return result;
        }



        /// <summary>
        /// Guesses gender from per-character labels, starting from both and returning both for any
        /// length other than 1 or 2. For two characters, a mixed pair follows the second character:
        /// "女" then "男" gives male. Otherwise any "男" gives male, and any "女" without a "男" gives
        /// female.
        /// </summary>
        private static NAN_NV_TYPE GetNanNvType_ByZi(string i_mingNoXing)
        {
            NAN_NV_TYPE i_res = NAN_NV_TYPE.BOTH_TYPE;
            try
            {
                if (i_mingNoXing.Length == 1)
                {
                    string sex0;
                    sex0 = Base_Zi.GetXingBie(i_mingNoXing[0]);
                    if (sex0 == "男")
                    {
                        i_res = NAN_NV_TYPE.NAN_TYPE;
                    }
                    else if (sex0 == "女")
                    {
                        i_res = NAN_NV_TYPE.NV_TYPE;
                    }
                }
                else if (i_mingNoXing.Length == 2)
                {
                    string sex0;
                    sex0 = Base_Zi.GetXingBie(i_mingNoXing[0]);
                    string sex1;
                    sex1 = Base_Zi.GetXingBie(i_mingNoXing[1]);
                    if ((sex0 == "女") && (sex1 == "男"))
                    {
                        i_res = NAN_NV_TYPE.NAN_TYPE;
                    }
                    else if ((sex0 == "男") && (sex1 == "女"))
                    {
                        i_res = NAN_NV_TYPE.NV_TYPE;
                    }
                    else if (sex0 == "男" || sex1 == "男")
                    {
                        i_res = NAN_NV_TYPE.NAN_TYPE;
                    }
                    else if (sex0 == "女" || sex1 == "女")
                    {
                        i_res = NAN_NV_TYPE.NV_TYPE;
                    }
                }
            }
            catch (System.Exception e)
            {
                Trace.e("Base_common.GetNanNvType_ByZi()-Error:" + e.Message);
            }
            return i_res;
        }

        /// <summary>
        /// Returns the famous-person history when it is present. Otherwise it joins the notes list
        /// with CRLF after each item; with neither, or a null entry, it returns an empty string.
        /// </summary>
        public static string GetXingMingHistoryOrDianGu(Base_param_OneXingMingAttr attr)
        {
            string info = "";
            if (attr == null)
            {
                return info;
            }

            //以往取名情况及点评
            if (!Base_tool.isStrEmpty(attr.yyx.mingRenHistory))
            {
                info = "";
                info += attr.yyx.mingRenHistory;
            }
            else if (attr.dgmycydy != null && attr.dgmycydy.Count > 0)
            {
                info = "";
                foreach (string str in attr.dgmycydy)
                {
                    info += str + "\r\n";
                }
            }
            return info;
            }

        /// <summary>
        /// Builds the display text for one scored entry: the reason, the language analysis, the
        /// duplicate-name level, the BaZi analysis, an optional birth-hour remark and the five-grid
        /// text, in that order.
        /// </summary>
        public static string GetXingMingCommonInfo(Base_param_OneXingMingAttr attr)
        {
            string info = "";
            if (attr == null)
            {
                return info;
            }


           
            //推荐理由
            if (!Base_tool.isStrEmpty(attr.quanZhiJieShi))
            {
                info += "推荐理由：" +attr.quanZhiJieShi + "\r\n";
            }

            //名字语言分析
            info += attr.yyx.yyxFenXi + "\r\n";

            //重名统计
            info += "名字重名率：" + attr.netCountLevel + "\r\n";

            //时间八字生剋
            if (attr.oneXingMingBaZi != null && attr.oneXingMingBaZi.m_fenxi != null)
            {
                info += attr.oneXingMingBaZi.m_fenxi + "\r\n";
            }
            //出生时段
            int nHour = GetHour();
            string hourInfo = "";
            if (nHour >= 0 && nHour <= 7)
            {
                hourInfo = "宝宝出生在凌晨" + nHour + "点，";
            }
            else if (nHour >= 8 && nHour <= 9)
            {
                hourInfo = "宝宝出生在早晨" + nHour + "点，";
            }
            else if (nHour >= 10 && nHour <= 11)
            {
                hourInfo = "宝宝出生在上午" + nHour + "点，";  
            }
            else if (nHour >= 12 && nHour <= 13)
            {
                hourInfo = "宝宝出生在中午" + nHour + "点，";    
            }
            else if (nHour >= 14 && nHour <= 18)
            {
                hourInfo = "宝宝出生在下午" + nHour + "点，";    
            }
            else if (nHour >= 19 && nHour <= 24)
            {
                hourInfo = "宝宝出生在夜晚" + nHour + "点，";    
            }

            // The hour remark is added only for hours 0–10 and only when the name holds one of the
            // listed characters, checked in order with the first match winning. Example: hour 6
            // and "晓天" produce the '晓' remark, not the '天' one. Hours 11–24 never add a remark.
            if (nHour >= 0 && nHour <= 10)
            {
                if (attr.ming.IndexOf('晨') != -1)
                {
                    hourInfo += "用晨字非常有意境。\r\n";
                    info += hourInfo;
                }
                else if (attr.ming.IndexOf('旭') != -1)
                {
                    hourInfo += "用旭字非常有意境。\r\n";
                    info += hourInfo;
                }
                else if (attr.ming.IndexOf('晓') != -1)
                {
                    hourInfo += "可引申出拂晓，从中选晓字。\r\n";
                    info += hourInfo;
                }
                else if (attr.ming.IndexOf('天') != -1)
                {
                    hourInfo += "可引申出天亮，从中选天字。\r\n";
                    info += hourInfo;
                }
                else if (attr.ming.IndexOf('昕') != -1)
                {
                    hourInfo += "可引申出昕，从中选昕字。\r\n";
                    info += hourInfo;
                }
            }




            //中华81五格
            if (attr.wuGe != null)
            {
                // The five-grid part is appended only when that analysis ran for this entry.
                info += "\r\n五格(与八字不同)：" + attr.wuGe.m_81Gr + attr.wuGe.m_81Gs + 
                    attr.wuGe.m_tuiMing + "\r\n";
            }

            return info;
        }
    }
}
