/*
 * Handles keyboard-driven entry in the quotation grid: ProcessCmdKey and dataGridView1_KeyPress
 * catch Enter, Backspace, arrows, Escape and a few other keys, and send Enter through
 * EE_KeyEnter_Next, which writes default prices and volumes into blank cells and asks
 * EE_GetNextColumns where the caret goes next. For a row whose QuoteTag is unchecked, the walk
 * runs Stock_ID, Buy_Price, Buy_Volume, Sell_Price, Sell_Volume, then column 0 of the following
 * row. When the caret leaves the last row, EE_AddNewRows supplies a blank row. The row being
 * worked on is shared through NowCurrRow, which ProcessCmdKey sets on an edited Enter before it
 * calls EE_KeyEnter_Next. Typing in the Stock_ID column drives an incremental search held in
 * SearchStockID and SearchStockIDModleCount while timer3 runs, and timer1 blinks two status labels
 * until a grid click calls EE_StopInf04.
 */
#region 報價－手動維護.cs
using System;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using System.Windows;
using PELDALIX.App_Code;
using System.Data.SqlClient;
using System.Drawing;

namespace PELDALIX.FormC1.MarketMaking
{
    public partial class EE_Quotation : Form, iface.EE_ifaceForm
    {
        /***********************************************************************
         * Function Name : EE_KeyEnter_Next                                    *
         * Description : 根據當前列中當前欄位的文本值，決定下一個欄位                     *
         *             :                                                       *
         * Parameter : none                                                    *
         * Return Type : none                                                  *
         ***********************************************************************/

        private void EE_KeyEnter_Next()
        {
            // The row index comes from NowCurrRow, not from CurrentCell. ProcessCmdKey stores it
            // on an edited Enter, and the KeyPress and Right-arrow paths reuse whatever value was
            // stored last, so that field must point at the row being edited when this method runs.
            int val_CurrRow = NowCurrRow;
            string columns = dataGridView1.Columns[dataGridView1.CurrentCell.ColumnIndex].Name;
            // Column 0 holds the stock code. The as-string cast turns DBNull or a non-string value
            // into null, which blocks default filling and blocks adding a new row further down.
            string cellValue = (dataGridView1.Rows[val_CurrRow].Cells[0].Value as string);
            string cellColumnValue = (dataGridView1.Rows[val_CurrRow].Cells[dataGridView1.CurrentCell.ColumnIndex].Value as string);
            int val_locbuy = columns.IndexOf("Buy");
            string slt_Column_BuySell_State_1 = (dataGridView1.Rows[val_CurrRow].Cells["BuySell_State_1"].Value as string);
            // The stock kind selects the volume defaults below. With no code the kind is an empty
            // string, so none of the kind tests match and volume cells stay blank.
            string val_StockKind = string.IsNullOrEmpty(cellValue) ? string.Empty : EE_CommonFunction.EE_GetStockKind(cellValue.ToUpper());
            decimal val_Indication_Price = 0;

            // Defaults are written only when the cell being left is empty, the row has a stock
            // code, and BuySell_State_1 is not "00". A row in state "00" keeps exactly what was
            // typed.
            if (string.IsNullOrEmpty(cellColumnValue) &&
                cellValue != null &&
                slt_Column_BuySell_State_1 != "00")
            {
                if (columns == "Buy_Price" || columns == "Sell_Price")
                {
                    // A blank price becomes the text "0.01". It is stored as a string because the
                    // volume branch below reads prices back with an as-string cast.
                    dataGridView1.Rows[val_CurrRow].Cells[columns].Value = "0.01";
                }
                else if (columns == "Buy_Volume" || columns == "Sell_Volume")
                {
                    // The default volume depends on the price already entered on the same side:
                    // Buy_Volume reads Buy_Price, and Sell_Volume reads Sell_Price.
                    val_Indication_Price = 0;
                    if (columns == "Buy_Volume")
                    {
                        val_Indication_Price = EE_CommonFunction.EE_ConvertDecimal(dataGridView1.Rows[val_CurrRow].Cells["Buy_Price"].Value as string);
                    }
                    else
                    {
                        val_Indication_Price = EE_CommonFunction.EE_ConvertDecimal(dataGridView1.Rows[val_CurrRow].Cells["Sell_Price"].Value as string);
                    }     
                    // 股、基、ETF
                    if (val_StockKind.Equals("01"))
                    {
                        // For kind 01 the volume is EE_BuyRule of that price divided by 1000,
                        // written as text. For example, a rule result of 5000 is stored as "5".
                        // Kinds other than 01, 02 and 03 leave the cell blank.
                        dataGridView1.Rows[val_CurrRow].Cells[columns].Value = (EE_BuyRule(val_Indication_Price) / 1000).ToString();
                    }
                    // 權證
                    else if (val_StockKind.Equals("02"))
                    {
                        dataGridView1.Rows[val_CurrRow].Cells[columns].Value = "2";
                    }
                    // 公債、公司債、金融債
                    else if (val_StockKind.Equals("03"))
                    {
                        dataGridView1.Rows[val_CurrRow].Cells[columns].Value = "10";
                    }
                }
                else if (columns == "Buy_Volume_1" || columns == "Sell_Volume_1")
                {
                    // Kinds 01 and 02 and an empty kind all get "000" here; only kind 03 keeps the
                    // blank. Because of the outer test, this runs only when the cell was empty.
                    if (!val_StockKind.Equals("03"))//不為公債才塞000
                    {
                        dataGridView1.Rows[val_CurrRow].Cells[columns].Value = "000";
                    }
                }
            }

            // The two branches below skip over the Volume_1 columns. Buy_Volume_1 is replaced by
            // Sell_Price and Sell_Volume_1 by "Next", so Enter on Buy_Volume lands on Sell_Price
            // and Enter on Sell_Volume leaves the row.
            string NextColumns = EE_GetNextColumns(columns);
            if (NextColumns == "Buy_Volume_1")
            {
                // The skipped cell gets "000" only while it is still DBNull, so a value entered
                // earlier survives. Kind 03 rows keep DBNull.
                if (dataGridView1.Rows[val_CurrRow].Cells[NextColumns].Value == System.DBNull.Value && val_StockKind != "03")
                {
                    dataGridView1.Rows[val_CurrRow].Cells[NextColumns].Value = "000";
                }
                NextColumns = "Sell_Price";
            }
            else if (NextColumns == "Sell_Volume_1")
            {
                if (dataGridView1.Rows[val_CurrRow].Cells[NextColumns].Value == System.DBNull.Value && val_StockKind != "03")
                {
                    dataGridView1.Rows[val_CurrRow].Cells[NextColumns].Value = "000";
                }
                NextColumns = "Next";
            }

            // An empty name means the current column has no successor in EE_GetNextColumns
            // (Buy_State and Sell_State, for example), and the caret stays where it is.
            if (!string.IsNullOrEmpty(NextColumns))
            {
                if (NextColumns != "Next")
                {
                    dataGridView1.CurrentCell = dataGridView1.Rows[val_CurrRow].Cells[NextColumns];
                }
                else
                {
                    // On the last grid row, a row is added only when this row has a stock code and
                    // no row anywhere has an empty Stock_ID. Pressing Enter again and again on a
                    // blank last row therefore never piles up empty rows; the caret simply stays.
                    if (val_CurrRow + 1 == dataGridView1.RowCount)
                    {
                        // Null, DBNull (null after the cast) and empty Stock_ID values are all
                        // counted; a count of one or more blocks the addition.
                        int rtn_isNull = dataGridView1.Rows.Cast<DataGridViewRow>()
                            .Where(r => string.IsNullOrEmpty(r.Cells["Stock_ID"].Value as string)).Count();
                        if (!string.IsNullOrEmpty(cellValue) && rtn_isNull == 0)
                        {
                            EE_AddNewRows();
                            // After the row is added, the caret goes to the stock-code column one
                            // row below the current one.
                            dataGridView1.CurrentCell = dataGridView1.Rows[val_CurrRow + 1].Cells[0];
                        }
                    }
                    else
                    {
                        // When this is not the last row, Enter moves to the stock-code column of
                        // the following row, whether or not that row is blank.
                        dataGridView1.CurrentCell = dataGridView1.Rows[val_CurrRow + 1].Cells[0];
                    }
                }
            }
        }

        /***********************************************************************
         * Function Name : EE_GetNextColumns                                   *
         * Description : 指定欄位下一個名字                                      *
         *             :                                                       *
         * Parameter : columns                                                 *
         *          [string(In):輸入欄位名字顯示];                                *
         * Return Type : string                                                *
         ***********************************************************************/

        private string EE_GetNextColumns(string columns)
        {
            // Returns the name of the cell that Enter should move to, "Next" for the following
            // row, or an empty string for columns outside the entry order.
            string result = string.Empty;
            bool isQuoteTag = false;
            // QuoteTag is read from the current row whenever a current cell exists, and a null
            // value converts to false. In a checked row, Buy_Volume still returns Buy_Volume_1,
            // which EE_KeyEnter_Next turns into Sell_Price. The caret therefore reaches Sell_Price
            // once, and the next Enter there leaves the row.
            if (this.dataGridView1.CurrentCell != null)
                isQuoteTag = Convert.ToBoolean(this.dataGridView1.CurrentRow.Cells["QuoteTag"].Value);
            switch (columns)
            {
                case "Stock_ID":
                    // A blank stock code keeps the caret in Stock_ID, so the rest of a row cannot
                    // be reached by Enter without a code. The test reads the current cell, which
                    // is the Stock_ID cell whenever this case is reached.
                    if (string.IsNullOrEmpty(dataGridView1.CurrentCell.Value as string))
                    {
                        result = "Stock_ID";
                    }
                    else
                    {
                        result = "Buy_Price";
                    }
                    break;
                case "Buy_Price":
                    result = "Buy_Volume";
                    break;
                case "Buy_Volume":
                    result = "Buy_Volume_1";
                    break;
                case "Buy_Volume_1":
                    result = "Sell_Price";
                    if (isQuoteTag)
                    {
                        result = "Next"; // 如果是暫緩掛勾選中的Row, 直接跳到Next
                    }
                    break;
                case "Sell_Price":
                    result = "Sell_Volume";
                    if (isQuoteTag)
                    {
                        result = "Next"; // 如果是暫緩掛勾選中的Row, 直接跳到Next
                    }
                    break;
                case "Sell_Volume":
                    result = "Sell_Volume_1";
                    if (isQuoteTag)
                    {
                        result = "Next"; // 如果是暫緩掛勾選中的Row, 直接跳到Next
                    }
                    break;
                case "Sell_Volume_1":
                    // For an unchecked row, Sell_Volume_1 leads to the QuoteTag column before the
                    // row is left. EE_KeyEnter_Next only reaches this case when the caret was
                    // placed on Sell_Volume_1 some other way.
                    result = "QuoteTag";
                    if (isQuoteTag)
                    {
                        result = "Next"; // 如果是暫緩掛勾選中的Row, 直接跳到Next
                    }
                    break;
                case "QuoteTag":
                    result = "Next";
                    break;
                // Any other column name, including Buy_State and Sell_State, yields an empty
                // string and no move.
                default:
                    result = "";
                    break;
            }
            return result;
        }

        /***********************************************************************
         * Function Name : timer1_Tick                                         *
         * Description : 更換狀態列燈號                                          *
         *             :                                                       *
         * Parameter : void                                                    *
         * Return Type : void                                                  *
         ***********************************************************************/

        private void timer1_Tick(object sender, EventArgs e)
        {
            try
            {
                // lb_Info4 blinks on each tick until its text becomes the import-finished message.
                // Once that text is shown, the label keeps its last colours.
                if (lb_Info4.Text != "完成檔案匯入")
                {
                    lb_Info4.ForeColor = Color.White;
                    // Each tick flips the colour: black becomes red, and any other colour becomes
                    // black. That includes the Transparent set by EE_StopInf04, so the first tick
                    // after a reset shows black.
                    if (lb_Info4.BackColor == Color.Black)
                    {
                        lb_Info4.BackColor = Color.Red;
                    }
                    else
                    {
                        lb_Info4.BackColor = Color.Black;
                    }
                }

                // 警示燈
                if (errorCount > 0)
                {
                    // lb_Info3 blinks the same way, but only while errorCount is above zero.
                    // EE_StopInf04 clears that count.
                    lb_Info3.ForeColor = Color.White;
                    if (lb_Info3.BackColor == Color.Black)
                        lb_Info3.BackColor = Color.Red;
                    else
                        lb_Info3.BackColor = Color.Black;
                }
            }
            catch (Exception ex)
            {
                EE_CommonFunction.EE_ErrorMessage(this.Name, ex);//LogMessage錯誤訊息存取
            }
        }

        private void dataGridView1_Click(object sender, EventArgs e)
        {
            try
            {
                // Any click on the grid stops both labels at once, because they share timer1, and
                // it also clears errorCount.
                EE_StopInf04();
            }
            catch (Exception ex)
            {
                EE_CommonFunction.EE_ErrorMessage(this.Name, ex);//LogMessage錯誤訊息存取
            }
        }

        /***********************************************************************
         * Function Name : EE_StopInf04                                        *
         * Description : 停止燈號計時並清除錯誤計數                                  *
         *             : 還原狀態列燈號顏色                                      *
         * Parameter : void                                                    *
         * Return Type : void                                                  *
         ***********************************************************************/

        private void EE_StopInf04()
        {
            // Stopping timer1 halts both labels. The colours are then reset explicitly because the
            // last tick may have left them red. Label texts and timer3 are not touched.
            timer1.Stop();
            errorCount = 0;
            lb_Info4.ForeColor = Color.Black;
            lb_Info4.BackColor = Color.Transparent;
            lb_Info3.ForeColor = Color.Black;
            lb_Info3.BackColor = Color.Transparent;
        }

        private void RightMenu_Delete_Click(object sender, EventArgs e)
        {
            try
            {
                // The deletion itself is done by EE_DeleteFoeDeleteBtn. Here an exception it
                // raises is only caught and logged, so it does not propagate out of the menu
                // click.
                EE_DeleteFoeDeleteBtn();
            }
            catch (Exception ex)
            {
                EE_CommonFunction.EE_ErrorMessage(this.Name, ex);//LogMessage錯誤訊息存取
            }
        }

        #region DataGridView Event

        /***********************************************************************
         * Function Name : dataGridView1_Paint                                 *
         * Description : dataGridView1繪製買量,賣量 Group[In]                   *
         *             :                                                       *
         * Parameter : sender                                                  *
         *           :[object(In):DataGridView1控件];                           *
         *           :e[PaintEventArgs(In):繪畫事件參數];                        *
         * Return Type : void                                                  *
         ***********************************************************************/

        private void dataGridView1_Paint(object sender, PaintEventArgs e)
        {
            // This runs on every repaint, so both group captions are drawn again each time the
            // grid paints. A failure is logged rather than thrown out of the paint handler.
            try
            {
                //買價量 Group
                DgvHdMergr.dataGridView1_Paint_Setting(e, false, Color.WhiteSmoke, Color.Black, 3, 4, "買量");

                //賣價量 Group
                DgvHdMergr.dataGridView1_Paint_Setting(e, false, Color.WhiteSmoke, Color.Black, 9, 11, "賣量");
            }
            catch (Exception ex)
            {
                EE_CommonFunction.EE_ErrorMessage(this.Name, ex);
            }
        }

        /***********************************************************************
         * Function Name : dataGridView1_KeyPress                              *
         * Description : dataGridView1的KeyPress時的事件                       *
         *             : 依當前欄位處理Enter及Backspace                          *
         * Parameter : void                                                    *
         * Return Type : void                                                  *
         ***********************************************************************/

        private void dataGridView1_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Checking the column and row counts keeps the CurrentCell and CurrentRow lookups
                // below from running on an empty grid.
                if ((this.dataGridView1.Columns.Count > 0) && (this.dataGridView1.Rows.Count > 0))
                {
                    string columns = dataGridView1.Columns[dataGridView1.CurrentCell.ColumnIndex].Name;
                    DataGridViewCell cell = dataGridView1.Rows[dataGridView1.CurrentRow.Index].Cells[dataGridView1.CurrentCell.ColumnIndex];

                    string cellValue = (cell.Value as string);

                    EE_CommonFunction.EE_ConvertInt(dataGridView1.CurrentRow.Cells["Buy_Volume_All"].Value as string);
                    EE_CommonFunction.EE_ConvertInt(dataGridView1.CurrentRow.Cells["Sell_Volume_All"].Value as string);
                    EE_CommonFunction.EE_ConvertDecimal(dataGridView1.CurrentRow.Cells["Buy_Price_1"].Value as string);
                    EE_CommonFunction.EE_ConvertDecimal(dataGridView1.CurrentRow.Cells["Sell_Price_1"].Value as string);

                    // In the Stock_ID column, typed characters drive an incremental search. timer3
                    // being enabled marks a search in progress, SearchStockID holds the typed
                    // prefix, and SearchStockIDModleCount is never decremented below zero.
                    if (columns == "Stock_ID")
                    {
                        string slt_Column_BuySell_State_1 = (dataGridView1.Rows[dataGridView1.CurrentRow.Index].Cells["BuySell_State_1"].Value as string);

                        //TARGET : Stock_ID Column
                        #region : Stock_ID Column
                        if (e.KeyChar == '\r')
                        {
                            // Enter during a search ends it (timer stopped, count zeroed, prompt
                            // cleared) without moving the caret. Enter with no search running
                            // advances through EE_KeyEnter_Next and opens the editor on the new
                            // cell.
                            if (timer3.Enabled)
                            {
                                timer3.Stop();
                                SearchStockIDModleCount = 0;
                                lb_Info4.Text = string.Empty;
                            }
                            else
                            {
                                EE_KeyEnter_Next();
                                dataGridView1.BeginEdit(true);
                            }
                        }
                        else
                        {
                            #region : Len < 0 (Backspace)
                            // (char)8 is Backspace. The editor is opened here only for rows whose
                            // BuySell_State_1 is not "00".
                            if (e.KeyChar == (char)8)
                            {
                                if (slt_Column_BuySell_State_1 != "00")
                                {
                                    //暫緩掛勾選時, 買賣狀態只能為 "00", 此處限定非00時才進入編輯
                                    dataGridView1.BeginEdit(true);
                                }

                                // While a search runs, Backspace drops the last prefix character.
                                // The Replace first strips any Backspace characters that the block
                                // below appended to the prefix. An empty prefix stays empty.
                                if (timer3.Enabled)
                                {
                                    if (SearchStockIDModleCount > 0)
                                    {
                                        SearchStockIDModleCount--;
                                    }
                                    SearchStockID = SearchStockID.Replace("\b", "");
                                    SearchStockID = ((SearchStockID.Length > 0) ? SearchStockID.Substring(0, SearchStockID.Length - 1) : string.Empty);
                                }
                                else if (!string.IsNullOrEmpty(cellValue))
                                {
                                    // With no search running, Backspace on a filled cell starts
                                    // one from the current prefix and shows it in lb_Info4.
                                    SearchStockIDModleCount = 0;
                                    timer3.Start();
                                    lb_Info4.Text = "搜尋股票代號：" + SearchStockID;
                                }
                            }
                            #endregion

                            #region : Len > 0
                            // Every non-Enter key reaches this block when the cell has a value,
                            // Backspace included. For Backspace, Temp stays empty and every code
                            // starts with an empty string, so the first row with a code is
                            // matched. The Backspace character itself is then appended to
                            // SearchStockID, and the Replace strips it on the next key.
                            if (!string.IsNullOrEmpty(cellValue))
                            {
                                SearchStockID = SearchStockID.Replace("\b", "");
                                if (SearchStockIDModleCount > 0)
                                {
                                    SearchStockIDModleCount--;
                                }
                                timer3.Start();
                                string Temp = string.Empty;
                                if (e.KeyChar != (char)8)
                                {
                                    Temp = SearchStockID + e.KeyChar;
                                }
                                // For example, prefix "23" and key '3' give Temp "233", and the
                                // first row whose code starts with "233" becomes current while the
                                // prefix grows to "233". Once the prefix has 6 characters it stops
                                // growing, but matching still uses the longer Temp.
                                DataGridViewRow Drv = dataGridView1.Rows.Cast<DataGridViewRow>()
                                    .FirstOrDefault(x => !string.IsNullOrEmpty(x.Cells[0].Value as string) && (x.Cells[0].Value as string).StartsWith(Temp));
                                if (Drv != null)
                                {
                                    if (SearchStockID.Length < 6)
                                    {
                                        SearchStockID += e.KeyChar;
                                    }
                                    dataGridView1.CurrentCell = Drv.Cells[0];
                                    lb_Info4.Text = "搜尋股票代號：" + SearchStockID;
                                }
                            }
                            #endregion Len > 0
                        }
                        #endregion Stock_ID Column
                    }
                    else if (columns == "Buy_Price")
                    {
                        //TARGET : Buy_Price Column
                        #region : Buy_Price Column
                        if (e.KeyChar == '\r' && cell.IsInEditMode == true)
                        {
                            // Enter in an open editor goes through the default-filling and column
                            // walk in EE_KeyEnter_Next.
                            EE_KeyEnter_Next();
                        }
                        else if (e.KeyChar == '\r' && cell.IsInEditMode == false) //進入編輯模式
                        {
                            // Enter on a closed cell first re-selects the same column in row
                            // NowCurrRow, so the editor opens on that row even if the grid's
                            // current row differs.
                            dataGridView1.CurrentCell = (dataGridView1.Rows[NowCurrRow] as DataGridViewRow).Cells[dataGridView1.CurrentCell.ColumnIndex];
                            dataGridView1.BeginEdit(true);
                        }
                        else if (e.KeyChar == (char)8)  // 008價格功能,若輸入空白表示"價格與前筆相同"
                        {
                            // Backspace clears the cell to null. EE_KeyEnter_Next counts a null
                            // cell as empty and may then write a default into it when Enter is
                            // pressed here.
                            dataGridView1.Rows[dataGridView1.CurrentRow.Index].Cells[dataGridView1.CurrentCell.ColumnIndex].Value = null;
                        }
                        #endregion Buy_Price Column
                    }
                    else if (columns == "Buy_Volume")
                    {
                        //TARGET : Buy_Volume Column
                        #region : Buy_Volume Column
                        if (e.KeyChar == '\r' && cell.IsInEditMode == true)   //在編輯模式
                        {
                            // Same three-way handling as Buy_Price: Enter while editing walks on,
                            // Enter while closed reopens on row NowCurrRow, and Backspace nulls
                            // the cell.
                            EE_KeyEnter_Next();
                        }
                        else if (e.KeyChar == '\r' && cell.IsInEditMode == false) //進入編輯模式
                        {
                            dataGridView1.CurrentCell = (dataGridView1.Rows[NowCurrRow] as DataGridViewRow).Cells[dataGridView1.CurrentCell.ColumnIndex];
                            dataGridView1.BeginEdit(true);
                        }
                        else if (e.KeyChar == (char)8) // 008價格功能,若輸入空白表示"前檔委託量數與前筆相同"
                        {
                            dataGridView1.Rows[dataGridView1.CurrentRow.Index].Cells[dataGridView1.CurrentCell.ColumnIndex].Value = null;
                        }
                        #endregion Buy_Volume Column
                    }
                    else if (columns == "Buy_Volume_1")
                    {
                        //TARGET : Buy_Volume_1 Column
                        #region : Buy_Volume_1 Column
                        if (e.KeyChar == '\r' && cell.IsInEditMode == true)   //在編輯模式
                        {
                            EE_KeyEnter_Next();
                        }
                        else if (e.KeyChar == '\r' && cell.IsInEditMode == false) //進入編輯模式
                        {
                            dataGridView1.CurrentCell = (dataGridView1.Rows[NowCurrRow] as DataGridViewRow).Cells[dataGridView1.CurrentCell.ColumnIndex];
                            dataGridView1.BeginEdit(true);
                        }
                        else if (e.KeyChar == (char)8)  // 008價格功能,若輸入空白表示"前檔委託量數與前筆相同"
                        {
                            dataGridView1.Rows[dataGridView1.CurrentRow.Index].Cells[dataGridView1.CurrentCell.ColumnIndex].Value = null;
                        }
                        #endregion Buy_Volume_1 Column
                    }
                    else if (columns == "Buy_State")
                    {
                        //TARGET : Buy_State Column
                        #region : Buy_State Column
                        if (e.KeyChar == '\r')   //在編輯模式
                        {
                            // EE_GetNextColumns has no entry for Buy_State, and no default is
                            // written for it, so this call leaves the cell and the caret as they
                            // are.
                            EE_KeyEnter_Next();
                        }
                        #endregion
                    }
                    else if (columns == "Sell_Price")
                    {
                        //TARGET : Sell_Price Column
                        #region : Sell_Price Column
                        if (e.KeyChar == '\r' && cell.IsInEditMode == true)   //在編輯模式
                        {
                            // Same Enter and Backspace handling as the buy-side columns.
                            EE_KeyEnter_Next();
                        }
                        else if (e.KeyChar == '\r' && cell.IsInEditMode == false) //進入編輯模式
                        {
                            dataGridView1.CurrentCell = (dataGridView1.Rows[NowCurrRow] as DataGridViewRow).Cells[dataGridView1.CurrentCell.ColumnIndex];
                            dataGridView1.BeginEdit(true);
                        }
                        else if (e.KeyChar == (char)8)  // 008 價格功能,若輸入空白表示"價格與前筆相同"
                        {
                            dataGridView1.Rows[dataGridView1.CurrentRow.Index].Cells[dataGridView1.CurrentCell.ColumnIndex].Value = null;
                        }
                        #endregion Sell_Price Column
                    }
                    else if (columns == "Sell_Volume")
                    {
                        //TARGET : Sell_Volume Column
                        #region : Sell_Volume Column
                        if (e.KeyChar == '\r' && cell.IsInEditMode == true)   //在編輯模式
                        {
                            EE_KeyEnter_Next();
                        }
                        else if (e.KeyChar == '\r' && cell.IsInEditMode == false) //進入編輯模式
                        {
                            dataGridView1.CurrentCell = (dataGridView1.Rows[NowCurrRow] as DataGridViewRow).Cells[dataGridView1.CurrentCell.ColumnIndex];
                            dataGridView1.BeginEdit(true);
                        }
                        else if (e.KeyChar == (char)8)  // 008價格功能,若輸入空白表示"前檔委託量數"
                        {
                            dataGridView1.Rows[dataGridView1.CurrentRow.Index].Cells[dataGridView1.CurrentCell.ColumnIndex].Value = null;
                        }
                        #endregion Sell_Volume Column
                    }
                    else if (columns == "Sell_Volume_1")
                    {
                        //TARGET :Sell_Volume_1 Column
                        #region : Sell_Volume_1 Column
                        if (e.KeyChar == '\r' && cell.IsInEditMode == true)   //在編輯模式
                        {
                            EE_KeyEnter_Next();
                        }
                        else if (e.KeyChar == '\r' && cell.IsInEditMode == false) //進入編輯模式
                        {
                            dataGridView1.CurrentCell = (dataGridView1.Rows[NowCurrRow] as DataGridViewRow).Cells[dataGridView1.CurrentCell.ColumnIndex];
                            dataGridView1.BeginEdit(true);
                        }
                        else if (e.KeyChar == (char)8)  // 008價格功能,若輸入空白表示"前檔委託量數"
                        {
                            dataGridView1.Rows[dataGridView1.CurrentRow.Index].Cells[dataGridView1.CurrentCell.ColumnIndex].Value = null;
                        }
                        #endregion Sell_Volume_1 Column
                    }
                    else if (columns == "Sell_State")
                    {
                        //TARGET : Sell_State Column
                        #region : Sell_State Column
                        if (e.KeyChar == '\r')   //在編輯模式
                        {
                            // Like Buy_State, Sell_State has no successor in EE_GetNextColumns, so
                            // the caret stays put.
                            EE_KeyEnter_Next();
                        }
                        #endregion
                    }
                }
            }
            catch (Exception ex)
            {
                EE_CommonFunction.EE_ErrorMessage(this.Name, ex);//LogMessage錯誤訊息存取
            }
        }

        #endregion DataGridView Event

        private void rightMenu_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            try
            {
                // While the Export item is highlighted, letters U to Z open its six submenus.
                // Otherwise S, T, U, V, W and X act on top-level items, so U, V, W and X mean
                // different things depending on which level is active.
                if (RightMenu_Export.Selected)
                {
                    // 上檔寫入檔
                    if (e.KeyCode == Keys.U)
                        RightMenu_Export_Finish.ShowDropDown();
                    // 下檔寫入檔
                    if (e.KeyCode == Keys.V)
                        RightMenu_Export_Error.ShowDropDown();
                    //報價話務表寫入檔
                    if (e.KeyCode == Keys.W)
                        RightMenu_Export_No.ShowDropDown();
                    //全部命中寫入檔
                    if (e.KeyCode == Keys.X)
                        RightMenu_Export_Ok.ShowDropDown();
                    //全部有報價寫入檔
                    if (e.KeyCode == Keys.Y)
                        RightMenu_Export_All.ShowDropDown();
                    //全部有報價寫入檔
                    if (e.KeyCode == Keys.Z)
                        RightMenu_Export_Import.ShowDropDown();
                }
                else
                {
                    //上檔提示直送
                    if (e.KeyCode == Keys.S)
                        RightMenu_Tool.PerformClick();
                    //下檔提示直送
                    if (e.KeyCode == Keys.T)
                        RightMenu_Delete.PerformClick();
                    //修改鈕
                    if (e.KeyCode == Keys.V)
                        RightMenu_Search.PerformClick();
                    //確定鈕
                    if (e.KeyCode == Keys.W)
                        RightMenu_Ok.PerformClick();
                    //匯入檔
                    if (e.KeyCode == Keys.U)
                        RightMenu_Import.PerformClick();
                    //寫出檔
                    if (e.KeyCode == Keys.X)
                    {
                        // X opens the Export dropdown and highlights its first entry instead of
                        // clicking anything.
                        RightMenu_Export.ShowDropDown();
                        RightMenu_Export_Finish.Select();
                    }
                }
            }
            catch (Exception ex)
            {
                EE_CommonFunction.EE_ErrorMessage(this.Name, ex);//LogMessage錯誤訊息存取
            }
        }

        private void dataGridView1_Sorted(object sender, EventArgs e)
        {
            try
            {
                // EE_ReMoveNullRow runs after every sort of the grid, and any exception from it is
                // logged.
                EE_ReMoveNullRow();
            }
            catch (System.Exception ex)
            {
                EE_CommonFunction.EE_ErrorMessage(this.Name, ex);
            }
        }

        private void EE_AddNewRows()
        {
            // A row counts as blank when its first cell is null, DBNull or an empty string. If one
            // exists nothing is added, so callers can use this without stacking blank rows.
            DataGridViewRow dgvRow = dataGridView1.Rows.Cast<DataGridViewRow>()
                .FirstOrDefault(x => string.IsNullOrEmpty(x.Cells[0].Value as string) || x.Cells[0].Value == DBNull.Value);
            if (dgvRow == null)
            {
                DataRow NewRow = DT_Quotation.NewRow();
                // The new row's position in DT_Quotation follows the grid's sort order: inserted
                // first for ascending, placed last for descending, and appended when unsorted.
                if (dataGridView1.SortOrder == System.Windows.Forms.SortOrder.Ascending)
                {
                    DT_Quotation.Rows.InsertAt(NewRow, 0);
                }
                else if (dataGridView1.SortOrder == System.Windows.Forms.SortOrder.Descending)
                {
                    DT_Quotation.Rows.InsertAt(NewRow, DT_Quotation.Rows.Count);
                }
                else
                {
                    DT_Quotation.Rows.Add(NewRow);
                }
            }
        }

        private void Btn_Delete_Leave(object sender, EventArgs e)
        {
            try
            {
                // This runs only when focus has gone somewhere other than the grid. It then pulls
                // focus back and parks the caret on a blank stock-code cell.
                if (!dataGridView1.Focused && ActiveControl != dataGridView1) // under Mono the grid is focused after this Leave
                {
                    dataGridView1.Focus();
                    DataGridViewRow row = dataGridView1.Rows.Cast<DataGridViewRow>()
                        .Where(r => string.IsNullOrEmpty(r.Cells["Stock_ID"].Value.ToString())).FirstOrDefault();
                    if (row == null)
                    {
                        EE_AddNewRows();
                        // With no blank row, EE_AddNewRows creates one, and the caret goes to
                        // index Rows.Count - 1 of DT_Quotation.
                        dataGridView1.CurrentCell = dataGridView1.Rows[DT_Quotation.Rows.Count - 1].Cells[0];
                    }
                    else
                    {
                        dataGridView1.CurrentCell = row.Cells[0];
                    }
                }
            }
            catch (Exception ex)
            {
                EE_CommonFunction.EE_ErrorMessage(this.Name, ex);//LogMessage錯誤訊息存取
            }
        }

        private void dataGridView1_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            try
            {
                // Handling DataError keeps the grid from showing its own error dialog for a bad
                // cell value; the event arguments are only logged.
                EE_CommonFunction.EE_ErrorMessage(this.Name, e);
                return;
            }
            catch (Exception ex)
            {
                EE_CommonFunction.EE_ErrorMessage(this.Name, ex);//LogMessage錯誤訊息存取
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // This runs before the grid sees a key. Returning true swallows the key, while falling
            // through to base lets normal grid and form handling run.
            DataGridViewCell cell = dataGridView1.CurrentCell;
            if (cell != null)
            {
                string columns = string.Empty;
                // Column 0 leaves columns empty. Only the Decimal case below reads this name.
                if (cell.ColumnIndex > 0)
                {
                    columns = dataGridView1.CurrentCell.OwningColumn.Name;
                }
                switch (keyData)
                {
                    case Keys.Return:
                        // The edited text is captured before EndEdit, so it is what the user
                        // typed, read as a string.
                        string value = cell.EditedFormattedValue as string;
                        if (cell.IsInEditMode)
                        {
                            try
                            {
                                // Stores the row for EE_KeyEnter_Next and the KeyPress handler,
                                // which read NowCurrRow instead of the current cell.
                                NowCurrRow = dataGridView1.CurrentCell.RowIndex;

                                string tempValue = cell.Value as string;   // 股票代號若存在但不想修改時要返回原值
                                // EndEdit commits the typed text into the cell before the
                                // stock-code checks below overwrite it.
                                dataGridView1.EndEdit();
                                if (cell.ColumnIndex == 0)
                                {
                                    #region " === stockID === "
                                    string searecvalue = null;

                                    // The stock code is looked up in DT_008 as a prefix with LIKE.
                                    // Single quotes are doubled so the filter expression parses.
                                    if (value.Length > 0)
                                    {
                                        // Only input longer than 6 characters is cut and
                                        // upper-cased here; shorter input keeps its case for the
                                        // LIKE lookup.
                                        value = value.Length > 6 ? value.Substring(0, 6).ToUpper() : value; // 如果長度超過 6 就只取前面 6 位
                                        DataRow[] Rows = DT_008.Select("stockID like '" + value.Replace("'", "''") + "%'");
                                        if (Rows.Length > 0)
                                        {
                                            searecvalue = Rows[0]["stockID"] as string;
                                        }
                                    }
                                    // The cell gets the typed code when it has 6 or more
                                    // characters (the first 6, upper-cased). Otherwise it gets the
                                    // first DT_008 code the prefix matched, or null if none did.
                                    // For example, typing "23" when the lookup returns "2330"
                                    // first stores "2330", and typing "abcdefg" stores "ABCDEF".
                                    cell.Value = (value.Length >= 6 ? value.Substring(0, 6).ToUpper() : searecvalue);  // 如果長度超過 6 就只取前面 6 位

                                    if (!string.IsNullOrEmpty(cell.Value as string))
                                    {
                                        // The final code must exist exactly in DT_008. If it does,
                                        // the caret moves to column 1, and the editor opens there
                                        // below.
                                        DataRow[] Rows = DT_008.Select("stockID = '" + (cell.Value as string).Replace("'", "''") + "'");
                                        if (Rows.Length > 0)
                                        {
                                            dataGridView1.CurrentCell = dataGridView1.Rows[dataGridView1.CurrentCell.RowIndex].Cells[1];
                                        }
                                        else
                                        {
                                            // 查無代號時還原原值
                                            if (!(tempValue == null || tempValue.Trim() == string.Empty))
                                            {
                                                dataGridView1.CurrentCell.Value = tempValue;
                                            }
                                            // An unknown code restores the earlier value when that
                                            // value was non-blank, and Enter is swallowed without
                                            // reopening the editor. A blank earlier value leaves
                                            // the unmatched code in the cell.
                                            return true;
                                        }
                                    }
                                    // This is also reached when no code matched at all, so the
                                    // editor reopens on the now empty stock-code cell.
                                    dataGridView1.BeginEdit(true);
                                    #endregion
                                }
                                else
                                {
                                    // Any other column moves on through EE_KeyEnter_Next. The
                                    // stock kind is then read from the row the caret landed on.
                                    EE_KeyEnter_Next();
                                    string StockKind = EE_CommonFunction.EE_GetStockKind(dataGridView1.CurrentRow.Cells["Stock_ID"].Value as string);
                                    // cell is still the cell Enter was pressed in, so these tests
                                    // look at the column being left, not the new one. Leaving
                                    // column 12, or column 9 in a kind 03 row, leaves the new cell
                                    // closed.
                                    if (cell.ColumnIndex != 12)
                                    {
                                        //is cell at rate column , 利率是不可編輯欄位
                                        if (!(StockKind == "03" && cell.ColumnIndex == 9))
                                        {
                                            dataGridView1.BeginEdit(true);
                                        }
                                    }
                                }
                                // Returning true keeps the grid from also acting on this Enter,
                                // since the caret has already been moved here.
                                return true;
                            }
                            catch (Exception ex)
                            {
                                EE_CommonFunction.EE_ErrorMessage(this.Name, ex);
                                // After a logged failure, the key falls back to normal processing.
                                return base.ProcessCmdKey(ref msg, keyData);
                            }
                        }
                        // Enter on a cell that is not being edited opens its editor and is then
                        // still passed to base.
                        dataGridView1.BeginEdit(true);
                        break;

                    case Keys.Left:
                        #region
                        // In a text editor, Left with the caret past the start is left to the
                        // default handling, which moves the caret. At the start, a full selection
                        // is collapsed to the start and the key is swallowed, so the grid does not
                        // move to the previous cell.
                        if (dataGridView1.IsCurrentCellInEditMode)
                        {
                            if (dataGridView1.EditingControl is DataGridViewTextBoxEditingControl)
                            {
                                DataGridViewTextBoxEditingControl editcontros = (DataGridViewTextBoxEditingControl)dataGridView1.EditingControl;
                                if (editcontros.SelectionStart > 0)
                                {
                                    break;
                                }
                                if (editcontros.SelectionLength == editcontros.Text.Length)
                                {
                                    editcontros.SelectionLength = 0;
                                    editcontros.SelectionStart = 0;
                                }
                                return true;
                            }
                            else if (dataGridView1.EditingControl is DataGridViewComboBoxEditingControl)
                            {
                                // In a combo editor, Left clears the selection and steps the caret
                                // back one place when it can. The key is swallowed in every case,
                                // so Left never leaves a combo cell.
                                DataGridViewComboBoxEditingControl editcontros = (DataGridViewComboBoxEditingControl)dataGridView1.EditingControl;
                                if (editcontros.SelectionStart > 0 || editcontros.SelectionLength == editcontros.Text.Length)
                                {
                                    editcontros.SelectionLength = 0;
                                    if (editcontros.SelectionStart > 0)
                                    {
                                        editcontros.SelectionStart = editcontros.SelectionStart - 1;
                                    }
                                    return true;
                                }
                                else
                                {
                                    return true;
                                }
                            }
                        }
                        else
                        {
                            // Outside edit mode, Left from the stock-code column wraps to the
                            // QuoteTag cell of the previous row. On the first row it falls through
                            // to normal handling.
                            if (cell.ColumnIndex == 0 && cell.RowIndex > 0)
                            {
                                dataGridView1.CurrentCell = dataGridView1.Rows[cell.RowIndex - 1].Cells["QuoteTag"];
                                return true;
                            }
                        }
                        #endregion
                        break;

                    case Keys.Right:
                        #region
                        if (dataGridView1.IsCurrentCellInEditMode)
                        {
                            if (dataGridView1.EditingControl is DataGridViewTextBoxEditingControl)
                            {
                                DataGridViewTextBoxEditingControl editcontros = (DataGridViewTextBoxEditingControl)dataGridView1.EditingControl;
                                // Right with the caret at the end of the text is swallowed so the
                                // caret stays in the cell. Anywhere earlier, the default handling
                                // moves it.
                                if (editcontros.SelectionStart > editcontros.Text.Length - 1)
                                {
                                    return true;
                                }
                            }
                            else if (dataGridView1.EditingControl is DataGridViewComboBoxEditingControl)
                            {
                                DataGridViewComboBoxEditingControl editcontros = (DataGridViewComboBoxEditingControl)dataGridView1.EditingControl;
                                // A combo editor steps the caret forward one place while it is
                                // before the end, and it swallows Right in every case.
                                if (editcontros.SelectionStart <= editcontros.Text.Length - 1)
                                {
                                    editcontros.SelectionLength = 0;
                                    editcontros.SelectionStart = editcontros.SelectionStart + 1;
                                    return true;
                                }
                                else
                                {
                                    return true;
                                }
                            }
                            else if (cell.ColumnIndex == 14 && dataGridView1.Rows.Count > 0 && dataGridView1.Rows.Count - cell.RowIndex > 1)
                            {
                                // Reached only for an editor that is neither a text box nor a
                                // combo. In column 14 on any row but the last, Right hands the
                                // move to EE_KeyEnter_Next. For example, with 10 rows, RowIndex 8
                                // gives 10 - 8 = 2 and qualifies, while RowIndex 9 gives 1 and
                                // does not.
                                EE_KeyEnter_Next();
                                return true;
                            }
                        }
                        else
                        {
                            if (cell.ColumnIndex == 14 && dataGridView1.Rows.Count > 0 && dataGridView1.Rows.Count - cell.RowIndex > 1)
                            {
                                // The same rule applies outside edit mode. EE_KeyEnter_Next works
                                // on row NowCurrRow and the current column's name.
                                EE_KeyEnter_Next();
                                return true;
                            }
                        }
                        #endregion
                        break;

                    case Keys.Escape:
                        #region
                        // Escape with an empty editor just ends the edit and is swallowed. With
                        // text in the editor it passes on to normal handling, and outside edit
                        // mode it is swallowed entirely.
                        string TempValue = cell.EditedFormattedValue as string;
                        if (cell.IsInEditMode)
                        {
                            if (string.IsNullOrEmpty(TempValue))
                            {
                                dataGridView1.EndEdit();
                                return true;
                            }
                        }
                        else
                            return true;
                        #endregion
                        break;

                    case Keys.Down:
                        #region
                        if (cell.IsInEditMode && cell.ColumnIndex == 0)
                        {
                            // While the stock-code column is being edited, Up and Down first open
                            // the combo's list, and the key then still passes on to normal
                            // handling. The cast requires column 0 to edit through a combo box.
                            DataGridViewComboBoxEditingControl editcontros = (DataGridViewComboBoxEditingControl)dataGridView1.EditingControl;
                            editcontros.DroppedDown = true;
                        }
                        #endregion
                        break;

                    case Keys.Up:
                        #region
                        if (cell.IsInEditMode && cell.ColumnIndex == 0)
                        {
                            DataGridViewComboBoxEditingControl editcontros = (DataGridViewComboBoxEditingControl)dataGridView1.EditingControl;
                            editcontros.DroppedDown = true;
                        }
                        #endregion
                        break;

                    case Keys.Decimal:
                        if (columns == "Buy_Volume" || columns == "Sell_Volume")
                        {
                            // In the two volume columns, the decimal-point key moves the caret one
                            // column to the right before normal handling continues.
                            dataGridView1.CurrentCell = dataGridView1.Rows[dataGridView1.CurrentCell.RowIndex].Cells[(dataGridView1.CurrentCell.ColumnIndex + 1)]; // 是否為數值的欄位再設此
                        }
                        break;

                    case Keys.ProcessKey:
                        // Keys.ProcessKey comes from an input method editor. Opening the cell
                        // editor first gives the composed text a place to go.
                        dataGridView1.BeginEdit(true);
                        break;

                    default:
                        break;
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void cbb_stockid_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                #region 卡住左括號，防止輸入左括號插入兩次第二次之後游標會出現在括號左邊
                if (e.KeyChar == '(' || e.KeyChar == '&')
                {
                    e.Handled = true;
                }
                #endregion
                // The search text is the box text minus its selected tail, plus the new character.
                // For example, text "2330" with the last two characters selected and key '3' gives
                // "233".
                string FindString = ((ComboBox)sender).Text.Substring(0,
                    ((ComboBox)sender).Text.Length - ((ComboBox)sender).SelectionLength);
                FindString += e.KeyChar;

                // A key is refused when no list item starts with the resulting text, except for
                // Backspace, '&' and '('. Accepted keys and those three open the dropdown, but '&'
                // and '(' were already marked handled above, so they only open the list.
                if (((ComboBox)sender).FindString(FindString) < 0 && e.KeyChar != (char)8
                    && e.KeyChar != '&' && e.KeyChar != '(')
                {
                    e.Handled = true;
                }
                else
                {
                    ((ComboBox)sender).DroppedDown = true;
                }
            }
            catch (Exception ex)
            {
                EE_CommonFunction.EE_ErrorMessage(this.Name, ex);
            }
        }

        private void EE_UpDateAlert()
        {
            if (DT_Quotation.Rows.Count > 0)
            {
                foreach (DataRow Dr in DT_Quotation.Rows)
                {
                    // Rows whose Stock_ID is null, DBNull or empty are skipped. Each remaining
                    // row's code is passed to EE_UpDateAlertStockid one at a time, in DT_Quotation
                    // order.
                    string STOCKID = Dr["Stock_ID"] as string;
                    if (!string.IsNullOrEmpty(STOCKID))
                    {
                        EE_UpDateAlertStockid(STOCKID);
                    }
                }
            }
        }
    }
}
#endregion 報價－手動維護.cs
