/*
 * Checks whether a one- to four-character string is a known word by looking it up in a word file
 * chosen by the initial of the first character's pinyin. The constructor stores the two folder
 * paths in static fields, and IsCiInDb reads them, so a Base_Ci must be built before the first
 * lookup.
 */
using System;
using System.Text;
using System.Diagnostics;
using System.Text.RegularExpressions;

namespace MELDAVEL
{
    class Base_Ci
    {
        /// <summary>
        /// Two-character words are looked up under c\2 and all other lengths under c\3. Until the
        /// constructor runs, both fields are null, and the lookup path is just the file name.
        /// </summary>
        static string m_ciL2XmlPath;
        static string m_ciL3XmlPath;
        public Base_Ci(string startUpPath)
        {
            Trace.i("Base_Ci.Base_Ci()-entry");
            m_ciL2XmlPath = startUpPath + "\\c\\2\\";
            m_ciL3XmlPath = startUpPath + "\\c\\3\\";

            Trace.i("Base_Ci.Base_Ci()-return");
        }
        /// <summary>
        /// 判断一个名字是否是词，如果是两字名，则i_char[0]与i_char[1]拼起来判断，采用base64判断
        /// </summary>
        public static bool IsCiInDb(string i_ci)
        {
            bool bRet = false;
            string pinyin=null;
            /*查询数据库需要拼音，这是因为添加词库的原则是按拼音添加。只要是判断词，必然涉及找到拼音*/
            string path = null;
            Trace.i("Base_Ci.IsCiInDb()-entry. i_ci=" + i_ci);
            if (Base_tool.isStrEmpty(i_ci) || i_ci.Length > 4)
            {
                Trace.w("Base_Ci.IsCiInDb()-return 参数错误！");
                return bRet;
            }
            pinyin = Base_Zi.GetPinYin(i_ci[0]);
            if (Base_tool.isStrEmpty(pinyin))
            {
                Trace.w("Base_Ci.IsCiInDb()-return 没有找到拼音");
                return bRet;
            }
            // Only the initial is kept, with two letters when the second is 'h'. For example,
            // "zhang" becomes "zh" and "li" becomes "l".
            if (pinyin.Length > 1 && pinyin[1] == 'h')
            {
                pinyin = ""+pinyin[0] + pinyin[1];
            }
            else
            {
                pinyin = ""+pinyin[0];
            }
            // Length 2 selects c\2, and lengths 1, 3 and 4 all use c\3.
            if (i_ci.Length == 2)
            {
                path = m_ciL2XmlPath + pinyin + ".gger";
            }
            else
            {
                path = m_ciL3XmlPath + pinyin + ".gger";
            }
            
            // A missing or unreadable file is logged, and the result stays false.
            try
            {
                Trace.i("Base_Ci.IsCiInDb()-filePath=" + path);
                string result = Base_tool.GetFileTxt(path, Encoding.UTF8);
                // Entries are stored as base64 followed by ';', with line breaks between them. The
                // query is matched as a whole entry, between ';' or the file's start and ';', so it
                // does not hit the tail of a longer word.
                i_ci = ";" + Base_Encrypt.Encrypt_base64(i_ci) + ";";
                if ((";" + Regex.Replace(result, @"\s", "")).Contains(i_ci))
                {
                    Trace.i("Base_Ci.IsCiInDb()-是词");
                    bRet = true;
                }
            }
            catch (Exception e)
            {
                Trace.e("Base_Ci.IsCiInDb()-错误:" + e.Message);
            }
            Trace.i("Base_Ci.IsCiInDb()-return bRet=" + bRet);
            return bRet;
        }
    }
}
