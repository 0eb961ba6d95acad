/*
 * Looks up a name in an XML file and returns the decrypted value stored for it. The constructor
 * must run first, because it sets the shared static path that the static lookup reads; without it,
 * the lookup fails, logs the error and returns null.
 */
using System;
using System.Xml;

namespace MELDAVEL
{
    class pingGu_BuLiangXieYin
    {
        /// <summary>
        /// 字库文件全路径
        /// </summary>
        static string m_blxyXmlPath;
        /// <summary>
        /// 构造函数
        /// </summary>
        public pingGu_BuLiangXieYin(string startUpPath)
        {
            Trace.i("pingGu_BuLiangXieYin.pingGu_BuLiangXieYin()-entry");
            // The path is the startup folder joined by a backslash to a fixed file name, and each
            // new instance overwrites the one static path.
            m_blxyXmlPath = startUpPath + "\\bl.gger";
            Trace.i("pingGu_BuLiangXieYin.pingGu_BuLiangXieYin()-return");
        }

        public static string IsBuLiangXieYinInDb(string i_xingMin)
        {
            string sRet = null;
            XmlDocument xmlDoc = null;
            XmlTextReader t_xmlTextReader = null;
            Trace.i("pingGu_BuLiangXieYin.IsBuLiangXieYinInDb()-entry"
                + " i_xingMin" + i_xingMin);
            try
            {
                //载入XML
                xmlDoc = new XmlDocument();
                t_xmlTextReader = new XmlTextReader(m_blxyXmlPath);
                t_xmlTextReader.XmlResolver = null;
                xmlDoc.Load(t_xmlTextReader);

                //读节点
                System.Xml.XmlNode root = xmlDoc.SelectSingleNode("/xieyin");
                System.Xml.XmlNode nd = null;
                if (root != null)
                {
                    foreach (System.Xml.XmlNode child in root.ChildNodes)
                    {
                        // Only the first element child of the root whose tag equals the given name
                        // matches, compared case-sensitively.
                        if (child.NodeType == XmlNodeType.Element && child.Name == i_xingMin)
                        {
                            nd = child;
                            break;
                        }
                    }
                }
                if (nd != null)
                {
                    XmlElement el = (XmlElement)nd;
                    // A missing attribute yields an empty string rather than null.
                    sRet = el.GetAttribute("xieyin");
                }
            }
            catch (Exception e)
            {
                Trace.e("pingGu_BuLiangXieYin.IsBuLiangXieYinInDb()-错误：" + e.Message);
            }
            finally
            {
                //关闭打开的XML句柄
                if (t_xmlTextReader != null) t_xmlTextReader.Close();
            }

            //解密
            if (!Base_tool.isStrEmpty(sRet))
            {
                // A missing root, no match or a load error arrives here as null and is returned as
                // it is.
                sRet = Base_Encrypt.Decrypt_base64(sRet);
            }

            Trace.i("pingGu_BuLiangXieYin.IsBuLiangXieYinInDb()-return sRet" + sRet);

            return sRet;
        }
    }
}
