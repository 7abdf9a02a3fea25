/*
 * Lets a user look up order records by broker, trader, trade code, investor account and time
 * range, and shows them in a read-only grid backed by dtOrderH. On load it sends a C20 request
 * with the program ID and starts timer1. The UC21 reply in EE_getFixData downloads the trader list
 * into dtUserData and fills the broker and trader combo boxes. Search builds a fixed-width C10
 * request and starts timer2; the UC11 reply downloads a file that EE_SetData parses into dtOrderH.
 * If a wait reaches CountDownMax seconds, a resend prompt is shown and timer3 or timer4 polls the
 * shared form_YesorNo table for this form's answer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using PELDALIX.iface;
using PELDALIX.App_Code;
using System.Data;
using System.Text;
using System.Drawing;

namespace PELDALIX.FormC1.Trust
{
    /// <summary>
    /// 自然人即時委託查詢功能G0011001
    /// </summary>
    public partial class EE_OrderH : Form, EE_ifaceForm
    {
        /// <summary>
        /// 程式號碼
        /// </summary>
        private const string ProgramID = "00011001";

        /// <summary>
        /// 委託明細資料筆數
        /// </summary>
        private DataTable dtOrderH = new DataTable();

        /// <summary>
        /// 交易員名單
        /// </summary>
        DataTable dtUserData = new DataTable();

        /// <summary>
        /// 登入人交易員名單
        /// </summary>
        DataTable dtUser = new DataTable();

        /// <summary>
        /// 設定控制項的開始座標
        /// </summary>
        Point label1_Location = new Point(1, 12);
        /// <summary>
        /// Each point is a base position that EE_OrderH_FontChanged copies back onto its control at
        /// font sizes 9 and 10.5 and offsets at size 12. Nothing in the class writes to these
        /// points, so they act as constants for the layout.
        /// </summary>
        Point label2_Location = new Point(1, 47);
        Point cbbBroker_Location = new Point(63, 8);
        Point cbbUser_Location = new Point(63, 45);
        Point label3_Location = new Point(207, 12);
        Point label4_Location = new Point(193, 45);
        Point cbbDealCodeNo_Location = new Point(284, 8);
        Point txtInvestmentAccount_Location = new Point(284, 45);
        Point lblStarTime_Location = new Point(356, 10);
        Point lblEndTime_Location = new Point(356, 45);
        Point txtStarTime_Location = new Point(462, 8);
        Point txtEndTime_Location = new Point(462, 45);
        Point Btn_Search_Location = new Point(531, 11);
        Point Btn_Print_Location = new Point(577, 11);

        /// <summary>
        /// Base points for label9, label10, label11, label14 and label12 at the right edge of the
        /// search panel; at font size 12 the first two shift right by 20 pixels and the other three
        /// by 22.
        /// </summary>
        Point label9_Location = new Point(628, 6);
        Point label10_Location = new Point(628, 52);
        Point label11_Location = new Point(679, 6);
        Point label14_Location = new Point(679, 29);
        Point label12_Location = new Point(679, 52);

        /// <summary>
        /// 設定控制項的長與寬
        /// </summary>
        Size cbbBroker_Size = new Size(130, 20);
        /// <summary>
        /// cbbDealCodeNo and txtInvestmentAccount both start 72 pixels wide; at font size 12 both
        /// grow by 7.
        /// </summary>
        Size cbbDealCodeNo_Size = new Size(72, 20);
        Size txtInvestmentAccount_Size = new Size(72, 22);
        /// <summary>
        /// txtStarTime_Size also sizes txtEndTime, just as cbbBroker_Size also sizes cbbUser; at
        /// font size 12 the time boxes widen by 3 pixels and the two combo boxes by 6.
        /// </summary>
        Size txtStarTime_Size = new Size(63, 22);

        /// <summary>
        /// Only builds the designer controls; data tables, grid columns and combo contents are set
        /// up later in EE_OrderH_Load, which casts ParentForm to EE_Main and so needs the form to
        /// be hosted by one.
        /// </summary>
        public EE_OrderH()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs when the form first loads: it wires extra handlers, sends the trader-list request
        /// and builds the grid. An exception at any step is reported through EE_ErrorMessage, and
        /// the steps after it are skipped.
        /// </summary>
        private void EE_OrderH_Load(object sender, EventArgs e)
        {
            try
            {
                EE_CommonFunction.EE_SetMaxWidth(this);
                // Both buttons start enabled, but timer1_Tick disables them on its first tick and
                // keeps them disabled until the trader list arrives or the wait times out.
                Btn_Search.Enabled = true;
                Btn_Print.Enabled = true;
                Btn_Search.Image = EE_CommonFunction.EE_SetImage("Inquire_2.png");
                Btn_Print.Image = EE_CommonFunction.EE_SetImage("Print.png");
                // The three text boxes take digits only, filtered by the shared EE_Number_KeyPress
                // handler. ShortcutsEnabled is turned off at the end of Load so that pasted text
                // cannot get past this key filter.
                txtInvestmentAccount.KeyPress += new KeyPressEventHandler(EE_CommonFunction.EE_Number_KeyPress);
                txtStarTime.KeyPress += new KeyPressEventHandler(EE_CommonFunction.EE_Number_KeyPress);
                txtEndTime.KeyPress += new KeyPressEventHandler(EE_CommonFunction.EE_Number_KeyPress);

                // SelectedIndexChanged is attached here, after InitializeComponent, so from now on
                // each broker change rebuilds the trader list; initComboBox also calls the handler
                // directly once after binding.
                cbbBroker.SelectedIndexChanged += new EventHandler(cbbBroker_SelectedIndexChanged);

                // Status text starts empty; the timers and reply handlers below write progress,
                // results and errors into this one label.
                lb_Info1.Text = "";
                toolTip1.SetToolTip(txtStarTime, "(HHMMSS) 如: 090000表示 09:00:00");
                toolTip1.SetToolTip(txtEndTime, "(HHMMSS) 如: 090000表示 09:00:00");
                ((EE_Main)ParentForm).application.EE_SendFixMessage(Name, "Sent", "C20", ProgramID);
                // The C20 request sent on the line above is answered by UC21 in EE_getFixData,
                // which stops timer1; until then timer1 counts the seconds waited.
                timer1.Start();
                // initDataTable must run before initDataGridView, because the grid's columns are
                // generated from dtOrderH's columns and are then looked up by name.
                initDataTable();
                initDataGridView();
                // These selection colours and the 10-point font are set after initDataGridView, so
                // they apply on top of any default cell style that method set.
                dataGridView1.DefaultCellStyle.SelectionForeColor = Color.Blue;
                dataGridView1.DefaultCellStyle.SelectionBackColor = Color.Yellow;
                dataGridView1.DefaultCellStyle.Font = new Font("微軟正黑體", 10f);

                // EE_initControl disables the broker and trader boxes for users without authority
                // code 1; cbbBroker_SelectedIndexChanged later applies the same rule to cbbUser.
                EE_initControl();

                //原始排序
                EE_SortMode();

                // Turning off shortcuts on the digit-only boxes closes the paste route around
                // EE_Number_KeyPress.
                txtInvestmentAccount.ShortcutsEnabled = false;
                txtStarTime.ShortcutsEnabled = false;
                txtEndTime.ShortcutsEnabled = false;
            }
            catch (Exception ex)
            {
                EE_CommonFunction.EE_ErrorMessage(Name, ex);
            }
        }


        /// <summary>
        ///權限設定
        /// </summary>
        private void EE_initControl()
        {
            //主管或管理員
            cbbBroker.Enabled = cbbUser.Enabled = EE_CanChooseBroker();
        }

        /// <summary>
        /// 主管或管理員可選券商
        /// </summary>
        private bool EE_CanChooseBroker()
        {
            // Column 5 of the first UsersInfo row holds the user level as a numeric string, and
            // with no rows the level is 0. Int32.Parse throws on a non-numeric value, and each
            // caller catches that exception.
            int UserLevel = EE_Data.EE_TmpFile.UsersInfo.Rows.Count > 0 ? Int32.Parse(EE_Data.EE_TmpFile.UsersInfo.Rows[0][5].ToString()) : 0;
            // Only authority code 1 allows choosing a broker here; initComboBox and
            // cbbBroker_SelectedIndexChanged also give code 8 the whole-company and all-staff
            // defaults.
            return EE_CommonFunction.EE_GetAuthority(UserLevel).Contains(1);
        }

        /// <summary>
        /// 初始化DataTable
        /// </summary>
        private void initDataTable()
        {
            // Column names must match the keys used in initDataGridView, EE_SetData, and the
            // OrderKind, Price and Volume checks in dataGridView1_CellFormatting. Price and Volume
            // are decimal columns, and their thousands formatting is applied when cells are
            // painted.
            dtOrderH.Columns.Add(new DataColumn("Time", typeof(string)));
            dtOrderH.Columns.Add(new DataColumn("StockID", typeof(string)));
            dtOrderH.Columns.Add(new DataColumn("OrderNumber", typeof(string)));
            dtOrderH.Columns.Add(new DataColumn("OrderSeq", typeof(string)));
            dtOrderH.Columns.Add(new DataColumn("InverstorID", typeof(string)));
            dtOrderH.Columns.Add(new DataColumn("OrderKind", typeof(string)));
            dtOrderH.Columns.Add(new DataColumn("Price", typeof(decimal)));
            dtOrderH.Columns.Add(new DataColumn("Volume", typeof(decimal)));
            dtOrderH.Columns.Add(new DataColumn("TraderNumber", typeof(string)));
            dtOrderH.Columns.Add(new DataColumn("BrokerID", typeof(string)));
            dtOrderH.Columns.Add(new DataColumn("Status", typeof(string)));
            // One blank row is added so the grid shows an empty line before any query; EE_SetData
            // adds the same placeholder row again when a query leaves nothing to show.
            dtOrderH.Rows.Add(dtOrderH.NewRow());
        }

        /// <summary>
        /// 初始化DataGridView
        /// </summary>
        private void initDataGridView()
        {
            // Binding generates one grid column per dtOrderH column, and the lines below look
            // those columns up by name, so renaming a table column without changing these keys
            // makes the lookups fail with an exception.
            this.dataGridView1.DataSource = dtOrderH;

            //設定dataGridView1的字型大小為10.5   
            System.Drawing.Font dataGridView1_font = new Font("", 10.5f);
            this.dataGridView1.Font = dataGridView1_font;         

            //Time
            dataGridView1.Columns["Time"].HeaderText = "時間";
            dataGridView1.Columns["Time"].Width = 92;
            dataGridView1.Columns["Time"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            //StockID
            dataGridView1.Columns["StockID"].HeaderText = "交易代號";
            dataGridView1.Columns["StockID"].Width = 85;
            dataGridView1.Columns["StockID"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            //OrderNumber
            dataGridView1.Columns["OrderNumber"].HeaderText = "委託單號";
            dataGridView1.Columns["OrderNumber"].Width = 85;
            dataGridView1.Columns["OrderNumber"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            //OrderSeq
            dataGridView1.Columns["OrderSeq"].HeaderText = "市場序號";
            dataGridView1.Columns["OrderSeq"].Width = 85;
            dataGridView1.Columns["OrderSeq"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            //InverstorID
            dataGridView1.Columns["InverstorID"].HeaderText = "投資人帳號";
            dataGridView1.Columns["InverstorID"].Width = 95;
            dataGridView1.Columns["InverstorID"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            //OrderKind
            dataGridView1.Columns["OrderKind"].HeaderText = "買賣";
            // OrderKind gets no fixed alignment here because dataGridView1_CellFormatting aligns
            // buy entries right and sell entries left for each cell.
            dataGridView1.Columns["OrderKind"].Width = 45;

            //Price
            dataGridView1.Columns["Price"].HeaderText = "價格";
            dataGridView1.Columns["Price"].Width = 105;
            dataGridView1.Columns["Price"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            //Volume
            dataGridView1.Columns["Volume"].HeaderText = "數量";
            dataGridView1.Columns["Volume"].Width = 90;
            dataGridView1.Columns["Volume"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            //TraderNumber
            dataGridView1.Columns["TraderNumber"].HeaderText = "交易員";
            dataGridView1.Columns["TraderNumber"].Width = 90;
            dataGridView1.Columns["TraderNumber"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            //BrokerID
            dataGridView1.Columns["BrokerID"].HeaderText = "券商";
            dataGridView1.Columns["BrokerID"].Width = 75;
            dataGridView1.Columns["BrokerID"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            //Status
            dataGridView1.Columns["Status"].HeaderText = "狀態";
            dataGridView1.Columns["Status"].Width = 93;
            dataGridView1.Columns["Status"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            EE_CommonFunction.EE_SetDataGridViewBase(dataGridView1);
        }

        /// <summary>
        /// 初始化券商與交易員
        /// </summary>
        private void initComboBox()
        {
            //BrokerIDName
            DataTable Broker = dtUserData.DefaultView.ToTable(true, "BrokerIDName", "BrokerID");

            //資料表的每一行數據是否區分大小寫?預設不區分
            Broker.CaseSensitive = true;

            // ToTable(true, ...) above keeps one row per distinct BrokerIDName and BrokerID pair.
            // The 全公司 row with value ???? is prepended only when more than one broker is present;
            // with a single broker the box lists just that broker.
            if (Broker.Rows.Count > 1)
            {
                DataRow dr_All = Broker.NewRow();
                dr_All["BrokerIDName"] = "全公司";
                dr_All["BrokerID"] = "????";
                Broker.Rows.InsertAt(dr_All, 0);
            }

            //去除前後的空白
            EE_SpaceClear(Broker, "BrokerIDName");
            // Names were trimmed just before binding, so the display text that FindString matches
            // in this method and in EE_getFixData carries no leading or trailing spaces.
            cbbBroker.DataSource = Broker;
            cbbBroker.DisplayMember = "BrokerIDName";
            cbbBroker.ValueMember = "BrokerID";
            // This direct call with null arguments makes sure cbbUser is filled for whatever
            // broker is current right after binding.
            cbbBroker_SelectedIndexChanged(null, null);

            //TradingName
            DataTable dtTrading = EE_Data.EE_TmpFile.F017.Copy();
            // F017 is copied, so the display column can be overwritten here without changing the
            // shared table. Each row's stockIdName becomes its own trimmed stockID.
            foreach (DataRow dr in dtTrading.Rows)
            {
                dr["stockIdName"] = dr["stockID"].ToString().Trim();
            }
            // Each category row is inserted at index 0, so the final order is reversed: 全部, 股票,
            // 基金, 黃金, then the codes. All four carry the value ??????, so EE_SetData tells them
            // apart by the displayed text and not by the value.
            string[] AllType = new string[] { "黃金", "基金", "股票", "全部" };
            for (int i = 0; i < AllType.Length; i++)
            {
                DataRow dr_All = dtTrading.NewRow();
                dr_All["stockIdName"] = AllType[i];
                dr_All["stockID"] = "??????";
                dtTrading.Rows.InsertAt(dr_All, 0);
            }
            cbbDealCodeNo.DataSource = dtTrading;
            cbbDealCodeNo.DisplayMember = "stockIdName";
            cbbDealCodeNo.ValueMember = "stockID";

            // With no UsersInfo row, both the broker and the trader name are empty strings.
            string BID = EE_Data.EE_TmpFile.UsersInfo.Rows.Count > 0 ? EE_Data.EE_TmpFile.UsersInfo.Rows[0]["BrokerID"].ToString() : "";
            string TID = EE_Data.EE_TmpFile.UsersInfo.Rows.Count > 0 ? EE_Data.EE_TmpFile.UsersInfo.Rows[0]["IDCname"].ToString() : "";
            // FindString does a prefix match on display text and returns -1 when nothing matches,
            // and setting SelectedIndex to -1 clears the selection. Changing cbbBroker's index
            // reruns cbbBroker_SelectedIndexChanged, which rebuilds cbbUser before the trader name
            // is searched in it below.
            int index = cbbBroker.FindString(BID);
            cbbBroker.SelectedIndex = index;
            index = cbbUser.FindString(TID);
            cbbUser.SelectedIndex = index;

            //主管，交易員
            int UserLevel = EE_Data.EE_TmpFile.UsersInfo.Rows.Count > 0 ? Int32.Parse(EE_Data.EE_TmpFile.UsersInfo.Rows[0][5].ToString()) : 0;
            // Users with authority 1 or 8 then default to the 全公司 row when it exists, which
            // replaces the user's own broker selected above.
            int[] Authority = EE_CommonFunction.EE_GetAuthority(UserLevel);
            if (Authority.Contains(1)||Authority.Contains(8))
            {
                index = cbbBroker.FindString("全公司");
                if(index>-1)
                cbbBroker.SelectedIndex = index;
            }
        }

      

        /// <summary>
        /// Rebuilds cbbUser from dtUserData for the broker now shown in cbbBroker. It runs on every
        /// broker change and once directly from initComboBox, and it matches the broker by display
        /// text.
        /// </summary>
        private void cbbBroker_SelectedIndexChanged(object sender, EventArgs e)
        {
            try {

                //主管，交易員
                int UserLevel = EE_Data.EE_TmpFile.UsersInfo.Rows.Count > 0 ? Int32.Parse(EE_Data.EE_TmpFile.UsersInfo.Rows[0][5].ToString()) : 0;
                int[] Authority = EE_CommonFunction.EE_GetAuthority(UserLevel);

                DataRow[] selrow = null;
                // The 全公司 entry takes every trader that has a broker name and locks the trader
                // box. Otherwise only traders of the displayed broker are kept, and the box is
                // enabled only for authority 1; single quotes are doubled so a name containing '
                // still forms a valid Select filter.
                if (cbbBroker.Text == "全公司")
                {
                    selrow = dtUserData.Select("BrokerIDName is not null ");
                    cbbUser.Enabled = false;
                }
                else
                {
                    selrow = dtUserData.Select("BrokerIDName ='" + cbbBroker.Text.Replace("'", "''") + "'");
                    cbbUser.Enabled = Authority.Contains(1);
                }


                // dtUser is replaced by an empty clone with dtUserData's columns and then filled
                // with copies of the selected rows through ImportRow.
                dtUser.Clear();
                dtUser = dtUserData.Clone();
                foreach (DataRow var in selrow)
                {
                    dtUser.ImportRow(var);
                }
                // A 全部人員 row with value ????? is prepended when more than one trader matched or
                // the user has authority 1 or 8. For example, a plain trader whose broker lists
                // only that trader sees only their own name.
                if (dtUser.Rows.Count > 1 || Authority.Contains(1) || Authority.Contains(8))
                {
                    DataRow dr_All = dtUser.NewRow();
                    dr_All["Cname"] = "全部人員";
                    dr_All["UserNumber"] = "?????";

                    dtUser.Rows.InsertAt(dr_All, 0);
                }
                // Btn_Search reads the SelectedValue of this box, which is UserNumber, as the
                // five-character trader field of the request.
                cbbUser.DataSource = dtUser;
                cbbUser.DisplayMember = "Cname";
                cbbUser.ValueMember = "UserNumber";
            }
            catch (Exception ex)
            {
                EE_CommonFunction.EE_ErrorMessage(Name, ex);
            }
        }

           /// <summary>
        /// 處理Fix回傳訊息
        /// </summary>
        public void EE_getFixData(string MsgType, string SMsg)
        {
            try
            {
                // When called off the UI thread, the call is re-posted with BeginInvoke and this
                // invocation returns at once, so all control and table access below happens on the
                // UI thread.
                if (InvokeRequired)
                {
                    this.BeginInvoke(new Action<string, string>(EE_getFixData), new Object[] { MsgType, SMsg });
                    return;
                }

                string MessageString = "";
                string FileName = "";

                // UC07 carries a broker in tag 76. The notice is shown and logged only when that
                // broker prefix-matches an entry in cbbBroker, and the grid is not refreshed; the
                // user has to search again.
                if (MsgType == "UC07")
                {
                    string BrokerID = EE_CommonFunction.EE_TagValue(SMsg, "76");
                    if (cbbBroker.FindString(BrokerID) > -1)
                    {
                        lb_Info1.Text = "主機傳來最新委託異動通知[" + DateTime.Now.ToString("HH:mm:ss:fff") + "], 請重新查詢 !";
                        EE_Data.EE_TmpFile.TempLogData.EE_Add(DateTime.Now.ToString("HH:mm:ss.fff"), lb_Info1.Text, string.Empty);
                    }
                }
                else if (MsgType == "UC11")
                {
                    // UC11 answers the C10 query from Btn_Search. The wait timer stops, the
                    // controls that timer2_Tick disabled are restored with cbbBroker re-enabled
                    // only for authority 1, and count2 is reset so the next query counts from
                    // zero.
                    timer2.Stop();             
                    Btn_Search.Enabled = true;
                    Btn_Print.Enabled = true;
                    cbbBroker.Enabled = EE_CanChooseBroker();
                    cbbDealCodeNo.Enabled = true;
                    count2 = 0;

                    MessageString = EE_CommonFunction.EE_TagValue(SMsg, "80004");
                    // Tag 80004 equal to "0000" means success: tag 80008 names the file to fetch.
                    // The download counts as successful only when EE_FileDownload returns this
                    // form's Name, and any other string returned is shown in the warning.
                    if (MessageString == "0000")
                    {
                        FileName = EE_CommonFunction.EE_TagValue(SMsg, "80008");

                        string DownloadMessage = ((EE_Main)ParentForm).application.EE_FileDownload(Name, "sent", "FILE", FileName);
                        if (DownloadMessage != Name)
                        {
                            EE_CommonFunction.EE_MessageBoxShow(string.Format("委託查詢檔下載失敗: {0}", DownloadMessage), false, "W");
                        }
                        else
                        {
                            EE_SetData(FileName);
                        }
                    }
                    else
                    {
                        // Any other result code becomes status text through EE_GetErrorString; the
                        // grid keeps the empty state that Btn_Search left before sending.
                        lb_Info1.Text = EE_CommonFunction.EE_GetErrorString(MsgType, MessageString);
                    }
                }
                //交易員名單
                else if (MsgType == "UC21")
                {
                    // UC21 answers the C20 trader-list request from Load or timer3; it stops
                    // timer1, resets its counter and re-enables both buttons.
                    timer1.Stop();
                    count = 0;
                    Btn_Search.Enabled = true;
                    Btn_Print.Enabled = true;

                    MessageString = EE_CommonFunction.EE_TagValue(SMsg, "80004");
                    if (MessageString == "0000")
                    {
                        FileName = EE_CommonFunction.EE_TagValue(SMsg, "80008");

                        string DownloadMessage = ((EE_Main)ParentForm).application.EE_FileDownload(Name, "sent", "FILE", FileName);
                        if (DownloadMessage != Name)
                        {
                            EE_CommonFunction.EE_MessageBoxShow(string.Format("交易員名單檔下載失敗: {0}", DownloadMessage), false, "W");
                        }
                        else
                        {

                            // Only a successful download reloads dtUserData and rebuilds both
                            // combo boxes; a failed download, or a code other than "0000", leaves
                            // the existing lists as they are.
                            dtUserData = EE_CommonFunction.EE_GetUsersdat();
                            lb_Info1.Text = "";
                            initComboBox();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                EE_CommonFunction.EE_ErrorMessage(Name, ex);
            }
        }


        /// <summary>
        /// 設定委託明細資料筆數
        /// </summary>
        /// <param name="FileName"></param>
        private void EE_SetData(string FileName)
        {
            // Field widths in bytes for RowDataToArray; they add up to 64. The parts used below
            // are 0 stock ID, 1 order number, 2 broker, 3 sequence, 4 investor, 6 side, 7 price, 8
            // volume, 9 trader, 10 status and 11 time.
            int[] length = new int[] { 6, 5, 4, 7, 7, 1, 1, 10, 8, 5, 1, 9 };
            // Side and status codes are used as indexes into these arrays: side 1 gives 買 and 2
            // gives 賣, status 1 to 7 give the listed texts, and 0 gives an empty string. A code
            // beyond the array length throws, and the load ends in EE_getFixData's catch.
            string[] SideString = new string[] { "", "買", "賣" };
            string[] StatusString = new string[] { "","新增", "修改結算方式", "部分刪除", "全部刪除","部分成交", "全部成交", "轉成全市場" };

            IEnumerable<String> FileData = EE_CommonFunction.EE_GetFileTOString("DownLoad", FileName);
            // Clearing also removes the blank placeholder row, so only parsed records remain.
            dtOrderH.Clear();
            foreach (var dataTemp in FileData)
            {
                string[] Values = RowDataToArray(dataTemp, length);

                // In Internet mode a record is kept only when the selected broker value is ???? or
                // exactly equals field 2 of the record.
                string QueryBroker = cbbBroker.SelectedValue as string;
                if (EE_Data.EE_TmpFile.Internet)
                {
                    if (QueryBroker != "????" && QueryBroker != Values[2])
                    {
                        continue;
                    }
                }

                DataRow dr = dtOrderH.NewRow();

                // Field 11 is a nine-digit time. For example, 093015123 becomes 09:30:15.123 after
                // inserting ':' at index 2, ':' at index 5 and '.' at index 8; a shorter field
                // makes Insert throw.
                dr["Time"] = Values[11].Insert(2, ":").Insert(5, ":").Insert(8, ".");
                dr["StockID"] = Values[0];
                dr["OrderNumber"] = Values[1];
                dr["OrderSeq"] = Values[3];
                dr["InverstorID"] = Values[4];
                // EE_StringToLong turns the one-character side code into the SideString index.
                dr["OrderKind"] = SideString[EE_CommonFunction.EE_StringToLong(Values[6])];
                dr["Price"] = EE_CommonFunction.EE_Thousands_Format(Values[7], "N4");
                dr["Volume"] = EE_CommonFunction.EE_Thousands_Format(Values[8].ToString(), "N0");
                // The trader number is looked up in dtUserData to show the trader's Cname; with no
                // match the cell stays empty. Quotes are doubled to keep the filter valid.
                DataRow[] selrow = dtUserData.Select("UserNumber = '" + Values[9].Replace("'", "''") + "' ");
                if (selrow.Length > 0)
                {
                    dr["TraderNumber"] = selrow[0]["Cname"].ToString();
                }
                dr["BrokerID"] = Values[2];
                dr["Status"] = StatusString[EE_CommonFunction.EE_StringToLong(Values[10])];
                // The stock ID is padded to six characters before EE_GetStockKind classifies it. A
                // selection whose text contains 股票, 基金 or 黃金 keeps only kind 01, 02 or 03, and any
                // other selection, including a single code, keeps every record.
                string datatemp = dr["StockID"].ToString().PadRight(6, ' ');//交易代號分類
                if (cbbDealCodeNo.Text.IndexOf("股票") > -1)
                {
                    if (EE_CommonFunction.EE_GetStockKind(datatemp) == "01")
                        dtOrderH.Rows.InsertAt(dr, 0);
                }
                else if (cbbDealCodeNo.Text.IndexOf("基金") > -1)
                {
                    if (EE_CommonFunction.EE_GetStockKind(datatemp) == "02")
                        dtOrderH.Rows.InsertAt(dr, 0);
                }
                else if (cbbDealCodeNo.Text.IndexOf("黃金") > -1)
                {
                    if (EE_CommonFunction.EE_GetStockKind(datatemp) == "03")
                        dtOrderH.Rows.InsertAt(dr, 0);
                }
                else
                {
                    // Every kept row is inserted at index 0, so the grid lists the file's records
                    // in reverse order, with the last line first.
                    dtOrderH.Rows.InsertAt(dr, 0);
                }
            }

            // When nothing passed the filters, the blank placeholder row is restored and the
            // method returns before selecting a cell.
            if (dtOrderH == null || dtOrderH.Rows.Count <= 0)
            {
                dtOrderH.Rows.Add(dtOrderH.NewRow());
                lb_Info1.Text = "目前無委託明細資料 !";
                return;
            }
            // Selects the first row, which is the last record read from the file.
            dataGridView1.CurrentCell = dataGridView1.Rows[0].Cells[0];
            lb_Info1.Text = "查詢委託明細資料完成 !";
        }

        /// <summary>
        /// 資料長度分割排列
        /// </summary>
        /// <param name="data">傳輸過來的資料</param>
        /// <param name="length">每個資料段落的長度</param>
        /// <returns>每個資料段落存放在Array裡面 Ex:stockArr[0]為股票代號</returns>
        private string[] RowDataToArray(string data, int[] length)
        {
            // Slices by bytes, not characters: the line is encoded with Encoding.Default, each
            // width is cut from a running offset, and the slice is decoded and trimmed. This keeps
            // positions right when a field holds multi-byte characters, and a line shorter than
            // the summed widths makes GetString throw.
            string[] value = new string[length.Length];
            Byte[] tmpByte = System.Text.Encoding.Default.GetBytes(data);
            int sum = 0;
            for (int i = 0; i < length.Length; i++)
            {
                value[i] = System.Text.Encoding.Default.GetString(tmpByte, sum, length[i]).Trim();
                sum += length[i];
            }
            return value;
        }

        /// <summary>
        /// Accepts HHMMSS, with or without colons, by rebuilding HH:MM:SS and letting
        /// DateTime.Parse check it against today's date. For example, 093000 becomes 09:30:00 and
        /// passes, while 250000 becomes 25:00:00 and fails; text too short for Insert is caught and
        /// returns false.
        /// </summary>
        private bool EE_IsTime(string TimeString)
        {
            TimeString = TimeString.Replace(":", "");
            try
            {
                DateTime.Parse(DateTime.Today.ToString("yyyy/MM/dd ") + TimeString.Insert(4, ":").Insert(2, ":"));
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 設定訊息
        /// </summary>
        public void EE_SetInfoMsg(string InfoMsg)
        {
            // Lets callers outside the form write the status bar text.
            lb_Info1.Text = InfoMsg;
        }

        /// <summary>
        /// 設定原始排序
        /// </summary>
        private void EE_SortMode()
        {
            // Turns off the grid's built-in column sorting; header clicks instead sort dtOrderH's
            // DefaultView in dataGridView1_ColumnHeaderMouseClick.
            foreach (DataGridViewColumn dataGridviewColumn in dataGridView1.Columns)
            {
                dataGridviewColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
        }

        /// <summary>
        /// 查詢
        /// </summary>
        private void Btn_Search_Click(object sender, EventArgs e)
        {
            try
            {
                // Any header sort is dropped and the bound table's rows are cleared before the
                // request, so old results do not stay on screen while the query is pending.
                dtOrderH.DefaultView.Sort = null;
                DataTable Clear = (DataTable)dataGridView1.DataSource;
                Clear.Rows.Clear();
                dataGridView1.DataSource = Clear;

                // With no trade code selected, the same ?????? value that the category rows carry
                // is sent.
                string TradeCode = cbbDealCodeNo.SelectedIndex > -1 ? cbbDealCodeNo.SelectedValue.ToString() : "??????";

                // A red fore colour is taken as the invalid-time mark left by the Leave handlers,
                // and either time box showing it stops the search before anything is sent.
                if (txtStarTime.ForeColor == Color.Red)
                {
                    lb_Info1.Text = "輸入格式為HHMMSS 或空白";
                    return;
                }
                lb_Info1.Text = "";

                if (txtEndTime.ForeColor == Color.Red)
                {
                    lb_Info1.Text = "輸入格式為HHMMSS 或空白";
                    return;
                }
                lb_Info1.Text = "";

                string BrokerID = "";

                // In Internet mode the ???? value is replaced by a code built from the user's own
                // broker: an ID starting with 9 keeps two characters plus 00, and any other ID
                // keeps three characters plus 0. For example, 9812 becomes 9800 and 5123 becomes
                // 5120.
                BrokerID = cbbBroker.SelectedValue as string;
                //加入證券 不限可查全公司
                if (EE_Data.EE_TmpFile.Internet)
                {
                    if (BrokerID == "????")
                    {
                        string BID = EE_Data.EE_TmpFile.UsersInfo.Rows[0]["BrokerID"].ToString();
                        if (BID.Substring(0, 1) == "9")
                        {
                            BrokerID = BID.Substring(0, 2) + "00"; //五碼
                        }
                        else
                        {
                            BrokerID = BID.Substring(0, 3) + "0"; //四碼
                        }
                    }
                }

                // The request is fixed-width: the program ID is padded to 8, trade code to 6,
                // broker to 4 and trader to 5 with spaces. Then come account (7), start time (6)
                // and end time (6), padded with zeros, or question marks of the same width when
                // blank.
                string SendMessage = EE_CommonFunction.EE_RightStringToSend(8, ' ', ProgramID.Trim()); // 來源檔
                SendMessage += EE_CommonFunction.EE_RightStringToSend(6, ' ', TradeCode);
                SendMessage += EE_CommonFunction.EE_RightStringToSend(4, ' ', BrokerID); //券商別
                SendMessage += EE_CommonFunction.EE_RightStringToSend(5, ' ', cbbUser.SelectedValue.ToString()); //交易員
                SendMessage += string.IsNullOrWhiteSpace(txtInvestmentAccount.Text.Trim()) ? "???????" : EE_CommonFunction.EE_LeftStringToSend(7, '0', txtInvestmentAccount.Text.Trim()); // 投資人帳號                 
                SendMessage += string.IsNullOrWhiteSpace(txtStarTime.Text.Trim()) ? "??????" : EE_CommonFunction.EE_LeftStringToSend(6, '0', txtStarTime.Text.Trim());// 開始查詢時間
                SendMessage += string.IsNullOrWhiteSpace(txtEndTime.Text.Trim()) ? "??????" : EE_CommonFunction.EE_LeftStringToSend(6, '0', txtEndTime.Text.Trim());// 結束查詢時間
                {
                
                    // timer2 starts before C10 is sent, and the UC11 reply stops it.
                    timer2.Start();
                    ((EE_Main)ParentForm).application.EE_SendFixMessage(Name, "Sent", "C10", SendMessage);
                }
            }
            catch (Exception ex)
            {
                EE_CommonFunction.EE_ErrorMessage(Name, ex);
            }
        }

        /// <summary>
        /// 列印
        /// </summary>
        private void Btn_Print_Click(object sender, EventArgs e)
        {
            try
            {
                // The report receives the current filter texts joined by commas in the order
                // broker, trader, trade code, account, start time and end time, together with
                // dtOrderH as it currently stands.
                string Parameter = "";
                Parameter += cbbBroker.Text + ",";
                Parameter += cbbUser.Text + ",";
                Parameter += cbbDealCodeNo.Text + ",";
                Parameter += txtInvestmentAccount.Text + ",";
                Parameter += txtStarTime.Text + ",";
                Parameter += txtEndTime.Text;

                EE_OrderH_Report frm = new EE_OrderH_Report(Parameter, dtOrderH);
                frm.WindowState = FormWindowState.Maximized;
                frm.Show();
            }
            catch (Exception ex)
            {
                EE_CommonFunction.EE_ErrorMessage(Name, ex);
            }
        }

        /// <summary>
        /// Runs for each cell as it is painted. It sets row shading, buy and sell styling, and
        /// number formatting.
        /// </summary>
        private void dataGridView1_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                //DataGridView 行交換顏色
                if (e.RowIndex % 2 == 0)
                {
                    // Even rows get a green background written into the row's own style, which
                    // stays on that row for later paints.
                    dataGridView1.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.FromArgb(192, 220, 192);
                }

                string CellValue = dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value as string;
                //針對委託類別，顯示買賣標示不同顏色
                if (dataGridView1.Columns[e.ColumnIndex].Name == "OrderKind")
                {
                    // Buy entries are right-aligned in red and sell entries left-aligned in green;
                    // other values keep the default style.
                    if (CellValue == "買")
                    {
                        e.CellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                        e.CellStyle.ForeColor = Color.Red;
                    }
                    else if (CellValue == "賣")
                    {
                        e.CellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                        e.CellStyle.ForeColor = Color.Green;
                    }
                }

                //委託股數
                if (dataGridView1.Columns[e.ColumnIndex].Name.Equals("Volume") && e.Value.ToString().Trim() != "")
                {
                    // Volume and Price are formatted at paint time with thousands separators and 0
                    // or 4 decimals. Empty values, such as those in the placeholder row, are
                    // skipped.
                    e.Value = EE_CommonFunction.EE_Thousands_Format(e.Value.ToString(), "N0");
                }

                //委託價格
                if (dataGridView1.Columns[e.ColumnIndex].Name.Equals("Price") && e.Value.ToString().Trim() != "")
                {
                    e.Value = EE_CommonFunction.EE_Thousands_Format(e.Value.ToString(), "N4");
                }

            }
            catch (Exception ex)
            {
                EE_CommonFunction.EE_ErrorMessage(Name, ex);
            }
        }

        private void txtStarTime_Enter(object sender, EventArgs e)
        {
            // Entering shows the format hint and resets the box to its normal style, clearing any
            // earlier error mark.
            lb_Info1.Text = "輸入格式為 HHMMSS 或 空白";
            EE_Order.EE_TextBoxCorrect(txtStarTime);
        }

        private void txtStarTime_Leave(object sender, EventArgs e)
        {
            // Clears the hint left by the Enter handler.
            lb_Info1.Text = string.Empty;
            int SAData;
            // Blank is valid; otherwise the text must be six digits and a real time according to
            // EE_IsTime. For example, 093000 passes, 0930 fails the length check, 126000 fails
            // EE_IsTime, and 09:30:00 fails TryParse and is marked as an error.
            if (Int32.TryParse(txtStarTime.Text, out SAData))
            {
                if (SAData >= 0 && txtStarTime.Text.Length == 6)
                {
                    if (!string.IsNullOrWhiteSpace(txtStarTime.Text.Trim()) && (!EE_IsTime(txtStarTime.Text.Trim())))
                    {
                        EE_Order.EE_TextBoxErrorStyle(txtStarTime);
                                              return;
                    }
                    EE_Order.EE_TextBoxCorrect(txtStarTime);                    
                }
                else
                {
                    EE_Order.EE_TextBoxErrorStyle(txtStarTime);                  
                }
            }
            else
            {
                if (string.IsNullOrEmpty(txtStarTime.Text))
                {
                    EE_Order.EE_TextBoxCorrect(txtStarTime);                  
                }
                else
                {
                    EE_Order.EE_TextBoxErrorStyle(txtStarTime);                
                }
            }
        }

        private void txtEndTime_Enter(object sender, EventArgs e)
        {
            lb_Info1.Text = "輸入格式為 HHMMSS 或 空白";
            EE_Order.EE_TextBoxCorrect(txtEndTime);
        }

        /// <summary>
        /// Applies the same rules as txtStarTime_Leave to the end time, inside a try block so
        /// errors go to EE_ErrorMessage.
        /// </summary>
        private void txtEndTime_Leave(object sender, EventArgs e)
        {
            try
            {
                lb_Info1.Text = string.Empty;
                int SAData;
                if (Int32.TryParse(txtEndTime.Text, out SAData))
                {
                    if (SAData >= 0 && txtEndTime.Text.Length == 6)
                    {
                        if (!string.IsNullOrWhiteSpace(txtEndTime.Text.Trim()) && (!EE_IsTime(txtEndTime.Text.Trim())))
                        {
                            EE_Order.EE_TextBoxErrorStyle(txtEndTime);
                            return;
                        }
                        EE_Order.EE_TextBoxCorrect(txtEndTime);                       
                    }
                    else
                    {
                        EE_Order.EE_TextBoxErrorStyle(txtEndTime);                    
                    }
                }
                else
                {
                    if (string.IsNullOrEmpty(txtEndTime.Text))
                    {
                        EE_Order.EE_TextBoxCorrect(txtEndTime);                   
                    }
                    else
                    {
                        EE_Order.EE_TextBoxErrorStyle(txtEndTime);                     
                    }
                }
            }
            catch (Exception ex)
            {
                EE_CommonFunction.EE_ErrorMessage(Name, ex);
            }
        }

        /// <summary>
        /// A DataGridView normally uses Tab to move between its cells. Here Tab on the grid jumps
        /// to the first enabled filter box (broker, then trader, then trade code), and returning
        /// true stops the normal Tab handling.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Tab)
            {
                if (dataGridView1.Focused)
                {
                    if (cbbBroker.Enabled)
                    {
                        cbbBroker.Focus();
                    }
                    else if (cbbUser.Enabled)
                    {
                        cbbUser.Focus();
                    }
                    else
                    {
                        cbbDealCodeNo.Focus();
                    }
                    return true;
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// 去除字串的空白
        /// </summary>
        private void EE_SpaceClear(DataTable dt, string Columns)
        {
            // Trims the named column in place for every row of the table.
            foreach (DataRow DataRow in dt.Rows)
            {
                DataRow[Columns] = DataRow[Columns].ToString().Trim();
            }
        }

        private void cbbBroker_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;

        }

        /// <summary>
        /// Marks every typed character as handled so that it does not reach the trader box.
        /// </summary>
        private void cbbUser_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;

        }

        private void txtInvestmentAccount_Leave(object sender, EventArgs e)
        {
            try
            {
                // A non-empty account is left-padded with zeros to seven characters; for example,
                // 123 becomes 0000123, and longer text is left as it is.
                if (!string.IsNullOrEmpty(txtInvestmentAccount.Text))
                {
                    txtInvestmentAccount.Text = txtInvestmentAccount.Text.PadLeft(7, '0');
                }
            }
            catch (Exception ex)
            {
                EE_CommonFunction.EE_ErrorMessage(Name, ex);
            }
        }

        /// <summary>
        /// Holds the last sort expression applied by a header click; it is empty until the first
        /// click.
        /// </summary>
        string Sort = string.Empty;   // 排序用

        private void dataGridView1_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // 按下列標題時呼叫排序  
                string ColName = dataGridView1.Columns[e.ColumnIndex].Name;
                // Each click reverses the direction of the previous click, whichever column it was
                // on: the first click sorts descending, the next ascending, and so on. For
                // example, clicking Time and then Price gives "Time DESC" and then "Price ASC".
                if (string.IsNullOrEmpty(Sort))
                {
                    Sort = ColName + " DESC ";
                }
                else
                {
                    if (Sort.IndexOf("DESC") > -1)
                    {
                        Sort = ColName + " ASC ";
                    }
                    else if (Sort.IndexOf("ASC") > -1)
                    {
                        Sort = ColName + " DESC ";
                    }
                }
                // Sorting the DefaultView reorders the bound grid rows without changing the row
                // order in dtOrderH itself.
                dtOrderH.DefaultView.Sort = Sort;

            }
            catch (Exception ex)
            {
                EE_CommonFunction.EE_ErrorMessage(Name, ex);
            }


        }

        private void cbbBroker_KeyDown(object sender, KeyEventArgs e)
        {
            // Marking key events as handled keeps typed keys from reaching cbbBroker, as
            // cbbBroker_KeyPress_1 does for characters.
            e.Handled = true;
        }

        private void cbbBroker_KeyPress_1(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void cbbUser_KeyDown(object sender, KeyEventArgs e)
        {
            e.Handled = true;
        }


        /// <summary>
        /// Seconds waited for the trader-list reply (timer1) and for the query reply (timer2); each
        /// is reset when its reply arrives or the wait times out.
        /// </summary>
        private long count = 0;
        private long count2 = 0;

        private void timer1_Tick(object sender, EventArgs e)
        {
            try
            {
                // Ticks once a second while the UC21 reply is pending, showing the elapsed seconds
                // and keeping both buttons disabled.
                count++;
                lb_Info1.Text = "查詢交易員名單中..." + count + "秒";
                /* 執行等待訊息時，按鈕不能用 */
                Btn_Search.Enabled = false;
                Btn_Print.Enabled = false;
                // At CountDownMax seconds the wait ends: the buttons return and a resend prompt is
                // shown. timer3 then polls form_YesorNo every 5 ms for the answer.
                if (count == EE_Data.EE_TmpFile.CountDownMax)
                {
                    timer1.Stop();
                    Btn_Search.Enabled = true;
                    Btn_Print.Enabled = true;
                    EE_CommonFunction.EE_MessageBoxShow(this, $"連線逾時[{count}秒] !，是否重送 ?", true, "W");
                    count = 0;
                    
                        timer3.Start();                        
                

                }
            }
            catch (Exception ex)
            {
                EE_CommonFunction.EE_ErrorMessage(Name, ex);
            }

        }

        private void timer2_Tick(object sender, EventArgs e)
        {
            try
            {
                // Ticks once a second while the UC11 reply is pending and shows the elapsed
                // seconds in the status bar.
                count2++;
                lb_Info1.Text = "查詢中..." + count2 + "秒";
                /* 執行等待訊息時，按鈕不能用 */
                Btn_Search.Enabled = false;
                Btn_Print.Enabled = false;
                // The broker and trade-code filters are locked too while the query is pending;
                // UC11 or the timeout below restores them.
                cbbBroker.Enabled = false;
                cbbDealCodeNo.Enabled = false;
                if (count2 == EE_Data.EE_TmpFile.CountDownMax)
                {
                    timer2.Stop();
                    Btn_Search.Enabled = true;
                    Btn_Print.Enabled = true;
                    cbbBroker.Enabled = EE_CanChooseBroker();
                    cbbDealCodeNo.Enabled = true;
                    EE_CommonFunction.EE_MessageBoxShow(this, $"連線逾時[{count2}秒] !，是否重送 ?", true, "W");
                    count2 = 0;

                   
                        // timer4 then waits for the answer, and a yes answer reruns the search
                        // through Btn_Search.PerformClick.
                        timer4.Start();
                    

                }
            }
            catch (Exception ex)
            {
                EE_CommonFunction.EE_ErrorMessage(Name, ex);
            }


        }

        private void EE_OrderH_SizeChanged(object sender, EventArgs e)
        {
        }

        private void EE_OrderH_Enter(object sender, EventArgs e)
        {
            try
            {
                // Saves this form's name through EE_SaveFormName each time the form is entered;
                // EE_OrderH_FormClosing removes it with EE_DeleteFormName.
                EE_CommonFunction.EE_SaveFormName(this.Name);
            }
            catch (Exception ex)
            {
                EE_CommonFunction.EE_ErrorMessage(Name, ex);
            }
        }

        private void timer3_Tick(object sender, EventArgs e)
        {
            try
            {
                // Polls the shared form_YesorNo table, looking only at its first row. Only a row
                // whose Form_ID equals this form's Name is taken: yes resends C20 and restarts
                // timer1, and no stops polling and shows a timeout message. A first row for
                // another form stays in place, and polling continues.
                if (EE_Data.EE_TmpFile.form_YesorNo.Rows.Count > 0)
                {
                    if (EE_Data.EE_TmpFile.form_YesorNo.Rows[0]["YES_NO"].Equals(true) && EE_Data.EE_TmpFile.form_YesorNo.Rows[0]["Form_ID"].ToString() == this.Name)
                    {
                        // The row is removed before acting, so the same answer is not handled
                        // twice on the next 5 ms tick.
                        EE_Data.EE_TmpFile.form_YesorNo.Rows.RemoveAt(0);
                        timer3.Stop();

                        ((EE_Main)ParentForm).application.EE_SendFixMessage(Name, "Sent", "C20", ProgramID);
                        timer1.Start();

                    }
                    else if (EE_Data.EE_TmpFile.form_YesorNo.Rows[0]["YES_NO"].Equals(false) && EE_Data.EE_TmpFile.form_YesorNo.Rows[0]["Form_ID"].ToString() == this.Name)
                    {
                        EE_Data.EE_TmpFile.form_YesorNo.Rows.RemoveAt(0);
                        timer3.Stop();
                       
                        

                        lb_Info1.Text = "查詢逾時，請重新查詢";
                    }
                }

            }
            catch (Exception ex)
            {
                EE_CommonFunction.EE_ErrorMessage(Name, ex);
            }
        }

        private void timer4_Tick(object sender, EventArgs e)
        {
            try
            {
                // Polls the same way as timer3_Tick, but a yes answer repeats the whole search,
                // building the request again from the current filter values.
                if (EE_Data.EE_TmpFile.form_YesorNo.Rows.Count > 0)
                {
                    if (EE_Data.EE_TmpFile.form_YesorNo.Rows[0]["YES_NO"].Equals(true) && EE_Data.EE_TmpFile.form_YesorNo.Rows[0]["Form_ID"].ToString() == this.Name)
                    {
                        EE_Data.EE_TmpFile.form_YesorNo.Rows.RemoveAt(0);
                        timer4.Stop();

                        Btn_Search.PerformClick();

                    }
                    else if (EE_Data.EE_TmpFile.form_YesorNo.Rows[0]["YES_NO"].Equals(false) && EE_Data.EE_TmpFile.form_YesorNo.Rows[0]["Form_ID"].ToString() == this.Name)
                    {
                        EE_Data.EE_TmpFile.form_YesorNo.Rows.RemoveAt(0);
                        timer4.Stop();
                        lb_Info1.Text = "查詢逾時，請重新查詢";
                    }
                }



            }
            catch (Exception ex)
            {
                EE_CommonFunction.EE_ErrorMessage(Name, ex);
            }



        }
        /// <summary>
        /// Places the filter controls from the stored base points for three font sizes. Sizes 9 and
        /// 10.5 restore the base layout exactly, and size 12 shifts and widens controls; for
        /// example, txtStarTime moves from x 462 to 484 and widens from 63 to 66. Any other size
        /// leaves the controls where they are.
        /// </summary>
        private void EE_OrderH_FontChanged(object sender, EventArgs e)
        {
            try
            {
                //細明體 9
                if (Font.Size == 9)
                {
                    label1.Location = new Point(label1_Location.X, label1_Location.Y);
                    label2.Location = new Point(label2_Location.X, label2_Location.Y);
                    cbbBroker.Location = new Point(cbbBroker_Location.X, cbbBroker_Location.Y);
                    cbbBroker.Size = new Size(cbbBroker_Size.Width, cbbBroker_Size.Height);
                    cbbUser.Location = new Point(cbbUser_Location.X, cbbUser_Location.Y);
                    cbbUser.Size = new Size(cbbBroker_Size.Width, cbbBroker_Size.Height);

                    label3.Location = new Point(label3_Location.X, label3_Location.Y);
                    label4.Location = new Point(label4_Location.X, label4_Location.Y);
                    cbbDealCodeNo.Location = new Point(cbbDealCodeNo_Location.X, cbbDealCodeNo_Location.Y);
                    cbbDealCodeNo.Size = new Size(cbbDealCodeNo_Size.Width, cbbDealCodeNo_Size.Height);
                    txtInvestmentAccount.Location = new Point(txtInvestmentAccount_Location.X, txtInvestmentAccount_Location.Y);
                    txtInvestmentAccount.Size = new Size(txtInvestmentAccount_Size.Width, txtInvestmentAccount_Size.Height);

                    lblStarTime.Location = new Point(lblStarTime_Location.X, lblStarTime_Location.Y);
                    lblEndTime.Location = new Point(lblEndTime_Location.X, lblEndTime_Location.Y);
                    txtStarTime.Location = new Point(txtStarTime_Location.X, txtStarTime_Location.Y);
                    txtStarTime.Size = new Size(txtStarTime_Size.Width, txtStarTime_Size.Height);
                    txtEndTime.Location = new Point(txtEndTime_Location.X, txtEndTime_Location.Y);
                    txtEndTime.Size = new Size(txtStarTime_Size.Width, txtStarTime_Size.Height);
                    Btn_Search.Location = new Point(Btn_Search_Location.X, Btn_Search_Location.Y);
                    Btn_Print.Location = new Point(Btn_Print_Location.X, Btn_Print_Location.Y);

                    label9.Location = new Point(label9_Location.X, label9_Location.Y);
                    label10.Location = new Point(label10_Location.X, label10_Location.Y);
                    label11.Location = new Point(label11_Location.X, label11_Location.Y);
                    label14.Location = new Point(label14_Location.X, label14_Location.Y);
                    label12.Location = new Point(label12_Location.X, label12_Location.Y);
                }
                //微軟正黑體 10.5
                if (Font.Size == 10.5f)
                {
                    label1.Location = new Point(label1_Location.X, label1_Location.Y);
                    label2.Location = new Point(label2_Location.X, label2_Location.Y);
                    cbbBroker.Location = new Point(cbbBroker_Location.X, cbbBroker_Location.Y);
                    cbbBroker.Size = new Size(cbbBroker_Size.Width, cbbBroker_Size.Height);
                    cbbUser.Location = new Point(cbbUser_Location.X, cbbUser_Location.Y);
                    cbbUser.Size = new Size(cbbBroker_Size.Width, cbbBroker_Size.Height);

                    label3.Location = new Point(label3_Location.X, label3_Location.Y);
                    label4.Location = new Point(label4_Location.X, label4_Location.Y);
                    cbbDealCodeNo.Location = new Point(cbbDealCodeNo_Location.X, cbbDealCodeNo_Location.Y);
                    cbbDealCodeNo.Size = new Size(cbbDealCodeNo_Size.Width, cbbDealCodeNo_Size.Height);
                    txtInvestmentAccount.Location = new Point(txtInvestmentAccount_Location.X, txtInvestmentAccount_Location.Y);
                    txtInvestmentAccount.Size = new Size(txtInvestmentAccount_Size.Width, txtInvestmentAccount_Size.Height);

                    lblStarTime.Location = new Point(lblStarTime_Location.X, lblStarTime_Location.Y);
                    lblEndTime.Location = new Point(lblEndTime_Location.X, lblEndTime_Location.Y);
                    txtStarTime.Location = new Point(txtStarTime_Location.X, txtStarTime_Location.Y);
                    txtStarTime.Size = new Size(txtStarTime_Size.Width, txtStarTime_Size.Height);
                    txtEndTime.Location = new Point(txtEndTime_Location.X, txtEndTime_Location.Y);
                    txtEndTime.Size = new Size(txtStarTime_Size.Width, txtStarTime_Size.Height);
                    Btn_Search.Location = new Point(Btn_Search_Location.X, Btn_Search_Location.Y);
                    Btn_Print.Location = new Point(Btn_Print_Location.X, Btn_Print_Location.Y);

                    label9.Location = new Point(label9_Location.X, label9_Location.Y);
                    label10.Location = new Point(label10_Location.X, label10_Location.Y);
                    label11.Location = new Point(label11_Location.X, label11_Location.Y);
                    label14.Location = new Point(label14_Location.X, label14_Location.Y);
                    label12.Location = new Point(label12_Location.X, label12_Location.Y);
                }

                //新細明體 12
                if (Font.Size == 12)
                {
                    // At size 12 the two left labels move 4 pixels left, while controls further
                    // right move right by larger amounts, from 1 pixel for the combo boxes up to
                    // 22 for the time boxes and right-hand labels.
                    label1.Location = new Point(label1_Location.X - 4, label1_Location.Y);
                    label2.Location = new Point(label2_Location.X - 4, label2_Location.Y);
                    cbbBroker.Location = new Point(cbbBroker_Location.X + 1, cbbBroker_Location.Y);
                    cbbBroker.Size = new Size(cbbBroker_Size.Width + 6, cbbBroker_Size.Height);
                    cbbUser.Location = new Point(cbbUser_Location.X + 1, cbbUser_Location.Y);
                    cbbUser.Size = new Size(cbbBroker_Size.Width + 6, cbbBroker_Size.Height);

                    label3.Location = new Point(label3_Location.X + 6, label3_Location.Y);
                    label4.Location = new Point(label4_Location.X + 4, label4_Location.Y);
                    cbbDealCodeNo.Location = new Point(cbbDealCodeNo_Location.X + 11, cbbDealCodeNo_Location.Y);
                    cbbDealCodeNo.Size = new Size(cbbDealCodeNo_Size.Width + 7, cbbDealCodeNo_Size.Height);
                    txtInvestmentAccount.Location = new Point(txtInvestmentAccount_Location.X + 11, txtInvestmentAccount_Location.Y);
                    txtInvestmentAccount.Size = new Size(txtInvestmentAccount_Size.Width + 7, txtInvestmentAccount_Size.Height);

                    lblStarTime.Location = new Point(lblStarTime_Location.X + 15, lblStarTime_Location.Y);
                    lblEndTime.Location = new Point(lblEndTime_Location.X + 15, lblEndTime_Location.Y);

                    txtStarTime.Location = new Point(txtStarTime_Location.X + 22, txtStarTime_Location.Y);
                    txtStarTime.Size = new Size(txtStarTime_Size.Width + 3, txtStarTime_Size.Height);
                    txtEndTime.Location = new Point(txtEndTime_Location.X + 22, txtEndTime_Location.Y);
                    txtEndTime.Size = new Size(txtStarTime_Size.Width + 3, txtStarTime_Size.Height);

                    Btn_Search.Location = new Point(Btn_Search_Location.X + 20, Btn_Search_Location.Y);
                    Btn_Print.Location = new Point(Btn_Print_Location.X + 20, Btn_Print_Location.Y);

                    label9.Location = new Point(label9_Location.X + 20, label9_Location.Y);
                    label10.Location = new Point(label10_Location.X + 20, label10_Location.Y);
                    label11.Location = new Point(label11_Location.X + 22, label11_Location.Y);
                    label14.Location = new Point(label14_Location.X + 22, label14_Location.Y);
                    label12.Location = new Point(label12_Location.X + 22, label12_Location.Y);
                }
            }
            catch (Exception ex)
            {
                EE_CommonFunction.EE_ErrorMessage(Name, ex);
            }
        }
        private void EE_OrderH_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Removes the form name that EE_OrderH_Enter saved.
                EE_CommonFunction.EE_DeleteFormName(this.Name);
            }
            catch (Exception ex)
            {
                EE_CommonFunction.EE_ErrorMessage(this.Name, ex);
            }
        }
    }
}
