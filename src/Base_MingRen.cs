/*
 * Looks up a combined name string in an XML file and returns the decoded text stored on the
 * matching element. Constructing a Base_MingRen sets the static file path that the static
 * IsRenMinInDb then reads, so an instance must be created before the first lookup. The file is
 * loaded again on every call.
 */
using System;
using System.Xml;

namespace MELDAVEL
{
    class Base_MingRen
    {

        /// <summary>
        /// Static, so a path set by any instance is shared by every later IsRenMinInDb call. It
        /// stays null until the constructor runs.
        /// </summary>
        private static string m_mrXmlPath;

        public Base_MingRen(string startUpPath)
        {
            Trace.i("Base_MingRen.Base_MingRen()-entry");
            m_mrXmlPath = startUpPath + "\\mr.gger";
            Trace.i("Base_MingRen.Base_MingRen()-return");
        }

        /// <summary>
        /// Returns null for empty input, for a missing entry, or for any exception, which is logged
        /// instead of thrown. A caller can therefore tell "not found" (null) apart from "found with
        /// no text" (empty string).
        /// </summary>
        public static string IsRenMinInDb(string i_xing,string i_ming)
        {
            string sRet=null;
            string xingMing = i_xing + i_ming;
            Trace.i("Base_MingRen.IsRenMinInDb()-entry. xingMing=" + xingMing);

            if (Base_tool.isStrEmpty(i_xing) || Base_tool.isStrEmpty(i_ming))
            {
                Trace.e("Base_MingRen.IsRenMinInDb()-return. 输入参数错误");
                return sRet;
            }
            else
            {
                XmlTextReader xReader = null;
                try
                {
                    Trace.i("Base_MingRen.IsRenMinInDb()-m_mrXmlPath=" + m_mrXmlPath);
                    XmlDocument xDocument = new XmlDocument();
                    xReader = new XmlTextReader(m_mrXmlPath);
                    xReader.XmlResolver = null;
                    xDocument.Load(xReader);
                    XmlNode mrNode = xDocument.SelectSingleNode("/mr");
                    // The indexer picks the first child of /mr whose element name equals i_xing +
                    // i_ming. For inputs "A" and "B", it looks for an element named "AB".
                    XmlNode root = (mrNode != null) ? mrNode[xingMing] : null;
                    if (root != null)
                    {
                        XmlElement xElement = (XmlElement)root;
                        string remark = xElement.GetAttribute("remark");
                        string intro = xElement.GetAttribute("intro");
                        // From here the result is non-null: remark text first, then intro, each
                        // passed through Base_Encrypt.Decrypt_base64 only when present.
                        sRet = "";
                        if (!Base_tool.isStrEmpty(remark))
                        {
                            remark = Base_Encrypt.Decrypt_base64(remark);
                            sRet += remark;
                        }
                        if (!Base_tool.isStrEmpty(intro))
                        {
                            intro = Base_Encrypt.Decrypt_base64(intro);
                            sRet += intro;
                        }
                        Trace.i("Base_MingRen.IsRenMinInDb()-sRet=" + sRet);
                    }
                }
                catch (Exception er)
                {
                    Trace.e("Base_MingRen.IsRenMinInDb()-错误：" + er.Message);
                }
                finally
                {
                    // The reader is closed whether or not the lookup succeeded.
                    if (xReader != null)
                    {
                        xReader.Close();
                    }
                }

                Trace.i("Base_MingRen.IsRenMinInDb()-return");
                return sRet;
            }
        }
    }
}
