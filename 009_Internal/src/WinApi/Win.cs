using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading;

namespace WinApi
{
    /// <summary>
    /// Window calls of user32 that ServerData.Logon uses to drive the terminal's login dialog.
    /// They exist on Windows only; elsewhere the first call throws DllNotFoundException.
    /// </summary>
    public static class Win
    {
        private const uint GW_OWNER = 4;

        private delegate bool EnumWindowsProc(IntPtr hWnd, IntPtr lParam);

        [DllImport("user32.dll")]
        public static extern IntPtr GetParent(IntPtr hWnd);

        [DllImport("user32.dll")]
        public static extern bool PostMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);

        [DllImport("user32.dll")]
        public static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, string lParam);

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern IntPtr FindWindowEx(IntPtr parent, IntPtr childAfter, string className, string title);

        [DllImport("user32.dll")]
        private static extern IntPtr GetWindow(IntPtr hWnd, uint cmd);

        [DllImport("user32.dll")]
        private static extern bool EnumChildWindows(IntPtr parent, EnumWindowsProc callback, IntPtr lParam);

        /// <summary>
        /// Polls the desktop for a top-level window with the given title that the owner window
        /// owns, for up to timeout ms. Returns IntPtr.Zero when none appeared.
        /// </summary>
        public static IntPtr waitDesktopChild(IntPtr owner, string title, int timeout)
        {
            DateTime end = DateTime.Now.AddMilliseconds(timeout);
            while (true)
            {
                IntPtr h = IntPtr.Zero;
                while ((h = FindWindowEx(IntPtr.Zero, h, null, title)) != IntPtr.Zero)
                {
                    if (GetWindow(h, GW_OWNER) == owner)
                        return h;
                }
                if (DateTime.Now >= end)
                    return IntPtr.Zero;
                Thread.Sleep(20);
            }
        }

        /// <summary>
        /// All descendants of the window in the order the system enumerates them (the dialog's
        /// control order).
        /// </summary>
        public static List<IntPtr> getChildWindows(IntPtr parent)
        {
            List<IntPtr> result = new List<IntPtr>();
            EnumWindowsProc collect = (h, l) => { result.Add(h); return true; };
            EnumChildWindows(parent, collect, IntPtr.Zero);
            GC.KeepAlive(collect);
            return result;
        }
    }
}
