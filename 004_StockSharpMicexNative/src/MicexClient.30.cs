/*
 * Copies the fields of exchange table records from a MicexPtrReader into typed row objects, with
 * one pair of static overloads for each table type. Each FillData overload reads every field of a
 * record in a fixed sequence. The reader calls take only a width and no position, so that sequence
 * alone decides which value lands in which property, and it must match the record layout. Each
 * FillDebugInfo overload reads only the field at a given zero-based index, using the same reader
 * method and width as the matching FillData step. An index past the last field raises
 * ArgumentOutOfRangeException with the localized unknown-field message.
 */
using System;
using System.Text;
using Ecng.Collections;
using StockSharp.Localization;
using StockSharp.Messages;

namespace StockSharp.Micex.Native
{
	partial class MicexClient
	{
		/// <summary>
		/// Index n here means the n-th read in FillData for Users, done with the same reader call;
		/// for example, index 1 reads Username with width 30. Valid indexes are 0 through 8. Each
		/// case returns right after one assignment, so only that one property of the row changes.
		/// </summary>
		private static void FillDebugInfo(Tables.Users table, int index, MicexPtrReader ptr)
		{
			switch (index)
			{
				case 0:
					table.Userid = ptr.GetString(12);return;
				case 1:
					table.Username = ptr.GetString(30);return;
				case 2:
					table.Firmid = ptr.GetString(12);return;
				case 3:
					table.Status = ptr.Get<Statuses>(1);return;
				case 4:
					table.Trading = ptr.Get<Statuses>(1);return;
				case 5:
					table.Usergroup = ptr.GetString(12);return;
				case 6:
					table.Ipgateway = ptr.GetString(20);return;
				case 7:
					table.Ipclient = ptr.GetString(20);return;
				case 8:
					// Loggedon is kept as a one-width string, while Status and Trading are mapped
					// to the Statuses enum.
					table.Loggedon = ptr.GetString(1);return;
				default:
					// Any index outside 0 to 8, negatives included, ends here; the message is
					// built from LocalizedStrings.UnknownField with the index as its argument.
					throw new ArgumentOutOfRangeException(nameof(index), string.Format(LocalizedStrings.UnknownField,index));
			}
		}

		/// <summary>
		/// Reads all nine Users fields in one pass; the widths passed sum to 109
		/// (12+30+12+1+1+12+20+20+1). Reordering any line would shift later fields into the wrong
		/// properties, and the FillDebugInfo cases would then need the same new order.
		/// </summary>
		private static void FillData(Tables.Users table, MicexPtrReader ptr)
		{
			table.Userid = ptr.GetString(12);
			table.Username = ptr.GetString(30);
			table.Firmid = ptr.GetString(12);
			table.Status = ptr.Get<Statuses>(1);
			table.Trading = ptr.Get<Statuses>(1);
			table.Usergroup = ptr.GetString(12);
			table.Ipgateway = ptr.GetString(20);
			table.Ipclient = ptr.GetString(20);
			table.Loggedon = ptr.GetString(1);
		}

		/// <summary>
		/// Three string fields, each of width 12, at indexes 0 to 2. Because all three share type
		/// and width, a swapped index would silently put an id into the wrong property rather than
		/// fail.
		/// </summary>
		private static void FillDebugInfo(Tables.UserTrdacc table, int index, MicexPtrReader ptr)
		{
			switch (index)
			{
				case 0:
					table.Firmid = ptr.GetString(12);return;
				case 1:
					table.Userid = ptr.GetString(12);return;
				case 2:
					table.Trdaccid = ptr.GetString(12);return;
				default:
					throw new ArgumentOutOfRangeException(nameof(index), string.Format(LocalizedStrings.UnknownField,index));
			}
		}

		/// <summary>
		/// Firm, user and trading-account ids are read in that order, 36 in total width, matching
		/// the switch above.
		/// </summary>
		private static void FillData(Tables.UserTrdacc table, MicexPtrReader ptr)
		{
			table.Firmid = ptr.GetString(12);
			table.Userid = ptr.GetString(12);
			table.Trdaccid = ptr.GetString(12);
		}

		/// <summary>
		/// Twelve fields at indexes 0 to 11. The reader method follows the property type: GetLong
		/// for counters, GetDateTime for times and dates, GetDecimal for money, and Get&lt;T&gt;
		/// for one-width codes.
		/// </summary>
		private static void FillDebugInfo(Tables.AllTrades table, int index, MicexPtrReader ptr)
		{
			switch (index)
			{
				case 0:
					table.Tradeno = ptr.GetLong(12);return;
				case 1:
					table.Tradetime = ptr.GetDateTime(6);return;
				case 2:
					table.Secboard = ptr.GetString(4);return;
				case 3:
					table.Seccode = ptr.GetString(12);return;
				case 4:
					table.Price = ptr.GetDecimal(9);return;
				case 5:
					table.Quantity = ptr.GetLong(10);return;
				case 6:
					table.Value = ptr.GetDecimal(16);return;
				case 7:
					table.Period = ptr.Get<Periods>(1);return;
				case 8:
					table.Settlecode = ptr.GetString(12);return;
				case 9:
					table.Buysell = ptr.Get<BuySells>(1);return;
				// Microseconds is a separate int property; it is not combined with Tradetime here.
				case 10:
					table.Microseconds = ptr.GetInt(6);return;
				case 11:
					// Settledate is read with width 8 while Tradetime uses width 6, so the two
					// date-time fields have different widths.
					table.Settledate = ptr.GetDateTime(8);return;
				default:
					throw new ArgumentOutOfRangeException(nameof(index), string.Format(LocalizedStrings.UnknownField,index));
			}
		}

		/// <summary>
		/// Widths sum to 97 for a full AllTrades record; Tradeno and Quantity are read as long,
		/// Price and Value as decimal.
		/// </summary>
		private static void FillData(Tables.AllTrades table, MicexPtrReader ptr)
		{
			table.Tradeno = ptr.GetLong(12);
			table.Tradetime = ptr.GetDateTime(6);
			table.Secboard = ptr.GetString(4);
			table.Seccode = ptr.GetString(12);
			table.Price = ptr.GetDecimal(9);
			table.Quantity = ptr.GetLong(10);
			table.Value = ptr.GetDecimal(16);
			table.Period = ptr.Get<Periods>(1);
			table.Settlecode = ptr.GetString(12);
			table.Buysell = ptr.Get<BuySells>(1);
			table.Microseconds = ptr.GetInt(6);
			table.Settledate = ptr.GetDateTime(8);
		}

		/// <summary>
		/// Indexes 0 to 3; Rcrub and Prevrc share width 16, while Decimals is a width-2 integer.
		/// </summary>
		private static void FillDebugInfo(Tables.Assets table, int index, MicexPtrReader ptr)
		{
			switch (index)
			{
				case 0:
					table.Asset = ptr.GetString(12);return;
				case 1:
					table.Rcrub = ptr.GetDecimal(16);return;
				case 2:
					table.Prevrc = ptr.GetDecimal(16);return;
				case 3:
					table.Decimals = ptr.GetInt(2);return;
				default:
					throw new ArgumentOutOfRangeException(nameof(index), string.Format(LocalizedStrings.UnknownField,index));
			}
		}

		/// <summary>
		/// Fills all four Assets fields in sequence, 46 in total width (12+16+16+2).
		/// </summary>
		private static void FillData(Tables.Assets table, MicexPtrReader ptr)
		{
			table.Asset = ptr.GetString(12);
			table.Rcrub = ptr.GetDecimal(16);
			table.Prevrc = ptr.GetDecimal(16);
			table.Decimals = ptr.GetInt(2);
		}

		/// <summary>
		/// Index 2 reads Bankname, the widest string in this table at 120.
		/// </summary>
		private static void FillDebugInfo(Tables.Bank table, int index, MicexPtrReader ptr)
		{
			switch (index)
			{
				case 0:
					table.Bankid = ptr.GetString(12);return;
				case 1:
					table.Shortname = ptr.GetString(12);return;
				case 2:
					table.Bankname = ptr.GetString(120);return;
				default:
					throw new ArgumentOutOfRangeException(nameof(index), string.Format(LocalizedStrings.UnknownField,index));
			}
		}

		/// <summary>
		/// Reads the three Bank fields, 144 in total width.
		/// </summary>
		private static void FillData(Tables.Bank table, MicexPtrReader ptr)
		{
			table.Bankid = ptr.GetString(12);
			table.Shortname = ptr.GetString(12);
			table.Bankname = ptr.GetString(120);
		}

		/// <summary>
		/// Indexes 2 to 4 are one-width YesNos flags and index 5 is a Statuses value; all four are
		/// typed enum reads through Get&lt;T&gt;.
		/// </summary>
		private static void FillDebugInfo(Tables.Bankacc table, int index, MicexPtrReader ptr)
		{
			switch (index)
			{
				case 0:
					table.Bankaccid = ptr.GetString(12);return;
				case 1:
					table.Description = ptr.GetString(30);return;
				case 2:
					table.Defaulter = ptr.Get<YesNos>(1);return;
				case 3:
					table.Earlysettle = ptr.Get<YesNos>(1);return;
				case 4:
					table.Tradingclosed = ptr.Get<YesNos>(1);return;
				case 5:
					table.Status = ptr.Get<Statuses>(1);return;
				default:
					throw new ArgumentOutOfRangeException(nameof(index), string.Format(LocalizedStrings.UnknownField,index));
			}
		}

		/// <summary>
		/// A Bankacc record is 46 in total width (12+30+1+1+1+1).
		/// </summary>
		private static void FillData(Tables.Bankacc table, MicexPtrReader ptr)
		{
			table.Bankaccid = ptr.GetString(12);
			table.Description = ptr.GetString(30);
			table.Defaulter = ptr.Get<YesNos>(1);
			table.Earlysettle = ptr.Get<YesNos>(1);
			table.Tradingclosed = ptr.Get<YesNos>(1);
			table.Status = ptr.Get<Statuses>(1);
		}

		/// <summary>
		/// Six string fields at indexes 0 to 5; Realaccount at index 3 takes width 120.
		/// </summary>
		private static void FillDebugInfo(Tables.Bankuse table, int index, MicexPtrReader ptr)
		{
			switch (index)
			{
				case 0:
					table.Bankaccid = ptr.GetString(12);return;
				case 1:
					table.Firmid = ptr.GetString(12);return;
				case 2:
					table.Bankid = ptr.GetString(12);return;
				case 3:
					table.Realaccount = ptr.GetString(120);return;
				case 4:
					table.Description = ptr.GetString(30);return;
				case 5:
					table.Currcode = ptr.GetString(4);return;
				default:
					throw new ArgumentOutOfRangeException(nameof(index), string.Format(LocalizedStrings.UnknownField,index));
			}
		}

		/// <summary>
		/// Reads a Bankuse record of 190 total width (12+12+12+120+30+4).
		/// </summary>
		private static void FillData(Tables.Bankuse table, MicexPtrReader ptr)
		{
			table.Bankaccid = ptr.GetString(12);
			table.Firmid = ptr.GetString(12);
			table.Bankid = ptr.GetString(12);
			table.Realaccount = ptr.GetString(120);
			table.Description = ptr.GetString(30);
			table.Currcode = ptr.GetString(4);
		}

		/// <summary>
		/// Index 0 uses Get&lt;Urgencys?&gt;, a nullable enum type, unlike the other one-width enum
		/// reads in this file. Index 2 keeps Msgtime as a width-8 string rather than a date-time.
		/// </summary>
		private static void FillDebugInfo(Tables.Bcmessages table, int index, MicexPtrReader ptr)
		{
			switch (index)
			{
				case 0:
					table.Urgency = ptr.Get<Urgencys?>(1);return;
				case 1:
					table.Fromuser = ptr.GetString(12);return;
				case 2:
					table.Msgtime = ptr.GetString(8);return;
				case 3:
					table.Msgtext = ptr.GetString(256);return;
				default:
					throw new ArgumentOutOfRangeException(nameof(index), string.Format(LocalizedStrings.UnknownField,index));
			}
		}

		/// <summary>
		/// Reads the four Bcmessages fields, 277 in total width (1+12+8+256); Msgtext at width 256
		/// is the widest read in this file.
		/// </summary>
		private static void FillData(Tables.Bcmessages table, MicexPtrReader ptr)
		{
			table.Urgency = ptr.Get<Urgencys?>(1);
			table.Fromuser = ptr.GetString(12);
			table.Msgtime = ptr.GetString(8);
			table.Msgtext = ptr.GetString(256);
		}

		/// <summary>
		/// Boards indexes 0 to 4; Boardid and Marketid are both width-4 strings.
		/// </summary>
		private static void FillDebugInfo(Tables.Boards table, int index, MicexPtrReader ptr)
		{
			switch (index)
			{
				case 0:
					table.Boardid = ptr.GetString(4);return;
				case 1:
					table.Boardname = ptr.GetString(30);return;
				case 2:
					table.Status = ptr.Get<Statuses>(1);return;
				case 3:
					table.Marketid = ptr.GetString(4);return;
				case 4:
					table.Latname = ptr.GetString(30);return;
				default:
					throw new ArgumentOutOfRangeException(nameof(index), string.Format(LocalizedStrings.UnknownField,index));
			}
		}

		/// <summary>
		/// Reads a Boards record in order, 69 in total width (4+30+1+4+30).
		/// </summary>
		private static void FillData(Tables.Boards table, MicexPtrReader ptr)
		{
			table.Boardid = ptr.GetString(4);
			table.Boardname = ptr.GetString(30);
			table.Status = ptr.Get<Statuses>(1);
			table.Marketid = ptr.GetString(4);
			table.Latname = ptr.GetString(30);
		}

		/// <summary>
		/// Clientcodes has three string fields; Clienttype at index 2 has width 2.
		/// </summary>
		private static void FillDebugInfo(Tables.Clientcodes table, int index, MicexPtrReader ptr)
		{
			switch (index)
			{
				case 0:
					table.Clientcode = ptr.GetString(12);return;
				case 1:
					table.Details = ptr.GetString(20);return;
				case 2:
					table.Clienttype = ptr.GetString(2);return;
				default:
					throw new ArgumentOutOfRangeException(nameof(index), string.Format(LocalizedStrings.UnknownField,index));
			}
		}

		/// <summary>
		/// Reads Clientcode, Details and Clienttype, 34 in total width.
		/// </summary>
		private static void FillData(Tables.Clientcodes table, MicexPtrReader ptr)
		{
			table.Clientcode = ptr.GetString(12);
			table.Details = ptr.GetString(20);
			table.Clienttype = ptr.GetString(2);
		}

		/// <summary>
		/// Crossrate at index 2 is read as a width-10 string, not as a decimal like the price
		/// fields elsewhere in this file.
		/// </summary>
		private static void FillDebugInfo(Tables.Curr table, int index, MicexPtrReader ptr)
		{
			switch (index)
			{
				case 0:
					table.Currcode = ptr.GetString(4);return;
				case 1:
					table.Currencyname = ptr.GetString(30);return;
				case 2:
					table.Crossrate = ptr.GetString(10);return;
				case 3:
					table.Asset = ptr.GetString(12);return;
				default:
					throw new ArgumentOutOfRangeException(nameof(index), string.Format(LocalizedStrings.UnknownField,index));
			}
		}

		/// <summary>
		/// A Curr record is 56 in total width (4+30+10+12).
		/// </summary>
		private static void FillData(Tables.Curr table, MicexPtrReader ptr)
		{
			table.Currcode = ptr.GetString(4);
			table.Currencyname = ptr.GetString(30);
			table.Crossrate = ptr.GetString(10);
			table.Asset = ptr.GetString(12);
		}

		/// <summary>
		/// Five fields at indexes 0 to 4. Price uses GetDecimal(9) and Quantity uses GetLong(10),
		/// the same widths used for those fields in AllTrades.
		/// </summary>
		private static void FillDebugInfo(Tables.ExtOrderbook table, int index, MicexPtrReader ptr)
		{
			switch (index)
			{
				case 0:
					table.Secboard = ptr.GetString(4);return;
				case 1:
					table.Seccode = ptr.GetString(12);return;
				case 2:
					table.Buysell = ptr.Get<BuySells>(1);return;
				case 3:
					table.Price = ptr.GetDecimal(9);return;
				case 4:
					table.Quantity = ptr.GetLong(10);return;
				default:
					throw new ArgumentOutOfRangeException(nameof(index), string.Format(LocalizedStrings.UnknownField,index));
			}
		}

		/// <summary>
		/// Reads one ExtOrderbook row (board, code, side, price and quantity), 36 in total width
		/// (4+12+1+9+10).
		/// </summary>
		private static void FillData(Tables.ExtOrderbook table, MicexPtrReader ptr)
		{
			table.Secboard = ptr.GetString(4);
			table.Seccode = ptr.GetString(12);
			table.Buysell = ptr.Get<BuySells>(1);
			table.Price = ptr.GetDecimal(9);
			table.Quantity = ptr.GetLong(10);
		}

		/// <summary>
		/// Firms indexes 0 to 3; Exchange at index 3 is a width-4 string.
		/// </summary>
		private static void FillDebugInfo(Tables.Firms table, int index, MicexPtrReader ptr)
		{
			switch (index)
			{
				case 0:
					table.Firmid = ptr.GetString(12);return;
				case 1:
					table.Firmname = ptr.GetString(30);return;
				case 2:
					table.Status = ptr.Get<Statuses>(1);return;
				case 3:
					table.Exchange = ptr.GetString(4);return;
				default:
					throw new ArgumentOutOfRangeException(nameof(index), string.Format(LocalizedStrings.UnknownField,index));
			}
		}

		/// <summary>
		/// A Firms record is 47 in total width (12+30+1+4).
		/// </summary>
		private static void FillData(Tables.Firms table, MicexPtrReader ptr)
		{
			table.Firmid = ptr.GetString(12);
			table.Firmname = ptr.GetString(30);
			table.Status = ptr.Get<Statuses>(1);
			table.Exchange = ptr.GetString(4);
		}

		/// <summary>
		/// Thirteen fields at indexes 0 to 12. Currentvalue, Lastvalue, Openvalue, Min and Max all
		/// use GetDecimal(9); Valtoday is read with GetLong(16), and Decimals is a width-2 int.
		/// </summary>
		private static void FillDebugInfo(Tables.Indexes table, int index, MicexPtrReader ptr)
		{
			switch (index)
			{
				case 0:
					table.Indexboard = ptr.GetString(4);return;
				case 1:
					table.Indexcode = ptr.GetString(12);return;
				case 2:
					table.Name = ptr.GetString(30);return;
				case 3:
					table.Shortname = ptr.GetString(10);return;
				case 4:
					table.Currentvalue = ptr.GetDecimal(9);return;
				case 5:
					table.Lastvalue = ptr.GetDecimal(9);return;
				case 6:
					table.Decimals = ptr.GetInt(2);return;
				case 7:
					table.Latname = ptr.GetString(30);return;
				case 8:
					table.Time = ptr.GetDateTime(6);return;
				case 9:
					table.Openvalue = ptr.GetDecimal(9);return;
				case 10:
					table.Valtoday = ptr.GetLong(16);return;
				case 11:
					table.Min = ptr.GetDecimal(9);return;
				case 12:
					table.Max = ptr.GetDecimal(9);return;
				default:
					throw new ArgumentOutOfRangeException(nameof(index), string.Format(LocalizedStrings.UnknownField,index));
			}
		}

		/// <summary>
		/// Reads a full Indexes record; its widths sum to 155 (4+12+30+10+9+9+2+30+6+9+16+9+9).
		/// </summary>
		private static void FillData(Tables.Indexes table, MicexPtrReader ptr)
		{
			table.Indexboard = ptr.GetString(4);
			table.Indexcode = ptr.GetString(12);
			table.Name = ptr.GetString(30);
			table.Shortname = ptr.GetString(10);
			table.Currentvalue = ptr.GetDecimal(9);
			table.Lastvalue = ptr.GetDecimal(9);
			table.Decimals = ptr.GetInt(2);
			table.Latname = ptr.GetString(30);
			table.Time = ptr.GetDateTime(6);
			table.Openvalue = ptr.GetDecimal(9);
			table.Valtoday = ptr.GetLong(16);
			table.Min = ptr.GetDecimal(9);
			table.Max = ptr.GetDecimal(9);
		}

		/// <summary>
		/// Indexes 3 to 5 read three different enums, InstrTypes, QuoteBasises and YesNos, each of
		/// width 1.
		/// </summary>
		private static void FillDebugInfo(Tables.Instrs table, int index, MicexPtrReader ptr)
		{
			switch (index)
			{
				case 0:
					table.Instrid = ptr.GetString(4);return;
				case 1:
					table.Instrname = ptr.GetString(30);return;
				case 2:
					table.Status = ptr.Get<Statuses>(1);return;
				case 3:
					table.Instrtype = ptr.Get<InstrTypes>(1);return;
				case 4:
					table.Quotebasis = ptr.Get<QuoteBasises>(1);return;
				case 5:
					table.Instrfwd = ptr.Get<YesNos>(1);return;
				default:
					throw new ArgumentOutOfRangeException(nameof(index), string.Format(LocalizedStrings.UnknownField,index));
			}
		}

		/// <summary>
		/// An Instrs record is 38 in total width (4+30+1+1+1+1).
		/// </summary>
		private static void FillData(Tables.Instrs table, MicexPtrReader ptr)
		{
			table.Instrid = ptr.GetString(4);
			table.Instrname = ptr.GetString(30);
			table.Status = ptr.Get<Statuses>(1);
			table.Instrtype = ptr.Get<InstrTypes>(1);
			table.Quotebasis = ptr.Get<QuoteBasises>(1);
			table.Instrfwd = ptr.Get<YesNos>(1);
		}

		/// <summary>
		/// Markets indexes 0 to 3; Latname at index 3 has the same width, 30, as Marketname.
		/// </summary>
		private static void FillDebugInfo(Tables.Markets table, int index, MicexPtrReader ptr)
		{
			switch (index)
			{
				case 0:
					table.Marketid = ptr.GetString(4);return;
				case 1:
					table.Marketname = ptr.GetString(30);return;
				case 2:
					table.Status = ptr.Get<Statuses>(1);return;
				case 3:
					table.Latname = ptr.GetString(30);return;
				default:
					throw new ArgumentOutOfRangeException(nameof(index), string.Format(LocalizedStrings.UnknownField,index));
			}
		}

		/// <summary>
		/// A Markets record is 65 in total width (4+30+1+30).
		/// </summary>
		private static void FillData(Tables.Markets table, MicexPtrReader ptr)
		{
			table.Marketid = ptr.GetString(4);
			table.Marketname = ptr.GetString(30);
			table.Status = ptr.Get<Statuses>(1);
			table.Latname = ptr.GetString(30);
		}

		/// <summary>
		/// Sixteen fields at indexes 0 to 15. Indexes 3 to 6, 9 and 10 are width-10 longs; 7, 8 and
		/// 12 are width-9 decimals; 13 and 14 are width-6 date-times; 11 and 15 are one-width
		/// enums.
		/// </summary>
		private static void FillDebugInfo(Tables.MmStats table, int index, MicexPtrReader ptr)
		{
			switch (index)
			{
				case 0:
					table.Firmid = ptr.GetString(12);return;
				case 1:
					table.Secboard = ptr.GetString(4);return;
				case 2:
					table.Seccode = ptr.GetString(12);return;
				case 3:
					table.Totalbuy = ptr.GetLong(10);return;
				case 4:
					table.Totalsell = ptr.GetLong(10);return;
				case 5:
					table.Buymgf = ptr.GetLong(10);return;
				case 6:
					table.Sellmgf = ptr.GetLong(10);return;
				case 7:
					table.Spread = ptr.GetDecimal(9);return;
				case 8:
					table.Spreadlimit = ptr.GetDecimal(9);return;
				case 9:
					table.Voltraded = ptr.GetLong(10);return;
				case 10:
					table.Fairvolume = ptr.GetLong(10);return;
				case 11:
					table.Quotetype = ptr.Get<MMQuoteTypes>(1);return;
				case 12:
					table.Factkeeppercent = ptr.GetDecimal(9);return;
				case 13:
					table.Leftkeeptime = ptr.GetDateTime(6);return;
				case 14:
					table.Updatetime = ptr.GetDateTime(6);return;
				case 15:
					table.Processed = ptr.Get<YesNos>(1);return;
				default:
					throw new ArgumentOutOfRangeException(nameof(index), string.Format(LocalizedStrings.UnknownField,index));
			}
		}

		/// <summary>
		/// Reads a full MmStats record; its widths sum to 129
		/// (12+4+12+10+10+10+10+9+9+10+10+1+9+6+6+1).
		/// </summary>
		private static void FillData(Tables.MmStats table, MicexPtrReader ptr)
		{
			table.Firmid = ptr.GetString(12);
			table.Secboard = ptr.GetString(4);
			table.Seccode = ptr.GetString(12);
			table.Totalbuy = ptr.GetLong(10);
			table.Totalsell = ptr.GetLong(10);
			table.Buymgf = ptr.GetLong(10);
			table.Sellmgf = ptr.GetLong(10);
			table.Spread = ptr.GetDecimal(9);
			table.Spreadlimit = ptr.GetDecimal(9);
			table.Voltraded = ptr.GetLong(10);
			table.Fairvolume = ptr.GetLong(10);
			table.Quotetype = ptr.Get<MMQuoteTypes>(1);
			table.Factkeeppercent = ptr.GetDecimal(9);
			table.Leftkeeptime = ptr.GetDateTime(6);
			table.Updatetime = ptr.GetDateTime(6);
			table.Processed = ptr.Get<YesNos>(1);
		}

		/// <summary>
		/// Nine fields at indexes 0 to 8. The first five match ExtOrderbook field for field in type
		/// and width, followed by Settlecode, Firmid, Orderno and Settledate.
		/// </summary>
		private static void FillDebugInfo(Tables.Negdealbook table, int index, MicexPtrReader ptr)
		{
			switch (index)
			{
				case 0:
					table.Secboard = ptr.GetString(4);return;
				case 1:
					table.Seccode = ptr.GetString(12);return;
				case 2:
					table.Buysell = ptr.Get<BuySells>(1);return;
				case 3:
					table.Price = ptr.GetDecimal(9);return;
				case 4:
					table.Quantity = ptr.GetLong(10);return;
				case 5:
					table.Settlecode = ptr.GetString(12);return;
				case 6:
					table.Firmid = ptr.GetString(12);return;
				case 7:
					table.Orderno = ptr.GetLong(12);return;
				case 8:
					table.Settledate = ptr.GetDateTime(8);return;
				default:
					throw new ArgumentOutOfRangeException(nameof(index), string.Format(LocalizedStrings.UnknownField,index));
			}
		}

		/// <summary>
		/// A Negdealbook record is 80 in total width (4+12+1+9+10+12+12+12+8).
		/// </summary>
		private static void FillData(Tables.Negdealbook table, MicexPtrReader ptr)
		{
			table.Secboard = ptr.GetString(4);
			table.Seccode = ptr.GetString(12);
			table.Buysell = ptr.Get<BuySells>(1);
			table.Price = ptr.GetDecimal(9);
			table.Quantity = ptr.GetLong(10);
			table.Settlecode = ptr.GetString(12);
			table.Firmid = ptr.GetString(12);
			table.Orderno = ptr.GetLong(12);
			table.Settledate = ptr.GetDateTime(8);
		}

		/// <summary>
		/// Twenty-five fields at indexes 0 to 24, the largest switch in this file. Index 2 is read
		/// as OrderStatuses rather than Statuses, and indexes 21 and 24 hold Bankaccid and Bankid
		/// as width-12 strings.
		/// </summary>
		private static void FillDebugInfo(Tables.Negdeals table, int index, MicexPtrReader ptr)
		{
			switch (index)
			{
				case 0:
					table.Dealno = ptr.GetLong(12);return;
				case 1:
					table.Dealtime = ptr.GetDateTime(6);return;
				case 2:
					table.Status = ptr.Get<OrderStatuses>(1);return;
				case 3:
					table.Buysell = ptr.Get<BuySells>(1);return;
				case 4:
					table.Brokerref = ptr.GetString(20);return;
				case 5:
					table.Userid = ptr.GetString(12);return;
				case 6:
					table.Firmid = ptr.GetString(12);return;
				case 7:
					table.Cpfirmid = ptr.GetString(12);return;
				case 8:
					table.Account = ptr.GetString(12);return;
				case 9:
					table.Secboard = ptr.GetString(4);return;
				case 10:
					table.Seccode = ptr.GetString(12);return;
				case 11:
					table.Price = ptr.GetDecimal(9);return;
				case 12:
					table.Quantity = ptr.GetLong(10);return;
				case 13:
					table.Settledate = ptr.GetDateTime(8);return;
				case 14:
					table.Matchref = ptr.GetString(10);return;
				case 15:
					table.Settlecode = ptr.GetString(12);return;
				case 16:
					table.Value = ptr.GetDecimal(16);return;
				case 17:
					table.Extref = ptr.GetString(12);return;
				case 18:
					table.Period = ptr.Get<Periods>(1);return;
				case 19:
					table.Clientcode = ptr.GetString(12);return;
				case 20:
					table.Updatetime = ptr.GetDateTime(6);return;
				case 21:
					table.Bankaccid = ptr.GetString(12);return;
				case 22:
					table.Baseprice = ptr.GetDecimal(9);return;
				case 23:
					table.Currencyid = ptr.GetString(4);return;
				case 24:
					table.Bankid = ptr.GetString(12);return;
				// Any index of 25 or more, or any negative index, throws here.
				default:
					throw new ArgumentOutOfRangeException(nameof(index), string.Format(LocalizedStrings.UnknownField,index));
			}
		}

		/// <summary>
		/// Reads all 25 Negdeals fields, whose widths sum to 237. Because position comes only from
		/// call order, a single misplaced line would misalign every later property in the row.
		/// </summary>
		private static void FillData(Tables.Negdeals table, MicexPtrReader ptr)
		{
			table.Dealno = ptr.GetLong(12);
			table.Dealtime = ptr.GetDateTime(6);
			table.Status = ptr.Get<OrderStatuses>(1);
			table.Buysell = ptr.Get<BuySells>(1);
			table.Brokerref = ptr.GetString(20);
			table.Userid = ptr.GetString(12);
			table.Firmid = ptr.GetString(12);
			table.Cpfirmid = ptr.GetString(12);
			table.Account = ptr.GetString(12);
			table.Secboard = ptr.GetString(4);
			table.Seccode = ptr.GetString(12);
			table.Price = ptr.GetDecimal(9);
			table.Quantity = ptr.GetLong(10);
			table.Settledate = ptr.GetDateTime(8);
			table.Matchref = ptr.GetString(10);
			table.Settlecode = ptr.GetString(12);
			table.Value = ptr.GetDecimal(16);
			table.Extref = ptr.GetString(12);
			table.Period = ptr.Get<Periods>(1);
			table.Clientcode = ptr.GetString(12);
			table.Updatetime = ptr.GetDateTime(6);
			table.Bankaccid = ptr.GetString(12);
			table.Baseprice = ptr.GetDecimal(9);
			table.Currencyid = ptr.GetString(4);
			table.Bankid = ptr.GetString(12);
		}
	}
}
