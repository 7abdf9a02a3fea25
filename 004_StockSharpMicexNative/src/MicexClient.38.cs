/*
 * Copies rows of several exchange tables from a MicexPtrReader into the matching Tables row
 * objects. The tables are securities, settlement codes, statistics, system time, trades, trading
 * schedules, accounts, time groups and types, and users. Each table has a pair of static readers:
 * one takes a column index and makes exactly one getter call chosen by a switch, the other makes
 * one call per column in column order and so fills the whole row. The full readers pass no
 * offsets, so the reader is consumed in call order, and both members of a pair must list the same
 * getters, enum types and numeric arguments in the same sequence. An index the switch does not
 * list throws ArgumentOutOfRangeException carrying that index in a localized message.
 */
namespace StockSharp.Micex.Native
{
	using System;
	using System.Collections.Concurrent;

	using Ecng.Common;
	using Ecng.Interop;

	using StockSharp.Logging;
	using StockSharp.Localization;

	/// <summary>
	/// MICEX client.
	/// </summary>
	public partial class MicexClient : BaseLogReceiver
	{

		/// <summary>
		/// Reads one column of a securities row, with the index i picking the field through the
		/// switch. Only a single getter call is made, so the caller must already have placed the
		/// reader at that column's data. Valid indices run from 0 to 55 and follow the 56
		/// assignments in ReadSecurities in the same order. For example, i = 9 reads Lotsize
		/// through GetInt(8) and leaves every other property of security unchanged.
		/// </summary>
		private static void ReadSecuritiesSingle(Tables.Securities security, int i, MicexPtrReader reader)
		{
			// The index is copied into a local before switching, and the original i is still used
			// for the error message in the default branch.
			int f_ncol = i;
			switch (f_ncol)
			{
			// Case 0 is the first column of the row, and its getter and argument are the same as
			// in the first line of ReadSecurities.
			case 0: security.Secboard = reader.GetString(4);
				break;
			case 1: security.Seccode = reader.GetString(12);
				break;
			case 2: security.Secname = reader.GetString(30);
				break;
			case 3: security.Remarks = reader.GetString(8);
				break;
			case 4: security.Shortname = reader.GetString(10);
				break;
			// Enumerated columns such as Status go through the generic Get with the target enum
			// type, so the enum type here must stay the same as the one in the full-row reader.
			case 5: security.Status = reader.Get<SecStatuses>(1);
				break;
			case 6: security.Tradingstatus = reader.Get<TradingStatuses>(1);
				break;
			case 7: security.Marketcode = reader.GetString(4);
				break;
			case 8: security.Instrid = reader.GetString(4);
				break;
			case 9: security.Lotsize = reader.GetInt(8);
				break;
			// Decimal columns pass different numeric arguments, such as 9 for most prices and 16
			// for Facevalue and Value. A change to one argument must be mirrored in
			// ReadSecurities, or the two readers will disagree about the same column.
			case 10: security.Minstep = reader.GetDecimal(9);
				break;
			case 11: security.Facevalue = reader.GetDecimal(16);
				break;
			case 12: security.Faceunit = reader.GetString(4);
				break;
			case 13: security.Prevprice = reader.GetDecimal(9);
				break;
			case 14: security.Decimals = reader.GetInt(2);
				break;
			case 15: security.Prevwaprice = reader.GetDecimal(9);
				break;
			case 16: security.Currencyid = reader.GetString(4);
				break;
			case 17: security.Latname = reader.GetString(30);
				break;
			case 18: security.Prevlotsize = reader.GetInt(8);
				break;
			// Date and time columns use GetDateTime with either 6 or 8 as its argument, as in case
			// 37 versus case 19, so keep each column's argument as shown.
			case 19: security.Lotsizechangedate = reader.GetDateTime(8);
				break;
			case 20: security.Origintradingstatus = reader.Get<TradingStatuses>(1);
				break;
			case 21: security.Fullcoveredflag = reader.Get<YesNos>(1);
				break;
			case 22: security.Asset = reader.GetString(12);
				break;
			case 23: security.Bid = reader.GetDecimal(9);
				break;
			case 24: security.Biddepth = reader.GetLong(10);
				break;
			case 25: security.Biddeptht = reader.GetLong(10);
				break;
			case 26: security.Numbids = reader.GetInt(6);
				break;
			case 27: security.Offer = reader.GetDecimal(9);
				break;
			case 28: security.Offerdepth = reader.GetLong(10);
				break;
			case 29: security.Offerdeptht = reader.GetLong(10);
				break;
			case 30: security.Numoffers = reader.GetInt(6);
				break;
			case 31: security.Open = reader.GetDecimal(9);
				break;
			case 32: security.High = reader.GetDecimal(9);
				break;
			case 33: security.Low = reader.GetDecimal(9);
				break;
			case 34: security.Last = reader.GetDecimal(9);
				break;
			case 35: security.Change = reader.GetDecimal(9);
				break;
			case 36: security.Qty = reader.GetLong(10);
				break;
			case 37: security.Time = reader.GetDateTime(6);
				break;
			case 38: security.Voltoday = reader.GetLong(16);
				break;
			case 39: security.Valtoday = reader.GetLong(16);
				break;
			case 40: security.Value = reader.GetDecimal(16);
				break;
			case 41: security.Waprice = reader.GetDecimal(9);
				break;
			case 42: security.Highbid = reader.GetDecimal(9);
				break;
			case 43: security.Lowoffer = reader.GetDecimal(9);
				break;
			case 44: security.Numtrades = reader.GetInt(9);
				break;
			case 45: security.Priceminusprevwaprice = reader.GetDecimal(10);
				break;
			case 46: security.Closeprice = reader.GetDecimal(9);
				break;
			case 47: security.Numnegdeals = reader.GetInt(9);
				break;
			case 48: security.Baseprice = reader.GetDecimal(9);
				break;
			case 49: security.Marketprice = reader.GetDecimal(9);
				break;
			case 50: security.Marketpricetoday = reader.GetDecimal(9);
				break;
			case 51: security.Settlecode = reader.GetString(12);
				break;
			case 52: security.Marketprice2 = reader.GetDecimal(9);
				break;
			case 53: security.Admittedquote = reader.GetDecimal(9);
				break;
			case 54: security.Settledate = reader.GetDateTime(8);
				break;
			case 55: security.Settledate1 = reader.GetDateTime(8);
				break;
			// Any index outside 0..55, including a negative one, ends here. For example, i = 56
			// throws ArgumentOutOfRangeException with the localized unknown-field text formatted
			// with 56, and no field of security is modified.
			default: throw new ArgumentOutOfRangeException("ncol", LocalizedStrings.UnknownField.Put(i));
			}
		}

		/// <summary>
		/// Fills a whole securities row by calling the reader once per column, in column order 0 to
		/// 55. There are no offsets, so each call takes the field that follows the previous one.
		/// Inserting, removing or reordering a line therefore shifts every later field into the
		/// wrong property, and the sequence must match the case order of ReadSecuritiesSingle
		/// exactly.
		/// </summary>
		private static void ReadSecurities(Tables.Securities security, MicexPtrReader reader)
		{
			security.Secboard = reader.GetString(4);
			security.Seccode = reader.GetString(12);
			security.Secname = reader.GetString(30);
			security.Remarks = reader.GetString(8);
			security.Shortname = reader.GetString(10);
			security.Status = reader.Get<SecStatuses>(1);
			security.Tradingstatus = reader.Get<TradingStatuses>(1);
			security.Marketcode = reader.GetString(4);
			security.Instrid = reader.GetString(4);
			security.Lotsize = reader.GetInt(8);
			security.Minstep = reader.GetDecimal(9);
			security.Facevalue = reader.GetDecimal(16);
			security.Faceunit = reader.GetString(4);
			security.Prevprice = reader.GetDecimal(9);
			security.Decimals = reader.GetInt(2);
			security.Prevwaprice = reader.GetDecimal(9);
			security.Currencyid = reader.GetString(4);
			security.Latname = reader.GetString(30);
			security.Prevlotsize = reader.GetInt(8);
			security.Lotsizechangedate = reader.GetDateTime(8);
			security.Origintradingstatus = reader.Get<TradingStatuses>(1);
			security.Fullcoveredflag = reader.Get<YesNos>(1);
			security.Asset = reader.GetString(12);
			security.Bid = reader.GetDecimal(9);
			security.Biddepth = reader.GetLong(10);
			security.Biddeptht = reader.GetLong(10);
			security.Numbids = reader.GetInt(6);
			security.Offer = reader.GetDecimal(9);
			security.Offerdepth = reader.GetLong(10);
			security.Offerdeptht = reader.GetLong(10);
			security.Numoffers = reader.GetInt(6);
			security.Open = reader.GetDecimal(9);
			security.High = reader.GetDecimal(9);
			security.Low = reader.GetDecimal(9);
			security.Last = reader.GetDecimal(9);
			security.Change = reader.GetDecimal(9);
			security.Qty = reader.GetLong(10);
			security.Time = reader.GetDateTime(6);
			security.Voltoday = reader.GetLong(16);
			security.Valtoday = reader.GetLong(16);
			security.Value = reader.GetDecimal(16);
			security.Waprice = reader.GetDecimal(9);
			security.Highbid = reader.GetDecimal(9);
			security.Lowoffer = reader.GetDecimal(9);
			security.Numtrades = reader.GetInt(9);
			security.Priceminusprevwaprice = reader.GetDecimal(10);
			security.Closeprice = reader.GetDecimal(9);
			security.Numnegdeals = reader.GetInt(9);
			security.Baseprice = reader.GetDecimal(9);
			security.Marketprice = reader.GetDecimal(9);
			security.Marketpricetoday = reader.GetDecimal(9);
			security.Settlecode = reader.GetString(12);
			security.Marketprice2 = reader.GetDecimal(9);
			security.Admittedquote = reader.GetDecimal(9);
			security.Settledate = reader.GetDateTime(8);
			// Settledate1 is the last column, so any new column must be appended here and given
			// the next case number, 56, in the single-column reader.
			security.Settledate1 = reader.GetDateTime(8);
		}

		/// <summary>
		/// Single-column reader for settlement-code rows of a security. Indices 0 to 4 select
		/// Secboard, Seccode, Settlecode, Settledate or Repoterm, and index 5 or higher throws.
		/// </summary>
		private static void ReadSecSettlecode(Tables.SecSettlecode securitySettlecode, int i, MicexPtrReader reader)
		{
			int f_ncol = i;
			switch (f_ncol)
			{
			case 0: securitySettlecode.Secboard = reader.GetString(4);
				break;
			case 1: securitySettlecode.Seccode = reader.GetString(12);
				break;
			case 2: securitySettlecode.Settlecode = reader.GetString(12);
				break;
			case 3: securitySettlecode.Settledate = reader.GetDateTime(8);
				break;
			case 4: securitySettlecode.Repoterm = reader.GetInt(4);
				break;
			default: throw new ArgumentOutOfRangeException("ncol", LocalizedStrings.UnknownField.Put(i));
			}
		}

		/// <summary>
		/// Reads the five settlement-code columns in the same order, and with the same arguments,
		/// as cases 0 to 4 of ReadSecSettlecode.
		/// </summary>
		private static void ReadSecSettlecodes(Tables.SecSettlecode securitySettlecode, MicexPtrReader reader)
		{
			securitySettlecode.Secboard = reader.GetString(4);
			securitySettlecode.Seccode = reader.GetString(12);
			securitySettlecode.Settlecode = reader.GetString(12);
			securitySettlecode.Settledate = reader.GetDateTime(8);
			securitySettlecode.Repoterm = reader.GetInt(4);
		}

		/// <summary>
		/// Reads one of the twelve columns, 0 to 11, of a per-settlement-code statistics row. Here
		/// the depth columns are ordered Biddepth, Offerdepth, Biddeptht, Offerdeptht, unlike the
		/// securities table, so indices cannot be shared between the two tables.
		/// </summary>
		private static void ReadSecSettlecodeStatsSeccodesSingle(Tables.SecSettlecodeStats securitySettlecodeStats, int i, MicexPtrReader reader)
		{
			int f_ncol = i;
			switch (f_ncol)
			{
			case 0: securitySettlecodeStats.Secboard = reader.GetString(4);
				break;
			case 1: securitySettlecodeStats.Seccode = reader.GetString(12);
				break;
			case 2: securitySettlecodeStats.Settlecode = reader.GetString(12);
				break;
			case 3: securitySettlecodeStats.Settledate = reader.GetDateTime(8);
				break;
			case 4: securitySettlecodeStats.Bid = reader.GetDecimal(9);
				break;
			case 5: securitySettlecodeStats.Offer = reader.GetDecimal(9);
				break;
			case 6: securitySettlecodeStats.Biddepth = reader.GetLong(10);
				break;
			case 7: securitySettlecodeStats.Offerdepth = reader.GetLong(10);
				break;
			case 8: securitySettlecodeStats.Biddeptht = reader.GetLong(10);
				break;
			case 9: securitySettlecodeStats.Offerdeptht = reader.GetLong(10);
				break;
			case 10: securitySettlecodeStats.Numbids = reader.GetInt(6);
				break;
			case 11: securitySettlecodeStats.Numoffers = reader.GetInt(6);
				break;
			default: throw new ArgumentOutOfRangeException("ncol", LocalizedStrings.UnknownField.Put(i));
			}
		}

		/// <summary>
		/// Full-row counterpart that reads the twelve statistics columns in index order, with
		/// Numbids and Numoffers last, after all four depth values.
		/// </summary>
		private static void ReadSecSettlecodeStatsSeccodes(Tables.SecSettlecodeStats securitySettlecodeStats, MicexPtrReader reader)
		{
			securitySettlecodeStats.Secboard = reader.GetString(4);
			securitySettlecodeStats.Seccode = reader.GetString(12);
			securitySettlecodeStats.Settlecode = reader.GetString(12);
			securitySettlecodeStats.Settledate = reader.GetDateTime(8);
			securitySettlecodeStats.Bid = reader.GetDecimal(9);
			securitySettlecodeStats.Offer = reader.GetDecimal(9);
			securitySettlecodeStats.Biddepth = reader.GetLong(10);
			securitySettlecodeStats.Offerdepth = reader.GetLong(10);
			securitySettlecodeStats.Biddeptht = reader.GetLong(10);
			securitySettlecodeStats.Offerdeptht = reader.GetLong(10);
			securitySettlecodeStats.Numbids = reader.GetInt(6);
			securitySettlecodeStats.Numoffers = reader.GetInt(6);
		}

		/// <summary>
		/// Overload taking a column index: 0 is Settlecode, 1 is Description and 2 is Settledate.
		/// The full-row overload below has the same name and differs only by the int parameter, so
		/// overload resolution, not the method name, decides which one runs.
		/// </summary>
		private static void ReadSettlecodes(Tables.Settlecodes settlecode, int i, MicexPtrReader reader)
		{
			int f_ncol = i;
			switch (f_ncol)
			{
			case 0: settlecode.Settlecode = reader.GetString(12);
				break;
			case 1: settlecode.Description = reader.GetString(30);
				break;
			case 2: settlecode.Settledate = reader.GetDateTime(8);
				break;
			default: throw new ArgumentOutOfRangeException("ncol", LocalizedStrings.UnknownField.Put(i));
			}
		}

		/// <summary>
		/// Reads the three settlement-code columns in sequence, calling GetString(12), then
		/// GetString(30), then GetDateTime(8).
		/// </summary>
		private static void ReadSettlecodes(Tables.Settlecodes settlecode, MicexPtrReader reader)
		{
			settlecode.Settlecode = reader.GetString(12);
			settlecode.Description = reader.GetString(30);
			settlecode.Settledate = reader.GetDateTime(8);
		}

		/// <summary>
		/// Reads one system-statistics column by index 0 to 3. Systemid and Testsystem are single
		/// enum values read with the argument 1.
		/// </summary>
		private static void ReadStatsSystemSingle(Tables.Stats stat, int i, MicexPtrReader reader)
		{
			int f_ncol = i;
			switch (f_ncol)
			{
			case 0: stat.Session = reader.GetLong(10);
				break;
			case 1: stat.Teversion = reader.GetLong(10);
				break;
			case 2: stat.Systemid = reader.Get<SystemIDs>(1);
				break;
			case 3: stat.Testsystem = reader.Get<YesNos>(1);
				break;
			default: throw new ArgumentOutOfRangeException("ncol", LocalizedStrings.UnknownField.Put(i));
			}
		}

		/// <summary>
		/// Reads all four system-statistics columns in index order: two long values followed by two
		/// enum values.
		/// </summary>
		private static void ReadStatsSystem(Tables.Stats stat, MicexPtrReader reader)
		{
			stat.Session = reader.GetLong(10);
			stat.Teversion = reader.GetLong(10);
			stat.Systemid = reader.Get<SystemIDs>(1);
			stat.Testsystem = reader.Get<YesNos>(1);
		}

		/// <summary>
		/// Reads one column of the trading-system time row. Index 3 gives Microseconds as an int,
		/// separate from the Time column at index 0.
		/// </summary>
		private static void ReadTesysTimeSingle(Tables.Tesystime tesystime, int i, MicexPtrReader reader)
		{
			int f_ncol = i;
			switch (f_ncol)
			{
			case 0: tesystime.Time = reader.GetDateTime(6);
				break;
			case 1: tesystime.Date = reader.GetDateTime(8);
				break;
			case 2: tesystime.Tomorrowdate = reader.GetDateTime(8);
				break;
			case 3: tesystime.Microseconds = reader.GetInt(6);
				break;
			default: throw new ArgumentOutOfRangeException("ncol", LocalizedStrings.UnknownField.Put(i));
			}
		}

		/// <summary>
		/// Full-row form that reads Time, Date, Tomorrowdate and Microseconds in that order, using
		/// the same GetDateTime arguments as the indexed form.
		/// </summary>
		private static void ReadTesysTime(Tables.Tesystime tesystime, MicexPtrReader reader)
		{
			tesystime.Time = reader.GetDateTime(6);
			tesystime.Date = reader.GetDateTime(8);
			tesystime.Tomorrowdate = reader.GetDateTime(8);
			tesystime.Microseconds = reader.GetInt(6);
		}

		/// <summary>
		/// Indexed reader for trade rows with 35 columns, 0 to 34. A trade row mixes long
		/// identifiers (Tradeno, Orderno, Parenttradeno), decimals for price, value and the
		/// commission fields, and enums for side, period and trade type. For example, i = 12 reads
		/// Quantity through GetLong(10).
		/// </summary>
		private static void ReadTrades(Tables.Trades trade, int i, MicexPtrReader reader)
		{
			int f_ncol = i;
			switch (f_ncol)
			{
			case 0: trade.Tradeno = reader.GetLong(12);
				break;
			case 1: trade.Orderno = reader.GetLong(12);
				break;
			case 2: trade.Tradetime = reader.GetDateTime(6);
				break;
			// The side of the trade is decoded into the BuySells enum through Get, and the same
			// type argument appears at the matching position in the full-row reader.
			case 3: trade.Buysell = reader.Get<BuySells>(1);
				break;
			case 4: trade.Brokerref = reader.GetString(20);
				break;
			case 5: trade.Userid = reader.GetString(12);
				break;
			case 6: trade.Firmid = reader.GetString(12);
				break;
			case 7: trade.Cpfirmid = reader.GetString(12);
				break;
			case 8: trade.Account = reader.GetString(12);
				break;
			case 9: trade.Secboard = reader.GetString(4);
				break;
			case 10: trade.Seccode = reader.GetString(12);
				break;
			case 11: trade.Price = reader.GetDecimal(9);
				break;
			case 12: trade.Quantity = reader.GetLong(10);
				break;
			case 13: trade.Value = reader.GetDecimal(16);
				break;
			case 14: trade.Settledate = reader.GetDateTime(8);
				break;
			case 15: trade.Period = reader.Get<Periods>(1);
				break;
			case 16: trade.Settlecode = reader.GetString(12);
				break;
			case 17: trade.Tradetype = reader.Get<TradeTypes>(1);
				break;
			case 18: trade.Extref = reader.GetString(12);
				break;
			// Commission and the three fee columns at indices 21 to 23 use GetDecimal(16), while
			// Reporate between them uses GetDecimal(9).
			case 19: trade.Commission = reader.GetDecimal(16);
				break;
			case 20: trade.Reporate = reader.GetDecimal(9);
				break;
			case 21: trade.Clearingcentercomm = reader.GetDecimal(16);
				break;
			case 22: trade.Exchangecomm = reader.GetDecimal(16);
				break;
			case 23: trade.Tradingsystemcomm = reader.GetDecimal(16);
				break;
			case 24: trade.Clientcode = reader.GetString(12);
				break;
			case 25: trade.Microseconds = reader.GetInt(6);
				break;
			case 26: trade.Bankaccid = reader.GetString(12);
				break;
			case 27: trade.Baseprice = reader.GetDecimal(9);
				break;
			case 28: trade.Parenttradeno = reader.GetLong(12);
				break;
			case 29: trade.Hiddenqtyorder = reader.Get<YesNos>(1);
				break;
			case 30: trade.Currencyid = reader.GetString(4);
				break;
			case 31: trade.Bankid = reader.GetString(12);
				break;
			case 32: trade.Tradedate = reader.GetDateTime(8);
				break;
			case 33: trade.Clearingfirmid = reader.GetString(12);
				break;
			case 34: trade.Clearingbankaccid = reader.GetString(12);
				break;
			// An index of 35 or higher throws without touching the trade object.
			default: throw new ArgumentOutOfRangeException("ncol", LocalizedStrings.UnknownField.Put(i));
			}
		}

		/// <summary>
		/// Full-row reader for trades. Its 35 calls follow case order 0 to 34 of the indexed
		/// overload, with Clearingbankaccid last, and the order must not change because the reader
		/// is consumed sequentially.
		/// </summary>
		private static void ReadTrades(Tables.Trades trade, MicexPtrReader reader)
		{
			trade.Tradeno = reader.GetLong(12);
			trade.Orderno = reader.GetLong(12);
			trade.Tradetime = reader.GetDateTime(6);
			trade.Buysell = reader.Get<BuySells>(1);
			trade.Brokerref = reader.GetString(20);
			trade.Userid = reader.GetString(12);
			trade.Firmid = reader.GetString(12);
			trade.Cpfirmid = reader.GetString(12);
			trade.Account = reader.GetString(12);
			trade.Secboard = reader.GetString(4);
			trade.Seccode = reader.GetString(12);
			trade.Price = reader.GetDecimal(9);
			trade.Quantity = reader.GetLong(10);
			trade.Value = reader.GetDecimal(16);
			trade.Settledate = reader.GetDateTime(8);
			trade.Period = reader.Get<Periods>(1);
			trade.Settlecode = reader.GetString(12);
			trade.Tradetype = reader.Get<TradeTypes>(1);
			trade.Extref = reader.GetString(12);
			trade.Commission = reader.GetDecimal(16);
			trade.Reporate = reader.GetDecimal(9);
			trade.Clearingcentercomm = reader.GetDecimal(16);
			trade.Exchangecomm = reader.GetDecimal(16);
			trade.Tradingsystemcomm = reader.GetDecimal(16);
			trade.Clientcode = reader.GetString(12);
			trade.Microseconds = reader.GetInt(6);
			trade.Bankaccid = reader.GetString(12);
			trade.Baseprice = reader.GetDecimal(9);
			trade.Parenttradeno = reader.GetLong(12);
			trade.Hiddenqtyorder = reader.Get<YesNos>(1);
			trade.Currencyid = reader.GetString(4);
			trade.Bankid = reader.GetString(12);
			trade.Tradedate = reader.GetDateTime(8);
			trade.Clearingfirmid = reader.GetString(12);
			trade.Clearingbankaccid = reader.GetString(12);
		}

		/// <summary>
		/// Reads one trading-schedule column by index 0 to 6. Type is read as a string through
		/// GetString(1), while Status is decoded into TimeStatuses.
		/// </summary>
		private static void ReadTradetimes(Tables.Tradetime tradetimes, int i, MicexPtrReader reader)
		{
			int f_ncol = i;
			switch (f_ncol)
			{
			case 0: tradetimes.Time = reader.GetDateTime(6);
				break;
			case 1: tradetimes.Marketid = reader.GetString(4);
				break;
			case 2: tradetimes.Instrid = reader.GetString(4);
				break;
			case 3: tradetimes.Boardid = reader.GetString(4);
				break;
			case 4: tradetimes.Seccode = reader.GetString(12);
				break;
			case 5: tradetimes.Type = reader.GetString(1);
				break;
			case 6: tradetimes.Status = reader.Get<TimeStatuses>(1);
				break;
			default: throw new ArgumentOutOfRangeException("ncol", LocalizedStrings.UnknownField.Put(i));
			}
		}

		/// <summary>
		/// Reads the seven trading-schedule columns in order, and Marketid, Instrid and Boardid
		/// each use GetString(4).
		/// </summary>
		private static void ReadTradetimes(Tables.Tradetime tradetimes, MicexPtrReader reader)
		{
			tradetimes.Time = reader.GetDateTime(6);
			tradetimes.Marketid = reader.GetString(4);
			tradetimes.Instrid = reader.GetString(4);
			tradetimes.Boardid = reader.GetString(4);
			tradetimes.Seccode = reader.GetString(12);
			tradetimes.Type = reader.GetString(1);
			tradetimes.Status = reader.Get<TimeStatuses>(1);
		}

		/// <summary>
		/// Indexed reader for trading-account rows, columns 0 to 6. Three of them are enums: Type
		/// as DepAccTypes, Status as Statuses and Trdacctype as TrdAccTypes.
		/// </summary>
		private static void ReadTrdacc(Tables.Trdacc trdacc, int i, MicexPtrReader reader)
		{
			int f_ncol = i;
			switch (f_ncol)
			{
			case 0: trdacc.Trdaccid = reader.GetString(12);
				break;
			case 1: trdacc.Type = reader.Get<DepAccTypes>(1);
				break;
			case 2: trdacc.Firmid = reader.GetString(12);
				break;
			case 3: trdacc.Description = reader.GetString(30);
				break;
			case 4: trdacc.Bankaccid = reader.GetString(12);
				break;
			case 5: trdacc.Status = reader.Get<Statuses>(1);
				break;
			case 6: trdacc.Trdacctype = reader.Get<TrdAccTypes>(1);
				break;
			default: throw new ArgumentOutOfRangeException("ncol", LocalizedStrings.UnknownField.Put(i));
			}
		}

		/// <summary>
		/// Reads a trading-account row in full. Enum columns alternate with string columns, so the
		/// sequence must mirror the indexed overload line for line.
		/// </summary>
		private static void ReadTrdacc(Tables.Trdacc trdacc, MicexPtrReader reader)
		{
			trdacc.Trdaccid = reader.GetString(12);
			trdacc.Type = reader.Get<DepAccTypes>(1);
			trdacc.Firmid = reader.GetString(12);
			trdacc.Description = reader.GetString(30);
			trdacc.Bankaccid = reader.GetString(12);
			trdacc.Status = reader.Get<Statuses>(1);
			trdacc.Trdacctype = reader.Get<TrdAccTypes>(1);
		}

		/// <summary>
		/// Indexed reader for time-group rows: 0 is Type, 1 is Name and 2 is Latname, and Name and
		/// Latname share the argument 32.
		/// </summary>
		private static void ReadTrdtimegroups(Tables.Trdtimegroups trdtimegroup, int i, MicexPtrReader reader)
		{
			int f_ncol = i;
			switch (f_ncol)
			{
			case 0: trdtimegroup.Type = reader.GetString(1);
				break;
			case 1: trdtimegroup.Name = reader.GetString(32);
				break;
			case 2: trdtimegroup.Latname = reader.GetString(32);
				break;
			default: throw new ArgumentOutOfRangeException("ncol", LocalizedStrings.UnknownField.Put(i));
			}
		}

		/// <summary>
		/// Reads the three time-group columns in index order.
		/// </summary>
		private static void ReadTrdtimegroups(Tables.Trdtimegroups trdtimegroup, MicexPtrReader reader)
		{
			trdtimegroup.Type = reader.GetString(1);
			trdtimegroup.Name = reader.GetString(32);
			trdtimegroup.Latname = reader.GetString(32);
		}
		
		/// <summary>
		/// Indexed reader for time-type rows with four columns. Grouptype, at index 2, sits between
		/// the two description strings that use the argument 50.
		/// </summary>
		private static void ReadTrdtimetypes(Tables.Trdtimetypes trdtimetype, int i, MicexPtrReader reader)
		{
			int f_ncol = i;
			switch (f_ncol)
			{
			case 0: trdtimetype.Type = reader.GetString(1);
				break;
			case 1: trdtimetype.Description = reader.GetString(50);
				break;
			case 2: trdtimetype.Grouptype = reader.GetString(1);
				break;
			case 3: trdtimetype.LatDescription = reader.GetString(50);
				break;
			default: throw new ArgumentOutOfRangeException("ncol", LocalizedStrings.UnknownField.Put(i));
			}
		}

		/// <summary>
		/// Reads Type, Description, Grouptype and LatDescription in sequence, matching cases 0 to
		/// 3.
		/// </summary>
		private static void ReadTrdtimetypes(Tables.Trdtimetypes trdtimetype, MicexPtrReader reader)
		{
			trdtimetype.Type = reader.GetString(1);
			trdtimetype.Description = reader.GetString(50);
			trdtimetype.Grouptype = reader.GetString(1);
			trdtimetype.LatDescription = reader.GetString(50);
		}

		/// <summary>
		/// Indexed reader for user rows with eleven columns, 0 to 10. Status and Trading are both
		/// read as Statuses, while Codmodesubscr and Codmode use the different enums CodModes and
		/// OnOffs.
		/// </summary>
		private static void ReadUsers(Tables.Users user, int i, MicexPtrReader reader)
		{
			int f_ncol = i;
			switch (f_ncol)
			{
			case 0: user.Userid = reader.GetString(12);
				break;
			case 1: user.Username = reader.GetString(30);
				break;
			case 2: user.Firmid = reader.GetString(12);
				break;
			case 3: user.Status = reader.Get<Statuses>(1);
				break;
			case 4: user.Trading = reader.Get<Statuses>(1);
				break;
			case 5: user.Usergroup = reader.GetString(12);
				break;
			case 6: user.Codmodesubscr = reader.Get<CodModes>(1);
				break;
			case 7: user.Codmode = reader.Get<OnOffs>(1);
				break;
			case 8: user.Ipgateway = reader.GetString(20);
				break;
			case 9: user.Ipclient = reader.GetString(20);
				break;
			// Loggedon is kept as a one-character string rather than decoded into an enum.
			case 10: user.Loggedon = reader.GetString(1);
				break;
			default: throw new ArgumentOutOfRangeException("ncol", LocalizedStrings.UnknownField.Put(i));
			}
		}

		/// <summary>
		/// Reads all eleven user columns in index order, ending with Loggedon.
		/// </summary>
		private static void ReadUsers(Tables.Users user, MicexPtrReader reader)
		{
			user.Userid = reader.GetString(12);
			user.Username = reader.GetString(30);
			user.Firmid = reader.GetString(12);
			user.Status = reader.Get<Statuses>(1);
			user.Trading = reader.Get<Statuses>(1);
			user.Usergroup = reader.GetString(12);
			user.Codmodesubscr = reader.Get<CodModes>(1);
			user.Codmode = reader.Get<OnOffs>(1);
			user.Ipgateway = reader.GetString(20);
			user.Ipclient = reader.GetString(20);
			user.Loggedon = reader.GetString(1);
		}

		/// <summary>
		/// Indexed reader for user-to-trading-account links: 0 is Firmid, 1 is Userid and 2 is
		/// Trdaccid, each read through GetString(12). An index of 3 or higher throws.
		/// </summary>
		private static void ReadUserTrdacc(Tables.UserTrdacc usertrdacc, int i, MicexPtrReader reader)
		{
			int f_ncol = i;
			switch (f_ncol)
			{
			case 0: usertrdacc.Firmid = reader.GetString(12);
				break;
			case 1: usertrdacc.Userid = reader.GetString(12);
				break;
			case 2: usertrdacc.Trdaccid = reader.GetString(12);
				break;
			default: throw new ArgumentOutOfRangeException("ncol", LocalizedStrings.UnknownField.Put(i));
			}
		}

		/// <summary>
		/// Reads the three link columns in order. Every call is GetString(12), so swapping two
		/// lines would store values in the wrong properties without any exception.
		/// </summary>
		private static void ReadUserTrdacc(Tables.UserTrdacc usertrdacc, MicexPtrReader reader)
		{
			usertrdacc.Firmid = reader.GetString(12);
			usertrdacc.Userid = reader.GetString(12);
			usertrdacc.Trdaccid = reader.GetString(12);
		}
	}
}
