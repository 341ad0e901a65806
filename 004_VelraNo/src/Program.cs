/*
 * Starts the application: if another process with the same name is already running, it calls
 * csGlobalUty.subEndProc, then enables visual styles and runs the main menu form.
 */
using System;
using System.Windows.Forms;

namespace VelraNo
{
    static class Program
    {
        private const string mcMODULE_NAME = "Program.cs";

        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
            //多重起動チェック
            String prcName = System.Diagnostics.Process.GetCurrentProcess().ProcessName;
            // The returned array includes this process, so a length above one means another
            // instance exists.
            if (System.Diagnostics.Process.GetProcessesByName(prcName).Length > 1)
            {
                csGlobalUty.subEndProc();
            }

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new frmMainMenu());
        }
    }
}
