/*
 * Starts a local Python stub search server for each test and reads its port from the first output
 * line. It then routes every web request through a proxy object that sends the hosts listed as
 * down to a closed port. The test counts the name in the stub corpus itself, expects GetNetCount
 * to report that count when any host answers, and expects GetLevelByNetCount to grade it. Dispose
 * restores the process-wide default proxy and stops the server.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using MELDAVEL;
using Xunit;

namespace MELDAVEL.Tests
{
    /// <summary>
    /// 重名率: GetNetCount reads the result pages of the search-site stand-in (stubs/search), which
    /// the program's fetches reach through the default proxy setting they use. A site listed as
    /// down is sent to a closed port instead.
    /// </summary>
    public class NetTests : IDisposable
    {
        const string Name = "李白";
        readonly Process server;
        readonly string stubDir;
        readonly Uri serverUri;
        /// <summary>
        /// Saved at construction so that Dispose can put the static proxy back for other tests.
        /// </summary>
        readonly IWebProxy savedProxy = WebRequest.DefaultWebProxy;

        public NetTests()
        {
            stubDir = TestData.Dir;
            // Walks up from the test data folder until a folder containing stubs/search appears.
            while (!Directory.Exists(Path.Combine(stubDir, "stubs", "search")))
            {
                stubDir = Path.GetDirectoryName(stubDir);
            }
            stubDir = Path.Combine(stubDir, "stubs", "search");
            // Passes 0 as the port argument; the chosen port is then read as the last
            // space-separated word of the server's first output line.
            server = Process.Start(new ProcessStartInfo("python3", "server.py 0")
            {
                WorkingDirectory = stubDir,
                UseShellExecute = false,
                RedirectStandardOutput = true,
            });
            string line = server.StandardOutput.ReadLine();
            serverUri = new Uri("http://127.0.0.1:" + line.Substring(line.LastIndexOf(' ') + 1));
        }

        public void Dispose()
        {
            WebRequest.DefaultWebProxy = savedProxy;
            server.Kill();
            server.WaitForExit();
        }

        class SiteProxy : IWebProxy
        {
            public Uri Server, Closed;
            public string Down;
            public ICredentials Credentials { get; set; }
            /// <summary>
            /// Contains is a substring test on the space-separated down list. Matching hosts go to
            /// the closed port, and all others go to the stub server.
            /// </summary>
            public Uri GetProxy(Uri destination) { return Down.Contains(destination.Host) ? Closed : Server; }
            /// <summary>
            /// Nothing is bypassed, so no request goes directly to the real host.
            /// </summary>
            public bool IsBypassed(Uri host) { return false; }
        }

        static Uri ClosedPort()
        {
            // Binding port 0 and stopping at once yields a port with nothing listening, so
            // connections to it are refused.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return new Uri("http://127.0.0.1:" + port);
        }

        // One site answers at a time, so that its own page gives the count. The return value
        // tells only whether Baidu answered.
        [Theory]
        [InlineData("www.sogou.com www.google.com.cn", true, true)]
        [InlineData("www.baidu.com www.google.com.cn", false, true)]
        [InlineData("www.baidu.com www.sogou.com", false, true)]
        [InlineData("www.baidu.com www.sogou.com www.google.com.cn", false, false)]
        public void GetNetCount_ReadsTheCountFromTheFirstSiteThatAnswers(string down, bool baiduAnswered, bool found)
        {
            string corpus = File.ReadAllText(Path.Combine(stubDir, "corpus.txt"), Encoding.UTF8);
            int occurrences = 0;
            // Counts non-overlapping ordinal matches; each search resumes just after the previous
            // match.
            for (int i = corpus.IndexOf(Name, StringComparison.Ordinal); i >= 0; i = corpus.IndexOf(Name, i + Name.Length, StringComparison.Ordinal))
            {
                occurrences++;
            }
            // A floor of ten keeps a found count clearly apart from the 0 expected when every host
            // is down.
            Assert.True(occurrences >= 10);
            WebRequest.DefaultWebProxy = new SiteProxy { Server = serverUri, Closed = ClosedPort(), Down = down };

            int count;
            Assert.Equal(baiduAnswered, Base_Net.GetNetCount(Name, out count));
            // A found count equals the corpus count, which grades as 中; with every host down it is
            // 0, which grades as 极低.
            Assert.Equal(found ? occurrences : 0, count);

            string level;
            int score;
            Base_Net.GetLevelByNetCount(count, out level, out score);
            Assert.Equal(found ? "中" : "极低", level);
        }
    }
}
