/*
 * Runs the VelraRel updater end to end in a throwaway install under the temp folder. The
 * constructor builds ESTOCK/Update from the PeldalixData files and the binaries beside the tests.
 * It also starts an HttpListener on a free loopback port and rewrites the updater's settings to
 * point there. Each test fills served, with a page from ServePage and zips from Package, before
 * Run starts the driver under Mono and returns its printed lines ("MSG ..." and "RETRY"). Because
 * the updater starts OTC.exe and exits, EndOtc finds those processes through /proc, waits for
 * their log, kills them and records their paths for Started. Dispose stops the listener and
 * deletes the install.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Xml.Linq;
using Xunit;

namespace VelraRel.Tests
{
    // Each test lays out an install <temp>/ESTOCK/Update with VelraRel.exe and runs it under Mono (DISPLAY, MONO_IOMAP=all)
    // through VelraRelDriver.exe, which prints and answers its message boxes; the download page and the zips are served
    // on 127.0.0.1, and the settings point there.
    public class VelraRelTests : IDisposable
    {
        static readonly string Bin = AppDomain.CurrentDomain.BaseDirectory; // the test assembly itself runs from a shadow copy
        /// <summary>
        /// A fresh GUID per instance gives each test its own root, since xUnit builds a new class
        /// instance for every test.
        /// </summary>
        readonly string root = Path.Combine(Path.GetTempPath(), "velrarel-" + Guid.NewGuid().ToString("N"));
        readonly string estock, update, host;
        readonly HttpListener listener = new HttpListener();
        readonly Dictionary<string, byte[]> served = new Dictionary<string, byte[]>();
        readonly List<string> requested = new List<string>();
        readonly HashSet<string> failOnce = new HashSet<string>(); // answered 404 the first time they are asked for
        /// <summary>
        /// Left at 0, the driver closes the window at the first retry button instead of pressing
        /// it.
        /// </summary>
        int retries; // how often the driver presses the retry button

        public VelraRelTests()
        {
            estock = Path.Combine(root, "ESTOCK");
            update = Path.Combine(estock, "Update");
            Directory.CreateDirectory(update);
            Directory.CreateDirectory(Path.Combine(estock, "log"));
            string data = Path.Combine(Bin, "PeldalixData");
            // The "/image/" check uses Linux separators; images are added only by tests that call
            // CopyImages.
            foreach (var file in Directory.GetFiles(data, "*", SearchOption.AllDirectories).Where(f => !f.Contains("/image/")))
            {
                // Data.Length + 1 strips the data folder and its separator, keeping the path
                // relative to ESTOCK.
                var target = Path.Combine(estock, file.Substring(data.Length + 1));
                Directory.CreateDirectory(Path.GetDirectoryName(target));
                File.Copy(file, target);
            }
            // Update is Run's working directory, so the driver, the updater and its library must
            // sit there.
            foreach (var file in new[] { "VelraRel.exe", "IWshRuntimeLibrary.dll", "VelraRelDriver.exe", "cmd.exe" })
                File.Copy(Path.Combine(Bin, file), Path.Combine(update, file));

            // Port 0 lets the system pick a free port. The TcpListener is stopped right away so
            // the HttpListener can bind that port.
            var port = new TcpListener(IPAddress.Loopback, 0);
            port.Start();
            host = "http://127.0.0.1:" + ((IPEndPoint)port.LocalEndpoint).Port + "/";
            port.Stop();
            listener.Prefixes.Add(host);
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();

            var config = XDocument.Load(Path.Combine(Bin, "VelraRel.exe.config"));
            foreach (var setting in config.Descendants("setting"))
                setting.Element("value").Value = (string)setting.Attribute("name") == "PeldalixDownloadPage" ? host + "page" : host;
            config.Save(Path.Combine(update, "VelraRel.exe.config"));
            config.Save(Path.Combine(update, "VelraRelDriver.exe.config")); // the driver's process reads the same settings
        }

        public void Dispose()
        {
            listener.Close();
            // A failed delete is ignored so clean-up never fails a test.
            try { Directory.Delete(root, true); } catch (IOException) { }
        }

        void Serve()
        {
            while (true)
            {
                HttpListenerContext context;
                // Dispose closes the listener, making GetContext throw, which ends this loop and
                // its background thread.
                try { context = listener.GetContext(); } catch (Exception) { return; }
                // The leading slash is trimmed so the name matches the keys of served and
                // failOnce.
                var name = context.Request.Url.AbsolutePath.TrimStart('/');
                // Serve runs on its own thread while tests read requested, so both sides lock.
                lock (requested) requested.Add(name);
                byte[] body;
                bool fail;
                // Remove returns true only while the name is still in the set, so a failOnce name
                // gets one 404 and is then served.
                lock (failOnce) fail = failOnce.Remove(name);
                // Names missing from served, such as zips a page lists but a test never packages,
                // answer 404.
                if (!fail && served.TryGetValue(name, out body))
                    context.Response.OutputStream.Write(body, 0, body.Length);
                else
                    context.Response.StatusCode = 404;
                context.Response.Close();
            }
        }

        // The markup the updater scrapes: each link follows "下載 zip 檔：" and ends in '" class='.
        void ServePage(params string[] zips)
        {
            served["page"] = Encoding.UTF8.GetBytes("<html><body><h3>系統檔案</h3>" + string.Concat(zips.Select(zip =>
                "<p>下載 zip 檔：<a href=\"" + host + zip + "\" class=\"file\">" + zip + "</a></p>")) + "</body></html>");
        }


        // OTC.exe's images go to its "image" folder, which on Linux is a folder apart from the updater's "Image" (and
        // MONO_IOMAP takes whichever exists first for the other name).
        static void CopyImages(string folder)
        {
            Directory.CreateDirectory(folder);
            foreach (var image in Directory.GetFiles(Path.Combine(Bin, "PeldalixData", "image")))
                File.Copy(image, Path.Combine(folder, Path.GetFileName(image)));
        }

        // OTC.exe and what it loads beside it (its forms' resources are read by System.Resources.Extensions and its dependencies).
        static readonly string[] OtcFiles = { "OTC.exe", "OTC.exe.config", "QuickFix.dll", "Infralution.Localization.dll",
            "System.Resources.Extensions.dll", "System.Memory.dll", "System.Buffers.dll", "System.Runtime.CompilerServices.Unsafe.dll", "System.Numerics.Vectors.dll" };

        static byte[] Package(string prg)
        {
            var zip = new MemoryStream();
            using (var archive = new ZipArchive(zip, ZipArchiveMode.Create, true))
            {
                // Each OtcFiles file goes under PELDALIX/ESTOCK/<prg>/. An icon entry goes under
                // Image, where only its existence matters.
                var entries = OtcFiles.ToDictionary(file => "PELDALIX/ESTOCK/" + prg + "/" + file, file => File.ReadAllBytes(Path.Combine(Bin, file)));
                entries.Add("PELDALIX/ESTOCK/Image/PeldaLix.ico", new byte[] { 0, 0, 1, 0 });
                foreach (var entry in entries)
                    using (var stream = archive.CreateEntry(entry.Key).Open())
                        stream.Write(entry.Value, 0, entry.Value.Length);
            }
            // The archive was opened with leaveOpen true. Disposing it writes the central
            // directory without closing the stream, so ToArray returns a complete zip.
            return zip.ToArray();
        }

        string[] Run(params string[] args)
        {
            var start = new ProcessStartInfo("mono", "VelraRelDriver.exe " + string.Join(" ", args))
            {
                WorkingDirectory = update, UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true,
                StandardOutputEncoding = new UTF8Encoding(false)
            };
            start.EnvironmentVariables["DISPLAY"] = Environment.GetEnvironmentVariable("DISPLAY") ?? ":99";
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            // The driver reads DRIVER_RETRIES to decide how often to press the retry button.
            start.EnvironmentVariables["DRIVER_RETRIES"] = retries.ToString();
            // HOME and XDG_CONFIG_HOME point under root, so the desktop shortcut and any settings
            // land in this install (the MoveScreen test reads home/Desktop).
            start.EnvironmentVariables["HOME"] = Path.Combine(root, "home");
            start.EnvironmentVariables["XDG_CONFIG_HOME"] = Path.Combine(root, "home", ".config");
            using (var process = Process.Start(start))
            {
                var output = process.StandardOutput.ReadToEndAsync();
                var errors = process.StandardError.ReadToEndAsync();
                // After 60 seconds the process is killed and the test fails with whatever output
                // has arrived.
                if (!process.WaitForExit(60000))
                {
                    process.Kill();
                    throw new TimeoutException("VelraRel did not end: " + (output.Wait(2000) ? output.Result : ""));
                }
                // If standard output is still open 3 seconds after exit, an OTC.exe started by the
                // updater holds the pipe; EndOtc kills it so the read can finish.
                if (!output.Wait(3000))
                    EndOtc();
                Assert.True(output.Wait(10000) && errors.Wait(10000));
                // An unhandled exception fails the test even when the exit code is 0.
                Assert.False(errors.Result.Contains("Unhandled Exception"), errors.Result);
                Assert.Equal(0, process.ExitCode);
                // Splitting on '\n' and dropping empty parts yields one element per printed line.
                return output.Result.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
            }
        }

        // VelraRel starts OTC.exe and ends; OTC.exe shows its window (and keeps the output pipes open). Once VelraRel has
        // ended, each OTC.exe of this install (found by its path on the command line) is given time to write its day's
        // log in ESTOCK\log, as it does at start, and is then ended.
        readonly List<string> started = new List<string>();

        void EndOtc()
        {
            // OTC.exe's log is named after today's date.
            var log = Path.Combine(estock, "log", DateTime.Now.ToString("yyyy-MM-dd") + ".log");
            // While nothing has been found, this polls up to 100 times, 100 ms apart (about 10 s).
            // The foreach below is its body and scans each numeric /proc entry on every pass.
            for (int wait = 0; wait < 100 && started.Count == 0; wait++, Thread.Sleep(100))
            foreach (var proc in Directory.GetDirectories("/proc").Where(d => Path.GetFileName(d).All(char.IsDigit)))
            {
                string exe;
                // cmdline holds NUL-separated arguments. Backslashes become slashes so a
                // Windows-style path can match, and only an OTC.exe under this test's root is
                // taken.
                try { exe = File.ReadAllText(Path.Combine(proc, "cmdline")).Replace('\\', '/').Split('\0').FirstOrDefault(a => a.StartsWith(root) && a.EndsWith("OTC.exe")); }
                catch (Exception e) when (e is IOException || e is UnauthorizedAccessException) { continue; }
                if (exe == null)
                    continue;
                // Up to 600 waits of 100 ms, 60 s in all, for OTC.exe to write its log before it
                // is killed.
                for (int i = 0; i < 600 && !File.Exists(log); i++) Thread.Sleep(100);
                started.Add(exe);
                // ArgumentException means the process has already ended.
                try { Process.GetProcessById(int.Parse(Path.GetFileName(proc))).Kill(); } catch (ArgumentException) { }
                Assert.True(File.Exists(log));
            }
        }

        bool Started(string prgFolder)
        {
            // Run only calls EndOtc when output stayed open, so the search is made here if nothing
            // was recorded yet.
            if (started.Count == 0)
                EndOtc();
            return started.Contains(Path.Combine(prgFolder, "OTC.exe"));
        }

        // A link's path ("../" here) doesn't take its zip out of the DownLoad folder.
        [Theory]
        [InlineData(null, "Prg100F", "")]
        [InlineData("Internet", "PrgInternet100F", "")]
        [InlineData(null, "Prg100F", "../")]
        public void Update_DownloadsNewestZips_UnzipsThemOverTheInstall_StartsTheLastUsedProgram(string lastStarted, string startedPrg, string linkPath)
        {
            // The 090F zip is listed first and served too, yet the expected requests show only the
            // two 100F zips fetched.
            served["InstallEStock100FVPN.zip"] = Package("Prg100F");
            served["InstallEStock100FInternet.zip"] = Package("PrgInternet100F");
            served["InstallEStock090FVPN.zip"] = Package("Prg090F");
            ServePage(linkPath + "InstallEStock090FVPN.zip", linkPath + "InstallEStock100FVPN.zip", linkPath + "InstallEStock100FInternet.zip");
            // ReadStartPG holds the last started program: with "Internet" the PrgInternet100F
            // build is expected to start, without the file Prg100F.
            if (lastStarted != null) File.WriteAllText(Path.Combine(update, "ReadStartPG"), lastStarted);
            CopyImages(Path.Combine(estock, "image"));

            // Exactly one message box is expected, the completion message.
            Assert.Equal(new[] { "MSG 完成下載" }, Run());

            Assert.True(Started(Path.Combine(estock, startedPrg)));
            Assert.True(File.Exists(Path.Combine(estock, "Prg100F", "OTC.exe")));
            Assert.True(File.Exists(Path.Combine(estock, "PrgInternet100F", "OTC.exe")));
            // MONO_IOMAP may unzip the updater's Image folder into OTC.exe's "image" (two folders on Linux, one on Windows).
            Assert.True(new[] { "Image", "image" }.Any(folder => File.Exists(Path.Combine(estock, folder, "PeldaLix.ico"))));
            Assert.Equal(new[] { "page", "InstallEStock100FVPN.zip", "InstallEStock100FInternet.zip" }, requested);
            // After the update, neither the DownLoad folder nor any zip is left in Update.
            Assert.False(Directory.Exists(Path.Combine(update, "DownLoad")));
            Assert.Empty(Directory.GetFiles(update, "*.zip"));
        }

        [Fact]
        public void MoveScreen_ClearsOldImageAndFix_CopiesTheDownload_WritesShortcut_StartsOtc()
        {
            // Old files in Image and fix must be gone after the move.
            foreach (var folder in new[] { "Image", "fix" }) Directory.CreateDirectory(Path.Combine(estock, folder));
            File.WriteAllText(Path.Combine(estock, "Image", "old.png"), "old");
            File.WriteAllText(Path.Combine(estock, "fix", "old.cfg"), "old");
            var download = Path.Combine(update, "DownLoad", "PELDALIX", "ESTOCK");
            CopyImages(Path.Combine(download, "image"));
            foreach (var folder in new[] { "Prg091", "Image", "fix" }) Directory.CreateDirectory(Path.Combine(download, folder));
            foreach (var file in OtcFiles)
                File.Copy(Path.Combine(Bin, file), Path.Combine(download, "Prg091", file));
            File.WriteAllText(Path.Combine(download, "Image", "PeldaLix.ico"), "icon");
            File.WriteAllText(Path.Combine(download, "fix", "new.cfg"), "new");
            Process.Start("chmod", "+x \"" + Path.Combine(update, "cmd.exe") + "\"").WaitForExit(); // Mono runs "cmd.exe" from the folder if executable

            // The "091" argument selects the move step; no message box is expected.
            Assert.Empty(Run("091"));

            Assert.True(Started(Path.Combine(estock, "Prg091")));
            Assert.False(File.Exists(Path.Combine(estock, "Image", "old.png")));
            Assert.False(File.Exists(Path.Combine(estock, "fix", "old.cfg")));
            Assert.True(new[] { "Image", "image" }.Any(folder => File.Exists(Path.Combine(estock, folder, "PeldaLix.ico"))));
            Assert.True(File.Exists(Path.Combine(estock, "fix", "new.cfg")));
            var shortcut = File.ReadAllText(Path.Combine(root, "home", "Desktop", "興櫃專屬網路091版.lnk"));
            // The shortcut's Exec line holds the program path with backslashes.
            Assert.Contains("Exec=" + Path.Combine(estock, "Prg091", "OTC.exe").Replace('/', '\\'), shortcut);
        }

        [Fact]
        public void MoveScreen_WithoutAnImageFolder_ReportsTheFailure()
        {
            // No DownLoad folder exists, so the move must fail with a single message.
            var output = Run("091");
            Assert.Single(output);
            Assert.StartsWith("MSG 搬移失敗", output[0]);
        }

        [Fact]
        public void PageWithoutLinks_OffersRetry_WithoutDownloading()
        {
            ServePage();
            // With no links only the page is fetched. Retries is 0, so the driver closes the
            // window at the retry button.
            Assert.Equal(new[] { "RETRY" }, Run());
            Assert.Equal(new[] { "page" }, requested);
        }

        [Fact]
        public void FailedDownloads_ShowTheDownloadError_AndRetry()
        {
            // None of the listed zips is in served, so the first download gets a 404 and no later
            // zip is asked for.
            ServePage("InstallEStock090FVPN.zip", "InstallEStock100FVPN.zip", "InstallEStock100FInternet.zip");
            Assert.Equal(new[] { "MSG The remote server returned an error: (404) Not Found.", "RETRY" }, Run());
            Assert.Equal(new[] { "page", "InstallEStock100FVPN.zip" }, requested);
            Assert.False(Directory.Exists(Path.Combine(estock, "Prg100F")));
        }

        [Fact]
        public void Retry_AfterAFailedDownload_DownloadsAgain_FromAPageWithTwoZips()
        {
            served["InstallEStock100FVPN.zip"] = Package("Prg100F");
            served["InstallEStock100FInternet.zip"] = Package("PrgInternet100F");
            // The first request for this zip gets a 404. With retries set to 1, the driver presses
            // retry once and the second download succeeds.
            failOnce.Add("InstallEStock100FVPN.zip");
            ServePage("InstallEStock100FVPN.zip", "InstallEStock100FInternet.zip");
            CopyImages(Path.Combine(estock, "image"));
            retries = 1;

            Assert.Equal(new[] { "MSG The remote server returned an error: (404) Not Found.", "RETRY", "MSG 完成下載" }, Run());
            Assert.True(Started(Path.Combine(estock, "Prg100F")));
        }

        [Fact]
        public void MissingPage_EndsWithTheErrorMessage_AndRetry()
        {
            // No page is served, so the page request itself gets a 404, reported before the retry
            // button shows.
            var output = Run();
            Assert.Equal(2, output.Length);
            Assert.Contains("404", output[0]);
            Assert.Equal("RETRY", output[1]);
        }
    }
}
