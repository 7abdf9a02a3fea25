#region 1.Using
/***** 目的:引用命名空間 *****/
using QuickFix;
using System;
using System.Linq;
using System.Windows.Forms;
using PELDALIX.iface;
using System.Data;
using PELDALIX.FormB.Ring;
using PELDALIX.EE_Data;
using PELDALIX.FormB.IBMatch;
using PELDALIX.App_Code;
using PELDALIX.FormD;
using PELDALIX.FormB.IBTrade;
using System.Collections.Generic;
using PELDALIX.FormB.IB_A;
using PELDALIX.FormA;
using PELDALIX.FormC1.MarketMaking;
#endregion

namespace PELDALIX
{
    #region 2.功能:投資比賽系統
    public partial class EE_Main : Form, iface.EE_ifaceForm
    {
        /****************************************************************/
        /* Desc: 一鍵成交BAST
         * Date: 2023/08/26
        */

        private void EE_ClickDealDT_Bast(string StockID, string buyOrSell)
        {
            DataRow dr;
            //檢查空row
            if (DT_ShowClickDeal_B.Rows.Count > 0 && DT_ShowClickDeal_S.Rows.Count > 0 &&
               DT_ShowClickDeal_B.Rows[0]["Stock_ID"].ToString().Trim() == "" &&
               DT_ShowClickDeal_S.Rows[0]["Stock_ID"].ToString().Trim() == "")
            {
                DT_ShowClickDeal_B.Rows.RemoveAt(0);
                DT_ShowClickDeal_S.Rows.RemoveAt(0);
            }
            String dollar = "新台幣";
            int Sub_FormNo_No = 2;

            DataTable drfirstTable = MyTable.AsEnumerable().FirstOrDefault(x => x.TableName == StockID+buyOrSell);
            DataRow drfirst = drfirstTable.Rows[0];
            if (!string.IsNullOrEmpty(drfirst["Buy_Broker"].ToString()) || !string.IsNullOrEmpty(drfirst["Sell_Broker"].ToString()))
            {
                if (buyOrSell == "1")
                {
                    // 在DT_ShowClickDeal_B尋找是否有相同StockID的資料
                    DataRow existingRow_B = DT_ShowClickDeal_B.AsEnumerable().FirstOrDefault(x => (x["Stock_ID"] as string) == drfirst["Stock_ID"].ToString().PadRight(6, ' '));
                    DataRow existingRow_S = DT_ShowClickDeal_S.AsEnumerable().FirstOrDefault(x => (x["Stock_ID"] as string) == drfirst["Stock_ID"].ToString().PadRight(6, ' '));

                    DataRow[] drDollar = EE_Data.EE_TmpFile.F017.Select("stockID ='" + drfirst["Stock_ID"] + "'");
                    if (drDollar.Length > 0)
                        dollar = EE_CommonFunction.EE_GetDollar(drDollar[0]["dollar"].ToString());

                    // 如果不存在,則加入一筆新的記錄          
                    if (existingRow_B == null)
                    {
                        dr = DT_ShowClickDeal_B.NewRow();
                        dr["Stock_ID"] = drfirst["Stock_ID"];
                        dr["Buy_Broker"] = drfirst["Buy_Broker"];
                        dr["Buy_Price"] = drfirst["Buy_Price"];
                        dr["Buy_Volume"] = drfirst["Buy_Volume"];
                        dr["Buy_Seq"] = drfirst["Buy_Seq"];
                        dr["Buy_Time"] = drfirst["Buy_Time"];
                        dr["BuyorSell"] = "1";
                        dr["Sub_FormNo"] = "if" + Sub_FormNo_No;
                        dr["Dollar"] = dollar;
                        Sub_FormNo_No++;
                        DT_ShowClickDeal_B.Rows.Add(dr);
                    }
                    else
                    {
                        // 如果存在相同StockID,則更新該筆記錄
                        if (existingRow_B["Stock_ID"].ToString() == drfirst["Stock_ID"].ToString().PadRight(6, ' '))
                        {
                            // An existing buy row is overwritten field by field and keeps its
                            // Sub_FormNo, so clicking the same stock again refreshes one row
                            // instead of adding another.
                            existingRow_B["Buy_Broker"] = drfirst["Buy_Broker"];
                            existingRow_B["Buy_Price"] = drfirst["Buy_Price"];
                            existingRow_B["Buy_Volume"] = drfirst["Buy_Volume"];
                            existingRow_B["Buy_Seq"] = drfirst["Buy_Seq"];
                            existingRow_B["Buy_Time"] = drfirst["Buy_Time"];
                            existingRow_B["BuyorSell"] = "1";
                            existingRow_B["Dollar"] = dollar;
                        }
                    }
                    // Searched again so that a row inserted just above is found; if the stock now
                    // has a buy row but had no sell row beforehand, an empty sell row carrying
                    // only Stock_ID and currency is added so both tables list the stock.
                    existingRow_B = DT_ShowClickDeal_B.AsEnumerable().FirstOrDefault(x => (x["Stock_ID"] as string) == drfirst["Stock_ID"].ToString().PadRight(6, ' '));
                    if (existingRow_B != null && existingRow_S == null)
                    {
                        dr = DT_ShowClickDeal_S.NewRow();
                        dr["Stock_ID"] = drfirst["Stock_ID"];
                        dr["Dollar"] = dollar;
                        DT_ShowClickDeal_S.Rows.Add(dr);
                    }

                }
                else if (buyOrSell == "2")
                {
                    // 在DT_ShowClickDeal_S尋找是否有相同StockID的資料
                    DataRow existingRow_B = DT_ShowClickDeal_B.AsEnumerable().FirstOrDefault(x => (x["Stock_ID"] as string) == drfirst["Stock_ID"].ToString().PadRight(6, ' '));
                    // Mirror of the buy branch with the tables swapped; existingRow_B is read
                    // before any insert and decides at the end whether an empty buy partner row is
                    // needed.
                    DataRow existingRow_S = DT_ShowClickDeal_S.AsEnumerable().FirstOrDefault(x => (x["Stock_ID"] as string) == drfirst["Stock_ID"].ToString().PadRight(6, ' '));

                    // Unlike the buy branch, the F017 filter here uses the id padded to six
                    // characters.
                    DataRow[] drDollar = EE_Data.EE_TmpFile.F017.Select("stockID ='" + drfirst["Stock_ID"].ToString().PadRight(6, ' ') + "'");
                    if (drDollar.Length > 0)
                        dollar = EE_CommonFunction.EE_GetDollar(drDollar[0]["dollar"].ToString());
                    // 如果不存在,則加入一筆新的記錄
                    if (existingRow_S == null)
                    {
                        // A stock new to the sell table gets a full copy of the first row's sell
                        // fields, the side code "2", a Sub_FormNo and the currency.
                        dr = DT_ShowClickDeal_S.NewRow();
                        dr["Stock_ID"] = drfirst["Stock_ID"];
                        dr["Sell_Broker"] = drfirst["Sell_Broker"];
                        dr["Sell_Price"] = drfirst["Sell_Price"];
                        dr["Sell_Volume"] = drfirst["Sell_Volume"];
                        dr["Sell_Seq"] = drfirst["Sell_Seq"];
                        dr["Sell_Time"] = drfirst["Sell_Time"];
                        dr["BuyorSell"] = "2";
                        dr["Sub_FormNo"] = "if" + Sub_FormNo_No;
                        dr["Dollar"] = dollar;
                        Sub_FormNo_No++;
                        DT_ShowClickDeal_S.Rows.Add(dr);
                    }
                    else
                    {
                        // 如果存在相同StockID,則更新該筆記錄
                        if (existingRow_S["Stock_ID"].ToString() == drfirst["Stock_ID"].ToString().PadRight(6, ' '))
                        {
                            // An existing sell row is refreshed in place and keeps its Sub_FormNo.
                            existingRow_S["Sell_Broker"] = drfirst["Sell_Broker"];
                            existingRow_S["Sell_Price"] = drfirst["Sell_Price"];
                            existingRow_S["Sell_Volume"] = drfirst["Sell_Volume"];
                            existingRow_S["Sell_Seq"] = drfirst["Sell_Seq"];
                            existingRow_S["Sell_Time"] = drfirst["Sell_Time"];
                            existingRow_S["BuyorSell"] = "2";
                            existingRow_S["Dollar"] = dollar;
                        }
                    }
                    // Re-found after a possible insert; a sell row with no buy row beforehand gets
                    // an empty buy partner holding only Stock_ID and currency.
                    existingRow_S = DT_ShowClickDeal_S.AsEnumerable().FirstOrDefault(x => (x["Stock_ID"] as string) == drfirst["Stock_ID"].ToString().PadRight(6, ' '));
                    if (existingRow_S != null && existingRow_B == null)
                    {
                        dr = DT_ShowClickDeal_B.NewRow();
                        dr["Stock_ID"] = drfirst["Stock_ID"];
                        dr["Dollar"] = dollar;
                        DT_ShowClickDeal_B.Rows.Add(dr);
                    }

                }
          
            }


                // 检查两个表的行数
                if (DT_ShowClickDeal_B.Rows.Count > DT_ShowClickDeal_S.Rows.Count)
                {
                    // 如果表B的行数大于表S的行数，向表S添加空行
                    for (int i = 0; i < DT_ShowClickDeal_B.Rows.Count; i++)
                    {
                        // Walks the longer buy table; a buy row whose stored Stock_ID has no exact
                        // match in the sell table is compared as stored, with no padding applied
                        // here.
                        string Re_StockID = DT_ShowClickDeal_B.Rows[i]["Stock_ID"].ToString();
                        DataRow existingRow_S = DT_ShowClickDeal_S.AsEnumerable().FirstOrDefault(x => (x["Stock_ID"] as string) == Re_StockID);
                        if (existingRow_S == null)
                        {
                            if (string.IsNullOrEmpty(DT_ShowClickDeal_B.Rows[i]["Buy_Broker"].ToString()))
                            {
                                // A buy row without Buy_Broker, such as an empty partner row added
                                // earlier for a sell entry, is removed instead of being given a
                                // partner.
                                DT_ShowClickDeal_B.Rows.Remove(DT_ShowClickDeal_B.Rows[i]);
                                continue;
                            }
                            // Otherwise the sell table gets a row holding only the same Stock_ID
                            // and currency, so the two grids list the same stocks.
                            dr = DT_ShowClickDeal_S.NewRow();
                            dr["Stock_ID"] = DT_ShowClickDeal_B.Rows[i]["Stock_ID"].ToString();
                            dr["Dollar"] = DT_ShowClickDeal_B.Rows[i]["Dollar"].ToString();
                            DT_ShowClickDeal_S.Rows.Add(dr);
                        }
                    }

                }
                else if (DT_ShowClickDeal_B.Rows.Count < DT_ShowClickDeal_S.Rows.Count)
                {
                    // 如果表S的行数大于表B的行数，向表B添加空行
                    for (int i = 0; i < DT_ShowClickDeal_S.Rows.Count; i++)
                    {
                        // Mirror of the loop above for a longer sell table: unmatched rows without
                        // Sell_Broker are removed, others get an empty buy partner.
                        string Re_StockID = DT_ShowClickDeal_S.Rows[i]["Stock_ID"].ToString();
                        DataRow existingRow_B = DT_ShowClickDeal_B.AsEnumerable().FirstOrDefault(x => (x["Stock_ID"] as string) == Re_StockID);
                        if (existingRow_B == null)
                        {
                            if (string.IsNullOrEmpty(DT_ShowClickDeal_S.Rows[i]["Sell_Broker"].ToString()))
                            {
                                DT_ShowClickDeal_S.Rows.Remove(DT_ShowClickDeal_S.Rows[i]);
                                continue;
                            }
                            dr = DT_ShowClickDeal_B.NewRow();
                            dr["Stock_ID"] = DT_ShowClickDeal_S.Rows[i]["Stock_ID"].ToString();
                            dr["Dollar"] = DT_ShowClickDeal_S.Rows[i]["Dollar"].ToString();
                            DT_ShowClickDeal_B.Rows.Add(dr);
                        }
                    }
                }

                //如果兩個都沒有資料,就塞一行空白
                if (DT_ShowClickDeal_B.Rows.Count == 0 && DT_ShowClickDeal_S.Rows.Count == 0)
                {
                    // When both tables end up empty, each gets one row with an empty Stock_ID so
                    // the grids still show a line; the check at the top of this method removes
                    // that pair on its next call.
                    dr = DT_ShowClickDeal_B.NewRow();
                    dr["Stock_ID"] = "";
                    DT_ShowClickDeal_B.Rows.Add(dr);
                    dr = DT_ShowClickDeal_S.NewRow();
                    dr["Stock_ID"] = "";
                    DT_ShowClickDeal_S.Rows.Add(dr);
                }
        }





        /* Desc: 一鍵成交
        * Date: 2023/08/10
        */


        private void DT_Show()
        {
            // Rebuilds both grid tables from every per-stock table in MyTable, adding a row for
            // each new stock or refreshing the existing row from that table's first row.
            DataRow dr;
            String dollar = "新台幣";
            // Shared by the whole loop, so Sub_FormNo values rise from one new stock to the next;
            // see the increment on the partner row below.
            int Sub_FormNo_No = 2;
            // The whole rebuild runs while holding the lock on QueueC07, so it does not interleave
            // with other code that locks the same object.
            lock (QueueC07)
            {
                for (int i = 0; i <= MyTable.Count - 1; i++)
                {
                    // Tables with no rows are skipped, so a stock whose book is empty adds
                    // nothing.
                    if (MyTable[i].Rows.Count > 0)
                    {
                        String BuyorSell = string.Empty;
                        DataRow drfirst = MyTable[i].Rows[0];
                        DataRow drlast = MyTable[i].Rows[MyTable[i].Rows.Count - 1];
                        // Here the F017 filter uses the id padded to six characters, and a match
                        // replaces the currency label through EE_GetDollar.
                        DataRow[] drDollar = EE_Data.EE_TmpFile.F017.Select("stockID ='" + drfirst["Stock_ID"].ToString().PadRight(6, ' ') + "'");
                        if (drDollar.Length > 0)
                            dollar = EE_CommonFunction.EE_GetDollar(drDollar[0]["dollar"].ToString());

                        // The side comes from the first row: a nonempty Buy_Broker means buy,
                        // otherwise a nonempty Sell_Broker means sell; a row with both counts as
                        // buy and a row with neither is skipped.
                        if (drfirst["Buy_Broker"].ToString() != string.Empty)
                            BuyorSell = "1";
                        else if (drfirst["Sell_Broker"].ToString() != string.Empty)
                            BuyorSell = "2";

                        if (BuyorSell != string.Empty)
                        {
                            // 在DT_ShowClickDeal_B尋找是否有相同StockID的資料
                            DataRow existingRow_B = DT_ShowClickDeal_B.AsEnumerable().FirstOrDefault(x => (x["Stock_ID"] as string) == drfirst["Stock_ID"].ToString().PadRight(6, ' '));
                            // Both lookups compare against the id padded to six characters, e.g.
                            // "2330" becomes "2330  ", and the as-string cast makes rows holding
                            // DBNull never match.
                            DataRow existingRow_S = DT_ShowClickDeal_S.AsEnumerable().FirstOrDefault(x => (x["Stock_ID"] as string) == drfirst["Stock_ID"].ToString().PadRight(6, ' '));

                            #region ifelse buy or sell
                            if (BuyorSell == "1")
                            {
                                // 如果不存在,則加入一筆新的記錄
                                if (existingRow_B == null)
                                {
                                    // A new buy stock gets a full buy row and an empty sell
                                    // partner in the same step, so this method keeps both tables
                                    // in step without a separate balancing pass.
                                    dr = DT_ShowClickDeal_B.NewRow();
                                    dr["Stock_ID"] = drfirst["Stock_ID"];
                                    dr["Buy_Broker"] = drfirst["Buy_Broker"];
                                    dr["Buy_Price"] = drfirst["Buy_Price"];
                                    dr["Buy_Volume"] = drfirst["Buy_Volume"];
                                    dr["Buy_Seq"] = drfirst["Buy_Seq"];
                                    dr["Buy_Time"] = drfirst["Buy_Time"];
                                    dr["BuyorSell"] = "1";
                                    dr["Sub_FormNo"] = "if" + Sub_FormNo_No;
                                    dr["Dollar"] = dollar;
                                    Sub_FormNo_No++;
                                    DT_ShowClickDeal_B.Rows.Add(dr);

                                    dr = DT_ShowClickDeal_S.NewRow();
                                    dr["Stock_ID"] = drfirst["Stock_ID"];
                                    dr["Dollar"] = dollar;
                                    // The counter also advances for the partner row, which stores
                                    // no Sub_FormNo, so successive new stocks get "if2", "if4",
                                    // "if6" and so on.
                                    Sub_FormNo_No++;
                                    DT_ShowClickDeal_S.Rows.Add(dr);
                                }
                                else
                                {
                                    // 如果存在相同StockID,則更新該筆記錄
                                    if (existingRow_B["Stock_ID"].ToString() == drfirst["Stock_ID"].ToString().PadRight(6, ' '))
                                    {
                                        // Refreshes the buy fields only; Dollar and Sub_FormNo
                                        // keep the values set when the row was created.
                                        existingRow_B["Buy_Broker"] = drfirst["Buy_Broker"];
                                        existingRow_B["Buy_Price"] = drfirst["Buy_Price"];
                                        existingRow_B["Buy_Volume"] = drfirst["Buy_Volume"];
                                        existingRow_B["Buy_Seq"] = drfirst["Buy_Seq"];
                                        existingRow_B["Buy_Time"] = drfirst["Buy_Time"];
                                        existingRow_B["BuyorSell"] = "1";
                                    }
                                }

                            }
                            else if (BuyorSell == "2")
                            {
                                // 如果不存在,則加入一筆新的記錄
                                if (existingRow_S == null)
                                {
                                    // A new sell stock gets a full sell row and an empty buy
                                    // partner, mirroring the buy case.
                                    dr = DT_ShowClickDeal_S.NewRow();
                                    dr["Stock_ID"] = drfirst["Stock_ID"];
                                    dr["Sell_Broker"] = drfirst["Sell_Broker"];
                                    dr["Sell_Price"] = drfirst["Sell_Price"];
                                    dr["Sell_Volume"] = drfirst["Sell_Volume"];
                                    dr["Sell_Seq"] = drfirst["Sell_Seq"];
                                    dr["Sell_Time"] = drfirst["Sell_Time"];
                                    dr["BuyorSell"] = "2";
                                    dr["Sub_FormNo"] = "if" + Sub_FormNo_No;
                                    dr["Dollar"] = dollar;
                                    Sub_FormNo_No++;
                                    DT_ShowClickDeal_S.Rows.Add(dr);

                                    dr = DT_ShowClickDeal_B.NewRow();
                                    dr["Stock_ID"] = drfirst["Stock_ID"];
                                    dr["Dollar"] = dollar;
                                    // Advanced for the partner row as in the buy case, so the next
                                    // new stock's Sub_FormNo skips a number.
                                    Sub_FormNo_No++;
                                    DT_ShowClickDeal_B.Rows.Add(dr);
                                }
                                else
                                {
                                    // 如果存在相同StockID,則更新該筆記錄
                                    if (existingRow_S["Stock_ID"].ToString() == drfirst["Stock_ID"].ToString().PadRight(6, ' '))
                                    {
                                        // Refreshes the sell fields only; Dollar and Sub_FormNo
                                        // stay as first set.
                                        existingRow_S["Sell_Broker"] = drfirst["Sell_Broker"];
                                        existingRow_S["Sell_Price"] = drfirst["Sell_Price"];
                                        existingRow_S["Sell_Volume"] = drfirst["Sell_Volume"];
                                        existingRow_S["Sell_Seq"] = drfirst["Sell_Seq"];
                                        existingRow_S["Sell_Time"] = drfirst["Sell_Time"];
                                        existingRow_S["BuyorSell"] = "2";
                                    }
                                }
                            }
                            #endregion
                        }
                    }
                    // Sets the default views to list rows by Stock_ID ascending; this orders what
                    // the views show, while the Rows collections keep insertion order, and it is
                    // set again on every pass of the loop.
                    DT_ShowClickDeal_S.DefaultView.Sort = "Stock_ID ASC";
                    DT_ShowClickDeal_B.DefaultView.Sort = "Stock_ID ASC";
                }
                //如果兩個都沒有資料,就塞一行空白
                if (DT_ShowClickDeal_B.Rows.Count == 0 && DT_ShowClickDeal_S.Rows.Count == 0)
                {
                    // Same blank placeholder pair as in EE_ClickDealDT_Bast, which removes it when
                    // it next runs.
                    dr = DT_ShowClickDeal_B.NewRow();
                    dr["Stock_ID"] = "";
                    DT_ShowClickDeal_B.Rows.Add(dr);
                    dr = DT_ShowClickDeal_S.NewRow();
                    dr["Stock_ID"] = "";
                    DT_ShowClickDeal_S.Rows.Add(dr);
                }
            }

        }

        /// <summary>
        /// Evens out the row counts of two tables either by dropping one blank row from the longer
        /// table or by appending partner rows to the shorter one.
        /// </summary>
        private void Check_Row(DataTable B, DataTable S)
        {
            // Counts are read once at entry and are not refreshed after rows are added or removed.
            int B_count = B.Rows.Count;
            int S_count = S.Rows.Count;


            if (B_count > S_count)
            {
                // If the longer buy table ends in a row without Buy_Broker, only that row is
                // removed and the method returns, so such a call removes one row and adds none.
                if (B.Rows[B.Rows.Count - 1]["Buy_Broker"].ToString().Trim() == "")
                {
                    B.Rows.RemoveAt(B.Rows.Count - 1);
                    return;
                }
                // Adds one sell row per missing row, copying Stock_ID and Dollar from buy rows
                // starting at index 0; for example, with 3 buy rows and 1 sell row, copies of buy
                // rows 0 and 1 are added.
                for (int i = 0; i < B_count - S_count; i++)
                {
                    var dr = S.NewRow();
                    dr["Stock_ID"] = B.Rows[i]["Stock_ID"].ToString();
                    dr["Dollar"] = B.Rows[i]["Dollar"].ToString();
                    S.Rows.Add(dr);
                }
            }

            // Because the counts were taken at entry, this test is false whenever the branch above
            // applied, so at most one branch acts per call.
            if (B_count < S_count)
            {
                // Mirror for a longer sell table: a trailing row without Sell_Broker is removed,
                // otherwise buy rows are added copying Stock_ID and Dollar from sell rows 0
                // onward.
                if (S.Rows[S.Rows.Count - 1]["Sell_Broker"].ToString().Trim() == "")
                {
                    S.Rows.RemoveAt(S.Rows.Count - 1);
                    return;
                }
                for (int i = 0; i < S_count - B_count; i++)
                {
                    var dr = B.NewRow();
                    dr["Stock_ID"] = S.Rows[i]["Stock_ID"].ToString();
                    dr["Dollar"] = S.Rows[i]["Dollar"].ToString();
                    B.Rows.Add(dr);
                }
            }

        }

        /// <summary>
        /// With bEnqueue true, msgc07 is added to C07ConcurrentQueue and an empty string is
        /// returned; with false, the oldest message is removed and returned, or null when the queue
        /// is empty, since TryDequeue sets its out value to the default on failure.
        /// </summary>
        public string EE_EnqueueDequeueC07Queue(bool bEnqueue, string msgc07)
        {
            string sReturn = string.Empty;
            if (bEnqueue)
                C07ConcurrentQueue.Enqueue(msgc07);
            else
                C07ConcurrentQueue.TryDequeue(out sReturn);

            return sReturn;
        }


        /****************************************************************/
        /* Desc: 將C67更新價格資訊寫入模擬實體資訊
        * Date: 2019/07/08
        */
        private void EE_GetC67Upd(DataTable dt, string StockIDs, string Prices, string sRecordCount)

        {
            // Applies a batch of control prices, where StockIDs holds fixed 6-character ids and
            // Prices fixed 10-character prices in the same record order.
            if (dt == null) return;
            int iRecordCount = 0;
            // A count that does not parse leaves iRecordCount at 0, so nothing is updated; a
            // parsed count is converted a second time with the same result.
            if (int.TryParse(sRecordCount, out iRecordCount))
                iRecordCount = Convert.ToInt32(sRecordCount);
            if (iRecordCount > 0)
            {
                for (int i = 0; i < iRecordCount; i++)
                {
                    // Record i takes characters i*6 to i*6+5 of StockIDs and i*10 to i*10+9 of
                    // Prices, e.g. with a count of 2 the second record reads StockIDs[6..11] and
                    // Prices[10..19]; both strings must be long enough for the count or Substring
                    // throws.
                    string StockID = StockIDs.Substring(i * 6, 6);
                    // The id slice is compared exactly, padding included, and DefaultIfEmpty
                    // followed by FirstOrDefault yields null when no row matches, so unknown ids
                    // are skipped.
                    DataRow dr = dt.AsEnumerable().Where(r => r.Field<string>("Stock_ID") == StockID).DefaultIfEmpty().FirstOrDefault();
                    if (dr != null)
                        dr["Control_Price"] = Prices.Substring(i * 10, 10);
                }
            }
        }

        // 20230821 原本是BuyOrSell寫在一起，實機有高低，所以需要給個值個別塞入，另外把紅股撿回來借用類似邏輯
        private void EE_GetC33Upd(DataTable dt, string BuyorSell, string StockID, string Price, string Volume)
        {
            // Writes one side's order price and volume onto the stock's row: side "1" fills the
            // OB_ columns, "2" the OS_ columns, and any other code changes nothing.
            if (dt == null) return;
            DataRow dr = dt.AsEnumerable().Where(r => r.Field<string>("Stock_ID") == StockID).DefaultIfEmpty().FirstOrDefault();
            if (dr != null)
            {
                if (BuyorSell == "1")
                {
                    dr["OB_Price"] = Price;
                    // Volume must be at least 8 characters: the first 5 go to OB_Volume and the
                    // next 3 to OB_Volume_1, e.g. "00012345" gives "00012" and "345", while the
                    // sort column gets the whole string through EE_Convertlong.
                    dr["OB_Volume"] = Volume.Substring(0, 5);
                    dr["OB_Volume_1"] = Volume.Substring(5, 3);
                    dr["OB_Volume_Sort"] = App_Code.EE_CommonFunction.EE_Convertlong(Volume);

                    // For CommodityKind "03" the three values just written are replaced by the
                    // first 8 characters as one volume, "-" in the second column and the converted
                    // volume times 1000 as the sort key.
                    if (dr["CommodityKind"].ToString() == "03")
                    {
                        dr["OB_Volume"] = Volume.Substring(0, 8); ;
                        dr["OB_Volume_1"] = "-";
                        dr["OB_Volume_Sort"] = App_Code.EE_CommonFunction.EE_Convertlong(Volume) * 1000;
                    }
                }
                else if (BuyorSell == "2")
                {
                    // Same split and CommodityKind "03" handling as the buy side, written to the
                    // OS_ columns.
                    dr["OS_Price"] = Price;
                    dr["OS_Volume"] = Volume.Substring(0, 5);
                    dr["OS_Volume_1"] = Volume.Substring(5, 3);
                    dr["OS_Volume_Sort"] = App_Code.EE_CommonFunction.EE_Convertlong(Volume);

                    if (dr["CommodityKind"].ToString() == "03")
                    {
                        dr["OS_Volume"] = Volume.Substring(0, 8); ;
                        dr["OS_Volume_1"] = "-";
                        dr["OS_Volume_Sort"] = App_Code.EE_CommonFunction.EE_Convertlong(Volume) * 1000;
                    }
                }
            }
        }


        // 20230821 原本是BuyOrSell寫在一起，實機有高低，所以需要給個值個別塞入，另外把紅股撿回來借用類似邏輯
        private void EE_GetC34Upd(DataTable dt, string StockID, string BuyorSell, string Price, string Volume, string DataTime)
        {
            if (dt == null) return;
            DataRow dr = dt.AsEnumerable().Where(row => row.Field<string>("Stock_ID") == StockID).DefaultIfEmpty().FirstOrDefault();
            if (dr != null)
            {

                // Same split and CommodityKind "03" handling as EE_GetC33Upd, written to the MB_
                // columns for side "1" and the MS_ columns for side "2".
                if (BuyorSell == "1")
                {
                    dr["MB_Price"] = Price;
                    dr["MB_Volume"] = Volume.Substring(0, 5);
                    dr["MB_Volume_1"] = Volume.Substring(5, 3);
                    dr["MB_Volume_Sort"] = App_Code.EE_CommonFunction.EE_Convertlong(Volume);

                    if (dr["CommodityKind"].ToString() == "03")
                    {
                        dr["MB_Volume"] = Volume.Substring(0, 8); ;
                        dr["MB_Volume_1"] = "-";
                        dr["MB_Volume_Sort"] = App_Code.EE_CommonFunction.EE_Convertlong(Volume) * 1000;
                    }
                }
                else if (BuyorSell == "2")
                {
                    dr["MS_Price"] = Price;
                    dr["MS_Volume"] = Volume.Substring(0, 5);
                    dr["MS_Volume_1"] = Volume.Substring(5, 3);
                    dr["MS_Volume_Sort"] = App_Code.EE_CommonFunction.EE_Convertlong(Volume);

                    if (dr["CommodityKind"].ToString() == "03")
                    {
                        dr["MS_Volume"] = Volume.Substring(0, 8); ;
                        dr["MS_Volume_1"] = "-";
                        dr["MS_Volume_Sort"] = App_Code.EE_CommonFunction.EE_Convertlong(Volume) * 1000;
                    }
                }
            }
            else
            {
                if (dt.Rows.Count > 0)
                {
                    // When no row matches, the first cell of the first row is assigned its own
                    // value, so the data stays the same; an empty table is left untouched.
                    dt.Rows[0][0] = dt.Rows[0][0];
                }
            }
        }
        /****************************************************************/
        /* Desc: 模擬實機成交彙總寫入BS
        * Date: 2011/02/21
*          Date: 2019/07/08
        */
        private void EE_GetC35Upd(DataTable dt, string StockID, string HighPrice, string LowPrice,
                                       string AveragePrice, string TradePrice, string LastVolume,
                                       string TotalValue, string TotalVolume, string TradeTime)
        {
            if (dt == null) return;
            // Writes a trade summary onto the stock's row, matched on the exact Stock_ID string;
            // prices and time are stored as given.
            DataRow dr = dt.AsEnumerable().Where(row => row.Field<string>("Stock_ID") == StockID).FirstOrDefault();
            if (dr != null)
            {
                string CommodityKind = dr["CommodityKind"].ToString();
                dr["High_Price"] = HighPrice;
                dr["Low_Price"] = LowPrice;
                dr["Ave_Price"] = AveragePrice;
                dr["Trade_Price"] = TradePrice;
                // TotalVolume must be at least 9 characters: the first 6 go to Trade_Volume and
                // the next 3 to Trade_Volume_1, e.g. "000123456" gives "000123" and "456".
                dr["Trade_Volume"] = TotalVolume.Substring(0, 6);
                dr["Trade_Volume_1"] = TotalVolume.Substring(6, 3);
                dr["Trade_Time"] = TradeTime;
                dr["Trade_Volume_Sort"] = App_Code.EE_CommonFunction.EE_Convertlong(TotalVolume);

                // For CommodityKind "03" the whole TotalVolume string is kept in one column, "-"
                // fills the second and the sort key is multiplied by 1000.
                if (dr["CommodityKind"].ToString() == "03")
                {
                    dr["Trade_Volume"] = TotalVolume;
                    dr["Trade_Volume_1"] = "-";
                    dr["Trade_Volume_Sort"] = App_Code.EE_CommonFunction.EE_Convertlong(TotalVolume) * 1000;
                }
            }
            else
            {
                if (dt.Rows.Count > 0)
                {
                    // As in EE_GetC34Upd, an unmatched stock only reassigns the first cell to
                    // itself, leaving the data unchanged.
                    dt.Rows[0][0] = dt.Rows[0][0];
                }
            }
        }
        /****************************************************************/
        /* Desc: 模擬實機遊動/解除遊動時間彙總寫入TT01B
        * Date: 2011/02/21
*          Date: 2019/07/08
        */
        private void EE_GetC72Upd(DataTable dt, string StockID, string StopTime, string ResumeTime, string Remark)
        {
            if (dt == null) return;
            // Copies stop time, resume time and remark onto the stock's row; an unknown id or a
            // null table changes nothing.
            DataRow dr = dt.AsEnumerable().Where(row => row.Field<string>("Stock_ID") == StockID).DefaultIfEmpty().FirstOrDefault();
            if (dr != null)
            {
                dr["Stop_Time"] = StopTime;
                dr["Resume_Time"] = ResumeTime;
                dr["OthersRemark"] = Remark;
            }
        }
        #endregion
    }
}
