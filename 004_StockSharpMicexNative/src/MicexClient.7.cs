/*
 * Fills typed row objects for several exchange tables from a MicexPtrReader, one property per
 * reader call. Most tables get a pair of static helpers. The full reader assigns every property in
 * a fixed sequence. The field reader takes a column index and assigns just that one property
 * through a switch whose case numbers follow the same sequence. The reader calls carry no offset,
 * so where each value comes from depends only on call order; the sequence in a full reader, the
 * case numbering in its field reader and the record layout must therefore stay in step. Field
 * readers throw ArgumentOutOfRangeException for any index they have no case for, and all helpers
 * keep no state of their own.
 */
using System;
using System.Text;
using StockSharp.Logging;
using StockSharp.Micex.Native.Tables;

namespace StockSharp.Micex.Native
{
    public partial class MicexClient : BaseLogReceiver
    {
        /// <summary>
        /// Copies one whole Onenegdeal record into the table object by reading its 44 columns in a
        /// fixed order, from Dealno to Bankaccid. Nothing here checks how many values the reader
        /// holds; the calls simply run in sequence. Inserting, dropping or swapping a line
        /// therefore shifts every later property onto the wrong column. Numeric and enum results
        /// are wrapped in new Nullable instances, so after this method those properties hold a
        /// value even though their types allow null.
        /// </summary>
        private static void ReadOnenegdeal(StockSharp.Micex.Native.Tables.Onenegdeal table, MicexPtrReader reader)
        {
            // The number passed with each call goes to the reader alongside the read, and the same
            // kind of column gets the same number throughout these helpers: 12 for every firm or
            // user id string, 4 for every Secboard.
            table.Dealno = new System.Nullable<long>(reader.GetLong(12));
            table.Dealtime = reader.GetDateTime(6);
            // Status and Buysell go through the generic Get with the target enum type and 1; the
            // result is wrapped, so both properties come out non-null.
            table.Status = new System.Nullable<OrderStatuses>(reader.Get<OrderStatuses>(1));
            table.Buysell = new System.Nullable<BuySells>(reader.Get<BuySells>(1));
            table.Brokerref = reader.GetString(20);
            table.Userid = reader.GetString(12);
            table.Firmid = reader.GetString(12);
            table.Cpfirmid = reader.GetString(12);
            table.Account = reader.GetString(12);
            table.Secboard = reader.GetString(4);
            table.Seccode = reader.GetString(12);
            // Price, Yield, Price2, Reporate and the discount columns pass 9 to GetDecimal. Money
            // amounts such as Value, Accruedint and the repo values pass 16. This holds in every
            // table here except Positions, which uses 17.
            table.Price = new System.Nullable<decimal>(reader.GetDecimal(9));
            table.Quantity = new System.Nullable<long>(reader.GetLong(10));
            table.Matchref = reader.GetString(10);
            table.Yield = new System.Nullable<decimal>(reader.GetDecimal(9));
            table.Price2 = new System.Nullable<decimal>(reader.GetDecimal(9));
            table.Settlecode = reader.GetString(12);
            table.Value = new System.Nullable<decimal>(reader.GetDecimal(16));
            table.Accruedint = new System.Nullable<decimal>(reader.GetDecimal(16));
            table.Quoteno = new System.Nullable<long>(reader.GetLong(12));
            table.Extref = reader.GetString(12);
            table.Reporate = new System.Nullable<decimal>(reader.GetDecimal(9));
            table.Refundrate = new System.Nullable<decimal>(reader.GetDecimal(9));
            // Repoentry is kept as a string read with 1. Status and Buysell also pass 1 but go
            // through the generic Get and become enums; Negdealentry further down is handled the
            // same way as Repoentry.
            table.Repoentry = reader.GetString(1);
            table.Repovalue = new System.Nullable<decimal>(reader.GetDecimal(16));
            table.Repo2value = new System.Nullable<decimal>(reader.GetDecimal(16));
            table.Repoterm = new System.Nullable<int>(reader.GetInt(4));
            table.Startdiscount = new System.Nullable<decimal>(reader.GetDecimal(9));
            table.Lowerdiscount = new System.Nullable<decimal>(reader.GetDecimal(9));
            table.Upperdiscount = new System.Nullable<decimal>(reader.GetDecimal(9));
            table.Blocksecurities = new System.Nullable<YesNos>(reader.Get<YesNos>(1));
            // Period differs from the wrapped enums: the nullable type itself is passed to Get, so
            // whether the property ends up null is left to the reader rather than forced to a
            // value here.
            table.Period = reader.Get<System.Nullable<Periods>>(1);
            table.Clientcode = reader.GetString(12);
            table.Updatetime = reader.GetDateTime(6);
            // Balance, Quantity and Originquantity all use GetLong(10), while number columns such
            // as Dealno and Quoteno use 12.
            table.Balance = new System.Nullable<long>(reader.GetLong(10));
            table.Originrepovalue = new System.Nullable<decimal>(reader.GetDecimal(16));
            table.Originquantity = new System.Nullable<long>(reader.GetLong(10));
            table.Origindiscount = new System.Nullable<decimal>(reader.GetDecimal(9));
            // Entrydate and Activationdate pass 8 to GetDateTime, while Dealtime, Updatetime and
            // Activationtime pass 6; the calls are otherwise identical, so keep each property
            // paired with its own number when editing.
            table.Entrydate = reader.GetDateTime(8);
            table.Activationdate = reader.GetDateTime(8);
            table.Activationtime = reader.GetDateTime(6);
            table.Originvalue = new System.Nullable<decimal>(reader.GetDecimal(16));
            table.Negdealentry = reader.GetString(1);
            table.Bankaccid = reader.GetString(12);
        }
        /// <summary>
        /// Assigns exactly one Oneorder property, chosen by fieldIndex, and leaves every other
        /// property as it was. A table object can therefore be updated column by column across
        /// several calls. Case numbers 0 to 39 follow the order of ReadOneorder: 0 is Orderno, 13
        /// is Price and 39 is Activationtype. A change to one method's column order must be
        /// mirrored in the other, and each case passes the reader the same number the full reader
        /// uses for that column.
        /// </summary>
        private static void ReadOneorderField(StockSharp.Micex.Native.Tables.Oneorder table, int fieldIndex, MicexPtrReader reader)
        {
            // The index is copied to a local for the switch, while the error path below still
            // reports fieldIndex itself; both hold the same value.
            int field = fieldIndex;
            switch (field)
            {
                case 0:
                    {
                        table.Orderno = new System.Nullable<long>(reader.GetLong(12));
                        break;
                    }
                case 1:
                    {
                        table.Ordertime = reader.GetDateTime(6);
                        break;
                    }
                case 2:
                    {
                        table.Status = new System.Nullable<OrderStatuses>(reader.Get<OrderStatuses>(1));
                        break;
                    }
                case 3:
                    {
                        table.Mktlimit = new System.Nullable<MktLimits>(reader.Get<MktLimits>(1));
                        break;
                    }
                case 4:
                    {
                        table.Buysell = new System.Nullable<BuySells>(reader.Get<BuySells>(1));
                        break;
                    }
                case 5:
                    {
                        table.Splitflag = new System.Nullable<SplitFlags>(reader.Get<SplitFlags>(1));
                        break;
                    }
                case 6:
                    {
                        // Immcancel, Period and Activationtype are the only numeric or enum
                        // columns in this switch read as nullable types directly. They are
                        // therefore the only ones that can be left null by this method; every
                        // other numeric or enum case wraps its result in a Nullable that has a
                        // value.
                        table.Immcancel = reader.Get<System.Nullable<ImmCancels>>(1);
                        break;
                    }
                case 7:
                    {
                        table.Brokerref = reader.GetString(20);
                        break;
                    }
                case 8:
                    {
                        table.Userid = reader.GetString(12);
                        break;
                    }
                case 9:
                    {
                        table.Firmid = reader.GetString(12);
                        break;
                    }
                case 10:
                    {
                        table.Account = reader.GetString(12);
                        break;
                    }
                case 11:
                    {
                        table.Secboard = reader.GetString(4);
                        break;
                    }
                case 12:
                    {
                        table.Seccode = reader.GetString(12);
                        break;
                    }
                case 13:
                    {
                        table.Price = new System.Nullable<decimal>(reader.GetDecimal(9));
                        break;
                    }
                case 14:
                    {
                        table.Quantity = new System.Nullable<long>(reader.GetLong(10));
                        break;
                    }
                case 15:
                    {
                        // Hidden and Balance use the same GetLong(10) as Quantity, so cases 14 to
                        // 16 differ only in the property they assign.
                        table.Hidden = new System.Nullable<long>(reader.GetLong(10));
                        break;
                    }
                case 16:
                    {
                        table.Balance = new System.Nullable<long>(reader.GetLong(10));
                        break;
                    }
                case 17:
                    {
                        table.Value = new System.Nullable<decimal>(reader.GetDecimal(16));
                        break;
                    }
                case 18:
                    {
                        table.Accruedint = new System.Nullable<decimal>(reader.GetDecimal(16));
                        break;
                    }
                case 19:
                    {
                        table.Entrytype = new System.Nullable<PriceEntryTypes>(reader.Get<PriceEntryTypes>(1));
                        break;
                    }
                case 20:
                    {
                        table.Yield = new System.Nullable<decimal>(reader.GetDecimal(9));
                        break;
                    }
                case 21:
                    {
                        table.Period = reader.Get<System.Nullable<Periods>>(1);
                        break;
                    }
                case 22:
                    {
                        table.Price2 = new System.Nullable<decimal>(reader.GetDecimal(9));
                        break;
                    }
                case 23:
                    {
                        table.Extref = reader.GetString(12);
                        break;
                    }
                case 24:
                    {
                        table.Settlecode = reader.GetString(12);
                        break;
                    }
                case 25:
                    {
                        table.Activationtime = reader.GetDateTime(6);
                        break;
                    }
                case 26:
                    {
                        table.Clientcode = reader.GetString(12);
                        break;
                    }
                case 27:
                    {
                        table.Marketmaker = new System.Nullable<YesNos>(reader.Get<YesNos>(1));
                        break;
                    }
                case 28:
                    {
                        table.Updatetime = reader.GetDateTime(6);
                        break;
                    }
                case 29:
                    {
                        // UpdateMicroseconds and Microseconds are separate int properties read
                        // with 6. They are not merged into Updatetime or Ordertime, so any
                        // sub-second combination is left to the code that uses the table.
                        table.UpdateMicroseconds = new System.Nullable<int>(reader.GetInt(6));
                        break;
                    }
                case 30:
                    {
                        table.Microseconds = new System.Nullable<int>(reader.GetInt(6));
                        break;
                    }
                case 31:
                    {
                        // Repoflag is a string read with 1, like Repoentry in the deal and quote
                        // tables, and is not mapped to an enum.
                        table.Repoflag = reader.GetString(1);
                        break;
                    }
                case 32:
                    {
                        table.Repoterm = new System.Nullable<int>(reader.GetInt(4));
                        break;
                    }
                case 33:
                    {
                        table.Repovalue = new System.Nullable<decimal>(reader.GetDecimal(16));
                        break;
                    }
                case 34:
                    {
                        table.Repovaluebalance = new System.Nullable<decimal>(reader.GetDecimal(16));
                        break;
                    }
                case 35:
                    {
                        table.Repo2value = new System.Nullable<decimal>(reader.GetDecimal(16));
                        break;
                    }
                case 36:
                    {
                        table.Bankaccid = reader.GetString(12);
                        break;
                    }
                case 37:
                    {
                        table.Startdiscount = new System.Nullable<decimal>(reader.GetDecimal(9));
                        break;
                    }
                case 38:
                    {
                        table.Valueentrytype = new System.Nullable<ValueEntryTypes>(reader.Get<ValueEntryTypes>(1));
                        break;
                    }
                case 39:
                    {
                        table.Activationtype = reader.Get<System.Nullable<OrderActivationTypes>>(1);
                        break;
                    }
                // Any index outside 0 to 39, for example 40 or -1, falls through to here and
                // raises ArgumentOutOfRangeException; no reader call is made for such an index.
                default:
                    {
                        string paramName = ax.gu(51802375);
                        // The message is built from the localized UnknownField template with the
                        // index substituted by StringHelper.Put, so an index of 40 appears as 40
                        // wherever the template places its argument.
                        string format = StockSharp.Localization.LocalizedStrings.UnknownField;
                        object[] args = new object[1];
                        args[0] = fieldIndex;
                        throw new System.ArgumentOutOfRangeException(paramName, Ecng.Common.StringHelper.Put(format, args));
                    }
            }
        }
        /// <summary>
        /// Reads a complete Oneorder record, 40 columns from Orderno to Activationtype, in exactly
        /// the order ReadOneorderField numbers them. Calling the field reader with 0 through 39 in
        /// turn would set the same properties in the same sequence. The body matches ReadOrders
        /// line for line, but the two are separate copies, so a change to one does not carry over
        /// to the other.
        /// </summary>
        private static void ReadOneorder(StockSharp.Micex.Native.Tables.Oneorder table, MicexPtrReader reader)
        {
            // Orderno leads with GetLong(12), the same call used for Quoteno and Reportno in the
            // quote and report tables.
            table.Orderno = new System.Nullable<long>(reader.GetLong(12));
            table.Ordertime = reader.GetDateTime(6);
            table.Status = new System.Nullable<OrderStatuses>(reader.Get<OrderStatuses>(1));
            table.Mktlimit = new System.Nullable<MktLimits>(reader.Get<MktLimits>(1));
            table.Buysell = new System.Nullable<BuySells>(reader.Get<BuySells>(1));
            table.Splitflag = new System.Nullable<SplitFlags>(reader.Get<SplitFlags>(1));
            // Immcancel is read straight into a nullable enum, so unlike its neighbours Mktlimit
            // and Splitflag it is not forced to hold a value.
            table.Immcancel = reader.Get<System.Nullable<ImmCancels>>(1);
            table.Brokerref = reader.GetString(20);
            table.Userid = reader.GetString(12);
            table.Firmid = reader.GetString(12);
            table.Account = reader.GetString(12);
            table.Secboard = reader.GetString(4);
            table.Seccode = reader.GetString(12);
            table.Price = new System.Nullable<decimal>(reader.GetDecimal(9));
            table.Quantity = new System.Nullable<long>(reader.GetLong(10));
            table.Hidden = new System.Nullable<long>(reader.GetLong(10));
            table.Balance = new System.Nullable<long>(reader.GetLong(10));
            table.Value = new System.Nullable<decimal>(reader.GetDecimal(16));
            table.Accruedint = new System.Nullable<decimal>(reader.GetDecimal(16));
            table.Entrytype = new System.Nullable<PriceEntryTypes>(reader.Get<PriceEntryTypes>(1));
            table.Yield = new System.Nullable<decimal>(reader.GetDecimal(9));
            table.Period = reader.Get<System.Nullable<Periods>>(1);
            table.Price2 = new System.Nullable<decimal>(reader.GetDecimal(9));
            table.Extref = reader.GetString(12);
            table.Settlecode = reader.GetString(12);
            table.Activationtime = reader.GetDateTime(6);
            table.Clientcode = reader.GetString(12);
            table.Marketmaker = new System.Nullable<YesNos>(reader.Get<YesNos>(1));
            table.Updatetime = reader.GetDateTime(6);
            // The two microsecond columns sit between Updatetime and Repoflag in the sequence.
            // Both use GetInt with 6, while Repoterm just below uses 4.
            table.UpdateMicroseconds = new System.Nullable<int>(reader.GetInt(6));
            table.Microseconds = new System.Nullable<int>(reader.GetInt(6));
            table.Repoflag = reader.GetString(1);
            table.Repoterm = new System.Nullable<int>(reader.GetInt(4));
            table.Repovalue = new System.Nullable<decimal>(reader.GetDecimal(16));
            table.Repovaluebalance = new System.Nullable<decimal>(reader.GetDecimal(16));
            table.Repo2value = new System.Nullable<decimal>(reader.GetDecimal(16));
            table.Bankaccid = reader.GetString(12);
            table.Startdiscount = new System.Nullable<decimal>(reader.GetDecimal(9));
            table.Valueentrytype = new System.Nullable<ValueEntryTypes>(reader.Get<ValueEntryTypes>(1));
            // Activationtype closes the record and, with Immcancel and Period, is one of the three
            // nullable-enum reads in this method.
            table.Activationtype = reader.Get<System.Nullable<OrderActivationTypes>>(1);
        }
        /// <summary>
        /// Sets one Orders property by column index, with the same 40 cases, properties and reader
        /// arguments as ReadOneorderField; only the table type and the number handed to the
        /// exception's parameter name differ. Columns 0 to 39 line up with ReadOrders, and an index
        /// outside that range throws before any read.
        /// </summary>
        private static void ReadOrdersField(StockSharp.Micex.Native.Tables.Orders table, int fieldIndex, MicexPtrReader reader)
        {
            int field = fieldIndex;
            // Each case is self-contained: one read, one assignment, then break, with no
            // fall-through. Setting column 16, Balance, therefore touches nothing else, such as
            // Quantity at 14 or Hidden at 15.
            switch (field)
            {
                case 0:
                    {
                        table.Orderno = new System.Nullable<long>(reader.GetLong(12));
                        break;
                    }
                case 1:
                    {
                        table.Ordertime = reader.GetDateTime(6);
                        break;
                    }
                case 2:
                    {
                        table.Status = new System.Nullable<OrderStatuses>(reader.Get<OrderStatuses>(1));
                        break;
                    }
                case 3:
                    {
                        table.Mktlimit = new System.Nullable<MktLimits>(reader.Get<MktLimits>(1));
                        break;
                    }
                case 4:
                    {
                        table.Buysell = new System.Nullable<BuySells>(reader.Get<BuySells>(1));
                        break;
                    }
                case 5:
                    {
                        table.Splitflag = new System.Nullable<SplitFlags>(reader.Get<SplitFlags>(1));
                        break;
                    }
                case 6:
                    {
                        table.Immcancel = reader.Get<System.Nullable<ImmCancels>>(1);
                        break;
                    }
                case 7:
                    {
                        table.Brokerref = reader.GetString(20);
                        break;
                    }
                case 8:
                    {
                        table.Userid = reader.GetString(12);
                        break;
                    }
                case 9:
                    {
                        table.Firmid = reader.GetString(12);
                        break;
                    }
                case 10:
                    {
                        table.Account = reader.GetString(12);
                        break;
                    }
                case 11:
                    {
                        table.Secboard = reader.GetString(4);
                        break;
                    }
                case 12:
                    {
                        table.Seccode = reader.GetString(12);
                        break;
                    }
                case 13:
                    {
                        table.Price = new System.Nullable<decimal>(reader.GetDecimal(9));
                        break;
                    }
                case 14:
                    {
                        table.Quantity = new System.Nullable<long>(reader.GetLong(10));
                        break;
                    }
                case 15:
                    {
                        table.Hidden = new System.Nullable<long>(reader.GetLong(10));
                        break;
                    }
                case 16:
                    {
                        table.Balance = new System.Nullable<long>(reader.GetLong(10));
                        break;
                    }
                case 17:
                    {
                        table.Value = new System.Nullable<decimal>(reader.GetDecimal(16));
                        break;
                    }
                case 18:
                    {
                        table.Accruedint = new System.Nullable<decimal>(reader.GetDecimal(16));
                        break;
                    }
                case 19:
                    {
                        table.Entrytype = new System.Nullable<PriceEntryTypes>(reader.Get<PriceEntryTypes>(1));
                        break;
                    }
                case 20:
                    {
                        table.Yield = new System.Nullable<decimal>(reader.GetDecimal(9));
                        break;
                    }
                case 21:
                    {
                        // Period is one of three nullable-enum reads in this switch, with
                        // Immcancel at 6 and Activationtype at 39; the other enum cases wrap their
                        // results.
                        table.Period = reader.Get<System.Nullable<Periods>>(1);
                        break;
                    }
                case 22:
                    {
                        table.Price2 = new System.Nullable<decimal>(reader.GetDecimal(9));
                        break;
                    }
                case 23:
                    {
                        table.Extref = reader.GetString(12);
                        break;
                    }
                case 24:
                    {
                        table.Settlecode = reader.GetString(12);
                        break;
                    }
                case 25:
                    {
                        table.Activationtime = reader.GetDateTime(6);
                        break;
                    }
                case 26:
                    {
                        table.Clientcode = reader.GetString(12);
                        break;
                    }
                case 27:
                    {
                        table.Marketmaker = new System.Nullable<YesNos>(reader.Get<YesNos>(1));
                        break;
                    }
                case 28:
                    {
                        table.Updatetime = reader.GetDateTime(6);
                        break;
                    }
                case 29:
                    {
                        table.UpdateMicroseconds = new System.Nullable<int>(reader.GetInt(6));
                        break;
                    }
                case 30:
                    {
                        table.Microseconds = new System.Nullable<int>(reader.GetInt(6));
                        break;
                    }
                case 31:
                    {
                        table.Repoflag = reader.GetString(1);
                        break;
                    }
                case 32:
                    {
                        table.Repoterm = new System.Nullable<int>(reader.GetInt(4));
                        break;
                    }
                case 33:
                    {
                        table.Repovalue = new System.Nullable<decimal>(reader.GetDecimal(16));
                        break;
                    }
                case 34:
                    {
                        table.Repovaluebalance = new System.Nullable<decimal>(reader.GetDecimal(16));
                        break;
                    }
                case 35:
                    {
                        table.Repo2value = new System.Nullable<decimal>(reader.GetDecimal(16));
                        break;
                    }
                case 36:
                    {
                        table.Bankaccid = reader.GetString(12);
                        break;
                    }
                case 37:
                    {
                        table.Startdiscount = new System.Nullable<decimal>(reader.GetDecimal(9));
                        break;
                    }
                case 38:
                    {
                        table.Valueentrytype = new System.Nullable<ValueEntryTypes>(reader.Get<ValueEntryTypes>(1));
                        break;
                    }
                case 39:
                    {
                        table.Activationtype = reader.Get<System.Nullable<OrderActivationTypes>>(1);
                        break;
                    }
                // Unknown indices such as 40 end here with ArgumentOutOfRangeException, whose
                // message embeds the index through the UnknownField template.
                default:
                    {
                        string paramName = ax.gu(51802380);
                        string format = StockSharp.Localization.LocalizedStrings.UnknownField;
                        object[] args = new object[1];
                        args[0] = fieldIndex;
                        throw new System.ArgumentOutOfRangeException(paramName, Ecng.Common.StringHelper.Put(format, args));
                    }
            }
        }
        /// <summary>
        /// Reads a full Orders record, 40 columns in the sequence ReadOrdersField numbers, and
        /// matches ReadOneorder line for line apart from the table type. All reads are positional,
        /// so a record that does not follow this order would fill properties from the wrong
        /// columns.
        /// </summary>
        private static void ReadOrders(StockSharp.Micex.Native.Tables.Orders table, MicexPtrReader reader)
        {
            table.Orderno = new System.Nullable<long>(reader.GetLong(12));
            table.Ordertime = reader.GetDateTime(6);
            table.Status = new System.Nullable<OrderStatuses>(reader.Get<OrderStatuses>(1));
            table.Mktlimit = new System.Nullable<MktLimits>(reader.Get<MktLimits>(1));
            table.Buysell = new System.Nullable<BuySells>(reader.Get<BuySells>(1));
            table.Splitflag = new System.Nullable<SplitFlags>(reader.Get<SplitFlags>(1));
            table.Immcancel = reader.Get<System.Nullable<ImmCancels>>(1);
            table.Brokerref = reader.GetString(20);
            table.Userid = reader.GetString(12);
            table.Firmid = reader.GetString(12);
            table.Account = reader.GetString(12);
            table.Secboard = reader.GetString(4);
            table.Seccode = reader.GetString(12);
            table.Price = new System.Nullable<decimal>(reader.GetDecimal(9));
            table.Quantity = new System.Nullable<long>(reader.GetLong(10));
            table.Hidden = new System.Nullable<long>(reader.GetLong(10));
            table.Balance = new System.Nullable<long>(reader.GetLong(10));
            table.Value = new System.Nullable<decimal>(reader.GetDecimal(16));
            table.Accruedint = new System.Nullable<decimal>(reader.GetDecimal(16));
            table.Entrytype = new System.Nullable<PriceEntryTypes>(reader.Get<PriceEntryTypes>(1));
            table.Yield = new System.Nullable<decimal>(reader.GetDecimal(9));
            table.Period = reader.Get<System.Nullable<Periods>>(1);
            table.Price2 = new System.Nullable<decimal>(reader.GetDecimal(9));
            table.Extref = reader.GetString(12);
            table.Settlecode = reader.GetString(12);
            table.Activationtime = reader.GetDateTime(6);
            table.Clientcode = reader.GetString(12);
            table.Marketmaker = new System.Nullable<YesNos>(reader.Get<YesNos>(1));
            table.Updatetime = reader.GetDateTime(6);
            table.UpdateMicroseconds = new System.Nullable<int>(reader.GetInt(6));
            table.Microseconds = new System.Nullable<int>(reader.GetInt(6));
            table.Repoflag = reader.GetString(1);
            table.Repoterm = new System.Nullable<int>(reader.GetInt(4));
            table.Repovalue = new System.Nullable<decimal>(reader.GetDecimal(16));
            table.Repovaluebalance = new System.Nullable<decimal>(reader.GetDecimal(16));
            table.Repo2value = new System.Nullable<decimal>(reader.GetDecimal(16));
            table.Bankaccid = reader.GetString(12);
            table.Startdiscount = new System.Nullable<decimal>(reader.GetDecimal(9));
            table.Valueentrytype = new System.Nullable<ValueEntryTypes>(reader.Get<ValueEntryTypes>(1));
            table.Activationtype = reader.Get<System.Nullable<OrderActivationTypes>>(1);
        }
        /// <summary>
        /// Sets one Positions property by index. Cases 0 to 4 are strings (Firmid, Currcode, Tag,
        /// Bankaccid, Description), and cases 5 to 15 are eleven decimals all read with
        /// GetDecimal(17). The numbering follows ReadPositions, and any other index throws.
        /// </summary>
        private static void ReadPositionsField(StockSharp.Micex.Native.Tables.Positions table, int fieldIndex, MicexPtrReader reader)
        {
            int field = fieldIndex;
            switch (field)
            {
                case 0:
                    {
                        table.Firmid = reader.GetString(12);
                        break;
                    }
                case 1:
                    {
                        // Currcode comes straight after Firmid and passes 4, the same number Tag
                        // and every Secboard use.
                        table.Currcode = reader.GetString(4);
                        break;
                    }
                case 2:
                    {
                        table.Tag = reader.GetString(4);
                        break;
                    }
                case 3:
                    {
                        table.Bankaccid = reader.GetString(12);
                        break;
                    }
                case 4:
                    {
                        // Description is read with 30, the largest number passed to GetString
                        // anywhere in these helpers; Brokerref in the order tables uses 20.
                        table.Description = reader.GetString(30);
                        break;
                    }
                case 5:
                    {
                        // Every balance and limit column from here to case 15 passes 17 to
                        // GetDecimal, not the 9 or 16 used in the order and quote tables. Copying
                        // a case from another table without adjusting the number would hand the
                        // reader a different argument.
                        table.Openbal = new System.Nullable<decimal>(reader.GetDecimal(17));
                        break;
                    }
                case 6:
                    {
                        table.Currentpos = new System.Nullable<decimal>(reader.GetDecimal(17));
                        break;
                    }
                case 7:
                    {
                        table.Plannedpos = new System.Nullable<decimal>(reader.GetDecimal(17));
                        break;
                    }
                case 8:
                    {
                        table.Limit1 = new System.Nullable<decimal>(reader.GetDecimal(17));
                        break;
                    }
                case 9:
                    {
                        table.Limit2 = new System.Nullable<decimal>(reader.GetDecimal(17));
                        break;
                    }
                case 10:
                    {
                        table.Orderbuy = new System.Nullable<decimal>(reader.GetDecimal(17));
                        break;
                    }
                case 11:
                    {
                        table.Ordersell = new System.Nullable<decimal>(reader.GetDecimal(17));
                        break;
                    }
                case 12:
                    {
                        table.Netto = new System.Nullable<decimal>(reader.GetDecimal(17));
                        break;
                    }
                case 13:
                    {
                        table.Margincall = new System.Nullable<decimal>(reader.GetDecimal(17));
                        break;
                    }
                case 14:
                    {
                        table.Plannedbal = new System.Nullable<decimal>(reader.GetDecimal(17));
                        break;
                    }
                case 15:
                    {
                        table.Settlebal = new System.Nullable<decimal>(reader.GetDecimal(17));
                        break;
                    }
                // Indices above 15 or below 0 throw ArgumentOutOfRangeException with the index in
                // the message, after no read at all.
                default:
                    {
                        string paramName = ax.gu(51802353);
                        string format = StockSharp.Localization.LocalizedStrings.UnknownField;
                        object[] args = new object[1];
                        args[0] = fieldIndex;
                        throw new System.ArgumentOutOfRangeException(paramName, Ecng.Common.StringHelper.Put(format, args));
                    }
            }
        }
        /// <summary>
        /// Reads a complete Positions record of 16 columns, five strings followed by eleven
        /// decimals, in the order ReadPositionsField numbers them. The decimals are wrapped, so
        /// Openbal through Settlebal all hold values afterwards.
        /// </summary>
        private static void ReadPositions(StockSharp.Micex.Native.Tables.Positions table, MicexPtrReader reader)
        {
            table.Firmid = reader.GetString(12);
            table.Currcode = reader.GetString(4);
            table.Tag = reader.GetString(4);
            table.Bankaccid = reader.GetString(12);
            table.Description = reader.GetString(30);
            table.Openbal = new System.Nullable<decimal>(reader.GetDecimal(17));
            table.Currentpos = new System.Nullable<decimal>(reader.GetDecimal(17));
            table.Plannedpos = new System.Nullable<decimal>(reader.GetDecimal(17));
            table.Limit1 = new System.Nullable<decimal>(reader.GetDecimal(17));
            table.Limit2 = new System.Nullable<decimal>(reader.GetDecimal(17));
            table.Orderbuy = new System.Nullable<decimal>(reader.GetDecimal(17));
            table.Ordersell = new System.Nullable<decimal>(reader.GetDecimal(17));
            table.Netto = new System.Nullable<decimal>(reader.GetDecimal(17));
            table.Margincall = new System.Nullable<decimal>(reader.GetDecimal(17));
            table.Plannedbal = new System.Nullable<decimal>(reader.GetDecimal(17));
            table.Settlebal = new System.Nullable<decimal>(reader.GetDecimal(17));
        }
        /// <summary>
        /// Sets one Pricemovelimit property: 0 is Secboard, 1 is Seccode, 2 is Upperlimit and 3 is
        /// Lowerlimit. The two limits use GetDecimal(9), the same call used for Price in the order
        /// tables. Any fieldIndex of 4 or more, or below 0, reaches the default case and throws.
        /// </summary>
        private static void ReadPricemovelimitField(StockSharp.Micex.Native.Tables.Pricemovelimit table, int fieldIndex, MicexPtrReader reader)
        {
            int field = fieldIndex;
            switch (field)
            {
                case 0:
                    {
                        table.Secboard = reader.GetString(4);
                        break;
                    }
                case 1:
                    {
                        table.Seccode = reader.GetString(12);
                        break;
                    }
                case 2:
                    {
                        table.Upperlimit = new System.Nullable<decimal>(reader.GetDecimal(9));
                        break;
                    }
                case 3:
                    {
                        table.Lowerlimit = new System.Nullable<decimal>(reader.GetDecimal(9));
                        break;
                    }
                // Reached for every index other than 0 to 3; the exception carries the index
                // through the UnknownField template.
                default:
                    {
                        string paramName = ax.gu(51802342);
                        string format = StockSharp.Localization.LocalizedStrings.UnknownField;
                        object[] args = new object[1];
                        args[0] = fieldIndex;
                        throw new System.ArgumentOutOfRangeException(paramName, Ecng.Common.StringHelper.Put(format, args));
                    }
            }
        }
        /// <summary>
        /// Reads the four Pricemovelimit columns in index order. The upper limit precedes the lower
        /// one, so swapping those two lines would exchange the bounds without any error.
        /// </summary>
        private static void ReadPricemovelimit(StockSharp.Micex.Native.Tables.Pricemovelimit table, MicexPtrReader reader)
        {
            table.Secboard = reader.GetString(4);
            table.Seccode = reader.GetString(12);
            table.Upperlimit = new System.Nullable<decimal>(reader.GetDecimal(9));
            table.Lowerlimit = new System.Nullable<decimal>(reader.GetDecimal(9));
        }
        /// <summary>
        /// Sets one Quotebook property by index 0 to 7, in the order ReadQuotebook uses. Quoteno at
        /// 3 and Quantity at 5 become non-null longs, and Price at 6 a non-null decimal.
        /// </summary>
        private static void ReadQuotebookField(StockSharp.Micex.Native.Tables.Quotebook table, int fieldIndex, MicexPtrReader reader)
        {
            int field = fieldIndex;
            switch (field)
            {
                case 0:
                    {
                        table.Secboard = reader.GetString(4);
                        break;
                    }
                case 1:
                    {
                        table.Seccode = reader.GetString(12);
                        break;
                    }
                case 2:
                    {
                        // Buysell is wrapped after the generic read, so a quote book row updated
                        // through case 2 carries a side value afterwards.
                        table.Buysell = new System.Nullable<BuySells>(reader.Get<BuySells>(1));
                        break;
                    }
                case 3:
                    {
                        // Quoteno sits at index 3 here but at 0 in the Quotes table, so the same
                        // property name does not mean the same column number across tables.
                        table.Quoteno = new System.Nullable<long>(reader.GetLong(12));
                        break;
                    }
                case 4:
                    {
                        table.Firmid = reader.GetString(12);
                        break;
                    }
                case 5:
                    {
                        table.Quantity = new System.Nullable<long>(reader.GetLong(10));
                        break;
                    }
                case 6:
                    {
                        table.Price = new System.Nullable<decimal>(reader.GetDecimal(9));
                        break;
                    }
                case 7:
                    {
                        table.Settlecode = reader.GetString(12);
                        break;
                    }
                // Indices outside 0 to 7 throw ArgumentOutOfRangeException with the index in the
                // message.
                default:
                    {
                        string paramName = ax.gu(51802347);
                        string format = StockSharp.Localization.LocalizedStrings.UnknownField;
                        object[] args = new object[1];
                        args[0] = fieldIndex;
                        throw new System.ArgumentOutOfRangeException(paramName, Ecng.Common.StringHelper.Put(format, args));
                    }
            }
        }
        /// <summary>
        /// Reads all eight Quotebook columns, from Secboard and Seccode to Settlecode. This layout
        /// has no status, time or user id, so shared properties fall in different places: Buysell
        /// is third here but fourth in ReadQuotes.
        /// </summary>
        private static void ReadQuotebook(StockSharp.Micex.Native.Tables.Quotebook table, MicexPtrReader reader)
        {
            table.Secboard = reader.GetString(4);
            table.Seccode = reader.GetString(12);
            table.Buysell = new System.Nullable<BuySells>(reader.Get<BuySells>(1));
            table.Quoteno = new System.Nullable<long>(reader.GetLong(12));
            table.Firmid = reader.GetString(12);
            table.Quantity = new System.Nullable<long>(reader.GetLong(10));
            table.Price = new System.Nullable<decimal>(reader.GetDecimal(9));
            table.Settlecode = reader.GetString(12);
        }
        /// <summary>
        /// Sets one Quotes property by index 0 to 22, mirroring ReadQuotes. Period at 14 is the
        /// only column read as a nullable enum; Status and Buysell are wrapped and so are not null
        /// after their case runs.
        /// </summary>
        private static void ReadQuotesField(StockSharp.Micex.Native.Tables.Quotes table, int fieldIndex, MicexPtrReader reader)
        {
            int field = fieldIndex;
            switch (field)
            {
                case 0:
                    {
                        table.Quoteno = new System.Nullable<long>(reader.GetLong(12));
                        break;
                    }
                case 1:
                    {
                        // Quotetime is a DateTime read with 6, the same call used for Ordertime
                        // and Dealtime.
                        table.Quotetime = reader.GetDateTime(6);
                        break;
                    }
                case 2:
                    {
                        table.Status = new System.Nullable<OrderStatuses>(reader.Get<OrderStatuses>(1));
                        break;
                    }
                case 3:
                    {
                        table.Buysell = new System.Nullable<BuySells>(reader.Get<BuySells>(1));
                        break;
                    }
                case 4:
                    {
                        table.Userid = reader.GetString(12);
                        break;
                    }
                case 5:
                    {
                        table.Firmid = reader.GetString(12);
                        break;
                    }
                case 6:
                    {
                        table.Secboard = reader.GetString(4);
                        break;
                    }
                case 7:
                    {
                        table.Seccode = reader.GetString(12);
                        break;
                    }
                case 8:
                    {
                        table.Price = new System.Nullable<decimal>(reader.GetDecimal(9));
                        break;
                    }
                case 9:
                    {
                        table.Quantity = new System.Nullable<long>(reader.GetLong(10));
                        break;
                    }
                case 10:
                    {
                        table.Settlecode = reader.GetString(12);
                        break;
                    }
                case 11:
                    {
                        table.Reporate = new System.Nullable<decimal>(reader.GetDecimal(9));
                        break;
                    }
                case 12:
                    {
                        table.Price2 = new System.Nullable<decimal>(reader.GetDecimal(9));
                        break;
                    }
                case 13:
                    {
                        table.Extref = reader.GetString(12);
                        break;
                    }
                case 14:
                    {
                        table.Period = reader.Get<System.Nullable<Periods>>(1);
                        break;
                    }
                case 15:
                    {
                        table.Repovalue = new System.Nullable<decimal>(reader.GetDecimal(16));
                        break;
                    }
                case 16:
                    {
                        table.Repoterm = new System.Nullable<int>(reader.GetInt(4));
                        break;
                    }
                case 17:
                    {
                        table.Repo2value = new System.Nullable<decimal>(reader.GetDecimal(16));
                        break;
                    }
                case 18:
                    {
                        table.Discount = new System.Nullable<decimal>(reader.GetDecimal(9));
                        break;
                    }
                case 19:
                    {
                        // Repoentry stays a string read with 1, as in Onenegdeal, rather than
                        // being mapped to an enum.
                        table.Repoentry = reader.GetString(1);
                        break;
                    }
                case 20:
                    {
                        // The three Origin columns at 20 to 22 use the same reader calls as their
                        // counterparts: Originrepovalue as Repovalue with 16, Originquantity as
                        // Quantity with 10, and Origindiscount as Discount with 9.
                        table.Originrepovalue = new System.Nullable<decimal>(reader.GetDecimal(16));
                        break;
                    }
                case 21:
                    {
                        table.Originquantity = new System.Nullable<long>(reader.GetLong(10));
                        break;
                    }
                case 22:
                    {
                        table.Origindiscount = new System.Nullable<decimal>(reader.GetDecimal(9));
                        break;
                    }
                // Any index outside 0 to 22 throws ArgumentOutOfRangeException carrying that
                // index.
                default:
                    {
                        string paramName = ax.gu(51802320);
                        string format = StockSharp.Localization.LocalizedStrings.UnknownField;
                        object[] args = new object[1];
                        args[0] = fieldIndex;
                        throw new System.ArgumentOutOfRangeException(paramName, Ecng.Common.StringHelper.Put(format, args));
                    }
            }
        }
        /// <summary>
        /// Reads all 23 Quotes columns in the order ReadQuotesField numbers them, beginning with
        /// Quoteno and Quotetime and ending with the three Origin columns. As elsewhere, the
        /// wrapped numeric and enum properties all hold values afterwards, while Period is left to
        /// the reader.
        /// </summary>
        private static void ReadQuotes(StockSharp.Micex.Native.Tables.Quotes table, MicexPtrReader reader)
        {
            table.Quoteno = new System.Nullable<long>(reader.GetLong(12));
            table.Quotetime = reader.GetDateTime(6);
            table.Status = new System.Nullable<OrderStatuses>(reader.Get<OrderStatuses>(1));
            table.Buysell = new System.Nullable<BuySells>(reader.Get<BuySells>(1));
            table.Userid = reader.GetString(12);
            table.Firmid = reader.GetString(12);
            table.Secboard = reader.GetString(4);
            table.Seccode = reader.GetString(12);
            table.Price = new System.Nullable<decimal>(reader.GetDecimal(9));
            table.Quantity = new System.Nullable<long>(reader.GetLong(10));
            table.Settlecode = reader.GetString(12);
            table.Reporate = new System.Nullable<decimal>(reader.GetDecimal(9));
            table.Price2 = new System.Nullable<decimal>(reader.GetDecimal(9));
            table.Extref = reader.GetString(12);
            table.Period = reader.Get<System.Nullable<Periods>>(1);
            table.Repovalue = new System.Nullable<decimal>(reader.GetDecimal(16));
            table.Repoterm = new System.Nullable<int>(reader.GetInt(4));
            table.Repo2value = new System.Nullable<decimal>(reader.GetDecimal(16));
            table.Discount = new System.Nullable<decimal>(reader.GetDecimal(9));
            table.Repoentry = reader.GetString(1);
            table.Originrepovalue = new System.Nullable<decimal>(reader.GetDecimal(16));
            table.Originquantity = new System.Nullable<long>(reader.GetLong(10));
            table.Origindiscount = new System.Nullable<decimal>(reader.GetDecimal(9));
        }
        /// <summary>
        /// Sets one Reports property by index 0 to 16, mirroring ReadReports. Reportdate at 1
        /// passes 8 to GetDateTime and Reporttime at 2 passes 6, so the report's date and time end
        /// up in two separate properties.
        /// </summary>
        private static void ReadReportsField(StockSharp.Micex.Native.Tables.Reports table, int fieldIndex, MicexPtrReader reader)
        {
            int field = fieldIndex;
            switch (field)
            {
                case 0:
                    {
                        // Reportno leads with GetLong(12), the same call used for other record
                        // numbers such as Orderno and Quoteno.
                        table.Reportno = new System.Nullable<long>(reader.GetLong(12));
                        break;
                    }
                case 1:
                    {
                        table.Reportdate = reader.GetDateTime(8);
                        break;
                    }
                case 2:
                    {
                        table.Reporttime = reader.GetDateTime(6);
                        break;
                    }
                case 3:
                    {
                        table.Secboard = reader.GetString(4);
                        break;
                    }
                case 4:
                    {
                        table.Seccode = reader.GetString(12);
                        break;
                    }
                case 5:
                    {
                        table.Userid = reader.GetString(12);
                        break;
                    }
                case 6:
                    {
                        table.Firmid = reader.GetString(12);
                        break;
                    }
                case 7:
                    {
                        table.Trdaccid = reader.GetString(12);
                        break;
                    }
                case 8:
                    {
                        table.Cpfirmid = reader.GetString(12);
                        break;
                    }
                case 9:
                    {
                        table.Cptrdaccid = reader.GetString(12);
                        break;
                    }
                case 10:
                    {
                        table.Quantity = new System.Nullable<long>(reader.GetLong(10));
                        break;
                    }
                case 11:
                    {
                        table.Value = new System.Nullable<decimal>(reader.GetDecimal(16));
                        break;
                    }
                case 12:
                    {
                        // Status here is ReportStatuses rather than the OrderStatuses used by the
                        // order and quote tables, though the read has the same shape; Reporttype
                        // at 15 follows the same wrapped pattern.
                        table.Status = new System.Nullable<ReportStatuses>(reader.Get<ReportStatuses>(1));
                        break;
                    }
                case 13:
                    {
                        table.Commission = new System.Nullable<decimal>(reader.GetDecimal(16));
                        break;
                    }
                case 14:
                    {
                        table.Withdrawtime = reader.GetDateTime(6);
                        break;
                    }
                case 15:
                    {
                        table.Reporttype = new System.Nullable<ReportTypes>(reader.Get<ReportTypes>(1));
                        break;
                    }
                case 16:
                    {
                        // Reportkind stays a string read with 1, so no enum mapping is applied to
                        // it.
                        table.Reportkind = reader.GetString(1);
                        break;
                    }
                // Indices outside 0 to 16 throw ArgumentOutOfRangeException with the index in the
                // message.
                default:
                    {
                        string paramName = ax.gu(51802309);
                        string format = StockSharp.Localization.LocalizedStrings.UnknownField;
                        object[] args = new object[1];
                        args[0] = fieldIndex;
                        throw new System.ArgumentOutOfRangeException(paramName, Ecng.Common.StringHelper.Put(format, args));
                    }
            }
        }
        /// <summary>
        /// Reads the 17 Reports columns in sequence. The record number, date and time come first,
        /// then the security, user and firm ids, Trdaccid, Cpfirmid and Cptrdaccid. Quantity,
        /// value, status, commission, withdraw time, type and kind close the record.
        /// </summary>
        private static void ReadReports(StockSharp.Micex.Native.Tables.Reports table, MicexPtrReader reader)
        {
            table.Reportno = new System.Nullable<long>(reader.GetLong(12));
            table.Reportdate = reader.GetDateTime(8);
            table.Reporttime = reader.GetDateTime(6);
            table.Secboard = reader.GetString(4);
            table.Seccode = reader.GetString(12);
            table.Userid = reader.GetString(12);
            table.Firmid = reader.GetString(12);
            table.Trdaccid = reader.GetString(12);
            table.Cpfirmid = reader.GetString(12);
            table.Cptrdaccid = reader.GetString(12);
            table.Quantity = new System.Nullable<long>(reader.GetLong(10));
            table.Value = new System.Nullable<decimal>(reader.GetDecimal(16));
            table.Status = new System.Nullable<ReportStatuses>(reader.Get<ReportStatuses>(1));
            table.Commission = new System.Nullable<decimal>(reader.GetDecimal(16));
            table.Withdrawtime = reader.GetDateTime(6);
            table.Reporttype = new System.Nullable<ReportTypes>(reader.Get<ReportTypes>(1));
            table.Reportkind = reader.GetString(1);
        }
        /// <summary>
        /// Sets one RepoNegdealbook property by index 0 to 9: Buysell, Secboard, Seccode, Reporate,
        /// Settlecode, Repoterm, Repovalue, Firmid, Orderno and Quantity, in that order. Here
        /// Buysell comes first, whereas the other tables read it after status or security fields.
        /// Index 10 or above, or any negative index, throws.
        /// </summary>
        private static void ReadRepoNegdealbookField(StockSharp.Micex.Native.Tables.RepoNegdealbook table, int fieldIndex, MicexPtrReader reader)
        {
            int field = fieldIndex;
            switch (field)
            {
                case 0:
                    {
                        table.Buysell = new System.Nullable<BuySells>(reader.Get<BuySells>(1));
                        break;
                    }
                case 1:
                    {
                        table.Secboard = reader.GetString(4);
                        break;
                    }
                case 2:
                    {
                        table.Seccode = reader.GetString(12);
                        break;
                    }
                case 3:
                    {
                        // Reporate is read with 9 like prices, while Repovalue at 6 uses 16 like
                        // other money amounts.
                        table.Reporate = new System.Nullable<decimal>(reader.GetDecimal(9));
                        break;
                    }
                case 4:
                    {
                        table.Settlecode = reader.GetString(12);
                        break;
                    }
                case 5:
                    {
                        // Repoterm is read with GetInt(4) and wrapped, matching how Oneorder,
                        // Orders, Quotes and Onenegdeal read the same column.
                        table.Repoterm = new System.Nullable<int>(reader.GetInt(4));
                        break;
                    }
                case 6:
                    {
                        table.Repovalue = new System.Nullable<decimal>(reader.GetDecimal(16));
                        break;
                    }
                case 7:
                    {
                        table.Firmid = reader.GetString(12);
                        break;
                    }
                case 8:
                    {
                        // Orderno uses GetLong(12) as in the order tables, so an order number gets
                        // the same long type and reader argument wherever it appears.
                        table.Orderno = new System.Nullable<long>(reader.GetLong(12));
                        break;
                    }
                case 9:
                    {
                        table.Quantity = new System.Nullable<long>(reader.GetLong(10));
                        break;
                    }
                // Any index without a case lands here and raises ArgumentOutOfRangeException whose
                // message embeds the index via the UnknownField template.
                default:
                    {
                        string paramName = ax.gu(51802314);
                        string format = StockSharp.Localization.LocalizedStrings.UnknownField;
                        object[] args = new object[1];
                        args[0] = fieldIndex;
                        throw new System.ArgumentOutOfRangeException(paramName, Ecng.Common.StringHelper.Put(format, args));
                    }
            }
        }
    }
}
