/*
 * Applies one order-book event (add, update or delete) for a stock to DataTables kept on the form.
 * EE_GetC07pd first drops events from the user's own broker or for stock kinds outside limituser.
 * It then looks up the side tables named stockID plus "1" (buy) and "2" (sell) in MyTable; because
 * _table1 is found by the same name, it is the very same object as _table2 on the buy side and as
 * _table3 on the sell side. Adds and price-changing updates insert a row in price-then-sequence
 * order, while deletes remove rows from the side tables and the click-deal tables and then
 * rebalance the two sides' row counts. When an event puts its order at the top of the book, or
 * touches a clicked row, EE_ClickDealDT_Bast is called for the stock and side.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace PELDALIX
{
    public partial class EE_Main : System.Windows.Forms.Form, PELDALIX.iface.EE_ifaceForm
    {
        /// <summary>
        /// Handles one order event: actCode "A" adds, "U" updates and "D" deletes; any other code
        /// changes no table and leaves flag false. tmpSeq identifies the order across events. It is
        /// matched as a string when finding rows, but compared as a decimal when ordering orders at
        /// the same price, so it must parse as a number once rows are present.
        /// </summary>
        private void EE_GetC07pd(string actCode, string stockID, string tmpSeq, string buyOrSell, string orderKind, string price,
                   string qty, string oderNum, string bID, string oTime)
        {
            // Every exception below is caught at the end of the method, and changes already made
            // to the tables before the failure stay in place.
            try
            {
                // The kind is used only for the limituser filter below.
                string stock_Kind = PELDALIX.App_Code.EE_CommonFunction.EE_GetStockKind(stockID);

                // Row 0 of UsersInfo supplies the broker whose own orders are skipped by the
                // comparison below.
                string B_Broker = PELDALIX.EE_Data.EE_TmpFile.UsersInfo.Rows[0]["BrokerID"] as string;
                string BrokerName = "";
                // Single quotes are doubled so bID sits safely inside the DataTable.Select string
                // literal, and a null bID is searched as an empty value.
                System.Data.DataRow[] drBroker = PELDALIX.EE_Data.EE_TmpFile.F002.Select("Value='" + (bID ?? string.Empty).Replace("'", "''") + "'");
                bool flag = false;

                if (drBroker.Count() > 0)
                {
                    // Name_1 of the first matching F002 row becomes the broker name shown in the
                    // new row.
                    BrokerName = drBroker[0]["Name_1"].ToString();
                }
                else
                {
                    // With no F002 match, the raw broker id is shown instead.
                    BrokerName = bID;
                }

                // The skip happens before any table is touched and before buy_Sell is set.
                if (B_Broker == bID)
                {
                    PELDALIX.EE_Data.EE_TmpFile.TempLogData.EE_Add("U" + System.DateTime.Now.ToString("HH:mm:ss.fff"), "C07略過(本身委託單)", string.Empty);
                    return;
                }
                else if ((limituser != "00") && (limituser.IndexOf(stock_Kind) < 0))
                {
                    // Reached when limituser is not "00" and does not contain the stock kind as a
                    // substring; "00" turns this filter off.
                    PELDALIX.EE_Data.EE_TmpFile.TempLogData.EE_Add("U" + System.DateTime.Now.ToString("HH:mm:ss.fff"), "C07略過(非該使用者權限推薦股票或基金或黃金委託單)", string.Empty);
                    return;
                }

                // The field is set for every event that passes the filters, even when no table is
                // found for the stock below.
                buy_Sell = buyOrSell;

                // Default currency label; it is replaced only when the new row's stock is found in
                // F017.
                string stock_dollar = "新台幣";

                // Tables are matched by exact name, so buyOrSell "1" and "2" select the buy or
                // sell table of this stock.
                System.Data.DataTable _table1 = MyTable.AsEnumerable().FirstOrDefault(this_a => (this_a.TableName == (stockID + buyOrSell)));
                System.Data.DataTable _table2 = MyTable.AsEnumerable().FirstOrDefault(this_a => (this_a.TableName == (stockID + "1")));
                System.Data.DataTable _table3 = MyTable.AsEnumerable().FirstOrDefault(this_a => (this_a.TableName == (stockID + "2")));

                // A stock with no table for this side is only logged in the else branch at the
                // end.
                if (_table1 != null)
                {
                    // When both sides hold only the blank placeholder row (Stock_ID empty), as
                    // left by the delete branch when the book empties, those placeholders are
                    // dropped before real rows are added.
                    if (_table2.Rows.Count != 0 && _table3.Rows.Count != 0 && _table2.Rows[0]["Stock_ID"].ToString().Trim() == "" && _table3.Rows[0]["Stock_ID"].ToString().Trim() == "")
                    {
                        _table2.Rows.RemoveAt(0);
                        _table3.Rows.RemoveAt(0);
                    }

                    // Add: the order is inserted only if no row of this side already carries the
                    // sequence in Buy_Seq or Sell_Seq. A repeated add still runs Check_Row and the
                    // top-of-book check.
                    if (actCode == "A")
                    {
                        DataRow existRow = _table1.AsEnumerable().FirstOrDefault(x => ((x["Buy_Seq"] as string == tmpSeq) || (x["Sell_Seq"] as string == tmpSeq)));

                        if (existRow == null)
                        {
                            //建立主list新row，並記錄基本資料
                            DataRow IT = _table1.NewRow();

                            // The stock's F017 row gives the currency code, which EE_GetDollar
                            // turns into the label stored in Dollar.
                            System.Data.DataRow[] drOrderSTOCK = PELDALIX.EE_Data.EE_TmpFile.F017.Select("stockID ='" + (stockID ?? string.Empty).Replace("'", "''") + "'");
                            if (drOrderSTOCK.Length > 0)
                            {
                                stock_dollar = PELDALIX.App_Code.EE_CommonFunction.EE_GetDollar(drOrderSTOCK[0]["dollar"].ToString());
                            }

                            IT["Stock_ID"] = stockID;
                            IT["Dollar"] = stock_dollar;
                            IT["Order_Number"] = oderNum;
                            IT["Order_Kind"] = orderKind;
                            IT["BuyorSell"] = buyOrSell;

                            // Only the columns of the order's own side are filled; the other
                            // side's columns stay unset on the new row.
                            if (buyOrSell == "1")
                            {
                                IT["Buy_Broker"] = BrokerName;
                                IT["Buy_Price"] = price;
                                IT["Buy_Volume"] = qty;
                                IT["Buy_Seq"] = tmpSeq;
                                IT["Buy_Time"] = oTime;
                            }
                            else if (buyOrSell == "2")
                            {
                                IT["Sell_Broker"] = BrokerName;
                                IT["Sell_Price"] = price;
                                IT["Sell_Volume"] = qty;
                                IT["Sell_Seq"] = tmpSeq;
                                IT["Sell_Time"] = oTime;
                            }

                            //委託簿買或賣單排序插入ROW
                            if (buyOrSell == "1")
                            {
                                // An empty table needs no search, so the row is appended.
                                if (_table1.Rows.Count == 0)
                                {
                                    _table1.Rows.Add(IT);
                                }
                                else
                                {
                                    int buyIndex = 0;
                                    // A row of this stock with an empty Buy_Broker marks where
                                    // padding begins, so the scan starts just above it and real
                                    // rows are kept ahead of the padding; with no padding it
                                    // starts at the last row.
                                    DataRow buyBlankRow = _table1.AsEnumerable().FirstOrDefault(x => (((x["Stock_ID"] as string) == stockID) && (x["Buy_Broker"].ToString().Trim() == "")));
                                    if (buyBlankRow != null)
                                    {
                                        buyIndex = (_table1.Rows.IndexOf(buyBlankRow) - 1);
                                    }
                                    else
                                    {
                                        buyIndex = (_table1.Rows.Count - 1);
                                    }
                                    // Buy rows are kept highest price first. The scan moves up
                                    // past every row priced below the new one, for example rows
                                    // 10.5, 10.2, 10.0 with a new price of 10.2 stop at index 1.
                                    while (((buyIndex >= 0) && ((System.Convert.ToDecimal(_table1.Rows[buyIndex]["Buy_Price"]) < System.Convert.ToDecimal(price)))))
                                    {
                                        buyIndex = (buyIndex - 1);
                                    }

                                    // Among rows at the same price, the scan moves up past rows
                                    // with a larger sequence, so earlier sequences stay ahead. In
                                    // the example, a row at 10.2 with sequence 5 stays ahead of
                                    // new sequence 7, which lands at index 2.
                                    if (buyIndex != -1)
                                    {
                                        while (((buyIndex >= 0) && (System.Convert.ToDecimal(_table1.Rows[buyIndex]["Buy_Price"]) == System.Convert.ToDecimal(price))) && 
                                            (System.Convert.ToDecimal(_table1.Rows[buyIndex]["Buy_Seq"]) > System.Convert.ToDecimal(tmpSeq)))
                                        {
                                            buyIndex = (buyIndex - 1);
                                        }
                                        _table1.Rows.InsertAt(IT, (buyIndex + 1));
                                    }
                                    else
                                    {
                                        // Index -1 means every scanned row was priced below the
                                        // new order, so it goes to position 0 at the top of the
                                        // book.
                                        _table1.Rows.InsertAt(IT, (buyIndex + 1));
                                    }
                                }
                            }
                            else if (buyOrSell == "2")
                            {
                                if (_table1.Rows.Count == 0)
                                {
                                    _table1.Rows.Add(IT);
                                }
                                else
                                {
                                    int sellIndex = 0;
                                    // Same search for the sell side, using Sell_Broker to find
                                    // where padding begins.
                                    DataRow sellBlankRow = _table1.AsEnumerable().FirstOrDefault(x => (((x["Stock_ID"] as string) == stockID) && (x["Sell_Broker"].ToString().Trim() == "")));
                                    if (sellBlankRow != null)
                                    {
                                        sellIndex = (_table1.Rows.IndexOf(sellBlankRow) - 1);
                                    }
                                    else
                                    {
                                        sellIndex = (_table1.Rows.Count - 1);
                                    }
                                    // Sell rows are kept lowest price first, so the scan moves up
                                    // past rows priced above the new order; rows 9.8, 10.0, 10.1
                                    // with a new price of 9.9 stop at index 0 and the row is
                                    // inserted at index 1.
                                    while (((sellIndex >= 0) && (System.Convert.ToDecimal(_table1.Rows[sellIndex]["Sell_Price"]) > System.Convert.ToDecimal(price))))
                                    {
                                        sellIndex = (sellIndex - 1);
                                    }

                                    if ((sellIndex != -1))
                                    {
                                        while (((sellIndex >= 0) && (System.Convert.ToDecimal(_table1.Rows[sellIndex]["Sell_Price"]) == System.Convert.ToDecimal(price))) &&
                                            (System.Convert.ToDecimal(_table1.Rows[sellIndex]["Sell_Seq"]) > System.Convert.ToDecimal(tmpSeq)))
                                        {
                                            sellIndex = (sellIndex - 1);
                                        }
                                        _table1.Rows.InsertAt(IT, (sellIndex + 1));
                                    }
                                    else
                                    {
                                        _table1.Rows.InsertAt(IT, (sellIndex + 1));
                                    }
                                }
                            }
                        }

                        // Both side tables are passed to Check_Row after every add, whether or not
                        // a row was inserted.
                        Check_Row(_table2, _table3);

                        //判斷排序後最新一筆是否為本次插入ROW的SEQ
                        if (_table1.Rows.Count > 0)
                        {
                            // flag is set only when row 0 of this side now carries this sequence,
                            // meaning the order is at the top of the book; it then triggers
                            // EE_ClickDealDT_Bast below.
                            DataRow firstRow = _table1.Rows[0];
                            string side = buyOrSell == "1" ? "Buy" : "Sell";

                            if (tmpSeq == firstRow[(side + "_Seq")].ToString())
                            {
                                flag = true;
                            }
                        }
                    }
                    else if (actCode == "U")
                    {
                        // Update: the row is found by sequence in either side's column of this
                        // side's table.
                        DataRow updateRow = _table1.AsEnumerable().FirstOrDefault(x => ((x["Buy_Seq"] as string) == tmpSeq || (x["Sell_Seq"] as string) == tmpSeq));

                        // A new price takes the row out, and the add below puts it back at its
                        // place in the price order.
                        if (updateRow != null && System.Convert.ToDecimal(updateRow[(buyOrSell == "1" ? "Buy" : "Sell") + "_Price"]) != System.Convert.ToDecimal(price))
                        {
                            _table1.Rows.Remove(updateRow);
                            updateRow = null;
                        }

                        // Same price: volume and price are rewritten in place, while broker, time
                        // and order number stay as first added.
                        if (updateRow != null)
                        {
                            if (buyOrSell == "1")
                            {
                                updateRow["Buy_Price"] = price;
                                // For orderKind "1", int.Parse normalises the quantity text, for
                                // example "0050" becomes "50". A non-integer quantity throws here
                                // and is caught below. The price here is the row's own, so the row
                                // keeps its place.
                                updateRow["Buy_Volume"] = orderKind != "1" ? qty : int.Parse(qty).ToString();
                            }
                            else
                            {
                                updateRow["Sell_Price"] = price;
                                updateRow["Sell_Volume"] = orderKind != "1" ? qty : int.Parse(qty).ToString();
                            }
                        }
                        else
                        {
                            // An update for an unknown sequence, or with a new price, is treated
                            // as an add, with the same sorted insert.
                            DataRow IT = _table1.NewRow();

                            // Same row building as in the add branch above.
                            System.Data.DataRow[] drOrderSTOCK = PELDALIX.EE_Data.EE_TmpFile.F017.Select("stockID ='" + (stockID ?? string.Empty).Replace("'", "''") + "'");
                            if (drOrderSTOCK.Length > 0)
                            {
                                stock_dollar = PELDALIX.App_Code.EE_CommonFunction.EE_GetDollar(drOrderSTOCK[0]["dollar"].ToString());
                            }

                            IT["Stock_ID"] = stockID;
                            IT["Dollar"] = stock_dollar;
                            IT["Order_Number"] = oderNum;
                            IT["Order_Kind"] = orderKind;
                            IT["BuyorSell"] = buyOrSell;

                            if (buyOrSell == "1")
                            {
                                IT["Buy_Broker"] = BrokerName;
                                IT["Buy_Price"] = price;
                                IT["Buy_Volume"] = qty;
                                IT["Buy_Seq"] = tmpSeq;
                                IT["Buy_Time"] = oTime;
                            }
                            else if (buyOrSell == "2")
                            {
                                IT["Sell_Broker"] = BrokerName;
                                IT["Sell_Price"] = price;
                                IT["Sell_Volume"] = qty;
                                IT["Sell_Seq"] = tmpSeq;
                                IT["Sell_Time"] = oTime;
                            }

                            //委託簿買或賣單排序插入ROW
                            if (buyOrSell == "1")
                            {
                                // Same empty-table append and price-then-sequence insert as in the
                                // add branch: buy rows highest price first, sell rows lowest
                                // first.
                                if (_table1.Rows.Count == 0)
                                {
                                    _table1.Rows.Add(IT);
                                }
                                else
                                {
                                    int buyIndex = 0;
                                    // The blank-broker row again bounds the scan, so the re-added
                                    // row is placed above the padding.
                                    DataRow buyBlankRow = _table1.AsEnumerable().FirstOrDefault(x => ((x["Stock_ID"] as string) == stockID && (x["Buy_Broker"].ToString().Trim() == "")));
                                    if (buyBlankRow != null)
                                    {
                                        buyIndex = (_table1.Rows.IndexOf(buyBlankRow) - 1);
                                    }
                                    else
                                    {
                                        buyIndex = (_table1.Rows.Count - 1);
                                    }
                                    while (((buyIndex >= 0) && (System.Convert.ToDecimal(_table1.Rows[buyIndex]["Buy_Price"]) < System.Convert.ToDecimal(price))))
                                    {
                                        buyIndex = (buyIndex - 1);
                                    }
                                    if (buyIndex != -1)
                                    {
                                        while (((buyIndex >= 0) && (System.Convert.ToDecimal(_table1.Rows[buyIndex]["Buy_Price"]) == System.Convert.ToDecimal(price))) &&
                                            (System.Convert.ToDecimal(_table1.Rows[buyIndex]["Buy_Seq"]) > System.Convert.ToDecimal(tmpSeq)))
                                        {
                                            buyIndex = (buyIndex - 1);
                                        }
                                        _table1.Rows.InsertAt(IT, (buyIndex + 1));
                                    }
                                    else
                                    {
                                        _table1.Rows.InsertAt(IT, (buyIndex + 1));
                                    }
                                }
                            }
                            else if (buyOrSell == "2")
                            {
                                if (_table1.Rows.Count == 0)
                                {
                                    _table1.Rows.Add(IT);
                                }
                                else
                                {
                                    int sellIndex = 0;
                                    // Sell side of the re-add, bounded by the first row with an
                                    // empty Sell_Broker.
                                    DataRow sellBlankRow = _table1.AsEnumerable().FirstOrDefault(x => ((x["Stock_ID"] as string) == stockID && (x["Sell_Broker"].ToString().Trim() == "")));
                                    if (sellBlankRow != null)
                                    {
                                        sellIndex = (_table1.Rows.IndexOf(sellBlankRow) - 1);
                                    }
                                    else
                                    {
                                        sellIndex = (_table1.Rows.Count - 1);
                                    }

                                    while (((sellIndex >= 0) && (System.Convert.ToDecimal(_table1.Rows[sellIndex]["Sell_Price"]) > System.Convert.ToDecimal(price))))
                                    {
                                        sellIndex = (sellIndex - 1);
                                    }
                                    if ((sellIndex != -1))
                                    {
                                        while (((sellIndex >= 0) && (System.Convert.ToDecimal(_table1.Rows[sellIndex]["Sell_Price"]) == System.Convert.ToDecimal(price))) &&
                                            (System.Convert.ToDecimal(_table1.Rows[sellIndex]["Sell_Seq"]) > System.Convert.ToDecimal(tmpSeq)))
                                        {
                                            sellIndex = (sellIndex - 1);
                                        }
                                        _table1.Rows.InsertAt(IT, (sellIndex + 1));
                                    }
                                    else
                                    {
                                        _table1.Rows.InsertAt(IT, (sellIndex + 1));
                                    }
                                }
                            }
                        }
                        // As in the add branch, Check_Row runs after every update, and flag is set
                        // when the updated order is at the top of its side.
                        Check_Row(_table2, _table3);

                        //判斷排序後最新一筆是否為本次插入ROW的SEQ
                        if (_table1.Rows.Count > 0)
                        {
                            DataRow firstRow = _table1.Rows[0];
                            string side = buyOrSell == "1" ? "Buy" : "Sell";
                            if (tmpSeq == firstRow[(side + "_Seq")].ToString())
                            {
                                flag = true;
                            }
                        }
                    }
                    else if (actCode == "D")
                    {
                        // Delete: the sequence is searched in both side tables and in both
                        // click-deal tables, using either side's sequence column in each.
                        DataRow buyOrderRow = _table2.AsEnumerable().FirstOrDefault(x => ((x["Buy_Seq"] as string) == tmpSeq || (x["Sell_Seq"] as string) == tmpSeq));
                        DataRow sellOrderRow = _table3.AsEnumerable().FirstOrDefault(x => ((x["Buy_Seq"] as string) == tmpSeq || (x["Sell_Seq"] as string) == tmpSeq));
                        DataRow clickBuyRow = DT_ShowClickDeal_B.AsEnumerable().FirstOrDefault(x => ((x["Buy_Seq"] as string) == tmpSeq || (x["Sell_Seq"] as string) == tmpSeq));
                        DataRow clickSellRow = DT_ShowClickDeal_S.AsEnumerable().FirstOrDefault(x => ((x["Buy_Seq"] as string) == tmpSeq || (x["Sell_Seq"] as string) == tmpSeq));

                        //若為買方刪單，若賣方券商名稱為空則一併移除(表示非真實委託簿資料而是客戶點選看買賣價格資料)
                        if (buyOrSell == "1")
                        {
                            // A buy delete always removes the matched buy click row. The matched
                            // sell click row is removed only when it has no sell broker; otherwise
                            // only its link to the deleted buy order is cleared.
                            if (clickBuyRow != null)
                            {
                                DT_ShowClickDeal_B.Rows.Remove(clickBuyRow);
                            }
                            if (clickSellRow != null)
                            {
                                if (string.IsNullOrEmpty(clickSellRow["Sell_Broker"].ToString()))
                                {
                                    DT_ShowClickDeal_S.Rows.Remove(clickSellRow);
                                }
                                else
                                {
                                    // The sell order in this row is still live, so the row stays
                                    // and only its buy sequence is blanked.
                                    clickSellRow["Buy_Seq"] = "";
                                }
                            }
                        }
                        else if (buyOrSell == "2")
                        {
                            // The sell delete mirrors the buy case with the sides swapped.
                            if (clickSellRow != null)
                            {
                                DT_ShowClickDeal_S.Rows.Remove(clickSellRow);
                            }
                            if (clickBuyRow != null)
                            {
                                if (string.IsNullOrEmpty(clickBuyRow["Buy_Broker"].ToString()))
                                {
                                    DT_ShowClickDeal_B.Rows.Remove(clickBuyRow);
                                }
                                else
                                {
                                    clickBuyRow["Sell_Seq"] = "";
                                }
                            }
                        }

                        // Each side table loses its matching row when one is found; a sequence
                        // found in neither table removes nothing.
                        if ((buyOrderRow != null) && (sellOrderRow != null))
                        {
                            _table2.Rows.Remove(buyOrderRow);
                            _table3.Rows.Remove(sellOrderRow);
                        }
                        else if (buyOrderRow != null)
                        {
                            _table2.Rows.Remove(buyOrderRow);
                        }
                        else if (sellOrderRow != null)
                        {
                            _table3.Rows.Remove(sellOrderRow);
                        }

                        // Counts are taken after the removal, so the balancing below compares the
                        // remaining rows.
                        int buyCount = _table2.Rows.Count;
                        int sellCount = _table3.Rows.Count;

                        //刪除後須確保兩數量相等
                        if (buyCount > sellCount)
                        {
                            // When the buy side is longer and its last row is padding (empty
                            // Buy_Broker), that single row is dropped, even if the sides differ by
                            // more than one.
                            if (_table2.Rows[(_table2.Rows.Count - 1)]["Buy_Broker"].ToString().Trim() == "")
                            {
                                _table2.Rows.RemoveAt((_table2.Rows.Count - 1));
                            }
                            else
                            {
                                // Otherwise the sell side gets blank rows until both counts match,
                                // copying Stock_ID and Dollar from the buy rows in order from
                                // index 0. For example, 3 buy rows and 1 sell row add 2 sell rows
                                // copied from buy rows 0 and 1.
                                for (int idx = 0; (idx < (buyCount - sellCount)); idx = (idx + 1))
                                {
                                    DataRow newSellRow = _table3.NewRow();
                                    newSellRow["Stock_ID"] = _table2.Rows[idx]["Stock_ID"].ToString();
                                    newSellRow["Dollar"] = _table2.Rows[idx]["Dollar"].ToString();
                                    _table3.Rows.Add(newSellRow);
                                }
                            }
                        }
                        if (buyCount < sellCount)
                        {
                            // Mirror case: a longer sell side drops one trailing padding row, or
                            // else the buy side gets blank rows copied from the sell rows.
                            if (_table3.Rows[(_table3.Rows.Count - 1)]["Sell_Broker"].ToString().Trim() == "")
                            {
                                _table3.Rows.RemoveAt((_table3.Rows.Count - 1));
                            }
                            else
                            {
                                for (int idx = 0; (idx < (sellCount - buyCount)); idx = (idx + 1))
                                {
                                    DataRow newBuyRow = _table2.NewRow();
                                    newBuyRow["Stock_ID"] = _table3.Rows[idx]["Stock_ID"].ToString();
                                    newBuyRow["Dollar"] = _table3.Rows[idx]["Dollar"].ToString();
                                    _table2.Rows.Add(newBuyRow);
                                }
                            }
                        }

                        // A fully emptied book gets one placeholder row per side with an empty
                        // Stock_ID, which the check at the top of the next add or update removes.
                        if ((_table2.Rows.Count == 0) && (_table3.Rows.Count == 0))
                        {
                            DataRow emptyBuyRow = _table2.NewRow();
                            emptyBuyRow["Stock_ID"] = "";
                            _table2.Rows.Add(emptyBuyRow);

                            DataRow emptySellRow = _table3.NewRow();
                            emptySellRow["Stock_ID"] = "";
                            _table3.Rows.Add(emptySellRow);
                        }

                        //判斷委託單增減後表格左上是否有變動
                        if ((clickBuyRow != null) || (clickSellRow != null))
                        {
                            // A delete raises flag whenever a click-deal row matched the sequence,
                            // whether that row was removed or only had its sequence cleared.
                            flag = true;
                        }
                    }
                    if (flag)
                    {
                        // Reached for add, update and delete alike, with the stock and side of
                        // this event.
                        EE_ClickDealDT_Bast(stockID, buyOrSell);
                    }
                }
                else
                {
                    // Events for stocks without a table for this side are only logged, with the
                    // same time-stamped key format as the other skip entries.
                    PELDALIX.EE_Data.EE_TmpFile.TempLogData.EE_Add("U" + System.DateTime.Now.ToString("HH:mm:ss.fff"), "C07略過(非推薦股票)", string.Empty);
                }
            }
            catch (Exception eex)
            {
                // The form's name and the exception are handed to the shared error reporter; the
                // method then returns normally.
                PELDALIX.App_Code.EE_CommonFunction.EE_ErrorMessage(this.Name, eex);
            }
        }
    }
}
