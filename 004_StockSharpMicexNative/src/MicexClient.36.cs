/*
 * Decodes rows of the exchange's fixed-width tables into table objects through a MicexPtrReader,
 * with two static readers per table. The indexed reader fills one field, chosen by its position in
 * the row. It throws ArgumentOutOfRangeException for any position it does not know. The ByPtr
 * reader fills a whole row by reading every field in turn. Each ByPtr reader must keep the same
 * field order and the same width arguments as its indexed reader's case numbers, because a single
 * shifted or resized call would misalign every field read after it. The widths are passed straight
 * to the reader, which decides how to interpret them.
 */
namespace StockSharp.Micex.Native
{
	using System;
	using System.Collections.Concurrent;
	using System.Security;
	using System.Text;

	using Ecng.Collections;
	using Ecng.Common;
	using Ecng.ComponentModel;
	using Ecng.Serialization;

	using StockSharp.Logging;
	using StockSharp.Localization;
	using StockSharp.Messages;

	using StockSharp.BusinessEntities;

	using StockSharp.Micex.Native.Tables;
	using StockSharp.Algo.Storages.Binary;

	/// <summary>
	/// MICEX client.
	/// </summary>
	public partial class MicexClient : BaseLogReceiver
	{
		/// <summary>
		/// Reads a single Assets field chosen by its row position: positions 0 to 5 map to Asset
		/// through Cbrate. For example, index 3 reads Decimals with GetInt and width 2.
		/// </summary>
		private static void ReadAssets(Assets value, int index, MicexPtrReader reader)
		{
			switch (index)
			{
				case 0:
					value.Asset = reader.GetString(12);
					break;
				case 1:
					value.Rc = reader.GetDecimal(16);
					break;
				case 2:
					value.Rcrub = reader.GetDecimal(16);
					break;
				case 3:
					value.Decimals = reader.GetInt(2);
					break;
				case 4:
					// Collateral is read as the YesNos enum from a field of width 1. The mapping
					// from the raw value to the enum member is left to reader.Get.
					value.Collateral = reader.Get<YesNos>(1);
					break;
				case 5:
					value.Cbrate = reader.GetDecimal(16);
					break;
				default:
					// Any position outside 0 to 5, negative ones included, ends here. The
					// exception carries the localized unknown-field text filled with the index.
					// Every other indexed reader in this class ends the same way.
					throw new ArgumentOutOfRangeException(nameof(index), LocalizedStrings.UnknownField.Put(index));
			}
		}

		/// <summary>
		/// Reads all six Assets fields in case order. The widths add up to 12+16+16+2+1+16 = 63, so
		/// a change to any width here must be made in ReadAssets as well.
		/// </summary>
		private static void ReadAssetsByPtr(Assets value, MicexPtrReader reader)
		{
			value.Asset = reader.GetString(12);
			value.Rc = reader.GetDecimal(16);
			value.Rcrub = reader.GetDecimal(16);
			value.Decimals = reader.GetInt(2);
			value.Collateral = reader.Get<YesNos>(1);
			value.Cbrate = reader.GetDecimal(16);
		}

		/// <summary>
		/// Reads one Bank field by position 0 to 2. Position 2, Bankname, is the widest text field
		/// here at 120, against 12 for both identifiers.
		/// </summary>
		private static void ReadBank(Bank value, int index, MicexPtrReader reader)
		{
			switch (index)
			{
				case 0:
					value.Bankid = reader.GetString(12);
					break;
				case 1:
					value.Shortname = reader.GetString(12);
					break;
				case 2:
					value.Bankname = reader.GetString(120);
					break;
				default:
					throw new ArgumentOutOfRangeException(nameof(index), LocalizedStrings.UnknownField.Put(index));
			}
		}

		/// <summary>
		/// Reads a full Bank row in the order Bankid, Shortname, Bankname. The widths add up to
		/// 12+12+120 = 144.
		/// </summary>
		private static void ReadBankByPtr(Bank value, MicexPtrReader reader)
		{
			value.Bankid = reader.GetString(12);
			value.Shortname = reader.GetString(12);
			value.Bankname = reader.GetString(120);
		}

		/// <summary>
		/// Reads one Bankacc field by position 0 to 10. Positions 3 to 7 are width-1 enum flags,
		/// and positions 8 to 10 are 12-wide codes.
		/// </summary>
		private static void ReadBankacc(Bankacc value, int index, MicexPtrReader reader)
		{
			switch (index)
			{
				case 0:
					value.Bankaccid = reader.GetString(12);
					break;
				case 1:
					value.Firmid = reader.GetString(12);
					break;
				case 2:
					value.Description = reader.GetString(30);
					break;
				case 3:
					value.Defaulter = reader.Get<YesNos>(1);
					break;
				case 4:
					value.Earlysettle = reader.Get<YesNos>(1);
					break;
				case 5:
					value.Tradingclosed = reader.Get<YesNos>(1);
					break;
				case 6:
					// Status shares width 1 with the surrounding flags, but it is read as Statuses
					// rather than YesNos. Swapping the enum type here would change how the same
					// raw value is decoded.
					value.Status = reader.Get<Statuses>(1);
					break;
				case 7:
					value.Fullcoveredbuy = reader.Get<YesNos>(1);
					break;
				case 8:
					value.Clientcode = reader.GetString(12);
					break;
				case 9:
					value.Clearingfirmid = reader.GetString(12);
					break;
				case 10:
					value.Clearingbankaccid = reader.GetString(12);
					break;
				default:
					throw new ArgumentOutOfRangeException(nameof(index), LocalizedStrings.UnknownField.Put(index));
			}
		}

		/// <summary>
		/// Reads all eleven Bankacc fields in case order. The widths add up to
		/// 12+12+30+1+1+1+1+1+12+12+12 = 95.
		/// </summary>
		private static void ReadBankaccByPtr(Bankacc value, MicexPtrReader reader)
		{
			value.Bankaccid = reader.GetString(12);
			value.Firmid = reader.GetString(12);
			value.Description = reader.GetString(30);
			value.Defaulter = reader.Get<YesNos>(1);
			value.Earlysettle = reader.Get<YesNos>(1);
			value.Tradingclosed = reader.Get<YesNos>(1);
			value.Status = reader.Get<Statuses>(1);
			value.Fullcoveredbuy = reader.Get<YesNos>(1);
			value.Clientcode = reader.GetString(12);
			value.Clearingfirmid = reader.GetString(12);
			value.Clearingbankaccid = reader.GetString(12);
		}

		/// <summary>
		/// Reads one Bankuse field by position 0 to 6. Realaccount at position 3 is 120 wide, and
		/// Currcode at position 5 is only 4.
		/// </summary>
		private static void ReadBankuse(Bankuse value, int index, MicexPtrReader reader)
		{
			switch (index)
			{
				case 0:
					value.Bankaccid = reader.GetString(12);
					break;
				case 1:
					value.Firmid = reader.GetString(12);
					break;
				case 2:
					value.Bankid = reader.GetString(12);
					break;
				case 3:
					value.Realaccount = reader.GetString(120);
					break;
				case 4:
					value.Description = reader.GetString(30);
					break;
				case 5:
					value.Currcode = reader.GetString(4);
					break;
				case 6:
					value.Nccrealaccount = reader.GetString(20);
					break;
				default:
					throw new ArgumentOutOfRangeException(nameof(index), LocalizedStrings.UnknownField.Put(index));
			}
		}

		/// <summary>
		/// Reads a full Bankuse row in case order. The widths add up to 12+12+12+120+30+4+20 = 210.
		/// </summary>
		private static void ReadBankuseByPtr(Bankuse value, MicexPtrReader reader)
		{
			value.Bankaccid = reader.GetString(12);
			value.Firmid = reader.GetString(12);
			value.Bankid = reader.GetString(12);
			value.Realaccount = reader.GetString(120);
			value.Description = reader.GetString(30);
			value.Currcode = reader.GetString(4);
			value.Nccrealaccount = reader.GetString(20);
		}

		/// <summary>
		/// Reads one Bcmessages field by position 0 to 3.
		/// </summary>
		private static void ReadBcmessages(Bcmessages value, int index, MicexPtrReader reader)
		{
			switch (index)
			{
				case 0:
					// Urgency is the only field in this class read as a nullable enum, Urgencys?,
					// so the property type can hold a missing value.
					value.Urgency = reader.Get<Urgencys?>(1);
					break;
				case 1:
					value.Fromuser = reader.GetString(12);
					break;
				case 2:
					// Msgtime stays an 8-wide string rather than going through GetDateTime, unlike
					// the time fields of the other tables.
					value.Msgtime = reader.GetString(8);
					break;
				case 3:
					value.Msgtext = reader.GetString(256);
					break;
				default:
					throw new ArgumentOutOfRangeException(nameof(index), LocalizedStrings.UnknownField.Put(index));
			}
		}

		/// <summary>
		/// Reads a full Bcmessages row in case order. The widths add up to 1+12+8+256 = 277, most
		/// of it the 256-wide message text.
		/// </summary>
		private static void ReadBcmessagesByPtr(Bcmessages value, MicexPtrReader reader)
		{
			value.Urgency = reader.Get<Urgencys?>(1);
			value.Fromuser = reader.GetString(12);
			value.Msgtime = reader.GetString(8);
			value.Msgtext = reader.GetString(256);
		}

		/// <summary>
		/// Reads one Boards field by position 0 to 4. Boardid and Marketid are both 4 wide, and
		/// both name fields are 30.
		/// </summary>
		private static void ReadBoards(Boards value, int index, MicexPtrReader reader)
		{
			switch (index)
			{
				case 0:
					value.Boardid = reader.GetString(4);
					break;
				case 1:
					value.Boardname = reader.GetString(30);
					break;
				case 2:
					value.Status = reader.Get<Statuses>(1);
					break;
				case 3:
					value.Marketid = reader.GetString(4);
					break;
				case 4:
					value.Latname = reader.GetString(30);
					break;
				default:
					throw new ArgumentOutOfRangeException(nameof(index), LocalizedStrings.UnknownField.Put(index));
			}
		}

		/// <summary>
		/// Reads a full Boards row in case order. The widths add up to 4+30+1+4+30 = 69.
		/// </summary>
		private static void ReadBoardsByPtr(Boards value, MicexPtrReader reader)
		{
			value.Boardid = reader.GetString(4);
			value.Boardname = reader.GetString(30);
			value.Status = reader.Get<Statuses>(1);
			value.Marketid = reader.GetString(4);
			value.Latname = reader.GetString(30);
		}

		/// <summary>
		/// Reads one Clientcodes field by position 0 to 2. All three are strings, and Clienttype is
		/// only 2 wide.
		/// </summary>
		private static void ReadClientcodes(Clientcodes value, int index, MicexPtrReader reader)
		{
			switch (index)
			{
				case 0:
					value.Clientcode = reader.GetString(12);
					break;
				case 1:
					value.Details = reader.GetString(20);
					break;
				case 2:
					value.Clienttype = reader.GetString(2);
					break;
				default:
					throw new ArgumentOutOfRangeException(nameof(index), LocalizedStrings.UnknownField.Put(index));
			}
		}

		/// <summary>
		/// Reads a full Clientcodes row in case order. The widths add up to 12+20+2 = 34.
		/// </summary>
		private static void ReadClientcodesByPtr(Clientcodes value, MicexPtrReader reader)
		{
			value.Clientcode = reader.GetString(12);
			value.Details = reader.GetString(20);
			value.Clienttype = reader.GetString(2);
		}

		/// <summary>
		/// Reads one Currency table field by position 0 to 3. The type is named through Tables, and
		/// Crossrate is kept as a 10-wide string rather than parsed as a decimal.
		/// </summary>
		private static void ReadCurrency(Tables.Currency value, int index, MicexPtrReader reader)
		{
			switch (index)
			{
				case 0:
					value.Currcode = reader.GetString(4);
					break;
				case 1:
					value.Currencyname = reader.GetString(30);
					break;
				case 2:
					value.Crossrate = reader.GetString(10);
					break;
				case 3:
					value.Asset = reader.GetString(12);
					break;
				default:
					throw new ArgumentOutOfRangeException(nameof(index), LocalizedStrings.UnknownField.Put(index));
			}
		}

		/// <summary>
		/// Reads a full Currency row in case order. The widths add up to 4+30+10+12 = 56.
		/// </summary>
		private static void ReadCurrencyByPtr(Tables.Currency value, MicexPtrReader reader)
		{
			value.Currcode = reader.GetString(4);
			value.Currencyname = reader.GetString(30);
			value.Crossrate = reader.GetString(10);
			value.Asset = reader.GetString(12);
		}

		/// <summary>
		/// Reads one ExtMmstats field by position 0 to 34, the largest table in this class.
		/// Strings, longs, decimals, date-times and one flag are interleaved, so each case must
		/// keep its reader method and width matched to the ByPtr sequence.
		/// </summary>
		private static void ReadExtMmstats(ExtMmstats value, int index, MicexPtrReader reader)
		{
			switch (index)
			{
				case 0:
					value.Firmid = reader.GetString(12);
					break;
				case 1:
					value.Secboard = reader.GetString(4);
					break;
				case 2:
					value.Seccode = reader.GetString(12);
					break;
				case 3:
					value.Mmid = reader.GetString(12);
					break;
				case 4:
					value.Parentmmid = reader.GetString(12);
					break;
				case 5:
					value.Trdaccid = reader.GetString(12);
					break;
				case 6:
					value.Schemaname = reader.GetString(20);
					break;
				case 7:
					value.Agreement = reader.GetString(12);
					break;
				case 8:
					// Agreementdate goes through GetDateTime with width 8. The time fields further
					// down, such as Totalbreachtime, use width 6 instead.
					value.Agreementdate = reader.GetDateTime(8);
					break;
				case 9:
					value.Minspreadvolumebuy = reader.GetLong(10);
					break;
				case 10:
					value.Minspreadvolumesell = reader.GetLong(10);
					break;
				case 11:
					value.Maxtradesvolume = reader.GetLong(10);
					break;
				case 12:
					value.Maxtradesvalue = reader.GetDecimal(16);
					break;
				case 13:
					// The three Maxspreadperc fields and Currentspreadperc are read with width 8,
					// while the price and keep-percent decimals around them use 9.
					value.Maxspreadperc = reader.GetDecimal(8);
					break;
				case 14:
					value.Maxspreadperc1 = reader.GetDecimal(8);
					break;
				case 15:
					value.Maxspreadperc2 = reader.GetDecimal(8);
					break;
				case 16:
					value.Maxspreadprice = reader.GetDecimal(9);
					break;
				case 17:
					value.Minkeeppercent = reader.GetDecimal(9);
					break;
				case 18:
					value.Currentspreadperc = reader.GetDecimal(8);
					break;
				case 19:
					value.Currentspreadprice = reader.GetDecimal(9);
					break;
				case 20:
					value.Currentminbuyprice = reader.GetDecimal(9);
					break;
				case 21:
					value.Currentmaxsellprice = reader.GetDecimal(9);
					break;
				case 22:
					value.Currentallowedbuyprice = reader.GetDecimal(9);
					break;
				case 23:
					value.Currentallowedsellprice = reader.GetDecimal(9);
					break;
				case 24:
					value.Totalbuyvolume = reader.GetLong(10);
					break;
				case 25:
					value.Totalsellvolume = reader.GetLong(10);
					break;
				case 26:
					value.Totalbreachtime = reader.GetDateTime(6);
					break;
				case 27:
					value.Totalkeeptime = reader.GetDateTime(6);
					break;
				case 28:
					value.Facttradesvolume = reader.GetLong(10);
					break;
				case 29:
					value.Facttradesvalue = reader.GetDecimal(16);
					break;
				case 30:
					value.Factkeeppercent = reader.GetDecimal(9);
					break;
				case 31:
					value.Leftkeeptime = reader.GetDateTime(6);
					break;
				case 32:
					value.Updatetime = reader.GetDateTime(6);
					break;
				case 33:
					value.Processed = reader.Get<YesNos>(1);
					break;
				case 34:
					value.Keepspreadvariant = reader.GetString(4);
					break;
				default:
					throw new ArgumentOutOfRangeException(nameof(index), LocalizedStrings.UnknownField.Put(index));
			}
		}

		/// <summary>
		/// Reads all 35 ExtMmstats fields in case order. The widths add up to 329: 96 for the eight
		/// identifier strings, then 8 for the agreement date, and the numeric, time and flag fields
		/// after that.
		/// </summary>
		private static void ReadExtMmstatsByPtr(ExtMmstats value, MicexPtrReader reader)
		{
			value.Firmid = reader.GetString(12);
			value.Secboard = reader.GetString(4);
			value.Seccode = reader.GetString(12);
			value.Mmid = reader.GetString(12);
			value.Parentmmid = reader.GetString(12);
			value.Trdaccid = reader.GetString(12);
			value.Schemaname = reader.GetString(20);
			value.Agreement = reader.GetString(12);
			value.Agreementdate = reader.GetDateTime(8);
			value.Minspreadvolumebuy = reader.GetLong(10);
			value.Minspreadvolumesell = reader.GetLong(10);
			value.Maxtradesvolume = reader.GetLong(10);
			value.Maxtradesvalue = reader.GetDecimal(16);
			value.Maxspreadperc = reader.GetDecimal(8);
			value.Maxspreadperc1 = reader.GetDecimal(8);
			value.Maxspreadperc2 = reader.GetDecimal(8);
			value.Maxspreadprice = reader.GetDecimal(9);
			value.Minkeeppercent = reader.GetDecimal(9);
			value.Currentspreadperc = reader.GetDecimal(8);
			value.Currentspreadprice = reader.GetDecimal(9);
			value.Currentminbuyprice = reader.GetDecimal(9);
			value.Currentmaxsellprice = reader.GetDecimal(9);
			value.Currentallowedbuyprice = reader.GetDecimal(9);
			value.Currentallowedsellprice = reader.GetDecimal(9);
			value.Totalbuyvolume = reader.GetLong(10);
			value.Totalsellvolume = reader.GetLong(10);
			value.Totalbreachtime = reader.GetDateTime(6);
			value.Totalkeeptime = reader.GetDateTime(6);
			value.Facttradesvolume = reader.GetLong(10);
			value.Facttradesvalue = reader.GetDecimal(16);
			value.Factkeeppercent = reader.GetDecimal(9);
			value.Leftkeeptime = reader.GetDateTime(6);
			value.Updatetime = reader.GetDateTime(6);
			value.Processed = reader.Get<YesNos>(1);
			value.Keepspreadvariant = reader.GetString(4);
		}

		/// <summary>
		/// Reads one ExtOrderbook field by position 0 to 4. Buysell is a width-1 BuySells enum,
		/// Price is a width-9 decimal and Quantity is a width-10 long.
		/// </summary>
		private static void ReadExtOrderbook(ExtOrderbook value, int index, MicexPtrReader reader)
		{
			switch (index)
			{
				case 0:
					value.Secboard = reader.GetString(4);
					break;
				case 1:
					value.Seccode = reader.GetString(12);
					break;
				case 2:
					value.Buysell = reader.Get<BuySells>(1);
					break;
				case 3:
					value.Price = reader.GetDecimal(9);
					break;
				case 4:
					value.Quantity = reader.GetLong(10);
					break;
				default:
					throw new ArgumentOutOfRangeException(nameof(index), LocalizedStrings.UnknownField.Put(index));
			}
		}

		/// <summary>
		/// Reads a full ExtOrderbook row in case order. The widths add up to 4+12+1+9+10 = 36.
		/// </summary>
		private static void ReadExtOrderbookByPtr(ExtOrderbook value, MicexPtrReader reader)
		{
			value.Secboard = reader.GetString(4);
			value.Seccode = reader.GetString(12);
			value.Buysell = reader.Get<BuySells>(1);
			value.Price = reader.GetDecimal(9);
			value.Quantity = reader.GetLong(10);
		}

		/// <summary>
		/// Reads one Firms field by position 0 to 4. Status uses Statuses and Fullcoveredflag uses
		/// YesNos, each with width 1.
		/// </summary>
		private static void ReadFirms(Firms value, int index, MicexPtrReader reader)
		{
			switch (index)
			{
				case 0:
					value.Firmid = reader.GetString(12);
					break;
				case 1:
					value.Firmname = reader.GetString(30);
					break;
				case 2:
					value.Status = reader.Get<Statuses>(1);
					break;
				case 3:
					value.Exchange = reader.GetString(4);
					break;
				case 4:
					value.Fullcoveredflag = reader.Get<YesNos>(1);
					break;
				default:
					throw new ArgumentOutOfRangeException(nameof(index), LocalizedStrings.UnknownField.Put(index));
			}
		}

		/// <summary>
		/// Reads a full Firms row in case order. The widths add up to 12+30+1+4+1 = 48.
		/// </summary>
		private static void ReadFirmsByPtr(Firms value, MicexPtrReader reader)
		{
			value.Firmid = reader.GetString(12);
			value.Firmname = reader.GetString(30);
			value.Status = reader.Get<Statuses>(1);
			value.Exchange = reader.GetString(4);
			value.Fullcoveredflag = reader.Get<YesNos>(1);
		}

		/// <summary>
		/// Reads one Indexes field by position 0 to 12, mixing decimal values with a width-2 int,
		/// Decimals, and a width-6 Time.
		/// </summary>
		private static void ReadIndexes(Indexes value, int index, MicexPtrReader reader)
		{
			switch (index)
			{
				case 0:
					value.Indexboard = reader.GetString(4);
					break;
				case 1:
					value.Indexcode = reader.GetString(12);
					break;
				case 2:
					value.Name = reader.GetString(30);
					break;
				case 3:
					value.Shortname = reader.GetString(10);
					break;
				case 4:
					value.Currentvalue = reader.GetDecimal(9);
					break;
				case 5:
					value.Lastvalue = reader.GetDecimal(9);
					break;
				case 6:
					value.Decimals = reader.GetInt(2);
					break;
				case 7:
					value.Latname = reader.GetString(30);
					break;
				case 8:
					value.Time = reader.GetDateTime(6);
					break;
				case 9:
					value.Openvalue = reader.GetDecimal(9);
					break;
				case 10:
					// Valtoday is the only long in this class read with width 16. Other longs use
					// 10 or 12.
					value.Valtoday = reader.GetLong(16);
					break;
				case 11:
					value.Min = reader.GetDecimal(9);
					break;
				case 12:
					value.Max = reader.GetDecimal(9);
					break;
				default:
					throw new ArgumentOutOfRangeException(nameof(index), LocalizedStrings.UnknownField.Put(index));
			}
		}

		/// <summary>
		/// Reads all thirteen Indexes fields in case order. The widths add up to 155; for example,
		/// Time starts after 4+12+30+10+9+9+2+30 = 106.
		/// </summary>
		private static void ReadIndexesByPtr(Indexes value, MicexPtrReader reader)
		{
			value.Indexboard = reader.GetString(4);
			value.Indexcode = reader.GetString(12);
			value.Name = reader.GetString(30);
			value.Shortname = reader.GetString(10);
			value.Currentvalue = reader.GetDecimal(9);
			value.Lastvalue = reader.GetDecimal(9);
			value.Decimals = reader.GetInt(2);
			value.Latname = reader.GetString(30);
			value.Time = reader.GetDateTime(6);
			value.Openvalue = reader.GetDecimal(9);
			value.Valtoday = reader.GetLong(16);
			value.Min = reader.GetDecimal(9);
			value.Max = reader.GetDecimal(9);
		}

		/// <summary>
		/// Reads one Instrs field by position 0 to 5. Positions 2 to 5 are each width 1 but decode
		/// through four different enum types.
		/// </summary>
		private static void ReadInstrs(Instrs value, int index, MicexPtrReader reader)
		{
			switch (index)
			{
				case 0:
					value.Instrid = reader.GetString(4);
					break;
				case 1:
					value.Instrname = reader.GetString(30);
					break;
				case 2:
					value.Status = reader.Get<Statuses>(1);
					break;
				case 3:
					value.Instrtype = reader.Get<InstrTypes>(1);
					break;
				case 4:
					value.Quotebasis = reader.Get<QuoteBasises>(1);
					break;
				case 5:
					value.Instrfwd = reader.Get<YesNos>(1);
					break;
				default:
					throw new ArgumentOutOfRangeException(nameof(index), LocalizedStrings.UnknownField.Put(index));
			}
		}

		/// <summary>
		/// Reads a full Instrs row in case order. The widths add up to 4+30+1+1+1+1 = 38.
		/// </summary>
		private static void ReadInstrsByPtr(Instrs value, MicexPtrReader reader)
		{
			value.Instrid = reader.GetString(4);
			value.Instrname = reader.GetString(30);
			value.Status = reader.Get<Statuses>(1);
			value.Instrtype = reader.Get<InstrTypes>(1);
			value.Quotebasis = reader.Get<QuoteBasises>(1);
			value.Instrfwd = reader.Get<YesNos>(1);
		}

		/// <summary>
		/// Reads one Markets field by position 0 to 3. Marketid is 4 wide and both names are 30.
		/// </summary>
		private static void ReadMarkets(Markets value, int index, MicexPtrReader reader)
		{
			switch (index)
			{
				case 0:
					value.Marketid = reader.GetString(4);
					break;
				case 1:
					value.Marketname = reader.GetString(30);
					break;
				case 2:
					value.Status = reader.Get<Statuses>(1);
					break;
				case 3:
					value.Latname = reader.GetString(30);
					break;
				default:
					throw new ArgumentOutOfRangeException(nameof(index), LocalizedStrings.UnknownField.Put(index));
			}
		}

		/// <summary>
		/// Reads a full Markets row in case order. The widths add up to 4+30+1+30 = 65.
		/// </summary>
		private static void ReadMarketsByPtr(Markets value, MicexPtrReader reader)
		{
			value.Marketid = reader.GetString(4);
			value.Marketname = reader.GetString(30);
			value.Status = reader.Get<Statuses>(1);
			value.Latname = reader.GetString(30);
		}

		/// <summary>
		/// Reads one Negdealbook field by position 0 to 8. The first five positions match
		/// ExtOrderbook's layout, followed by settlement code, firm, order number and settlement
		/// date.
		/// </summary>
		private static void ReadNegdealbook(Negdealbook value, int index, MicexPtrReader reader)
		{
			switch (index)
			{
				case 0:
					value.Secboard = reader.GetString(4);
					break;
				case 1:
					value.Seccode = reader.GetString(12);
					break;
				case 2:
					value.Buysell = reader.Get<BuySells>(1);
					break;
				case 3:
					value.Price = reader.GetDecimal(9);
					break;
				case 4:
					value.Quantity = reader.GetLong(10);
					break;
				case 5:
					value.Settlecode = reader.GetString(12);
					break;
				case 6:
					value.Firmid = reader.GetString(12);
					break;
				case 7:
					// Orderno is a long read with width 12, wider than the width-10 Quantity above
					// it.
					value.Orderno = reader.GetLong(12);
					break;
				case 8:
					value.Settledate = reader.GetDateTime(8);
					break;
				default:
					throw new ArgumentOutOfRangeException(nameof(index), LocalizedStrings.UnknownField.Put(index));
			}
		}

		/// <summary>
		/// Reads a full Negdealbook row in case order. The widths add up to 4+12+1+9+10+12+12+12+8
		/// = 80.
		/// </summary>
		private static void ReadNegdealbookByPtr(Negdealbook value, MicexPtrReader reader)
		{
			value.Secboard = reader.GetString(4);
			value.Seccode = reader.GetString(12);
			value.Buysell = reader.Get<BuySells>(1);
			value.Price = reader.GetDecimal(9);
			value.Quantity = reader.GetLong(10);
			value.Settlecode = reader.GetString(12);
			value.Firmid = reader.GetString(12);
			value.Orderno = reader.GetLong(12);
			value.Settledate = reader.GetDateTime(8);
		}

		/// <summary>
		/// Reads one Negdeals field by position 0 to 25. Dealtime and Updatetime use width 6, while
		/// Settledate uses width 8.
		/// </summary>
		private static void ReadNegdeals(Negdeals value, int index, MicexPtrReader reader)
		{
			switch (index)
			{
				case 0:
					value.Dealno = reader.GetLong(12);
					break;
				case 1:
					value.Dealtime = reader.GetDateTime(6);
					break;
				case 2:
					// Status here decodes through OrderStatuses, not the Statuses enum used by the
					// reference tables above, even though the width is also 1.
					value.Status = reader.Get<OrderStatuses>(1);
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
					value.Settledate = reader.GetDateTime(8);
					break;
				case 14:
					value.Matchref = reader.GetString(10);
					break;
				case 15:
					value.Settlecode = reader.GetString(12);
					break;
				case 16:
					value.Value = reader.GetDecimal(16);
					break;
				case 17:
					value.Extref = reader.GetString(12);
					break;
				case 18:
					value.Reporate = reader.GetDecimal(9);
					break;
				case 19:
					// Period is a width-1 Periods enum between two 12-wide string fields.
					value.Period = reader.Get<Periods>(1);
					break;
				case 20:
					value.Clientcode = reader.GetString(12);
					break;
				case 21:
					value.Updatetime = reader.GetDateTime(6);
					break;
				case 22:
					value.Bankaccid = reader.GetString(12);
					break;
				case 23:
					value.Baseprice = reader.GetDecimal(9);
					break;
				case 24:
					value.Currencyid = reader.GetString(4);
					break;
				case 25:
					value.Bankid = reader.GetString(12);
					break;
				default:
					throw new ArgumentOutOfRangeException(nameof(index), LocalizedStrings.UnknownField.Put(index));
			}
		}

		/// <summary>
		/// Reads all 26 Negdeals fields in case order. The widths add up to 246; for example, Price
		/// starts after 12+6+1+1+20+12+12+12+12+4+12 = 104.
		/// </summary>
		private static void ReadNegdealsByPtr(Negdeals value, MicexPtrReader reader)
		{
			value.Dealno = reader.GetLong(12);
			value.Dealtime = reader.GetDateTime(6);
			value.Status = reader.Get<OrderStatuses>(1);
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
			value.Settledate = reader.GetDateTime(8);
			value.Matchref = reader.GetString(10);
			value.Settlecode = reader.GetString(12);
			value.Value = reader.GetDecimal(16);
			value.Extref = reader.GetString(12);
			value.Reporate = reader.GetDecimal(9);
			value.Period = reader.Get<Periods>(1);
			value.Clientcode = reader.GetString(12);
			value.Updatetime = reader.GetDateTime(6);
			value.Bankaccid = reader.GetString(12);
			value.Baseprice = reader.GetDecimal(9);
			value.Currencyid = reader.GetString(4);
			value.Bankid = reader.GetString(12);
		}
	}
}
