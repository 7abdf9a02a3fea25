/*
 * Builds and tracks market-maker quotes in a grid form backed by the DT_Quotation table. EE_GetU02
 * filters quote rows by their BuySell_State_1 code and turns each side with a non-zero volume into
 * a fixed-width U02 row through EE_SetU02Row. EE_getFixData handles replies on the UI thread: UC16
 * loads a downloaded file, UC17 updates are queued while a search is pending, and UP10 updates or
 * reports one quote by its order id. EE_Search sets the shared Search flag through EE_C15 before
 * sending C15, and the UC16 reply clears it and replays the queued UC17 messages. Row moves and
 * the two delete paths edit the grid and DT_Quotation directly, and only EE_Delete sends a P02
 * message.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using System.Linq;
using PELDALIX.EE_Data;
using PELDALIX.iface;
using PELDALIX.App_Code;

namespace PELDALIX.FormC1.MarketMaking
{
    public partial class EE_Quotation : Form, EE_ifaceForm
    {
        /// <summary>
        /// Adds one row to DT_U02 for the buy side (type "1") or the sell side (any other type),
        /// reading that side's "Buy_…" or "Sell_…" columns from ValueRow. Stock_ID is left-padded
        /// with spaces to six characters, both for the stock-kind lookup and for the StockNo cell.
        /// </summary>
        private void EE_SetU02Row(string type, DataTable DT_U02, DataRow ValueRow)
        {
            DataRow newRow = DT_U02.NewRow();
            string side = type == "1" ? "Buy" : "Sell";
            string stockKind = EE_CommonFunction.EE_GetStockKind(ValueRow["Stock_ID"].ToString().PadLeft(6, ' '));
            string price = ValueRow[side + "_Price"] as string;
            string quantity = EE_CommonFunction.EE_LeftStringToSend(5, '0', ValueRow[side + "_Volume"].ToString()) + EE_CommonFunction.EE_LeftStringToSend(3, '0', ValueRow[side + "_Volume_1"].ToString());
            // For stock kind "03" only the main volume is sent, at width 8, and the odd-lot column
            // is ignored.
            if (stockKind == "03")
            {
                quantity = EE_CommonFunction.EE_LeftStringToSend(8, '0', ValueRow[side + "_Volume"].ToString());
            }
            // The format always keeps at least five integer digits and exactly four decimals, so
            // 12.5 becomes "00012.5000". A null price string converts to 0 and becomes
            // "00000.0000".
            price = Convert.ToDecimal(price).ToString("#00000.0000");
            newRow["StockNo"] = ValueRow["Stock_ID"].ToString().PadLeft(6, ' ');
            // The first letter of side, giving "B" or "S".
            newRow["BuySell"] = side.Substring(0, 1);
            newRow["Price"] = price;
            newRow["Quantity"] = quantity.PadLeft(10, '0');
            DT_U02.Rows.Add(newRow);
        }
        /// <summary>
        /// Returns a new U02 table holding one row per quote side that has a positive volume. The
        /// schema comes from DT_U02_2 when _U02 is true and from DT_U02 otherwise. State chooses
        /// which BuySell_State_1 values are included: exactly "000" means every row, any other zero
        /// value means rows in state 0, a negative value means states above 0 or equal to -1, -2 or
        /// -6, and a positive value means states above 0.
        /// </summary>
        private DataTable EE_GetU02(string State, bool _U02)
        {
            DataTable DT_U02 = _U02 ? new EE_DT().DT_U02_2() : new EE_DT().DT_U02();
            // State has to parse as an integer even for the "000" case, because this conversion
            // runs before that check.
            int stateValue = Convert.ToInt32(State);
            // The string is compared, not stateValue, so "0" or "00" skip this branch and go to
            // the state-0 filter below.
            if (State == "000")
            {
                // DefaultIfEmpty yields a single null element when DT_Quotation has no rows.
                IEnumerable<DataRow> allRows = (from TempDT in DT_Quotation.AsEnumerable()
                                                select TempDT).DefaultIfEmpty();
                foreach (DataRow row in allRows)
                {
                    string buyQTY = EE_CommonFunction.EE_LeftStringToSend(5, '0', row["Buy_Volume"].ToString()) + EE_CommonFunction.EE_LeftStringToSend(3, '0', row["Buy_Volume_1"].ToString());
                    // The eight-character buy quantity is read as one number, so a row whose main
                    // and odd-lot volumes are both zero, such as "00000" + "000", adds no buy
                    // line.
                    decimal buyVolume = EE_CommonFunction.EE_ConvertDecimal(buyQTY);
                    string sellQTY = EE_CommonFunction.EE_LeftStringToSend(5, '0', row["Sell_Volume"].ToString()) + EE_CommonFunction.EE_LeftStringToSend(3, '0', row["Sell_Volume_1"].ToString());
                    decimal sellVolume = EE_CommonFunction.EE_ConvertDecimal(sellQTY);
                    if (buyVolume > 0)
                    {
                        if (_U02)
                        {
                            EE_SetU02Row("1", DT_U02, row);
                        }
                        else
                        {
                            EE_SetU02Row("1", DT_U02, row);
                        }
                    }
                    if (sellVolume > 0)
                    {
                        if (_U02)
                        {
                            EE_SetU02Row("2", DT_U02, row);
                        }
                        else
                        {
                            EE_SetU02Row("2", DT_U02, row);
                        }
                    }
                }
                return DT_U02;
            }
            if (stateValue == 0)
            {
                IEnumerable<DataRow> stateRows = (from TempDT in DT_Quotation.AsEnumerable()
                                                  where Convert.ToInt32(TempDT.Field<string>("BuySell_State_1")) == 0
                                                    && !string.IsNullOrEmpty(TempDT.Field<string>("BuySell_State_1"))
                                                  select TempDT).DefaultIfEmpty();
                // When no row matches, DefaultIfEmpty leaves a single null element, and this test
                // skips the loop in that case.
                if (stateRows.FirstOrDefault() != null)
                {
                    foreach (DataRow row in stateRows)
                    {
                        string buyQTY = EE_CommonFunction.EE_LeftStringToSend(5, '0', row["Buy_Volume"].ToString()) + EE_CommonFunction.EE_LeftStringToSend(3, '0', row["Buy_Volume_1"].ToString());
                        decimal buyVolume = EE_CommonFunction.EE_ConvertDecimal(buyQTY);
                        string sellQTY = EE_CommonFunction.EE_LeftStringToSend(5, '0', row["Sell_Volume"].ToString()) + EE_CommonFunction.EE_LeftStringToSend(3, '0', row["Sell_Volume_1"].ToString());
                        decimal sellVolume = EE_CommonFunction.EE_ConvertDecimal(sellQTY);
                        int rowState = EE_CommonFunction.EE_ConvertInt(row["BuySell_State_1"] as string);
                        if (buyVolume > 0)
                        {
                            // Every row in this set already has state 0, so this test passes for
                            // all of them.
                            if (rowState >= 0 || rowState == -1 || rowState == -2 || rowState == -6)
                            {
                                EE_SetU02Row("1", DT_U02, row);
                            }
                        }
                        if (sellVolume > 0)
                        {
                            if (rowState >= 0 || rowState == -1 || rowState == -2 || rowState == -6)
                            {
                                EE_SetU02Row("2", DT_U02, row);
                            }
                        }
                    }
                }
            }
            else if (stateValue < 0)
            {
                // A negative State selects quotes in a positive state and those in states -1, -2
                // and -6.
                IEnumerable<DataRow> stateRows = (from TempDT in DT_Quotation.AsEnumerable()
                                                  where Convert.ToInt32(TempDT.Field<string>("BuySell_State_1")) > 0
                                                    || Convert.ToInt32(TempDT.Field<string>("BuySell_State_1")) == -1
                                                    || Convert.ToInt32(TempDT.Field<string>("BuySell_State_1")) == -2
                                                    || Convert.ToInt32(TempDT.Field<string>("BuySell_State_1")) == -6
                                                  select TempDT).DefaultIfEmpty();
                if (stateRows.FirstOrDefault() != null)
                {
                    foreach (DataRow row in stateRows)
                    {
                        string buyQTY = EE_CommonFunction.EE_LeftStringToSend(5, '0', row["Buy_Volume"].ToString()) + EE_CommonFunction.EE_LeftStringToSend(3, '0', row["Buy_Volume_1"].ToString());
                        decimal buyVolume = EE_CommonFunction.EE_ConvertDecimal(buyQTY);
                        string sellQTY = EE_CommonFunction.EE_LeftStringToSend(5, '0', row["Sell_Volume"].ToString()) + EE_CommonFunction.EE_LeftStringToSend(3, '0', row["Sell_Volume_1"].ToString());
                        decimal sellVolume = EE_CommonFunction.EE_ConvertDecimal(sellQTY);
                        int rowState = EE_CommonFunction.EE_ConvertInt(row["BuySell_State_1"] as string);
                        if (buyVolume > 0)
                        {
                            if (rowState >= 0 || rowState == -1 || rowState == -2 || rowState == -6)
                            {
                                EE_SetU02Row("1", DT_U02, row);
                            }
                        }
                        if (sellVolume > 0)
                        {
                            if (rowState >= 0 || rowState == -1 || rowState == -2 || rowState == -6)
                            {
                                EE_SetU02Row("2", DT_U02, row);
                            }
                        }
                    }
                }
            }
            else if (stateValue > 0)
            {
                // A positive State keeps only quotes whose state is above 0.
                IEnumerable<DataRow> stateRows = (from TempDT in DT_Quotation.AsEnumerable()
                                                  where Convert.ToInt32(TempDT.Field<string>("BuySell_State_1")) > 0
                                                  select TempDT).DefaultIfEmpty();
                if (stateRows.FirstOrDefault() != null)
                {
                    foreach (DataRow row in stateRows)
                    {
                        string buyQTY = EE_CommonFunction.EE_LeftStringToSend(5, '0', row["Buy_Volume"].ToString()) + EE_CommonFunction.EE_LeftStringToSend(3, '0', row["Buy_Volume_1"].ToString());
                        decimal buyVolume = EE_CommonFunction.EE_ConvertDecimal(buyQTY);
                        string sellQTY = EE_CommonFunction.EE_LeftStringToSend(5, '0', row["Sell_Volume"].ToString()) + EE_CommonFunction.EE_LeftStringToSend(3, '0', row["Sell_Volume_1"].ToString());
                        decimal sellVolume = EE_CommonFunction.EE_ConvertDecimal(sellQTY);
                        string rowStateText = row["BuySell_State_1"] as string;
                        int rowState = Convert.ToInt32(rowStateText);
                        // Both sides also check rowState > 0, which every row chosen by the filter
                        // above already meets.
                        if (buyVolume > 0 && rowState > 0)
                        {
                            EE_SetU02Row("1", DT_U02, row);
                        }
                        if (sellVolume > 0 && rowState > 0)
                        {
                            EE_SetU02Row("2", DT_U02, row);
                        }
                    }
                }
            }
            return DT_U02;
        }
        /// <summary>
        /// Entry point for replies from the messaging layer. It may be called from any thread, and
        /// tag 80004 carries the result code, where "0000" means success. UC16 ends a search, UC17
        /// updates a row, and UP10 confirms or rejects a quote sent for one grid row.
        /// </summary>
        public void EE_getFixData(string MsgType, string SMsg)
        {
            try
            {
                // Calls from another thread are posted back to the form's UI thread with the same
                // arguments, and the work is then done in that second call.
                if (InvokeRequired)
                {
                    BeginInvoke(new Action<string, string>(EE_getFixData), new object[] { MsgType, SMsg });
                }
                else
                {
                    string result = "",
                    value = "";
                    result = EE_CommonFunction.EE_TagValue(SMsg, "80004");
                    // UC16 is the reply to the C15 search: it reloads data from a file, then
                    // replays the UC17 updates that arrived while the search was pending.
                    if (MsgType == "UC16")
                    {
                        lb_Info4.Text = string.Empty;
                        // Buttons are unlocked and the countdown reset whether or not the search
                        // succeeded.
                        EE_lockBtn(true);
                        CountDown = 0;
                        if (result == "0000")
                        {
                            value = EE_CommonFunction.EE_TagValue(SMsg, "80008");
                            // Tag 80008 holds the file name. The download counts as done only when
                            // EE_FileDownload returns this form's Name, and any other return value
                            // shows the error box.
                            string _FileDownload = ((EE_Main)ParentForm).application.EE_FileDownload(Name, "sent", "FILE", value);
                            if (_FileDownload != Name)
                            {
                                EE_CommonFunction.EE_MessageBoxShow(Text + "檔案下載錯誤!請重新查詢", false, "E");
                            }
                            else
                            {
                                string EE_usDataFilesPath = EE_CommonFunction.EE_GetPath("DownLoad", value);
                                EE_SetData(value);
                                EE_Info();
                                EE_UpDateAlert();
                            }
                        }
                        else
                        {
                            string DElStr = EE_CommonFunction.EE_GetErrorString("UC16", result);
                            EE_CommonFunction.EE_MessageBoxShow(string.Format(DElStr, "PELDALIX"), false, "E");
                        }
                        // UC17 messages queued while Search was true are applied in arrival order,
                        // after the new data is loaded.
                        while (TempC17.Count > 0)
                        {
                            EE_UpdateUC17("UC17", TempC17.Dequeue());
                        }
                        // Clearing Search stops further UC17 messages from being queued.
                        Search = false;
                        dataGridView1.Focus();
                    }
                    else if (MsgType == "UC17")
                    {
                        // During a pending search each UC17 is both queued and applied at once, so
                        // it is applied again after the search data loads.
                        if (Search)
                        {
                            TempC17.Enqueue(SMsg);
                        }
                        EE_UpdateUC17(MsgType, SMsg);
                    }
                    else if (MsgType == "UP10")
                    {
                        lb_Info4.Text = string.Empty;
                        CountDown = 0;
                        EE_lockBtn(true);
                        value = EE_CommonFunction.EE_TagValue(SMsg, "11");
                        // Tags 81029/81041/81028 are the buy-side values and 81032/81044/81031 the
                        // sell-side values. They are compared below with all-zero strings to
                        // detect a side that traded in full.
                        string completePrice = EE_CommonFunction.EE_TagValue(SMsg, "81029");
                        string buyValue = EE_CommonFunction.EE_TagValue(SMsg, "81041");
                        string buyAccount = EE_CommonFunction.EE_TagValue(SMsg, "81028");
                        string sellCompletePrice = EE_CommonFunction.EE_TagValue(SMsg, "81032");
                        string sellValue = EE_CommonFunction.EE_TagValue(SMsg, "81044");
                        string sellAccount = EE_CommonFunction.EE_TagValue(SMsg, "81031");
                        string zerofill = "0000000";
                        // DefaultIfEmpty followed by FirstOrDefault gives null when no grid row
                        // carries this order id, and the null is handled on both the success and
                        // the error path.
                        DataGridViewRow x = (from r in dataGridView1.Rows.Cast<DataGridViewRow>()
                                             where r.Cells["Buy_clOrdID"].Value.ToString().Equals(value) || r.Cells["Sell_clOrdID"].Value.ToString().Equals(value)
                                             select r).DefaultIfEmpty().FirstOrDefault();
                        EE_lockBtn(true);
                        if (result == "0000")
                        {
                            if (x != null)
                            {
                                string messages = string.Empty;
                                string stockID = x.Cells["Stock_ID"].Value as string;
                                // The current QuoteTag is copied into QuoteTag_1, next to the
                                // values the reply confirmed.
                                bool QuoteTag = Convert.ToBoolean(x.Cells["QuoteTag"].Value);
                                x.Cells["QuoteTag_1"].Value = QuoteTag;
                                DataRow EE_DR = ((DataRowView)x.DataBoundItem).Row;
                                // A row can hold the same id in both clOrdID cells, as EE_Delete
                                // sets it, and then both sides are written back to the bound
                                // DataRow.
                                if (x.Cells["Buy_clOrdID"].Value.ToString() == value)
                                {
                                    string Buy_Volume_All = x.Cells["Buy_Volume_All"].Value as string;
                                    string SetBuy_Price_1 = buyValue;
                                    EE_SetNewRow(false, "1", EE_DR, stockID, SetBuy_Price_1, buyAccount, "00");
                                }
                                if (x.Cells["Sell_clOrdID"].Value.ToString() == value)
                                {
                                    string Sell_Volume_All = x.Cells["Sell_Volume_All"].Value as string;
                                    string SetSell_Price_1 = sellValue;
                                    EE_SetNewRow(false, "2", EE_DR, stockID, SetSell_Price_1, sellAccount, "00");
                                }
                                // A full-fill alert is raised when a side has account "00000000",
                                // a non-zero price and a completion value other than "0000000".
                                // The alert text is the row's first cell followed by the buy
                                // and/or sell label.
                                if ((buyAccount == "00000000" && buyValue != "00000.0000" && !completePrice.Equals(zerofill)) ||
                                    (sellAccount == "00000000" && sellValue != "00000.0000" && !sellCompletePrice.Equals(zerofill)))
                                {
                                    if (buyAccount == "00000000" && buyValue != "00000.0000")
                                    {
                                        messages = "報買價 ";
                                    }
                                    if (sellAccount == "00000000" && sellValue != "00000.0000")
                                    {
                                        messages += "報賣價 ";
                                    }
                                    string sendMessage = x.Cells[0].Value.ToString() + messages + "立即全部成交";
                                    EE_Info4Alert(sendMessage);
                                }
                                else
                                {
                                    lb_Info4.Text = "";
                                }
                            }
                            else
                            {
                                lb_Info4.Text = "";
                            }
                            // While any grid row still has a non-blank state other than "00", and
                            // this reply was not for a delete, EE_DeclareAllRows runs to continue
                            // declaring quotes.
                            DataGridViewRow DR = (from r in EE_GetSendRow()
                                                  select r).FirstOrDefault();
                            if (DR != null && !delete)
                            {
                                EE_DeclareAllRows();
                            }
                        }
                        else
                        {
                            string ErrorStr = EE_CommonFunction.EE_GetErrorString("UP10", result);
                            // Characters 2 and 3 of the result code become the row's new state;
                            // for result "1234" that is "34". The code must have at least four
                            // characters.
                            string ReplaceStr = result.Substring(2, 2);
                            if (x != null)
                            {
                                string Buy_clOrdID = x.Cells["Buy_clOrdID"].Value as string;
                                string Sell_clOrdID = x.Cells["Sell_clOrdID"].Value as string;
                                // The buy id is checked first, so when both ids match only the buy
                                // side's state is updated.
                                if (!string.IsNullOrEmpty(Buy_clOrdID) && Buy_clOrdID.Equals(value))
                                {
                                    EE_UpdateState("1", ReplaceStr, x);
                                }
                                else if (!string.IsNullOrEmpty(Sell_clOrdID) && Sell_clOrdID.Equals(value))
                                {
                                    EE_UpdateState("2", ReplaceStr, x);
                                }
                            }
                            EE_Info4Alert(ErrorStr);
                            if (x != null)
                            {
                                // The error text is also kept in the row's Error_msg cell, so it
                                // stays visible after the alert.
                                x.Cells["Error_msg"].Value = ErrorStr;
                            }
                        }
                        dataGridView1.Focus();
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception in these handlers is passed to EE_ErrorMessage with the form name
                // and is not rethrown.
                PELDALIX.App_Code.EE_CommonFunction.EE_ErrorMessage(Name, ex);
            }
        }
        /// <summary>
        /// Assigns icons to the context-menu items, the up/down buttons and the six pairs of U02
        /// save items. Each pair uses "market_save_2.png" for the first item and "market_save.png"
        /// for the second.
        /// </summary>
        private void EE_SetIMage()
        {
            RightMenu_Tool.Image = EE_CommonFunction.EE_SetImage("market.png");
            RightMenu_Search.Image = EE_CommonFunction.EE_SetImage("market_search.png");
            RightMenu_Ok.Image = EE_CommonFunction.EE_SetImage("market_3.png");
            RightMenu_Import.Image = EE_CommonFunction.EE_SetImage("market_4.png");
            RightMenu_Export.Image = EE_CommonFunction.EE_SetImage("market_5.png");
            Btn_Select_Up.Image = EE_CommonFunction.EE_SetImage("Up.png");
            Btn_Select_Down.Image = EE_CommonFunction.EE_SetImage("Down.png");
            RightMenu_Export_Finish.Image = EE_CommonFunction.EE_SetImage("market_fin.png");
            RightMenu_Export_Error.Image = EE_CommonFunction.EE_SetImage("market_mis.png");
            RightMenu_Export_No.Image = EE_CommonFunction.EE_SetImage("market_yet.png");
            RightMenu_Export_Ok.Image = EE_CommonFunction.EE_SetImage("market_6.png");
            RightMenu_Export_All.Image = EE_CommonFunction.EE_SetImage("market_all.png");
            RightMenu_Export_Import.Image = EE_CommonFunction.EE_SetImage("market_4.png");
            RightMenu_Delete.Image = EE_CommonFunction.EE_SetImage("Delete_2.png");
            saveU02_1.Image = EE_CommonFunction.EE_SetImage("market_save_2.png");
            saveNewU02_1.Image = EE_CommonFunction.EE_SetImage("market_save.png");
            saveU02_2.Image = EE_CommonFunction.EE_SetImage("market_save_2.png");
            saveNewU02_2.Image = EE_CommonFunction.EE_SetImage("market_save.png");
            saveU02_3.Image = EE_CommonFunction.EE_SetImage("market_save_2.png");
            saveNewU02_3.Image = EE_CommonFunction.EE_SetImage("market_save.png");
            saveU02_4.Image = EE_CommonFunction.EE_SetImage("market_save_2.png");
            saveNewU02_4.Image = EE_CommonFunction.EE_SetImage("market_save.png");
            saveU02_5.Image = EE_CommonFunction.EE_SetImage("market_save_2.png");
            saveNewU02_5.Image = EE_CommonFunction.EE_SetImage("market_save.png");
            saveU02_6.Image = EE_CommonFunction.EE_SetImage("market_save_2.png");
            saveNewU02_6.Image = EE_CommonFunction.EE_SetImage("market_save.png");
        }
        /// <summary>
        /// Reports whether a send with the same ticket, message type, stock and FIX value is
        /// already recorded in DT_TmpSend. The four values are placed in single quotes inside a
        /// DataTable filter expression. Any matching row returns "Y", whatever its status column
        /// holds, and no match returns "N".
        /// </summary>
        public string EE_CheckSendAgain(string ticketNum, string msgType, string stockID, string fixValue)
        {
            DataRow[] checkrows = DT_TmpSend.Select("ticketNum = '" + ticketNum + "' and msgType = '" + msgType + "' and stockID = '" + stockID + "' and fixValue = '" + fixValue + "'");
            if (checkrows.Length > 0)
            {
                if (checkrows[0]["status"].ToString() == "Y")
                {
                    return "Y";
                }
                else
                {
                    return "Y";
                }
            }
            else
            {
                return "N";
            }
        }
        /// <summary>
        /// Rows that still need sending: those whose BuySell_State_1 is neither "00" nor blank. The
        /// query is lazy, so it reads the grid each time it is enumerated, which lets the UP10
        /// handler see states updated by that same reply.
        /// </summary>
        private IEnumerable<DataGridViewRow> EE_GetSendRow()
        {
            var itemSelect = from r in dataGridView1.Rows.Cast<DataGridViewRow>()
                             where r.Cells["BuySell_State_1"].Value.ToString() != "00"
                               && !string.IsNullOrEmpty(r.Cells["BuySell_State_1"].Value.ToString().Trim())
                             select r;
            return itemSelect;
        }
        /// <summary>
        /// Nothing is sent while Btn_Search is disabled, which is the state EE_lockBtn(false) sets
        /// until a reply arrives.
        /// </summary>
        private void EE_Search()
        {
            if (!Btn_Search.Enabled)
            {
                return;
            }
            EE_StopInf04();
            // EE_C15 is called once for the resend record and once for the actual send, and each
            // call sets Search to true.
            ReSendMessage.EE_ReSendData("C15", EE_C15());
            ((EE_Main)ParentForm).application.EE_SendFixMessage(Name, "Sent", "C15", EE_C15());
            // Resets the delete flag, so a later UP10 reply may continue declaring rows.
            delete = false;
            EE_lockBtn(false);
        }
        private void EE_Import_File()
        {
            EE_StopInf04();
            // Shows a question box for the batch U05 import and then starts timer5.
            EE_CommonFunction.EE_MessageBoxShow(this, "請確認是否執行批次匯入U05", true, "Q");
            timer5.Start();
        }
        private void EE_Exported_File()
        {
            // Places the context menu at a fixed offset from the export button's screen point and
            // opens the export drop-down.
            Point Exp_file = Btn_Exported_File.PointToScreen(new Point(Btn_Exported_File.Location.X, Btn_Exported_File.Location.Y));
            rightMenu.Left = Exp_file.X - 499;
            rightMenu.Top = Exp_file.Y - 123;
            RightMenu_Export.ShowDropDown();
        }
        /// <summary>
        /// The C15 payload is just FormID. Building it also sets Search, which makes UC17 replies
        /// queue until the UC16 answer arrives.
        /// </summary>
        public string EE_C15()
        {
            Search = true;
            string strValue = FormID;
            return strValue;
        }
        /// <summary>
        /// Moves the selected quote one place up by replacing its DataRow in DT_Quotation. This
        /// relies on the grid's row order matching the table's order. The first row does not move,
        /// and the selected column stays selected.
        /// </summary>
        private void EE_Select_Up()
        {
            DataGridView dgv = dataGridView1;
            if (dgv.RowCount > 0)
            {
                int rowIndex, crRowCount = dgv.Rows.Count,
                columnIndex;
                if (dgv.SelectedCells[0].OwningRow.Index == 0)
                {
                    return;
                }

                rowIndex = dgv.SelectedCells[0].OwningRow.Index;

                columnIndex = dgv.SelectedCells[0].OwningColumn.Index;
                DataGridViewRow MainCurRow = dataGridView1.Rows[(dataGridView1.SelectedCells[0]).RowIndex];
                // The row is found by Stock_ID, and the first match is moved. Rows whose first
                // column is empty are left in place.
                DataRow[] rows = DT_Quotation.Select("Stock_ID='" + MainCurRow.Cells["Stock_ID"].Value.ToString() + "'");
                if (rows.Length > 0 && !string.IsNullOrEmpty(rows[0][0] as string))
                {
                    DataRow row = rows[0],
                    newRow = DT_Quotation.NewRow();
                    // A new row gets a copy of the values, the original is removed, and the copy
                    // is inserted one index earlier.
                    newRow.ItemArray = row.ItemArray;
                    DT_Quotation.Rows.Remove(row);
                    DT_Quotation.Rows.InsertAt(newRow, rowIndex - 1);
                    dgv.ClearSelection();
                    dgv.Rows[rowIndex - 1].Cells[columnIndex].Selected = true;
                }
            }
        }

        /// <summary>
        /// Moves the selected quote one place down, the mirror of EE_Select_Up. It does nothing on
        /// the last row.
        /// </summary>
        private void EE_Select_Down()
        {
            DataGridView dgv = dataGridView1;
            if (dgv.RowCount > 0)
            {
                int crRowCount = dgv.Rows.Count,
                rowIndex,
                columnIndex;
                rowIndex = dgv.SelectedCells[0].OwningRow.Index;
                if (rowIndex == crRowCount - 1)
                {
                    return;
                }
                columnIndex = dgv.SelectedCells[0].OwningColumn.Index;
                DataGridViewRow MainCurRow = dataGridView1.Rows[(dataGridView1.SelectedCells[0]).RowIndex];
                DataRow[] rows = DT_Quotation.Select("Stock_ID='" + MainCurRow.Cells["Stock_ID"].Value.ToString() + "'");
                if (rows.Length > 0 && !string.IsNullOrEmpty(rows[0][0] as string))
                {
                    // A quote is never moved below a row whose first cell is empty.
                    if (string.IsNullOrEmpty(dataGridView1.Rows[rowIndex + 1].Cells[0].Value as string))
                    {
                        return;
                    }
                    DataRow row = rows[0],
                    newRow = DT_Quotation.NewRow();
                    newRow.ItemArray = row.ItemArray;
                    DT_Quotation.Rows.Remove(row);
                    DT_Quotation.Rows.InsertAt(newRow, rowIndex + 1);
                    dgv.ClearSelection();
                    dgv.Rows[rowIndex + 1].Cells[columnIndex].Selected = true;
                }
            }
        }
        /// <summary>
        /// Deletes the quote or one side of the quote under the current cell. Some cases are
        /// handled only on the form. Otherwise a P02 message is sent and the row is locked until
        /// the UP10 reply. The delete flag set here stops that reply from starting
        /// EE_DeclareAllRows again.
        /// </summary>
        private void EE_Delete()
        {
            EE_StopInf04();
            if (!Btn_Delete.Enabled)
            {
                return;
            }
            if (dataGridView1.SelectedCells != null && dataGridView1.SelectedCells.Count > 0)
            {
                delete = true;
                DataGridViewRow curRow = dataGridView1.Rows[(dataGridView1.SelectedCells[0]).RowIndex];
                string QTicket = string.Empty,
                s_stockID = curRow.Cells["Stock_ID"].Value as string,
                CellName = dataGridView1.Columns[dataGridView1.CurrentCell.ColumnIndex].Name,
                BuySell_State_1 = dataGridView1.Rows[dataGridView1.CurrentCell.RowIndex].Cells["BuySell_State_1"].Value as string;
                if (CellName == "Stock_ID")
                {
                    // A blank Stock_ID with more than one table row removes the empty entry row,
                    // and nothing is sent.
                    if (string.IsNullOrEmpty(s_stockID) && DT_Quotation.Rows.Count > 1)
                    {
                        EE_ReMoveNullRow();
                        return;
                    }
                    string State_1 = dataGridView1.Rows[dataGridView1.CurrentCell.RowIndex].Cells["BuySell_State_1"].Value as string;
                    // A quote not in state "00" is removed from DT_Quotation only, without a P02
                    // message. An empty table then gets a fresh blank row. A quote in state "00"
                    // goes on to the P02 send below.
                    if(State_1 != "00")
                    {
                        DataRow[] drSelect = DT_Quotation.Select(" Stock_ID = '" + s_stockID + "'");
                        if (drSelect.Length > 0)
                        {
                            EE_RemoveRow(drSelect[0]);
                        }
                        if (DT_Quotation.Rows.Count == 0)
                        {
                            EE_AddNewRows();
                        }
                        return;
                    }
                }
                else if (CellName.IndexOf("Buy") > -1)
                {
                    string buyQTY = dataGridView1.Rows[dataGridView1.CurrentCell.RowIndex].Cells["Buy_Volume_All"].Value as string;
                    int volume = 0;
                    // TryParse leaves volume at 0 when the text is not a number, so a missing
                    // total volume counts as zero.
                    if (int.TryParse(buyQTY, out volume))
                    {
                        volume = Convert.ToInt32(buyQTY);
                    }
                    // In state "-2", or in a positive state with zero total volume, only the buy
                    // columns are cleared, without a message. Convert.ToInt32 turns a null state
                    // into 0 here, so such a row reaches the null check below and returns.
                    if (BuySell_State_1 == "-2" || (Convert.ToInt32(BuySell_State_1) > 0 && volume == 0))
                    {
                        EE_ClearColumns("Buy");
                        return;
                    }
                    else if (BuySell_State_1 == null)
                    {
                        return;
                    }
                }
                else if (CellName.IndexOf("Sell") > -1)
                {
                    string sellQTY = dataGridView1.Rows[dataGridView1.CurrentCell.RowIndex].Cells["Sell_Volume_All"].Value as string;
                    int volume = 0;
                    if (int.TryParse(sellQTY, out volume))
                    {
                        volume = Convert.ToInt32(sellQTY);
                    }
                    if (BuySell_State_1 == "-2" || (Convert.ToInt32(BuySell_State_1) > 0 && volume == 0))
                    {
                        EE_ClearColumns("Sell");
                        return;
                    }
                    else if (BuySell_State_1 == null)
                    {
                        return;
                    }
                }
                // Only input columns (stock, prices, volumes, QuoteTag) lead to a P02 send; any
                // other cell ends the method with no action.
                if (CellName == "Stock_ID" || CellName == "Buy_Price" || CellName == "Buy_Volume" || CellName == "Buy_Volume_1" || CellName == "Sell_Price" || CellName == "Sell_Volume" || CellName == "Sell_Volume_1" || CellName == "QuoteTag")
                {
                    // A new ticket number is taken, and the P02 value is "N" + FormID + stock +
                    // ticket. It is recorded for resend before being sent.
                    QTicket = EE_GetAndAddQTicketNumber();
                    delete = true;
                    buyFixVal = "N" + FormID + s_stockID + QTicket;
                    ReSendMessage.EE_ReSendData("P02", buyFixVal);
                    ((EE_Main)ParentForm).application.EE_SendFixMessage(Name, "Sent", "P02", buyFixVal);
                    // Both order-id cells get the ticket, so an UP10 reply whose tag 11 equals the
                    // ticket is matched to this row.
                    curRow.Cells["Buy_clOrdID"].Value = QTicket;
                    curRow.Cells["Sell_clOrdID"].Value = QTicket;
                    // Buttons stay locked until the UP10 reply calls EE_lockBtn(true).
                    EE_lockBtn(false);
                }
            }
        }

        /// <summary>
        /// Deletes on the form only, without sending a message. On the Stock_ID column it removes
        /// or blanks the row. On one of the six price and volume input columns it clears just that
        /// cell.
        /// </summary>
        private void EE_DeleteForDeleteOnly()
        {
            EE_StopInf04();
            if (!Btn_Delete.Enabled)
            {
                return;
            }
            if (dataGridView1.SelectedCells != null && dataGridView1.SelectedCells.Count > 0)
            {
                DataGridViewRow curRow = dataGridView1.Rows[dataGridView1.CurrentCell.RowIndex];
                string s_stockID = curRow.Cells["Stock_ID"].Value as string;
                string BuySell_State_1 = curRow.Cells["BuySell_State_1"].Value as string;
                string CellName = dataGridView1.Columns[dataGridView1.CurrentCell.ColumnIndex].Name;
                // Buy_Price_1 and Sell_Price_1 hold the previously confirmed prices, which decide
                // the state icon below.
                decimal buyPrice = EE_CommonFunction.EE_ConvertDecimal(curRow.Cells["Buy_Price_1"].Value as string);
                decimal sellPrice = EE_CommonFunction.EE_ConvertDecimal(curRow.Cells["Sell_Price_1"].Value as string);

                if (CellName == "Stock_ID")
                {
                    if (string.IsNullOrEmpty(s_stockID) && DT_Quotation.Rows.Count > 1)
                    {
                        EE_ReMoveNullRow();
                        return;
                    }
                    // A row with no state is removed outright. A row with a state keeps its entry,
                    // but its input cells are cleared and QuoteTag is reset.
                    if (string.IsNullOrEmpty(BuySell_State_1))
                    {
                        dataGridView1.Rows.Remove(curRow);
                    }
                    else
                    {
                        curRow.Cells["Buy_Price"].Value = null;
                        curRow.Cells["Buy_Volume"].Value = null;
                        curRow.Cells["Buy_Volume_1"].Value = null;
                        curRow.Cells["Sell_Price"].Value = null;
                        curRow.Cells["Sell_Volume"].Value = null;
                        curRow.Cells["Sell_Volume_1"].Value = null;
                        curRow.Cells["QuoteTag"].Value = false;
                        // For a positive state with a confirmed price on either side, the state
                        // text is kept and the icon becomes the one mapped to "-6".
                        if (EE_CommonFunction.EE_ConvertInt(BuySell_State_1) > 0)
                        {
                            if (buyPrice > 0 || sellPrice > 0)
                            {
                                curRow.Cells["BuySell_State_1"].Value = BuySell_State_1;
                                curRow.Cells["BuySell_State"].Value = EE_CommonFunction.EE_SetImage(StateDictionary["-6"]);
                            }
                        }
                    }
                    // An empty table always gets a blank row again, so the grid keeps a row to
                    // type into.
                    if(DT_Quotation.Rows.Count == 0)
                    {
                        EE_AddNewRows();
                    }
                    return;
                }
                else if (CellName == "Buy_Price" || CellName == "Buy_Volume" || CellName == "Buy_Volume_1" || CellName == "Sell_Price" || CellName == "Sell_Volume" || CellName == "Sell_Volume_1")
                {
                    dataGridView1.CurrentCell.Value = null;
                }
            }
        }
    }
}
