using System.Diagnostics;
using System.IO;
using System.Threading;
using MELDAVEL;
using Xunit;

namespace MELDAVEL.Tests
{
    public class TraceTests
    {
        // rm.log in the folder turns the log on. A line that cannot be written, while another writer
        // holds the file, leaves the log working for the lines after it.
        [Fact]
        public void LogWritesAgainAfterALineThatFailed()
        {
            string dir = Path.Combine(Path.GetTempPath(), "meldavel-log-" + Process.GetCurrentProcess().Id);
            string log = Path.Combine(dir, "rm.log");
            Directory.CreateDirectory(dir);
            File.WriteAllText(log, "");
            Trace.init(dir);
            try
            {
                using (new FileStream(log, FileMode.Create, FileAccess.Write, FileShare.None))
                {
                    Assert.ThrowsAny<IOException>(() => Trace.i("first"));
                }
                Thread second = new Thread(() => Trace.i("second"));
                second.IsBackground = true;
                second.Start();
                Assert.True(second.Join(5000));
                Assert.EndsWith("second", File.ReadAllText(log).TrimEnd());
            }
            finally
            {
                File.Delete(log);
                Trace.init(dir);
            }
        }
    }
}
