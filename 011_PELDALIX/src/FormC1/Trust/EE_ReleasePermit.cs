/*
 * Requests the release-permit file from the host, shows its parsed records in three grids, and
 * sends new release quotes or deletes of existing ones. Load and the search button send a C70
 * message, whose body is FormID. The UC71 reply carries a file path that EE_getFixData downloads
 * and EE_SetData parses into the shared DataTables behind the grids. Quotes and deletes go out as
 * P91 messages. Their UP92 reply starts timer3, which sends another C70 to reload. Four WinForms
 * timers count seconds while a reply is awaited, and the buyPrice/sellPrice fields tell the reply
 * and resend code whether the last P91 was a delete.
 */
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using PELDALIX.App_Code;
using PELDALIX.iface;
using System;
using PELDALIX.EE_Data;
using PELDALIX.FormC1.MarketMaking;


namespace PELDALIX.FormC1.Trust
{
    public partial class EE_ReleasePermit : Form, EE_ifaceForm
    {
        #region EE_Variable
        /// <summary>
        /// The whole body of every C70 message and the first '|' field of every P91 message, normal
        /// or delete.
        /// </summary>
        const string FormID = "00033001"; 
        /// <summary>
        /// Created in Load. EE_SetData replaces it with a copy holding the rows in reverse file
        /// order, so the file's last line comes first.
        /// </summary>
        private DataTable DT_Release;
        /// <summary>
        /// One row per stock ID: the first row that DT_Release.Select returns for that stock after
        /// the reversal. It is the data source of dataGridView1.
        /// </summary>
        private DataTable DT_ReleaseDistinct = new EE_Data.EE_DT().DTRelease();
        /// <summary>
        /// Holds every DT_Release row for the stock entered in dataGridView1, refilled on each
        /// CellEnter and after each download. It is the data source of dataGridView2.
        /// </summary>
        private DataTable DT_ReleaseList = new EE_Data.EE_DT().DTRelease();
        /// <summary>
        /// One row per stock, kept only while that stock's newest record is an add or modify. It is
        /// the data source of dataGridView3, where the delete checkbox sends a delete P91.
        /// </summary>
        private DataTable DT_ReleaseNotNull = new EE_Data.EE_DT().DTRelease();
        /// <summary>
        /// Options for txtMemo. Its Value column holds the one-character quote tag that EE_P91
        /// sends.
        /// </summary>
        private DataTable DT_Memo = new EE_Data.EE_DT().DTList();
        /// <summary>
        /// EE_SetData reads its "Value" column into a local list.
        /// </summary>
        private DataTable DT_F008 = EE_Data.EE_TmpFile.F008;
        /// <summary>
        /// Stock list for the broker. It is the source of txtStock, the lookup for the grid caption
        /// text, and the existence check before a P91 is sent.
        /// </summary>
        private DataTable DT_008;
        private DataTable UsersInfo = PELDALIX.EE_Data.EE_TmpFile.UsersInfo;
        private DataTable DTDistinct = new DataTable();
        private int OrThisFormHight;
        Point[] Orpoint = new Point[2];
        /// <summary>
        /// Refilled from EE_GetUsersdat each time a UC71 succeeds.
        /// </summary>
        private DataTable dtUserData = new DataTable();

        /// <summary>
        /// Value of tag 80024 from the latest reply. Both time labels' TextChanged handlers format
        /// it as hh:mm:ss, so it must hold at least six characters.
        /// </summary>
        private string time1 = string.Empty;
        /// <summary>
        /// Taken from the first row of EE_TmpFile.UsersInfo and used to load DT_008.
        /// </summary>
        private string BrokerID = string.Empty;
        /// <summary>
        /// Normalised price strings that EE_P91 pads into the message. The decimals of the same
        /// names in btn_ruleSearch_Click are locals and do not touch these fields.
        /// </summary>
        private string Buy_Price = string.Empty;
        private string Sell_Price = string.Empty;
        /// <summary>
        /// Stock of the last P91 sent. EE_P91 sets it to the first four characters of txtStock; a
        /// delete click sets it to the trimmed grid cell. The UP92 handler uses it to find the row
        /// to drop.
        /// </summary>
        private string StockID = string.Empty;
        /// <summary>
        /// When both this and sellPrice equal "0.0000", the last P91 was a delete. The UP92 handler
        /// and the timer4 resend branch on that.
        /// </summary>
        private string buyPrice = string.Empty;
        private string sellPrice = string.Empty;
        /// <summary>
        /// Text of the chosen quote-tag option, recorded by EE_P91.
        /// </summary>
        private string quoteTag = string.Empty;
        /// <summary>
        /// Geometry from the previous Resize call. EE_ReleasePermit_Resize compares against it to
        /// tell whether the top or the bottom edge moved.
        /// </summary>
        private int oldWidth;
        private int oldHeight;
        private int oldTop;
        private int oldLeft;
        /// <summary>
        /// Shared by all three column-header click handlers. Clicks on different grids continue the
        /// same ASC/DESC alternation.
        /// </summary>
        private string Sort = string.Empty;
        /// <summary>
        /// Seconds counted by timer1 (C70 wait), timer2 and timer3 in turn; each handler resets its
        /// own counter to 0.
        /// </summary>
        private long count;
        private long count2;
        private long count3;

        // 滑箱工具功能
        private bool resize;
        /// <summary>
        /// Height of panel4 with the remark row shown, recorded in EE_initData before
        /// EE_TagMove(false) first shrinks the panel.
        /// </summary>
        private int panal4_height;

        #endregion
        #region EE_Common
        public EE_ReleasePermit()
        {
            InitializeComponent();
        }
        /// <summary>
        /// The order matters. EE_initData binds the tables to the grids. DT_Release must exist
        /// before the first UC71 reaches EE_SetData, which clears it. EE_SortMode runs last because
        /// it only sees columns that already exist.
        /// </summary>
        private void EE_ReleasePermit_Load(object sender, EventArgs e)
        {
            try
            {
                EE_initData();
                EE_initControl();
                DT_Release = new EE_Data.EE_DT().DTRelease();
                // Wired here rather than in the designer. Each time a cell gains focus,
                // DT_ReleaseList is refilled for that row's stock.
                dataGridView1.CellEnter += new DataGridViewCellEventHandler(dataGridView1_CellEnter);
                ((EE_Main)ParentForm).application.EE_SendFixMessage(this.Name, "Sent", "C70", EE_C70());
                // Baseline geometry for the first EE_ReleasePermit_Resize comparison.
                oldWidth = this.Width;
                oldHeight = this.Height;
                oldTop = this.Top;
                oldHeight = this.Height;
                oldLeft = this.Left;
                // Turns off the grids' own sorting. Header clicks set DataView.Sort on the bound
                // tables instead.
                EE_SortMode();
            	// With shortcuts off, the context menu and Ctrl key shortcuts such as paste are
            	// disabled, so text normally arrives through KeyPress and the price filters
            	// attached in EE_initData.
            	txtBuyPrice.ShortcutsEnabled = false;
                txtSellPrice.ShortcutsEnabled = false;
            }
            catch (Exception ex)
            {
                EE_CommonFunction.EE_ErrorMessage(this.Name, ex);
            }
        }
        /// <summary>
        /// Applies the shared base grid settings to all three grids.
        /// </summary>
        private void EE_initControl()
        {
            EE_CommonFunction.EE_SetDataGridViewBase(dataGridView1);
            EE_CommonFunction.EE_SetDataGridViewBase(dataGridView2);
            EE_CommonFunction.EE_SetDataGridViewBase(dataGridView3);
        }
        /// <summary>
        /// Runs once from Load. It binds the grids and fills both combo boxes, and it attaches the
        /// price key filter for the stock first shown in txtStock.
        /// </summary>
        private void EE_initData()
        {
            // Binds DT_ReleaseDistinct, DT_ReleaseList and DT_ReleaseNotNull, still empty, so that
            // the grids' columns exist before EE_SortMode runs.
            EE_DGV_ClumnsName();
            OrThisFormHight = this.Size.Height;
            Orpoint[0] = new Point(28, 82);
            Orpoint[1] = panel4.Location;
            // Binding txtStock selects its first item, so txtStock.Text below holds that item's
            // display text.
            EE_SetDGVComboBox();
            string stockkind = txtStock.Text;
            string kindID = EE_CommonFunction.EE_GetStockKind(stockkind.ToUpper());
            // Stock kind "03" gets a six-character limit and the EE_PriceGold_KeyPress filter. Any
            // other kind gets seven characters and EE_Price_KeyPress.
            if (kindID == "03")
            {
                txtBuyPrice.MaxLength = 6;
                // txtStock_SelectedIndexChanged later removes both filters before adding one, so
                // only one filter stays attached per box.
                txtBuyPrice.KeyPress += EE_CommonFunction.EE_PriceGold_KeyPress;
                txtSellPrice.MaxLength = 6;
                txtSellPrice.KeyPress += EE_CommonFunction.EE_PriceGold_KeyPress;
            }
            else
            {
                txtBuyPrice.MaxLength = 7;
                txtBuyPrice.KeyPress += EE_CommonFunction.EE_Price_KeyPress;
                txtSellPrice.MaxLength = 7;
                txtSellPrice.KeyPress += EE_CommonFunction.EE_Price_KeyPress;
            }
            // EE_SetMemo must run before the height is read, and the height must be read before
            // EE_TagMove(false), or panal4_height would record the panel already shrunk by the
            // remark box.
            EE_SetMemo();
            panal4_height = panel4.Height;
            EE_TagMove(false);
        }
        /// <summary>
        /// Requires UsersInfo to have at least one row. The combo shows stockIdName, yet other code
        /// takes the first four or six characters of txtStock.Text as the stock ID.
        /// </summary>
        private void EE_SetDGVComboBox()
        {
            BrokerID = EE_TmpFile.UsersInfo.Rows[0]["BrokerID"].ToString();
            DT_008 = EE_CommonFunction.EE_GetDT008(BrokerID, true, false);
            txtStock.DataSource = DT_008;
            txtStock.DisplayMember = "stockIdName";
            txtStock.ValueMember = "stockID";
        }
        /// <summary>
        /// Parses the downloaded fixed-width file. Each line needs at least 174 bytes: offset 0
        /// userNo(5), 5 brokerID(4), 9 userName(10), 19 dateTime(6), 25 stockID(6), 31 category(1),
        /// 32 lastBuyPrice(10), 42 buyPrice(10), 52 lastSellPrice(10), 62 sellPrice(10), 72 quote
        /// tag(1), 73 otherRemark(100) and 173 data type(1). A shorter line makes GetString throw.
        /// The catch then logs, and the tables keep whatever was added before that line.
        /// </summary>
        private void EE_SetData(string filePath)
        {
            try
            {
                // Reads the file named by tag 80008 from the "DownLoad" folder, one string per
                // record.
                IEnumerable<string> fileStr = EE_CommonFunction.EE_GetFileTOString("DownLoad", filePath);

                // All four tables are cleared, so each download replaces their contents. The
                // detail grid stays empty until a row is entered again.
                DT_Release.Clear();                 //資料暫存
                DT_ReleaseDistinct.Clear();         //最後交易員報價
                DT_ReleaseList.Clear();             //放行單明細
                DT_ReleaseNotNull.Clear();          //所有股票中最後價格不為零的資料
                string onStockKind = "";
                string dataTag = "";

                List<string> stockKind = new List<string>();
                foreach (DataRow b in DT_F008.Rows)
                {
                    stockKind.Add(b["Value"].ToString());
                }
                stockKind.ToArray();
                foreach (var line in fileStr)
                {
                    // Two rows are built per line. dr always goes to DT_Release; drNotNull is
                    // added only when it becomes its stock's first entry in DT_ReleaseNotNull.
                    DataRow dr = DT_Release.NewRow();
                    DataRow drNotNull = DT_ReleaseNotNull.NewRow();
                    // Offsets count bytes in Encoding.Default, not characters. A double-byte
                    // character in userName uses two of its ten bytes.
                    byte[] txt_Namebyte = Encoding.Default.GetBytes(line);
                    dr["userNo"] = Encoding.Default.GetString(txt_Namebyte, 0, 5);
                    dr["brokerID"] = Encoding.Default.GetString(txt_Namebyte, 5, 4);
                    dr["userName"] = Encoding.Default.GetString(txt_Namebyte, 9, 10);
                    dr["dateTime"] = Encoding.Default.GetString(txt_Namebyte, 19, 6);
                    dr["stockID"] = Encoding.Default.GetString(txt_Namebyte, 25, 6);
                    dr["category"] = Encoding.Default.GetString(txt_Namebyte, 31, 1);
                    dr["lastBuyPrice"] = Encoding.Default.GetString(txt_Namebyte, 32, 10);
                    dr["buyPrice"] = Encoding.Default.GetString(txt_Namebyte, 42, 10);
                    // A price of all zeros becomes "0".
                    if (dr["buyPrice"].ToString() == "00000.0000")
                    {
                        dr["buyPrice"] = "0";
                    }
                    else
                    {
                        // Any other price loses every leading '0' and surrounding spaces:
                        // "00012.5000" becomes "12.5000", and "00000.5000" becomes ".5000".
                        dr["buyPrice"] = Encoding.Default.GetString(txt_Namebyte, 42, 10).TrimStart(new char[] { '0' }).Trim();
                    }
                    dr["lastSellPrice"] = Encoding.Default.GetString(txt_Namebyte, 52, 10);
                    dr["sellPrice"] = Encoding.Default.GetString(txt_Namebyte, 62, 10);
                    if (dr["sellPrice"].ToString() == "00000.0000")
                    {
                        dr["sellPrice"] = "0";
                    }
                    else
                    {
                        dr["sellPrice"] = Encoding.Default.GetString(txt_Namebyte, 62, 10).TrimStart(new char[] { '0' }).Trim();
                    }
                    // The remark starts at 73 because byte 72 holds the quote tag that the switch
                    // below reads.
                    dr["otherRemark"] = Encoding.Default.GetString(txt_Namebyte, 73, 100);
                    drNotNull["userNo"] = Encoding.Default.GetString(txt_Namebyte, 0, 5);
                    drNotNull["brokerID"] = Encoding.Default.GetString(txt_Namebyte, 5, 4);
                    drNotNull["userName"] = Encoding.Default.GetString(txt_Namebyte, 9, 10);
                    drNotNull["dateTime"] = Encoding.Default.GetString(txt_Namebyte, 19, 6);
                    drNotNull["stockID"] = Encoding.Default.GetString(txt_Namebyte, 25, 6);
                    drNotNull["category"] = Encoding.Default.GetString(txt_Namebyte, 31, 1);
                    drNotNull["lastBuyPrice"] = Encoding.Default.GetString(txt_Namebyte, 32, 10);
                    drNotNull["buyPrice"] = Encoding.Default.GetString(txt_Namebyte, 42, 10);
                    if (drNotNull["buyPrice"].ToString() == "00000.0000")
                    {
                        drNotNull["buyPrice"] = "0";
                    }
                    else
                    {
                        drNotNull["buyPrice"] = Encoding.Default.GetString(txt_Namebyte, 42, 10).TrimStart(new char[] { '0' }).Trim();
                    }
                    drNotNull["lastSellPrice"] = Encoding.Default.GetString(txt_Namebyte, 52, 10);
                    drNotNull["sellPrice"] = Encoding.Default.GetString(txt_Namebyte, 62, 10);
                    if (drNotNull["sellPrice"].ToString() == "00000.0000")
                    {
                        drNotNull["sellPrice"] = "0";
                    }
                    else
                    {
                        drNotNull["sellPrice"] = Encoding.Default.GetString(txt_Namebyte, 62, 10).TrimStart(new char[] { '0' }).Trim();
                    }
                    drNotNull["otherRemark"] = Encoding.Default.GetString(txt_Namebyte, 73, 100);

                    // Byte 72 selects the quote-tag label. It is compared after Trim, so a blank
                    // byte falls to the default two-sided label. This matches the " " Value that
                    // EE_SetMemo offers.
                    switch (Encoding.Default.GetString(txt_Namebyte, 72, 1).Trim())
                    {
                        case "1":
                            onStockKind = "無庫存（僅可報買進）";
                            break;
                        case "B":
                            onStockKind = "只放行買進";
                            break;
                        case "S":
                            onStockKind = "只放行賣出";
                            break;
                        case "Z":
                            onStockKind = "其它（限單邊放行）";
                            break;
                        default:
                            onStockKind = "買賣雙邊放行";
                            break;
                    }
                    dr["quoteTag"] = onStockKind;       //報價註記
                    drNotNull["quoteTag"] = onStockKind;       //報價註記

                    // Byte 173 is the change type: 'a' add, 'u' modify, 'M' and 'm' two delete
                    // kinds, 'd' user delete. Any other byte leaves an empty label, which the code
                    // below treats like a delete.
                    switch (Encoding.Default.GetString(txt_Namebyte, 173, 1).Trim())
                    {
                        case "a":
                            dataTag = "新增";
                            break;
                        case "u":
                            dataTag = "修改";
                            break;
                        case "M":
                            dataTag = "放行成功刪除";
                            break;
                        case "m":
                            dataTag = "放行失效刪除";
                            break;
                        case "d":
                            dataTag = "使用者自行刪除";
                            break;
                        default:
                            dataTag = "";
                            break;
                    }
                    dr["dataType"] = dataTag;
                    drNotNull["dataType"] = dataTag;

                    //====記錄所有股票中最後價格不為零的資料====//
                    DataRow dr2 = DT_ReleaseNotNull.AsEnumerable().FirstOrDefault(x => (x["stockID"] as string) == Encoding.Default.GetString(txt_Namebyte, 25, 6));

                    // The lookup compares the raw six-byte stockID. When no row exists yet, only
                    // an add record creates one, so a stock whose first record is a modify or
                    // delete gets no row.
                    if (dr2 == null)
                    {
                        if (drNotNull["dataType"].ToString() == "新增")
                            DT_ReleaseNotNull.Rows.Add(drNotNull);
                    }
                    else
                    {
                        // Both times are six-digit hhmmss strings of equal width, so a string
                        // comparison orders them by time, e.g. "093015" sorts after "091200".
                        int time_compare = string.Compare(Encoding.Default.GetString(txt_Namebyte, 19, 6), dr2["dateTime"].ToString());
                        // For a newer record, an add or modify copies time, type, prices and tag
                        // onto the kept row. Any other type removes the stock's row. Older records
                        // are ignored.
                        if (time_compare == 1)
                        {
                            if (drNotNull["dataType"].ToString() == "新增")
                            {
                                dr2["dateTime"] = drNotNull["dateTime"];
                                dr2["dataType"] = drNotNull["dataType"];
                                dr2["buyPrice"] = drNotNull["buyPrice"];
                                dr2["sellPrice"] = drNotNull["sellPrice"];
                                dr2["quoteTag"] = drNotNull["quoteTag"];
                            }
                            else if (drNotNull["dataType"].ToString() == "修改")
                            {
                                dr2["dateTime"] = drNotNull["dateTime"];
                                dr2["dataType"] = drNotNull["dataType"];
                                dr2["buyPrice"] = drNotNull["buyPrice"];
                                dr2["sellPrice"] = drNotNull["sellPrice"];
                                dr2["quoteTag"] = drNotNull["quoteTag"];
                            }
                            else
                                DT_ReleaseNotNull.Rows.Remove(dr2);
                        }
                        else if (Encoding.Default.GetString(txt_Namebyte, 19, 6) == dr2["dateTime"].ToString())
                        {
                            // A record with the same time as the kept row is applied exactly as a
                            // newer one.
                            if (drNotNull["dataType"].ToString() == "新增")
                            {
                                dr2["dateTime"] = drNotNull["dateTime"];
                                dr2["dataType"] = drNotNull["dataType"];
                                dr2["buyPrice"] = drNotNull["buyPrice"];
                                dr2["sellPrice"] = drNotNull["sellPrice"];
                                dr2["quoteTag"] = drNotNull["quoteTag"];
                            }
                            else if (drNotNull["dataType"].ToString() == "修改")
                            {
                                dr2["dateTime"] = drNotNull["dateTime"];
                                dr2["dataType"] = drNotNull["dataType"];
                                dr2["buyPrice"] = drNotNull["buyPrice"];
                                dr2["sellPrice"] = drNotNull["sellPrice"];
                                dr2["quoteTag"] = drNotNull["quoteTag"];
                            }
                            else
                                DT_ReleaseNotNull.Rows.Remove(dr2);
                        }
                    }

                    // DT_Release keeps every line, whatever its type.
                    DT_Release.Rows.Add(dr);
                }

                // Clone copies only the columns. The loop then imports rows from last to first:
                // file lines L1, L2, L3 end up as L3, L2, L1.
                DataTable dataDT = DT_Release.Clone();//產生相同的資料表結構

                for (int ix = DT_Release.Rows.Count - 1; ix >= 0; ix--)
                {
                    dataDT.ImportRow(DT_Release.Rows[ix]);  //複製DataRow
                }
                DT_Release.Clear();  //清除Table裡的Row
                DT_Release = dataDT.Copy(); //複製Table裡的Row
                //===============================================以下是要讀最後交易狀況===================================
                DT_Release.DefaultView.Sort = "stockID ASC";

                // The view is sorted by stockID, so ToTable(true, ...) yields the distinct stock
                // IDs in ascending order.
                DTDistinct = DT_Release.DefaultView.ToTable(true, "stockID");

                foreach (DataRow dr in DTDistinct.Rows)
                {
                    // Takes the first row Select returns for each stock ID. DT_Release was
                    // reversed above, so later file lines come earlier in that table.
                    DataRow dr1 = DT_Release.Select("stockID='" + dr["stockID"].ToString() + "' ")[0];
                    DT_ReleaseDistinct.ImportRow(dr1);
                }
                //=======================================================

                EE_DGV_ClumnsName();
            }
            catch (Exception ex)
            {
                // The error is only logged with the assembly path. No message box is shown.
                string location = this.GetType().Assembly.Location;
                EE_CommonFunction.EE_WriteLog("錯誤：" + ex.Message + " 發生在" + location);
            }
        }
        /// <summary>
        /// The table is bound before rows are added. The Values are the tag codes that EE_SetData
        /// reads from byte 72. Putting " " first makes index 0, which txtStock_SelectedIndexChanged
        /// restores, the two-sided option.
        /// </summary>
        private void EE_SetMemo()
        {
            DT_Memo.Clear();
            txtMemo.DataSource = DT_Memo;
            txtMemo.DisplayMember = "Name";
            txtMemo.ValueMember = "Value";
            DataRow dr;

            dr = DT_Memo.NewRow();
            dr["Value"] = " ";
            dr["Name"] = "買賣雙邊放行";

            DT_Memo.Rows.Add(dr);

            dr = DT_Memo.NewRow();
            dr["Value"] = "1";
            dr["Name"] = "表無庫存（僅可報買進）";
            DT_Memo.Rows.Add(dr);

            dr = DT_Memo.NewRow();
            dr["Value"] = "B";
            dr["Name"] = "只放行報價買進";
            DT_Memo.Rows.Add(dr);

            dr = DT_Memo.NewRow();
            dr["Value"] = "S";
            dr["Name"] = "只放行報價賣出";
            DT_Memo.Rows.Add(dr);

            dr = DT_Memo.NewRow();
            dr["Value"] = "Z";
            dr["Name"] = "其它（限單邊放行）";
            DT_Memo.Rows.Add(dr);
        }
        #endregion
        #region EE_Event
        #region EE_C71接收
        /// <summary>
        /// The host may call this off the UI thread. BeginInvoke queues the same call on the UI
        /// thread and the current call returns, so every branch below runs on the UI thread.
        /// </summary>
        public void EE_getFixData(string MsgType, string SMsg)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.BeginInvoke(new Action<string, string>(EE_getFixData), new object[] { MsgType, SMsg });
                    return;
                }
                string errorMessage = "";
                string filePath = "";
                string result = "";
                // Takes four characters starting six after tag "80004", skipping the five tag
                // characters and the one after them: "...80004=0000|..." gives "0000". If the tag
                // is absent, IndexOf returns -1 and the characters at offsets 5 to 8 are used.
                string returnCode = SMsg.Substring(SMsg.IndexOf("80004") + 6, 4);
                // Set before branching, so the time-label handlers format this reply's time.
                time1 = EE_CommonFunction.EE_TagValue(SMsg, "80024");
                // UC71 answers a C70 file request; UP92 answers a P91 quote or delete.
                if (MsgType == "UC71")
                {
                    if (returnCode == "0000")
                    {
                        // Stopping timer1 ends the wait countdown started by EE_C70, and resetting
                        // count starts the next wait at one second.
                        timer1.Stop();
                        count = 0;
                        // Lets pending UI messages run before the download call, which blocks
                        // until it returns.
                        Application.DoEvents();
                        EE_btnLock(true);
                        dtUserData = EE_CommonFunction.EE_GetUsersdat();
                        filePath = EE_CommonFunction.EE_TagValue(SMsg, "80008").ToUpper();
                        EE_CommonFunction.EE_TagValue(SMsg, "80024");
                        // Success is signalled by the download call returning this form's Name.
                        // Any other result takes the error branch.
                        result = ((EE_Main)ParentForm).application.EE_FileDownload(this.Name, "sent", "FILE", filePath);
                        if (result != this.Name)
                        {
                            EE_CommonFunction.EE_WriteLog("C71檔案下載錯誤!");
                            EE_CommonFunction.EE_MessageBoxShow("檔案下載錯誤!", false, "E");
                            lblShowTime1.Text = "";
                        }
                        else
                        {
                            // Assigning the labels raises their TextChanged handlers, which
                            // overwrite the text with time1 as hh:mm:ss.
                            lblShowTime1.Text = time1.ToString();
                            lblShowTime2.Text = time1.ToString();
                            btn_Msg.Text = "檔案下載完成";
                            btn_Msg2.Text = "檔案下載完成";
                            EE_SetData(filePath);
                            // Refreshes the detail grid from the first grid row, not the current
                            // one. It runs only when a row is selected and the second column of
                            // row 0 is not blank.
                            if ((dataGridView1.SelectedRows.Count > 0) && (!string.IsNullOrEmpty(dataGridView1.Rows[0].Cells[1].Value.ToString().Trim())))
                            {
                                DT_ReleaseList.Clear();
                                string stockID = dataGridView1.Rows[0].Cells["stockID"].Value.ToString().Trim();
                                DataRow[] dr = DT_Release.Select("stockID='" + stockID + "'");
                                foreach (var d in dr)
                                {
                                    DT_ReleaseList.ImportRow(d);
                                }
                                DataRow[] dr2 = DT_008.Select("stockID = '" + stockID + "'");
                                if (dr2.Length > 0)
                                {
                                    label14.Text = "放行單明細：[" +
                                                    dr2[0]["stockID"].ToString() +
                                                    "-" +
                                                    dr2[0]["stockCname"].ToString().Trim() +
                                                    "]";
                                }

                            }
                        }
                    }
                    else if (returnCode == "0001")
                    {
                        // Return code 0001 keeps the times shown and warns. Any other code below
                        // clears the times and shows an error.
                        timer1.Stop();
                        count = 0;
                        EE_btnLock(true);
                        lblShowTime1.Text = time1.ToString();
                        lblShowTime2.Text = time1.ToString();
                        btn_Msg.Text = EE_CommonFunction.EE_GetErrorString(MsgType, returnCode);
                        btn_Msg2.Text = EE_CommonFunction.EE_GetErrorString(MsgType, returnCode);
                        errorMessage = EE_CommonFunction.EE_GetErrorString(MsgType, returnCode);
                        int errorLength = Encoding.Default.GetByteCount(errorMessage);
                        // The message box appears only when the error text is under 54 bytes in
                        // Encoding.Default. Longer texts show only on the two message buttons.
                        if (errorLength < 54)
                        {
                            EE_CommonFunction.EE_MessageBoxShow(errorMessage, false, "W");
                        }
                    }
                    else
                    {
                        timer1.Stop();
                        count = 0;
                        lblShowTime1.Text = "";
                        lblShowTime2.Text = "";
                        EE_btnLock(true);
                        btn_Msg.Text = EE_CommonFunction.EE_GetErrorString(MsgType, returnCode);
                        btn_Msg2.Text = EE_CommonFunction.EE_GetErrorString(MsgType, returnCode);
                        errorMessage = EE_CommonFunction.EE_GetErrorString(MsgType, returnCode);
                        int errorLength = Encoding.Default.GetByteCount(errorMessage);
                        if (errorLength < 54)
                        {
                            EE_CommonFunction.EE_MessageBoxShow(errorMessage, false, "E");
                        }
                    }
                }
                //P91做完後回UP92
                else if (MsgType == "UP92")
                {
                    // Stops the P91 wait countdown whatever the return code.
                    timer2.Stop();
                    count2 = 0;
                    EE_btnLock(true);
                    // Success with both recorded prices "0.0000" means a delete. That case drops
                    // the stock's row locally first; any other success only reports.
                    if (returnCode == "0000")
                    {
                        //判斷刪除成功或是放行成功
                        if ((buyPrice == "0.0000") && (sellPrice == "0.0000"))
                        {
                            //放行刪除成功後,清空畫面的放行資訊
                            DataRow dr1 = DT_ReleaseNotNull.AsEnumerable().FirstOrDefault(x => (x["stockID"] as string).Trim() == StockID);

                            // When the row is missing, only a message is shown and no reload is
                            // started.
                            if (dr1 != null)
                            {
                                dr1["buyPrice"] = "0.0000";
                                dr1["sellPrice"] = "0.0000";

                                DT_ReleaseNotNull.Rows.Remove(dr1);
                                EE_CommonFunction.EE_MessageBoxShow("刪除成功!", false, "O");
                                lblShowTime2.Text = time1.ToString();

                                // timer3 sends a C70 after its second one-second tick. Inputs stay
                                // locked until then, because timer3 unlocks them.
                                timer3.Start();
                                btn_Msg.Text = "檔案下載中";
                                btn_Msg2.Text = "檔案下載中";
                                EE_btnLock(false);
                            }
                            else
                            {
                                btn_Msg.Text = "無此筆資料";
                                btn_Msg2.Text = "無此筆資料";
                                lblShowTime2.Text = "";
                            }
                        }
                        else
                        {
                            // A successful quote reloads through the same timer3 path.
                            EE_CommonFunction.EE_MessageBoxShow("放行成功!", false, "O");
                            timer3.Start();
                            btn_Msg.Text = "檔案下載中";
                            btn_Msg2.Text = "檔案下載中";
                            EE_btnLock(false);
                        }
                    }
                    else
                    {
                        // On failure the error is logged, shown if short, and a C70 is sent to
                        // refresh the grids, which also starts timer1.
                        errorMessage = EE_CommonFunction.EE_GetErrorString(MsgType, returnCode);
                        EE_CommonFunction.EE_WriteLog(MsgType + " 錯誤：" +
                                       errorMessage);
                        int errorLength = Encoding.Default.GetByteCount(errorMessage);
                        if (errorLength < 54)
                        {
                            EE_CommonFunction.EE_MessageBoxShow(errorMessage, false, "E");
                        }
                        //錯誤訊息後發C70更新檔案內容
                        ((EE_Main)ParentForm).application.EE_SendFixMessage(this.Name, "Sent", "C70", EE_C70());
                    }
                }
            }
            catch (Exception ex)
            {
                EE_CommonFunction.EE_ErrorMessage(this.Name, ex);
            }
        }
        #endregion
        #region EE_P91發送
        //放行牌告查詢
        private void btn_ruleSearch_Click(object sender, EventArgs e)
        {
            // Each check returns before sending, so a P91 goes out only after every check passes.
            // EE_P91 then normalises the boxes and starts timer2.
            try
            {
                btn_Msg.Text = "";
                btn_Msg2.Text = "";
                // Pads with spaces and cuts to six characters: "12" becomes "12" plus four spaces,
                // and longer text keeps its first six characters.
                string stockID = txtStock.Text.PadRight(6, ' ').Substring(0, 6);
                string stockKind = EE_CommonFunction.EE_GetStockKind(stockID);
                decimal Buy_Price = EE_CommonFunction.EE_ConvertDecimal(txtBuyPrice.Text);
                decimal Sell_Price = EE_CommonFunction.EE_ConvertDecimal(txtSellPrice.Text);
                DataRow[] dr2 = DT_008.Select("stockID = '" + stockID + "'");

                // A quote must offer at least one side. Both prices parsing to zero is refused.
                if (Buy_Price == 0.0M && Sell_Price == 0.0M)
                {
                    EE_CommonFunction.EE_MessageBoxShow("買賣價格不得同時為0", false, "W");
                    return;
                }

                if ((txtBuyPrice.Text.Trim() == "") && (txtSellPrice.Text.Trim() == ""))
                {
                    EE_CommonFunction.EE_MessageBoxShow("買賣價格不得同時為空", false, "W");
                    return;
                }
                //檢查說明
                if ((txtOtherRemark.Visible == true) && (txtOtherRemark.Text.Trim() == ""))
                {
                    EE_CommonFunction.EE_MessageBoxShow("說明欄位不可空白", false, "W");
                    return;
                }

                // The six-character ID must match a stockID row of DT_008 exactly as written in
                // the filter.
                if (dr2.Length == 0)
                {
                    EE_CommonFunction.EE_MessageBoxShow("股票代號不存在，請重新輸入", false, "W");
                    return;
                }
                //Begin 判斷股票代號,但價格為0時的判斷
                if (!(EE_CommonFunction.EE_CheckPoint(Buy_Price.ToString(), stockKind)) ||
                    !(EE_CommonFunction.EE_CheckPoint(Sell_Price.ToString(), stockKind)))
                {
                    EE_CommonFunction.EE_MessageBoxShow("價格錯誤，請重新輸入", false, "W");
                    return;
                }
                //End 判斷股票代號,但價格為0時的判斷
                ((EE_Main)ParentForm).application.EE_SendFixMessage(this.Name, "Sent", "P91", EE_P91());
            }
            catch (Exception ex)
            {
                EE_CommonFunction.EE_ErrorMessage(this.Name, ex);
            }
        }

        /// <summary>
        /// Manual reload. EE_C70 starts timer1, and UC71 stops it.
        /// </summary>
        private void btn_Search_Click(object sender, EventArgs e)
        {
            try
            {
                ((EE_Main)ParentForm).application.EE_SendFixMessage(this.Name, "Sent", "C70", EE_C70());
            }
            catch (Exception ex)
            {
                EE_CommonFunction.EE_ErrorMessage(this.Name, ex);
            }
        }

        /// <summary>
        /// Fills DT_ReleaseList with every DT_Release row of the entered stock, in that table's
        /// reversed order, and puts the stock ID and name in the caption. A header or non-row cell
        /// (RowIndex -1) is skipped.
        /// </summary>
        private void dataGridView1_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex >= 0)
                {
                    // Column 1 is addressed by position. A null cell value throws and ends in the
                    // catch below.
                    if (!string.IsNullOrEmpty(dataGridView1.Rows[e.RowIndex].Cells[1].Value.ToString().Trim()))
                    {
                        DT_ReleaseList.Clear();
                        string stockID = dataGridView1.Rows[e.RowIndex].Cells["stockID"].Value.ToString().Trim();
                        DataRow[] dr = DT_Release.Select("stockID='" + stockID + "'");
                        foreach (var d in dr)
                        {
                            DT_ReleaseList.ImportRow(d);
                        }
                        DataRow[] dr2 = DT_008.Select("stockID = '" + stockID + "'");
                        if (dr2.Length > 0)
                        {
                            label14.Text = "放行單明細：[" +
                                            dr2[0]["stockID"].ToString() +
                                            "-" +
                                            dr2[0]["stockCname"].ToString().Trim() +
                                            "]";
                        }
                    }
                    // Re-applies the headers, widths and hidden columns to all three grids after
                    // the refill.
                    EE_DGV_ClumnsName();
                }
            }
            catch (Exception ex)
            {
                EE_CommonFunction.EE_ErrorMessage(this.Name, ex);
            }
        }

        /// <summary>
        /// Only tag "Z" opens the remark row. Every other tag collapses it.
        /// </summary>
        private void txtMemo_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                string value = ((ComboBox)sender).SelectedValue.ToString();
                if (value == "Z")
                {
                    //Memo說明請自行輸入!
                    EE_TagMove(true);
                }
                else
                {
                    //Memo說明不能輸入!
                    EE_TagMove(false);
                }
            }
            catch (Exception ex)
            {
                EE_CommonFunction.EE_ErrorMessage(this.Name, ex);
            }
        }

        /// <summary>
        /// Shows or hides the remark row and resizes panel4 to match. If panal4_height is 120 and
        /// the remark box is 30 high, the collapsed panel is 90.
        /// </summary>
        private void EE_TagMove(bool bl)
        {
            if (bl)
            {
                this.txtOtherRemark.Visible = true;
                this.label11.Visible = true;
                this.panel4.Height = panal4_height;
            }
            else
            {
                this.txtOtherRemark.Visible = false;
                this.label11.Visible = false;
                this.panel4.Height = panal4_height - this.txtOtherRemark.Height;
            }
        }
        #endregion
        #region 資料表格式化
        /// <summary>
        /// Rebinds all three grids and sets their headers, visibility and widths by column name.
        /// Each bound table must therefore have every column named here, including "delete", which
        /// dataGridView3_CellClick reads as a boolean.
        /// </summary>
        public void EE_DGV_ClumnsName()
        {
            //====將交易員最近一次報價傳入暫存DataGridView====//      
            dataGridView1.DataSource = DT_ReleaseDistinct;
            // A new Font is created on each call and set on all three grids.
            Font ft = new Font("細明體", 10.5f);
            dataGridView1.Font = ft;
            dataGridView2.Font = ft;
            dataGridView3.Font = ft;

            //交易員
            dataGridView1.Columns["userName"].HeaderText = "交易員";
            //資料時間
            dataGridView1.Columns["dateTime"].HeaderText = "資料時間";
            //交易代號
            dataGridView1.Columns["stockID"].HeaderText = "交易代號";
            //申報買進價格
            dataGridView1.Columns["buyPrice"].HeaderText = "申報買進價格";
            //申報賣出價格
            dataGridView1.Columns["sellPrice"].HeaderText = "申報賣出價格";
            //報價註記
            dataGridView1.Columns["quoteTag"].HeaderText = "報價註記";
            //隱藏欄位
            dataGridView1.Columns["userNo"].Visible = false;
            // Columns not shown in the stock summary grid.
            dataGridView1.Columns["delete"].Visible = false;
            dataGridView1.Columns["brokerID"].Visible = false;
            dataGridView1.Columns["lastBuyPrice"].Visible = false;
            dataGridView1.Columns["lastSellPrice"].Visible = false;
            dataGridView1.Columns["otherRemark"].Visible = false;
            dataGridView1.Columns["dataType"].Visible = false;
            dataGridView1.Columns["category"].Visible = false;
            //欄寬
            dataGridView1.Columns["userNo"].Width = 100;
            dataGridView1.Columns["dateTime"].Width = 100;
            dataGridView1.Columns["stockID"].Width = 100;
            dataGridView1.Columns["buyPrice"].Width = 150;
            dataGridView1.Columns["sellPrice"].Width = 150;
            dataGridView1.Columns["quoteTag"].Width = 277;

            //====將放行單明細傳入DataGridView====//
            dataGridView2.DataSource = DT_ReleaseList;
            //資料時間
            dataGridView2.Columns["dateTime"].HeaderText = "資料時間";
            //交易員
            dataGridView2.Columns["userName"].HeaderText = "交易員";
            //申報買進價格
            dataGridView2.Columns["buyPrice"].HeaderText = "申報買進價格";
            //申報賣出價格
            dataGridView2.Columns["sellPrice"].HeaderText = "申報賣出價格";
            //報價註記
            dataGridView2.Columns["quoteTag"].HeaderText = "報價註記";
            //異動類別
            dataGridView2.Columns["dataType"].HeaderText = "異動類別";
            //隱藏欄位
            dataGridView2.Columns["userNo"].Visible = false;
            // The detail grid hides stockID because its caption already names the stock.
            dataGridView2.Columns["delete"].Visible = false;
            dataGridView2.Columns["stockID"].Visible = false;
            dataGridView2.Columns["brokerID"].Visible = false;
            dataGridView2.Columns["lastBuyPrice"].Visible = false;
            dataGridView2.Columns["lastSellPrice"].Visible = false;
            dataGridView2.Columns["otherRemark"].Visible = false;
            dataGridView2.Columns["category"].Visible = false;
            //欄寬
            dataGridView2.Columns["dateTime"].Width = 150;
            dataGridView2.Columns["userNo"].Width = 150;
            dataGridView2.Columns["buyPrice"].Width = 150;
            dataGridView2.Columns["sellPrice"].Width = 150;
            dataGridView2.Columns["quoteTag"].Width = 149;
            dataGridView2.Columns["dataType"].Width = 128;

            //====放行刪除專區====
            dataGridView3.DataSource = DT_ReleaseNotNull;
            //刪除
            dataGridView3.Columns["delete"].HeaderText = "刪除";
            //交易員
            dataGridView3.Columns["userName"].HeaderText = "交易員";
            //資料時間
            dataGridView3.Columns["dateTime"].HeaderText = "資料時間";
            //交易代號
            dataGridView3.Columns["stockID"].HeaderText = "交易代號";
            //申報買進價格
            dataGridView3.Columns["buyPrice"].HeaderText = "申報買進價格";
            //申報賣出價格
            dataGridView3.Columns["sellPrice"].HeaderText = "申報賣出價格";
            //報價註記
            dataGridView3.Columns["quoteTag"].HeaderText = "報價註記";
            //隱藏欄位
            dataGridView3.Columns["brokerID"].Visible = false;
            // The delete grid keeps "delete" visible so rows can be ticked for removal.
            dataGridView3.Columns["lastBuyPrice"].Visible = false;
            dataGridView3.Columns["lastSellPrice"].Visible = false;
            dataGridView3.Columns["otherRemark"].Visible = false;
            dataGridView3.Columns["dataType"].Visible = false;
            dataGridView3.Columns["category"].Visible = false;
            dataGridView3.Columns["userNo"].Visible = false;
            //欄寬
            dataGridView3.Columns["delete"].Width = 100;
            dataGridView3.Columns["userName"].Width = 100;
            dataGridView3.Columns["dateTime"].Width = 100;
            dataGridView3.Columns["stockID"].Width = 100;
            dataGridView3.Columns["buyPrice"].Width = 100;
            dataGridView3.Columns["sellPrice"].Width = 100;
            dataGridView3.Columns["quoteTag"].Width = 224;
        }

        /// <summary>
        /// A dateTime of "00000000" shows as "-". Any other value shows its first six characters as
        /// hh:mm:ss: "093015" becomes "09:30:15". A null value throws into the catch.
        /// </summary>
        private void dataGridView1_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                if (dataGridView1.Columns[e.ColumnIndex].Name.Equals("dateTime"))
                {
                    if (e.Value.ToString() == "00000000")
                    {
                        e.Value = "-";
                    }
                    else
                    {
                        e.Value = e.Value.ToString().Substring(0, 6).Insert(2, ":").Insert(5, ":");
                    }
                }
                // Price columns are right-aligned.
                if ((dataGridView1.Columns[e.ColumnIndex].Name.Equals("buyPrice"))
                    || (dataGridView1.Columns[e.ColumnIndex].Name.Equals("sellPrice")))
                {
                    e.CellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                }
            }
            catch (Exception ex)
            {
                EE_CommonFunction.EE_ErrorMessage(this.Name, ex);
            }
        }

        /// <summary>
        /// Applies the same time and price display rules to the detail grid.
        /// </summary>
        private void dataGridView2_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                if (dataGridView2.Columns[e.ColumnIndex].Name.Equals("dateTime"))
                {
                    if (e.Value.ToString() == "00000000")
                    {
                        e.Value = "-";
                    }
                    else
                    {
                        e.Value = e.Value.ToString().Substring(0, 6).Insert(2, ":").Insert(5, ":");
                    }
                }
                if ((dataGridView2.Columns[e.ColumnIndex].Name.Equals("buyPrice"))
                  || (dataGridView2.Columns[e.ColumnIndex].Name.Equals("sellPrice")))
                {
                    e.CellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                }
            }
            catch (Exception ex)
            {
                EE_CommonFunction.EE_ErrorMessage(this.Name, ex);
            }
        }

        /// <summary>
        /// Applies the same time and price display rules to the delete grid.
        /// </summary>
        private void dataGridView3_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                if (dataGridView3.Columns[e.ColumnIndex].Name.Equals("dateTime"))
                {
                    if (e.Value.ToString() == "00000000")
                    {
                        e.Value = "-";
                    }
                    else
                    {
                        e.Value = e.Value.ToString().Substring(0, 6).Insert(2, ":").Insert(5, ":");
                    }
                }
                if ((dataGridView3.Columns[e.ColumnIndex].Name.Equals("buyPrice"))
                    || (dataGridView3.Columns[e.ColumnIndex].Name.Equals("sellPrice")))
                {
                    e.CellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                }
            }
            catch (Exception ex)
            {
                EE_CommonFunction.EE_ErrorMessage(this.Name, ex);
            }
        }
        #endregion
        
        #region 組合欄位字串
        #region 發送C70
        /// <summary>
        /// Starting timer1 here means every C70 send, from any caller, begins the one-second
        /// countdown that UC71 or the timeout stops.
        /// </summary>
        public string EE_C70()
        {
            string sendMessage = FormID;
            timer1.Start();
            return sendMessage;
        }
        #endregion
        #region 發送P91
        /// <summary>
        /// Builds FormID|stock(6)|tag|buy(10)|sell(10)|remark(100) and starts timer2. An empty
        /// price becomes "0.0000". Otherwise N4 gives four decimals and the commas are removed:
        /// 1234.5 becomes "1,234.5000", then "1234.5000". The result is written back into the box.
        /// Non-numeric text makes Convert.ToDecimal throw to the caller.
        /// </summary>
        public string EE_P91()
        {
            string sendMessage;

            if (txtBuyPrice.Text == "")
            {
                Buy_Price = txtBuyPrice.Text = "0.0000";
            }
            else
            {
                Buy_Price = txtBuyPrice.Text = Convert.ToDecimal(txtBuyPrice.Text).ToString("N4").Replace(",", "");
            }
            if (txtSellPrice.Text == "")
            {
                Sell_Price = txtSellPrice.Text = "0.0000";
            }
            else
            {
                Sell_Price = txtSellPrice.Text = Convert.ToDecimal(txtSellPrice.Text).ToString("N4").Replace(",", "");
            }

            // Keeps the first four characters for the UP92 lookup. Text shorter than four
            // characters makes Substring throw.
            StockID = txtStock.Text.Substring(0, 4);
            // After a normal quote, these normally differ from the "0.0000" pair that marks a
            // delete. The UP92 handler and timer4 then take the quote path.
            buyPrice = txtBuyPrice.Text;
            sellPrice = txtSellPrice.Text;
            quoteTag = txtMemo.Text;
            // The remark is cleared unless the tag is "Z", so other tags send only padding in the
            // remark field.
            if (txtMemo.SelectedValue.ToString() != "Z")
            {
                txtOtherRemark.Text = "";
            }

            // Width 10 with '0' fill and width 100 with ' ' fill match the ten-byte price fields
            // and the 100-byte remark that EE_SetData parses.
            sendMessage = FormID + "|" +
                           txtStock.Text.PadRight(6, ' ').Substring(0, 6) + "|" +
                           txtMemo.SelectedValue + "|" +
                           EE_CommonFunction.EE_LeftStringToSend(10, '0', Buy_Price) + "|" +
                           EE_CommonFunction.EE_LeftStringToSend(10, '0', Sell_Price) + "|" +
                           EE_CommonFunction.EE_RightStringToSend(100, ' ', txtOtherRemark.Text);
            // Starts the P91 wait countdown. UP92 stops it; reaching CountDownMax offers a resend.
            timer2.Start();
            return sendMessage;
        }

        #endregion
        #endregion
        #region 網面鍵盤控制
        /// <summary>
        /// Drops the selected tail that autocomplete appended, then tests the text plus the new
        /// key. For text "12345" with two characters selected, typing '4' tests "1234". When no
        /// item starts with that, the key is dropped, except key codes 8, 38 and 40. Otherwise the
        /// list opens.
        /// </summary>
        private void txtStock_KeyPress(object sender, KeyPressEventArgs e)
        {
            string t = ((ComboBox)sender).Text.Substring(0, ((ComboBox)sender).Text.Length - ((ComboBox)sender).SelectionLength);
            string tChar = t + e.KeyChar;
            if ((((ComboBox)sender).FindString(tChar) < 0) && (e.KeyChar != 8) && (e.KeyChar != 38) && (e.KeyChar != 40))
            {
                e.Handled = true;
            }
            else
            {
                ((ComboBox)sender).DroppedDown = true;
            }
        }
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if ((keyData == Keys.Enter) && txtOtherRemark.Focus())
            {
            }
            else if ((keyData == Keys.Enter) && txtStock.Focus())
            {
                keyData = Keys.Tab;
            }

            // The base handler receives keyData, which the branch above may have changed from
            // Enter to Tab.
            return base.ProcessCmdKey(ref msg, keyData);
        }
        private void txtBuyPrice_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                txtSellPrice.Focus();
            }
        }

        private void txtSellPrice_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                btn_ruleSearch.Focus();
            }
        }
        /// <summary>
        /// Enter moves stock → tag → remark when visible, otherwise buy price → sell price → send
        /// button, where Enter clicks it.
        /// </summary>
        private void txtStock_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                txtMemo.Focus();
            }
        }
        private void txtMemo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                if (txtOtherRemark.Visible)
                    txtOtherRemark.Focus();
                else
                    txtBuyPrice.Focus();
            }
        }

        /// <summary>
        /// PerformClick runs the same validation and send as a mouse click.
        /// </summary>
        private void btn_ruleSearch_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                btn_ruleSearch.PerformClick();
            }
        }
        #endregion
        #region 將輸入的價錢以#,##0.0000格式顯示
        /// <summary>
        /// On leaving, an empty box becomes "0.0000". Text without '.' is formatted with N4, so
        /// "1234" becomes "1,234.0000" where ',' is the group separator; EE_P91 strips the commas
        /// later. Text with '.' goes through EE_Filled.
        /// </summary>
        private void txtBuyPrice_Leave(object sender, EventArgs e)
        {
            if (txtBuyPrice.Text == "")
            {
                txtBuyPrice.Text = "0.0000";
            }
            //補小數及四捨五入
            else if (((TextBox)sender).Text.IndexOf(".") < 0)
            {
                ((TextBox)sender).Text = Convert.ToDecimal(((TextBox)sender).Text).ToString("N4");
            }
            else
            {
                ((TextBox)sender).Text = EE_CommonFunction.EE_Filled(((TextBox)sender).Text);
            }
        }
        /// <summary>
        /// Applies the same leave formatting to the sell price.
        /// </summary>
        private void txtSellPrice_Leave(object sender, EventArgs e)
        {
            if (txtSellPrice.Text == "")
            {
                txtSellPrice.Text = "0.0000";
            }
            //補小數及四捨五入
            else if (((TextBox)sender).Text.IndexOf(".") < 0)
            {
                ((TextBox)sender).Text = Convert.ToDecimal(((TextBox)sender).Text).ToString("N4");
            }
            else
            {
                ((TextBox)sender).Text = EE_CommonFunction.EE_Filled(((TextBox)sender).Text);
            }
        }
        #endregion
        #region 放行刪除功能
        /// <summary>
        /// A click on the delete column flips its checkbox and commits it with EndEdit. Any click
        /// on a row whose delete value is then true asks for confirmation. Yes sends a delete P91
        /// for that row's stock.
        /// </summary>
        private void dataGridView3_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex > -1)
                {
                    string colname = dataGridView3.Columns[e.ColumnIndex].Name; //Name

                    if (colname.Equals("delete"))
                    {
                        // Convert.ToBoolean reads the stored value; a DBNull or null value throws
                        // into the catch.
                        bool value = Convert.ToBoolean(dataGridView3.Rows[e.RowIndex].Cells[e.ColumnIndex].Value);
                        dataGridView3.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = !value;
                        dataGridView3.EndEdit();
                    }
                    bool del = Convert.ToBoolean(dataGridView3.Rows[e.RowIndex].Cells["delete"].Value);

                    if (del == true && e.RowIndex >= 0)
                    {
                        DialogResult result = MessageBox.Show("確認是否刪除此放行單?", "確認", MessageBoxButtons.YesNo);
                        if (result == DialogResult.Yes)
                        {
                            // The clicked row (SelectedRows[0] on Windows, where each click selects one
                            // full row first; under Mono a first click has not selected it yet).
                            StockID = dataGridView3.Rows[e.RowIndex].Cells["stockID"].Value.ToString().Trim();
                            ((EE_Main)ParentForm).application.EE_SendFixMessage(this.Name, "Sent", "P91", EE_DeleteP91());

                            // EE_DeleteP91 does not start timer2 itself, unlike EE_P91, so the
                            // countdown starts here.
                            timer2.Start();
                            // Marks the pending P91 as a delete for the UP92 handler and the
                            // timer4 resend.
                            buyPrice = "0.0000";
                            sellPrice = "0.0000";
                        }
                        else if (result == DialogResult.No)
                        {
                            // On No, the clicked cell's value is flipped back, undoing the toggle
                            // made above.
                            bool value = Convert.ToBoolean(dataGridView3.Rows[e.RowIndex].Cells[e.ColumnIndex].Value);
                            dataGridView3.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = !value;
                            dataGridView3.EndEdit();
                            return;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                EE_CommonFunction.EE_ErrorMessage(this.Name, ex);
            }
        }
        #endregion
        #region 逾時Timer
        #region Timer1
        /// <summary>
        /// Each one-second tick locks the inputs and shows the seconds waited. Reaching exactly
        /// CountDownMax stops the timer, warns, unlocks and resets count: with CountDownMax 10, the
        /// tenth tick times out.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            count++;
            EE_btnLock(false);

            btn_Msg.Text = "等候主機回應..." + count + "秒";
            btn_Msg2.Text = "等候主機回應..." + count + "秒";
            if (count == PELDALIX.EE_Data.EE_TmpFile.CountDownMax)
            {
                timer1.Stop();
                EE_CommonFunction.EE_MessageBoxShow("查詢逾時..." + count + "秒", false, "W");
                btn_Msg.Text = "查詢逾時，請重新查詢！";
                btn_Msg2.Text = "查詢逾時，請重新查詢！";
                EE_btnLock(true);
                count = 0;
            }
        }
        #endregion
        #region Timer2
        /// <summary>
        /// At CountDownMax the timer stops and a yes/no resend prompt is shown with the true flag.
        /// timer4 then polls EE_TmpFile.form_YesorNo for the answer, and inputs stay locked until
        /// it arrives.
        /// </summary>
        private void timer2_Tick(object sender, EventArgs e)
        {
            count2++;
            EE_btnLock(false);

            btn_Msg.Text = "等候主機回應..." + count2 + "秒";
            btn_Msg2.Text = "等候主機回應..." + count2 + "秒";

            if (count2 == PELDALIX.EE_Data.EE_TmpFile.CountDownMax)
            {
                timer2.Stop();
                EE_CommonFunction.EE_MessageBoxShow(this, "連線逾時[" + count2.ToString() + "秒] !，是否重送 ?", true, "W");
                count2 = 0;
                timer4.Start();
            }
        }
        #endregion
        #region Timer3
        /// <summary>
        /// Waits two one-second ticks after a successful UP92, then unlocks the inputs and sends a
        /// C70 to reload the file.
        /// </summary>
        private void timer3_Tick(object sender, EventArgs e)
        {
            count3++;
            if (count3 == 2)
            {
                timer3.Stop();
                EE_btnLock(true);
                count3 = 0;
                Application.DoEvents();
                ((EE_Main)ParentForm).application.EE_SendFixMessage(this.Name, "Sent", "C70", EE_C70());
            }
        }
        #endregion
        #endregion
        #region 將輸入的備註中文字及tag所佔的byte數以#,##0格式顯示
        #region 備註說明

        /// <summary>
        /// Keeps the remark within 100 bytes in Encoding.Default, the width of its P91 field. A
        /// 102-byte text is cut to its first 100 bytes.
        /// </summary>
        private void txtOtherRemark_TextChanged(object sender, EventArgs e)
        {
            try
            {
                string OtherRemarkText = txtOtherRemark.Text;
                byte[] OtherRemarktxt = Encoding.Default.GetBytes(OtherRemarkText);
                int InputTextLength = OtherRemarktxt.Count();

                // 若輸入長度超過限制則抓取小於等於限制的字數
                if (InputTextLength > 100)
                {
                    InputTextLength = 100;
                }

                txtOtherRemark.Text = Encoding.Default.GetString(OtherRemarktxt, 0, InputTextLength);
            }
            catch (Exception ex)
            {
                EE_CommonFunction.EE_ErrorMessage(this.Name, ex);
            }
        }

        /// <summary>
        /// Once the text reaches 100 bytes, every key except backspace (character 8) is swallowed.
        /// </summary>
        private void txtOtherRemark_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                string OtherRemarkText = txtOtherRemark.Text;
                byte[] OtherRemarktxt = Encoding.Default.GetBytes(OtherRemarkText);
                int InputTextLength = OtherRemarktxt.Count();

                if (InputTextLength >= 100)
                {
                    InputTextLength = 100;

                    if (e.KeyChar != Convert.ToChar(8))
                    {
                        e.Handled = true;
                    }
                }
                txtOtherRemark.Text = Encoding.Default.GetString(OtherRemarktxt, 0, InputTextLength);
            }
            catch (Exception ex)
            {
                EE_CommonFunction.EE_ErrorMessage(this.Name, ex);
            }
        }
        #endregion
        #endregion
        #region 資料下載時間
        /// <summary>
        /// Any assignment, including the "" set on failures, ends with time1 shown as hh:mm:ss,
        /// e.g. "093015" becomes "09:30:15". If time1 is shorter than six characters, Substring
        /// throws into the code that assigned the label.
        /// </summary>
        private void lblShowTime1_TextChanged(object sender, EventArgs e)
        {
            lblShowTime1.Text = time1.ToString().Substring(0, 6).Insert(2, ":").Insert(5, ":");
        }
        /// <summary>
        /// Applies the same time1 display rule to the release tab's label.
        /// </summary>
        private void lblShowTime2_TextChanged(object sender, EventArgs e)
        {
            lblShowTime2.Text = time1.ToString().Substring(0, 6).Insert(2, ":").Insert(5, ":");
        }
        #endregion
        #endregion

        /// <summary>
        /// Both filters are removed first (removing one that is not attached does nothing), then
        /// the one for the new stock kind is added. Tag, remark and prices are reset.
        /// </summary>
        private void txtStock_SelectedIndexChanged(object sender, EventArgs e)
        {
            string stockID = txtStock.Text.PadRight(6, ' ').Substring(0, 6);
            string stockKind = EE_CommonFunction.EE_GetStockKind(stockID);

            txtBuyPrice.KeyPress -= EE_CommonFunction.EE_Price_KeyPress;
            txtSellPrice.KeyPress -= EE_CommonFunction.EE_Price_KeyPress;
            txtBuyPrice.KeyPress -= EE_CommonFunction.EE_PriceGold_KeyPress;
            txtSellPrice.KeyPress -= EE_CommonFunction.EE_PriceGold_KeyPress;
            // txtMemo has no DataSource until EE_SetMemo runs, later in EE_initData. A selection
            // change raised while txtStock is first bound therefore skips the tag reset.
            if (txtMemo.DataSource != null) txtMemo.SelectedIndex = 0; //註記內容回到預設，備註說明收合
            txtOtherRemark.Text = string.Empty;
            txtBuyPrice.Text = string.Empty;
            txtSellPrice.Text = string.Empty;
            if (stockKind != "03")
            {
                txtBuyPrice.KeyPress += EE_CommonFunction.EE_Price_KeyPress;
                txtSellPrice.KeyPress += EE_CommonFunction.EE_Price_KeyPress;
            }
            else
            {
                txtBuyPrice.KeyPress += EE_CommonFunction.EE_PriceGold_KeyPress;
                txtSellPrice.KeyPress += EE_CommonFunction.EE_PriceGold_KeyPress;
            }
        }

        /// <summary>
        /// Sets EE_ClickDeal.quoscr to 1 when maximised. Otherwise it becomes 0 if it was 0 or
        /// more, and 1 if it was negative.
        /// </summary>
        private void EE_ReleasePermit_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                try
                {
                    // 設定螢幕全螢幕解析度
                    if (WindowState == FormWindowState.Maximized)
                    {
                        EE_ClickDeal.quoscr = 1;
                    }
                    else
                    {
                        if (EE_ClickDeal.quoscr >= 0)
                        {
                            EE_ClickDeal.quoscr = 0;
                        }
                        else
                        {
                            EE_ClickDeal.quoscr = 1;
                        }
                    }
                }
                catch (Exception ex)
                {
                    EE_CommonFunction.EE_ErrorMessage(this.Name, ex);
                }
            }
            catch (Exception ex)
            {
                EE_CommonFunction.EE_ErrorMessage(this.Name, ex);
            }
        }

        /// <summary>
        /// Records this form's name on entry. FormClosing removes it again.
        /// </summary>
        private void EE_ReleasePermit_Enter(object sender, EventArgs e)
        {
            try
            {
                EE_CommonFunction.EE_SaveFormName(this.Name);
            }
            catch (Exception ex)
            {
                EE_CommonFunction.EE_ErrorMessage(this.Name, ex);
            }
        }

        /// <summary>
        /// The bottom 15 pixels of the grid are a drag handle. With a height of 200, a pointer
        /// below Y 185 arms resize; moving with the left button held then sets the height to the
        /// pointer's Y.
        /// </summary>
        private void dataGridView1_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                DataGridView dgv = (DataGridView)sender;
                if (e.Button == MouseButtons.Left && resize)
                {
                    dgv.Height = e.Y;
                }
                else if (dgv.PointToClient(Control.MousePosition).Y > dgv.Height - 15)
                {
                    //滑鼠移到表格下方>dgv.Height-15
                    dgv.Cursor = Cursors.SizeNS;
                    dataGridView1.ScrollBars = ScrollBars.Vertical;
                    resize = true;
                }
                else
                {
                    dataGridView1.ScrollBars = ScrollBars.Both;
                    dgv.Cursor = Cursors.Default;
                    resize = false;
                }
            }
            catch (Exception ex)
            {
                EE_CommonFunction.EE_ErrorMessage(this.Name, ex);
            }
        }

        //滑動工具
        private void dataGridView1_Resize(object sender, EventArgs e)
        {
            // Keeps the summary grid at least 50 high and stacks panel3 over panel5 inside panel7,
            // with panel5 kept at least 60. Example: panel7 400, panel6 40, panel2 30 and grid 320
            // give panel3 390 and panel5 10. The grid then shrinks by 50 to 270, giving panel3 340
            // and panel5 60.
            try
            {
                if (WindowState != FormWindowState.Minimized)
                {
                    if (dataGridView1.Height < 50)
                    {
                        dataGridView1.Height = 50;
                    }

                    // Undocking lets the explicit Height take effect. EE_ReleasePermit_Resize
                    // docks panel3 back to Fill.
                    panel3.Dock = DockStyle.None;
                    //panel3的高度等於 dataGridView1加上panel6加上panel2的高度
                    panel3.Height = panel6.Height + dataGridView1.Height + panel2.Height;
                    //panel5的高度等於 panel7減去panel3的高度
                    panel5.Height = panel7.Height - panel3.Height;

                    if (panel5.Height < 60)
                    {
                        //縮短dataGridView1使panel5保有60的高度
                        dataGridView1.Height = dataGridView1.Height - (60 - panel5.Height);
                        //panel3的高度等於 dataGridView1加上panel6加上panel2的高度
                        panel3.Height = panel6.Height + dataGridView1.Height + panel2.Height;
                        //panel5的高度等於 panel7減去panel3的高度
                        panel5.Height = panel7.Height - panel3.Height;
                        //panel5接在panel3下方
                        panel5.Top = panel3.Height;
                    }
                    else
                    {
                        //panel5接在panel3下方
                        panel5.Top = panel3.Height;
                    }
                }
            }
            catch (Exception ex)
            {
                EE_CommonFunction.EE_ErrorMessage(this.Name, ex);
            }
        }

        //滑動工具-大小改變
        private void EE_ReleasePermit_Resize(object sender, EventArgs e)
        {
            try
            {
                // Both panels track the form width minus 30. The minimums are 320 for the form,
                // 160 for panel3 and 75 for panel5.
                panel3.Width = this.Width - 30;
                panel5.Width = this.Width - 30;

                if (WindowState != FormWindowState.Minimized)
                {
                    //加上視窗長度限制
                    if (Height < 320)
                    {
                        Height = 320;
                    }

                    if (panel3.Height < 160)
                    {
                        panel3.Height = 160;
                    }

                    if (panel5.Height < 75)
                    {
                        panel5.Height = 75;
                    }

                    //表格大小固定
                    if (Width == oldWidth)
                    {
                        if (Top == oldTop)
                        {
                            if (Height > oldHeight)
                            {
                                dataGridView2.Height = dataGridView2.Height + (Height - oldHeight);

                                if (dataGridView2.Height < 50)
                                {
                                    dataGridView2.Height = 50;
                                }
                            }

                            if (Height < oldHeight)
                            {
                                dataGridView2.Height = dataGridView2.Height - (oldHeight - Height);

                                if (dataGridView2.Height < 50)
                                {
                                    dataGridView2.Height = 50;
                                }
                            }
                        }
                        //Top不等於原始時,由上方調整大小
                        if (Top < oldTop)
                        {
                            dataGridView1.Height = dataGridView1.Height + (Height - oldHeight);

                            if (dataGridView1.Height < 50)
                            {
                                dataGridView1.Height = 50;
                            }
                        }
                        if (Top > oldTop)
                        {
                            dataGridView1.Height = dataGridView1.Height - (oldHeight - Height);

                            if (dataGridView1.Height < 50)
                            {
                                dataGridView1.Height = 50;
                            }
                        }
                    }

                    // Saved so the next Resize compares against this size.
                    oldTop = Top;
                    oldHeight = Height;
                    oldWidth = Width;
                    oldLeft = Left;

                    panel3.Dock = DockStyle.Fill;
                }
            }
            catch (Exception ex)
            {
                EE_CommonFunction.EE_ErrorMessage(this.Name, ex);
            }
        }

        private void dataGridView2_Resize(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Called with false while waiting for the host and with true when a reply, a timeout or a
        /// No answer ends the wait.
        /// </summary>
        public void EE_btnLock(bool bl)
        {
            //設定按鈕是否可用
            txtStock.Enabled = bl;
            txtMemo.Enabled = bl;
            txtOtherRemark.Enabled = bl;
            txtBuyPrice.Enabled = bl;
            txtSellPrice.Enabled = bl;
            btn_Search.Enabled = bl;
            btn_ruleSearch.Enabled = bl;
            dataGridView1.Enabled = bl;
            dataGridView2.Enabled = bl;
            dataGridView3.Enabled = bl;
        }
        //滑動工具
        private void dataGridView1_SizeChanged(object sender, EventArgs e)
        {
            // Restores both scroll bars; the MouseMove drag zone sets vertical only.
            dataGridView1.ScrollBars = ScrollBars.Both;
        }

        /// <summary>
        /// The delete of StockID's release: a P91 with blank tag " ", both prices "00000.0000" and an empty remark.
        /// </summary>
        private string EE_DeleteP91()
        {
            // StockID is padded to six characters. Callers start timer2 themselves.
            return FormID + "|" +
                   EE_CommonFunction.EE_RightStringToSend(6, ' ', StockID) +
                   "| |00000.0000|00000.0000|" +
                   EE_CommonFunction.EE_RightStringToSend(100, ' ', "");
        }

        /// <summary>
        /// Polls every 5 ms for the resend answer in EE_TmpFile.form_YesorNo, acting only on a
        /// first row addressed to this form. Yes consumes the row and resends the delete when the
        /// last P91 was one, else a P91 built from the current input boxes. No consumes the row
        /// and unlocks input.
        /// </summary>
        private void timer4_Tick(object sender, EventArgs e)
        {
            try
            {
                // Rows addressed to other forms are left in place, and polling continues until a
                // row for this form appears.
                if (EE_TmpFile.form_YesorNo.Rows.Count > 0)
                {
                    if (EE_TmpFile.form_YesorNo.Rows[0]["YES_NO"].Equals(true) && EE_TmpFile.form_YesorNo.Rows[0]["Form_ID"].ToString() == this.Name)
                    {
                        // The row is removed and the timer stopped before resending, so a later
                        // tick cannot resend the same answer.
                        EE_TmpFile.form_YesorNo.Rows.RemoveAt(0);
                        timer4.Stop();

                        //逾時後選擇重送則再打一次P91
                        if ((buyPrice == "0.0000") && (sellPrice == "0.0000"))
                        {
                            ((EE_Main)ParentForm).application.EE_SendFixMessage(this.Name, "Sent", "P91", EE_DeleteP91());
                            // Only the delete path starts timer2 here; EE_P91 starts it itself.
                            timer2.Start();
                        }
                        else
                            ((EE_Main)ParentForm).application.EE_SendFixMessage(this.Name, "Sent", "P91", EE_P91());
                    }
                    else if (EE_TmpFile.form_YesorNo.Rows[0]["YES_NO"].Equals(false) && EE_TmpFile.form_YesorNo.Rows[0]["Form_ID"].ToString() == this.Name)
                    {
                        EE_TmpFile.form_YesorNo.Rows.RemoveAt(0);
                        timer4.Stop();
                        btn_Msg.Text = "Server未在時內回應,請重新送出...";
                        btn_Msg2.Text = "Server未在時內回應,請重新送出...";
                        EE_btnLock(true);
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                EE_CommonFunction.EE_ErrorMessage(this.Name, ex);
            }
        }

        //無法排序
        private void EE_SortMode()
        {
            // Sets NotSortable on the columns that exist at the time of the call.
            foreach (DataGridViewColumn dr in dataGridView1.Columns)
            {
                dr.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            foreach (DataGridViewColumn dr in dataGridView2.Columns)
            {
                dr.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            foreach (DataGridViewColumn dr in dataGridView3.Columns)
            {
                dr.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
        }

        //Grid Header按下事件
        private void dataGridView1_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // Empty Sort gives "col DESC ". After that, each click flips direction based on
                // the previous string, whichever column that was: clicking buyPrice gives
                // "buyPrice DESC ", then clicking stockID gives "stockID ASC ".
                string columnName = dataGridView1.Columns[e.ColumnIndex].Name;
                if (string.IsNullOrEmpty(Sort))
                {
                    Sort = columnName + " DESC ";
                }
                else if (Sort.IndexOf("DESC") > -1)
                {
                    Sort = columnName + " ASC ";
                }
                else if (Sort.IndexOf("ASC") > -1)
                {
                    Sort = columnName + " DESC ";
                }
                DT_ReleaseDistinct.DefaultView.Sort = Sort;
            }
            catch (Exception ex)
            {
                EE_CommonFunction.EE_ErrorMessage(this.Name, ex);
            }
        }

        //Grid Header按下事件
        private void dataGridView2_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // Uses the same shared toggle, applied to DT_ReleaseList.
                string columnName = dataGridView2.Columns[e.ColumnIndex].Name;
                if (string.IsNullOrEmpty(Sort))
                {
                    Sort = columnName + " DESC ";
                }
                else if (Sort.IndexOf("DESC") > -1)
                {
                    Sort = columnName + " ASC ";
                }
                else if (Sort.IndexOf("ASC") > -1)
                {
                    Sort = columnName + " DESC ";
                }
                DT_ReleaseList.DefaultView.Sort = Sort;
            }
            catch (Exception ex)
            {
                EE_CommonFunction.EE_ErrorMessage(this.Name, ex);
            }
        }

        //Grid Header按下事件
        private void dataGridView3_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // Uses the same shared toggle, applied to DT_ReleaseNotNull.
                string columnName = dataGridView3.Columns[e.ColumnIndex].Name;
                if (string.IsNullOrEmpty(Sort))
                {
                    Sort = columnName + " DESC ";
                }
                else if (Sort.IndexOf("DESC") > -1)
                {
                    Sort = columnName + " ASC ";
                }
                else if (Sort.IndexOf("ASC") > -1)
                {
                    Sort = columnName + " DESC ";
                }
                DT_ReleaseNotNull.DefaultView.Sort = Sort;
            }
            catch (Exception ex)
            {
                EE_CommonFunction.EE_ErrorMessage(this.Name, ex);
            }
        }

        private void EE_ReleasePermit_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Removes the name that EE_ReleasePermit_Enter saved.
                EE_CommonFunction.EE_DeleteFormName(this.Name);
            }
            catch (Exception ex)
            {
                EE_CommonFunction.EE_ErrorMessage(this.Name, ex);
            }
        }

    }
}
