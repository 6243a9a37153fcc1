/*
 * Detects another running process with the same process name, restores and activates its main
 * window, and reports whether it did so, letting Main exit early.
 */
using System;
using System.Runtime.InteropServices; 
using System.Diagnostics;

namespace LibAppSingleton
{
    ///<summary>
    /// あらかじめ起動しているプロセスがある場合、そのプロセスをアクティブにします。
    /// <para>Main()で本処理を呼び出した if( !AppSingleton.ShowPrevProcess() ) Appli(); として下さい。</para>
    ///</summary>
    static class AppSingleton
    {
        #region 定数
        //最小化されている場合など、通常の画面に戻すための定義
        private const int  SW_NORMAL = 1;
        #endregion

        #region DLLImport
        //指定されたウィンドウを表示する
        [DllImport("USER32.DLL", CharSet = CharSet.Auto)]
        static extern int ShowWindow(IntPtr hWnd, int nCmdShow);

        //指定されたウィンドウを、フォアグラウンドウィンドウにする
        [DllImport("USER32.DLL", CharSet = CharSet.Auto)]
        static extern bool SetForegroundWindow(IntPtr hWnd);
        #endregion

        #region 公開メソッド
        /// <summary>
        /// 既に起動されているプロセスがあるかを確認し、あればそれをアクティブにします
        /// アクティブな場合にtrueを返します。
        /// </summary>
        /// <returns>プロセスのアクティブ化を行ったかのフラグ(true=アクティブ化)</returns>
        public static bool ShowPrevProcess()
        {
            Process proc = Process.GetCurrentProcess();      //自インスタンスを取得
            // The list includes this process too, so its own Id is excluded in the loop.
            Process[] procs = Process.GetProcessesByName(proc.ProcessName);
            int myID = proc.Id;
            foreach (Process p in procs)
            {
                if(p.Id != myID)
                {
                    // SW_NORMAL restores a minimized window before SetForegroundWindow activates
                    // it; only the first other match is handled.
                    ShowWindow(p.MainWindowHandle, SW_NORMAL);        //他インスタンスを最小化解除
                    SetForegroundWindow(p.MainWindowHandle); //他インスタンスをアクティブ化
                    return true;
                }
            }

            // Only this process has the name, so the caller goes on to start the form.
            return false;
        }
        #endregion
    }
}
