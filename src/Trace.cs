/*
 * Writes timestamped lines to a log file, but only when logging was enabled by init. init turns
 * logging on solely if rm.log already exists in the given directory, and deletes that file so each
 * run starts empty. The i, w and e entry points all lead into writeFile, which serialises writers
 * with a semaphore; e also shows the message in a MessageBox while logging is on.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace MELDAVEL
{
    public class Trace
    {
        private static string log_path;
        /// <summary>
        /// Reassigned for every line inside the semaphore and not kept open between writes.
        /// </summary>
        private static StreamWriter sw;
        private static Semaphore log_semaphore;
        private static bool beLogMode;
        private const string LOGFILE = "rm.log";

        public static bool isLogMode()
        {
            return beLogMode;
        }
        private static void writeFile(string log)
        {
            if(!beLogMode)
                return;
            
            try
            {
                if (log_path == null)
                {
                    log_path = LOGFILE;
                }
                if (log_semaphore == null)
                {
                    // CompareExchange installs the new semaphore only if none exists yet, so two
                    // threads racing here still end up sharing one instance.
                    Interlocked.CompareExchange(ref log_semaphore, new Semaphore(1, 1), null);
                }

                // Access is serialised, and the file is opened and closed for every line so that
                // each entry is flushed immediately. A line that fails still closes the file and
                // releases the semaphore, so later lines are written.
                log_semaphore.WaitOne();
                try
                {
                    if (File.Exists(log_path))
                    {
                        sw = File.AppendText(log_path);
                    }
                    else
                    {
                        sw = File.CreateText(log_path);
                    }
                    try
                    {
                        sw.WriteLine(System.DateTime.Now.ToString("HH:mm:ss: ") + log);
                    }
                    finally
                    {
                        sw.Close();
                    }
                }
                finally
                {
                    log_semaphore.Release();
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        public static void init(string dirPath)
        {
            log_path = dirPath+"\\rm.log";
            beLogMode = false;
            // Logging is opt-in: placing an rm.log in dirPath before start enables it for this run
            // only, because the file is deleted here.
            if (File.Exists(log_path))
            {
                File.Delete(log_path);
                beLogMode = true;
            }
        }

        public static void i(string log)
        {
            writeFile(log);
        }

        public static void w(string log)
        {
            writeFile(log);
        }

        /// <summary>
        /// When logging is off, error messages are dropped entirely, dialog included.
        /// </summary>
        public static void e(string log)
        {
            if(!beLogMode)
                return;
            
            writeFile(log);
            MessageBox.Show(log);
        }
    }
}
