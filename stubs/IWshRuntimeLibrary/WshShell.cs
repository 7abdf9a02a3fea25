// Stand-in for the Windows Script Host COM library (IWshRuntimeLibrary), which can't be had here:
// WshShell.CreateShortcut and WshShortcut.Save write a plain desktop-entry shortcut file at the given path.
using System;
using System.IO;

namespace IWshRuntimeLibrary
{
    public class WshShell
    {
        public object CreateShortcut(string PathLink)
        {
            return new WshShortcut(PathLink);
        }
    }

    public class WshShortcut
    {
        readonly string pathLink;

        public WshShortcut(string pathLink)
        {
            this.pathLink = pathLink;
        }

        public string FullName { get { return pathLink; } }
        public string TargetPath { get; set; }
        public string IconLocation { get; set; }
        public string WorkingDirectory { get; set; }

        public void Save()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(pathLink)); // a Windows desktop folder is always there
            File.WriteAllText(pathLink, "[Desktop Entry]\nType=Application\nName=" + Path.GetFileNameWithoutExtension(pathLink)
                + "\nExec=" + TargetPath + "\nPath=" + WorkingDirectory + "\nIcon=" + IconLocation + "\n");
        }
    }
}
