/*
 * Keeps the quotation grid and the shared market-making alert table in step with the trader's
 * quotes, and handles the grid, menu, combo box, timer and layout events of the quotation form. A
 * reply parsed by EE_UpdateUC17 updates DT_Quotation and DT_Quotation_Price and is forwarded to an
 * open EE_QuoteAlarm child form. EE_UpDateAlertStockid then rebuilds that stock's entry in
 * EE_TmpFile.DT_Alert, playing NOTIFY.WAV when a side lacks quantity. DT_Quotation is the table
 * behind dataGridView1, so sorting and row removal act on it directly and the grid follows. Fields
 * such as Sort, CountDown, delete and SearchStockIDModleCount carry state between handlers and
 * timer ticks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Data.Common;
using System.Media;
using System.Windows.Forms;
using QuickFix;
using Microsoft.Reporting.WinForms;
using PELDALIX.App_Code;

using PELDALIX.EE_Data;
using PELDALIX.iface;

namespace PELDALIX.FormC1.MarketMaking
{
	/// <summary>
	/// Description of EE_Quotation.
	/// </summary>
    public partial class EE_Quotation : Form, EE_ifaceForm
	{
        #region 方法

        #region 公開

        #region EE_UpDateAlertStockid
        /// <summary>
        /// 更新造市警示資訊
        /// </summary>
        /// <param name="stockid">股票代號</param>
        private void EE_UpDateAlertStockid(string stockid)
        {
            //先檢查此商品是否屬於冷門股造市商品
            if (EE_Data.EE_TmpFile.coldstockid.Exists(x => x == stockid))
            {
                // Stocks listed in coldstockid are skipped entirely: no alert row is added,
                // updated or removed for them here.
                return;
            }
            // DT_Alert is a reference to the table held in EE_TmpFile, not a local copy, so rows
            // added or removed here change that shared table.
            DataTable Dt_Alert = EE_Data.EE_TmpFile.DT_Alert;

            DataRow Quotdr = DT_Quotation.AsEnumerable().Where(r => (r["Stock_ID"] as String) == stockid).FirstOrDefault();

            // The name from F017 is appended to the alert text; when the stock is missing from
            // F017 the name stays empty and only the code is shown.
            DataRow F017dr = EE_Data.EE_TmpFile.F017.AsEnumerable().Where(x => (x["stockID"] as String) == stockid).FirstOrDefault();
            String stockIdName = String.Empty;
            if (F017dr != null)
            {
                stockIdName = (F017dr["stockCname"] as String);
            }

            // Without a quotation row there are no volumes to check, so nothing in DT_Alert
            // changes for this stock.
            if (Quotdr != null && Dt_Alert != null)
            {

                String state = Quotdr["BuySell_State_1"] as String;
                // Existing alert row for this stock, if any; only the first match is used below.
                DataRow[] dr = Dt_Alert.Select("stockID = '" + stockid + "'");

                Boolean QuoteTag = Convert.ToBoolean(Quotdr["QuoteTag"]);
                Boolean IsQuoteStockID = (EE_Data.EE_TmpFile.QuoteAlarmSetup.IndexOf(stockid) > -1);  //判斷是否為造市商品
                String StockKind = App_Code.EE_CommonFunction.EE_GetStockKind(stockid);
                // Total quantity is the lot field times 1000 plus the odd field: Buy_Volume
                // "00012" and Buy_Volume_1 "500" give 12*1000+500 = 12500.
                Int32 Buy_Volume = App_Code.EE_CommonFunction.EE_ConvertInt(Quotdr["Buy_Volume"] as String) * 1000 + App_Code.EE_CommonFunction.EE_ConvertInt(Quotdr["Buy_Volume_1"] as String);
                Int32 Sell_Volume = App_Code.EE_CommonFunction.EE_ConvertInt(Quotdr["Sell_Volume"] as String) * 1000 + App_Code.EE_CommonFunction.EE_ConvertInt(Quotdr["Sell_Volume_1"] as String);

                // For kind "03" the lot field alone holds the whole quantity (EE_UpdateUC17 writes
                // all eight digits into it), so the odd field is ignored.
                if (StockKind == "03")  //公債數量處理 
                {
                    Buy_Volume = App_Code.EE_CommonFunction.EE_ConvertInt(Quotdr["Buy_Volume"] as String);
                    Sell_Volume = App_Code.EE_CommonFunction.EE_ConvertInt(Quotdr["Sell_Volume"] as String);
                }

                String Msg = String.Empty;
                // The shortage check runs only when the first-level state is "00" or missing; for
                // any other state Msg stays empty, which below removes an existing alert row.
                if (state == "00" || state == null)
                {
                    if (StockKind == "03")    //公債數量只需要大於0就好，所以警示內容不一樣
                    {
                        // A kind "03" side passes with any positive quantity, so even 1 clears its
                        // warning.
                        if (Buy_Volume > 0)
                        {
                            Msg = String.Empty;
                        }
                        else
                        {
                            // Both shortage texts can appear together; the trailing spaces keep
                            // the buy text apart from the sell text in the combined message.
                            Msg = "(買)報價數量不足，請報價    ";
                        }

                        if (Sell_Volume > 0)
                        {
                            Msg += String.Empty;
                        }
                        else
                        {
                            Msg += "(賣)報價數量不足，請報價";
                        }
                    }
                    else //其它商品
                    {
                        // Other kinds need a total of at least 1000: 0 lots plus 999 odd gives 999
                        // and raises the warning, while 1 lot plus 0 odd gives exactly 1000 and
                        // passes.
                        if (Buy_Volume >= 1000)
                        {
                            Msg = String.Empty;
                        }
                        else
                        {
                            Msg = "(買)報價數量不足，請報價    ";
                        }

                        if (Sell_Volume >= 1000)
                        {
                            Msg += String.Empty;
                        }
                        else
                        {
                            Msg += "(賣)報價數量不足，請報價";
                        }
                    }

                    if (!String.IsNullOrEmpty(Msg))  //報價者不需要檢查賣出的數量是否小於1000，所以置換警示內容顯示訊息
                    {
                        if (QuoteTag)   //待報價者
                        {
                            // With QuoteTag set only the buy shortage is kept: a message with both
                            // texts becomes the buy text plus its spaces, and a sell-only message
                            // becomes empty, so no sound is played for it.
                            Msg = Msg.Replace("(賣)報價數量不足，請報價", "");
                        }
                    }

                    if (!String.IsNullOrEmpty(Msg))
                    {
                        // The sound plays on every call that finds a shortage in this state, so
                        // repeated updates for the same stock repeat it.
                        SoundPlayer soundPlayer = new SoundPlayer(App_Code.EE_CommonFunction.EE_GetPath("SystemData", "NOTIFY.WAV"));
                        soundPlayer.Play();
                    }

                }

                // An existing alert row is refreshed in place: its text is cleared first, then the
                // row is either removed or given the new text.
                if (dr != null && dr.Length > 0)
                {
                    dr[0]["cont"] = null;
                    // The row is dropped when Msg is empty or holds neither the buy nor the sell
                    // marker character; otherwise its text becomes stock id, name and message
                    // joined with no separator.
                    if (String.IsNullOrEmpty(Msg) || (!String.IsNullOrEmpty(Msg) && Msg.IndexOf("買") < 0 && Msg.IndexOf("賣") < 0))
                    {
                        Dt_Alert.Rows.Remove(dr[0]);
                    }
                    else
                    {
                        dr[0]["cont"] = stockid + stockIdName + Msg;
                    }

                }
                else
                {
                    // With no alert row yet, the shortage text is computed again here without the
                    // state check, so a new alert can be raised even when the first-level state is
                    // not "00".
                    DataRow datdr = Dt_Alert.NewRow();
                    datdr["stockID"] = stockid;
                    if (StockKind == "03")    //公債數量只需要大於0就好，所以警示內容不一樣
                    {
                        if (Buy_Volume > 0)
                        {
                            Msg = String.Empty;
                        }
                        else
                        {
                            Msg = "(買)報價數量不足，請報價    ";
                        }

                        if (Sell_Volume > 0)
                        {
                            Msg += String.Empty;
                        }
                        else
                        {
                            Msg += "(賣)報價數量不足，請報價";
                        }
                    }
                    else //其它商品
                    {
                        if (Buy_Volume >= 1000)
                        {
                            Msg = String.Empty;
                        }
                        else
                        {
                            Msg = "(買)報價數量不足，請報價    ";

                        }

                        if (Sell_Volume >= 1000)
                        {
                            Msg += String.Empty;
                        }
                        else
                        {
                            Msg += "(賣)報價數量不足，請報價";
                        }
                    }

                    if (!String.IsNullOrEmpty(Msg))  //報價者不需要檢查賣出的數量是否小於1000，所以置換警示內容顯示訊息
                    {
                        if (QuoteTag)   //待報價者
                        {
                            Msg = Msg.Replace("(賣)報價數量不足，請報價", "");
                        }
                    }

                    if (IsQuoteStockID && !String.IsNullOrEmpty(Msg))
                    {
                        datdr["cont"] = Msg.Replace("(賣)報價數量不足，請報價", "");

                    }

                    // The stored text always starts with the stock id and name, so the emptiness
                    // test below passes whenever the id is non-empty; the marker test decides
                    // whether the row is added.
                    datdr["cont"] = stockid + stockIdName + Msg;
                    Msg = datdr["cont"] as String;

                    // Without either marker the text carries no shortage, so the row built above
                    // is discarded and never added to DT_Alert.
                    if (!String.IsNullOrEmpty(Msg) && Msg.IndexOf("買") < 0 && Msg.IndexOf("賣") < 0)
                    {
                        return;
                    }

                    if (!String.IsNullOrEmpty(datdr["cont"] as String))
                    {
                        // A newly added alert also plays the sound, so a shortage in state "00"
                        // for a stock with no prior row plays it twice in one call.
                        Dt_Alert.Rows.Add(datdr);

                        SoundPlayer soundPlayer = new SoundPlayer(App_Code.EE_CommonFunction.EE_GetPath("SystemData", "NOTIFY.WAV"));
                        soundPlayer.Play();

                    }

                }
            }
        }

        /// <summary>
        /// 切換成手動排序
        /// </summary>
        private void EE_SortMode()
        {
            // With built-in sorting off for every column, ordering is left to
            // dataGridView1_ColumnHeaderMouseClick, which reorders DT_Quotation itself.
            for (Int32 i = 0; i < dataGridView1.Columns.Count; i++)
                dataGridView1.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
        }

        /// <summary>
        /// 按下Cloumn執行報價標的物列表排序動作
        /// </summary>
        /// <param name="sender">dataGridView1</param>
        /// <param name="e">e</param>
        private void dataGridView1_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // Sorting only happens while a cell is current; the current stock and column index
                // are remembered so the selection can be restored after the table is rebuilt.
                if (dataGridView1.CurrentCell != null)
                {
                    Int32 columnfocus = dataGridView1.CurrentCell.ColumnIndex;

                    String Stockid = String.Empty;
                    if (dataGridView1.CurrentCell != null)
                    {
                        Stockid = dataGridView1.CurrentRow.Cells[0].Value as String;
                    }

                    btn_Quotation.Focus();
                    dataGridView1.Focus();

                    EE_ReMoveNullRow();    //先移除空白列，免造成無法依報價狀態排序

                    //取得Cloumn的Name
                    string ColumnName = dataGridView1.Columns[e.ColumnIndex].Name;

                    //Sort為空值或已為ASC時，排序改為DESC
                    //已為DESC時，排序改為ASC                
                    if (String.IsNullOrEmpty(Sort))
                    {
                        // The direction flips relative to the previous Sort text, whatever column
                        // it named: after "Buy_Price DESC " a click on any column gives "<column>
                        // ASC ", and after an ASC sort the next click gives DESC.
                        Sort = ColumnName + " DESC ";
                    }
                    else if (Sort.IndexOf("DESC") > -1)
                    {
                        Sort = ColumnName + " ASC ";
                    }
                    else if (Sort.IndexOf("ASC") > -1)
                    {
                        Sort = ColumnName + " DESC ";
                    }

                    // Formatting is done on a copy so the sort keys can be rewritten before the
                    // rows go back into DT_Quotation.
                    DataTable dt = DT_Quotation.Copy();

                    foreach (DataRow dr in dt.Rows)
                    {
                        string value = dr[ColumnName] as string;

                        // Columns sort as strings, so values are zero-padded first: a price of
                        // 12.5 becomes "00012.5000" and 101 becomes "00101.0000", which then
                        // compare in numeric order. The padded text is what gets copied back into
                        // DT_Quotation.
                        if (ColumnName.IndexOf("Price") > -1)
                        {

                            if (!String.IsNullOrEmpty(value))
                            {
                                string str = App_Code.EE_CommonFunction.EE_ConvertDecimal(value).ToString("#00000.0000");
                                dr[ColumnName] = str;
                            }
                        }
                        else if (ColumnName.IndexOf("Volume") > -1)
                        {
                            // Volume columns are padded to at least three digits, e.g. 5 becomes
                            // "005".
                            if (!String.IsNullOrEmpty(value))
                            {
                                string str = App_Code.EE_CommonFunction.EE_ConvertInt(value).ToString("#000");
                                dr[ColumnName] = str;
                            }
                        }
                    }

                    // "1=1" matches every row, so Select here only applies the sort order.
                    DataRow[] arr = dt.Select("1=1", Sort);

                    // DT_Quotation keeps its identity and is refilled in sorted order; ImportRow
                    // copies each sorted row with its values.
                    DT_Quotation.Clear();

                    foreach (DataRow dr in arr)
                    {
                        DT_Quotation.ImportRow(dr);
                    }

                    // The table is rebound through a new BindingSource so the grid shows the new
                    // row order.
                    BindingSource bs = new BindingSource();
                    bs.DataSource = DT_Quotation;

                    dataGridView1.DataSource = bs;

                    if (!String.IsNullOrEmpty(Stockid))
                    {
                        // Re-selects the previously current stock, matched on the first cell's
                        // value, at the same column index.
                        DataGridViewRow dr = dataGridView1.Rows.Cast<DataGridViewRow>().Where(r => r.Cells[0].Value as String == Stockid).FirstOrDefault();

                        if (dr != null)
                        {
                            dataGridView1.CurrentCell = dataGridView1.Rows[dr.Cells[0].RowIndex].Cells[columnfocus];
                        }

                    }

                    // When no rows remain after sorting, EE_AddNewRows is called to add rows back.
                    if (DT_Quotation.Rows.Count == 0)
                    {
                        EE_AddNewRows();
                    }
                }

            }
            catch (Exception ex)
            {
                EE_CommonFunction.EE_ErrorMessage(this.Name, ex);
            }
            finally
            {
            }
        }


        /// <summary>
        /// 處理報價標的物98資訊
        /// </summary>
        /// <param name="MsgType"></param>
        /// <param name="SMsg"></param>
        private void EE_UpdateUC17(string MsgType, string SMsg)
        {
            // Fields are read by FIX tag number: 55 symbol, 54 side, 44 price, 38 quantity; 80004
            // is a result code compared against "0000" below.
            string ID = EE_CommonFunction.EE_TagValue(SMsg, "55");
            string Side = EE_CommonFunction.EE_TagValue(SMsg, "54");
            string Price = EE_CommonFunction.EE_TagValue(SMsg, "44");
            string Qty = EE_CommonFunction.EE_TagValue(SMsg, "38");
            string ResultCode = EE_CommonFunction.EE_TagValue(SMsg, "80004");
            // Side "1" maps to Buy and every other value, including an empty one, to Sell; the
            // text is used to build column names such as "Buy_Price".
            string SideText = (Side == "1") ? "Buy" : "Sell";
            
            DataRow F008dr = EE_TmpFile.F008.AsEnumerable().Where(x => (x["Value"] as string) == ID).FirstOrDefault();
                        
            // Replies for stocks not in F008 are only logged, under a key made of "K" and the
            // current time to the millisecond, and change nothing on screen.
            if (F008dr == null)
            {
                string LogMsg = "報價視窗:收到C17[交易代號" + ID + "非本交易員之推薦股票或造市商品]";
                EE_TmpFile.TempLogData.EE_Add("K" + DateTime.Now.ToString("HH:mm:ss.fff"), LogMsg, String.Empty);               
                return;
            }
            
            if (EE_CommonFunction.EE_GetStockKind(ID).Equals("03"))
            {
                // For kind "03" the quantity is left-padded to eight digits, e.g. "1500" becomes
                // "00001500", matching the eight-digit display used for that kind.
                Qty = Qty.PadLeft(8, '0');
            }

            //查詢
            DataRow[] rows = DT_F008.Select("Value='"+ID+"'");

            // Only result "0000" updates the tables and alerts; any other code falls through to
            // the error message box below.
            if (ResultCode == "0000")
            {
                DataRow[] datarr1 = DT_Quotation_Price.Select("Stock_ID='" + ID + "'");
                if (datarr1.Length > 0)
                {
                    // DT_Quotation_Price keeps the price for the side given by tag 54, in its
                    // Buy_Price or Sell_Price column.
                    datarr1[0][SideText + "_Price"] = Price;
                }

                DataRow[] datarr = DT_Quotation.Select("Stock_ID='" + ID + "'");

                DataRow curdr = null;

                if (datarr.Length > 0)
                {
                    curdr = datarr[0];
                }
                                               
                if (curdr != null)
                {
                    String BuySell_State = curdr["BuySell_State_1"] as string;
                    DataGridViewRow dr = dataGridView1.Rows.Cast<DataGridViewRow>().Where(x => (x.Cells["Stock_ID"].Value as string) == ID).FirstOrDefault();

                    // Editing is ended when the first-level state is not "00", or when the cell
                    // being edited is on this stock's grid row.
                    if ((BuySell_State != "00") || (dataGridView1.IsCurrentCellInEditMode && dataGridView1.CurrentCell.RowIndex == dataGridView1.Rows.IndexOf(dr)))
                    {
                        dataGridView1.EndEdit();
                    }

                    // QuoteTag is reset from QuoteTag_1, and the side opposite to the reply has
                    // its volume and price restored from its _Volume_All and _Price_1 columns.
                    curdr["QuoteTag"] = curdr["QuoteTag_1"];
                    String SubSideText = (SideText == "Buy") ? "Sell" : "Buy";

                    String allvol = curdr[SubSideText + "_Volume_All"] as string;
                    String StockKind = EE_CommonFunction.EE_GetStockKind(ID);

                    if (!String.IsNullOrEmpty(allvol))
                    {
                        // The stored total is padded to eight characters and split: "12500"
                        // becomes "00012500", giving "00012" for the lot column and "500" for the
                        // odd column; kind "03" keeps all eight characters in the lot column.
                        allvol = allvol.PadLeft(8, '0');
                        if (StockKind == "03")   //公債顯示為共8碼
                        {
                            curdr[SubSideText + "_Volume"] = allvol.Substring(0, 8);
                        }
                        else
                        {
                            curdr[SubSideText + "_Volume"] = allvol.Substring(0, 5);
                            curdr[SubSideText + "_Volume_1"] = allvol.Substring(5, 3);
                        }
                    }
                    else
                    {
                        // With no stored total both volume columns of the opposite side are
                        // cleared.
                        curdr[SubSideText + "_Volume"] = null;
                        curdr[SubSideText + "_Volume_1"] = null;
                    }

                    curdr[SubSideText + "_Price"] = curdr[SubSideText + "_Price_1"] ;

                    // The replied side, price, quantity and state "00" are passed to EE_SetNewRow
                    // with the existing row.
                    EE_SetNewRow(false, Side, curdr, ID, Price, Qty, "00");

                    dataGridView1.Columns["Error_msg"].Visible = true;
                    dataGridView1.Columns["Error_msg"].Visible = false;
                }
                else
                {

                    // For a stock not yet in the table, the first row with no Stock_ID is removed
                    // before a new row is filled by EE_SetNewRow and added.
                    EE_ReMoveNullRow();

                    DataRow newdr = DT_Quotation.NewRow();

                    EE_SetNewRow(false, Side, newdr, ID, Price, Qty, "00");
                    DT_Quotation.Rows.Add(newdr);
                }

                if (DT_Quotation.Rows.Count == 0)
                {
                    EE_AddNewRows();
                }


                // The first open form's MDI children are searched for EE_QuoteAlarm; if that child
                // is open it receives the same message type and raw text.
                Form TheFrm = System.Windows.Forms.Application.OpenForms[0].MdiChildren.FirstOrDefault(x => x.Name == "EE_QuoteAlarm");
                if (TheFrm != null)
                {
                    ((EE_ifaceForm)TheFrm).EE_getFixData(MsgType, SMsg);
                }

                //更新造市警示資訊
                EE_UpDateAlertStockid(ID);
               return;
            }

            // Any other result code is looked up as a "UC17" error text, formatted with "PELDALIX"
            // as its argument and shown as an error box.
            string temp = EE_CommonFunction.EE_GetErrorString("UC17", ResultCode);
            EE_CommonFunction.EE_MessageBoxShow(String.Format(temp, "PELDALIX"), false, "E");

        }

        /// <summary>
        ///顯示訊息並移至指定欄位
        /// </summary>
        /// <param name="Info"></param>
        /// <param name="DGVCell"></param>
        private void EE_Info4Alert(string Info, DataGridViewCell DGVCell)
        {
            // timer1 is started each time a message is shown; the label and current cell are set
            // at once.
            timer1.Start();
            lb_Info4.Text = Info;

            if (DGVCell != null)
            {
                dataGridView1.CurrentCell = DGVCell;
            }

        }

        /// <summary>
        /// 取得QuoUC05的流水號
        /// </summary>
        /// <returns></returns>
        public static String EE_GetAndAddQTicketNumber()
        {
            // Ticket numbers come from the first UsersInfo row: the stored value is returned and
            // the next one is written back, padded to five digits.
            DataTable Dt = EE_Data.EE_TmpFile.UsersInfo;

            String number = Dt.Rows[0]["QTicketNumber"] as string;

            int n = Convert.ToInt32(number) + 1;

            // E.g. "00041" returns "00041" and stores "00042"; past 99999 the stored text grows to
            // six digits because PadLeft never truncates.
            string str = n.ToString().PadLeft(5, '0');

            Dt.Rows[0]["QTicketNumber"] = str;

            return number;
        }
        
        /// <summary>
        /// 申報
        /// </summary>
        private void EE_DeclareAct()
        {
            if (Btn_Declare.Enabled == false)  //假如按鈕狀態為Disabled情況則不執行
            {
                return;
            }

            delete = false;   //重置刪除功能確認鍵         
            EE_StopInf04();   //批次執行此方法，第一筆暫先不執行，第二筆起則需要執行

            dataGridView1.EndEdit();    //此為結束DataGridView編輯狀態，有連線的方法才不會出現連線失敗
            Btn_Declare.Focus();
            dataGridView1.Focus();

            EE_ReMoveNullRow();         //移除新增時未填寫欄位內容  

            if (EE_CheckAllRows())   //檢查 櫃號、名稱、價量、報價狀況08代碼是須存在于公債檔及是否有填寫正確老鼠倉
            {
                EE_DeclareAllRows();  //逐筆傳送報價並且產生Tag 27 = P 當傳送最後一筆時不需要送Tag 27 = P
            }

            dataGridView1.Focus();

        }

        /// <summary>
        /// 用來檢查一堆按鈕是否能讓人亂按
        /// </summary>
        /// <param name="bl"></param>
        private void EE_lockBtn(bool bl)
        {
            // Passing false disables the action buttons and the grid and starts timer2, whose
            // ticks count the wait for a reply; passing true re-enables them, stops timer2 and
            // resets CountDown to 0.
            Btn_Delete.Enabled = bl;
            Btn_Search.Enabled = bl;
            Btn_Declare.Enabled = bl;
            Btn_Import_File.Enabled = bl;
            Btn_Exported_File.Enabled = bl;
            dataGridView1.Enabled = bl;
            if (bl)
            {
                timer2.Stop();
                CountDown = 0;
            }
            else
            {
                timer2.Start();
            }
        }

        #endregion

        #region 私有

        /// <summary>
        /// 右鍵開啟選單
        /// </summary>
        /// <param name="sender">rightMenu</param>
        /// <param name="e">e</param>
        private void rightMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                // MousePosition is in screen coordinates, so the menu is placed at the pointer.
                Point p = MousePosition;

                rightMenu.Location = p; // placed here, not shown again: Show inside its own Opening recurses under Mono
            }
            catch (Exception ex)
            {
                EE_CommonFunction.EE_ErrorMessage(this.Name, ex);
            }
        }

        /// <summary>
        /// timer2 倒數執行down table
        /// </summary>
        /// <param name="sender">timer2</param>
        /// <param name="e">e</param>
        private void timer2_Tick(object sender, EventArgs e)
        {
            try
            {
                // Each tick adds one to CountDown and shows it in lb_Info4 as a count of seconds.
                CountDown = CountDown + 1;

                lb_Info4.Text = "等待回應" + CountDown.ToString() + " 秒";

                // The timeout acts only when CountDown equals CountDownMax exactly: timer2 stops,
                // the user is asked about resending, CountDown resets, timer4 starts and the
                // delete confirmation flag is cleared.
                if (CountDown == EE_TmpFile.CountDownMax)
                {
                    timer2.Stop();

                    EE_CommonFunction.EE_MessageBoxShow(this, "訊息傳送逾時[" + CountDown.ToString() + "秒] !，是否重送 ?", true, "W");
                    CountDown = 0;
                    timer4.Start();
                    delete = false;
                }
            }
            catch (Exception ex)
            {
                EE_CommonFunction.EE_ErrorMessage(this.Name, ex);
            }
        }

        /// <summary>
        /// 畫面改變大小時調整資訊
        /// </summary>
        /// <param name="sender">EE_Quotation</param>
        /// <param name="e">e</param>
        private void EE_Quotation_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                // quoscr becomes 1 when the form is maximized; otherwise a value of 0 or more
                // becomes 0 and a negative value becomes 1, e.g. -1 gives 1.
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

        /// <summary>
        /// 移除快照使用過的標的物報價標的物資訊
        /// </summary>
        /// <param name="dr"></param>
        private void EE_RemoveRow(DataRow dr)
        {
            // Before the data row is removed, if its grid row is the last one the current cell
            // moves up: with 3 grid rows it moves to row 1, with 2 rows to row 0, and with 1 row
            // it is left as is.
            String stockid = dr["Stock_ID"] as string;
            DataGridViewRow curdr = dataGridView1.Rows.Cast<DataGridViewRow>().Where(r => (r.Cells["Stock_ID"].Value as String) == stockid).FirstOrDefault();
            if (curdr != null)
            {
                int rowindex = dataGridView1.Rows.IndexOf(curdr);
                if (rowindex == dataGridView1.Rows.Count - 1)
                {
                    if (dataGridView1.Rows.Count - 2 > 0)
                    {
                        dataGridView1.CurrentCell = dataGridView1.Rows[dataGridView1.Rows.Count - 2].Cells[0];
                    }
                    else if (dataGridView1.Rows.Count - 2 == 0)
                    {
                        dataGridView1.CurrentCell = dataGridView1.Rows[0].Cells[0];
                    }
                }
            }

            // The row is removed from DT_Quotation even when no grid row shows it.
            DT_Quotation.Rows.Remove(dr);
        }

        /// <summary>
        /// 右鍵菜單關閉前進行檢查
        /// </summary>
        /// <param name="sender">rightMenu</param>
        /// <param name="e">e</param>
        private void rightMenu_Closing(object sender, ToolStripDropDownClosingEventArgs e)
        {
            try
            {
                // Only closes caused by the keyboard are checked; the close is cancelled while the
                // key with code 39 is down, which GetAsyncKeyState reports as a negative value.
                ToolStripDropDownCloseReason CloseReason = e.CloseReason;
                if (CloseReason == ToolStripDropDownCloseReason.Keyboard)

                {
                    if (GetAsyncKeyState(39) < 0)
                    {
                        e.Cancel = true;
                    }
                }
            }
            catch (Exception ex)
            {
                EE_CommonFunction.EE_ErrorMessage(this.Name, ex);
            }
            finally
            {
            }

        }

        /// <summary>
        /// 儲存使用者使用按下報價標的物列表時的欄位位置
        /// </summary>
        /// <param name="sender">dataGridView1</param>
        /// <param name="e">e</param>
        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // columnDown records the clicked column on every click, including header clicks
                // where RowIndex is -1.
                columnDown = e.ColumnIndex;

                if (e.RowIndex > -1)
                {
                    String CellName = dataGridView1.Columns[e.ColumnIndex].Name;
                    String stockid = dataGridView1.Rows[e.RowIndex].Cells[0].Value as String;
                    // For the state column, Error_msg of the current row is shown when its
                    // BuySell_State_1 parses to a number above zero; "00" or non-numeric states
                    // leave the label unchanged.
                    if (CellName == "BuySell_State")
                    {
                        String State = dataGridView1.CurrentRow.Cells["BuySell_State_1"].Value as string;
                        Int32 StateValue;
                        if (Int32.TryParse(State, out StateValue) && StateValue > 0)
                        {
                            lb_Info4.Text = dataGridView1.CurrentRow.Cells["Error_msg"].Value as string;
                        }

                    }

                }
            }
            catch (Exception ex)
            {
                EE_CommonFunction.EE_ErrorMessage(this.Name, ex);
            }
            finally
            {
            }

        }

        /// <summary>
        /// 報價檯編輯新增行時空白轉換
        /// </summary>
        private void EE_ReMoveNullRow()
        {
            // Only the first row whose Stock_ID is null is removed; any further blank rows stay.
            DataRow[] drNullRows = DT_Quotation.Select("Stock_ID is null");
            if (
                 drNullRows.Length > 0)
            {
                DT_Quotation.Rows.Remove(drNullRows[0]);
            }
        }


        /// <summary>
        /// 按下無庫存後顯示不買不賣的確認訊息
        /// 按下不賣不買後無庫存打勾
        /// </summary>
        /// <param name="sender">dataGridView1</param>
        /// <param name="e">e</param>
        private void dataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // 按下無庫存後顯示不買不賣的確認訊息；按下不賣不買後無庫存打勾
                if (e.RowIndex > -1)
                {
                    string CellName = dataGridView1.Columns[e.ColumnIndex].Name;
                    string stockid = dataGridView1.Rows[e.RowIndex].Cells[0].Value as string;
                    Boolean chkup = false;
                    //按下無庫存後顯示不買不賣的確認訊息
                    if (CellName == "QuoteTag" && !String.IsNullOrEmpty(stockid))
                    {
                        chkup = Convert.ToBoolean(dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value);

                        if (chkup)
                        {
                            // Clearing the box sets it false and calls EE_UpdateState with "2" and
                            // "00" for the row.
                            dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = false;
                            EE_UpdateState("2", "00", dataGridView1.Rows[e.RowIndex]);

                        }
                        else
                        {
                            // Setting the box needs confirmation: the name from DT_008, empty when
                            // the stock is absent, is shown by EE_OpenAlert, and the box is set
                            // true only on a true result.
                            DataRow drselect = DT_008.AsEnumerable().Where(r => r.Field<String>("stockID") == stockid).DefaultIfEmpty().FirstOrDefault();

                            String stockidname = drselect == null ? "" : drselect["stockIdName"].ToString();


                            if (EE_OpenAlert(stockidname, "請確認是否勾選為無庫存?"))
                            {

                                dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = true;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                EE_CommonFunction.EE_ErrorMessage(this.Name, ex);
            }
            finally
            {
            }
        }

        /// <summary>
        /// 快速搜尋下拉式選單事件
        /// </summary>
        /// <param name="sender">cb_stockid</param>
        /// <param name="e">e</param>
        private void cbb_stockid_SelectionChangeCommitted(object sender, EventArgs e)
        {
            try
            {
                {
                    DataGridViewRow dr = null;
                    // For a selected stock id, the second cell of the matching grid row becomes
                    // current and editing starts there; an id with no row changes nothing.
                    string Stockid = (sender as ComboBox).SelectedValue as string;

                    if (!String.IsNullOrEmpty(Stockid))
                    {
                        dr = dataGridView1.Rows.Cast<DataGridViewRow>().AsEnumerable().Where(x => (x.Cells[0].Value as string) == Stockid).FirstOrDefault();

                        if (dr != null)
                        {
                            dataGridView1.CurrentCell = dr.Cells[1];
                            dataGridView1.BeginEdit(true);
                        }

                    }

                }
            }
            catch (Exception ex)
            {
                EE_CommonFunction.EE_ErrorMessage(this.Name, ex);
            }
            finally
            {
            }
        }

        /// <summary>
        /// 快速搜尋測試下拉選單的值
        /// </summary>
        /// <param name="sender">cb_stockid</param>
        /// <param name="e">e</param>
        private void comboBox_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                // FindString looks for an item starting with the typed text; if none does, the
                // text is cleared so only listed ids remain in the box.
                int number = ((ComboBox)sender).FindString(((ComboBox)sender).Text);
                if (number < 0)
                {
                    ((ComboBox)sender).Text = String.Empty;
                }

            }
            catch (Exception ex)
            {
                EE_CommonFunction.EE_ErrorMessage(this.Name, ex);
            }
            finally
            {
            }
        }

        /// <summary>
        /// 有執行報價時將造市監看中的該冷門股移出監看
        /// </summary>
        /// <param name="stockid">股票代號</param>
        public Boolean EE_RemoveColdStockidAlert(String stockid)
        {
            // Removes the first DT_Alert row for the stock and returns true, or returns false when
            // none exists.
            DataRow dataaddrow = EE_Data.EE_TmpFile.DT_Alert.AsEnumerable().Where(x => (x["stockID"] as string) == stockid).FirstOrDefault();

            if (dataaddrow != null)
            {
                EE_Data.EE_TmpFile.DT_Alert.Rows.Remove(dataaddrow);
                return true;
            }
            return false;
        }
        /// <summary>
        /// 表單取得焦點存名稱
        /// </summary>
        /// <param name="sender">EE_Quotation</param>
        /// <param name="e">e</param>
        private void EE_Quotation_Enter(object sender, EventArgs e)
        {
            try
            {
                App_Code.EE_CommonFunction.EE_SaveFormName(this.Name);
            }
            catch (Exception ex)
            {
                EE_CommonFunction.EE_ErrorMessage(this.Name, ex);
            }
        }

        /// <summary>
        /// 讓數量可以直接以可輸入來給值
        /// </summary>
        /// <param name="sender">dataGridView1</param>
        /// <param name="e">e</param>
        private void dataGridView1_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // The row index comes from the NowCurrRow field rather than the event arguments,
                // and the column from the current cell.
                int a = NowCurrRow;
                string b = dataGridView1.Columns[dataGridView1.CurrentCell.ColumnIndex].Name;
                string StockID;
                // Leaving an odd-lot column fills "000" into either odd column whose lot column
                // has a value but whose own value is null, e.g. lot "00012" with empty odd becomes
                // 12 lots and "000".
                if (b == "Buy_Volume_1" || b == "Sell_Volume_1")
                {
                    StockID = dataGridView1.Rows[a].Cells[0].Value as String;
                    // An empty stock id gives an empty kind, which is handled as not "03".
                    string stockID = String.IsNullOrEmpty(StockID) ? String.Empty : EE_CommonFunction.EE_GetStockKind(StockID.ToUpper());

                    if (!stockID.Equals("03"))
                    {
                        object value = dataGridView1.Rows[a].Cells[dataGridView1.CurrentCell.ColumnIndex].Value;
                        string buyorsell = b.IndexOf("Buy") > -1 ? "Buy" : "Sell";

                        object BuySell_State = dataGridView1.Rows[a].Cells["BuySell_State_1"].Value;

                        String stockid = dataGridView1.Rows[a].Cells["Stock_ID"].Value as string;
                        String Buy_Volume = dataGridView1.Rows[a].Cells["Buy_Volume"].Value as string;
                        String Sell_Volume = dataGridView1.Rows[a].Cells["Sell_Volume"].Value as string;

                        String Buy_Volume_1 = dataGridView1.Rows[a].Cells["Buy_Volume_1"].Value as string;
                        String Sell_Volume_1 = dataGridView1.Rows[a].Cells["Sell_Volume_1"].Value as string;

                        if (stockid != null && Buy_Volume != null && Buy_Volume_1 == null)
                        {
                            dataGridView1.Rows[a].Cells["Buy_Volume_1"].Value = "000";
                        }
                        if (stockid != null && Sell_Volume != null && Sell_Volume_1 == null)
                        {
                            dataGridView1.Rows[a].Cells["Sell_Volume_1"].Value = "000";
                        }

                    }
                }

            }
            catch (Exception ex)
            {
                EE_CommonFunction.EE_ErrorMessage(this.Name, ex);
            }
            finally
            {
            }
        }

        /// <summary>
        /// 查詢模式逾時後清除查詢代號與訊息並停止計時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timer3_Tick(object sender, EventArgs e)
        {
            // Each tick counts up; on the third tick (count 3 > 2) the search id and label are
            // cleared, the count reset and timer3 stopped.
            SearchStockIDModleCount++;
            if (SearchStockIDModleCount > 2)
            {
                SearchStockID = String.Empty;
                lb_Info4.Text = String.Empty;
                SearchStockIDModleCount = 0;
                timer3.Stop();
            }
        }

        /// <summary>
        /// 字體設定
        /// </summary>
        /// <param name="sender">EE_Quotation</param>
        /// <param name="e">e</param>
        private void EE_Quotation_FontChanged(object sender, EventArgs e)
        {
            try
            {
                // At font size 12 each button is made 3 pixels wider than its stored size and
                // shifted right by growing offsets (0, 3, 6, 8, then 12); any other size restores
                // the stored locations and sizes.
                if (Font.Size == 12)
                {
                    this.Btn_Delete.Location = new Point(Btn_Delete_Location.X, Btn_Delete_Location.Y);
                    this.Btn_Delete.Size = new Size((Btn_File_Size.Width + 3), Btn_File_Size.Height);

                    this.Btn_Search.Location = new Point(Btn_Search_Location.X + 3, Btn_Search_Location.Y);
                    this.Btn_Search.Size = new Size((Btn_File_Size.Width + 3), Btn_File_Size.Height);

                    this.Btn_Declare.Location = new Point(Btn_Declare_Location.X + 6, Btn_Declare_Location.Y);
                    this.Btn_Declare.Size = new Size((Btn_File_Size.Width + 3), Btn_File_Size.Height);

                    this.Btn_Import_File.Location = new Point(Btn_Import_Location.X + 8, Btn_Import_Location.Y);
                    this.Btn_Import_File.Size = new Size((Btn_File_Size.Width + 3), Btn_File_Size.Height);

                    this.Btn_Exported_File.Location = new Point(Btn_Exported_Location.X + 12, Btn_Exported_Location.Y);
                    this.Btn_Exported_File.Size = new Size((Btn_File_Size.Width + 3), Btn_File_Size.Height);

                    this.Btn_Select_Up.Location = new Point(Btn_Select_Up_Location.X + 12, Btn_Select_Up_Location.Y);
                    this.Btn_Select_Up.Size = new Size((Btn_Select_Size.Width + 3), Btn_Select_Size.Height);

                    this.Btn_Select_Down.Location = new Point(Btn_Select_Down_Location.X + 12, Btn_Select_Down_Location.Y);
                    this.Btn_Select_Down.Size = new Size((Btn_Select_Size.Width + 3), Btn_Select_Size.Height);

                    this.btn_Quotation.Location = new Point(btn_Quotation_Location.X + 12, btn_Quotation_Location.Y);
                    this.btn_Quotation.Size = new Size((Btn_File_Size.Width + 3), Btn_File_Size.Height);
                }
                else
                {
                    this.Btn_Delete.Location = new Point(Btn_Delete_Location.X, Btn_Delete_Location.Y);
                    this.Btn_Delete.Size = new Size(Btn_File_Size.Width, Btn_File_Size.Height);

                    this.Btn_Search.Location = new Point(Btn_Search_Location.X, Btn_Search_Location.Y);
                    this.Btn_Search.Size = new Size(Btn_File_Size.Width, Btn_File_Size.Height);

                    this.Btn_Declare.Location = new Point(Btn_Declare_Location.X, Btn_Declare_Location.Y);
                    this.Btn_Declare.Size = new Size(Btn_File_Size.Width, Btn_File_Size.Height);

                    this.Btn_Import_File.Location = new Point(Btn_Import_Location.X, Btn_Import_Location.Y);
                    this.Btn_Import_File.Size = new Size(Btn_File_Size.Width, Btn_File_Size.Height);

                    this.Btn_Exported_File.Location = new Point(Btn_Exported_Location.X, Btn_Exported_Location.Y);
                    this.Btn_Exported_File.Size = new Size(Btn_File_Size.Width, Btn_File_Size.Height);

                    this.Btn_Select_Up.Location = new Point(Btn_Select_Up_Location.X, Btn_Select_Up_Location.Y);
                    this.Btn_Select_Up.Size = new Size(Btn_Select_Size.Width, Btn_Select_Size.Height);

                    this.Btn_Select_Down.Location = new Point(Btn_Select_Down_Location.X, Btn_Select_Down_Location.Y);
                    this.Btn_Select_Down.Size = new Size(Btn_Select_Size.Width, Btn_Select_Size.Height);

                    this.btn_Quotation.Location = new Point(btn_Quotation_Location.X, btn_Quotation_Location.Y);
                    this.btn_Quotation.Size = new Size(Btn_File_Size.Width, Btn_File_Size.Height);
                }
            }
            catch (Exception ex)
            {
                EE_CommonFunction.EE_ErrorMessage(this.Name, ex);
            }
        }

        #endregion
        #endregion
        #endregion

    }
}
