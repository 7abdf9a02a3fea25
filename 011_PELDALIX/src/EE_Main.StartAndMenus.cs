/*
 * EE_Main is the MDI main window. Its Load handler publishes the form through
 * EE_TmpFile.EE_MainFormName, calls EE_LoginFix and EE_SettingItem, shows the login and then
 * starts timer1 and timer2. Menu handlers either open a child window through EE_OpenForm or send a
 * FIX request through the shared application object. Toolbar buttons forward to the menu items
 * with PerformClick, so both routes run one handler. The fields hold state used by the other parts
 * of this partial class: the FIX session objects, login data, the marquee text and its position,
 * the click-deal tables and the C07 message queue.
 */
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using PELDALIX.App_Code;
using PELDALIX.App_Log;
using PELDALIX.EE_Data;
using PELDALIX.FormC1.Bulletin;
using PELDALIX.FormC1.DealSearch;
using PELDALIX.FormC1.FileF;
using PELDALIX.FormC1.MarketMaking;
using PELDALIX.FormC1.Quotations;
using PELDALIX.FormC1.ReportFile;
using PELDALIX.FormC1.SyatemMaintain;
using PELDALIX.FormC1.Trust;
using PELDALIX.FormC1.WindowsF;
using PELDALIX.formC1.basic;
using PELDALIX.formC1.trustee;

namespace PELDALIX
{
    public partial class EE_Main : Form, iface.EE_ifaceForm
    {
        /// <summary>
        /// Mirrors the Win32 SYSTEMTIME layout field for field. Sequential layout keeps this order
        /// when the struct is passed to SetSystemTime, so the fields must not be reordered or
        /// retyped.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct SYSTEMTIME
        {
            public ushort wYear;
            public ushort wMonth;
            public ushort wDayOfWeek;
            public ushort wDay;
            public ushort wHour;
            public ushort wMinute;
            public ushort wSecond;
            public ushort wMilliseconds;
        }

        /// <summary>
        /// SetSystemTime reads the SYSTEMTIME as UTC. SetLastError lets a false return be followed
        /// by Marshal.GetLastWin32Error.
        /// </summary>
        [DllImport("kernel32.dll", SetLastError = true)]
        public static extern bool SetSystemTime(ref SYSTEMTIME st);

        public EE_FixProtocal application;
        public QuickFix.Transport.SocketInitiator initiator;
        /// <summary>
        /// Built while the form's fields initialize, before the constructor body runs, from the
        /// same EE_config.cfg that EE_FixSetup rewrites.
        /// </summary>
        public EE_CfgSettings settings = new EE_CfgSettings(EE_CommonFunction.EE_GetPath("", "EE_config.cfg"));
        public EE_LogData Thread_SMsg_WLog_MsgForm = EE_TmpFile.TempLogData;
        public EE_Login Login;
        public DataTable UsersInfoM = EE_TmpFile.UsersInfo;
        public List<ToolStripMenuItem> menuList = new List<ToolStripMenuItem>();
        public List<ToolStripMenuItem> menuEndList = new List<ToolStripMenuItem>();
        public List<Button> BtnList = new List<Button>();
        /// <summary>
        /// Each name matches a menu item whose click handler appears below.
        /// </summary>
        private readonly string[] hotkeyMenu = { "EE_Quotation", "EE_ClickDeal", "EE_TradeDeclare", "EE_NetStatus", "EE_Order", "EE_OrderB", "EE_OrderH", "EE_Market" };

        // 跑馬燈
        public List<string> ListMarqueeStr = new List<string>();
        public string Marquee = string.Empty;
        private int intListMarqueedRow;
        private int intListMarqueedWordLength;

        // 點選成交
        public DataTable DT_BestClickDeal = new EE_DT().DTShowClickDeal();
        public DataTable DT_ShowClickDeal_B = new EE_DT().DTShowClickDeal();
        public DataTable DT_ShowClickDeal_S = new EE_DT().DTShowClickDeal();
        public List<DataTable> MyTable = new List<DataTable>();
        /// <summary>
        /// C07 messages are held as strings; ConcurrentQueue lets one thread enqueue while another
        /// dequeues without extra locking.
        /// </summary>
        public ConcurrentQueue<string> C07ConcurrentQueue = new ConcurrentQueue<string>();
        private readonly object QueueC07 = new object();
        public bool C07StartThread;
        private bool C03Start;
        private bool C07Open;
        private string buy_Sell = string.Empty;
        public string limituser = string.Empty;
        /// <summary>
        /// Static, so these two values are shared by every EE_Main instance rather than kept per
        /// window.
        /// </summary>
        public static ArrayList myAryBackMarket = new ArrayList();
        public static int uc04market;
        private ArrayList myAryBack = new ArrayList();
        private int uc04re;

        // 登入、換版、下載
        public bool check_Orders;
        private DateTime stradedate;
        private DateTime sorderdate;
        private int L04CountDone;
        private int AutoLoginCount;
        public bool IsChangeVersion;
        public string strChangeVersionFileCode = string.Empty;
        private string strChangeVersionDLState = string.Empty;
        private int errpar;
        private int errrta;
        private int closeinfo;
        private int mdealx, mdealy, mdealw, mdealh;

        public EE_Main()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The order matters: the form is published through EE_TmpFile before anything else runs,
        /// and the timers start only after the login has been shown.
        /// </summary>
        private void EE_Main_Load(object sender, EventArgs e)
        {
            // From here on, code that reaches the main form through EE_TmpFile.EE_MainFormName
            // gets this instance.
            EE_TmpFile.EE_MainFormName = this;
            EE_SetThisImage();
            EE_LoginFix();
            EE_SettingItem("Default");
            EE_ShowLogin();
            timer1.Start();
            timer2.Start();
        }

        #region 選單
        private void EE_Login_Click(object sender, EventArgs e)
        {
            // A non-empty UsersInfo means a user is logged in, so the item acts as logout;
            // otherwise it opens the login.
            if (EE_TmpFile.UsersInfo.Rows.Count > 0)
            {
                EE_CommonFunction.EE_MessageBoxShow(this, "確定登出？", true, "Q");
                // The logout is not done in this handler; timer8 is started right after the
                // question is shown.
                timer8.Start();
            }
            else
            {
                EE_ShowLogin();
            }
        }
        private void EE_SystemInfo_Click(object sender, EventArgs e) { EE_OpenForm(new EE_SystemInfo()); }
        private void EE_NetStatus_Click(object sender, EventArgs e) { EE_OpenForm(new EE_NetStatus()); }
        private void EE_FixSetup_Click(object sender, EventArgs e) { EE_OpenForm(new EE_FixSetup()); }
        private void EE_Exit_Click(object sender, EventArgs e) { Close(); }
        private void EE_Quotation_Click(object sender, EventArgs e) { EE_OpenForm(new EE_Quotation()); }
        private void EE_ClickDeal_Click(object sender, EventArgs e) { EE_EE_OpenFormClickDeal(new FormC1.MarketMaking.EE_ClickDeal()); }
        private void EE_TradeDeclare_Click(object sender, EventArgs e) { EE_OpenForm(new EE_TradeDeclare()); }
        private void EE_QuoteAlarm_Click(object sender, EventArgs e) { EE_OpenForm(new EE_QuoteAlarm()); }
        private void EE_Market_Click(object sender, EventArgs e) { EE_OpenForm(new EE_Market()); }
        /// <summary>
        /// Unlike the other forms, EE_Order gets the FIX application object in its constructor.
        /// </summary>
        private void EE_Order_Click(object sender, EventArgs e) { EE_OpenForm(new EE_Order(application)); }
        private void EE_OrderB_Click(object sender, EventArgs e) { EE_OpenForm(new EE_OrderB()); }
        private void EE_OrderH_Click(object sender, EventArgs e) { EE_OpenForm(new EE_OrderH()); }
        private void EE_TransactionResult_Click(object sender, EventArgs e) { EE_OpenForm(new EE_TransactionResult()); }
        private void EE_Reports_Click(object sender, EventArgs e) { EE_OpenForm(new EE_Reports()); }
        private void EE_DailyTrades_Click(object sender, EventArgs e)
        {
            // The item is disabled before the C28 request goes out, so further clicks cannot send
            // it again from this menu. check_Orders is set and EE_ComReturntimetrade runs with the
            // current time and "0000" before the message is sent.
            EE_DailyTrades.Enabled = false;
            check_Orders = true;
            EE_ComReturntimetrade(DateTime.Now.ToString(), "0000");
            application.EE_SendFixMessage(Name, "Sent", "C28", EE_C28());
        }
        private void EE_DailyOrders_Click(object sender, EventArgs e)
        {
            // Same sequence as EE_DailyTrades_Click, with EE_ComReturntimeorder and a C08 request.
            EE_DailyOrders.Enabled = false;
            check_Orders = true;
            EE_ComReturntimeorder(DateTime.Now.ToString(), "0000");
            application.EE_SendFixMessage(Name, "Sent", "C08", EE_C08());
        }
        /// <summary>
        /// Both of these items send an F21 request; only the builder differs, EE_F21_P here and
        /// EE_F21_T on the next line.
        /// </summary>
        private void EE_DailyQuotation_Click(object sender, EventArgs e) { application.EE_SendFixMessage(Name, "Sent", "F21", EE_F21_P()); }
        private void EE_DailyMarketOrders_Click(object sender, EventArgs e) { application.EE_SendFixMessage(Name, "Sent", "F21", EE_F21_T()); }
        private void EE_UserMaintain_Click(object sender, EventArgs e) { EE_OpenForm(new EE_UserMaintain()); }
        private void EE_BrokerContact_Click(object sender, EventArgs e) { EE_OpenForm(new EE_BrokerContact()); }
        private void EE_StockContact_Click(object sender, EventArgs e) { EE_OpenForm(new EE_StockContact()); }
        private void EE_QuoteAlarmSetup_Click(object sender, EventArgs e) { EE_OpenForm(new EE_QuoteAlarmSetup()); }
        private void EE_QuoteSetting_Click(object sender, EventArgs e) { EE_OpenForm(new EE_QuoteSetting()); }
        private void EE_bulletin_Click(object sender, EventArgs e) { EE_OpenForm(new FormC1.Bulletin.EE_bulletin()); }
        private void EE_SaveWDGroup_Click(object sender, EventArgs e) { EE_OpenForm(new EE_SaveWDGroup()); }
        private void EE_GetWDGroup_Click(object sender, EventArgs e) { EE_OpenForm(new EE_GetWDGroup()); }
        // Records each window the user brings forward for the window group, newest first. The first forms do it on Enter,
        // which Mono does not raise for an MDI child, and the other forms not at all.
        private void EE_Main_MdiChildActivate(object sender, EventArgs e)
        {
            // ActiveMdiChild is null once the last child closes, and nothing is saved then.
            if (ActiveMdiChild != null)
                EE_CommonFunction.EE_SaveFormName(ActiveMdiChild.Name);
        }
        #endregion

        #region 工具列按鈕
        /// <summary>
        /// Toolbar buttons click the matching menu item instead of opening forms themselves.
        /// PerformClick does nothing while that item is disabled or hidden, so a button follows the
        /// menu's state.
        /// </summary>
        private void Btn_Market_Click(object sender, EventArgs e) { EE_Market.PerformClick(); }
        private void Btn_TransactionResult_Click(object sender, EventArgs e) { EE_TransactionResult.PerformClick(); }
        private void Btn_Trust_Click(object sender, EventArgs e) { EE_Order.PerformClick(); }
        private void Btn_Quotation_Click(object sender, EventArgs e) { EE_Quotation.PerformClick(); }
        private void Btn_ClickDeal_Click(object sender, EventArgs e) { EE_ClickDeal.PerformClick(); }
        /// <summary>
        /// This button forwards to the EE_ReleasePermit menu item, whose name differs from the
        /// button's.
        /// </summary>
        private void Btn_TradePriceMaintain_Click(object sender, EventArgs e) { EE_ReleasePermit.PerformClick(); }
        /// <summary>
        /// Opens the same form as EE_QuoteAlarm_Click, but directly and without PerformClick, so no
        /// menu item's enabled state applies.
        /// </summary>
        private void Btn_Alert_Click(object sender, EventArgs e) { EE_OpenForm(new EE_QuoteAlarm()); }
        #endregion
    }
}
