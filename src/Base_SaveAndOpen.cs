/*
 * Saves the generated name list to a text file and opens it. initData sets the path prefix.
 * SaveTxtFormat builds a timestamped file name from that prefix and the surname and gender
 * settings in Base_common.param. It then writes a space-padded table of the entries in
 * pq_xingMingAttrArrList, followed by a detail section per entry. Finally it closes the file and
 * passes it to Open. getEmptyStr supplies the padding that lines each value up under its heading.
 */
using System;
using System.Text;
using System.IO;
using System.Diagnostics;
using System.Globalization;

namespace MELDAVEL
{
    class Base_SaveAndOpen
    {
        /// <summary>
        /// Null until initData runs; in that case the file name starts with the timestamp and is
        /// relative. The folder is not created here, so if it is missing, the FileStream
        /// constructor in SaveTxtFormat throws to the caller.
        /// </summary>
        public static string m_savePath;
        /// <summary>
        /// Four spaces are appended to every heading, so each column is at least that much wider
        /// than its heading text.
        /// </summary>
        private static string split = "    ";
        public static void initData(string currentDirectory)
        {
            Trace.i("Base_SaveAndOpen.initData()-entry");
            m_savePath = Path.Combine(currentDirectory, "客户存储", "nordenix_");
            Trace.i("Base_SaveAndOpen.initData()-return");
        }
        /// <summary>
        /// Pads useString to totalBytesLength, measuring width in Encoding.Default bytes. With a
        /// code page where a Chinese character takes two bytes, the heading "姓名" plus four spaces
        /// is 8 bytes and a two-character name is 4, so 4 spaces are added. A value as long as the
        /// column or longer gets no padding and is not cut.
        /// </summary>
        private static string getEmptyStr(int totalBytesLength, string useString)
        {
            string emptyString = "";
            int needAdd = totalBytesLength - Encoding.Default.GetBytes(useString).Length;
            for (int i = 0; i < needAdd; i++)
            {
                emptyString += ' ';
            }
            return emptyString;
        }
        public static void SaveTxtFormat()
        {
            int i = 0;
            // The timestamp uses the invariant culture, so its calendar and digits do not follow
            // the user's settings. If neither surname is set, the name has no .txt ending; if both
            // are set, both gender-and-surname parts are appended.
            string fileName = m_savePath + DateTime.Now.ToString("yyyyMMdd_HHmmss",CultureInfo.InvariantCulture.DateTimeFormat);
            if (!Base_tool.isStrEmpty(Base_common.param.q_xingshi))
            {
                if (Base_common.param.q_isNv)
                {
                    fileName += "女";
                }
                else
                {
                    fileName += "男";
                }
                fileName += Base_common.param.q_xingshi + "氏起名.txt";
            }
            if (!Base_tool.isStrEmpty(Base_common.param.p_xingshi))
            {
                if (Base_common.param.p_isNv)
                {
                    fileName += "女";
                }
                else
                {
                    fileName += "男";
                }
                fileName += Base_common.param.p_xingshi + "氏起名.txt";
            }
            // FileMode.Create overwrites an existing file of the same name, such as a second save
            // within the same second with the same settings.
            FileStream fs = new FileStream(fileName, FileMode.Create);
            StreamWriter sw = new StreamWriter(fs, Encoding.GetEncoding("GB2312"));
            try
            {

                string[] title_str = { "姓名" +split, "评分" +split, "性别" +split, "使用频率" +split, "语言学评价" +split, "符合八字" +split, "拼音" +split };
                int[] title_len = new int[title_str.Length];
                // The heading widths measured here are reused as the column widths for every row.
                for (i = 0; i < title_len.Length; i++)
                {
                    title_len[i] = Encoding.Default.GetBytes(title_str[i]).Length;
                    sw.Write(title_str[i]);
                }
                sw.WriteLine();

                for (int index = 0; index < Base_common.param.pq_xingMingAttrArrList.Count; index++)
                {
                    Base_param_OneXingMingAttr oneXingMingAttr = (Base_param_OneXingMingAttr)Base_common.param.pq_xingMingAttrArrList[index];
                    // i walks the columns in heading order, and each value is written and then
                    // padded to that column's width.
                    i = 0;
                    string str = oneXingMingAttr.xing + oneXingMingAttr.ming;
                    sw.Write(str);
                    sw.Write(getEmptyStr(title_len[i], str));
                    i++;
                    sw.Write(oneXingMingAttr.nameOrderpriority);
                    sw.Write(getEmptyStr(title_len[i], oneXingMingAttr.nameOrderpriority.ToString()));
                    i++;
                    string ss=null;
                    if (oneXingMingAttr.xingBie == NAN_NV_TYPE.NAN_TYPE)
                    {
                        ss = "男";
                    }
                    else if (oneXingMingAttr.xingBie == NAN_NV_TYPE.NV_TYPE)
                    {
                        ss = "女";
                    }
                    else
                    {
                        ss = "中性";
                    }
                    sw.Write(ss);
                    sw.Write(getEmptyStr(title_len[i], ss));
                    i++;

                    sw.Write(oneXingMingAttr.netCountLevel);
                    sw.Write(getEmptyStr(title_len[i], oneXingMingAttr.netCountLevel));
                    i++;
                    sw.Write(oneXingMingAttr.yyx.yyxValueLevel);
                    sw.Write(getEmptyStr(title_len[i], oneXingMingAttr.yyx.yyxValueLevel));
                    i++;

                    // A backslash fills the 符合八字 column when the entry has no 八字 data.
                    string query = "\\";
                    if (oneXingMingAttr.oneXingMingBaZi != null)
                    {
                        query = Base_tool.GetYesOrNo(oneXingMingAttr.oneXingMingBaZi.m_isBaZiQiMing);
                        sw.Write(query);
                        sw.Write(getEmptyStr(title_len[i], query));
                        i++;
                    }
                    else
                    {
                        sw.Write(query);
                        sw.Write(getEmptyStr(title_len[i], query));
                        i++;
                    }
                    // Pinyin is the last column and is written without padding; a second pinyin is
                    // joined with a space when present.
                    string pinyin = oneXingMingAttr.yyx.pinyin1;
                    if (!Base_tool.isStrEmpty(oneXingMingAttr.yyx.pinyin2))
                    {
                        pinyin += " " + oneXingMingAttr.yyx.pinyin2;
                    }
                    sw.Write(pinyin);
                    sw.WriteLine();
                }
                // A second pass over the same list writes a detail section per name: a dashed
                // separator, the name, the language evaluation and, only when non-empty, the
                // history text.
                for (int index = 0; index < Base_common.param.pq_xingMingAttrArrList.Count; index++)
                {
                    Base_param_OneXingMingAttr oneXingMingAttr = (Base_param_OneXingMingAttr)Base_common.param.pq_xingMingAttrArrList[index];
                    sw.WriteLine( "\r\n--------");
                    string str = oneXingMingAttr.xing + oneXingMingAttr.ming;
                    sw.WriteLine(str);
                    sw.WriteLine("名字语言学评价：");
                    sw.WriteLine(Base_common.GetXingMingCommonInfo(oneXingMingAttr));

                    string historyStr = Base_common.GetXingMingHistoryOrDianGu(oneXingMingAttr);
                    if (!Base_tool.isStrEmpty(historyStr))
                    {
                        sw.WriteLine("名言典故及名字历史：");
                        sw.WriteLine(historyStr);
                    }
                }
                // A fixed closing block describing the program follows the last entry.
                sw.WriteLine("《起名测名参考软件V3.1》是一款免费起名软件，主要考虑名字语言学（音形义）*八字*重名率*五格，参考“流行起名方法”及“姓氏起名方法”设计的一款软件。\r\n" +
"特色包括：\r\n"+
"1) 严格根据名字语言学及重名率评分。\r\n" +
"2) 根据正宗子平八字分析八字。\r\n" +
"3) 得到名字的历史及名言典故。\r\n" +
"4) 可以让用户指定起名用字和字位置，指定拼音及起名方法。\r\n" +
"5) 强大的语义识别能力，可以辨别男女及自动学习。\r\n" +
"6) 免安装绿色，解压后即可使用，无毒无插件。\r\n" +
"7) 根据流行起名的要求，请用户确保保持本软件为最新版本，现在版本为v3.1, 2012年8月10日发布");
                sw.WriteLine("官方下载网址：　http://namesoft.example/soft_show.asp?id=17");
                sw.WriteLine("官网网址： http://namesoft.example");
            }
            finally
            {
                // The writer is closed before Process.Start, and also when a row fails to write,
                // so the buffered text is flushed and the file is released before another program
                // opens it or the next save writes it.
                sw.Close();
                fs.Close();
            }
            // Open is reached only when writing finished without an exception, because an
            // exception leaves the method after the finally block.
            Open(fileName);
        }
        /// <summary>
        /// 用桌面默认程序打开文件。Mono 在 Linux 上的 Process.Start(文件) 不会转给 xdg-open，
        /// 所以在那里直接交给 xdg-open。
        /// </summary>
        public static void Open(string fileName)
        {
            Trace.i("Base_SaveAndOpen.Open()-entry.fileName=" + fileName);
            if (Environment.OSVersion.Platform == PlatformID.Unix)
            {
                // The path is wrapped in quotes so that a folder or file name containing spaces
                // reaches xdg-open as one argument.
                Process.Start("xdg-open", "\"" + fileName + "\"");
            }
            else
            {
                Process.Start(fileName);
            }
        }
    }
}
