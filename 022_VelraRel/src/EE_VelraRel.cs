/*
 * Updates the program by fetching a download page, downloading two zip packages one after the
 * other, unpacking them and starting the installed OTC.exe. Loading the form, or pressing retry,
 * empties the DownLoad folder, parses the page for the two links, then starts an asynchronous
 * download of the VPN package. Its completion handler starts the Internet package, and that
 * handler unzips both, copies each one's PELDALIX folder up to the folder holding ESTOCK, and
 * launches the build named in the ReadStartPG file. The link and file-name fields set by the page
 * parse are read by every later step, so the parse must run before the first download. A failed
 * download, copy or launch makes the retry button visible so the whole sequence can run again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace VelraRel
{
    public partial class EE_VelraRel : Form
    {
        WebClient client = new WebClient();
        /// <summary>
        /// Address of the page that EE_GetNewVersionDownloadURL parses for the two zip links, read
        /// from application settings.
        /// </summary>
        String PeldalixDownloadPage = Properties.Settings.Default.PeldalixDownloadPage;
        /// <summary>
        /// Full path of the DownLoad folder under the startup folder; set by EE_init and
        /// EE_Retry_Click before any download, and deleted again once the program has been started.
        /// </summary>
        String curdir = String.Empty;
        string Folder = "DownLoad";
        /// <summary>
        /// Default zip names, replaced with the file names of the links when the page parse finds
        /// at least two links.
        /// </summary>
        string FileNameInternet = "InstallEStock100FInternet.zip";
        string FileNameVPN = "InstallEStock100FVPN.zip";
        /// <summary>
        /// Both links stay empty unless the page parse finds two; an empty link makes new Uri
        /// throw, which EE_DownLoad catches by showing the retry button.
        /// </summary>
        string InternetURL = String.Empty;
        string VPNURL = String.Empty;
        /// <summary>
        /// File whose first line says which build, VPN or Internet, is started after the update.
        /// </summary>
        string ReadStartPGPath = String.Empty;
        public EE_VelraRel()
        {
            InitializeComponent();
        }

        private void EE_VelraRel_Load(object sender, EventArgs e)
        {
            EE_init();
        }

        private void EE_init()
        {
            // Getting the path creates the folder; it is then deleted with its contents so no
            // earlier zip or unpacked folder remains, because extraction fails when target files
            // already exist.
            curdir = EE_GetPath(Folder);
            if (Directory.Exists(curdir)) Directory.Delete(curdir, true);
            ReadStartPGPath = EE_GetPath("", "ReadStartPG");
            // Must run before the download, because it sets VPNURL, InternetURL and both file
            // names.
            EE_GetNewVersionDownloadURL();
            // Recreates the DownLoad folder deleted above so the zips have somewhere to be saved.
            curdir = EE_GetPath(Folder);
            EE_BtnEnabled(false);
            // Starts the chain: the VPN zip first, then client_DownloadFileCompleted fetches the
            // Internet zip.
            EE_DownLoadFile(VPNURL);
        }

        /// <summary>
        /// Saves to curdir under FileNameVPN, whatever url it is given, and shows that name in the
        /// label.
        /// </summary>
        private void EE_DownLoadFile(string url)
        {
            label2.Text = FileNameVPN;
            EE_DownLoad(url, curdir + "\\" + FileNameVPN, true);
        }

        /// <summary>
        /// Async mode returns at once and reports through the progress and completion handlers;
        /// sync mode blocks until the file is saved. Only setup errors, such as an empty or
        /// malformed address, reach the catch here, where the retry button is shown; errors during
        /// an async transfer arrive in the completion handler.
        /// </summary>
        private void EE_DownLoad(string downAddress, string savePath, bool Async)
        {
            try
            {
                // A new client per call, so each download gets only the handlers attached here.
                WebClient client = new WebClient();
                if (Async)
                {
                    client.DownloadProgressChanged += new DownloadProgressChangedEventHandler(client_DownloadProgressChanged);
                    client.DownloadFileCompleted += new System.ComponentModel.AsyncCompletedEventHandler(client_DownloadFileCompleted);
                    client.DownloadFileAsync(new Uri(downAddress), savePath);
                }
                else
                {
                    client.DownloadFile(new Uri(downAddress), savePath);
                }
            }
            catch (Exception)
            {
                EE_BtnEnabled(true);
            }
        }

        /// <summary>
        /// Unzips path into a folder of the same name without .zip, e.g. DownLoad\A.zip into
        /// DownLoad\A; every ".zip" in the path is removed, not only the ending. A missing file or
        /// an extraction error shows a message and returns false.
        /// </summary>
        private bool EE_UnZipFiles(string path, string password)
        {
            try
            {
                if (File.Exists(path))
                {
                    string target = path.Replace(".zip", "");
                    ZipFile.ExtractToDirectory(path, target);
                    return true;
                }
                else
                {
                    MessageBox.Show("請確認檔案是否存在!!" + path);
                    return false;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// True only when the file exists at FolderName\FileName under the startup folder; as a
        /// side effect, EE_GetPath creates that folder.
        /// </summary>
        public bool EE_FileExists(string FolderName, string FileName)
        {
            bool bl = false;
            string Path = EE_GetPath(FolderName, FileName);
            if (File.Exists(Path))
            {
                bl = true;
            }
            return bl;
        }
        /// <summary>
        /// Joins the startup folder with FolderName and creates that folder when no file has that
        /// path; Create does nothing for a folder that already exists. With an empty FolderName the
        /// result ends in a backslash, e.g. C:\X\ESTOCK\Update\.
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

        /// <summary>
        /// Joins FileName onto the folder path, creating the folder but not the file; with an empty
        /// FileName it gives the folder path with a trailing backslash.
        /// </summary>
        public string EE_GetPath(string FolderName, string FileName)
        {
            string Fpath = EE_GetPath(FolderName);
            string Path = Fpath + "\\" + FileName;
            return Path;
        }

        /// <summary>
        /// The retry button is shown and usable only while a failure waits for the user, and is
        /// hidden during a run.
        /// </summary>
        private void EE_BtnEnabled(bool bl)
        {
            EE_Retry.Visible = bl;
            EE_Retry.Enabled = bl;
        }

        /// <summary>
        /// Copies an unpacked PELDALIX folder to the folder that holds ESTOCK: with a startup
        /// folder of C:\X\ESTOCK\Update, the path C:\X\ESTOCK\Update\DownLoad\ loses
        /// ESTOCK\Update\DownLoad\ and becomes C:\X\. If the startup folder is not
        /// ...\ESTOCK\Update, nothing is cut and the copy goes into DownLoad itself. Returns false
        /// after showing the error.
        /// </summary>
        private bool EE_MoveFile(string path)
        {
            // 路徑
            string MovePath = EE_GetPath(Folder, "").Replace("ESTOCK\\Update\\" + Folder + "\\", "");
            try
            {
                EE_CopyDirectoryAll(path, MovePath);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Copies the files, overwriting, then recurses into each subfolder; a missing source
        /// copies nothing, and the first failing copy stops the whole copy by rethrowing to the
        /// caller.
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
                    catch (Exception) { throw; }
                }

                foreach (DirectoryInfo diinDir in diSourceDir.GetDirectories())
                {
                    try
                    {
                        EE_CopyDirectoryAll(diinDir.FullName, DestinationFolder + Path.DirectorySeparatorChar.ToString() + diinDir.Name);
                    }
                    catch (Exception) { throw; }
                }
            }
        }

        /// <summary>
        /// Downloads the page, splits it at each "下載 zip 檔：" label, and from each piece that begins
        /// with a link takes the text from "http:" up to the quote before class=. The links are
        /// sorted in descending order; the first becomes VPNURL and the second InternetURL. Errors
        /// are shown in a message box and leave the fields as they were.
        /// </summary>
        private List<string> EE_GetNewVersionDownloadURL()
        {
            List<string> urlList = new List<string>();
            var request = (HttpWebRequest)WebRequest.Create(PeldalixDownloadPage);
            request.Method = "GET";
            HttpWebResponse response = null;
            Stream responseStream = null;
            StreamReader sr = null;
            try
            {
                response = (HttpWebResponse)request.GetResponse();
                if (response.StatusCode == HttpStatusCode.OK)
                {
                    responseStream = response.GetResponseStream();
                    sr = new StreamReader(responseStream);
                    char[] cbuf = new char[256];
                    int readCnt = 0;
                    String str = "";
                    // Reads the whole body in 256-character chunks and joins them into str.
                    while ((readCnt = sr.Read(cbuf, 0, cbuf.Length)) > 0)
                    {
                        String s = new String(cbuf, 0, readCnt);
                        str += s; // Collect the data
                        if (readCnt == 0)
                        {
                            break;
                        }
                    }
                    Regex regex = new Regex("下載 zip 檔：");
                    string[] arr = regex.Split(str);
                    foreach (string item in arr)
                    {
                        string startUrl = "<a href=";
                        int startUrlIndex = item.IndexOf(startUrl);
                        // Only a piece that starts exactly with the link, i.e. a link placed right
                        // after the label, is used; the text before the first label matches only
                        // if the page itself begins with a link.
                        if (item.IndexOf(startUrl) == 0)
                        {
                            int start, end;
                            int result;
                            start = item.IndexOf("http:");
                            end = item.IndexOf("\" class=");
                            result = end - start;
                            // If a piece has no "http:" or no quote-class ending, an index is -1
                            // or the length is negative and Substring throws; the general catch
                            // below shows it and no link is kept.
                            string gettxt = item.Substring(start, result);
                            urlList.Add(gettxt);
                        }
                    }
                    // Descending string order puts a link ending in VPN.zip before one ending in
                    // Internet.zip when both share the same text up to there, since V sorts after
                    // I; with more than two links only the first two are used.
                    var uris = urlList.OrderByDescending(i => i); ;
                    // With fewer than two links, the URLs and file names keep their earlier
                    // values.
                    if (uris.Count() >= 2)
                    {
                        List<string> urlorder = uris.ToList();
                        VPNURL = urlorder[0];
                        InternetURL = urlorder[1];
                        // Only the link's file name is taken, so the zip is saved in the DownLoad folder whatever path the link has.
                        FileNameVPN = Path.GetFileName(VPNURL.Replace(Properties.Settings.Default.DownloadFileHost, "").Replace('\\', '/'));
                        FileNameInternet = Path.GetFileName(InternetURL.Replace(Properties.Settings.Default.DownloadFileHost, "").Replace('\\', '/'));
                    }
                }

               
            }
            // 處理異常 (有可能是指定的路徑不存在遠端系統上，或是該路徑已「被」網管人員設置為禁止下載檔案)
            catch (WebException ex)
            {
                HttpWebResponse errorResponse = (HttpWebResponse)ex.Response;
                MessageBox.Show(ex.Message);
            }
            catch (NotSupportedException ex)
            {
                MessageBox.Show(ex.Message);
            }
            catch (ProtocolViolationException ex)
            {
                MessageBox.Show(ex.Message);
            }
            catch (InvalidOperationException ex)
            {
                MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                // Any other error, such as a Substring failure in the parse, is shown with its
                // stack trace.
                MessageBox.Show(ex.ToString());
            }
            finally
            {
                // Closes whatever was opened, even when the read or the parse failed.
                if (response != null) response.Close();
                if (sr != null) sr.Close();
                if (responseStream != null) responseStream.Close();
            }
            return urlList;
        }

        /// <summary>
        /// Picks the zip name whose build is started: VPN by default or when the first line
        /// contains "VPN", and Internet only when the first line has "Internet" but not "VPN". A
        /// missing or empty file gives VPN.
        /// </summary>
        private string EE_GetStartPG()
        {
            string sReFun = FileNameVPN;
            if (!File.Exists(ReadStartPGPath)) return sReFun;
            var lineQuery = File.ReadLines(ReadStartPGPath);
            if (lineQuery.Count() > 0)
            {
                if (lineQuery.FirstOrDefault().IndexOf("VPN") >-1 ) sReFun = FileNameVPN;
                else if (lineQuery.FirstOrDefault().IndexOf("Internet") > -1) sReFun = FileNameInternet;
            }
            return sReFun;
        }

        /// <summary>
        /// Overwrites the start choice; EE_GetStartPG reads only the first line, looking for "VPN"
        /// or "Internet".
        /// </summary>
        private void EE_WriteReadStartPG(string pg)
        {
            File.WriteAllText(ReadStartPGPath, pg); 
        }

        /// <summary>
        /// Builds the exe path from the zip name and starts it. With startup C:\X\ESTOCK\Update,
        /// InstallEStock100FVPN.zip gives C:\X\ESTOCK\Prg100F\OTC.exe and
        /// InstallEStock100FInternet.zip gives C:\X\ESTOCK\PrgInternet100F\OTC.exe. On success the
        /// DownLoad folder is deleted and the form closes; otherwise the retry button is shown.
        /// </summary>
        private void EE_final(string FileName)
        {
            try
            {
                DirectoryInfo di = new DirectoryInfo(Application.StartupPath);
                string PrgPath = FileName.IndexOf("Internet") > -1 ? "PrgInternet" : "Prg";
                // EE_GetPath("", "") ends in Update followed by two backslashes; removing the
                // \Update\ part leaves the ESTOCK folder with one trailing backslash.
                string strPG = EE_GetPath("", "").Replace("\\Update\\", "") + PrgPath + FileName.Replace("InstallEStock", "").Replace("VPN.zip", "").Replace("Internet.zip", "") + "\\OTC.exe";
                if (File.Exists(strPG))
                {
                    DirectoryInfo diinDir = new DirectoryInfo(curdir);
                    label1.Text = "正在啟動程式" + FileName + "....";
                    System.Diagnostics.Process.Start(Path.GetFullPath(strPG)); // Mono takes a path that starts with "\" as relative
                    // The DownLoad folder is deleted only after the program has been started.
                    if (Directory.Exists(curdir)) Directory.Delete(curdir, true);
                    Close();
                }
                else
                {
                    MessageBox.Show("請確認檔案是否存在!!" + FileName);
                    EE_BtnEnabled(true);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                EE_BtnEnabled(true);
            }
        }
                
        /// <summary>
        /// Repeats EE_init's steps in the same order, so a retry fetches the links again and
        /// downloads both zips again.
        /// </summary>
        private void EE_Retry_Click(object sender, EventArgs e)
        {
            if (Directory.Exists(curdir)) Directory.Delete(curdir, true);
            curdir = EE_GetPath(Folder);
            EE_GetNewVersionDownloadURL();
            EE_BtnEnabled(false);
            EE_DownLoadFile(VPNURL);
        }

        /// <summary>
        /// Shared by both downloads, so the bar runs from 0 to 100 once for each zip.
        /// </summary>
        void client_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            int status = e.ProgressPercentage;
            progressBar1.Value = status;
            label1.Text = status + "% 下載中... ";
        }

        /// <summary>
        /// A download that failed (its error is shown) or was cancelled ends the update and enables the buttons for a retry.
        /// </summary>
        private bool EE_DownloadFailed(System.ComponentModel.AsyncCompletedEventArgs e)
        {
            if (e.Error == null && !e.Cancelled) return false;
            if (e.Error != null) MessageBox.Show(e.Error.Message);
            EE_BtnEnabled(true);
            return true;
        }

        /// <summary>
        /// Runs when the VPN zip is done and starts the Internet zip into the DownLoad folder, with
        /// a completion handler that leads to client_DownloadFileCompleted_2.
        /// </summary>
        void client_DownloadFileCompleted(object sender, System.ComponentModel.AsyncCompletedEventArgs e)
        {
            if (EE_DownloadFailed(e)) return;
            try
            {
                WebClient client = new WebClient();
                label2.Text = FileNameInternet;
                client.DownloadProgressChanged += new DownloadProgressChangedEventHandler(client_DownloadProgressChanged);
                client.DownloadFileCompleted += new System.ComponentModel.AsyncCompletedEventHandler(client_DownloadFileCompleted_2);
                client.DownloadFileAsync(new Uri(InternetURL), EE_GetPath(Folder, FileNameInternet));
            }
            catch (Exception)
            {
                EE_BtnEnabled(true);
            }
        }

        /// <summary>
        /// Runs when both zips are saved. Each zip is unpacked and its PELDALIX folder copied; only
        /// a failed copy after a successful unzip stops here with the retry button shown, while a
        /// failed unzip, already reported, lets the next step run. Then the build named in
        /// ReadStartPG is started.
        /// </summary>
        void client_DownloadFileCompleted_2(object sender, System.ComponentModel.AsyncCompletedEventArgs e)
        {
            if (EE_DownloadFailed(e)) return;
            MessageBox.Show("完成下載");
            string FileVPN = EE_GetPath(Folder, FileNameVPN);
            string FileInternet = EE_GetPath(Folder, FileNameInternet);

            if (EE_UnZipFiles(FileVPN, String.Empty) && !EE_MoveFile(FileVPN.Replace(".zip", "") + "\\PELDALIX")) { EE_BtnEnabled(true); return; }
            if (EE_UnZipFiles(FileInternet, String.Empty) && !EE_MoveFile(FileInternet.Replace(".zip", "") + "\\PELDALIX")) { EE_BtnEnabled(true); return; }

            // 上次啟動哪一個檔名
            string PG = EE_GetStartPG();
            EE_final(PG);
        }
    }
}
