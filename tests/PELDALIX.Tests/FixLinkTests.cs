using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using Xunit;

namespace PELDALIX.Tests
{
    // The FIX link's jobs from the program's start: each test lays out an install <temp>/ESTOCK (Prg/OTC.exe, EE_config.cfg,
    // SystemData, image), starts the market server stand-in on a free port of 19100-19199 and runs OTC.exe under Mono
    // (DISPLAY, MONO_IOMAP=all) through PeldalixFixDriver.exe, which takes commands on its standard input and prints
    // values, message boxes ("MSG ...") and opened forms ("FORM ...").
    public class FixLinkTests : IDisposable
    {
        static readonly string Bin = AppDomain.CurrentDomain.BaseDirectory;
        static readonly string Repo = Path.GetFullPath(Path.Combine(Bin, "../../../../.."));
        static readonly TimeSpan Wait = TimeSpan.FromSeconds(90);
        readonly string estock = Path.Combine(Path.GetTempPath(), "peldalix-" + Guid.NewGuid().ToString("N"), "ESTOCK");
        readonly string prg;
        readonly Process client;
        Process server;
        readonly BlockingCollection<string> values = new BlockingCollection<string>();
        readonly List<string> lines = new List<string>();

        public FixLinkTests()
        {
            prg = Path.Combine(estock, "Prg");
            Directory.CreateDirectory(prg);
            foreach (string file in Directory.GetFiles(Bin).Where(f => Path.GetFileName(f).StartsWith("OTC.") || Path.GetFileName(f).StartsWith("PeldalixFixDriver.") || f.EndsWith(".dll")))
                File.Copy(file, Path.Combine(prg, Path.GetFileName(file)));
            File.Copy(Path.Combine(prg, "OTC.exe.config"), Path.Combine(prg, "PeldalixFixDriver.exe.config"), true);
            string data = Path.Combine(Repo, "011_PELDALIX", "data");
            foreach (string file in Directory.GetFiles(data, "*", SearchOption.AllDirectories))
            {
                string target = Path.Combine(estock, file.Substring(data.Length).TrimStart('/'));
                Directory.CreateDirectory(Path.GetDirectoryName(target));
                File.Copy(file, target);
            }
            string cfg = Path.Combine(estock, "EE_config.cfg"), text = File.ReadAllText(cfg);
            try
            {
                // The stand-in stops at once when its port is taken: then the next port is tried.
                int port = 19100 + new Random().Next(100);
                for (int tries = 1; !StartServer(cfg, text.Replace("SocketConnectPort=19101", "SocketConnectPort=" + port)); port = 19100 + (port - 19099) % 100)
                    Assert.True(tries++ < 100, "the market server stand-in does not start");
                client = Start("mono", "PeldalixFixDriver.exe", prg);
            }
            catch
            {
                Dispose();
                throw;
            }
        }

        /// <summary>Starts the stand-in with the configuration (if given); false when it stopped without listening.</summary>
        bool StartServer(string cfg, string text = null)
        {
            if (text != null)
                File.WriteAllText(cfg, text);
            string serverDll = Path.Combine(Repo, "stubs/PeldalixMarketServer/bin/Debug/net10.0/PeldalixMarketServer.dll");
            server = Start("dotnet", "\"" + serverDll + "\" \"" + cfg + "\"", estock);
            return Expect(l => l.StartsWith("listening"), server) != null;
        }

        public void Dispose()
        {
            // What the updater started first: it holds the client's output open.
            foreach (Process process in Started(".exe").Concat(new[] { client, server }))
                try { if (process != null && !process.HasExited) { process.Kill(); process.WaitForExit(); } } catch (InvalidOperationException) { }
            try { Directory.Delete(Path.GetDirectoryName(estock), true); } catch (IOException) { }
        }

        /// <summary>The processes of a program of this install (the updater, the OTC.exe it starts) whose path ends so.</summary>
        IEnumerable<Process> Started(string end)
        {
            var found = new List<Process>();
            foreach (string proc in Directory.GetDirectories("/proc").Where(d => Path.GetFileName(d).All(char.IsDigit)))
                try
                {
                    if (File.ReadAllText(Path.Combine(proc, "cmdline")).Split('\0').Any(a => a.StartsWith(estock) && a.EndsWith(end)))
                        found.Add(Process.GetProcessById(int.Parse(Path.GetFileName(proc))));
                }
                catch (Exception e) when (e is IOException || e is UnauthorizedAccessException || e is ArgumentException) { }
            return found;
        }

        Process Start(string program, string arguments, string folder)
        {
            var info = new ProcessStartInfo(program, arguments)
            {
                WorkingDirectory = folder, UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true,
                StandardOutputEncoding = Encoding.UTF8
            };
            info.EnvironmentVariables["DISPLAY"] = Environment.GetEnvironmentVariable("DISPLAY") ?? ":99";
            info.EnvironmentVariables["MONO_IOMAP"] = "all";
            // A home (the updater's desktop shortcut) and a folder on PATH (cmd.exe) of the test's own.
            info.EnvironmentVariables["HOME"] = Path.Combine(Path.GetDirectoryName(estock), "home");
            info.EnvironmentVariables["PATH"] = Path.Combine(Path.GetDirectoryName(estock), "bin") + ":" + Environment.GetEnvironmentVariable("PATH");
            var process = Process.Start(info);
            process.OutputDataReceived += (s, e) =>
            {
                if (e.Data != null && (e.Data.StartsWith("VAL ") || e.Data.StartsWith("ERR ")))
                    values.Add(e.Data);
                else if (e.Data != null)
                    lock (lines) lines.Add(e.Data);
            };
            process.BeginOutputReadLine();
            return process;
        }

        /// <summary>
        /// Takes the first line of either program's output (values aside) that matches; fails after a generous time, or gives
        /// null once the process that should print it has exited.
        /// </summary>
        string Expect(Func<string, bool> match, Process printer = null)
        {
            for (var until = DateTime.Now + Wait; DateTime.Now < until; System.Threading.Thread.Sleep(100))
            {
                bool exited = printer != null && printer.HasExited;
                lock (lines)
                {
                    string line = lines.FirstOrDefault(match);
                    if (line != null && lines.Remove(line))
                        return line;
                }
                if (exited)
                    return null;
            }
            throw new TimeoutException("no matching output");
        }

        /// <summary>Runs a driver command: "VAL value" or "ERR message".</summary>
        string Result(string command)
        {
            client.StandardInput.WriteLine(command);
            string line;
            Assert.True(values.TryTake(out line, Wait), "no answer to " + command);
            return line;
        }

        string Run(string command)
        {
            string line = Result(command);
            Assert.StartsWith("VAL ", line);
            return line.Substring(4);
        }

        /// <summary>Polls a driver value (which may not exist yet) until it is the one expected.</summary>
        void Until(string command, string expected)
        {
            var until = DateTime.Now + Wait;
            while (Result(command) != "VAL " + expected)
            {
                Assert.True(DateTime.Now < until, command + " never became " + expected);
                System.Threading.Thread.Sleep(200);
            }
        }

        void ServerCommand(string command)
        {
            server.StandardInput.WriteLine(command);
            Expect(l => l == "ok " + command);
        }

        void Login(string id, string password)
        {
            Until("get EE_Login.Visible", "True");
            Run("set EE_Login.txt_ID.Text " + id);
            Run("set EE_Login.txt_Pwd.Text " + password);
            Run("click EE_Login.Btn_Login");
        }

        void LoggedIn()
        {
            Login("A1001", "pass1234");
            Until("static EE_TmpFile.ConnectState", "2");
            Until("get EE_Main.Text", "範例交易所 證券商： T001 使用者：TRADER ONE");
            Expect(l => l == "received UL01 from T0011"); // taken, so that a later login's is a new line
        }

        [Fact]
        public void Login_DownloadsTheFilesAndShowsTheUsersMenus()
        {
            LoggedIn();
            Until("static EE_TmpFile.F017.Rows.Count", "2");
            Until("static EE_TmpFile.DT_036.Rows.Count", "2");
            foreach (string file in new[] { "SystemData/002", "SystemData/008", "SystemData/017", "DownLoad/036" })
                Assert.True(File.Exists(Path.Combine(estock, file)), file);
            Assert.Equal("True", Run("get EE_Main.EE_Quotation.Enabled"));
            Until("static EE_TmpFile.F001.Rows.2.code", "08920001"); // the server's error table, read as Error.tbl
            Assert.Contains("【一般公告】系統維護通知", Run("get EE_Main.Marquee")); // the bulletin (030)
        }

        [Fact]
        public void Login_WithAWrongPassword_ShowsTheServersRefusal()
        {
            Login("A1001", "wrong");
            Expect(l => l == "MSG 密碼錯誤,重試?");
            Until("static EE_TmpFile.ConnectState", "0");
        }
    
        [Fact]
        public void ReleasePermit_QueriesWithC70_AndReleasesWithP91()
        {
            LoggedIn();
            Run("click EE_Main.EE_ReleasePermit");
            Until("get EE_ReleasePermit.btn_Msg.Text", "檔案下載完成"); // UC71, its file downloaded
            Assert.Equal("0", Run("get EE_ReleasePermit.DT_Release.Rows.Count"));
            Run("set EE_ReleasePermit.tabchange.SelectedIndex 1"); // the 放行/刪除 tab, where the release is entered
            Run("set EE_ReleasePermit.txtStock.Text 6001");
            Run("set EE_ReleasePermit.txtBuyPrice.Text 10.5");
            Run("set EE_ReleasePermit.txtSellPrice.Text 11");
            Run("set EE_ReleasePermit.txtMemo.SelectedIndex 0");
            Run("click EE_ReleasePermit.btn_ruleSearch");
            Expect(l => l == "MSG 放行成功!"); // UP92
            Until("get EE_ReleasePermit.DT_Release.Rows.Count", "1"); // the C70 that follows lists the release
            Assert.Equal("10.5000", Run("get EE_ReleasePermit.DT_Release.Rows.0.buyPrice"));
            Until("get EE_ReleasePermit.dataGridView3.Rows.Count", "1"); // among the releases in force

            // The user deletes it in the grid of releases in force: a click in its delete column, confirmed.
            Run("mouse EE_ReleasePermit.dataGridView3 0 delete");
            Expect(l => l == "MSG 確認是否刪除此放行單?");
            Expect(l => l == "MSG 刪除成功!"); // UP92
            Until("get EE_ReleasePermit.DT_Release.Rows.Count", "2"); // the C70 that follows lists the deletion
            Assert.Equal("使用者自行刪除", Run("get EE_ReleasePermit.DT_Release.Rows.0.dataType"));
            Assert.Equal("0", Run("get EE_ReleasePermit.dataGridView3.Rows.Count"));
        }

        [Fact]
        public void ServerPushes_ReachThePriceControlAndMarketTables_AndTheClickDealBookShowsTheStandingQuote()
        {
            ServerCommand("order 6001 B 10.4 1000");
            LoggedIn();
            Until("get EE_Main.DT_ShowClickDeal_S.Rows.Count", "1"); // UC04 answers C03 with the book's file
            Assert.Equal("11", Run("get EE_Main.DT_ShowClickDeal_S.Rows.0.Sell_Price"));
            Until("get EE_Main.EE_ClickDeal.Enabled", "True");
            Run("click EE_Main.EE_ClickDeal"); // the click-deal window lists the stock the user picks
            Run("set EE_ClickDeal.cbb_Stock.SelectedIndex 0");
            Assert.Equal("11", Run("get EE_ClickDeal.dgv_Sell.Rows.0.Cells.Sell_Price.Value"));
            Until("static EE_TmpFile.DT_ctrlPric.Rows.0.Price", "00010.0000");
            ServerCommand("control 6001 12");
            Until("static EE_TmpFile.DT_036.Rows.0.Control_Price", "00012.0000");
            Assert.Equal("00012.0000", Run("static EE_TmpFile.DT_ctrlPric.Rows.0.Price"));
            Assert.Equal("10.4000", Run("static EE_TmpFile.DT_036.Rows.0.OB_Price")); // 036: the best bid of the orders
            ServerCommand("order 6001 B 10.3 1000 M002"); // another broker's order (UC07) reaches the open click-deal book
            Until("get EE_ClickDeal.dgv_Buy.Rows.Count", "2");
            Assert.Equal("10.3", Run("get EE_ClickDeal.dgv_Buy.Rows.1.Cells.Buy_Price.Value"));
            ServerCommand("reprice 6001 B 10.3 10.45"); // a new price (UC07 "U") moves the order to its place in the book
            Until("get EE_ClickDeal.dgv_Buy.Rows.0.Cells.Buy_Price.Value", "10.45");
            Assert.Equal("10.4", Run("get EE_ClickDeal.dgv_Buy.Rows.1.Cells.Buy_Price.Value"));
            ServerCommand("order 6001 B 10.5 1000");
            Until("static EE_TmpFile.DT_036.Rows.0.OB_Price", "00010.5000");
            // The market screen shows the investors' best bid and offer (UC33) pushed before it opened and while it is open.
            Run("click EE_Main.EE_Market");
            Until("get EE_Market.dataGridView1.Rows.0.Cells.OB_Price.Value", "00010.5000");
            // The market makers' best quotes: M002's offer from file 036, and a quote the user declares, pushed (UC34) while
            // the screen is open and cleared when the user deletes it.
            Assert.Equal("11.0000", Run("get EE_Market.dataGridView1.Rows.0.Cells.MS_Price.Value"));
            File.WriteAllText(Path.Combine(estock, "DownLoad", "quotes"), "6001  B00010.5000  00001000\r\n6001  S00011.5000  00002000\r\n");
            Run("call EE_Quotation.EE_SetData quotes");
            Run("edit EE_Quotation.dataGridView1.Rows.0.Cells.Buy_Price 10.2");
            Run("click EE_Quotation.Btn_Declare");
            Until("get EE_Market.dataGridView1.Rows.0.Cells.MB_Price.Value", "00010.2000");
            Assert.Equal("00011.0000", Run("get EE_Market.dataGridView1.Rows.0.Cells.MS_Price.Value")); // the own offer of 11.5 is not better
            Run("set EE_Quotation.dataGridView1.Rows.0.Cells.Sell_Price.Selected True");
            Run("mouse EE_Quotation.Btn_Delete");
            Until("get EE_Market.dataGridView1.Rows.0.Cells.MB_Price.Value", "00000.0000");
            ServerCommand("order 6001 S 12 3000");
            Until("get EE_Market.dataGridView1.Rows.0.Cells.OS_Price.Value", "00012.0000");

            // Orders stand side by side: the push carries the best bid. An order that reaches the standing offer (5000 at 11)
            // fills at once; its rest stands. The order and trade report screens list the notices (UC07) and the trade (UC35).
            Run("click EE_Main.EE_TradeDeclare");
            Run("click EE_Main.EE_TransactionResult");
            ServerCommand("order 6001 B 10.7 1000");
            ServerCommand("order 6001 B 10.6 1000");
            Until("static EE_TmpFile.DT_036.Rows.0.OB_Price", "00010.7000");
            ServerCommand("order 6001 B 11 6000");
            Until("get EE_TransactionResult.dataGridView1.Rows.Count", "1");
            Assert.Equal(new[] { "6001  ", "00011.0000", "00005000" }, new[] { "Stock_ID", "Price", "Volume" }.Select(c => Run("get EE_TransactionResult.dataGridView1.Rows.0.Cells." + c + ".Value")));
            Until("static EE_TmpFile.DT_036.Rows.0.OB_Price", "00011.0000");
            Assert.Equal("00001", Run("static EE_TmpFile.DT_036.Rows.0.OB_Volume")); // 1000 left at 11
            Until("get EE_TradeDeclare.dataGridView1.Rows.Count", "4"); // 10.7, 10.6 and 11 entered, 11 filled
            Assert.Equal(new[] { "U", "00001000" }, new[] { "TradeType", "Volume" }.Select(c => Run("get EE_TradeDeclare.dataGridView1.Rows.3.Cells." + c + ".Value")));
        }
    
        [Fact]
        public void OrderQuery_ListsTheTradersWithC20_AndTheOrdersWithC10()
        {
            LoggedIn();
            // Orders entered from the order screen (UO01, acknowledged with UO02) and an investor's order at the server.
            Run("click EE_Main.EE_Order");
            foreach (var (stock, account, number) in new[] { ("0", "1234567", "00001"), ("1", "1234567", "00002"), ("0", "7654321", "00003") })
            {
                Run("set EE_Order.cbb_Stock.SelectedIndex " + stock);
                Run("set EE_Order.txt_Account.Text " + account);
                Run("set EE_Order.txt_Price.Text 10.2");
                Run("set EE_Order.txt_Volume.Text 1000");
                Run("click EE_Order.Btn_Send");
                Until("get EE_Order.lb_Msg.Text", "委託成功 " + number);
            }
            ServerCommand("order 6001 B 10.1 500");

            Run("click EE_Main.EE_OrderH");
            Until("get EE_OrderH.dtUserData.Rows.Count", "2"); // UC21: Users.dat
            Run("set EE_OrderH.cbbUser.SelectedIndex 0");
            Run("set EE_OrderH.cbbBroker.SelectedIndex 0");
            Run("set EE_OrderH.cbbDealCodeNo.SelectedIndex 4"); // 6001, after 全部, 股票, 基金, 黃金
            Run("set EE_OrderH.txtInvestmentAccount.Text 1234567");
            Run("click EE_OrderH.Btn_Search");
            Until("get EE_OrderH.lb_Info1.Text", "查詢委託明細資料完成 !"); // UC11, its file downloaded
            Assert.Equal("1", Run("get EE_OrderH.dtOrderH.Rows.Count"));
            Assert.Equal(new[] { "6001", "1234567", "10.2000", "TRADER ONE", "新增" },
                new[] { "StockID", "InverstorID", "Price", "TraderNumber", "Status" }.Select(c => Run("get EE_OrderH.dtOrderH.Rows.0." + c)));
        }

        [Fact]
        public void OrderQuery_OfATraderWithoutTheSupervisorBit_KeepsTheBrokerAndTraderListsLocked()
        {
            Login("B2001", "pass5678");
            Until("get EE_Main.Text", "範例交易所 證券商： T001 使用者：TRADER TWO");
            Run("click EE_Main.EE_OrderH");
            Until("get EE_OrderH.dtUserData.Rows.Count", "2"); // UC21: Users.dat, bound to the lists
            Run("click EE_OrderH.Btn_Search");
            Until("get EE_OrderH.lb_Info1.Text", "目前無委託明細資料 !"); // UC11: the trader has entered no order
            Assert.Equal(new[] { "False", "False" }, new[] { "cbbBroker", "cbbUser" }.Select(c => Run("get EE_OrderH." + c + ".Enabled")));
        }

        [Fact]
        public void LogoutAndLoginAgain_TheNetworkStatusShowsTheSessionState_AndOneYesEndsTheProgram()
        {
            Until("get EE_Login.Visible", "True");
            string size = Run("get EE_Login.Size"); // as the program starts
            LoggedIn();
            Run("click EE_Main.EE_NetStatus");
            Until("get EE_NetStatus.lb_State.Text", "連線狀態：連線正常");
            Run("click EE_Main.EE_Login");
            Expect(l => l == "MSG 確定登出？");
            Expect(l => l == "received UL03 from T0011");
            Until("static EE_TmpFile.ConnectState", "0");
            Assert.Equal("True", Run("get EE_Main.initiator.IsStopped"));
            Run("click EE_Main.EE_NetStatus");
            Until("get EE_NetStatus.lb_State.Text", "連線狀態：未連線");
            Run("click EE_Main.EE_Login"); // 檔案 > 登入 shows the login window at its size again, not as a minimised bar
            Until("get EE_Login.Size", size);
            Login("X9999", "pass1234"); // after the logout an unknown ID still shows the error table's text
            Expect(l => l == "MSG User ID/Password無效");
            Expect(l => l == "received UL01 from T0011");
            LoggedIn();
            Run("click EE_Main.EE_NetStatus");
            Until("get EE_NetStatus.lb_State.Text", "連線狀態：連線正常");

            client.StandardInput.WriteLine("click EE_Main.EE_Exit"); // 檔案 > 離開, answered Yes
            Expect(l => l == "MSG 確定退出？");
            Assert.True(client.WaitForExit((int)Wait.TotalMilliseconds), "the program did not end");
            lock (lines) Assert.DoesNotContain("MSG 確定退出？", lines);
        }
    
        [Fact]
        public void VersionChange_DownloadsTheUpdateThroughFix_UnzipsIt_AndTheUpdaterStartsTheNewOtc()
        {
            // The install as the README lays it out: VelraRel.exe (022) in Update\, its Image folder beside (OTC.exe's
            // "image" on Windows, here a copy), and the cmd stand-in on PATH as cmd.exe.
            string update = Path.Combine(estock, "Update"), bin = Path.Combine(Path.GetDirectoryName(estock), "bin");
            foreach (string folder in new[] { update, bin })
                Directory.CreateDirectory(folder);
            foreach (string file in new[] { "VelraRel.exe", "VelraRel.exe.config", "IWshRuntimeLibrary.dll" })
                File.Copy(Path.Combine(Bin, file), Path.Combine(update, file));
            // Copied by cp, as in the README: under MONO_IOMAP this process would take "Image" for the "image" that exists.
            Process.Start(new ProcessStartInfo("cp", "-r image Image") { WorkingDirectory = estock, UseShellExecute = false }).WaitForExit();
            File.Copy(Path.Combine(Bin, "cmd.exe"), Path.Combine(bin, "cmd.exe"));
            Process.Start("chmod", "+x " + Path.Combine(bin, "cmd.exe")).WaitForExit(); // Mono finds it on PATH if executable
            ServerCommand("version 9.9 091");
            Login("A1001", "pass1234");
            // The updater's move step copies the update's program folder over the install and starts its OTC.exe, which
            // logs, as the old one did at its start, that it opens its login window.
            string log = Path.Combine(estock, "log", DateTime.Now.ToString("yyyy-MM-dd") + ".log");
            for (var until = DateTime.Now + Wait; File.ReadAllText(log, Encoding.GetEncoding(950)).Split(new[] { "準備 OTCMReadConfig" }, StringSplitOptions.None).Length < 3; System.Threading.Thread.Sleep(200))
                Assert.True(DateTime.Now < until, "the new OTC.exe did not start");
            Assert.Single(Started("/Prg091/OTC.exe"));
        }
    
        [Fact]
        public void Quotation_SendsATwoSidedQuoteWithP01_TheAcknowledgementConfirmsTheRow_AlertsAnImmediateFill_AndDeletesWithP02()
        {
            LoggedIn();
            Until("get EE_Quotation.Visible", "True"); // opened at login for a market maker
            File.WriteAllText(Path.Combine(estock, "DownLoad", "quotes"), "6001  B00010.5000  00001000\r\n6001  S00011.5000  00002000\r\n");
            Run("call EE_Quotation.EE_SetData quotes"); // the grid as a C15 answer fills it
            Run("edit EE_Quotation.dataGridView1.Rows.0.Cells.Buy_Price 10.6"); // typed into the cells, each left with Tab
            Run("edit EE_Quotation.dataGridView1.Rows.0.Cells.Sell_Price 11.8");
            Run("edit EE_Quotation.dataGridView1.Rows.0.Cells.Buy_Volume 2"); // lots: the shares are filled with 000
            Assert.Equal("000", Run("get EE_Quotation.dataGridView1.Rows.0.Cells.Buy_Volume_1.Value"));
            Run("click EE_Quotation.Btn_Declare");
            Expect(l => l == "received UP01 from T0011");
            Until("get EE_Quotation.dataGridView1.Rows.0.Cells.BuySell_State_1.Value", "00"); // UP10
            Assert.Equal("", Run("get EE_Quotation.lb_Info4.Text"));
            Run("click EE_Quotation.Btn_Search"); // C15 lists the own quotes, not the other market maker's offer
            Assert.Equal("6001  B00010.6000  00002000\r\n6001  S00011.8000  00002000\r\n", Downloaded("DownLoad/115", "6001"));

            // A bid that reaches another market maker's standing offer (11.0000) fills at once (the driver confirms
            // the quotation's price warning); it is declared from the grid's context menu, which opens at the mouse.
            Run("edit EE_Quotation.dataGridView1.Rows.0.Cells.Buy_Price 11");
            string mouse = Run("mouse EE_Quotation.dataGridView1 right");
            Until("get EE_Quotation.rightMenu.Visible", "True");
            Assert.Equal(mouse, Run("get EE_Quotation.rightMenu.Location"));
            Run("click EE_Quotation.RightMenu_Ok");
            Expect(l => l == "received UP01 from T0011");
            Until("get EE_Quotation.lb_Info4.Text", "6001  報買價 立即全部成交");
            // The search finds the bid gone: the quote alert plays SystemData\NOTIFY.WAV.
            Run("click EE_Quotation.Btn_Search");
            Until("get EE_Quotation.lb_Info4.Text", "完成查詢");

            // The day's files, asked for from the menu (C28, C08), list the fill and the quotes left standing.
            Run("click EE_Main.EE_DailyTrades");
            Assert.Matches(@"^6001  B00011\.000000002000\d{6}\r\n$", Downloaded("SystemData/DailyTrades.dat", "6001"));
            Run("click EE_Main.EE_DailyOrders");
            Assert.Equal("6001  S00011.000000003000\r\n6001  S00011.800000002000\r\n", Downloaded("SystemData/DailyOrders.dat", "6001  S")); // 3000 of the offer left

            // The delete button withdraws the quote of the row the user has picked: P02, and UP10 shows nothing standing.
            Run("set EE_Quotation.dataGridView1.Rows.0.Cells.Sell_Price.Selected True");
            Run("mouse EE_Quotation.Btn_Delete");
            Expect(l => l == "received UP02 from T0011");
            Until("get EE_Quotation.dataGridView1.Rows.0.Cells.Sell_Volume_All.Value", "00000000");
            Assert.Equal("0", Run("get EE_Quotation.dataGridView1.Rows.0.Cells.Sell_Price_1.Value"));
        }

        /// <summary>The content of a downloaded file once it holds the given text.</summary>
        string Downloaded(string name, string text)
        {
            string path = Path.Combine(estock, name);
            for (var until = DateTime.Now + Wait; !File.Exists(path) || !File.ReadAllText(path).Contains(text); System.Threading.Thread.Sleep(200))
                Assert.True(DateTime.Now < until, name + " was not downloaded");
            return File.ReadAllText(path);
        }

        [Fact]
        public void ServerRestart_TheSessionsReconnectAndLogInAgain()
        {
            LoggedIn();
            server.Kill();
            Until("static EE_TmpFile.ConnectState", "1");
            Assert.True(StartServer(Path.Combine(estock, "EE_config.cfg")));
            Expect(l => l == "received UL01 from T0011");
            Until("static EE_TmpFile.ConnectState", "2");
        }
    }
}
