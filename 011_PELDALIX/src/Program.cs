/*
 * Entry point that starts the message loop with EE_Main as the main form.
 */
using System;
using System.Windows.Forms;

namespace PELDALIX
{
    static class Program
    {
        /// <summary>
        /// 主畫面(載入時開啟登入畫面)
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            // This must run before any window is created, which is why it comes ahead of new
            // EE_Main().
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new EE_Main());
        }
    }
}
