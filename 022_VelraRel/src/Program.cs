using System;
using System.Windows.Forms;

namespace VelraRel
{
    static class Program
    {
        // OTC.exe starts "Update\VelraRel.exe <file code>" for the move screen; without a code the online updater runs.
        [STAThread]
        static void Main(string[] args)
        {
            Application.Run(args.Length > 0 ? (Form)new EE_VelraRelMoveFile(args[0]) : new EE_VelraRel());
        }
    }
}
