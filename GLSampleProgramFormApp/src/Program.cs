/*
 * Starts the WinForms app on an STA thread with visual styles enabled, running FormMenu as the
 * main window.
 */
using System;
using System.Windows.Forms;

namespace GLSampleProgramFormApp
{
    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FormMenu());
        }

    }
}
