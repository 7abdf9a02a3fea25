/*
 * Fills table-row objects for eight record kinds (Oneorder, Orders, Positions, Pricemovelimit,
 * Quotebook, Quotes, Reports, RepoNegdealbook) from a MicexPtrReader. Each kind has a pair of
 * static helpers. SetRead assigns every property through one fixed sequence of reader calls, while
 * SetReadField assigns the single property chosen by a zero-based index and throws for any index
 * outside that table's range. Within each pair, the property at a given position, the reader
 * method and its numeric argument are identical, so the two methods must always be edited
 * together. The helpers keep no state of their own; data flows only from the reader into the
 * object passed in.
 */
using System;
using System.Security;
using System.Text;

using Ecng.Common;
using Ecng.Collections;
using Ecng.Interop;

using StockSharp.Messages;

using StockSharp.Algo;
using StockSharp.Logging;
using StockSharp.Localization;

using StockSharp.Micex.Native.Tables;

namespace StockSharp.Micex.Native
{
	public partial class MicexClient : BaseLogReceiver
	{
        /// <summary>
        /// Sets one Oneorder property chosen by field index i (0 to 43), using the same reader call
        /// and argument that SetRead uses at that position, so a row can be filled one field at a
        /// time instead of all at once. For example, i = 13 assigns Price from
        /// reader.GetDecimal(9), and i = 19 assigns Linkedorder from reader.GetLong(12). Any i of
        /// 44 or more, or any negative i, reaches the default branch. Only the one chosen property
        /// is touched; every other property of the object keeps whatever value it already had.
        /// </summary>
        private static void SetReadField(Oneorder oneorder, int i, MicexPtrReader reader)
        {
            // Each case label is the field's position in the Oneorder layout. The numbering runs 0
            // to 43 with no gaps, which lets an index map directly onto a property. Inserting a
            // field in the middle would renumber every later case and would need the same change
            // in SetRead.
            switch (i)
            {
                case 0:
                    oneorder.Orderno = reader.GetLong(12);
                    break;
                case 1:
                    // Ordertime is read with GetDateTime(6), while Settledate at case 18 uses
                    // GetDateTime(8). The argument belongs to each field and must match that
                    // field's line in SetRead.
                    oneorder.Ordertime = reader.GetDateTime(6);
                    break;
                case 2:
                    oneorder.Status = reader.Get<OrderStatuses>(1);
                    break;
                case 3:
                    oneorder.Mktlimit = reader.Get<MktLimits>(1);
                    break;
                case 4:
                    oneorder.Buysell = reader.Get<BuySells>(1);
                    break;
                case 5:
                    oneorder.Splitflag = reader.Get<SplitFlags>(1);
                    break;
                case 6:
                    // Immcancel, Period (case 23) and Activationtype (case 41) are requested with
                    // nullable enum type arguments, unlike Status, Mktlimit, Buysell and the other
                    // enums here. Changing a type argument changes which Get<T> instantiation
                    // fills the property.
                    oneorder.Immcancel = reader.Get<ImmCancels?>(1);
                    break;
                case 7:
                    oneorder.Brokerref = reader.GetString(20);
                    break;
                case 8:
                    oneorder.Userid = reader.GetString(12);
                    break;
                case 9:
                    oneorder.Firmid = reader.GetString(12);
                    break;
                case 10:
                    oneorder.Account = reader.GetString(12);
                    break;
                case 11:
                    oneorder.Secboard = reader.GetString(4);
                    break;
                case 12:
                    oneorder.Seccode = reader.GetString(12);
                    break;
                case 13:
                    oneorder.Price = reader.GetDecimal(9);
                    break;
                case 14:
                    oneorder.Quantity = reader.GetLong(10);
                    break;
                case 15:
                    // Quantity, Hidden and Balance (cases 14 to 16) are all longs read with
                    // argument 10, while the order numbers Orderno and Linkedorder use
                    // GetLong(12).
                    oneorder.Hidden = reader.GetLong(10);
                    break;
                case 16:
                    oneorder.Balance = reader.GetLong(10);
                    break;
                case 17:
                    oneorder.Value = reader.GetDecimal(16);
                    break;
                case 18:
                    oneorder.Settledate = reader.GetDateTime(8);
                    break;
                case 19:
                    oneorder.Linkedorder = reader.GetLong(12);
                    break;
                case 20:
                    oneorder.Accruedint = reader.GetDecimal(16);
                    break;
                case 21:
                    oneorder.Entrytype = reader.Get<PriceEntryTypes>(1);
                    break;
                case 22:
                    oneorder.Yield = reader.GetDecimal(9);
                    break;
                case 23:
                    oneorder.Period = reader.Get<Periods?>(1);
                    break;
                case 24:
                    oneorder.Price2 = reader.GetDecimal(9);
                    break;
                case 25:
                    oneorder.Extref = reader.GetString(12);
                    break;
                case 26:
                    oneorder.Settlecode = reader.GetString(12);
                    break;
                case 27:
                    oneorder.Activationtime = reader.GetDateTime(6);
                    break;
                case 28:
                    oneorder.Clientcode = reader.GetString(12);
                    break;
                case 29:
                    oneorder.Marketmaker = reader.Get<YesNos>(1);
                    break;
                case 30:
                    // Updatetime (30), UpdateMicroseconds (31) and Microseconds (32) are separate
                    // fields with separate cases. Nothing here combines them, so any
                    // full-precision timestamp would have to be assembled from these properties
                    // after reading.
                    oneorder.Updatetime = reader.GetDateTime(6);
                    break;
                case 31:
                    oneorder.UpdateMicroseconds = reader.GetInt(6);
                    break;
                case 32:
                    oneorder.Microseconds = reader.GetInt(6);
                    break;
                case 33:
                    oneorder.Repoflag = reader.GetString(1);
                    break;
                case 34:
                    oneorder.Repoterm = reader.GetInt(4);
                    break;
                case 35:
                    oneorder.Repovalue = reader.GetDecimal(16);
                    break;
                case 36:
                    oneorder.Repovaluebalance = reader.GetDecimal(16);
                    break;
                case 37:
                    oneorder.Repo2value = reader.GetDecimal(16);
                    break;
                case 38:
                    oneorder.Bankaccid = reader.GetString(12);
                    break;
                case 39:
                    oneorder.Startdiscount = reader.GetDecimal(9);
                    break;
                case 40:
                    oneorder.Valueentrytype = reader.Get<ValueEntryTypes>(1);
                    break;
                case 41:
                    oneorder.Activationtype = reader.Get<OrderActivationTypes?>(1);
                    break;
                case 42:
                    oneorder.Currencyid = reader.GetString(4);
                    break;
                case 43:
                    oneorder.Bankid = reader.GetString(12);
                    break;
                default:
                    // Any index outside 0..43 ends up here. The exception names the parameter "i"
                    // and puts the bad index into the localized UnknownField message, so a wrong
                    // index fails at once instead of leaving a field silently unset.
                    throw new ArgumentOutOfRangeException("i", LocalizedStrings.UnknownField.Put(i));
            }
        }

        /// <summary>
        /// Fills all 44 Oneorder properties in one pass. The reader is given no field index, so the
        /// order of these calls is the only thing that links each value to its property. Line k of
        /// this list must correspond to case k of SetReadField(Oneorder, ...). Moving, adding or
        /// removing one line would put every later value on the wrong property.
        /// </summary>
        private static void SetRead(Oneorder oneorder, MicexPtrReader reader)
        {
            oneorder.Orderno = reader.GetLong(12);
            oneorder.Ordertime = reader.GetDateTime(6);
            oneorder.Status = reader.Get<OrderStatuses>(1);
            oneorder.Mktlimit = reader.Get<MktLimits>(1);
            oneorder.Buysell = reader.Get<BuySells>(1);
            oneorder.Splitflag = reader.Get<SplitFlags>(1);
            oneorder.Immcancel = reader.Get<ImmCancels?>(1);
            // Brokerref is the only string here read with argument 20. Most other text fields use
            // 12, Secboard and Currencyid use 4, and Repoflag uses 1.
            oneorder.Brokerref = reader.GetString(20);
            oneorder.Userid = reader.GetString(12);
            oneorder.Firmid = reader.GetString(12);
            oneorder.Account = reader.GetString(12);
            oneorder.Secboard = reader.GetString(4);
            oneorder.Seccode = reader.GetString(12);
            // Price, Yield, Price2 and Startdiscount are decimals read with argument 9, while the
            // money-like totals Value, Accruedint and the repo values use GetDecimal(16).
            oneorder.Price = reader.GetDecimal(9);
            oneorder.Quantity = reader.GetLong(10);
            oneorder.Hidden = reader.GetLong(10);
            oneorder.Balance = reader.GetLong(10);
            oneorder.Value = reader.GetDecimal(16);
            oneorder.Settledate = reader.GetDateTime(8);
            oneorder.Linkedorder = reader.GetLong(12);
            oneorder.Accruedint = reader.GetDecimal(16);
            oneorder.Entrytype = reader.Get<PriceEntryTypes>(1);
            oneorder.Yield = reader.GetDecimal(9);
            oneorder.Period = reader.Get<Periods?>(1);
            oneorder.Price2 = reader.GetDecimal(9);
            oneorder.Extref = reader.GetString(12);
            oneorder.Settlecode = reader.GetString(12);
            oneorder.Activationtime = reader.GetDateTime(6);
            oneorder.Clientcode = reader.GetString(12);
            oneorder.Marketmaker = reader.Get<YesNos>(1);
            oneorder.Updatetime = reader.GetDateTime(6);
            oneorder.UpdateMicroseconds = reader.GetInt(6);
            oneorder.Microseconds = reader.GetInt(6);
            // Repoflag is read with GetString(1) and stored as a string rather than through
            // Get<T>, so no enum mapping is applied to it here.
            oneorder.Repoflag = reader.GetString(1);
            oneorder.Repoterm = reader.GetInt(4);
            oneorder.Repovalue = reader.GetDecimal(16);
            oneorder.Repovaluebalance = reader.GetDecimal(16);
            oneorder.Repo2value = reader.GetDecimal(16);
            oneorder.Bankaccid = reader.GetString(12);
            oneorder.Startdiscount = reader.GetDecimal(9);
            oneorder.Valueentrytype = reader.Get<ValueEntryTypes>(1);
            oneorder.Activationtype = reader.Get<OrderActivationTypes?>(1);
            oneorder.Currencyid = reader.GetString(4);
            oneorder.Bankid = reader.GetString(12);
        }

        /// <summary>
        /// Sets one Orders property by index i (0 to 43). The cases match SetReadField(Oneorder,
        /// ...) exactly: same property names, reader methods and arguments at every index. The two
        /// tables are still separate methods, so a layout change made to one is not picked up by
        /// the other. For example, i = 2 reads Status as OrderStatuses, and i = 44 throws.
        /// </summary>
        private static void SetReadField(Orders orders, int i, MicexPtrReader reader)
        {
            // The case position is the only link between an index and its property. It must agree
            // with the order of the statements in SetRead(Orders, ...).
            switch (i)
            {
                case 0:
                    orders.Orderno = reader.GetLong(12);
                    break;
                case 1:
                    orders.Ordertime = reader.GetDateTime(6);
                    break;
                case 2:
                    orders.Status = reader.Get<OrderStatuses>(1);
                    break;
                case 3:
                    orders.Mktlimit = reader.Get<MktLimits>(1);
                    break;
                case 4:
                    orders.Buysell = reader.Get<BuySells>(1);
                    break;
                case 5:
                    orders.Splitflag = reader.Get<SplitFlags>(1);
                    break;
                case 6:
                    // Immcancel, Period (23) and Activationtype (41) keep their nullable type
                    // arguments here as in Oneorder. Dropping the "?" would change the Get<T> call
                    // used for these properties.
                    orders.Immcancel = reader.Get<ImmCancels?>(1);
                    break;
                case 7:
                    orders.Brokerref = reader.GetString(20);
                    break;
                case 8:
                    orders.Userid = reader.GetString(12);
                    break;
                case 9:
                    orders.Firmid = reader.GetString(12);
                    break;
                case 10:
                    orders.Account = reader.GetString(12);
                    break;
                case 11:
                    orders.Secboard = reader.GetString(4);
                    break;
                case 12:
                    orders.Seccode = reader.GetString(12);
                    break;
                case 13:
                    orders.Price = reader.GetDecimal(9);
                    break;
                case 14:
                    orders.Quantity = reader.GetLong(10);
                    break;
                case 15:
                    orders.Hidden = reader.GetLong(10);
                    break;
                case 16:
                    orders.Balance = reader.GetLong(10);
                    break;
                case 17:
                    orders.Value = reader.GetDecimal(16);
                    break;
                case 18:
                    orders.Settledate = reader.GetDateTime(8);
                    break;
                case 19:
                    orders.Linkedorder = reader.GetLong(12);
                    break;
                case 20:
                    orders.Accruedint = reader.GetDecimal(16);
                    break;
                case 21:
                    orders.Entrytype = reader.Get<PriceEntryTypes>(1);
                    break;
                case 22:
                    orders.Yield = reader.GetDecimal(9);
                    break;
                case 23:
                    orders.Period = reader.Get<Periods?>(1);
                    break;
                case 24:
                    orders.Price2 = reader.GetDecimal(9);
                    break;
                case 25:
                    orders.Extref = reader.GetString(12);
                    break;
                case 26:
                    orders.Settlecode = reader.GetString(12);
                    break;
                case 27:
                    orders.Activationtime = reader.GetDateTime(6);
                    break;
                case 28:
                    orders.Clientcode = reader.GetString(12);
                    break;
                case 29:
                    orders.Marketmaker = reader.Get<YesNos>(1);
                    break;
                case 30:
                    // Updatetime, UpdateMicroseconds and Microseconds stay three independent
                    // properties, read in that order at indexes 30 to 32.
                    orders.Updatetime = reader.GetDateTime(6);
                    break;
                case 31:
                    orders.UpdateMicroseconds = reader.GetInt(6);
                    break;
                case 32:
                    orders.Microseconds = reader.GetInt(6);
                    break;
                case 33:
                    orders.Repoflag = reader.GetString(1);
                    break;
                case 34:
                    orders.Repoterm = reader.GetInt(4);
                    break;
                case 35:
                    orders.Repovalue = reader.GetDecimal(16);
                    break;
                case 36:
                    orders.Repovaluebalance = reader.GetDecimal(16);
                    break;
                case 37:
                    orders.Repo2value = reader.GetDecimal(16);
                    break;
                case 38:
                    orders.Bankaccid = reader.GetString(12);
                    break;
                case 39:
                    orders.Startdiscount = reader.GetDecimal(9);
                    break;
                case 40:
                    orders.Valueentrytype = reader.Get<ValueEntryTypes>(1);
                    break;
                case 41:
                    orders.Activationtype = reader.Get<OrderActivationTypes?>(1);
                    break;
                case 42:
                    orders.Currencyid = reader.GetString(4);
                    break;
                case 43:
                    orders.Bankid = reader.GetString(12);
                    break;
                default:
                    // Indexes of 44 or more, and negative ones, throw ArgumentOutOfRangeException
                    // with the bad value in the localized message.
                    throw new ArgumentOutOfRangeException("i", LocalizedStrings.UnknownField.Put(i));
            }
        }

        /// <summary>
        /// Reads all 44 Orders fields in one sequence. The order must be the same as the case
        /// numbers in SetReadField(Orders, ...), because the reader receives no position to go by.
        /// </summary>
        private static void SetRead(Orders orders, MicexPtrReader reader)
        {
            orders.Orderno = reader.GetLong(12);
            orders.Ordertime = reader.GetDateTime(6);
            orders.Status = reader.Get<OrderStatuses>(1);
            orders.Mktlimit = reader.Get<MktLimits>(1);
            orders.Buysell = reader.Get<BuySells>(1);
            orders.Splitflag = reader.Get<SplitFlags>(1);
            orders.Immcancel = reader.Get<ImmCancels?>(1);
            // As in Oneorder, Brokerref is read with argument 20 and Secboard and Currencyid with
            // 4. These arguments must stay equal to the matching cases above.
            orders.Brokerref = reader.GetString(20);
            orders.Userid = reader.GetString(12);
            orders.Firmid = reader.GetString(12);
            orders.Account = reader.GetString(12);
            orders.Secboard = reader.GetString(4);
            orders.Seccode = reader.GetString(12);
            orders.Price = reader.GetDecimal(9);
            orders.Quantity = reader.GetLong(10);
            orders.Hidden = reader.GetLong(10);
            orders.Balance = reader.GetLong(10);
            orders.Value = reader.GetDecimal(16);
            orders.Settledate = reader.GetDateTime(8);
            orders.Linkedorder = reader.GetLong(12);
            orders.Accruedint = reader.GetDecimal(16);
            orders.Entrytype = reader.Get<PriceEntryTypes>(1);
            orders.Yield = reader.GetDecimal(9);
            orders.Period = reader.Get<Periods?>(1);
            orders.Price2 = reader.GetDecimal(9);
            orders.Extref = reader.GetString(12);
            orders.Settlecode = reader.GetString(12);
            orders.Activationtime = reader.GetDateTime(6);
            orders.Clientcode = reader.GetString(12);
            orders.Marketmaker = reader.Get<YesNos>(1);
            orders.Updatetime = reader.GetDateTime(6);
            orders.UpdateMicroseconds = reader.GetInt(6);
            orders.Microseconds = reader.GetInt(6);
            orders.Repoflag = reader.GetString(1);
            orders.Repoterm = reader.GetInt(4);
            orders.Repovalue = reader.GetDecimal(16);
            orders.Repovaluebalance = reader.GetDecimal(16);
            orders.Repo2value = reader.GetDecimal(16);
            orders.Bankaccid = reader.GetString(12);
            orders.Startdiscount = reader.GetDecimal(9);
            orders.Valueentrytype = reader.Get<ValueEntryTypes>(1);
            orders.Activationtype = reader.Get<OrderActivationTypes?>(1);
            orders.Currencyid = reader.GetString(4);
            orders.Bankid = reader.GetString(12);
        }

        /// <summary>
        /// Sets one Positions property by index i (0 to 15). The first five fields are strings
        /// (Firmid, Currcode, Tag, Bankaccid, Description), and the remaining eleven are decimals,
        /// all read with GetDecimal(17). For example, i = 12 assigns Netto and i = 3 assigns
        /// Bankaccid. Any i from 16 up, or below 0, throws.
        /// </summary>
        private static void SetReadField(Positions positions, int i, MicexPtrReader reader)
        {
            switch (i)
            {
                case 0:
                    positions.Firmid = reader.GetString(12);
                    break;
                case 1:
                    positions.Currcode = reader.GetString(4);
                    break;
                case 2:
                    positions.Tag = reader.GetString(4);
                    break;
                case 3:
                    positions.Bankaccid = reader.GetString(12);
                    break;
                case 4:
                    // Description is read with argument 30, the largest string argument used in
                    // this file.
                    positions.Description = reader.GetString(30);
                    break;
                case 5:
                    // From here to case 15, every field is a decimal read with the same argument.
                    // Only the case number distinguishes, for example, Openbal from Settlebal.
                    positions.Openbal = reader.GetDecimal(17);
                    break;
                case 6:
                    positions.Currentpos = reader.GetDecimal(17);
                    break;
                case 7:
                    positions.Plannedpos = reader.GetDecimal(17);
                    break;
                case 8:
                    positions.Limit1 = reader.GetDecimal(17);
                    break;
                case 9:
                    positions.Limit2 = reader.GetDecimal(17);
                    break;
                case 10:
                    positions.Orderbuy = reader.GetDecimal(17);
                    break;
                case 11:
                    positions.Ordersell = reader.GetDecimal(17);
                    break;
                case 12:
                    positions.Netto = reader.GetDecimal(17);
                    break;
                case 13:
                    positions.Margincall = reader.GetDecimal(17);
                    break;
                case 14:
                    positions.Plannedbal = reader.GetDecimal(17);
                    break;
                case 15:
                    positions.Settlebal = reader.GetDecimal(17);
                    break;
                default:
                    // Rejects any index outside 0..15, naming the parameter and the value in the
                    // exception.
                    throw new ArgumentOutOfRangeException("i", LocalizedStrings.UnknownField.Put(i));
            }
        }

        /// <summary>
        /// Reads the sixteen Positions fields in case order: five strings, then eleven
        /// GetDecimal(17) calls. Swapping two of the decimal lines would give no type error but
        /// would exchange their values.
        /// </summary>
        private static void SetRead(Positions positions, MicexPtrReader reader)
        {
            positions.Firmid = reader.GetString(12);
            positions.Currcode = reader.GetString(4);
            positions.Tag = reader.GetString(4);
            positions.Bankaccid = reader.GetString(12);
            positions.Description = reader.GetString(30);
            positions.Openbal = reader.GetDecimal(17);
            positions.Currentpos = reader.GetDecimal(17);
            positions.Plannedpos = reader.GetDecimal(17);
            positions.Limit1 = reader.GetDecimal(17);
            positions.Limit2 = reader.GetDecimal(17);
            positions.Orderbuy = reader.GetDecimal(17);
            positions.Ordersell = reader.GetDecimal(17);
            positions.Netto = reader.GetDecimal(17);
            positions.Margincall = reader.GetDecimal(17);
            positions.Plannedbal = reader.GetDecimal(17);
            positions.Settlebal = reader.GetDecimal(17);
        }

        /// <summary>
        /// Sets one Pricemovelimit property by index. It has four fields: Secboard (0), Seccode
        /// (1), Upperlimit (2) and Lowerlimit (3). For example, i = 2 reads Upperlimit with
        /// GetDecimal(9), and i = 4 throws.
        /// </summary>
        private static void SetReadField(Pricemovelimit pricemovelimit, int i, MicexPtrReader reader)
        {
            switch (i)
            {
                case 0:
                    pricemovelimit.Secboard = reader.GetString(4);
                    break;
                case 1:
                    pricemovelimit.Seccode = reader.GetString(12);
                    break;
                case 2:
                    // Upperlimit and Lowerlimit share a reader call and argument, so only their
                    // order separates them. Keep them consistent with SetRead.
                    pricemovelimit.Upperlimit = reader.GetDecimal(9);
                    break;
                case 3:
                    pricemovelimit.Lowerlimit = reader.GetDecimal(9);
                    break;
                default:
                    throw new ArgumentOutOfRangeException("i", LocalizedStrings.UnknownField.Put(i));
            }
        }

        /// <summary>
        /// Reads the four Pricemovelimit fields in index order: board and code strings first, then
        /// upper and lower limits.
        /// </summary>
        private static void SetRead(Pricemovelimit pricemovelimit, MicexPtrReader reader)
        {
            pricemovelimit.Secboard = reader.GetString(4);
            pricemovelimit.Seccode = reader.GetString(12);
            pricemovelimit.Upperlimit = reader.GetDecimal(9);
            pricemovelimit.Lowerlimit = reader.GetDecimal(9);
        }

        /// <summary>
        /// Sets one Quotebook property by index i (0 to 7). The table opens with Secboard and
        /// Seccode like Pricemovelimit, then side, quote number, firm, quantity, price and
        /// settlement code. For example, i = 5 assigns Quantity from GetLong(10).
        /// </summary>
        private static void SetReadField(Quotebook quotebook, int i, MicexPtrReader reader)
        {
            switch (i)
            {
                case 0:
                    quotebook.Secboard = reader.GetString(4);
                    break;
                case 1:
                    quotebook.Seccode = reader.GetString(12);
                    break;
                case 2:
                    // Buysell is read as the non-nullable BuySells enum here, the same as in the
                    // order tables.
                    quotebook.Buysell = reader.Get<BuySells>(1);
                    break;
                case 3:
                    quotebook.Quoteno = reader.GetLong(12);
                    break;
                case 4:
                    quotebook.Firmid = reader.GetString(12);
                    break;
                case 5:
                    quotebook.Quantity = reader.GetLong(10);
                    break;
                case 6:
                    quotebook.Price = reader.GetDecimal(9);
                    break;
                case 7:
                    quotebook.Settlecode = reader.GetString(12);
                    break;
                default:
                    // Indexes of 8 or more, and negative ones, throw with the bad index in the
                    // message.
                    throw new ArgumentOutOfRangeException("i", LocalizedStrings.UnknownField.Put(i));
            }
        }

        /// <summary>
        /// Reads the eight Quotebook fields in one pass, in the same order as the cases of
        /// SetReadField(Quotebook, ...).
        /// </summary>
        private static void SetRead(Quotebook quotebook, MicexPtrReader reader)
        {
            quotebook.Secboard = reader.GetString(4);
            quotebook.Seccode = reader.GetString(12);
            quotebook.Buysell = reader.Get<BuySells>(1);
            quotebook.Quoteno = reader.GetLong(12);
            quotebook.Firmid = reader.GetString(12);
            quotebook.Quantity = reader.GetLong(10);
            quotebook.Price = reader.GetDecimal(9);
            quotebook.Settlecode = reader.GetString(12);
        }

        /// <summary>
        /// Sets one Quotes property by index i (0 to 22). It starts with quote number, time and
        /// status, then covers the repo-related fields up to the Origin* values. For example, i =
        /// 11 assigns Reporate from GetDecimal(9), and i = 23 throws.
        /// </summary>
        private static void SetReadField(Quotes quotes, int i, MicexPtrReader reader)
        {
            switch (i)
            {
                case 0:
                    quotes.Quoteno = reader.GetLong(12);
                    break;
                case 1:
                    quotes.Quotetime = reader.GetDateTime(6);
                    break;
                case 2:
                    quotes.Status = reader.Get<OrderStatuses>(1);
                    break;
                case 3:
                    quotes.Buysell = reader.Get<BuySells>(1);
                    break;
                case 4:
                    quotes.Userid = reader.GetString(12);
                    break;
                case 5:
                    quotes.Firmid = reader.GetString(12);
                    break;
                case 6:
                    quotes.Secboard = reader.GetString(4);
                    break;
                case 7:
                    quotes.Seccode = reader.GetString(12);
                    break;
                case 8:
                    quotes.Price = reader.GetDecimal(9);
                    break;
                case 9:
                    quotes.Quantity = reader.GetLong(10);
                    break;
                case 10:
                    quotes.Settlecode = reader.GetString(12);
                    break;
                case 11:
                    quotes.Reporate = reader.GetDecimal(9);
                    break;
                case 12:
                    quotes.Price2 = reader.GetDecimal(9);
                    break;
                case 13:
                    quotes.Extref = reader.GetString(12);
                    break;
                case 14:
                    // Period sits at index 14 here but at 23 in the order tables. The same
                    // property name has a different index in each table, so an index is only
                    // meaningful together with its table.
                    quotes.Period = reader.Get<Periods?>(1);
                    break;
                case 15:
                    quotes.Repovalue = reader.GetDecimal(16);
                    break;
                case 16:
                    quotes.Repoterm = reader.GetInt(4);
                    break;
                case 17:
                    quotes.Repo2value = reader.GetDecimal(16);
                    break;
                case 18:
                    quotes.Discount = reader.GetDecimal(9);
                    break;
                case 19:
                    // Repoentry, like Repoflag in the order tables, is a string read with
                    // GetString(1) rather than an enum.
                    quotes.Repoentry = reader.GetString(1);
                    break;
                case 20:
                    quotes.Originrepovalue = reader.GetDecimal(16);
                    break;
                case 21:
                    quotes.Originquantity = reader.GetLong(10);
                    break;
                case 22:
                    quotes.Origindiscount = reader.GetDecimal(9);
                    break;
                default:
                    // Rejects any index outside 0..22.
                    throw new ArgumentOutOfRangeException("i", LocalizedStrings.UnknownField.Put(i));
            }
        }

        /// <summary>
        /// Reads all 23 Quotes fields in case order. Quoteno comes first, where the order tables
        /// start with Orderno.
        /// </summary>
        private static void SetRead(Quotes quotes, MicexPtrReader reader)
        {
            quotes.Quoteno = reader.GetLong(12);
            quotes.Quotetime = reader.GetDateTime(6);
            quotes.Status = reader.Get<OrderStatuses>(1);
            quotes.Buysell = reader.Get<BuySells>(1);
            quotes.Userid = reader.GetString(12);
            quotes.Firmid = reader.GetString(12);
            quotes.Secboard = reader.GetString(4);
            quotes.Seccode = reader.GetString(12);
            quotes.Price = reader.GetDecimal(9);
            quotes.Quantity = reader.GetLong(10);
            quotes.Settlecode = reader.GetString(12);
            quotes.Reporate = reader.GetDecimal(9);
            quotes.Price2 = reader.GetDecimal(9);
            quotes.Extref = reader.GetString(12);
            quotes.Period = reader.Get<Periods?>(1);
            quotes.Repovalue = reader.GetDecimal(16);
            quotes.Repoterm = reader.GetInt(4);
            quotes.Repo2value = reader.GetDecimal(16);
            quotes.Discount = reader.GetDecimal(9);
            quotes.Repoentry = reader.GetString(1);
            quotes.Originrepovalue = reader.GetDecimal(16);
            quotes.Originquantity = reader.GetLong(10);
            quotes.Origindiscount = reader.GetDecimal(9);
        }

        /// <summary>
        /// Sets one Reports property by index i (0 to 17). Report number, date and time come first,
        /// then board, code, user, the two firm and trading-account pairs, and the amounts, status,
        /// type and kind. For example, i = 13 assigns Commission from GetDecimal(16), and i = 18
        /// throws.
        /// </summary>
        private static void SetReadField(Reports reports, int i, MicexPtrReader reader)
        {
            switch (i)
            {
                case 0:
                    reports.Reportno = reader.GetLong(12);
                    break;
                case 1:
                    // Reportdate and Reporttime are separate DateTime properties read with
                    // different arguments (8 and 6), the same split seen between Settledate and
                    // Ordertime in the order tables.
                    reports.Reportdate = reader.GetDateTime(8);
                    break;
                case 2:
                    reports.Reporttime = reader.GetDateTime(6);
                    break;
                case 3:
                    reports.Secboard = reader.GetString(4);
                    break;
                case 4:
                    reports.Seccode = reader.GetString(12);
                    break;
                case 5:
                    reports.Userid = reader.GetString(12);
                    break;
                case 6:
                    reports.Firmid = reader.GetString(12);
                    break;
                case 7:
                    reports.Trdaccid = reader.GetString(12);
                    break;
                case 8:
                    reports.Cpfirmid = reader.GetString(12);
                    break;
                case 9:
                    reports.Cptrdaccid = reader.GetString(12);
                    break;
                case 10:
                    reports.Quantity = reader.GetLong(10);
                    break;
                case 11:
                    reports.Value = reader.GetDecimal(16);
                    break;
                case 12:
                    // Status here uses ReportStatuses, not the OrderStatuses used by the order and
                    // quote tables, so the enum type must match the table being read.
                    reports.Status = reader.Get<ReportStatuses>(1);
                    break;
                case 13:
                    reports.Commission = reader.GetDecimal(16);
                    break;
                case 14:
                    reports.Withdrawtime = reader.GetDateTime(6);
                    break;
                case 15:
                    reports.Reporttype = reader.Get<ReportTypes>(1);
                    break;
                case 16:
                    reports.Reportkind = reader.GetString(1);
                    break;
                case 17:
                    reports.Numtrades = reader.GetInt(4);
                    break;
                default:
                    // Any index outside 0..17 fails here with the index in the message.
                    throw new ArgumentOutOfRangeException("i", LocalizedStrings.UnknownField.Put(i));
            }
        }

        /// <summary>
        /// Reads the eighteen Reports fields in index order. Reportkind stays a GetString(1)
        /// string, while Reporttype goes through Get&lt;ReportTypes&gt;.
        /// </summary>
        private static void SetRead(Reports reports, MicexPtrReader reader)
        {
            reports.Reportno = reader.GetLong(12);
            reports.Reportdate = reader.GetDateTime(8);
            reports.Reporttime = reader.GetDateTime(6);
            reports.Secboard = reader.GetString(4);
            reports.Seccode = reader.GetString(12);
            reports.Userid = reader.GetString(12);
            reports.Firmid = reader.GetString(12);
            reports.Trdaccid = reader.GetString(12);
            reports.Cpfirmid = reader.GetString(12);
            reports.Cptrdaccid = reader.GetString(12);
            reports.Quantity = reader.GetLong(10);
            reports.Value = reader.GetDecimal(16);
            reports.Status = reader.Get<ReportStatuses>(1);
            reports.Commission = reader.GetDecimal(16);
            reports.Withdrawtime = reader.GetDateTime(6);
            reports.Reporttype = reader.Get<ReportTypes>(1);
            reports.Reportkind = reader.GetString(1);
            reports.Numtrades = reader.GetInt(4);
        }

        /// <summary>
        /// Sets one RepoNegdealbook property by index i (0 to 9). Unlike the other tables here that
        /// carry a board, it starts with Buysell before Secboard and Seccode, so index 0 means the
        /// side, not the board. For example, i = 8 assigns Orderno from GetLong(12), and i = 10
        /// throws.
        /// </summary>
        private static void SetReadField(RepoNegdealbook repoNegdealbook, int i, MicexPtrReader reader)
        {
            switch (i)
            {
                case 0:
                    repoNegdealbook.Buysell = reader.Get<BuySells>(1);
                    break;
                case 1:
                    repoNegdealbook.Secboard = reader.GetString(4);
                    break;
                case 2:
                    repoNegdealbook.Seccode = reader.GetString(12);
                    break;
                case 3:
                    repoNegdealbook.Reporate = reader.GetDecimal(9);
                    break;
                case 4:
                    repoNegdealbook.Settlecode = reader.GetString(12);
                    break;
                case 5:
                    repoNegdealbook.Repoterm = reader.GetInt(4);
                    break;
                case 6:
                    repoNegdealbook.Repovalue = reader.GetDecimal(16);
                    break;
                case 7:
                    repoNegdealbook.Firmid = reader.GetString(12);
                    break;
                case 8:
                    repoNegdealbook.Orderno = reader.GetLong(12);
                    break;
                case 9:
                    repoNegdealbook.Quantity = reader.GetLong(10);
                    break;
                default:
                    // Rejects any index outside 0..9.
                    throw new ArgumentOutOfRangeException("i", LocalizedStrings.UnknownField.Put(i));
            }
        }

        /// <summary>
        /// Reads the ten RepoNegdealbook fields in case order, beginning with Buysell. The sequence
        /// must stay equal to the case numbering in SetReadField(RepoNegdealbook, ...).
        /// </summary>
        private static void SetRead(RepoNegdealbook repoNegdealbook, MicexPtrReader reader)
        {
            repoNegdealbook.Buysell = reader.Get<BuySells>(1);
            repoNegdealbook.Secboard = reader.GetString(4);
            repoNegdealbook.Seccode = reader.GetString(12);
            repoNegdealbook.Reporate = reader.GetDecimal(9);
            repoNegdealbook.Settlecode = reader.GetString(12);
            repoNegdealbook.Repoterm = reader.GetInt(4);
            repoNegdealbook.Repovalue = reader.GetDecimal(16);
            repoNegdealbook.Firmid = reader.GetString(12);
            repoNegdealbook.Orderno = reader.GetLong(12);
            repoNegdealbook.Quantity = reader.GetLong(10);
        }
    }
}
