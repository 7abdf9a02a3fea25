/*
 * Builds empty DataTable schemas, one code list with rows, and two lookup dictionaries for the
 * trading screens. An EE_DT instance owns one DataTable in its dt field. Each instance method adds
 * a fixed set of columns to that same table, sometimes sets defaults or flags, and returns it, so
 * the caller gets the shared object rather than a new one. Columns accumulate, so each instance
 * should get exactly one schema call: a repeated column name makes DataColumnCollection.Add throw
 * DuplicateNameException. The two static methods need no instance and build a fresh
 * status-to-image map and a function-code-to-form-name map on each call.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Collections.Concurrent;
using System.Drawing;
using QuickFix;
namespace PELDALIX.EE_Data
{
    /// <summary>
    /// Holds no state beyond dt, so an instance is one table under construction. Create a new EE_DT
    /// for each table, for example new EE_DT().DTMarket(), so that two schemas never merge into one
    /// table.
    /// </summary>
    class EE_DT
    {
       /// <summary>
       /// Created with the instance and never replaced. Every schema method mutates and returns
       /// this same object, so columns or rows that a caller adds through the returned reference
       /// are also seen through this field, and the reverse.
       /// </summary>
       public DataTable dt=new DataTable();

        /// <summary>
        /// 交易類別檔(交易日別)
        /// </summary>
        public DataTable DT001()
        {

            // Builds each column by setting properties on a fresh DataColumn rather than using the
            // name/type constructor. Type.GetType("System.String") resolves to typeof(string), so
            // the result matches the shorter form used by the other methods.
            DataColumn dtColumn;
            dtColumn = new DataColumn();
            dtColumn.DataType = System.Type.GetType("System.String");
            dtColumn.ColumnName = "code";
            // Caption changes only display text such as grid headers. Lookups by name use
            // ColumnName.
            dtColumn.Caption = "code";

            dt.Columns.Add(dtColumn);
            // A new DataColumn is created before the second column is configured. Adding the
            // already-added instance again would throw instead of creating a second column.
            dtColumn = new DataColumn();
            dtColumn.DataType = System.Type.GetType("System.String");
            dtColumn.ColumnName = "description";
            dtColumn.Caption = "description";
            dt.Columns.Add(dtColumn);


            return dt;
        }





        /// <summary>
        ///公告檔欄位設定
        /// </summary>
        public DataTable DT030()
        {
            // All seven columns are strings, including startDate and seqNo, so they compare and
            // sort as text. In a DataView sorted on seqNo, "10" comes before "9" because character
            // "1" is less than "9".
            dt.Columns.Add(new DataColumn("startDate", typeof(string)));
            dt.Columns.Add(new DataColumn("seqNo", typeof(string)));
            dt.Columns.Add(new DataColumn("type", typeof(string)));
            dt.Columns.Add(new DataColumn("stockID", typeof(string)));
            dt.Columns.Add(new DataColumn("refSeqNo", typeof(string)));
            dt.Columns.Add(new DataColumn("title", typeof(string)));
            dt.Columns.Add(new DataColumn("content", typeof(string)));
            return dt;
        }

        /// <summary>
        /// 股票檔(DT017) 欄位設定
        /// </summary>
        public DataTable DT017()
        {

            // Nine string columns in this order. Column order is the ordinal used by ItemArray and
            // by positional indexing, so code that fills rows from an object[] must supply values
            // in exactly this sequence.
            dt.Columns.Add(new DataColumn("stockID", typeof(string)));
            dt.Columns.Add(new DataColumn("stockType", typeof(string)));
            dt.Columns.Add(new DataColumn("stockCname", typeof(string)));
            dt.Columns.Add(new DataColumn("dollar", typeof(string)));
            dt.Columns.Add(new DataColumn("stockFname", typeof(string)));
            dt.Columns.Add(new DataColumn("stockkind", typeof(string)));
            dt.Columns.Add(new DataColumn("Listed_Day", typeof(string)));
            dt.Columns.Add(new DataColumn("Listed_Progress", typeof(string)));
            // stockIdName is an ordinary column, not an Expression column. It stays DBNull unless
            // the caller fills it and is not computed from stockID or stockCname.
            dt.Columns.Add(new DataColumn("stockIdName", typeof(string)));


            return dt;
        }

        /// <summary>
        /// 股票檔(DT019) 欄位設定
        /// </summary>
        public DataTable DT019()
        {

            // Fourteen string columns. Space_1, Space_2 and Line_breaks are ordinary columns with
            // no default, so rows made with NewRow hold DBNull there until they are set.
            dt.Columns.Add(new DataColumn("stockID", typeof(string)));
            dt.Columns.Add(new DataColumn("stockName", typeof(string)));
            dt.Columns.Add(new DataColumn("LastWAfinalPrice", typeof(string)));
            dt.Columns.Add(new DataColumn("LastClosingDate", typeof(string)));
            dt.Columns.Add(new DataColumn("Disposalofshares", typeof(string)));
            dt.Columns.Add(new DataColumn("NoteNotesstock", typeof(string)));
            dt.Columns.Add(new DataColumn("inq", typeof(string)));
            dt.Columns.Add(new DataColumn("Space_1", typeof(string)));
            dt.Columns.Add(new DataColumn("Disposalstate", typeof(string)));
            dt.Columns.Add(new DataColumn("sr", typeof(string)));
            dt.Columns.Add(new DataColumn("ccsr", typeof(string)));
            dt.Columns.Add(new DataColumn("atmis", typeof(string)));
            dt.Columns.Add(new DataColumn("Space_2", typeof(string)));
            dt.Columns.Add(new DataColumn("Line_breaks", typeof(string)));

            return dt;
        }


        /// <summary>
        ///窗口檔欄位設定
        /// </summary>
        public DataTable DTList()
        {
            // Seven string columns with no primary key or unique constraint, so several rows may
            // share the same Name. BLastQty and SLastQty are text and must be parsed before any
            // arithmetic.
            dt.Columns.Add(new DataColumn("Name", typeof(string)));
            dt.Columns.Add(new DataColumn("Value", typeof(string)));
            dt.Columns.Add(new DataColumn("Broker", typeof(string)));
            dt.Columns.Add(new DataColumn("ContName", typeof(string)));
            dt.Columns.Add(new DataColumn("BLastQty", typeof(string)));
            dt.Columns.Add(new DataColumn("SLastQty", typeof(string)));
            dt.Columns.Add(new DataColumn("status", typeof(string)));
            return dt;
        }

        /// <summary>
        /// reports 檔設定
        /// </summary>
        public DataTable Reports_DL()
        {
            // A two-column table with no constraints. stat is a string, so it holds whatever text
            // the caller writes.
            dt.Columns.Add(new DataColumn("Name", typeof(string)));
            dt.Columns.Add(new DataColumn("stat", typeof(string)));            
            return dt;
        }

        /// <summary>
        /// stock select combo 檔設定
        /// </summary>
        public DataTable STOCKSEL()
        {
            // Name comes first and stockid second. DataColumnCollection name lookup falls back to
            // a case-insensitive match when there is no exact match, so row["stockID"] also finds
            // this column.
            dt.Columns.Add(new DataColumn("Name", typeof(string)));
            dt.Columns.Add(new DataColumn("stockid", typeof(string)));
            return dt;
        }
        
        /// <summary>
        /// 使用者檔(DTUsersDat) 欄位設定
        /// </summary>
        public DataTable DTUsersDat()
        {

            // Twenty string columns with no defaults. BrokerLimit and Credit_Limit are text too,
            // so any limit comparison must parse them first, or "900" would rank above "1000".
            dt.Columns.Add(new DataColumn("BrokerID", typeof(string)));
            dt.Columns.Add(new DataColumn("BrokerName ", typeof(string)));
            dt.Columns.Add(new DataColumn("BrokerLimit", typeof(string)));
            dt.Columns.Add(new DataColumn("UserNumber", typeof(string)));
            dt.Columns.Add(new DataColumn("ID", typeof(string)));
            dt.Columns.Add(new DataColumn("Password", typeof(string)));
            dt.Columns.Add(new DataColumn("Cname", typeof(string)));
            dt.Columns.Add(new DataColumn("ElastName", typeof(string)));
            dt.Columns.Add(new DataColumn("EfirstName", typeof(string)));
            dt.Columns.Add(new DataColumn("Tel_Area", typeof(string)));
            dt.Columns.Add(new DataColumn("Tel_Number", typeof(string)));
            dt.Columns.Add(new DataColumn("Tel_Ext", typeof(string)));
            dt.Columns.Add(new DataColumn("Credit_Limit", typeof(string)));
            dt.Columns.Add(new DataColumn("User_Type", typeof(string)));
            dt.Columns.Add(new DataColumn("NextDay_User_Type", typeof(string)));
            dt.Columns.Add(new DataColumn("Current_User_Status", typeof(string)));
            dt.Columns.Add(new DataColumn("Nextday_User_Status", typeof(string)));
            dt.Columns.Add(new DataColumn("Broker_Index ", typeof(string)));
            // BrokerIDName and IDCname are plain columns that callers fill. Nothing derives them
            // from BrokerID, ID or Cname.
            dt.Columns.Add(new DataColumn("BrokerIDName", typeof(string)));
            dt.Columns.Add(new DataColumn("IDCname", typeof(string)));
            
            return dt;
        }


        /// <summary>
        /// 匯入CSV使用者檔(DTUsersDat) 欄位設定
        /// </summary>
        public DataTable DTUsersDatCSV()
        {
            // The columns are named with Chinese header text rather than the identifiers used by
            // DTUsersDat. Copying rows between the two tables by column name therefore needs an
            // explicit mapping, and row lookups here must use these exact header strings.
            dt.Columns.Add(new DataColumn("證券商代號", typeof(string)));
            dt.Columns.Add(new DataColumn("證券商名稱", typeof(string)));
            dt.Columns.Add(new DataColumn("使用者代號", typeof(string)));
            dt.Columns.Add(new DataColumn("使用者中文名稱", typeof(string)));
            dt.Columns.Add(new DataColumn("英文名稱", typeof(string)));
            dt.Columns.Add(new DataColumn("電話", typeof(string)));
            dt.Columns.Add(new DataColumn("權限列表", typeof(string)));
            dt.Columns.Add(new DataColumn("今日狀態", typeof(string)));
            dt.Columns.Add(new DataColumn("次日狀態", typeof(string)));
            return dt;
        }
        /// <summary>
        /// 使用者登入資訊(DTUsersInfo) 欄位設定
        /// </summary>
        public DataTable DTUsersInfo()
        {
            
            // OrderNumber through CTicketNumber are string columns, so incrementing one means
            // parsing it, adding, and formatting it back. No AutoIncrement column is used.
            dt.Columns.Add(new DataColumn("BrokerID", typeof(string)));
            dt.Columns.Add(new DataColumn("BrokerCname", typeof(string)));
            dt.Columns.Add(new DataColumn("BrokerType", typeof(string)));
            dt.Columns.Add(new DataColumn("ID", typeof(string)));
            dt.Columns.Add(new DataColumn("IDCname", typeof(string)));
            dt.Columns.Add(new DataColumn("User_Type", typeof(string)));
            dt.Columns.Add(new DataColumn("OrderNumber", typeof(string)));
            dt.Columns.Add(new DataColumn("TradeNumber", typeof(string)));
            dt.Columns.Add(new DataColumn("ClaimNumber", typeof(string)));
            dt.Columns.Add(new DataColumn("TicketNumber", typeof(string)));
            dt.Columns.Add(new DataColumn("QTicketNumber", typeof(string)));
            dt.Columns.Add(new DataColumn("CTicketNumber", typeof(string)));

            // IsLogon is built step by step so that a DefaultValue can be set, which makes rows
            // from NewRow start with "N" instead of DBNull. AutoIncrement, ReadOnly and Unique are
            // given their default values here, so they change nothing. With Unique false, any
            // number of rows may share the same flag.
            DataColumn dtColumn;
            dtColumn = new DataColumn();
            dtColumn.DataType = System.Type.GetType("System.String");
            dtColumn.ColumnName = "IsLogon";
            dtColumn.AutoIncrement = false;
            dtColumn.Caption = "IsLogon";
            dtColumn.ReadOnly = false;
            dtColumn.Unique = false;
            dtColumn.DefaultValue = "N";
            dt.Columns.Add(dtColumn);
            // Added after IsLogon, so Pwd and every later column have ordinals one past their
            // position in the list of plain Adds above.
            dt.Columns.Add(new DataColumn("Pwd", typeof(string)));
            dt.Columns.Add(new DataColumn("savePwd", typeof(string)));
            dt.Columns.Add(new DataColumn("User_Number", typeof(string)));
            // The percent columns are strings. Arithmetic with them needs parsing first, and an
            // empty or DBNull value has to be handled before conversion.
            dt.Columns.Add(new DataColumn("QuotePricePercent", typeof(string)));
            dt.Columns.Add(new DataColumn("TradePricePercent", typeof(string)));

            return dt;
        }

        /// <summary>
        /// 證券商聯絡人(DTStockContact) 欄位設定
        /// </summary>
        public DataTable DTStockContact()
        {
            // Seven string columns. StockIDName is filled by callers and is not computed from
            // StockID and the name column.
            dt.Columns.Add(new DataColumn("StockID", typeof(string)));
            dt.Columns.Add(new DataColumn("StockName ", typeof(string)));
            dt.Columns.Add(new DataColumn("Cname", typeof(string)));
            dt.Columns.Add(new DataColumn("Tel_Area", typeof(string)));
            dt.Columns.Add(new DataColumn("Tel_Number", typeof(string)));
            dt.Columns.Add(new DataColumn("Tel_Ext", typeof(string)));
            dt.Columns.Add(new DataColumn("StockIDName", typeof(string)));
           
            return dt;
        }

        /// <summary>
        /// 訊息設定檔(DTQuoteAlarmSetup) 欄位設定
        /// </summary>
        public DataTable DTQuoteAlarmSetup()
        {
            // YN1 is a string column, not a bool, so a bound grid shows it as text rather than a
            // checkbox, and row filters must compare it against its text value.
            dt.Columns.Add(new DataColumn("YN1", typeof(string)));
            dt.Columns.Add(new DataColumn("StockID", typeof(string)));
            dt.Columns.Add(new DataColumn("StockName", typeof(string)));
            dt.Columns.Add(new DataColumn("DataLine", typeof(string)));
                
            return dt;
        }    




        /// <summary>
        /// 目前交易狀況(管制中)(DataStatus) 欄位設定
        /// </summary>
        public DataTable DataStatus()
        {
            // no is the only typed column, an int. Setting it from a value that cannot be
            // converted to int throws. AutoIncrement is not set, so the caller must assign each
            // number.
            dt.Columns.Add(new DataColumn("no", typeof(int)));
            dt.Columns.Add(new DataColumn("formName", typeof(string)));
            dt.Columns.Add(new DataColumn("sentCode", typeof(string)));
            dt.Columns.Add(new DataColumn("revCode", typeof(string)));
            dt.Columns.Add(new DataColumn("isRev", typeof(string)));
            return dt;
        }

        /// <summary>
        /// 市場交易概況多檔議價Grid(DTMarket_4) 欄位設定
        /// </summary>
        public DataTable DTMarket_4()
        {

            // The broker contact fields Cname, Tel_Number and Tel_Ext sit in the same row as the
            // price data, so each row carries its own copy of the contact text. Price and Volume
            // are strings and sort as text.
            dt.Columns.Add(new DataColumn("Broker_ID", typeof(string)));
            dt.Columns.Add(new DataColumn("Broker_Name", typeof(string)));
            dt.Columns.Add(new DataColumn("BuyOrSell", typeof(string)));
            dt.Columns.Add(new DataColumn("Price", typeof(string)));
            dt.Columns.Add(new DataColumn("Volume", typeof(string)));
            dt.Columns.Add(new DataColumn("Volume_1", typeof(string)));
            dt.Columns.Add(new DataColumn("Time", typeof(string)));
            dt.Columns.Add(new DataColumn("Cname", typeof(string)));
            dt.Columns.Add(new DataColumn("Tel_Number", typeof(string)));
            dt.Columns.Add(new DataColumn("Tel_Ext", typeof(string)));
            
            return dt;
        }

        /// <summary>
        /// 成交回報(DTTransactionResult) 欄位設定
        /// </summary>
        public DataTable DTTransactionResult()
        {

            // Fifteen string columns, including Price, Volume and totPrice. DataTable.Compute sums
            // need numeric columns, so totals over these must be worked out by parsing each value.
            dt.Columns.Add(new DataColumn("Time", typeof(string)));
            dt.Columns.Add(new DataColumn("Stock_ID", typeof(string)));
            dt.Columns.Add(new DataColumn("Dollar_Name", typeof(string)));
            dt.Columns.Add(new DataColumn("Order_Seq", typeof(string)));
            dt.Columns.Add(new DataColumn("Other_PbrokerID", typeof(string)));
            dt.Columns.Add(new DataColumn("Trade_Seq", typeof(string)));
            dt.Columns.Add(new DataColumn("Inverstor_ID", typeof(string)));
            dt.Columns.Add(new DataColumn("Traded_Kind", typeof(string)));
            dt.Columns.Add(new DataColumn("BuyOrSell", typeof(string)));
            dt.Columns.Add(new DataColumn("Price", typeof(string)));
            dt.Columns.Add(new DataColumn("Volume", typeof(string)));
            dt.Columns.Add(new DataColumn("Trader_Name", typeof(string)));
            dt.Columns.Add(new DataColumn("Stock_Kind", typeof(string)));
            dt.Columns.Add(new DataColumn("totPrice", typeof(string)));
            dt.Columns.Add(new DataColumn("Dollar_Name_EN", typeof(string)));

            return dt;
        }

        /// <summary>
        ///委託回報(DTTradeDeclare) 欄位設定
        /// </summary>
        public DataTable DTTradeDeclare()
        {
           
            // Sixteen columns, all strings except State. The column order here is the order a
            // positional ItemArray must follow.
            dt.Columns.Add(new DataColumn("TradeType", typeof(string)));
            dt.Columns.Add(new DataColumn("Other_PbrokerID", typeof(string)));
            dt.Columns.Add(new DataColumn("Inverstor_ID", typeof(string)));
            dt.Columns.Add(new DataColumn("Stock_ID", typeof(string)));
            dt.Columns.Add(new DataColumn("Dollar", typeof(string)));
            dt.Columns.Add(new DataColumn("BuyOrSell", typeof(string)));
            dt.Columns.Add(new DataColumn("Price", typeof(string)));
            dt.Columns.Add(new DataColumn("Volume", typeof(string)));
            dt.Columns.Add(new DataColumn("Volume_1", typeof(string)));
            dt.Columns.Add(new DataColumn("ApprovedDescription", typeof(string)));
            // State holds System.Drawing.Image objects, so a bound grid can draw an icon, and
            // State_1 is a separate text column next to it. Only Image instances or DBNull can be
            // stored in State.
            dt.Columns.Add(new DataColumn("State", typeof(Image)));
            dt.Columns.Add(new DataColumn("State_1", typeof(string)));
            dt.Columns.Add(new DataColumn("Trader_Name", typeof(string)));
            dt.Columns.Add(new DataColumn("Trade_Seq", typeof(string)));
            dt.Columns.Add(new DataColumn("TradeTypeSeq", typeof(string)));
            dt.Columns.Add(new DataColumn("CTicketNumber", typeof(string)));
            // CaseSensitive makes Select, Find, sorting and RowFilter on this table tell letter
            // case apart, so a filter on "b" does not match "B". It applies to the whole table and
            // stays set if more columns are added later.
            dt.CaseSensitive = true; 

            return dt;

        }

        /// <summary>
        /// 下單(殖利率)Grid(DTOrderB) 欄位設定
        /// </summary>
        public DataTable DTOrderB()
        {
            // Seventeen string columns. Old_Volume, ory_Volume and Old_Price are separate from
            // Volume and Price, and nothing links them, so updating one leaves the others
            // unchanged.
            dt.Columns.Add(new DataColumn("Time", typeof(string)));
            dt.Columns.Add(new DataColumn("Stock_ID", typeof(string)));
            dt.Columns.Add(new DataColumn("Order_Number", typeof(string)));
            dt.Columns.Add(new DataColumn("Order_Seq", typeof(string)));
            dt.Columns.Add(new DataColumn("Inverstor_ID", typeof(string)));
            dt.Columns.Add(new DataColumn("BuyOrSell", typeof(string)));
            dt.Columns.Add(new DataColumn("Price", typeof(string)));
            dt.Columns.Add(new DataColumn("Volume", typeof(string)));
            dt.Columns.Add(new DataColumn("State", typeof(string)));
            dt.Columns.Add(new DataColumn("Broker_ID", typeof(string)));
            dt.Columns.Add(new DataColumn("Order_Kind", typeof(string)));
            dt.Columns.Add(new DataColumn("Trader_Number", typeof(string)));
            dt.Columns.Add(new DataColumn("BuyOrSell_stat", typeof(string)));
            dt.Columns.Add(new DataColumn("Old_Volume", typeof(string)));
            dt.Columns.Add(new DataColumn("ory_Volume", typeof(string)));
            dt.Columns.Add(new DataColumn("Ticket_Number", typeof(string)));
            dt.Columns.Add(new DataColumn("Old_Price", typeof(string)));
            // Set after the columns, which works because CaseSensitive affects comparisons, not
            // the schema. As in DTTradeDeclare, text filters and sorts on this table are
            // case-sensitive.
            dt.CaseSensitive = true; 
            return dt;
        }


        /// <summary>
        /// 市場交易概況(DTMarket) 欄位設定
        /// </summary>
        public DataTable DTMarket()
        {

            // Select is a string column, not a bool, so a grid bound to it shows text rather than
            // a checkbox. Price and volume columns up to Stop_Time are all strings.
            dt.Columns.Add(new DataColumn("Select", typeof(string)));
            dt.Columns.Add(new DataColumn("Stock_ID", typeof(string)));
            dt.Columns.Add(new DataColumn("Stock_Name", typeof(string)));
            dt.Columns.Add(new DataColumn("Dollar", typeof(string)));
            dt.Columns.Add(new DataColumn("Y_Ave_Price", typeof(string)));
            dt.Columns.Add(new DataColumn("Control_Price", typeof(string)));
            dt.Columns.Add(new DataColumn("MB_Price", typeof(string)));
            dt.Columns.Add(new DataColumn("MB_Volume", typeof(string)));
            dt.Columns.Add(new DataColumn("MB_Volume_1", typeof(string)));
            dt.Columns.Add(new DataColumn("MS_Price", typeof(string)));
            dt.Columns.Add(new DataColumn("MS_Volume", typeof(string)));
            dt.Columns.Add(new DataColumn("MS_Volume_1", typeof(string)));
            dt.Columns.Add(new DataColumn("High_Price", typeof(string)));
            dt.Columns.Add(new DataColumn("Low_Price", typeof(string)));
            dt.Columns.Add(new DataColumn("Ave_Price", typeof(string)));
            dt.Columns.Add(new DataColumn("Trade_Price", typeof(string)));
            dt.Columns.Add(new DataColumn("Trade_Volume", typeof(string)));
            dt.Columns.Add(new DataColumn("Trade_Volume_1", typeof(string)));
            dt.Columns.Add(new DataColumn("Trade_Time", typeof(string)));
            dt.Columns.Add(new DataColumn("OB_Price", typeof(string)));
            dt.Columns.Add(new DataColumn("OB_Volume", typeof(string)));
            dt.Columns.Add(new DataColumn("OB_Volume_1", typeof(string)));
            dt.Columns.Add(new DataColumn("OS_Price", typeof(string)));
            dt.Columns.Add(new DataColumn("OS_Volume", typeof(string)));
            dt.Columns.Add(new DataColumn("OS_Volume_1", typeof(string)));
            dt.Columns.Add(new DataColumn("Listed_Day", typeof(string)));
            dt.Columns.Add(new DataColumn("Listed_Progress", typeof(string)));
            dt.Columns.Add(new DataColumn("StockKind", typeof(string)));
            dt.Columns.Add(new DataColumn("CommodityKind", typeof(string)));
            dt.Columns.Add(new DataColumn("Stop_Time", typeof(string)));
            // The *_Sort columns are Int64 while the matching volume columns are strings. Text
            // sorts character by character, so "1000" sorts before "900", while these columns
            // order 900 before 1000. They are not Expression columns, so each update must write
            // both the text and the Int64 value.
            dt.Columns.Add(new DataColumn("MB_Volume_Sort", typeof(Int64)));
            dt.Columns.Add(new DataColumn("MS_Volume_Sort", typeof(Int64)));
            dt.Columns.Add(new DataColumn("Trade_Volume_Sort", typeof(Int64)));
            dt.Columns.Add(new DataColumn("OB_Volume_Sort", typeof(Int64)));
            dt.Columns.Add(new DataColumn("OS_Volume_Sort", typeof(Int64)));
            // Resume_Time and OthersRemark are added after the sort columns, so they hold the last
            // two ordinals in the table.
            dt.Columns.Add(new DataColumn("Resume_Time", typeof(string)));
            dt.Columns.Add(new DataColumn("OthersRemark", typeof(string)));
            return dt;
        }

        /// <summary>
        /// 視窗範本(DTSaveWDGroup) 欄位設定
        /// </summary>
        public DataTable DTSaveWDGroup()
        {
            // No is an int, so rows sort numerically. X, Y, WindowState and the width fields are
            // strings and must be parsed before they are used as positions or sizes.
            dt.Columns.Add(new DataColumn("No", typeof(int)));
            dt.Columns.Add(new DataColumn("Name", typeof(string)));
            dt.Columns.Add(new DataColumn("X", typeof(string)));
            dt.Columns.Add(new DataColumn("Y", typeof(string)));
            dt.Columns.Add(new DataColumn("WindowState", typeof(string)));
            dt.Columns.Add(new DataColumn("Condition", typeof(string)));
            dt.Columns.Add(new DataColumn("Visible", typeof(string)));
            dt.Columns.Add(new DataColumn("Con", typeof(string)));
            dt.Columns.Add(new DataColumn("WidthCon", typeof(string)));
            return dt;
        }

        /// <summary>
        ///報價資訊揭示(DTQuotation) 欄位設定
        /// </summary>
        public DataTable DTQuotation()
        {
            // Each side has a price, a _1 price, a volume, a _1 volume and an _All volume, all
            // strings. The Buy_clOrdID and Sell_clOrdID columns sit in different places in the
            // column order.
            dt.Columns.Add(new DataColumn("Stock_ID", typeof(string)));
            dt.Columns.Add(new DataColumn("Buy_Price", typeof(string)));
            dt.Columns.Add(new DataColumn("Buy_Price_1", typeof(string)));
            dt.Columns.Add(new DataColumn("Buy_Volume", typeof(string)));
            dt.Columns.Add(new DataColumn("Buy_Volume_1", typeof(string)));
            dt.Columns.Add(new DataColumn("Buy_Volume_All", typeof(string)));
            dt.Columns.Add(new DataColumn("Buy_clOrdID", typeof(string)));
            dt.Columns.Add(new DataColumn("Sell_Price", typeof(string)));
            dt.Columns.Add(new DataColumn("Sell_Price_1", typeof(string)));
            dt.Columns.Add(new DataColumn("Sell_Volume", typeof(string)));
            dt.Columns.Add(new DataColumn("Sell_Volume_1", typeof(string)));
            dt.Columns.Add(new DataColumn("Sell_Volume_All", typeof(string)));
            // QuoteTag is a bool with DefaultValue false, so rows from NewRow start unchecked
            // instead of DBNull. A cast such as (bool)row["QuoteTag"] on a fresh row then returns
            // false rather than throwing InvalidCastException.
            DataColumn dtColumn;
            dtColumn = new DataColumn("QuoteTag", typeof(bool));
            dtColumn.DefaultValue = false;
            dt.Columns.Add(dtColumn);
            // A separate DataColumn instance is needed for QuoteTag_1 because each Add must
            // receive a column that does not yet belong to a table. It gets the same false
            // default.
            DataColumn dtColumn1 = new DataColumn("QuoteTag_1", typeof(bool));
            dtColumn1.DefaultValue = false;
            dt.Columns.Add(dtColumn1);
            dt.Columns.Add(new DataColumn("Sell_clOrdID", typeof(string)));
            // BuySell_State holds Image objects, and BuySell_State_1 is its text column. Error_msg
            // is the last ordinal.
            dt.Columns.Add(new DataColumn("BuySell_State", typeof(Image)));
            dt.Columns.Add(new DataColumn("BuySell_State_1", typeof(string)));
            dt.Columns.Add(new DataColumn("Error_msg", typeof(string)));
            return dt;
        }

        /// <summary>
        /// Builds a Stock_ID, Buy_Price and Sell_Price table whose column names match the same
        /// columns in DTQuotation. Values can therefore be copied between rows of the two tables by
        /// column name.
        /// </summary>
        public DataTable DTQuotation_Price()
        {
            dt.Columns.Add(new DataColumn("Stock_ID", typeof(string)));
            dt.Columns.Add(new DataColumn("Buy_Price", typeof(string)));
            dt.Columns.Add(new DataColumn("Sell_Price", typeof(string)));
            
            return dt;
        }

        /// <summary>
        /// 點選成交(DTClickDeal) 欄位設定
        /// </summary>
        public DataTable DTClickDeal()
        {
            // Price is a float and Volume an int, unlike the string columns elsewhere, so they
            // sort and compare numerically. Setting either from text that cannot be converted
            // throws, and a float keeps only about seven significant digits.
            dt.Columns.Add(new DataColumn("Stock_ID", typeof(string)));
            dt.Columns.Add(new DataColumn("Order_Number", typeof(string)));
            dt.Columns.Add(new DataColumn("Broker_ID", typeof(string)));
            dt.Columns.Add(new DataColumn("Order_Seq", typeof(string)));
            dt.Columns.Add(new DataColumn("Order_Kind", typeof(string)));
            dt.Columns.Add(new DataColumn("BuyOrSell", typeof(string)));
            dt.Columns.Add(new DataColumn("Price", typeof(float)));
            dt.Columns.Add(new DataColumn("Volume", typeof(int)));
            dt.Columns.Add(new DataColumn("Time", typeof(string)));
            return dt;
        }

        


        /// <summary>
        /// 點選成交(DTShowClickDeal) 欄位設定
        /// </summary>
        public DataTable DTShowClickDeal()
        {
            // Holds a buy side and a sell side in one row, with prices as float and volumes as
            // int. BuyorSell uses a lower-case "or", but name lookup still finds it as "BuyOrSell"
            // through the case-insensitive fallback.
            dt.Columns.Add(new DataColumn("Stock_ID", typeof(string)));
            dt.Columns.Add(new DataColumn("Dollar", typeof(string)));
            dt.Columns.Add(new DataColumn("Buy_Broker", typeof(string)));
            dt.Columns.Add(new DataColumn("Buy_Price", typeof(float)));
            dt.Columns.Add(new DataColumn("Buy_Volume", typeof(int)));
            dt.Columns.Add(new DataColumn("Sell_Broker", typeof(string)));
            dt.Columns.Add(new DataColumn("Sell_Price", typeof(float)));
            dt.Columns.Add(new DataColumn("Sell_Volume", typeof(int)));
            dt.Columns.Add(new DataColumn("Sell_Seq", typeof(string)));
            dt.Columns.Add(new DataColumn("Buy_Seq", typeof(string)));
            dt.Columns.Add(new DataColumn("Sub_FormNo", typeof(string)));
            dt.Columns.Add(new DataColumn("Buy_Time", typeof(string)));
            dt.Columns.Add(new DataColumn("Sell_Time", typeof(string)));
            dt.Columns.Add(new DataColumn("Order_Number", typeof(string)));
            dt.Columns.Add(new DataColumn("Order_Kind", typeof(string)));
            dt.Columns.Add(new DataColumn("BuyorSell", typeof(string)));
            return dt;
        }



        /// <summary>
        /// 議價限制檔(報價單一查詢 投資人代號 股票代號檢查)(DTMarket_3) 欄位設定
        /// </summary>
        public DataTable DTMarket_3()
        {

            // Six string columns with no constraint. The same Stock_ID and Broker_ID pair can
            // appear on more than one row, so a lookup may return several matches.
            dt.Columns.Add(new DataColumn("Stock_ID", typeof(string)));
            dt.Columns.Add(new DataColumn("Broker_ID", typeof(string)));
            dt.Columns.Add(new DataColumn("Contact_Name", typeof(string)));
            dt.Columns.Add(new DataColumn("Area_Code", typeof(string)));
            dt.Columns.Add(new DataColumn("Tel_No", typeof(string)));
            dt.Columns.Add(new DataColumn("Ext", typeof(string)));
            return dt;
        }

        /// <summary>
        ///傳送檔(DTQuotationSend) 欄位設定
        /// </summary>
        public DataTable DTTmpSend()
        {

            // no is an int. fixValue is typed as the QuickFix Message class, so only Message
            // instances or DBNull can be stored there.
            dt.Columns.Add(new DataColumn("no", typeof(int)));
            dt.Columns.Add(new DataColumn("ticketNum", typeof(string)));
            dt.Columns.Add(new DataColumn("msgType", typeof(string)));
            dt.Columns.Add(new DataColumn("stockID", typeof(string)));
            dt.Columns.Add(new DataColumn("fixValue", typeof(Message)));
            // sendTime is a DateTime, so elapsed time is found by subtracting it from another
            // DateTime, with no parsing. status is text.
            dt.Columns.Add(new DataColumn("sendTime", typeof(DateTime)));
            dt.Columns.Add(new DataColumn("status", typeof(string)));
            return dt;
        }
        /// <summary>
        /// 已發行電子股票檔(DTRelease) 欄位設定
        /// </summary>
        public DataTable DTRelease()
        {
            // delete is a bool with DefaultValue false and is added first, so it has ordinal 0 and
            // new rows start unchecked rather than DBNull.
            DataColumn dtColumn;
            dtColumn = new DataColumn("delete", typeof(bool));
            dtColumn.DefaultValue = false;          
            dt.Columns.Add(dtColumn);
            dt.Columns.Add(new DataColumn("stockID", typeof(string)));
            dt.Columns.Add(new DataColumn("brokerID", typeof(string)));
            dt.Columns.Add(new DataColumn("userName", typeof(string)));
            // dateTime is a string column despite its name, so sorting or filtering on it compares
            // text, not time values.
            dt.Columns.Add(new DataColumn("dateTime", typeof(string)));
            dt.Columns.Add(new DataColumn("userNo", typeof(string)));
            dt.Columns.Add(new DataColumn("category", typeof(string)));
            dt.Columns.Add(new DataColumn("lastBuyPrice", typeof(string)));
            dt.Columns.Add(new DataColumn("buyPrice", typeof(string)));
            dt.Columns.Add(new DataColumn("lastSellPrice", typeof(string)));
            dt.Columns.Add(new DataColumn("sellPrice", typeof(string)));
            dt.Columns.Add(new DataColumn("quoteTag", typeof(string)));
            dt.Columns.Add(new DataColumn("otherRemark", typeof(string)));
            dt.Columns.Add(new DataColumn("dataType", typeof(string)));

            return dt;
        }

        /// <summary>
        /// 管制價位(DT_ctrlPric) 欄位設定
        /// </summary>
        public DataTable DT_ctrlPric()
        {
            // Three string columns. Price and Time compare as text, so range checks need parsing.
            dt.Columns.Add(new DataColumn("Stock_ID", typeof(string)));
            dt.Columns.Add(new DataColumn("Price", typeof(string)));
            dt.Columns.Add(new DataColumn("Time", typeof(string)));
            return dt;
        }


        /// <summary>
        /// 報價別(U09)(DT_U09) 欄位設定
        /// </summary>
        public DataTable DT_U09()
        {

            // Nine string columns, with Status and UserDefined as the last two ordinals.
            dt.Columns.Add(new DataColumn("Orderseq", typeof(string)));
            dt.Columns.Add(new DataColumn("InvestorID", typeof(string)));
            dt.Columns.Add(new DataColumn("StockID", typeof(string)));
            dt.Columns.Add(new DataColumn("BuyorSell", typeof(string)));
            dt.Columns.Add(new DataColumn("Price", typeof(string)));
            dt.Columns.Add(new DataColumn("Volume", typeof(string)));
            dt.Columns.Add(new DataColumn("OrderBrokerID", typeof(string)));
            dt.Columns.Add(new DataColumn("Status", typeof(string)));
            dt.Columns.Add(new DataColumn("UserDefined", typeof(string)));
            return dt;

        }
        /// <summary>
        ///委託類型(U07)(DT_U07) 欄位設定
        /// </summary>
        public DataTable DT_U07()
        {
            // Differs from DT_U09 by adding Operation second and leaving out Status. Columns after
            // Orderseq are therefore shifted by one ordinal between the two layouts.
            dt.Columns.Add(new DataColumn("Orderseq", typeof(string)));
            dt.Columns.Add(new DataColumn("Operation", typeof(string)));
            dt.Columns.Add(new DataColumn("InvestorID", typeof(string)));
            dt.Columns.Add(new DataColumn("StockID", typeof(string)));
            dt.Columns.Add(new DataColumn("BuyorSell", typeof(string)));
            dt.Columns.Add(new DataColumn("Price", typeof(string)));
            dt.Columns.Add(new DataColumn("Volume", typeof(string)));
            dt.Columns.Add(new DataColumn("OrderBrokerID", typeof(string)));
            dt.Columns.Add(new DataColumn("UserDefined", typeof(string)));

            return dt;

        }
        /// <summary>
        ///下單檔(U06)(DT_U06) 欄位設定
        /// </summary>
        public DataTable DT_U06_New_InterDealer()
        {

            // One row carries both the buy and the sell side, each with its own price, quantity,
            // broker, IvaNo and sequence columns, instead of the single BuySell column used by
            // DT_U06_New.
            dt.Columns.Add(new DataColumn("TradeType", typeof(string)));//交易類別
            
            dt.Columns.Add(new DataColumn("StockNo", typeof(string)));
            
            dt.Columns.Add(new DataColumn("BuyPrice", typeof(string)));       
            dt.Columns.Add(new DataColumn("BuyQuantity", typeof(string)));
            dt.Columns.Add(new DataColumn("BuyPartyBrokerID", typeof(string)));
            dt.Columns.Add(new DataColumn("BuyPartyIvaNo", typeof(string)));
            dt.Columns.Add(new DataColumn("BuyBrokerSeqNo", typeof(string)));
            dt.Columns.Add(new DataColumn("SellPrice", typeof(string)));
            dt.Columns.Add(new DataColumn("SellQuantity", typeof(string)));
            dt.Columns.Add(new DataColumn("SellPartyBrokerID", typeof(string)));
            dt.Columns.Add(new DataColumn("SellPartyIvaNo", typeof(string)));
            dt.Columns.Add(new DataColumn("SellBrokerSeqNo", typeof(string)));
           
    
            return dt;

        }

        /// <summary>
        ///下單檔(U06)(DT_U06) 欄位設定
        /// </summary>
        public DataTable DT_U06_New()
        {

            // One-sided layout: BuySell chooses the side, and one Price and Quantity pair holds
            // its values. ApprovedDescription is present here but not in the inter-dealer layout.
            dt.Columns.Add(new DataColumn("TradeType", typeof(string)));//交易類別
            dt.Columns.Add(new DataColumn("StockNo", typeof(string)));
            dt.Columns.Add(new DataColumn("BuySell", typeof(string)));
            dt.Columns.Add(new DataColumn("Price", typeof(string)));
            dt.Columns.Add(new DataColumn("Quantity", typeof(string)));
            dt.Columns.Add(new DataColumn("PartyBrokerID", typeof(string)));
            dt.Columns.Add(new DataColumn("PartyIvaNo", typeof(string)));
            dt.Columns.Add(new DataColumn("ApprovedDescription", typeof(string)));
            dt.Columns.Add(new DataColumn("BrokerSeqNo", typeof(string))); 
            return dt;

        }
        /// <summary>
        ///議價回報(U04)(DT_U04) 欄位設定
        /// </summary>
        public DataTable DT_U04_New_InterDealer()
        {
            // The two-sided layout of DT_U06_New_InterDealer, with BuyCenterSeqNo and
            // SellCenterSeqNo after TradeType and Status as the last column.
            dt.Columns.Add(new DataColumn("TradeType", typeof(string)));//交易類別
            dt.Columns.Add(new DataColumn("BuyCenterSeqNo", typeof(string)));
            dt.Columns.Add(new DataColumn("SellCenterSeqNo", typeof(string)));
            dt.Columns.Add(new DataColumn("StockNo", typeof(string)));
            dt.Columns.Add(new DataColumn("BuyPrice", typeof(string)));
            dt.Columns.Add(new DataColumn("BuyQuantity", typeof(string)));
            dt.Columns.Add(new DataColumn("BuyPartyBrokerID", typeof(string)));
            dt.Columns.Add(new DataColumn("BuyPartyIvaNo", typeof(string)));
            dt.Columns.Add(new DataColumn("BuyBrokerSeqNo", typeof(string)));
            dt.Columns.Add(new DataColumn("SellPrice", typeof(string))); 
            dt.Columns.Add(new DataColumn("SellQuantity", typeof(string)));
            dt.Columns.Add(new DataColumn("SellPartyBrokerID", typeof(string)));
            dt.Columns.Add(new DataColumn("SellPartyIvaNo", typeof(string)));
            dt.Columns.Add(new DataColumn("SellBrokerSeqNo", typeof(string)));
            dt.Columns.Add(new DataColumn("Status", typeof(string)));
            return dt;
        }
        /// <summary>
        ///議價回報(U04)(DT_U04) 欄位設定
        /// </summary>
        public DataTable DT_U04_New()
        {
            // The one-sided fields of DT_U06_New, with CenterSeqNo added after TradeType and
            // Status appended at the end.
            dt.Columns.Add(new DataColumn("TradeType", typeof(string)));//交易類別
            dt.Columns.Add(new DataColumn("CenterSeqNo", typeof(string)));
            dt.Columns.Add(new DataColumn("StockNo", typeof(string)));           
            dt.Columns.Add(new DataColumn("BuySell", typeof(string)));            
            dt.Columns.Add(new DataColumn("Price", typeof(string))); 
            dt.Columns.Add(new DataColumn("Quantity", typeof(string))); 
            dt.Columns.Add(new DataColumn("PartyBrokerID", typeof(string)));
            dt.Columns.Add(new DataColumn("PartyIvaNo", typeof(string)));
            dt.Columns.Add(new DataColumn("ApprovedDescription", typeof(string)));
            dt.Columns.Add(new DataColumn("BrokerSeqNo", typeof(string)));
            dt.Columns.Add(new DataColumn("Status", typeof(string)));                 
            return dt;
        }
        /// <summary>
        ///議價回報(U06)(DT_U06) 欄位設定
        /// </summary>
        public DataTable DT_U06()
        {

            // Puts Quantity before Price and has an InterDealer text column but no TradeType or
            // ApprovedDescription. Column order differs from DT_U06_New, so positional copying
            // between the two would move values into the wrong fields.
            dt.Columns.Add(new DataColumn("StockNo", typeof(string)));
            dt.Columns.Add(new DataColumn("Quantity", typeof(string)));
            dt.Columns.Add(new DataColumn("Price", typeof(string))); 
            dt.Columns.Add(new DataColumn("BuySell", typeof(string))); 
            dt.Columns.Add(new DataColumn("PartyBrokerID", typeof(string)));            
            dt.Columns.Add(new DataColumn("PartyIvaNo", typeof(string)));
            dt.Columns.Add(new DataColumn("BrokerSeqNo", typeof(string)));
            dt.Columns.Add(new DataColumn("InterDealer", typeof(string))); 
            return dt;

        }
        /// <summary>
        ///議價回報(U04)(DT_U04) 欄位設定
        /// </summary>
        public DataTable DT_U04()
        {
            // The DT_U06 columns with CenterSeqNo first and Status last, and the same
            // Quantity-before-Price order.
            dt.Columns.Add(new DataColumn("CenterSeqNo", typeof(string)));
            dt.Columns.Add(new DataColumn("StockNo", typeof(string)));
            dt.Columns.Add(new DataColumn("Quantity", typeof(string)));
            dt.Columns.Add(new DataColumn("Price", typeof(string)));
            dt.Columns.Add(new DataColumn("BuySell", typeof(string))); 
            dt.Columns.Add(new DataColumn("PartyBrokerID", typeof(string)));
            dt.Columns.Add(new DataColumn("PartyIvaNo", typeof(string))); 
            dt.Columns.Add(new DataColumn("BrokerSeqNo", typeof(string)));
            dt.Columns.Add(new DataColumn("InterDealer", typeof(string))); 
            dt.Columns.Add(new DataColumn("Status", typeof(string))); 
            
            return dt;
        }
        /// <summary>
        ///報價回報(U02)(DT_U04) 欄位設定
        /// </summary>
        public DataTable DT_U02()
        {

            // Puts BrokerSeqNo and CenterSeqNo first, then StockNo, BuySell, Price, Quantity and
            // Status. Price comes before Quantity here, unlike DT_U04 and DT_U06.
            dt.Columns.Add(new DataColumn("BrokerSeqNo", typeof(string)));
            dt.Columns.Add(new DataColumn("CenterSeqNo", typeof(string)));
            dt.Columns.Add(new DataColumn("StockNo", typeof(string)));
            dt.Columns.Add(new DataColumn("BuySell", typeof(string)));
            dt.Columns.Add(new DataColumn("Price", typeof(string))); 
            dt.Columns.Add(new DataColumn("Quantity", typeof(string)));
            dt.Columns.Add(new DataColumn("Status", typeof(string)));
            return dt;
        }

        /// <summary>
        ///報價回報(U02)(DT_U04) 欄位設定
        /// </summary>
        public DataTable DT_U02_2()
        {

            // Keeps only StockNo, BuySell, Price and Quantity, in the same relative order as
            // DT_U02, so these four can be copied from a DT_U02 row by name.
            dt.Columns.Add(new DataColumn("StockNo", typeof(string)));
            dt.Columns.Add(new DataColumn("BuySell", typeof(string)));
            dt.Columns.Add(new DataColumn("Price", typeof(string))); 
            dt.Columns.Add(new DataColumn("Quantity", typeof(string)));

            return dt;
        }

        /// <summary>
        /// 交易類別檔(交易日別)資料
        /// </summary>
        public DataTable DTTradeDeclareDataType()
        {

            // Unlike the other methods, this one also fills rows. The table is a fixed code list
            // in which Name holds the code and Value the display text. A second call on the same
            // instance throws at this Add, before any duplicate rows are created.
            dt.Columns.Add(new DataColumn("Name", typeof(string)));
            dt.Columns.Add(new DataColumn("Value", typeof(string)));
                      

            // Each row is created with NewRow, filled, and then added. NewRow alone does not put
            // the row into dt.Rows. Rows keep insertion order, so a bound list shows the texts
            // numbered 1 to 5 and then Z.
            DataRow row = dt.NewRow();
            // The code and the number at the start of the text differ. This first row stores code
            // "6" with text starting "1", so a consumer reading Name gets "6" when the first entry
            // is chosen.
            row["Name"] = "6";
            row["Value"] = "1 中介交易";
            dt.Rows.Add(row);

            DataRow row1 = dt.NewRow();
            // Code "2" is paired with text starting "2". The later rows pair codes "7", "8" and
            // "9" with texts starting "3", "4" and "5".
            row1["Name"] = "2";
            row1["Value"] = "2 開放式基金非中介交易";
            dt.Rows.Add(row1);

            DataRow row2 = dt.NewRow();
            row2["Name"] = "7";
            row2["Value"] = "3 證券經紀商錯帳";
            dt.Rows.Add(row2);

            DataRow row3 = dt.NewRow();
            row3["Name"] = "8";
            row3["Value"] = "4 與其他推薦證券商系統外議價";
            dt.Rows.Add(row3);

            DataRow row4 = dt.NewRow();
            row4["Name"] = "9";
            row4["Value"] = "5 與即將加入推薦自營商系統外議價";
            dt.Rows.Add(row4);

            DataRow row5 = dt.NewRow();
            // Code "Z" is the last row. Its code and the start of its text are the same letter.
            row5["Name"] = "Z";
            row5["Value"] = "Z 其他經本中心核准事由";
            dt.Rows.Add(row5);

            return dt;

        }

        /// <summary>
        /// 欄位警示定義
        /// </summary>
        public DataTable DTAlert()
        {

            // showTime is an int and SellAler a bool, with no DefaultValue. New rows hold DBNull
            // in both, so casting either before it is assigned throws.
            dt.Columns.Add(new DataColumn("seq", typeof(string)));
            dt.Columns.Add(new DataColumn("stockID", typeof(string)));
            dt.Columns.Add(new DataColumn("cont", typeof(string)));
            dt.Columns.Add(new DataColumn("showTime", typeof(int)));
            dt.Columns.Add(new DataColumn("BuyVolumn", typeof(string)));
            dt.Columns.Add(new DataColumn("SellVolumn", typeof(string)));
            dt.Columns.Add(new DataColumn("SellAler", typeof(bool)));
            return dt;
        }



        /// <summary>
        /// Builds a four-column table in which type is a bool and image is a string. Here the image
        /// is named by text instead of being stored as an Image object, unlike State in
        /// DTTradeDeclare.
        /// </summary>
        public DataTable Error_Msg()
        {

            dt.Columns.Add(new DataColumn("Form_ID", typeof(string)));
            dt.Columns.Add(new DataColumn("msg", typeof(string)));
            dt.Columns.Add(new DataColumn("type", typeof(bool)));
            dt.Columns.Add(new DataColumn("image", typeof(string)));

            return dt;
        }

        /// <summary>
        /// Builds a two-column table that pairs a form identifier with a bool answer. YES_NO has no
        /// default, so it is DBNull until set.
        /// </summary>
        public DataTable form_yes_no()
        {

            dt.Columns.Add(new DataColumn("Form_ID", typeof(string)));
            dt.Columns.Add(new DataColumn("YES_NO", typeof(bool)));
            

            return dt;
        }

        /// <summary>
        /// Builds a single-column table of form names with no uniqueness constraint, so the same
        /// name can appear more than once.
        /// </summary>
        public DataTable SaveForm()
        {

            dt.Columns.Add(new DataColumn("FormName", typeof(string)));            
            return dt;
        }

        #region 資料表定義 集保用
        /// <summary>
        ///內插值成交明細檔(DTEMdes010) 欄位設定
        /// </summary>
        public DataTable DTEMdes010()
        {

            // Twenty-two string columns, including cnt, qty, sumfilQ, sumfilD and sumcnt. Totals
            // must be parsed before any arithmetic.
            dt.Columns.Add(new DataColumn("weekdate", typeof(string)));
            dt.Columns.Add(new DataColumn("code", typeof(string)));
            dt.Columns.Add(new DataColumn("cbroker", typeof(string)));
            dt.Columns.Add(new DataColumn("hb", typeof(string)));
            dt.Columns.Add(new DataColumn("ls", typeof(string)));
            dt.Columns.Add(new DataColumn("tavg", typeof(string)));
            dt.Columns.Add(new DataColumn("lavg", typeof(string)));
            dt.Columns.Add(new DataColumn("chgRanD", typeof(string)));
            dt.Columns.Add(new DataColumn("chgRanP", typeof(string)));
            dt.Columns.Add(new DataColumn("thd", typeof(string)));
            dt.Columns.Add(new DataColumn("tld", typeof(string)));
            dt.Columns.Add(new DataColumn("tfd", typeof(string)));
            dt.Columns.Add(new DataColumn("filQ", typeof(string)));
            dt.Columns.Add(new DataColumn("filD", typeof(string)));
            dt.Columns.Add(new DataColumn("cnt", typeof(string)));
            dt.Columns.Add(new DataColumn("qty", typeof(string)));
            dt.Columns.Add(new DataColumn("date", typeof(string)));
            dt.Columns.Add(new DataColumn("delivery", typeof(string)));
            dt.Columns.Add(new DataColumn("makedate", typeof(string)));
            dt.Columns.Add(new DataColumn("sumfilQ", typeof(string)));
            dt.Columns.Add(new DataColumn("sumfilD", typeof(string)));
            dt.Columns.Add(new DataColumn("sumcnt", typeof(string)));

            return dt;
        }

        /// <summary>
        /// 借券價量資訊檔(DTEMdes020) 欄位設定
        /// </summary>
        public DataTable DTEMdes020()
        {

            // Five string columns that share weekdate, code and cbroker with DTEMdes010, so rows
            // of the two tables can be matched on those names.
            dt.Columns.Add(new DataColumn("weekdate", typeof(string)));
            dt.Columns.Add(new DataColumn("code", typeof(string)));
            dt.Columns.Add(new DataColumn("cbroker", typeof(string)));
            dt.Columns.Add(new DataColumn("explanation", typeof(string)));
            dt.Columns.Add(new DataColumn("qty", typeof(string)));


            return dt;

        }
        /// <summary>
        /// 集保明細檔(DTEMdcs002) 欄位設定
        /// </summary>
        public DataTable DTEMdcs002()
        {

            // Twelve columns with the same names and order as DTEMdcs202, so rows from one table
            // fit the other by position as well as by name.
            dt.Columns.Add(new DataColumn("weekdate", typeof(string)));
            dt.Columns.Add(new DataColumn("brokerCode", typeof(string)));
            dt.Columns.Add(new DataColumn("cbroker", typeof(string)));
            dt.Columns.Add(new DataColumn("code", typeof(string)));
            dt.Columns.Add(new DataColumn("cname", typeof(string)));
            dt.Columns.Add(new DataColumn("type", typeof(string)));
            dt.Columns.Add(new DataColumn("qtyD", typeof(string)));
            dt.Columns.Add(new DataColumn("filQ", typeof(string)));
            dt.Columns.Add(new DataColumn("filD", typeof(string)));
            dt.Columns.Add(new DataColumn("makedate", typeof(string)));
            dt.Columns.Add(new DataColumn("sumfilQ", typeof(string)));
            dt.Columns.Add(new DataColumn("sumfilD", typeof(string)));

            return dt;
        }

        /// <summary>
        /// 集保成交價量明細檔(EMdes210) 欄位設定
        /// </summary>
        public DataTable EMdes210()
        {

            // Same columns and order as EMdes410. Compared with DTEMdes010, cname takes cbroker's
            // place and qty, date and delivery are absent, so ordinals from filQ onward differ
            // between the two.
            dt.Columns.Add(new DataColumn("weekdate", typeof(string)));
            dt.Columns.Add(new DataColumn("code", typeof(string)));
            dt.Columns.Add(new DataColumn("cname", typeof(string)));
            dt.Columns.Add(new DataColumn("hb", typeof(string)));
            dt.Columns.Add(new DataColumn("ls", typeof(string)));
            dt.Columns.Add(new DataColumn("tavg", typeof(string)));
            dt.Columns.Add(new DataColumn("lavg", typeof(string)));
            dt.Columns.Add(new DataColumn("chgRanD", typeof(string)));
            dt.Columns.Add(new DataColumn("chgRanP", typeof(string)));
            dt.Columns.Add(new DataColumn("thd", typeof(string)));
            dt.Columns.Add(new DataColumn("tld", typeof(string)));
            dt.Columns.Add(new DataColumn("tfd", typeof(string)));
            dt.Columns.Add(new DataColumn("filQ", typeof(string)));
            dt.Columns.Add(new DataColumn("filD", typeof(string)));
            dt.Columns.Add(new DataColumn("cnt", typeof(string)));
            dt.Columns.Add(new DataColumn("makedate", typeof(string)));
            dt.Columns.Add(new DataColumn("sumfilQ", typeof(string)));
            dt.Columns.Add(new DataColumn("sumfilD", typeof(string)));
            dt.Columns.Add(new DataColumn("sumcnt", typeof(string)));
            return dt;
        }

        /// <summary>
        /// 發行公司集保庫存餘額檔(DTEMdcs202) 欄位設定
        /// </summary>
        public DataTable DTEMdcs202()
        {

            // Identical to DTEMdcs002. A change to one layout needs the same change here if the
            // two are meant to stay interchangeable.
            dt.Columns.Add(new DataColumn("weekdate", typeof(string)));
            dt.Columns.Add(new DataColumn("brokerCode", typeof(string)));
            dt.Columns.Add(new DataColumn("cbroker", typeof(string)));
            dt.Columns.Add(new DataColumn("code", typeof(string)));
            dt.Columns.Add(new DataColumn("cname", typeof(string)));
            dt.Columns.Add(new DataColumn("type", typeof(string)));
            dt.Columns.Add(new DataColumn("qtyD", typeof(string)));
            dt.Columns.Add(new DataColumn("filQ", typeof(string)));
            dt.Columns.Add(new DataColumn("filD", typeof(string)));
            dt.Columns.Add(new DataColumn("makedate", typeof(string)));
            dt.Columns.Add(new DataColumn("sumfilQ", typeof(string)));
            dt.Columns.Add(new DataColumn("sumfilD", typeof(string)));

            return dt;
        }
        /// <summary>
        /// 集保成交價量明細檔(EMdes410) 欄位設定
        /// </summary>
        public DataTable EMdes410()
        {
            // Identical to EMdes210, with sumcnt as the last ordinal.
            dt.Columns.Add(new DataColumn("weekdate", typeof(string)));
            dt.Columns.Add(new DataColumn("code", typeof(string)));
            dt.Columns.Add(new DataColumn("cname", typeof(string)));
            dt.Columns.Add(new DataColumn("hb", typeof(string)));
            dt.Columns.Add(new DataColumn("ls", typeof(string)));
            dt.Columns.Add(new DataColumn("tavg", typeof(string)));
            dt.Columns.Add(new DataColumn("lavg", typeof(string)));
            dt.Columns.Add(new DataColumn("chgRanD", typeof(string)));
            dt.Columns.Add(new DataColumn("chgRanP", typeof(string)));
            dt.Columns.Add(new DataColumn("thd", typeof(string)));
            dt.Columns.Add(new DataColumn("tld", typeof(string)));
            dt.Columns.Add(new DataColumn("tfd", typeof(string)));
            dt.Columns.Add(new DataColumn("filQ", typeof(string)));
            dt.Columns.Add(new DataColumn("filD", typeof(string)));
            dt.Columns.Add(new DataColumn("cnt", typeof(string)));
            dt.Columns.Add(new DataColumn("makedate", typeof(string)));
            dt.Columns.Add(new DataColumn("sumfilQ", typeof(string)));
            dt.Columns.Add(new DataColumn("sumfilD", typeof(string)));
            dt.Columns.Add(new DataColumn("sumcnt", typeof(string)));
            return dt;

        }
        #endregion



        /// <summary>
        /// FixConfig.xml 股票檔(FileConfig) 欄位設定
        /// </summary>
        public DataTable FileConfig()
        {
            // Seven string columns, Port included, so Port must be parsed before any numeric use.
            dt.Columns.Add(new DataColumn("IP", typeof(string)));
            dt.Columns.Add(new DataColumn("Port", typeof(string)));
            dt.Columns.Add(new DataColumn("ID", typeof(string)));
            dt.Columns.Add(new DataColumn("TargetID", typeof(string)));
            dt.Columns.Add(new DataColumn("Version", typeof(string)));
            dt.Columns.Add(new DataColumn("FixSID", typeof(string)));
            dt.Columns.Add(new DataColumn("FixTID", typeof(string)));
            return dt;
        }

        /// <summary>
        /// 建立議價查詢使用的DataTable欄位
        /// </summary>
        public DataTable DT_SendQuotationTemp()
        {
            // Two string columns with no key, so the same TicketNumber may appear on several rows,
            // and a lookup by it can return more than one row.
            dt.Columns.Add(new DataColumn("BuySell", typeof(string)));
            dt.Columns.Add(new DataColumn("TicketNumber", typeof(string)));
            return dt;
        }

        /// <summary>
        /// Returns a new Dictionary on every call that maps status codes to image file names. Keys
        /// are strings, so "1" finds nothing while "01" returns market_mis.png. Indexing with an
        /// unknown code throws KeyNotFoundException, whereas TryGetValue returns false.
        /// </summary>
        public static Dictionary<string, string> EE_StateDictionary()
        {
            //（狀態資訊圖）
            Dictionary<string, string> dicImgUrl = new Dictionary<string, string>();
            // Add throws ArgumentException on a repeated key, so any new status needs a code not
            // already listed. As an example, a status of "-5" maps to market_del.png.
            dicImgUrl.Add("01", "market_mis.png");//04起始狀態，自營商批次送入系統時
            dicImgUrl.Add("00", "market_fin.png");//交15成功(A0)
            dicImgUrl.Add("-1", "market_finedit.png");//多重送
            dicImgUrl.Add("-2", "market_edit.png");
            dicImgUrl.Add("-3", "market_unknow.png");
            dicImgUrl.Add("-4", "market_inerror.png");
            dicImgUrl.Add("-5", "market_del.png");//刪除
            dicImgUrl.Add("-6", "market_erroredit.png");
            return dicImgUrl;
        }

        /// <summary>
        /// 功能代碼與程式代碼對應表
        /// </summary>
        /// <returns></returns>
        public static ConcurrentDictionary<string, string> EE_ProgramName()
        {
            // Uses TryAdd, which returns false and keeps the existing value when a key repeats, so
            // a duplicated code would silently keep its earlier form name instead of throwing as
            // Dictionary.Add does. A fresh map is built on every call. Keys are eight-character
            // function codes and values are form names, so finding a code from a form name means
            // scanning the values.
            ConcurrentDictionary<string, string> dicFormName = new ConcurrentDictionary<string, string>();
            dicFormName.TryAdd("00000000", "EE_Main");//程式主畫面
            dicFormName.TryAdd("OTC01001", "EE_Login");//登入            
            dicFormName.TryAdd("00002001", "EE_FixSetup");//FIX連線設定
            dicFormName.TryAdd("00003001", "EE_Exit");//離開
            dicFormName.TryAdd("00004001", "EE_Quotation");//報價資訊揭示
            dicFormName.TryAdd("00004002", "EE_Quotation_2");//報價檢查
            dicFormName.TryAdd("00005001", "EE_ClickDeal");//點選成交
            // Entries are added out of numeric order, with 00034001 placed between 00005001 and
            // 00006001. Insertion order has no effect on lookups, which match the whole key
            // exactly.
            dicFormName.TryAdd("00034001", "EE_ClickDeal_2");//點選成交檢查中
            dicFormName.TryAdd("00006001", "EE_TradeDeclare");//委託回報
            dicFormName.TryAdd("00007001", "EE_NetStatus");//系統狀態
            dicFormName.TryAdd("00008001", "EE_TransactionResult");//成交回報
            dicFormName.TryAdd("00009001", "EE_Order");//下單
            dicFormName.TryAdd("00010001", "EE_OrderB");//議價多檔
            dicFormName.TryAdd("00011001", "EE_OrderH");//歷史交易
            dicFormName.TryAdd("00012001", "EE_Market");//市場交易概況
            // 00012004 shares its first five digits with EE_Market's 00012001. Codes are matched
            // as whole strings, never by prefix.
            dicFormName.TryAdd("00012004", "EE_Market_4");//市場交易概況多檔
            dicFormName.TryAdd("00013001", "EE_Reports");//營業日備查報告書
            dicFormName.TryAdd("00014001", "EE_DailyTrades");//當日成交均價與未沖銷部位
            dicFormName.TryAdd("00015001", "EE_DailyOrders");//當日委託成交一覽表
            dicFormName.TryAdd("00016001", "EE_DailyQuotation");//當日報價一覽表
            dicFormName.TryAdd("00017001", "EE_DailyMarketOrders"); //當日市場交易一覽表
            dicFormName.TryAdd("00018001", "EE_UserMaintain");//使用者維護
            dicFormName.TryAdd("00019001", "EE_BrokerContact");//自營商聯絡人
            dicFormName.TryAdd("00020001", "EE_StockContact");//證券商聯絡人
            dicFormName.TryAdd("00021001", "EE_TradePriceMaintain");//議價限制檔
            dicFormName.TryAdd("00022001", "EE_QuoteAlarmSetup");//訊息設定檔
            dicFormName.TryAdd("00023001", "EE_QuoteSetting");//訊息設定
            dicFormName.TryAdd("00024001", "EE_bulletin");//最新消息
            dicFormName.TryAdd("00025001", "EE_WDCascade");//重疊排列
            dicFormName.TryAdd("00026001", "EE_WDTile");//並排排列
            dicFormName.TryAdd("00027001", "EE_WDMinimize");//最小化所有視窗
            dicFormName.TryAdd("00028001", "EE_GetWDGroup");//讀取視窗範本
            dicFormName.TryAdd("00029001", "EE_SaveWDGroup");//儲存視窗範本
            dicFormName.TryAdd("00030001", "EE_DelWDGroup");//刪除視窗範本        
            dicFormName.TryAdd("00031001", "EE_QuoteAlarm");//訊息警示區
            dicFormName.TryAdd("00032001", "EE_IniSetting");//讀取設定檔
            dicFormName.TryAdd("00033001", "EE_ReleasePermit");//放行許可檔
            return dicFormName;
        }

        
    }
}
