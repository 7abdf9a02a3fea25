/*
 * Fills the Micex table row objects for the Trades, Tradetime, Trdacc, Trdtimegroups,
 * Trdtimetypes, Users, UserTrdacc, Ustrades and AccountBalance tables from a MicexPtrReader. Each
 * table has two static readers. The first takes a column index and sets one property. The second
 * reads a whole row by calling the same reader methods in the same order, so the statement order
 * here must match the case indexes of the paired method. Both write straight into the row object
 * the caller passes in and keep no state of their own.
 */
namespace StockSharp.Micex.Native
{
	using System;
	using System.Resources;
	using System.Security;

	using Ecng.Common;
	using Ecng.Collections;
	using Ecng.Serialization;

	using StockSharp.Localization;
	using StockSharp.Logging;
	using StockSharp.Micex.Native.Tables;

	/// <summary>
	/// Клиент для работы с серверами Micex
	/// </summary>
	public partial class MicexClient : BaseLogReceiver
	{
		/// <summary>
		/// Sets the single Trades property chosen by i, which is a zero-based column position from
		/// 0 to 42. The case order must stay identical to the statement order in ReadTrades.
		/// Properties that are not selected keep whatever value the row already held, so a caller
		/// can apply a partial update one column at a time.
		/// </summary>
		private static void ReadTradesField(StockSharp.Micex.Native.Tables.Trades data, int i, MicexPtrReader r)
		{
			// Each case makes exactly one call on r. The numeric argument it passes is the same
			// one ReadTrades uses for that column, so a column reads the same way whether it is
			// read alone or as part of a full row.
			switch (i)
			{
				case 0:
					data.Tradeno = r.GetLong(12);
					break;

				case 1:
					data.Orderno = r.GetLong(12);
					break;

				case 2:
					data.Tradetime = r.GetDateTime(6);
					break;

				case 3:
					data.Buysell = r.Get<BuySells>(1);
					break;

				case 4:
					data.Brokerref = r.GetString(20);
					break;

				case 5:
					data.Userid = r.GetString(12);
					break;

				case 6:
					data.Firmid = r.GetString(12);
					break;

				case 7:
					data.Cpfirmid = r.GetString(12);
					break;

				case 8:
					data.Account = r.GetString(12);
					break;

				case 9:
					data.Secboard = r.GetString(4);
					break;

				case 10:
					data.Seccode = r.GetString(12);
					break;

				case 11:
					data.Price = r.GetDecimal(9);
					break;

				case 12:
					data.Quantity = r.GetLong(10);
					break;

				case 13:
					data.Value = r.GetDecimal(16);
					break;

				case 14:
					data.Settledate = r.GetDateTime(8);
					break;

				case 15:
					data.Accruedint = r.GetDecimal(16);
					break;

				case 16:
					data.Yield = r.GetDecimal(9);
					break;

				case 17:
					// Period is read as the nullable enum Periods?, whereas Buysell and Tradetype
					// use non-nullable enums. The type argument decides which form of Get is used,
					// so changing it changes what the property can hold.
					data.Period = r.Get<Periods?>(1);
					break;

				case 18:
					data.Price2 = r.GetDecimal(9);
					break;

				case 19:
					data.Settlecode = r.GetString(12);
					break;

				case 20:
					data.Tradetype = r.Get<TradeTypes>(1);
					break;

				case 21:
					data.Extref = r.GetString(12);
					break;

				case 22:
					data.Commission = r.GetDecimal(16);
					break;

				case 23:
					data.Reporate = r.GetDecimal(9);
					break;

				case 24:
					data.Accrued2 = r.GetDecimal(16);
					break;

				case 25:
					data.Repovalue = r.GetDecimal(16);
					break;

				case 26:
					data.Repo2value = r.GetDecimal(16);
					break;

				case 27:
					data.Repoterm = r.GetInt(4);
					break;

				case 28:
					data.Startdiscount = r.GetDecimal(9);
					break;

				case 29:
					data.Lowerdiscount = r.GetDecimal(9);
					break;

				case 30:
					data.Upperdiscount = r.GetDecimal(9);
					break;

				case 31:
					data.Blocksecurities = r.Get<YesNos>(1);
					break;

				case 32:
					data.Clearingcentercomm = r.GetDecimal(16);
					break;

				case 33:
					data.Exchangecomm = r.GetDecimal(16);
					break;

				case 34:
					data.Tradingsystemcomm = r.GetDecimal(16);
					break;

				case 35:
					data.Clientcode = r.GetString(12);
					break;

				case 36:
					data.Microseconds = r.GetInt(6);
					break;

				case 37:
					data.Bankaccid = r.GetString(12);
					break;

				case 38:
					data.Parenttradeno = r.GetLong(12);
					break;

				case 39:
					data.Hiddenqtyorder = r.Get<YesNos>(1);
					break;

				case 40:
					data.Currencyid = r.GetString(4);
					break;

				case 41:
					data.Bankid = r.GetString(12);
					break;

				case 42:
					data.Tradedate = r.GetDateTime(8);
					break;

				default:
					// Any index outside 0..42, negative values included, throws
					// ArgumentOutOfRangeException. The message comes from the localized
					// UnknownField text with i filled in, so a column the table layout does not
					// know about fails loudly instead of being skipped.
					throw new ArgumentOutOfRangeException("i", LocalizedStrings.UnknownField.Put(i));
			}
		}

		/// <summary>
		/// Reads a complete Trades row by making one call on r for each of the 43 columns. It
		/// relies on successive calls consuming consecutive columns, so inserting, removing or
		/// reordering a statement shifts every later property onto the wrong data.
		/// </summary>
		private static void ReadTrades(StockSharp.Micex.Native.Tables.Trades data, MicexPtrReader r)
		{
			// The first read must stay Tradeno, matching case 0 in ReadTradesField. Every
			// following statement lines up with the next case index in the same way.
			data.Tradeno = r.GetLong(12);
			data.Orderno = r.GetLong(12);
			data.Tradetime = r.GetDateTime(6);
			data.Buysell = r.Get<BuySells>(1);
			data.Brokerref = r.GetString(20);
			data.Userid = r.GetString(12);
			data.Firmid = r.GetString(12);
			data.Cpfirmid = r.GetString(12);
			data.Account = r.GetString(12);
			data.Secboard = r.GetString(4);
			data.Seccode = r.GetString(12);
			data.Price = r.GetDecimal(9);
			data.Quantity = r.GetLong(10);
			data.Value = r.GetDecimal(16);
			data.Settledate = r.GetDateTime(8);
			data.Accruedint = r.GetDecimal(16);
			data.Yield = r.GetDecimal(9);
			data.Period = r.Get<Periods?>(1);
			data.Price2 = r.GetDecimal(9);
			data.Settlecode = r.GetString(12);
			data.Tradetype = r.Get<TradeTypes>(1);
			data.Extref = r.GetString(12);
			data.Commission = r.GetDecimal(16);
			data.Reporate = r.GetDecimal(9);
			data.Accrued2 = r.GetDecimal(16);
			data.Repovalue = r.GetDecimal(16);
			// These five statements on one line are columns 26 to 30: Repo2value, Repoterm,
			// Startdiscount, Lowerdiscount and Upperdiscount. They run left to right, so their
			// order on the line still counts.
			data.Repo2value = r.GetDecimal(16); data.Repoterm = r.GetInt(4); data.Startdiscount = r.GetDecimal(9); data.Lowerdiscount = r.GetDecimal(9); data.Upperdiscount = r.GetDecimal(9);
			data.Blocksecurities = r.Get<YesNos>(1);
			// Columns 32 to 34 are the three commission amounts, read in the same order as cases
			// 32, 33 and 34.
			data.Clearingcentercomm = r.GetDecimal(16); data.Exchangecomm = r.GetDecimal(16); data.Tradingsystemcomm = r.GetDecimal(16);
			// Columns 35 and 36 are Clientcode and then Microseconds, matching the case order.
			data.Clientcode = r.GetString(12); data.Microseconds = r.GetInt(6);
			data.Bankaccid = r.GetString(12);
			data.Parenttradeno = r.GetLong(12);
			// Columns 39 to 42 are the last four reads, ending with Tradedate at index 42, which
			// is also the highest index ReadTradesField accepts.
			data.Hiddenqtyorder = r.Get<YesNos>(1); data.Currencyid = r.GetString(4); data.Bankid = r.GetString(12); data.Tradedate = r.GetDateTime(8);
		}

		/// <summary>
		/// Sets one Tradetime property for an index from 0 to 6. Any other index throws the same
		/// UnknownField error used by the other tables.
		/// </summary>
		private static void ReadTradetimeField(StockSharp.Micex.Native.Tables.Tradetime data, int i, MicexPtrReader r)
		{
			switch (i)
			{
				case 0:
					data.Time = r.GetDateTime(6);
					break;

				case 1:
					data.Instrid = r.GetString(4);
					break;

				case 2:
					data.Boardid = r.GetString(4);
					break;

				case 3:
					// Type is kept as a raw string, while Status on the next case goes through the
					// TimeStatuses enum. The two columns are therefore handled differently even
					// though both use the same argument.
					data.Type = r.GetString(1);
					break;

				case 4:
					data.Status = r.Get<TimeStatuses>(1);
					break;

				case 5:
					data.Seccode = r.GetString(12);
					break;

				case 6:
					data.Marketid = r.GetString(4);
					break;

				default:
					throw new ArgumentOutOfRangeException("i", LocalizedStrings.UnknownField.Put(i));
			}
		}

		/// <summary>
		/// Reads all seven Tradetime columns in index order, from Time at 0 to Marketid at 6.
		/// </summary>
		private static void ReadTradetime(StockSharp.Micex.Native.Tables.Tradetime data, MicexPtrReader r)
		{
			data.Time = r.GetDateTime(6);
			data.Instrid = r.GetString(4);
			data.Boardid = r.GetString(4);
			data.Type = r.GetString(1);
			data.Status = r.Get<TimeStatuses>(1);
			data.Seccode = r.GetString(12);
			data.Marketid = r.GetString(4);
		}

		/// <summary>
		/// Sets one Trdacc property for an index from 0 to 13. The index order must match
		/// ReadTrdacc.
		/// </summary>
		private static void ReadTrdaccField(StockSharp.Micex.Native.Tables.Trdacc data, int i, MicexPtrReader r)
		{
			switch (i)
			{
				case 0:
					data.Trdaccid = r.GetString(12);
					break;

				case 1:
					// Type is parsed with DepAccTypes, while index 7 (Trdacctype) uses the
					// separate TrdAccTypes enum. Swapping the two would compile but give the wrong
					// enum meanings.
					data.Type = r.Get<DepAccTypes>(1);
					break;

				case 2:
					data.Firmid = r.GetString(12);
					break;

				case 3:
					data.Description = r.GetString(30);
					break;

				case 4:
					data.Bankaccid = r.GetString(12);
					break;

				case 5:
					data.Status = r.Get<Statuses>(1);
					break;

				case 6:
					data.Depaccid = r.GetString(12);
					break;

				case 7:
					data.Trdacctype = r.Get<TrdAccTypes>(1);
					break;

				case 8:
					data.Firmuse = r.GetString(1);
					break;

				case 9:
					data.Maintrdaccid = r.GetString(12);
					break;

				case 10:
					data.Fullcoveredsell = r.Get<YesNos>(1);
					break;

				case 11:
					data.Bankidt0 = r.GetString(12);
					break;

				case 12:
					data.Bankidtplus = r.GetString(12);
					break;

				case 13:
					data.Depunitid = r.GetString(17);
					break;

				default:
					throw new ArgumentOutOfRangeException("i", LocalizedStrings.UnknownField.Put(i));
			}
		}

		/// <summary>
		/// Reads a full Trdacc row of 14 columns, from Trdaccid to Depunitid, in the same order as
		/// the cases of ReadTrdaccField.
		/// </summary>
		private static void ReadTrdacc(StockSharp.Micex.Native.Tables.Trdacc data, MicexPtrReader r)
		{
			data.Trdaccid = r.GetString(12);
			data.Type = r.Get<DepAccTypes>(1);
			data.Firmid = r.GetString(12);
			data.Description = r.GetString(30);
			data.Bankaccid = r.GetString(12);
			data.Status = r.Get<Statuses>(1);
			data.Depaccid = r.GetString(12);
			data.Trdacctype = r.Get<TrdAccTypes>(1);
			data.Firmuse = r.GetString(1);
			data.Maintrdaccid = r.GetString(12);
			data.Fullcoveredsell = r.Get<YesNos>(1);
			data.Bankidt0 = r.GetString(12);
			data.Bankidtplus = r.GetString(12);
			data.Depunitid = r.GetString(17);
		}

		/// <summary>
		/// Sets one Trdtimegroups property. Only indexes 0 to 2 are valid, for example i = 2 sets
		/// Latname and i = 3 throws.
		/// </summary>
		private static void ReadTrdtimegroupsField(StockSharp.Micex.Native.Tables.Trdtimegroups data, int i, MicexPtrReader r)
		{
			switch (i)
			{
				case 0:
					data.Type = r.GetString(1);
					break;

				case 1:
					data.Name = r.GetString(32);
					break;

				case 2:
					data.Latname = r.GetString(32);
					break;

				default:
					throw new ArgumentOutOfRangeException("i", LocalizedStrings.UnknownField.Put(i));
			}
		}

		/// <summary>
		/// Reads the three Trdtimegroups columns in order: Type, Name and Latname.
		/// </summary>
		private static void ReadTrdtimegroups(StockSharp.Micex.Native.Tables.Trdtimegroups data, MicexPtrReader r)
		{
			data.Type = r.GetString(1);
			data.Name = r.GetString(32);
			data.Latname = r.GetString(32);
		}

		/// <summary>
		/// Sets one Trdtimetypes property for an index from 0 to 3.
		/// </summary>
		private static void ReadTrdtimetypesField(StockSharp.Micex.Native.Tables.Trdtimetypes data, int i, MicexPtrReader r)
		{
			switch (i)
			{
				case 0:
					data.Type = r.GetString(1);
					break;

				case 1:
					data.Description = r.GetString(50);
					break;

				case 2:
					// Grouptype is read with the same call and argument as Type at index 0. Both
					// stay plain strings rather than enums.
					data.Grouptype = r.GetString(1);
					break;

				case 3:
					data.LatDescription = r.GetString(50);
					break;

				default:
					throw new ArgumentOutOfRangeException("i", LocalizedStrings.UnknownField.Put(i));
			}
		}

		/// <summary>
		/// Reads all four Trdtimetypes columns in index order, ending with LatDescription.
		/// </summary>
		private static void ReadTrdtimetypes(StockSharp.Micex.Native.Tables.Trdtimetypes data, MicexPtrReader r)
		{
			data.Type = r.GetString(1);
			data.Description = r.GetString(50);
			data.Grouptype = r.GetString(1);
			data.LatDescription = r.GetString(50);
		}

		/// <summary>
		/// Sets one Users property for an index from 0 to 8. The index order must match ReadUsers.
		/// </summary>
		private static void ReadUsersField(StockSharp.Micex.Native.Tables.Users data, int i, MicexPtrReader r)
		{
			switch (i)
			{
				case 0:
					data.Userid = r.GetString(12);
					break;

				case 1:
					data.Username = r.GetString(30);
					break;

				case 2:
					data.Firmid = r.GetString(12);
					break;

				case 3:
					data.Status = r.Get<Statuses>(1);
					break;

				case 4:
					// Trading is parsed with the same Statuses enum as Status at index 3. Both are
					// enum values, whereas Loggedon at index 8 stays a raw string.
					data.Trading = r.Get<Statuses>(1);
					break;

				case 5:
					data.Usergroup = r.GetString(12);
					break;

				case 6:
					data.Ipgateway = r.GetString(20);
					break;

				case 7:
					data.Ipclient = r.GetString(20);
					break;

				case 8:
					data.Loggedon = r.GetString(1);
					break;

				default:
					throw new ArgumentOutOfRangeException("i", LocalizedStrings.UnknownField.Put(i));
			}
		}

		/// <summary>
		/// Reads a full Users row of nine columns, from Userid to Loggedon, in index order.
		/// </summary>
		private static void ReadUsers(StockSharp.Micex.Native.Tables.Users data, MicexPtrReader r)
		{
			data.Userid = r.GetString(12);
			data.Username = r.GetString(30);
			data.Firmid = r.GetString(12);
			data.Status = r.Get<Statuses>(1);
			data.Trading = r.Get<Statuses>(1);
			data.Usergroup = r.GetString(12);
			data.Ipgateway = r.GetString(20);
			data.Ipclient = r.GetString(20);
			data.Loggedon = r.GetString(1);
		}

		/// <summary>
		/// Sets one UserTrdacc property. The table has only three columns, so i = 0, 1 or 2 selects
		/// Firmid, Userid or Trdaccid, and anything else throws.
		/// </summary>
		private static void ReadUserTrdaccField(StockSharp.Micex.Native.Tables.UserTrdacc data, int i, MicexPtrReader r)
		{
			switch (i)
			{
				case 0:
					data.Firmid = r.GetString(12);
					break;

				case 1:
					data.Userid = r.GetString(12);
					break;

				case 2:
					data.Trdaccid = r.GetString(12);
					break;

				default:
					throw new ArgumentOutOfRangeException("i", LocalizedStrings.UnknownField.Put(i));
			}
		}

		/// <summary>
		/// Reads the three UserTrdacc columns. Firmid comes before Userid, which is the reverse of
		/// the order these two appear in in Users.
		/// </summary>
		private static void ReadUserTrdacc(StockSharp.Micex.Native.Tables.UserTrdacc data, MicexPtrReader r)
		{
			data.Firmid = r.GetString(12);
			data.Userid = r.GetString(12);
			data.Trdaccid = r.GetString(12);
		}

		/// <summary>
		/// Sets one Ustrades property for an index from 0 to 63, the largest layout in this class.
		/// Each case must keep the same position and reader call as the matching statement in
		/// ReadUstrades.
		/// </summary>
		private static void ReadUstradesField(StockSharp.Micex.Native.Tables.Ustrades data, int i, MicexPtrReader r)
		{
			switch (i)
			{
				case 0:
					data.Tradeno = r.GetLong(12);
					break;

				case 1:
					data.Tradedate = r.GetDateTime(8);
					break;

				case 2:
					data.Settledate = r.GetDateTime(8);
					break;

				case 3:
					data.Secboard = r.GetString(4);
					break;

				case 4:
					data.Seccode = r.GetString(12);
					break;

				case 5:
					data.Buysell = r.Get<BuySells>(1);
					break;

				case 6:
					data.Price = r.GetDecimal(9);
					break;

				case 7:
					data.Quantity = r.GetLong(10);
					break;

				case 8:
					data.Value = r.GetDecimal(16);
					break;

				case 9:
					data.Settlecode = r.GetString(12);
					break;

				case 10:
					data.Firmid = r.GetString(12);
					break;

				case 11:
					data.Trdaccid = r.GetString(12);
					break;

				case 12:
					data.Cpfirmid = r.GetString(12);
					break;

				case 13:
					data.Cptrdaccid = r.GetString(12);
					break;

				case 14:
					data.Reportno = r.GetLong(12);
					break;

				case 15:
					data.Cpreportno = r.GetLong(12);
					break;

				case 16:
					// Status here is a raw string, while the other flag-like columns in this
					// table, such as Blocksecurities and Confirmed, are read through enums.
					data.Status = r.GetString(1);
					break;

				case 17:
					data.Accruedint = r.GetDecimal(16);
					break;

				case 18:
					data.Brokerref = r.GetString(20);
					break;

				case 19:
					data.Repotradeno = r.GetLong(12);
					break;

				case 20:
					data.Price1 = r.GetDecimal(9);
					break;

				case 21:
					data.Reporate = r.GetDecimal(9);
					break;

				case 22:
					data.Price2 = r.GetDecimal(9);
					break;

				case 23:
					data.Commission = r.GetDecimal(16);
					break;

				case 24:
					data.Settletime = r.GetDateTime(6);
					break;

				case 25:
					data.Balance = r.GetLong(10);
					break;

				case 26:
					data.Amount = r.GetDecimal(16);
					break;

				case 27:
					data.Repovalue = r.GetDecimal(16);
					break;

				case 28:
					data.Repoterm = r.GetInt(4);
					break;

				case 29:
					data.Repo2value = r.GetDecimal(16);
					break;

				case 30:
					data.Returnvalue = r.GetDecimal(16);
					break;

				case 31:
					data.Discount = r.GetDecimal(9);
					break;

				case 32:
					data.Lowerdiscount = r.GetDecimal(9);
					break;

				case 33:
					data.Upperdiscount = r.GetDecimal(9);
					break;

				case 34:
					data.Blocksecurities = r.Get<YesNos>(1);
					break;

				case 35:
					data.Urgencyflag = r.Get<YesNos>(1);
					break;

				case 36:
					data.Type = r.Get<USTradeTypes>(1);
					break;

				case 37:
					data.Operationtype = r.Get<OperationTypes>(1);
					break;

				case 38:
					data.Expecteddiscount = r.GetDecimal(9);
					break;

				case 39:
					data.Expectedquantity = r.GetLong(10);
					break;

				case 40:
					data.Expectedrepovalue = r.GetDecimal(16);
					break;

				case 41:
					data.Expectedrepo2value = r.GetDecimal(16);
					break;

				case 42:
					data.Expectedreturnvalue = r.GetDecimal(16);
					break;

				case 43:
					data.Clientcode = r.GetString(12);
					break;

				case 44:
					data.Nextdaysettle = r.Get<YesNos>(1);
					break;

				case 45:
					data.Orderno = r.GetLong(12);
					break;

				case 46:
					data.Repotradetradedate = r.GetDateTime(8);
					break;

				case 47:
					data.Extref = r.GetString(12);
					break;

				case 48:
					data.Settled = r.Get<Settleds>(1);
					break;

				case 49:
					// Clearingtype is read as the nullable ClearingTypes?, like Period in Trades.
					// Settled, just before it, uses a non-nullable enum.
					data.Clearingtype = r.Get<ClearingTypes?>(1);
					break;

				case 50:
					data.Clearingtime = r.GetDateTime(6);
					break;

				case 51:
					data.Reportcommission = r.GetDecimal(16);
					break;

				case 52:
					data.Couponpayment = r.GetDecimal(16);
					break;

				case 53:
					data.Couponpaymentdate = r.GetDateTime(8);
					break;

				case 54:
					data.Principalpayment = r.GetDecimal(16);
					break;

				case 55:
					data.Principalpaymentdate = r.GetDateTime(8);
					break;

				case 56:
					data.Confirmed = r.Get<YesNos>(1);
					break;

				case 57:
					data.Cpconfirmed = r.Get<YesNos>(1);
					break;

				case 58:
					data.Confirmreport = r.GetLong(12);
					break;

				case 59:
					data.Confirmtime = r.GetDateTime(6);
					break;

				case 60:
					data.Bankaccid = r.GetString(12);
					break;

				case 61:
					// Precisebalance is read with GetLong like Balance at index 25, but with a
					// different argument. The two columns are separate and are not derived from
					// each other.
					data.Precisebalance = r.GetLong(16);
					break;

				case 62:
					data.Bankid = r.GetString(12);
					break;

				case 63:
					data.Currencyid = r.GetString(4);
					break;

				default:
					// Index 64 or higher, or any negative index, ends here with the UnknownField
					// error.
					throw new ArgumentOutOfRangeException("i", LocalizedStrings.UnknownField.Put(i));
			}
		}

		/// <summary>
		/// Reads all 64 Ustrades columns in index order. As with ReadTrades, one misplaced
		/// statement would shift every later column onto the wrong property.
		/// </summary>
		private static void ReadUstrades(StockSharp.Micex.Native.Tables.Ustrades data, MicexPtrReader r)
		{
			data.Tradeno = r.GetLong(12);
			data.Tradedate = r.GetDateTime(8);
			data.Settledate = r.GetDateTime(8);
			data.Secboard = r.GetString(4);
			data.Seccode = r.GetString(12);
			data.Buysell = r.Get<BuySells>(1);
			data.Price = r.GetDecimal(9);
			data.Quantity = r.GetLong(10);
			data.Value = r.GetDecimal(16);
			data.Settlecode = r.GetString(12);
			data.Firmid = r.GetString(12);
			data.Trdaccid = r.GetString(12);
			data.Cpfirmid = r.GetString(12);
			data.Cptrdaccid = r.GetString(12);
			data.Reportno = r.GetLong(12);
			data.Cpreportno = r.GetLong(12);
			data.Status = r.GetString(1);
			data.Accruedint = r.GetDecimal(16);
			data.Brokerref = r.GetString(20);
			data.Repotradeno = r.GetLong(12);
			data.Price1 = r.GetDecimal(9);
			data.Reporate = r.GetDecimal(9);
			data.Price2 = r.GetDecimal(9);
			data.Commission = r.GetDecimal(16);
			// Settletime, at index 24, is read with the same date-time call and argument as
			// Clearingtime and Confirmtime further down.
			data.Settletime = r.GetDateTime(6);
			data.Balance = r.GetLong(10);
			data.Amount = r.GetDecimal(16);
			data.Repovalue = r.GetDecimal(16);
			data.Repoterm = r.GetInt(4);
			data.Repo2value = r.GetDecimal(16);
			data.Returnvalue = r.GetDecimal(16);
			data.Discount = r.GetDecimal(9);
			data.Lowerdiscount = r.GetDecimal(9);
			data.Upperdiscount = r.GetDecimal(9);
			data.Blocksecurities = r.Get<YesNos>(1);
			data.Urgencyflag = r.Get<YesNos>(1);
			data.Type = r.Get<USTradeTypes>(1);
			data.Operationtype = r.Get<OperationTypes>(1);
			data.Expecteddiscount = r.GetDecimal(9);
			data.Expectedquantity = r.GetLong(10);
			data.Expectedrepovalue = r.GetDecimal(16);
			data.Expectedrepo2value = r.GetDecimal(16);
			data.Expectedreturnvalue = r.GetDecimal(16);
			data.Clientcode = r.GetString(12);
			data.Nextdaysettle = r.Get<YesNos>(1);
			data.Orderno = r.GetLong(12);
			data.Repotradetradedate = r.GetDateTime(8);
			data.Extref = r.GetString(12);
			data.Settled = r.Get<Settleds>(1);
			// Clearingtype is the only nullable enum read in this row.
			data.Clearingtype = r.Get<ClearingTypes?>(1);
			data.Clearingtime = r.GetDateTime(6);
			data.Reportcommission = r.GetDecimal(16);
			data.Couponpayment = r.GetDecimal(16);
			data.Couponpaymentdate = r.GetDateTime(8);
			data.Principalpayment = r.GetDecimal(16);
			data.Principalpaymentdate = r.GetDateTime(8);
			data.Confirmed = r.Get<YesNos>(1);
			data.Cpconfirmed = r.Get<YesNos>(1);
			data.Confirmreport = r.GetLong(12);
			data.Confirmtime = r.GetDateTime(6);
			data.Bankaccid = r.GetString(12);
			data.Precisebalance = r.GetLong(16);
			data.Bankid = r.GetString(12);
			// Currencyid is index 63, the last column, and it matches the final case of
			// ReadUstradesField.
			data.Currencyid = r.GetString(4);
		}

		/// <summary>
		/// Sets one AccountBalance property for an index from 0 to 20. Most of the numeric columns
		/// are read with the same GetLong call and argument.
		/// </summary>
		private static void ReadAccountBalanceField(StockSharp.Micex.Native.Tables.AccountBalance data, int i, MicexPtrReader r)
		{
			switch (i)
			{
				case 0:
					data.Firmid = r.GetString(12);
					break;

				case 1:
					data.Depaccid = r.GetString(12);
					break;

				case 2:
					data.Seccode = r.GetString(12);
					break;

				case 3:
					data.Openbal = r.GetLong(16);
					break;

				case 4:
					data.Planbal = r.GetLong(16);
					break;

				case 5:
					data.Currentpos = r.GetLong(16);
					break;

				case 6:
					data.Usqtyb = r.GetLong(16);
					break;

				case 7:
					data.Usqtys = r.GetLong(16);
					break;

				case 8:
					data.Planned = r.GetLong(16);
					break;

				case 9:
					data.Plannedposbuy = r.GetLong(16);
					break;

				case 10:
					data.Plannedpossell = r.GetLong(16);
					break;

				case 11:
					data.Limitsell = r.GetLong(16);
					break;

				case 12:
					data.Settlebal = r.GetLong(16);
					break;

				case 13:
					// The Limit1set flag and the Limit1 value are separate columns. Reading one by
					// index never touches the other, so after a single-field update they can come
					// from different updates.
					data.Limit1set = r.Get<YesNos>(1);
					break;

				case 14:
					data.Limit1 = r.GetLong(16);
					break;

				case 15:
					data.Limit2set = r.Get<YesNos>(1);
					break;

				case 16:
					data.Limit2 = r.GetLong(16);
					break;

				case 17:
					data.Account = r.GetString(12);
					break;

				case 18:
					data.Firmuse = r.GetString(1);
					break;

				case 19:
					data.Bankaccid = r.GetString(12);
					break;

				case 20:
					data.Plannedcovered = r.GetLong(16);
					break;

				// An index of 21 or more, or a negative index, throws here.
				default:
					throw new ArgumentOutOfRangeException("i", LocalizedStrings.UnknownField.Put(i));
			}
		}

		/// <summary>
		/// Reads a full AccountBalance row of 21 columns in index order, from Firmid to
		/// Plannedcovered.
		/// </summary>
		private static void ReadAccountBalance(StockSharp.Micex.Native.Tables.AccountBalance data, MicexPtrReader r)
		{
			data.Firmid = r.GetString(12);
			data.Depaccid = r.GetString(12);
			data.Seccode = r.GetString(12);
			data.Openbal = r.GetLong(16);
			data.Planbal = r.GetLong(16);
			data.Currentpos = r.GetLong(16);
			data.Usqtyb = r.GetLong(16);
			data.Usqtys = r.GetLong(16);
			data.Planned = r.GetLong(16);
			data.Plannedposbuy = r.GetLong(16);
			data.Plannedpossell = r.GetLong(16);
			data.Limitsell = r.GetLong(16);
			data.Settlebal = r.GetLong(16);
			// In a full row each limit's flag is read just before its value, and both are always
			// read. Limit1 and Limit2 are set whatever their flags hold.
			data.Limit1set = r.Get<YesNos>(1);
			data.Limit1 = r.GetLong(16);
			data.Limit2set = r.Get<YesNos>(1);
			data.Limit2 = r.GetLong(16);
			data.Account = r.GetString(12);
			data.Firmuse = r.GetString(1);
			data.Bankaccid = r.GetString(12);
			// Plannedcovered is index 20 and the last column. Adding a column to the table means
			// adding both a case above and a statement here, in the same position.
			data.Plannedcovered = r.GetLong(16);
		}
	}
}
