/*
 * Decodes records of nine exchange tables (firms, firm holding totals, indexes, instruments,
 * markets, market-maker statistics, the negotiated deal book, negotiated deals and a single
 * negotiated deal) from a MicexPtrReader into their table objects. Each table has two static
 * overloads that share no state. One fills a single field chosen by a zero-based index. The other
 * fills every field back to back in that same index order. Both overloads pass identical reader
 * methods and arguments for a given field, so a change to one table's layout has to be made in
 * both places, with the case numbers kept in step with the statement order.
 */
namespace StockSharp.Micex.Native
{
	using System;
	using System.Collections.Concurrent;
	using System.Text;

	using Ecng.Common;
	using Ecng.Collections;
	using Ecng.ComponentModel;

	using StockSharp.Logging;
	using StockSharp.Messages;
	using StockSharp.Localization;
	using StockSharp.Micex.Native.Tables;

	using Firms = StockSharp.Micex.Native.Tables.Firms;

	/// <summary>
	/// Объект, осуществляющий связь с торговой системой.
	/// </summary>
	public partial class MicexClient : BaseLogReceiver
	{
		/// <summary>
		/// Fills one Firms field chosen by fieldIndex, reading only that value from stream, so the
		/// caller must already have the reader at that field. Valid indexes run 0 to 4. For
		/// example, fieldIndex 2 reads Status through Get&lt;Statuses&gt;(1), and fieldIndex 5
		/// falls to the default branch and throws.
		/// </summary>
		private static void OnParseFirms(Firms item, int fieldIndex, MicexPtrReader stream)
		{
			switch (fieldIndex)
			{
				// Case numbers follow the statement order of the full-record overload below, so
				// index 0 is always the first field read there.
				case 0:
					item.Firmid = stream.GetString(12);
					break;
				case 1:
					item.Firmname = stream.GetString(30);
					break;
				case 2:
					item.Status = stream.Get<Statuses>(1);
					break;
				case 3:
					item.Exchange = stream.GetString(4);
					break;
				case 4:
					item.Fullcoveredflag = stream.Get<YesNos>(1);
					break;
				// An index with no case throws ArgumentOutOfRangeException naming fieldIndex, with
				// the localized UnknownField message formatted with the bad index. The item keeps
				// whatever it held before, because no assignment runs.
				default:
					throw new ArgumentOutOfRangeException(nameof(fieldIndex), LocalizedStrings.UnknownField.Put(fieldIndex));
			}
		}

		/// <summary>
		/// Reads all five Firms fields in index order 0 to 4. Each call takes the next value, so
		/// reordering these lines would put values into the wrong properties without raising any
		/// error.
		/// </summary>
		private static void OnParseFirms(Firms item, MicexPtrReader stream)
		{
			item.Firmid = stream.GetString(12);
			item.Firmname = stream.GetString(30);
			item.Status = stream.Get<Statuses>(1);
			item.Exchange = stream.GetString(4);
			item.Fullcoveredflag = stream.Get<YesNos>(1);
		}

		/// <summary>
		/// Fills one FirmHoldingTotal field by index, valid from 0 to 7. The two identifiers come
		/// first as strings and the six remaining fields are all read with GetLong(16). Any other
		/// index throws ArgumentOutOfRangeException.
		/// </summary>
		private static void OnParseFirmHoldingTotal(FirmHoldingTotal item, int fieldIndex, MicexPtrReader stream)
		{
			switch (fieldIndex)
			{
				case 0:
					item.Firmid = stream.GetString(12);
					break;
				case 1:
					item.Seccode = stream.GetString(12);
					break;
				// From index 2 onward every field uses the same reader call and argument, so only
				// the case number tells these six long fields apart. Swapping two case numbers
				// would still compile and run while filling the wrong properties.
				case 2:
					item.Openbal = stream.GetLong(16);
					break;
				case 3:
					item.Currentpos = stream.GetLong(16);
					break;
				case 4:
					item.Plannedposbuy = stream.GetLong(16);
					break;
				case 5:
					item.Plannedpossell = stream.GetLong(16);
					break;
				case 6:
					item.Usqtyb = stream.GetLong(16);
					break;
				case 7:
					item.Usqtys = stream.GetLong(16);
					break;
				default:
					throw new ArgumentOutOfRangeException(nameof(fieldIndex), LocalizedStrings.UnknownField.Put(fieldIndex));
			}
		}

		/// <summary>
		/// Reads the whole FirmHoldingTotal record: two strings, then six longs, in the same order
		/// as indexes 0 to 7.
		/// </summary>
		private static void OnParseFirmHoldingTotal(FirmHoldingTotal item, MicexPtrReader stream)
		{
			item.Firmid = stream.GetString(12);
			item.Seccode = stream.GetString(12);
			item.Openbal = stream.GetLong(16);
			item.Currentpos = stream.GetLong(16);
			item.Plannedposbuy = stream.GetLong(16);
			item.Plannedpossell = stream.GetLong(16);
			item.Usqtyb = stream.GetLong(16);
			item.Usqtys = stream.GetLong(16);
		}

		/// <summary>
		/// Fills one Indexes field by index, valid from 0 to 12. This table mixes strings, decimals
		/// read with GetDecimal(9), one int, one date-time and one long. Each case must keep the
		/// reader method that matches its field's type, or the assignment will not compile.
		/// </summary>
		private static void OnParseIndexes(Indexes item, int fieldIndex, MicexPtrReader stream)
		{
			switch (fieldIndex)
			{
				case 0:
					item.Indexboard = stream.GetString(4);
					break;
				case 1:
					item.Indexcode = stream.GetString(12);
					break;
				case 2:
					item.Name = stream.GetString(30);
					break;
				case 3:
					item.Shortname = stream.GetString(10);
					break;
				case 4:
					item.Currentvalue = stream.GetDecimal(9);
					break;
				case 5:
					item.Lastvalue = stream.GetDecimal(9);
					break;
				// Decimals is the only int in this table and is read with GetInt(2). Its argument
				// differs from the other numeric reads here.
				case 6:
					item.Decimals = stream.GetInt(2);
					break;
				case 7:
					item.Latname = stream.GetString(30);
					break;
				// Time sits at index 8, between the Latin name and the opening value. This
				// position has to match the full-record overload, which reads it ninth.
				case 8:
					item.Time = stream.GetDateTime(6);
					break;
				case 9:
					item.Openvalue = stream.GetDecimal(9);
					break;
				case 10:
					item.Valtoday = stream.GetLong(16);
					break;
				case 11:
					item.Min = stream.GetDecimal(9);
					break;
				case 12:
					item.Max = stream.GetDecimal(9);
					break;
				default:
					throw new ArgumentOutOfRangeException(nameof(fieldIndex), LocalizedStrings.UnknownField.Put(fieldIndex));
			}
		}

		/// <summary>
		/// Reads all thirteen Indexes fields in order. A reordering here without matching changes
		/// to the case numbers above would make the two overloads fill different properties from
		/// the same data.
		/// </summary>
		private static void OnParseIndexes(Indexes item, MicexPtrReader stream)
		{
			item.Indexboard = stream.GetString(4);
			item.Indexcode = stream.GetString(12);
			item.Name = stream.GetString(30);
			item.Shortname = stream.GetString(10);
			item.Currentvalue = stream.GetDecimal(9);
			item.Lastvalue = stream.GetDecimal(9);
			item.Decimals = stream.GetInt(2);
			item.Latname = stream.GetString(30);
			item.Time = stream.GetDateTime(6);
			item.Openvalue = stream.GetDecimal(9);
			item.Valtoday = stream.GetLong(16);
			item.Min = stream.GetDecimal(9);
			item.Max = stream.GetDecimal(9);
		}

		/// <summary>
		/// Fills one Instruments field by index, valid from 0 to 4. Three of the fields are enums
		/// read with Get&lt;T&gt;(1), each with its own enum type: Statuses, InstrTypes and
		/// QuoteBasises.
		/// </summary>
		private static void OnParseInstruments(Instruments item, int fieldIndex, MicexPtrReader stream)
		{
			switch (fieldIndex)
			{
				case 0:
					item.Instrid = stream.GetString(4);
					break;
				case 1:
					item.Instrname = stream.GetString(30);
					break;
				case 2:
					item.Status = stream.Get<Statuses>(1);
					break;
				case 3:
					item.Instrtype = stream.Get<InstrTypes>(1);
					break;
				case 4:
					item.Quotebasis = stream.Get<QuoteBasises>(1);
					break;
				default:
					throw new ArgumentOutOfRangeException(nameof(fieldIndex), LocalizedStrings.UnknownField.Put(fieldIndex));
			}
		}

		/// <summary>
		/// Reads the five Instruments fields in index order: the id, the name, then the three enum
		/// fields.
		/// </summary>
		private static void OnParseInstruments(Instruments item, MicexPtrReader stream)
		{
			item.Instrid = stream.GetString(4);
			item.Instrname = stream.GetString(30);
			item.Status = stream.Get<Statuses>(1);
			item.Instrtype = stream.Get<InstrTypes>(1);
			item.Quotebasis = stream.Get<QuoteBasises>(1);
		}

		/// <summary>
		/// Fills one Markets field by index, valid from 0 to 3. Latname is last, at index 3, after
		/// Status rather than next to Marketname.
		/// </summary>
		private static void OnParseMarkets(Markets item, int fieldIndex, MicexPtrReader stream)
		{
			switch (fieldIndex)
			{
				case 0:
					item.Marketid = stream.GetString(4);
					break;
				case 1:
					item.Marketname = stream.GetString(30);
					break;
				case 2:
					item.Status = stream.Get<Statuses>(1);
					break;
				case 3:
					item.Latname = stream.GetString(30);
					break;
				default:
					throw new ArgumentOutOfRangeException(nameof(fieldIndex), LocalizedStrings.UnknownField.Put(fieldIndex));
			}
		}

		/// <summary>
		/// Reads the four Markets fields in index order, ending with Latname.
		/// </summary>
		private static void OnParseMarkets(Markets item, MicexPtrReader stream)
		{
			item.Marketid = stream.GetString(4);
			item.Marketname = stream.GetString(30);
			item.Status = stream.Get<Statuses>(1);
			item.Latname = stream.GetString(30);
		}

		/// <summary>
		/// Fills one MmStats field by index, valid from 0 to 27, the widest range in this file
		/// apart from the two deal tables. The fields mix strings, longs read with GetLong(10),
		/// decimals, date-times read with GetDateTime(6) and several enums.
		/// </summary>
		private static void OnParseMmStats(MmStats item, int fieldIndex, MicexPtrReader stream)
		{
			switch (fieldIndex)
			{
				case 0:
					item.Firmid = stream.GetString(12);
					break;
				case 1:
					item.Secboard = stream.GetString(4);
					break;
				case 2:
					item.Seccode = stream.GetString(12);
					break;
				// Mgfbuybreached and Mgfsellbreached are read as one-character strings through
				// GetString(1). The breach and keep flags further down are read as YesNos. Each
				// property keeps the type its reader call returns.
				case 3:
					item.Mgfbuybreached = stream.GetString(1);
					break;
				case 4:
					item.Mgfsellbreached = stream.GetString(1);
					break;
				case 5:
					item.Totalbuy = stream.GetLong(10);
					break;
				case 6:
					item.Totalsell = stream.GetLong(10);
					break;
				case 7:
					item.Buymgf = stream.GetLong(10);
					break;
				case 8:
					item.Sellmgf = stream.GetLong(10);
					break;
				case 9:
					item.Minbuy = stream.GetDecimal(9);
					break;
				case 10:
					item.Maxsell = stream.GetDecimal(9);
					break;
				case 11:
					item.Allowedbuy = stream.GetDecimal(9);
					break;
				case 12:
					item.Allowedsell = stream.GetDecimal(9);
					break;
				case 13:
					item.Spread = stream.GetDecimal(9);
					break;
				case 14:
					item.Spreadlimit = stream.GetDecimal(9);
					break;
				case 15:
					item.Totalbreachtime = stream.GetDateTime(6);
					break;
				case 16:
					item.Breachflag = stream.Get<YesNos>(1);
					break;
				case 17:
					item.Totalkeeptime = stream.GetDateTime(6);
					break;
				case 18:
					item.Keepflag = stream.Get<YesNos>(1);
					break;
				case 19:
					item.Voltraded = stream.GetLong(10);
					break;
				case 20:
					item.Fairvolume = stream.GetLong(10);
					break;
				case 21:
					item.Allowdbreachtime = stream.GetDateTime(6);
					break;
				// Quotetype and Mmtype use their own enum types, MMQuoteTypes and MMTypes.
				// Changing the type argument here also means changing it in the full-record
				// overload.
				case 22:
					item.Quotetype = stream.Get<MMQuoteTypes>(1);
					break;
				case 23:
					item.Mmtype = stream.Get<MMTypes>(1);
					break;
				case 24:
					item.Factkeeppercent = stream.GetDecimal(9);
					break;
				case 25:
					item.Leftkeeptime = stream.GetDateTime(6);
					break;
				// Updatetime at 26 and Processed at 27 are the last two indexes. Index 28 and
				// above reach the default branch.
				case 26:
					item.Updatetime = stream.GetDateTime(6);
					break;
				case 27:
					item.Processed = stream.Get<YesNos>(1);
					break;
				default:
					throw new ArgumentOutOfRangeException(nameof(fieldIndex), LocalizedStrings.UnknownField.Put(fieldIndex));
			}
		}

		/// <summary>
		/// Reads all twenty-eight MmStats fields in index order 0 to 27. The statement sequence
		/// mirrors the switch above case by case.
		/// </summary>
		private static void OnParseMmStats(MmStats item, MicexPtrReader stream)
		{
			item.Firmid = stream.GetString(12);
			item.Secboard = stream.GetString(4);
			item.Seccode = stream.GetString(12);
			item.Mgfbuybreached = stream.GetString(1);
			item.Mgfsellbreached = stream.GetString(1);
			item.Totalbuy = stream.GetLong(10);
			item.Totalsell = stream.GetLong(10);
			item.Buymgf = stream.GetLong(10);
			item.Sellmgf = stream.GetLong(10);
			item.Minbuy = stream.GetDecimal(9);
			item.Maxsell = stream.GetDecimal(9);
			item.Allowedbuy = stream.GetDecimal(9);
			item.Allowedsell = stream.GetDecimal(9);
			item.Spread = stream.GetDecimal(9);
			item.Spreadlimit = stream.GetDecimal(9);
			item.Totalbreachtime = stream.GetDateTime(6);
			item.Breachflag = stream.Get<YesNos>(1);
			item.Totalkeeptime = stream.GetDateTime(6);
			item.Keepflag = stream.Get<YesNos>(1);
			item.Voltraded = stream.GetLong(10);
			item.Fairvolume = stream.GetLong(10);
			item.Allowdbreachtime = stream.GetDateTime(6);
			item.Quotetype = stream.Get<MMQuoteTypes>(1);
			item.Mmtype = stream.Get<MMTypes>(1);
			item.Factkeeppercent = stream.GetDecimal(9);
			item.Leftkeeptime = stream.GetDateTime(6);
			item.Updatetime = stream.GetDateTime(6);
			item.Processed = stream.Get<YesNos>(1);
		}

		/// <summary>
		/// Fills one Negdealbook field by index, valid from 0 to 8. Buysell at index 2 is read as a
		/// BuySells enum. Any index outside 0 to 8 throws ArgumentOutOfRangeException.
		/// </summary>
		private static void OnParseNegdealbook(Negdealbook item, int fieldIndex, MicexPtrReader stream)
		{
			switch (fieldIndex)
			{
				case 0:
					item.Secboard = stream.GetString(4);
					break;
				case 1:
					item.Seccode = stream.GetString(12);
					break;
				case 2:
					item.Buysell = stream.Get<BuySells>(1);
					break;
				case 3:
					item.Price = stream.GetDecimal(9);
					break;
				case 4:
					item.Yield = stream.GetDecimal(9);
					break;
				case 5:
					item.Quantity = stream.GetLong(10);
					break;
				case 6:
					item.Settlecode = stream.GetString(12);
					break;
				case 7:
					item.Firmid = stream.GetString(12);
					break;
				// Orderno is read with GetLong(12) while Quantity uses GetLong(10). The argument
				// is set per field, not per method, so it cannot be copied from a neighbouring
				// case.
				case 8:
					item.Orderno = stream.GetLong(12);
					break;
				default:
					throw new ArgumentOutOfRangeException(nameof(fieldIndex), LocalizedStrings.UnknownField.Put(fieldIndex));
			}
		}

		/// <summary>
		/// Reads the nine Negdealbook fields in index order, from the board and security code
		/// through to the order number.
		/// </summary>
		private static void OnParseNegdealbook(Negdealbook item, MicexPtrReader stream)
		{
			item.Secboard = stream.GetString(4);
			item.Seccode = stream.GetString(12);
			item.Buysell = stream.Get<BuySells>(1);
			item.Price = stream.GetDecimal(9);
			item.Yield = stream.GetDecimal(9);
			item.Quantity = stream.GetLong(10);
			item.Settlecode = stream.GetString(12);
			item.Firmid = stream.GetString(12);
			item.Orderno = stream.GetLong(12);
		}

		/// <summary>
		/// Fills one Negdeals field by index, valid from 0 to 46. This is the largest layout in the
		/// file, with dates read by GetDateTime(8), times by GetDateTime(6), money amounts by
		/// GetDecimal(16) and rates or discounts by GetDecimal(9).
		/// </summary>
		private static void OnParseNegdeals(Negdeals item, int fieldIndex, MicexPtrReader stream)
		{
			switch (fieldIndex)
			{
				case 0:
					item.Dealno = stream.GetLong(12);
					break;
				case 1:
					item.Dealtime = stream.GetDateTime(6);
					break;
				case 2:
					item.Status = stream.Get<OrderStatuses>(1);
					break;
				case 3:
					item.Buysell = stream.Get<BuySells>(1);
					break;
				case 4:
					item.Brokerref = stream.GetString(20);
					break;
				case 5:
					item.Userid = stream.GetString(12);
					break;
				case 6:
					item.Firmid = stream.GetString(12);
					break;
				case 7:
					item.Cpfirmid = stream.GetString(12);
					break;
				case 8:
					item.Account = stream.GetString(12);
					break;
				case 9:
					item.Secboard = stream.GetString(4);
					break;
				case 10:
					item.Seccode = stream.GetString(12);
					break;
				case 11:
					item.Price = stream.GetDecimal(9);
					break;
				case 12:
					item.Quantity = stream.GetLong(10);
					break;
				// Settledate uses GetDateTime(8), while Dealtime at index 1 uses GetDateTime(6).
				// Date fields and time fields take different arguments throughout this layout.
				case 13:
					item.Settledate = stream.GetDateTime(8);
					break;
				case 14:
					item.Matchref = stream.GetString(10);
					break;
				case 15:
					item.Yield = stream.GetDecimal(9);
					break;
				case 16:
					item.Price2 = stream.GetDecimal(9);
					break;
				case 17:
					item.Settlecode = stream.GetString(12);
					break;
				// Value, Accruedint and the repo amounts are read with GetDecimal(16), unlike
				// Price and Yield, which use GetDecimal(9).
				case 18:
					item.Value = stream.GetDecimal(16);
					break;
				case 19:
					item.Accruedint = stream.GetDecimal(16);
					break;
				case 20:
					item.Quoteno = stream.GetLong(12);
					break;
				case 21:
					item.Extref = stream.GetString(12);
					break;
				case 22:
					item.Reporate = stream.GetDecimal(9);
					break;
				case 23:
					item.Refundrate = stream.GetDecimal(9);
					break;
				case 24:
					item.Repoentry = stream.GetString(1);
					break;
				case 25:
					item.Repovalue = stream.GetDecimal(16);
					break;
				case 26:
					item.Repo2value = stream.GetDecimal(16);
					break;
				// Repoterm is the only int in this layout and is read with GetInt(4).
				case 27:
					item.Repoterm = stream.GetInt(4);
					break;
				case 28:
					item.Startdiscount = stream.GetDecimal(9);
					break;
				case 29:
					item.Lowerdiscount = stream.GetDecimal(9);
					break;
				case 30:
					item.Upperdiscount = stream.GetDecimal(9);
					break;
				case 31:
					item.Blocksecurities = stream.Get<YesNos>(1);
					break;
				// Period is the only field in this file whose type argument is a nullable enum,
				// Periods?, so the property it fills must accept that type.
				case 32:
					item.Period = stream.Get<Periods?>(1);
					break;
				case 33:
					item.Clientcode = stream.GetString(12);
					break;
				case 34:
					item.Updatetime = stream.GetDateTime(6);
					break;
				case 35:
					item.Balance = stream.GetLong(10);
					break;
				case 36:
					item.Originrepovalue = stream.GetDecimal(16);
					break;
				case 37:
					item.Originquantity = stream.GetLong(10);
					break;
				case 38:
					item.Origindiscount = stream.GetDecimal(9);
					break;
				case 39:
					item.Entrydate = stream.GetDateTime(8);
					break;
				case 40:
					item.Activationdate = stream.GetDateTime(8);
					break;
				case 41:
					item.Activationtime = stream.GetDateTime(6);
					break;
				case 42:
					item.Originvalue = stream.GetDecimal(16);
					break;
				case 43:
					item.Negdealentry = stream.GetString(1);
					break;
				case 44:
					item.Bankaccid = stream.GetString(12);
					break;
				case 45:
					item.Currencyid = stream.GetString(4);
					break;
				case 46:
					item.Bankid = stream.GetString(12);
					break;
				// Indexes from 47 upward throw ArgumentOutOfRangeException. The item keeps its
				// existing values.
				default:
					throw new ArgumentOutOfRangeException(nameof(fieldIndex), LocalizedStrings.UnknownField.Put(fieldIndex));
			}
		}

		/// <summary>
		/// Reads all forty-seven Negdeals fields in index order 0 to 46. Each line's reader method
		/// and argument are the same as in the matching case above.
		/// </summary>
		private static void OnParseNegdeals(Negdeals item, MicexPtrReader stream)
		{
			item.Dealno = stream.GetLong(12);
			item.Dealtime = stream.GetDateTime(6);
			item.Status = stream.Get<OrderStatuses>(1);
			item.Buysell = stream.Get<BuySells>(1);
			item.Brokerref = stream.GetString(20);
			item.Userid = stream.GetString(12);
			item.Firmid = stream.GetString(12);
			item.Cpfirmid = stream.GetString(12);
			item.Account = stream.GetString(12);
			item.Secboard = stream.GetString(4);
			item.Seccode = stream.GetString(12);
			item.Price = stream.GetDecimal(9);
			item.Quantity = stream.GetLong(10);
			item.Settledate = stream.GetDateTime(8);
			item.Matchref = stream.GetString(10);
			item.Yield = stream.GetDecimal(9);
			item.Price2 = stream.GetDecimal(9);
			item.Settlecode = stream.GetString(12);
			item.Value = stream.GetDecimal(16);
			item.Accruedint = stream.GetDecimal(16);
			item.Quoteno = stream.GetLong(12);
			item.Extref = stream.GetString(12);
			item.Reporate = stream.GetDecimal(9);
			item.Refundrate = stream.GetDecimal(9);
			item.Repoentry = stream.GetString(1);
			item.Repovalue = stream.GetDecimal(16);
			item.Repo2value = stream.GetDecimal(16);
			item.Repoterm = stream.GetInt(4);
			item.Startdiscount = stream.GetDecimal(9);
			item.Lowerdiscount = stream.GetDecimal(9);
			item.Upperdiscount = stream.GetDecimal(9);
			item.Blocksecurities = stream.Get<YesNos>(1);
			item.Period = stream.Get<Periods?>(1);
			item.Clientcode = stream.GetString(12);
			item.Updatetime = stream.GetDateTime(6);
			item.Balance = stream.GetLong(10);
			item.Originrepovalue = stream.GetDecimal(16);
			item.Originquantity = stream.GetLong(10);
			item.Origindiscount = stream.GetDecimal(9);
			item.Entrydate = stream.GetDateTime(8);
			item.Activationdate = stream.GetDateTime(8);
			item.Activationtime = stream.GetDateTime(6);
			item.Originvalue = stream.GetDecimal(16);
			item.Negdealentry = stream.GetString(1);
			item.Bankaccid = stream.GetString(12);
			item.Currencyid = stream.GetString(4);
			item.Bankid = stream.GetString(12);
		}

		/// <summary>
		/// Fills one Onenegdeal field by index, valid from 0 to 46. The case numbers, properties,
		/// reader methods and arguments are identical to the Negdeals overload, so the two layouts
		/// change together only if both bodies are edited.
		/// </summary>
		private static void OnParseOnenegdeal(Onenegdeal item, int fieldIndex, MicexPtrReader stream)
		{
			switch (fieldIndex)
			{
				case 0:
					item.Dealno = stream.GetLong(12);
					break;
				case 1:
					item.Dealtime = stream.GetDateTime(6);
					break;
				case 2:
					item.Status = stream.Get<OrderStatuses>(1);
					break;
				case 3:
					item.Buysell = stream.Get<BuySells>(1);
					break;
				case 4:
					item.Brokerref = stream.GetString(20);
					break;
				case 5:
					item.Userid = stream.GetString(12);
					break;
				case 6:
					item.Firmid = stream.GetString(12);
					break;
				case 7:
					item.Cpfirmid = stream.GetString(12);
					break;
				case 8:
					item.Account = stream.GetString(12);
					break;
				case 9:
					item.Secboard = stream.GetString(4);
					break;
				case 10:
					item.Seccode = stream.GetString(12);
					break;
				case 11:
					item.Price = stream.GetDecimal(9);
					break;
				case 12:
					item.Quantity = stream.GetLong(10);
					break;
				case 13:
					item.Settledate = stream.GetDateTime(8);
					break;
				case 14:
					item.Matchref = stream.GetString(10);
					break;
				case 15:
					item.Yield = stream.GetDecimal(9);
					break;
				case 16:
					item.Price2 = stream.GetDecimal(9);
					break;
				case 17:
					item.Settlecode = stream.GetString(12);
					break;
				case 18:
					item.Value = stream.GetDecimal(16);
					break;
				case 19:
					item.Accruedint = stream.GetDecimal(16);
					break;
				case 20:
					item.Quoteno = stream.GetLong(12);
					break;
				case 21:
					item.Extref = stream.GetString(12);
					break;
				case 22:
					item.Reporate = stream.GetDecimal(9);
					break;
				case 23:
					item.Refundrate = stream.GetDecimal(9);
					break;
				case 24:
					item.Repoentry = stream.GetString(1);
					break;
				case 25:
					item.Repovalue = stream.GetDecimal(16);
					break;
				case 26:
					item.Repo2value = stream.GetDecimal(16);
					break;
				case 27:
					item.Repoterm = stream.GetInt(4);
					break;
				case 28:
					item.Startdiscount = stream.GetDecimal(9);
					break;
				case 29:
					item.Lowerdiscount = stream.GetDecimal(9);
					break;
				case 30:
					item.Upperdiscount = stream.GetDecimal(9);
					break;
				case 31:
					item.Blocksecurities = stream.Get<YesNos>(1);
					break;
				// Period is again read with the nullable Periods? type argument, matching index 32
				// in the Negdeals layout.
				case 32:
					item.Period = stream.Get<Periods?>(1);
					break;
				case 33:
					item.Clientcode = stream.GetString(12);
					break;
				case 34:
					item.Updatetime = stream.GetDateTime(6);
					break;
				case 35:
					item.Balance = stream.GetLong(10);
					break;
				case 36:
					item.Originrepovalue = stream.GetDecimal(16);
					break;
				case 37:
					item.Originquantity = stream.GetLong(10);
					break;
				case 38:
					item.Origindiscount = stream.GetDecimal(9);
					break;
				case 39:
					item.Entrydate = stream.GetDateTime(8);
					break;
				case 40:
					item.Activationdate = stream.GetDateTime(8);
					break;
				case 41:
					item.Activationtime = stream.GetDateTime(6);
					break;
				case 42:
					item.Originvalue = stream.GetDecimal(16);
					break;
				case 43:
					item.Negdealentry = stream.GetString(1);
					break;
				case 44:
					item.Bankaccid = stream.GetString(12);
					break;
				case 45:
					item.Currencyid = stream.GetString(4);
					break;
				case 46:
					item.Bankid = stream.GetString(12);
					break;
				// Any index above 46 throws, as in the Negdeals overload.
				default:
					throw new ArgumentOutOfRangeException(nameof(fieldIndex), LocalizedStrings.UnknownField.Put(fieldIndex));
			}
		}

		/// <summary>
		/// Reads the full Onenegdeal record in the same forty-seven-step order as the Negdeals
		/// full-record overload, filling an Onenegdeal object instead.
		/// </summary>
		private static void OnParseOnenegdeal(Onenegdeal item, MicexPtrReader stream)
		{
			item.Dealno = stream.GetLong(12);
			item.Dealtime = stream.GetDateTime(6);
			item.Status = stream.Get<OrderStatuses>(1);
			item.Buysell = stream.Get<BuySells>(1);
			item.Brokerref = stream.GetString(20);
			item.Userid = stream.GetString(12);
			item.Firmid = stream.GetString(12);
			item.Cpfirmid = stream.GetString(12);
			item.Account = stream.GetString(12);
			item.Secboard = stream.GetString(4);
			item.Seccode = stream.GetString(12);
			item.Price = stream.GetDecimal(9);
			item.Quantity = stream.GetLong(10);
			item.Settledate = stream.GetDateTime(8);
			item.Matchref = stream.GetString(10);
			item.Yield = stream.GetDecimal(9);
			item.Price2 = stream.GetDecimal(9);
			item.Settlecode = stream.GetString(12);
			item.Value = stream.GetDecimal(16);
			item.Accruedint = stream.GetDecimal(16);
			item.Quoteno = stream.GetLong(12);
			item.Extref = stream.GetString(12);
			item.Reporate = stream.GetDecimal(9);
			item.Refundrate = stream.GetDecimal(9);
			item.Repoentry = stream.GetString(1);
			item.Repovalue = stream.GetDecimal(16);
			item.Repo2value = stream.GetDecimal(16);
			item.Repoterm = stream.GetInt(4);
			item.Startdiscount = stream.GetDecimal(9);
			item.Lowerdiscount = stream.GetDecimal(9);
			item.Upperdiscount = stream.GetDecimal(9);
			item.Blocksecurities = stream.Get<YesNos>(1);
			item.Period = stream.Get<Periods?>(1);
			item.Clientcode = stream.GetString(12);
			item.Updatetime = stream.GetDateTime(6);
			item.Balance = stream.GetLong(10);
			item.Originrepovalue = stream.GetDecimal(16);
			item.Originquantity = stream.GetLong(10);
			item.Origindiscount = stream.GetDecimal(9);
			item.Entrydate = stream.GetDateTime(8);
			item.Activationdate = stream.GetDateTime(8);
			item.Activationtime = stream.GetDateTime(6);
			item.Originvalue = stream.GetDecimal(16);
			item.Negdealentry = stream.GetString(1);
			item.Bankaccid = stream.GetString(12);
			item.Currencyid = stream.GetString(4);
			item.Bankid = stream.GetString(12);
		}
	}
}
