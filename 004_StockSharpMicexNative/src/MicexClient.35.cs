/*
 * Decodes records read through MicexPtrReader into table entity objects, with one pair of static
 * methods per table: a FillXField method that decodes a single field chosen by its index, and a
 * FillX method that decodes every field in index order. Both pull values from the reader without
 * passing a position, so the reader carries the position and each call consumes the next value.
 * The case numbers in each switch and the call order in the matching full method describe the same
 * layout and must change together, including the numeric argument given to each reader call. The
 * methods keep no state and only write properties on the entity they are given.
 */
namespace StockSharp.Micex.Native;

using System;

using Ecng.Common;

using StockSharp.Localization;
using StockSharp.Logging;
using StockSharp.Messages;

public partial class MicexClient : BaseLogReceiver
{
	/// <summary>
	/// Sets exactly one property of a Securities entity, picked by its zero-based position in the
	/// record layout, and leaves every other property as it was, so a record can be applied field
	/// by field. Index 9, for example, reads reader.GetInt(8) into Lotsize, which is the same call
	/// FillSecurities makes as its tenth read.
	/// </summary>
	private static void FillSecuritiesField(StockSharp.Micex.Native.Tables.Securities entity, int fieldIndex, MicexPtrReader reader)
	{
		// Cases run from 0 to 54, 55 fields in all, in the same order as the assignments in
		// FillSecurities. Inserting a field means renumbering every later case and adding the read
		// at the matching point there.
		switch (fieldIndex)
		{
			case 0:
				// Case 0 is the first value of the layout, which is why FillSecurities also reads
				// Secboard first.
				entity.Secboard = reader.GetString(4);
				break;
			case 1:
				entity.Seccode = reader.GetString(12);
				break;
			case 2:
				entity.Secname = reader.GetString(30);
				break;
			case 3:
				entity.Remarks = reader.GetString(8);
				break;
			case 4:
				entity.Shortname = reader.GetString(10);
				break;
			case 5:
				// Status and the two trading-status fields go through the generic Get<T> into
				// their enum types rather than being kept as strings.
				entity.Status = reader.Get<SecStatuses>(1);
				break;
			case 6:
				entity.Tradingstatus = reader.Get<TradingStatuses>(1);
				break;
			case 7:
				entity.Marketcode = reader.GetString(4);
				break;
			case 8:
				entity.Instrid = reader.GetString(4);
				break;
			case 9:
				entity.Lotsize = reader.GetInt(8);
				break;
			case 10:
				entity.Minstep = reader.GetDecimal(9);
				break;
			case 11:
				entity.Facevalue = reader.GetDecimal(16);
				break;
			case 12:
				entity.Faceunit = reader.GetString(4);
				break;
			case 13:
				entity.Prevprice = reader.GetDecimal(9);
				break;
			case 14:
				entity.Decimals = reader.GetInt(2);
				break;
			case 15:
				entity.Prevwaprice = reader.GetDecimal(9);
				break;
			case 16:
				entity.Currencyid = reader.GetString(4);
				break;
			case 17:
				entity.Latname = reader.GetString(30);
				break;
			case 18:
				entity.Prevlotsize = reader.GetInt(8);
				break;
			case 19:
				// Lotsizechangedate and Settledate use GetDateTime(8) while Time uses
				// GetDateTime(6). Keep each argument as written, since the full-record method
				// repeats the same call for the same field.
				entity.Lotsizechangedate = reader.GetDateTime(8);
				break;
			case 20:
				entity.Origintradingstatus = reader.Get<TradingStatuses>(1);
				break;
			case 21:
				entity.Fullcoveredflag = reader.Get<YesNos>(1);
				break;
			case 22:
				entity.Asset = reader.GetString(12);
				break;
			case 23:
				entity.Bid = reader.GetDecimal(9);
				break;
			case 24:
				// Biddepth and Biddeptht are separate properties read with the same call and sit
				// next to each other here. SecSettlecodeStats orders its depth fields differently,
				// so index layouts can't be copied between tables.
				entity.Biddepth = reader.GetLong(10);
				break;
			case 25:
				entity.Biddeptht = reader.GetLong(10);
				break;
			case 26:
				entity.Numbids = reader.GetInt(6);
				break;
			case 27:
				entity.Offer = reader.GetDecimal(9);
				break;
			case 28:
				entity.Offerdepth = reader.GetLong(10);
				break;
			case 29:
				entity.Offerdeptht = reader.GetLong(10);
				break;
			case 30:
				entity.Numoffers = reader.GetInt(6);
				break;
			case 31:
				entity.Open = reader.GetDecimal(9);
				break;
			case 32:
				entity.High = reader.GetDecimal(9);
				break;
			case 33:
				entity.Low = reader.GetDecimal(9);
				break;
			case 34:
				entity.Last = reader.GetDecimal(9);
				break;
			case 35:
				entity.Change = reader.GetDecimal(9);
				break;
			case 36:
				entity.Qty = reader.GetLong(10);
				break;
			case 37:
				entity.Time = reader.GetDateTime(6);
				break;
			case 38:
				entity.Voltoday = reader.GetLong(16);
				break;
			case 39:
				entity.Valtoday = reader.GetLong(16);
				break;
			case 40:
				entity.Value = reader.GetDecimal(16);
				break;
			case 41:
				entity.Waprice = reader.GetDecimal(9);
				break;
			case 42:
				entity.Highbid = reader.GetDecimal(9);
				break;
			case 43:
				entity.Lowoffer = reader.GetDecimal(9);
				break;
			case 44:
				entity.Numtrades = reader.GetInt(9);
				break;
			case 45:
				entity.Priceminusprevwaprice = reader.GetDecimal(10);
				break;
			case 46:
				entity.Closeprice = reader.GetDecimal(9);
				break;
			case 47:
				entity.Numnegdeals = reader.GetInt(9);
				break;
			case 48:
				entity.Baseprice = reader.GetDecimal(9);
				break;
			case 49:
				entity.Marketprice = reader.GetDecimal(9);
				break;
			case 50:
				entity.Marketpricetoday = reader.GetDecimal(9);
				break;
			case 51:
				entity.Settlecode = reader.GetString(12);
				break;
			case 52:
				entity.Marketprice2 = reader.GetDecimal(9);
				break;
			case 53:
				entity.Admittedquote = reader.GetDecimal(9);
				break;
			case 54:
				entity.Settledate = reader.GetDateTime(8);
				break;
			// Any index outside 0..54 lands here before anything is read, so the reader is not
			// advanced and the entity is unchanged.
			default:
				// The exception message is the localized unknown-field text filled in with the
				// offending index.
				throw new ArgumentOutOfRangeException("МетодGetRecordValuesDirect", LocalizedStrings.UnknownField.Put(fieldIndex));
		}
	}

	/// <summary>
	/// Fills every Securities property from one record by reading the 55 values back to back in
	/// layout order. Because no position is passed, each read depends on all earlier ones: dropping
	/// or reordering a line shifts every following property onto the wrong data. If a read throws
	/// partway, the properties already assigned keep their new values and the rest keep their old
	/// ones.
	/// </summary>
	private static void FillSecurities(StockSharp.Micex.Native.Tables.Securities entity, MicexPtrReader reader)
	{
		entity.Secboard = reader.GetString(4);
		entity.Seccode = reader.GetString(12);
		entity.Secname = reader.GetString(30);
		entity.Remarks = reader.GetString(8);
		entity.Shortname = reader.GetString(10);
		entity.Status = reader.Get<SecStatuses>(1);
		entity.Tradingstatus = reader.Get<TradingStatuses>(1);
		entity.Marketcode = reader.GetString(4);
		entity.Instrid = reader.GetString(4);
		entity.Lotsize = reader.GetInt(8);
		entity.Minstep = reader.GetDecimal(9);
		entity.Facevalue = reader.GetDecimal(16);
		entity.Faceunit = reader.GetString(4);
		entity.Prevprice = reader.GetDecimal(9);
		entity.Decimals = reader.GetInt(2);
		entity.Prevwaprice = reader.GetDecimal(9);
		entity.Currencyid = reader.GetString(4);
		entity.Latname = reader.GetString(30);
		entity.Prevlotsize = reader.GetInt(8);
		entity.Lotsizechangedate = reader.GetDateTime(8);
		entity.Origintradingstatus = reader.Get<TradingStatuses>(1);
		entity.Fullcoveredflag = reader.Get<YesNos>(1);
		entity.Asset = reader.GetString(12);
		entity.Bid = reader.GetDecimal(9);
		entity.Biddepth = reader.GetLong(10);
		entity.Biddeptht = reader.GetLong(10);
		entity.Numbids = reader.GetInt(6);
		entity.Offer = reader.GetDecimal(9);
		entity.Offerdepth = reader.GetLong(10);
		entity.Offerdeptht = reader.GetLong(10);
		entity.Numoffers = reader.GetInt(6);
		entity.Open = reader.GetDecimal(9);
		entity.High = reader.GetDecimal(9);
		entity.Low = reader.GetDecimal(9);
		entity.Last = reader.GetDecimal(9);
		entity.Change = reader.GetDecimal(9);
		entity.Qty = reader.GetLong(10);
		entity.Time = reader.GetDateTime(6);
		entity.Voltoday = reader.GetLong(16);
		entity.Valtoday = reader.GetLong(16);
		entity.Value = reader.GetDecimal(16);
		entity.Waprice = reader.GetDecimal(9);
		entity.Highbid = reader.GetDecimal(9);
		entity.Lowoffer = reader.GetDecimal(9);
		entity.Numtrades = reader.GetInt(9);
		entity.Priceminusprevwaprice = reader.GetDecimal(10);
		entity.Closeprice = reader.GetDecimal(9);
		entity.Numnegdeals = reader.GetInt(9);
		entity.Baseprice = reader.GetDecimal(9);
		entity.Marketprice = reader.GetDecimal(9);
		entity.Marketpricetoday = reader.GetDecimal(9);
		entity.Settlecode = reader.GetString(12);
		entity.Marketprice2 = reader.GetDecimal(9);
		entity.Admittedquote = reader.GetDecimal(9);
		// Settledate is the last value, matching case 54. A new field needs its read placed here
		// at the same position as its new case in FillSecuritiesField.
		entity.Settledate = reader.GetDateTime(8);
	}

	/// <summary>
	/// Sets one SecSettlecode property chosen by index 0 to 4, with the same contract as
	/// FillSecuritiesField: one property written, unknown indices rejected before any read.
	/// </summary>
	private static void FillSecSettlecodeField(StockSharp.Micex.Native.Tables.SecSettlecode entity, int fieldIndex, MicexPtrReader reader)
	{
		switch (fieldIndex)
		{
			case 0:
				entity.Secboard = reader.GetString(4);
				break;
			case 1:
				entity.Seccode = reader.GetString(12);
				break;
			case 2:
				entity.Settlecode = reader.GetString(12);
				break;
			case 3:
				entity.Settledate = reader.GetDateTime(8);
				break;
			case 4:
				// Repoterm is the only integer read in this table; the other four are strings and
				// a date.
				entity.Repoterm = reader.GetInt(4);
				break;
			default:
				throw new ArgumentOutOfRangeException("МетодGetRecordValuesDirect", LocalizedStrings.UnknownField.Put(fieldIndex));
		}
	}

	/// <summary>
	/// Reads all five SecSettlecode values in index order. The Secboard, Seccode, Settlecode and
	/// Settledate reads use the same calls as the matching Securities fields.
	/// </summary>
	private static void FillSecSettlecode(StockSharp.Micex.Native.Tables.SecSettlecode entity, MicexPtrReader reader)
	{
		entity.Secboard = reader.GetString(4);
		entity.Seccode = reader.GetString(12);
		entity.Settlecode = reader.GetString(12);
		entity.Settledate = reader.GetDateTime(8);
		entity.Repoterm = reader.GetInt(4);
	}

	/// <summary>
	/// Sets one SecSettlecodeStats property by index 0 to 11. Indices 0 to 3 repeat SecSettlecode's
	/// first four fields with identical reader calls, and the quote fields follow.
	/// </summary>
	private static void FillSecSettlecodeStatsField(StockSharp.Micex.Native.Tables.SecSettlecodeStats entity, int fieldIndex, MicexPtrReader reader)
	{
		switch (fieldIndex)
		{
			case 0:
				entity.Secboard = reader.GetString(4);
				break;
			case 1:
				entity.Seccode = reader.GetString(12);
				break;
			case 2:
				entity.Settlecode = reader.GetString(12);
				break;
			case 3:
				entity.Settledate = reader.GetDateTime(8);
				break;
			case 4:
				entity.Bid = reader.GetDecimal(9);
				break;
			case 5:
				entity.Offer = reader.GetDecimal(9);
				break;
			case 6:
				// Here the order is Biddepth, Offerdepth, Biddeptht, Offerdeptht (indices 6 to 9).
				// Securities instead keeps each side's two depth fields together, so indices must
				// follow this table's own layout.
				entity.Biddepth = reader.GetLong(10);
				break;
			case 7:
				entity.Offerdepth = reader.GetLong(10);
				break;
			case 8:
				entity.Biddeptht = reader.GetLong(10);
				break;
			case 9:
				entity.Offerdeptht = reader.GetLong(10);
				break;
			case 10:
				entity.Numbids = reader.GetInt(6);
				break;
			case 11:
				entity.Numoffers = reader.GetInt(6);
				break;
			default:
				throw new ArgumentOutOfRangeException("МетодGetRecordValuesDirect", LocalizedStrings.UnknownField.Put(fieldIndex));
		}
	}

	/// <summary>
	/// Reads all twelve SecSettlecodeStats values in the order of FillSecSettlecodeStatsField's
	/// cases, so index 7 there and the eighth read here both fill Offerdepth.
	/// </summary>
	private static void FillSecSettlecodeStats(StockSharp.Micex.Native.Tables.SecSettlecodeStats entity, MicexPtrReader reader)
	{
		entity.Secboard = reader.GetString(4);
		entity.Seccode = reader.GetString(12);
		entity.Settlecode = reader.GetString(12);
		entity.Settledate = reader.GetDateTime(8);
		entity.Bid = reader.GetDecimal(9);
		entity.Offer = reader.GetDecimal(9);
		entity.Biddepth = reader.GetLong(10);
		entity.Offerdepth = reader.GetLong(10);
		entity.Biddeptht = reader.GetLong(10);
		entity.Offerdeptht = reader.GetLong(10);
		entity.Numbids = reader.GetInt(6);
		entity.Numoffers = reader.GetInt(6);
	}

	/// <summary>
	/// Sets one Settlecodes property by index 0 to 2; index 1 reads Description with GetString(30).
	/// </summary>
	private static void FillSettlecodesField(StockSharp.Micex.Native.Tables.Settlecodes entity, int fieldIndex, MicexPtrReader reader)
	{
		switch (fieldIndex)
		{
			case 0:
				entity.Settlecode = reader.GetString(12);
				break;
			case 1:
				entity.Description = reader.GetString(30);
				break;
			case 2:
				entity.Settledate = reader.GetDateTime(8);
				break;
			default:
				throw new ArgumentOutOfRangeException("МетодGetRecordValuesDirect", LocalizedStrings.UnknownField.Put(fieldIndex));
		}
	}

	/// <summary>
	/// Reads the three Settlecodes values in order: code, description, date.
	/// </summary>
	private static void FillSettlecodes(StockSharp.Micex.Native.Tables.Settlecodes entity, MicexPtrReader reader)
	{
		entity.Settlecode = reader.GetString(12);
		entity.Description = reader.GetString(30);
		entity.Settledate = reader.GetDateTime(8);
	}

	/// <summary>
	/// Sets one Stats property by index 0 to 3. Session and Teversion are long reads, while
	/// Systemid and Testsystem are enum reads through Get&lt;T&gt;.
	/// </summary>
	private static void FillStatsField(StockSharp.Micex.Native.Tables.Stats entity, int fieldIndex, MicexPtrReader reader)
	{
		switch (fieldIndex)
		{
			case 0:
				entity.Session = reader.GetLong(10);
				break;
			case 1:
				entity.Teversion = reader.GetLong(10);
				break;
			case 2:
				entity.Systemid = reader.Get<SystemIDs>(1);
				break;
			case 3:
				entity.Testsystem = reader.Get<YesNos>(1);
				break;
			default:
				throw new ArgumentOutOfRangeException("МетодGetRecordValuesDirect", LocalizedStrings.UnknownField.Put(fieldIndex));
		}
	}

	/// <summary>
	/// Reads the four Stats values in the order of FillStatsField's cases.
	/// </summary>
	private static void FillStats(StockSharp.Micex.Native.Tables.Stats entity, MicexPtrReader reader)
	{
		entity.Session = reader.GetLong(10);
		entity.Teversion = reader.GetLong(10);
		entity.Systemid = reader.Get<SystemIDs>(1);
		entity.Testsystem = reader.Get<YesNos>(1);
	}

	/// <summary>
	/// Sets one Tesystime property by index 0 to 3. Time, Date and Tomorrowdate each come back as a
	/// DateTime from a separate read, and Microseconds is a separate integer; nothing here combines
	/// them.
	/// </summary>
	private static void FillTesystimeField(StockSharp.Micex.Native.Tables.Tesystime entity, int fieldIndex, MicexPtrReader reader)
	{
		switch (fieldIndex)
		{
			case 0:
				entity.Time = reader.GetDateTime(6);
				break;
			case 1:
				entity.Date = reader.GetDateTime(8);
				break;
			case 2:
				entity.Tomorrowdate = reader.GetDateTime(8);
				break;
			case 3:
				entity.Microseconds = reader.GetInt(6);
				break;
			default:
				throw new ArgumentOutOfRangeException("МетодGetRecordValuesDirect", LocalizedStrings.UnknownField.Put(fieldIndex));
		}
	}

	/// <summary>
	/// Reads the four Tesystime values in order. The date and time parts and Microseconds stay in
	/// separate properties.
	/// </summary>
	private static void FillTesystime(StockSharp.Micex.Native.Tables.Tesystime entity, MicexPtrReader reader)
	{
		entity.Time = reader.GetDateTime(6);
		entity.Date = reader.GetDateTime(8);
		entity.Tomorrowdate = reader.GetDateTime(8);
		entity.Microseconds = reader.GetInt(6);
	}

	/// <summary>
	/// Sets one Trades property by index 0 to 31. Index 12, for example, reads Quantity with
	/// GetLong(10), matching the thirteenth read in FillTrades.
	/// </summary>
	private static void FillTradesField(StockSharp.Micex.Native.Tables.Trades entity, int fieldIndex, MicexPtrReader reader)
	{
		switch (fieldIndex)
		{
			case 0:
				entity.Tradeno = reader.GetLong(12);
				break;
			case 1:
				entity.Orderno = reader.GetLong(12);
				break;
			case 2:
				entity.Tradetime = reader.GetDateTime(6);
				break;
			case 3:
				entity.Buysell = reader.Get<BuySells>(1);
				break;
			case 4:
				entity.Brokerref = reader.GetString(20);
				break;
			case 5:
				entity.Userid = reader.GetString(12);
				break;
			case 6:
				entity.Firmid = reader.GetString(12);
				break;
			case 7:
				entity.Cpfirmid = reader.GetString(12);
				break;
			case 8:
				entity.Account = reader.GetString(12);
				break;
			case 9:
				entity.Secboard = reader.GetString(4);
				break;
			case 10:
				entity.Seccode = reader.GetString(12);
				break;
			case 11:
				entity.Price = reader.GetDecimal(9);
				break;
			case 12:
				entity.Quantity = reader.GetLong(10);
				break;
			case 13:
				entity.Value = reader.GetDecimal(16);
				break;
			case 14:
				entity.Settledate = reader.GetDateTime(8);
				break;
			case 15:
				entity.Period = reader.Get<Periods>(1);
				break;
			case 16:
				entity.Settlecode = reader.GetString(12);
				break;
			case 17:
				entity.Tradetype = reader.Get<TradeTypes>(1);
				break;
			case 18:
				entity.Extref = reader.GetString(12);
				break;
			case 19:
				// Commission, Clearingcentercomm, Exchangecomm and Tradingsystemcomm take indices
				// 19 to 22, and each is read with GetDecimal(16). No total is computed here.
				entity.Commission = reader.GetDecimal(16);
				break;
			case 20:
				entity.Clearingcentercomm = reader.GetDecimal(16);
				break;
			case 21:
				entity.Exchangecomm = reader.GetDecimal(16);
				break;
			case 22:
				entity.Tradingsystemcomm = reader.GetDecimal(16);
				break;
			case 23:
				entity.Clientcode = reader.GetString(12);
				break;
			case 24:
				entity.Microseconds = reader.GetInt(6);
				break;
			case 25:
				entity.Bankaccid = reader.GetString(12);
				break;
			case 26:
				entity.Baseprice = reader.GetDecimal(9);
				break;
			case 27:
				// Parenttradeno uses the same GetLong(12) read as Tradeno and Orderno.
				entity.Parenttradeno = reader.GetLong(12);
				break;
			case 28:
				entity.Hiddenqtyorder = reader.Get<YesNos>(1);
				break;
			case 29:
				entity.Currencyid = reader.GetString(4);
				break;
			case 30:
				entity.Bankid = reader.GetString(12);
				break;
			case 31:
				entity.Tradedate = reader.GetDateTime(8);
				break;
			default:
				throw new ArgumentOutOfRangeException("МетодGetRecordValuesDirect", LocalizedStrings.UnknownField.Put(fieldIndex));
		}
	}

	/// <summary>
	/// Reads all 32 Trades values back to back. The order must match FillTradesField exactly, since
	/// every read starts where the previous one stopped.
	/// </summary>
	private static void FillTrades(StockSharp.Micex.Native.Tables.Trades entity, MicexPtrReader reader)
	{
		entity.Tradeno = reader.GetLong(12);
		entity.Orderno = reader.GetLong(12);
		entity.Tradetime = reader.GetDateTime(6);
		entity.Buysell = reader.Get<BuySells>(1);
		entity.Brokerref = reader.GetString(20);
		entity.Userid = reader.GetString(12);
		entity.Firmid = reader.GetString(12);
		entity.Cpfirmid = reader.GetString(12);
		entity.Account = reader.GetString(12);
		entity.Secboard = reader.GetString(4);
		entity.Seccode = reader.GetString(12);
		entity.Price = reader.GetDecimal(9);
		entity.Quantity = reader.GetLong(10);
		entity.Value = reader.GetDecimal(16);
		entity.Settledate = reader.GetDateTime(8);
		entity.Period = reader.Get<Periods>(1);
		entity.Settlecode = reader.GetString(12);
		entity.Tradetype = reader.Get<TradeTypes>(1);
		entity.Extref = reader.GetString(12);
		entity.Commission = reader.GetDecimal(16);
		entity.Clearingcentercomm = reader.GetDecimal(16);
		entity.Exchangecomm = reader.GetDecimal(16);
		entity.Tradingsystemcomm = reader.GetDecimal(16);
		entity.Clientcode = reader.GetString(12);
		entity.Microseconds = reader.GetInt(6);
		entity.Bankaccid = reader.GetString(12);
		entity.Baseprice = reader.GetDecimal(9);
		entity.Parenttradeno = reader.GetLong(12);
		entity.Hiddenqtyorder = reader.Get<YesNos>(1);
		entity.Currencyid = reader.GetString(4);
		entity.Bankid = reader.GetString(12);
		entity.Tradedate = reader.GetDateTime(8);
	}

	/// <summary>
	/// Sets one Tradetime property by index 0 to 6. Type is kept as a raw string from GetString(1),
	/// while Status is mapped to TimeStatuses through Get&lt;T&gt;.
	/// </summary>
	private static void FillTradetimeField(StockSharp.Micex.Native.Tables.Tradetime entity, int fieldIndex, MicexPtrReader reader)
	{
		switch (fieldIndex)
		{
			case 0:
				entity.Time = reader.GetDateTime(6);
				break;
			case 1:
				entity.Marketid = reader.GetString(4);
				break;
			case 2:
				entity.Instrid = reader.GetString(4);
				break;
			case 3:
				entity.Boardid = reader.GetString(4);
				break;
			case 4:
				entity.Seccode = reader.GetString(12);
				break;
			case 5:
				entity.Type = reader.GetString(1);
				break;
			case 6:
				entity.Status = reader.Get<TimeStatuses>(1);
				break;
			default:
				throw new ArgumentOutOfRangeException("МетодGetRecordValuesDirect", LocalizedStrings.UnknownField.Put(fieldIndex));
		}
	}

	/// <summary>
	/// Reads all seven Tradetime values in index order, starting with Time as in case 0.
	/// </summary>
	private static void FillTradetime(StockSharp.Micex.Native.Tables.Tradetime entity, MicexPtrReader reader)
	{
		entity.Time = reader.GetDateTime(6);
		entity.Marketid = reader.GetString(4);
		entity.Instrid = reader.GetString(4);
		entity.Boardid = reader.GetString(4);
		entity.Seccode = reader.GetString(12);
		entity.Type = reader.GetString(1);
		entity.Status = reader.Get<TimeStatuses>(1);
	}

	/// <summary>
	/// Sets one Trdacc property by index 0 to 6. Type, Status and Trdacctype are enum reads, each
	/// into a different enum type.
	/// </summary>
	private static void FillTrdaccField(StockSharp.Micex.Native.Tables.Trdacc entity, int fieldIndex, MicexPtrReader reader)
	{
		switch (fieldIndex)
		{
			case 0:
				entity.Trdaccid = reader.GetString(12);
				break;
			case 1:
				entity.Type = reader.Get<DepAccTypes>(1);
				break;
			case 2:
				entity.Firmid = reader.GetString(12);
				break;
			case 3:
				entity.Description = reader.GetString(30);
				break;
			case 4:
				entity.Bankaccid = reader.GetString(12);
				break;
			case 5:
				entity.Status = reader.Get<Statuses>(1);
				break;
			case 6:
				entity.Trdacctype = reader.Get<TrdAccTypes>(1);
				break;
			default:
				throw new ArgumentOutOfRangeException("МетодGetRecordValuesDirect", LocalizedStrings.UnknownField.Put(fieldIndex));
		}
	}

	/// <summary>
	/// Reads the seven Trdacc values in index order, with Trdaccid first to match case 0.
	/// </summary>
	private static void FillTrdacc(StockSharp.Micex.Native.Tables.Trdacc entity, MicexPtrReader reader)
	{
		entity.Trdaccid = reader.GetString(12);
		entity.Type = reader.Get<DepAccTypes>(1);
		entity.Firmid = reader.GetString(12);
		entity.Description = reader.GetString(30);
		entity.Bankaccid = reader.GetString(12);
		entity.Status = reader.Get<Statuses>(1);
		entity.Trdacctype = reader.Get<TrdAccTypes>(1);
	}

	/// <summary>
	/// Sets one Trdtimegroups property by index 0 to 2. Name and Latname use identical
	/// GetString(32) reads, so swapping their cases would not fail but would store each in the
	/// other property.
	/// </summary>
	private static void FillTrdtimegroupsField(StockSharp.Micex.Native.Tables.Trdtimegroups entity, int fieldIndex, MicexPtrReader reader)
	{
		switch (fieldIndex)
		{
			case 0:
				entity.Type = reader.GetString(1);
				break;
			case 1:
				entity.Name = reader.GetString(32);
				break;
			case 2:
				entity.Latname = reader.GetString(32);
				break;
			default:
				throw new ArgumentOutOfRangeException("МетодGetRecordValuesDirect", LocalizedStrings.UnknownField.Put(fieldIndex));
		}
	}

	/// <summary>
	/// Reads the three Trdtimegroups values in index order.
	/// </summary>
	private static void FillTrdtimegroups(StockSharp.Micex.Native.Tables.Trdtimegroups entity, MicexPtrReader reader)
	{
		entity.Type = reader.GetString(1);
		entity.Name = reader.GetString(32);
		entity.Latname = reader.GetString(32);
	}

	/// <summary>
	/// Sets one Trdtimetypes property by index 0 to 3. The type fields use GetString(1), the
	/// description fields use GetString(50), and the two kinds alternate in the layout.
	/// </summary>
	private static void FillTrdtimetypesField(StockSharp.Micex.Native.Tables.Trdtimetypes entity, int fieldIndex, MicexPtrReader reader)
	{
		switch (fieldIndex)
		{
			case 0:
				entity.Type = reader.GetString(1);
				break;
			case 1:
				entity.Description = reader.GetString(50);
				break;
			case 2:
				entity.Grouptype = reader.GetString(1);
				break;
			case 3:
				entity.LatDescription = reader.GetString(50);
				break;
			default:
				throw new ArgumentOutOfRangeException("МетодGetRecordValuesDirect", LocalizedStrings.UnknownField.Put(fieldIndex));
		}
	}

	/// <summary>
	/// Reads the four Trdtimetypes values. Grouptype sits between the two descriptions, so moving
	/// it next to Type would need changes in both methods.
	/// </summary>
	private static void FillTrdtimetypes(StockSharp.Micex.Native.Tables.Trdtimetypes entity, MicexPtrReader reader)
	{
		entity.Type = reader.GetString(1);
		entity.Description = reader.GetString(50);
		entity.Grouptype = reader.GetString(1);
		entity.LatDescription = reader.GetString(50);
	}

	/// <summary>
	/// Sets one Users property by index 0 to 8. Status and Trading share the Statuses enum, while
	/// Loggedon stays a raw string.
	/// </summary>
	private static void FillUsersField(StockSharp.Micex.Native.Tables.Users entity, int fieldIndex, MicexPtrReader reader)
	{
		switch (fieldIndex)
		{
			case 0:
				entity.Userid = reader.GetString(12);
				break;
			case 1:
				entity.Username = reader.GetString(30);
				break;
			case 2:
				entity.Firmid = reader.GetString(12);
				break;
			case 3:
				entity.Status = reader.Get<Statuses>(1);
				break;
			case 4:
				entity.Trading = reader.Get<Statuses>(1);
				break;
			case 5:
				entity.Usergroup = reader.GetString(12);
				break;
			case 6:
				entity.Ipgateway = reader.GetString(20);
				break;
			case 7:
				entity.Ipclient = reader.GetString(20);
				break;
			case 8:
				entity.Loggedon = reader.GetString(1);
				break;
			default:
				throw new ArgumentOutOfRangeException("МетодGetRecordValuesDirect", LocalizedStrings.UnknownField.Put(fieldIndex));
		}
	}

	/// <summary>
	/// Reads the nine Users values in index order.
	/// </summary>
	private static void FillUsers(StockSharp.Micex.Native.Tables.Users entity, MicexPtrReader reader)
	{
		entity.Userid = reader.GetString(12);
		entity.Username = reader.GetString(30);
		entity.Firmid = reader.GetString(12);
		entity.Status = reader.Get<Statuses>(1);
		entity.Trading = reader.Get<Statuses>(1);
		entity.Usergroup = reader.GetString(12);
		entity.Ipgateway = reader.GetString(20);
		entity.Ipclient = reader.GetString(20);
		entity.Loggedon = reader.GetString(1);
	}

	/// <summary>
	/// Sets one UserTrdacc property by index 0 to 2. All three are GetString(12) reads, so a wrong
	/// index stores a value in the wrong property rather than failing.
	/// </summary>
	private static void FillUserTrdaccField(StockSharp.Micex.Native.Tables.UserTrdacc entity, int fieldIndex, MicexPtrReader reader)
	{
		switch (fieldIndex)
		{
			case 0:
				entity.Firmid = reader.GetString(12);
				break;
			case 1:
				entity.Userid = reader.GetString(12);
				break;
			case 2:
				entity.Trdaccid = reader.GetString(12);
				break;
			default:
				throw new ArgumentOutOfRangeException("МетодGetRecordValuesDirect", LocalizedStrings.UnknownField.Put(fieldIndex));
		}
	}

	/// <summary>
	/// Reads the three UserTrdacc values in index order: Firmid, Userid, Trdaccid.
	/// </summary>
	private static void FillUserTrdacc(StockSharp.Micex.Native.Tables.UserTrdacc entity, MicexPtrReader reader)
	{
		entity.Firmid = reader.GetString(12);
		entity.Userid = reader.GetString(12);
		entity.Trdaccid = reader.GetString(12);
	}

	/// <summary>
	/// Sets one AllTrades property by index 0 to 12. Compared with Trades, this table has no
	/// account or commission fields and adds Reporate at index 10. Shared fields sit at different
	/// indices in the two tables: Price is 4 here and 11 in Trades.
	/// </summary>
	private static void FillAllTradesField(StockSharp.Micex.Native.Tables.AllTrades entity, int fieldIndex, MicexPtrReader reader)
	{
		switch (fieldIndex)
		{
			case 0:
				entity.Tradeno = reader.GetLong(12);
				break;
			case 1:
				entity.Tradetime = reader.GetDateTime(6);
				break;
			case 2:
				entity.Secboard = reader.GetString(4);
				break;
			case 3:
				entity.Seccode = reader.GetString(12);
				break;
			case 4:
				entity.Price = reader.GetDecimal(9);
				break;
			case 5:
				entity.Quantity = reader.GetLong(10);
				break;
			case 6:
				entity.Value = reader.GetDecimal(16);
				break;
			case 7:
				entity.Period = reader.Get<Periods>(1);
				break;
			case 8:
				entity.Settlecode = reader.GetString(12);
				break;
			case 9:
				entity.Buysell = reader.Get<BuySells>(1);
				break;
			case 10:
				entity.Reporate = reader.GetDecimal(9);
				break;
			case 11:
				entity.Microseconds = reader.GetInt(6);
				break;
			case 12:
				entity.Settledate = reader.GetDateTime(8);
				break;
			default:
				throw new ArgumentOutOfRangeException("МетодGetRecordValuesDirect", LocalizedStrings.UnknownField.Put(fieldIndex));
		}
	}

	/// <summary>
	/// Reads all 13 AllTrades values in the order of FillAllTradesField's cases, with Settledate
	/// last as in case 12.
	/// </summary>
	private static void FillAllTrades(StockSharp.Micex.Native.Tables.AllTrades entity, MicexPtrReader reader)
	{
		entity.Tradeno = reader.GetLong(12);
		entity.Tradetime = reader.GetDateTime(6);
		entity.Secboard = reader.GetString(4);
		entity.Seccode = reader.GetString(12);
		entity.Price = reader.GetDecimal(9);
		entity.Quantity = reader.GetLong(10);
		entity.Value = reader.GetDecimal(16);
		entity.Period = reader.Get<Periods>(1);
		entity.Settlecode = reader.GetString(12);
		entity.Buysell = reader.Get<BuySells>(1);
		entity.Reporate = reader.GetDecimal(9);
		entity.Microseconds = reader.GetInt(6);
		entity.Settledate = reader.GetDateTime(8);
	}
}
