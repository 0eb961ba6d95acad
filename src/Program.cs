/*
 * Entry point: enables visual styles, then runs MainForm's message loop on an STA thread until the
 * form closes.
 */
using System;
using System.Windows.Forms;

namespace MELDAVEL
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());
        }
    }
}
