/*
 * Turns rows of exchange tables, fetched through a MicexPtrReader, into the matching table
 * objects. Each table type has a pair of static readers. One fills a whole row by reading every
 * field in a fixed sequence. The other fills a single field chosen by its zero-based position i.
 * Because no offsets are passed, the full readers rely on the reader to move past each field, so
 * their call order is the row layout. Case i of each switch must use the same property, read
 * method and width as the i-th read of its full-row partner. Neither method keeps state of its
 * own.
 */
namespace StockSharp.Micex.Native
{
	using System;
	using System.Text;
	
	using Ecng.Common;
	using Ecng.Collections;
	
	using StockSharp.Localization;
	using StockSharp.Logging;
	
	using StockSharp.Micex.Native.Tables;

	public partial class MicexClient : BaseLogReceiver
	{
		/// <summary>
		/// Sets only the field at position i of an Indexes row and leaves every other property of
		/// table as it was. For example, i = 4 reads Currentvalue as a decimal of width 9, which is
		/// exactly the fifth read in ReadIndexes. Keeping the case numbers aligned with that order
		/// is what lets a caller address fields by index.
		/// </summary>
		private static void ReadIndexesField(Indexes table, int i, MicexPtrReader reader)
		{
			switch (i)
			{
				case 0:
					table.Indexboard = reader.GetString(4);
					return;

				case 1:
					table.Indexcode = reader.GetString(12);
					return;

				case 2:
					table.Name = reader.GetString(30);
					return;

				case 3:
					table.Shortname = reader.GetString(10);
					return;

				case 4:
					table.Currentvalue = reader.GetDecimal(9);
					return;

				case 5:
					table.Lastvalue = reader.GetDecimal(9);
					return;

				case 6:
					table.Decimals = reader.GetInt(2);
					return;

				case 7:
					table.Latname = reader.GetString(30);
					return;

				case 8:
					// Every GetDateTime call in this class passes width 6, except the Settledate
					// reads, which pass 8.
					table.Time = reader.GetDateTime(6);
					return;

				case 9:
					table.Openvalue = reader.GetDecimal(9);
					return;

				case 10:
					// Valtoday is read as a long of width 16, unlike the width-9 decimal value
					// fields around it.
					table.Valtoday = reader.GetLong(16);
					return;

				case 11:
					table.Min = reader.GetDecimal(9);
					return;

				case 12:
					table.Max = reader.GetDecimal(9);
					return;
				default:
					// Any i outside 0 to 12, negative values included, lands here. It throws
					// ArgumentOutOfRangeException naming parameter i, with the localized
					// unknown-field message formatted with the offending index.
					throw new ArgumentOutOfRangeException("i", LocalizedStrings.UnknownField.Put(i));
			}
		}

		/// <summary>
		/// Fills all thirteen Indexes properties in layout order. The width arguments add up to 155
		/// (4 + 12 + 30 + 10 + 9 + 9 + 2 + 30 + 6 + 9 + 16 + 9 + 9). The order of these calls must
		/// match ReadIndexesField case by case.
		/// </summary>
		private static void ReadIndexes(Indexes table, MicexPtrReader reader)
		{
			table.Indexboard = reader.GetString(4);
			table.Indexcode = reader.GetString(12);
			table.Name = reader.GetString(30);
			table.Shortname = reader.GetString(10);
			table.Currentvalue = reader.GetDecimal(9);
			table.Lastvalue = reader.GetDecimal(9);
			// Decimals is fetched as an integer of width 2, not as a decimal like the value fields
			// beside it.
			table.Decimals = reader.GetInt(2);
			table.Latname = reader.GetString(30);
			table.Time = reader.GetDateTime(6);
			table.Openvalue = reader.GetDecimal(9);
			table.Valtoday = reader.GetLong(16);
			table.Min = reader.GetDecimal(9);
			table.Max = reader.GetDecimal(9);
		}

		/// <summary>
		/// Per-field counterpart of ReadInstrs for indexes 0 to 5. The four width-1 fields at
		/// positions 2 to 5 are decoded by Get&lt;T&gt; straight into enum types rather than
		/// through strings.
		/// </summary>
		private static void ReadInstrsField(Instrs table, int i, MicexPtrReader reader)
		{
			switch (i)
			{
				case 0:
					table.Instrid = reader.GetString(4);
					return;

				case 1:
					table.Instrname = reader.GetString(30);
					return;

				case 2:
					table.Status = reader.Get<Statuses>(1);
					return;

				case 3:
					table.Instrtype = reader.Get<InstrTypes>(1);
					return;

				case 4:
					table.Quotebasis = reader.Get<QuoteBasises>(1);
					return;

				case 5:
					table.Instrfwd = reader.Get<YesNos>(1);
					return;
				default:
					// Indexes above 5 or below 0 throw the same localized unknown-field error as
					// the other per-field readers here.
					throw new ArgumentOutOfRangeException("i", LocalizedStrings.UnknownField.Put(i));
			}
		}

		/// <summary>
		/// Reads an Instrs row: two strings of widths 4 and 30, then four enum fields of width 1
		/// each, for a total width of 38.
		/// </summary>
		private static void ReadInstrs(Instrs table, MicexPtrReader reader)
		{
			table.Instrid = reader.GetString(4);
			table.Instrname = reader.GetString(30);
			table.Status = reader.Get<Statuses>(1);
			table.Instrtype = reader.Get<InstrTypes>(1);
			table.Quotebasis = reader.Get<QuoteBasises>(1);
			table.Instrfwd = reader.Get<YesNos>(1);
		}

		/// <summary>
		/// Per-field reader for Markets rows. Only indexes 0, 1 and 2 exist, so i = 3 already
		/// reaches the default branch and throws.
		/// </summary>
		private static void ReadMarketsField(Markets table, int i, MicexPtrReader reader)
		{
			switch (i)
			{
				case 0:
					table.Marketid = reader.GetString(4);
					return;

				case 1:
					table.Marketname = reader.GetString(30);
					return;

				case 2:
					table.Status = reader.Get<Statuses>(1);
					return;
				default:
					throw new ArgumentOutOfRangeException("i", LocalizedStrings.UnknownField.Put(i));
			}
		}

		/// <summary>
		/// A Markets row has the same shape as the first three fields of an Instrs row: an id of
		/// width 4, a name of width 30 and a Statuses value of width 1, 35 in total.
		/// </summary>
		private static void ReadMarkets(Markets table, MicexPtrReader reader)
		{
			table.Marketid = reader.GetString(4);
			table.Marketname = reader.GetString(30);
			table.Status = reader.Get<Statuses>(1);
		}

		/// <summary>
		/// Per-field reader for MmStats rows, indexes 0 to 23. Each case mirrors the same-numbered
		/// read in ReadMmStats, so adding or moving a field means editing both methods.
		/// </summary>
		private static void ReadMmStatsField(MmStats table, int i, MicexPtrReader reader)
		{
			switch (i)
			{
				case 0:
					table.Firmid = reader.GetString(12);
					return;

				case 1:
					table.Secboard = reader.GetString(4);
					return;

				case 2:
					table.Seccode = reader.GetString(12);
					return;

				case 3:
					// The value is parsed as an integer of width 1 and then converted back to text
					// with To<string>. The property therefore receives the integer's decimal text,
					// for example "1" for a field holding 1.
					table.Mgfbuybreached = reader.GetInt(1).To<string>();
					return;

				case 4:
					table.Mgfsellbreached = reader.GetInt(1).To<string>();
					return;

				case 5:
					table.Totalbuy = reader.GetLong(10);
					return;

				case 6:
					table.Totalsell = reader.GetLong(10);
					return;

				case 7:
					table.Buymgf = reader.GetLong(10);
					return;

				case 8:
					table.Sellmgf = reader.GetLong(10);
					return;

				case 9:
					table.Minbuy = reader.GetDecimal(9);
					return;

				case 10:
					table.Maxsell = reader.GetDecimal(9);
					return;

				case 11:
					table.Allowedbuy = reader.GetDecimal(9);
					return;

				case 12:
					table.Allowedsell = reader.GetDecimal(9);
					return;

				case 13:
					table.Spread = reader.GetDecimal(9);
					return;

				case 14:
					table.Spreadlimit = reader.GetDecimal(9);
					return;

				case 15:
					table.Totalbreachtime = reader.GetDateTime(6);
					return;

				case 16:
					// Breachflag and Keepflag both use the YesNos enum of width 1. Each follows
					// its own width-6 date-time field.
					table.Breachflag = reader.Get<YesNos>(1);
					return;

				case 17:
					table.Totalkeeptime = reader.GetDateTime(6);
					return;

				case 18:
					table.Keepflag = reader.Get<YesNos>(1);
					return;

				case 19:
					table.Voltraded = reader.GetLong(10);
					return;

				case 20:
					table.Fairvolume = reader.GetLong(10);
					return;

				case 21:
					table.Allowdbreachtime = reader.GetDateTime(6);
					return;

				case 22:
					table.Quotetype = reader.Get<MMQuoteTypes>(1);
					return;

				case 23:
					table.Vcoeff = reader.GetDecimal(9);
					return;
				default:
					// Any index past 23, or a negative one, throws with the localized
					// unknown-field message.
					throw new ArgumentOutOfRangeException("i", LocalizedStrings.UnknownField.Put(i));
			}
		}

		/// <summary>
		/// Reads all 24 MmStats fields in layout order. The widths sum to 174: three identifier
		/// strings (28), two integer flags (2), four longs of width 10 (40), six decimals of width
		/// 9 (54), and the remaining longs, date-times, flags and final decimal (50).
		/// </summary>
		private static void ReadMmStats(MmStats table, MicexPtrReader reader)
		{
			table.Firmid = reader.GetString(12);
			table.Secboard = reader.GetString(4);
			table.Seccode = reader.GetString(12);
			// Same integer-to-text conversion as cases 3 and 4 of ReadMmStatsField, so both paths
			// store identical strings.
			table.Mgfbuybreached = reader.GetInt(1).To<string>();
			table.Mgfsellbreached = reader.GetInt(1).To<string>();
			table.Totalbuy = reader.GetLong(10);
			table.Totalsell = reader.GetLong(10);
			table.Buymgf = reader.GetLong(10);
			table.Sellmgf = reader.GetLong(10);
			table.Minbuy = reader.GetDecimal(9);
			table.Maxsell = reader.GetDecimal(9);
			table.Allowedbuy = reader.GetDecimal(9);
			table.Allowedsell = reader.GetDecimal(9);
			table.Spread = reader.GetDecimal(9);
			table.Spreadlimit = reader.GetDecimal(9);
			table.Totalbreachtime = reader.GetDateTime(6);
			table.Breachflag = reader.Get<YesNos>(1);
			table.Totalkeeptime = reader.GetDateTime(6);
			table.Keepflag = reader.Get<YesNos>(1);
			table.Voltraded = reader.GetLong(10);
			table.Fairvolume = reader.GetLong(10);
			table.Allowdbreachtime = reader.GetDateTime(6);
			table.Quotetype = reader.Get<MMQuoteTypes>(1);
			table.Vcoeff = reader.GetDecimal(9);
		}

		/// <summary>
		/// Per-field reader for Negdealbook rows, indexes 0 to 8, matching ReadNegdealbook position
		/// by position. Orderno is a long of width 12, wider than the width-10 Quantity.
		/// </summary>
		private static void ReadNegdealbookField(Negdealbook table, int i, MicexPtrReader reader)
		{
			switch (i)
			{
				case 0:
					table.Secboard = reader.GetString(4);
					return;

				case 1:
					table.Seccode = reader.GetString(12);
					return;

				case 2:
					table.Buysell = reader.Get<BuySells>(1);
					return;

				case 3:
					table.Price = reader.GetDecimal(9);
					return;

				case 4:
					table.Quantity = reader.GetLong(10);
					return;

				case 5:
					table.Settlecode = reader.GetString(12);
					return;

				case 6:
					table.Firmid = reader.GetString(12);
					return;

				case 7:
					table.Orderno = reader.GetLong(12);
					return;

				case 8:
					// Settledate uses width 8, two more than the other date-time reads in this
					// class.
					table.Settledate = reader.GetDateTime(8);
					return;
				default:
					throw new ArgumentOutOfRangeException("i", LocalizedStrings.UnknownField.Put(i));
			}
		}

		/// <summary>
		/// Reads a Negdealbook row. The nine width arguments total 80 (4 + 12 + 1 + 9 + 10 + 12 +
		/// 12 + 12 + 8).
		/// </summary>
		private static void ReadNegdealbook(Negdealbook table, MicexPtrReader reader)
		{
			table.Secboard = reader.GetString(4);
			table.Seccode = reader.GetString(12);
			table.Buysell = reader.Get<BuySells>(1);
			table.Price = reader.GetDecimal(9);
			table.Quantity = reader.GetLong(10);
			table.Settlecode = reader.GetString(12);
			table.Firmid = reader.GetString(12);
			table.Orderno = reader.GetLong(12);
			table.Settledate = reader.GetDateTime(8);
		}

		/// <summary>
		/// Per-field reader for Negdeals rows, indexes 0 to 21. The Onenegdeal readers use the same
		/// 22-field layout, so the two pairs have to be edited together if they are to stay alike.
		/// </summary>
		private static void ReadNegdealsField(Negdeals table, int i, MicexPtrReader reader)
		{
			switch (i)
			{
				case 0:
					table.Dealno = reader.GetLong(12);
					return;

				case 1:
					table.Dealtime = reader.GetDateTime(6);
					return;

				case 2:
					table.Status = reader.Get<OrderStatuses>(1);
					return;

				case 3:
					table.Buysell = reader.Get<BuySells>(1);
					return;

				case 4:
					table.Brokerref = reader.GetString(20);
					return;

				case 5:
					table.Userid = reader.GetString(12);
					return;

				case 6:
					table.Firmid = reader.GetString(12);
					return;

				case 7:
					table.Cpfirmid = reader.GetString(12);
					return;

				case 8:
					table.Account = reader.GetString(12);
					return;

				case 9:
					table.Secboard = reader.GetString(4);
					return;

				case 10:
					table.Seccode = reader.GetString(12);
					return;

				case 11:
					table.Price = reader.GetDecimal(9);
					return;

				case 12:
					table.Quantity = reader.GetLong(10);
					return;

				case 13:
					table.Settledate = reader.GetDateTime(8);
					return;

				case 14:
					table.Matchref = reader.GetString(10);
					return;

				case 15:
					table.Settlecode = reader.GetString(12);
					return;

				case 16:
					// Value is the only decimal in this row read with width 16; Price and
					// Baseprice use 9.
					table.Value = reader.GetDecimal(16);
					return;

				case 17:
					table.Extref = reader.GetString(12);
					return;

				case 18:
					table.Period = reader.Get<Periods>(1);
					return;

				case 19:
					table.Clientcode = reader.GetString(12);
					return;

				case 20:
					table.Updatetime = reader.GetDateTime(6);
					return;

				case 21:
					table.Baseprice = reader.GetDecimal(9);
					return;
				default:
					throw new ArgumentOutOfRangeException("i", LocalizedStrings.UnknownField.Put(i));
			}
		}

		/// <summary>
		/// Full Negdeals row read, with widths totalling 209. The order here is the order that
		/// indexes 0 to 21 take in ReadNegdealsField.
		/// </summary>
		private static void ReadNegdeals(Negdeals table, MicexPtrReader reader)
		{
			table.Dealno = reader.GetLong(12);
			table.Dealtime = reader.GetDateTime(6);
			table.Status = reader.Get<OrderStatuses>(1);
			table.Buysell = reader.Get<BuySells>(1);
			table.Brokerref = reader.GetString(20);
			table.Userid = reader.GetString(12);
			table.Firmid = reader.GetString(12);
			table.Cpfirmid = reader.GetString(12);
			table.Account = reader.GetString(12);
			table.Secboard = reader.GetString(4);
			table.Seccode = reader.GetString(12);
			table.Price = reader.GetDecimal(9);
			table.Quantity = reader.GetLong(10);
			table.Settledate = reader.GetDateTime(8);
			table.Matchref = reader.GetString(10);
			table.Settlecode = reader.GetString(12);
			table.Value = reader.GetDecimal(16);
			table.Extref = reader.GetString(12);
			table.Period = reader.Get<Periods>(1);
			table.Clientcode = reader.GetString(12);
			table.Updatetime = reader.GetDateTime(6);
			table.Baseprice = reader.GetDecimal(9);
		}

		/// <summary>
		/// Per-field reader for Onenegdeal. The case list, property names, read methods and widths
		/// match ReadNegdealsField exactly; only the target type differs.
		/// </summary>
		private static void ReadOnenegdealField(Onenegdeal table, int i, MicexPtrReader reader)
		{
			switch (i)
			{
				case 0:
					table.Dealno = reader.GetLong(12);
					return;

				case 1:
					table.Dealtime = reader.GetDateTime(6);
					return;

				case 2:
					table.Status = reader.Get<OrderStatuses>(1);
					return;

				case 3:
					table.Buysell = reader.Get<BuySells>(1);
					return;

				case 4:
					table.Brokerref = reader.GetString(20);
					return;

				case 5:
					table.Userid = reader.GetString(12);
					return;

				case 6:
					table.Firmid = reader.GetString(12);
					return;

				case 7:
					table.Cpfirmid = reader.GetString(12);
					return;

				case 8:
					table.Account = reader.GetString(12);
					return;

				case 9:
					table.Secboard = reader.GetString(4);
					return;

				case 10:
					table.Seccode = reader.GetString(12);
					return;

				case 11:
					table.Price = reader.GetDecimal(9);
					return;

				case 12:
					table.Quantity = reader.GetLong(10);
					return;

				case 13:
					table.Settledate = reader.GetDateTime(8);
					return;

				case 14:
					table.Matchref = reader.GetString(10);
					return;

				case 15:
					table.Settlecode = reader.GetString(12);
					return;

				case 16:
					table.Value = reader.GetDecimal(16);
					return;

				case 17:
					table.Extref = reader.GetString(12);
					return;

				case 18:
					table.Period = reader.Get<Periods>(1);
					return;

				case 19:
					table.Clientcode = reader.GetString(12);
					return;

				case 20:
					table.Updatetime = reader.GetDateTime(6);
					return;

				case 21:
					table.Baseprice = reader.GetDecimal(9);
					return;
				default:
					throw new ArgumentOutOfRangeException("i", LocalizedStrings.UnknownField.Put(i));
			}
		}

		/// <summary>
		/// Full-row reader for Onenegdeal, with the same 22 fields and 209 total width as
		/// ReadNegdeals.
		/// </summary>
		private static void ReadOnenegdeal(Onenegdeal table, MicexPtrReader reader)
		{
			table.Dealno = reader.GetLong(12);
			table.Dealtime = reader.GetDateTime(6);
			table.Status = reader.Get<OrderStatuses>(1);
			table.Buysell = reader.Get<BuySells>(1);
			table.Brokerref = reader.GetString(20);
			table.Userid = reader.GetString(12);
			table.Firmid = reader.GetString(12);
			table.Cpfirmid = reader.GetString(12);
			table.Account = reader.GetString(12);
			table.Secboard = reader.GetString(4);
			table.Seccode = reader.GetString(12);
			table.Price = reader.GetDecimal(9);
			table.Quantity = reader.GetLong(10);
			table.Settledate = reader.GetDateTime(8);
			table.Matchref = reader.GetString(10);
			table.Settlecode = reader.GetString(12);
			table.Value = reader.GetDecimal(16);
			table.Extref = reader.GetString(12);
			table.Period = reader.Get<Periods>(1);
			table.Clientcode = reader.GetString(12);
			table.Updatetime = reader.GetDateTime(6);
			table.Baseprice = reader.GetDecimal(9);
		}

		/// <summary>
		/// Per-field reader for Oneorder rows, indexes 0 to 25. It shares its layout with
		/// ReadOrdersField, so index 13 is Price of width 9 in both.
		/// </summary>
		private static void ReadOneorderField(Oneorder table, int i, MicexPtrReader reader)
		{
			switch (i)
			{
				case 0:
					table.Orderno = reader.GetLong(12);
					return;

				case 1:
					table.Ordertime = reader.GetDateTime(6);
					return;

				case 2:
					table.Status = reader.Get<OrderStatuses>(1);
					return;

				case 3:
					table.Mktlimit = reader.Get<MktLimits>(1);
					return;

				case 4:
					table.Buysell = reader.Get<BuySells>(1);
					return;

				case 5:
					table.Splitflag = reader.Get<SplitFlags>(1);
					return;

				case 6:
					// Unlike the other width-1 enums in this class, Immcancel is requested as the
					// nullable ImmCancels?, so its property must accept a nullable value.
					table.Immcancel = reader.Get<ImmCancels?>(1);
					return;

				case 7:
					table.Brokerref = reader.GetString(20);
					return;

				case 8:
					table.Userid = reader.GetString(12);
					return;

				case 9:
					table.Firmid = reader.GetString(12);
					return;

				case 10:
					table.Account = reader.GetString(12);
					return;

				case 11:
					table.Secboard = reader.GetString(4);
					return;

				case 12:
					table.Seccode = reader.GetString(12);
					return;

				case 13:
					table.Price = reader.GetDecimal(9);
					return;

				case 14:
					table.Quantity = reader.GetLong(10);
					return;

				case 15:
					table.Hidden = reader.GetLong(10);
					return;

				case 16:
					table.Balance = reader.GetLong(10);
					return;

				case 17:
					table.Value = reader.GetDecimal(16);
					return;

				case 18:
					table.Settledate = reader.GetDateTime(8);
					return;

				case 19:
					table.Entrytype = reader.Get<PriceEntryTypes>(1);
					return;

				case 20:
					table.Period = reader.Get<Periods>(1);
					return;

				case 21:
					table.Extref = reader.GetString(12);
					return;

				case 22:
					table.Clientcode = reader.GetString(12);
					return;

				case 23:
					table.Updatetime = reader.GetDateTime(6);
					return;

				case 24:
					// The last two fields are integers of width 6 read with GetInt, not
					// date-times. They follow Updatetime and close the row at index 25.
					table.UpdateMicroseconds = reader.GetInt(6);
					return;

				case 25:
					table.Microseconds = reader.GetInt(6);
					return;
				default:
					throw new ArgumentOutOfRangeException("i", LocalizedStrings.UnknownField.Put(i));
			}
		}

		/// <summary>
		/// Full Oneorder row read. The 26 widths sum to 202, and Hidden and Balance sit between
		/// Quantity and Value, each a long of width 10.
		/// </summary>
		private static void ReadOneorder(Oneorder table, MicexPtrReader reader)
		{
			table.Orderno = reader.GetLong(12);
			table.Ordertime = reader.GetDateTime(6);
			table.Status = reader.Get<OrderStatuses>(1);
			table.Mktlimit = reader.Get<MktLimits>(1);
			table.Buysell = reader.Get<BuySells>(1);
			table.Splitflag = reader.Get<SplitFlags>(1);
			table.Immcancel = reader.Get<ImmCancels?>(1);
			table.Brokerref = reader.GetString(20);
			table.Userid = reader.GetString(12);
			table.Firmid = reader.GetString(12);
			table.Account = reader.GetString(12);
			table.Secboard = reader.GetString(4);
			table.Seccode = reader.GetString(12);
			table.Price = reader.GetDecimal(9);
			table.Quantity = reader.GetLong(10);
			table.Hidden = reader.GetLong(10);
			table.Balance = reader.GetLong(10);
			table.Value = reader.GetDecimal(16);
			table.Settledate = reader.GetDateTime(8);
			table.Entrytype = reader.Get<PriceEntryTypes>(1);
			table.Period = reader.Get<Periods>(1);
			table.Extref = reader.GetString(12);
			table.Clientcode = reader.GetString(12);
			table.Updatetime = reader.GetDateTime(6);
			table.UpdateMicroseconds = reader.GetInt(6);
			table.Microseconds = reader.GetInt(6);
		}

		/// <summary>
		/// Per-field reader for Orders rows, identical in indexes, properties, widths and read
		/// methods to ReadOneorderField.
		/// </summary>
		private static void ReadOrdersField(Orders table, int i, MicexPtrReader reader)
		{
			switch (i)
			{
				case 0:
					table.Orderno = reader.GetLong(12);
					return;

				case 1:
					table.Ordertime = reader.GetDateTime(6);
					return;

				case 2:
					table.Status = reader.Get<OrderStatuses>(1);
					return;

				case 3:
					table.Mktlimit = reader.Get<MktLimits>(1);
					return;

				case 4:
					table.Buysell = reader.Get<BuySells>(1);
					return;

				case 5:
					table.Splitflag = reader.Get<SplitFlags>(1);
					return;

				case 6:
					table.Immcancel = reader.Get<ImmCancels?>(1);
					return;

				case 7:
					table.Brokerref = reader.GetString(20);
					return;

				case 8:
					table.Userid = reader.GetString(12);
					return;

				case 9:
					table.Firmid = reader.GetString(12);
					return;

				case 10:
					table.Account = reader.GetString(12);
					return;

				case 11:
					table.Secboard = reader.GetString(4);
					return;

				case 12:
					table.Seccode = reader.GetString(12);
					return;

				case 13:
					table.Price = reader.GetDecimal(9);
					return;

				case 14:
					table.Quantity = reader.GetLong(10);
					return;

				case 15:
					table.Hidden = reader.GetLong(10);
					return;

				case 16:
					table.Balance = reader.GetLong(10);
					return;

				case 17:
					table.Value = reader.GetDecimal(16);
					return;

				case 18:
					table.Settledate = reader.GetDateTime(8);
					return;

				case 19:
					table.Entrytype = reader.Get<PriceEntryTypes>(1);
					return;

				case 20:
					table.Period = reader.Get<Periods>(1);
					return;

				case 21:
					table.Extref = reader.GetString(12);
					return;

				case 22:
					table.Clientcode = reader.GetString(12);
					return;

				case 23:
					table.Updatetime = reader.GetDateTime(6);
					return;

				case 24:
					table.UpdateMicroseconds = reader.GetInt(6);
					return;

				case 25:
					table.Microseconds = reader.GetInt(6);
					return;
				default:
					throw new ArgumentOutOfRangeException("i", LocalizedStrings.UnknownField.Put(i));
			}
		}

		/// <summary>
		/// Full Orders row read, using the same 26-field, 202-width layout as ReadOneorder.
		/// </summary>
		private static void ReadOrders(Orders table, MicexPtrReader reader)
		{
			table.Orderno = reader.GetLong(12);
			table.Ordertime = reader.GetDateTime(6);
			table.Status = reader.Get<OrderStatuses>(1);
			table.Mktlimit = reader.Get<MktLimits>(1);
			table.Buysell = reader.Get<BuySells>(1);
			table.Splitflag = reader.Get<SplitFlags>(1);
			table.Immcancel = reader.Get<ImmCancels?>(1);
			table.Brokerref = reader.GetString(20);
			table.Userid = reader.GetString(12);
			table.Firmid = reader.GetString(12);
			table.Account = reader.GetString(12);
			table.Secboard = reader.GetString(4);
			table.Seccode = reader.GetString(12);
			table.Price = reader.GetDecimal(9);
			table.Quantity = reader.GetLong(10);
			table.Hidden = reader.GetLong(10);
			table.Balance = reader.GetLong(10);
			table.Value = reader.GetDecimal(16);
			table.Settledate = reader.GetDateTime(8);
			table.Entrytype = reader.Get<PriceEntryTypes>(1);
			table.Period = reader.Get<Periods>(1);
			table.Extref = reader.GetString(12);
			table.Clientcode = reader.GetString(12);
			table.Updatetime = reader.GetDateTime(6);
			table.UpdateMicroseconds = reader.GetInt(6);
			table.Microseconds = reader.GetInt(6);
		}

		/// <summary>
		/// Per-field reader for Positions rows, indexes 0 to 17. Cases 5 to 16 are the twelve
		/// decimal fields, all of width 17.
		/// </summary>
		private static void ReadPositionsField(Positions table, int i, MicexPtrReader reader)
		{
			switch (i)
			{
				case 0:
					table.Firmid = reader.GetString(12);
					return;

				case 1:
					table.Currcode = reader.GetString(4);
					return;

				case 2:
					table.Tag = reader.GetString(4);
					return;

				case 3:
					table.Bankaccid = reader.GetString(12);
					return;

				case 4:
					table.Description = reader.GetString(30);
					return;

				case 5:
					// Positions decimals use width 17, the widest decimal width in this class,
					// against 9 and 16 elsewhere.
					table.Openbal = reader.GetDecimal(17);
					return;

				case 6:
					table.Currentpos = reader.GetDecimal(17);
					return;

				case 7:
					table.Plannedpos = reader.GetDecimal(17);
					return;

				case 8:
					table.Limit1 = reader.GetDecimal(17);
					return;

				case 9:
					table.Limit2 = reader.GetDecimal(17);
					return;

				case 10:
					table.Orderbuy = reader.GetDecimal(17);
					return;

				case 11:
					table.Ordersell = reader.GetDecimal(17);
					return;

				case 12:
					table.Netto = reader.GetDecimal(17);
					return;

				case 13:
					table.Margincall = reader.GetDecimal(17);
					return;

				case 14:
					table.Debit = reader.GetDecimal(17);
					return;

				case 15:
					table.Credit = reader.GetDecimal(17);
					return;

				case 16:
					table.Plannedbal = reader.GetDecimal(17);
					return;

				case 17:
					table.Posngroup = reader.Get<PosnGroups>(1);
					return;
				default:
					// Indexes beyond 17, or below 0, throw the localized unknown-field error with
					// the bad index.
					throw new ArgumentOutOfRangeException("i", LocalizedStrings.UnknownField.Put(i));
			}
		}

		/// <summary>
		/// Reads a Positions row: five strings totalling 62, then twelve decimals of width 17
		/// (204), then one PosnGroups value of width 1, for 267 in all.
		/// </summary>
		private static void ReadPositions(Positions table, MicexPtrReader reader)
		{
			table.Firmid = reader.GetString(12);
			table.Currcode = reader.GetString(4);
			table.Tag = reader.GetString(4);
			table.Bankaccid = reader.GetString(12);
			table.Description = reader.GetString(30);
			table.Openbal = reader.GetDecimal(17);
			table.Currentpos = reader.GetDecimal(17);
			table.Plannedpos = reader.GetDecimal(17);
			table.Limit1 = reader.GetDecimal(17);
			table.Limit2 = reader.GetDecimal(17);
			table.Orderbuy = reader.GetDecimal(17);
			table.Ordersell = reader.GetDecimal(17);
			table.Netto = reader.GetDecimal(17);
			table.Margincall = reader.GetDecimal(17);
			table.Debit = reader.GetDecimal(17);
			table.Credit = reader.GetDecimal(17);
			table.Plannedbal = reader.GetDecimal(17);
			table.Posngroup = reader.Get<PosnGroups>(1);
		}
	}
}
