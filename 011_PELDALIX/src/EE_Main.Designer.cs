namespace PELDALIX
{
    partial class EE_Main
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.FileS = new System.Windows.Forms.ToolStripMenuItem();
            this.EE_Login = new System.Windows.Forms.ToolStripMenuItem();
            this.EE_SystemInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.EE_NetStatus = new System.Windows.Forms.ToolStripMenuItem();
            this.EE_FixSetup = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.EE_Proxy = new System.Windows.Forms.ToolStripMenuItem();
            this.EE_IniSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.EE_Language = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.EE_Exit = new System.Windows.Forms.ToolStripMenuItem();
            this.MarketMakingS = new System.Windows.Forms.ToolStripMenuItem();
            this.EE_Quotation = new System.Windows.Forms.ToolStripMenuItem();
            this.EE_ClickDeal = new System.Windows.Forms.ToolStripMenuItem();
            this.EE_TradeDeclare = new System.Windows.Forms.ToolStripMenuItem();
            this.EE_ReleasePermit = new System.Windows.Forms.ToolStripMenuItem();
            this.EE_QuoteAlarm = new System.Windows.Forms.ToolStripMenuItem();
            this.QuotationsS = new System.Windows.Forms.ToolStripMenuItem();
            this.EE_Market = new System.Windows.Forms.ToolStripMenuItem();
            this.TrustS = new System.Windows.Forms.ToolStripMenuItem();
            this.EE_Order = new System.Windows.Forms.ToolStripMenuItem();
            this.EE_OrderB = new System.Windows.Forms.ToolStripMenuItem();
            this.EE_OrderH = new System.Windows.Forms.ToolStripMenuItem();
            this.DealSearchS = new System.Windows.Forms.ToolStripMenuItem();
            this.EE_TransactionResult = new System.Windows.Forms.ToolStripMenuItem();
            this.ReportFileS = new System.Windows.Forms.ToolStripMenuItem();
            this.EE_Reports = new System.Windows.Forms.ToolStripMenuItem();
            this.EE_DailyTrades = new System.Windows.Forms.ToolStripMenuItem();
            this.EE_DailyOrders = new System.Windows.Forms.ToolStripMenuItem();
            this.EE_DailyQuotation = new System.Windows.Forms.ToolStripMenuItem();
            this.EE_DailyMarketOrders = new System.Windows.Forms.ToolStripMenuItem();
            this.SyatemMaintainS = new System.Windows.Forms.ToolStripMenuItem();
            this.EE_UserMaintain = new System.Windows.Forms.ToolStripMenuItem();
            this.EE_BrokerContact = new System.Windows.Forms.ToolStripMenuItem();
            this.EE_StockContact = new System.Windows.Forms.ToolStripMenuItem();
            this.EE_QuoteAlarmSetup = new System.Windows.Forms.ToolStripMenuItem();
            this.EE_QuoteSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.EE_bulletin = new System.Windows.Forms.ToolStripMenuItem();
            this.WindowsS = new System.Windows.Forms.ToolStripMenuItem();
            this.EE_SaveWDGroup = new System.Windows.Forms.ToolStripMenuItem();
            this.EE_GetWDGroup = new System.Windows.Forms.ToolStripMenuItem();
            this.EE_FontSize = new System.Windows.Forms.ToolStripMenuItem();
            this.EE_FontSmall = new System.Windows.Forms.ToolStripMenuItem();
            this.EE_FontNormal = new System.Windows.Forms.ToolStripMenuItem();
            this.EE_FontBig = new System.Windows.Forms.ToolStripMenuItem();
            this.Versions = new System.Windows.Forms.ToolStripMenuItem();
            this.EE_Version = new System.Windows.Forms.ToolStripMenuItem();
            this.Chinese = new System.Windows.Forms.ToolStripMenuItem();
            this.English = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.statusPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.Btn_Market = new System.Windows.Forms.Button();
            this.Btn_TransactionResult = new System.Windows.Forms.Button();
            this.Btn_Trust = new System.Windows.Forms.Button();
            this.Btn_Quotation = new System.Windows.Forms.Button();
            this.Btn_ClickDeal = new System.Windows.Forms.Button();
            this.Btn_TradePriceMaintain = new System.Windows.Forms.Button();
            this.Btn_Alert = new System.Windows.Forms.Button();
            this.lb_info1 = new System.Windows.Forms.Label();
            this.lb_info2 = new System.Windows.Forms.Label();
            this.lb_info3 = new System.Windows.Forms.Label();
            this.lb_info4 = new System.Windows.Forms.Label();
            this.lb_TimeNow = new System.Windows.Forms.Label();
            this.lb_Msg = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.timer3 = new System.Windows.Forms.Timer(this.components);
            this.timer4 = new System.Windows.Forms.Timer(this.components);
            this.timer5 = new System.Windows.Forms.Timer(this.components);
            this.timer6 = new System.Windows.Forms.Timer(this.components);
            this.timer7 = new System.Windows.Forms.Timer(this.components);
            this.timer8 = new System.Windows.Forms.Timer(this.components);
            this.timer10 = new System.Windows.Forms.Timer(this.components);
            this.timer11 = new System.Windows.Forms.Timer(this.components);
            this.timerChangeVersion = new System.Windows.Forms.Timer(this.components);
            this.bgWorker_DL = new System.ComponentModel.BackgroundWorker();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // menuStrip1
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.FileS, this.MarketMakingS, this.QuotationsS, this.TrustS, this.DealSearchS, this.ReportFileS, this.SyatemMaintainS, this.WindowsS, this.EE_FontSize, this.Versions });
            // FileS
            this.FileS.Name = "FileS";
            this.FileS.Text = "檔案(&F)";
            this.FileS.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.EE_Login, this.EE_SystemInfo, this.EE_NetStatus, this.EE_FixSetup, this.toolStripMenuItem1, this.EE_Proxy, this.EE_IniSetting, this.EE_Language, this.toolStripSeparator2, this.EE_Exit });
            this.FileS.DropDownOpened += new System.EventHandler(this.FileS_DropDownOpened);
            // EE_Login
            this.EE_Login.Name = "EE_Login";
            this.EE_Login.Text = "登入";
            this.EE_Login.Click += new System.EventHandler(this.EE_Login_Click);
            // EE_SystemInfo
            this.EE_SystemInfo.Name = "EE_SystemInfo";
            this.EE_SystemInfo.Text = "系統訊息";
            this.EE_SystemInfo.Click += new System.EventHandler(this.EE_SystemInfo_Click);
            // EE_NetStatus
            this.EE_NetStatus.Name = "EE_NetStatus";
            this.EE_NetStatus.Text = "連線狀態";
            this.EE_NetStatus.Click += new System.EventHandler(this.EE_NetStatus_Click);
            // EE_FixSetup
            this.EE_FixSetup.Name = "EE_FixSetup";
            this.EE_FixSetup.Text = "連線設定";
            this.EE_FixSetup.Click += new System.EventHandler(this.EE_FixSetup_Click);
            // toolStripMenuItem1
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Text = "Proxy設定";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // EE_Proxy
            this.EE_Proxy.Name = "EE_Proxy";
            this.EE_Proxy.Text = "Proxy";
            // EE_IniSetting
            this.EE_IniSetting.Name = "EE_IniSetting";
            this.EE_IniSetting.Text = "參數設定";
            // EE_Language
            this.EE_Language.Name = "EE_Language";
            this.EE_Language.Text = "語言";
            this.EE_Language.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.Chinese, this.English });
            // toolStripSeparator2
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            // EE_Exit
            this.EE_Exit.Name = "EE_Exit";
            this.EE_Exit.Text = "離開";
            this.EE_Exit.Click += new System.EventHandler(this.EE_Exit_Click);
            // MarketMakingS
            this.MarketMakingS.Name = "MarketMakingS";
            this.MarketMakingS.Text = "造市(&M)";
            this.MarketMakingS.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.EE_Quotation, this.EE_ClickDeal, this.EE_TradeDeclare, this.EE_ReleasePermit, this.EE_QuoteAlarm });
            // EE_Quotation
            this.EE_Quotation.Name = "EE_Quotation";
            this.EE_Quotation.Text = "報價";
            this.EE_Quotation.Click += new System.EventHandler(this.EE_Quotation_Click);
            // EE_ClickDeal
            this.EE_ClickDeal.Name = "EE_ClickDeal";
            this.EE_ClickDeal.Text = "點選成交";
            this.EE_ClickDeal.Click += new System.EventHandler(this.EE_ClickDeal_Click);
            // EE_TradeDeclare
            this.EE_TradeDeclare.Name = "EE_TradeDeclare";
            this.EE_TradeDeclare.Text = "交易申報";
            this.EE_TradeDeclare.Click += new System.EventHandler(this.EE_TradeDeclare_Click);
            // EE_ReleasePermit
            this.EE_ReleasePermit.Name = "EE_ReleasePermit";
            this.EE_ReleasePermit.Text = "報價發布/刪除";
            this.EE_ReleasePermit.Click += new System.EventHandler(this.EE_ReleasePermit_Click);
            // EE_QuoteAlarm
            this.EE_QuoteAlarm.Name = "EE_QuoteAlarm";
            this.EE_QuoteAlarm.Text = "報價提醒";
            this.EE_QuoteAlarm.Click += new System.EventHandler(this.EE_QuoteAlarm_Click);
            // QuotationsS
            this.QuotationsS.Name = "QuotationsS";
            this.QuotationsS.Text = "行情(&Q)";
            this.QuotationsS.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.EE_Market });
            // EE_Market
            this.EE_Market.Name = "EE_Market";
            this.EE_Market.Text = "市場交易概況";
            this.EE_Market.Click += new System.EventHandler(this.EE_Market_Click);
            // TrustS
            this.TrustS.Name = "TrustS";
            this.TrustS.Text = "委託(&T)";
            this.TrustS.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.EE_Order, this.EE_OrderB, this.EE_OrderH });
            // EE_Order
            this.EE_Order.Name = "EE_Order";
            this.EE_Order.Text = "委託";
            this.EE_Order.Click += new System.EventHandler(this.EE_Order_Click);
            // EE_OrderB
            this.EE_OrderB.Name = "EE_OrderB";
            this.EE_OrderB.Text = "委託(殖利率)";
            this.EE_OrderB.Click += new System.EventHandler(this.EE_OrderB_Click);
            // EE_OrderH
            this.EE_OrderH.Name = "EE_OrderH";
            this.EE_OrderH.Text = "委託查詢";
            this.EE_OrderH.Click += new System.EventHandler(this.EE_OrderH_Click);
            // DealSearchS
            this.DealSearchS.Name = "DealSearchS";
            this.DealSearchS.Text = "成交查詢(&D)";
            this.DealSearchS.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.EE_TransactionResult });
            // EE_TransactionResult
            this.EE_TransactionResult.Name = "EE_TransactionResult";
            this.EE_TransactionResult.Text = "成交回報";
            this.EE_TransactionResult.Click += new System.EventHandler(this.EE_TransactionResult_Click);
            // ReportFileS
            this.ReportFileS.Name = "ReportFileS";
            this.ReportFileS.Text = "報表(&R)";
            this.ReportFileS.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.EE_Reports, this.EE_DailyTrades, this.EE_DailyOrders, this.EE_DailyQuotation, this.EE_DailyMarketOrders });
            // EE_Reports
            this.EE_Reports.Name = "EE_Reports";
            this.EE_Reports.Text = "報表下載";
            this.EE_Reports.Click += new System.EventHandler(this.EE_Reports_Click);
            // EE_DailyTrades
            this.EE_DailyTrades.Name = "EE_DailyTrades";
            this.EE_DailyTrades.Text = "當日成交";
            this.EE_DailyTrades.Click += new System.EventHandler(this.EE_DailyTrades_Click);
            // EE_DailyOrders
            this.EE_DailyOrders.Name = "EE_DailyOrders";
            this.EE_DailyOrders.Text = "當日委託";
            this.EE_DailyOrders.Click += new System.EventHandler(this.EE_DailyOrders_Click);
            // EE_DailyQuotation
            this.EE_DailyQuotation.Name = "EE_DailyQuotation";
            this.EE_DailyQuotation.Text = "當日報價";
            this.EE_DailyQuotation.Click += new System.EventHandler(this.EE_DailyQuotation_Click);
            // EE_DailyMarketOrders
            this.EE_DailyMarketOrders.Name = "EE_DailyMarketOrders";
            this.EE_DailyMarketOrders.Text = "當日市場委託";
            this.EE_DailyMarketOrders.Click += new System.EventHandler(this.EE_DailyMarketOrders_Click);
            // SyatemMaintainS
            this.SyatemMaintainS.Name = "SyatemMaintainS";
            this.SyatemMaintainS.Text = "系統維護(&S)";
            this.SyatemMaintainS.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.EE_UserMaintain, this.EE_BrokerContact, this.EE_StockContact, this.EE_QuoteAlarmSetup, this.EE_QuoteSetting, this.EE_bulletin });
            // EE_UserMaintain
            this.EE_UserMaintain.Name = "EE_UserMaintain";
            this.EE_UserMaintain.Text = "使用者維護";
            this.EE_UserMaintain.Click += new System.EventHandler(this.EE_UserMaintain_Click);
            // EE_BrokerContact
            this.EE_BrokerContact.Name = "EE_BrokerContact";
            this.EE_BrokerContact.Text = "自營商聯絡人";
            this.EE_BrokerContact.Click += new System.EventHandler(this.EE_BrokerContact_Click);
            // EE_StockContact
            this.EE_StockContact.Name = "EE_StockContact";
            this.EE_StockContact.Text = "證券商聯絡人";
            this.EE_StockContact.Click += new System.EventHandler(this.EE_StockContact_Click);
            // EE_QuoteAlarmSetup
            this.EE_QuoteAlarmSetup.Name = "EE_QuoteAlarmSetup";
            this.EE_QuoteAlarmSetup.Text = "報價提醒設定";
            this.EE_QuoteAlarmSetup.Click += new System.EventHandler(this.EE_QuoteAlarmSetup_Click);
            // EE_QuoteSetting
            this.EE_QuoteSetting.Name = "EE_QuoteSetting";
            this.EE_QuoteSetting.Text = "訊息設定";
            this.EE_QuoteSetting.Click += new System.EventHandler(this.EE_QuoteSetting_Click);
            // EE_bulletin
            this.EE_bulletin.Name = "EE_bulletin";
            this.EE_bulletin.Text = "公告";
            this.EE_bulletin.Click += new System.EventHandler(this.EE_bulletin_Click);
            // WindowsS
            this.WindowsS.Name = "WindowsS";
            this.WindowsS.Text = "視窗(&W)";
            this.WindowsS.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.EE_SaveWDGroup, this.EE_GetWDGroup });
            // EE_SaveWDGroup
            this.EE_SaveWDGroup.Name = "EE_SaveWDGroup";
            this.EE_SaveWDGroup.Text = "儲存視窗群組";
            this.EE_SaveWDGroup.Click += new System.EventHandler(this.EE_SaveWDGroup_Click);
            // EE_GetWDGroup
            this.EE_GetWDGroup.Name = "EE_GetWDGroup";
            this.EE_GetWDGroup.Text = "開啟視窗群組";
            this.EE_GetWDGroup.Click += new System.EventHandler(this.EE_GetWDGroup_Click);
            // EE_FontSize
            this.EE_FontSize.Name = "EE_FontSize";
            this.EE_FontSize.Text = "字型";
            this.EE_FontSize.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.EE_FontSmall, this.EE_FontNormal, this.EE_FontBig });
            // EE_FontSmall
            this.EE_FontSmall.Name = "EE_FontSmall";
            this.EE_FontSmall.Text = "小";
            this.EE_FontSmall.Click += new System.EventHandler(this.EE_FontSmall_Click);
            // EE_FontNormal
            this.EE_FontNormal.Name = "EE_FontNormal";
            this.EE_FontNormal.Text = "中";
            this.EE_FontNormal.Click += new System.EventHandler(this.EE_FontNormal_Click);
            // EE_FontBig
            this.EE_FontBig.Name = "EE_FontBig";
            this.EE_FontBig.Text = "大";
            this.EE_FontBig.Click += new System.EventHandler(this.EE_FontBig_Click);
            // Versions
            this.Versions.Name = "Versions";
            this.Versions.Text = "版本(&V)";
            this.Versions.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.EE_Version });
            // EE_Version
            this.EE_Version.Name = "EE_Version";
            this.EE_Version.Text = "版本資訊";
            this.EE_Version.Click += new System.EventHandler(this.EE_Version_Click);
            // Chinese
            this.Chinese.Name = "Chinese";
            this.Chinese.Text = "中文";
            this.Chinese.Click += new System.EventHandler(this.Chinese_Click);
            // English
            this.English.Name = "English";
            this.English.Text = "English";
            this.English.Click += new System.EventHandler(this.English_Click);
            // panel1: 工具列按鈕
            this.panel1.Name = "panel1";
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Height = 40;
            this.Btn_Market.Name = "Btn_Market";
            this.Btn_Market.Text = "市場概況";
            this.Btn_Market.Tag = "EE_Market";
            this.Btn_Market.AutoSize = true;
            this.Btn_Market.Click += new System.EventHandler(this.Btn_Market_Click);
            this.Btn_TransactionResult.Name = "Btn_TransactionResult";
            this.Btn_TransactionResult.Text = "成交回報";
            this.Btn_TransactionResult.Tag = "EE_TransactionResult";
            this.Btn_TransactionResult.AutoSize = true;
            this.Btn_TransactionResult.Click += new System.EventHandler(this.Btn_TransactionResult_Click);
            this.Btn_Trust.Name = "Btn_Trust";
            this.Btn_Trust.Text = "委託";
            this.Btn_Trust.Tag = "EE_Order";
            this.Btn_Trust.AutoSize = true;
            this.Btn_Trust.Click += new System.EventHandler(this.Btn_Trust_Click);
            this.Btn_Quotation.Name = "Btn_Quotation";
            this.Btn_Quotation.Text = "報價";
            this.Btn_Quotation.Tag = "EE_Quotation";
            this.Btn_Quotation.AutoSize = true;
            this.Btn_Quotation.Click += new System.EventHandler(this.Btn_Quotation_Click);
            this.Btn_ClickDeal.Name = "Btn_ClickDeal";
            this.Btn_ClickDeal.Text = "點選成交";
            this.Btn_ClickDeal.Tag = "EE_ClickDeal";
            this.Btn_ClickDeal.AutoSize = true;
            this.Btn_ClickDeal.Click += new System.EventHandler(this.Btn_ClickDeal_Click);
            this.Btn_TradePriceMaintain.Name = "Btn_TradePriceMaintain";
            this.Btn_TradePriceMaintain.Text = "報價發布";
            this.Btn_TradePriceMaintain.Tag = "EE_ReleasePermit";
            this.Btn_TradePriceMaintain.AutoSize = true;
            this.Btn_TradePriceMaintain.Click += new System.EventHandler(this.Btn_TradePriceMaintain_Click);
            this.Btn_Alert.Name = "Btn_Alert";
            this.Btn_Alert.Text = "報價提醒";
            this.Btn_Alert.Tag = "EE_QuoteAlarm";
            this.Btn_Alert.AutoSize = true;
            this.Btn_Alert.Click += new System.EventHandler(this.Btn_Alert_Click);
            this.panel1.Controls.AddRange(new System.Windows.Forms.Control[] { this.Btn_Market, this.Btn_TransactionResult, this.Btn_Trust, this.Btn_Quotation, this.Btn_ClickDeal, this.Btn_TradePriceMaintain, this.Btn_Alert });
            // statusPanel: 狀態列
            this.statusPanel.Name = "statusPanel";
            this.statusPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.statusPanel.Height = 24;
            this.statusPanel.WrapContents = false;
            this.lb_info1.Name = "lb_info1";
            this.lb_info1.AutoSize = true;
            this.lb_info2.Name = "lb_info2";
            this.lb_info2.AutoSize = true;
            this.lb_info3.Name = "lb_info3";
            this.lb_info3.AutoSize = true;
            this.lb_info4.Name = "lb_info4";
            this.lb_info4.AutoSize = true;
            this.lb_TimeNow.Name = "lb_TimeNow";
            this.lb_TimeNow.AutoSize = true;
            this.lb_Msg.Name = "lb_Msg";
            this.lb_Msg.AutoSize = true;
            this.statusPanel.Controls.AddRange(new System.Windows.Forms.Control[] { this.lb_info1, this.lb_info2, this.lb_info3, this.lb_info4, this.lb_TimeNow, this.lb_Msg });
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            this.timer2.Interval = 300;
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            this.timer3.Interval = 1000;
            this.timer3.Tick += new System.EventHandler(this.timer3_Tick);
            this.timer4.Interval = 500;
            this.timer4.Tick += new System.EventHandler(this.timer4_Tick);
            this.timer5.Interval = 1000;
            this.timer5.Tick += new System.EventHandler(this.timer5_Tick);
            this.timer6.Interval = 1000;
            this.timer6.Tick += new System.EventHandler(this.timer6_Tick);
            this.timer7.Interval = 60000;
            this.timer7.Tick += new System.EventHandler(this.timer7_Tick);
            this.timer8.Interval = 100;
            this.timer8.Tick += new System.EventHandler(this.timer8_Tick);
            this.timer10.Interval = 1000;
            this.timer10.Tick += new System.EventHandler(this.timer10_Tick);
            this.timer11.Interval = 1000;
            this.timer11.Tick += new System.EventHandler(this.timer11_Tick);
            this.timerChangeVersion.Interval = 1000;
            this.timerChangeVersion.Tick += new System.EventHandler(this.timerChangeVersion_Tick);
            this.bgWorker_DL.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgWorker_DL_DoWork);
            // EE_Main
            this.ClientSize = new System.Drawing.Size(1024, 740);
            this.Controls.Add(this.statusPanel);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.menuStrip1);
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "EE_Main";
            this.Text = "造市報價系統";
            this.Load += new System.EventHandler(this.EE_Main_Load);
            this.MdiChildActivate += new System.EventHandler(this.EE_Main_MdiChildActivate);
            this.Activated += new System.EventHandler(this.EE_Main_Activated);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.FormC1_Closing);
            this.Resize += new System.EventHandler(this.EE_Main_Resize);
            this.SizeChanged += new System.EventHandler(this.EE_Main_SizeChanged_1);
            this.MaximumSizeChanged += new System.EventHandler(this.EE_Main_MaximumSizeChanged);
            this.menuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem FileS;
        private System.Windows.Forms.ToolStripMenuItem EE_Login;
        private System.Windows.Forms.ToolStripMenuItem EE_SystemInfo;
        private System.Windows.Forms.ToolStripMenuItem EE_NetStatus;
        private System.Windows.Forms.ToolStripMenuItem EE_FixSetup;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem EE_Proxy;
        private System.Windows.Forms.ToolStripMenuItem EE_IniSetting;
        private System.Windows.Forms.ToolStripMenuItem EE_Language;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem EE_Exit;
        private System.Windows.Forms.ToolStripMenuItem MarketMakingS;
        private System.Windows.Forms.ToolStripMenuItem EE_Quotation;
        private System.Windows.Forms.ToolStripMenuItem EE_ClickDeal;
        private System.Windows.Forms.ToolStripMenuItem EE_TradeDeclare;
        private System.Windows.Forms.ToolStripMenuItem EE_ReleasePermit;
        private System.Windows.Forms.ToolStripMenuItem EE_QuoteAlarm;
        private System.Windows.Forms.ToolStripMenuItem QuotationsS;
        private System.Windows.Forms.ToolStripMenuItem EE_Market;
        private System.Windows.Forms.ToolStripMenuItem TrustS;
        private System.Windows.Forms.ToolStripMenuItem EE_Order;
        private System.Windows.Forms.ToolStripMenuItem EE_OrderB;
        private System.Windows.Forms.ToolStripMenuItem EE_OrderH;
        private System.Windows.Forms.ToolStripMenuItem DealSearchS;
        private System.Windows.Forms.ToolStripMenuItem EE_TransactionResult;
        private System.Windows.Forms.ToolStripMenuItem ReportFileS;
        private System.Windows.Forms.ToolStripMenuItem EE_Reports;
        private System.Windows.Forms.ToolStripMenuItem EE_DailyTrades;
        private System.Windows.Forms.ToolStripMenuItem EE_DailyOrders;
        private System.Windows.Forms.ToolStripMenuItem EE_DailyQuotation;
        private System.Windows.Forms.ToolStripMenuItem EE_DailyMarketOrders;
        private System.Windows.Forms.ToolStripMenuItem SyatemMaintainS;
        private System.Windows.Forms.ToolStripMenuItem EE_UserMaintain;
        private System.Windows.Forms.ToolStripMenuItem EE_BrokerContact;
        private System.Windows.Forms.ToolStripMenuItem EE_StockContact;
        private System.Windows.Forms.ToolStripMenuItem EE_QuoteAlarmSetup;
        private System.Windows.Forms.ToolStripMenuItem EE_QuoteSetting;
        private System.Windows.Forms.ToolStripMenuItem EE_bulletin;
        private System.Windows.Forms.ToolStripMenuItem WindowsS;
        private System.Windows.Forms.ToolStripMenuItem EE_SaveWDGroup;
        private System.Windows.Forms.ToolStripMenuItem EE_GetWDGroup;
        private System.Windows.Forms.ToolStripMenuItem EE_FontSize;
        private System.Windows.Forms.ToolStripMenuItem EE_FontSmall;
        private System.Windows.Forms.ToolStripMenuItem EE_FontNormal;
        private System.Windows.Forms.ToolStripMenuItem EE_FontBig;
        private System.Windows.Forms.ToolStripMenuItem Versions;
        private System.Windows.Forms.ToolStripMenuItem EE_Version;
        private System.Windows.Forms.ToolStripMenuItem Chinese;
        private System.Windows.Forms.ToolStripMenuItem English;
        private System.Windows.Forms.FlowLayoutPanel panel1;
        private System.Windows.Forms.FlowLayoutPanel statusPanel;
        private System.Windows.Forms.Button Btn_Market;
        private System.Windows.Forms.Button Btn_TransactionResult;
        private System.Windows.Forms.Button Btn_Trust;
        private System.Windows.Forms.Button Btn_Quotation;
        private System.Windows.Forms.Button Btn_ClickDeal;
        private System.Windows.Forms.Button Btn_TradePriceMaintain;
        private System.Windows.Forms.Button Btn_Alert;
        private System.Windows.Forms.Label lb_info1;
        private System.Windows.Forms.Label lb_info2;
        private System.Windows.Forms.Label lb_info3;
        private System.Windows.Forms.Label lb_info4;
        private System.Windows.Forms.Label lb_TimeNow;
        private System.Windows.Forms.Label lb_Msg;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Timer timer2;
        private System.Windows.Forms.Timer timer3;
        private System.Windows.Forms.Timer timer4;
        private System.Windows.Forms.Timer timer5;
        private System.Windows.Forms.Timer timer6;
        private System.Windows.Forms.Timer timer7;
        private System.Windows.Forms.Timer timer8;
        private System.Windows.Forms.Timer timer10;
        private System.Windows.Forms.Timer timer11;
        private System.Windows.Forms.Timer timerChangeVersion;
        private System.ComponentModel.BackgroundWorker bgWorker_DL;
    }
}
