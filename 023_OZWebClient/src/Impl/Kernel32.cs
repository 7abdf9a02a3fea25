using System;
using System.Runtime.InteropServices;

namespace OZWebClient.Impl
{
    public static class Kernel32
    {
        [DllImport("kernel32.dll", EntryPoint = "SetDllDirectoryW", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern bool SetDllDirectoryW(string in_pathName);

        /// <summary>
        /// Adds the folder to Windows' native DLL search path; elsewhere there is no such call and
        /// nothing is done.
        /// </summary>
        public static bool SetDllDirectory(string in_pathName)
        {
            return Environment.OSVersion.Platform != PlatformID.Win32NT || SetDllDirectoryW(in_pathName);
        }
    }
}
