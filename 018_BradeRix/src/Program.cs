using System;
using System.Windows.Forms;

namespace BradeRix
{
    internal static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            // Both calls must come before any window is created. STAThread is required for Windows
            // Forms and its common dialogs.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainWindow());
        }
    }
}
