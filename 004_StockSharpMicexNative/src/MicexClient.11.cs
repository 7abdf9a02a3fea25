/*
 * Decodes rows of several MICEX tables from a MicexPtrReader into the matching Tables row objects.
 * Most tables here get two static readers. One fills a single property chosen by a zero-based
 * field index; the other fills every property by calling the reader once per column, in index
 * order. For any given column, both forms use the same reader method, type argument and numeric
 * argument, so the full-row method behaves like the field method applied to indices 0, 1, 2 and so
 * on. An index without a case throws ArgumentOutOfRangeException before any assignment, so that
 * call leaves the row unchanged.
 */
using System;

using Ecng.Common;

using StockSharp.Localization;
using StockSharp.Logging;

namespace StockSharp.Micex.Native
{
	public partial class MicexClient : BaseLogReceiver
	{
		/// <summary>
		/// Sets one Trades property chosen by field, which is valid from 0 to 41. The case numbers
		/// follow the statement order of ReadTrades. For example, index 11 selects Price and reads
		/// it with GetDecimal(9), just as the twelfth statement of ReadTrades does. Exactly one
		/// reader call happens per invocation.
		/// </summary>
		private static void ReadTradesField(Tables.Trades row, int field, MicexPtrReader reader)
		{
			switch (field)
			{
				case 0:
					row.Tradeno = reader.GetLong(12);
					break;
				case 1:
					row.Orderno = reader.GetLong(12);
					break;
				case 2:
					row.Tradetime = reader.GetDateTime(6);
					break;
				case 3:
					// Enum columns go through the generic Get with the enum type as the argument.
					// Every enum column in this file passes 1 as the numeric argument.
					row.Buysell = reader.Get<BuySells>(1);
					break;
				case 4:
					row.Brokerref = reader.GetString(20);
					break;
				case 5:
					row.Userid = reader.GetString(12);
					break;
				case 6:
					row.Firmid = reader.GetString(12);
					break;
				case 7:
					row.Cpfirmid = reader.GetString(12);
					break;
				case 8:
					row.Account = reader.GetString(12);
					break;
				case 9:
					row.Secboard = reader.GetString(4);
					break;
				case 10:
					row.Seccode = reader.GetString(12);
					break;
				case 11:
					row.Price = reader.GetDecimal(9);
					break;
				case 12:
					row.Quantity = reader.GetLong(10);
					break;
				case 13:
					row.Value = reader.GetDecimal(16);
					break;
				case 14:
					row.Settledate = reader.GetDateTime(8);
					break;
				case 15:
					row.Accruedint = reader.GetDecimal(16);
					break;
				case 16:
					row.Yield = reader.GetDecimal(9);
					break;
				case 17:
					// Unlike Buysell, Period is requested as a nullable enum, so the property can
					// hold no value. Which input yields null is decided by the reader, not here.
					row.Period = reader.Get<Periods?>(1);
					break;
				case 18:
					row.Price2 = reader.GetDecimal(9);
					break;
				case 19:
					row.Settlecode = reader.GetString(12);
					break;
				case 20:
					row.Tradetype = reader.Get<TradeTypes>(1);
					break;
				case 21:
					row.Extref = reader.GetString(12);
					break;
				case 22:
					row.Commission = reader.GetDecimal(16);
					break;
				case 23:
					row.Reporate = reader.GetDecimal(9);
					break;
				case 24:
					row.Accrued2 = reader.GetDecimal(16);
					break;
				case 25:
					row.Repovalue = reader.GetDecimal(16);
					break;
				case 26:
					row.Repo2value = reader.GetDecimal(16);
					break;
				case 27:
					row.Repoterm = reader.GetInt(4);
					break;
				case 28:
					row.Startdiscount = reader.GetDecimal(9);
					break;
				case 29:
					row.Lowerdiscount = reader.GetDecimal(9);
					break;
				case 30:
					row.Upperdiscount = reader.GetDecimal(9);
					break;
				case 31:
					row.Blocksecurities = reader.Get<YesNos>(1);
					break;
				case 32:
					row.Clearingcentercomm = reader.GetDecimal(16);
					break;
				case 33:
					row.Exchangecomm = reader.GetDecimal(16);
					break;
				case 34:
					row.Tradingsystemcomm = reader.GetDecimal(16);
					break;
				case 35:
					row.Clientcode = reader.GetString(12);
					break;
				case 36:
					row.Microseconds = reader.GetInt(6);
					break;
				case 37:
					row.Bankaccid = reader.GetString(12);
					break;
				case 38:
					row.Parenttradeno = reader.GetLong(12);
					break;
				case 39:
					row.Hiddenqtyorder = reader.Get<YesNos>(1);
					break;
				case 40:
					row.Currencyid = reader.GetString(4);
					break;
				case 41:
					row.Bankid = reader.GetString(12);
					break;
				// Any negative index, or any index of 42 or more, lands here. The table name is
				// passed as the parameter name, and the message is built from
				// LocalizedStrings.UnknownField with the offending index, so the exception
				// identifies both the table and the field.
				default:
					throw new ArgumentOutOfRangeException("Trades", LocalizedStrings.UnknownField.Put(field));
			}
		}

		/// <summary>
		/// Reads all 42 Trades columns. No call names a column, so the order of these statements
		/// alone decides which property each successive reader call fills. It must stay identical
		/// to the case order in ReadTradesField. Inserting, removing or reordering a line here
		/// without the same change in the switch makes the two paths disagree.
		/// </summary>
		private static void ReadTrades(Tables.Trades row, MicexPtrReader reader)
		{
			row.Tradeno = reader.GetLong(12);
			row.Orderno = reader.GetLong(12);
			// GetDateTime takes 6 here and 8 for Settledate further down. Keep each column's
			// argument equal to the one in its matching case.
			row.Tradetime = reader.GetDateTime(6);
			row.Buysell = reader.Get<BuySells>(1);
			row.Brokerref = reader.GetString(20);
			row.Userid = reader.GetString(12);
			row.Firmid = reader.GetString(12);
			row.Cpfirmid = reader.GetString(12);
			row.Account = reader.GetString(12);
			row.Secboard = reader.GetString(4);
			row.Seccode = reader.GetString(12);
			row.Price = reader.GetDecimal(9);
			row.Quantity = reader.GetLong(10);
			row.Value = reader.GetDecimal(16);
			row.Settledate = reader.GetDateTime(8);
			row.Accruedint = reader.GetDecimal(16);
			row.Yield = reader.GetDecimal(9);
			row.Period = reader.Get<Periods?>(1);
			row.Price2 = reader.GetDecimal(9);
			row.Settlecode = reader.GetString(12);
			row.Tradetype = reader.Get<TradeTypes>(1);
			row.Extref = reader.GetString(12);
			row.Commission = reader.GetDecimal(16);
			row.Reporate = reader.GetDecimal(9);
			row.Accrued2 = reader.GetDecimal(16);
			row.Repovalue = reader.GetDecimal(16);
			row.Repo2value = reader.GetDecimal(16);
			row.Repoterm = reader.GetInt(4);
			row.Startdiscount = reader.GetDecimal(9);
			row.Lowerdiscount = reader.GetDecimal(9);
			row.Upperdiscount = reader.GetDecimal(9);
			row.Blocksecurities = reader.Get<YesNos>(1);
			row.Clearingcentercomm = reader.GetDecimal(16);
			row.Exchangecomm = reader.GetDecimal(16);
			row.Tradingsystemcomm = reader.GetDecimal(16);
			row.Clientcode = reader.GetString(12);
			row.Microseconds = reader.GetInt(6);
			row.Bankaccid = reader.GetString(12);
			row.Parenttradeno = reader.GetLong(12);
			row.Hiddenqtyorder = reader.Get<YesNos>(1);
			row.Currencyid = reader.GetString(4);
			row.Bankid = reader.GetString(12);
		}

		/// <summary>
		/// Sets one of the 7 Tradetime properties, indices 0 to 6. Type is read as a plain string
		/// with argument 1 rather than as an enum, while Status goes through the TimeStatuses enum.
		/// </summary>
		private static void ReadTradetimeField(Tables.Tradetime row, int field, MicexPtrReader reader)
		{
			switch (field)
			{
				case 0:
					row.Time = reader.GetDateTime(6);
					break;
				case 1:
					row.Instrid = reader.GetString(4);
					break;
				case 2:
					row.Boardid = reader.GetString(4);
					break;
				case 3:
					row.Type = reader.GetString(1);
					break;
				case 4:
					row.Status = reader.Get<TimeStatuses>(1);
					break;
				case 5:
					row.Seccode = reader.GetString(12);
					break;
				case 6:
					row.Marketid = reader.GetString(4);
					break;
				default:
					// Index 7 or higher, or a negative index, throws, with "Tradetime" as the
					// parameter name.
					throw new ArgumentOutOfRangeException("Tradetime", LocalizedStrings.UnknownField.Put(field));
			}
		}

		/// <summary>
		/// Reads the 7 Tradetime columns in the same order as the cases of ReadTradetimeField: time
		/// first, market identifier last.
		/// </summary>
		private static void ReadTradetime(Tables.Tradetime row, MicexPtrReader reader)
		{
			row.Time = reader.GetDateTime(6);
			row.Instrid = reader.GetString(4);
			row.Boardid = reader.GetString(4);
			row.Type = reader.GetString(1);
			row.Status = reader.Get<TimeStatuses>(1);
			row.Seccode = reader.GetString(12);
			row.Marketid = reader.GetString(4);
		}

		/// <summary>
		/// Sets one of the 14 Trdacc properties, indices 0 to 13. Two different enums appear: Type
		/// uses DepAccTypes at index 1, and Trdacctype uses TrdAccTypes at index 7. Mixing them up
		/// would compile only if the property types allowed it, so check the row class before
		/// swapping.
		/// </summary>
		private static void ReadTrdaccField(Tables.Trdacc row, int field, MicexPtrReader reader)
		{
			switch (field)
			{
				case 0:
					row.Trdaccid = reader.GetString(12);
					break;
				case 1:
					row.Type = reader.Get<DepAccTypes>(1);
					break;
				case 2:
					row.Firmid = reader.GetString(12);
					break;
				case 3:
					row.Description = reader.GetString(30);
					break;
				case 4:
					row.Bankaccid = reader.GetString(12);
					break;
				case 5:
					row.Status = reader.Get<Statuses>(1);
					break;
				case 6:
					row.Depaccid = reader.GetString(12);
					break;
				case 7:
					row.Trdacctype = reader.Get<TrdAccTypes>(1);
					break;
				case 8:
					// Firmuse is kept as a one-character string rather than an enum.
					// AccountBalance reads its Firmuse column the same way.
					row.Firmuse = reader.GetString(1);
					break;
				case 9:
					row.Maintrdaccid = reader.GetString(12);
					break;
				case 10:
					row.Fullcoveredsell = reader.Get<YesNos>(1);
					break;
				case 11:
					row.Bankidt0 = reader.GetString(12);
					break;
				case 12:
					row.Bankidtplus = reader.GetString(12);
					break;
				case 13:
					// Depunitid is the only column in this file read with 17. A change to that
					// argument must be made here and in ReadTrdacc together.
					row.Depunitid = reader.GetString(17);
					break;
				default:
					throw new ArgumentOutOfRangeException("Trdacc", LocalizedStrings.UnknownField.Put(field));
			}
		}

		/// <summary>
		/// Reads the 14 Trdacc columns in case order. Description, with argument 30, sits between
		/// Firmid and Bankaccid, exactly as at index 3 of the switch.
		/// </summary>
		private static void ReadTrdacc(Tables.Trdacc row, MicexPtrReader reader)
		{
			row.Trdaccid = reader.GetString(12);
			row.Type = reader.Get<DepAccTypes>(1);
			row.Firmid = reader.GetString(12);
			row.Description = reader.GetString(30);
			row.Bankaccid = reader.GetString(12);
			row.Status = reader.Get<Statuses>(1);
			row.Depaccid = reader.GetString(12);
			row.Trdacctype = reader.Get<TrdAccTypes>(1);
			row.Firmuse = reader.GetString(1);
			row.Maintrdaccid = reader.GetString(12);
			row.Fullcoveredsell = reader.Get<YesNos>(1);
			row.Bankidt0 = reader.GetString(12);
			row.Bankidtplus = reader.GetString(12);
			row.Depunitid = reader.GetString(17);
		}

		/// <summary>
		/// Trdtimetypes has two columns: index 0 is the one-character Type, and index 1 is
		/// Description. Description is read with 50, the largest argument passed anywhere in this
		/// file.
		/// </summary>
		private static void ReadTrdtimetypesField(Tables.Trdtimetypes row, int field, MicexPtrReader reader)
		{
			switch (field)
			{
				case 0:
					row.Type = reader.GetString(1);
					break;
				case 1:
					row.Description = reader.GetString(50);
					break;
				default:
					throw new ArgumentOutOfRangeException("Trdtimetypes", LocalizedStrings.UnknownField.Put(field));
			}
		}

		/// <summary>
		/// Full-row form of the two Trdtimetypes columns, in the same order as the switch above.
		/// </summary>
		private static void ReadTrdtimetypes(Tables.Trdtimetypes row, MicexPtrReader reader)
		{
			row.Type = reader.GetString(1);
			row.Description = reader.GetString(50);
		}

		/// <summary>
		/// Sets one of the 9 Users properties, indices 0 to 8. Status and Trading are both decoded
		/// with the Statuses enum, while Loggedon stays a one-character string.
		/// </summary>
		private static void ReadUsersField(Tables.Users row, int field, MicexPtrReader reader)
		{
			switch (field)
			{
				case 0:
					row.Userid = reader.GetString(12);
					break;
				case 1:
					row.Username = reader.GetString(30);
					break;
				case 2:
					row.Firmid = reader.GetString(12);
					break;
				case 3:
					row.Status = reader.Get<Statuses>(1);
					break;
				case 4:
					row.Trading = reader.Get<Statuses>(1);
					break;
				case 5:
					row.Usergroup = reader.GetString(12);
					break;
				case 6:
					// Ipgateway and Ipclient are both read with 20, the same argument Brokerref
					// uses in the trade tables.
					row.Ipgateway = reader.GetString(20);
					break;
				case 7:
					row.Ipclient = reader.GetString(20);
					break;
				case 8:
					row.Loggedon = reader.GetString(1);
					break;
				default:
					throw new ArgumentOutOfRangeException("Users", LocalizedStrings.UnknownField.Put(field));
			}
		}

		/// <summary>
		/// Reads the 9 Users columns in case order. Both Statuses reads come back to back at
		/// positions 3 and 4, so swapping those two lines would silently exchange the values.
		/// </summary>
		private static void ReadUsers(Tables.Users row, MicexPtrReader reader)
		{
			row.Userid = reader.GetString(12);
			row.Username = reader.GetString(30);
			row.Firmid = reader.GetString(12);
			row.Status = reader.Get<Statuses>(1);
			row.Trading = reader.Get<Statuses>(1);
			row.Usergroup = reader.GetString(12);
			row.Ipgateway = reader.GetString(20);
			row.Ipclient = reader.GetString(20);
			row.Loggedon = reader.GetString(1);
		}

		/// <summary>
		/// UserTrdacc has three string columns, each read with 12: Firmid, Userid and Trdaccid, at
		/// indices 0 to 2. Any other index throws.
		/// </summary>
		private static void ReadUserTrdaccField(Tables.UserTrdacc row, int field, MicexPtrReader reader)
		{
			switch (field)
			{
				case 0:
					row.Firmid = reader.GetString(12);
					break;
				case 1:
					row.Userid = reader.GetString(12);
					break;
				case 2:
					row.Trdaccid = reader.GetString(12);
					break;
				default:
					throw new ArgumentOutOfRangeException("UserTrdacc", LocalizedStrings.UnknownField.Put(field));
			}
		}

		/// <summary>
		/// Full-row form of UserTrdacc. All three reads share the same method and argument, so only
		/// their order tells the values apart.
		/// </summary>
		private static void ReadUserTrdacc(Tables.UserTrdacc row, MicexPtrReader reader)
		{
			row.Firmid = reader.GetString(12);
			row.Userid = reader.GetString(12);
			row.Trdaccid = reader.GetString(12);
		}

		/// <summary>
		/// Sets one of the 64 Ustrades properties, indices 0 to 63. The numbering is specific to
		/// this table: Buysell is 5 here but 3 in Trades, so an index from one table must never be
		/// used to select a column of another.
		/// </summary>
		private static void ReadUstradesField(Tables.Ustrades row, int field, MicexPtrReader reader)
		{
			switch (field)
			{
				case 0:
					row.Tradeno = reader.GetLong(12);
					break;
				case 1:
					row.Tradedate = reader.GetDateTime(8);
					break;
				case 2:
					row.Settledate = reader.GetDateTime(8);
					break;
				case 3:
					row.Secboard = reader.GetString(4);
					break;
				case 4:
					row.Seccode = reader.GetString(12);
					break;
				case 5:
					row.Buysell = reader.Get<BuySells>(1);
					break;
				case 6:
					row.Price = reader.GetDecimal(9);
					break;
				case 7:
					row.Quantity = reader.GetLong(10);
					break;
				case 8:
					row.Value = reader.GetDecimal(16);
					break;
				case 9:
					row.Settlecode = reader.GetString(12);
					break;
				case 10:
					row.Firmid = reader.GetString(12);
					break;
				case 11:
					row.Trdaccid = reader.GetString(12);
					break;
				case 12:
					row.Cpfirmid = reader.GetString(12);
					break;
				case 13:
					row.Cptrdaccid = reader.GetString(12);
					break;
				case 14:
					row.Reportno = reader.GetLong(12);
					break;
				case 15:
					row.Cpreportno = reader.GetLong(12);
					break;
				case 16:
					// Status here is a one-character string, whereas Trdacc and Users decode their
					// Status through the Statuses enum.
					row.Status = reader.GetString(1);
					break;
				case 17:
					row.Accruedint = reader.GetDecimal(16);
					break;
				case 18:
					row.Brokerref = reader.GetString(20);
					break;
				case 19:
					row.Repotradeno = reader.GetLong(12);
					break;
				case 20:
					row.Price1 = reader.GetDecimal(9);
					break;
				case 21:
					row.Reporate = reader.GetDecimal(9);
					break;
				case 22:
					row.Price2 = reader.GetDecimal(9);
					break;
				case 23:
					row.Commission = reader.GetDecimal(16);
					break;
				case 24:
					row.Settletime = reader.GetDateTime(6);
					break;
				case 25:
					row.Balance = reader.GetLong(10);
					break;
				case 26:
					row.Amount = reader.GetDecimal(16);
					break;
				case 27:
					row.Repovalue = reader.GetDecimal(16);
					break;
				case 28:
					row.Repoterm = reader.GetInt(4);
					break;
				case 29:
					row.Repo2value = reader.GetDecimal(16);
					break;
				case 30:
					row.Returnvalue = reader.GetDecimal(16);
					break;
				case 31:
					row.Discount = reader.GetDecimal(9);
					break;
				case 32:
					row.Lowerdiscount = reader.GetDecimal(9);
					break;
				case 33:
					row.Upperdiscount = reader.GetDecimal(9);
					break;
				case 34:
					row.Blocksecurities = reader.Get<YesNos>(1);
					break;
				case 35:
					row.Urgencyflag = reader.Get<YesNos>(1);
					break;
				case 36:
					// Type and Operationtype use the USTradeTypes and OperationTypes enums, which
					// are separate from the TradeTypes used by Trades.
					row.Type = reader.Get<USTradeTypes>(1);
					break;
				case 37:
					row.Operationtype = reader.Get<OperationTypes>(1);
					break;
				case 38:
					row.Expecteddiscount = reader.GetDecimal(9);
					break;
				case 39:
					row.Expectedquantity = reader.GetLong(10);
					break;
				case 40:
					row.Expectedrepovalue = reader.GetDecimal(16);
					break;
				case 41:
					row.Expectedrepo2value = reader.GetDecimal(16);
					break;
				case 42:
					row.Expectedreturnvalue = reader.GetDecimal(16);
					break;
				case 43:
					row.Clientcode = reader.GetString(12);
					break;
				case 44:
					row.Nextdaysettle = reader.Get<YesNos>(1);
					break;
				case 45:
					row.Orderno = reader.GetLong(12);
					break;
				case 46:
					row.Repotradetradedate = reader.GetDateTime(8);
					break;
				case 47:
					row.Extref = reader.GetString(12);
					break;
				case 48:
					row.Settled = reader.Get<Settleds>(1);
					break;
				case 49:
					// Clearingtype is the only nullable enum in Ustrades. Periods is the other
					// nullable one in this file, used by Trades and AllTrades.
					row.Clearingtype = reader.Get<ClearingTypes?>(1);
					break;
				case 50:
					row.Clearingtime = reader.GetDateTime(6);
					break;
				case 51:
					row.Reportcommission = reader.GetDecimal(16);
					break;
				case 52:
					row.Couponpayment = reader.GetDecimal(16);
					break;
				case 53:
					row.Couponpaymentdate = reader.GetDateTime(8);
					break;
				case 54:
					row.Principalpayment = reader.GetDecimal(16);
					break;
				case 55:
					row.Principalpaymentdate = reader.GetDateTime(8);
					break;
				case 56:
					row.Confirmed = reader.Get<YesNos>(1);
					break;
				case 57:
					row.Cpconfirmed = reader.Get<YesNos>(1);
					break;
				case 58:
					row.Confirmreport = reader.GetLong(12);
					break;
				case 59:
					row.Confirmtime = reader.GetDateTime(6);
					break;
				case 60:
					row.Bankaccid = reader.GetString(12);
					break;
				case 61:
					// Precisebalance uses GetLong(16), while Balance at index 25 uses GetLong(10).
					// Keep each argument with its own column when editing.
					row.Precisebalance = reader.GetLong(16);
					break;
				case 62:
					row.Bankid = reader.GetString(12);
					break;
				case 63:
					row.Currencyid = reader.GetString(4);
					break;
				default:
					// Indices past 63, or negative ones, throw with "Ustrades" as the parameter
					// name.
					throw new ArgumentOutOfRangeException("Ustrades", LocalizedStrings.UnknownField.Put(field));
			}
		}

		/// <summary>
		/// Reads all 64 Ustrades columns in case order. With this many similar GetDecimal(16) and
		/// GetLong(12) reads, a single misplaced line shifts every later value onto the wrong
		/// property. Compare edits against ReadUstradesField case by case.
		/// </summary>
		private static void ReadUstrades(Tables.Ustrades row, MicexPtrReader reader)
		{
			row.Tradeno = reader.GetLong(12);
			row.Tradedate = reader.GetDateTime(8);
			row.Settledate = reader.GetDateTime(8);
			row.Secboard = reader.GetString(4);
			row.Seccode = reader.GetString(12);
			row.Buysell = reader.Get<BuySells>(1);
			row.Price = reader.GetDecimal(9);
			row.Quantity = reader.GetLong(10);
			row.Value = reader.GetDecimal(16);
			row.Settlecode = reader.GetString(12);
			row.Firmid = reader.GetString(12);
			row.Trdaccid = reader.GetString(12);
			row.Cpfirmid = reader.GetString(12);
			row.Cptrdaccid = reader.GetString(12);
			row.Reportno = reader.GetLong(12);
			row.Cpreportno = reader.GetLong(12);
			row.Status = reader.GetString(1);
			row.Accruedint = reader.GetDecimal(16);
			row.Brokerref = reader.GetString(20);
			row.Repotradeno = reader.GetLong(12);
			row.Price1 = reader.GetDecimal(9);
			row.Reporate = reader.GetDecimal(9);
			row.Price2 = reader.GetDecimal(9);
			row.Commission = reader.GetDecimal(16);
			row.Settletime = reader.GetDateTime(6);
			row.Balance = reader.GetLong(10);
			row.Amount = reader.GetDecimal(16);
			row.Repovalue = reader.GetDecimal(16);
			row.Repoterm = reader.GetInt(4);
			row.Repo2value = reader.GetDecimal(16);
			row.Returnvalue = reader.GetDecimal(16);
			row.Discount = reader.GetDecimal(9);
			row.Lowerdiscount = reader.GetDecimal(9);
			row.Upperdiscount = reader.GetDecimal(9);
			row.Blocksecurities = reader.Get<YesNos>(1);
			row.Urgencyflag = reader.Get<YesNos>(1);
			row.Type = reader.Get<USTradeTypes>(1);
			row.Operationtype = reader.Get<OperationTypes>(1);
			row.Expecteddiscount = reader.GetDecimal(9);
			row.Expectedquantity = reader.GetLong(10);
			row.Expectedrepovalue = reader.GetDecimal(16);
			row.Expectedrepo2value = reader.GetDecimal(16);
			row.Expectedreturnvalue = reader.GetDecimal(16);
			row.Clientcode = reader.GetString(12);
			row.Nextdaysettle = reader.Get<YesNos>(1);
			row.Orderno = reader.GetLong(12);
			row.Repotradetradedate = reader.GetDateTime(8);
			row.Extref = reader.GetString(12);
			row.Settled = reader.Get<Settleds>(1);
			row.Clearingtype = reader.Get<ClearingTypes?>(1);
			row.Clearingtime = reader.GetDateTime(6);
			row.Reportcommission = reader.GetDecimal(16);
			row.Couponpayment = reader.GetDecimal(16);
			row.Couponpaymentdate = reader.GetDateTime(8);
			row.Principalpayment = reader.GetDecimal(16);
			row.Principalpaymentdate = reader.GetDateTime(8);
			row.Confirmed = reader.Get<YesNos>(1);
			row.Cpconfirmed = reader.Get<YesNos>(1);
			row.Confirmreport = reader.GetLong(12);
			row.Confirmtime = reader.GetDateTime(6);
			row.Bankaccid = reader.GetString(12);
			row.Precisebalance = reader.GetLong(16);
			row.Bankid = reader.GetString(12);
			row.Currencyid = reader.GetString(4);
		}

		/// <summary>
		/// Sets one of the 21 AccountBalance properties, indices 0 to 20. Every numeric quantity
		/// column in this table is read with GetLong(16), unlike the trade tables, which mix
		/// GetLong(10) and GetLong(12).
		/// </summary>
		private static void ReadAccountBalanceField(Tables.AccountBalance row, int field, MicexPtrReader reader)
		{
			switch (field)
			{
				case 0:
					row.Firmid = reader.GetString(12);
					break;
				case 1:
					row.Depaccid = reader.GetString(12);
					break;
				case 2:
					row.Seccode = reader.GetString(12);
					break;
				case 3:
					row.Openbal = reader.GetLong(16);
					break;
				case 4:
					row.Planbal = reader.GetLong(16);
					break;
				case 5:
					row.Currentpos = reader.GetLong(16);
					break;
				case 6:
					row.Usqtyb = reader.GetLong(16);
					break;
				case 7:
					row.Usqtys = reader.GetLong(16);
					break;
				case 8:
					row.Planned = reader.GetLong(16);
					break;
				case 9:
					row.Plannedposbuy = reader.GetLong(16);
					break;
				case 10:
					row.Plannedpossell = reader.GetLong(16);
					break;
				case 11:
					row.Limitsell = reader.GetLong(16);
					break;
				case 12:
					row.Settlebal = reader.GetLong(16);
					break;
				case 13:
					// Limit1set and Limit2set are YesNos flags, each placed immediately before its
					// matching limit value. Index 13 pairs with 14, and 15 pairs with 16.
					row.Limit1set = reader.Get<YesNos>(1);
					break;
				case 14:
					row.Limit1 = reader.GetLong(16);
					break;
				case 15:
					row.Limit2set = reader.Get<YesNos>(1);
					break;
				case 16:
					row.Limit2 = reader.GetLong(16);
					break;
				case 17:
					row.Account = reader.GetString(12);
					break;
				case 18:
					row.Firmuse = reader.GetString(1);
					break;
				case 19:
					row.Bankaccid = reader.GetString(12);
					break;
				case 20:
					row.Plannedcovered = reader.GetLong(16);
					break;
				default:
					// Index 21 or higher, or a negative index, throws with "AccountBalance" as the
					// parameter name.
					throw new ArgumentOutOfRangeException("AccountBalance", LocalizedStrings.UnknownField.Put(field));
			}
		}

		/// <summary>
		/// Reads the 21 AccountBalance columns in case order. The three identifiers come first,
		/// followed by a run of GetLong(16) balances that differ only by position, then the flag
		/// and limit pairs, and finally the account fields and Plannedcovered.
		/// </summary>
		private static void ReadAccountBalance(Tables.AccountBalance row, MicexPtrReader reader)
		{
			row.Firmid = reader.GetString(12);
			row.Depaccid = reader.GetString(12);
			row.Seccode = reader.GetString(12);
			row.Openbal = reader.GetLong(16);
			row.Planbal = reader.GetLong(16);
			row.Currentpos = reader.GetLong(16);
			row.Usqtyb = reader.GetLong(16);
			row.Usqtys = reader.GetLong(16);
			row.Planned = reader.GetLong(16);
			row.Plannedposbuy = reader.GetLong(16);
			row.Plannedpossell = reader.GetLong(16);
			row.Limitsell = reader.GetLong(16);
			row.Settlebal = reader.GetLong(16);
			row.Limit1set = reader.Get<YesNos>(1);
			row.Limit1 = reader.GetLong(16);
			row.Limit2set = reader.Get<YesNos>(1);
			row.Limit2 = reader.GetLong(16);
			row.Account = reader.GetString(12);
			row.Firmuse = reader.GetString(1);
			row.Bankaccid = reader.GetString(12);
			row.Plannedcovered = reader.GetLong(16);
		}

		/// <summary>
		/// Sets one of the 18 AllTrades properties, indices 0 to 17. The layout is shorter than the
		/// one in Trades and ordered differently. Tradetime is index 1 here but 2 in Trades, and
		/// Buysell is 11 here but 3 in Trades.
		/// </summary>
		private static void ReadAllTradesField(Tables.AllTrades row, int field, MicexPtrReader reader)
		{
			switch (field)
			{
				case 0:
					row.Tradeno = reader.GetLong(12);
					break;
				case 1:
					row.Tradetime = reader.GetDateTime(6);
					break;
				case 2:
					row.Secboard = reader.GetString(4);
					break;
				case 3:
					row.Seccode = reader.GetString(12);
					break;
				case 4:
					row.Price = reader.GetDecimal(9);
					break;
				case 5:
					row.Quantity = reader.GetLong(10);
					break;
				case 6:
					row.Value = reader.GetDecimal(16);
					break;
				case 7:
					row.Accruedint = reader.GetDecimal(16);
					break;
				case 8:
					row.Yield = reader.GetDecimal(9);
					break;
				case 9:
					// Period is requested as a nullable Periods, the same as in Trades, so the two
					// tables can store this column the same way.
					row.Period = reader.Get<Periods?>(1);
					break;
				case 10:
					row.Settlecode = reader.GetString(12);
					break;
				case 11:
					row.Buysell = reader.Get<BuySells>(1);
					break;
				case 12:
					row.Reporate = reader.GetDecimal(9);
					break;
				case 13:
					row.Repovalue = reader.GetDecimal(16);
					break;
				case 14:
					row.Repo2value = reader.GetDecimal(16);
					break;
				case 15:
					row.Repoterm = reader.GetInt(4);
					break;
				case 16:
					// Microseconds is read with GetInt(6), matching index 36 in Trades. Settledate
					// follows it as the last column, at index 17.
					row.Microseconds = reader.GetInt(6);
					break;
				case 17:
					row.Settledate = reader.GetDateTime(8);
					break;
				// Any index outside 0 to 17 throws, with "AllTrades" as the parameter name and the
				// index in the message.
				default:
					throw new ArgumentOutOfRangeException("AllTrades", LocalizedStrings.UnknownField.Put(field));
			}
		}
	}
}
