/*
 * Turns exchange messages and files into the in-memory market tables that the form shows, and
 * builds the fixed-layout request strings it sends. Tagged messages are parsed with EE_TagValue,
 * and each change is applied twice, to EE_TmpFile.DT_036 and to EE_TmpFile.DT_Market, so the two
 * tables stay in step. EE_GetC04pd reads a fixed-width deal file into MyTable, which holds one buy
 * table and one sell table per stock code in F008. It then pads each pair to equal length, enables
 * the deal controls and calls DT_Show. The code relies on shared EE_TmpFile state (F002, F008,
 * F017, UsersInfo, Internet) being loaded before any of these methods run.
 */
using System;
using System.Linq.Expressions;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Text;
using System.IO;
using System.Linq;

using System.Data;

using PELDALIX.iface;
using PELDALIX.App_Code;
using PELDALIX.EE_Data;

namespace PELDALIX
{
    public partial class EE_Main : Form, PELDALIX.iface.EE_ifaceForm
    {

        #region PELDALIX 035 Deal
        /// <summary>
        /// 新增成交報告檔
        /// </summary>
        /// <param name="SMsg"></param>
        private void addar(string SMsg)
        {

            // Tags are read from the whole message, with no type prefix removed. The quantity
            // comes from tag 81035.
            string C55_StockCode = PELDALIX.App_Code.EE_CommonFunction.EE_TagValue(SMsg, "55");   /* StockCode 種類 */

            string C44_ExeP = PELDALIX.App_Code.EE_CommonFunction.EE_TagValue(SMsg, "44");    /* 成交價*/

            string C81029_Qty = PELDALIX.App_Code.EE_CommonFunction.EE_TagValue(SMsg, "81035");   /* 成交數量 */

            DataTable DTar36 = PELDALIX.EE_Data.EE_TmpFile.DT_036;
            DataTable DT_Market = PELDALIX.EE_Data.EE_TmpFile.DT_Market;

            // The same three raw strings go to both tables and then to the shared current-price
            // update. Nothing here converts or checks them.
            EE_GetC67Upd(DTar36, C55_StockCode, C44_ExeP, C81029_Qty);
            EE_GetC67Upd(DT_Market, C55_StockCode, C44_ExeP, C81029_Qty);

            PELDALIX.App_Code.EE_CommonFunction.EE_UpdateDTcrtPrice(C55_StockCode, C44_ExeP, C81029_Qty);
        }

        #region 盤中"QBFH" + "036 新增"UC33"訊息狀態 + "037 修改議價檔 "UC34" + "038 修改成交報告檔 "UC35"

        /// <summary>
        /// 更新價的委託狀態
        /// </summary>
        /// <param name="SMsg"></param>
        public void addarmarket(string SMsg)
        {

            // The first four characters are the message type code. Only the rest is passed to
            // EE_TagValue. A message shorter than four characters makes Substring throw
            // ArgumentOutOfRangeException.
            string Val_NftMsg = SMsg.Substring(0, 4);
            SMsg = SMsg.Substring(4);
            
            // The branches are separate ifs, but the prefix holds one value, so at most one runs.
            // An unrecognised code leaves both tables unchanged.
            if (Val_NftMsg == "UC33")
            {
                string C55_StockCode = PELDALIX.App_Code.EE_CommonFunction.EE_TagValue(SMsg, "55");   /* StockCode 種類 */

                string C54_BuySell = PELDALIX.App_Code.EE_CommonFunction.EE_TagValue(SMsg, "54");  /* 委託種類*/

                string C44_OrdP = PELDALIX.App_Code.EE_CommonFunction.EE_TagValue(SMsg, "44");  /* 委託價格 */

                string C38_OrdQty = PELDALIX.App_Code.EE_CommonFunction.EE_TagValue(SMsg, "38"); /* 委託數量 */

                DataTable DTar036 = PELDALIX.EE_Data.EE_TmpFile.DT_036;
                DataTable DT_Market = PELDALIX.EE_Data.EE_TmpFile.DT_Market;

                EE_GetC33Upd(DTar036, C54_BuySell, C55_StockCode, C44_OrdP, C38_OrdQty);
                EE_GetC33Upd(DT_Market, C54_BuySell, C55_StockCode, C44_OrdP, C38_OrdQty);

            }
            // UC34 carries the UC33 fields plus tag 81023. Note the argument order: stock code
            // comes before side here, unlike the EE_GetC33Upd calls above.
            if (Val_NftMsg == "UC34")
            {
                string C55_StockCode = PELDALIX.App_Code.EE_CommonFunction.EE_TagValue(SMsg, "55");   /* StockCode 種類 */

                string C54_BuySell = PELDALIX.App_Code.EE_CommonFunction.EE_TagValue(SMsg, "54");  /* 委託種類*/

                string C44_OrdP = PELDALIX.App_Code.EE_CommonFunction.EE_TagValue(SMsg, "44");  /* 委託價格 */

                string C38_OrdQty = PELDALIX.App_Code.EE_CommonFunction.EE_TagValue(SMsg, "38"); /* 委託數量 */

                string C81023_BargainBTime = PELDALIX.App_Code.EE_CommonFunction.EE_TagValue(SMsg, "81023");

                DataTable DTar036 = PELDALIX.EE_Data.EE_TmpFile.DT_036;
                DataTable DT_Market = PELDALIX.EE_Data.EE_TmpFile.DT_Market;

                EE_GetC34Upd(DTar036, C55_StockCode, C54_BuySell, C44_OrdP, C38_OrdQty, C81023_BargainBTime);
                EE_GetC34Upd(DT_Market, C55_StockCode, C54_BuySell, C44_OrdP, C38_OrdQty, C81023_BargainBTime);

            }
            // For UC35 the execution fields (tags 332, 333, 6, 31, 32, 81019, 387, 81002) are
            // passed on as raw strings in this exact order.
            if (Val_NftMsg == "UC35")
            {
                string C55_StockCode = PELDALIX.App_Code.EE_CommonFunction.EE_TagValue(SMsg, "55");   /* StockCode 種類 */

                string C332_ExeID = PELDALIX.App_Code.EE_CommonFunction.EE_TagValue(SMsg, "332"); 

                string C333_MatchNo = PELDALIX.App_Code.EE_CommonFunction.EE_TagValue(SMsg, "333");  

                string C6_ExeP = PELDALIX.App_Code.EE_CommonFunction.EE_TagValue(SMsg, "6");   

                string C31_ExeQty = PELDALIX.App_Code.EE_CommonFunction.EE_TagValue(SMsg, "31");   
                                                                                              

                string C32_ExeDate = PELDALIX.App_Code.EE_CommonFunction.EE_TagValue(SMsg, "32");   
                                                                                                
                string C81019_ExeTime = PELDALIX.App_Code.EE_CommonFunction.EE_TagValue(SMsg, "81019"); 
                                                                                                    

                string C387_Val = PELDALIX.App_Code.EE_CommonFunction.EE_TagValue(SMsg, "387");  
                                                                                               

                string C81002_OrdCat = PELDALIX.App_Code.EE_CommonFunction.EE_TagValue(SMsg, "81002");  
                DataTable DTar036 = PELDALIX.EE_Data.EE_TmpFile.DT_036;
                DataTable DT_Market = PELDALIX.EE_Data.EE_TmpFile.DT_Market;

                EE_GetC35Upd(DTar036, C55_StockCode, C332_ExeID, C333_MatchNo, C6_ExeP, C31_ExeQty
                   , C32_ExeDate, C81019_ExeTime, C387_Val, C81002_OrdCat);
                EE_GetC35Upd(DT_Market, C55_StockCode, C332_ExeID, C333_MatchNo, C6_ExeP, C31_ExeQty
                , C32_ExeDate, C81019_ExeTime, C387_Val, C81002_OrdCat);

            }
            // UC72 identifies an earlier order by tags 81050 and 81051 and carries the text from
            // tag 58.
            if (Val_NftMsg == "UC72")
            {
                string C55_StockCode = PELDALIX.App_Code.EE_CommonFunction.EE_TagValue(SMsg, "55");   /* StockCode 種類 */

                string C81050_OrigOrdNo = PELDALIX.App_Code.EE_CommonFunction.EE_TagValue(SMsg, "81050"); 

                string C81051_OrigOrdSeq = PELDALIX.App_Code.EE_CommonFunction.EE_TagValue(SMsg, "81051"); 

                string C58_Text = PELDALIX.App_Code.EE_CommonFunction.EE_TagValue(SMsg, "58"); 
                DataTable DTar036 = PELDALIX.EE_Data.EE_TmpFile.DT_036;
                DataTable DT_Market = PELDALIX.EE_Data.EE_TmpFile.DT_Market;

                EE_GetC72Upd(DTar036, C55_StockCode, C81050_OrigOrdNo, C81051_OrigOrdSeq, C58_Text);
                EE_GetC72Upd(DT_Market, C55_StockCode, C81050_OrigOrdNo, C81051_OrigOrdSeq, C58_Text);
            }
        }
        #endregion

        #region 委託ACK

        public string EE_C28()
        {

            // A constant with no dependence on state. Every call returns the same eight zeros.
            string C28_BusinessReject = "00000000";
            return C28_BusinessReject;
        }

        public string EE_C08()
        {

            // This default is kept whenever EE_TmpFile.Internet is false.
            string C08_SubFormNo = "0000";

            if (PELDALIX.EE_Data.EE_TmpFile.Internet)
            {
                // This needs at least one row in UsersInfo and a BrokerID long enough for the
                // Substring calls below, or it throws.
                string broker_Val = PELDALIX.EE_Data.EE_TmpFile.UsersInfo.Rows[0]["BrokerID"].ToString();

                // The result is always four characters. For example, "9A12" gives "9A" + "00" =
                // "9A00", and "1234" gives "123" + "0" = "1230".
                if (broker_Val.Substring(0, 1) == "9")

                    C08_SubFormNo = broker_Val.Substring(0, 2) + "00";

                else

                    C08_SubFormNo = broker_Val.Substring(0, 3) + "0";

            }

            // Eight zeros plus the four-character sub-form number makes a twelve-character string.
            string SendRow_Val = "00000000" + C08_SubFormNo;

            return SendRow_Val;
        }
        #endregion

        #region Thread1() (讀取狀態)



        public string EE_F21_P()
        {
            // Layout: eight zeros, the 24-hour local time as HHmmss, "0000105", then 100 spaces,
            // for 121 characters. At 14:05:09 it starts "00000000140509" followed by "0000105".
            string F21_S_LastQryInfo = "00000000" + DateTime.Now.ToString("HHmmss") + "0000105" + "".PadRight(100, ' ');


            return F21_S_LastQryInfo;
        }

        public string EE_F21_T()
        {
            // Identical to EE_F21_P except that the code ends in 106 instead of 105.
            string F21_S_LastQryInfo = "00000000" + DateTime.Now.ToString("HHmmss") + "0000106" + "".PadRight(100, ' ');


            return F21_S_LastQryInfo;
        }

        #endregion

        #region 成交揭示
 
        /// <summary>
        /// Rebuilds the buy and sell deal tables from the file at filePath. F008, F002 and F017
        /// must be loaded, and DT_BestClickDeal must hold the column schema.
        /// </summary>
        private void EE_GetC04pd(string filePath)
        {
            int icnt = 0;

            string MatchingPrice = "", MatchingVolume = "", dollar = "";
            // mSeqCount is never changed, so every row gets Sub_FormNo "if2".
            int mSeqCount = 2;
            int MyIndex = 0; //設定幾個DataTable用

            #region 成交揭示

            // Everything is cleared first, so repeated calls rebuild the tables instead of adding
            // to earlier results.
            DT_ShowClickDeal_S.Clear();
            DT_ShowClickDeal_B.Clear();

            MyTable.Clear();
            buy_Sell = "";

            DataTable DT_buy = new DataTable();
            DataTable DT_sell = new DataTable();
            #endregion

            //宣告檔案
            DataTable dt = new DataTable();

            string[] readText;

            #region dt008股票代號
            dt = PELDALIX.EE_Data.EE_TmpFile.F008;
            #endregion
            #region 成交揭示

            //依股票代號F008分別存入DT
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DT_buy = new DataTable();
                // Each Clone copies DT_BestClickDeal's columns without its rows. Buy tables fill
                // MyTable indices 0 to n-1 and are named code + "1". After the loop DT_buy refers
                // to the last buy table.
                DT_buy = DT_BestClickDeal.Clone();
                MyTable.Add(DT_buy);
                MyTable[i].TableName = dt.Rows[i]["Value"].ToString() + "1";
                
            }

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DT_sell = new DataTable();
                DT_sell = DT_BestClickDeal.Clone();
                MyTable.Add(DT_sell);
                // Sell tables fill indices n to 2n-1 and are named code + "2". The index
                // arithmetic holds only because MyTable was cleared above and both loops use the
                // same row count.
                MyTable[i + dt.Rows.Count].TableName = dt.Rows[i]["Value"].ToString() + "2";

                

            }
            #endregion
            PELDALIX.App_Code.EE_CommonFunction.EE_WriteLog("Table ok");

            // The whole file is read at once with the system default encoding. Each line needs at
            // least 42 characters for price and volume, and 48 when a row is filled.
            readText = File.ReadAllLines(filePath, Encoding.Default);

     
            foreach (string line in readText)
            {

                DataRow dr;

                // Fixed-width layout: 0-5 stock code, 6-10 order number, 11-14 market key, 15-21
                // sequence, 22 order kind, 23 side, 24-33 price, 34-41 volume, 42-47 time.
                MatchingPrice = line.Substring(24, 10);
                MatchingVolume = line.Substring(34, 8);

                // The lookup key is the six-character code plus the side character. For example,
                // code "123456" on side "2" looks for the table "1234562".
                DataTable DT_Stock = MyTable.AsEnumerable()
                    .Where(b => b.TableName == line.Substring(0, 6) + line.Substring(23, 1)).FirstOrDefault();

                // When no table matches, DT_buy or DT_sell (the last tables created above)
                // supplies the row schema.
                if (DT_Stock != null)
                { dr = DT_Stock.NewRow(); }
                else if (line.Substring(23, 1) == "1")
                {
                    dr = DT_buy.NewRow();
                }
                else
                { dr = DT_sell.NewRow(); }

          

                // Lines with zero price or zero volume are skipped. Non-numeric text in either
                // field makes Parse throw.
                if (decimal.Parse(MatchingPrice) != 0 && int.Parse(MatchingVolume) != 0)
                {
                    icnt++;
                    string Val_marketKind1 = line.Substring(11, 4);
                    // When F002 has no matching Value, indexing dr_F002[0] throws. The catch then
                    // falls back to the raw four-character key. The catch swallows any exception,
                    // not just that one.
                    DataRow[] dr_F002 = EE_TmpFile.F002.Select("Value='" + Val_marketKind1 + "'");

                    string Val_marketKind = "";
                    try
                    {
                        Val_marketKind = dr_F002[0]["Name_1"].ToString();
                    }
                    catch
                    {
                        Val_marketKind = line.Substring(11, 4);
                    }
                    // The currency defaults to this literal and is replaced only when F017 has a
                    // row for the stock.
                    dollar = "新台幣";

                    var dr_C17 = PELDALIX.EE_Data.EE_TmpFile.F017.Select("stockID ='" + line.Substring(0, 6) + "'");
                    if (dr_C17.Length > 0)
                    {
                        dollar = PELDALIX.App_Code.EE_CommonFunction.EE_GetDollar(dr_C17[0]["dollar"].ToString());
                    }

                    #region 成交揭示

                    dr["Stock_ID"] = line.Substring(0, 6);
                    dr["Order_Number"] = line.Substring(6, 5);
              
                    dr["Order_Kind"] = line.Substring(22, 1);

                    // Side "1" fills only the buy columns and side "2" only the sell columns. Any
                    // other side character leaves both sets empty but still records BuyorSell.
                    if (line.Substring(23, 1) == "1")
                    {
                        dr["Buy_Broker"] = Val_marketKind;
                        dr["Buy_Price"] = Convert.ToDecimal(line.Substring(24, 10));
                        dr["Buy_Volume"] = line.Substring(34, 8);
                        if (line.Substring(23, 1) == "1")
                        {
                            dr["Buy_Seq"] = line.Substring(15, 7);
                            dr["Buy_Time"] = line.Substring(42, 6);
                        }
                    }

                    if (line.Substring(23, 1) == "2")
                    {
                        dr["Sell_Broker"] = Val_marketKind;
                        dr["Sell_Price"] = Convert.ToDecimal(line.Substring(24, 10));
                        dr["Sell_Volume"] = line.Substring(34, 8);
                        if (line.Substring(23, 1) == "2")
                        {
                            dr["Sell_Seq"] = line.Substring(15, 7);
                            dr["Sell_Time"] = line.Substring(42, 6);
                        }
                    }

                    dr["BuyorSell"] = line.Substring(23, 1);
                    dr["Sub_FormNo"] = "if" + mSeqCount;
                    dr["Dollar"] = dollar;
                    DataTable dtf008 = EE_TmpFile.F008;
                    var drf008 = dtf008.Select("Value='" + line.Substring(0, 6) + "'");

                    // Only stock codes listed in F008 are stored. Anything else is logged and
                    // dropped.
                    if(drf008.Count() > 0)
                    {
                  
                        if (DT_Stock != null)
                        {
                            // The usual path: the row joins the table found by code plus side.
                            DT_Stock.Rows.Add(dr);
                        }
                        else
                        {
                            
                            if (line.Substring(23,1) == "1")
                            {
                                MyTable.Add(DT_buy);
                            }
                            else if (line.Substring(23, 1) == "2")
                            {
                                MyTable.Add(DT_sell);
                            }

                            MyTable[MyIndex].Rows.Add(dr);
                            MyTable[MyIndex].TableName = line.Substring(0, 6) ;
                            MyIndex++;
                        }

                    } else
                    {
    
                        // The log key is "U" plus the time to the millisecond, and the whole line
                        // is kept in the message.
                        PELDALIX.EE_Data.EE_TmpFile.TempLogData.EE_Add("U" + DateTime.Now.ToString("HH:mm:ss.fff"), "C04Ackfile委託檔資料 股票代號錯誤 略過" + line, string.Empty);
                    }
                    #endregion
                }
            }

            int Rows_Count_Buy;
            int Rows_Count_Sell;

            // Pads each stock's buy and sell tables to the same row count. Padding rows carry only
            // Stock_ID and Dollar.
            for (int i = 0; i < dt.Rows.Count; i++ )
            {
                DataTable BuyTable = MyTable.AsEnumerable().Where(b => b.TableName == dt.Rows[i]["Value"].ToString() + "1").FirstOrDefault();
                DataTable SellTable = MyTable.AsEnumerable().Where(b => b.TableName == dt.Rows[i]["Value"].ToString() + "2").FirstOrDefault();

                Rows_Count_Buy = BuyTable.Rows.Count;
                Rows_Count_Sell = SellTable.Rows.Count;

                if (Rows_Count_Buy > Rows_Count_Sell)
                {
                    // For example, with 5 buy rows and 2 sell rows, 3 sell rows are added, copying
                    // Stock_ID and Dollar from buy rows 0, 1 and 2.
                    for (int m = 0; m < Rows_Count_Buy - Rows_Count_Sell; m++ )
                    {
                        DataRow new_Dr_Sell = SellTable.NewRow();
                        new_Dr_Sell["Stock_ID"] = BuyTable.Rows[m]["Stock_ID"].ToString();
                        new_Dr_Sell["Dollar"] = BuyTable.Rows[m]["Dollar"].ToString();
                        SellTable.Rows.Add(new_Dr_Sell);
                    }
                }

                if (Rows_Count_Buy < Rows_Count_Sell)
                {
                    for (int m = 0; m < Rows_Count_Sell - Rows_Count_Buy; m++)
                    {
                        DataRow new_Dr_Buy = BuyTable.NewRow();
                        new_Dr_Buy["Stock_ID"] = SellTable.Rows[m]["Stock_ID"].ToString();
                        new_Dr_Buy["Dollar"] = SellTable.Rows[m]["Dollar"].ToString();
                        BuyTable.Rows.Add(new_Dr_Buy);
                    }
                }
            }
            

            // The deal controls are enabled only after the tables are complete, and then DT_Show
            // displays them.
            Btn_ClickDeal.Enabled = true;
            EE_ClickDeal.Enabled = true;

            DT_Show();
        }

        #endregion
        #endregion
    }
}
