/*
 * Builds and sends quotes and deletes for the market-making quote grid, and handles this form's
 * toolbar and menu clicks. A single quote is read from the first row returned by EE_GetSendRow,
 * checked by EE_chkRules_1 and sent as a P01 message through the parent EE_Main's application. A
 * delete for the selected row goes out as P02. Bulk sending takes two steps: EE_CheckAllRows
 * validates every pending row and fills the TempSendRowData queue, then each call to
 * EE_DeclareAllRows dequeues one entry and sends it. The paths share the delete flag, the message
 * fields sellFixVal and buyFixVal, the ticket numbers and the alert labels lb_Info1 to lb_Info4,
 * and every click handler reports exceptions through EE_ErrorMessage with the form's name.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using PELDALIX.App_Code;


namespace PELDALIX.FormC1.MarketMaking
{
    /// <summary>
    /// 報價作業
    /// </summary>
    public partial class EE_Quotation : System.Windows.Forms.Form
    {
        /// <summary>
        /// 刪單
        /// </summary>        
        private void EE_DeleteFoeDeleteBtn()
        {
            // EE_StopInf04 runs before the enabled check, so it happens even when the method
            // returns at once.
            EE_StopInf04();
            if (!Btn_Delete.Enabled) return;
            // Only the row of the first selected cell is used; with no selection nothing is sent,
            // but the info labels below are still cleared.
            if (dataGridView1.SelectedCells != null && dataGridView1.SelectedCells.Count > 0)
            {
                DataGridViewRow Row = dataGridView1.Rows[dataGridView1.SelectedCells[0].RowIndex];
                string StockID = Row.Cells["Stock_ID"].Value as string;
                string BuySell4Q = Row.Cells["BuySell_State_1"].Value as string;
                // EE_GetAndAddQTicketNumber is called before the row is checked, so it runs even
                // when no delete message is sent.
                string clorID = EE_GetAndAddQTicketNumber();

                // Prices and total volumes are passed to EE_ConvertDecimal and EE_ConvertInt as
                // the cell value cast to string, so a cell holding a non-string value reaches them
                // as null.
                decimal QuotePrice1 = EE_CommonFunction.EE_ConvertDecimal(Row.Cells["Buy_Price_1"].Value as string);
                decimal QuotePrice2 = EE_CommonFunction.EE_ConvertDecimal(Row.Cells["Sell_Price_1"].Value as string);
                int QuoteQty1 = EE_CommonFunction.EE_ConvertInt(Row.Cells["Buy_Volume_All"].Value as string);
                int QuoteQty2 = EE_CommonFunction.EE_ConvertInt(Row.Cells["Sell_Volume_All"].Value as string);
                // A delete needs a stock ID and at least one side with a positive price and a
                // positive total volume; && binds tighter than ||, so a buy side of 0 with sell
                // price 12.5 and sell volume 3000 still qualifies.
                if (!string.IsNullOrEmpty(StockID) && (QuotePrice1 > 0 && QuoteQty1 > 0 || QuotePrice2 > 0 && QuoteQty2 > 0))
                {
                    // The shared delete flag marks the last message as a delete; EE_Declare and
                    // EE_DeclareAllRows set it back to false.
                    delete = true;
                    // The P02 message is "N", the form ID, the stock ID taken straight from the
                    // grid cell without the six-character padding EE_Declare applies, and the
                    // ticket number; it is registered with ReSendMessage before it is sent.
                    buyFixVal = "N"
                                + FormID
                                + StockID
                                + clorID;
                    ReSendMessage.EE_ReSendData("P02", buyFixVal);
                    (ParentForm as EE_Main).application.EE_SendFixMessage(Name, "Sent", "P02", buyFixVal);

                    if (Row != null)
                    {
                        // Both sides receive the same ticket number because one delete covers the
                        // whole row.
                        Row.Cells["Buy_clOrdID"].Value = clorID;
                        Row.Cells["Sell_clOrdID"].Value = clorID;
                    }
                    // EE_lockBtn(false) runs only after a delete has actually been sent.
                    EE_lockBtn(false);
                }
            }
            // The four info labels are cleared on every path that gets past the enabled check,
            // whether or not a delete was sent.
            lb_Info1.Text = string.Empty;
            lb_Info2.Text = string.Empty;
            lb_Info3.Text = string.Empty;
            lb_Info4.Text = string.Empty;
        }

        /// <summary>
        /// 清除
        /// </summary>
        private void EE_ClearColumns(string BuySell)
        {
            // BuySell is a column prefix; for "Buy" this clears Buy_Price, Buy_Price_1,
            // Buy_Volume, Buy_Volume_1 and Buy_Volume_All in the current row, so CurrentCell must
            // not be null.
            dataGridView1.Rows[dataGridView1.CurrentCell.RowIndex].Cells[BuySell + "_Price"].Value = null;
            dataGridView1.Rows[dataGridView1.CurrentCell.RowIndex].Cells[BuySell + "_Price_1"].Value = null;
            dataGridView1.Rows[dataGridView1.CurrentCell.RowIndex].Cells[BuySell + "_Volume"].Value = null;
            dataGridView1.Rows[dataGridView1.CurrentCell.RowIndex].Cells[BuySell + "_Volume_1"].Value = null;
            dataGridView1.Rows[dataGridView1.CurrentCell.RowIndex].Cells[BuySell + "_Volume_All"].Value = null;

            string Buy = dataGridView1.Rows[dataGridView1.CurrentCell.RowIndex].Cells["BuySell_State_1"].Value as string;
            string stockid = dataGridView1.Rows[dataGridView1.CurrentCell.RowIndex].Cells["Stock_ID"].Value as string;

            // When DT_Quotation has no rows, EE_AddNewRows is called.
            if (DT_Quotation.Rows.Count == 0) EE_AddNewRows();
        }

        /// <summary>
        /// 單筆報價
        /// </summary>
        private void EE_Declare()
        {
            // EndEdit commits a cell still being edited, so the values read below include the
            // user's last entry rather than the cell's previous value.
            dataGridView1.EndEdit();
            EE_StopInf04();
            // Resets the shared delete flag and sellFixVal so that a failed check leaves no
            // message from an earlier call.
            delete = false;
            sellFixVal = string.Empty;

            if (DT_Quotation.Rows.Count > 0)
            {
                // Only the first row returned by EE_GetSendRow is quoted per call.
                DataGridViewRow SendRow = EE_GetSendRow().FirstOrDefault();

                if (SendRow != null)
                {

                    // The stock ID is padded to six characters by EE_RightStringToSend, and this
                    // padded form goes into both the rule check and the message.
                    string StockID = EE_CommonFunction.EE_RightStringToSend(6, ' ', SendRow.Cells["Stock_ID"].Value.ToString());
                    DataRow dr = DT_008.AsEnumerable().Where(r => r.Field<string>("stockID") == (StockID)).DefaultIfEmpty().FirstOrDefault();
                    if (dr != null) dr["stockIdName"].ToString();

                    // Volume is whole units times 1000 plus the remainder cell left-padded to
                    // three digits, e.g. "5" and "20" give 5 * 1000 + 20 = 5020, and an empty
                    // remainder pads to "000" and adds 0. Only the first cell is tested for empty,
                    // and every cell read here must hold a non-null value because ToString is
                    // called on it.
                    int Buy = string.IsNullOrEmpty(SendRow.Cells["Buy_Volume"].Value.ToString()) ? 0 : Convert.ToInt32(SendRow.Cells["Buy_Volume"].Value.ToString()) * 1000 + Convert.ToInt32(SendRow.Cells["Buy_Volume_1"].Value.ToString().PadLeft(3, '0'));
                    int BuyAll = string.IsNullOrEmpty(SendRow.Cells["Buy_Volume_All"].Value.ToString()) ? 0 : Convert.ToInt32(SendRow.Cells["Buy_Volume_All"].Value.ToString());

                    int Sell = string.IsNullOrEmpty(SendRow.Cells["Sell_Volume"].Value.ToString()) ? 0 : Convert.ToInt32(SendRow.Cells["Sell_Volume"].Value.ToString()) * 1000 + Convert.ToInt32(SendRow.Cells["Sell_Volume_1"].Value.ToString().PadLeft(3, '0'));
                    int SellAll = string.IsNullOrEmpty(SendRow.Cells["Sell_Volume_All"].Value.ToString()) ? 0 : Convert.ToInt32(SendRow.Cells["Sell_Volume_All"].Value.ToString());

                    // Buy_Price and Sell_Price hold the new prices; Buy_Price_1 and Sell_Price_1
                    // are compared with them below to decide whether the price changed.
                    double BuyPrice = string.IsNullOrEmpty(SendRow.Cells["Buy_Price"].Value.ToString()) ? 0 : Convert.ToDouble(SendRow.Cells["Buy_Price"].Value.ToString());
                    double SellPrice = string.IsNullOrEmpty(SendRow.Cells["Sell_Price"].Value.ToString()) ? 0 : Convert.ToDouble(SendRow.Cells["Sell_Price"].Value.ToString());

                    double BuyPrice_1 = string.IsNullOrEmpty(SendRow.Cells["Buy_Price_1"].Value.ToString()) ? 0 : Convert.ToDouble(SendRow.Cells["Buy_Price_1"].Value.ToString());
                    double SellPrice_1 = string.IsNullOrEmpty(SendRow.Cells["Sell_Price_1"].Value.ToString()) ? 0 : Convert.ToDouble(SendRow.Cells["Sell_Price_1"].Value.ToString());

                    // The ticket number is read from the first UsersInfo row without calling
                    // EE_GetAndAddQTicketNumber, and is "00001" when UsersInfo is empty.
                    string clOrdID = UsersInfo.Rows.Count > 0 ? UsersInfo.Rows[0]["QTicketNumber"].ToString() : "00001";
                    string BuySell4Q = SendRow.Cells["BuySell_State_1"].Value as string;
                    var StockKind = EE_CommonFunction.EE_GetStockKind(StockID);
                    // For stock kind "03" every volume is divided by 1000 using integer division,
                    // e.g. 5020 becomes 5 and the remainder under 1000 is dropped.
                    if (StockKind.Equals("03"))
                    {
                        Buy = Buy / 1000;
                        BuyAll = BuyAll / 1000;
                        Sell = Sell / 1000;
                        SellAll = SellAll / 1000;
                    }
                    string BuyPriceV = string.Empty;
                    string MinPriceStrV = string.Empty;
                    string MinQtyV = string.Empty;
                    // The branches form one else-if chain, so at most one side is sent or flagged
                    // per call and the buy side is tested first; when BuySell_State_1 is empty or
                    // "00", no branch matches and nothing is sent or shown.
                    if (Buy > 0 && BuyPrice != 0 && BuySell4Q != "00" && !string.IsNullOrEmpty(BuySell4Q))
                    {
                        // The format pads the price to five integer and four decimal digits, e.g.
                        // 12.5 becomes "00012.5000".
                        BuyPriceV = BuyPrice.ToString("#00000.0000");
                        // Sign and quantity describe the change. At an unchanged price the
                        // quantity is the absolute difference from the total, with "-" when the
                        // volume shrinks, e.g. Buy 3000 and BuyAll 5000 give "-" and 2000. At a
                        // new price the whole Buy is sent with "+".
                        MinPriceStrV = Buy < BuyAll ? "-" : "+";
                        int _MinQ = BuyPrice_1 != BuyPrice ? Buy : Buy - BuyAll;
                        if (_MinQ < 0) _MinQ *= -1;
                        if (BuyPrice_1 != BuyPrice)
                        {
                            _MinQ = Buy;
                            MinPriceStrV = "+";
                        }

                        // The quantity is zero-padded to eight characters, e.g. 2000 becomes
                        // "00002000".
                        MinQtyV = EE_CommonFunction.EE_LeftStringToSend(8, '0', _MinQ.ToString());

                        // EE_chkRules_1 runs before the crossed-price test, but its result is used
                        // only after that test passes.
                        bool checksell = EE_chkRules_1(DT_008, DT_Quotation, StockID, BuyPriceV, Buy.ToString(), "", "", 1);

                        // A buy price at or above a non-zero sell price is rejected before
                        // anything is sent.
                        if (BuyPrice >= SellPrice && BuyPrice != 0 && SellPrice != 0)
                        {
                            EE_Info4Alert("價格欄位不正確或買>賣", SendRow.Cells["Buy_Price"]);
                            return;
                        }

                        if (checksell)
                        {
                            // The ticket number is written to the row before the message is sent,
                            // so the row holds it even if the send throws.
                            SendRow.Cells["Buy_clOrdID"].Value = clOrdID;

                            // The P01 message is "N", the form ID, the padded stock ID, side "1"
                            // for buy, the price, the sign, the quantity and the ticket number; it
                            // is stored in sellFixVal even on the buy side.
                            sellFixVal = "N"
                                    + FormID
                                    + StockID
                                    + "1"
                                    + BuyPriceV
                                    + MinPriceStrV
                                    + MinQtyV
                                    + clOrdID;

                            (ParentForm as EE_Main).application.EE_SendFixMessage(Name, "Sent", "P01", sellFixVal);
                        }
                        else
                        {
                            EE_Info4Alert("價格欄位不正確或買>賣", SendRow.Cells["Buy_Price"]);
                            return;
                        }

                    }
                    else if (BuyPrice == 0 && BuySell4Q != "00" && !string.IsNullOrEmpty(BuySell4Q))
                    {
                        EE_Info4Alert("價格欄位不正確或買>賣", SendRow.Cells["Buy_Price"]);
                    }
                    else if (Buy == 0 && BuySell4Q != "00" && !string.IsNullOrEmpty(BuySell4Q))
                    {
                        EE_Info4Alert("數量欄位不正確", SendRow.Cells["Buy_Volume"]);
                    }
                    else if (Sell > 0 && SellPrice != 0 && BuySell4Q != "00" && !string.IsNullOrEmpty(BuySell4Q))
                    {

                        // The sell side mirrors the buy side, using Sell_Price_1 and side "2", and
                        // its rule check receives empty buy fields.
                        string SellPriceV = SellPrice.ToString("#00000.0000");
                        string MinPriceStrV2 = Sell < SellAll ? "-" : "+";
                        int _MinQ = SellPrice_1 != SellPrice ? Sell : Sell - SellAll;
                        if (_MinQ < 0) _MinQ *= -1;
                        if (SellPrice != SellPrice_1)
                        {
                            _MinQ = Sell;
                            MinPriceStrV2 = "+";
                        }

                        string MinQtyV2 = EE_CommonFunction.EE_LeftStringToSend(8, '0', _MinQ.ToString());

                        bool checksell = EE_chkRules_1(DT_008, DT_Quotation, StockID, "", "", SellPriceV, Sell.ToString(), 1);

                        // The same crossed-price test applies here, with the alert placed on
                        // Sell_Price.
                        if (BuyPrice >= SellPrice && BuyPrice != 0 && SellPrice != 0)
                        {
                            EE_Info4Alert("價格欄位不正確或買>賣", SendRow.Cells["Sell_Price"]);
                            return;
                        }

                        if (checksell)
                        {
                            SendRow.Cells["Sell_clOrdID"].Value = clOrdID;

                            sellFixVal = "N"
                                        + FormID
                                        + StockID
                                        + "2"
                                        + SellPriceV
                                        + MinPriceStrV2
                                        + MinQtyV2
                                        + clOrdID;

                            (ParentForm as EE_Main).application.EE_SendFixMessage(Name, "Sent", "P01", sellFixVal);
                        }
                        else
                        {
                            EE_Info4Alert("價格欄位不正確或買>賣", SendRow.Cells["Sell_Price"]);
                            return;
                        }

                    }
                    else if (SellPrice == 0 && BuySell4Q != "00" && !string.IsNullOrEmpty(BuySell4Q))
                    {
                        EE_Info4Alert("價格欄位不正確或買>賣", SendRow.Cells["Sell_Price"]);
                    }
                    else if (Sell == 0 && BuySell4Q != "00" && !string.IsNullOrEmpty(BuySell4Q))
                    {
                        EE_Info4Alert("數量欄位不正確", SendRow.Cells["Sell_Volume"]);
                    }
                }
                else
                {
                    // This message appears when EE_GetSendRow yields no row; when DT_Quotation is
                    // empty, no message is shown.
                    lb_Info4.Text = "無新資料可上傳";
                }
            }
            // Focus returns to the grid on every path except the early returns after a failed
            // check.
            dataGridView1.Focus();
        }


        /// <summary>
        /// Validates every row from EE_GetSendRow. Each passing row gets a ticket number in both
        /// clOrdID cells and is enqueued as an EE_DGVRows for EE_DeclareAllRows. Returns false at
        /// the first failing row after showing its alert, or when there is no row; rows that passed
        /// before a failure stay in TempSendRowData.
        /// </summary>
        private bool EE_CheckAllRows()
        {
            bool flag = true;
            var SendRows = EE_GetSendRow();
            // The queue is emptied first so that entries from an earlier check are not sent with
            // this batch.
            TempSendRowData.Clear();
            if (SendRows != null && SendRows.Count() > 0)
            {
                foreach (var row in SendRows)
                {
                    string StockID = EE_CommonFunction.EE_RightStringToSend(6, ' ', row.Cells["Stock_ID"].Value.ToString());
                    DataRow dr = DT_008.AsEnumerable().Where(r => r.Field<string>("stockID") == (StockID)).DefaultIfEmpty().FirstOrDefault();
                    if (dr != null) dr["stockIdName"].ToString();
                    int Buy = 0;
                    int BuyAll = 0;
                    int Sell = 0;
                    int SellAll = 0;
                    decimal BuyPrice = string.IsNullOrEmpty(row.Cells["Buy_Price"].Value.ToString()) ? 0M : Convert.ToDecimal(row.Cells["Buy_Price"].Value.ToString());
                    decimal SellPrice = string.IsNullOrEmpty(row.Cells["Sell_Price"].Value.ToString()) ? 0M : Convert.ToDecimal(row.Cells["Sell_Price"].Value.ToString());
                    decimal BuyPrice_1 = string.IsNullOrEmpty(row.Cells["Buy_Price_1"].Value.ToString()) ? 0 : Convert.ToDecimal(row.Cells["Buy_Price_1"].Value.ToString());

                    decimal SellPrice_1 = string.IsNullOrEmpty(row.Cells["Sell_Price_1"].Value.ToString()) ? 0 : Convert.ToDecimal(row.Cells["Sell_Price_1"].Value.ToString());

                    // A ticket number is requested for each row before that row is validated.
                    string clOrdID = EE_GetAndAddQTicketNumber();
                    string BuySell4Q = row.Cells["BuySell_State_1"].Value as string;
                    string StockKind = EE_CommonFunction.EE_GetStockKind(StockID);
                    #region init
                    decimal MinPrice1 = 0M;
                    string MinPriceStr1 = string.Empty;
                    int MinQty1 = 0;
                    decimal MinPrice2 = 0M;
                    string MinPriceStr2 = string.Empty;
                    int MinQty2 = 0;
                    // QuoteTag true gives "1" and anything else gives a single space; the space
                    // trims to empty, which the sell-side test further down relies on.
                    string quoteTag = Convert.ToBoolean(row.Cells["QuoteTag"].Value) ? "1" : " ";
                    #endregion
                    // EE_GetPriceCheck returns an empty string when the price passes; otherwise
                    // its text is shown after the side's label.
                    string chkResultStr = EE_GetPriceCheck(StockID, BuyPrice);
                    if (!string.IsNullOrEmpty(chkResultStr))
                    {
                        EE_Info4Alert("買價 "+chkResultStr, row.Cells["Buy_Price"]);
                        flag = false;
                        break;
                    }

                    // The sell price is checked here even when QuoteTag later makes the sell side
                    // optional.
                    chkResultStr = EE_GetPriceCheck(StockID, SellPrice);
                    if (!string.IsNullOrEmpty(chkResultStr))
                    {
                        EE_Info4Alert("賣價 "+chkResultStr, row.Cells["Sell_Price"]);
                        flag = false;
                        break;
                    }
                    // For stock kind "03" the volume cells are used as they are; for other kinds
                    // the whole-unit cell is multiplied by 1000 and the remainder cell is added,
                    // e.g. "5" and "20" give 5020.
                    if (EE_CommonFunction.EE_GetStockKind(StockID).Equals("03"))
                    {
                        Buy = string.IsNullOrEmpty(row.Cells["Buy_Volume"].Value.ToString()) ? 0 :
                      Convert.ToInt32(row.Cells["Buy_Volume"].Value.ToString());
                        BuyAll = string.IsNullOrEmpty(row.Cells["Buy_Volume_All"].Value.ToString()) ? 0 :
                        Convert.ToInt32(row.Cells["Buy_Volume_All"].Value.ToString());

                        Sell = string.IsNullOrEmpty(row.Cells["Sell_Volume"].Value.ToString()) ? 0 :
                        Convert.ToInt32(row.Cells["Sell_Volume"].Value.ToString());
                        SellAll = string.IsNullOrEmpty(row.Cells["Sell_Volume_All"].Value.ToString()) ? 0 :
                       Convert.ToInt32(row.Cells["Sell_Volume_All"].Value.ToString());
                    }
                    else
                    {
                        Buy = EE_CommonFunction.EE_ConvertInt(row.Cells["Buy_Volume"].Value as string) * 1000 +
                            EE_CommonFunction.EE_ConvertInt(row.Cells["Buy_Volume_1"].Value.ToString().PadLeft(3, '0'));
                        BuyAll = string.IsNullOrEmpty(row.Cells["Buy_Volume_All"].Value.ToString()) ? 0 :
                        Convert.ToInt32(row.Cells["Buy_Volume_All"].Value.ToString());

                        Sell = EE_CommonFunction.EE_ConvertInt(row.Cells["Sell_Volume"].Value as string) * 1000 +
                        EE_CommonFunction.EE_ConvertInt(row.Cells["Sell_Volume_1"].Value.ToString().PadLeft(3, '0'));
                        SellAll = string.IsNullOrEmpty(row.Cells["Sell_Volume_All"].Value.ToString()) ? 0 :
                       Convert.ToInt32(row.Cells["Sell_Volume_All"].Value.ToString());
                    }


                    //雙邊報價必須同時輸入兩邊價格，不可以只輸入單邊價格，且不接受價格為零元之報價
                    if (BuyPrice == 0)
                    {
                        EE_Info4Alert("雙邊報價，買價不得為0", row.Cells["Buy_Price"]);
                        flag = false;
                        break;
                    }
                    if (Buy == 0)
                    {
                        EE_Info4Alert("數量欄位不正確", row.Cells["Buy_Volume"]);
                        flag = false;
                        break;
                    }
                    if (quoteTag == "1")
                    {
                        // With QuoteTag set, the sell side is queued as price 0, sign "*" and
                        // quantity 0.
                        MinPrice2 = 0;
                        MinPriceStr2 = "*";
                        MinQty2 = 0;
                    }
                    else
                    {
                        if (SellPrice == 0)
                        {
                            EE_Info4Alert("雙邊報價，賣價不得為0", row.Cells["Sell_Price"]);
                            flag = false;
                            break;
                        }
                        if (Sell == 0)
                        {
                            EE_Info4Alert("數量欄位不正確", row.Cells["Sell_Volume"]);
                            flag = false;
                            break;
                        }
                    }

                    //前端調整後，會導致parse string to double 精度不足以判斷，估改用字串解析 decimal point計算，來確保行情限制後，送出報價是否為倍數基礎
                    if ((!EE_CommonFunction.EE_CheckPoint(BuyPrice.ToString(), StockKind)) || (!EE_CommonFunction.EE_CheckPoint(SellPrice.ToString(), StockKind)))
                    {
                        // The alert is given no cell because either price may have failed.
                        EE_Info4Alert("價格錯誤，請重新輸入", null);
                        flag = false;
                        break;
                    }

                    // A null BuySell_State_1 is not "00", so it takes the full change calculation
                    // here, whereas EE_Declare skips empty states.
                    if (BuySell4Q != "00")
                    {
                        MinPrice1 = BuyPrice;
                        MinPriceStr1 = Buy < BuyAll ? "-" : "+";
                        int _MinQ = BuyPrice_1 != BuyPrice ? Buy : Buy - BuyAll;
                        if (_MinQ < 0) _MinQ *= -1;
                        if (BuyPrice_1 != BuyPrice)
                        {
                            _MinQ = Buy;
                            MinPriceStr1 = "+";
                        }

                        MinQty1 = _MinQ;
                    }
                    else
                    {
                        // In state "00" the buy price is kept with "+" and quantity 0.
                        MinPrice1 = BuyPrice;
                        MinPriceStr1 = "+";
                        MinQty1 = 0;
                    }

                    // The sell change is computed only for a state other than "00" with QuoteTag
                    // unset; with QuoteTag set and any other state, the "*" values assigned above
                    // are kept.
                    if (BuySell4Q != "00" && string.IsNullOrEmpty(quoteTag.Trim()))
                    {
                        MinPrice2 = SellPrice;
                        MinPriceStr2 = Sell < SellAll ? "-" : "+";

                        int _MinQ = SellPrice_1 != SellPrice ? Sell : Sell - SellAll;
                        if (_MinQ < 0) _MinQ *= -1;
                        if (SellPrice != SellPrice_1)
                        {
                            _MinQ = Sell;
                            MinPriceStr2 = "+";
                        }

                        MinQty2 = _MinQ;
                    }
                    else if (BuySell4Q == "00")
                    {
                        MinPrice2 = SellPrice;
                        MinPriceStr2 = "+";
                        MinQty2 = 0;
                    }

                    // Both sides go to EE_chkRules_1 in message format: prices as "#00000.0000"
                    // and quantities zero-padded to eight digits.
                    bool checksell = EE_chkRules_1(DT_008, DT_Quotation, StockID,
                    MinPrice1.ToString("#00000.0000"), EE_CommonFunction.EE_LeftStringToSend(8, '0', MinQty1.ToString()),
                    MinPrice2.ToString("#00000.0000"), EE_CommonFunction.EE_LeftStringToSend(8, '0', MinQty2.ToString()), 1);

                    if (!checksell)
                    {
                        // The failure alert always points at Sell_Price, whichever side failed the
                        // rules.
                        if (row.Index > -1) EE_Info4Alert("價格欄位不正確或買>賣", row.Cells["Sell_Price"]);
                        flag = false;
                        break;
                    }
                    else
                    {
                        row.Cells["Buy_clOrdID"].Value = clOrdID;
                        row.Cells["Sell_clOrdID"].Value = clOrdID;
                    }

                    // The queued entry carries the change quantities MinQty1 and MinQty2, the full
                    // volumes Buy and Sell, the sign strings, QuoteTag and the ticket number, all
                    // for EE_GetP01 to format.
                    TempSendRowData.Enqueue(new EE_DGVRows(StockID, MinPrice1, MinQty1, Buy, MinPriceStr1, MinPrice2, MinQty2,
                        Sell, MinPriceStr2, quoteTag, clOrdID));
                }
            }
            else
            {
                // Having no pending row also counts as a failure, so callers get false.
                lb_Info4.Text = "無新資料可上傳";
                flag = false;
            }
            return flag;
        }
        /// <summary>
        /// Sends one queued entry per call. It dequeues the oldest EE_DGVRows from TempSendRowData,
        /// formats it as P01 with EE_GetP01, registers it with ReSendMessage and sends it. It does
        /// nothing when DT_Quotation or the queue is empty.
        /// </summary>
        private void EE_DeclareAllRows()
        {
            // Clears the shared delete flag that EE_DeleteFoeDeleteBtn sets.
            delete = false;
            EE_StopInf04();

            if (DT_Quotation.Rows.Count > 0 && TempSendRowData.Count > 0)
            {
                EE_DGVRows SendRow = TempSendRowData.Dequeue();
                string clOrdID = UsersInfo.Rows.Count > 0 ? UsersInfo.Rows[0]["QTicketNumber"].ToString() : "00001";

                // This local sellFixVal shadows the field, so the field keeps its previous value.
                string sellFixVal = string.Empty;

                // The grid row is matched by the value in its first cell, ignoring the padding.
                // A row whose first cell is empty simply does not match.
                var foundRow = dataGridView1.Rows.Cast<DataGridViewRow>().FirstOrDefault(r => string.Equals(Convert.ToString(r.Cells[0].Value).Trim(), SendRow.Stockid.Trim()));
                string StockKind = EE_CommonFunction.EE_GetStockKind(SendRow.Stockid);
                // When no grid row matches, EE_GetP01 receives null in place of a row.
                if (foundRow != null && foundRow.Index > -1)
                    sellFixVal = SendRow.EE_GetP01(foundRow, StockKind, "N", FormID);
                else
                    sellFixVal = SendRow.EE_GetP01(null, StockKind, "N", FormID);

                // The message is registered with ReSendMessage before it goes out, as the delete
                // path also does.
                ReSendMessage.EE_ReSendData("P01", sellFixVal);
                (ParentForm as EE_Main).application.EE_SendFixMessage(Name, "Sent", "P01", sellFixVal);

                #region Check Already Data W/M
                EE_lockBtn(false);
                #endregion
            }
        }

        /// <summary>
        /// 詢價來源
        /// </summary>
        private void EE_OpenQuotation()
        {
            // A dialog over the whole DT_Quotation is created first and replaced by a
            // stock-specific one when the current row's first cell holds a stock ID; the selection
            // test only checks that some cell is selected, while the row comes from CurrentCell.
            EE_Quotation_2 Instance = new EE_Quotation_2(DT_Quotation);
            if (dataGridView1.SelectedCells.Count > 0)
            {
                string SID = dataGridView1.Rows[dataGridView1.CurrentCell.RowIndex].Cells[0].Value.ToString();
                if (!string.IsNullOrEmpty(SID))
                    Instance = new EE_Quotation_2(SID, DT_Quotation);
            }
            // A manual start position makes the Location assigned below take effect.
            Instance.StartPosition = FormStartPosition.Manual;
            var point = new Point();
            point = Location;
            // The dialog opens 120 pixels above this form; if that puts its top under 20, it moves
            // 480 down, e.g. Y 100 gives -20 and then 460.
            point.Y = point.Y - 120;
            if (point.Y < 20)
                point.Y += 480;

            // The dialog is opened through the parent's EE_OpenFormQ, so this form must be hosted
            // inside an EE_Main.
            Instance.Location = point;
            (ParentForm as EE_Main).EE_OpenFormQ(Instance);
        }

        /// <summary>
        /// Each click handler below wraps its action so that any exception is reported through
        /// EE_ErrorMessage with this form's name instead of escaping the event.
        /// </summary>
        private void Btn_Quotation_Click(object sender, EventArgs e)
        {
            try
            {
                EE_OpenQuotation();
            }
            catch (Exception ex)
            {
                EE_CommonFunction.EE_ErrorMessage(Name, ex);
            }
        }

        private void Btn_Delete_Click(object sender, EventArgs e)
        {
            try
            {
                dataGridView1.Focus();
                EE_DeleteFoeDeleteBtn();
            }
            catch (Exception ex)
            {
                EE_CommonFunction.EE_ErrorMessage(Name, ex);
            }
        }

        private void Btn_Declare_Click(object sender, EventArgs e)
        {
            try
            {
                EE_DeclareAct();
            }
            catch (Exception ex)
            {
                EE_CommonFunction.EE_ErrorMessage(Name, ex);
            }
        }

        //搜尋
        private void Btn_Search_Click(object sender, EventArgs e)
        {
            try
            {
                EE_Search();
            }
            catch (Exception ex)
            {
                EE_CommonFunction.EE_ErrorMessage(Name, ex);
            }
        }

        //匯入檔案
        private void Btn_Import_File_Click(object sender, EventArgs e)
        {
            try
            {
                EE_Import_File();
            }
            catch (Exception ex)
            {
                EE_CommonFunction.EE_ErrorMessage(Name, ex);
            }
        }

        private void Btn_Exported_File_Click(object sender, EventArgs e)
        {
            try
            {
                EE_Exported_File();
            }
            catch (Exception ex)
            {
                EE_CommonFunction.EE_ErrorMessage(Name, ex);
            }
        }

        private void Btn_Select_Up_Click(object sender, EventArgs e)
        {
            try
            {
                EE_Select_Up();
            }
            catch (Exception ex)
            {
                EE_CommonFunction.EE_ErrorMessage(Name, ex);
            }
        }

        private void Btn_Select_Down_Click(object sender, EventArgs e)
        {
            try
            {
                EE_Select_Down();
            }
            catch (Exception ex)
            {
                EE_CommonFunction.EE_ErrorMessage(Name, ex);
            }
        }

        private void RightMenu_Tool_Click(object sender, EventArgs e)
        {
            try
            {
                // Visibility is read before the toggle, so true here means the panel is now being
                // hidden.
                bool visiblestate = panel1.Visible;
                panel1.Visible = !visiblestate;
                if (visiblestate)
                {
                    // Hiding saves the grid position in NowPoint, moves the grid to the top-left
                    // and shrinks the form by the panel's height; showing restores NowPoint and
                    // grows the form back, so the two branches must stay paired.
                    NowPoint = dataGridView1.Location;
                    dataGridView1.Location = new Point(0, 0);
                    Size = new Size(Width, Height - panel1.Height);
                }
                else
                {
                    dataGridView1.Location = NowPoint;
                    Size = new Size(Width, Height + panel1.Height);
                }
            }
            catch (Exception ex)
            {
                EE_CommonFunction.EE_ErrorMessage(Name, ex);
            }
        }
    }
}
