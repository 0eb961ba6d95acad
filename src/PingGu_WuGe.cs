/*
 * Derives five integer scores from two name strings and turns the total score into text verdicts.
 * The constructor sums per-character values from GetBiHuaWH into m_TianGe, m_DiGe, m_RenGe,
 * m_WaiGe and m_ZongGe, and formats them into m_sWG. It then looks the total up in the XML file
 * whose path initData stores, and tests the total against a run of fixed number tables, appending
 * a phrase to m_tuiMing and setting a matching flag for each hit. initData must run before the
 * first instance is built; otherwise the path is null and the file lookup fails, which is only
 * logged. Public static overloads let callers test a single table from raw strings.
 */
using System;
using System.Xml;

namespace MELDAVEL
{
    public class PingGu_WuGe
    {
        /// <summary>
        /// Value of the first two characters of i_xing, or of its first character plus 1 when
        /// i_xing has one character.
        /// </summary>
        public int m_TianGe;
        /// <summary>
        /// Same rule as m_TianGe, applied to i_mingNoXing.
        /// </summary>
        public int m_DiGe;
        /// <summary>
        /// The second character of i_xing (or its first, when it has only one) plus the first
        /// character of i_mingNoXing.
        /// </summary>
        public int m_RenGe;
        /// <summary>
        /// The first character of i_xing plus the second character of i_mingNoXing, or its first
        /// when it has only one.
        /// </summary>
        public int m_WaiGe;
        /// <summary>
        /// Sum of up to two characters from each string. It is the key for the XML lookup and for
        /// every trait table except the second aiJiao check, which uses m_RenGe.
        /// </summary>
        public int m_ZongGe;

        /// <summary>
        /// Verdict of the Gr entry for m_ZongGe, as returned by GetDB_wg81Gr.
        /// </summary>
        public WUGE_JIXIONG m_81Gr_jiXiong;
        /// <summary>
        /// Decoded Gr text, or null when the entry is missing or the file could not be read before
        /// it.
        /// </summary>
        public string m_81Gr;

        /// <summary>
        /// Set from the Gs entry. It keeps the enum's default value when that entry is missing or
        /// loading failed.
        /// </summary>
        public WUGE_JIXIONG m_81Gs_jiXiong;
        public string m_81Gs;

        /// <summary>
        /// Five labelled lines joined by newline characters, one per score, in the order TianGe,
        /// DiGe, RenGe, WaiGe, ZongGe.
        /// </summary>
        public string m_sWG;

        /// <summary>
        /// Concatenation of phrases, each ending in "; ", one per matched table, in the order of
        /// the constructor's checks. It is an empty string when no table matches.
        /// </summary>
        public string m_tuiMing;

        /// <summary>
        /// Each flag mirrors whether its phrase was appended to m_tuiMing. The four female-only
        /// flags (m_meiMao, m_nvDe, m_aiJiao, m_nvGua) are false whenever isNv is false.
        /// </summary>
        public bool m_qingZhi;
        public bool m_qiongNong;
        public bool m_yiZhi;
        public bool m_shouLin;
        public bool m_caiFu;
        public bool m_yiNeng;
        public bool m_shuangQi;
        public bool m_guangQing;
        public bool m_wenHe;
        public bool m_meiMao;
        public bool m_nvDe;
        public bool m_aiJiao;
        public bool m_haoSe;
        public bool m_nvGua;
        public bool m_rouY;
        public bool m_guDu;
        public bool m_duanMing;
        public bool m_poHuai;
        public bool m_zaoNan;
        public bool m_liuXie;
        /// <summary>
        /// Shared by all instances; null until initData runs.
        /// </summary>
        private static string m_wuGeXmlPath;

        /// <summary>
        /// Must be called before any instance is built. Calling it again redirects every later
        /// lookup, since the path is static.
        /// </summary>
        public static void initData(string startUpPath)
        {
            m_wuGeXmlPath = startUpPath + "\\wg.gger";
        }

        /// <summary>
        /// Worked example with digit characters, which GetBiHuaWH maps directly: i_xing "十" (10)
        /// and i_mingNoXing "五六" (5, 6) give TianGe 10+1 = 11, DiGe 5+6 = 11, RenGe 10+5 = 15,
        /// WaiGe 10+6 = 16 and ZongGe 10+5+6 = 21. A total of 21 hits the qingZhi, QingNong, YiZhi
        /// and ShouLin tables. With isNv, it also hits nvGua and, through RenGe 15, aiJiao. Both
        /// strings must be non-empty, because every score reads index 0; characters past the second
        /// are ignored.
        /// </summary>
        public PingGu_WuGe(string i_xing,string i_mingNoXing,bool isNv)
        {
            m_TianGe = GetTianGe(i_xing);
            m_DiGe = GetDiGe(i_mingNoXing);
            m_RenGe = GetRenGe(i_xing, i_mingNoXing);
            m_WaiGe = GetWaiGe(i_xing, i_mingNoXing);
            m_ZongGe = GetZongGe(i_xing, i_mingNoXing);
            m_sWG = "天格: " + m_TianGe.ToString() + "\n地格: " + m_DiGe.ToString() + "\n人格: " + m_RenGe.ToString() +
                "\n外格: " + m_WaiGe.ToString() + "\n总格: " + m_ZongGe.ToString();

            // Fills m_81Gr, m_81Gs and m_81Gs_jiXiong through ref and returns the Gr verdict. The
            // XML file is read again on every construction.
            m_81Gr_jiXiong = GetDB_wg81Gr(m_ZongGe,ref m_81Gr,ref m_81Gs,ref m_81Gs_jiXiong);

            // Starts empty so each matched table can append its phrase. Because of this, the order
            // of the checks below fixes the order of the phrases.
            m_tuiMing = "";
            if(Get_qingZhi(m_ZongGe))
            {
                m_tuiMing += "情智发达的吉数; ";
                m_qingZhi = true;
            }
            else
            {
                m_qingZhi = false;
            }
            if(Get_QingNong(m_ZongGe))
            {
                m_tuiMing += "情感浓厚的吉数; ";
                m_qiongNong = true;
            }
            else
            {
                m_qiongNong = false;
            }
            if(Get_YiZhi(m_ZongGe))
            {
                m_tuiMing += "意志坚强的吉数; ";
                m_yiZhi = true;
            }
            else
            {
                m_yiZhi = false;
            }
            if(Get_ShouLin(m_ZongGe))
            {
                m_tuiMing += "首领运暗示数 (智慧仁勇全备、立上位、能领导众人); ";
                m_shouLin = true;
            }
            else
            {
                m_shouLin = false;
            }
            if(caiFu(m_ZongGe))
            {
                m_tuiMing += "财富运暗示数 (多钱财、富贵、白手可获巨财); ";
                m_caiFu = true;
            }
            else
            {
                m_caiFu = false;
            }
            if(Get_YiNeng(m_ZongGe))
            {
                m_tuiMing += "艺能运暗示数(富有艺术天才，对审美、艺术、演艺、体育有通达之能); ";
                m_yiNeng = true;
            }
            else
            {
                m_yiNeng = false;
            }
            if(shuangQi(m_ZongGe))
            {
                m_tuiMing += "双妻运暗示数; ";
                m_shuangQi = true;
            }
            else
            {
                m_shuangQi = false;
            }
            if(guangQing(m_ZongGe))
            {
                m_tuiMing += "刚情运暗示数 (性刚固执、意气用事); ";
                m_guangQing = true;
            }
            else
            {
                m_guangQing = false;
            }
            if(Get_WenHe(m_ZongGe))
            {
                m_tuiMing += "温和运暗示数 (性情平和、能得上下信望); ";
                m_wenHe = true;
            }
            else
            {
                m_wenHe = false;
            }
            if(haoSe(m_ZongGe))
            {
                m_tuiMing += "好色之数; ";
                m_haoSe = true;
            }
            else
            {
                m_haoSe = false;
            }
            // The female-only checks short-circuit on isNv, so their tables are not consulted at
            // all when isNv is false.
            if(isNv && meiMao(m_ZongGe))
            {
                m_tuiMing += "美貌之数; ";
                m_meiMao = true;
            }
            else
            {
                m_meiMao = false;
            }
            if(isNv && nvDe(m_ZongGe))
            {
                m_tuiMing += "女德运暗示数(具有妇德，品性温良，助夫爱子); ";
                m_nvDe = true;
            }
            else
            {
                m_nvDe = false;
            }
            // Two chances for the same phrase: first the total against 32 and 42, then m_RenGe
            // against 15, 19, 24 and 25. The else-if keeps the phrase from being appended twice
            // when both match.
            if(isNv && aiJiao(m_ZongGe,false))
            {
                m_tuiMing += "爱娇之数; ";
                m_aiJiao = true;
            }
            else if (isNv && aiJiao(m_RenGe,true))
            {
                m_tuiMing += "爱娇之数; ";
                m_aiJiao = true;
            }
            else
            {
                m_aiJiao = false;
            }
            if(isNv && nvGua(m_ZongGe))
            {
                m_tuiMing += "女性孤寡运暗示数(难觅夫君，家庭不和，夫妻两虎相斗，离婚，严重者夫妻一方早亡); ";
                m_nvGua = true;
            }
            else
            {
                m_nvGua = false;
            }
            // From here on, every check applies whatever the value of isNv.
            if(rouY(m_ZongGe))
            {
                m_tuiMing += "表面虽是柔弱，但内心甚为刚情; ";
                m_rouY = true;
            }
            else
            {
                m_rouY = false;
            }
            if(guDu(m_ZongGe))
            {
                m_tuiMing += "孤独运暗示数 (妻凌夫或夫克妻); ";
                m_guDu = true;
            }
            else
            {
                m_guDu = false;
            }
            if(duanMing(m_ZongGe))
            {
                m_tuiMing += "短命之数; ";
                m_duanMing = true;
            }
            else
            {
                m_duanMing = false;
            }
            if(poHuai(m_ZongGe))
            {
                m_tuiMing += "破坏之数,大概有品性不良之倾向; ";
                m_poHuai = true;
            }
            else
            {
                m_poHuai = false;
            }
            if(zaoNan(m_ZongGe))
            {
                m_tuiMing += "易受诽谤、遭难、刑罪或招生死离别之祸; ";
                m_zaoNan = true;
            }
            else
            {
                m_zaoNan = false;
            }
            if(liuXie(m_ZongGe))
            {
                m_tuiMing += "流血之数; ";
                m_liuXie = true;
            }
            else
            {
                m_liuXie = false;
            }
        }

        /// <summary>
        /// Nine characters get fixed values and skip Base_Zi entirely; for example, '七' gives 7 and
        /// '千' gives 3. Any other character gets Base_Zi.GetKangXiBiHua plus an offset chosen by
        /// the string Base_Zi.GetKangXiBuShou returns: 1 for seven of the listed strings, 2 for
        /// "月", 3 for "艹", 4 for "辶", 6 for "阝左" and 5 for "阝右". Unlisted strings add 0.
        /// </summary>
        private static int GetBiHuaWH(char i_zi)
        {
            int WH = 0;
            switch (i_zi)
            {
                case '四':
                    WH = 4;
                    break;
                case '五':
                    WH = 5;
                    break;
                case '六':
                    WH = 6;
                    break;
                case '七':
                    WH = 7;
                    break;
                case '八':
                    WH = 8;
                    break;
                case '九':
                    WH = 9;
                    break;
                case '十':
                    WH = 10;
                    break;
                case '千':
                    WH = 3;
                    break;
                case '百':
                    WH = 6;
                    break;
            }

            // Zero means no fixed value matched. None of the nine fixed values is zero, so every
            // match returns here.
            if (WH != 0)
            {
                return WH;
            }

            switch (Base_Zi.GetKangXiBuShou(i_zi))
            {
                case "扌":
                    WH = 1;
                    break;
                case "忄":
                    WH = 1;
                    break;
                case "氵":
                    WH = 1;
                    break;
                case "犭":
                    WH = 1;
                    break;
                case "礻":
                    WH = 1;
                    break;
                case "王":
                    WH = 1;
                    break;
                case "艹":
                    WH = 3;
                    break;
                case "衤":
                    WH = 1;
                    break;
                case "月":
                    WH = 2;
                    break;
                case "辶":
                    WH = 4;
                    break;
                case "阝左":
                    WH = 6;
                    break;
                case "阝右":
                    WH = 5;
                    break;
            }

            return (WH + Base_Zi.GetKangXiBiHua(i_zi));
        }

        /// <summary>
        /// Xing must be non-empty, or Xing[0] throws IndexOutOfRangeException. A one-character Xing
        /// gets 1 added in place of a second character, so "十" gives 10 + 1 = 11.
        /// </summary>
        private static int GetTianGe(string Xing)
        {
            int TianGe = 0;
            TianGe = PingGu_WuGe.GetBiHuaWH(Xing[0]);
            if (Xing.Length > 1)
            {
                TianGe += PingGu_WuGe.GetBiHuaWH(Xing[1]);
            }
            else
            {
                TianGe += 1;
            }

            return TianGe;
        }

        /// <summary>
        /// Mirror of GetTianGe for the second string: "五" alone gives 5 + 1 = 6, while "五六" gives 5
        /// + 6 = 11.
        /// </summary>
        private static int GetDiGe(string i_ming)
        {
            int DiGe = 0;
            DiGe = PingGu_WuGe.GetBiHuaWH(i_ming[0]);
            if (i_ming.Length > 1)
            {
                DiGe += PingGu_WuGe.GetBiHuaWH(i_ming[1]);
            }
            else
            {
                DiGe += 1;
            }
            return DiGe;
        }

        /// <summary>
        /// Adds the second character of i_xing when it has one (otherwise its first) to the first
        /// character of i_ming. The length of i_ming does not change the result, so "十" with "五六"
        /// gives 10 + 5 = 15. Public, unlike the other score helpers.
        /// </summary>
        public static int GetRenGe(string i_xing, string i_ming)
        {
            int RenGe = 0;
            if (i_xing.Length == 1)
            {
                if (i_ming.Length == 1)
                {
                    RenGe = PingGu_WuGe.GetBiHuaWH(i_xing[0]) + PingGu_WuGe.GetBiHuaWH(i_ming[0]);
                }
                else
                {
                    RenGe = PingGu_WuGe.GetBiHuaWH(i_xing[0]) + PingGu_WuGe.GetBiHuaWH(i_ming[0]);
                }
            }
            else
            {
                if (i_ming.Length == 1)
                {
                    RenGe = PingGu_WuGe.GetBiHuaWH(i_xing[1]) + PingGu_WuGe.GetBiHuaWH(i_ming[0]);
                }
                else
                {
                    RenGe = PingGu_WuGe.GetBiHuaWH(i_xing[1]) + PingGu_WuGe.GetBiHuaWH(i_ming[0]);
                }
            }

            return RenGe;
        }

        /// <summary>
        /// Adds the first character of i_xing to the second character of i_ming when it has one
        /// (otherwise its first). The length of i_xing does not change the result. "十" with "五六"
        /// gives 10 + 6 = 16; with "五" alone it gives 10 + 5 = 15, equal to the RenGe of that pair.
        /// </summary>
        private static int GetWaiGe(string i_xing, string i_ming)
        {
            int WaiGe = 0;
            if (i_xing.Length == 1)
            {
                if (i_ming.Length == 1)
                {
                    WaiGe = PingGu_WuGe.GetBiHuaWH(i_xing[0]) + PingGu_WuGe.GetBiHuaWH(i_ming[0]);
                }
                else
                {
                    WaiGe = PingGu_WuGe.GetBiHuaWH(i_xing[0]) + PingGu_WuGe.GetBiHuaWH(i_ming[1]);
                }
            }
            else
            {
                if (i_ming.Length == 1)
                {
                    WaiGe = PingGu_WuGe.GetBiHuaWH(i_xing[0]) + PingGu_WuGe.GetBiHuaWH(i_ming[0]);
                }
                else
                {
                    WaiGe = PingGu_WuGe.GetBiHuaWH(i_xing[0]) + PingGu_WuGe.GetBiHuaWH(i_ming[1]);
                }
            }

            return WaiGe;
        }

        /// <summary>
        /// Sums the first one or two characters of each string, so each extra character adds one
        /// more term. "十" with "五六" gives 10 + 5 + 6 = 21.
        /// </summary>
        private static int GetZongGe(string i_xing, string i_ming)
        {
            int zongGe = 0;
            zongGe += PingGu_WuGe.GetBiHuaWH(i_xing[0]);
            zongGe += PingGu_WuGe.GetBiHuaWH(i_ming[0]);
            if (i_xing.Length > 1)
            {
                zongGe += PingGu_WuGe.GetBiHuaWH(i_xing[1]);
            }
            if (i_ming.Length > 1)
            {
                zongGe += PingGu_WuGe.GetBiHuaWH(i_ming[1]);
            }
            return zongGe;
        }

        /// <summary>
        /// Reads the Gr and Gs entries named "n" plus the number from wg.gger. The returned value
        /// is the Gr entry's verdict and o_wg81GsJiXiong the Gs entry's; an unrecognised jixiong
        /// value maps to WUGE_JI.
        /// </summary>
        private static WUGE_JIXIONG GetDB_wg81Gr(int i_id,ref string o_wg81Gr,ref string o_wg81Gs,ref WUGE_JIXIONG o_wg81GsJiXiong)
        {
            WUGE_JIXIONG jixiong = WUGE_JIXIONG.WUGE_UNKNOWN;
            XmlNode currentNode=null;
            XmlDocument xDocument = null;
            XmlTextReader xReader;
            try
            {
                xDocument = new XmlDocument();
                xReader = new XmlTextReader(m_wuGeXmlPath);
                // A null XmlResolver keeps the reader from fetching external resources, such as a
                // DTD the file might reference.
                xReader.XmlResolver = null;
                xDocument.Load(xReader);

                // For i_id 21 the XPath is /wuge/Gr/n21. An XML element name cannot start with a
                // digit, so the number is always looked up with the n prefix.
                currentNode = xDocument.SelectSingleNode("/wuge/Gr/n" + i_id.ToString());
                if (currentNode != null)
                {
                    // If a matching node lacks a text or jixiong attribute, the indexer returns
                    // null and the .Value access throws. The exception is caught below, so the Gs
                    // lookup is skipped as well.
                    o_wg81Gr = Base_Encrypt.Decrypt_base64(currentNode.Attributes["text"].Value);
                    switch (currentNode.Attributes["jixiong"].Value)
                    {
                        case "吉":
                            jixiong = WUGE_JIXIONG.WUGE_JI;
                            break;
                        case "半吉":
                            jixiong = WUGE_JIXIONG.WUGE_BANJI;
                            break;
                        case "凶":
                            jixiong = WUGE_JIXIONG.WUGE_XIONG;
                            break;
                        default:
                            jixiong = WUGE_JIXIONG.WUGE_JI;
                            break;
                    }
                    currentNode = null;
                }
                else
                {
                    o_wg81Gr = null;
                }

                // The Gs lookup uses the same number under the other branch. On a miss, only
                // o_wg81Gs is reset; o_wg81GsJiXiong keeps the value the caller passed in.
                currentNode = xDocument.SelectSingleNode("/wuge/Gs/n" + i_id.ToString());
                if (currentNode != null)
                {
                    o_wg81Gs = Base_Encrypt.Decrypt_base64(currentNode.Attributes["text"].Value);
                    switch (currentNode.Attributes["jixiong"].Value)
                    {
                        case "吉":
                            o_wg81GsJiXiong = WUGE_JIXIONG.WUGE_JI;
                            break;
                        case "半吉":
                            o_wg81GsJiXiong = WUGE_JIXIONG.WUGE_BANJI;
                            break;
                        case "凶":
                            o_wg81GsJiXiong = WUGE_JIXIONG.WUGE_XIONG;
                            break;
                        default:
                            o_wg81GsJiXiong = WUGE_JIXIONG.WUGE_JI;
                            break;
                    }
                    currentNode = null;
                }
                else
                {
                    o_wg81Gs = null;
                }
                xReader.Close();
            }
            catch (Exception e)
            {
                // Trace.e also shows a message box when logging is on, so a load failure becomes
                // visible to the user only in that mode.
                Trace.e(e.Message);
            }
            // Returns WUGE_UNKNOWN when the Gr entry was not found or loading failed before it was
            // read.
            return jixiong;
        }

        /// <summary>
        /// String overloads like this one compute the total directly and touch no file, so they
        /// need neither an instance nor initData.
        /// </summary>
        public static bool Get_qingZhi(string i_xing, string i_ming)
        {
            int zongGe = GetZongGe(i_xing, i_ming);
            return Get_qingZhi(zongGe);
        }

        /// <summary>
        /// True for nineteen listed totals, such as 21 or 48; 22 returns false. Case order has no
        /// effect.
        /// </summary>
        private static bool Get_qingZhi(int ge)
        {
            switch (ge)
            {
                case 3:
                    return true;
                case 13:
                    return true;
                case 21:
                    return true;
                case 23:
                    return true;
                case 24:
                    return true;
                case 25:
                    return true;
                case 29:
                    return true;
                case 31:
                    return true;
                case 33:
                    return true;
                case 20:
                    return true;
                case 37:
                    return true;
                case 39:
                    return true;
                case 41:
                    return true;
                case 45:
                    return true;
                case 48:
                    return true;
                case 52:
                    return true;
                case 63:
                    return true;
                case 67:
                    return true;
                case 68:
                    return true;
            }

            return false;
        }

        public static bool Get_QingNong(string i_xing, string i_ming)
        {
            int zongGe = GetZongGe(i_xing, i_ming);
            return Get_QingNong(zongGe);
        }

        /// <summary>
        /// Eleven totals. 3, 21, 23 and 33 also appear in the qingZhi table, so such a total
        /// appends both phrases.
        /// </summary>
        private static bool Get_QingNong(int ge)
        {
            switch (ge)
            {
                case 1:
                    return true;
                case 3:
                    return true;
                case 5:
                    return true;
                case 8:
                    return true;
                case 11:
                    return true;
                case 15:
                    return true;
                case 16:
                    return true;
                case 21:
                    return true;
                case 23:
                    return true;
                case 32:
                    return true;
                case 33:
                    return true;
            }
            return false;
        }

        private static bool Get_YiZhi(string i_xing, string i_ming)
        {
            int zongGe = GetZongGe(i_xing, i_ming);
            return Get_YiZhi(zongGe);
        }

        /// <summary>
        /// Eleven totals. 7, 17, 18, 25, 37 and 47 also appear in guangQing, so those totals get
        /// both phrases.
        /// </summary>
        private static bool Get_YiZhi(int ge)
        {
            switch (ge)
            {
                case 7:
                    return true;
                case 8:
                    return true;
                case 11:
                    return true;
                case 17:
                    return true;
                case 18:
                    return true;
                case 21:
                    return true;
                case 25:
                    return true;
                case 31:
                    return true;
                case 37:
                    return true;
                case 41:
                    return true;
                case 47:
                    return true;
            }
            return false;
        }

        public static bool Get_ShouLin(string i_xing, string i_ming)
        {
            int zongGe = GetZongGe(i_xing, i_ming);
            return Get_ShouLin(zongGe);
        }

        /// <summary>
        /// Thirteen totals. 21 matches here as well as in qingZhi, QingNong and YiZhi, as in the
        /// constructor's example.
        /// </summary>
        private static bool Get_ShouLin(int ge)
        {
            switch (ge)
            {
                case 3:
                    return true;
                case 13:
                    return true;
                case 16:
                    return true;
                case 21:
                    return true;
                case 23:
                    return true;
                case 29:
                    return true;
                case 31:
                    return true;
                case 37:
                    return true;
                case 39:
                    return true;
                case 41:
                    return true;
                case 45:
                    return true;
                case 47:
                    return true;
                case 33:
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Eight totals. There is no string overload, so it is reached only through the
        /// constructor.
        /// </summary>
        private static bool caiFu(int ge)
        {
            switch (ge)
            {
                case 15:
                    return true;
                case 16:
                    return true;
                case 24:
                    return true;
                case 29:
                    return true;
                case 32:
                    return true;
                case 33:
                    return true;
                case 41:
                    return true;
                case 52:
                    return true;
            }
            return false;
        }

        public static bool Get_YiNeng(string i_xing, string i_ming)
        {
            int zongGe = GetZongGe(i_xing, i_ming);
            return Get_YiNeng(zongGe);
        }

        /// <summary>
        /// Eight totals, including 20, which also matches duanMing and poHuai.
        /// </summary>
        private static bool Get_YiNeng(int ge)
        {
            switch (ge)
            {
                case 13:
                    return true;
                case 14:
                    return true;
                case 18:
                    return true;
                case 26:
                    return true;
                case 29:
                    return true;
                case 33:
                    return true;
                case 20:
                    return true;
                case 48:
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Seven totals. It is checked for either value of isNv.
        /// </summary>
        private static bool shuangQi(int ge)
        {
            switch (ge)
            {
                case 5:
                    return true;
                case 6:
                    return true;
                case 15:
                    return true;
                case 16:
                    return true;
                case 32:
                    return true;
                case 39:
                    return true;
                case 41:
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Eight totals. 27 and 28 are shared with zaoNan.
        /// </summary>
        private static bool guangQing(int ge)
        {
            switch (ge)
            {
                case 7:
                    return true;
                case 17:
                    return true;
                case 18:
                    return true;
                case 25:
                    return true;
                case 27:
                    return true;
                case 28:
                    return true;
                case 37:
                    return true;
                case 47:
                    return true;
            }
            return false;
        }

        public static bool Get_WenHe(string i_xing, string i_ming)
        {
            int zongGe = GetZongGe(i_xing, i_ming);
            return Get_WenHe(zongGe);
        }

        /// <summary>
        /// Nine totals. They are the same as nvDe's except that 31 appears here where nvDe has 13.
        /// </summary>
        private static bool Get_WenHe(int ge)
        {
            switch (ge)
            {
                case 5:
                    return true;
                case 6:
                    return true;
                case 11:
                    return true;
                case 15:
                    return true;
                case 16:
                    return true;
                case 24:
                    return true;
                case 31:
                    return true;
                case 32:
                    return true;
                case 20:
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Five totals. It is consulted only when isNv is true.
        /// </summary>
        private static bool meiMao(int ge)
        {
            switch (ge)
            {
                case 4:
                    return true;
                case 14:
                    return true;
                case 12:
                    return true;
                case 22:
                    return true;
                case 20:
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Nine totals. It is consulted only when isNv is true.
        /// </summary>
        private static bool nvDe(int ge)
        {
            switch (ge)
            {
                case 5:
                    return true;
                case 6:
                    return true;
                case 11:
                    return true;
                case 13:
                    return true;
                case 15:
                    return true;
                case 16:
                    return true;
                case 24:
                    return true;
                case 32:
                    return true;
                case 20:
                    return true;
            }
            return false;
        }

        /// <summary>
        /// renGe selects the table: true tests 15, 19, 24 and 25 (called with m_RenGe), false tests
        /// 32 and 42 (called with m_ZongGe).
        /// </summary>
        private static bool aiJiao(int ge,bool renGe)
        {
            if (renGe)
            {
                switch (ge)
                {
                    case 15:
                        return true;
                    case 19:
                        return true;
                    case 24:
                        return true;
                    case 25:
                        return true;
                }
            }
            else
            {
                switch (ge)
                {
                    case 32:
                        return true;
                    case 42:
                        return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Seven totals. Unlike meiMao and nvDe, it is checked for either value of isNv.
        /// </summary>
        private static bool haoSe(int ge)
        {
            switch (ge)
            {
                case 17:
                    return true;
                case 26:
                    return true;
                case 27:
                    return true;
                case 23:
                    return true;
                case 33:
                    return true;
                case 43:
                    return true;
                case 52:
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Seven totals. It is consulted only when isNv is true, and five of them (21, 23, 29, 33,
        /// 39) also appear in positive tables such as qingZhi.
        /// </summary>
        private static bool nvGua(int ge)
        {
            switch (ge)
            {
                case 21:
                    return true;
                case 23:
                    return true;
                case 26:
                    return true;
                case 28:
                    return true;
                case 29:
                    return true;
                case 33:
                    return true;
                case 39:
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Four totals, all of them even.
        /// </summary>
        private static bool rouY(int ge)
        {
            switch (ge)
            {
                case 12:
                    return true;
                case 14:
                    return true;
                case 22:
                    return true;
                case 32:
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Seven totals. 4, 10, 34 also match duanMing.
        /// </summary>
        private static bool guDu(int ge)
        {
            switch (ge)
            {
                case 4:
                    return true;
                case 10:
                    return true;
                case 12:
                    return true;
                case 14:
                    return true;
                case 22:
                    return true;
                case 28:
                    return true;
                case 34:
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Seven totals. 20 also matches poHuai and the positive tables qingZhi, YiNeng and WenHe
        /// (plus meiMao and nvDe when isNv), so one total can produce opposing phrases.
        /// </summary>
        private static bool duanMing(int ge)
        {
            switch (ge)
            {
                case 4:
                    return true;
                case 9:
                    return true;
                case 10:
                    return true;
                case 19:
                    return true;
                case 20:
                    return true;
                case 34:
                    return true;
                case 44:
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Only 20 and 36.
        /// </summary>
        private static bool poHuai(int ge)
        {
            switch (ge)
            {
                case 20:
                    return true;
                case 36:
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Only 27 and 28, both also in guangQing; 28 is also in nvGua and guDu.
        /// </summary>
        private static bool zaoNan(int ge)
        {
            switch (ge)
            {
                case 27:
                    return true;
                case 28:
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Only 34, which also matches guDu and duanMing.
        /// </summary>
        private static bool liuXie(int ge)
        {
            switch (ge)
            {
                case 34:
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Selects one of ten texts by the last decimal digit of renGe; for example, 15 gives 5 and
        /// 24 gives 4. Digit 0 covers 10, 20, 30 and so on. A negative argument gives a negative
        /// remainder, so the method returns null.
        /// </summary>
        private static string xingGe(int renGe)
        {
            int bit = renGe % 10;
            if (bit == 1)
            {
                return "人格部为1：性情多好静，富于理智。温厚中带有华丽气质，具有不屈不挠的精神。表面看来似非大活动家，其内部蕴含着相当实力，必能取得相当的成功。其人生虽属渐进型。但终能为人首领，还可获得家庭的幸福。但其人含有嫉妒心，大都好财利。 ";
            }
            else if (bit == 2)
            {
                return "人格部为2：其个性隐忍不动，意志坚定，善耐困难。表面温和，内含怒气，也有固执倾向变怪者。较好异性（异性缘佳），猜疑心重，嫉妒心特强，故易损害健康，切宜警戒。 ";
            }
            else if (bit == 3)
            {
                return "人格部为3：性急进。血气旺溢，手腕灵敏，富生动力。名利心甚重，智谋才略俱备，感情锐猛，有如燃火之气魄。但也有气狭者。大都富有成功，盛名一时，但也可能中途多生出枝节。 ";
            }
            else if (bit == 4)
            {
                return "人格部为4：其内具爆发性的品质，表面却极平稳。如火燃湿木一样，虽起浓烟而不能成火之象，往往有抑制心思不敢告诉他人的性格，表里矛盾，徒耗精力。擅长手腕，长于知辨。有虚伪，多曲折者；有病弱、短命、家属子女缘薄者，总之家庭不幸者居多。如人格部为24数，则多温顺有智谋，易发财，可得权利名誉等幸运。 ";
            }
            else if (bit == 5)
            {
                return "人格部为5：心多洗练，容易亲近。温和沉着，有雅量，对人有同情心，荣誉心强。属于能享受家庭幸福的命运。其内心有刚义之肠，却不显现于外心。其易亲近的反面，又有易疏冷的缺点，其嫉妒心稍强。 ";
            }
            else if (bit == 6)
            {
                return "人格部为6：其表面温和，内心刚毅。外表厚重，能得相当的成功而享受家庭的幸福。富有侠义同情之心。无奈人生历程飘浮不定，身多病磨难而不能平静。一面可能有杰出之士，一面又可能有愚钝之辈。如果不配合其他属慎重剖析，则很难判断准确。但些数好色多情者居多。 ";
            }
            else if (bit == 7)
            {
                return "人格部为7：其意志坚定，大都攻击性强，果敢决断，但缺乏同化力。吃苦耐劳，好争辨，遇事不会融通。多为强雄的气魄，追逐权势，自我意识强烈。 ";
            }
            else if (bit == 8)
            {
                return "人格部为8：顽固如同矿石，刚毅木纳，富于耐久力，有锲而不舍的精神。对事爱打抱不平。若善加修养，必能光明磊落。为有如黄钟，敲之则响。此数不适合女性，有强硬之嫌。 ";
            }
            else if (bit == 9)
            {
                return "人格部为9：其活动力强，社交广。有如瀚荡之波，生性好动。有智慧，富理性。大都好权利名誉，但四处奔波徒耗精力，易陷于放纵荒诞。贪财好权是其特性，但数吉者，多能成就大业。";
            }
            else if (bit == 0)
            {
                return "人格部为10：其性迟滞不动，欠缺活动力，但易受冲动。一旦时机来临，有如山风谷雨，心潮澎湃。易失财破产。有才智，每思不忘功名利禄。 ";
            }

            return null;
        }

        /// <summary>
        /// Pairs last digits 1-2, 3-4, 5-6, 7-8 and 9-0 into five base texts, then appends a
        /// digit-specific sentence. For example, 16 gives digit 6, so the result is the 5/6 text
        /// plus its 6 sentence. A negative argument returns null.
        /// </summary>
        private static string xingGeShuZi(int Ge)
        {
            int bit = Ge % 10;
            string sRet=null;
            if (bit == 1 || bit == 2)
            {
                sRet = "属木者--主'仁' 犟而有耐力 其性直，其情恭。";
                if (bit == 1)
                    sRet += "大仁大义，耿直心善，上进心强。";
                if (bit == 2)
                    sRet += "心细，心窄易嫉妒猜疑，外柔内刚。";
                return sRet;
            }
            else if (bit == 3 || bit == 4)
            {
                sRet = "属火者--火主'礼'，性急，反应快，起落明显 其情主动。  ";
                if (bit == 3)
                    sRet += "智商高，应变力强。";
                if (bit == 4)
                    sRet += "心细，湿木燃火，棉里藏针。";
                return sRet;
            }
            else if (bit == 5 || bit == 6)
            {
                sRet = "属土者--土主'信'，性稳，重信誉，贤愚悬殊 其性严而稳。  ";
                if (bit == 5)
                    sRet += "忽冷忽热，稍嫌固执，外柔内刚。";
                if (bit == 6)
                    sRet += "稳重，偏重色情。";
                return sRet; 
            }
            else if (bit == 7 || bit == 8)
            {
                sRet = " 属金者--主'义'，性刚，果断强硬主意气用事。";
                if (bit == 7)
                    sRet += "义气、好争、多才。";
                if (bit == 8)
                    sRet += " 固执、心细、小气。";
                return sRet; 
            }
            else if (bit == 9 || bit == 0)
            {
                sRet = "属水者--主'智'，其性聪 多变圆滑。";
                if (bit == 9)
                    sRet += "活动力强，不满足，多灾，贪财好权。";
                if (bit == 0)
                    sRet += "喜静，如动则大动，多灾祸，喜财利。";
                return sRet; 
            }

            return null;
        }
    }
}
