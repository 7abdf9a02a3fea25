/*
 * Decodes table rows from the exchange into the typed table objects of the Tables namespace, as
 * part of the partial MicexClient class. Each table type gets a pair of static overloads.
 * ReadRecord fills every property of an entity in one pass by calling the reader once per field in
 * a fixed order. ReadField fills only the one property chosen by a zero-based field index. In each
 * ReadField switch the case numbers follow the same order and width arguments as the matching
 * ReadRecord, so index n names the n-th value ReadRecord reads, and an index outside a table's
 * range throws ArgumentOutOfRangeException.
 */
namespace StockSharp.Micex.Native
{
	using System;

	using Ecng.Common;

	using StockSharp.Logging;
	using StockSharp.Localization;
	using StockSharp.Micex.Native.Tables;

	public partial class MicexClient : BaseLogReceiver
	{
		#region Static member functions

		/// <summary>
		/// Sets one Assets property chosen by index and leaves the others as they were, so repeated
		/// calls on the same entity build it up field by field. Index 0 reads a string of width 12,
		/// indices 1 to 3 decimals of width 16, and index 4 an int of width 2. Any other index,
		/// such as 5 or -1, throws.
		/// </summary>
		private static void ReadField(Assets entity, int index, MicexPtrReader reader)
		{
			// These case numbers must stay in step with the read order in the Assets ReadRecord;
			// renumbering one without the other makes an index land on the wrong property.
			switch (index)
			{
				case 0:
					entity.Asset = reader.GetString(12);
					return;
				case 1:
					// Wrapping the decimal in decimal? means this path always stores a value and
					// never stores null.
					entity.Rc = new decimal?(reader.GetDecimal(16));
					return;
				case 2:
					entity.Rcrub = new decimal?(reader.GetDecimal(16));
					return;
				case 3:
					entity.Prevrc = new decimal?(reader.GetDecimal(16));
					return;
				case 4:
					entity.Decimals = new int?(reader.GetInt(2));
					return;
				default:
					// The message is the localized UnknownField text with the index put into it,
					// so a failure reports which index had no mapping.
					throw new ArgumentOutOfRangeException(nameof(index), LocalizedStrings.UnknownField.Put(index));
			}
		}

		/// <summary>
		/// Reads a whole Assets row with no index; because the same call appears on several lines
		/// for different properties, each reader call must yield the next field. The five width
		/// arguments add up to 62 (12 + 16 + 16 + 16 + 2), and inserting, removing or reordering a
		/// line shifts every later field.
		/// </summary>
		private static void ReadRecord(Assets entity, MicexPtrReader reader)
		{
			entity.Asset = reader.GetString(12);
			entity.Rc = new decimal?(reader.GetDecimal(16));
			entity.Rcrub = new decimal?(reader.GetDecimal(16));
			entity.Prevrc = new decimal?(reader.GetDecimal(16));
			entity.Decimals = new int?(reader.GetInt(2));
		}

		/// <summary>
		/// Every Bank field is a string, so each case uses GetString and only the width differs:
		/// 12, 12 and 120 for indices 0 to 2.
		/// </summary>
		private static void ReadField(Bank entity, int index, MicexPtrReader reader)
		{
			switch (index)
			{
				case 0:
					entity.Bankid = reader.GetString(12);
					return;
				case 1:
					entity.Shortname = reader.GetString(12);
					return;
				case 2:
					entity.Bankname = reader.GetString(120);
					return;
				default:
					throw new ArgumentOutOfRangeException(nameof(index), LocalizedStrings.UnknownField.Put(index));
			}
		}

		/// <summary>
		/// A full Bank row reads the same three strings in index order, with widths totalling 144
		/// (12 + 12 + 120).
		/// </summary>
		private static void ReadRecord(Bank entity, MicexPtrReader reader)
		{
			entity.Bankid = reader.GetString(12);
			entity.Shortname = reader.GetString(12);
			entity.Bankname = reader.GetString(120);
		}

		/// <summary>
		/// Indices 2 to 6 are each read with width 1 through the generic Get, into YesNos except
		/// index 5, which is read as Statuses.
		/// </summary>
		private static void ReadField(Bankacc entity, int index, MicexPtrReader reader)
		{
			switch (index)
			{
				case 0:
					entity.Bankaccid = reader.GetString(12);
					return;
				case 1:
					entity.Description = reader.GetString(30);
					return;
				case 2:
					entity.Defaulter = new YesNos?(reader.Get<YesNos>(1));
					return;
				case 3:
					entity.Earlysettle = new YesNos?(reader.Get<YesNos>(1));
					return;
				case 4:
					entity.Tradingclosed = new YesNos?(reader.Get<YesNos>(1));
					return;
				case 5:
					entity.Status = new Statuses?(reader.Get<Statuses>(1));
					return;
				case 6:
					entity.Fullcoveredbuy = new YesNos?(reader.Get<YesNos>(1));
					return;
				default:
					throw new ArgumentOutOfRangeException(nameof(index), LocalizedStrings.UnknownField.Put(index));
			}
		}

		/// <summary>
		/// A full Bankacc row is two strings followed by five width-1 enum values, with widths
		/// summing to 47 (12 + 30 + 5 × 1).
		/// </summary>
		private static void ReadRecord(Bankacc entity, MicexPtrReader reader)
		{
			entity.Bankaccid = reader.GetString(12);
			entity.Description = reader.GetString(30);
			entity.Defaulter = new YesNos?(reader.Get<YesNos>(1));
			entity.Earlysettle = new YesNos?(reader.Get<YesNos>(1));
			entity.Tradingclosed = new YesNos?(reader.Get<YesNos>(1));
			entity.Status = new Statuses?(reader.Get<Statuses>(1));
			entity.Fullcoveredbuy = new YesNos?(reader.Get<YesNos>(1));
		}

		/// <summary>
		/// Bankuse holds three width-12 identifiers, Bankaccid, Firmid and Bankid, at indices 0 to
		/// 2, then a width-120 string at index 3 and a width-4 Currcode at index 5.
		/// </summary>
		private static void ReadField(Bankuse entity, int index, MicexPtrReader reader)
		{
			switch (index)
			{
				case 0:
					entity.Bankaccid = reader.GetString(12);
					return;
				case 1:
					entity.Firmid = reader.GetString(12);
					return;
				case 2:
					entity.Bankid = reader.GetString(12);
					return;
				case 3:
					entity.Realaccount = reader.GetString(120);
					return;
				case 4:
					entity.Description = reader.GetString(30);
					return;
				case 5:
					entity.Currcode = reader.GetString(4);
					return;
				default:
					throw new ArgumentOutOfRangeException(nameof(index), LocalizedStrings.UnknownField.Put(index));
			}
		}

		/// <summary>
		/// Six string reads in index order whose widths add up to 190 (12 + 12 + 12 + 120 + 30 +
		/// 4).
		/// </summary>
		private static void ReadRecord(Bankuse entity, MicexPtrReader reader)
		{
			entity.Bankaccid = reader.GetString(12);
			entity.Firmid = reader.GetString(12);
			entity.Bankid = reader.GetString(12);
			entity.Realaccount = reader.GetString(120);
			entity.Description = reader.GetString(30);
			entity.Currcode = reader.GetString(4);
		}

		/// <summary>
		/// At index 0 Urgency is read by asking the reader for the nullable type Urgencys?
		/// directly, rather than wrapping a non-null result as the other tables do, so whether it
		/// comes back null is decided inside the reader.
		/// </summary>
		private static void ReadField(Bcmessages entity, int index, MicexPtrReader reader)
		{
			switch (index)
			{
				case 0:
					entity.Urgency = reader.Get<Urgencys?>(1);
					return;
				case 1:
					entity.Fromuser = reader.GetString(12);
					return;
				case 2:
					// Msgtime is kept as an 8-wide string, not read with GetDateTime as the time
					// fields of other tables in this class are.
					entity.Msgtime = reader.GetString(8);
					return;
				case 3:
					entity.Msgtext = reader.GetString(256);
					return;
				default:
					throw new ArgumentOutOfRangeException(nameof(index), LocalizedStrings.UnknownField.Put(index));
			}
		}

		/// <summary>
		/// Reads urgency, sender, time text and message text in index order, with widths totalling
		/// 277 (1 + 12 + 8 + 256); the 256-wide text comes last.
		/// </summary>
		private static void ReadRecord(Bcmessages entity, MicexPtrReader reader)
		{
			entity.Urgency = reader.Get<Urgencys?>(1);
			entity.Fromuser = reader.GetString(12);
			entity.Msgtime = reader.GetString(8);
			entity.Msgtext = reader.GetString(256);
		}

		/// <summary>
		/// The Boards layout in index order is Boardid (4), Boardname (30), Status (1), Marketid
		/// (4) and Latname (30).
		/// </summary>
		private static void ReadField(Tables.Boards entity, int index, MicexPtrReader reader)
		{
			switch (index)
			{
				case 0:
					entity.Boardid = reader.GetString(4);
					return;
				case 1:
					entity.Boardname = reader.GetString(30);
					return;
				case 2:
					entity.Status = new Statuses?(reader.Get<Statuses>(1));
					return;
				case 3:
					entity.Marketid = reader.GetString(4);
					return;
				case 4:
					entity.Latname = reader.GetString(30);
					return;
				default:
					throw new ArgumentOutOfRangeException(nameof(index), LocalizedStrings.UnknownField.Put(index));
			}
		}

		/// <summary>
		/// Reads the same five Boards fields in index order, with widths summing to 69.
		/// </summary>
		private static void ReadRecord(Tables.Boards entity, MicexPtrReader reader)
		{
			entity.Boardid = reader.GetString(4);
			entity.Boardname = reader.GetString(30);
			entity.Status = new Statuses?(reader.Get<Statuses>(1));
			entity.Marketid = reader.GetString(4);
			entity.Latname = reader.GetString(30);
		}

		/// <summary>
		/// Clienttype at index 2 is kept as a 2-wide string, not converted to an enum the way
		/// Status fields are in the other tables.
		/// </summary>
		private static void ReadField(Clientcodes entity, int index, MicexPtrReader reader)
		{
			switch (index)
			{
				case 0:
					entity.Clientcode = reader.GetString(12);
					return;
				case 1:
					entity.Details = reader.GetString(20);
					return;
				case 2:
					entity.Clienttype = reader.GetString(2);
					return;
				default:
					throw new ArgumentOutOfRangeException(nameof(index), LocalizedStrings.UnknownField.Put(index));
			}
		}

		/// <summary>
		/// A full Clientcodes row has widths totalling 34 (12 + 20 + 2).
		/// </summary>
		private static void ReadRecord(Clientcodes entity, MicexPtrReader reader)
		{
			entity.Clientcode = reader.GetString(12);
			entity.Details = reader.GetString(20);
			entity.Clienttype = reader.GetString(2);
		}

		/// <summary>
		/// Crossrate at index 2 is read as a 10-wide string, not as a decimal, so any numeric use
		/// has to parse it afterwards.
		/// </summary>
		private static void ReadField(Currency entity, int index, MicexPtrReader reader)
		{
			switch (index)
			{
				case 0:
					entity.Currcode = reader.GetString(4);
					return;
				case 1:
					entity.Currencyname = reader.GetString(30);
					return;
				case 2:
					entity.Crossrate = reader.GetString(10);
					return;
				case 3:
					entity.Asset = reader.GetString(12);
					return;
				default:
					throw new ArgumentOutOfRangeException(nameof(index), LocalizedStrings.UnknownField.Put(index));
			}
		}

		/// <summary>
		/// A full Currency row reads four strings whose widths total 56 (4 + 30 + 10 + 12).
		/// </summary>
		private static void ReadRecord(Currency entity, MicexPtrReader reader)
		{
			entity.Currcode = reader.GetString(4);
			entity.Currencyname = reader.GetString(30);
			entity.Crossrate = reader.GetString(10);
			entity.Asset = reader.GetString(12);
		}

		/// <summary>
		/// This is the largest switch here, covering indices 0 to 33. Decimals are read at three
		/// widths, 16, 8 and 9, and the width follows the field rather than the type: Maxspreadperc
		/// uses 8 while Maxspreadprice uses 9.
		/// </summary>
		private static void ReadField(ExtMmstats entity, int index, MicexPtrReader reader)
		{
			switch (index)
			{
				case 0:
					entity.Firmid = reader.GetString(12);
					return;
				case 1:
					entity.Secboard = reader.GetString(4);
					return;
				case 2:
					entity.Seccode = reader.GetString(12);
					return;
				case 3:
					entity.Mmid = reader.GetString(12);
					return;
				case 4:
					entity.Parentmmid = reader.GetString(12);
					return;
				case 5:
					entity.Schemaname = reader.GetString(20);
					return;
				case 6:
					entity.Agreement = reader.GetString(12);
					return;
				case 7:
					// Agreementdate is read at width 8, while the time fields at indices 25, 26,
					// 30 and 31 use width 6; GetDateTime's result is assigned as returned, with
					// none of the nullable wrapping used for the numeric fields.
					entity.Agreementdate = reader.GetDateTime(8);
					return;
				case 8:
					// Volume counts are read as long at width 10 and wrapped in long?, so this
					// path never leaves them null.
					entity.Minspreadvolumebuy = new long?(reader.GetLong(10));
					return;
				case 9:
					entity.Minspreadvolumesell = new long?(reader.GetLong(10));
					return;
				case 10:
					entity.Maxtradesvolume = new long?(reader.GetLong(10));
					return;
				case 11:
					entity.Maxtradesvalue = new decimal?(reader.GetDecimal(16));
					return;
				case 12:
					entity.Maxspreadperc = new decimal?(reader.GetDecimal(8));
					return;
				case 13:
					entity.Maxspreadperc1 = new decimal?(reader.GetDecimal(8));
					return;
				case 14:
					entity.Maxspreadperc2 = new decimal?(reader.GetDecimal(8));
					return;
				case 15:
					entity.Maxspreadprice = new decimal?(reader.GetDecimal(9));
					return;
				case 16:
					entity.Minkeeppercent = new decimal?(reader.GetDecimal(9));
					return;
				case 17:
					entity.Currentspreadperc = new decimal?(reader.GetDecimal(8));
					return;
				case 18:
					entity.Currentspreadprice = new decimal?(reader.GetDecimal(9));
					return;
				case 19:
					entity.Currentminbuyprice = new decimal?(reader.GetDecimal(9));
					return;
				case 20:
					entity.Currentmaxsellprice = new decimal?(reader.GetDecimal(9));
					return;
				case 21:
					entity.Currentallowedbuyprice = new decimal?(reader.GetDecimal(9));
					return;
				case 22:
					entity.Currentallowedsellprice = new decimal?(reader.GetDecimal(9));
					return;
				case 23:
					entity.Totalbuyvolume = new long?(reader.GetLong(10));
					return;
				case 24:
					entity.Totalsellvolume = new long?(reader.GetLong(10));
					return;
				case 25:
					// Totalbreachtime, Totalkeeptime and Leftkeeptime go through GetDateTime at
					// width 6, the same call as Updatetime at index 31.
					entity.Totalbreachtime = reader.GetDateTime(6);
					return;
				case 26:
					entity.Totalkeeptime = reader.GetDateTime(6);
					return;
				case 27:
					entity.Facttradesvolume = new long?(reader.GetLong(10));
					return;
				case 28:
					entity.Facttradesvalue = new decimal?(reader.GetDecimal(16));
					return;
				case 29:
					entity.Factkeeppercent = new decimal?(reader.GetDecimal(9));
					return;
				case 30:
					entity.Leftkeeptime = reader.GetDateTime(6);
					return;
				case 31:
					entity.Updatetime = reader.GetDateTime(6);
					return;
				case 32:
					entity.Processed = new YesNos?(reader.Get<YesNos>(1));
					return;
				case 33:
					entity.Keepspreadvariant = reader.GetString(4);
					return;
				default:
					throw new ArgumentOutOfRangeException(nameof(index), LocalizedStrings.UnknownField.Put(index));
			}
		}

		/// <summary>
		/// Reads all 34 fields in index order, with width arguments adding up to 317. Since no
		/// index is involved here, a line out of order moves every later value onto the wrong
		/// property without any exception.
		/// </summary>
		private static void ReadRecord(ExtMmstats entity, MicexPtrReader reader)
		{
			entity.Firmid = reader.GetString(12);
			entity.Secboard = reader.GetString(4);
			entity.Seccode = reader.GetString(12);
			entity.Mmid = reader.GetString(12);
			entity.Parentmmid = reader.GetString(12);
			entity.Schemaname = reader.GetString(20);
			entity.Agreement = reader.GetString(12);
			entity.Agreementdate = reader.GetDateTime(8);
			entity.Minspreadvolumebuy = new long?(reader.GetLong(10));
			entity.Minspreadvolumesell = new long?(reader.GetLong(10));
			entity.Maxtradesvolume = new long?(reader.GetLong(10));
			entity.Maxtradesvalue = new decimal?(reader.GetDecimal(16));
			entity.Maxspreadperc = new decimal?(reader.GetDecimal(8));
			entity.Maxspreadperc1 = new decimal?(reader.GetDecimal(8));
			entity.Maxspreadperc2 = new decimal?(reader.GetDecimal(8));
			entity.Maxspreadprice = new decimal?(reader.GetDecimal(9));
			entity.Minkeeppercent = new decimal?(reader.GetDecimal(9));
			entity.Currentspreadperc = new decimal?(reader.GetDecimal(8));
			entity.Currentspreadprice = new decimal?(reader.GetDecimal(9));
			entity.Currentminbuyprice = new decimal?(reader.GetDecimal(9));
			entity.Currentmaxsellprice = new decimal?(reader.GetDecimal(9));
			entity.Currentallowedbuyprice = new decimal?(reader.GetDecimal(9));
			entity.Currentallowedsellprice = new decimal?(reader.GetDecimal(9));
			entity.Totalbuyvolume = new long?(reader.GetLong(10));
			entity.Totalsellvolume = new long?(reader.GetLong(10));
			entity.Totalbreachtime = reader.GetDateTime(6);
			entity.Totalkeeptime = reader.GetDateTime(6);
			entity.Facttradesvolume = new long?(reader.GetLong(10));
			entity.Facttradesvalue = new decimal?(reader.GetDecimal(16));
			entity.Factkeeppercent = new decimal?(reader.GetDecimal(9));
			entity.Leftkeeptime = reader.GetDateTime(6);
			entity.Updatetime = reader.GetDateTime(6);
			entity.Processed = new YesNos?(reader.Get<YesNos>(1));
			entity.Keepspreadvariant = reader.GetString(4);
		}

		/// <summary>
		/// ExtOrderbook rows name a security by Secboard and Seccode and then give Buysell, read at
		/// width 1 as BuySells, followed by Price and Quantity.
		/// </summary>
		private static void ReadField(ExtOrderbook entity, int index, MicexPtrReader reader)
		{
			switch (index)
			{
				case 0:
					entity.Secboard = reader.GetString(4);
					return;
				case 1:
					entity.Seccode = reader.GetString(12);
					return;
				case 2:
					entity.Buysell = new BuySells?(reader.Get<BuySells>(1));
					return;
				case 3:
					entity.Price = new decimal?(reader.GetDecimal(9));
					return;
				case 4:
					entity.Quantity = new long?(reader.GetLong(10));
					return;
				default:
					throw new ArgumentOutOfRangeException(nameof(index), LocalizedStrings.UnknownField.Put(index));
			}
		}

		/// <summary>
		/// A full ExtOrderbook row has widths totalling 36 (4 + 12 + 1 + 9 + 10), the same layout
		/// as the first five Negdealbook fields further down.
		/// </summary>
		private static void ReadRecord(ExtOrderbook entity, MicexPtrReader reader)
		{
			entity.Secboard = reader.GetString(4);
			entity.Seccode = reader.GetString(12);
			entity.Buysell = new BuySells?(reader.Get<BuySells>(1));
			entity.Price = new decimal?(reader.GetDecimal(9));
			entity.Quantity = new long?(reader.GetLong(10));
		}

		/// <summary>
		/// Firms reads the same Statuses enum at index 2 as Boards and Markets, and a YesNos flag
		/// last, at index 4.
		/// </summary>
		private static void ReadField(Firms entity, int index, MicexPtrReader reader)
		{
			switch (index)
			{
				case 0:
					entity.Firmid = reader.GetString(12);
					return;
				case 1:
					entity.Firmname = reader.GetString(30);
					return;
				case 2:
					entity.Status = new Statuses?(reader.Get<Statuses>(1));
					return;
				case 3:
					entity.Exchange = reader.GetString(4);
					return;
				case 4:
					entity.Fullcoveredflag = new YesNos?(reader.Get<YesNos>(1));
					return;
				default:
					throw new ArgumentOutOfRangeException(nameof(index), LocalizedStrings.UnknownField.Put(index));
			}
		}

		/// <summary>
		/// A full Firms row has widths totalling 48 (12 + 30 + 1 + 4 + 1).
		/// </summary>
		private static void ReadRecord(Firms entity, MicexPtrReader reader)
		{
			entity.Firmid = reader.GetString(12);
			entity.Firmname = reader.GetString(30);
			entity.Status = new Statuses?(reader.Get<Statuses>(1));
			entity.Exchange = reader.GetString(4);
			entity.Fullcoveredflag = new YesNos?(reader.Get<YesNos>(1));
		}

		/// <summary>
		/// Indexes has thirteen fields, 0 to 12. Decimals at index 6 uses GetInt with width 2, as
		/// in Assets.
		/// </summary>
		private static void ReadField(Indexes entity, int index, MicexPtrReader reader)
		{
			switch (index)
			{
				case 0:
					entity.Indexboard = reader.GetString(4);
					return;
				case 1:
					entity.Indexcode = reader.GetString(12);
					return;
				case 2:
					entity.Name = reader.GetString(30);
					return;
				case 3:
					entity.Shortname = reader.GetString(10);
					return;
				case 4:
					entity.Currentvalue = new decimal?(reader.GetDecimal(9));
					return;
				case 5:
					entity.Lastvalue = new decimal?(reader.GetDecimal(9));
					return;
				case 6:
					entity.Decimals = new int?(reader.GetInt(2));
					return;
				case 7:
					entity.Latname = reader.GetString(30);
					return;
				case 8:
					entity.Time = reader.GetDateTime(6);
					return;
				case 9:
					entity.Openvalue = new decimal?(reader.GetDecimal(9));
					return;
				case 10:
					// Valtoday is read as long at width 16, unlike the width-10 long reads in the
					// other tables, so the width has to be kept if the property type changes.
					entity.Valtoday = new long?(reader.GetLong(16));
					return;
				case 11:
					entity.Min = new decimal?(reader.GetDecimal(9));
					return;
				case 12:
					entity.Max = new decimal?(reader.GetDecimal(9));
					return;
				default:
					throw new ArgumentOutOfRangeException(nameof(index), LocalizedStrings.UnknownField.Put(index));
			}
		}

		/// <summary>
		/// Reads all thirteen Indexes fields in index order, with widths totalling 155.
		/// </summary>
		private static void ReadRecord(Indexes entity, MicexPtrReader reader)
		{
			entity.Indexboard = reader.GetString(4);
			entity.Indexcode = reader.GetString(12);
			entity.Name = reader.GetString(30);
			entity.Shortname = reader.GetString(10);
			entity.Currentvalue = new decimal?(reader.GetDecimal(9));
			entity.Lastvalue = new decimal?(reader.GetDecimal(9));
			entity.Decimals = new int?(reader.GetInt(2));
			entity.Latname = reader.GetString(30);
			entity.Time = reader.GetDateTime(6);
			entity.Openvalue = new decimal?(reader.GetDecimal(9));
			entity.Valtoday = new long?(reader.GetLong(16));
			entity.Min = new decimal?(reader.GetDecimal(9));
			entity.Max = new decimal?(reader.GetDecimal(9));
		}

		/// <summary>
		/// After id and name, indices 2 to 5 are four width-1 reads into four different enum types:
		/// Statuses, InstrTypes, QuoteBasises and YesNos.
		/// </summary>
		private static void ReadField(Instrs entity, int index, MicexPtrReader reader)
		{
			switch (index)
			{
				case 0:
					entity.Instrid = reader.GetString(4);
					return;
				case 1:
					entity.Instrname = reader.GetString(30);
					return;
				case 2:
					entity.Status = new Statuses?(reader.Get<Statuses>(1));
					return;
				case 3:
					entity.Instrtype = new InstrTypes?(reader.Get<InstrTypes>(1));
					return;
				case 4:
					entity.Quotebasis = new QuoteBasises?(reader.Get<QuoteBasises>(1));
					return;
				case 5:
					entity.Instrfwd = new YesNos?(reader.Get<YesNos>(1));
					return;
				default:
					throw new ArgumentOutOfRangeException(nameof(index), LocalizedStrings.UnknownField.Put(index));
			}
		}

		/// <summary>
		/// A full Instrs row has widths totalling 38 (4 + 30 + 4 × 1).
		/// </summary>
		private static void ReadRecord(Instrs entity, MicexPtrReader reader)
		{
			entity.Instrid = reader.GetString(4);
			entity.Instrname = reader.GetString(30);
			entity.Status = new Statuses?(reader.Get<Statuses>(1));
			entity.Instrtype = new InstrTypes?(reader.Get<InstrTypes>(1));
			entity.Quotebasis = new QuoteBasises?(reader.Get<QuoteBasises>(1));
			entity.Instrfwd = new YesNos?(reader.Get<YesNos>(1));
		}

		/// <summary>
		/// Markets matches the Boards layout except that Boards also carries Marketid between
		/// Status and Latname.
		/// </summary>
		private static void ReadField(Markets entity, int index, MicexPtrReader reader)
		{
			switch (index)
			{
				case 0:
					entity.Marketid = reader.GetString(4);
					return;
				case 1:
					entity.Marketname = reader.GetString(30);
					return;
				case 2:
					entity.Status = new Statuses?(reader.Get<Statuses>(1));
					return;
				case 3:
					entity.Latname = reader.GetString(30);
					return;
				default:
					throw new ArgumentOutOfRangeException(nameof(index), LocalizedStrings.UnknownField.Put(index));
			}
		}

		/// <summary>
		/// A full Markets row has widths totalling 65 (4 + 30 + 1 + 30).
		/// </summary>
		private static void ReadRecord(Markets entity, MicexPtrReader reader)
		{
			entity.Marketid = reader.GetString(4);
			entity.Marketname = reader.GetString(30);
			entity.Status = new Statuses?(reader.Get<Statuses>(1));
			entity.Latname = reader.GetString(30);
		}

		/// <summary>
		/// MmStats shares its first three fields and their widths with ExtMmstats. It reads counts
		/// as width-10 longs, Spread, Spreadlimit and Factkeeppercent as width-9 decimals, and
		/// times at width 6. Quotetype at index 11 is read as MMQuoteTypes.
		/// </summary>
		private static void ReadField(MmStats entity, int index, MicexPtrReader reader)
		{
			switch (index)
			{
				case 0:
					entity.Firmid = reader.GetString(12);
					return;
				case 1:
					entity.Secboard = reader.GetString(4);
					return;
				case 2:
					entity.Seccode = reader.GetString(12);
					return;
				case 3:
					entity.Totalbuy = new long?(reader.GetLong(10));
					return;
				case 4:
					entity.Totalsell = new long?(reader.GetLong(10));
					return;
				case 5:
					entity.Buymgf = new long?(reader.GetLong(10));
					return;
				case 6:
					entity.Sellmgf = new long?(reader.GetLong(10));
					return;
				case 7:
					entity.Spread = new decimal?(reader.GetDecimal(9));
					return;
				case 8:
					entity.Spreadlimit = new decimal?(reader.GetDecimal(9));
					return;
				case 9:
					entity.Voltraded = new long?(reader.GetLong(10));
					return;
				case 10:
					entity.Fairvolume = new long?(reader.GetLong(10));
					return;
				case 11:
					entity.Quotetype = new MMQuoteTypes?(reader.Get<MMQuoteTypes>(1));
					return;
				case 12:
					entity.Factkeeppercent = new decimal?(reader.GetDecimal(9));
					return;
				case 13:
					entity.Leftkeeptime = reader.GetDateTime(6);
					return;
				case 14:
					entity.Updatetime = reader.GetDateTime(6);
					return;
				case 15:
					entity.Processed = new YesNos?(reader.Get<YesNos>(1));
					return;
				default:
					throw new ArgumentOutOfRangeException(nameof(index), LocalizedStrings.UnknownField.Put(index));
			}
		}

		/// <summary>
		/// Reads all sixteen MmStats fields in index order, with widths totalling 129.
		/// </summary>
		private static void ReadRecord(MmStats entity, MicexPtrReader reader)
		{
			entity.Firmid = reader.GetString(12);
			entity.Secboard = reader.GetString(4);
			entity.Seccode = reader.GetString(12);
			entity.Totalbuy = new long?(reader.GetLong(10));
			entity.Totalsell = new long?(reader.GetLong(10));
			entity.Buymgf = new long?(reader.GetLong(10));
			entity.Sellmgf = new long?(reader.GetLong(10));
			entity.Spread = new decimal?(reader.GetDecimal(9));
			entity.Spreadlimit = new decimal?(reader.GetDecimal(9));
			entity.Voltraded = new long?(reader.GetLong(10));
			entity.Fairvolume = new long?(reader.GetLong(10));
			entity.Quotetype = new MMQuoteTypes?(reader.Get<MMQuoteTypes>(1));
			entity.Factkeeppercent = new decimal?(reader.GetDecimal(9));
			entity.Leftkeeptime = reader.GetDateTime(6);
			entity.Updatetime = reader.GetDateTime(6);
			entity.Processed = new YesNos?(reader.Get<YesNos>(1));
		}

		/// <summary>
		/// Negdealbook extends the ExtOrderbook layout with Settlecode, Firmid, Orderno and
		/// Settledate at indices 5 to 8.
		/// </summary>
		private static void ReadField(Negdealbook entity, int index, MicexPtrReader reader)
		{
			switch (index)
			{
				case 0:
					entity.Secboard = reader.GetString(4);
					return;
				case 1:
					entity.Seccode = reader.GetString(12);
					return;
				case 2:
					entity.Buysell = new BuySells?(reader.Get<BuySells>(1));
					return;
				case 3:
					entity.Price = new decimal?(reader.GetDecimal(9));
					return;
				case 4:
					entity.Quantity = new long?(reader.GetLong(10));
					return;
				case 5:
					entity.Settlecode = reader.GetString(12);
					return;
				case 6:
					entity.Firmid = reader.GetString(12);
					return;
				case 7:
					// Orderno is read as long at width 12, wider than the width-10 Quantity just
					// before it.
					entity.Orderno = new long?(reader.GetLong(12));
					return;
				case 8:
					entity.Settledate = reader.GetDateTime(8);
					return;
				default:
					throw new ArgumentOutOfRangeException(nameof(index), LocalizedStrings.UnknownField.Put(index));
			}
		}

		/// <summary>
		/// A full Negdealbook row has widths totalling 80 (36 for the ExtOrderbook-shaped part,
		/// plus 12 + 12 + 12 + 8).
		/// </summary>
		private static void ReadRecord(Negdealbook entity, MicexPtrReader reader)
		{
			entity.Secboard = reader.GetString(4);
			entity.Seccode = reader.GetString(12);
			entity.Buysell = new BuySells?(reader.Get<BuySells>(1));
			entity.Price = new decimal?(reader.GetDecimal(9));
			entity.Quantity = new long?(reader.GetLong(10));
			entity.Settlecode = reader.GetString(12);
			entity.Firmid = reader.GetString(12);
			entity.Orderno = new long?(reader.GetLong(12));
			entity.Settledate = reader.GetDateTime(8);
		}

		/// <summary>
		/// Negdeals covers indices 0 to 24. Status at index 2 is read as OrderStatuses, not the
		/// Statuses enum of the reference tables, and Period at index 18 as Periods. Dealtime and
		/// Updatetime use width 6, while Settledate uses 8.
		/// </summary>
		private static void ReadField(Negdeals entity, int index, MicexPtrReader reader)
		{
			switch (index)
			{
				case 0:
					entity.Dealno = new long?(reader.GetLong(12));
					return;
				case 1:
					entity.Dealtime = reader.GetDateTime(6);
					return;
				case 2:
					entity.Status = new OrderStatuses?(reader.Get<OrderStatuses>(1));
					return;
				case 3:
					entity.Buysell = new BuySells?(reader.Get<BuySells>(1));
					return;
				case 4:
					entity.Brokerref = reader.GetString(20);
					return;
				case 5:
					entity.Userid = reader.GetString(12);
					return;
				case 6:
					entity.Firmid = reader.GetString(12);
					return;
				case 7:
					entity.Cpfirmid = reader.GetString(12);
					return;
				case 8:
					entity.Account = reader.GetString(12);
					return;
				case 9:
					entity.Secboard = reader.GetString(4);
					return;
				case 10:
					entity.Seccode = reader.GetString(12);
					return;
				case 11:
					entity.Price = new decimal?(reader.GetDecimal(9));
					return;
				case 12:
					entity.Quantity = new long?(reader.GetLong(10));
					return;
				case 13:
					entity.Settledate = reader.GetDateTime(8);
					return;
				case 14:
					entity.Matchref = reader.GetString(10);
					return;
				case 15:
					entity.Settlecode = reader.GetString(12);
					return;
				case 16:
					// Value is read as a decimal at width 16, while Price and Baseprice use width
					// 9, so the two cannot share one read call.
					entity.Value = new decimal?(reader.GetDecimal(16));
					return;
				case 17:
					entity.Extref = reader.GetString(12);
					return;
				case 18:
					entity.Period = new Periods?(reader.Get<Periods>(1));
					return;
				case 19:
					entity.Clientcode = reader.GetString(12);
					return;
				case 20:
					entity.Updatetime = reader.GetDateTime(6);
					return;
				case 21:
					entity.Bankaccid = reader.GetString(12);
					return;
				case 22:
					entity.Baseprice = new decimal?(reader.GetDecimal(9));
					return;
				case 23:
					entity.Currencyid = reader.GetString(4);
					return;
				case 24:
					entity.Bankid = reader.GetString(12);
					return;
				default:
					throw new ArgumentOutOfRangeException(nameof(index), LocalizedStrings.UnknownField.Put(index));
			}
		}

		#endregion Static member functions
	}
}
