/*
 * Builds a four-pillar (BaZi) reading for one birth time. The constructor turns a solar or lunar
 * date into Gregorian fields and gets the year, month, day and hour pillars from CalConv. It then
 * tallies the five elements over the eight pillar characters, looks up text in an XML file and
 * runs a chain of pattern tests whose text it gathers in guoChen. Every pattern test reads one
 * eight-character string (year, month, day, hour pillars, day stem at index 4) and classifies each
 * character through the stem, branch and ten-god tables declared first. The tests share and
 * overwrite the fields geju, yongShen, yongShenShuXing, caoZuo, riZhuQiangWang and shiShenSta, so
 * the order GetBaZiTuiMing calls them in decides which values survive. initPath must set the
 * static file path before any instance is built, because the constructor's lookup opens that file.
 */
using System;
using System.Windows.Forms;
using System.Globalization;
using System.Xml;
using System.Data.SqlClient;

namespace MELDAVEL
{
    public class PingGu_BaZi
    {
        /// <summary>
        /// These five character sets, one per element, let calShuXing(string) bin a stem or branch
        /// by plain Contains. The sets share no character and together hold all 10 stems and 12
        /// branches, so every pillar character lands in exactly one counter whatever order the sets
        /// are tested in.
        /// </summary>
        private const String jinS = "庚辛申酉";
        private const String muS = "甲乙寅卯";
        private const String shuiS = "壬癸亥子";
        private const String huoS = "丙丁巳午";
        private const String tuS = "戊己辰戌丑未";
        /// <summary>
        /// Lists the sixty valid stem-branch pairs, one per row. DingGeJu_ShuangZhuGe rejects any
        /// pillar not found here; for example 甲丑 is absent, while 甲子, 甲寅, 甲辰, 甲午, 甲申 and 甲戌 are
        /// present.
        /// </summary>
        public string[][] m_60JiaZi = new string[][] {
                new string[] {"甲子"}, new string[] {"乙丑"}, new string[] {"丙寅"}, new string[] {"丁卯"}, new string[] {"戊辰"},
                new string[] {"己巳"}, new string[] {"庚午"}, new string[] {"辛未"}, new string[] {"壬申"}, new string[] {"癸酉"},
                new string[] {"甲戌"}, new string[] {"乙亥"}, new string[] {"丙子"}, new string[] {"丁丑"}, new string[] {"戊寅"},
                new string[] {"己卯"}, new string[] {"庚辰"}, new string[] {"辛巳"}, new string[] {"壬午"}, new string[] {"癸未"},
                new string[] {"甲申"}, new string[] {"乙酉"}, new string[] {"丙戌"}, new string[] {"丁亥"}, new string[] {"戊子"},
                new string[] {"己丑"}, new string[] {"庚寅"}, new string[] {"辛卯"}, new string[] {"壬辰"}, new string[] {"癸巳"},
                new string[] {"甲午"}, new string[] {"乙未"}, new string[] {"丙申"}, new string[] {"丁酉"}, new string[] {"戊戌"},
                new string[] {"己亥"}, new string[] {"庚子"}, new string[] {"辛丑"}, new string[] {"壬寅"}, new string[] {"癸卯"},
                new string[] {"甲辰"}, new string[] {"乙巳"}, new string[] {"丙午"}, new string[] {"丁未"}, new string[] {"戊申"},
                new string[] {"己酉"}, new string[] {"庚戌"}, new string[] {"辛亥"}, new string[] {"壬子"}, new string[] {"癸丑"},
                new string[] {"甲寅"}, new string[] {"乙卯"}, new string[] {"丙辰"}, new string[] {"丁巳"}, new string[] {"戊午"},
                new string[] {"己未"}, new string[] {"庚申"}, new string[] {"辛酉"}, new string[] {"壬戌"}, new string[] {"癸亥"}
            };
        //TIANGAN_SHUXING
        public string[][] m_tianGan = new string[][] {
			    new string[] {"甲","庚","戊","己","阳","木","东方","春季","1,2,3"},
			    new string[] {"乙","辛","己","庚","阴","木","东方","春季","1,2,3"},
			    new string[] {"丙","壬","庚","辛","阳","火","南方","夏季","4,5,6"},
			    new string[] {"丁","癸","辛","壬","阴","火","南方","夏季","4,5,6"},
			    new string[] {"戊","","甲","癸","阳","土","中央","四季末",""},
			    new string[] {"己","","乙","甲","阴","土","中央","四季末",""},
			    new string[] {"庚","甲","丙","乙","阳","金","西方","秋季","7,8,9"},
			    new string[] {"辛","乙","丁","丙","阴","金","西方","秋季","7,8,9"},
			    new string[] {"壬","丙","戊","丁","阳","水","北方","冬季","10,11,12"},
			    new string[] {"癸葵","丁","己","戊","阴","水","北方","冬季","10,11,12"}
			};
        //x十天干 --> 干的结果
        public string[][] m_heHua = new string[][] {
                new string[] { "甲己","戊辰","土"},
                new string[] { "乙庚","庚辰","金"},
			    new string[] {"丙辛","壬辰","水"},
			    new string[] {"丁壬","甲辰","木"},
                new string[] {"戊癸","丙辰","火"} 
            };
        //DIZHI_SHUXING
        public string[][] m_diZhi = new string[][] {
			    new string[] {"寅","甲丙戊","1","立春、雨水","虎","申","阳","木","东方","春季","1,2,3"},
			    new string[] {"卯","乙","2","惊蛰、春分","兔","酉","阴","木","东方","春季","1,2,3"},
			    new string[] {"午","丁己","5","芒种、夏至","马","子","阳","火","南方","夏季","4,5,6"},
			    new string[] {"巳","丙戊庚","4","立夏、小满","蛇","亥","阴","火","南方","夏季","4,5,6"},
			    new string[] { "辰", "戊乙癸", "3", "清明、谷雨", "龙", "戌", "阳", "土", "中央", "四季末", ""},
			    new string[] {"戌","戊丁辛","9","寒露、霜降","狗","辰","阳","土","中央","四季末",""},
			    new string[] {"丑","己癸辛","12","小寒、大寒","牛","未","阴","土","中央","四季末",""},
			    new string[] {"未","己乙丁","6","小暑、大署","羊","丑","阴","土","中央","四季末",""},
			    new string[] {"申","庚壬戊","7","立秋、处暑","猴","寅","阳","金","西方","秋季","7,8,9"},
			    new string[] {"酉","辛","8","白露、秋分","鸡","卯","阴","金","西方","秋季","7,8,9"},
			    new string[] { "子", "癸", "11", "大雪、冬至", "鼠", "午", "阳", "水", "北方", "冬季", "10,11,12"},
			    new string[] {"亥","壬甲","10","立冬、小雪","猪","巳","阴","水","北方","冬季","10,11,12"}
			};
        /// <summary>
        /// Gives the column indexes into each m_diZhi row. The methods here read only DIZHI_NAME,
        /// DIZHI_CANGTIANGAN (hidden stems, the main one first), DIZHI_YINYANG and DIZHI_WUHANG.
        /// The row order of m_diZhi (寅卯午巳辰戌丑未申酉子亥) must match the DIZHI enum, because GetDiZhiIndex
        /// casts the row number straight to that enum.
        /// </summary>
        public enum DIZHI_SHUXING { DIZHI_NAME, DIZHI_CANGTIANGAN, DIZHI_YUEFEN, DIZHI_JIEQI, DIZHI_MINGCHENG, DIZHI_CHONG, DIZHI_YINYANG, DIZHI_WUHANG, DIZHI_FANGWEI, DIZHI_JIJIE, DIZHI_JIJIEYUEFEN };
        /// <summary>
        /// Each row is a branch followed by alternating stem and number cells, so rows have 5, 7 or
        /// 9 cells; anything reading it must walk pairs rather than assume a fixed width.
        /// </summary>
        public string[][] m_diZhiCanTianGan = new string[][] {      //地支藏天干
			    new string[] {"寅","甲","16","丙","7","戊","7"},
			    new string[] {"卯","甲","10","乙","20"},
			    new string[] {"午","丙","10","丁","9","己","11"},
			    new string[] {"巳","丙","16","戊","5","庚","9"},
			    new string[] {"辰","戊","18","乙","9","癸","3"},
			    new string[] {"戌","戊","18","丁","3","辛","9"},
			    new string[] {"丑","己","18","癸","9","辛","3"},
			    new string[] {"未","己","18","乙","3","丁","9"},
			    new string[] {"申","戊","3","己","7","壬","3","庚","17"},
			    new string[] {"酉","庚","10","辛","20"},
			    new string[] {"子","壬","10","癸","20"},
			    new string[] {"亥","戊","7","壬","18","甲","5"}
			};
        /// <summary>
        /// Two-branch pairs with a resulting element in the second cell; the last row puts two
        /// element characters in one cell.
        /// </summary>
        public string[][] m_diZhiLiuHe = new string[][] {
			    new string[] {"辰酉","金"},
			    new string[] {"申巳","水"},
			    new string[] {"子丑","土"},
			    new string[] {"卯戌","火"},
			    new string[] {"寅亥","木"},
			    new string[] {"午未","火土"}	// 日月
			};
        /// <summary>
        /// Three-branch groups with their element. These are the same four groupings that
        /// IsMingDaiTaoHua, IsMingDaiYiMa and GetMuKU spell out again as string literals.
        /// </summary>
        public string[][] m_diZhiSanHe = new string[][] {
                new string[] { "亥卯未", "木" },
                new string[] { "寅午戌", "火" },
                new string[] { "申子辰", "水" },
			    new string[] {"巳酉丑","金"}
			};
        /// <summary>
        /// Three-branch direction groups with their element. They are the same triples GetSeason
        /// uses for winter, spring, summer and autumn.
        /// </summary>
        public string[][] m_diZhiSanHuiFang = new string[][] {
			    new string[] {"亥子丑","水"},		// 北方
			    new string[] {"寅卯辰","木"},		// 东方
			    new string[] {"巳午未","火"},		// 南方
			    new string[] {"申酉戌","金"}		// 西方
			};
        /// <summary>
        /// Each row holds a single two-character cell naming a branch pair.
        /// </summary>
        public string[][] m_diZhiLiuHai = new string[][] {
			    new string[] {"子未"},	// 合而不成六害
			    new string[] {"丑午"},
			    new string[] {"寅巳"},
			    new string[] {"卯辰"},
			    new string[] {"酉戌"},
			    new string[] {"申亥"}
			};
        /// <summary>
        /// Each row is a name followed by a string of the branches it covers; the branch string's
        /// length varies from two to four characters.
        /// </summary>
        public string[][] m_diZhiXiangXing = new string[][] {
			    new string[] {"特势之刑","寅巳申"},
			    new string[] {"无恩之刑","戌未丑"},
			    new string[] {"无礼之刑","子卯"},
			    new string[] {"自刑","辰午酉亥"}
			};
        /// <summary>
        /// For each stem, its twelve stages as a 12-character branch string, indexed by
        /// TIANGAN_WANGXIANGSIQIU. For example, 甲's string at LINGUAN_JIANLU (index 3) is 寅, which
        /// is what IsMingDaiLu reads. Yang stems step forward through the branch cycle and yin
        /// stems step backward, and 戊 and 己 reuse the strings of 丙 and 丁.
        /// </summary>
        public string[][] m_shiErChangSheng = new string[][] {
			    new string[] {"甲","亥子丑寅卯辰巳午未申酉戌"},
			    new string[] {"丙","寅卯辰巳午未申酉戌亥子丑"},
			    new string[] {"戊","寅卯辰巳午未申酉戌亥子丑"},
			    new string[] {"庚","巳午未申酉戌亥子丑寅卯辰"},
			    new string[] {"壬","申酉戌亥子丑寅卯辰巳午未"},
			    new string[] {"乙","午巳辰卯寅丑子亥戌酉申未"},
			    new string[] {"丁","酉申未午巳辰卯寅丑子亥戌"},
			    new string[] {"己","酉申未午巳辰卯寅丑子亥戌"},
			    new string[] {"辛","子亥戌酉申未午巳辰卯寅丑"},
			    new string[] {"癸","卯寅丑子亥戌酉申未午巳辰"}
			};
        /// <summary>
        /// Ten-god table indexed [day stem][other stem], both in TIANGAN order 甲乙丙丁戊己庚辛壬癸. For
        /// example, day 甲 against 庚 reads row 0, column 6, giving 七杀. The diagonal is 比肩 in every
        /// row, so a stem against itself always yields 比肩.
        /// </summary>
        public string[][] m_shiShen = new string[][] {
			    new string[] {"比肩","劫财","食神","伤官","偏财","正财","七杀","正官","偏印","正印"},
			    new string[] {"劫财","比肩","伤官","食神","正财","偏财","正官","七杀","正印","偏印"},
			    new string[] {"偏印","正印","比肩","劫财","食神","伤官","偏财","正财","七杀","正官"},
			    new string[] {"正印","偏印","劫财","比肩","伤官","食神","正财","偏财","正官","七杀"},
			    new string[] {"七杀","正官","偏印","正印","比肩","劫财","食神","伤官","偏财","正财"},
			    new string[] {"正官","七杀","正印","偏印","劫财","比肩","伤官","食神","正财","偏财"},
			    new string[] {"偏财","正财","七杀","正官","偏印","正印","比肩","劫财","食神","伤官"},
			    new string[] {"正财","偏财","正官","七杀","正印","偏印","劫财","比肩","伤官","食神"},
			    new string[] {"食神","伤官","偏财","正财","七杀","正官","偏印","正印","比肩","劫财"},
			    new string[] {"伤官","食神","正财","偏财","正官","七杀","正印","偏印","劫财","比肩"}
			};
        /// <summary>
        /// Each row starts with an element in column 0, followed by the element that produces it
        /// (1), controls it (2), is produced by it (3) and is controlled by it (4); the 木 row reads
        /// 木, 水, 金, 火, 土. GetDiZhiShiShenNoContainsTianGan and GetShuXingByShiShen map these
        /// columns to 比劫, 印, 官杀, 食伤 and 财 in that order.
        /// </summary>
        public static string[][] m_shuXing = new string[][] {
            new string[]{"金", "土", "火", "水", "木"},
            new string[]{"木", "水", "金", "火", "土"},
            new string[]{"水", "金", "土", "木", "火"},
            new string[]{"火", "木", "水", "土", "金"},
            new string[]{"土", "火", "木", "金", "水"}
        };

        /// <summary>
        /// The order 金木水火土 matches the row order of m_shuXing and the counts[] slots used by
        /// Tongguan and DingGeJu_LiangShenChengXiangGe.
        /// </summary>
        public enum SHUXING { SHUXING_JIN, SHUXING_MU, SHUXING_SHUI, SHUXING_HUO, SHUXING_TU };

        /// <summary>
        /// Result of GetShiShenSta. SHISHEN_UNKNOWN comes back whenever no single ten-god group
        /// strictly outnumbers all the others.
        /// </summary>
        public enum SHISHEN_STA { SHISHEN_UNKNOWN, SHISHEN_CAIDUO, SHISHEN_BIJIEDUO, SHISHEN_YINDUO, SHISHEN_SHISHANGDUO, SHISHEN_GUANSHADUO };

        /// <summary>
        /// Character positions in the string built by GetBaZiSiZhu. The pattern scans hard-code
        /// this layout: they skip index 4 (RIZHUTIANGAN), read even indexes as stems and odd
        /// indexes as branches.
        /// </summary>
        public enum BAZISIZHU { NIANZHUTIANGAN, NIANZHUDIZHI, YUEZHUTIANGAN, YUEZHUDIZHI, RIZHUTIANGAN, RIZHUDIZHI, SHIZHUTIANGAN, SHIZHUDIZHI };

        //长生 沐浴 冠带 临官 帝旺 衰 病 死 墓 绝 胎 养
        private enum TIANGAN_WANGXIANGSIQIU { CHANGSHENG, MUYU, GUANDAI, LINGUAN_JIANLU, DIWANG, SHUAI_YUQI, BING, SI, MU_KU, JUE, TAI, YANG };

        /*
         * 格局判断的范围
         * 1-从格
         *   ~财-从财.---财星为最旺
         *   ~儿-从儿．---食伤为最旺．
         *   ~杀-从杀．---官杀为最旺．
         *   ~官-从官．---官杀食伤比劫都有为最旺．
         * 2-化气
         * 3-曲直格----木最旺
         * 4-炎上格----火最旺
         * 5-稼穑格----土最旺
         * 6-从革格----金最旺
         * 7-润下格----水最旺
         * 8-假润下格---水最旺
         * 9-两神成象格
         *   ~母吾同心格－－－官杀印
         *   ~子吾同心格－－－食伤比劫
         *   ~双柱格---------中和（偏枯）
         *   ~半壁格---------比劫印（看月支）
         * 10-建禄格---建禄格
         * 11-月刃格
         * 12-刑冲合，破财
         * 13-正常：看强弱，看调候
         * */
        public enum RIZHU_SHIDI { NO_SSHIDI, DE_SHIDI, SHI_SHIDI };

        /// <summary>
        /// True when m_year, m_month and m_day hold a Gregorian date; the constructor forces it
        /// true after converting a lunar input.
        /// </summary>
        public bool m_isXingLi;
        /// <summary>
        /// After construction these hold the Gregorian date, even for lunar input. The hour is
        /// passed unchanged to CalConv for the hour branch and the day pillar.
        /// </summary>
        public int m_year, m_month, m_day, m_hour;
        //
        public string m_chinese_year;
        /// <summary>
        /// These hold the lunar date text produced by PingGu_BaZi_LunarDateFormat, for solar and
        /// lunar input alike.
        /// </summary>
        public string m_chinese_month;
        public string m_chinese_date;
        //
        public string m_chinese_shiChen;
        /// <summary>
        /// Each pillar is a stem followed by a branch, two characters. Everything below indexes [0]
        /// and [1] of these strings, so a null or short pillar makes those calls throw.
        /// </summary>
        public string m_nianZhu;
        public string m_yueZhu;
        public string m_riZhu;
        public string m_shiZhu;
        //
        public int m_time_jing;
        /// <summary>
        /// Element counts over the eight pillar characters; m_time_jing on the line above counts 金.
        /// calShuXing() fills them once and nothing resets them, so they sum to 8 when every
        /// character is found.
        /// </summary>
        public int m_time_mu;
        public int m_time_shui;
        public int m_time_huo;
        public int m_time_tu;
        //
        public int m_protime_jing;
        public int m_protime_mu;
        public int m_protime_shui;
        public int m_protime_huo;
        public int m_protime_tu;
        //
        public string geju;
        /// <summary>
        /// Holds the useful god as ten-god words such as 官杀 or 印星比劫; GetShuXingByShiShen turns
        /// these words into element characters.
        /// </summary>
        public string yongShen;
        /// <summary>
        /// Holds one or more element characters, such as 火 or 木火, chosen directly or derived from
        /// yongShen; GetBaZiTuiMing prints it in parentheses.
        /// </summary>
        public string yongShenShuXing;
        /// <summary>
        /// Holds the text from GetRiZhuQiangRuo: the earned-support labels followed by a strength
        /// word and CRLF. Callers test it with Contains, so the check order matters: 极旺 also
        /// contains 旺, and 极衰 also contains 衰.
        /// </summary>
        public string riZhuQiangWang;
        /// <summary>
        /// Holds the result of the last GetShiShenSta call made by GetZhenGeTuiMing or GetCongGe.
        /// </summary>
        public SHISHEN_STA shiShenSta;
        /// <summary>
        /// Holds a label for how the useful god was chosen. Several paths never set it, and a null
        /// prints as nothing in the 操作: line.
        /// </summary>
        public string caoZuo;
        /// <summary>
        /// The report text. It is only ever appended to, by GetBaZiTuiMing and then by the
        /// constructor's lookup step, and never cleared.
        /// </summary>
        public string guoChen;
        public string m_tuiming_guiguzi_gua;
        public string m_tuiming_guiguzi_text;
        public string m_tuiming_guiguzi_shitext;
        /// <summary>
        /// Set by the constructor from Getdiaohouyong; it stays null when the XML file has no node
        /// for the day stem and month branch.
        /// </summary>
        public string m_tuiming_diaohouyong;
        //
        public string m_tuiming_sixzhuny_ew;
        public string m_tuiming_sizhuny_k;
        //
        private static string m_baZiXmlPath;
        /// <summary>
        /// Sets the static path shared by every instance. It must run before any object is
        /// constructed, since Getdiaohouyong loads this file during the constructor.
        /// </summary>
        public static void initPath(string startUpPath)
        {
            m_baZiXmlPath = startUpPath + "\\bz.jalrino";
        }

        /// <summary>
        /// Each stage of the constructor runs in its own try block. A failure is only traced, and
        /// later stages still run on whatever fields were set: if the pillar stage throws, the
        /// pillars stay null and calShuXing, the lookup and GetBaZiTuiMing each fail and are traced
        /// in turn. i_isRunYue matters only for lunar input.
        /// </summary>
        public PingGu_BaZi(int i_nian, int i_yue, int i_day, int i_hour, bool i_isXingLi, bool i_isRunYue)
        {
            m_year = i_nian;
            m_month = i_yue;
            m_day = i_day;
            m_hour = i_hour;
            m_isXingLi = i_isXingLi;
            //!1.0date
            int lichun;
            try
            {
                lichun = 0;
                CalConv cc = new CalConv();
                ChineseLunisolarCalendar PCalendarDate = new ChineseLunisolarCalendar();
                DateTime dt;
                if (m_isXingLi)
                {
                    // Solar input: the DateTime validates the date (an impossible day such as 31
                    // for month 2 throws and is traced), and the lunisolar calendar supplies the
                    // lunar year, month and day for display.
                    dt = new DateTime(m_year, m_month, m_day);
                    // ChineseLunisolarCalendar.GetMonth returns the month's ordinal within the
                    // lunar year, where a leap month counts as a month of its own, so the
                    // formatter receives that ordinal.
                    PingGu_BaZi_LunarDateFormat cd = new PingGu_BaZi_LunarDateFormat(PCalendarDate.GetYear(dt), PCalendarDate.GetMonth(dt), PCalendarDate.GetDayOfMonth(dt));
                    m_chinese_date = cd.getDateCN();
                    m_chinese_month = cd.getMonthCN();
                    m_chinese_year = cd.getYearCN();
                }
                else
                {
                    // Lunar input is formatted exactly as the caller gave it, before any
                    // leap-month adjustment.
                    PingGu_BaZi_LunarDateFormat cd = new PingGu_BaZi_LunarDateFormat(m_year, m_month, m_day);
                    m_chinese_date = cd.getDateCN();
                    m_chinese_month = cd.getMonthCN();
                    m_chinese_year = cd.getYearCN();

                    // 有闰月的年份，闰月及其后的月份在历法里的序号要加一
                    int leapMonth = PCalendarDate.GetLeapMonth(m_year);
                    int monthOrdinal = m_month;
                    // GetLeapMonth gives the ordinal of the leap month, or 0 if the year has none.
                    // For a leap month after month 4, leapMonth is 5: input month 5 becomes
                    // ordinal 6, input month 4 with i_isRunYue becomes 5 (the leap month itself),
                    // and input month 4 without it stays 4.
                    if (leapMonth > 0 && (m_month >= leapMonth || (i_isRunYue && m_month == leapMonth - 1)))
                    {
                        monthOrdinal++;
                    }
                    // Converts the lunar ordinal date to Gregorian at midnight. A late lunar month
                    // can land in the next Gregorian year, which is why the year is overwritten as
                    // well.
                    dt = PCalendarDate.ToDateTime(m_year, monthOrdinal, m_day, 0, 0, 0, 0);
                    m_year = dt.Year;
                    m_month = dt.Month;
                    m_day = dt.Day;
                    // From here on every field holds Gregorian values, and the pillar calls below
                    // rely on that.
                    m_isXingLi = true;
                }
                // The hour is turned into its double-hour name by CalConv; m_hour itself is not
                // changed.
                m_chinese_shiChen = cc.getShiChen(m_hour);

                //!2.0四柱
                lichun = cc.getLiChun(m_year);
                // The year pillar takes the getLiChun value for the same Gregorian year. The month
                // pillar depends on the year pillar and the hour pillar on the day pillar, so
                // these four calls must keep this order.
                m_nianZhu = cc.getNianZhu(m_year, m_month, m_day, lichun);
                m_yueZhu = cc.getYueZhu(m_year, m_month, m_day, m_nianZhu);
                m_riZhu = cc.getRiZhu(m_year, m_month, m_day, m_hour);
                m_shiZhu = cc.getShiZhu(m_hour, m_riZhu);
            }
            catch (System.Exception e)
            { Trace.e("PingGu_BaZi()-2错误：" + e.Message); }
            //!3.0.五行得力
            try
            {
                // Runs after the pillars exist because it takes substrings of all four; it has its
                // own catch so a failure here still lets the lookup and the pattern chain run.
                calShuXing();
            }
            catch (System.Exception e)
            { Trace.e("PingGu_BaZi()-3错误：" + e.Message); }
            //!6.0调候
            try
            {
                // The lookup key is the day stem plus the month branch. It runs before
                // GetBaZiTuiMing, but its text is appended only after the pattern report, so it
                // ends up last in guoChen.
                Getdiaohouyong(m_yueZhu, m_riZhu, out m_tuiming_diaohouyong);
            }
            catch (System.Exception e)
            { Trace.e("PingGu_BaZi()-4错误：" + e.Message); }
            //!格局推明
            try
            {
                // Fills riZhuQiangWang, geju, yongShen, yongShenShuXing and caoZuo and appends to
                // guoChen; its return value is not needed here.
                GetBaZiTuiMing(m_nianZhu, m_yueZhu, m_riZhu, m_shiZhu);
                //!6.0调候
                if (m_tuiming_diaohouyong != null)
                {
                    // The lookup text is separated by a blank line, and any leading whitespace it
                    // carries is stripped.
                    guoChen = guoChen + "\r\n\r\n" + m_tuiming_diaohouyong.TrimStart();
                }
            }
            catch (System.Exception e)
            { Trace.e("PingGu_BaZi()-5错误：" + e.Message); }
        }

        //!3.0.五行得力
        private void calShuXing(string str)
        {
            // Adds one to the counter of the set containing this character. A character found in
            // none of the five sets changes nothing.
            if (jinS.Contains(str))
            {
                m_time_jing++;
            }
            else if (shuiS.Contains(str))
            {
                m_time_shui++;
            }
            else if (muS.Contains(str))
            {
                m_time_mu++;
            }
            else if (huoS.Contains(str))
            {
                m_time_huo++;
            }
            else if (tuS.Contains(str))
            {
                m_time_tu++;
            }
        }

        /// <summary>
        /// Feeds each of the eight pillar characters to the overload. For example, 甲子 adds one to
        /// m_time_mu (甲) and one to m_time_shui (子). A second call would double every count.
        /// </summary>
        private void calShuXing()
        {
            calShuXing(m_nianZhu.Substring(0, 1));
            calShuXing(m_nianZhu.Substring(1, 1));
            calShuXing(m_yueZhu.Substring(0, 1));
            calShuXing(m_yueZhu.Substring(1, 1));
            calShuXing(m_riZhu.Substring(0, 1));
            calShuXing(m_riZhu.Substring(1, 1));
            calShuXing(m_shiZhu.Substring(0, 1));
            calShuXing(m_shiZhu.Substring(1, 1));
        }

        /// <summary>
        /// Loads the whole XML file on each call and looks for the element named by the year pillar
        /// under /bz/sizhuny_生肖. When found, it returns attribute k as it is and attribute ew
        /// passed through Base_Encrypt.Decrypt_base64; when not found, both outs stay null.
        /// </summary>
        private static void Getsizhuny(string i_nianZhu, out string o_k, out string o_ew)
        {
            XmlNode xn;
            XmlDocument xmlDoc = new XmlDocument();
            XmlTextReader xtr = new XmlTextReader(m_baZiXmlPath);
            // With no resolver, the load does not fetch external DTDs or entities that the file
            // might reference.
            xtr.XmlResolver = null;
            xmlDoc.Load(xtr);

            // The out parameters are assigned before the lookup so they have a value on every
            // path, including when the node is absent.
            o_k = null;
            o_ew = null;

            try
            {
                // The two-character pillar is used directly as an XML element name in the path, so
                // the file must contain elements named by pillars.
                xn = xmlDoc.SelectSingleNode("/bz/sizhuny_生肖/" + i_nianZhu);
                if (xn != null)
                {
                    o_k = xn.Attributes["k"].Value;
                    o_ew = Base_Encrypt.Decrypt_base64(xn.Attributes["ew"].Value);

                    xn = null;
                }
                xtr.Close();
            }
            catch (SqlException ex)
            {
                Trace.e(ex.Errors[0].Message);
            }
        }


        //!6.0调候
        private static void Getdiaohouyong(string i_yueZhu, string i_riZhu, out string o_diaoHouYong)
        {
            XmlNode xn;
            XmlDocument xmlDoc = new XmlDocument();
            XmlTextReader xtr = new XmlTextReader(m_baZiXmlPath);
            xtr.XmlResolver = null;
            xmlDoc.Load(xtr);

            o_diaoHouYong = null;

            try
            {
                // The element name is the day stem followed by the month branch. For example, day
                // 甲子 and month 丙寅 give /bz/diaohouyong月日表/甲寅. A missing node leaves the output
                // null, and the constructor then appends nothing.
                xn = xmlDoc.SelectSingleNode("/bz/diaohouyong月日表/" + i_riZhu[0] + i_yueZhu[1]);
                if (xn != null)
                {
                    // The stored text sits in the text attribute and goes through
                    // Base_Encrypt.Decrypt_base64 before being returned.
                    o_diaoHouYong = Base_Encrypt.Decrypt_base64(xn.Attributes["text"].Value);

                    xn = null;
                }
                xtr.Close();
            }
            catch (SqlException ex)
            {
                Trace.e(ex.Errors[0].Message);
            }
        }

        /// <summary>
        /// Scans the children of /bz/guiguzi for one whose two-character nsgan attribute matches:
        /// its first character must appear in the year pillar and its second in the hour pillar. It
        /// returns that node's gua, its processed text, and the first child text that contains the
        /// hour pillar. All outs start null.
        /// </summary>
        private static void Getguiguzi(string i_nianZhu, string i_shiZhu, out string o_gua, out string o_text, out string o_shitext)
        {
            XmlNode xn;
            XmlDocument xmlDoc = new XmlDocument();
            XmlTextReader xtr = new XmlTextReader(m_baZiXmlPath);
            xtr.XmlResolver = null;
            xmlDoc.Load(xtr);

            o_gua = null;
            o_text = null;
            o_shitext = null;

            try
            {
                xn = xmlDoc.SelectSingleNode("/bz/guiguzi");
                if (xn != null)
                {
                    XmlNodeList nodeList = xn.ChildNodes;
                    foreach (XmlNode node in nodeList)
                    {
                        XmlElement element1 = (XmlElement)node;
                        string nsgan = element1.GetAttribute("nsgan");
                        // Contains runs over the whole two-character pillar, so the nsgan
                        // character may match either the stem or the branch.
                        if (!i_nianZhu.Contains(nsgan.Substring(0, 1)))
                        {
                            continue;
                        }
                        if (!i_shiZhu.Contains(nsgan.Substring(1, 1)))
                        {
                            continue;
                        }

                        // These are overwritten by every node that passes both nsgan checks. If a
                        // node has no child containing the hour pillar, the scan moves on, and a
                        // later matching node replaces gua and text.
                        o_gua = element1.GetAttribute("gua");
                        o_text = Base_Encrypt.Decrypt_base64(element1.GetAttribute("text"));

                        XmlNodeList xnl1 = node.ChildNodes;
                        foreach (XmlNode node1 in xnl1)
                        {
                            XmlElement element = (XmlElement)node1;

                            // Each child's inner text is processed first, and the search runs on
                            // the result, not on the raw XML text.
                            o_shitext = Base_Encrypt.Decrypt_base64(element.InnerText);
                            if (o_shitext.Contains(i_shiZhu))
                            {
                                // Returns at the first child containing the hour pillar; the
                                // finally block still closes the reader.
                                return;
                            }
                            // A non-matching child's text is cleared so it cannot be returned as
                            // if it had matched.
                            o_shitext = null;
                        }
                    }
                }
            }
            catch (SqlException ex)
            {
                Trace.e(ex.Errors[0].Message);
            }
            finally
            {
                xtr.Close();
            }
        }

        /// <summary>
        /// The order matches the rows of m_tianGan and both axes of m_shiShen, because
        /// GetTianGanIndex casts the row number straight to this enum. TIANGAN_UNKNOWN (10) is the
        /// not-found value and must not be used as an index.
        /// </summary>
        public enum TIANGAN
        {
            TIANGAN_JIA, TIANGAN_YI, TIANGAN_BIN, TIANGAN_DING, TIANGAN_SHU, TIANGAN_JI, TIANGAN_GENG, TIANGAN_XING, TIANGAN_REN, TIANGAN_KUI,
            TIANGAN_UNKNOWN
        };
        //TIANGAN_SHUXING
        public enum TIANGAN_SHUXING { TIANGAN_NAME, TIANGAN_CHONG, TIANGAN_KE, TIANGAN_HE, TIANGAN_YINYANG, TIANGAN_WUHANG, TIANGAN_FANGWEI, TIANGAN_WANGJI, TIANGAN_YUEFEN };
        /// <summary>
        /// Linear scan by Contains on the name cell, so the last row, whose cell holds two
        /// characters, matches 癸 and also 葵. The first row containing the argument wins.
        /// </summary>
        public TIANGAN GetTianGanIndex(string i_tianGan)
        {
            for (int i = 0; i < m_tianGan.Length; i++)
            {
                if (m_tianGan[i][(int)PingGu_BaZi.TIANGAN_SHUXING.TIANGAN_NAME].Contains(i_tianGan))
                {
                    return (PingGu_BaZi.TIANGAN)i;
                }
            }
            return PingGu_BaZi.TIANGAN.TIANGAN_UNKNOWN;
        }

        public enum SEASON { UNKNOWN, SPRING, SUMMER, AUTUMN, WINTER };
        /// <summary>
        /// The four three-branch groups cover all twelve branches, so any branch yields a season;
        /// only other input yields UNKNOWN. Each earth branch 辰未戌丑 closes the season of its group.
        /// </summary>
        private PingGu_BaZi.SEASON GetSeason(string i_diZhi)
        {
            PingGu_BaZi.SEASON season = SEASON.UNKNOWN;
            string SPRING = "寅卯辰";
            string SUMMER = "巳午未";
            string AUTUMN = "申酉戌";
            string WINTER = "亥子丑";

            if (SPRING.Contains(i_diZhi))
            {
                season = SEASON.SPRING;
            }
            else if (SUMMER.Contains(i_diZhi))
            {
                season = SEASON.SUMMER;
            }
            else if (AUTUMN.Contains(i_diZhi))
            {
                season = SEASON.AUTUMN;
            }
            else if (WINTER.Contains(i_diZhi))
            {
                season = SEASON.WINTER;
            }

            return season;
        }

        //DIZHI_SHUXING
        public enum DIZHI
        {
            DIZHI_YIN, DIZHI_MAO, DIZHI_WU, DIZHI_SI, DIZHI_CHEN, DIZHI_XU, DIZHI_CHOU, DIZHI_WEI, DIZHI_SHEN, DIZHI_YOU, DIZHI_ZI, DIZHI_HAI,
            DIZHI_UNKNOWN
        };
        /// <summary>
        /// Same scan as GetTianGanIndex, over m_diZhi; the row number becomes the DIZHI value
        /// because the enum order mirrors the table.
        /// </summary>
        public PingGu_BaZi.DIZHI GetDiZhiIndex(string i_diZhi)
        {
            for (int i = 0; i < m_diZhi.Length; i++)
            {
                if (m_diZhi[i][(int)PingGu_BaZi.DIZHI_SHUXING.DIZHI_NAME].Contains(i_diZhi))
                {
                    return (PingGu_BaZi.DIZHI)i;
                }
            }
            return PingGu_BaZi.DIZHI.DIZHI_UNKNOWN;
        }

        /// <summary>
        /// Returns the element of a stem or a branch. Stems are tried first, but no character
        /// appears in both tables, so the order does not change the result. Any other input gives
        /// null, which Tongguan and DingGeJu_LiangShenChengXiangGe treat as grounds to return
        /// false.
        /// </summary>
        public string GetShuXing_TianGanDiZhi(string i_TianGanDiZhi)
        {
            int i = 0;
            for (; i < m_tianGan.Length; i++)
            {
                if (m_tianGan[i][(int)PingGu_BaZi.TIANGAN_SHUXING.TIANGAN_NAME].Contains(i_TianGanDiZhi))
                {
                    return m_tianGan[i][(int)PingGu_BaZi.TIANGAN_SHUXING.TIANGAN_WUHANG];
                }
            }

            i = 0;
            for (; i < m_diZhi.Length; i++)
            {
                if (m_diZhi[i][(int)PingGu_BaZi.DIZHI_SHUXING.DIZHI_NAME].Contains(i_TianGanDiZhi))
                {
                    return m_diZhi[i][(int)PingGu_BaZi.DIZHI_SHUXING.DIZHI_WUHANG];
                }
            }

            return null;
        }

        /// <summary>
        /// Returns yin-yang plus element, e.g. 甲 gives 阳木. Callers test it with Contains on the
        /// element, or take Substring(1) to get the element alone. It returns null for a character
        /// not in the table.
        /// </summary>
        public string GetTianGanShuXing(string i_tianGan)
        {
            string i_tianGanShuXing = null;
            PingGu_BaZi.TIANGAN index = PingGu_BaZi.TIANGAN.TIANGAN_UNKNOWN;
            index = GetTianGanIndex(i_tianGan);
            if (index != PingGu_BaZi.TIANGAN.TIANGAN_UNKNOWN)
            {
                i_tianGanShuXing =
                    m_tianGan[(int)index][(int)PingGu_BaZi.TIANGAN_SHUXING.TIANGAN_YINYANG] +
                    m_tianGan[(int)index][(int)PingGu_BaZi.TIANGAN_SHUXING.TIANGAN_WUHANG];
            }
            return i_tianGanShuXing;
        }

        /// <summary>
        /// Looks up the row of the day stem and the column of the other stem in m_shiShen, e.g. (甲,
        /// 庚) gives 七杀. It returns null if either stem is unknown.
        /// </summary>
        public string GetTianGanShiShen(string i_tianGan_riZhu, string i_tianGan)
        {
            PingGu_BaZi.TIANGAN riZhuIndex = PingGu_BaZi.TIANGAN.TIANGAN_UNKNOWN;
            PingGu_BaZi.TIANGAN tianGanIndex = PingGu_BaZi.TIANGAN.TIANGAN_UNKNOWN;
            string tianGanShiShen = null;
            riZhuIndex = GetTianGanIndex(i_tianGan_riZhu);
            tianGanIndex = GetTianGanIndex(i_tianGan);
            if ((riZhuIndex != PingGu_BaZi.TIANGAN.TIANGAN_UNKNOWN) &&
                (tianGanIndex != PingGu_BaZi.TIANGAN.TIANGAN_UNKNOWN))
            {
                tianGanShiShen = m_shiShen[(int)riZhuIndex][(int)tianGanIndex];
            }
            return tianGanShiShen;
        }

        /// <summary>
        /// Builds the same yin-yang-plus-element form from m_diZhi, e.g. 子 gives 阳水 and 亥 gives 阴水,
        /// as the table states.
        /// </summary>
        public string GetDiZhiShuXing(string i_diZhi)
        {
            string i_tianGanShuXing = null;
            PingGu_BaZi.DIZHI index = PingGu_BaZi.DIZHI.DIZHI_UNKNOWN;
            index = GetDiZhiIndex(i_diZhi);
            if (index != PingGu_BaZi.DIZHI.DIZHI_UNKNOWN)
            {
                i_tianGanShuXing =
                    m_diZhi[(int)index][(int)PingGu_BaZi.DIZHI_SHUXING.DIZHI_YINYANG] +
                    m_diZhi[(int)index][(int)PingGu_BaZi.DIZHI_SHUXING.DIZHI_WUHANG];
            }
            return i_tianGanShuXing;
        }

        /// <summary>
        /// Lists each hidden stem with its ten-god on its own line. For day 甲 and branch 寅 (hidden
        /// 甲丙戊) it returns "甲:比肩\r\n丙:食神\r\n戊:偏财\r\n". Callers that take Substring(0, 5) get
        /// "甲:比肩\r", so they classify a branch by its first hidden stem only.
        /// </summary>
        public string GetDiZhiShiShen(string i_tianGan_riZhu, string i_diZhi)
        {
            PingGu_BaZi.DIZHI diZhiIndex = PingGu_BaZi.DIZHI.DIZHI_UNKNOWN;
            string diZhiCangGan = null;
            string diZhiShiShen = null;

            diZhiIndex = GetDiZhiIndex(i_diZhi);
            if ((diZhiIndex != PingGu_BaZi.DIZHI.DIZHI_UNKNOWN))
            {
                diZhiCangGan = m_diZhi[(int)diZhiIndex][(int)PingGu_BaZi.DIZHI_SHUXING.DIZHI_CANGTIANGAN];
            }
            else
            {
                // An unknown branch shows a message box and returns null. This is a UI side
                // effect, and it happens even when the caller is only scanning a chart.
                MessageBox.Show("输入的八字四柱有错误。天干地支颠倒");
                return diZhiShiShen;
            }

            // Each character of the hidden-stem cell is handled separately, so the output has one
            // line per hidden stem (one to three lines).
            foreach (char c in diZhiCangGan)
            {
                diZhiShiShen += (c + ":" + GetTianGanShiShen(i_tianGan_riZhu, c.ToString() + "") + "\r\n");
            }
            return diZhiShiShen;
        }

        /// <summary>
        /// Classifies a branch by its own element and yin-yang, not by its hidden stems. For day 甲
        /// (阳木) and branch 子 (阳水), the 木 row of m_shuXing has 水 in column 1 and the yin-yang
        /// matches, giving 偏印. It returns null if either character is unknown.
        /// </summary>
        public string GetDiZhiShiShenNoContainsTianGan(string i_tianGan_riZhu, string i_diZhi)
        {
            string diZhiShiShen = null;

            PingGu_BaZi.DIZHI diZhiIndex = PingGu_BaZi.DIZHI.DIZHI_UNKNOWN;
            string diZhiYinYang = "";
            string diZhiWuHang = "";

            PingGu_BaZi.TIANGAN riZhuIndex = PingGu_BaZi.TIANGAN.TIANGAN_UNKNOWN;
            string riZhuYinYang = "";
            string riZhuWuHang = "";

            diZhiIndex = GetDiZhiIndex(i_diZhi);
            if (diZhiIndex == PingGu_BaZi.DIZHI.DIZHI_UNKNOWN)
            {
                return diZhiShiShen;
            }
            diZhiYinYang = m_diZhi[(int)diZhiIndex][(int)PingGu_BaZi.DIZHI_SHUXING.DIZHI_YINYANG];
            diZhiWuHang = m_diZhi[(int)diZhiIndex][(int)PingGu_BaZi.DIZHI_SHUXING.DIZHI_WUHANG];

            riZhuIndex = GetTianGanIndex(i_tianGan_riZhu);
            if (riZhuIndex == PingGu_BaZi.TIANGAN.TIANGAN_UNKNOWN)
            {
                return diZhiShiShen;
            }
            riZhuYinYang = m_tianGan[(int)riZhuIndex][(int)PingGu_BaZi.TIANGAN_SHUXING.TIANGAN_YINYANG];
            riZhuWuHang = m_tianGan[(int)riZhuIndex][(int)PingGu_BaZi.TIANGAN_SHUXING.TIANGAN_WUHANG];


            // Finds the m_shuXing row of the day stem's element; the break after that row means
            // only one row is ever used.
            for (int i = 0; i < m_shuXing.Length; i++)
            {
                if (m_shuXing[i][0] == riZhuWuHang)
                {
                    if (m_shuXing[i][0] == diZhiWuHang)
                    {
                        // In every column, a different yin-yang gives 劫财, 正印, 正官, 伤官 or 正财, and
                        // the same yin-yang gives 比肩, 偏印, 七杀, 食神 or 偏财.
                        if (diZhiYinYang != riZhuYinYang)
                        {
                            diZhiShiShen = "劫财";
                        }
                        else
                        {
                            diZhiShiShen = "比肩";
                        }
                    }
                    else if (m_shuXing[i][1] == diZhiWuHang)
                    {
                        if (diZhiYinYang != riZhuYinYang)
                        {
                            diZhiShiShen = "正印";
                        }
                        else
                        {
                            diZhiShiShen = "偏印";
                        }
                    }
                    else if (m_shuXing[i][2] == diZhiWuHang)
                    {
                        if (diZhiYinYang != riZhuYinYang)
                        {
                            diZhiShiShen = "正官";
                        }
                        else
                        {
                            diZhiShiShen = "七杀";
                        }
                    }
                    else if (m_shuXing[i][3] == diZhiWuHang)
                    {
                        if (diZhiYinYang != riZhuYinYang)
                        {
                            diZhiShiShen = "伤官";
                        }
                        else
                        {
                            diZhiShiShen = "食神";
                        }
                    }
                    else if (m_shuXing[i][4] == diZhiWuHang)
                    {
                        if (diZhiYinYang != riZhuYinYang)
                        {
                            diZhiShiShen = "正财";
                        }
                        else
                        {
                            diZhiShiShen = "偏财";
                        }
                    }
                    break;
                }
            }
            return diZhiShiShen;
        }

        ////////////////格局判断(正格)////////////////////

        private enum SHENGSHA_TAOHUA { TAOHUA_WAI, TAOHUA_NEI, TAOHUA_NONE };
        /// <summary>
        /// Picks the peach-blossom branch from the group of the day branch, then looks for it among
        /// the other branches. For example, day branch 午 (group 寅午戌) gives 卯, and a 卯 month branch
        /// yields TAOHUA_NEI. The day branch itself is never compared.
        /// </summary>
        private PingGu_BaZi.SHENGSHA_TAOHUA IsMingDaiTaoHua(string i_nianZhu, string i_yueZhu, string i_riZhu, string i_shiZhu)
        {
            PingGu_BaZi.SHENGSHA_TAOHUA shengSha = PingGu_BaZi.SHENGSHA_TAOHUA.TAOHUA_NONE;
            string shenZi = "寅午戌";
            string sheiZi = "申子辰";
            string siZi = "巳酉丑";
            string haiZi = "亥卯未";

            //查在地支中桃花　卯　酉　午　子
            char taoHua = ' ';
            if (shenZi.Contains(i_riZhu[1] + ""))
            {
                taoHua = '卯';
            }
            else if (sheiZi.Contains(i_riZhu[1] + ""))
            {
                taoHua = '酉';
            }
            else if (siZi.Contains(i_riZhu[1] + ""))
            {
                taoHua = '午';
            }
            else if (haiZi.Contains(i_riZhu[1] + ""))
            {
                taoHua = '子';
            }

            // The year and month branches are checked before the hour branch, so TAOHUA_NEI wins
            // when both places hold the peach-blossom branch.
            if (i_nianZhu[1] == taoHua || i_yueZhu[1] == taoHua)
            {
                shengSha = PingGu_BaZi.SHENGSHA_TAOHUA.TAOHUA_NEI;
            }
            else if (i_shiZhu[1] == taoHua)
            {
                shengSha = PingGu_BaZi.SHENGSHA_TAOHUA.TAOHUA_WAI;
            }

            return shengSha;
        }
        /// <summary>
        /// True only when the day pillar equals one of these four strings exactly; partial matches
        /// do not count.
        /// </summary>
        private bool IsMingDaiKuiGang(string i_riZhu)
        {
            bool isMingDaiKuiGang = false;

            String[] strArrayKuiGang =
            {
                "庚辰","壬辰","戊戌","庚戌"
            };
            foreach (string str in strArrayKuiGang)
            {
                if (str == i_riZhu)
                {
                    isMingDaiKuiGang = true;
                    break;
                }
            }
            return isMingDaiKuiGang;
        }
        enum SHENGSHA_YIMA { YIMA_SHUANGYIMA, YIMA_YIMA, YIMA_NONE };
        /// <summary>
        /// For each three-branch group, there are two checks. The first passes if the day branch is
        /// in the group and the group's horse branch appears in the year, month or hour branch. The
        /// second passes if the year branch is in the group and the horse appears in the day, month
        /// or hour branch.
        /// </summary>
        private PingGu_BaZi.SHENGSHA_YIMA IsMingDaiYiMa(string i_nianZhu, string i_yueZhu, string i_riZhu, string i_shiZhu)
        {
            PingGu_BaZi.SHENGSHA_YIMA shengSha = PingGu_BaZi.SHENGSHA_YIMA.YIMA_NONE;

            string[][] ma = new string[4][];
            ma[0] = new string[] { "寅午戌", "申" };
            ma[1] = new string[] { "申子辰", "寅" };
            ma[2] = new string[] { "巳酉丑", "亥" };
            ma[3] = new string[] { "亥卯未", "巳" };

            bool isRiMa;
            foreach (string[] strArray in ma)
            {
                isRiMa = false;
                if (strArray[0].Contains(i_riZhu[1] + ""))
                {
                    if (strArray[1].Contains(i_nianZhu[1] + "") || strArray[1].Contains(i_yueZhu[1] + "") || strArray[1].Contains(i_shiZhu[1] + ""))
                    {
                        isRiMa = true;
                    }
                }

                bool isOtherMa = false;
                if (strArray[0].Contains(i_nianZhu[1] + ""))
                {
                    if (strArray[1].Contains(i_riZhu[1] + "") || strArray[1].Contains(i_yueZhu[1] + "") || strArray[1].Contains(i_shiZhu[1] + ""))
                    {
                        isOtherMa = true;
                    }
                }

                // Both checks must pass in the same group to give YIMA_SHUANGYIMA. A group with no
                // match leaves the value alone, but a later group with one match replaces an
                // earlier SHUANGYIMA with YIMA.
                if (isRiMa && isOtherMa)
                {
                    shengSha = PingGu_BaZi.SHENGSHA_YIMA.YIMA_SHUANGYIMA;
                }
                else if (isRiMa || isOtherMa)
                {
                    shengSha = PingGu_BaZi.SHENGSHA_YIMA.YIMA_YIMA;
                }
            }
            return shengSha;
        }
        enum SHENSHA_LU { LU_RIZHI, LU_OTHER, LU_NONE };
        /// <summary>
        /// Finds the day stem's lu branch, then checks where it sits: in the day branch gives
        /// LU_RIZHI, in any other branch gives LU_OTHER. For example, 甲's lu is 寅, so day pillar 甲寅
        /// gives LU_RIZHI.
        /// </summary>
        private PingGu_BaZi.SHENSHA_LU IsMingDaiLu(string i_nianZhu, string i_yueZhu, string i_riZhu, string i_shiZhu)
        {
            char lu = ' ';
            PingGu_BaZi.SHENSHA_LU shenSha = PingGu_BaZi.SHENSHA_LU.LU_NONE;

            for (int i = 0; i < m_shiErChangSheng.Length; i++)
            {
                if (m_shiErChangSheng[i][0] == i_riZhu[0] + "")
                {
                    // Index 3 (LINGUAN_JIANLU) of the stem's twelve-stage string is the lu branch;
                    // for 乙 the string starts 午巳辰卯, so the lu is 卯.
                    lu = m_shiErChangSheng[i][1][(int)TIANGAN_WANGXIANGSIQIU.LINGUAN_JIANLU];
                    break;
                }
            }
            if (lu == i_riZhu[1])
            {
                return PingGu_BaZi.SHENSHA_LU.LU_RIZHI;
            }
            else if (lu == i_nianZhu[1] || lu == i_yueZhu[1] || lu == i_shiZhu[1])
            {
                return PingGu_BaZi.SHENSHA_LU.LU_OTHER;
            }
            return shenSha;
        }
        /// <summary>
        /// True when any of the four branches, judged by GetDiZhiShiShenNoContainsTianGan against
        /// the day stem, is 偏财. The day branch is included in the check.
        /// </summary>
        private bool IsMingDaiYing(string i_nianZhu, string i_yueZhu, string i_riZhu, string i_shiZhu)
        {
            bool isMingDaiYing = false;

            if (GetDiZhiShiShenNoContainsTianGan(i_riZhu[0] + "", i_nianZhu[1] + "") == "偏财")
            {
                isMingDaiYing = true;
            }
            else if (GetDiZhiShiShenNoContainsTianGan(i_riZhu[0] + "", i_yueZhu[1] + "") == "偏财")
            {
                isMingDaiYing = true;
            }
            else if (GetDiZhiShiShenNoContainsTianGan(i_riZhu[0] + "", i_riZhu[1] + "") == "偏财")
            {
                isMingDaiYing = true;
            }
            else if (GetDiZhiShiShenNoContainsTianGan(i_riZhu[0] + "", i_shiZhu[1] + "") == "偏财")
            {
                isMingDaiYing = true;
            }

            return isMingDaiYing;
        }

        /// <summary>
        /// True only for day pillars 己巳, 癸酉 or 乙丑 when none of the year, month or hour stems is a 水
        /// stem. The day stem is not part of the 水 test.
        /// </summary>
        private bool IsMingDaiJingSheng(string i_nianZhu, string i_yueZhu, string i_riZhu, string i_shiZhu)
        {
            bool isMingDaiJingShen = false;

            if (i_riZhu == "己巳" || i_riZhu == "癸酉" || i_riZhu == "乙丑")
            {
                if (!(GetTianGanShuXing(i_nianZhu[0] + "").Contains("水") ||
                    GetTianGanShuXing(i_yueZhu[0] + "").Contains("水") ||
                    GetTianGanShuXing(i_shiZhu[0] + "").Contains("水")))
                {
                    isMingDaiJingShen = true;
                }
            }
            return isMingDaiJingShen;
        }
        //***大运、流年．
        private void GetDaYunLiuNian(ref string[] o_daYun, ref string[] o_liuNian, string i_nianZhu, string i_yueZhu, string i_riZhu, string i_shiZhu)
        {


        }
        ///
        private string IsZhenGe(string i_nianZhu, string i_yueZhu, string i_riZhu, string i_shiZhu)
        {
            // First checks whether the month stem's ten-god also appears among the month branch's
            // hidden stems. If not, it checks whether the year and hour stems share a ten-god that
            // appears there. 比肩 and 劫财 are excluded from both checks. The ten-god found becomes
            // the pattern name, or null when neither check passes.
            string i_zhenGe = null;
            //
            string diZhiShiShen = GetDiZhiShiShen(i_riZhu[0] + "", i_yueZhu[1] + "");
            string tianGanShiShen = GetTianGanShiShen(i_riZhu[0] + "", i_yueZhu[0] + "");
            string tianGanShiShen_year = null;
            string tianGanShiShen_shi = null;

            // For example, day 甲 and month 丙寅: the branch text is "甲:比肩\r\n丙:食神\r\n戊:偏财\r\n", and
            // the month stem 丙 is 食神, which appears in that text, so 食神 is returned and GetZhenGe
            // writes 食神格.
            if (diZhiShiShen.Contains(tianGanShiShen))//透干
            {
                if ((tianGanShiShen != "比肩") && (tianGanShiShen != "劫财"))
                {
                    i_zhenGe = tianGanShiShen;
                    return i_zhenGe;
                }
            }
            tianGanShiShen_year = GetTianGanShiShen(i_riZhu[0] + "", i_nianZhu[0] + "");
            tianGanShiShen_shi = GetTianGanShiShen(i_riZhu[0] + "", i_shiZhu[0] + "");
            // The year and hour stems must give the same ten-god before the month branch text is
            // consulted; a different ten-god on either stem skips this check.
            if (tianGanShiShen_year == tianGanShiShen_shi)
            {
                if (diZhiShiShen.Contains(tianGanShiShen_year))
                {
                    if ((tianGanShiShen_year != "比肩") && (tianGanShiShen_year != "劫财"))
                    {
                        i_zhenGe = tianGanShiShen_year;
                        return i_zhenGe;
                    }
                }
            }

            return i_zhenGe;
        }
        /// <summary>
        /// True when the month branch's first hidden stem equals the day stem. For example, day 甲
        /// in a 寅 month (hidden 甲丙戊) qualifies, and so does day 乙 in a 卯 month (hidden 乙).
        /// </summary>
        private bool IsJianLuBiJianGe(string i_nianZhu, string i_yueZhu, string i_riZhu, string i_shiZhu)
        {
            bool b = false;
            int i = (int)GetDiZhiIndex(i_yueZhu[1] + "");

            if (i >= 0)
            {
                string s1 = m_diZhi[i][(int)DIZHI_SHUXING.DIZHI_CANGTIANGAN];
                if (s1[0] == i_riZhu[0])
                {
                    b = true;
                }
            }
            return b;
        }
        //月刃劫财格：甲日卯月，庚日酉月，壬日子月
        private bool isYueRenJieCaiGe(string i_nianZhu, string i_yueZhu, string i_riZhu, string i_shiZhu)
        {
            bool yueRen = false;
            string riGan = "甲庚壬";
            string yueZhi = "卯酉子";
            // riGan and yueZhi are parallel strings: position i pairs a day stem with its month
            // branch (甲 with 卯, 庚 with 酉, 壬 with 子). Only these three pairs return true.
            for (int i = 0; i < riGan.Length; i++)
            {
                if (riGan[i] == i_riZhu[0] && i_yueZhu[1] == yueZhi[i])
                {
                    yueRen = true;
                    break;
                }
            }
            return yueRen;
        }
        /// <summary>
        /// Requires num1 to be strictly greater than all four others, so a tie for the top count
        /// returns false.
        /// </summary>
        private bool IsBiggest(int num1, int num2, int num3, int num4, int num5)
        {
            bool rst = false;
            if (num1 > num2 && num1 > num3 && num1 > num4 && num1 > num5)
            {
                rst = true;
            }
            return rst;
        }
        /// <summary>
        /// Counts the seven characters other than the day stem into five groups (印, 比劫, 财, 食伤, 官杀);
        /// branches are judged by their first hidden stem. It returns the group that strictly
        /// exceeds all the others. For example, counts 印 3, 比劫 2, 财 1, 食伤 1, 官杀 0 give
        /// SHISHEN_YINDUO. A tie such as 印 2 and 比劫 2 gives SHISHEN_UNKNOWN.
        /// </summary>
        private PingGu_BaZi.SHISHEN_STA GetShiShenSta(string i_baZiSiZhu)
        {
            SHISHEN_STA shiShenSta = SHISHEN_STA.SHISHEN_UNKNOWN;

            int cai = 0;
            int bijie = 0;
            int yin = 0;
            int sahngquan = 0;
            int guanshai = 0;

            string tianGan = i_baZiSiZhu[4] + "";
            string baZi_shiShen = null;
            for (int i = 0; i < i_baZiSiZhu.Length; i++)
            {
                if (i == 4)
                {
                    continue;
                }

                if (i % 2 == 0)
                {
                    baZi_shiShen = GetTianGanShiShen(tianGan, i_baZiSiZhu[i] + "");
                }
                else
                {
                    // Substring(0, 5) keeps only the first line of the hidden-stem list, i.e. the
                    // first hidden stem and its two-character ten-god, plus the carriage return.
                    baZi_shiShen = GetDiZhiShiShen(tianGan, i_baZiSiZhu[i] + "").Substring(0, 5);
                }

                if (baZi_shiShen.Contains("正印") || baZi_shiShen.Contains("偏印"))
                {
                    yin++;
                }
                else if (baZi_shiShen.Contains("劫财") || baZi_shiShen.Contains("比肩"))
                {
                    bijie++;
                }
                else if (baZi_shiShen.Contains("偏财") || baZi_shiShen.Contains("正财"))
                {
                    cai++;
                }
                else if (baZi_shiShen.Contains("食神") || baZi_shiShen.Contains("伤官"))
                {
                    sahngquan++;
                }
                else if (baZi_shiShen.Contains("七杀") || baZi_shiShen.Contains("正官"))
                {
                    guanshai++;
                }
            }

            // Each candidate is tested against the other four, so at most one branch can pass, and
            // the order of the tests does not matter.
            if (IsBiggest(yin, bijie, cai, sahngquan, guanshai))
            {
                shiShenSta = SHISHEN_STA.SHISHEN_YINDUO;
            }
            else if (IsBiggest(bijie, yin, cai, sahngquan, guanshai))
            {
                shiShenSta = SHISHEN_STA.SHISHEN_BIJIEDUO;
            }
            else if (IsBiggest(cai, yin, bijie, sahngquan, guanshai))
            {
                shiShenSta = SHISHEN_STA.SHISHEN_CAIDUO;
            }
            else if (IsBiggest(sahngquan, yin, bijie, cai, guanshai))
            {
                shiShenSta = SHISHEN_STA.SHISHEN_SHISHANGDUO;
            }
            else if (IsBiggest(guanshai, yin, bijie, cai, sahngquan))
            {
                shiShenSta = SHISHEN_STA.SHISHEN_GUANSHADUO;
            }
            return shiShenSta;
        }

        /// <summary>
        /// Turns ten-god words into element characters using the day stem's m_shuXing row, always
        /// appending in the order 比劫, 印, 官杀, 食伤, 财. For 甲 (木 row), 官杀食伤财星 gives 金火土, and 印比帮身 gives
        /// 木水. A null or empty yongShen returns null, which callers treat as no choice.
        /// </summary>
        private string GetShuXingByShiShen(string i_shiShen, string i_riZhu)
        {
            string shuXing = "";
            int i = 0;
            string riZhuShuXing = GetTianGanShuXing(i_riZhu);
            if (i_shiShen == null || i_shiShen == "")
            {
                return null;
            }
            for (i = 0; i < m_shuXing.Length; i++)
            {
                if (riZhuShuXing.Contains(m_shuXing[i][0]))
                {
                    // Single characters such as 比, 劫, 印, 食 and 伤 are matched anywhere in the
                    // words, so one phrase can select several columns.
                    if (i_shiShen.Contains("比") || i_shiShen.Contains("劫"))
                    {
                        shuXing += m_shuXing[i][0];
                    }
                    if (i_shiShen.Contains("印") || i_shiShen.Contains("印星"))
                    {
                        shuXing += m_shuXing[i][1];
                    }
                    if (i_shiShen.Contains("正官") || i_shiShen.Contains("偏官") || i_shiShen.Contains("七杀") || i_shiShen.Contains("官杀"))
                    {
                        shuXing += m_shuXing[i][2];
                    }
                    if (i_shiShen.Contains("食") || i_shiShen.Contains("伤"))
                    {
                        shuXing += m_shuXing[i][3];
                    }
                    if (i_shiShen.Contains("正财") || i_shiShen.Contains("偏财") | i_shiShen.Contains("财星"))
                    {
                        shuXing += m_shuXing[i][4];
                    }
                    break;
                }
            }
            return shuXing;
        }
        //通关
        private bool Tongguan(string i_baZiSiZhu, ref string o_tongGuanShuXing)
        {
            // Returns true only when the chart has exactly two elements with four characters each,
            // and those two elements stand in a controlling relation. It then names the element
            // that bridges them: 土 with 水 gives 金, 水 with 火 gives 木, 火 with 金 gives 土, 金 with 木
            // gives 水, and 木 with 土 gives 火.
            bool tongguan = false;
            int[] counts = { 0, 0, 0, 0, 0 };
            // Counts the elements of all eight characters, including the day stem. Any character
            // with no known element ends the test with false.
            foreach (char c in i_baZiSiZhu)
            {
                switch (GetShuXing_TianGanDiZhi(c + ""))
                {
                    case "金":
                        counts[0]++;
                        break;
                    case "木":
                        counts[1]++;
                        break;
                    case "水":
                        counts[2]++;
                        break;
                    case "火":
                        counts[3]++;
                        break;
                    case "土":
                        counts[4]++;
                        break;
                    default:
                        return tongguan;
                }
            }
            // Every count must be 0 or 4. With eight characters, that leaves exactly two elements
            // at four each; an all-one-element chart has a count of 8 and fails.
            foreach (int count in counts)
            {
                if (count != 0 && count != 4)
                {
                    return tongguan;
                }
            }
            // Two elements in a producing relation, such as four 金 and four 水, match none of these
            // pairs and return false. The out value is written only on success.
            if (counts[4] != 0 && counts[2] != 0)
            {
                o_tongGuanShuXing = "金";
                tongguan = true;
            }
            else if (counts[2] != 0 && counts[3] != 0)
            {
                o_tongGuanShuXing = "木";
                tongguan = true;
            }
            else if (counts[3] != 0 && counts[0] != 0)
            {
                o_tongGuanShuXing = "土";
                tongguan = true;
            }
            else if (counts[0] != 0 && counts[1] != 0)
            {
                o_tongGuanShuXing = "水";
                tongguan = true;
            }
            else if (counts[1] != 0 && counts[4] != 0)
            {
                o_tongGuanShuXing = "火";
                tongguan = true;
            }

            return tongguan;
        }

        //不管有无格局、都推正常格局。。。
        public void GetZhenGeTuiMing(string i_nianZhu, string i_yueZhu, string i_riZhu, string i_shiZhu)
        {
            // yongShen and caoZuo are cleared here, but yongShenShuXing is not. A value already in
            // that field skips both the strength step and the season step below.
            yongShen = null;
            caoZuo = null;
            //
            string baZiSiZhu = GetBaZiSiZhu(i_nianZhu, i_yueZhu, i_riZhu, i_shiZhu);
            //13.0正常
            string o_tongGuan = null;
            // A chart split four and four between two controlling elements takes the bridging
            // element directly, and the strength analysis is skipped.
            if (Tongguan(baZiSiZhu, ref o_tongGuan))
            {
                caoZuo = "通关";
                yongShenShuXing = o_tongGuan;
            }
            // Chooses ten-god words from day-master strength and the dominant ten-god group. Some
            // combinations choose nothing, such as 强 without 比劫 majority, or 平衡. Those leave
            // yongShen null, so the conversion below yields null and the season step takes over.
            if (yongShenShuXing == null || yongShenShuXing == "")
            {
                //日主强弱
                riZhuQiangWang = GetRiZhuQiangRuo(i_nianZhu, i_yueZhu, i_riZhu, i_shiZhu);
                //四柱十神旺弱
                shiShenSta = GetShiShenSta(baZiSiZhu);

                // Strength text is tested in the order 旺, 强, 弱 or 衰 (excluding 极衰), then 极衰. 极旺
                // falls under 旺 because it contains that character.
                if (riZhuQiangWang.Contains("旺"))
                {
                    //身旺宜克、泄、耗
                    if (shiShenSta == SHISHEN_STA.SHISHEN_BIJIEDUO)//劫财多
                    {
                        yongShen = "官杀";
                    }
                    else if (shiShenSta == SHISHEN_STA.SHISHEN_YINDUO)//印星多
                    {
                        yongShen = "财星";
                    }
                    else
                    {
                        yongShen = "官杀食伤财星";
                    }
                    caoZuo = "克泄耗";
                }
                else if (riZhuQiangWang.Contains("强"))//身强
                {
                    // Only a 比劫 majority gives a choice here. For example, 强 with SHISHEN_CAIDUO
                    // leaves yongShen null and falls through to the season table.
                    if (shiShenSta == SHISHEN_STA.SHISHEN_BIJIEDUO)//劫财多
                    {
                        yongShen = "食伤";
                        caoZuo = "克泄耗";
                    }
                }
                else if (riZhuQiangWang.Contains("弱") || (riZhuQiangWang.Contains("衰") && !riZhuQiangWang.Contains("极衰")))
                {
                    //身弱扶抑
                    if (shiShenSta == SHISHEN_STA.SHISHEN_CAIDUO)//财多
                    {
                        yongShen = "比劫";
                    }
                    else if (shiShenSta == SHISHEN_STA.SHISHEN_SHISHANGDUO)//食神多
                    {
                        yongShen = "印星";
                    }
                    else if (shiShenSta == SHISHEN_STA.SHISHEN_GUANSHADUO)//官杀多
                    {
                        yongShen = "印星";
                    }
                    caoZuo = "扶抑";
                }
                else if (riZhuQiangWang.Contains("极衰"))
                {
                    yongShen = "印比帮身";
                    caoZuo = "扶抑";
                }
                // For example, 旺 with a 比劫 majority and day 甲 turns 官杀 into 金.
                yongShenShuXing = GetShuXingByShiShen(yongShen, i_riZhu[0] + "");
            }
            //
            //13.1调候
            if (yongShenShuXing == null || yongShenShuXing == "")
            {
                // Chooses by the day stem's element and the month branch's season. For example, a
                // 甲 (木) day in a 子 month (winter) gives 火. Every pair of element and season has an
                // entry, so the field is set whenever the month branch is one of the twelve.
                string tianGanShuXing = GetTianGanShuXing(i_riZhu[0] + "");
                caoZuo = "调候";
                if (tianGanShuXing.Contains("水"))
                {
                    if (GetSeason(i_yueZhu[1] + "") == SEASON.WINTER)
                    {
                        yongShenShuXing = "火";
                    }
                    else if (GetSeason(i_yueZhu[1] + "") == SEASON.AUTUMN)
                    {
                        yongShenShuXing = "金";
                    }
                    else if (GetSeason(i_yueZhu[1] + "") == SEASON.SUMMER)
                    {
                        yongShenShuXing = "金";
                    }
                    else if (GetSeason(i_yueZhu[1] + "") == SEASON.SPRING)
                    {
                        yongShenShuXing = "土";
                    }
                }
                else if (tianGanShuXing.Contains("金"))
                {
                    if (GetSeason(i_yueZhu[1] + "") == SEASON.WINTER)
                    {
                        yongShenShuXing = "火土";
                    }
                    else if (GetSeason(i_yueZhu[1] + "") == SEASON.AUTUMN)
                    {
                        yongShenShuXing = "木火";
                    }
                    else if (GetSeason(i_yueZhu[1] + "") == SEASON.SUMMER)
                    {
                        yongShenShuXing = "水";
                    }
                    else if (GetSeason(i_yueZhu[1] + "") == SEASON.SPRING)
                    {
                        yongShenShuXing = "土火";
                    }
                }
                else if (tianGanShuXing.Contains("土"))
                {
                    if (GetSeason(i_yueZhu[1] + "") == SEASON.WINTER)
                    {
                        yongShenShuXing = "火金";
                    }
                    else if (GetSeason(i_yueZhu[1] + "") == SEASON.AUTUMN)
                    {
                        yongShenShuXing = "木火";
                    }
                    else if (GetSeason(i_yueZhu[1] + "") == SEASON.SUMMER)
                    {
                        yongShenShuXing = "水";
                    }
                    else if (GetSeason(i_yueZhu[1] + "") == SEASON.SPRING)
                    {
                        yongShenShuXing = "木火";
                    }
                }
                else if (tianGanShuXing.Contains("火"))
                {
                    if (GetSeason(i_yueZhu[1] + "") == SEASON.WINTER)
                    {
                        yongShenShuXing = "火";
                    }
                    else if (GetSeason(i_yueZhu[1] + "") == SEASON.AUTUMN)
                    {
                        yongShenShuXing = "木";
                    }
                    else if (GetSeason(i_yueZhu[1] + "") == SEASON.SUMMER)
                    {
                        yongShenShuXing = "水";
                    }
                    else if (GetSeason(i_yueZhu[1] + "") == SEASON.SPRING)
                    {
                        yongShenShuXing = "火";
                    }
                }
                else if (tianGanShuXing.Contains("木"))
                {
                    if (GetSeason(i_yueZhu[1] + "") == SEASON.WINTER)
                    {
                        yongShenShuXing = "火";
                    }
                    else if (GetSeason(i_yueZhu[1] + "") == SEASON.AUTUMN)
                    {
                        yongShenShuXing = "金";
                    }
                    else if (GetSeason(i_yueZhu[1] + "") == SEASON.SUMMER)
                    {
                        yongShenShuXing = "水";
                    }
                    else if (GetSeason(i_yueZhu[1] + "") == SEASON.SPRING)
                    {
                        yongShenShuXing = "火水";
                    }
                }
            }
        }
        //格局判断(正格)
        public string GetZhenGe(string i_nianZhu, string i_yueZhu, string i_riZhu, string i_shiZhu)
        {
            // Tries three tests in order and stops at the first hit: the month-stem pattern from
            // IsZhenGe, then 建禄比肩, then 月刃劫财. The field geju and the follow-up analysis are set
            // only on a hit, so a miss leaves all instance state alone.
            string geju = null;
            geju = IsZhenGe(i_nianZhu, i_yueZhu, i_riZhu, i_shiZhu);
            if (geju != null)
            {
                geju += "格\r\n";
            }
            //3.1.0建碌比肩格．
            else if (IsJianLuBiJianGe(i_nianZhu, i_yueZhu, i_riZhu, i_shiZhu))
            {
                geju = "建碌比肩格\r\n";
            }
            else if (isYueRenJieCaiGe(i_nianZhu, i_yueZhu, i_riZhu, i_shiZhu))
            {
                geju = "月刃劫财格\r\n";
            }
            // GetZhenGeTuiMing runs only for a found pattern, and it runs after this.geju is
            // stored.
            if (geju != null && geju != "")
            {
                this.geju = geju;
                GetZhenGeTuiMing(i_nianZhu, i_yueZhu, i_riZhu, i_shiZhu);
            }
            return geju;
        }
        /// <summary>
        /// Concatenates the four two-character pillars, giving a string whose layout BAZISIZHU
        /// names: the day stem at index 4 and the day branch at index 5.
        /// </summary>
        public string GetBaZiSiZhu(string i_nianZhu, string i_yueZhu, string i_riZhu, string i_shiZhu)
        {
            string baZiSiZhu = i_nianZhu + i_yueZhu + i_riZhu + i_shiZhu;
            return baZiSiZhu;
        }
        ////////////////从格判断.专旺格.两神成象格////////////////////
        public enum CONGGUANSHAGE { CONGGUANSHAGE_NOT, CONGGUANSHAGE_IS_NOCAIXING, CONGGUANSHAGE_IS_HAVECAIXING };
        /// <summary>
        /// Returns NOT as soon as any of the seven characters is 比劫, 印 or 食伤, so only 官杀 and 财 may
        /// appear. At least three 官杀 are needed. For example, 官杀 3 and 财 4 give
        /// CONGGUANSHAGE_IS_HAVECAIXING.
        /// </summary>
        private PingGu_BaZi.CONGGUANSHAGE IsCongGuanShaGe(string i_baZiSiZhu)
        {
            PingGu_BaZi.CONGGUANSHAGE congGuanSha = PingGu_BaZi.CONGGUANSHAGE.CONGGUANSHAGE_NOT;

            int count_cong_guanshai = 0;//官3煞3
            int count_cong_caixing = 0;
            string baZiSiZhu = i_baZiSiZhu;
            string tianGan = i_baZiSiZhu[4] + "";
            string baZi_shiShen = null;
            for (int i = 0; i < baZiSiZhu.Length; i++)
            {
                if (i == 4)
                {
                    continue;
                }
                if (i % 2 == 0)
                {
                    baZi_shiShen = GetTianGanShiShen(tianGan, baZiSiZhu[i] + "");
                }
                else
                {
                    baZi_shiShen = GetDiZhiShiShen(tianGan, baZiSiZhu[i] + "").Substring(0, 5);
                }
                if (baZi_shiShen.Contains("比肩") || baZi_shiShen.Contains("劫财") || baZi_shiShen.Contains("正印") || baZi_shiShen.Contains("偏印") || baZi_shiShen.Contains("伤官") || baZi_shiShen.Contains("食神"))
                {
                    return congGuanSha;
                }
                if (baZi_shiShen.Contains("七杀"))
                {
                    count_cong_guanshai++;
                }
                if (baZi_shiShen.Contains("正官"))
                {
                    count_cong_guanshai++;
                }
                if (baZi_shiShen.Contains("偏财"))
                {
                    count_cong_caixing++;
                }
                if (baZi_shiShen.Contains("正财"))
                {
                    count_cong_caixing++;
                }
            }
            // With at least three 官杀 the result is decided only by whether any 财 is present; the
            // number of 财 does not matter.
            if (count_cong_guanshai >= 3)
            {
                if (count_cong_caixing != 0)
                {
                    congGuanSha = PingGu_BaZi.CONGGUANSHAGE.CONGGUANSHAGE_IS_HAVECAIXING;
                }
                else
                {
                    congGuanSha = PingGu_BaZi.CONGGUANSHAGE.CONGGUANSHAGE_IS_NOCAIXING;
                }
            }
            return congGuanSha;
        }
        public enum CONGCAIGE { CONGCAIGE_NOT, CONGCAIGE_IS_HAVESHISHENSHANGGUAN, CONGCAIGE_IS_NOSHISHENSHANGGUAN };
        /// <summary>
        /// Returns NOT as soon as any 印 or 比劫 appears. It then needs at least two 财, 财 at least
        /// equal to 官杀, and 财 strictly above 食伤. For example, 财 3, 官杀 3, 食伤 1 give
        /// CONGCAIGE_IS_HAVESHISHENSHANGGUAN.
        /// </summary>
        private PingGu_BaZi.CONGCAIGE IsCongCaiGe(string i_baZiSiZhu)
        {
            PingGu_BaZi.CONGCAIGE congCai = PingGu_BaZi.CONGCAIGE.CONGCAIGE_NOT;

            int count_cong_caixing = 0;
            int count_cong_shishen = 0;
            int count_cong_shishang = 0;
            string baZiSiZhu = i_baZiSiZhu;

            string tianGan = i_baZiSiZhu[4] + "";
            string baZi_shiShen = null;

            for (int i = 0; i < baZiSiZhu.Length; i++)
            {
                if (i == 4)
                {
                    continue;
                }

                if (i % 2 == 0)
                {
                    baZi_shiShen = GetTianGanShiShen(tianGan, baZiSiZhu[i] + "");
                }
                else
                {
                    baZi_shiShen = GetDiZhiShiShen(tianGan, baZiSiZhu[i] + "").Substring(0, 5);
                }

                if (baZi_shiShen.Contains("正印") || baZi_shiShen.Contains("偏印") || baZi_shiShen.Contains("劫财") || baZi_shiShen.Contains("比肩"))
                {
                    return congCai;
                }

                if ((baZi_shiShen.Contains("偏财") || baZi_shiShen.Contains("正财")))
                {
                    count_cong_caixing++;
                }
                if ((baZi_shiShen.Contains("食神")))
                {
                    count_cong_shishang++;
                }
                if ((baZi_shiShen.Contains("伤官")))
                {
                    count_cong_shishang++;
                }
                if ((baZi_shiShen.Contains("七杀") || baZi_shiShen.Contains("正官")))
                {
                    count_cong_shishen++;
                }
            }

            // The ≥ against 官杀 lets a tie pass, while the > against 食伤 does not. So 财 2 against 食伤
            // 2 fails, while 财 2 against 官杀 2 passes.
            if ((count_cong_caixing >= 2) && (count_cong_caixing >= count_cong_shishen) && (count_cong_caixing > count_cong_shishang))
            {
                if (count_cong_shishang != 0)
                {
                    congCai = PingGu_BaZi.CONGCAIGE.CONGCAIGE_IS_HAVESHISHENSHANGGUAN;
                }
                else
                {
                    congCai = PingGu_BaZi.CONGCAIGE.CONGCAIGE_IS_NOSHISHENSHANGGUAN;
                }
            }
            return congCai;
        }
        public enum CONGERGE { CONGERGE_NOT, CONGERGE_IS_HAVECAIXING, CONGERGE_IS_NOCAIXING };
        /// <summary>
        /// Returns NOT as soon as any 印 appears. It then needs at least three 食伤, strictly more
        /// than 官杀 and strictly more than 财. For example, 食伤 4, 财 2, 比劫 1 give
        /// CONGERGE_IS_HAVECAIXING.
        /// </summary>
        private PingGu_BaZi.CONGERGE IsCongErGe(string i_baZiSiZhu)
        {
            PingGu_BaZi.CONGERGE congEr = PingGu_BaZi.CONGERGE.CONGERGE_NOT;

            int count_cong_caixing = 0;
            int count_cong_shangguan = 0;
            int count_cong_shishang = 0;
            int count_cong_guanshai = 0;
            string baZiSiZhu = i_baZiSiZhu;
            string tianGan = i_baZiSiZhu[4] + "";
            string baZi_shiShen = null;

            for (int i = 0; i < baZiSiZhu.Length; i++)
            {
                if (i == 4)
                {
                    continue;
                }
                if (i % 2 == 0)
                {
                    baZi_shiShen = GetTianGanShiShen(tianGan, baZiSiZhu[i] + "");
                }
                else
                {
                    baZi_shiShen = GetDiZhiShiShen(tianGan, baZiSiZhu[i] + "").Substring(0, 5);
                }
                if (baZi_shiShen.Contains("正印") || baZi_shiShen.Contains("偏印"))
                {
                    return congEr;
                }
                if (baZi_shiShen.Contains("偏财") || baZi_shiShen.Contains("正财"))
                {
                    count_cong_caixing++;
                }
                if (baZi_shiShen.Contains("劫财") || baZi_shiShen.Contains("比肩"))
                {
                    count_cong_shangguan++;
                }
                if (baZi_shiShen.Contains("食神") || baZi_shiShen.Contains("伤官"))
                {
                    count_cong_shishang++;
                }
                if (baZi_shiShen.Contains("七杀") || baZi_shiShen.Contains("正官"))
                {
                    count_cong_guanshai++;
                }
            }

            // count_cong_shangguan, which counts 比劫, plays no part in this decision; only 食伤, 官杀
            // and 财 are compared.
            if ((count_cong_shishang >= 3) && (count_cong_shishang > count_cong_guanshai) && (count_cong_shishang > count_cong_caixing))
            {
                if (count_cong_caixing != 0)
                {
                    congEr = PingGu_BaZi.CONGERGE.CONGERGE_IS_HAVECAIXING;
                }
                else
                {
                    congEr = PingGu_BaZi.CONGERGE.CONGERGE_IS_NOCAIXING;
                }
            }
            return congEr;
        }
        /// <summary>
        /// True when none of the seven characters is 印 or 比劫, i.e. every one is 财, 食伤 or 官杀 by its
        /// stem or its first hidden stem.
        /// </summary>
        private bool IsCongShieGe(string i_baZiSiZhu)
        {
            bool congShie = false;

            string baZiSiZhu = i_baZiSiZhu;
            string tianGan = i_baZiSiZhu[4] + "";
            string baZi_shiShen = null;

            for (int i = 0; i < baZiSiZhu.Length; i++)
            {
                if (i == 4)
                {
                    continue;
                }
                if (i % 2 == 0)
                {
                    baZi_shiShen = GetTianGanShiShen(tianGan, baZiSiZhu[i] + "");
                }
                else
                {
                    baZi_shiShen = GetDiZhiShiShen(tianGan, baZiSiZhu[i] + "").Substring(0, 5);
                }
                if (baZi_shiShen.Contains("正印") || baZi_shiShen.Contains("偏印"))
                {
                    return congShie;
                }
                else if (baZi_shiShen.Contains("劫财") || baZi_shiShen.Contains("比肩"))
                {
                    return congShie;
                }
            }
            congShie = true;

            return congShie;
        }
        /// <summary>
        /// Runs the three follow-type tests in turn. Each hit appends a line to the local pattern
        /// text and replaces yongShen, so the last hit decides the useful god. For example, 官杀 3
        /// with 财 4 passes both the 官杀 and 财 tests and yields two lines with yongShen 财星食伤官杀. The
        /// 从势 test runs only when none of the three hit.
        /// </summary>
        public string GetCongGe(string i_nianZhu, string i_yueZhu, string i_riZhu, string i_shiZhu)
        {
            string geju = null;
            string baZiSiZhu = GetBaZiSiZhu(i_nianZhu, i_yueZhu, i_riZhu, i_shiZhu);
            //从官杀格
            CONGGUANSHAGE i_congGuanSha = IsCongGuanShaGe(baZiSiZhu);
            // The field is cleared first, so a run with no match leaves this.geju null. The local
            // starts null too, and += on a null string yields just the added text.
            this.geju = null;
            if (i_congGuanSha == CONGGUANSHAGE.CONGGUANSHAGE_IS_HAVECAIXING)
            {
                geju = "从官杀格(有财星)\r\n";
                this.geju = geju;

                yongShen = "官杀";
            }
            else if (i_congGuanSha == CONGGUANSHAGE.CONGGUANSHAGE_IS_NOCAIXING)
            {
                geju = "从官杀格(无财星)\r\n";
                this.geju = geju;

                yongShen = "官杀";
            }
            //从财格
            CONGCAIGE i_congCai = IsCongCaiGe(baZiSiZhu);
            if (i_congCai != CONGCAIGE.CONGCAIGE_NOT)
            {
                // 从财 and 从儿 cannot both hit: one needs 财 above 食伤 and the other 食伤 above 财. 从儿
                // also cannot follow 从官杀, which forbids any 食伤.
                geju += "从财格\r\n";
                this.geju = geju;

                yongShen = "财星食伤官杀";
            }
            //从儿格
            CONGERGE i_congEr = IsCongErGe(baZiSiZhu);
            if (i_congEr == CONGERGE.CONGERGE_IS_HAVECAIXING)
            {
                geju += "从儿格(有财星)\r\n";
                this.geju = geju;

                yongShen = "食伤比劫";
            }
            else if (i_congEr == CONGERGE.CONGERGE_IS_NOCAIXING)
            {
                geju += "从儿格(无财星)\r\n";
                this.geju = geju;

                yongShen = "食伤比劫";
            }
            //从势格
            if (geju == "" || geju == null)
            {
                // Since this test forbids 印 and 比劫, the group counts below are decided among 财, 食伤
                // and 官杀. A tie between them reaches the final else.
                if (IsCongShieGe(baZiSiZhu))
                {
                    geju += "从势格\r\n";
                    this.geju = geju;

                    shiShenSta = GetShiShenSta(baZiSiZhu);

                    if (shiShenSta == SHISHEN_STA.SHISHEN_BIJIEDUO)//劫财多
                    {
                        yongShen = "比劫";
                    }
                    else if (shiShenSta == SHISHEN_STA.SHISHEN_CAIDUO)//财多
                    {
                        yongShen = "财星";
                    }
                    else if (shiShenSta == SHISHEN_STA.SHISHEN_GUANSHADUO)//官杀多
                    {
                        yongShen = "官杀";
                    }
                    else if (shiShenSta == SHISHEN_STA.SHISHEN_SHISHANGDUO)//食神多
                    {
                        yongShen = "食伤";
                    }
                    else if (shiShenSta == SHISHEN_STA.SHISHEN_YINDUO)//印星多
                    {
                        yongShen = "印星";
                    }
                    else
                    {
                        // On a tie, the bridging element from Tongguan is used when the chart
                        // qualifies for it; otherwise 食伤 is named. caoZuo is set to 通关 in both
                        // cases.
                        string o_tongGuan = null;
                        if (Tongguan(baZiSiZhu, ref o_tongGuan))
                        {
                            caoZuo = "通关";
                            yongShenShuXing = o_tongGuan;
                        }
                        else
                        {
                            caoZuo = "通关";
                            yongShen = "食伤";
                        }
                    }
                }
            }
            // The element is derived from yongShen only when nothing set yongShenShuXing already,
            // e.g. when Tongguan supplied it above or an earlier step left a value.
            if (geju != null && geju != "")
            {
                //13.0
                if (yongShenShuXing == null || yongShenShuXing == "")
                {
                    yongShenShuXing = GetShuXingByShiShen(yongShen, i_riZhu[0] + "");
                }
            }
            return geju;
        }
        ////////////////从格判断.专旺格.两神成象格////////////////////

        ////////////////专旺格判断////////////////////
        private bool IsQuZhiGe(string i_nianZhu, string i_yueZhu, string i_riZhu, string i_shiZhu)
        {
            // The day stem must be 甲 or 乙 and the month branch 寅 or 卯. Then the seven other
            // characters are scanned, and any 金 returns false.
            bool quZhiGe = false;

            string i_baZiSiZhu = null;
            string i_shuXing = null;
            int muCount = 0;
            if (i_riZhu[0] == '甲' || i_riZhu[0] == '乙')
            {
                if (i_yueZhu[1] == '寅' || i_yueZhu[1] == '卯')
                {
                    i_baZiSiZhu = GetBaZiSiZhu(i_nianZhu, i_yueZhu, i_riZhu, i_shiZhu);
                    for (int i = 0; i < i_baZiSiZhu.Length; i++)
                    {
                        if (i == 4)
                        {
                            continue;
                        }
                        if (i % 2 == 0)
                        {
                            i_shuXing = GetTianGanShuXing(i_baZiSiZhu[i] + "");
                        }
                        else if (i % 2 != 0)
                        {
                            i_shuXing = GetDiZhiShuXing(i_baZiSiZhu[i] + "");
                        }
                        if (i_shuXing.Contains("金"))
                        {
                            return quZhiGe;
                        }
                        else if (i_shuXing.Contains("木"))
                        {
                            muCount++;
                        }
                    }
                }
            }
            // The month branch is a 木 branch and is part of the scan, so a completed scan always
            // has muCount of at least 1. In effect the pattern holds whenever the day and month
            // conditions hold and no 金 appears.
            if (muCount > 0)
            {
                quZhiGe = true;
            }
            return quZhiGe;
        }
        private bool IsYanShangGe(string i_nianZhu, string i_yueZhu, string i_riZhu, string i_shiZhu)
        {
            // Mirrors IsQuZhiGe for fire: day stem 丙 or 丁, month branch 巳 or 午, and no 水 among the
            // seven other characters. The counter keeps the name muCount but counts 火.
            bool yanShangGe = false;

            string i_baZiSiZhu = null;
            string i_shuXing = null;
            int muCount = 0;
            if (i_riZhu[0] == '丙' || i_riZhu[0] == '丁')
            {
                if (i_yueZhu[1] == '巳' || i_yueZhu[1] == '午')
                {
                    i_baZiSiZhu = GetBaZiSiZhu(i_nianZhu, i_yueZhu, i_riZhu, i_shiZhu);
                    for (int i = 0; i < i_baZiSiZhu.Length; i++)
                    {
                        if (i == 4)
                        {
                            continue;
                        }
                        if (i % 2 == 0)
                        {
                            i_shuXing = GetTianGanShuXing(i_baZiSiZhu[i] + "");
                        }
                        else if (i % 2 != 0)
                        {
                            i_shuXing = GetDiZhiShuXing(i_baZiSiZhu[i] + "");
                        }
                        if (i_shuXing.Contains("水"))
                        {
                            return yanShangGe;
                        }
                        else if (i_shuXing.Contains("火"))
                        {
                            muCount++;
                        }
                    }
                }
            }
            // As in IsQuZhiGe, the 火 month branch guarantees a count of at least 1 once the scan
            // finishes.
            if (muCount > 0)
            {
                yanShangGe = true;
            }
            return yanShangGe;
        }
        //1. 戊辰、戊戌、己未、己丑
        //2. 戊土通月令，己土也同，不可犯木
        //---------------------------------------
        private bool IsJiaQiangGe(string i_nianZhu, string i_yueZhu, string i_riZhu, string i_shiZhu)
        {
            // Needs a 戊 or 己 day stem and a month branch of 辰, 戌, 未 or 丑; any 木 among the seven
            // other characters rules it out.
            bool jiaQiangGe = false;

            string i_baZiSiZhu = null;
            string i_shuXing = null;
            int tuCount = 0;
            if (i_riZhu[0] == '戊' || i_riZhu[0] == '己')
            {
                if (i_yueZhu[1] == '辰' || i_yueZhu[1] == '戌' || i_yueZhu[1] == '未' || i_yueZhu[1] == '丑')
                {
                    i_baZiSiZhu = GetBaZiSiZhu(i_nianZhu, i_yueZhu, i_riZhu, i_shiZhu);
                    for (int i = 0; i < i_baZiSiZhu.Length; i++)
                    {
                        if (i == 4)
                        {
                            continue;
                        }
                        if (i % 2 == 0)
                        {
                            i_shuXing = GetTianGanShuXing(i_baZiSiZhu[i] + "");
                        }
                        else if (i % 2 != 0)
                        {
                            i_shuXing = GetDiZhiShuXing(i_baZiSiZhu[i] + "");
                        }
                        if (i_shuXing.Contains("木"))
                        {
                            return jiaQiangGe;
                        }
                        else if (i_shuXing.Contains("土"))
                        {
                            tuCount++;
                        }
                    }
                }
            }
            // The month branch supplies one 土, so at least one more 土 is needed among the other
            // six characters. For example, a 己 day with 未 month and 丑 day branch gives a count of
            // 2 and passes.
            if (tuCount > 1)
            {
                jiaQiangGe = true;
            }
            return jiaQiangGe;
        }

        /// <summary>
        /// Needs a 庚 or 辛 day stem and a 申 or 酉 month branch; any 火 among the seven other
        /// characters rules it out. As with the other single-element tests, the 金 month branch
        /// alone satisfies the final count.
        /// </summary>
        private bool IsCongGeGe(string i_nianZhu, string i_yueZhu, string i_riZhu, string i_shiZhu)
        {
            bool congGeGe = false;

            string i_baZiSiZhu = null;
            string i_shuXing = null;
            int jinCount = 0;
            if (i_riZhu[0] == '辛' || i_riZhu[0] == '庚')
            {
                if (i_yueZhu[1] == '申' || i_yueZhu[1] == '酉')
                {
                    i_baZiSiZhu = GetBaZiSiZhu(i_nianZhu, i_yueZhu, i_riZhu, i_shiZhu);
                    for (int i = 0; i < i_baZiSiZhu.Length; i++)
                    {
                        if (i == 4)
                        {
                            continue;
                        }
                        if (i % 2 == 0)
                        {
                            i_shuXing = GetTianGanShuXing(i_baZiSiZhu[i] + "");
                        }
                        else if (i % 2 != 0)
                        {
                            i_shuXing = GetDiZhiShuXing(i_baZiSiZhu[i] + "");
                        }
                        if (i_shuXing.Contains("火"))
                        {
                            return congGeGe;
                        }
                        else if (i_shuXing.Contains("金"))
                        {
                            jinCount++;
                        }
                    }
                }
            }
            if (jinCount > 0)
            {
                congGeGe = true;
            }
            return congGeGe;
        }
        //壬、癸日生于亥、子月
        public enum YUNXIAGE { YUNXIAGE_NOT, YUNXIAGE_IS_TRUE, YUNXIAGE_IS_FALSE }; //YUNXIAGE_NOT－否，YUNXIAGE_IS_TRUE－真润下，YUNXIAGE_IS_FALSE－假润下
        /// <summary>
        /// Needs a 壬 or 癸 day stem and a 亥 or 子 month branch. It then counts 土 and 水 characters and
        /// tallies the branches 申, 辰, 亥, 子 and 丑 for the two water-group checks.
        /// </summary>
        private PingGu_BaZi.YUNXIAGE IsYunXiaGe(string i_nianZhu, string i_yueZhu, string i_riZhu, string i_shiZhu)
        {
            PingGu_BaZi.YUNXIAGE yunXiaGe = PingGu_BaZi.YUNXIAGE.YUNXIAGE_NOT;

            string i_baZiSiZhu = null;
            string i_shuXing = null;
            int shuiCount = 0;
            int hai_count = 0, zi_count = 0, chou_count = 0, shen_count = 0, chen_count = 0;
            int tuCount = 0;
            if (i_riZhu[0] == '壬' || i_riZhu[0] == '癸')
            {
                if (i_yueZhu[1] == '亥' || i_yueZhu[1] == '子')
                {
                    i_baZiSiZhu = GetBaZiSiZhu(i_nianZhu, i_yueZhu, i_riZhu, i_shiZhu);
                    for (int i = 0; i < i_baZiSiZhu.Length; i++)
                    {
                        if (i == 4)
                        {
                            continue;
                        }
                        if (i % 2 == 0)
                        {
                            i_shuXing = GetTianGanShuXing(i_baZiSiZhu[i] + "");
                        }
                        else if (i % 2 != 0)
                        {
                            i_shuXing = GetDiZhiShuXing(i_baZiSiZhu[i] + "");
                            if (i_baZiSiZhu[i] == '申')
                            {
                                shen_count++;
                            }
                            if (i_baZiSiZhu[i] == '辰')
                            {
                                chen_count++;
                            }
                            if (i_baZiSiZhu[i] == '亥')
                            {
                                hai_count++;
                            }
                            if (i_baZiSiZhu[i] == '子')
                            {
                                zi_count++;
                            }
                            if (i_baZiSiZhu[i] == '丑')
                            {
                                chou_count++;
                            }
                        }
                        if (i_shuXing.Contains("土"))
                        {
                            tuCount++;
                            // A 土 day branch (index 5) returns YUNXIAGE_NOT at once, whatever else
                            // the chart holds.
                            if (i == 5)
                            {
                                return yunXiaGe;
                            }
                        }
                        if (i_shuXing.Contains("水"))
                        {
                            shuiCount++;
                        }
                    }
                }
            }
            // The checks run in order. First, 土 with 亥, 子 and 丑 all present gives the true form.
            // Next, 土 with 申, 子 and 辰 gives it too. Then no 土 at all, with any 水, gives it.
            // Finally, exactly one 土 with at least three 水 gives the false form. Since 丑 and 辰 are
            // 土 branches, the first two checks always see a non-zero 土 count. For example, month
            // 子, year branch 亥 and hour branch 丑 give the true form.
            if (tuCount != 0 && hai_count != 0 && zi_count != 0 && chou_count != 0)
            {
                yunXiaGe = PingGu_BaZi.YUNXIAGE.YUNXIAGE_IS_TRUE;
            }
            else if (tuCount != 0 && shen_count != 0 && zi_count != 0 && chen_count != 0)
            {
                yunXiaGe = PingGu_BaZi.YUNXIAGE.YUNXIAGE_IS_TRUE;
            }
            else if (tuCount == 0 && shuiCount > 0)
            {
                yunXiaGe = PingGu_BaZi.YUNXIAGE.YUNXIAGE_IS_TRUE;
            }
            else if (tuCount == 1 && shuiCount - tuCount > 1)
            {
                // For example, one 土 with three 水 gives 3 - 1 = 2 > 1, so the false form. One 土
                // with two 水 gives 1 and returns NOT.
                yunXiaGe = PingGu_BaZi.YUNXIAGE.YUNXIAGE_IS_FALSE;
            }
            return yunXiaGe;
        }
        ////////////////从格判断.专旺格.两神成象格////////////////////
        public string GetZhuanWangGe(string i_nianZhu, string i_yueZhu, string i_riZhu, string i_shiZhu)
        {
            // Each single-element test needs its own day stems (甲乙, 丙丁, 戊己, 庚辛, 壬癸), so at most
            // one of them can hit. The separate 润下 test therefore never overwrites another hit.
            // caoZuo is not set on any of these paths.
            string geju = null;
            //专旺格．曲直格--------木最旺
            if (IsQuZhiGe(i_nianZhu, i_yueZhu, i_riZhu, i_shiZhu))
            {
                geju = "曲直格（ 木最旺）\r\n";
                this.geju = geju;

                yongShen = "比劫印枭食伤";
                yongShenShuXing = "木火";
            }
            else if (IsYanShangGe(i_nianZhu, i_yueZhu, i_riZhu, i_shiZhu))  //专旺格．炎上格-------火最旺
            {
                geju = "炎上格（ 火最旺）\r\n";
                this.geju = geju;

                yongShen = "比劫印枭食伤";
                yongShenShuXing = "火土";
            }
            else if (IsJiaQiangGe(i_nianZhu, i_yueZhu, i_riZhu, i_shiZhu))
            {
                geju = "稼穑格（ 土最旺）\r\n";
                this.geju = geju;

                yongShen = "比劫印枭食伤";
                yongShenShuXing = "土金";
            }
            else if (IsCongGeGe(i_nianZhu, i_yueZhu, i_riZhu, i_shiZhu)) //专旺格．从革格------金最旺
            {
                geju = "从革格（ 金最旺）\r\n";
                this.geju = geju;

                yongShen = "比劫印枭食伤";
                yongShenShuXing = "金水";
            }
            // The 润下 test runs even after an earlier hit, though its 壬 or 癸 day-stem condition
            // keeps it from matching at the same time as any of them.
            PingGu_BaZi.YUNXIAGE yunXiaGe = IsYunXiaGe(i_nianZhu, i_yueZhu, i_riZhu, i_shiZhu);
            if (yunXiaGe == PingGu_BaZi.YUNXIAGE.YUNXIAGE_IS_TRUE) //专旺格．润下格------水最旺
            {
                geju = "润下格（ 水最旺）\r\n";
                this.geju = geju;

                yongShen = "比劫印枭食伤";
                yongShenShuXing = "水木";
            }
            else if (yunXiaGe == PingGu_BaZi.YUNXIAGE.YUNXIAGE_IS_FALSE)
            {
                geju = "假润下格（水最旺）\r\n";
                this.geju = geju;

                yongShen = "比劫印枭食伤";
                yongShenShuXing = "水木";
            }
            return geju;
        }
        /// <summary>
        /// Counts the four stems whose yin-yang-plus-element text contains the given element, from
        /// 0 to 4. The day stem is included.
        /// </summary>
        private int GetTianGanShuXingCount(string i_nianZhu, string i_yueZhu, string i_riZhu, string i_shiZhu, string i_shuXing)
        {
            int count = 0;
            string shuXing = GetTianGanShuXing(i_nianZhu[0] + "");
            if (shuXing.Contains(i_shuXing))
            {
                count++;
            }
            shuXing = GetTianGanShuXing(i_yueZhu[0] + "");
            if (shuXing.Contains(i_shuXing))
            {
                count++;
            }
            shuXing = GetTianGanShuXing(i_riZhu[0] + "");
            if (shuXing.Contains(i_shuXing))
            {
                count++;
            }
            shuXing = GetTianGanShuXing(i_shiZhu[0] + "");
            if (shuXing.Contains(i_shuXing))
            {
                count++;
            }
            return count;
        }
        /// <summary>
        /// Same count over the four branches, from 0 to 4, using each branch's own element rather
        /// than its hidden stems.
        /// </summary>
        private int GetDiZhiShuXingCount(string i_nianZhu, string i_yueZhu, string i_riZhu, string i_shiZhu, string i_shuXing)
        {
            int count = 0;
            string shuXing = GetDiZhiShuXing(i_nianZhu[1] + "");
            if (shuXing.Contains(i_shuXing))
            {
                count++;
            }
            shuXing = GetDiZhiShuXing(i_yueZhu[1] + "");
            if (shuXing.Contains(i_shuXing))
            {
                count++;
            }
            shuXing = GetDiZhiShuXing(i_riZhu[1] + "");
            if (shuXing.Contains(i_shuXing))
            {
                count++;
            }
            shuXing = GetDiZhiShuXing(i_shiZhu[1] + "");
            if (shuXing.Contains(i_shuXing))
            {
                count++;
            }
            return count;
        }
        /// <summary>
        /// Total over all eight characters, from 0 to 8.
        /// </summary>
        private int GetShuXingCount(string i_nianZhu, string i_yueZhu, string i_riZhu, string i_shiZhu, string i_shuXing)
        {
            return GetTianGanShuXingCount(i_nianZhu, i_yueZhu, i_riZhu, i_shiZhu, i_shuXing) + GetDiZhiShuXingCount(i_nianZhu, i_yueZhu, i_riZhu, i_shiZhu, i_shuXing);
        }
        ////////////////化格判断////////////////////
        //甲己合化土
        private bool IsHuaTuGe(string i_nianZhu, string i_yueZhu, string i_riZhu, string i_shiZhu)
        {
            // The day stem must combine with 己 or 甲 on the month or hour stem; the year stem does
            // not count. The month branch must be 辰, 戌, 丑 or 未.
            bool huaGe = false;
            if (((i_riZhu[0] == '甲') && (i_yueZhu[0] == '己' || i_shiZhu[0] == '己')) ||
                               (i_riZhu[0] == '己' && (i_yueZhu[0] == '甲' || i_shiZhu[0] == '甲')))
            {
                if (((i_yueZhu[1] == '辰') || (i_yueZhu[1] == '戌')) ||
                    ((i_yueZhu[1] == '丑') || (i_yueZhu[1] == '未')))
                {
                    // The combining 甲 is itself a 木 stem, so a count of exactly one means no other
                    // 木 appears anywhere. At least two 土 branches are required, the month branch
                    // being one.
                    if (GetShuXingCount(i_nianZhu, i_yueZhu, i_riZhu, i_shiZhu, "木") == 1)
                    {
                        if (GetDiZhiShuXingCount(i_nianZhu, i_yueZhu, i_riZhu, i_shiZhu, "土") > 1)
                        {
                            huaGe = true;
                        }
                    }
                }
            }
            return huaGe;
        }
        //乙庚合化金
        private bool IsHuaJingGe(string i_nianZhu, string i_yueZhu, string i_riZhu, string i_shiZhu)
        {
            // The 乙 and 庚 pair must sit on the day stem and on the month or hour stem, and the
            // month branch must be 巳, 酉, 丑 or 申.
            bool huaGe = false;

            if (((i_riZhu[0] == '乙') && (i_yueZhu[0] == '庚' || i_shiZhu[0] == '庚')) ||
                (i_riZhu[0] == '庚' && (i_yueZhu[0] == '乙' || i_shiZhu[0] == '乙')))
            {
                if (((i_yueZhu[1] == '巳') || (i_yueZhu[1] == '酉')) ||
                    ((i_yueZhu[1] == '丑') || (i_yueZhu[1] == '申')))
                {
                    // Rejects any 火 among all eight characters, then requires at least two 金
                    // branches.
                    if (GetShuXingCount(i_nianZhu, i_yueZhu, i_riZhu, i_shiZhu, "火") == 0)
                    {
                        if (GetDiZhiShuXingCount(i_nianZhu, i_yueZhu, i_riZhu, i_shiZhu, "金") > 1)
                        {
                            huaGe = true;
                        }
                    }
                }
            }
            return huaGe;
        }
        //丙辛合化水
        private bool IsHuaShuiGe(string i_nianZhu, string i_yueZhu, string i_riZhu, string i_shiZhu)
        {
            // The 丙 and 辛 pair must sit on the day stem and on the month or hour stem. Fewer than
            // two 水 branches rules the pattern out before the month branch is even examined.
            bool huaGe = false;

            if (((i_riZhu[0] == '丙') && (i_yueZhu[0] == '辛' || i_shiZhu[0] == '辛')) ||
                (i_riZhu[0] == '辛' && (i_yueZhu[0] == '丙' || i_shiZhu[0] == '丙')))
            {
                // The 水 branches counted here are 亥 and 子, the only branches whose element is 水 in
                // m_diZhi.
                if (GetDiZhiShuXingCount(i_nianZhu, i_yueZhu, i_riZhu, i_shiZhu, "水") < 2)
                {
                    return huaGe;
                }
                if (((i_yueZhu[1] == '申') || (i_yueZhu[1] == '子')) ||
                    ((i_yueZhu[1] == '辰') || (i_yueZhu[1] == '亥')))
                {
                    if (GetShuXingCount(i_nianZhu, i_yueZhu, i_riZhu, i_shiZhu, "土") == 0)
                    {
                        huaGe = true;
                    }
                }
                else if (i_yueZhu[1] == '丑' && i_shiZhu[1] == '申')
                {
                    // The second route needs a 丑 month, a 申 hour branch, and 亥 and 子 split between
                    // the year and day branches. The 丑 month branch is then the single 土 allowed.
                    if (i_nianZhu[1] == '亥' && i_riZhu[1] == '子' || i_nianZhu[1] == '子' && i_riZhu[1] == '亥')
                    {
                        if (GetShuXingCount(i_nianZhu, i_yueZhu, i_riZhu, i_shiZhu, "土") == 1)
                        {
                            huaGe = true;
                        }
                    }
                }
            }
            return huaGe;
        }
        //丁壬合化木
        private bool IsHuaMuGe(string i_nianZhu, string i_yueZhu, string i_riZhu, string i_shiZhu)
        {
            // The 丁 and 壬 pair must sit on the day stem and on the month or hour stem. The month
            // branch must be 亥, 卯, 未 or 寅, no 金 may appear anywhere, and at least two 木 branches
            // are required.
            bool huaGe = false;

            if (((i_riZhu[0] == '丁') && (i_yueZhu[0] == '壬' || i_shiZhu[0] == '壬')) ||
                (i_riZhu[0] == '壬' && (i_yueZhu[0] == '丁' || i_shiZhu[0] == '丁')))
            {
                if (((i_yueZhu[1] == '亥') || (i_yueZhu[1] == '卯')) ||
                    ((i_yueZhu[1] == '未') || (i_yueZhu[1] == '寅')))
                {
                    if (GetShuXingCount(i_nianZhu, i_yueZhu, i_riZhu, i_shiZhu, "金") == 0)
                    {
                        if (GetDiZhiShuXingCount(i_nianZhu, i_yueZhu, i_riZhu, i_shiZhu, "木") > 1)
                        {
                            huaGe = true;
                        }
                    }
                }
            }
            return huaGe;
        }

        //戊癸合化火
        private bool IsHuaHuoGe(string i_nianZhu, string i_yueZhu, string i_riZhu, string i_shiZhu)
        {
            // The 戊 and 癸 pair must sit on the day stem and on the month or hour stem, and the
            // month branch must be 寅, 午, 戌 or 巳.
            bool huaGe = false;

            if (((i_riZhu[0] == '戊') && (i_yueZhu[0] == '癸' || i_shiZhu[0] == '癸')) ||
                (i_riZhu[0] == '癸' && (i_yueZhu[0] == '戊' || i_shiZhu[0] == '戊')))
            {
                if (((i_yueZhu[1] == '寅') || (i_yueZhu[1] == '午')) ||
                    ((i_yueZhu[1] == '戌') || (i_yueZhu[1] == '巳')))
                {
                    // The combining 癸 is a 水 stem, so exactly one 水 means no other water. At least
                    // one 火 stem and at least two 火 branches must also be present.
                    if (GetShuXingCount(i_nianZhu, i_yueZhu, i_riZhu, i_shiZhu, "水") == 1)
                    {
                        if (GetTianGanShuXingCount(i_nianZhu, i_yueZhu, i_riZhu, i_shiZhu, "火") > 0)
                        {
                            if (GetDiZhiShuXingCount(i_nianZhu, i_yueZhu, i_riZhu, i_shiZhu, "火") > 1)
                            {
                                huaGe = true;
                            }
                        }
                    }
                }
            }
            return huaGe;
        }

        /// <summary>
        /// Tries the five combination tests in order and keeps the first hit; the useful element is
        /// set directly. yongShen is cleared on every call, matched or not, and caoZuo is left
        /// unchanged.
        /// </summary>
        public string GetHuaQiGe(string i_nianZhu, string i_yueZhu, string i_riZhu, string i_shiZhu)
        {
            string geju = null;
            yongShen = null;
            //
            if (IsHuaTuGe(i_nianZhu, i_yueZhu, i_riZhu, i_shiZhu))
            {
                geju = "化土格\r\n";
                this.geju = geju;

                yongShenShuXing = "土火";
            }
            else if (IsHuaJingGe(i_nianZhu, i_yueZhu, i_riZhu, i_shiZhu))
            {
                geju = "化金格\r\n";
                this.geju = geju;

                yongShenShuXing = "金土";
            }
            else if (IsHuaShuiGe(i_nianZhu, i_yueZhu, i_riZhu, i_shiZhu))
            {
                geju = "化水格\r\n";
                this.geju = geju;

                yongShenShuXing = "水金";
            }
            else if (IsHuaMuGe(i_nianZhu, i_yueZhu, i_riZhu, i_shiZhu))
            {
                geju = "化木格\r\n";
                this.geju = geju;

                yongShenShuXing = "木水";
            }
            else if (IsHuaHuoGe(i_nianZhu, i_yueZhu, i_riZhu, i_shiZhu))
            {
                geju = "化火格\r\n";
                this.geju = geju;

                yongShenShuXing = "火木";
            }
            return geju;
        }
        ////////////////化格判断////////////////////

        ////////////////两神成象(22种格局判断)////////////////////
        private bool DingGeJu_LiangShenChengXiangGe(string i_baZiSiZhu)
        {
            // Returns true only when all eight characters have known elements split four and four
            // between exactly two elements. This is the same count-and-check as Tongguan, without
            // the pairing step.
            bool liangShenChengXiangGe = false;
            int[] counts = { 0, 0, 0, 0, 0 };
            foreach (char c in i_baZiSiZhu)
            {
                switch (GetShuXing_TianGanDiZhi(c + ""))
                {
                    case "金":
                        counts[0]++;
                        break;
                    case "木":
                        counts[1]++;
                        break;
                    case "水":
                        counts[2]++;
                        break;
                    case "火":
                        counts[3]++;
                        break;
                    case "土":
                        counts[4]++;
                        break;
                    default:
                        return liangShenChengXiangGe;
                }
            }
            foreach (int count in counts)
            {
                if (count != 4 && count != 0)
                {
                    return liangShenChengXiangGe;
                }
            }
            liangShenChengXiangGe = true;
            return liangShenChengXiangGe;
        }
        /// <summary>
        /// True when the day stem's element equals the element of the day, month, year or hour
        /// branch, checked in that order. GetLiangShenChenXiangGe reaches this only after the
        /// four-and-four check has passed.
        /// </summary>
        private bool DingGeJu_BanBiGe(string i_baZiSiZhu)
        {
            bool banBiGe = false;
            string riZhuShuXing = GetShuXing_TianGanDiZhi(i_baZiSiZhu[4] + "");
            if (riZhuShuXing == GetShuXing_TianGanDiZhi(i_baZiSiZhu[5] + ""))
            {
                banBiGe = true;
            }
            else if (riZhuShuXing == GetShuXing_TianGanDiZhi(i_baZiSiZhu[3] + ""))
            {
                banBiGe = true;
            }
            else if (riZhuShuXing == GetShuXing_TianGanDiZhi(i_baZiSiZhu[1] + ""))
            {
                banBiGe = true;
            }
            else if (riZhuShuXing == GetShuXing_TianGanDiZhi(i_baZiSiZhu[7] + ""))
            {
                banBiGe = true;
            }
            return banBiGe;
        }
        /// <summary>
        /// Needs the pillars to form two pairs of equal pillars: year with month and day with hour,
        /// year with day and month with hour, or year with hour and month with day. Four identical
        /// pillars fail. Three equal pillars and one different fail too, because the second pair
        /// cannot match.
        /// </summary>
        private bool DingGeJu_ShuangZhuGe(string i_baZiSiZhu)
        {
            bool shuangZhuGe = false;
            if (i_baZiSiZhu.Substring(0, 2) == i_baZiSiZhu.Substring(2, 2) &&
                 i_baZiSiZhu.Substring(0, 2) == i_baZiSiZhu.Substring(4, 2) &&
                 i_baZiSiZhu.Substring(0, 2) == i_baZiSiZhu.Substring(6, 2))
            {
                return shuangZhuGe;
            }
            // For example, 丙寅丙寅甲午甲午 has year equal to month and day equal to hour, so it passes
            // this stage.
            if (i_baZiSiZhu.Substring(0, 2) == i_baZiSiZhu.Substring(2, 2))
            {
                if (i_baZiSiZhu.Substring(4, 2) != i_baZiSiZhu.Substring(6, 2))
                {
                    return shuangZhuGe;
                }
            }
            else if (i_baZiSiZhu.Substring(0, 2) == i_baZiSiZhu.Substring(4, 2))
            {
                if (i_baZiSiZhu.Substring(2, 2) != i_baZiSiZhu.Substring(6, 2))
                {
                    return shuangZhuGe;
                }
            }
            else if (i_baZiSiZhu.Substring(0, 2) == i_baZiSiZhu.Substring(6, 2))
            {
                if (i_baZiSiZhu.Substring(2, 2) != i_baZiSiZhu.Substring(4, 2))
                {
                    return shuangZhuGe;
                }
            }
            else
            {
                return shuangZhuGe;
            }

            // Each two-character pillar must be found in m_60JiaZi; any pillar that is not a valid
            // stem-branch pair fails the whole test.
            for (int i = 0; i < 4; i++)
            {
                int j = 0;
                for (; j < m_60JiaZi.Length; j++)
                {
                    if (i_baZiSiZhu.Substring(i * 2, 2) == m_60JiaZi[j][0])
                    {
                        break;
                    }
                }
                if (j == m_60JiaZi.Length)
                {
                    return shuangZhuGe;
                }
            }
            shuangZhuGe = true;
            return shuangZhuGe;
        }
        /// <summary>
        /// All seven characters other than the day stem must be 印 or 比劫, by stem or by first hidden
        /// stem. Any other ten-god returns false at once, and both groups must appear at least
        /// once.
        /// </summary>
        public bool DingGeJu_MuWuTongXingGe(string i_baZiSiZhu)
        {
            bool munWuTongXingGe = false;
            string tianGan = i_baZiSiZhu[4] + "";
            string baZi_shiShen = null;
            int yin_count = 0;
            int bili_count = 0;
            for (int i = 0; i < i_baZiSiZhu.Length; i++)
            {
                if (i == 4)
                {
                    continue;
                }
                if (i % 2 == 0)
                {
                    baZi_shiShen = GetTianGanShiShen(tianGan, i_baZiSiZhu[i] + "");
                }
                else
                {
                    baZi_shiShen = GetDiZhiShiShen(tianGan, i_baZiSiZhu[i] + "").Substring(0, 5);
                }
                if (baZi_shiShen.Contains("正印") || baZi_shiShen.Contains("偏印"))
                {
                    yin_count++;
                }
                else if (baZi_shiShen.Contains("劫财") || baZi_shiShen.Contains("比肩"))
                {
                    bili_count++;
                }
                else
                {
                    return munWuTongXingGe;
                }
            }
            if (yin_count > 0 && bili_count > 0)
            {
                munWuTongXingGe = true;
            }
            return munWuTongXingGe;
        }
        /// <summary>
        /// All seven characters must be 食伤 or 比劫. The chart also needs at least one 食伤 stem, at
        /// least two 食伤 branches and at least one 比劫.
        /// </summary>
        public bool DingGeJu_ZiWuTongXingGe(string i_baZiSiZhu)
        {
            bool ziWuTongXingGe = false;
            string tianGan = i_baZiSiZhu[4] + "";
            string baZi_shiShen = null;
            int shiShen_count = 0;
            int bijie_count = 0;
            int shishen_tian_count = 0;
            int shishen_di_count = 0;
            for (int i = 0; i < i_baZiSiZhu.Length; i++)
            {
                if (i == 4)
                {
                    continue;
                }
                if (i % 2 == 0)
                {
                    baZi_shiShen = GetTianGanShiShen(tianGan, i_baZiSiZhu[i] + "");
                    if (baZi_shiShen.Contains("食神") || baZi_shiShen.Contains("伤官"))
                    {
                        shishen_tian_count++;
                    }
                }
                else
                {
                    baZi_shiShen = GetDiZhiShiShen(tianGan, i_baZiSiZhu[i] + "").Substring(0, 5);
                    if (baZi_shiShen.Contains("食神") || baZi_shiShen.Contains("伤官"))
                    {
                        shishen_di_count++;
                    }
                }
                if (baZi_shiShen.Contains("食神") || baZi_shiShen.Contains("伤官"))
                {
                    shiShen_count++;
                }
                else if (baZi_shiShen.Contains("劫财") || baZi_shiShen.Contains("比肩"))
                {
                    bijie_count++;
                }
                else
                {
                    return ziWuTongXingGe;
                }
            }
            // The stem and branch 食伤 counts are kept apart so this rule can demand more on the
            // branches (at least two) than on the stems (at least one).
            if ((shishen_tian_count > 0) && (shishen_di_count > 1) && (bijie_count > 0))
            {
                ziWuTongXingGe = true;
            }
            return ziWuTongXingGe;
        }
        //双柱格需特别指出．
        public string GetLiangShenChenXiangGe(string i_nianZhu, string i_yueZhu, string i_riZhu, string i_shiZhu)
        {
            // Runs only when the chart splits four and four between two elements. It then tries,
            // in order, 母吾同心, 子吾同心, 双柱 and 半壁, and keeps the first hit. For example, 丙寅丙寅甲午甲午
            // (four 火, four 木, day 甲) is classed 子吾同心格, though it would also pass the 双柱 test.
            string geju = null;
            string baZiSiZhu = GetBaZiSiZhu(i_nianZhu, i_yueZhu, i_riZhu, i_shiZhu);
            //
            if (!DingGeJu_LiangShenChengXiangGe(baZiSiZhu))
            {
                // 不是两神成象格局
                return geju;
            }

            // For this pattern and the next, yongShen and its elements are set but caoZuo is not,
            // so the report prints an empty operation unless a value was left from before.
            if (DingGeJu_MuWuTongXingGe(baZiSiZhu))
            {
                geju += "母吾同心格\r\n";
                this.geju = geju;

                //母吾同心，比劫印为用神．
                yongShen = "印星比劫";
                yongShenShuXing = GetShuXingByShiShen(yongShen, i_riZhu[0] + "");
            }
            else if (DingGeJu_ZiWuTongXingGe(baZiSiZhu))
            {
                geju += "子吾同心格\r\n";
                this.geju = geju;
                //子吾同心，比劫食伤为用神．
                yongShen = "比劫食伤";
                yongShenShuXing = GetShuXingByShiShen(yongShen, i_riZhu[0] + "");
            }
            else if (DingGeJu_ShuangZhuGe(baZiSiZhu))
            {
                geju += "双柱格\r\n";
                this.geju = geju;
                // A 双柱 chart gets the ordinary analysis. GetZhenGeTuiMing clears yongShen and
                // caoZuo first, but keeps any yongShenShuXing already set.
                GetZhenGeTuiMing(i_nianZhu, i_yueZhu, i_riZhu, i_shiZhu);
            }
            else if (DingGeJu_BanBiGe(baZiSiZhu))
            {
                //半壁格判断
                geju += "半壁格\r\n";
                this.geju = geju;
                // Strength decides the choice. If strong, the other of the chart's two elements
                // becomes the useful element. If weak, 比劫印 is turned into elements; a result of 平衡
                // or 极旺 without the matching words sets nothing here.
                riZhuQiangWang = GetRiZhuQiangRuo(i_nianZhu, i_yueZhu, i_riZhu, i_shiZhu);
                if (riZhuQiangWang.Contains("旺") || riZhuQiangWang.Contains("强"))
                {
                    string zhu_s = GetShuXing_TianGanDiZhi(i_riZhu[0] + "");
                    string s;
                    // Scans from the year stem for the first character whose element differs from
                    // the day stem's. With only two elements present, that is the other one; in
                    // 丙寅丙寅甲午甲午 the first character 丙 gives 火.
                    foreach (char c in baZiSiZhu)
                    {
                        s = GetShuXing_TianGanDiZhi(c + "");
                        if (zhu_s != s)
                        {
                            yongShenShuXing = s;
                            break;
                        }
                    }
                }
                else if (riZhuQiangWang.Contains("弱") || riZhuQiangWang.Contains("衰"))
                {
                    yongShen = "比劫印";
                    yongShenShuXing = GetShuXingByShiShen(yongShen, i_riZhu[0] + "");
                }
            }
            return geju;
        }
        ////////////////两神成象(22种格局判断)////////////////////

        ////////////////日主强弱的判断(14种判断)////////////////////

        public PingGu_BaZi.RIZHU_SHIDI RIZHU_GetDeShi(string i_nianZhu, string i_yueZhu, string i_riZhu, string i_shiZhu)
        {
            // Judges the month branch against the day stem's element group: it returns DE_SHIDI
            // when the branch is in the group's second string, SHI_SHIDI when it is in the third,
            // and NO_SSHIDI otherwise. For example, 甲 gives DE for 寅, SHI for 申 and NO for 午.
            PingGu_BaZi.RIZHU_SHIDI de_shi = PingGu_BaZi.RIZHU_SHIDI.NO_SSHIDI;
            string[][] nONG = new string[5][];
            //月令 “寅卯月为木当令”
            nONG[0] = new string[] { "甲乙", "寅卯", "辰戌丑未申酉亥子" };

            //月令“巳午月为火当令”
            nONG[1] = new string[] { "丙丁", "巳午", "寅卯申酉亥子" };
            //月令“辰戌丑未月为土当令”
            nONG[2] = new string[] { "戊己", "辰戌丑未", "寅卯巳午亥子" };
            //月令“申酉月为金当令”
            nONG[3] = new string[] { "庚辛", "申酉", "寅卯巳午辰戌丑未" };
            //月令“亥子月为水当令”
            nONG[4] = new string[] { "壬癸", "亥子", "巳午辰戌丑未申酉" };
            foreach (string[] nong in nONG)
            {
                if (nong[0].Contains(i_riZhu[0] + ""))
                {
                    if (nong[1].Contains(i_yueZhu[1] + ""))
                    {
                        de_shi = PingGu_BaZi.RIZHU_SHIDI.DE_SHIDI;
                    }
                    else if (nong[2].Contains(i_yueZhu[1] + ""))
                    {
                        de_shi = PingGu_BaZi.RIZHU_SHIDI.SHI_SHIDI;
                    }
                    break;
                }
            }
            return de_shi;
        }
        /// <summary>
        /// Finds the three-branch group whose text contains the day stem's element and returns that
        /// group's third branch character (index 2), e.g. 木 gives 未 and 水 gives 辰. 土 appears in no
        /// entry, so it yields null.
        /// </summary>
        private string GetMuKU(string i_riZhuTianGan)
        {
            string i_shuXing = null;
            string[] wuXingRuGen =
            {
                "亥卯未合木","寅午戌合火","申子辰合水","巳酉丑合金"
            };
            string i_wuXingRunGen = GetShuXing_TianGanDiZhi(i_riZhuTianGan);
            foreach (string i_wuXing in wuXingRuGen)
            {
                if (i_wuXing.Contains(i_wuXingRunGen))
                {
                    i_shuXing = i_wuXing[2] + "";
                }
            }
            return i_shuXing;
        }
        /// <summary>
        /// DE_SHIDI when any of the four branches shares the day stem's element, judged by the
        /// branch's own element; otherwise NO_SSHIDI. It never returns SHI_SHIDI.
        /// </summary>
        public PingGu_BaZi.RIZHU_SHIDI RIZHU_GetDeDi(string i_nianZhu, string i_yueZhu, string i_riZhu, string i_shiZhu)
        {
            PingGu_BaZi.RIZHU_SHIDI de_shi = PingGu_BaZi.RIZHU_SHIDI.NO_SSHIDI;

            //年
            string riZhuShuXing = GetShuXing_TianGanDiZhi(i_riZhu[0] + "");
            if (riZhuShuXing == GetShuXing_TianGanDiZhi(i_nianZhu[1] + ""))//通根
            {
                de_shi = PingGu_BaZi.RIZHU_SHIDI.DE_SHIDI;
                return de_shi;
            }
            else if (riZhuShuXing == GetShuXing_TianGanDiZhi(i_yueZhu[1] + ""))
            {
                de_shi = PingGu_BaZi.RIZHU_SHIDI.DE_SHIDI;
                return de_shi;
            }
            else if (riZhuShuXing == GetShuXing_TianGanDiZhi(i_riZhu[1] + ""))
            {
                de_shi = PingGu_BaZi.RIZHU_SHIDI.DE_SHIDI;
                return de_shi;
            }
            else if (riZhuShuXing == GetShuXing_TianGanDiZhi(i_shiZhu[1] + ""))
            {
                de_shi = PingGu_BaZi.RIZHU_SHIDI.DE_SHIDI;
                return de_shi;
            }

            return de_shi;
        }

        /// <summary>
        /// Sorts the seven characters other than the day stem into draining or controlling ones
        /// (食伤, 财, 官杀) and supporting ones (印, 比劫), counted by stem or first hidden stem. Both
        /// counts are returned through the ref parameters. Every ten-god falls in one of the two
        /// groups, so the two counts sum to 7.
        /// </summary>
        public PingGu_BaZi.RIZHU_SHIDI RIZHU_GetDeShiLi(string i_baZiSiZhu, ref int o_keXieCount, ref int o_biZhu)
        {
            PingGu_BaZi.RIZHU_SHIDI de_shi = PingGu_BaZi.RIZHU_SHIDI.NO_SSHIDI;
            int bijieCount = 0, keCount = 0;
            o_keXieCount = 0;
            o_biZhu = 0;

            string tianGan = i_baZiSiZhu[4] + "";
            string baZi_shiShen = null;
            for (int i = 0; i < i_baZiSiZhu.Length; i++)
            {
                if (i == 4)
                {
                    continue;
                }
                if (i % 2 == 0)
                {
                    baZi_shiShen = GetTianGanShiShen(tianGan, i_baZiSiZhu[i] + "");
                }
                else
                {
                    baZi_shiShen = GetDiZhiShiShen(tianGan, i_baZiSiZhu[i] + "").Substring(0, 5);
                }
                if (baZi_shiShen.Contains("食神") || baZi_shiShen.Contains("伤官"))
                {
                    keCount++;
                    o_keXieCount = o_keXieCount + 1;
                }
                else if (baZi_shiShen.Contains("偏财") || baZi_shiShen.Contains("正财"))
                {
                    keCount++;
                    o_keXieCount = o_keXieCount + 1;
                }
                else if (baZi_shiShen.Contains("七杀") || baZi_shiShen.Contains("正官"))
                {
                    keCount++;
                    o_keXieCount = o_keXieCount + 1;
                }
                else if (baZi_shiShen.Contains("正印") || baZi_shiShen.Contains("偏印"))
                {
                    bijieCount++;
                    o_biZhu = o_biZhu + 1;
                }
                else if (baZi_shiShen.Contains("劫财") || baZi_shiShen.Contains("比肩"))
                {
                    bijieCount++;
                    o_biZhu = o_biZhu + 1;
                }
            }
            // At least four supporting characters give DE_SHIDI; otherwise the result is
            // SHI_SHIDI, never NO_SSHIDI.
            if (bijieCount > 3)
            {
                de_shi = PingGu_BaZi.RIZHU_SHIDI.DE_SHIDI;
            }
            else
                de_shi = PingGu_BaZi.RIZHU_SHIDI.SHI_SHIDI;

            return de_shi;
        }
        /// <summary>
        /// Combines three judgments: the month branch (得时), the count of supporting characters (得势)
        /// and a branch that shares the day element (得地). Each passing judgment adds a label to the
        /// text and one to a count, and a strength word follows from the count and the two counts
        /// from RIZHU_GetDeShiLi.
        /// </summary>
        public string GetRiZhuQiangRuo(string i_nianZhu, string i_yueZhu, string i_riZhu, string i_shiZhu)
        {
            string qiangRuo = "";
            PingGu_BaZi.RIZHU_SHIDI de_ling, de_shi, de_di;
            int keXie = 0;
            int biZhu = 0;
            int shiJianCount = 0;
            string baZiSiZhu = GetBaZiSiZhu(i_nianZhu, i_yueZhu, i_riZhu, i_shiZhu);
            de_ling = RIZHU_GetDeShi(i_nianZhu, i_yueZhu, i_riZhu, i_shiZhu);
            de_shi = RIZHU_GetDeShiLi(baZiSiZhu, ref keXie, ref biZhu);
            de_di = RIZHU_GetDeDi(i_nianZhu, i_yueZhu, i_riZhu, i_shiZhu);

            if (de_ling == PingGu_BaZi.RIZHU_SHIDI.DE_SHIDI)
            {
                qiangRuo += "得时 ";
                shiJianCount++;
            }
            if (de_shi == PingGu_BaZi.RIZHU_SHIDI.DE_SHIDI)
            {
                qiangRuo += "得势 ";
                shiJianCount++;
            }
            if (de_di == PingGu_BaZi.RIZHU_SHIDI.DE_SHIDI)
            {
                qiangRuo += "得地 ";
                shiJianCount++;
            }

            // 得势 needs at least four supporters, leaving at most three drainers, so with all three
            // judgments passing: zero drainers give 极旺, one or two give 旺, and three fall through
            // to 平衡. For example, 甲 day, 寅 month, 寅 day branch and five supporters give "得时 得势 得地
            // 旺".
            if ((shiJianCount == 3) && (keXie == 0))
            {
                qiangRuo += "极旺\r\n";
            }
            else if ((shiJianCount == 3) && (keXie < 3))
            {
                qiangRuo += "旺\r\n";
            }
            else if (shiJianCount == 2)
            {
                qiangRuo += "强\r\n";
            }
            else if ((shiJianCount == 0) && (biZhu == 0))
            {
                qiangRuo += "极衰\r\n";
            }
            else if (((shiJianCount == 1) || (de_ling == PingGu_BaZi.RIZHU_SHIDI.SHI_SHIDI)) && (biZhu > 0))
            {
                // 极衰 needs no judgments passed and no supporters, i.e. all seven characters drain.
                // With no judgment but some support, a SHI_SHIDI month gives 弱 and any other month
                // gives 衰. One passing judgment with support gives 弱.
                qiangRuo += "弱\r\n";
            }
            else if (shiJianCount < 2)
            {
                qiangRuo += "衰\r\n";
            }
            else
                qiangRuo += "平衡\r\n";
            return qiangRuo;
        }
        ////////////////日主强弱的判断(14种判断)////////////////////
        private string GenGuoChenByRiZhuQiangRuo(string qiangRuo, string riGanShuXing, out string ysShuXing)
        {
            // Chooses useful elements from the strength text. 旺 (including 极旺) gives the
            // controlling and controlled elements, 强 gives the produced and controlled ones, and
            // 弱, 衰 or 极衰 give the day element and its producer. For example, a 木 day and 旺 give
            // 用神:金土. 平衡 matches none of these and returns null, with a null out value.
            string guoChen = null;
            ysShuXing = null;
            if (qiangRuo.Contains("极旺") || qiangRuo.Contains("旺"))
            {
                for (int i = 0; i < m_shuXing.Length; i++)
                {
                    if (m_shuXing[i][0].Equals(riGanShuXing))
                    {
                        ysShuXing = m_shuXing[i][2] + m_shuXing[i][4];
                        guoChen = "用神:" + ysShuXing;
                    }
                }
            }
            else if (qiangRuo.Contains("强"))
            {
                for (int i = 0; i < m_shuXing.Length; i++)
                {
                    if (m_shuXing[i][0].Equals(riGanShuXing))
                    {
                        ysShuXing = m_shuXing[i][3] + m_shuXing[i][4];
                        guoChen = "用神:" + ysShuXing;
                    }
                }
            }
            else if (qiangRuo.Contains("极衰") || qiangRuo.Contains("弱") || qiangRuo.Contains("衰"))
            {
                for (int i = 0; i < m_shuXing.Length; i++)
                {
                    if (m_shuXing[i][0].Equals(riGanShuXing))
                    {
                        ysShuXing = m_shuXing[i][0] + m_shuXing[i][1];
                        guoChen = "用神:" + ysShuXing;
                    }
                }
            }
            return guoChen;
        }
        /// <summary>
        /// Records the strength, then tries the pattern families in a fixed order: 两神成象, 化气, 从格,
        /// 专旺, 正格. The first family that yields text stops the chain, has its lines appended to
        /// guoChen, and is returned. With no match it falls back to the strength-based choice and
        /// returns null.
        /// </summary>
        public string GetBaZiTuiMing(string i_nianZhu, string i_yueZhu, string i_riZhu, string i_shiZhu)
        {
            string result = null;
            //
            riZhuQiangWang = GetRiZhuQiangRuo(i_nianZhu, i_yueZhu, i_riZhu, i_shiZhu);
            // Strength is computed and recorded before any family runs. The families overwrite
            // riZhuQiangWang when they compute strength again, but this line of the report is
            // already written.
            guoChen += "日主强旺：" + riZhuQiangWang + "\r\n";
            //
            geju = GetLiangShenChenXiangGe(i_nianZhu, i_yueZhu, i_riZhu, i_shiZhu);
            // result starts null, so it takes each family's value in turn until one matches; an
            // unmatched run therefore returns null.
            if (result == null)
            {
                result = geju;
            }
            if (geju != null && geju != "")
            {
                guoChen += geju;
                // All five branches write the same summary line from the shared fields, so the
                // values left by the matched family's method are the ones printed.
                this.guoChen += "操作:" + caoZuo + "\r\n用神:" + yongShen + "(" + yongShenShuXing + ")\r\n\r\n";
                return result;
            }
            //
            geju = GetHuaQiGe(i_nianZhu, i_yueZhu, i_riZhu, i_shiZhu);
            if (result == null)
            {
                result = geju;
            }
            if (geju != null && geju != "")
            {
                guoChen += geju;
                this.guoChen += "操作:" + caoZuo + "\r\n用神:" + yongShen + "(" + yongShenShuXing + ")\r\n\r\n";
                return result;
            }
            //
            geju = GetCongGe(i_nianZhu, i_yueZhu, i_riZhu, i_shiZhu);
            if (result == null)
            {
                result = geju;
            }
            if (geju != null && geju != "")
            {
                guoChen += geju;
                this.guoChen += "操作:" + caoZuo + "\r\n用神:" + yongShen + "(" + yongShenShuXing + ")\r\n\r\n";
                return result;
            }
            //
            geju = GetZhuanWangGe(i_nianZhu, i_yueZhu, i_riZhu, i_shiZhu);
            if (result == null)
            {
                result = geju;
            }
            if (geju != null && geju != "")
            {
                guoChen += geju;
                this.guoChen += "操作:" + caoZuo + "\r\n用神:" + yongShen + "(" + yongShenShuXing + ")\r\n\r\n";
                return result;
            }
            //
            //
            geju = GetZhenGe(i_nianZhu, i_yueZhu, i_riZhu, i_shiZhu);
            if (result == null)
            {
                result = geju;
            }
            if (geju != null && geju != "")
            {
                guoChen += geju;
                this.guoChen += "操作:" + caoZuo + "\r\n用神:" + yongShen + "(" + yongShenShuXing + ")\r\n\r\n";
                return result;
            }
            //
            string tianGanShuXing = GetTianGanShuXing("" + m_riZhu[0]);
            // The fallback reads the field m_riZhu rather than i_riZhu, so it agrees with the
            // parameters only when they are this object's own pillars, as in the constructor.
            if (!Base_tool.isStrEmpty(tianGanShuXing))
            {
                // Drops the yin-yang character, e.g. 阳木 becomes 木, the form
                // GenGuoChenByRiZhuQiangRuo compares against column 0 of m_shuXing.
                tianGanShuXing = tianGanShuXing.Substring(1);
                // Sets yongShenShuXing through the out parameter, and it becomes null when the
                // strength is 平衡.
                guoChen += GenGuoChenByRiZhuQiangRuo(riZhuQiangWang, tianGanShuXing, out yongShenShuXing);
            }
            return result;
        }
        /// <summary>
        /// Returns fixed explanatory text: a heading followed by five paragraphs joined in a set
        /// order. It reads no instance state.
        /// </summary>
        public static string getKnowlege()
        {
            string kwlDesc = "八字知识提示：\r\n";
            string wxsk = "五行生克\r\n五行相生: 金生水, 水生木, 木生火, 火生土, 土生金\r\n五行相克: 金克木, 木克土, 土克水, 水克火, 火克金.\r\n";
            string wxzh = "八字在命理学中“中和为贵”，非五行属性个个都要有。八字中和的命主大多一生富贵，身体健康，家庭和谐，一般不会有太多的变化。过强或者过弱的八字难免一生坎坷，劳碌奔波。但是中和的八字实在是少之又少，绝大多数的人八字都不尽人意。通盘了解八字中五行的强弱，用行之有效的后天方法来弥补和中和，尽可能的化解和减轻生命中的各种灾难。姓名学就是这种行之有效的方法。";
            string msmlx = "八字命理学是一种根据八字推命的方法。（来源: 南丰公益书院 ） \r\n八字始於唐朝时期，初以年柱为主体，以生年干为本命，辅以纳音法推命。唐代的李虚中改以年为主，取年、月、日、时四柱推命，唐朝大文学家韩愈为李虚中作墓志铭称其论命“百不失一二”。五代的徐子平改以日干为我（日主），查四柱间之五行生克制化、刑冲会合为推命重点，并发扬光大。当今的八字推命，皆以子平法为正宗，故八字命学又称为「子平法」或「子平八字学」。\r\n";
            string zzboke = "正宗子平八字过程为四柱排立，十神安装，定格局，判断日主衰旺强弱，取用神";
            string yongshen = "所谓用神, 就是八字中对于日干来说, 具有补弊救偏或促进助成作用的一种五行. 四柱命局以用神为核心, 用神健全有力与否, 影响人一生的命; 一生补救与否, 影响人一生的运.凡用神之力不足, 四柱中有生助用神者, 或四柱刑冲克害用神而能化凶神,制凶神者, 就是喜神. 四柱没有用神, 就得靠行运流年来补. 对于命局五行较为平衡, 用神不太紧缺的四柱, 其一生较为平顺, 无大起大落.";
            return kwlDesc + wxsk + wxzh + msmlx + zzboke + yongshen;
        }
    }
}
