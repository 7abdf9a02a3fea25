/*
 * Decodes rows of several exchange tables (Securities, SecSettlecode, Settlecodes, Stats,
 * Tesystime, Trades, Tradetime) from a MicexPtrReader into the matching table objects. Most tables
 * get two static readers. One takes a field number and decodes just that column. The other decodes
 * every column of a full row in a fixed order. Both rely on the reader moving forward by the width
 * passed to each Get call, so field numbers, call order and widths must agree with the table
 * layout. An unknown field number throws ArgumentOutOfRangeException with a localized message
 * naming it.
 */
namespace StockSharp.Micex.Native;

using System;

using Ecng.Common;

using StockSharp.Localization;
using StockSharp.Logging;
using StockSharp.Micex.Native.Tables;

/// <summary>
/// Micex client.
/// </summary>
public partial class MicexClient : BaseLogReceiver
{
	/// <summary>
	/// Decodes a single column of a Securities row into the matching property of value, chosen by
	/// its zero-based position fieldNum from 0 (Secboard) to 97 (Nfaprice). Other properties are
	/// left as they were, so a caller can fill a row column by column. The case numbers follow the
	/// same order and widths as the full-row overload, so a change to one must be mirrored in the
	/// other. For example, fieldNum 9 reads Lotsize as an integer of width 8.
	/// </summary>
	private static void ReadSecurities(Securities value, int fieldNum, MicexPtrReader reader)
	{
		// Any number outside 0..97, including a negative one, falls through to the default branch
		// and throws instead of being ignored.
		switch (fieldNum)
		{
			case 0:
				value.Secboard = reader.GetString(4);
				break;
			case 1:
				value.Seccode = reader.GetString(12);
				break;
			case 2:
				value.Secname = reader.GetString(30);
				break;
			case 3:
				value.Remarks = reader.GetString(8);
				break;
			case 4:
				value.Shortname = reader.GetString(10);
				break;
			case 5:
				// Enum-typed columns such as Status and Tradingstatus are decoded through the
				// generic Get with a width of 1.
				value.Status = reader.Get<SecStatuses>(1);
				break;
			case 6:
				value.Tradingstatus = reader.Get<TradingStatuses>(1);
				break;
			case 7:
				value.Marketcode = reader.GetString(4);
				break;
			case 8:
				value.Instrid = reader.GetString(4);
				break;
			case 9:
				// Lotsize and Prevlotsize (case 39) are both integers of width 8. Each case
				// carries its own width, so columns of the same type are not assumed to share one.
				value.Lotsize = reader.GetInt(8);
				break;
			case 10:
				value.Minstep = reader.GetDecimal(9);
				break;
			case 11:
				value.Facevalue = reader.GetDecimal(16);
				break;
			case 12:
				value.Faceunit = reader.GetString(4);
				break;
			case 13:
				// Date columns here use width 8, while time-of-day columns such as Time (case 63)
				// and MinCurrLastTime (case 91) use width 6. Both go through GetDateTime, with
				// only the width differing.
				value.Prevdate = reader.GetDateTime(8);
				break;
			case 14:
				value.Prevprice = reader.GetDecimal(9);
				break;
			case 15:
				value.Decimals = reader.GetInt(2);
				break;
			case 16:
				value.Yield = reader.GetDecimal(9);
				break;
			case 17:
				value.Accruedint = reader.GetDecimal(16);
				break;
			case 18:
				value.Primarydist = reader.Get<YesNos>(1);
				break;
			case 19:
				value.Matdate = reader.GetDateTime(8);
				break;
			case 20:
				// Couponvalue uses width 13 and Duration (case 81) uses width 7. These are the
				// only decimal columns outside the usual widths of 9, 10 and 16.
				value.Couponvalue = reader.GetDecimal(13);
				break;
			case 21:
				value.Couponperiod = reader.GetInt(4);
				break;
			case 22:
				value.Nextcoupon = reader.GetDateTime(8);
				break;
			case 23:
				// Large counts such as Issuesize, Issuesizeplaced, Voltoday and Valtoday are read
				// as long with width 16, while depths and Qty use width 10.
				value.Issuesize = reader.GetLong(16);
				break;
			case 24:
				value.Prevwaprice = reader.GetDecimal(9);
				break;
			case 25:
				value.Yieldatprevwaprice = reader.GetDecimal(9);
				break;
			case 26:
				value.Repo2price = reader.GetDecimal(9);
				break;
			case 27:
				value.Currencyid = reader.GetString(4);
				break;
			case 28:
				value.Buybackprice = reader.GetDecimal(9);
				break;
			case 29:
				value.Buybackdate = reader.GetDateTime(8);
				break;
			case 30:
				value.Agentid = reader.GetString(12);
				break;
			case 31:
				value.Quotebasis = reader.Get<QuoteBasises>(1);
				break;
			case 32:
				value.Isin = reader.GetString(12);
				break;
			case 33:
				value.Latname = reader.GetString(30);
				break;
			case 34:
				value.Regnumber = reader.GetString(20);
				break;
			case 35:
				value.Prevlegalcloseprice = reader.GetDecimal(9);
				break;
			case 36:
				value.Prevadmittedquote = reader.GetDecimal(9);
				break;
			case 37:
				value.Sectype = reader.Get<SecTypes>(1);
				break;
			case 38:
				value.Activationdate = reader.GetDateTime(8);
				break;
			case 39:
				value.Prevlotsize = reader.GetInt(8);
				break;
			case 40:
				value.Lotsizechangedate = reader.GetDateTime(8);
				break;
			case 41:
				value.Origintradingstatus = reader.Get<TradingStatuses>(1);
				break;
			case 42:
				value.Issuesizeplaced = reader.GetLong(16);
				break;
			case 43:
				value.Fullcoveredflag = reader.Get<YesNos>(1);
				break;
			case 44:
				value.Asset = reader.GetString(12);
				break;
			case 45:
				value.Listlevel = reader.GetInt(1);
				break;
			case 46:
				// Comments, at width 128, is the widest column of the table.
				value.Comments = reader.GetString(128);
				break;
			case 47:
				value.Dividendvalue = reader.GetDecimal(16);
				break;
			case 48:
				value.Dividenddate = reader.GetDateTime(8);
				break;
			case 49:
				value.Bid = reader.GetDecimal(9);
				break;
			case 50:
				value.Biddepth = reader.GetLong(10);
				break;
			case 51:
				value.Biddeptht = reader.GetLong(10);
				break;
			case 52:
				value.Numbids = reader.GetInt(6);
				break;
			case 53:
				value.Offer = reader.GetDecimal(9);
				break;
			case 54:
				value.Offerdepth = reader.GetLong(10);
				break;
			case 55:
				value.Offerdeptht = reader.GetLong(10);
				break;
			case 56:
				value.Numoffers = reader.GetInt(6);
				break;
			case 57:
				value.Open = reader.GetDecimal(9);
				break;
			case 58:
				value.High = reader.GetDecimal(9);
				break;
			case 59:
				value.Low = reader.GetDecimal(9);
				break;
			case 60:
				value.Last = reader.GetDecimal(9);
				break;
			case 61:
				value.Change = reader.GetDecimal(9);
				break;
			case 62:
				value.Qty = reader.GetLong(10);
				break;
			case 63:
				value.Time = reader.GetDateTime(6);
				break;
			case 64:
				value.Voltoday = reader.GetLong(16);
				break;
			case 65:
				value.Valtoday = reader.GetLong(16);
				break;
			case 66:
				value.Value = reader.GetDecimal(16);
				break;
			case 67:
				value.Waprice = reader.GetDecimal(9);
				break;
			case 68:
				value.Highbid = reader.GetDecimal(9);
				break;
			case 69:
				value.Lowoffer = reader.GetDecimal(9);
				break;
			case 70:
				// Numtrades is an int of width 9, while Numbids and Numoffers use width 6, so the
				// width cannot be inferred from the property type.
				value.Numtrades = reader.GetInt(9);
				break;
			case 71:
				value.Yieldatwaprice = reader.GetDecimal(9);
				break;
			case 72:
				// Priceminusprevwaprice is read with width 10, one wider than the other price
				// columns at 9.
				value.Priceminusprevwaprice = reader.GetDecimal(10);
				break;
			case 73:
				value.Closeprice = reader.GetDecimal(9);
				break;
			case 74:
				value.Closeyield = reader.GetDecimal(9);
				break;
			case 75:
				value.Lastbid = reader.GetDecimal(9);
				break;
			case 76:
				value.Lastoffer = reader.GetDecimal(9);
				break;
			case 77:
				value.Lastsettlecode = reader.GetString(12);
				break;
			case 78:
				value.Baseprice = reader.GetDecimal(9);
				break;
			case 79:
				value.Marketprice = reader.GetDecimal(9);
				break;
			case 80:
				value.Marketpricetoday = reader.GetDecimal(9);
				break;
			case 81:
				value.Duration = reader.GetDecimal(7);
				break;
			case 82:
				value.Settlecode = reader.GetString(12);
				break;
			case 83:
				value.Lopenprice = reader.GetDecimal(9);
				break;
			case 84:
				value.Lcurrentprice = reader.GetDecimal(9);
				break;
			case 85:
				value.Lcloseprice = reader.GetDecimal(9);
				break;
			case 86:
				value.Marketprice2 = reader.GetDecimal(9);
				break;
			case 87:
				value.Admittedquote = reader.GetDecimal(9);
				break;
			case 88:
				value.Openperiodprice = reader.GetDecimal(9);
				break;
			case 89:
				value.Counterprice = reader.GetDecimal(9);
				break;
			case 90:
				value.MinCurrLast = reader.GetDecimal(9);
				break;
			case 91:
				value.MinCurrLastTime = reader.GetDateTime(6);
				break;
			case 92:
				value.ClosingAuctionPrice = reader.GetDecimal(9);
				break;
			case 93:
				value.ClosingAuctionVolume = reader.GetLong(16);
				break;
			case 94:
				// Dpvalindicatorbuy and Dpvalindicatorsell are one-character strings rather than
				// enums, so their value is passed on as text.
				value.Dpvalindicatorbuy = reader.GetString(1);
				break;
			case 95:
				value.Dpvalindicatorsell = reader.GetString(1);
				break;
			case 96:
				value.Settledate = reader.GetDateTime(8);
				break;
			case 97:
				value.Nfaprice = reader.GetDecimal(9);
				break;

			default:
				// The message is built from the localized UnknownField template with the offending
				// number filled in through Put. The nameof call keeps the parameter name in step
				// with the signature.
				throw new ArgumentOutOfRangeException(nameof(fieldNum), LocalizedStrings.UnknownField.Put(fieldNum));
		}
	}

	/// <summary>
	/// Decodes a whole Securities row by reading all 98 columns in order, from Secboard through
	/// Nfaprice. There is no field number here: the position of each call is what selects the
	/// column. Inserting, dropping or reordering a line, or changing a width, shifts every later
	/// column. The sequence and widths match cases 0 to 97 of the per-field overload.
	/// </summary>
	private static void ReadSecurities(Securities value, MicexPtrReader reader)
	{
		// Reading starts at the reader's current position and this method never repositions it, so
		// the caller must hand over a reader placed at the start of the row.
		value.Secboard = reader.GetString(4);
		value.Seccode = reader.GetString(12);
		value.Secname = reader.GetString(30);
		value.Remarks = reader.GetString(8);
		value.Shortname = reader.GetString(10);
		value.Status = reader.Get<SecStatuses>(1);
		value.Tradingstatus = reader.Get<TradingStatuses>(1);
		value.Marketcode = reader.GetString(4);
		value.Instrid = reader.GetString(4);
		value.Lotsize = reader.GetInt(8);
		value.Minstep = reader.GetDecimal(9);
		value.Facevalue = reader.GetDecimal(16);
		value.Faceunit = reader.GetString(4);
		value.Prevdate = reader.GetDateTime(8);
		value.Prevprice = reader.GetDecimal(9);
		value.Decimals = reader.GetInt(2);
		value.Yield = reader.GetDecimal(9);
		value.Accruedint = reader.GetDecimal(16);
		value.Primarydist = reader.Get<YesNos>(1);
		value.Matdate = reader.GetDateTime(8);
		value.Couponvalue = reader.GetDecimal(13);
		value.Couponperiod = reader.GetInt(4);
		value.Nextcoupon = reader.GetDateTime(8);
		value.Issuesize = reader.GetLong(16);
		value.Prevwaprice = reader.GetDecimal(9);
		value.Yieldatprevwaprice = reader.GetDecimal(9);
		value.Repo2price = reader.GetDecimal(9);
		value.Currencyid = reader.GetString(4);
		value.Buybackprice = reader.GetDecimal(9);
		value.Buybackdate = reader.GetDateTime(8);
		value.Agentid = reader.GetString(12);
		value.Quotebasis = reader.Get<QuoteBasises>(1);
		value.Isin = reader.GetString(12);
		value.Latname = reader.GetString(30);
		value.Regnumber = reader.GetString(20);
		value.Prevlegalcloseprice = reader.GetDecimal(9);
		value.Prevadmittedquote = reader.GetDecimal(9);
		value.Sectype = reader.Get<SecTypes>(1);
		value.Activationdate = reader.GetDateTime(8);
		value.Prevlotsize = reader.GetInt(8);
		value.Lotsizechangedate = reader.GetDateTime(8);
		value.Origintradingstatus = reader.Get<TradingStatuses>(1);
		value.Issuesizeplaced = reader.GetLong(16);
		value.Fullcoveredflag = reader.Get<YesNos>(1);
		value.Asset = reader.GetString(12);
		value.Listlevel = reader.GetInt(1);
		value.Comments = reader.GetString(128);
		value.Dividendvalue = reader.GetDecimal(16);
		value.Dividenddate = reader.GetDateTime(8);
		value.Bid = reader.GetDecimal(9);
		value.Biddepth = reader.GetLong(10);
		value.Biddeptht = reader.GetLong(10);
		value.Numbids = reader.GetInt(6);
		value.Offer = reader.GetDecimal(9);
		value.Offerdepth = reader.GetLong(10);
		value.Offerdeptht = reader.GetLong(10);
		value.Numoffers = reader.GetInt(6);
		value.Open = reader.GetDecimal(9);
		value.High = reader.GetDecimal(9);
		value.Low = reader.GetDecimal(9);
		value.Last = reader.GetDecimal(9);
		value.Change = reader.GetDecimal(9);
		value.Qty = reader.GetLong(10);
		// Time is read with width 6 between Qty and Voltoday. Giving it the width 8 used by date
		// columns would misalign all the reads that follow.
		value.Time = reader.GetDateTime(6);
		value.Voltoday = reader.GetLong(16);
		value.Valtoday = reader.GetLong(16);
		value.Value = reader.GetDecimal(16);
		value.Waprice = reader.GetDecimal(9);
		value.Highbid = reader.GetDecimal(9);
		value.Lowoffer = reader.GetDecimal(9);
		value.Numtrades = reader.GetInt(9);
		value.Yieldatwaprice = reader.GetDecimal(9);
		value.Priceminusprevwaprice = reader.GetDecimal(10);
		value.Closeprice = reader.GetDecimal(9);
		value.Closeyield = reader.GetDecimal(9);
		value.Lastbid = reader.GetDecimal(9);
		value.Lastoffer = reader.GetDecimal(9);
		value.Lastsettlecode = reader.GetString(12);
		value.Baseprice = reader.GetDecimal(9);
		value.Marketprice = reader.GetDecimal(9);
		value.Marketpricetoday = reader.GetDecimal(9);
		value.Duration = reader.GetDecimal(7);
		value.Settlecode = reader.GetString(12);
		value.Lopenprice = reader.GetDecimal(9);
		value.Lcurrentprice = reader.GetDecimal(9);
		value.Lcloseprice = reader.GetDecimal(9);
		value.Marketprice2 = reader.GetDecimal(9);
		value.Admittedquote = reader.GetDecimal(9);
		value.Openperiodprice = reader.GetDecimal(9);
		value.Counterprice = reader.GetDecimal(9);
		value.MinCurrLast = reader.GetDecimal(9);
		value.MinCurrLastTime = reader.GetDateTime(6);
		value.ClosingAuctionPrice = reader.GetDecimal(9);
		value.ClosingAuctionVolume = reader.GetLong(16);
		value.Dpvalindicatorbuy = reader.GetString(1);
		value.Dpvalindicatorsell = reader.GetString(1);
		value.Settledate = reader.GetDateTime(8);
		value.Nfaprice = reader.GetDecimal(9);
	}

	/// <summary>
	/// Decodes one of the ten SecSettlecode columns, numbered 0 (Secboard) to 9 (Repoterm), into
	/// value. Paired fields such as Accruedint/Accruedint2 and Settledate/Settledate2 are separate
	/// cases with identical widths, so fieldNum alone decides which of the pair is written.
	/// </summary>
	private static void ReadSecSettlecode(SecSettlecode value, int fieldNum, MicexPtrReader reader)
	{
		switch (fieldNum)
		{
			case 0:
				value.Secboard = reader.GetString(4);
				break;
			case 1:
				value.Seccode = reader.GetString(12);
				break;
			case 2:
				value.Settlecode = reader.GetString(12);
				break;
			case 3:
				value.Accruedint = reader.GetDecimal(16);
				break;
			case 4:
				value.Accruedint2 = reader.GetDecimal(16);
				break;
			case 5:
				value.Price2 = reader.GetDecimal(9);
				break;
			case 6:
				value.Reporate = reader.GetDecimal(9);
				break;
			case 7:
				value.Settledate = reader.GetDateTime(8);
				break;
			case 8:
				value.Settledate2 = reader.GetDateTime(8);
				break;
			case 9:
				value.Repoterm = reader.GetInt(4);
				break;

			default:
				// Field numbers of 10 or more, or below 0, have no column in this table and are
				// rejected here.
				throw new ArgumentOutOfRangeException(nameof(fieldNum), LocalizedStrings.UnknownField.Put(fieldNum));
		}
	}

	/// <summary>
	/// Reads the ten SecSettlecode columns in field-number order. The widths 4, 12, 12, 16, 16, 9,
	/// 9, 8, 8 and 4 add up to 98 for one row.
	/// </summary>
	private static void ReadSecSettlecode(SecSettlecode value, MicexPtrReader reader)
	{
		value.Secboard = reader.GetString(4);
		value.Seccode = reader.GetString(12);
		value.Settlecode = reader.GetString(12);
		value.Accruedint = reader.GetDecimal(16);
		value.Accruedint2 = reader.GetDecimal(16);
		value.Price2 = reader.GetDecimal(9);
		value.Reporate = reader.GetDecimal(9);
		value.Settledate = reader.GetDateTime(8);
		value.Settledate2 = reader.GetDateTime(8);
		value.Repoterm = reader.GetInt(4);
	}

	/// <summary>
	/// Decodes one of the four Settlecodes columns: 0 is Settlecode, 1 is Description, 2 is
	/// Settledate and 3 is Settledate2. Any other number throws.
	/// </summary>
	private static void ReadSettlecodes(Settlecodes value, int fieldNum, MicexPtrReader reader)
	{
		switch (fieldNum)
		{
			case 0:
				value.Settlecode = reader.GetString(12);
				break;
			case 1:
				value.Description = reader.GetString(30);
				break;
			case 2:
				value.Settledate = reader.GetDateTime(8);
				break;
			case 3:
				value.Settledate2 = reader.GetDateTime(8);
				break;

			default:
				throw new ArgumentOutOfRangeException(nameof(fieldNum), LocalizedStrings.UnknownField.Put(fieldNum));
		}
	}

	/// <summary>
	/// Reads all four Settlecodes columns in order, with widths 12, 30, 8 and 8 totalling 58 per
	/// row. Settlecode uses the same width 12 as the Settlecode columns of Securities and Trades.
	/// </summary>
	private static void ReadSettlecodes(Settlecodes value, MicexPtrReader reader)
	{
		value.Settlecode = reader.GetString(12);
		value.Description = reader.GetString(30);
		value.Settledate = reader.GetDateTime(8);
		value.Settledate2 = reader.GetDateTime(8);
	}

	/// <summary>
	/// Decodes one Stats column. Session and Teversion are long values of width 10, while Systemid
	/// and Testsystem are one-wide enums; numbers other than 0 to 3 throw.
	/// </summary>
	private static void ReadStats(Stats value, int fieldNum, MicexPtrReader reader)
	{
		switch (fieldNum)
		{
			case 0:
				value.Session = reader.GetLong(10);
				break;
			case 1:
				value.Teversion = reader.GetLong(10);
				break;
			case 2:
				value.Systemid = reader.Get<SystemIDs>(1);
				break;
			case 3:
				value.Testsystem = reader.Get<YesNos>(1);
				break;

			default:
				throw new ArgumentOutOfRangeException(nameof(fieldNum), LocalizedStrings.UnknownField.Put(fieldNum));
		}
	}

	/// <summary>
	/// Reads a full Stats row of four columns, with widths totalling 22 (10 + 10 + 1 + 1), in the
	/// same order as the per-field cases.
	/// </summary>
	private static void ReadStats(Stats value, MicexPtrReader reader)
	{
		value.Session = reader.GetLong(10);
		value.Teversion = reader.GetLong(10);
		value.Systemid = reader.Get<SystemIDs>(1);
		value.Testsystem = reader.Get<YesNos>(1);
	}

	/// <summary>
	/// Decodes one Tesystime column. Time is read with width 6 and Date and Tomorrowdate with width
	/// 8. Microseconds is kept apart as an int of width 6 rather than being merged into Time.
	/// </summary>
	private static void ReadTesystime(Tesystime value, int fieldNum, MicexPtrReader reader)
	{
		switch (fieldNum)
		{
			case 0:
				value.Time = reader.GetDateTime(6);
				break;
			case 1:
				value.Date = reader.GetDateTime(8);
				break;
			case 2:
				value.Tomorrowdate = reader.GetDateTime(8);
				break;
			case 3:
				value.Microseconds = reader.GetInt(6);
				break;

			default:
				throw new ArgumentOutOfRangeException(nameof(fieldNum), LocalizedStrings.UnknownField.Put(fieldNum));
		}
	}

	/// <summary>
	/// Reads all four Tesystime columns in order (widths 6, 8, 8 and 6, total 28). The date, the
	/// time of day and the microseconds land in separate properties and are not combined here.
	/// </summary>
	private static void ReadTesystime(Tesystime value, MicexPtrReader reader)
	{
		value.Time = reader.GetDateTime(6);
		value.Date = reader.GetDateTime(8);
		value.Tomorrowdate = reader.GetDateTime(8);
		value.Microseconds = reader.GetInt(6);
	}

	/// <summary>
	/// Decodes one of the 49 Trades columns, numbered 0 (Tradeno) to 48 (Makerflag), into value,
	/// leaving the rest untouched. Tradeno, Orderno and Parenttradeno are longs of width 12.
	/// Secboard and Seccode sit at positions 9 and 10 here rather than at the start as in
	/// Securities, so field numbers are specific to each table and cannot be shared between
	/// readers.
	/// </summary>
	private static void ReadTrades(Trades value, int fieldNum, MicexPtrReader reader)
	{
		switch (fieldNum)
		{
			case 0:
				value.Tradeno = reader.GetLong(12);
				break;
			case 1:
				value.Orderno = reader.GetLong(12);
				break;
			case 2:
				value.Tradetime = reader.GetDateTime(6);
				break;
			case 3:
				value.Buysell = reader.Get<BuySells>(1);
				break;
			case 4:
				value.Brokerref = reader.GetString(20);
				break;
			case 5:
				value.Userid = reader.GetString(12);
				break;
			case 6:
				value.Firmid = reader.GetString(12);
				break;
			case 7:
				value.Cpfirmid = reader.GetString(12);
				break;
			case 8:
				value.Account = reader.GetString(12);
				break;
			case 9:
				value.Secboard = reader.GetString(4);
				break;
			case 10:
				value.Seccode = reader.GetString(12);
				break;
			case 11:
				value.Price = reader.GetDecimal(9);
				break;
			case 12:
				value.Quantity = reader.GetLong(10);
				break;
			case 13:
				value.Value = reader.GetDecimal(16);
				break;
			case 14:
				value.Settledate = reader.GetDateTime(8);
				break;
			case 15:
				value.Accruedint = reader.GetDecimal(16);
				break;
			case 16:
				value.Yield = reader.GetDecimal(9);
				break;
			case 17:
				// The target type of Period is the nullable Periods?, so the property can hold
				// null. Buysell and Tradetype use non-nullable enum types.
				value.Period = reader.Get<Periods?>(1);
				break;
			case 18:
				value.Price2 = reader.GetDecimal(9);
				break;
			case 19:
				value.Settlecode = reader.GetString(12);
				break;
			case 20:
				value.Tradetype = reader.Get<TradeTypes>(1);
				break;
			case 21:
				value.Extref = reader.GetString(12);
				break;
			case 22:
				value.Commission = reader.GetDecimal(16);
				break;
			case 23:
				value.Reporate = reader.GetDecimal(9);
				break;
			case 24:
				value.Accrued2 = reader.GetDecimal(16);
				break;
			case 25:
				value.Repovalue = reader.GetDecimal(16);
				break;
			case 26:
				value.Repo2value = reader.GetDecimal(16);
				break;
			case 27:
				value.Repoterm = reader.GetInt(4);
				break;
			case 28:
				value.Startdiscount = reader.GetDecimal(9);
				break;
			case 29:
				value.Lowerdiscount = reader.GetDecimal(9);
				break;
			case 30:
				value.Upperdiscount = reader.GetDecimal(9);
				break;
			case 31:
				value.Blocksecurities = reader.Get<YesNos>(1);
				break;
			case 32:
				value.Clearingcentercomm = reader.GetDecimal(16);
				break;
			case 33:
				value.Exchangecomm = reader.GetDecimal(16);
				break;
			case 34:
				value.Tradingsystemcomm = reader.GetDecimal(16);
				break;
			case 35:
				value.Clientcode = reader.GetString(12);
				break;
			case 36:
				// Microseconds sits at position 36, far from Tradetime at position 2, and is
				// stored in its own property rather than added to the time.
				value.Microseconds = reader.GetInt(6);
				break;
			case 37:
				value.Bankaccid = reader.GetString(12);
				break;
			case 38:
				value.Baseprice = reader.GetDecimal(9);
				break;
			case 39:
				value.Parenttradeno = reader.GetLong(12);
				break;
			case 40:
				value.Hiddenqtyorder = reader.Get<YesNos>(1);
				break;
			case 41:
				value.Currencyid = reader.GetString(4);
				break;
			case 42:
				value.Systemref = reader.GetString(12);
				break;
			case 43:
				value.Bankid = reader.GetString(12);
				break;
			case 44:
				value.Tradedate = reader.GetDateTime(8);
				break;
			case 45:
				value.Lseccode = reader.GetString(12);
				break;
			case 46:
				value.Clearingfirmid = reader.GetString(12);
				break;
			case 47:
				value.Clearingbankaccid = reader.GetString(12);
				break;
			case 48:
				// Makerflag, the last Trades column, is likewise read into a nullable enum type.
				value.Makerflag = reader.Get<MakerTakers?>(1);
				break;

			default:
				// Any number outside 0..48 reaches this branch and throws with the same localized
				// UnknownField message as the other tables.
				throw new ArgumentOutOfRangeException(nameof(fieldNum), LocalizedStrings.UnknownField.Put(fieldNum));
		}
	}

	/// <summary>
	/// Reads a full Trades row of 49 columns in order, mirroring cases 0 to 48 of the per-field
	/// overload. Because position alone selects each column, any change to the Trades layout has to
	/// be made here and in the switch together.
	/// </summary>
	private static void ReadTrades(Trades value, MicexPtrReader reader)
	{
		value.Tradeno = reader.GetLong(12);
		value.Orderno = reader.GetLong(12);
		value.Tradetime = reader.GetDateTime(6);
		value.Buysell = reader.Get<BuySells>(1);
		value.Brokerref = reader.GetString(20);
		value.Userid = reader.GetString(12);
		value.Firmid = reader.GetString(12);
		value.Cpfirmid = reader.GetString(12);
		value.Account = reader.GetString(12);
		value.Secboard = reader.GetString(4);
		value.Seccode = reader.GetString(12);
		value.Price = reader.GetDecimal(9);
		value.Quantity = reader.GetLong(10);
		value.Value = reader.GetDecimal(16);
		value.Settledate = reader.GetDateTime(8);
		value.Accruedint = reader.GetDecimal(16);
		value.Yield = reader.GetDecimal(9);
		value.Period = reader.Get<Periods?>(1);
		value.Price2 = reader.GetDecimal(9);
		value.Settlecode = reader.GetString(12);
		value.Tradetype = reader.Get<TradeTypes>(1);
		value.Extref = reader.GetString(12);
		value.Commission = reader.GetDecimal(16);
		value.Reporate = reader.GetDecimal(9);
		value.Accrued2 = reader.GetDecimal(16);
		value.Repovalue = reader.GetDecimal(16);
		value.Repo2value = reader.GetDecimal(16);
		value.Repoterm = reader.GetInt(4);
		value.Startdiscount = reader.GetDecimal(9);
		value.Lowerdiscount = reader.GetDecimal(9);
		value.Upperdiscount = reader.GetDecimal(9);
		value.Blocksecurities = reader.Get<YesNos>(1);
		value.Clearingcentercomm = reader.GetDecimal(16);
		value.Exchangecomm = reader.GetDecimal(16);
		value.Tradingsystemcomm = reader.GetDecimal(16);
		value.Clientcode = reader.GetString(12);
		value.Microseconds = reader.GetInt(6);
		value.Bankaccid = reader.GetString(12);
		value.Baseprice = reader.GetDecimal(9);
		value.Parenttradeno = reader.GetLong(12);
		value.Hiddenqtyorder = reader.Get<YesNos>(1);
		value.Currencyid = reader.GetString(4);
		value.Systemref = reader.GetString(12);
		value.Bankid = reader.GetString(12);
		value.Tradedate = reader.GetDateTime(8);
		value.Lseccode = reader.GetString(12);
		value.Clearingfirmid = reader.GetString(12);
		value.Clearingbankaccid = reader.GetString(12);
		value.Makerflag = reader.Get<MakerTakers?>(1);
	}

	/// <summary>
	/// Decodes one of the seven Tradetime columns, 0 (Time) to 6 (Status), into value; numbers
	/// outside that range throw. Marketid, Instrid and Boardid are four-wide strings, Type is a
	/// one-character string passed on as text, and Status is a one-wide TimeStatuses enum.
	/// </summary>
	private static void ReadTradetime(Tradetime value, int fieldNum, MicexPtrReader reader)
	{
		switch (fieldNum)
		{
			case 0:
				value.Time = reader.GetDateTime(6);
				break;
			case 1:
				value.Marketid = reader.GetString(4);
				break;
			case 2:
				value.Instrid = reader.GetString(4);
				break;
			case 3:
				value.Boardid = reader.GetString(4);
				break;
			case 4:
				value.Seccode = reader.GetString(12);
				break;
			case 5:
				value.Type = reader.GetString(1);
				break;
			case 6:
				value.Status = reader.Get<TimeStatuses>(1);
				break;

			default:
				throw new ArgumentOutOfRangeException(nameof(fieldNum), LocalizedStrings.UnknownField.Put(fieldNum));
		}
	}
}
