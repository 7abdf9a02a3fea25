/*
 * Checks proposed bid and ask quotes against configured deviation rules, and runs the event
 * handlers for the quotation grid. EE_chkRules_1 gathers reference prices for one stock from the
 * quotation tables and DT_036, adds a warning line for each breached rule, and lets the user
 * accept or cancel through the modal dialog opened by EE_OpenAlert. EE_chkRules returns a single
 * status string instead, built from PELDALIX.ini and DT_036. The grid handlers add rows on Down,
 * delete on Delete and format price and volume cells. When a Stock_ID, buy, sell or QuoteTag cell
 * changes, they set that row's state code through EE_UpdateState, with "1" passed for buy cells
 * and "2" for sell cells.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using PELDALIX.App_Code;
using PELDALIX.EE_Data;
using PELDALIX.iface;
using PELDALIX.ManagementUI;
using PELDALIX.obj;

namespace PELDALIX.FormC1.MarketMaking
{
    public partial class EE_Quotation : Form, EE_ifaceForm
    {
        #region func

        /// <summary>
        /// Returns true when no rule fires or the user accepts the alert, and false only when the
        /// user declines it. type 1 runs the crossed-quote, best-quote and trade-price checks. Any
        /// other type runs only the checks against the previous quote, and type 2 also adds a label
        /// to the dialog title. All prices are decimals parsed by EE_ConvertDecimal, and a missing
        /// reference price stays 0, which disables the rules that use it.
        /// </summary>
        public static bool EE_chkRules_1(DataTable DT_008, DataTable DT_Quotation, string stockID, string buyPrice, string buyVol,
            string sellPrice, string sellVol, int type)
        {
            decimal QuotePricePercent = 0;   //報價狀況 報價警訊
            decimal TradePricePercent = 0.1M;
            decimal Buy_Price = EE_CommonFunction.EE_ConvertDecimal(buyPrice);
            decimal Sell_Price = EE_CommonFunction.EE_ConvertDecimal(sellPrice);
            decimal Nbf_Buy_Price = 0;           //前一筆買價
            decimal Nbf_Sell_Price = 0;          //前一筆賣價
            decimal Pre_Buy_Price = 0;           //前一筆報買價
            decimal Pre_Sell_Price = 0;          //前一筆報賣價
            decimal OS_Price = 0;
            decimal OB_Price = 0;
            decimal Trade_Price = 0;       //成交價
            decimal Ave_Price = 0;         //成交均價

            string bPrice = Buy_Price.ToString("#0.0000");
            string sPrice = Sell_Price.ToString("#0.0000");

            // When the stock has no row in DT_008, the alert title falls back to an empty name
            // rather than failing.
            var DT_0080 = DT_008.AsEnumerable().Where(r => r.Field<string>("stockID") == stockID).FirstOrDefault();

            string stcokName = DT_0080 == null ? "" : DT_0080["stockIdName"].ToString();

            // Both percentages are fractions read from the first row of UsersInfo, so 0.1 means
            // 10%. The converted value is kept only when the text parses as a decimal.
            string QuotePricePercentPar = EE_TmpFile.UsersInfo.Rows[0]["QuotePricePercent"].ToString();  //報價狀況 報價警訊
            if (decimal.TryParse(QuotePricePercentPar, out QuotePricePercent))
            {
                QuotePricePercent = EE_CommonFunction.EE_ConvertDecimal(QuotePricePercentPar);
            }

            string TradePricePercentPar = EE_TmpFile.UsersInfo.Rows[0]["TradePricePercent"].ToString();//成交狀況 成交警訊
            if (decimal.TryParse(TradePricePercentPar, out TradePricePercent))
            {
                TradePricePercent = EE_CommonFunction.EE_ConvertDecimal(TradePricePercentPar);
            }

            // Reference rows are the first match by Stock_ID in each table. A missing row leaves
            // that group of prices at 0.
            var DR_Quotation_ = DT_Quotation.AsEnumerable().Where(r => r.Field<string>("Stock_ID") == stockID).FirstOrDefault();

            var nemDT_036 = EE_TmpFile.DT_036.AsEnumerable().Where(r => r.Field<string>("Stock_ID") == stockID).FirstOrDefault();
            if (DR_Quotation_ != null)
            {
                Nbf_Buy_Price = EE_CommonFunction.EE_ConvertDecimal(DR_Quotation_["Buy_Price"] as string);
                Nbf_Sell_Price = EE_CommonFunction.EE_ConvertDecimal(DR_Quotation_["Sell_Price"] as string);
            }

            //取得前一筆報價報價
            var DT_Quotation_Price_ = DT_Quotation_Price.AsEnumerable().Where(r => r.Field<string>("Stock_ID") == stockID).FirstOrDefault();
            if (DT_Quotation_Price_ != null)
            {
                Pre_Buy_Price = EE_CommonFunction.EE_ConvertDecimal(DT_Quotation_Price_["Buy_Price"] as string);
                Pre_Sell_Price = EE_CommonFunction.EE_ConvertDecimal(DT_Quotation_Price_["Sell_Price"] as string);
            }

            //取得市場最佳報價
            if (nemDT_036 != null)
            {
                OS_Price = EE_CommonFunction.EE_ConvertDecimal(nemDT_036["MS_Price"] as string);
                OB_Price = EE_CommonFunction.EE_ConvertDecimal(nemDT_036["MB_Price"] as string);
                Trade_Price = EE_CommonFunction.EE_ConvertDecimal(nemDT_036["Trade_Price"] as string);
                Ave_Price = EE_CommonFunction.EE_ConvertDecimal(nemDT_036["Y_Ave_Price"] as string);
            }

            string rules_Msg = "";

            // The crossed-quote check below compares the prices just entered, because both values
            // read from DR_Quotation_ are replaced here before any rule uses them.
            Nbf_Buy_Price = Buy_Price;
            Nbf_Sell_Price = Sell_Price;

            // The three market checks need both prices in each comparison to be positive. For
            // example, a bid of 10 against a best ask of 9.95 adds the second warning line.
            if (type == 1)
            {
                //買不能高於賣
                if (Nbf_Buy_Price >= Nbf_Sell_Price &&
                Nbf_Buy_Price > 0 &&
                Nbf_Sell_Price > 0 &&
                true)
                {
                    rules_Msg += "報買價 " + Nbf_Buy_Price.ToString("#0.0000") + " >= 報賣價" + Nbf_Sell_Price.ToString("#0.0000") + Environment.NewLine;
                }

                //報價超過最佳報賣價提醒，且最佳報價不為0
                if (Buy_Price >= OS_Price && Buy_Price > 0 && OS_Price > 0 && true)
                {
                    rules_Msg += "報買價 " + bPrice + " 元 >= 市場最佳報賣價 " + EE_CommonFunction.EE_MoneyToString(OS_Price) + " 元" + Environment.NewLine;
                }

                //報價低於最佳報買價提醒，且最佳報價不為0

                if (Sell_Price <= OB_Price && Sell_Price > 0 && OB_Price > 0 && true)
                {
                    rules_Msg += "報賣價 " + sPrice + " 元 <= 市場最佳報買價 " + EE_CommonFunction.EE_MoneyToString(OB_Price) + " 元" + Environment.NewLine;
                }
            }
            //報價超上下界參考最近成交價10%提醒，且成交價不為0
            if (type == 1)
            {
                // A nonzero last trade price is the reference, and otherwise the prior-day average
                // is used. With Trade_Price 100 and TradePricePercent 0.1, a bid of 110 or more,
                // or an ask of 90 or less, adds a line.
                if (Trade_Price != 0)
                {
                    if (Buy_Price >= (Trade_Price * (1 + TradePricePercent)) &&
                        Buy_Price > 0 && (Trade_Price * (1 + TradePricePercent)) > 0 && true)
                    {
                        rules_Msg += "報買價 " + bPrice + " 元偏離市場最近成交價" + EE_CommonFunction.EE_MoneyToString(Trade_Price) + "元達" +
                            EE_CommonFunction.EE_MoneyToString((TradePricePercent * 100)) + "%以上" + Environment.NewLine;
                    }

                    if (Sell_Price <= (Trade_Price * (1 - TradePricePercent)) &&
                        Sell_Price > 0 && (Trade_Price * (1 - TradePricePercent)) > 0 && true)
                    {
                        rules_Msg += "報賣價 " + sPrice + " 元偏離市場最近成交價" + EE_CommonFunction.EE_MoneyToString(Trade_Price) + "元達" +
                            EE_CommonFunction.EE_MoneyToString((TradePricePercent * 100)) + "%以上" + Environment.NewLine;
                    }
                }
                else
                {
                    if (Buy_Price >= (Ave_Price * (1 + TradePricePercent)) &&
                        Buy_Price > 0 && (Ave_Price * (1 + TradePricePercent)) > 0
                        && true)
                    {
                        rules_Msg += "報買價 " + bPrice + " 元偏離前日均價" + EE_CommonFunction.EE_MoneyToString(Ave_Price) + "元達" +
                            EE_CommonFunction.EE_MoneyToString(TradePricePercent * 100) + "%以上" + Environment.NewLine;
                    }
                    //報賣價
                    if (Sell_Price <= (Ave_Price * (1 - TradePricePercent)) &&
                        Sell_Price > 0 && (Ave_Price * (1 - TradePricePercent)) > 0
                        && true)
                    {
                        rules_Msg += "報賣價 " + sPrice + " 元偏離前日均價" + EE_CommonFunction.EE_MoneyToString(Ave_Price) + "元達" +
                            EE_CommonFunction.EE_MoneyToString((TradePricePercent * 100)) + "%以上" + Environment.NewLine;
                    }
                }
            }
            //報價超上下界參考報價10%提醒，且前一筆報價不為0
            //報買價
            if (Buy_Price >= (Pre_Buy_Price * (1 + QuotePricePercent)) && Buy_Price > 0
                && (Pre_Buy_Price * (1 + QuotePricePercent)) > 0 && QuotePricePercent > 0)
            {
                // These four checks use the previous quote and apply to every type, but only when
                // QuotePricePercent is above 0. With Pre_Buy_Price 50 and 0.1, a bid of 55 or
                // more, or of 45 or less, is flagged. A previous price of 0 makes the bound 0, so
                // the check is skipped.
                rules_Msg += "報買價 " + bPrice + " 元偏離前一筆報買價 " + EE_CommonFunction.EE_MoneyToString(Pre_Buy_Price) + "元達" +
                    EE_CommonFunction.EE_MoneyToString((QuotePricePercent * 100)) + "%以上" + Environment.NewLine;
            }
            //報賣價
            if (Sell_Price >= (Pre_Sell_Price * (1 + QuotePricePercent)) && Sell_Price > 0 &&
                (Pre_Sell_Price * (1 + QuotePricePercent)) > 0 && QuotePricePercent > 0
                && true)
            {
                rules_Msg += "報賣價 " + sPrice + " 元偏離前一筆報賣價 " + EE_CommonFunction.EE_MoneyToString(Pre_Sell_Price) + "元達" +
                    EE_CommonFunction.EE_MoneyToString((QuotePricePercent * 100)) + "%以上" + Environment.NewLine;
            }
            //報買價
            if (Buy_Price <= (Pre_Buy_Price * (1 - QuotePricePercent)) && Buy_Price > 0 &&
                (Pre_Buy_Price * (1 - QuotePricePercent)) > 0 && QuotePricePercent > 0
                && true)
            {
                rules_Msg += "報買價 " + bPrice + " 元偏離前一筆報買價 " + EE_CommonFunction.EE_MoneyToString(Pre_Buy_Price) + "元達" +
                    EE_CommonFunction.EE_MoneyToString((QuotePricePercent * 100)) + "%以上" + Environment.NewLine;
            }
            //報賣價
            if (Sell_Price <= (Pre_Sell_Price * (1 - QuotePricePercent)) && Sell_Price > 0 &&
                (Pre_Sell_Price * (1 - QuotePricePercent)) > 0 && QuotePricePercent > 0
                && true)
            {
                rules_Msg += "報賣價 " + sPrice + " 元偏離前一筆報賣價 " + EE_CommonFunction.EE_MoneyToString(Pre_Sell_Price) + "元達" +
                    EE_CommonFunction.EE_MoneyToString((QuotePricePercent * 100)) + "%以上" + Environment.NewLine;
            }

            // Every breached rule has added its own line, so the dialog lists all of them
            // together. An empty message returns true without showing a dialog.
            if (!string.IsNullOrEmpty(rules_Msg))
            {
                // The label tells the user which window raised the alert when the check runs for
                // type 2.
                if (type.Equals(2))
                {
                    stcokName += "(點選成交 視窗)";
                }

                // The call blocks until the dialog closes. Its result decides whether the caller
                // goes on with the quote.
                var Result = EE_OpenAlert(stcokName, rules_Msg);

                if (!Result)
                {

                    return false;
                }
            }

            return true;
        }

        //判斷最小進位
        public static decimal EE_BuyRule(decimal Price)
        {
            decimal result = 0;
            // Maps a price to one of three fixed tiers: below 20 gives 5000, from 20 up to but not
            // including 100 gives 3000, and 100 or more gives 2000. For example, 19.99 gives 5000
            // and exactly 100 gives 2000.
            if (Price < 20)
            {
                result = 5000;
            }else if(Price >= 20 && Price < 100)
            {
                result = 3000;
            }
            else if (Price >= 100)
            {
                result = 2000;
            }
            return result;
        }

        /// <summary>
        /// 警告訊息顯示座標
        /// </summary>
        public static bool EE_OpenAlert(string StockName, string Msg)
        {
            // Shows the warning modally and returns the dialog's MyProperty, which is read after
            // ShowDialog returns.
            EE_Quotation_Massage MassageForm = new EE_Quotation_Massage(StockName, Msg);
            MassageForm.StartPosition = FormStartPosition.Manual;

            // Looks for the first EE_Quotation among the MDI children of the first open form, and
            // places the dialog next to it.
            EE_Quotation OrderForm = Application.OpenForms[0].MdiChildren.OfType<EE_Quotation>().FirstOrDefault();
            if (OrderForm != null && OrderForm.WindowState != FormWindowState.Minimized)
            {
                Point point = new Point();
                point = OrderForm.Location;
                // The two X adjustments together move the dialog 150 pixels right of the quotation
                // form, and the Y adjustment moves it 300 pixels down.
                point.X = point.X - 430;
                point.X = point.X + 580; //警告訊息窗體顯示位置左右位移
                point.Y = point.Y + 300;
                MassageForm.Location = point;
            }
            else
            {
                // When no quotation form is found or it is minimized, the dialog appears at a
                // fixed 50,50 screen position.
                MassageForm.Top = 50;
                MassageForm.Left = 50;
            }

            MassageForm.ShowDialog();
            return MassageForm.MyProperty;
        }

        /// <summary>
        /// 驗證報價規則
        /// </summary>
        /// <param name="stockID">股票代號</param>
        /// <param name="buyPrice">買入價格</param>
        /// <param name="buyVol">買入數量</param>
        /// <param name="sellPrice">賣出價格</param>
        /// <param name="sellVol">賣出數量</param>
        /// <returns></returns>
        string EE_chkRules(string stockID, string buyPrice, string buyVol, string sellPrice, string sellVol)
        {
            // Returns "Y" when no rule fires. Otherwise it returns the message of the last rule
            // that fired, because each later check overwrites rMsg. Only the two volume messages
            // begin with "N". Price arguments must be empty or numeric text, since they go to
            // double.Parse.
            double priceLevel = 0; ;
            IEnumerable<string> q = EE_CommonFunction.EE_GetFileTOString("SystemData", "PELDALIX.ini");
            // There must be a QuotePricePercent line in PELDALIX.ini; if it is missing, r is null
            // and the Replace call throws.
            string r = q.FirstOrDefault(x => x.IndexOf("QuotePricePercent") > -1);
            string s = r.Replace("QuotePricePercent=", "");
            // priceLevel is a fraction such as 0.05. If the text does not parse, it stays 0, so
            // the upper previous-quote bound equals the previous price itself.
            if (double.TryParse(s, out priceLevel))
            {
                priceLevel = Convert.ToDouble(s);
            }

            // Single quotes are doubled so the stock ID is safe inside the Select filter. DT_036
            // must hold a row for the stock, because tmpCheck[0] is read without a check.
            DataRow[] tmpCheck = EE_TmpFile.DT_036.Select("Stock_ID='" + (stockID ?? "").Replace("'", "''") + "'");//硬標相同商品代號仍然可以報價
            DataRow DR_0360 = DT_Quotation.AsEnumerable().Where(dr => dr.Field<string>("Stock_ID") == stockID).FirstOrDefault();

            string rMsg = "Y";
            // Empty reference fields become "0" so that the double.Parse calls below always get
            // numeric text.
            string osPrice = (tmpCheck[0]["OS_Price"].ToString() != "") ? tmpCheck[0]["OS_Price"].ToString() : "0";
            string obPrice = (tmpCheck[0]["OB_Price"].ToString() != "") ? tmpCheck[0]["OB_Price"].ToString() : "0";
            string P1_Price = DR_0360 != null ? EE_CommonFunction.EE_GetStringToNumber(DR_0360["Buy_Price_1"]) : "0";
            string P2_Price = DR_0360 != null ? EE_CommonFunction.EE_GetStringToNumber(DR_0360["Sell_Price_1"]) : "0";
            string tradePrice = (tmpCheck[0]["Trade_Price"].ToString() != "") ? tmpCheck[0]["Trade_Price"].ToString() : "0";
            string avePrice = (tmpCheck[0]["Ave_Price"].ToString() != "") ? tmpCheck[0]["Ave_Price"].ToString() : "0";

            string priceRate = priceLevel.ToString();
            string p1Vol1, p2Vol1;
            // The product is rounded to 2 decimals with midpoint away from zero and shown in the
            // messages. With P1_Price 50 and priceLevel 0.05 it is 2.5, while the test itself uses
            // the unrounded bound of 52.5.
            var tp1 = Math.Round((double.Parse(P1_Price) * priceLevel), 2, MidpointRounding.AwayFromZero);//參考報價(念下一筆)
            p1Vol1 = tp1.ToString();
            var tp2 = Math.Round((double.Parse(P2_Price) * priceLevel), 2, MidpointRounding.AwayFromZero); //參考報價(賣下一筆)
            p2Vol1 = tp2.ToString();
            var tp3 = (Math.Round((double.Parse(tradePrice) * priceLevel), 2, MidpointRounding.AwayFromZero)).ToString();   //近成交價
            var tp4 = (Math.Round((double.Parse(avePrice) * priceLevel), 2, MidpointRounding.AwayFromZero)).ToString(); //前日均價

            // Prices below 20 need a volume of at least 5. The sell check runs only when the buy
            // side did not fire, but any later price rule still replaces this message.
            if (buyPrice != "" && buyVol != "" && double.Parse(buyPrice) < 20 && double.Parse(buyVol) < 5)
            {
                rMsg = "N報價數量(" + buyVol + ")小於該價格最低報價量";
            }
            else if (sellPrice != "" && sellVol != "" && double.Parse(sellPrice) < 20 && double.Parse(sellVol) < 5)
            {
                rMsg = "N報價數量(" + sellVol + ")小於該價格最低報價量";
            }

            // A best ask of 0 disables this check. The sell check below has no such guard, so with
            // obPrice "0" it fires only for an ask of 0 or less.
            if (buyPrice != "" && double.Parse(osPrice) > 0 && double.Parse(buyPrice) >= double.Parse(osPrice))
            {
                rMsg = "報買價(" + buyPrice + ") 超過 市場最佳報賣價(" + osPrice + ")";
            }

            if (sellPrice != "" && double.Parse(sellPrice) <= double.Parse(obPrice))
            {
                rMsg = "報賣價(" + sellPrice + ") 低於 市場最佳報買價(" + obPrice + ")";
            }

            // Upper previous-quote bound: with P1_Price 50 and priceLevel 0.05, a bid of 52.5 or
            // more fires.
            if (buyPrice != "" && double.Parse(P1_Price) > 0 && double.Parse(buyPrice) >= double.Parse(P1_Price) * (1 + priceLevel))
            {
                rMsg = "報買價(" + buyPrice + ") 超過 前一筆報買價價差比例 " + priceRate + "%(" + p1Vol1 + ") 前一筆報買價格為(" + P1_Price + ")";
            }

            if (sellPrice != "" && double.Parse(P2_Price) > 0 && double.Parse(sellPrice) >= double.Parse(P2_Price) * (1 + priceLevel))
            {
                rMsg = "報賣價(" + sellPrice + ") 超過  >= 前一筆報賣價價差比例 " + priceRate + "%(" + p2Vol1 + ") 前一筆報賣價格為(" + P2_Price + ")";
            }

            // Lower previous-quote bound: with the same numbers, a bid of 47.5 or less fires. When
            // P1_Price is 0 the bound is 0, so only a non-positive bid fires.
            if (buyPrice != "" && double.Parse(buyPrice) <= double.Parse(P1_Price) * (1 - priceLevel))
            {
                rMsg = "報買價(" + buyPrice + ") 低於 前一筆報買價價差比例 " + priceRate + "%(" + p1Vol1 + ") 前一筆報買價格為(" + P1_Price + ")";
            }

            if (sellPrice != "" && double.Parse(sellPrice) <= double.Parse(P2_Price) * (1 - priceLevel))
            {
                rMsg = "報賣價(" + sellPrice + ") 低於 前一筆報賣價價差比例 " + priceRate + "%(" + p2Vol1 + ") 前一筆報賣價格為(" + P2_Price + ")";
            }

            // Trade and average checks use a fixed factor of 1.1 whatever the ini percentage. With
            // a last trade price of 40, a bid of 44 or more fires. These two checks run last, so
            // their message wins over all earlier ones.
            if (buyPrice != "" && ((double.Parse(tradePrice) * 1.1) > 0) && double.Parse(buyPrice) >= double.Parse(tradePrice) * 1.1)
            {
                rMsg = "報買價(" + buyPrice + ") 超過 最近成交價1.1倍(" + double.Parse(tradePrice) * 1.1 + ") 最近成交價價格為(" + tradePrice + ")";
            }

            if (buyPrice != "" && ((double.Parse(avePrice) * 1.1) > 0) && double.Parse(buyPrice) >= double.Parse(avePrice) * 1.1)
            {
                rMsg = "報買價(" + buyPrice + ") 超過 前日均價1.1倍(" + double.Parse(avePrice) * 1.1 + ") 前日均價價格為(" + avePrice + ")";
            }

            return rMsg;

        }


        #endregion

        #region Void
        /// <summary>
        /// 鍵盤事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridView1_KeyDown(object sender, KeyEventArgs e)
        {
            // Errors in the key handling are reported through EE_ErrorMessage with the form name
            // instead of propagating out of the event.
            try
            {
                if (this.dataGridView1.CurrentRow != null)
                {
                    // Records the selected row index in NowCurrRow before the key is handled.
                    NowCurrRow = this.dataGridView1.CurrentRow.Index;
                }
                #region 往下鍵新增

                if (e.KeyCode == Keys.Down)
                {
                    // A new row is added only when no row is blank. A value that is not a string
                    // counts as blank here, so the ToString call on the last row below always
                    // receives a string.
                    var hasEmpty = this.dataGridView1.Rows.Cast<DataGridViewRow>().Where(r => string.IsNullOrEmpty(r.Cells["Stock_ID"].Value as string)).FirstOrDefault();
                    if (hasEmpty != null) return;

                    if (dataGridView1.Rows.Count > 0)
                    {
                        int num = this.dataGridView1.Rows.Count;
                        if (string.IsNullOrEmpty(dataGridView1.Rows[num - 1].Cells["Stock_ID"].Value.ToString().Trim())) return;

                        // The Down arrow appends a row only when it is pressed on the last row. An
                        // empty grid always gets its first row.
                        if (this.dataGridView1.CurrentRow.Index == num - 1)
                        {
                            EE_AddNewRows();
                        }
                    }
                    else
                    {
                        EE_AddNewRows();
                    }
                }
                #endregion

                #region 空白刪除

                // Delete is handled by EE_DeleteForDeleteOnly, whatever cell is selected.
                if (e.KeyCode == Keys.Delete)
                {
                    EE_DeleteForDeleteOnly();
                }
                #endregion
            }
            catch (Exception ex)
            {
                EE_CommonFunction.EE_ErrorMessage(this.Name, ex);
            }
        }
        /// <summary>
        /// 每個格子顯示數據的時候會觸發的一個Method
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridView1_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                // Prices without a decimal point get four decimals and thousands grouping. Prices
                // that already have a point go through EE_Filled. For example, "1234" is shown
                // with grouping and four decimal places.
                if (dataGridView1.Columns[e.ColumnIndex].Name.Equals("Buy_Price") || dataGridView1.Columns[e.ColumnIndex].Name.Equals("Sell_Price"))
                {
                    if (!string.IsNullOrEmpty(e.Value.ToString()))
                    {
                        if (e.Value.ToString().IndexOf(".") < 0)
                        {
                            e.Value = EE_CommonFunction.EE_Thousands_Format(e.Value.ToString(), "0.0000");
                        }
                        else
                        {
                            e.Value = EE_CommonFunction.EE_Filled(e.Value.ToString());
                        }
                    }
                    // Right alignment is set even for empty cells, so a whole price column lines
                    // up.
                    e.CellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                }
                if (dataGridView1.Columns[e.ColumnIndex].Name.Equals("Buy_Volume") || dataGridView1.Columns[e.ColumnIndex].Name.Equals("Sell_Volume"))
                {
                    if (!string.IsNullOrEmpty(e.Value.ToString()))
                    {
                        // Volumes get thousands grouping with no decimal format.
                        e.Value = EE_CommonFunction.EE_Thousands_Format(e.Value.ToString(), string.Empty);
                    }
                    e.CellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                }
            }
            catch (Exception ex)
            {
                EE_CommonFunction.EE_ErrorMessage(this.Name, ex);
            }
        }
        /// <summary>
        /// 查詢
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RightMenu_Search_Click(object sender, EventArgs e)
        {
            try
            {
                // Each menu handler runs one action and reports any exception through
                // EE_ErrorMessage, so a failure never reaches the message loop.
                EE_Search();
            }
            catch (Exception ex)
            {
                EE_CommonFunction.EE_ErrorMessage(this.Name, ex);
            }
        }
        /// <summary>
        /// 確定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RightMenu_Ok_Click(object sender, EventArgs e)
        {
            try
            {
                EE_DeclareAct();
            }
            catch (Exception ex)
            {
                EE_CommonFunction.EE_ErrorMessage(this.Name, ex);
            }
        }
        /// <summary>
        /// 匯入檔案
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RightMenu_Import_Click(object sender, EventArgs e)
        {
            try
            {
                EE_Import_File();
            }
            catch (Exception ex)
            {
                EE_CommonFunction.EE_ErrorMessage(this.Name, ex);
            }
        }
        /// <summary>
        /// 數據改變
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridView1_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Header notifications with row index -1 are ignored. Writes made inside this
                // handler raise it again for the cells they change.
                if (e.RowIndex > -1)
                {
                    string NowCellName = dataGridView1.Columns[e.ColumnIndex].Name;
                    string NowStockid = dataGridView1.Rows[e.RowIndex].Cells["Stock_ID"].Value.ToString();
                    string Now_Kind = EE_CommonFunction.EE_GetStockKind(NowStockid);
                    // Kind "03" makes the two share-lot cells editable. For any other kind they
                    // are read-only and filled automatically.
                    if (Now_Kind == "03")
                    {//ETF 股數欄可改亂個股不控股數原始邏輯
                        dataGridView1.Rows[e.RowIndex].Cells["Buy_Volume_1"].ReadOnly = false;
                        dataGridView1.Rows[e.RowIndex].Cells["Sell_Volume_1"].ReadOnly = false;
                    }
                    else
                    {
                        dataGridView1.Rows[e.RowIndex].Cells["Buy_Volume_1"].ReadOnly = true;
                        dataGridView1.Rows[e.RowIndex].Cells["Sell_Volume_1"].ReadOnly = true;
                    }
                    #region 股票代號

                    if (NowCellName.Equals("Stock_ID"))
                    {
                        // The query is deferred, so after the duplicate row is removed,
                        // FirstOrDefault runs it again and lands on the surviving row with the
                        // same ID.
                        var DataRows = this.dataGridView1.Rows.Cast<DataGridViewRow>().Where(r => r.Cells["Stock_ID"].Value.ToString().Equals(NowStockid)).DefaultIfEmpty();

                        // A count above 1 means the ID was already in the grid. The edited row is
                        // dropped and focus moves to the existing row's Buy_Price.
                        if (DataRows.Count() > 1)
                        {
                            //移除當前空白行
                            this.dataGridView1.Rows.Remove(dataGridView1.Rows[e.RowIndex]);
                            //焦點移到重複的那一行
                            this.dataGridView1.CurrentCell = DataRows.FirstOrDefault().Cells["Buy_Price"];
                            this.dataGridView1.CurrentCell.Selected = true;
                        }
                        else
                        {
                            // For a new unique ID, the stored previous prices and totals are
                            // cleared, so the later state logic treats both sides as new quotes.
                            DataRows.FirstOrDefault().Cells["Buy_Price_1"].Value = null;
                            DataRows.FirstOrDefault().Cells["Sell_Price_1"].Value = null;
                            DataRows.FirstOrDefault().Cells["Buy_Volume_All"].Value = null;
                            DataRows.FirstOrDefault().Cells["Sell_Volume_All"].Value = null;
                        }

                        // The ETF share cells are cleared when the entered ID is of kind "03", so
                        // any earlier value does not carry over.
                        var ETF_KIND = EE_CommonFunction.EE_GetStockKind(dataGridView1.CurrentCell.Value as string);
                        if (ETF_KIND == "03")
                        { //ETF 股數欄可改
                            dataGridView1.Rows[e.RowIndex].Cells["Buy_Volume_1"].Value = null;
                            dataGridView1.Rows[e.RowIndex].Cells["Sell_Volume_1"].Value = null;
                        }
                    }

                    #endregion
                    #region 買入 

                    if (NowCellName == "Buy_Price" || NowCellName == "Buy_Volume" || NowCellName == "Buy_Volume_1")
                    {
                        string BuySell_State = dataGridView1.Rows[e.RowIndex].Cells["BuySell_State_1"].Value as string;
                        // An empty state counts as 0. Any other value must be integer text for
                        // Convert.ToInt32.
                        int Buy_State = string.IsNullOrEmpty(BuySell_State) ? 0 : Convert.ToInt32(BuySell_State);
                        string Buy_Volume_1 = dataGridView1.Rows[e.RowIndex].Cells["Buy_Volume_1"].Value as string;

                        decimal BuyPrice_1 = EE_CommonFunction.EE_ConvertDecimal(dataGridView1.Rows[e.RowIndex].Cells["Buy_Price_1"].Value as string);
                        // Editing the lot count of a non-ETF fills the share cell with "000",
                        // which raises this handler again for Buy_Volume_1.
                        if (NowCellName == "Buy_Volume" && Now_Kind != "03")
                        { //不是ETF自動帶000
                            dataGridView1.Rows[e.RowIndex].Cells["Buy_Volume_1"].Value = "000";
                        }
                        if (NowCellName == "Buy_Volume_1" && !String.IsNullOrEmpty(dataGridView1.Rows[e.RowIndex].Cells["Buy_Volume_1"].Value as string))
                        { //ETF 股數補滿000
                            // Pads ETF share input to at least three digits: "5" becomes "005",
                            // "12" becomes "012", and "1000" stays "1000".
                            string Padded = EE_CommonFunction.EE_ConvertDecimal(Buy_Volume_1).ToString().PadLeft(3, '0');
                            if (Padded != Buy_Volume_1) // Mono raises CellValueChanged again for a value equal to the one held
                                dataGridView1.Rows[e.RowIndex].Cells["Buy_Volume_1"].Value = Padded;
                        }

                        // A positive state or -6, together with an existing previous price above
                        // 0, marks the side -6 and ends the handler. For example, state "3" with
                        // Buy_Price_1 50 gives -6, while state "3" with no previous price falls
                        // through to the cases below.
                        if (Buy_State > 0 || Buy_State == -6)
                        {
                            if (BuyPrice_1 > 0) //有填單但不是1開頭就送改單
                            {
                                EE_UpdateState("1", "-6", dataGridView1.Rows[e.RowIndex]);
                                return;
                            }
                        }

                        // A null Buy_Volume_All counts as empty. Both the empty-total case and the "no
                        // state yet" case become a new quote (-2); only an existing non-pending
                        // state becomes -1.
                        var B1value = Convert.ToString(dataGridView1.Rows[e.RowIndex].Cells["Buy_Volume_All"].Value);
                        if (string.IsNullOrEmpty(B1value))
                        {
                            EE_UpdateState("1", "-2", dataGridView1.Rows[e.RowIndex]);
                        }
                        else if (string.IsNullOrEmpty(BuySell_State))
                        {
                            EE_UpdateState("1", "-2", dataGridView1.Rows[e.RowIndex]);
                        }
                        else if (BuySell_State == "-2")
                        {
                            EE_UpdateState("1", "-2", dataGridView1.Rows[e.RowIndex]);
                        }
                        else
                        {
                            EE_UpdateState("1", "-1", dataGridView1.Rows[e.RowIndex]);
                        }


                    }
                    #endregion
                    #region 賣出

                    if (NowCellName == "Sell_Price" || NowCellName == "Sell_Volume" || NowCellName == "Sell_Volume_1")
                    {
                        string BuySell_State = dataGridView1.Rows[e.RowIndex].Cells["BuySell_State_1"].Value as string;
                        int Sell_State = string.IsNullOrEmpty(BuySell_State) ? 0 : Convert.ToInt32(BuySell_State);
                        string Sell_Volume_1 = dataGridView1.Rows[e.RowIndex].Cells["Sell_Volume_1"].Value as string;

                        decimal SellPrice_1 = EE_CommonFunction.EE_ConvertDecimal(dataGridView1.Rows[e.RowIndex].Cells["Sell_Price_1"].Value as string);
                        // The sell side repeats the buy side's steps on the sell cells: it fills
                        // "000", pads ETF shares and picks state -6, -2 or -1 in the same order.
                        if (NowCellName == "Sell_Volume" && Now_Kind != "03")
                        { //不是ETF自動帶000
                            dataGridView1.Rows[e.RowIndex].Cells["Sell_Volume_1"].Value = "000";
                        }
                        if (NowCellName == "Sell_Volume_1" && !String.IsNullOrEmpty(dataGridView1.Rows[e.RowIndex].Cells["Sell_Volume_1"].Value as string))
                        {//ETF 股數補滿000
                            string Padded = EE_CommonFunction.EE_ConvertDecimal(Sell_Volume_1).ToString().PadLeft(3, '0');
                            if (Padded != Sell_Volume_1) // Mono raises CellValueChanged again for a value equal to the one held
                                dataGridView1.Rows[e.RowIndex].Cells["Sell_Volume_1"].Value = Padded;
                        }

                        // The same -6 rule as the buy side: a positive state or -6, with
                        // Sell_Price_1 above 0, sets -6 and returns at once.
                        if (Sell_State > 0 || Sell_State == -6)
                        {
                            if (SellPrice_1 > 0) //有填單但不是1開頭就送改單
                            {
                                EE_UpdateState("2", "-6", dataGridView1.Rows[e.RowIndex]);
                                return;
                            }
                        }

                        // A null Sell_Volume_All counts as empty, just as on the buy side.
                        var S1value = Convert.ToString(dataGridView1.Rows[e.RowIndex].Cells["Sell_Volume_All"].Value);
                        // As on the buy side: with Sell_Volume_All empty, with no state, or with
                        // state "-2", the sell side becomes -2. Otherwise it becomes -1.
                        if (string.IsNullOrEmpty(S1value))
                        {
                            EE_UpdateState("2", "-2", dataGridView1.Rows[e.RowIndex]);
                        }
                        else if (string.IsNullOrEmpty(BuySell_State))
                        {
                            EE_UpdateState("2", "-2", dataGridView1.Rows[e.RowIndex]);
                        }
                        else if (BuySell_State == "-2")
                        {//如果是狀態2的待改單狀態
                            EE_UpdateState("2", "-2", dataGridView1.Rows[e.RowIndex]);
                        }
                        else
                        {
                            EE_UpdateState("2", "-1", dataGridView1.Rows[e.RowIndex]);
                        }
                    }
                    #endregion
                    #region 當日沖銷

                    if (NowCellName == "QuoteTag")
                    {
                        // Convert.ToBoolean turns a null cell into false, so an unset tag counts
                        // as unchecked.
                        bool NewQuoteTag = Convert.ToBoolean(dataGridView1.Rows[e.RowIndex].Cells["QuoteTag"].Value);
                        bool OldQuoteTag = Convert.ToBoolean(dataGridView1.Rows[e.RowIndex].Cells["QuoteTag_1"].Value);

                        if (NewQuoteTag)
                        {
                            var BuySell_State = dataGridView1.Rows[e.RowIndex].Cells["BuySell_State_1"].Value as string;  //賣出狀態
                            int Sell_State = string.IsNullOrEmpty(BuySell_State) ? 0 : Convert.ToInt32(BuySell_State);

                            // Checking the tag clears the sell inputs. Each write raises this
                            // handler for a sell cell, which runs the sell-state logic again.
                            dataGridView1.Rows[e.RowIndex].Cells["Sell_Volume_1"].Value = null;
                            dataGridView1.Rows[e.RowIndex].Cells["Sell_Volume"].Value = null;
                            dataGridView1.Rows[e.RowIndex].Cells["Sell_Price"].Value = null;
                        }

                        // The sell side is marked -2 only when the tag differs from its stored
                        // copy in QuoteTag_1.
                        if (NewQuoteTag != OldQuoteTag)
                        {
                            EE_UpdateState("2", "-2", dataGridView1.Rows[e.RowIndex]);
                        }
                    }
                    #endregion
                }
            }
            catch (Exception ex)
            {
                EE_CommonFunction.EE_ErrorMessage(this.Name, ex);
            }
        }
        #endregion
    }
}
