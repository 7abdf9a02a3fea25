/*
 * Decodes rows of nine exchange tables (repo quotes, price ranges, accrued interest, security
 * transfers, securities, settlement codes, stats, system time) from a MicexPtrReader into their
 * table objects, as part of MicexClient. Each table has two static readers: one fills every
 * property in a fixed order, and one fills a single property chosen by a zero-based field index.
 * The index numbering follows the order of the full read, and each field uses the same reader call
 * and numeric argument in both methods, so a single-field read decodes a value the same way a full
 * row read does. Neither method checks its table or reader arguments, and an index with no
 * matching case ends in an ArgumentOutOfRangeException.
 */
using System;
using System.ComponentModel;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Security;
using System.Security.Permissions;
using System.Security.Principal;
using System.Text;
using System.Xml.Serialization;
using Ecng.Collections;
using Ecng.Common;
using Ecng.Interop;
using MoreLinq;
using StockSharp.Logging;
using StockSharp.Micex.Native.Tables;
using StockSharp.Localization;
namespace StockSharp.Micex.Native
{
    public partial class MicexClient : BaseLogReceiver
    {
        /// <summary>
        /// Sets one RepoQuotebook property from the reader, picked by field index 0 to 12 in the
        /// same order ReadRepoQuotebook uses, so callers can apply a single changed column instead
        /// of a whole row. For example, field 6 reads Price with GetDecimal(9), and field 13 or any
        /// negative value falls through to the throw. Each case returns right after its one read,
        /// so exactly one reader call happens per valid index.
        /// </summary>
        private static void ReadRepoQuotebookField(RepoQuotebook table, int field, MicexPtrReader reader)
        {
            int index = field;
            // The switch is on a copy of field, but the exception below reports the caller's own
            // field value.
            switch (index)
            {
                case 0:
                    // Get<T> is given the enum type to produce, so Buysell comes back as a
                    // BuySells value rather than a raw string or number.
                    table.Buysell = reader.Get<BuySells>(1);
                    return;
                case 1:
                    table.Secboard = reader.GetString(4);
                    return;
                case 2:
                    table.Seccode = reader.GetString(12);
                    return;
                case 3:
                    table.Quoteno = reader.GetLong(12);
                    return;
                case 4:
                    table.Firmid = reader.GetString(12);
                    return;
                case 5:
                    table.Quantity = reader.GetLong(10);
                    return;
                case 6:
                    table.Price = reader.GetDecimal(9);
                    return;
                case 7:
                    table.Price2 = reader.GetDecimal(9);
                    return;
                case 8:
                    table.Reporate = reader.GetDecimal(9);
                    return;
                case 9:
                    table.Settlecode = reader.GetString(12);
                    return;
                case 10:
                    table.Repovalue = reader.GetDecimal(16);
                    return;
                case 11:
                    table.Repoterm = reader.GetInt(4);
                    return;
                case 12:
                    table.Discount = reader.GetDecimal(9);
                    return;
            }
            // Reached only when no case matched; the first argument fills the exception's
            // parameter-name slot, and the message is LocalizedStrings.UnknownField combined with
            // the offending index by StringHelper.Put.
            throw new ArgumentOutOfRangeException(StringDecryptor.Get(51801192), StringHelper.Put(LocalizedStrings.UnknownField, field));
        }
        /// <summary>
        /// Fills all 13 RepoQuotebook properties in one pass. No call names a position, so the
        /// order of these calls alone decides which value each property receives; it must stay in
        /// step with the case numbers in ReadRepoQuotebookField, and each call's argument must
        /// match the one used there.
        /// </summary>
        private static void ReadRepoQuotebook(RepoQuotebook table, MicexPtrReader reader)
        {
            // Buysell, then Secboard and Seccode: this order is the same as cases 0, 1 and 2 of
            // the field reader, and reordering these lines without renumbering those cases would
            // make the two methods disagree.
            table.Buysell = reader.Get<BuySells>(1);
            table.Secboard = reader.GetString(4);
            table.Seccode = reader.GetString(12);
            table.Quoteno = reader.GetLong(12);
            table.Firmid = reader.GetString(12);
            table.Quantity = reader.GetLong(10);
            table.Price = reader.GetDecimal(9);
            table.Price2 = reader.GetDecimal(9);
            table.Reporate = reader.GetDecimal(9);
            table.Settlecode = reader.GetString(12);
            table.Repovalue = reader.GetDecimal(16);
            table.Repoterm = reader.GetInt(4);
            table.Discount = reader.GetDecimal(9);
        }
        /// <summary>
        /// Sets one RmsPricerange property by index 0 to 4, following the order of
        /// ReadRmsPricerange. For example, field 4 reads Rtl with GetDecimal(16), while field 5
        /// throws.
        /// </summary>
        private static void ReadRmsPricerangeField(RmsPricerange table, int field, MicexPtrReader reader)
        {
            int index = field;
            switch (index)
            {
                case 0:
                    table.Firmid = reader.GetString(12);
                    return;
                case 1:
                    table.Bankaccid = reader.GetString(12);
                    return;
                case 2:
                    // Faceunit and Currcode both pass 4 to GetString, the same argument the full
                    // reader uses for them.
                    table.Faceunit = reader.GetString(4);
                    return;
                case 3:
                    table.Currcode = reader.GetString(4);
                    return;
                case 4:
                    table.Rtl = reader.GetDecimal(16);
                    return;
            }
            // Any index outside 0 to 4, negative ones included, ends here with an
            // ArgumentOutOfRangeException carrying the field value in its message.
            throw new ArgumentOutOfRangeException(StringDecryptor.Get(51801181), StringHelper.Put(LocalizedStrings.UnknownField, field));
        }
        /// <summary>
        /// Reads all five RmsPricerange properties in sequence; the call order is the field
        /// numbering the single-field reader depends on.
        /// </summary>
        private static void ReadRmsPricerange(RmsPricerange table, MicexPtrReader reader)
        {
            table.Firmid = reader.GetString(12);
            table.Bankaccid = reader.GetString(12);
            table.Faceunit = reader.GetString(4);
            table.Currcode = reader.GetString(4);
            table.Rtl = reader.GetDecimal(16);
        }
        /// <summary>
        /// Sets one Secaccint property by index 0 to 5, matching the order in ReadSecaccint. For
        /// example, field 2 reads Startdate with GetDateTime(8) and field 3 reads Dayno with
        /// GetInt(3).
        /// </summary>
        private static void ReadSecaccintField(Secaccint table, int field, MicexPtrReader reader)
        {
            int index = field;
            switch (index)
            {
                case 0:
                    table.Seccode = reader.GetString(12);
                    return;
                case 1:
                    // Decimals passes 2 to GetInt, unlike the other integer reads here; the same
                    // argument appears in the full reader and in ReadSecuritiesField.
                    table.Decimals = reader.GetInt(2);
                    return;
                case 2:
                    table.Startdate = reader.GetDateTime(8);
                    return;
                case 3:
                    table.Dayno = reader.GetInt(3);
                    return;
                case 4:
                    table.Accint = reader.GetDecimal(16);
                    return;
                case 5:
                    table.Facevalue = reader.GetDecimal(16);
                    return;
            }
            // Index 6 and above, or below 0, have no case and throw with the field value in the
            // message.
            throw new ArgumentOutOfRangeException(StringDecryptor.Get(51801154), StringHelper.Put(LocalizedStrings.UnknownField, field));
        }
        /// <summary>
        /// Reads all six Secaccint properties in order; adding a column means appending a call here
        /// and a case with the next index in ReadSecaccintField.
        /// </summary>
        private static void ReadSecaccint(Secaccint table, MicexPtrReader reader)
        {
            table.Seccode = reader.GetString(12);
            table.Decimals = reader.GetInt(2);
            table.Startdate = reader.GetDateTime(8);
            table.Dayno = reader.GetInt(3);
            table.Accint = reader.GetDecimal(16);
            table.Facevalue = reader.GetDecimal(16);
        }
        /// <summary>
        /// Sets one Sectransfers property by index 0 to 20, mirroring the order in
        /// ReadSectransfers. For example, field 11 reads Quantity with GetLong(10), and field 21
        /// throws because the last case is 20.
        /// </summary>
        private static void ReadSectransfersField(Sectransfers table, int field, MicexPtrReader reader)
        {
            int index = field;
            switch (index)
            {
                case 0:
                    table.Orderno = reader.GetLong(12);
                    return;
                case 1:
                    // Ordertime passes 6 to GetDateTime; every property in this file named with
                    // Time is read with 6, while those named with date are read with 8.
                    table.Ordertime = reader.GetDateTime(6);
                    return;
                case 2:
                    // Status is decoded into the OrderStatuses enum through the same generic Get
                    // used for the side below.
                    table.Status = reader.Get<OrderStatuses>(1);
                    return;
                case 3:
                    // Buysell here is decoded into SecTransferBuySells, not the BuySells type
                    // RepoQuotebook uses, so the two tables' side values are different enum types.
                    table.Buysell = reader.Get<SecTransferBuySells>(1);
                    return;
                case 4:
                    // Brokerref passes 20 to GetString, a wider argument than the 12 used by most
                    // identifier strings in this table.
                    table.Brokerref = reader.GetString(20);
                    return;
                case 5:
                    table.Userid = reader.GetString(12);
                    return;
                case 6:
                    table.Firmid = reader.GetString(12);
                    return;
                case 7:
                    table.Cpfirmid = reader.GetString(12);
                    return;
                case 8:
                    table.Account = reader.GetString(12);
                    return;
                case 9:
                    table.Secboard = reader.GetString(4);
                    return;
                case 10:
                    table.Seccode = reader.GetString(12);
                    return;
                case 11:
                    table.Quantity = reader.GetLong(10);
                    return;
                case 12:
                    table.Matchref = reader.GetString(10);
                    return;
                case 13:
                    table.Value = reader.GetDecimal(16);
                    return;
                case 14:
                    table.Extref = reader.GetString(12);
                    return;
                case 15:
                    table.Withdrawtime = reader.GetDateTime(6);
                    return;
                case 16:
                    table.Bankaccid = reader.GetString(12);
                    return;
                case 17:
                    table.Balance = reader.GetLong(10);
                    return;
                case 18:
                    table.Currencyid = reader.GetString(4);
                    return;
                case 19:
                    table.Bankid = reader.GetString(12);
                    return;
                case 20:
                    table.Clientcode = reader.GetString(12);
                    return;
            }
            // Any index without a case, negative or above 20, ends here with the field value in
            // the message.
            throw new ArgumentOutOfRangeException(StringDecryptor.Get(51801143), StringHelper.Put(LocalizedStrings.UnknownField, field));
        }
        /// <summary>
        /// Reads all 21 Sectransfers properties in one pass. The sequence has to stay identical to
        /// the case numbering of ReadSectransfersField, and each argument has to match the one
        /// there, or single-field reads would decode a different value than full reads.
        /// </summary>
        private static void ReadSectransfers(Sectransfers table, MicexPtrReader reader)
        {
            table.Orderno = reader.GetLong(12);
            // Ordertime directly follows Orderno, matching cases 0 and 1 of the field reader.
            table.Ordertime = reader.GetDateTime(6);
            table.Status = reader.Get<OrderStatuses>(1);
            table.Buysell = reader.Get<SecTransferBuySells>(1);
            table.Brokerref = reader.GetString(20);
            table.Userid = reader.GetString(12);
            table.Firmid = reader.GetString(12);
            table.Cpfirmid = reader.GetString(12);
            table.Account = reader.GetString(12);
            table.Secboard = reader.GetString(4);
            table.Seccode = reader.GetString(12);
            table.Quantity = reader.GetLong(10);
            table.Matchref = reader.GetString(10);
            table.Value = reader.GetDecimal(16);
            table.Extref = reader.GetString(12);
            // Withdrawtime uses the same GetDateTime(6) call as Ordertime above.
            table.Withdrawtime = reader.GetDateTime(6);
            table.Bankaccid = reader.GetString(12);
            table.Balance = reader.GetLong(10);
            table.Currencyid = reader.GetString(4);
            table.Bankid = reader.GetString(12);
            table.Clientcode = reader.GetString(12);
        }
        /// <summary>
        /// Sets one Securities property by index 0 to 90, the widest table in this file, mirroring
        /// the 91 calls of ReadSecurities. For example, field 44 reads Bid with GetDecimal(9) and
        /// field 58 reads Time with GetDateTime(6); field 91 or any negative value throws.
        /// </summary>
        private static void ReadSecuritiesField(Securities table, int field, MicexPtrReader reader)
        {
            int index = field;
            switch (index)
            {
                case 0:
                    table.Secboard = reader.GetString(4);
                    return;
                case 1:
                    table.Seccode = reader.GetString(12);
                    return;
                case 2:
                    table.Secname = reader.GetString(30);
                    return;
                case 3:
                    table.Remarks = reader.GetString(8);
                    return;
                case 4:
                    table.Shortname = reader.GetString(10);
                    return;
                case 5:
                    // Status and Tradingstatus are read into two different enum types, SecStatuses
                    // and TradingStatuses.
                    table.Status = reader.Get<SecStatuses>(1);
                    return;
                case 6:
                    table.Tradingstatus = reader.Get<TradingStatuses>(1);
                    return;
                case 7:
                    table.Marketcode = reader.GetString(4);
                    return;
                case 8:
                    table.Instrid = reader.GetString(4);
                    return;
                case 9:
                    table.Lotsize = reader.GetInt(8);
                    return;
                case 10:
                    table.Minstep = reader.GetDecimal(9);
                    return;
                case 11:
                    table.Facevalue = reader.GetDecimal(16);
                    return;
                case 12:
                    table.Faceunit = reader.GetString(4);
                    return;
                case 13:
                    table.Prevdate = reader.GetDateTime(8);
                    return;
                case 14:
                    table.Prevprice = reader.GetDecimal(9);
                    return;
                case 15:
                    table.Decimals = reader.GetInt(2);
                    return;
                case 16:
                    table.Yield = reader.GetDecimal(9);
                    return;
                case 17:
                    table.Accruedint = reader.GetDecimal(16);
                    return;
                case 18:
                    // Primarydist is decoded into YesNos, the same enum used for Fullcoveredflag
                    // at index 43 and for Stats.Testsystem.
                    table.Primarydist = reader.Get<YesNos>(1);
                    return;
                case 19:
                    table.Matdate = reader.GetDateTime(8);
                    return;
                case 20:
                    // Couponvalue passes 13 to GetDecimal, not the 9 or 16 most decimals here use;
                    // the full reader uses the same 13.
                    table.Couponvalue = reader.GetDecimal(13);
                    return;
                case 21:
                    table.Couponperiod = reader.GetInt(4);
                    return;
                case 22:
                    table.Nextcoupon = reader.GetDateTime(8);
                    return;
                case 23:
                    table.Issuesize = reader.GetLong(16);
                    return;
                case 24:
                    table.Prevwaprice = reader.GetDecimal(9);
                    return;
                case 25:
                    table.Yieldatprevwaprice = reader.GetDecimal(9);
                    return;
                case 26:
                    table.Repo2price = reader.GetDecimal(9);
                    return;
                case 27:
                    table.Currencyid = reader.GetString(4);
                    return;
                case 28:
                    table.Buybackprice = reader.GetDecimal(9);
                    return;
                case 29:
                    table.Buybackdate = reader.GetDateTime(8);
                    return;
                case 30:
                    table.Agentid = reader.GetString(12);
                    return;
                case 31:
                    table.Quotebasis = reader.Get<QuoteBasises>(1);
                    return;
                case 32:
                    table.Isin = reader.GetString(12);
                    return;
                case 33:
                    table.Latname = reader.GetString(30);
                    return;
                case 34:
                    table.Regnumber = reader.GetString(20);
                    return;
                case 35:
                    table.Prevlegalcloseprice = reader.GetDecimal(9);
                    return;
                case 36:
                    table.Prevadmittedquote = reader.GetDecimal(9);
                    return;
                case 37:
                    // Sectype is decoded into the SecTypes enum through the generic Get.
                    table.Sectype = reader.Get<SecTypes>(1);
                    return;
                case 38:
                    table.Activationdate = reader.GetDateTime(8);
                    return;
                case 39:
                    table.Prevlotsize = reader.GetInt(8);
                    return;
                case 40:
                    table.Lotsizechangedate = reader.GetDateTime(8);
                    return;
                case 41:
                    // Origintradingstatus reuses the TradingStatuses enum that Tradingstatus uses
                    // at index 6.
                    table.Origintradingstatus = reader.Get<TradingStatuses>(1);
                    return;
                case 42:
                    table.Issuesizeplaced = reader.GetLong(16);
                    return;
                case 43:
                    table.Fullcoveredflag = reader.Get<YesNos>(1);
                    return;
                case 44:
                    table.Bid = reader.GetDecimal(9);
                    return;
                case 45:
                    // Biddepth and Biddeptht are separate longs read with the same argument, as
                    // are Offerdepth and Offerdeptht at indexes 49 and 50.
                    table.Biddepth = reader.GetLong(10);
                    return;
                case 46:
                    table.Biddeptht = reader.GetLong(10);
                    return;
                case 47:
                    table.Numbids = reader.GetInt(6);
                    return;
                case 48:
                    table.Offer = reader.GetDecimal(9);
                    return;
                case 49:
                    table.Offerdepth = reader.GetLong(10);
                    return;
                case 50:
                    table.Offerdeptht = reader.GetLong(10);
                    return;
                case 51:
                    table.Numoffers = reader.GetInt(6);
                    return;
                case 52:
                    table.Open = reader.GetDecimal(9);
                    return;
                case 53:
                    table.High = reader.GetDecimal(9);
                    return;
                case 54:
                    table.Low = reader.GetDecimal(9);
                    return;
                case 55:
                    table.Last = reader.GetDecimal(9);
                    return;
                case 56:
                    table.Change = reader.GetDecimal(9);
                    return;
                case 57:
                    table.Qty = reader.GetLong(10);
                    return;
                case 58:
                    table.Time = reader.GetDateTime(6);
                    return;
                case 59:
                    // Voltoday and Valtoday are both read as longs with argument 16, while Value
                    // at index 61 is read as a decimal with the same argument.
                    table.Voltoday = reader.GetLong(16);
                    return;
                case 60:
                    table.Valtoday = reader.GetLong(16);
                    return;
                case 61:
                    table.Value = reader.GetDecimal(16);
                    return;
                case 62:
                    table.Waprice = reader.GetDecimal(9);
                    return;
                case 63:
                    table.Highbid = reader.GetDecimal(9);
                    return;
                case 64:
                    table.Lowoffer = reader.GetDecimal(9);
                    return;
                case 65:
                    table.Numtrades = reader.GetInt(9);
                    return;
                case 66:
                    table.Yieldatwaprice = reader.GetDecimal(9);
                    return;
                case 67:
                    // Priceminusprevwaprice passes 10 to GetDecimal while its neighbours pass 9;
                    // the full reader keeps the same 10.
                    table.Priceminusprevwaprice = reader.GetDecimal(10);
                    return;
                case 68:
                    table.Closeprice = reader.GetDecimal(9);
                    return;
                case 69:
                    table.Closeyield = reader.GetDecimal(9);
                    return;
                case 70:
                    table.Lastbid = reader.GetDecimal(9);
                    return;
                case 71:
                    table.Lastoffer = reader.GetDecimal(9);
                    return;
                case 72:
                    table.Lastsettlecode = reader.GetString(12);
                    return;
                case 73:
                    table.Marketprice = reader.GetDecimal(9);
                    return;
                case 74:
                    table.Marketpricetoday = reader.GetDecimal(9);
                    return;
                case 75:
                    // Duration passes 7 to GetDecimal, unlike the other decimals in this table.
                    table.Duration = reader.GetDecimal(7);
                    return;
                case 76:
                    table.Settlecode = reader.GetString(12);
                    return;
                case 77:
                    table.Lopenprice = reader.GetDecimal(9);
                    return;
                case 78:
                    table.Lcurrentprice = reader.GetDecimal(9);
                    return;
                case 79:
                    table.Lcloseprice = reader.GetDecimal(9);
                    return;
                case 80:
                    table.Marketprice2 = reader.GetDecimal(9);
                    return;
                case 81:
                    table.Admittedquote = reader.GetDecimal(9);
                    return;
                case 82:
                    table.Openperiodprice = reader.GetDecimal(9);
                    return;
                case 83:
                    table.Counterprice = reader.GetDecimal(9);
                    return;
                case 84:
                    table.MinCurrLast = reader.GetDecimal(9);
                    return;
                case 85:
                    table.MinCurrLastTime = reader.GetDateTime(6);
                    return;
                case 86:
                    table.ClosingAuctionPrice = reader.GetDecimal(9);
                    return;
                case 87:
                    table.ClosingAuctionVolume = reader.GetLong(16);
                    return;
                case 88:
                    // Dpvalindicatorbuy and Dpvalindicatorsell are kept as strings read with
                    // GetString(1), not decoded into an enum like the other single-argument
                    // fields.
                    table.Dpvalindicatorbuy = reader.GetString(1);
                    return;
                case 89:
                    table.Dpvalindicatorsell = reader.GetString(1);
                    return;
                case 90:
                    table.Settledate = reader.GetDateTime(8);
                    return;
            }
            // Reached for any index outside 0 to 90; the message is LocalizedStrings.UnknownField
            // combined with the field value.
            throw new ArgumentOutOfRangeException(StringDecryptor.Get(51801148), StringHelper.Put(LocalizedStrings.UnknownField, field));
        }
        /// <summary>
        /// Reads all 91 Securities properties in sequence. Because no call names a position,
        /// inserting, removing or reordering a line here shifts every later property and breaks the
        /// match with the index numbering in ReadSecuritiesField; a new column belongs at the end
        /// here and as case 91 there.
        /// </summary>
        private static void ReadSecurities(Securities table, MicexPtrReader reader)
        {
            table.Secboard = reader.GetString(4);
            table.Seccode = reader.GetString(12);
            table.Secname = reader.GetString(30);
            table.Remarks = reader.GetString(8);
            table.Shortname = reader.GetString(10);
            table.Status = reader.Get<SecStatuses>(1);
            table.Tradingstatus = reader.Get<TradingStatuses>(1);
            table.Marketcode = reader.GetString(4);
            table.Instrid = reader.GetString(4);
            table.Lotsize = reader.GetInt(8);
            table.Minstep = reader.GetDecimal(9);
            table.Facevalue = reader.GetDecimal(16);
            table.Faceunit = reader.GetString(4);
            table.Prevdate = reader.GetDateTime(8);
            table.Prevprice = reader.GetDecimal(9);
            table.Decimals = reader.GetInt(2);
            table.Yield = reader.GetDecimal(9);
            table.Accruedint = reader.GetDecimal(16);
            table.Primarydist = reader.Get<YesNos>(1);
            table.Matdate = reader.GetDateTime(8);
            table.Couponvalue = reader.GetDecimal(13);
            table.Couponperiod = reader.GetInt(4);
            table.Nextcoupon = reader.GetDateTime(8);
            table.Issuesize = reader.GetLong(16);
            table.Prevwaprice = reader.GetDecimal(9);
            table.Yieldatprevwaprice = reader.GetDecimal(9);
            table.Repo2price = reader.GetDecimal(9);
            table.Currencyid = reader.GetString(4);
            table.Buybackprice = reader.GetDecimal(9);
            table.Buybackdate = reader.GetDateTime(8);
            table.Agentid = reader.GetString(12);
            table.Quotebasis = reader.Get<QuoteBasises>(1);
            table.Isin = reader.GetString(12);
            table.Latname = reader.GetString(30);
            table.Regnumber = reader.GetString(20);
            table.Prevlegalcloseprice = reader.GetDecimal(9);
            table.Prevadmittedquote = reader.GetDecimal(9);
            table.Sectype = reader.Get<SecTypes>(1);
            table.Activationdate = reader.GetDateTime(8);
            table.Prevlotsize = reader.GetInt(8);
            table.Lotsizechangedate = reader.GetDateTime(8);
            table.Origintradingstatus = reader.Get<TradingStatuses>(1);
            table.Issuesizeplaced = reader.GetLong(16);
            table.Fullcoveredflag = reader.Get<YesNos>(1);
            // The bid block (Bid, Biddepth, Biddeptht, Numbids) is followed by the matching offer
            // block, in the same order as cases 44 to 51.
            table.Bid = reader.GetDecimal(9);
            table.Biddepth = reader.GetLong(10);
            table.Biddeptht = reader.GetLong(10);
            table.Numbids = reader.GetInt(6);
            table.Offer = reader.GetDecimal(9);
            table.Offerdepth = reader.GetLong(10);
            table.Offerdeptht = reader.GetLong(10);
            table.Numoffers = reader.GetInt(6);
            table.Open = reader.GetDecimal(9);
            table.High = reader.GetDecimal(9);
            table.Low = reader.GetDecimal(9);
            table.Last = reader.GetDecimal(9);
            table.Change = reader.GetDecimal(9);
            table.Qty = reader.GetLong(10);
            // Time is read with GetDateTime(6), like MinCurrLastTime further down.
            table.Time = reader.GetDateTime(6);
            table.Voltoday = reader.GetLong(16);
            table.Valtoday = reader.GetLong(16);
            table.Value = reader.GetDecimal(16);
            table.Waprice = reader.GetDecimal(9);
            table.Highbid = reader.GetDecimal(9);
            table.Lowoffer = reader.GetDecimal(9);
            table.Numtrades = reader.GetInt(9);
            table.Yieldatwaprice = reader.GetDecimal(9);
            table.Priceminusprevwaprice = reader.GetDecimal(10);
            table.Closeprice = reader.GetDecimal(9);
            table.Closeyield = reader.GetDecimal(9);
            table.Lastbid = reader.GetDecimal(9);
            table.Lastoffer = reader.GetDecimal(9);
            table.Lastsettlecode = reader.GetString(12);
            table.Marketprice = reader.GetDecimal(9);
            table.Marketpricetoday = reader.GetDecimal(9);
            table.Duration = reader.GetDecimal(7);
            table.Settlecode = reader.GetString(12);
            table.Lopenprice = reader.GetDecimal(9);
            table.Lcurrentprice = reader.GetDecimal(9);
            table.Lcloseprice = reader.GetDecimal(9);
            table.Marketprice2 = reader.GetDecimal(9);
            table.Admittedquote = reader.GetDecimal(9);
            table.Openperiodprice = reader.GetDecimal(9);
            table.Counterprice = reader.GetDecimal(9);
            table.MinCurrLast = reader.GetDecimal(9);
            table.MinCurrLastTime = reader.GetDateTime(6);
            table.ClosingAuctionPrice = reader.GetDecimal(9);
            table.ClosingAuctionVolume = reader.GetLong(16);
            table.Dpvalindicatorbuy = reader.GetString(1);
            table.Dpvalindicatorsell = reader.GetString(1);
            // Settledate is the last call, matching the highest case, 90, in the field reader.
            table.Settledate = reader.GetDateTime(8);
        }
        /// <summary>
        /// Sets one SecSettlecode property by index 0 to 9, following ReadSecSettlecode's order.
        /// For example, field 4 reads Accruedint2 with GetDecimal(16), and field 10 throws.
        /// </summary>
        private static void ReadSecSettlecodeField(SecSettlecode table, int field, MicexPtrReader reader)
        {
            int index = field;
            switch (index)
            {
                case 0:
                    table.Secboard = reader.GetString(4);
                    return;
                case 1:
                    table.Seccode = reader.GetString(12);
                    return;
                case 2:
                    table.Settlecode = reader.GetString(12);
                    return;
                case 3:
                    table.Accruedint = reader.GetDecimal(16);
                    return;
                case 4:
                    table.Accruedint2 = reader.GetDecimal(16);
                    return;
                case 5:
                    table.Price2 = reader.GetDecimal(9);
                    return;
                case 6:
                    table.Reporate = reader.GetDecimal(9);
                    return;
                case 7:
                    table.Settledate = reader.GetDateTime(8);
                    return;
                case 8:
                    table.Settledate2 = reader.GetDateTime(8);
                    return;
                case 9:
                    table.Repoterm = reader.GetInt(4);
                    return;
            }
            // Indexes outside 0 to 9 end here with an ArgumentOutOfRangeException carrying the
            // field value.
            throw new ArgumentOutOfRangeException(StringDecryptor.Get(51801121), StringHelper.Put(LocalizedStrings.UnknownField, field));
        }
        /// <summary>
        /// Reads all ten SecSettlecode properties; paired values such as Accruedint and
        /// Accruedint2, or Settledate and Settledate2, sit next to each other in the same order as
        /// their case numbers.
        /// </summary>
        private static void ReadSecSettlecode(SecSettlecode table, MicexPtrReader reader)
        {
            table.Secboard = reader.GetString(4);
            table.Seccode = reader.GetString(12);
            table.Settlecode = reader.GetString(12);
            table.Accruedint = reader.GetDecimal(16);
            table.Accruedint2 = reader.GetDecimal(16);
            table.Price2 = reader.GetDecimal(9);
            table.Reporate = reader.GetDecimal(9);
            table.Settledate = reader.GetDateTime(8);
            table.Settledate2 = reader.GetDateTime(8);
            table.Repoterm = reader.GetInt(4);
        }
        /// <summary>
        /// Sets one Settlecodes property by index 0 to 3, matching ReadSettlecodes. For example,
        /// field 1 reads Description with GetString(30), and field 4 throws.
        /// </summary>
        private static void ReadSettlecodesField(Settlecodes table, int field, MicexPtrReader reader)
        {
            int index = field;
            switch (index)
            {
                case 0:
                    table.Settlecode = reader.GetString(12);
                    return;
                case 1:
                    table.Description = reader.GetString(30);
                    return;
                case 2:
                    table.Settledate = reader.GetDateTime(8);
                    return;
                case 3:
                    table.Settledate2 = reader.GetDateTime(8);
                    return;
            }
            // Any index without a case, negative or above 3, ends here.
            throw new ArgumentOutOfRangeException(StringDecryptor.Get(51801110), StringHelper.Put(LocalizedStrings.UnknownField, field));
        }
        /// <summary>
        /// Reads the four Settlecodes properties in order; the two settlement dates both use
        /// GetDateTime(8), as in the field reader.
        /// </summary>
        private static void ReadSettlecodes(Settlecodes table, MicexPtrReader reader)
        {
            table.Settlecode = reader.GetString(12);
            table.Description = reader.GetString(30);
            table.Settledate = reader.GetDateTime(8);
            table.Settledate2 = reader.GetDateTime(8);
        }
        /// <summary>
        /// Sets one Stats property by index 0 to 3, mirroring ReadStats. For example, field 2
        /// decodes Systemid into the SystemIDs enum, and field 4 throws.
        /// </summary>
        private static void ReadStatsField(Stats table, int field, MicexPtrReader reader)
        {
            int index = field;
            switch (index)
            {
                case 0:
                    table.Session = reader.GetLong(10);
                    return;
                case 1:
                    // Teversion is read as a long with argument 10, the same call used for
                    // Session.
                    table.Teversion = reader.GetLong(10);
                    return;
                case 2:
                    // Systemid and Testsystem are the two enum fields here, decoded into SystemIDs
                    // and YesNos.
                    table.Systemid = reader.Get<SystemIDs>(1);
                    return;
                case 3:
                    table.Testsystem = reader.Get<YesNos>(1);
                    return;
            }
            // Indexes outside 0 to 3 end here with the field value in the message.
            throw new ArgumentOutOfRangeException(StringDecryptor.Get(51801115), StringHelper.Put(LocalizedStrings.UnknownField, field));
        }
        /// <summary>
        /// Reads all four Stats properties; Session and Teversion come first, so the two enum reads
        /// follow them in the same order as cases 2 and 3.
        /// </summary>
        private static void ReadStats(Stats table, MicexPtrReader reader)
        {
            table.Session = reader.GetLong(10);
            table.Teversion = reader.GetLong(10);
            table.Systemid = reader.Get<SystemIDs>(1);
            table.Testsystem = reader.Get<YesNos>(1);
        }
        /// <summary>
        /// Sets one Tesystime property by index 0 to 3, matching ReadTesystime. For example, field
        /// 0 reads Time with GetDateTime(6), field 1 reads Date with GetDateTime(8), and field 4
        /// throws.
        /// </summary>
        private static void ReadTesystimeField(Tesystime table, int field, MicexPtrReader reader)
        {
            int index = field;
            switch (index)
            {
                case 0:
                    table.Time = reader.GetDateTime(6);
                    return;
                case 1:
                    table.Date = reader.GetDateTime(8);
                    return;
                case 2:
                    table.Tomorrowdate = reader.GetDateTime(8);
                    return;
                case 3:
                    // Microseconds is kept as a separate integer read with GetInt(6), next to the
                    // DateTime values.
                    table.Microseconds = reader.GetInt(6);
                    return;
            }
            // Any index outside 0 to 3 ends here with an ArgumentOutOfRangeException.
            throw new ArgumentOutOfRangeException(StringDecryptor.Get(51801088), StringHelper.Put(LocalizedStrings.UnknownField, field));
        }
        /// <summary>
        /// Reads all four Tesystime properties in order: Time, then Date and Tomorrowdate, then
        /// Microseconds, the same sequence as cases 0 to 3 of the field reader.
        /// </summary>
        private static void ReadTesystime(Tesystime table, MicexPtrReader reader)
        {
            table.Time = reader.GetDateTime(6);
            table.Date = reader.GetDateTime(8);
            table.Tomorrowdate = reader.GetDateTime(8);
            table.Microseconds = reader.GetInt(6);
        }
    }
}
