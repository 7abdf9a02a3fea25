/*
 * Runs the main window's menu hotkeys, window events and timers around one FIX session, whose
 * state is held in the shared EE_TmpFile.ConnectState. Download requests go out only at state 2,
 * and logout moves it to 3 and then to 0. EE_LogoutAct asks the application object to log out, and
 * EE_LogoutActing resets menus, buttons, timers and the initiator before setting state 0, which
 * timer8's wait and timerChangeVersion watch for. timer7 sends C28/C08 and arms the timer5/timer6
 * watchdogs through EE_ComReturntimetrade/order. Shutdown goes through EE_CloseAndExit, which sets
 * closeinfo so the Closing prompt is not shown twice.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;

using System.Diagnostics;
using System.Linq;
using PELDALIX.App_Code;
using PELDALIX.FormC1.Version;
using PELDALIX.FormC1.Trust;
using PELDALIX.FormC1.FileF;
using PELDALIX.EE_Data;
using PELDALIX.FormC1.MarketMaking;
using System.Data.SqlClient;
using PELDALIX.App_Log;

namespace PELDALIX
{
    public partial class EE_Main : Form, iface.EE_ifaceForm
    {
        /// <summary>
        /// Picks a Ctrl shortcut by menu item name. EE_Quotation, EE_ClickDeal, EE_TradeDeclare and
        /// EE_NetStatus get one only while EE_TmpFile.Internet is false, and the four order/market
        /// items get one either way. For example "EE_Order" gets Ctrl+Z in both modes, and an item
        /// with any other name is left unchanged.
        /// </summary>
        private void EE_openHotKey(ToolStripMenuItem item)
        {

            if (!EE_TmpFile.Internet)
            {
                if (item.Name == "EE_Quotation")
                {
                    item.ShortcutKeys = Keys.Control | Keys.Q;
                }
                if (item.Name == "EE_ClickDeal")
                {
                    item.ShortcutKeys = Keys.Control | Keys.T;
                }
                if (item.Name == "EE_TradeDeclare")
                {
                    item.ShortcutKeys = Keys.Control | Keys.U;
                }
                if (item.Name == "EE_NetStatus")
                {
                    item.ShortcutKeys = Keys.Control | Keys.S;
                }
            }



            if (item.Name == "EE_Order")
            {
                item.ShortcutKeys = Keys.Control | Keys.Z;
            }
            if (item.Name == "EE_OrderB")
            {
                item.ShortcutKeys = Keys.Control | Keys.Y;
            }
            if (item.Name == "EE_OrderH")
            {
                item.ShortcutKeys = Keys.Control | Keys.X;
            }
            if (item.Name == "EE_Market")
            {
                item.ShortcutKeys = Keys.Control | Keys.M;
            }
        }
        /// <summary>
        /// Clears the shortcut of each of the eight names EE_openHotKey can set, whatever the
        /// Internet flag. An item that never got a key is simply set to Keys.None again.
        /// </summary>
        private void removieHotKey(ToolStripMenuItem item)
        {
            if (item.Name == "EE_Quotation")
            {
                item.ShortcutKeys = Keys.None;
            }
            if (item.Name == "EE_ClickDeal")
            {
                item.ShortcutKeys = Keys.None;
            }
            if (item.Name == "EE_TradeDeclare")
            {
                item.ShortcutKeys = Keys.None;
            }
            if (item.Name == "EE_NetStatus")
            {
                item.ShortcutKeys = Keys.None;
            }
            if (item.Name == "EE_Order")
            {
                item.ShortcutKeys = Keys.None;
            }
            if (item.Name == "EE_OrderB")
            {
                item.ShortcutKeys = Keys.None;
            }
            if (item.Name == "EE_OrderH")
            {
                item.ShortcutKeys = Keys.None;
            }
            if (item.Name == "EE_Market")
            {
                item.ShortcutKeys = Keys.None;
            }
        }

        /// <summary>
        /// Asks for confirmation on close: Yes runs the full shutdown, No cancels the close and
        /// leaves the window open.
        /// </summary>
        private void FormC1_Closing(object sender, CancelEventArgs e)
        {
            if (closeinfo == 1) return; // Mono raises Closing again from the shutdown's Application.Exit
            DialogResult result = MessageBox.Show(this, "確定退出？", "退出視窗通知", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (result == DialogResult.Yes)
            {
                // EE_CloseAndExit sets closeinfo to 1 before calling Application.Exit, so the
                // second Closing event returns early without prompting again.
                EE_CloseAndExit();
            }
            else
            {
                e.Cancel = true;
            }
        }
        //一般交易查詢，若有訊息則提示  
        private void timer3_Tick(object sender, EventArgs e)
        {
            // Polls the shared alert table. While it has rows, the alarm is shown and the flashing
            // timer is started. When it is null or empty, the button goes back to a grey "報價提醒"
            // and the flashing stops.
            if (EE_TmpFile.DT_Alert != null && EE_TmpFile.DT_Alert.Rows.Count > 0)
            {
                var showalert = EE_TmpFile.DT_Alert;
                this.EE_ShowQuoteAlarm();
                // Starts the flash only when it is not already running, so repeated ticks with
                // pending alerts leave it alone.
                if (!timer4.Enabled)
                {
                    timer4.Start();
                }
                return;
            }
            else
            {
                Btn_Alert.Enabled = true;
                Btn_Alert.Text = "報價提醒";
                Btn_Alert.BackColor = Color.Gray;
                // The button stays grey because the colour was set before the flashing timer was
                // stopped.
                timer4.Stop();
            }
        }
        //提醒訊息閃爍
        private void timer4_Tick(object sender, EventArgs e)
        {
            // Alternates the alert button between red and yellow on each tick. Any colour other
            // than red, such as timer3's grey, turns red first.
            if (Btn_Alert.BackColor == Color.Red)
            {
                Btn_Alert.BackColor = Color.Yellow;
            }
            else
            {
                Btn_Alert.BackColor = Color.Red;
            }
        }

        private void EE_Main_Resize(object sender, EventArgs e)
        {
            // Mirrors the main window's state onto the first open EE_Order form. Minimizing the
            // main window minimizes it and restoring restores it, but a maximized main window
            // leaves the order form Normal rather than maximizing it.
            EE_Order childForm = Application.OpenForms.OfType<EE_Order>().FirstOrDefault();
            if (childForm != null)
            {
                if (this.WindowState == FormWindowState.Maximized)
                {
                    childForm.WindowState = FormWindowState.Normal;
                }
                else
                {
                    childForm.WindowState = this.WindowState;
                }
            }
        }

        private void EE_Main_SizeChanged_1(object sender, EventArgs e)
        {
            // Keeps mdealx/mdealy/mdealw/mdealh in step with the window bounds after each size
            // change.
            mdealx = this.Left;
            mdealy = this.Top;
            mdealw = this.Width;
            mdealh = this.Height;
            
        }

        private void EE_Main_MaximumSizeChanged(object sender, EventArgs e)
        {
            // Same bounds capture as the SizeChanged handler, run when the maximum size changes.
            mdealx = this.Left;
            mdealy = this.Top;
            mdealw = this.Width;
            mdealh = this.Height;


        }

        public void EE_MarqueeRun(string Marquee_Msg)
        {
            // Clears the previous pieces and stores the message as given, before any blank
            // replacement, for EE_GetMarqueeMsg.
            ListMarqueeStr.Clear();
            Marquee = Marquee_Msg;
            if (Marquee_Msg.Length < 1)
                Marquee_Msg = " ";
            // A quarter of the window's pixel width is used as a target character count. For
            // example, an 800-pixel window gives 200.
            int maxwidth = this.Width;
            maxwidth = maxwidth / 4;

            // Doubles the text until it is longer than the target. A 30-character message becomes
            // 60, 120 and then 240 characters, and the loop breaks at 240 > 200. An empty message
            // is first replaced by one space and grows the same way.
            if (Marquee_Msg.Length < maxwidth)
            {
                for (int i = Marquee_Msg.Length; i < maxwidth; i++)
                {
                    Marquee_Msg = Marquee_Msg + Marquee_Msg;
                    if (Marquee_Msg.Length > maxwidth)
                    {
                        break;
                    }
                }
            }
            //分割文字
            for (int i = 0; i < Marquee_Msg.Length; i++)
            {
                if (i * 500 > Marquee_Msg.Length)
                {
                    break;
                }

                int len = Marquee_Msg.Length - i * 500 >= 500 ? 500 : Marquee_Msg.Length - i * 500;
                string str = Marquee_Msg.Substring(i * 500, len);
                ListMarqueeStr.Add(str);
            }
            //連接文字
            for (int i = 0; i < ListMarqueeStr.Count; i++)
            {
                if (ListMarqueeStr.Count > 1)
                {
                    if (i == ListMarqueeStr.Count - 1)
                    {
                        ListMarqueeStr[i] = ListMarqueeStr[i] + ListMarqueeStr[0];
                    }
                    else
                    {
                        ListMarqueeStr[i] = ListMarqueeStr[i] + ListMarqueeStr[i + 1];
                    }
                }
            }
        }

        public string EE_GetMarqueeMsg()
        {
            // Returns the message from the last EE_MarqueeRun call, which is an empty string after
            // EE_LogoutActing.
            return Marquee;
        }
        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Opens the proxy settings window through the shared EE_OpenForm helper.
            EE_Proxy Proxy = new EE_Proxy();
            EE_OpenForm(Proxy);
        }
      
      
        //form1widthclosexx
        private void clofm()//close form3下單form表單
        {
            // Closes every open EE_ClickDeal_N5 window. ToList takes a copy first, because closing
            // a form removes it from Application.OpenForms while that collection is being
            // enumerated.
            var moff = Application.OpenForms.OfType<EE_ClickDeal_N5>();
            if (moff.Count() > 0)
            {
                foreach (EE_ClickDeal_N5 child in moff.ToList())
                {
                    child.Close();
                }
            }
        }
        //form1width
        protected override void WndProc(ref Message m)
        {
            // Message watching applies only while EE_ClickDeal_N5.runthiswdc is 1. The
            // MouseActivate case clears wdcdeal5click, and the other handled message closes the
            // click-deal windows if the flag is still 0, then clears it. The windows therefore
            // close unless wdcdeal5click was set to a nonzero value between those messages.
            if (EE_ClickDeal_N5.runthiswdc == 1)
            {
                switch (m.Msg)
                {
                    case 0x21://MouseActivate
                        EE_ClickDeal_N5.wdcdeal5click = 0;//滑鼠按下其他視窗判斷用
                        break;

                    case 0x0210:

                        if (EE_ClickDeal_N5.wdcdeal5click == 0)
                        {
                            clofm();
                        }
                        EE_ClickDeal_N5.wdcdeal5click = 0;//滑鼠按下其他視窗判斷用
                        break;
                }

            }
            // Every message still reaches the base handler, so normal window behaviour continues
            // whether or not the click-deal windows were closed.
            base.WndProc(ref m);
        }
        private void EE_Version_Click(object sender, EventArgs e)
        {
            // Opens the contact/version window through EE_OpenForm.
            EE_Contact Contact = new EE_Contact();
            EE_OpenForm(Contact);
        }

        private void EE_Main_Activated(object sender, EventArgs e)
        {

        }

        public bool EE_GetmenuEndList(string Name)
        {
            // Returns whether menuEndList holds an item with this name. The login click and the
            // File menu focus happen whether or not the name is found.
            bool getlistvalue = menuEndList.Exists(x => x.Name == Name);
            if (Name == "EE_Login")
            {
                EE_Login.PerformClick();
            }
            if (Name == "FileS")
            {
                this.Focus();
                FileS.Select();
            }
            return getlistvalue;
        }
        public void EE_FindFormSendMsg(string FormName, string MsgType, string SMsg)
        {
            Form form;
            string StrMsg;
            try
            {
                // Calls from other threads are posted to the UI thread with BeginInvoke and return
                // without waiting for delivery.
                if (this.InvokeRequired)
                {
                    this.BeginInvoke(new Action<string, string, string>(EE_FindFormSendMsg), FormName, MsgType, SMsg);
                    return;
                }

                // Finds the first open form with this Name. If none is found, the message is
                // dropped silently. A form that does not implement EE_ifaceForm makes the cast
                // throw, and that lands in the catch below, which shows the error and logs it.
                var forms = Application.OpenForms.Cast<Form>().ToArray();
                form = forms.Where(x => x.Name == FormName).FirstOrDefault();

                if (form != null)
                {
                    ((iface.EE_ifaceForm)form).EE_getFixData(MsgType, SMsg);
                }
            }
            catch (Exception ex)
            {
                StrMsg = ex.Message + ex.StackTrace;
                App_Code.EE_CommonFunction.EE_MessageBoxShow(StrMsg, false, "E");
                App_Code.EE_CommonFunction.EE_ErrorMessage(this.Name, ex);
            }
        }
        public void EE_SystemInfoAct(string Tlog)
        {
            try
            {
                // Does nothing unless this window is an MDI container. Calls from other threads
                // use Invoke, so the caller waits until the UI thread has handled the line.
                if (!this.IsMdiContainer)
                {
                    return;
                }
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action<string>(EE_SystemInfoAct), Tlog);
                    return;
                }
                // Every line goes to an already open EE_SystemInfo window. A line whose first
                // character is K, L or N also forces the window to be shown, and the window is
                // created if absent. An empty line gives an empty type and is only forwarded.
                EE_SystemInfo childForm = Application.OpenForms.OfType<EE_SystemInfo>().FirstOrDefault();
                if (childForm != null) { childForm.EE_GETMsg(Tlog); }
                string Type = Tlog.Length > 0 ? Tlog.Substring(0, 1) : string.Empty;
                if (Type == "K" || Type == "L" || Type=="N")
                {
                    if (childForm == null)
                    {
                        // The new window is opened through the form at index 0, cast to EE_Main.
                        // It is shown and given the line only if it became an MDI child of
                        // EE_Main, since it did not exist when the line was forwarded above.
                        EE_SystemInfo EE_SystemInfo = new EE_SystemInfo();
                        ((EE_Main)Application.OpenForms[0]).EE_OpenForm(EE_SystemInfo);
                        if (EE_SystemInfo.MdiParent != null && EE_SystemInfo.MdiParent.Name == "EE_Main")
                        {
                            EE_SystemInfo.Show();
                            EE_SystemInfo.EE_GETMsg(Tlog);
                        }
                    }
                    else
                    {
                        childForm.Show();
                    }
                }
            }
            catch (Exception ex)
            {
                App_Code.EE_CommonFunction.EE_ErrorMessage(this.Name, ex);
            }
        }
        public void setFixSessionLogut(bool start)
        {
            // Either way L04CountDone is reset to 0 and timer11 is started or stopped. timer11
            // closes the program once the counter reaches CountDownMax, and timer10 counts on the
            // same field.
            if (start)
            {
                L04CountDone = 0;
                timer11.Start();
            }
            else
            {
                L04CountDone = 0;
                timer11.Stop();
            }
        }
        public void EE_LogoutAct()
        {
            // Acts only from state 1 or 2: it marks 3 and asks the application object to log out.
            // From state 0 or 3 it does nothing, so repeated calls do not send a second logout.
            if (EE_TmpFile.ConnectState == 1 || EE_TmpFile.ConnectState == 2)
            {
                EE_TmpFile.ConnectState = 3;
                if (application != null)
                {
                    application.EE_Logout();
                }
            }
        }
        public void EE_LogoutActing()
        {
            EE_TmpFile.ConnectState = 3;//FIX訊息收發狀態改為中斷
            // Clears shortcuts on dropdown items listed in hotkeyMenu. The separator is excluded
            // because it is not a ToolStripMenuItem, and the cast before removieHotKey would throw
            // for it.
            foreach (ToolStripMenuItem itemA in menuStrip1.Items)
            {
                foreach (ToolStripItem itemB in itemA.DropDownItems)
                {
                    if (itemB.Name != "toolStripSeparator2" && App_Code.EE_CommonFunction.in_array(hotkeyMenu, itemB.Name))
                    {
                        removieHotKey((ToolStripMenuItem)itemB);
                    }
                }
            }
            Btn_ClickDeal.Enabled = false;
            Btn_Market.Enabled = false;
            Btn_Quotation.Enabled = false;
            Btn_TradePriceMaintain.Visible = false;
            Btn_TransactionResult.Enabled = false;
            Btn_Trust.Enabled = false;
            Btn_Alert.Visible = false;

            EE_FixSetup.Enabled = true;
            timer3.Stop();
            timer4.Stop();
            timer10.Stop();
            Btn_Alert.Text = string.Empty;
            L04CountDone = 0;
            try
            {
                // Passing "0000" as the start time takes the stop branch of both methods: Daily
                // Trades/Orders are re-enabled and timer5/timer6 stop. The end-time argument is
                // not parsed in that branch.
                EE_ComReturntimetrade("0000", DateTime.Now.ToString());
                EE_ComReturntimeorder("0000", DateTime.Now.ToString());
                if (Application.OpenForms.Count > 0)
                {
                    // The main window is taken as the first open form. It stops the download
                    // timers, blanks the marquee, clears user data and temp tables, and resets the
                    // menu items to "Default".
                    EE_Main EEMainHost = Application.OpenForms[0] as EE_Main;
                    EEMainHost.EE_StopDownlodC28C08();
                    EEMainHost.EE_MarqueeRun(string.Empty);
                    EE_TmpFile.UsersInfo.Clear();
                    App_Code.EE_CommonFunction.EE_ClearTempDT();
                    EEMainHost.EE_SettingItem("Default");
                    EE_TmpFile.TempLogData.EE_Add(DateTime.Now.ToString("HH:mm:ss.fff"), "FIX連線中斷完成", string.Empty);
                    if (EE_TmpFile.usermain)//17/12/13當為使用者操作時重新顯示登入畫面
                    {
                        ((EE_Main)Application.OpenForms[0]).EE_ShowLogin();
                    }
                }
            }
            catch (Exception ex)
            {
                App_Code.EE_CommonFunction.EE_ErrorMessage(this.Name, ex);//05.09.01   
            }
            // Stops and disposes the FIX initiator only while it is still running.
            if (initiator != null && !initiator.IsStopped)
            {
                initiator.Stop();
                initiator.Dispose();
            }
            EE_Login.Enabled = true;
            Login.Enabled = true;
            // State 0 is set only at the very end of the teardown, and timer8's wait loop and
            // timerChangeVersion wait for that value.
            EE_TmpFile.ConnectState = 0;
        }
        //發行市場提前配發通知
        private void EE_ReleasePermit_Click(object sender, EventArgs e)
        {
            EE_ReleasePermit releasepermit = new EE_ReleasePermit();
            EE_OpenForm(releasepermit);
        }
        private void FileS_DropDownOpened(object sender, EventArgs e)
        {
            // The login item's label follows whether user info has rows when the File menu opens:
            // "登出" while logged in, "登入" otherwise.
            if (EE_TmpFile.UsersInfo.Rows != null && EE_TmpFile.UsersInfo.Rows.Count > 0)
            {
                EE_Login.Text = "登出";
            }
            else
            {
                EE_Login.Text = "登入";
            }
        }

        public void EE_ComReturntimetrade(string starttime, string endtime)
        {
            // endtime "0000" means a request was just sent at starttime: the time is parsed into
            // stradedate and the once-a-second watchdog starts. starttime "0000" means waiting is
            // over: Daily Trades is re-enabled and the watchdog stops.
            timer5.Interval = 1000;
            if (endtime == "0000")
            {
                stradedate = Convert.ToDateTime(starttime);
                timer5.Start();
            }
            if (starttime == "0000")
            {
                EE_DailyTrades.Enabled = true;
                timer5.Stop();
            }
        }
        public void EE_ComReturntimeorder(string starttime, string endtime)
        {
            // Same protocol as EE_ComReturntimetrade, for the Daily Orders request, with
            // sorderdate and timer6.
            timer6.Interval = 1000;
            if (endtime == "0000")
            {
                sorderdate = Convert.ToDateTime(starttime);
                timer6.Start();
            }

            if (starttime == "0000")
            {
                EE_DailyOrders.Enabled = true;
                timer6.Stop();
            }
        }
        private void timer5_Tick(object sender, EventArgs e)
        {
            // After CountDownMax seconds without a stop call, the watchdog stops itself and
            // re-enables Daily Trades. check_Orders is shared with timer6, so only the first of
            // the two timeouts to fire while it is true shows a message box and clears it. Later
            // timeouts only add an "L" log entry.
            if ((DateTime.Now - stradedate).Seconds >= EE_TmpFile.CountDownMax)
            {
                timer5.Stop();
                this.EE_DailyTrades.Enabled = true;
                if (this.check_Orders)
                {
                    this.check_Orders = false;
                    App_Code.EE_CommonFunction.EE_MessageBoxShow("送出Daily Trades下載超過" + EE_TmpFile.CountDownMax + "秒沒有回應！", false, "W");//01.01.00
                }
                else
                {
                    EE_TmpFile.TempLogData.EE_Add("L" + DateTime.Now.ToString("HH:mm:ss.fff"), "送出Daily Trades下載超過" + EE_TmpFile.CountDownMax + "秒沒有回應！", string.Empty);
                }
            }
        }

        private void timer6_Tick(object sender, EventArgs e)
        {
            // Orders counterpart of timer5. It shares check_Orders, so a trades timeout that
            // already cleared the flag makes this one log instead of showing a box.
            if ((DateTime.Now - sorderdate).Seconds >= EE_TmpFile.CountDownMax)
            {
                timer6.Stop();
                this.EE_DailyOrders.Enabled = true;
                if (this.check_Orders)
                {
                    this.check_Orders = false;
                    App_Code.EE_CommonFunction.EE_MessageBoxShow("送出Daily Orders下載超過" +EE_TmpFile.CountDownMax+ "秒沒有回應！", false, "W");//01.01.00
                }
                else
                {
                    EE_TmpFile.TempLogData.EE_Add("L" + DateTime.Now.ToString("HH:mm:ss.fff"), "送出Daily Orders下載超過" + EE_TmpFile.CountDownMax + "秒沒有回應！", string.Empty);
                }
            }
        }
        private void EE_Alert_Click(object sender, EventArgs e)
        {
            // The menu entry delegates to the alert button's own click handler.
            Btn_Alert.PerformClick();
        }
        //檔案下載時發送C28,C08
        private void timer7_Tick(object sender, EventArgs e)
        {
            // Only in state 2. Each watchdog is armed with the current time before its request is
            // sent, and the time's string round trip drops fractions of a second.
            if (EE_TmpFile.ConnectState == 2)
            {
                EE_ComReturntimetrade(DateTime.Now.ToString(), "0000");

                application.EE_SendFixMessage(this.Name, "Sent", "C28", EE_C28());

                EE_ComReturntimeorder(DateTime.Now.ToString(), "0000");
                application.EE_SendFixMessage(this.Name, "Sent", "C08", EE_C08());

            }
        }
        public void EE_StopDownlodC28C08()
        {
            // Stops both watchdogs and the sending timer without re-enabling the Daily
            // Trades/Orders items, unlike the "0000" path.
            timer5.Stop();
            timer6.Stop();
            timer7.Stop();
        }
        public void EE_CloseAndExit()
        {
            try
            {
                // Stops the logging thread and timers 1 to 7 before anything is closed, so no tick
                // runs against forms that are being torn down.
                Thread_SMsg_WLog_MsgForm.EE_StopThread();

                timer1.Stop();
                timer2.Stop();
                timer3.Stop();
                timer4.Stop();
                timer5.Stop();
                timer6.Stop();
                timer7.Stop();
                Thread_SMsg_WLog_MsgForm.Dispose();
                errpar = 1;
                // closeinfo 1 makes FormC1_Closing return without a prompt when Application.Exit
                // raises Closing again.
                closeinfo = 1;
                App_Code.EE_CommonFunction.EE_ClearTempDT();

                this.EE_CloseForm();
                EE_SettingItem("Default");
                // If still logged on, the application object is disposed and the loop waits for
                // logoff. count reaches 5 after five 500 ms sleeps, about 2.5 seconds, and then it
                // gives up.
                if (application != null && application.EE_CheckLoggedOn())
                {
                    application.Dispose();
                    EE_TmpFile.TempLogData.EE_Add("K" + DateTime.Now.ToString("HH:mm:ss.fff"), "程式關閉中...", string.Empty);//20150216 Add
                    int count = 0;
                    while (application.EE_CheckLoggedOn())
                    {
                        Thread.Sleep(500);
                        count++;
                        if (count > 4)
                        {
                            break;
                        }
                    }
                }
            }
            catch
            {
                // On any failure it requests a logout and ends the process at once with
                // Environment.Exit, so Application.Exit below is not reached.
                EE_LogoutAct();//2017.01.16
                Environment.Exit(0);
            }
            Application.Exit();
        }

        public void EE_ShowLogin()
        {
            // Creates the login window on first use and reuses the same instance afterwards, so
            // later logouts reopen the same form.
            if (Login == null)
            {
                Login = new FormC1.FileF.EE_Login();
                this.EE_OpenForm(Login);
            }
            else
            {
                EE_OpenForm(Login);
            }
        }
        //自動登出倒數
        private void timer10_Tick(object sender, EventArgs e)
        {
            // Counts one per tick up to CountDownMax, then stops and ends the session. The counter
            // is shared with timer11 and reset by setFixSessionLogut and EE_LogoutActing.
            if (L04CountDone < EE_TmpFile.CountDownMax)
            {
                L04CountDone++;
            }
            else
            {
                timer10.Stop();
                application.EE_SessionLogout();
            }
        }

        private void timer8_Tick(object sender, EventArgs e)
        {
            try
            {
                // Looks only at the first confirmation row, and only when its Form_ID is this
                // form's Name. A row for another form stays first, and this timer keeps ticking
                // without acting on it.
                if (EE_TmpFile.form_YesorNo.Rows.Count > 0)
                {
                    if (EE_TmpFile.form_YesorNo.Rows[0]["YES_NO"].Equals(true) && EE_TmpFile.form_YesorNo.Rows[0]["Form_ID"].ToString() == this.Name)
                    {
                        EE_TmpFile.form_YesorNo.Rows.RemoveAt(0);
                        timer8.Stop();
                        // The wait sleeps 100 ms per pass on the UI thread. Once count passes 20,
                        // about 2.1 seconds, each pass forces the local teardown, which ends with
                        // state 0 and so ends the loop.
                        EE_LogoutAct(); // L03 to the server
                        int count = 0;//CP980407-818
                        while (EE_TmpFile.ConnectState != 0)
                        {
                            if (EE_TmpFile.ConnectState == 0)
                            {
                                break;
                            }
                            else
                            {
                                if (count > 20)//強制設為離線
                                {
                                    EE_LogoutActing();
                                }
                            }
                            Thread.Sleep(100);
                            count++;
                        }
                        setFixSessionLogut(false); // the logout is done: L03's time-out watch stops
                        EE_OpenForm(Login);
                        this.Login.Enabled = true;
                    }
                    else if (EE_TmpFile.form_YesorNo.Rows[0]["YES_NO"].Equals(false) && EE_TmpFile.form_YesorNo.Rows[0]["Form_ID"].ToString() == this.Name)
                    {
                        // A "no" answer drops the row and stops polling without logging out.
                        EE_TmpFile.form_YesorNo.Rows.RemoveAt(0);
                        timer8.Stop();
                    }
                }
            }
            catch (Exception ex)
            {
                App_Code.EE_CommonFunction.EE_ErrorMessage(this.Name, ex);//05.09.01
            }
        }

        private void timerChangeVersion_Tick(object sender, EventArgs e)
        {
            // The counter rises before the checks, so ticks 1 to 20 try and the 21st tick stops
            // the timer and resets the counter.
            AutoLoginCount++;
            if (AutoLoginCount > 20)
            {
                timerChangeVersion.Stop();
                AutoLoginCount = 0;
                return;
            }
            if (EE_TmpFile.ConnectState == 0)
            {
                // When the connection is down, either the login window is reopened with
                // auto-login, or the updater is started with the file code and this program shuts
                // down. After either choice the timer stops and the counter resets.
                if (IsChangeVersion)
                {
                    EE_OpenForm(Login);
                    this.Login.EE_AutoLogin();
                }
                else
                {
                    EE_TmpFile.TempLogData.EE_Add(DateTime.Now.ToString("HH:mm:ss.fff"), "啟動換版程式", string.Empty);
                    string ExeloadPath = App_Code.EE_CommonFunction.EE_GetPath("Update", "VelraRel.exe");
                    // Under Mono a path with "\" would give the updater a wrong folder, where its assemblies are not found.
                    Process.Start(ExeloadPath.Replace('\\', System.IO.Path.DirectorySeparatorChar), strChangeVersionFileCode);
                    EE_TmpFile.TempLogData.EE_Add(DateTime.Now.ToString("HH:mm:ss.fff"), "關閉TPEX程式", string.Empty);
                    this.EE_CloseAndExit();
                }
                timerChangeVersion.Stop();
                AutoLoginCount = 0;
            }
        }
        /// <summary>
        /// 下載換版檔案
        /// </summary>
        private void bgWorker_DL_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on the BackgroundWorker's thread, and the download result is kept in
            // strChangeVersionDLState instead of e.Result.
            strChangeVersionDLState = application.EE_FileDownload(this.Name, "sent", "FILE", strChangeVersionFileCode);
        }
        private void timer11_Tick(object sender, EventArgs e)
        {
            // The post-increment compares before counting. With CountDownMax 30 and the counter
            // reset to 0, the 31st tick compares 30 >= 30, shows the error, ends the session and
            // exits.
            if (L04CountDone++ >= EE_TmpFile.CountDownMax)
            {
                App_Code.EE_CommonFunction.EE_MessageBoxShow("程式登出異常，程式即將關閉。FS", false, "E");
                application.EE_SessionLogout();
                EE_CloseAndExit();
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Releases the designer's component container only on an explicit Dispose, then lets
            // the base Form release the window.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
