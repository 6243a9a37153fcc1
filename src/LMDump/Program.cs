/*
 * Starts the settings form unless another copy of the program is already running.
 */
using System;
using System.Windows.Forms;

namespace LmDump
{
    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
            // When another instance is found, it is brought forward and this one exits.
            if (LibAppSingleton.AppSingleton.ShowPrevProcess() == false)
            {
                //アプリケーションがまだ起動していない場合に処理する
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Application.Run(new frmSetting());
            }
        }
    }
}
