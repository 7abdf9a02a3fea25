/*
 * Finishes an update: it clears the Image folder through repeated cmd del runs, copies the
 * downloaded DownLoad\PELDALIX tree up to the folder holding ESTOCK, creates a desktop shortcut to
 * a Prg folder's OTC.exe and starts it. The work runs on a background worker while a marquee bar
 * is shown, and it reports through EE_WriteLog, which can set the status label on the form's
 * thread, show a message box, and append to a daily log file. The copy records the Prg folder name
 * in a field that the shortcut and launch steps read afterwards. When the work ends, the bar is
 * filled and the form closes.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Threading;
using System.IO;
using System.Diagnostics;

using IWshRuntimeLibrary;
using File = System.IO.File;


namespace VelraRel
{
    public partial class EE_VelraRelMoveFile : Form
    {
        /// <summary>
        /// Held while a log line is written; it is static, so all instances share it.
        /// </summary>
        private static readonly object LockFile = new object();
        string Folder = "DownLoad";
        /// <summary>
        /// Name of a folder containing "Prg" met during the copy; the shortcut and the launch use
        /// it.
        /// </summary>
        string PrgName = String.Empty;
        string ExeName = "OTC.exe";
        /// <summary>
        /// Full path of the OTC.exe to start; EE_Linker reads it, so it must be set first.
        /// </summary>
        string PrgPath = String.Empty;
        string FileCode = String.Empty;                 // 下載檔類別

        public EE_VelraRelMoveFile()
        {
            InitializeComponent();
        }
        public EE_VelraRelMoveFile(string filecode)
        {
            InitializeComponent();
            FileCode = filecode;
        }
        private void EE_VelraRelMoveFile_Load(object sender, EventArgs e)
        {
            progressBarMoveFile.MarqueeAnimationSpeed = 1;
            backgroundWorkerMoveFile.RunWorkerAsync();
        }

        /// <summary>
        /// Runs CommandText in a hidden cmd.exe fed through standard input, followed by exit so the
        /// shell ends, and returns everything it printed, or the exception message if cmd could not
        /// be run. The command runs in this process's current directory, since no working directory
        /// is set.
        /// </summary>
        private string CommandOutput(string CommandText)
        {
            string output = string.Empty;
            Process process = new Process();
            process.StartInfo.FileName = "cmd.exe";
            process.StartInfo.UseShellExecute = false;
            process.StartInfo.RedirectStandardInput = true;
            process.StartInfo.RedirectStandardOutput = true;
            process.StartInfo.RedirectStandardError = true;
            process.StartInfo.CreateNoWindow = true;
            try
            {
                process.Start();
                process.StandardInput.WriteLine(CommandText);
                process.StandardInput.WriteLine("exit");
                output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                process.Close();
            }
            catch (Exception ex)
            {
                output = ex.Message;
            }
            return output;
        }

        /// <summary>
        /// True only when path exists and the copy runs without throwing; failures of single files
        /// or folders inside the copy are logged there and do not make this false.
        /// </summary>
        private bool EE_MoveFile(string path, string MovePath)
        {
            // 路徑
            bool bl = true;
            try
            {
                if (Directory.Exists(path))
                {
                    EE_CopyDirectoryAll(path, MovePath);
                }
                else bl = false;
            }
            catch (Exception)
            {
                bl = false;
            }
            return bl;
        }

        
        /// <summary>
        /// Joins the startup folder with FolderName; the folder is created unless a file has that
        /// path.
        /// </summary>
        public string EE_GetPath(string FolderName)
        {
            string Path = "";
            // Under Mono the startup path has "/": the paths below are cut at "\" (MONO_IOMAP=all maps them back).
            Path = Application.StartupPath.Replace('/', '\\') + "\\" + FolderName;
            if (!File.Exists(Path))
            {
                DirectoryInfo di = new DirectoryInfo(Path);
                di.Create();
            }
            return Path;
        }

        public string EE_GetPath(string FolderName, string FileName)
        {
            string Fpath = EE_GetPath(FolderName);
            string Path = Fpath + "\\" + FileName;
            return Path;
        }

        /// <summary>
        /// A failed file or subfolder is logged with a message box and the copy goes on. Every
        /// subfolder name containing "Prg", at any depth, overwrites PrgName, so the last one
        /// visited wins.
        /// </summary>
        public void EE_CopyDirectoryAll(string SourceFolder, string DestinationFolder)
        {
            if (Directory.Exists(SourceFolder))
            {
                if (!Directory.Exists(DestinationFolder))
                {
                    Directory.CreateDirectory(DestinationFolder);
                }
                //複製所有檔案到指定的資料夾
                DirectoryInfo diSourceDir = new DirectoryInfo(SourceFolder);
                foreach (FileInfo FilesInSourceDir in diSourceDir.GetFiles())
                {
                    try
                    {
                        File.Copy(FilesInSourceDir.FullName, DestinationFolder + Path.DirectorySeparatorChar.ToString() + FilesInSourceDir.Name, true);
                    }
                    catch (Exception ex)
                    {
                        EE_WriteLog("搬移失敗" + ex.Message, false, true);
                    }
                }

                foreach (DirectoryInfo diinDir in diSourceDir.GetDirectories())
                {
                    try
                    {
                        if (diinDir.Name.IndexOf("Prg") > -1) { PrgName = diinDir.Name; }
                        EE_CopyDirectoryAll(diinDir.FullName, DestinationFolder + Path.DirectorySeparatorChar.ToString() + diinDir.Name);
                    }
                    catch (Exception ex)
                    {
                        EE_WriteLog("搬移失敗" + ex.Message, false, true);
                    }
                }
            }
        }

        /// <summary>
        /// Creates a desktop shortcut to PrgPath named from PrgName: PrgInternet100F gives the
        /// Internet label + Internet100F + 版, and a name without Internet gets the other label. The
        /// icon is Image\PeldaLix.ico beside Update, and the working folder is PrgPath without
        /// OTC.exe. Always returns true; shortcut errors throw to the caller.
        /// </summary>
        private bool EE_Linker()
        {
            string PrgCompany = PrgName.IndexOf("Internet") > -1 ? "興櫃網際網路" : "興櫃專屬網路";
            string PrgFullName = PrgCompany + PrgName.Replace("Prg", "") + "版"; 
            // 獲取桌面路徑  
            string DesktopPath = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            
            string iconPath = EE_GetPath("", "").Replace("Update\\", "") + "Image\\PeldaLix.ico";

            WshShell shell = new WshShell();
            WshShortcut shortcut = (IWshRuntimeLibrary.WshShortcut)shell.CreateShortcut(DesktopPath + "\\" + PrgFullName + ".lnk");
            shortcut.TargetPath = PrgPath;
            shortcut.IconLocation = iconPath;
            shortcut.WorkingDirectory = PrgPath.Replace(ExeName, "");
            shortcut.Save();
            return true;
        }

        /// <summary>
        /// IsShow sets the status label and MsgLog shows a message box; then the text is appended,
        /// with an HH:mm:ss:fff time, to log\&lt;yyyy-MM-dd&gt;_systeminfo.log beside Update in
        /// code page 950. Invoke waits until the form's thread has set the label. Any failure, such
        /// as a missing log folder, which FileStream does not create, shows the full exception.
        /// </summary>
        public void EE_WriteLog(string logs, bool IsShow, bool MsgLog)
        {
            try
            {
                if (IsShow)
                    this.Invoke((MethodInvoker)(() => this.lb_Msg.Text = logs)); // called by the background worker: the label is set on the form's thread
                if (MsgLog)
                    MessageBox.Show(logs);

                DateTime currentTime = DateTime.Now;
                string write = currentTime.ToString("HH:mm:ss:fff");
                string logFileName = currentTime.ToString("yyyy-MM-dd") + "_systeminfo";

                //%APPDATA%問題  所以log file要放在特定file name
                string LPath = EE_GetPath("").Replace("Update\\", "") + "log\\";
                string logFilePath = LPath + "\\" + logFileName + ".log";
                using (FileStream fsLog = new FileStream(logFilePath, FileMode.Append, FileAccess.Write, FileShare.ReadWrite))
                {
                    using (StreamWriter w = new StreamWriter(fsLog, System.Text.Encoding.GetEncoding(950)))
                    {
                        lock (LockFile)
                        {
                            // Line feeds are removed so each entry stays on one line.
                            w.WriteLine(write + "\t" + logs.Replace("\n", ""));
                        }
                    }
                }
            }
            catch (Exception ex) 
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Waits so the bar is seen, then runs del on ..\Image and ..\fix once a second until Image
        /// is empty, at most 42 times. The move runs only if i ends below 40: emptied after 39
        /// runs, i is 39 and the move goes on; emptied on the 40th, i is 40 and the move is skipped
        /// as a failure. A missing Image folder makes GetFiles throw, which ends the work and is
        /// reported on completion.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            Thread.Sleep(1500); //強制進度條顯示 
            string fImage = EE_GetPath("", "").Replace("Update", "") + "Image\\";
            string strRe = String.Empty;
            EE_WriteLog("刪除檔案 Image,fix", true, false);
            int i = 0;
            while (Directory.GetFiles(fImage).Length != 0)
            {
                // The .. paths are relative to cmd's working directory, which is the current
                // directory of this process.
                strRe = CommandOutput("del ..\\Image ..\\fix /Q /F");
                Thread.Sleep(1000); //強制進度條顯示 
                if (i++ > 40) {
                    break;
                }
            }
            EE_WriteLog(strRe, false, false);
            // Getting this path creates DownLoad\PELDALIX when it is missing, so EE_MoveFile finds
            // it even if nothing was unpacked.
            string PathResource = EE_GetPath(Folder + "\\PELDALIX");
            // 路徑
            string MovePath = EE_GetPath(Folder, "").Replace(@"ESTOCK\Update\" + Folder + @"\", "");
            if (i < 40 && EE_MoveFile(PathResource, MovePath))
            {
                EE_WriteLog("搬移完成" + PathResource, true, false);
                // PrgName stays empty when the copied tree has no Prg folder, and then nothing is
                // started.
                if (!String.IsNullOrEmpty(PrgName))
                {
                    // E.g. C:\X\ESTOCK\ + PrgInternet100F + \OTC.exe; set before EE_Linker, which
                    // reads this field.
                    PrgPath = EE_GetPath("", "").Replace(@"\Update\", "") + PrgName + @"\" + ExeName;
                    if (File.Exists(PrgPath))
                    {
                        try
                        {
                            EE_Linker();
                            EE_WriteLog("啟動程式！" + PrgPath, true, false);
                            System.Diagnostics.Process.Start(Path.GetFullPath(PrgPath)); // Mono takes a path that starts with "\" as relative
                        }
                        catch (Exception ex)
                        {
                            EE_WriteLog("更新失敗" + ex.Message, true, false);
                        }

                    }
                    else
                    {
                        EE_WriteLog("檔案不存在，請聯絡系統人員！" + PrgPath, true, false);
                    }
                }
            }
            else
            {
                EE_WriteLog("搬移失敗" + PathResource, true, false);
            }
        }

        /// <summary>
        /// Runs after the work on the form's thread; the form closes whether or not the update
        /// succeeded.
        /// </summary>
        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null) EE_WriteLog("搬移失敗" + e.Error.Message, false, true); // the move stopped with an exception: shown and logged
            this.progressBarMoveFile.Style = ProgressBarStyle.Blocks;
            this.progressBarMoveFile.Value = 100;
            this.Close();
        }
    }
}
