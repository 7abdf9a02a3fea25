/*
 * Fills row objects for trades, trading-time events, trading accounts, time groups and types,
 * users, user-to-account links, settlement trades and account balances from a MicexPtrReader. Each
 * table has two static helpers: a Read...Field method that decodes one column chosen by its index,
 * and a Read... method that decodes every column in a fixed sequence. Both call the same typed
 * reader method with the same width argument for a given column, so a switch index must equal that
 * column's position in the full-row sequence. An index outside a table's columns raises
 * ArgumentOutOfRangeException, and the target row is left as it was.
 */
namespace StockSharp.Micex.Native
{
	using System;

	using Ecng.Common;
	using Ecng.Localization;

	using StockSharp.Localization;
	using StockSharp.Logging;
	using StockSharp.Messages;	
	using StockSharp.Micex.Native.Tables;
	using StockSharp.Micex.Native;

	partial class MicexClient
	{
		/// <summary>
		/// Decodes one Trades column into e, picked by its zero-based index i. Valid indices are 0
		/// through 44, in the same order ReadTrades uses. Only the matching property is assigned,
		/// so a caller can update a row column by column. For example, i = 11 calls GetDecimal(9)
		/// into Price, which is the twelfth call in ReadTrades.
		/// </summary>
		private static void ReadTradesField(Trades e, int i, MicexPtrReader reader)
		{
			// Each case pairs a reader method with a width. If a width or type here drifts from
			// the one in ReadTrades, the two paths will decode the same column differently.
			switch (i)
			{
				case 0:
					e.Tradeno = reader.GetLong(12);
					break;
				case 1:
					e.Orderno = reader.GetLong(12);
					break;
				case 2:
					e.Tradetime = reader.GetDateTime(6);
					break;
				case 3:
					// Buysell is a one-width field that is converted straight into the BuySells
					// enum by the generic Get.
					e.Buysell = reader.Get<BuySells>(1);
					break;
				case 4:
					e.Brokerref = reader.GetString(20);
					break;
				case 5:
					e.Userid = reader.GetString(12);
					break;
				case 6:
					e.Firmid = reader.GetString(12);
					break;
				case 7:
					e.Cpfirmid = reader.GetString(12);
					break;
				case 8:
					e.Account = reader.GetString(12);
					break;
				case 9:
					e.Secboard = reader.GetString(4);
					break;
				case 10:
					e.Seccode = reader.GetString(12);
					break;
				case 11:
					e.Price = reader.GetDecimal(9);
					break;
				case 12:
					e.Quantity = reader.GetLong(10);
					break;
				case 13:
					e.Value = reader.GetDecimal(16);
					break;
				case 14:
					e.Settledate = reader.GetDateTime(8);
					break;
				case 15:
					e.Accruedint = reader.GetDecimal(16);
					break;
				case 16:
					e.Yield = reader.GetDecimal(9);
					break;
				case 17:
					// Period is read as a nullable Periods, unlike the non-nullable enum reads
					// around it, so the property can hold no value.
					e.Period = reader.Get<Periods?>(1);
					break;
				case 18:
					e.Price2 = reader.GetDecimal(9);
					break;
				case 19:
					e.Settlecode = reader.GetString(12);
					break;
				case 20:
					e.Tradetype = reader.Get<TradeTypes>(1);
					break;
				case 21:
					e.Extref = reader.GetString(12);
					break;
				case 22:
					e.Commission = reader.GetDecimal(16);
					break;
				case 23:
					e.Reporate = reader.GetDecimal(9);
					break;
				case 24:
					e.Accrued2 = reader.GetDecimal(16);
					break;
				case 25:
					e.Repovalue = reader.GetDecimal(16);
					break;
				case 26:
					e.Repo2value = reader.GetDecimal(16);
					break;
				case 27:
					e.Repoterm = reader.GetInt(4);
					break;
				case 28:
					e.Startdiscount = reader.GetDecimal(9);
					break;
				case 29:
					e.Lowerdiscount = reader.GetDecimal(9);
					break;
				case 30:
					e.Upperdiscount = reader.GetDecimal(9);
					break;
				case 31:
					e.Blocksecurities = reader.Get<YesNos>(1);
					break;
				case 32:
					e.Clearingcentercomm = reader.GetDecimal(16);
					break;
				case 33:
					e.Exchangecomm = reader.GetDecimal(16);
					break;
				case 34:
					e.Tradingsystemcomm = reader.GetDecimal(16);
					break;
				case 35:
					e.Clientcode = reader.GetString(12);
					break;
				case 36:
					// Microseconds is stored apart from Tradetime, which is read with width 6 at
					// index 2, and is read as an int of width 6.
					e.Microseconds = reader.GetInt(6);
					break;
				case 37:
					e.Bankaccid = reader.GetString(12);
					break;
				case 38:
					e.Parenttradeno = reader.GetLong(12);
					break;
				case 39:
					e.Hiddenqtyorder = reader.Get<YesNos>(1);
					break;
				case 40:
					e.Currencyid = reader.GetString(4);
					break;
				case 41:
					e.Systemref = reader.GetString(12);
					break;
				case 42:
					e.Bankid = reader.GetString(12);
					break;
				case 43:
					e.Tradedate = reader.GetDateTime(8);
					break;
				case 44:
					e.Lseccode = reader.GetString(12);
					break;
				default:
					// Any index past 44, or a negative one, ends up here. The message is the
					// localized UnknownField text with i placed into it.
					throw new ArgumentOutOfRangeException(nameof(i), LocalizedStrings.UnknownField.Put(i));
			}
		}

		/// <summary>
		/// Decodes a whole Trades row in column order 0 to 44. There is no index, so this relies on
		/// the reader moving to the next field after each call. Inserting, removing or reordering a
		/// line shifts every later column and misreads the rest of the row.
		/// </summary>
		private static void ReadTrades(Trades e, MicexPtrReader ptr)
		{
			// Tradeno and Orderno come first, both read as longs of width 12. This matches cases 0
			// and 1 in ReadTradesField.
			e.Tradeno = ptr.GetLong(12);
			e.Orderno = ptr.GetLong(12);
			e.Tradetime = ptr.GetDateTime(6);
			e.Buysell = ptr.Get<BuySells>(1);
			e.Brokerref = ptr.GetString(20);
			e.Userid = ptr.GetString(12);
			e.Firmid = ptr.GetString(12);
			e.Cpfirmid = ptr.GetString(12);
			e.Account = ptr.GetString(12);
			e.Secboard = ptr.GetString(4);
			e.Seccode = ptr.GetString(12);
			e.Price = ptr.GetDecimal(9);
			e.Quantity = ptr.GetLong(10);
			e.Value = ptr.GetDecimal(16);
			e.Settledate = ptr.GetDateTime(8);
			e.Accruedint = ptr.GetDecimal(16);
			e.Yield = ptr.GetDecimal(9);
			e.Period = ptr.Get<Periods?>(1);
			e.Price2 = ptr.GetDecimal(9);
			e.Settlecode = ptr.GetString(12);
			e.Tradetype = ptr.Get<TradeTypes>(1);
			e.Extref = ptr.GetString(12);
			e.Commission = ptr.GetDecimal(16);
			e.Reporate = ptr.GetDecimal(9);
			e.Accrued2 = ptr.GetDecimal(16);
			e.Repovalue = ptr.GetDecimal(16);
			e.Repo2value = ptr.GetDecimal(16);
			e.Repoterm = ptr.GetInt(4);
			e.Startdiscount = ptr.GetDecimal(9);
			e.Lowerdiscount = ptr.GetDecimal(9);
			e.Upperdiscount = ptr.GetDecimal(9);
			e.Blocksecurities = ptr.Get<YesNos>(1);
			e.Clearingcentercomm = ptr.GetDecimal(16);
			e.Exchangecomm = ptr.GetDecimal(16);
			e.Tradingsystemcomm = ptr.GetDecimal(16);
			e.Clientcode = ptr.GetString(12);
			// Microseconds (column 36) comes after Clientcode and before Bankaccid, matching the
			// switch above.
			e.Microseconds = ptr.GetInt(6);
			e.Bankaccid = ptr.GetString(12);
			e.Parenttradeno = ptr.GetLong(12);
			e.Hiddenqtyorder = ptr.Get<YesNos>(1);
			e.Currencyid = ptr.GetString(4);
			e.Systemref = ptr.GetString(12);
			e.Bankid = ptr.GetString(12);
			// Tradedate is read with width 8, like Settledate, while the time columns use width 6.
			e.Tradedate = ptr.GetDateTime(8);
			// Lseccode is the last column, index 44. Anything the reader holds after it is not
			// consumed here.
			e.Lseccode = ptr.GetString(12);
		}

		/// <summary>
		/// Decodes one Tradetime column into e for indices 0 to 6. This mirrors the order used by
		/// ReadTradetime.
		/// </summary>
		private static void ReadTradetimeField(Tradetime e, int i, MicexPtrReader reader)
		{
			switch (i)
			{
				case 0:
					e.Time = reader.GetDateTime(6);
					break;
				case 1:
					e.Marketid = reader.GetString(4);
					break;
				case 2:
					e.Instrid = reader.GetString(4);
					break;
				case 3:
					e.Boardid = reader.GetString(4);
					break;
				case 4:
					e.Seccode = reader.GetString(12);
					break;
				case 5:
					// Type is kept as a one-width string, not an enum, while Status in the next
					// case is converted to TimeStatuses.
					e.Type = reader.GetString(1);
					break;
				case 6:
					e.Status = reader.Get<TimeStatuses>(1);
					break;
				default:
					// Indices outside 0 to 6 throw, and no property of e is changed.
					throw new ArgumentOutOfRangeException(nameof(i), LocalizedStrings.UnknownField.Put(i));
			}
		}

		/// <summary>
		/// Reads all seven Tradetime columns in sequence, starting with the width-6 Time value. The
		/// order must stay aligned with ReadTradetimeField.
		/// </summary>
		private static void ReadTradetime(Tradetime e, MicexPtrReader ptr)
		{
			e.Time = ptr.GetDateTime(6);
			e.Marketid = ptr.GetString(4);
			e.Instrid = ptr.GetString(4);
			e.Boardid = ptr.GetString(4);
			e.Seccode = ptr.GetString(12);
			e.Type = ptr.GetString(1);
			e.Status = ptr.Get<TimeStatuses>(1);
		}

		/// <summary>
		/// Decodes one Trdacc column for indices 0 to 13. Four of them are converted to enums: Type
		/// to DepAccTypes, Status to Statuses, Trdacctype to TrdAccTypes and Fullcoveredsell to
		/// YesNos. The rest are strings.
		/// </summary>
		private static void ReadTrdaccField(Trdacc e, int i, MicexPtrReader reader)
		{
			switch (i)
			{
				case 0:
					e.Trdaccid = reader.GetString(12);
					break;
				case 1:
					e.Type = reader.Get<DepAccTypes>(1);
					break;
				case 2:
					e.Firmid = reader.GetString(12);
					break;
				case 3:
					// Description is the widest field in this table, with width 30.
					e.Description = reader.GetString(30);
					break;
				case 4:
					e.Bankaccid = reader.GetString(12);
					break;
				case 5:
					e.Status = reader.Get<Statuses>(1);
					break;
				case 6:
					e.Depaccid = reader.GetString(12);
					break;
				case 7:
					e.Trdacctype = reader.Get<TrdAccTypes>(1);
					break;
				case 8:
					// Firmuse is stored as a one-width string, not converted to an enum.
					e.Firmuse = reader.GetString(1);
					break;
				case 9:
					e.Maintrdaccid = reader.GetString(12);
					break;
				case 10:
					e.Fullcoveredsell = reader.Get<YesNos>(1);
					break;
				case 11:
					e.Bankidt0 = reader.GetString(12);
					break;
				case 12:
					e.Bankidtplus = reader.GetString(12);
					break;
				case 13:
					// Depunitid uses width 17, which differs from the width-12 identifiers around
					// it.
					e.Depunitid = reader.GetString(17);
					break;
				default:
					throw new ArgumentOutOfRangeException(nameof(i), LocalizedStrings.UnknownField.Put(i));
			}
		}

		/// <summary>
		/// Reads all fourteen Trdacc columns in index order, from Trdaccid to Depunitid. This
		/// depends on each call moving past the field it read.
		/// </summary>
		private static void ReadTrdacc(Trdacc e, MicexPtrReader ptr)
		{
			e.Trdaccid = ptr.GetString(12);
			e.Type = ptr.Get<DepAccTypes>(1);
			e.Firmid = ptr.GetString(12);
			e.Description = ptr.GetString(30);
			e.Bankaccid = ptr.GetString(12);
			e.Status = ptr.Get<Statuses>(1);
			e.Depaccid = ptr.GetString(12);
			e.Trdacctype = ptr.Get<TrdAccTypes>(1);
			e.Firmuse = ptr.GetString(1);
			e.Maintrdaccid = ptr.GetString(12);
			e.Fullcoveredsell = ptr.Get<YesNos>(1);
			e.Bankidt0 = ptr.GetString(12);
			e.Bankidtplus = ptr.GetString(12);
			e.Depunitid = ptr.GetString(17);
		}

		/// <summary>
		/// Decodes one of the three Trdtimegroups columns: a one-width Type, then Name and Latname,
		/// both of width 32.
		/// </summary>
		private static void ReadTrdtimegroupsField(Trdtimegroups e, int i, MicexPtrReader reader)
		{
			switch (i)
			{
				case 0:
					e.Type = reader.GetString(1);
					break;
				case 1:
					e.Name = reader.GetString(32);
					break;
				case 2:
					e.Latname = reader.GetString(32);
					break;
				default:
					throw new ArgumentOutOfRangeException(nameof(i), LocalizedStrings.UnknownField.Put(i));
			}
		}

		/// <summary>
		/// Full-row form of the method above. Its three reads must stay in the same Type, Name,
		/// Latname order.
		/// </summary>
		private static void ReadTrdtimegroups(Trdtimegroups e, MicexPtrReader ptr)
		{
			e.Type = ptr.GetString(1);
			e.Name = ptr.GetString(32);
			e.Latname = ptr.GetString(32);
		}

		/// <summary>
		/// Decodes one Trdtimetypes column for indices 0 to 3. The two description columns are both
		/// width 50, and Type and Grouptype are both width 1.
		/// </summary>
		private static void ReadTrdtimetypesField(Trdtimetypes e, int i, MicexPtrReader reader)
		{
			switch (i)
			{
				case 0:
					e.Type = reader.GetString(1);
					break;
				case 1:
					e.Description = reader.GetString(50);
					break;
				case 2:
					e.Grouptype = reader.GetString(1);
					break;
				case 3:
					e.LatDescription = reader.GetString(50);
					break;
				default:
					throw new ArgumentOutOfRangeException(nameof(i), LocalizedStrings.UnknownField.Put(i));
			}
		}

		/// <summary>
		/// Reads the four Trdtimetypes columns in sequence. Description comes before Grouptype,
		/// which comes before LatDescription, matching the switch.
		/// </summary>
		private static void ReadTrdtimetypes(Trdtimetypes e, MicexPtrReader ptr)
		{
			e.Type = ptr.GetString(1);
			e.Description = ptr.GetString(50);
			e.Grouptype = ptr.GetString(1);
			e.LatDescription = ptr.GetString(50);
		}

		/// <summary>
		/// Decodes one Users column for indices 0 to 8. Status and Trading are both converted to
		/// Statuses, while Loggedon stays a one-width string.
		/// </summary>
		private static void ReadUsersField(Users e, int i, MicexPtrReader reader)
		{
			switch (i)
			{
				case 0:
					e.Userid = reader.GetString(12);
					break;
				case 1:
					e.Username = reader.GetString(30);
					break;
				case 2:
					e.Firmid = reader.GetString(12);
					break;
				case 3:
					e.Status = reader.Get<Statuses>(1);
					break;
				case 4:
					e.Trading = reader.Get<Statuses>(1);
					break;
				case 5:
					e.Usergroup = reader.GetString(12);
					break;
				case 6:
					// Ipgateway and Ipclient share width 20.
					e.Ipgateway = reader.GetString(20);
					break;
				case 7:
					e.Ipclient = reader.GetString(20);
					break;
				case 8:
					e.Loggedon = reader.GetString(1);
					break;
				default:
					throw new ArgumentOutOfRangeException(nameof(i), LocalizedStrings.UnknownField.Put(i));
			}
		}

		/// <summary>
		/// Reads all nine Users columns in the same order as ReadUsersField, from Userid through
		/// Loggedon.
		/// </summary>
		private static void ReadUsers(Users e, MicexPtrReader ptr)
		{
			e.Userid = ptr.GetString(12);
			e.Username = ptr.GetString(30);
			e.Firmid = ptr.GetString(12);
			e.Status = ptr.Get<Statuses>(1);
			e.Trading = ptr.Get<Statuses>(1);
			e.Usergroup = ptr.GetString(12);
			e.Ipgateway = ptr.GetString(20);
			e.Ipclient = ptr.GetString(20);
			e.Loggedon = ptr.GetString(1);
		}

		/// <summary>
		/// Decodes one UserTrdacc column. The table has three width-12 strings, in the order firm,
		/// user, trading account.
		/// </summary>
		private static void ReadUserTrdaccField(UserTrdacc e, int i, MicexPtrReader reader)
		{
			switch (i)
			{
				case 0:
					e.Firmid = reader.GetString(12);
					break;
				case 1:
					e.Userid = reader.GetString(12);
					break;
				case 2:
					e.Trdaccid = reader.GetString(12);
					break;
				default:
					throw new ArgumentOutOfRangeException(nameof(i), LocalizedStrings.UnknownField.Put(i));
			}
		}

		/// <summary>
		/// Full-row form, reading Firmid, Userid and Trdaccid in sequence.
		/// </summary>
		private static void ReadUserTrdacc(UserTrdacc e, MicexPtrReader ptr)
		{
			e.Firmid = ptr.GetString(12);
			e.Userid = ptr.GetString(12);
			e.Trdaccid = ptr.GetString(12);
		}

		/// <summary>
		/// Decodes one Ustrades column for indices 0 to 65, the largest switch in this file. Its
		/// order differs from Trades: for example, Tradedate is index 1 here, but 43 in Trades.
		/// </summary>
		private static void ReadUstradesField(Ustrades e, int i, MicexPtrReader reader)
		{
			switch (i)
			{
				case 0:
					e.Tradeno = reader.GetLong(12);
					break;
				case 1:
					e.Tradedate = reader.GetDateTime(8);
					break;
				case 2:
					e.Settledate = reader.GetDateTime(8);
					break;
				case 3:
					e.Secboard = reader.GetString(4);
					break;
				case 4:
					e.Seccode = reader.GetString(12);
					break;
				case 5:
					e.Buysell = reader.Get<BuySells>(1);
					break;
				case 6:
					e.Price = reader.GetDecimal(9);
					break;
				case 7:
					e.Quantity = reader.GetLong(10);
					break;
				case 8:
					e.Value = reader.GetDecimal(16);
					break;
				case 9:
					e.Settlecode = reader.GetString(12);
					break;
				case 10:
					e.Firmid = reader.GetString(12);
					break;
				case 11:
					e.Trdaccid = reader.GetString(12);
					break;
				case 12:
					e.Cpfirmid = reader.GetString(12);
					break;
				case 13:
					e.Cptrdaccid = reader.GetString(12);
					break;
				case 14:
					e.Reportno = reader.GetLong(12);
					break;
				case 15:
					e.Cpreportno = reader.GetLong(12);
					break;
				case 16:
					// Status here is a one-width string, unlike the enum-typed status columns in
					// other tables.
					e.Status = reader.GetString(1);
					break;
				case 17:
					e.Accruedint = reader.GetDecimal(16);
					break;
				case 18:
					e.Brokerref = reader.GetString(20);
					break;
				case 19:
					e.Repotradeno = reader.GetLong(12);
					break;
				case 20:
					e.Price1 = reader.GetDecimal(9);
					break;
				case 21:
					e.Reporate = reader.GetDecimal(9);
					break;
				case 22:
					e.Price2 = reader.GetDecimal(9);
					break;
				case 23:
					e.Commission = reader.GetDecimal(16);
					break;
				case 24:
					e.Settletime = reader.GetDateTime(6);
					break;
				case 25:
					// Balance is read as a long of width 10. Precisebalance, at index 61, is read
					// as a long of width 16.
					e.Balance = reader.GetLong(10);
					break;
				case 26:
					e.Amount = reader.GetDecimal(16);
					break;
				case 27:
					e.Repovalue = reader.GetDecimal(16);
					break;
				case 28:
					e.Repoterm = reader.GetInt(4);
					break;
				case 29:
					e.Repo2value = reader.GetDecimal(16);
					break;
				case 30:
					e.Returnvalue = reader.GetDecimal(16);
					break;
				case 31:
					e.Discount = reader.GetDecimal(9);
					break;
				case 32:
					e.Lowerdiscount = reader.GetDecimal(9);
					break;
				case 33:
					e.Upperdiscount = reader.GetDecimal(9);
					break;
				case 34:
					e.Blocksecurities = reader.Get<YesNos>(1);
					break;
				case 35:
					e.Urgencyflag = reader.Get<YesNos>(1);
					break;
				case 36:
					e.Type = reader.Get<USTradeTypes>(1);
					break;
				case 37:
					e.Operationtype = reader.Get<OperationTypes>(1);
					break;
				case 38:
					e.Expecteddiscount = reader.GetDecimal(9);
					break;
				case 39:
					e.Expectedquantity = reader.GetLong(10);
					break;
				case 40:
					e.Expectedrepovalue = reader.GetDecimal(16);
					break;
				case 41:
					e.Expectedrepo2value = reader.GetDecimal(16);
					break;
				case 42:
					e.Expectedreturnvalue = reader.GetDecimal(16);
					break;
				case 43:
					e.Clientcode = reader.GetString(12);
					break;
				case 44:
					e.Nextdaysettle = reader.Get<YesNos>(1);
					break;
				case 45:
					e.Orderno = reader.GetLong(12);
					break;
				case 46:
					e.Repotradetradedate = reader.GetDateTime(8);
					break;
				case 47:
					e.Extref = reader.GetString(12);
					break;
				case 48:
					e.Settled = reader.Get<Settleds>(1);
					break;
				case 49:
					// Clearingtype is read as a nullable ClearingTypes, the only nullable enum in
					// this table.
					e.Clearingtype = reader.Get<ClearingTypes?>(1);
					break;
				case 50:
					e.Clearingtime = reader.GetDateTime(6);
					break;
				case 51:
					e.Reportcommission = reader.GetDecimal(16);
					break;
				case 52:
					e.Couponpayment = reader.GetDecimal(16);
					break;
				case 53:
					e.Couponpaymentdate = reader.GetDateTime(8);
					break;
				case 54:
					e.Principalpayment = reader.GetDecimal(16);
					break;
				case 55:
					e.Principalpaymentdate = reader.GetDateTime(8);
					break;
				case 56:
					e.Confirmed = reader.Get<YesNos>(1);
					break;
				case 57:
					e.Cpconfirmed = reader.Get<YesNos>(1);
					break;
				case 58:
					e.Confirmreport = reader.GetLong(12);
					break;
				case 59:
					e.Confirmtime = reader.GetDateTime(6);
					break;
				case 60:
					e.Bankaccid = reader.GetString(12);
					break;
				case 61:
					e.Precisebalance = reader.GetLong(16);
					break;
				case 62:
					e.Bankid = reader.GetString(12);
					break;
				case 63:
					e.Currencyid = reader.GetString(4);
					break;
				case 64:
					e.Compval = reader.GetDecimal(16);
					break;
				case 65:
					e.Parenttradeno = reader.GetLong(12);
					break;
				default:
					// Indices above 65 or below 0 throw, just like the other Field readers.
					throw new ArgumentOutOfRangeException(nameof(i), LocalizedStrings.UnknownField.Put(i));
			}
		}

		/// <summary>
		/// Reads all 66 Ustrades columns in index order. Any change to a width or position here has
		/// to be repeated in ReadUstradesField.
		/// </summary>
		private static void ReadUstrades(Ustrades e, MicexPtrReader ptr)
		{
			e.Tradeno = ptr.GetLong(12);
			e.Tradedate = ptr.GetDateTime(8);
			e.Settledate = ptr.GetDateTime(8);
			e.Secboard = ptr.GetString(4);
			e.Seccode = ptr.GetString(12);
			e.Buysell = ptr.Get<BuySells>(1);
			e.Price = ptr.GetDecimal(9);
			e.Quantity = ptr.GetLong(10);
			e.Value = ptr.GetDecimal(16);
			e.Settlecode = ptr.GetString(12);
			e.Firmid = ptr.GetString(12);
			e.Trdaccid = ptr.GetString(12);
			e.Cpfirmid = ptr.GetString(12);
			e.Cptrdaccid = ptr.GetString(12);
			e.Reportno = ptr.GetLong(12);
			e.Cpreportno = ptr.GetLong(12);
			e.Status = ptr.GetString(1);
			e.Accruedint = ptr.GetDecimal(16);
			e.Brokerref = ptr.GetString(20);
			e.Repotradeno = ptr.GetLong(12);
			e.Price1 = ptr.GetDecimal(9);
			e.Reporate = ptr.GetDecimal(9);
			e.Price2 = ptr.GetDecimal(9);
			e.Commission = ptr.GetDecimal(16);
			e.Settletime = ptr.GetDateTime(6);
			e.Balance = ptr.GetLong(10);
			e.Amount = ptr.GetDecimal(16);
			e.Repovalue = ptr.GetDecimal(16);
			e.Repoterm = ptr.GetInt(4);
			e.Repo2value = ptr.GetDecimal(16);
			e.Returnvalue = ptr.GetDecimal(16);
			e.Discount = ptr.GetDecimal(9);
			e.Lowerdiscount = ptr.GetDecimal(9);
			e.Upperdiscount = ptr.GetDecimal(9);
			e.Blocksecurities = ptr.Get<YesNos>(1);
			e.Urgencyflag = ptr.Get<YesNos>(1);
			e.Type = ptr.Get<USTradeTypes>(1);
			e.Operationtype = ptr.Get<OperationTypes>(1);
			e.Expecteddiscount = ptr.GetDecimal(9);
			e.Expectedquantity = ptr.GetLong(10);
			e.Expectedrepovalue = ptr.GetDecimal(16);
			e.Expectedrepo2value = ptr.GetDecimal(16);
			e.Expectedreturnvalue = ptr.GetDecimal(16);
			e.Clientcode = ptr.GetString(12);
			e.Nextdaysettle = ptr.Get<YesNos>(1);
			e.Orderno = ptr.GetLong(12);
			e.Repotradetradedate = ptr.GetDateTime(8);
			e.Extref = ptr.GetString(12);
			e.Settled = ptr.Get<Settleds>(1);
			e.Clearingtype = ptr.Get<ClearingTypes?>(1);
			e.Clearingtime = ptr.GetDateTime(6);
			e.Reportcommission = ptr.GetDecimal(16);
			e.Couponpayment = ptr.GetDecimal(16);
			e.Couponpaymentdate = ptr.GetDateTime(8);
			e.Principalpayment = ptr.GetDecimal(16);
			e.Principalpaymentdate = ptr.GetDateTime(8);
			e.Confirmed = ptr.Get<YesNos>(1);
			e.Cpconfirmed = ptr.Get<YesNos>(1);
			e.Confirmreport = ptr.GetLong(12);
			e.Confirmtime = ptr.GetDateTime(6);
			e.Bankaccid = ptr.GetString(12);
			// Precisebalance comes late in the row, after Bankaccid. Its width differs from
			// Balance's, so the two reads cannot be swapped.
			e.Precisebalance = ptr.GetLong(16);
			e.Bankid = ptr.GetString(12);
			e.Currencyid = ptr.GetString(4);
			e.Compval = ptr.GetDecimal(16);
			// Parenttradeno is the final column, index 65.
			e.Parenttradeno = ptr.GetLong(12);
		}

		/// <summary>
		/// Decodes one AccountBalance column for indices 0 to 20. Most numeric columns are longs of
		/// width 16, and only Limit1set and Limit2set are YesNos enums.
		/// </summary>
		private static void ReadAccountBalanceField(AccountBalance e, int i, MicexPtrReader reader)
		{
			switch (i)
			{
				case 0:
					e.Firmid = reader.GetString(12);
					break;
				case 1:
					e.Depaccid = reader.GetString(12);
					break;
				case 2:
					e.Seccode = reader.GetString(12);
					break;
				case 3:
					e.Openbal = reader.GetLong(16);
					break;
				case 4:
					e.Planbal = reader.GetLong(16);
					break;
				case 5:
					e.Currentpos = reader.GetLong(16);
					break;
				case 6:
					e.Usqtyb = reader.GetLong(16);
					break;
				case 7:
					e.Usqtys = reader.GetLong(16);
					break;
				case 8:
					e.Planned = reader.GetLong(16);
					break;
				case 9:
					e.Plannedposbuy = reader.GetLong(16);
					break;
				case 10:
					e.Plannedpossell = reader.GetLong(16);
					break;
				case 11:
					e.Limitsell = reader.GetLong(16);
					break;
				case 12:
					e.Settlebal = reader.GetLong(16);
					break;
				case 13:
					// Each Limit set flag directly precedes its limit value: Limit1set at 13
					// before Limit1 at 14, and Limit2set at 15 before Limit2 at 16.
					e.Limit1set = reader.Get<YesNos>(1);
					break;
				case 14:
					e.Limit1 = reader.GetLong(16);
					break;
				case 15:
					e.Limit2set = reader.Get<YesNos>(1);
					break;
				case 16:
					e.Limit2 = reader.GetLong(16);
					break;
				case 17:
					e.Account = reader.GetString(12);
					break;
				case 18:
					e.Firmuse = reader.GetString(1);
					break;
				case 19:
					e.Bankaccid = reader.GetString(12);
					break;
				case 20:
					e.Plannedcovered = reader.GetLong(16);
					break;
				default:
					throw new ArgumentOutOfRangeException(nameof(i), LocalizedStrings.UnknownField.Put(i));
			}
		}

		/// <summary>
		/// Reads the 21 AccountBalance columns in sequence, from Firmid to Plannedcovered.
		/// </summary>
		private static void ReadAccountBalance(AccountBalance e, MicexPtrReader ptr)
		{
			e.Firmid = ptr.GetString(12);
			e.Depaccid = ptr.GetString(12);
			e.Seccode = ptr.GetString(12);
			e.Openbal = ptr.GetLong(16);
			e.Planbal = ptr.GetLong(16);
			e.Currentpos = ptr.GetLong(16);
			e.Usqtyb = ptr.GetLong(16);
			e.Usqtys = ptr.GetLong(16);
			e.Planned = ptr.GetLong(16);
			e.Plannedposbuy = ptr.GetLong(16);
			e.Plannedpossell = ptr.GetLong(16);
			e.Limitsell = ptr.GetLong(16);
			e.Settlebal = ptr.GetLong(16);
			// The flag and value pairs alternate here too. Reordering them would read a width-16
			// long where a one-width flag is expected.
			e.Limit1set = ptr.Get<YesNos>(1);
			e.Limit1 = ptr.GetLong(16);
			e.Limit2set = ptr.Get<YesNos>(1);
			e.Limit2 = ptr.GetLong(16);
			e.Account = ptr.GetString(12);
			e.Firmuse = ptr.GetString(1);
			e.Bankaccid = ptr.GetString(12);
			e.Plannedcovered = ptr.GetLong(16);
		}
	}
}
