/*
 * Holds per-surname naming rules read from an XML file and checks a given name (without surname)
 * against them. initData must run first to set the file path. getXingShiQiMingInfo loads the
 * element named after the surname, decodes its attributes into an RM_XINGSHI_ATTR and caches that
 * object in a static Hashtable. getXingInfo returns the cached text, while IsXingShiQiMing
 * collects initials, finals, tones and stroke counts for the name's characters. IsXingShiQiMing
 * returns false at the first rule the name breaks and true otherwise; a rule that throws is logged
 * and skipped.
 */
using System;
using System.Collections;
namespace MELDAVEL
{
    class QiMing_XingShi
    {
        /// <summary>
        /// One surname's rules. Each list is kept both as the decoded comma-separated string and as
        /// its split array, tone lists are held as int arrays, and the bool flags select
        /// stroke-count rules. A field stays null or false when its attribute is absent.
        /// </summary>
        public class RM_XINGSHI_ATTR
        {
            public string m_Quan_NoShengMu = null;
            public string[] m_Quan_NoShengMuArr = null;
            public string m_Quan_NoJieGou = null;
            public string[] m_Quan_NoJieGouArr = null;
            public bool m_isDanZi_BiHua_Shao = false;
            public bool m_isDanZi_BiHua_Duo = false;
            public bool m_ShuangZi_Shouzi_BiHua_Duo = false;
            public bool m_ShuangZi_Shouzi_BiHua_Shao = false;
            public string m_ShuangZi_NoShengMu = null;
            public string[] m_ShuangZi_NoShengMuArr = null;
            public string m_ShuanZi_NoYunMu = null;
            public string[] m_ShuanZi_NoYunMuArr = null;
            public string m_ShuanZi_NoShengDiao = null;
            public int[] m_ShuanZi_NoShengDiaoArr = null;
            public string m_ShouZi_NoShengMu = null;
            public string[] m_ShouZi_NoShengMuArr = null;
            public string m_ShouZi_noShengDiao = null;
            public int[] m_ShouZi_noShengDiaoArr = null;
            /// <summary>
            /// Each character of this string is prefixed to the name, and the resulting word is
            /// looked up with Base_Ci.IsCiInDb.
            /// </summary>
            public string m_xiangSiZi = null;
            public string m_text = null;
            public RM_XINGSHI_ATTR()
            { }
        }
        /// <summary>
        /// Stroke threshold for single-character names. Above 13 fails the few-strokes rule, below
        /// 13 fails the many-strokes rule, and exactly 13 passes both.
        /// </summary>
        private const int m_ShouZi_BiHua_Shao = 13;
        /// <summary>
        /// Keyed by the trimmed surname and created on first use. Only successfully parsed surnames
        /// are stored, so an unknown surname re-reads the file on every call.
        /// </summary>
        private static Hashtable m_xingAttrHtSyn;
        public static string m_xingShiXmlPath = null;
        /// <summary>
        /// Must be called before any lookup. The file sits directly in currentDirectory, joined
        /// with a backslash.
        /// </summary>
        public static void initData(string currentDirectory)
        {
            Trace.i("QiMing_XingShi.QiMing_XingShi()-entry");
            QiMing_XingShi.m_xingShiXmlPath = currentDirectory + "\\qm_xing.gger";
            Trace.i("QiMing_XingShi.QiMing_XingShi()-return");
        }
        /// <summary>
        /// 得到姓的数据
        /// </summary>
        /// <param name="i_xing"></param>
        /// <returns></returns>
        private static RM_XINGSHI_ATTR getXingShiQiMingInfo(string i_xing)
        {
            RM_XINGSHI_ATTR xingShi = null;
            Trace.i("QiMing_XingShi.getXingShiQiMingInfo()-entry i_xing=" + i_xing);
            if (Base_tool.isStrEmpty(i_xing))
            {
                Trace.e("QiMing_XingShi.getXingShiQiMingInfo()-return 参数错误");
                return xingShi;
            }
            // Trimming happens before the cache lookup and the XPath, so " 王" and "王" share one
            // entry. The surname becomes an element name; a string that is not a valid XML name
            // makes SelectSingleNode throw, which is logged, and null is returned.
            i_xing = i_xing.Trim();
			if ( m_xingAttrHtSyn == null )
			{
				m_xingAttrHtSyn = new Hashtable();
			}
			if ( m_xingAttrHtSyn.Contains(i_xing) )
			{
				xingShi = (RM_XINGSHI_ATTR)m_xingAttrHtSyn[i_xing];
			}
			else {
				System.Xml.XmlTextReader xr = null;
				try
				{
					System.Xml.XmlDocument xd = new System.Xml.XmlDocument();
					xr = new System.Xml.XmlTextReader(QiMing_XingShi.m_xingShiXmlPath);
					// Without a resolver the reader does not fetch external resources such as a
					// referenced DTD.
					xr.XmlResolver = null;
					xd.Load(xr);
					System.Xml.XmlNode node = xd.SelectSingleNode("/xing/" + i_xing);
					if (node != null)
					{
						System.Xml.XmlElement xe = (System.Xml.XmlElement)node;
						xingShi = new RM_XINGSHI_ATTR();
						xingShi.m_text = xe.GetAttribute("text");
						if (!Base_tool.isStrEmpty((xingShi.m_text)))
						{
							xingShi.m_text = Base_Encrypt.Decrypt_base64(xingShi.m_text);
						}
			
						// An absent attribute reads as "", which leaves both the string and the
						// array null. A present one is decoded by Base_Encrypt.Decrypt_base64 and
						// split on commas.
						xingShi.m_Quan_NoShengMu = xe.GetAttribute("全名字声母");
						if (!Base_tool.isStrEmpty(xingShi.m_Quan_NoShengMu))
						{
							xingShi.m_Quan_NoShengMu = Base_Encrypt.Decrypt_base64(xingShi.m_Quan_NoShengMu);
							xingShi.m_Quan_NoShengMuArr = xingShi.m_Quan_NoShengMu.Split(',');
						}
						xingShi.m_Quan_NoJieGou = xe.GetAttribute("全名字结构");
						if (!Base_tool.isStrEmpty(xingShi.m_Quan_NoJieGou))
						{
							xingShi.m_Quan_NoJieGou = Base_Encrypt.Decrypt_base64(xingShi.m_Quan_NoJieGou);
							xingShi.m_Quan_NoJieGouArr = xingShi.m_Quan_NoJieGou.Split(',');
						}
						// Each flag is true only when its attribute is exactly "1"; a missing
						// attribute gives "" and therefore false.
						xingShi.m_isDanZi_BiHua_Shao = xe.GetAttribute("单名字最好用笔划少的字").Equals("1");
						xingShi.m_isDanZi_BiHua_Duo = xe.GetAttribute("单名字最好用笔划多的字").Equals("1");
						xingShi.m_ShuangZi_Shouzi_BiHua_Duo = xe.GetAttribute("双字名最好首字笔划多而末字笔划少").Equals("1");
						xingShi.m_ShuangZi_Shouzi_BiHua_Shao = xe.GetAttribute("双字名最好首字笔划少而末字笔划多").Equals("1");
						xingShi.m_ShuangZi_NoShengMu = xe.GetAttribute("双名字声母");
						if (!Base_tool.isStrEmpty(xingShi.m_ShuangZi_NoShengMu))
						{
							xingShi.m_ShuangZi_NoShengMu = Base_Encrypt.Decrypt_base64(xingShi.m_ShuangZi_NoShengMu);
							xingShi.m_ShuangZi_NoShengMuArr = xingShi.m_ShuangZi_NoShengMu.Split(',');
						}
						xingShi.m_ShuanZi_NoYunMu = xe.GetAttribute("双名字韵母");
						if (!Base_tool.isStrEmpty(xingShi.m_ShuanZi_NoYunMu))
						{
							xingShi.m_ShuanZi_NoYunMu = Base_Encrypt.Decrypt_base64(xingShi.m_ShuanZi_NoYunMu);
							xingShi.m_ShuanZi_NoYunMuArr = xingShi.m_ShuanZi_NoYunMu.Split(',');
						}
						xingShi.m_ShuanZi_NoShengDiao = xe.GetAttribute("双名字声调");
						if (!Base_tool.isStrEmpty(xingShi.m_ShuanZi_NoShengDiao))
						{
							xingShi.m_ShuanZi_NoShengDiao = Base_Encrypt.Decrypt_base64(xingShi.m_ShuanZi_NoShengDiao);
							// A non-numeric tone item makes Convert.ToInt32 throw. The whole load
							// then fails, nothing is cached, and null is returned.
							string[] tt = xingShi.m_ShuanZi_NoShengDiao.Split(',');
							xingShi.m_ShuanZi_NoShengDiaoArr = new int[tt.Length];
							for (int i = 0; i < tt.Length; i++)
							{
								xingShi.m_ShuanZi_NoShengDiaoArr[i] = Convert.ToInt32(tt[i]);
							}
						}
						xingShi.m_ShouZi_NoShengMu = xe.GetAttribute("首字声母");
						if (!Base_tool.isStrEmpty(xingShi.m_ShouZi_NoShengMu))
						{
							xingShi.m_ShouZi_NoShengMu = Base_Encrypt.Decrypt_base64(xingShi.m_ShouZi_NoShengMu);
							xingShi.m_ShouZi_NoShengMuArr = xingShi.m_ShouZi_NoShengMu.Split(',');
						}
						xingShi.m_ShouZi_noShengDiao = xe.GetAttribute("首字声调");
						if (!Base_tool.isStrEmpty(xingShi.m_ShouZi_noShengDiao))
						{
							xingShi.m_ShouZi_noShengDiao = Base_Encrypt.Decrypt_base64(xingShi.m_ShouZi_noShengDiao);
							string[] tt = xingShi.m_ShouZi_noShengDiao.Split(',');
							xingShi.m_ShouZi_noShengDiaoArr = new int[tt.Length];
							for (int i = 0; i < tt.Length; i++)
							{
								xingShi.m_ShouZi_noShengDiaoArr[i] = Convert.ToInt32(tt[i]);
							}
						}
						xingShi.m_xiangSiZi = xe.GetAttribute("相似字");
						if (!Base_tool.isStrEmpty(xingShi.m_xiangSiZi))
						{
							xingShi.m_xiangSiZi = Base_Encrypt.Decrypt_base64(xingShi.m_xiangSiZi);
						}
						
						// The object is cached only after every attribute has been parsed, so a
						// partly read surname never enters the cache.
						m_xingAttrHtSyn.Add(i_xing,xingShi);
						
					}
				}
				catch (System.Exception e)
				{
					Trace.e("QiMing_XingShi.getXingShiQiMingInfo()-错误：" + e.Message);
				}
				finally
				{
					if (xr != null) xr.Close();
				}
			}
            Trace.i("QiMing_XingShi.getXingShiQiMingInfo()-return");
            return xingShi;
        }
        /// <summary>
        /// 得到这个姓氏的典故
        /// </summary>
        public static string getXingInfo(string i_xing)
        {
            // Returns null for an unknown surname or a failed load. Returns "" when the element
            // has no text attribute.
            RM_XINGSHI_ATTR xsa = getXingShiQiMingInfo(i_xing);
			if ( xsa == null )
			{
				return null;
			}
			return xsa.m_text;
        }
        /// <summary>
        /// 姓氏起名的是非查询
        /// </summary>
        /// <param name="i_xing">姓氏</param>
        /// <param name="i_mingNoXing">名(无姓的部分)，大于2的为2个字符名</param>
        /// <returns></returns>
        public static bool IsXingShiQiMing(string i_xing, string i_mingNoXing)
        {
            // flag starts false, so each early "return flag" before flag is reassigned rejects the
            // name. The rule set is fetched before the entry trace.
            bool flag = false;
            RM_XINGSHI_ATTR xsa = getXingShiQiMingInfo(i_xing);
            Trace.i("QiMing_XingShi.IsXingShiQiMing()-entry" + i_xing + i_mingNoXing);
            if (xsa == null)
            {
                Trace.w("QiMing_XingShi.IsXingShiQiMing()-return null");
                return flag;
            }
            // i_mingNoXing must not be null, since this line is outside any try. A longer name is
            // judged on its first two characters only, and every later check, including the word
            // lookup, uses this shortened form.
            if (i_mingNoXing.Length > 2)
            {
                i_mingNoXing = i_mingNoXing.Substring(0, 2);
            }
            // One array per character, filled through out parameters by PingGu_YuYanXue_PinYin,
            // because a character can yield several initials, finals or tones. If a call throws,
            // the entries not yet filled stay null, and rules that touch them throw and are
            // skipped.
            string[][] smArr = new string[i_mingNoXing.Length][];
            string[][] ymArr = new string[i_mingNoXing.Length][];
            int[][] sdArr = new int[i_mingNoXing.Length][];
            try
            {
                for (int i = 0; i < i_mingNoXing.Length; i++)
                {
                    PingGu_YuYanXue_PinYin.GetShengmu(i_mingNoXing[i], out smArr[i]);
                    PingGu_YuYanXue_PinYin.GetYunmu(i_mingNoXing[i], out ymArr[i]);
                    PingGu_YuYanXue_PinYin.GetShengDiao(i_mingNoXing[i], out sdArr[i]);
                }
            }
            catch (System.Exception e)
            {
                Trace.w("QiMing_XingShi.IsXingShiQiMing()-return 2错误：" + e.Message);
            }
            try
            {
                // Example: with the few-strokes flag set, a one-character name whose
                // Base_Zi.GetJiTiBiHua count is 15 is rejected, since 15 > 13.
                if (xsa.m_isDanZi_BiHua_Shao && i_mingNoXing.Length == 1)
                {
                    if (Base_Zi.GetJiTiBiHua(i_mingNoXing[0]) > m_ShouZi_BiHua_Shao)
                    {
                        return flag;
                    }
                }
            }
            catch (System.Exception e)
            {
                Trace.w("QiMing_XingShi.IsXingShiQiMing()-return 3错误：" + e.Message);
            }
            try
            {
                if (xsa.m_isDanZi_BiHua_Duo && i_mingNoXing.Length == 1)
                {
                    if (Base_Zi.GetJiTiBiHua(i_mingNoXing[0]) < m_ShouZi_BiHua_Shao)
                    {
                        return flag;
                    }
                }
            }
            catch (System.Exception e)
            {
                Trace.w("QiMing_XingShi.IsXingShiQiMing()-return 4错误：" + e.Message);
            }
            try
            {
                // Many-then-few rule: rejected when the first character has fewer strokes than the
                // second; equal counts pass.
                if (xsa.m_ShuangZi_Shouzi_BiHua_Duo && i_mingNoXing.Length == 2)
                {
                    if (Base_Zi.GetJiTiBiHua(i_mingNoXing[0]) < Base_Zi.GetJiTiBiHua(i_mingNoXing[1]))
                    {
                        return flag;
                    }
                }
            }
            catch (System.Exception e)
            {
                Trace.w("QiMing_XingShi.IsXingShiQiMing()-return 5错误：" + e.Message);
            }
            try
            {
                // Few-then-many rule: rejected when the first character has more strokes than the
                // second; equal counts pass.
                if (xsa.m_ShuangZi_Shouzi_BiHua_Shao && i_mingNoXing.Length == 2)
                {
                    if (Base_Zi.GetJiTiBiHua(i_mingNoXing[0]) > Base_Zi.GetJiTiBiHua(i_mingNoXing[1]))
                    {
                        return flag;
                    }
                }
            }
            catch (System.Exception e)
            {
                Trace.w("QiMing_XingShi.IsXingShiQiMing()-return 6错误：" + e.Message);
            }

            try
            {
                // Whole-name rule: any initial of either character matching any listed initial
                // rejects the name. A list whose first item is "" is treated as having no rule,
                // and characters whose initials could not be read are skipped.
                if (xsa.m_Quan_NoShengMuArr != null && (xsa.m_Quan_NoShengMuArr.Length > 0 && !xsa.m_Quan_NoShengMuArr[0].Equals("")))
                {
                    for (int i = 0; i < i_mingNoXing.Length; i++)
                    {
                        if (smArr[i] == null)
                        {
                            continue;
                        }
                        for (int k = 0; k < smArr[i].Length; k++)
                        {
                            for (int o = 0; o < xsa.m_Quan_NoShengMuArr.Length; o++)
                            {
                                if (Base_tool.isStrEmpty(xsa.m_Quan_NoShengMuArr[o]) || Base_tool.isStrEmpty(smArr[i][k]))
                                {
                                    continue;
                                }
                                if (smArr[i][k].Equals(xsa.m_Quan_NoShengMuArr[o]))
                                {
                                    return flag;
                                }
                            }
                        }
                    }
                }
            }
            catch (System.Exception e)
            {
                Trace.w("QiMing_XingShi.IsXingShiQiMing()-return 7错误：" + e.Message);
            }
            try
            {
                // The name is rejected only when both characters have a listed initial; flag
                // marks a first-character match and is cleared after the two-character rules.
                if (xsa.m_ShuangZi_NoShengMuArr != null && (xsa.m_ShuangZi_NoShengMuArr.Length > 0 && !xsa.m_ShuangZi_NoShengMuArr[0].Equals("") && i_mingNoXing.Length == 2))
                {
                    flag = false;
                    // break leaves only the inner loop, but flag stays true once set. Example:
                    // with list "b,p", a name whose first initial is b and second initial is p is
                    // rejected, while a second initial of m passes.
                    for (int k = 0; k < xsa.m_ShuangZi_NoShengMuArr.Length; k++)
                    {
                        for (int o = 0; o < smArr[0].Length; o++)
                        {
                            if (Base_tool.isStrEmpty(smArr[0][o]) || Base_tool.isStrEmpty(xsa.m_ShuangZi_NoShengMuArr[k]))
                            {
                                continue;
                            }
                            if (smArr[0][o] == xsa.m_ShuangZi_NoShengMuArr[k])
                            {
                                flag = true;
                                break;
                            }
                        }
                    }
                    if (flag)
                    {
                        for (int k = 0; k < xsa.m_ShuangZi_NoShengMuArr.Length; k++)
                        {
                            for (int o = 0; o < smArr[1].Length; o++)
                            {
                                if (Base_tool.isStrEmpty(smArr[1][o]) || Base_tool.isStrEmpty(xsa.m_ShuangZi_NoShengMuArr[k]))
                                {
                                    continue;
                                }
                                if (smArr[1][o] == xsa.m_ShuangZi_NoShengMuArr[k])
                                {
                                    return false;
                                }
                            }
                        }
                    }
                }
            }
            catch (System.Exception e)
            {
                Trace.w("QiMing_XingShi.IsXingShiQiMing()-return 9错误：" + e.Message);
            }
            try
            {
                // Same two-step test for finals: rejected only when both characters have a final
                // in the list, not necessarily the same item. The == here compares string
                // contents.
                if (xsa.m_ShuanZi_NoYunMuArr != null && (xsa.m_ShuanZi_NoYunMuArr.Length > 0 && !xsa.m_ShuanZi_NoYunMuArr[0].Equals("") && i_mingNoXing.Length == 2))
                {
                    flag = false;
                    for (int k = 0; k < xsa.m_ShuanZi_NoYunMuArr.Length; k++)
                    {
                        for (int o = 0; o < ymArr[0].Length; o++)
                        {
                            if (Base_tool.isStrEmpty(ymArr[0][o]) || Base_tool.isStrEmpty(xsa.m_ShuanZi_NoYunMuArr[k]))
                            {
                                continue;
                            }
                            if (ymArr[0][o] == xsa.m_ShuanZi_NoYunMuArr[k])
                            {
                                flag = true;
                                break;
                            }
                        }
                    }
                    if (flag)
                    {
                        for (int k = 0; k < xsa.m_ShuanZi_NoYunMuArr.Length; k++)
                        {
                            for (int o = 0; o < ymArr[1].Length; o++)
                            {
                                if (Base_tool.isStrEmpty(ymArr[1][o]) || Base_tool.isStrEmpty(xsa.m_ShuanZi_NoYunMuArr[k]))
                                {
                                    continue;
                                }
                                if (ymArr[1][o] == xsa.m_ShuanZi_NoYunMuArr[k])
                                {
                                    return false;
                                }
                            }
                        }
                    }
                }
            }
            catch (System.Exception e)
            {
                Trace.w("QiMing_XingShi.IsXingShiQiMing()-return 10错误：" + e.Message);
            }
            try
            {
                // A list starting with -1 disables this rule. Example: with list "3", a name whose
                // two characters both read as tone 3 is rejected; if only one does, it passes.
                if (xsa.m_ShuanZi_NoShengDiaoArr != null && (xsa.m_ShuanZi_NoShengDiaoArr.Length > 0 && xsa.m_ShuanZi_NoShengDiaoArr[0] != -1 && i_mingNoXing.Length == 2))
                {
                    flag = false;
                    for (int k = 0; k < xsa.m_ShuanZi_NoShengDiaoArr.Length; k++)
                    {
                        for (int o = 0; o < sdArr[0].Length; o++)
                        {
                            if (sdArr[0][o] == xsa.m_ShuanZi_NoShengDiaoArr[k])
                            {
                                flag = true;
                                break;
                            }
                        }
                    }
                    if (flag)
                    {
                        for (int k = 0; k < xsa.m_ShuanZi_NoShengDiaoArr.Length; k++)
                        {
                            for (int o = 0; o < sdArr[1].Length; o++)
                            {
                                if (sdArr[1][o] == xsa.m_ShuanZi_NoShengDiaoArr[k])
                                {
                                    return false;
                                }
                            }
                        }
                    }
                }
            }
            catch (System.Exception e)
            {
                Trace.w("QiMing_XingShi.IsXingShiQiMing()-return 11错误：" + e.Message);
            }
            // From here on, flag is false again, so the remaining "return flag" statements reject
            // the name.
            flag = false;
            try
            {
                // Applies to one- and two-character names alike. If the first character's initials
                // are null, the loop throws, is logged, and the rule is skipped.
                if (xsa.m_ShouZi_NoShengMuArr != null && xsa.m_ShouZi_NoShengMuArr.Length > 0 && !xsa.m_ShouZi_NoShengMuArr[0].Equals(""))
                {
                    for (int k = 0; k < xsa.m_ShouZi_NoShengMuArr.Length; k++)
                    {
                        for (int o = 0; o < smArr[0].Length; o++)
                        {
                            if (smArr[0][o] == xsa.m_ShouZi_NoShengMuArr[k])
                            {
                                return flag;
                            }
                        }
                    }
                }
            }
            catch (System.Exception e)
            {
                Trace.w("QiMing_XingShi.IsXingShiQiMing()-return 12错误：" + e.Message);
            }
            try
            {
                

                // First-character tone rule: any tone of the first character in the list rejects
                // the name, and a list starting with -1 disables the rule.
                if (xsa.m_ShouZi_noShengDiaoArr != null && xsa.m_ShouZi_noShengDiaoArr.Length > 0 && xsa.m_ShouZi_noShengDiaoArr[0] != -1)
                {
                    for (int k = 0; k < xsa.m_ShouZi_noShengDiaoArr.Length; k++)
                    {
                        for (int o = 0; o < sdArr[0].Length; o++)
                        {
                            if (sdArr[0][o] == xsa.m_ShouZi_noShengDiaoArr[k])
                            {
                                return flag;
                            }
                        }
                    }
                }
            }
            catch (System.Exception e)
            {
                Trace.w("QiMing_XingShi.IsXingShiQiMing()-return 13错误：" + e.Message);
            }
            try
            {
                

                // Example: for a character c in the list and the name "AB", the word "cAB" is
                // looked up, and the name is rejected as soon as any such word exists.
                if (xsa.m_xiangSiZi != null &&  !xsa.m_xiangSiZi.Equals(""))
                {
                    foreach (char c in xsa.m_xiangSiZi)
                    {
                        if (Base_Ci.IsCiInDb(c + i_mingNoXing))
                        {
                            return flag;
                        }
                    }
                }
            }
            catch (System.Exception e)
            {
                Trace.w("QiMing_XingShi.IsXingShiQiMing()-return 14错误：" + e.Message);
            }
            // Reached when no rule rejected the name, including when rules were skipped because
            // they threw.
            flag = true;
            return flag;
        }

    }
}
