/*
 * Estimates how common a name is on the web and maps that count to a score. GetNetCount asks
 * Baidu, then Sogou, then Google through GetHtml. Each engine method scans the result page for a
 * start and end marker and reads the digits between them. GetLevelByNetCount turns the count into
 * a score and a level label. Constructing a Base_Net runs getNetStatus once and caches the result
 * in a static field that isNetOK returns. linkLabelLinkClickedAction opens a URL with the program
 * registered for http links.
 */
using System;
using System.Text;
using System.IO;
using System.Diagnostics;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using System.Net; 

namespace MELDAVEL
{
    class Base_Net
    {
        /// <summary>
        /// Only the constructor writes this field, so it stays false until a Base_Net is created
        /// and keeps that first result afterwards.
        /// </summary>
        static bool isNetStatusOK;

        public Base_Net()
        {
            Trace.i("Base_Net.Base_Net()-entry");
            isNetStatusOK = getNetStatus();
            Trace.i("Base_Net.Base_Net()-return isNetStatusOK:" + isNetStatusOK);
        }
        /// <summary>
        /// The connection-flags out value is ignored by getNetStatus; only the boolean result is
        /// used.
        /// </summary>
        [DllImport("wininet.dll")]
        private extern static bool InternetGetConnectedState(out int connectionDescription, int reservedValue); 

        /// <summary>
        /// Reads the default command registered under HKEY_CLASSES_ROOT for http links, drops its
        /// last five characters, and starts that program with the URL as its argument. If the key
        /// is missing, OpenSubKey returns null and the following call throws. That failure, like
        /// any other, is logged and swallowed.
        /// </summary>
        public static void linkLabelLinkClickedAction(string i_url)
        {
            Trace.i("Base_Net.linkLabelLinkClickedAction()-entry.i_url=" + i_url);
            try
            {
                RegistryKey regista = Registry.ClassesRoot.OpenSubKey(@"http\shell\open\command\");
                string regvalue = regista.GetValue("").ToString();       
                Process.Start(regvalue.Substring(0, regvalue.Length - 5), i_url);
            }
            catch (Exception ex)
            {
                Trace.e("Base_Net.linkLabelLinkClickedAction()-打开网站失败" + ex.Message);
            }
            Trace.i("Base_Net.linkLabelLinkClickedAction()-return");
        }
        /// <summary>
        /// Tries the engines in order and returns at the first one that reports a count above zero.
        /// The returned flag is set only when the Baidu page was downloaded. o_totalCount holds
        /// whatever the last engine tried reported, so a Google count can come back together with
        /// false. A null name throws at Trim inside the first engine call and ends in the catch
        /// below, giving false and 0.
        /// </summary>
        public static bool GetNetCount(string i_name, out int o_totalCount)
        {
            bool bRet = false;
            Trace.i("Base_Net.GetNetCount()-entry.i_name="+i_name);
            o_totalCount = 0;
            if (Base_tool.isStrEmpty(i_name))
            {
                Trace.e("Base_Net.GetNetCount()-输入参数错误");
            }
            try
            {
                Trace.i("Base_Net.GetNetCount()-获取百度");
                if (GetNetCount_Baidu(i_name, out o_totalCount))
                {
                    Trace.i("Base_Net.GetNetCount()-获取百度成功, o_totalCount=" + o_totalCount);
                    bRet = true;
                    if (o_totalCount > 0)
                    {
                        Trace.i("Base_Net.GetNetCount()-return 获取百度成功, 个数大于0");
                        return bRet;
                    }
                }
                Trace.i("Base_Net.GetNetCount()-获取souguo");
                if (GetNetCount_souguo(i_name, out o_totalCount))
                {
                    if (o_totalCount > 0)
                    {
                        Trace.i("Base_Net.GetNetCount()-return 获取souguo成功, 个数大于0");
                        return bRet;
                    }
                }
                Trace.i("Base_Net.GetNetCount()-获取google");
                GetNetCount_goolge(i_name, out o_totalCount);
            }
            catch (Exception ex)
            {
                Trace.e("Base_Net.GetNetCount()-GetNetCountAndAnalysePage出错" + ex.Message);
            }
            Trace.i("Base_Net.GetNetCount()-return bRet" + bRet);
            return bRet;
        }
        /// <summary>
        /// Encodes the name as GB2312 in the query and decodes the page with Encoding.Default
        /// instead of UTF-8. Returns true whenever a page was fetched, even if no count was found;
        /// in that case o_nameCount stays 0.
        /// </summary>
        private static bool GetNetCount_souguo(string i_name, out int o_nameCount)
        {
            bool bRet = false;

            string strname = System.Web.HttpUtility.UrlEncode(i_name.Trim(), Encoding.GetEncoding("GB2312"));
            Trace.i("Base_Net.GetNetCount_souguo()- entry i_name=" + i_name);
            o_nameCount = 0;
            string url = "http://www.sogou.com/web?query=" + strname.Trim() + "&_asf=www.sogou.com&_ast=1340982592&w=01015002&p=40040100&oq=%B8%CA%B9%FA&ri=0&sourceid=sugg&stj=0%3B0&stj0=0&stj1=0&hp=0&hp1=0&sut=5062&sst0=1340982591937";

            string htmlStr = GetHtml(url,false);
            if (Base_tool.isStrEmpty(htmlStr))
            {
                Trace.i("Base_Net.GetNetCount_souguo() - return 网络错误");
                return bRet;
            }
            bRet = true;
            Trace.i(htmlStr);

            string[] urlIndex = new string[]
            {
                "找到约",
            };
            string[] urlStrEndFlag = new string[]
            {
                "</span>",
            };
            
            for (int i = 0; i < urlIndex.Length; i++)
            {
                int startIndex = htmlStr.IndexOf(urlIndex[i]);
                // A marker found past 0x00FFFFFF is skipped like a missing one. The other two
                // engine methods apply the same check.
                if (startIndex == -1 || startIndex > 0x00FFFFFF)
                {
                    Trace.i("Base_Net.GetNetCount_souguo() - no " + urlIndex[i]);
                    continue;
                }
                // The end marker is searched from the start marker onward, so the first closing
                // span after the start marker bounds the number.
                int endIndex = htmlStr.IndexOf(urlStrEndFlag[i], startIndex);
                if (endIndex == -1 || endIndex > 0x00FFFFFF)
                {
                    Trace.i("Base_Net.GetNetCount_souguo() - no " + urlStrEndFlag[i]);
                    continue;
                }
                try
                {
                    startIndex += urlIndex[i].Length;
                    Trace.i("Base_Net.GetNetCount_souguo() - 从头到尾算数据:" + htmlStr.Substring(startIndex, endIndex - startIndex));
                    // Every non-digit in the span is skipped, and each digit is appended in base
                    // ten. For example, "1,234" builds 1, 12, 123, then 1234.
                    for (int j = startIndex; j < endIndex; j++)
                    {
                        if (htmlStr[j] < '0' || htmlStr[j] > '9')
                        {
                            continue;
                        }
                        o_nameCount = o_nameCount * 10;
                        o_nameCount += htmlStr[j] - '0';
                        Trace.i("Base_Net.GetNetCount_souguo() - return o_nameCount="+o_nameCount);
                    }
                    // The loop stops after the first marker that was found, whether or not any
                    // digit was read.
                    break;
                }
                catch (Exception ex)
                {
                    Trace.i("Base_Net.GetNetCount_souguo() - 出错" + ex.Message);
                    continue;
                }
            }
            Trace.i("Base_Net.GetNetCount_souguo() - return bRet=" + bRet);
            return bRet;
        }
        /// <summary>
        /// Encodes the query as UTF-8 and decodes the page as UTF-8. Each end marker embeds the
        /// name, so a count is read only from the sentence about this exact query.
        /// </summary>
        private static bool GetNetCount_goolge(string i_name, out int o_nameCount)
        {
            bool bRet = false;

            Trace.i("Base_Net.GetNetCount_goolge()- entry i_name=" + i_name);
            o_nameCount = 0;
            string url = "http://www.google.com.cn/search?hl=zh-CN&q=" + System.Web.HttpUtility.UrlEncode(i_name.Trim()) + "&btnG=Google+%E6%90%9C%E7%B4%A2&meta=";
            string htmlStr = GetHtml(url,true);
            if (Base_tool.isStrEmpty(htmlStr))
            {
                Trace.i("Base_Net.GetNetCount_goolge() - return 网络错误");
                return bRet;
            }
            bRet = true;
            // Uppercase 'B' is folded to 'b' so tags written as <B> match the markers below. This
            // also changes any other 'B' in the page, so the name in the markers is folded too.
            htmlStr = htmlStr.Replace('B', 'b');
            // Start and end markers pair by index, so entry i of each array belongs together.
            string[] urlIndex = new string[]
            {
                "约有<b>",
                "共有 <b>",
            };
            string[] urlStrEndFlag = new string[]
            {
                "</b>项符合<b>"+i_name.Replace('B', 'b')+"</b>的查询结果，以下是第",
                "</b> 项符合<b>"+i_name.Replace('B', 'b')+"</b>的查询结果",
            };

            for (int i = 0; i < urlIndex.Length; i++)
            {
                int startIndex = htmlStr.IndexOf(urlIndex[i]);
                if (startIndex == -1 || startIndex > 0x00FFFFFF)
                {
                    Trace.i("Base_Net.GetNetCount_goolge() - no " + urlIndex[i]);
                    continue;
                }
                int endIndex = htmlStr.IndexOf(urlStrEndFlag[i], startIndex);
                if (endIndex == -1 || endIndex > 0x00FFFFFF)
                {
                    Trace.i("Base_Net.GetNetCount_goolge() - no " + urlStrEndFlag[i]);
                    continue;
                }
                try
                {
                    startIndex += urlIndex[i].Length;
                    Trace.i("Base_Net.GetNetCount_goolge() - 从头到尾算数据:" + htmlStr.Substring(startIndex, endIndex - startIndex));
                    for (int j = startIndex; j < endIndex; j++)
                    {
                        // Commas are skipped, but any other non-digit ends the method at once with
                        // the digits read so far. For example, "12,300" yields 12300, while "12
                        // 300" yields 12 and still returns true.
                        if (htmlStr[j] < '0' || htmlStr[j] > '9')
                        {
                            if (htmlStr[j] == ',')
                            {
                                continue;
                            }
                            else
                            {
                                Trace.i("Base_Net.GetNetCount_goolge() - return 错误，获取值的标签有问题!");
                                return bRet;
                            }
                        }
                        o_nameCount = o_nameCount * 10;
                        o_nameCount += htmlStr[j] - '0';
                        Trace.i("Base_Net.GetNetCount_goolge() - return o_nameCount=" + o_nameCount);
                    }
                    // The method returns after the first marker pair found, so the second pair is
                    // tried only when the first is absent.
                    return bRet;
                }
                catch (Exception ex)
                {
                    Trace.i("Base_Net.GetNetCount_goolge() - 出错" + ex.Message);
                    continue;
                }
            }
            Trace.i("Base_Net.GetNetCount_goolge() - return bRet=" + bRet);
            return bRet;
        }

        /// <summary>
        /// Encodes the name as GB2312 in the URL, while the page is decoded as UTF-8. The four
        /// start markers pair by index with the four end markers.
        /// </summary>
        private static bool GetNetCount_Baidu(string i_name, out int o_nameCount)
        {
            bool bRet = false;

            Trace.i("Base_Net.GetNetCount_Baidu() - entry i_name" + i_name);
            o_nameCount = 0;
            string beginStr = "http://www.baidu.com/s?wd=";
            string url = beginStr+System.Web.HttpUtility.UrlEncode(i_name.Trim(), Encoding.GetEncoding("GB2312"));
            string htmlStr = GetHtml(url,true);
            if (Base_tool.isStrEmpty(htmlStr))
            {
                Trace.i("Base_Net.GetNetCount_Baidu() - return 网络错误。");
                return bRet;
            }
            bRet = true;
            Trace.i(htmlStr);

            string[] urlIndex = new string[]
            {
                "百度一下，找到相关网页约",
                "百度一下，找到相关网页",
                "找到相关结果",
                "找到相关结果约",
            };
            string[] urlStrEndFlag = new string[]
            {
                "篇，用时",
                "篇，用时",
                "个",
                "个",
            };

            for (int i = 0; i < urlIndex.Length; i++)
            {
                int startIndex = htmlStr.IndexOf(urlIndex[i]);
                if (startIndex == -1 || startIndex > 0x00FFFFFF)
                {
                    Trace.i("Base_Net.GetNetCount_Baidu() - no " + urlIndex[i]);
                    continue;
                }
                int endIndex = htmlStr.IndexOf(urlStrEndFlag[i], startIndex);
                if (endIndex == -1 || endIndex > 0x00FFFFFF)
                {
                    Trace.i("Base_Net.GetNetCount_Baidu() - no " + urlStrEndFlag[i]);
                    continue;
                }
                try
                {
                    startIndex += urlIndex[i].Length;
                    Trace.i("Base_Net.GetNetCount_Baidu() - 从头到尾算数据:" + htmlStr.Substring(startIndex, endIndex - startIndex));
                    for (int j = startIndex; j < endIndex; j++)
                    {
                        // Unlike the Google parser, both branches continue, so every non-digit is
                        // skipped. For example, "百度一下，找到相关网页约1,230,000篇，用时" gives 1230000.
                        if (htmlStr[j] < '0' || htmlStr[j] > '9')
                        {
                            if (htmlStr[j] == ',')
                            {
                                continue;
                            }
                            else
                            {
                                Trace.i("Base_Net.GetNetCount_Baidu() - return 错误，获取值的标签有问题!");
                                continue;
                            }
                        }
                        o_nameCount = o_nameCount * 10;
                        o_nameCount += htmlStr[j] - '0';
                        Trace.i("Base_Net.GetNetCount_Baidu() - o_nameCount="+o_nameCount);   
                    }
                    // The loop stops at the first marker pair found, even when it produced 0, and
                    // GetNetCount then moves on to Sogou.
                    break;
                }
                catch (Exception ex)
                {
                    Trace.i("Base_Net.GetNetCount_Baidu() - 出错" + ex.Message);
                    continue;
                }
            }
            Trace.i("Base_Net.GetNetCount_Baidu() - return bRet=" + bRet);
            return bRet;
        }
        /// <summary>
        /// Downloads the page with the current user's default credentials. The bytes are decoded as
        /// UTF-8 when isUtf8 is true and with Encoding.Default otherwise. Any exception is logged
        /// and yields null, which each engine method treats as a network error.
        /// </summary>
        public static string GetHtml(string i_url,bool isUtf8)
        {
            string html = null;
            Trace.i("Base_Net.GetHtml() - entry. i_url=" + i_url);
            try
            {

                WebClient MyWebClient = new WebClient();

                MyWebClient.Credentials = CredentialCache.DefaultCredentials;
                Byte[] pageData = MyWebClient.DownloadData(i_url);

                if (!isUtf8)
                {
                    html = Encoding.Default.GetString(pageData);
                }
                else
                {
                    html = Encoding.UTF8.GetString(pageData);
                }
                Trace.i("Base_Net.GetHtml() - 获取正确");
            }
            catch (WebException webEx)
            {
                Trace.i("Base_Net.GetHtml() - 网络错误1： " + webEx.Message);
            }
            catch (Exception ex)
            {
                Trace.i("Base_Net.GetHtml() - 网络错误2： " + ex.Message);
            }
            Trace.i("Base_Net.GetHtml() - return");
            return html;
        }

        /// <summary>
        /// Checks bands from the highest count down; inside a band the score is a base plus a
        /// constant divided by the count, using integer division. For example, 150,000 gives 10 +
        /// 3000000/150000 = 30, 5,000 gives 60 + 10 = 70, 5 gives 70 + 2 = 72, and 0 gives 60. A
        /// negative count keeps the initial pingFen of 1 and the label "计算中".
        /// </summary>
        public static void GetLevelByNetCount(int netCount, out string netCountLevel, out int pingFen)
        {
            Trace.i("Base_Net.GetLevelByNetCount()-entry. netCount="+netCount);
            pingFen = 1;
            netCountLevel = "计算中";
            if (netCount < 0)
            {
                Trace.i("Base_Net.GetLevelByNetCount()-输入参数错误");
            }
            else if (netCount == 0)
            {
                pingFen =60;
                netCountLevel = "极低";
            }
            else if (netCount >= 1000000)
            {
                // In this band the score falls toward zero as the count grows: 2,000,000 gives 5,
                // and any count above 10,000,000 gives 0.
                pingFen = 10000000 / netCount;
                netCountLevel = "极高";
            }
            else if (netCount >= 100000)
            {
                pingFen = 10 + 3000000 / netCount;
                netCountLevel = "极高";
            }
            else if (netCount >= 50000)
            {
                pingFen = 20 + 500000 / netCount;
                netCountLevel = "很高";
            }
            else if (netCount >= 30000)
            {
                pingFen = 30 + 300000 / netCount;
                netCountLevel = "很高";
            }
            else if (netCount >= 10000)
            {
                pingFen = 40 + 100000 / netCount;
                netCountLevel = "很高";
            }
            else if (netCount >= 5000)
            {
                pingFen = 60 + 50000/ netCount;
                netCountLevel = "很高";
            }
            else if (netCount >= 3000)
            {
                pingFen = 70 + 30000/ netCount;
                netCountLevel = "很高";
            }
            else if (netCount >= 1000)
            {
                pingFen = 80 + 10000/ netCount;
                netCountLevel = "高";
            }                
            else if (netCount >= 200)
            {
                pingFen = 90 + 2000/ netCount;
                netCountLevel = "较高";
            }                
            else if (netCount >= 100)
            {
                pingFen = 90 + 1000/ netCount;
                netCountLevel = "中";
            }                
            else if (netCount >= 10)
            {
                pingFen = 80 + 100 / netCount;
                netCountLevel = "中";
            }   
            else
            {
                // This branch covers only counts 1 to 9, because zero and negative counts were
                // handled above, so the division never divides by zero. A count of 1 gives 80.
                pingFen = 70 +10 / netCount;
                netCountLevel = "低";
            }
            Trace.i("Base_Net.GetLevelByNetCount()-return .pingFen="+pingFen+"; netCountLevel="+netCountLevel);
        }
        /// <summary>
        /// If wininet reports no connection, this returns false without touching the network.
        /// Otherwise it requests the Baidu home page with a 3000 ms timeout. Any exception,
        /// including a timeout, counts as offline.
        /// </summary>
        public static bool getNetStatus()
        {
            int i = 0;
            Trace.i("Base_Net.getNetStatus()-entry");
            bool state = InternetGetConnectedState(out i, 0);
            if (state == false)
            {
                Trace.i("Base_Net.getNetStatus()-1return state:" + state);
                return state;
            }
          
            try
            {
                Trace.i("Base_Net.getNetStatus()-www.baidu.com");
                Uri baiduUri = new Uri("http://www.baidu.com");
                WebRequest webRequset = WebRequest.Create(baiduUri);
                // An empty WebProxy has no address, so the request goes out directly instead of
                // through the system proxy settings.
                webRequset.Proxy = new WebProxy();
                webRequset.Timeout = 3000;
                WebResponse webResp = webRequset.GetResponse();
                webResp.Close();
                state = true;
            }
            catch (Exception ex)
            {
                state = false;//可以不用理会异常，因为网络问题而已。
                Trace.i("Base_Net.getNetStatus()-错误：" + ex.Message);
            }
            Trace.i("Base_Net.getNetStatus()-2return state:" +state);
            return state;
        }
        /// <summary>
        /// Returns the value cached by the constructor without checking again.
        /// </summary>
        public static bool isNetOK()
        {
            return isNetStatusOK;
        }

    }
}
