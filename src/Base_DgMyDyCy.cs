/*
 * Looks up quotations and allusions that contain the characters of a given name, and returns them
 * as a list of strings. An instance must be constructed first: the constructor sets the static
 * data-file paths and loads a text whose characters are forbidden in results. GetDgMyDyCy splits a
 * request string into entries and picks a data file from each entry's final digit. It then calls
 * getDgMyDyCyById, which reads one XML element and uses getDgMyDyCySubString to cut out the
 * sentence around the name characters. Errors are logged through Trace and swallowed, so a failed
 * entry is simply missing from the list.
 */
using System;
using System.Collections;
using System.Xml;

namespace MELDAVEL
{
/// <summary>
/// 电咕名言典故查询类
/// </summary>
public class Base_DgMyDyCy{
        /// <summary>
        /// Static and shared by every instance. Each constructor call overwrites these paths, and
        /// the static lookups read them, so a constructor must have run before GetDgMyDyCy is used.
        /// </summary>
        public static string m_cydyXmlPath;
        public static string m_mingyanXmlPath ;
        public static string m_diangu_chunqiuzhanguoXmlPath ;
		public static string m_diangu_weijingnanbeichaoXmlPath ;
		public static string m_diangu_tangshisongciXmlPath ;
		public static string m_diangu_yuanquXmlPath ;
		/// <summary>
		/// 忌讳的内容
		/// </summary>
		private static string m_diangu_badZi;
		private static string m_diangu_badZiPath;
    /// <summary>
    /// Every path is startUpPath plus a "\d\" subfolder joined with backslashes. The
    /// forbidden-character text is read once here and reused by every lookup.
    /// </summary>
    public Base_DgMyDyCy(string startUpPath){
			Trace.i("Base_DgMyDyCy.Base_DgMyDyCy()-entry");
			Base_DgMyDyCy.m_cydyXmlPath = startUpPath + "\\d\\1cydy.gger";
			Base_DgMyDyCy.m_mingyanXmlPath = startUpPath + "\\d\\5.gger";
			Base_DgMyDyCy.m_diangu_chunqiuzhanguoXmlPath = startUpPath + "\\d\\9.gger";
			Base_DgMyDyCy.m_diangu_weijingnanbeichaoXmlPath = startUpPath + "\\d\\8.gger";
			Base_DgMyDyCy.m_diangu_tangshisongciXmlPath = startUpPath + "\\d\\7.gger";
			Base_DgMyDyCy.m_diangu_yuanquXmlPath = startUpPath + "\\d\\6.gger";
			Base_DgMyDyCy.m_diangu_badZiPath = startUpPath+"\\d\\badzi.gger";
			// The whole file is read into one string, and getDgMyDyCyById treats each character of
			// it as forbidden, including any whitespace or line-break characters the file holds.
			Base_DgMyDyCy.m_diangu_badZi = Base_tool.GetFileTxt(Base_DgMyDyCy.m_diangu_badZiPath,System.Text.Encoding.Default);
			Trace.i("Base_DgMyDyCy.Base_DgMyDyCy()-return");
		}

        /// <summary>
        /// 得到含有单名或双名字的一句诗
        /// </summary>
        /// <param name="wzmy"></param>
        /// <param name="startIdx"></param>
        /// <param name="endIdx"></param>
    private static string getDgMyDyCySubString(string wzmy,int startIdx,int endIdx){
			// Both bounds start at the match. When endIdx is -1 (single-character name) the
			// forward scan starts on the matched character; otherwise it starts on the second
			// matched character, so the cut covers both.
			int startSearchIdx = startIdx;
			int endSearchIdx = startIdx;
			string sRet = null;
			if ( endIdx != -1 )
			{
				endSearchIdx = endIdx;
			}
			/// From startSearchIdx phase one
			try {
            // Walks left to the nearest sentence-closing mark (full stop, closing quote, semicolon
            // or question mark, in full-width and ASCII forms) and starts just after it. Index 0
            // is never tested, so with no mark the sentence starts at the beginning. Example:
            // "甲。乙丙；丁" with match at 3 stops at the '。' at index 1, giving start 2.
            while (startSearchIdx > 0)
            {
                if (wzmy[startSearchIdx] == '。' || wzmy[startSearchIdx] == '\u201d' || wzmy[startSearchIdx] == '。' || wzmy[startSearchIdx] == '.' || wzmy[startSearchIdx] == '；' || wzmy[startSearchIdx] == ';' || wzmy[startSearchIdx] == '？' || wzmy[startSearchIdx] == '?'|| wzmy[startSearchIdx] == '’')
                {
                    startSearchIdx++;
                    break;
                }
                startSearchIdx--;
            }
			} catch ( System.Exception e1 ){
				Trace.e("Base_DgMyDyCy.getDgMyDyCySubString()-1错误！"+e1.Message);
			}
			
			/// From startSearchIdx phase two,send endSearchIdx to substring path
			try {
            // Walks right to the first full stop, semicolon or question mark and includes it;
            // closing quotes do not end the sentence here. With no mark the end is Length.
            // Continuing the example, the '；' at index 4 gives end 5, so Substring(2, 3) is "乙丙；".
            while (endSearchIdx < wzmy.Length)
            {
                if (wzmy[endSearchIdx] == '。' || wzmy[endSearchIdx] == '.' || wzmy[endSearchIdx] == '；' || wzmy[endSearchIdx] == ';' || wzmy[endSearchIdx] == '？' || wzmy[endSearchIdx] == '?')
                {
                    endSearchIdx++;
                    break;
                }
                endSearchIdx++;
            }
            sRet = wzmy.Substring(startSearchIdx, endSearchIdx - startSearchIdx);
            // Line breaks inside the sentence become spaces, and leading whitespace is dropped. If
            // this block throws, sRet stays null and null is returned.
            sRet = sRet.Replace("\r\n", " ").TrimStart();
			} catch ( System.Exception e2 ){
				Trace.e("Base_DgMyDyCy.getDgMyDyCySubString()-2错误！"+e2.Message);
			}
            return sRet;
        }
        /// <summary>
        /// 获取典故名言等内容
        /// </summary>
        /// <param name="xmlFilePath">典故名言的文件</param>
        /// <param name="idx">索引</param>
        /// <param name="mingNoXing">单明或双名字或单名加姓</param>
        /// <returns></returns>
        private static string getDgMyDyCyById(string xmlFilePath,int idx,string mingNoXing)
        {
            // Returns null when the node is missing, the load fails, or no sentence was found.
            // Returns an empty string when a forbidden character removed the result. The XML file
            // is loaded again on every call.
            string sRet = null;
			Trace.i("Base_DgMyDyCy.getDgMyDyCyById()-entry idx="+idx+"; xmlFilePath="+xmlFilePath);
			
			if ( Base_tool.isStrEmpty(xmlFilePath) || Base_tool.isStrEmpty(mingNoXing) )
			{
				Trace.w("Base_DgMyDyCy.getDgMyDyCyById()-return 警告：输入参数有误");
			}
			XmlTextReader xr = null;
			try
            {
                XmlDocument xd = new XmlDocument();
                xr = new XmlTextReader(xmlFilePath);
                // With no resolver, the reader does not fetch external resources such as a
                // referenced DTD.
                xr.XmlResolver = null;
                xd.Load(xr);
                // The element is named "z" followed by the index; for example, idx 42 selects
                // /d/z42 under root element d.
                string sNode = "/d/z"+idx.ToString();
                XmlNode node = xd.SelectSingleNode(sNode);
				Trace.i("Base_DgMyDyCy.getDgMyDyCyById()-nodeStr="+sNode);
                if (node != null)
                {
                    XmlElement xe = (XmlElement)node;
					Trace.i("Base_DgMyDyCy.getDgMyDyCyById()-node!=null");
                    string wzmy = xe.GetAttribute("a");
					// This is plain string equality, so the phrase file is recognised only when it
					// is passed with exactly the stored m_cydyXmlPath. Only that file's attribute
					// a is decoded.
					if ( m_cydyXmlPath.Equals(xmlFilePath) ){
						wzmy = Base_Encrypt.Decrypt_base64(wzmy);
					}
					Trace.i("Base_DgMyDyCy.getDgMyDyCyById()-wenZhang="+wzmy);
                    string ceng_chu_yu = xe.GetAttribute("b");
                    if (!Base_tool.isStrEmpty(ceng_chu_yu))
                    {
                        ceng_chu_yu = Base_Encrypt.Decrypt_base64(ceng_chu_yu);
                    }
                    string author = xe.GetAttribute("c");
                    if (!Base_tool.isStrEmpty(author))
                    {
                        author = Base_Encrypt.Decrypt_base64(author);
                    }
                    string authorCateory = xe.GetAttribute("d");
                    if (!Base_tool.isStrEmpty(authorCateory))
                    {
                        authorCateory = Base_Encrypt.Decrypt_base64(authorCateory);
                    }

					// For the phrase file the whole text is kept without searching for the name.
					if ( m_cydyXmlPath.Equals(xmlFilePath) )
					{
						Trace.i("Base_DgMyDyCy.getDgMyDyCyById()-成语短语");
					}
					else 
					{
						if ( Base_tool.isStrEmpty(wzmy) )
						{
							Trace.e("Base_DgMyDyCy.getDgMyDyCyById()-错误：获取文章有问题");
						}
						else
						{
							// A one-character name keeps the sentence around the character's first
							// occurrence, or becomes empty when the character is absent. A name of
							// any other length than one or two keeps the full text unchanged.
							int idxFind = 0;
			            /// getSubStr
			            if (mingNoXing.Length == 1)
			            {
							Trace.i("Base_DgMyDyCy.getDgMyDyCyById()-单字名");
							try {
			                idxFind = wzmy.IndexOf(mingNoXing[0]);
							if ( idxFind != -1 )
							{
								wzmy = getDgMyDyCySubString(wzmy,idxFind,-1);
							}
							else {
								wzmy = "";
							}
							} catch ( System.Exception e1 ){
								Trace.e("Base_DgMyDyCy.getDgMyDyCyById()-1错误！"+e1.Message);
							}
			            }
			            else if (mingNoXing.Length == 2)
			            {
							Trace.i("Base_DgMyDyCy.getDgMyDyCyById()-双字名");
							try {
			                string sTmp = wzmy;
			               
			                // A two-character name needs the first character followed by the
			                // second within the next 8 positions. On a miss, everything up to and
			                // including the current first-character hit is cut off and the search
			                // repeats. Because sTmp shrinks each round, a later sentence cut
			                // cannot reach text before the previous hit.
			                idxFind = sTmp.IndexOf(mingNoXing[0]);
			                wzmy = "";
			                while (idxFind != -1)
			                {
			                    int i = 0;
			                    // i counts the positions checked, so the second character must lie
			                    // at most idxFind + 8.
			                    for (int j = idxFind + 1; j < sTmp.Length&& i < 8; j++)
			                    {
			                        i++;
			                        if (sTmp[j] == mingNoXing[1])
			                        {
			                            wzmy = getDgMyDyCySubString(sTmp, idxFind, j);
			                            break;
			                        }
			                    }
			                    if (!wzmy.Equals(""))
			                    {
			                        break;
			                    }
			                    // If the remaining text is empty, the loop stops with wzmy "",
			                    // which yields no result.
			                    sTmp = sTmp.Substring(idxFind + 1);
			                    if (Base_tool.isStrEmpty(sTmp))
			                    {
			                        break;
			                    }
			                    idxFind = sTmp.IndexOf(mingNoXing[0]);
			                }
			                Trace.i("Base_DgMyDyCy.getDgMyDyCyById()-修正之后的wenZhang=" + wzmy);
							} catch ( System.Exception e2 ){
								Trace.e("Base_DgMyDyCy.getDgMyDyCyById()-错误e2"+e2.Message);
							}
			            }
						}
					}
					// The output is the sentence, then "--出自《source》" and " 作者author" when those
					// decoded attributes are present and are not "0".
					if ( !Base_tool.isStrEmpty(wzmy) )
					{
						sRet = wzmy;
						if (!Base_tool.isStrEmpty(ceng_chu_yu) && !ceng_chu_yu.Equals("0"))
						{
							sRet += "--出自《" + ceng_chu_yu + "》";
						}
						if (!Base_tool.isStrEmpty(author) && !author.Equals("0"))
						{
							sRet += " 作者" + author; ;
						}
					}
					else
					{
						Trace.w("Base_DgMyDyCy.getDgMyDyCyById()-警告：此次没有找到");
					}
                }

                Trace.i("Base_DgMyDyCy.getDgMyDyCyById()-find over");
            }
            catch (System.Exception e)
            {
                Trace.e("Base_DgMyDyCy.getDgMyDyCyById()-错误："+e.Message);
            }
            finally
            {
                if (xr != null)
                {
                    xr.Close();
                }
            }
			// If any character of the forbidden text occurs in the result, the result becomes "",
			// which GetDgMyDyCy treats as no result. This filter applies to every file, the phrase
			// file included.
			if (!Base_tool.isStrEmpty(m_diangu_badZi) && !Base_tool.isStrEmpty(sRet))
			{
				foreach ( char c in m_diangu_badZi ){
					if ( sRet.IndexOf(c) != -1 )
					{
						Trace.w("Base_DgMyDyCy.getDgMyDyCyById()-警告：含有不吉利内容："+sRet);
						sRet = "";
						break;
					}
				}
			}
			Trace.i("Base_DgMyDyCy.getDgMyDyCyById()-return sRet="+sRet);
            return sRet;
        }
        /// <summary>
        /// 得到典故名言等抽象函数
        /// </summary>
        /// <param name="i_dgmydycy"></param>
        /// <param name="mingNoXing"></param>
        /// <returns></returns>
        public static ArrayList GetDgMyDyCy(string i_dgmydycy, string mingNoXing)
        {
			// Returns null for an empty request; otherwise returns a list, possibly empty. Each
			// ';'-separated entry is an index followed by one type digit; for example, "129;37"
			// asks for index 12 of type '9' and index 3 of type '7'.
			ArrayList ret = null;
			int countChunQiu_ZhanGuo = 0;
			int countWeiJin_NanBeiChao = 0;
			int countTangShiSongCi = 0;
			int countMingYan = 0;
			int countCyDy = 0;

			Trace.i("Base_DgMyDyCy.GetDgMyDyCy()-entry i_dgmydycy="+i_dgmydycy);
			if ( Base_tool.isStrEmpty(i_dgmydycy) )
			{
				Trace.w("Base_DgMyDyCy.GetDgMyDyCy()-return 警告：输入参数有误");
				return ret;
			}
			try {
            ret = new ArrayList();
            string[] ss = i_dgmydycy.Split(';');
			bool isLimitCount = false;
			// Empty entries, such as the one after a trailing ';', count toward the 20. Above that
			// count, caps apply: types 9, 8 and 7 get at most 3 lookups each, because the check is
			// >2 before the increment. Types 5 and 1 get at most 6 lookups each. The caps count
			// lookups attempted, not results kept.
			if ( ss.Length > 20 )
			{
				isLimitCount = true;
			}

            foreach (string s in ss)
            {
				if ( Base_tool.isStrEmpty(s) )
				{
					Trace.w("Base_DgMyDyCy.GetDgMyDyCy()-警告：出现空值");
					continue;
				}
				Trace.i("Base_DgMyDyCy.GetDgMyDyCy()-s="+s);
                char type = s[s.Length - 1];
				Trace.i("Base_DgMyDyCy.GetDgMyDyCy()-type="+type);
                string indexStr = s.Substring(0, s.Length - 1);
                // An entry whose index part is not numeric, or a one-character entry, throws here.
                // The exception leaves the loop, so later entries are skipped and the list built
                // so far is returned.
                int idx = Convert.ToInt32(indexStr);
                string sTmp = null;
				Trace.i("Base_DgMyDyCy.GetDgMyDyCy()-indexStr="+indexStr);
                switch (type)
                {
                    case '9':
						if ( isLimitCount ){
							if ( countChunQiu_ZhanGuo > 2 )
							{
								// Inside the foreach, continue skips straight to the next entry
								// without adding anything.
								continue;
							}
							countChunQiu_ZhanGuo++;
						}
			            sTmp = getDgMyDyCyById(m_diangu_chunqiuzhanguoXmlPath, idx, mingNoXing);
                        break;
                    case '8':

						if ( isLimitCount ){
							if ( countWeiJin_NanBeiChao > 2 )
							{
								continue;
							}
							countWeiJin_NanBeiChao++;
						}
			            sTmp = getDgMyDyCyById(m_diangu_weijingnanbeichaoXmlPath, idx, mingNoXing);
                        break;
                    case '7':

						if ( isLimitCount ){
							if ( countTangShiSongCi > 2 )
							{
								continue;
							}
							countTangShiSongCi++;
						}
			            sTmp = getDgMyDyCyById(m_diangu_tangshisongciXmlPath, idx, mingNoXing);
                        break;
                    // Type '6' and any unlisted type perform no lookup and add nothing.
                    case '6':
                        break;
                    case '5':
						if ( isLimitCount ){
							if ( countMingYan > 5 )
							{
								continue;
							}
							countMingYan++;
						}
			            sTmp = getDgMyDyCyById(m_mingyanXmlPath, idx, mingNoXing);
                        break;
                    case '1':

						if ( isLimitCount ){
							if ( countCyDy > 5 )
							{
								continue;
							}
							countCyDy++;
						}
			            sTmp = getDgMyDyCyById(m_cydyXmlPath, idx, mingNoXing);
                        break;
                    default:
                        break;
                }
                if (!Base_tool.isStrEmpty(sTmp))
                {
                    ret.Add(sTmp);
                }
            }
			} catch ( System.Exception e ){
				Trace.e("Base_DgMyDyCy.GetDgMyDyCy()-错误："+e.Message);
			}
			Trace.i("Base_DgMyDyCy.GetDgMyDyCy()-return ret="+ret);
            return ret;
        }

}//end of class Base_DgMyDyCy
}//end of namespace
