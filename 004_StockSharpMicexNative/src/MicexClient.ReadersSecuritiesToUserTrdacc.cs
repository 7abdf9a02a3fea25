/*
 * Maps raw MICEX-API table records onto the row objects of the Tables namespace, covering
 * Securities through UserTrdacc plus AllTrades. Each row type has a pair of static OnFieldRead
 * overloads. One takes a column index and fills just that property through a switch. The other
 * fills every property in column order from one MicexPtrReader. Both overloads pass the same width
 * argument for a field to the reader's typed getters, so a case's index and that field's position
 * in the sequential overload must agree. An index with no case throws ArgumentOutOfRangeException,
 * and the methods keep no state beyond the row object and reader passed in.
 */
namespace StockSharp.Micex.Native
{
	using System;
	using System.ComponentModel;
	using System.Runtime.CompilerServices;
	using System.Text;

	using Ecng.Collections;
	using Ecng.Common;

	using StockSharp.Logging;
	using StockSharp.Localization;
	using StockSharp.Micex.Native.Tables;

	/// <summary>
	/// Native client MICEX-API.
	/// </summary>
	public partial class MicexClient : BaseLogReceiver
	{
		/// <summary>
		/// Fills one property of a Securities row, chosen by column index 0–54. The cases are
		/// numbered in the same order as the sequential overload below, so index 9 reads Lotsize
		/// with GetInt(8), exactly as the tenth call there does.
		/// </summary>
		private static void OnFieldRead(Securities obj, int index, MicexPtrReader reader)
		{
			// Each case makes one typed reader call with a fixed width. Adding a column means
			// adding a case here and a line at the matching spot in the sequential overload.
			switch (index)
			{
				case 0:
					// Secboard and Seccode open the record, as they also do in SecSettlecode and
					// SecSettlecodeStats, with the same widths 4 and 12.
					obj.Secboard = reader.GetString(4);
				break;
				case 1:
					obj.Seccode = reader.GetString(12);
				break;
				case 2:
					obj.Secname = reader.GetString(30);
				break;
				case 3:
					obj.Remarks = reader.GetString(8);
				break;
				case 4:
					obj.Shortname = reader.GetString(10);
				break;
				case 5:
					// Enumerated columns such as Status and Tradingstatus are read with width 1
					// and converted by Get<T> into the enum type named in the call.
					obj.Status = reader.Get<SecStatuses>(1);
				break;
				case 6:
					obj.Tradingstatus = reader.Get<TradingStatuses>(1);
				break;
				case 7:
					obj.Marketcode = reader.GetString(4);
				break;
				case 8:
					obj.Instrid = reader.GetString(4);
				break;
				case 9:
					obj.Lotsize = reader.GetInt(8);
				break;
				case 10:
					obj.Minstep = reader.GetDecimal(9);
				break;
				case 11:
					obj.Facevalue = reader.GetDecimal(16);
				break;
				case 12:
					obj.Faceunit = reader.GetString(4);
				break;
				case 13:
					obj.Prevprice = reader.GetDecimal(9);
				break;
				case 14:
					obj.Decimals = reader.GetInt(2);
				break;
				case 15:
					obj.Prevwaprice = reader.GetDecimal(9);
				break;
				case 16:
					obj.Currencyid = reader.GetString(4);
				break;
				case 17:
					obj.Latname = reader.GetString(30);
				break;
				case 18:
					obj.Prevlotsize = reader.GetInt(8);
				break;
				case 19:
					// Date columns in this table use width 8, while the Time column at index 37
					// uses width 6; both go through GetDateTime.
					obj.Lotsizechangedate = reader.GetDateTime(8);
				break;
				case 20:
					obj.Origintradingstatus = reader.Get<TradingStatuses>(1);
				break;
				case 21:
					obj.Fullcoveredflag = reader.Get<YesNos>(1);
				break;
				case 22:
					obj.Asset = reader.GetString(12);
				break;
				case 23:
					obj.Bid = reader.GetDecimal(9);
				break;
				case 24:
					obj.Biddepth = reader.GetLong(10);
				break;
				case 25:
					obj.Biddeptht = reader.GetLong(10);
				break;
				case 26:
					obj.Numbids = reader.GetInt(6);
				break;
				case 27:
					obj.Offer = reader.GetDecimal(9);
				break;
				case 28:
					obj.Offerdepth = reader.GetLong(10);
				break;
				case 29:
					obj.Offerdeptht = reader.GetLong(10);
				break;
				case 30:
					obj.Numoffers = reader.GetInt(6);
				break;
				case 31:
					obj.Open = reader.GetDecimal(9);
				break;
				case 32:
					obj.High = reader.GetDecimal(9);
				break;
				case 33:
					obj.Low = reader.GetDecimal(9);
				break;
				case 34:
					obj.Last = reader.GetDecimal(9);
				break;
				case 35:
					obj.Change = reader.GetDecimal(9);
				break;
				case 36:
					obj.Qty = reader.GetLong(10);
				break;
				case 37:
					obj.Time = reader.GetDateTime(6);
				break;
				case 38:
					// Voltoday and Valtoday are both read as long with width 16, whereas Value at
					// index 40 uses GetDecimal with the same width.
					obj.Voltoday = reader.GetLong(16);
				break;
				case 39:
					obj.Valtoday = reader.GetLong(16);
				break;
				case 40:
					obj.Value = reader.GetDecimal(16);
				break;
				case 41:
					obj.Waprice = reader.GetDecimal(9);
				break;
				case 42:
					obj.Highbid = reader.GetDecimal(9);
				break;
				case 43:
					obj.Lowoffer = reader.GetDecimal(9);
				break;
				case 44:
					obj.Numtrades = reader.GetInt(9);
				break;
				case 45:
					obj.Priceminusprevwaprice = reader.GetDecimal(10);
				break;
				case 46:
					obj.Closeprice = reader.GetDecimal(9);
				break;
				case 47:
					obj.Numnegdeals = reader.GetInt(9);
				break;
				case 48:
					obj.Baseprice = reader.GetDecimal(9);
				break;
				case 49:
					obj.Marketprice = reader.GetDecimal(9);
				break;
				case 50:
					obj.Marketpricetoday = reader.GetDecimal(9);
				break;
				case 51:
					obj.Settlecode = reader.GetString(12);
				break;
				case 52:
					obj.Marketprice2 = reader.GetDecimal(9);
				break;
				case 53:
					obj.Admittedquote = reader.GetDecimal(9);
				break;
				case 54:
					obj.Settledate = reader.GetDateTime(8);
				break;
				default:
					// Any index outside 0–54, negative ones included, lands here and throws, with
					// the unknown index put into the localized message instead of the field being
					// skipped.
					throw new ArgumentOutOfRangeException(nameof(index), LocalizedStrings.UnknownField.Put(index));
			}
		}

		/// <summary>
		/// Reads a whole Securities record in one pass, all 55 columns in index order. No offsets
		/// are passed, so the order of the calls and their width arguments are all that place each
		/// field. Moving or resizing one line shifts every field after it and breaks agreement with
		/// the indexed overload.
		/// </summary>
		private static void OnFieldRead(Securities obj, MicexPtrReader reader)
		{
			obj.Secboard = reader.GetString(4);
			obj.Seccode = reader.GetString(12);
			obj.Secname = reader.GetString(30);
			obj.Remarks = reader.GetString(8);
			obj.Shortname = reader.GetString(10);
			obj.Status = reader.Get<SecStatuses>(1);
			obj.Tradingstatus = reader.Get<TradingStatuses>(1);
			obj.Marketcode = reader.GetString(4);
			obj.Instrid = reader.GetString(4);
			obj.Lotsize = reader.GetInt(8);
			obj.Minstep = reader.GetDecimal(9);
			obj.Facevalue = reader.GetDecimal(16);
			obj.Faceunit = reader.GetString(4);
			obj.Prevprice = reader.GetDecimal(9);
			obj.Decimals = reader.GetInt(2);
			obj.Prevwaprice = reader.GetDecimal(9);
			obj.Currencyid = reader.GetString(4);
			obj.Latname = reader.GetString(30);
			obj.Prevlotsize = reader.GetInt(8);
			obj.Lotsizechangedate = reader.GetDateTime(8);
			obj.Origintradingstatus = reader.Get<TradingStatuses>(1);
			obj.Fullcoveredflag = reader.Get<YesNos>(1);
			obj.Asset = reader.GetString(12);
			obj.Bid = reader.GetDecimal(9);
			obj.Biddepth = reader.GetLong(10);
			obj.Biddeptht = reader.GetLong(10);
			obj.Numbids = reader.GetInt(6);
			obj.Offer = reader.GetDecimal(9);
			obj.Offerdepth = reader.GetLong(10);
			obj.Offerdeptht = reader.GetLong(10);
			obj.Numoffers = reader.GetInt(6);
			obj.Open = reader.GetDecimal(9);
			obj.High = reader.GetDecimal(9);
			obj.Low = reader.GetDecimal(9);
			obj.Last = reader.GetDecimal(9);
			obj.Change = reader.GetDecimal(9);
			obj.Qty = reader.GetLong(10);
			obj.Time = reader.GetDateTime(6);
			obj.Voltoday = reader.GetLong(16);
			obj.Valtoday = reader.GetLong(16);
			obj.Value = reader.GetDecimal(16);
			obj.Waprice = reader.GetDecimal(9);
			obj.Highbid = reader.GetDecimal(9);
			obj.Lowoffer = reader.GetDecimal(9);
			obj.Numtrades = reader.GetInt(9);
			obj.Priceminusprevwaprice = reader.GetDecimal(10);
			obj.Closeprice = reader.GetDecimal(9);
			obj.Numnegdeals = reader.GetInt(9);
			obj.Baseprice = reader.GetDecimal(9);
			obj.Marketprice = reader.GetDecimal(9);
			obj.Marketpricetoday = reader.GetDecimal(9);
			obj.Settlecode = reader.GetString(12);
			obj.Marketprice2 = reader.GetDecimal(9);
			obj.Admittedquote = reader.GetDecimal(9);
			obj.Settledate = reader.GetDateTime(8);
		}

		/// <summary>
		/// Column-indexed fill for SecSettlecode, indices 0–4; index 4 (Repoterm) is read as an int
		/// of width 4.
		/// </summary>
		private static void OnFieldRead(SecSettlecode obj, int index, MicexPtrReader reader)
		{
			switch (index)
			{
				case 0:
					obj.Secboard = reader.GetString(4);
				break;
				case 1:
					obj.Seccode = reader.GetString(12);
				break;
				case 2:
					obj.Settlecode = reader.GetString(12);
				break;
				case 3:
					obj.Settledate = reader.GetDateTime(8);
				break;
				case 4:
					obj.Repoterm = reader.GetInt(4);
				break;
				default:
					throw new ArgumentOutOfRangeException(nameof(index), LocalizedStrings.UnknownField.Put(index));
			}
		}
	
		/// <summary>
		/// Sequential SecSettlecode read with widths 4, 12, 12, 8 and 4, in the same order as the
		/// indexed cases, totalling 40.
		/// </summary>
		private static void OnFieldRead(SecSettlecode obj, MicexPtrReader reader)
		{
			obj.Secboard = reader.GetString(4);
			obj.Seccode = reader.GetString(12);
			obj.Settlecode = reader.GetString(12);
			obj.Settledate = reader.GetDateTime(8);
			obj.Repoterm = reader.GetInt(4);
		}

		/// <summary>
		/// Indexed fill for SecSettlecodeStats, indices 0–11. Unlike Securities, the depth columns
		/// come here as Biddepth, Offerdepth, Biddeptht, Offerdeptht, so index 7 is Offerdepth, not
		/// Biddeptht.
		/// </summary>
		private static void OnFieldRead(SecSettlecodeStats obj, int index, MicexPtrReader reader)
		{
			switch (index)
			{
				case 0:
					obj.Secboard = reader.GetString(4);
				break;
				case 1:
					obj.Seccode = reader.GetString(12);
				break;
				case 2:
					obj.Settlecode = reader.GetString(12);
				break;
				case 3:
					obj.Settledate = reader.GetDateTime(8);
				break;
				case 4:
					obj.Bid = reader.GetDecimal(9);
				break;
				case 5:
					obj.Offer = reader.GetDecimal(9);
				break;
				case 6:
					obj.Biddepth = reader.GetLong(10);
				break;
				case 7:
					obj.Offerdepth = reader.GetLong(10);
				break;
				case 8:
					obj.Biddeptht = reader.GetLong(10);
				break;
				case 9:
					obj.Offerdeptht = reader.GetLong(10);
				break;
				case 10:
					obj.Numbids = reader.GetInt(6);
				break;
				case 11:
					obj.Numoffers = reader.GetInt(6);
				break;
				default:
					throw new ArgumentOutOfRangeException(nameof(index), LocalizedStrings.UnknownField.Put(index));
			}
		}

		/// <summary>
		/// Sequential counterpart reading the twelve SecSettlecodeStats columns. The key columns
		/// Secboard, Seccode, Settlecode and Settledate come first, with the same widths used for
		/// them in Securities.
		/// </summary>
		private static void OnFieldRead(SecSettlecodeStats obj, MicexPtrReader reader)
		{
			obj.Secboard = reader.GetString(4);
			obj.Seccode = reader.GetString(12);
			obj.Settlecode = reader.GetString(12);
			obj.Settledate = reader.GetDateTime(8);
			obj.Bid = reader.GetDecimal(9);
			obj.Offer = reader.GetDecimal(9);
			obj.Biddepth = reader.GetLong(10);
			obj.Offerdepth = reader.GetLong(10);
			obj.Biddeptht = reader.GetLong(10);
			obj.Offerdeptht = reader.GetLong(10);
			obj.Numbids = reader.GetInt(6);
			obj.Numoffers = reader.GetInt(6);
		}

		/// <summary>
		/// Indexed fill for the three Settlecodes columns, indices 0–2; any other index throws.
		/// </summary>
		private static void OnFieldRead(Settlecodes obj, int index, MicexPtrReader reader)
		{
			switch (index)
			{
				case 0:
					obj.Settlecode = reader.GetString(12);
				break;
				case 1:
					obj.Description = reader.GetString(30);
				break;
				case 2:
					obj.Settledate = reader.GetDateTime(8);
				break;
				default:
					throw new ArgumentOutOfRangeException(nameof(index), LocalizedStrings.UnknownField.Put(index));
			}
		}

		/// <summary>
		/// Reads Settlecode, Description and Settledate with widths 12, 30 and 8, which is 50 in
		/// total.
		/// </summary>
		private static void OnFieldRead(Settlecodes obj, MicexPtrReader reader)
		{
			obj.Settlecode = reader.GetString(12);
			obj.Description = reader.GetString(30);
			obj.Settledate = reader.GetDateTime(8);
		}

		/// <summary>
		/// Indexed fill for Stats, indices 0–3; Systemid and Testsystem are single-width enum
		/// columns converted to SystemIDs and YesNos.
		/// </summary>
		private static void OnFieldRead(Stats obj, int index, MicexPtrReader reader)
		{
			switch (index)
			{
				case 0:
					obj.Session = reader.GetLong(10);
				break;
				case 1:
					obj.Teversion = reader.GetLong(10);
				break;
				case 2:
					obj.Systemid = reader.Get<SystemIDs>(1);
				break;
				case 3:
					obj.Testsystem = reader.Get<YesNos>(1);
				break;
				default:
					throw new ArgumentOutOfRangeException(nameof(index), LocalizedStrings.UnknownField.Put(index));
			}
		}

		/// <summary>
		/// Sequential Stats read: two long columns of width 10, then two enum columns of width 1,
		/// 22 in total.
		/// </summary>
		private static void OnFieldRead(Stats obj, MicexPtrReader reader)
		{
			obj.Session = reader.GetLong(10);
			obj.Teversion = reader.GetLong(10);
			obj.Systemid = reader.Get<SystemIDs>(1);
			obj.Testsystem = reader.Get<YesNos>(1);
		}

		/// <summary>
		/// Indexed fill for Tesystime, indices 0–3. Microseconds is a separate int column of width
		/// 6 beside the Time column.
		/// </summary>
		private static void OnFieldRead(Tesystime obj, int index, MicexPtrReader reader)
		{
			switch (index)
			{
				case 0:
					obj.Time = reader.GetDateTime(6);
				break;
				case 1:
					obj.Date = reader.GetDateTime(8);
				break;
				case 2:
					obj.Tomorrowdate = reader.GetDateTime(8);
				break;
				case 3:
					obj.Microseconds = reader.GetInt(6);
				break;
				default:
					throw new ArgumentOutOfRangeException(nameof(index), LocalizedStrings.UnknownField.Put(index));
			}
		}

		/// <summary>
		/// Sequential Tesystime read with widths 6, 8, 8 and 6 in index order.
		/// </summary>
		private static void OnFieldRead(Tesystime obj, MicexPtrReader reader)
		{
			obj.Time = reader.GetDateTime(6);
			obj.Date = reader.GetDateTime(8);
			obj.Tomorrowdate = reader.GetDateTime(8);
			obj.Microseconds = reader.GetInt(6);
		}

		/// <summary>
		/// Indexed fill for Trades, indices 0–31. The four commission columns (19–22) all use
		/// GetDecimal(16), and Tradeno, Orderno and Parenttradeno are long values of width 12.
		/// </summary>
		private static void OnFieldRead(Trades obj, int index, MicexPtrReader reader)
		{
			switch (index)
			{
				case 0:
					obj.Tradeno = reader.GetLong(12);
				break;
				case 1:
					obj.Orderno = reader.GetLong(12);
				break;
				case 2:
					obj.Tradetime = reader.GetDateTime(6);
				break;
				case 3:
					obj.Buysell = reader.Get<BuySells>(1);
				break;
				case 4:
					obj.Brokerref = reader.GetString(20);
				break;
				case 5:
					obj.Userid = reader.GetString(12);
				break;
				case 6:
					obj.Firmid = reader.GetString(12);
				break;
				case 7:
					obj.Cpfirmid = reader.GetString(12);
				break;
				case 8:
					obj.Account = reader.GetString(12);
				break;
				case 9:
					obj.Secboard = reader.GetString(4);
				break;
				case 10:
					obj.Seccode = reader.GetString(12);
				break;
				case 11:
					obj.Price = reader.GetDecimal(9);
				break;
				case 12:
					obj.Quantity = reader.GetLong(10);
				break;
				case 13:
					obj.Value = reader.GetDecimal(16);
				break;
				case 14:
					obj.Settledate = reader.GetDateTime(8);
				break;
				case 15:
					obj.Period = reader.Get<Periods>(1);
				break;
				case 16:
					obj.Settlecode = reader.GetString(12);
				break;
				case 17:
					obj.Tradetype = reader.Get<TradeTypes>(1);
				break;
				case 18:
					obj.Extref = reader.GetString(12);
				break;
				case 19:
					obj.Commission = reader.GetDecimal(16);
				break;
				case 20:
					obj.Clearingcentercomm = reader.GetDecimal(16);
				break;
				case 21:
					obj.Exchangecomm = reader.GetDecimal(16);
				break;
				case 22:
					obj.Tradingsystemcomm = reader.GetDecimal(16);
				break;
				case 23:
					obj.Clientcode = reader.GetString(12);
				break;
				case 24:
					obj.Microseconds = reader.GetInt(6);
				break;
				case 25:
					obj.Bankaccid = reader.GetString(12);
				break;
				case 26:
					obj.Baseprice = reader.GetDecimal(9);
				break;
				case 27:
					obj.Parenttradeno = reader.GetLong(12);
				break;
				case 28:
					obj.Hiddenqtyorder = reader.Get<YesNos>(1);
				break;
				case 29:
					obj.Currencyid = reader.GetString(4);
				break;
				case 30:
					obj.Bankid = reader.GetString(12);
				break;
				case 31:
					obj.Tradedate = reader.GetDateTime(8);
				break;
				default:
					// Indices beyond 31 throw, so a wider layout needs new cases here before
					// callers can ask for them.
					throw new ArgumentOutOfRangeException(nameof(index), LocalizedStrings.UnknownField.Put(index));
			}
		}

		/// <summary>
		/// Reads all 32 Trades columns in index order. Using the same call sequence and widths as
		/// the cases above keeps both paths producing identical rows for the same record.
		/// </summary>
		private static void OnFieldRead(Trades obj, MicexPtrReader reader)
		{
			obj.Tradeno = reader.GetLong(12);
			obj.Orderno = reader.GetLong(12);
			obj.Tradetime = reader.GetDateTime(6);
			obj.Buysell = reader.Get<BuySells>(1);
			obj.Brokerref = reader.GetString(20);
			obj.Userid = reader.GetString(12);
			obj.Firmid = reader.GetString(12);
			obj.Cpfirmid = reader.GetString(12);
			obj.Account = reader.GetString(12);
			obj.Secboard = reader.GetString(4);
			obj.Seccode = reader.GetString(12);
			obj.Price = reader.GetDecimal(9);
			obj.Quantity = reader.GetLong(10);
			obj.Value = reader.GetDecimal(16);
			obj.Settledate = reader.GetDateTime(8);
			obj.Period = reader.Get<Periods>(1);
			obj.Settlecode = reader.GetString(12);
			obj.Tradetype = reader.Get<TradeTypes>(1);
			obj.Extref = reader.GetString(12);
			obj.Commission = reader.GetDecimal(16);
			obj.Clearingcentercomm = reader.GetDecimal(16);
			obj.Exchangecomm = reader.GetDecimal(16);
			obj.Tradingsystemcomm = reader.GetDecimal(16);
			obj.Clientcode = reader.GetString(12);
			obj.Microseconds = reader.GetInt(6);
			obj.Bankaccid = reader.GetString(12);
			obj.Baseprice = reader.GetDecimal(9);
			obj.Parenttradeno = reader.GetLong(12);
			obj.Hiddenqtyorder = reader.Get<YesNos>(1);
			obj.Currencyid = reader.GetString(4);
			obj.Bankid = reader.GetString(12);
			obj.Tradedate = reader.GetDateTime(8);
		}

		/// <summary>
		/// Indexed fill for Tradetime, indices 0–6. Type is kept as a one-character string, while
		/// Status is converted to TimeStatuses.
		/// </summary>
		private static void OnFieldRead(Tradetime obj, int index, MicexPtrReader reader)
		{
			switch (index)
			{
				case 0:
					obj.Time = reader.GetDateTime(6);
				break;
				case 1:
					obj.Marketid = reader.GetString(4);
				break;
				case 2:
					obj.Instrid = reader.GetString(4);
				break;
				case 3:
					obj.Boardid = reader.GetString(4);
				break;
				case 4:
					obj.Seccode = reader.GetString(12);
				break;
				case 5:
					obj.Type = reader.GetString(1);
				break;
				case 6:
					obj.Status = reader.Get<TimeStatuses>(1);
				break;
				default:
					throw new ArgumentOutOfRangeException(nameof(index), LocalizedStrings.UnknownField.Put(index));
			}
		}

		/// <summary>
		/// Sequential Tradetime read: Time first with width 6, then three four-wide codes, Seccode
		/// at width 12, and the two one-wide columns.
		/// </summary>
		private static void OnFieldRead(Tradetime obj, MicexPtrReader reader)
		{
			obj.Time = reader.GetDateTime(6);
			obj.Marketid = reader.GetString(4);
			obj.Instrid = reader.GetString(4);
			obj.Boardid = reader.GetString(4);
			obj.Seccode = reader.GetString(12);
			obj.Type = reader.GetString(1);
			obj.Status = reader.Get<TimeStatuses>(1);
		}

		/// <summary>
		/// Indexed fill for Trdacc, indices 0–6. Two similarly named enums are read here: Type as
		/// DepAccTypes at index 1, and Trdacctype as TrdAccTypes at index 6.
		/// </summary>
		private static void OnFieldRead(Trdacc obj, int index, MicexPtrReader reader)
		{
			switch (index)
			{
				case 0:
					obj.Trdaccid = reader.GetString(12);
				break;
				case 1:
					obj.Type = reader.Get<DepAccTypes>(1);
				break;
				case 2:
					obj.Firmid = reader.GetString(12);
				break;
				case 3:
					obj.Description = reader.GetString(30);
				break;
				case 4:
					obj.Bankaccid = reader.GetString(12);
				break;
				case 5:
					obj.Status = reader.Get<Statuses>(1);
				break;
				case 6:
					obj.Trdacctype = reader.Get<TrdAccTypes>(1);
				break;
				default:
					throw new ArgumentOutOfRangeException(nameof(index), LocalizedStrings.UnknownField.Put(index));
			}
		}

		/// <summary>
		/// Sequential Trdacc read in the same order, with Description the only 30-wide column.
		/// </summary>
		private static void OnFieldRead(Trdacc obj, MicexPtrReader reader)
		{
			obj.Trdaccid = reader.GetString(12);
			obj.Type = reader.Get<DepAccTypes>(1);
			obj.Firmid = reader.GetString(12);
			obj.Description = reader.GetString(30);
			obj.Bankaccid = reader.GetString(12);
			obj.Status = reader.Get<Statuses>(1);
			obj.Trdacctype = reader.Get<TrdAccTypes>(1);
		}

		/// <summary>
		/// Indexed fill for Trdtimegroups, indices 0–2; Type is kept as a one-character string, not
		/// an enum.
		/// </summary>
		private static void OnFieldRead(Trdtimegroups obj, int index, MicexPtrReader reader)
		{
			switch (index)
			{
				case 0:
					obj.Type = reader.GetString(1);
				break;
				case 1:
					obj.Name = reader.GetString(32);
				break;
				case 2:
					obj.Latname = reader.GetString(32);
				break;
				default:
					throw new ArgumentOutOfRangeException(nameof(index), LocalizedStrings.UnknownField.Put(index));
			}
		}

		/// <summary>
		/// Reads Type, Name and Latname with widths 1, 32 and 32.
		/// </summary>
		private static void OnFieldRead(Trdtimegroups obj, MicexPtrReader reader)
		{
			obj.Type = reader.GetString(1);
			obj.Name = reader.GetString(32);
			obj.Latname = reader.GetString(32);
		}

		/// <summary>
		/// Indexed fill for Trdtimetypes, indices 0–3; the two description columns are each 50
		/// wide.
		/// </summary>
		private static void OnFieldRead(Trdtimetypes obj, int index, MicexPtrReader reader)
		{
			switch (index)
			{
				case 0:
					obj.Type = reader.GetString(1);
				break;
				case 1:
					obj.Description = reader.GetString(50);
				break;
				case 2:
					obj.Grouptype = reader.GetString(1);
				break;
				case 3:
					obj.LatDescription = reader.GetString(50);
				break;
				default:
					throw new ArgumentOutOfRangeException(nameof(index), LocalizedStrings.UnknownField.Put(index));
			}
		}

		/// <summary>
		/// Sequential read in which Grouptype sits between the two descriptions, so it is the third
		/// call, matching case 2.
		/// </summary>
		private static void OnFieldRead(Trdtimetypes obj, MicexPtrReader reader)
		{
			obj.Type = reader.GetString(1);
			obj.Description = reader.GetString(50);
			obj.Grouptype = reader.GetString(1);
			obj.LatDescription = reader.GetString(50);
		}
		
		/// <summary>
		/// Indexed fill for Users, indices 0–8. Status and Trading share the Statuses enum, while
		/// Loggedon stays a one-character string.
		/// </summary>
		private static void OnFieldRead(Users obj, int index, MicexPtrReader reader)
		{
			switch (index)
			{
				case 0:
					obj.Userid = reader.GetString(12);
				break;
				case 1:
					obj.Username = reader.GetString(30);
				break;
				case 2:
					obj.Firmid = reader.GetString(12);
				break;
				case 3:
					obj.Status = reader.Get<Statuses>(1);
				break;
				case 4:
					obj.Trading = reader.Get<Statuses>(1);
				break;
				case 5:
					obj.Usergroup = reader.GetString(12);
				break;
				case 6:
					obj.Ipgateway = reader.GetString(20);
				break;
				case 7:
					obj.Ipclient = reader.GetString(20);
				break;
				case 8:
					obj.Loggedon = reader.GetString(1);
				break;
				default:
					throw new ArgumentOutOfRangeException(nameof(index), LocalizedStrings.UnknownField.Put(index));
			}
		}

		/// <summary>
		/// Sequential Users read in index order; Ipgateway and Ipclient are each 20 wide.
		/// </summary>
		private static void OnFieldRead(Users obj, MicexPtrReader reader)
		{
			obj.Userid = reader.GetString(12);
			obj.Username = reader.GetString(30);
			obj.Firmid = reader.GetString(12);
			obj.Status = reader.Get<Statuses>(1);
			obj.Trading = reader.Get<Statuses>(1);
			obj.Usergroup = reader.GetString(12);
			obj.Ipgateway = reader.GetString(20);
			obj.Ipclient = reader.GetString(20);
			obj.Loggedon = reader.GetString(1);
		}

		/// <summary>
		/// Indexed fill for UserTrdacc, indices 0–2, each a 12-wide string.
		/// </summary>
		private static void OnFieldRead(UserTrdacc obj, int index, MicexPtrReader reader)
		{
			switch (index)
			{
				case 0:
					obj.Firmid = reader.GetString(12);
				break;
				case 1:
					obj.Userid = reader.GetString(12);
				break;
				case 2:
					obj.Trdaccid = reader.GetString(12);
				break;
				default:
					throw new ArgumentOutOfRangeException(nameof(index), LocalizedStrings.UnknownField.Put(index));
			}
		}

		/// <summary>
		/// Reads Firmid, Userid and Trdaccid in that order, 36 in total. Because all three share
		/// type and width, swapping two lines would still run but would put each value into the
		/// other property.
		/// </summary>
		private static void OnFieldRead(UserTrdacc obj, MicexPtrReader reader)
		{
			obj.Firmid = reader.GetString(12);
			obj.Userid = reader.GetString(12);
			obj.Trdaccid = reader.GetString(12);
		}

		/// <summary>
		/// Indexed fill for AllTrades, indices 0–11. It shares column names with Trades but not
		/// positions: here Tradetime is index 1 and Buysell is index 9, whereas in Trades they are
		/// 2 and 3, so cases cannot be copied between the two.
		/// </summary>
		private static void OnFieldRead(AllTrades obj, int index, MicexPtrReader reader)
		{
			switch (index)
			{
				case 0:
					obj.Tradeno = reader.GetLong(12);
				break;
				case 1:
					obj.Tradetime = reader.GetDateTime(6);
				break;
				case 2:
					obj.Secboard = reader.GetString(4);
				break;
				case 3:
					obj.Seccode = reader.GetString(12);
				break;
				case 4:
					obj.Price = reader.GetDecimal(9);
				break;
				case 5:
					obj.Quantity = reader.GetLong(10);
				break;
				case 6:
					obj.Value = reader.GetDecimal(16);
				break;
				case 7:
					obj.Period = reader.Get<Periods>(1);
				break;
				case 8:
					obj.Settlecode = reader.GetString(12);
				break;
				case 9:
					obj.Buysell = reader.Get<BuySells>(1);
				break;
				case 10:
					obj.Microseconds = reader.GetInt(6);
				break;
				case 11:
					obj.Settledate = reader.GetDateTime(8);
				break;
				default:
					throw new ArgumentOutOfRangeException(nameof(index), LocalizedStrings.UnknownField.Put(index));
			}
		}

		/// <summary>
		/// Sequential AllTrades read of twelve columns, ending with Microseconds (int, width 6) and
		/// Settledate (date, width 8), matching cases 10 and 11.
		/// </summary>
		private static void OnFieldRead(AllTrades obj, MicexPtrReader reader)
		{
			obj.Tradeno = reader.GetLong(12);
			obj.Tradetime = reader.GetDateTime(6);
			obj.Secboard = reader.GetString(4);
			obj.Seccode = reader.GetString(12);
			obj.Price = reader.GetDecimal(9);
			obj.Quantity = reader.GetLong(10);
			obj.Value = reader.GetDecimal(16);
			obj.Period = reader.Get<Periods>(1);
			obj.Settlecode = reader.GetString(12);
			obj.Buysell = reader.Get<BuySells>(1);
			obj.Microseconds = reader.GetInt(6);
			obj.Settledate = reader.GetDateTime(8);
		}
	}
}
