/*
 * Decodes rows of several exchange tables from a MicexPtrReader into table objects such as Trades,
 * Users or AccountBalance. Each table has a pair of static methods: ReadRow sets one field chosen
 * by its zero-based index, and ReadSingleRow sets every field by calling the reader in that same
 * index order. The only state involved is the reader passed in, so its successive Get calls must
 * line up with the field sequence. The case numbers of each ReadRow and the statement order of its
 * ReadSingleRow describe one layout and must change together. Every ReadRow throws
 * ArgumentOutOfRangeException for an index it has no case for.
 */
using System;

namespace StockSharp.Micex.Native;

using Ecng.Common;

using StockSharp.Localization;
using StockSharp.Micex.Native.Tables;

partial class MicexClient
{
    /// <summary>
    /// Sets the one Trades field at position fieldIndex, using the same getter and width that
    /// ReadSingleRow uses at that position. For example, index 11 reads a 9-wide decimal into
    /// Price, which is also the twelfth call in ReadSingleRow. Valid indexes are 0 to 39, and any
    /// other value, negative ones included, reaches the default branch.
    /// </summary>
    private static void ReadRow(Trades item, int fieldIndex, MicexPtrReader reader)
    {
        switch (fieldIndex)
        {
            // Trade and order numbers are read as longs of width 12. Trade numbers in Ustrades and
            // AllTrades use the same width.
            case 0:
                item.Tradeno = reader.GetLong(12);
                break;
            case 1:
                item.Orderno = reader.GetLong(12);
                break;
            case 2:
                item.Tradetime = reader.GetDateTime(6);
                break;
            case 3:
                // Buysell uses the non-nullable BuySells type. Period at index 17 is read as
                // Periods?, whose result type admits null.
                item.Buysell = reader.Get<BuySells>(1);
                break;
            case 4:
                item.Brokerref = reader.GetString(20);
                break;
            case 5:
                item.Userid = reader.GetString(12);
                break;
            case 6:
                item.Firmid = reader.GetString(12);
                break;
            case 7:
                item.Cpfirmid = reader.GetString(12);
                break;
            case 8:
                item.Account = reader.GetString(12);
                break;
            case 9:
                item.Secboard = reader.GetString(4);
                break;
            case 10:
                item.Seccode = reader.GetString(12);
                break;
            case 11:
                item.Price = reader.GetDecimal(9);
                break;
            case 12:
                item.Quantity = reader.GetLong(10);
                break;
            case 13:
                // Value, Commission and the repo and commission amounts are 16-wide decimals,
                // which is wider than the 9-wide Price, Yield and rate fields.
                item.Value = reader.GetDecimal(16);
                break;
            case 14:
                item.Settledate = reader.GetDateTime(8);
                break;
            case 15:
                item.Accruedint = reader.GetDecimal(16);
                break;
            case 16:
                item.Yield = reader.GetDecimal(9);
                break;
            case 17:
                // This is one of only two nullable enum reads in the file's Trades and AllTrades
                // layouts. Ustrades uses ClearingTypes? for the same purpose.
                item.Period = reader.Get<Periods?>(1);
                break;
            case 18:
                item.Price2 = reader.GetDecimal(9);
                break;
            case 19:
                item.Settlecode = reader.GetString(12);
                break;
            case 20:
                item.Tradetype = reader.Get<TradeTypes>(1);
                break;
            case 21:
                item.Extref = reader.GetString(12);
                break;
            case 22:
                item.Commission = reader.GetDecimal(16);
                break;
            case 23:
                item.Reporate = reader.GetDecimal(9);
                break;
            case 24:
                item.Accrued2 = reader.GetDecimal(16);
                break;
            case 25:
                item.Repovalue = reader.GetDecimal(16);
                break;
            case 26:
                item.Repo2value = reader.GetDecimal(16);
                break;
            case 27:
                item.Repoterm = reader.GetInt(4);
                break;
            case 28:
                item.Startdiscount = reader.GetDecimal(9);
                break;
            case 29:
                item.Lowerdiscount = reader.GetDecimal(9);
                break;
            case 30:
                item.Upperdiscount = reader.GetDecimal(9);
                break;
            case 31:
                item.Blocksecurities = reader.Get<YesNos>(1);
                break;
            case 32:
                item.Clearingcentercomm = reader.GetDecimal(16);
                break;
            case 33:
                item.Exchangecomm = reader.GetDecimal(16);
                break;
            case 34:
                item.Tradingsystemcomm = reader.GetDecimal(16);
                break;
            case 35:
                item.Clientcode = reader.GetString(12);
                break;
            case 36:
                // Microseconds is kept as its own 6-wide int at index 36, apart from the 6-wide
                // Tradetime at index 2.
                item.Microseconds = reader.GetInt(6);
                break;
            case 37:
                item.Bankaccid = reader.GetString(12);
                break;
            case 38:
                item.Parenttradeno = reader.GetLong(12);
                break;
            case 39:
                item.Hiddenqtyorder = reader.Get<YesNos>(1);
                break;
            default:
                // An index outside 0 to 39 lands here. The message is the localized UnknownField
                // text with the index put into it, and the item keeps whatever fields were set
                // before this call.
                throw new ArgumentOutOfRangeException(nameof(fieldIndex), LocalizedStrings.UnknownField.Put(fieldIndex));
        }
    }
    
    /// <summary>
    /// Fills all 40 Trades fields with one reader call each, in index order 0 to 39, so each
    /// statement's position equals its ReadRow case number. Moving, dropping or inserting a line
    /// would shift every later read onto the wrong column. Any layout change must therefore be made
    /// here and in the switch above together.
    /// </summary>
    private static void ReadSingleRow(Trades item, MicexPtrReader reader)
    {
        item.Tradeno = reader.GetLong(12);
        item.Orderno = reader.GetLong(12);
        item.Tradetime = reader.GetDateTime(6);
        item.Buysell = reader.Get<BuySells>(1);
        item.Brokerref = reader.GetString(20);
        item.Userid = reader.GetString(12);
        item.Firmid = reader.GetString(12);
        item.Cpfirmid = reader.GetString(12);
        item.Account = reader.GetString(12);
        item.Secboard = reader.GetString(4);
        item.Seccode = reader.GetString(12);
        // Price is the twelfth read, matching case 11 in ReadRow.
        item.Price = reader.GetDecimal(9);
        item.Quantity = reader.GetLong(10);
        item.Value = reader.GetDecimal(16);
        item.Settledate = reader.GetDateTime(8);
        item.Accruedint = reader.GetDecimal(16);
        item.Yield = reader.GetDecimal(9);
        // Period is read as Periods? here, as it is in ReadRow, so both paths give the field the
        // same type.
        item.Period = reader.Get<Periods?>(1);
        item.Price2 = reader.GetDecimal(9);
        item.Settlecode = reader.GetString(12);
        item.Tradetype = reader.Get<TradeTypes>(1);
        item.Extref = reader.GetString(12);
        item.Commission = reader.GetDecimal(16);
        item.Reporate = reader.GetDecimal(9);
        item.Accrued2 = reader.GetDecimal(16);
        item.Repovalue = reader.GetDecimal(16);
        item.Repo2value = reader.GetDecimal(16);
        item.Repoterm = reader.GetInt(4);
        item.Startdiscount = reader.GetDecimal(9);
        item.Lowerdiscount = reader.GetDecimal(9);
        item.Upperdiscount = reader.GetDecimal(9);
        item.Blocksecurities = reader.Get<YesNos>(1);
        item.Clearingcentercomm = reader.GetDecimal(16);
        item.Exchangecomm = reader.GetDecimal(16);
        item.Tradingsystemcomm = reader.GetDecimal(16);
        item.Clientcode = reader.GetString(12);
        item.Microseconds = reader.GetInt(6);
        item.Bankaccid = reader.GetString(12);
        item.Parenttradeno = reader.GetLong(12);
        // The call sequence ends with this 1-wide YesNos read, matching case 39.
        item.Hiddenqtyorder = reader.Get<YesNos>(1);
    }
    
    /// <summary>
    /// Sets one of the seven Tradetime fields, at indexes 0 to 6. Type at index 3 is kept as a
    /// 1-wide string, while Status at index 4, also 1 wide, is converted through
    /// Get&lt;TimeStatuses&gt;.
    /// </summary>
    private static void ReadRow(Tradetime item, int fieldIndex, MicexPtrReader reader)
    {
        switch (fieldIndex)
        {
            case 0:
                // Time is read with width 6, the same width used for Tradetime in Trades and
                // AllTrades.
                item.Time = reader.GetDateTime(6);
                break;
            case 1:
                item.Instrid = reader.GetString(4);
                break;
            case 2:
                item.Boardid = reader.GetString(4);
                break;
            case 3:
                item.Type = reader.GetString(1);
                break;
            case 4:
                item.Status = reader.Get<TimeStatuses>(1);
                break;
            case 5:
                item.Seccode = reader.GetString(12);
                break;
            case 6:
                item.Marketid = reader.GetString(4);
                break;
            default:
                // Any index other than 0 to 6 fails here with the index placed in the localized
                // message.
                throw new ArgumentOutOfRangeException(nameof(fieldIndex), LocalizedStrings.UnknownField.Put(fieldIndex));
        }
    }
    
    
    /// <summary>
    /// Reads the seven Tradetime fields in the index order of the switch above. Time must come
    /// first and Marketid last for the calls to match the columns.
    /// </summary>
    private static void ReadSingleRow(Tradetime item, MicexPtrReader reader)
    {
        item.Time = reader.GetDateTime(6);
        item.Instrid = reader.GetString(4);
        item.Boardid = reader.GetString(4);
        item.Type = reader.GetString(1);
        item.Status = reader.Get<TimeStatuses>(1);
        item.Seccode = reader.GetString(12);
        item.Marketid = reader.GetString(4);
    }
    
    /// <summary>
    /// Sets one of eight Trdacc fields, at indexes 0 to 7. Three 1-wide columns go through
    /// different enums: DepAccTypes at 1, Statuses at 4 and TrdAccTypes at 6. Swapping two of these
    /// cases would convert a value with the wrong enum type.
    /// </summary>
    private static void ReadRow(Trdacc item, int fieldIndex, MicexPtrReader reader)
    {
        switch (fieldIndex)
        {
            case 0:
                item.Trdaccid = reader.GetString(12);
                break;
            case 1:
                item.Type = reader.Get<DepAccTypes>(1);
                break;
            case 2:
                // Description is the widest field in this table, at 30.
                item.Description = reader.GetString(30);
                break;
            case 3:
                item.Bankaccid = reader.GetString(12);
                break;
            case 4:
                item.Status = reader.Get<Statuses>(1);
                break;
            case 5:
                item.Depaccid = reader.GetString(12);
                break;
            case 6:
                item.Trdacctype = reader.Get<TrdAccTypes>(1);
                break;
            case 7:
                item.Maintrdaccid = reader.GetString(12);
                break;
            default:
                // Any index above 7, or a negative one, ends here.
                throw new ArgumentOutOfRangeException(nameof(fieldIndex), LocalizedStrings.UnknownField.Put(fieldIndex));
        }
    }
    
    /// <summary>
    /// Performs the same eight reads as ReadRow, in its index order. Trdaccid and Maintrdaccid are
    /// both 12-wide strings and sit at opposite ends of the sequence.
    /// </summary>
    private static void ReadSingleRow(Trdacc item, MicexPtrReader reader)
    {
        item.Trdaccid = reader.GetString(12);
        item.Type = reader.Get<DepAccTypes>(1);
        item.Description = reader.GetString(30);
        item.Bankaccid = reader.GetString(12);
        item.Status = reader.Get<Statuses>(1);
        item.Depaccid = reader.GetString(12);
        item.Trdacctype = reader.Get<TrdAccTypes>(1);
        item.Maintrdaccid = reader.GetString(12);
    }
    
    /// <summary>
    /// This table has only two fields: index 0 is a 1-wide Type string and index 1 is a 50-wide
    /// Description. Every other index throws.
    /// </summary>
    private static void ReadRow(Trdtimetypes item, int fieldIndex, MicexPtrReader reader)
    {
        switch (fieldIndex)
        {
            case 0:
                item.Type = reader.GetString(1);
                break;
            case 1:
                item.Description = reader.GetString(50);
                break;
            default:
                throw new ArgumentOutOfRangeException(nameof(fieldIndex), LocalizedStrings.UnknownField.Put(fieldIndex));
        }
    }

    /// <summary>
    /// Reads Type and then Description. Reversing the two would pair the widths 1 and 50 with the
    /// wrong fields.
    /// </summary>
    private static void ReadSingleRow(Trdtimetypes item, MicexPtrReader reader)
    {
        item.Type = reader.GetString(1);
        item.Description = reader.GetString(50);
    }

    /// <summary>
    /// Sets one of nine Users fields, at indexes 0 to 8. Status and Trading are both read as
    /// Statuses with width 1, so only their indexes, 3 and 4, tell them apart.
    /// </summary>
    private static void ReadRow(Users item, int fieldIndex, MicexPtrReader reader)
    {
        switch (fieldIndex)
        {
            case 0:
                item.Userid = reader.GetString(12);
                break;
            case 1:
                item.Username = reader.GetString(30);
                break;
            case 2:
                item.Firmid = reader.GetString(12);
                break;
            case 3:
                item.Status = reader.Get<Statuses>(1);
                break;
            case 4:
                item.Trading = reader.Get<Statuses>(1);
                break;
            case 5:
                item.Usergroup = reader.GetString(12);
                break;
            case 6:
                // Ipgateway and Ipclient are both 20-wide strings, at indexes 6 and 7.
                item.Ipgateway = reader.GetString(20);
                break;
            case 7:
                item.Ipclient = reader.GetString(20);
                break;
            case 8:
                // Loggedon is kept as a 1-wide string rather than converted through YesNos.
                item.Loggedon = reader.GetString(1);
                break;
            default:
                throw new ArgumentOutOfRangeException(nameof(fieldIndex), LocalizedStrings.UnknownField.Put(fieldIndex));
        }
    }
    
    /// <summary>
    /// Reads all nine Users fields in index order. Status must stay before Trading because the two
    /// share a getter and width and would silently trade values if their order changed.
    /// </summary>
    private static void ReadSingleRow(Users item, MicexPtrReader reader)
    {
        item.Userid = reader.GetString(12);
        item.Username = reader.GetString(30);
        item.Firmid = reader.GetString(12);
        item.Status = reader.Get<Statuses>(1);
        item.Trading = reader.Get<Statuses>(1);
        item.Usergroup = reader.GetString(12);
        item.Ipgateway = reader.GetString(20);
        item.Ipclient = reader.GetString(20);
        item.Loggedon = reader.GetString(1);
    }

    /// <summary>
    /// Sets one of three 12-wide string fields: Firmid at 0, Userid at 1 and Trdaccid at 2. Because
    /// all three share one getter and width, a wrong index here would not fail; it would store the
    /// value in the wrong property.
    /// </summary>
    private static void ReadRow(UserTrdacc item, int fieldIndex, MicexPtrReader reader)
    {
        switch (fieldIndex)
        {
            case 0:
                item.Firmid = reader.GetString(12);
                break;
            case 1:
                item.Userid = reader.GetString(12);
                break;
            case 2:
                item.Trdaccid = reader.GetString(12);
                break;
            default:
                throw new ArgumentOutOfRangeException(nameof(fieldIndex), LocalizedStrings.UnknownField.Put(fieldIndex));
        }
    }
    
    /// <summary>
    /// Reads Firmid, Userid and Trdaccid in that order, matching cases 0, 1 and 2.
    /// </summary>
    private static void ReadSingleRow(UserTrdacc item, MicexPtrReader reader)
    {
        item.Firmid = reader.GetString(12);
        item.Userid = reader.GetString(12);
        item.Trdaccid = reader.GetString(12);
    }

    /// <summary>
    /// Ustrades is the largest table in the file, with 62 fields at indexes 0 to 61. Each case must
    /// keep the getter, width and index used by the matching statement in ReadSingleRow below.
    /// Several columns share types and widths, such as the many 16-wide decimals from Value to
    /// Principalpayment, so a misplaced case can store a value in the wrong property without any
    /// error.
    /// </summary>
    private static void ReadRow(Ustrades item, int fieldIndex, MicexPtrReader reader)
    {
        switch (fieldIndex)
        {
            case 0:
                item.Tradeno = reader.GetLong(12);
                break;
            case 1:
                // Tradedate and Settledate are 8-wide date-time reads. Settletime, Clearingtime
                // and Confirmtime use width 6.
                item.Tradedate = reader.GetDateTime(8);
                break;
            case 2:
                item.Settledate = reader.GetDateTime(8);
                break;
            case 3:
                item.Secboard = reader.GetString(4);
                break;
            case 4:
                item.Seccode = reader.GetString(12);
                break;
            case 5:
                item.Buysell = reader.Get<BuySells>(1);
                break;
            case 6:
                item.Price = reader.GetDecimal(9);
                break;
            case 7:
                item.Quantity = reader.GetLong(10);
                break;
            case 8:
                item.Value = reader.GetDecimal(16);
                break;
            case 9:
                item.Settlecode = reader.GetString(12);
                break;
            case 10:
                item.Firmid = reader.GetString(12);
                break;
            case 11:
                item.Trdaccid = reader.GetString(12);
                break;
            case 12:
                item.Cpfirmid = reader.GetString(12);
                break;
            case 13:
                item.Cptrdaccid = reader.GetString(12);
                break;
            case 14:
                item.Reportno = reader.GetLong(12);
                break;
            case 15:
                item.Cpreportno = reader.GetLong(12);
                break;
            case 16:
                // Status in this table is a plain 1-wide string, whereas Settled at index 48 goes
                // through the Settleds enum.
                item.Status = reader.GetString(1);
                break;
            case 17:
                item.Accruedint = reader.GetDecimal(16);
                break;
            case 18:
                item.Brokerref = reader.GetString(20);
                break;
            case 19:
                item.Repotradeno = reader.GetLong(12);
                break;
            case 20:
                item.Price1 = reader.GetDecimal(9);
                break;
            case 21:
                item.Reporate = reader.GetDecimal(9);
                break;
            case 22:
                item.Price2 = reader.GetDecimal(9);
                break;
            case 23:
                item.Commission = reader.GetDecimal(16);
                break;
            case 24:
                item.Settletime = reader.GetDateTime(6);
                break;
            case 25:
                // Balance is a 10-wide long, like Quantity. Precisebalance at index 61 is also a
                // long but is read with width 16.
                item.Balance = reader.GetLong(10);
                break;
            case 26:
                item.Amount = reader.GetDecimal(16);
                break;
            case 27:
                item.Repovalue = reader.GetDecimal(16);
                break;
            case 28:
                item.Repoterm = reader.GetInt(4);
                break;
            case 29:
                item.Repo2value = reader.GetDecimal(16);
                break;
            case 30:
                item.Returnvalue = reader.GetDecimal(16);
                break;
            case 31:
                item.Discount = reader.GetDecimal(9);
                break;
            case 32:
                item.Lowerdiscount = reader.GetDecimal(9);
                break;
            case 33:
                item.Upperdiscount = reader.GetDecimal(9);
                break;
            case 34:
                item.Blocksecurities = reader.Get<YesNos>(1);
                break;
            case 35:
                item.Urgencyflag = reader.Get<YesNos>(1);
                break;
            case 36:
                item.Type = reader.Get<USTradeTypes>(1);
                break;
            case 37:
                item.Operationtype = reader.Get<OperationTypes>(1);
                break;
            case 38:
                item.Expecteddiscount = reader.GetDecimal(9);
                break;
            case 39:
                item.Expectedquantity = reader.GetLong(10);
                break;
            case 40:
                item.Expectedrepovalue = reader.GetDecimal(16);
                break;
            case 41:
                item.Expectedrepo2value = reader.GetDecimal(16);
                break;
            case 42:
                item.Expectedreturnvalue = reader.GetDecimal(16);
                break;
            case 43:
                item.Clientcode = reader.GetString(12);
                break;
            case 44:
                item.Nextdaysettle = reader.Get<YesNos>(1);
                break;
            case 45:
                item.Orderno = reader.GetLong(12);
                break;
            case 46:
                item.Repotradetradedate = reader.GetDateTime(8);
                break;
            case 47:
                item.Extref = reader.GetString(12);
                break;
            case 48:
                item.Settled = reader.Get<Settleds>(1);
                break;
            case 49:
                // Clearingtype is the only nullable enum read in this table.
                item.Clearingtype = reader.Get<ClearingTypes?>(1);
                break;
            case 50:
                item.Clearingtime = reader.GetDateTime(6);
                break;
            case 51:
                item.Reportcommission = reader.GetDecimal(16);
                break;
            case 52:
                item.Couponpayment = reader.GetDecimal(16);
                break;
            case 53:
                item.Couponpaymentdate = reader.GetDateTime(8);
                break;
            case 54:
                item.Principalpayment = reader.GetDecimal(16);
                break;
            case 55:
                item.Principalpaymentdate = reader.GetDateTime(8);
                break;
            case 56:
                item.Confirmed = reader.Get<YesNos>(1);
                break;
            case 57:
                item.Cpconfirmed = reader.Get<YesNos>(1);
                break;
            case 58:
                item.Confirmreport = reader.GetLong(12);
                break;
            case 59:
                item.Confirmtime = reader.GetDateTime(6);
                break;
            case 60:
                item.Bankaccid = reader.GetString(12);
                break;
            case 61:
                // Precisebalance is the last column, so 61 is the highest valid index for
                // Ustrades.
                item.Precisebalance = reader.GetLong(16);
                break;
            default:
                // Indexes from 62 upward, and negative ones, end here.
                throw new ArgumentOutOfRangeException(nameof(fieldIndex), LocalizedStrings.UnknownField.Put(fieldIndex));
        }
    }
    
    /// <summary>
    /// Fills all 62 Ustrades fields in index order 0 to 61, one reader call per field. Inserting a
    /// column means adding a call at the matching position here and renumbering every later case in
    /// ReadRow.
    /// </summary>
    private static void ReadSingleRow(Ustrades item, MicexPtrReader reader)
    {
        item.Tradeno = reader.GetLong(12);
        item.Tradedate = reader.GetDateTime(8);
        item.Settledate = reader.GetDateTime(8);
        item.Secboard = reader.GetString(4);
        item.Seccode = reader.GetString(12);
        item.Buysell = reader.Get<BuySells>(1);
        item.Price = reader.GetDecimal(9);
        item.Quantity = reader.GetLong(10);
        item.Value = reader.GetDecimal(16);
        item.Settlecode = reader.GetString(12);
        item.Firmid = reader.GetString(12);
        item.Trdaccid = reader.GetString(12);
        item.Cpfirmid = reader.GetString(12);
        item.Cptrdaccid = reader.GetString(12);
        item.Reportno = reader.GetLong(12);
        item.Cpreportno = reader.GetLong(12);
        item.Status = reader.GetString(1);
        item.Accruedint = reader.GetDecimal(16);
        item.Brokerref = reader.GetString(20);
        item.Repotradeno = reader.GetLong(12);
        item.Price1 = reader.GetDecimal(9);
        item.Reporate = reader.GetDecimal(9);
        item.Price2 = reader.GetDecimal(9);
        item.Commission = reader.GetDecimal(16);
        item.Settletime = reader.GetDateTime(6);
        // Balance is the twenty-sixth read, matching case 25.
        item.Balance = reader.GetLong(10);
        item.Amount = reader.GetDecimal(16);
        item.Repovalue = reader.GetDecimal(16);
        item.Repoterm = reader.GetInt(4);
        item.Repo2value = reader.GetDecimal(16);
        item.Returnvalue = reader.GetDecimal(16);
        item.Discount = reader.GetDecimal(9);
        item.Lowerdiscount = reader.GetDecimal(9);
        item.Upperdiscount = reader.GetDecimal(9);
        item.Blocksecurities = reader.Get<YesNos>(1);
        item.Urgencyflag = reader.Get<YesNos>(1);
        item.Type = reader.Get<USTradeTypes>(1);
        item.Operationtype = reader.Get<OperationTypes>(1);
        item.Expecteddiscount = reader.GetDecimal(9);
        item.Expectedquantity = reader.GetLong(10);
        item.Expectedrepovalue = reader.GetDecimal(16);
        item.Expectedrepo2value = reader.GetDecimal(16);
        item.Expectedreturnvalue = reader.GetDecimal(16);
        item.Clientcode = reader.GetString(12);
        item.Nextdaysettle = reader.Get<YesNos>(1);
        item.Orderno = reader.GetLong(12);
        item.Repotradetradedate = reader.GetDateTime(8);
        item.Extref = reader.GetString(12);
        item.Settled = reader.Get<Settleds>(1);
        // Clearingtype keeps the nullable ClearingTypes? type on this path too.
        item.Clearingtype = reader.Get<ClearingTypes?>(1);
        item.Clearingtime = reader.GetDateTime(6);
        item.Reportcommission = reader.GetDecimal(16);
        item.Couponpayment = reader.GetDecimal(16);
        item.Couponpaymentdate = reader.GetDateTime(8);
        item.Principalpayment = reader.GetDecimal(16);
        item.Principalpaymentdate = reader.GetDateTime(8);
        item.Confirmed = reader.Get<YesNos>(1);
        item.Cpconfirmed = reader.Get<YesNos>(1);
        item.Confirmreport = reader.GetLong(12);
        item.Confirmtime = reader.GetDateTime(6);
        item.Bankaccid = reader.GetString(12);
        item.Precisebalance = reader.GetLong(16);
    }

    /// <summary>
    /// Sets one of 21 AccountBalance fields, at indexes 0 to 20. All position and limit quantities
    /// are 16-wide longs. The two YesNos flags at 13 and 15 directly precede Limit1 and Limit2.
    /// </summary>
    private static void ReadRow(AccountBalance item, int fieldIndex, MicexPtrReader reader)
    {
        switch (fieldIndex)
        {
            case 0:
                item.Firmid = reader.GetString(12);
                break;
            case 1:
                item.Depaccid = reader.GetString(12);
                break;
            case 2:
                item.Seccode = reader.GetString(12);
                break;
            case 3:
                item.Openbal = reader.GetLong(16);
                break;
            case 4:
                item.Planbal = reader.GetLong(16);
                break;
            case 5:
                item.Currentpos = reader.GetLong(16);
                break;
            case 6:
                item.Usqtyb = reader.GetLong(16);
                break;
            case 7:
                item.Usqtys = reader.GetLong(16);
                break;
            case 8:
                item.Planned = reader.GetLong(16);
                break;
            case 9:
                item.Plannedposbuy = reader.GetLong(16);
                break;
            case 10:
                item.Plannedpossell = reader.GetLong(16);
                break;
            case 11:
                item.Limitsell = reader.GetLong(16);
                break;
            case 12:
                item.Settlebal = reader.GetLong(16);
                break;
            case 13:
                // Limit1set at index 13 and Limit2set at index 15 are the only enum reads in this
                // table.
                item.Limit1set = reader.Get<YesNos>(1);
                break;
            case 14:
                item.Limit1 = reader.GetLong(16);
                break;
            case 15:
                item.Limit2set = reader.Get<YesNos>(1);
                break;
            case 16:
                item.Limit2 = reader.GetLong(16);
                break;
            case 17:
                item.Account = reader.GetString(12);
                break;
            case 18:
                // Firmuse is kept as a 1-wide string, not converted to an enum.
                item.Firmuse = reader.GetString(1);
                break;
            case 19:
                item.Bankaccid = reader.GetString(12);
                break;
            case 20:
                item.Plannedcovered = reader.GetLong(16);
                break;
            default:
                // Any index outside 0 to 20 ends here.
                throw new ArgumentOutOfRangeException(nameof(fieldIndex), LocalizedStrings.UnknownField.Put(fieldIndex));
        }
    }
    
    /// <summary>
    /// Reads the 21 AccountBalance fields in index order. The many consecutive 16-wide longs from
    /// Openbal to Settlebal share one getter and width, so a reordered line would give wrong values
    /// without any error.
    /// </summary>
    private static void ReadSingleRow(AccountBalance item, MicexPtrReader reader)
    {
        item.Firmid = reader.GetString(12);
        item.Depaccid = reader.GetString(12);
        item.Seccode = reader.GetString(12);
        item.Openbal = reader.GetLong(16);
        item.Planbal = reader.GetLong(16);
        item.Currentpos = reader.GetLong(16);
        item.Usqtyb = reader.GetLong(16);
        item.Usqtys = reader.GetLong(16);
        item.Planned = reader.GetLong(16);
        item.Plannedposbuy = reader.GetLong(16);
        item.Plannedpossell = reader.GetLong(16);
        item.Limitsell = reader.GetLong(16);
        item.Settlebal = reader.GetLong(16);
        // Each flag is read immediately before its limit, as in cases 13 to 16.
        item.Limit1set = reader.Get<YesNos>(1);
        item.Limit1 = reader.GetLong(16);
        item.Limit2set = reader.Get<YesNos>(1);
        item.Limit2 = reader.GetLong(16);
        item.Account = reader.GetString(12);
        item.Firmuse = reader.GetString(1);
        item.Bankaccid = reader.GetString(12);
        item.Plannedcovered = reader.GetLong(16);
    }

    /// <summary>
    /// Sets one of 18 AllTrades fields, at indexes 0 to 17. These are Trades column names, but in a
    /// different order: for example, Buysell is index 11 here but 3 in Trades, and Settledate is 17
    /// here but 14 in Trades. Indexes therefore cannot be shared between the two tables.
    /// </summary>
    private static void ReadRow(AllTrades item, int fieldIndex, MicexPtrReader reader)
    {
        switch (fieldIndex)
        {
            case 0:
                item.Tradeno = reader.GetLong(12);
                break;
            case 1:
                item.Tradetime = reader.GetDateTime(6);
                break;
            case 2:
                item.Secboard = reader.GetString(4);
                break;
            case 3:
                item.Seccode = reader.GetString(12);
                break;
            case 4:
                item.Price = reader.GetDecimal(9);
                break;
            case 5:
                item.Quantity = reader.GetLong(10);
                break;
            case 6:
                item.Value = reader.GetDecimal(16);
                break;
            case 7:
                item.Accruedint = reader.GetDecimal(16);
                break;
            case 8:
                item.Yield = reader.GetDecimal(9);
                break;
            case 9:
                // Period is again read as the nullable Periods?, as in Trades.
                item.Period = reader.Get<Periods?>(1);
                break;
            case 10:
                item.Settlecode = reader.GetString(12);
                break;
            case 11:
                item.Buysell = reader.Get<BuySells>(1);
                break;
            case 12:
                item.Reporate = reader.GetDecimal(9);
                break;
            case 13:
                item.Repovalue = reader.GetDecimal(16);
                break;
            case 14:
                item.Repo2value = reader.GetDecimal(16);
                break;
            case 15:
                item.Repoterm = reader.GetInt(4);
                break;
            case 16:
                // Microseconds at index 16 is a 6-wide int kept separate from Tradetime at index
                // 1.
                item.Microseconds = reader.GetInt(6);
                break;
            case 17:
                item.Settledate = reader.GetDateTime(8);
                break;
            default:
                // Any index other than 0 to 17 fails here.
                throw new ArgumentOutOfRangeException(nameof(fieldIndex), LocalizedStrings.UnknownField.Put(fieldIndex));
        }
    }
    
    /// <summary>
    /// Reads the 18 AllTrades fields in the index order of the switch above, not in the Trades
    /// order.
    /// </summary>
    private static void ReadSingleRow(AllTrades item, MicexPtrReader reader)
    {
        item.Tradeno = reader.GetLong(12);
        item.Tradetime = reader.GetDateTime(6);
        item.Secboard = reader.GetString(4);
        item.Seccode = reader.GetString(12);
        item.Price = reader.GetDecimal(9);
        item.Quantity = reader.GetLong(10);
        item.Value = reader.GetDecimal(16);
        item.Accruedint = reader.GetDecimal(16);
        item.Yield = reader.GetDecimal(9);
        item.Period = reader.Get<Periods?>(1);
        item.Settlecode = reader.GetString(12);
        item.Buysell = reader.Get<BuySells>(1);
        item.Reporate = reader.GetDecimal(9);
        item.Repovalue = reader.GetDecimal(16);
        item.Repo2value = reader.GetDecimal(16);
        item.Repoterm = reader.GetInt(4);
        item.Microseconds = reader.GetInt(6);
        // Settledate is the final read, matching case 17.
        item.Settledate = reader.GetDateTime(8);
    }
}
