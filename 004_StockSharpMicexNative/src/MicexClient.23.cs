/*
 * Static helpers on the MicexClient partial class that fill table row objects from a
 * MicexPtrReader, with two readers for each table. The per-field reader is a switch: it takes a
 * column index and sets only that one property, so a caller can apply the columns it receives in
 * any order. The Full reader sets every property in one pass, making the same reader calls in the
 * same order as the switch cases. A row typed object goes in, gets its properties overwritten, and
 * no state is kept between calls, so the methods can run for any table without setup.
 */
namespace StockSharp.Micex.Native
{
	using System;

	using Ecng.Common;
	using Ecng.Collections;

	using StockSharp.Messages;
	using StockSharp.Logging;
	using StockSharp.Localization;

	using StockSharp.Micex.Native.Tables;

	public partial class MicexClient : BaseLogReceiver
	{
		#region ClientAndSystem
		/// <summary>
		/// Sets one Dpauctions property chosen by fieldIndex, using the reader call and length
		/// argument tied to that column; for example, fieldIndex 5 reads GetDecimal(9) into
		/// Lcurrentprice and leaves every other property as it was. Indexes 0 to 11 are accepted,
		/// matching the twelve reads in ReadDpauctionsFull, so a new column must be added to both
		/// methods at the same position.
		/// </summary>
		static void ReadDpauctions(Dpauctions v, int fieldIndex, MicexPtrReader reader)
		{
			switch(fieldIndex)
			{
				case 0:
					v.Secboard = reader.GetString(4);
					break;
				case 1:
					v.Seccode = reader.GetString(12);
					break;
				case 2:
					v.Plannedtime = reader.GetDateTime(6);
					break;
				case 3:
					v.Starttime = reader.GetDateTime(6);
					break;
				case 4:
					v.Endtime = reader.GetDateTime(6);
					break;
				case 5:
					v.Lcurrentprice = reader.GetDecimal(9);
					break;
				case 6:
					v.Priceboundup = reader.GetDecimal(9);
					break;
				case 7:
					v.Pricebounddown = reader.GetDecimal(9);
					break;
				case 8:
					v.Auctprice = reader.GetDecimal(9);
					break;
				case 9:
					v.Value = reader.GetDecimal(16);
					break;
				case 10:
					v.Volume = reader.GetLong(16);
					break;
				case 11:
					v.Numtrades = reader.GetInt(9);
					break;
				// Any index outside the listed cases, negative or too large, ends here. The
				// exception carries the localized UnknownField text with the index put into it, so
				// a column layout that doesn't match these cases fails loudly instead of being
				// skipped.
				default:
					throw new ArgumentOutOfRangeException("fieldIndex",
						StringHelper.Put(LocalizedStrings.UnknownField, fieldIndex));
			}
		}

		/// <summary>
		/// Reads a whole Dpauctions row. The calls pass no offset, so each field comes from
		/// wherever the reader now stands, and their order has to match the switch above: swapping
		/// two lines would shift every later value into the wrong property.
		/// </summary>
		static void ReadDpauctionsFull(Dpauctions v, MicexPtrReader reader2)
		{
			v.Secboard = reader2.GetString(4);
			v.Seccode = reader2.GetString(12);
			v.Plannedtime = reader2.GetDateTime(6);
			v.Starttime = reader2.GetDateTime(6);
			v.Endtime = reader2.GetDateTime(6);
			v.Lcurrentprice = reader2.GetDecimal(9);
			v.Priceboundup = reader2.GetDecimal(9);
			v.Pricebounddown = reader2.GetDecimal(9);
			v.Auctprice = reader2.GetDecimal(9);
			v.Value = reader2.GetDecimal(16);
			v.Volume = reader2.GetLong(16);
			v.Numtrades = reader2.GetInt(9);
		}

		/// <summary>
		/// Per-column reader for ExtMmstats, the widest table here, with indexes 0 to 51. Each case
		/// number equals that field's position in ReadExtMmstatsFull. For example, index 17 reads
		/// GetDecimal(8) into Maxspreadperc, and index 9 reads Agreementdate with GetDateTime(8),
		/// unlike the 6 passed for the other date-time columns in this method.
		/// </summary>
		static void ReadExtMmstats(ExtMmstats v, int fieldIndex, MicexPtrReader reader)
		{
			switch(fieldIndex)
			{
				case 0:
					v.Firmid = reader.GetString(12);
					break;
				case 1:
					v.Secboard = reader.GetString(4);
					break;
				case 2:
					v.Seccode = reader.GetString(12);
					break;
				case 3:
					v.Mmid = reader.GetString(12);
					break;
				case 4:
					v.Parentmmid = reader.GetString(12);
					break;
				case 5:
					v.Trdaccid = reader.GetString(12);
					break;
				case 6:
					v.Clientcode = reader.GetString(12);
					break;
				case 7:
					v.Schemaname = reader.GetString(20);
					break;
				case 8:
					v.Agreement = reader.GetString(12);
					break;
				case 9:
					v.Agreementdate = reader.GetDateTime(8);
					break;
				case 10:
					v.Minspreadvolumebuy = reader.GetLong(10);
					break;
				case 11:
					v.Minspreadvaluebuy = reader.GetDecimal(16);
					break;
				case 12:
					v.Minspreadvolumesell = reader.GetLong(10);
					break;
				case 13:
					v.Minspreadvaluesell = reader.GetDecimal(16);
					break;
				case 14:
					v.Maxtradesvolume = reader.GetLong(10);
					break;
				case 15:
					v.Maxtradesvalue = reader.GetDecimal(16);
					break;
				case 16:
					v.Minpassivetradesvalue = reader.GetDecimal(16);
					break;
				case 17:
					v.Maxspreadperc = reader.GetDecimal(8);
					break;
				case 18:
					v.Maxspreadperc1 = reader.GetDecimal(8);
					break;
				case 19:
					v.Maxspreadperc2 = reader.GetDecimal(8);
					break;
				case 20:
					v.Maxspreadprice = reader.GetDecimal(9);
					break;
				case 21:
					v.Minkeeptime = reader.GetDateTime(6);
					break;
				case 22:
					v.Minkeeppercent = reader.GetDecimal(9);
					break;
				case 23:
					v.Currentspreadperc = reader.GetDecimal(8);
					break;
				case 24:
					v.Currentspreadperc1 = reader.GetDecimal(8);
					break;
				case 25:
					v.Currentspreadperc2 = reader.GetDecimal(8);
					break;
				case 26:
					v.Currentspreadprice = reader.GetDecimal(9);
					break;
				case 27:
					v.Currentminbuyprice = reader.GetDecimal(9);
					break;
				case 28:
					v.Currentmaxsellprice = reader.GetDecimal(9);
					break;
				case 29:
					v.Totalbuyvolume = reader.GetLong(10);
					break;
				case 30:
					v.Totalsellvolume = reader.GetLong(10);
					break;
				case 31:
					v.Publicprice = reader.GetDecimal(9);
					break;
				case 32:
					v.Totalbreachtime = reader.GetDateTime(6);
					break;
				case 33:
					v.Totalkeeptime = reader.GetDateTime(6);
					break;
				case 34:
					v.Totalkeeptime1 = reader.GetDateTime(6);
					break;
				case 35:
					v.Totalkeeptime2 = reader.GetDateTime(6);
					break;
				case 36:
					v.Facttradesvolume = reader.GetLong(10);
					break;
				case 37:
					v.Facttradesvalue = reader.GetDecimal(16);
					break;
				case 38:
					v.Factpassivetradesvolume = reader.GetLong(10);
					break;
				case 39:
					v.Factpassivetradesvalue = reader.GetDecimal(16);
					break;
				case 40:
					// Quotetype is read with a nullable enum type argument, while Processed below
					// uses the non-nullable YesNos. A caller testing this property has to handle a
					// null result.
					v.Quotetype = reader.Get<MMQuoteTypes?>(1);
					break;
				case 41:
					v.Factkeeppercent = reader.GetDecimal(9);
					break;
				case 42:
					v.Factkeeppercent1 = reader.GetDecimal(9);
					break;
				case 43:
					v.Factkeeppercent2 = reader.GetDecimal(9);
					break;
				case 44:
					v.Leftkeeptime = reader.GetDateTime(6);
					break;
				case 45:
					v.Updatetime = reader.GetDateTime(6);
					break;
				case 46:
					v.Processed = reader.Get<YesNos>(1);
					break;
				case 47:
					v.Indicator1 = reader.GetDecimal(6);
					break;
				case 48:
					v.Indicator2 = reader.GetDecimal(6);
					break;
				case 49:
					v.Indicator3 = reader.GetDecimal(6);
					break;
				case 50:
					v.Minshareissues = reader.GetInt(4);
					break;
				case 51:
					v.Completeshareissues = reader.GetInt(4);
					break;
				// Reached for any index above 51 or below 0. It throws the same localized
				// UnknownField error as the other tables, so a caller should not feed it indexes
				// from a different table's layout.
				default:
					throw new ArgumentOutOfRangeException("fieldIndex",
						StringHelper.Put(LocalizedStrings.UnknownField, fieldIndex));
			}
		}

		/// <summary>
		/// Fills all 52 ExtMmstats properties in column order. Every read depends on the ones
		/// before it having used the right call and length argument. A wrong length on, say,
		/// Schemaname (20) would misplace all the values after it.
		/// </summary>
		static void ReadExtMmstatsFull(ExtMmstats v, MicexPtrReader reader2)
		{
			v.Firmid = reader2.GetString(12);
			v.Secboard = reader2.GetString(4);
			v.Seccode = reader2.GetString(12);
			v.Mmid = reader2.GetString(12);
			v.Parentmmid = reader2.GetString(12);
			v.Trdaccid = reader2.GetString(12);
			v.Clientcode = reader2.GetString(12);
			v.Schemaname = reader2.GetString(20);
			v.Agreement = reader2.GetString(12);
			v.Agreementdate = reader2.GetDateTime(8);
			v.Minspreadvolumebuy = reader2.GetLong(10);
			v.Minspreadvaluebuy = reader2.GetDecimal(16);
			v.Minspreadvolumesell = reader2.GetLong(10);
			v.Minspreadvaluesell = reader2.GetDecimal(16);
			v.Maxtradesvolume = reader2.GetLong(10);
			v.Maxtradesvalue = reader2.GetDecimal(16);
			v.Minpassivetradesvalue = reader2.GetDecimal(16);
			v.Maxspreadperc = reader2.GetDecimal(8);
			v.Maxspreadperc1 = reader2.GetDecimal(8);
			v.Maxspreadperc2 = reader2.GetDecimal(8);
			v.Maxspreadprice = reader2.GetDecimal(9);
			v.Minkeeptime = reader2.GetDateTime(6);
			v.Minkeeppercent = reader2.GetDecimal(9);
			v.Currentspreadperc = reader2.GetDecimal(8);
			v.Currentspreadperc1 = reader2.GetDecimal(8);
			v.Currentspreadperc2 = reader2.GetDecimal(8);
			v.Currentspreadprice = reader2.GetDecimal(9);
			v.Currentminbuyprice = reader2.GetDecimal(9);
			v.Currentmaxsellprice = reader2.GetDecimal(9);
			v.Totalbuyvolume = reader2.GetLong(10);
			v.Totalsellvolume = reader2.GetLong(10);
			v.Publicprice = reader2.GetDecimal(9);
			v.Totalbreachtime = reader2.GetDateTime(6);
			v.Totalkeeptime = reader2.GetDateTime(6);
			v.Totalkeeptime1 = reader2.GetDateTime(6);
			v.Totalkeeptime2 = reader2.GetDateTime(6);
			v.Facttradesvolume = reader2.GetLong(10);
			v.Facttradesvalue = reader2.GetDecimal(16);
			v.Factpassivetradesvolume = reader2.GetLong(10);
			v.Factpassivetradesvalue = reader2.GetDecimal(16);
			v.Quotetype = reader2.Get<MMQuoteTypes?>(1);
			v.Factkeeppercent = reader2.GetDecimal(9);
			v.Factkeeppercent1 = reader2.GetDecimal(9);
			v.Factkeeppercent2 = reader2.GetDecimal(9);
			v.Leftkeeptime = reader2.GetDateTime(6);
			v.Updatetime = reader2.GetDateTime(6);
			v.Processed = reader2.Get<YesNos>(1);
			v.Indicator1 = reader2.GetDecimal(6);
			v.Indicator2 = reader2.GetDecimal(6);
			v.Indicator3 = reader2.GetDecimal(6);
			v.Minshareissues = reader2.GetInt(4);
			v.Completeshareissues = reader2.GetInt(4);
		}

		/// <summary>
		/// Per-column reader for ExtOrderbook rows, indexes 0 to 7. Buysell is read as the BuySells
		/// enum with length argument 1, Quantity as a long, and Price and Yield both as decimals
		/// with argument 9. Any other index throws the UnknownField error.
		/// </summary>
		static void ReadExtOrderbook(ExtOrderbook v, int fieldIndex, MicexPtrReader reader)
		{
			switch(fieldIndex)
			{
				case 0:
					v.Secboard = reader.GetString(4);
					break;
				case 1:
					v.Seccode = reader.GetString(12);
					break;
				case 2:
					v.Buysell = reader.Get<BuySells>(1);
					break;
				case 3:
					v.Price = reader.GetDecimal(9);
					break;
				case 4:
					v.Activationtime = reader.GetDateTime(6);
					break;
				case 5:
					v.Quantity = reader.GetLong(10);
					break;
				case 6:
					v.Yield = reader.GetDecimal(9);
					break;
				case 7:
					v.Repovalue = reader.GetDecimal(16);
					break;
				default:
					throw new ArgumentOutOfRangeException("fieldIndex",
						StringHelper.Put(LocalizedStrings.UnknownField, fieldIndex));
			}
		}

		/// <summary>
		/// Reads a full ExtOrderbook row in the switch's order: board, code, side, price,
		/// activation time, quantity, yield, repo value. Keep this sequence in step with the case
		/// numbers in ReadExtOrderbook.
		/// </summary>
		static void ReadExtOrderbookFull(ExtOrderbook v, MicexPtrReader reader2)
		{
			v.Secboard = reader2.GetString(4);
			v.Seccode = reader2.GetString(12);
			v.Buysell = reader2.Get<BuySells>(1);
			v.Price = reader2.GetDecimal(9);
			v.Activationtime = reader2.GetDateTime(6);
			v.Quantity = reader2.GetLong(10);
			v.Yield = reader2.GetDecimal(9);
			v.Repovalue = reader2.GetDecimal(16);
		}

		/// <summary>
		/// Per-column reader for ExtTrades, indexes 0 to 17. Tradeno comes first as a long with
		/// argument 12, so a caller indexing this table should not assume column 0 is the board as
		/// it is in several tables above. For example, index 2 gives Secboard and index 9 gives
		/// Buysell.
		/// </summary>
		static void ReadExtTrades(ExtTrades v, int fieldIndex, MicexPtrReader reader)
		{
			switch(fieldIndex)
			{
				case 0:
					v.Tradeno = reader.GetLong(12);
					break;
				case 1:
					v.Time = reader.GetDateTime(6);
					break;
				case 2:
					v.Secboard = reader.GetString(4);
					break;
				case 3:
					v.Seccode = reader.GetString(12);
					break;
				case 4:
					v.Userid = reader.GetString(12);
					break;
				case 5:
					v.Firmid = reader.GetString(12);
					break;
				case 6:
					v.Lprice = reader.GetDecimal(16);
					break;
				case 7:
					v.Lqty = reader.GetLong(16);
					break;
				case 8:
					// Currcode is the only enum here read with a length argument of 4. The other
					// enum columns in this method pass 1.
					v.Currcode = reader.Get<CurrCodes>(4);
					break;
				case 9:
					v.Buysell = reader.Get<BuySells>(1);
					break;
				case 10:
					v.Exttradestatus = reader.Get<ExtTradeStatuses>(1);
					break;
				case 11:
					v.Foraccount = reader.Get<OwnClis>(1);
					break;
				case 12:
					v.Largetrade = reader.Get<YesNos>(1);
					break;
				case 13:
					v.Settledate = reader.GetDateTime(8);
					break;
				case 14:
					v.Settlecode = reader.GetString(12);
					break;
				case 15:
					v.Regnumber = reader.GetString(20);
					break;
				case 16:
					v.Brokerref = reader.GetString(20);
					break;
				case 17:
					v.Extref = reader.GetString(12);
					break;
				default:
					throw new ArgumentOutOfRangeException("fieldIndex",
						StringHelper.Put(LocalizedStrings.UnknownField, fieldIndex));
			}
		}

		/// <summary>
		/// Reads a complete ExtTrades row. The five enum reads in the middle come one after
		/// another, so a changed length on any one of them would misalign Settledate and the string
		/// columns that follow.
		/// </summary>
		static void ReadExtTradesFull(ExtTrades v, MicexPtrReader reader2)
		{
			v.Tradeno = reader2.GetLong(12);
			v.Time = reader2.GetDateTime(6);
			v.Secboard = reader2.GetString(4);
			v.Seccode = reader2.GetString(12);
			v.Userid = reader2.GetString(12);
			v.Firmid = reader2.GetString(12);
			v.Lprice = reader2.GetDecimal(16);
			v.Lqty = reader2.GetLong(16);
			v.Currcode = reader2.Get<CurrCodes>(4);
			v.Buysell = reader2.Get<BuySells>(1);
			v.Exttradestatus = reader2.Get<ExtTradeStatuses>(1);
			v.Foraccount = reader2.Get<OwnClis>(1);
			v.Largetrade = reader2.Get<YesNos>(1);
			v.Settledate = reader2.GetDateTime(8);
			v.Settlecode = reader2.GetString(12);
			v.Regnumber = reader2.GetString(20);
			v.Brokerref = reader2.GetString(20);
			v.Extref = reader2.GetString(12);
		}

		/// <summary>
		/// Per-column reader for Firms, indexes 0 to 4. Firmname uses the largest string length
		/// here (30). Status and Fullcoveredflag are enum reads with argument 1.
		/// </summary>
		static void ReadFirms(Firms v, int fieldIndex, MicexPtrReader reader)
		{
			switch(fieldIndex)
			{
				case 0:
					v.Firmid = reader.GetString(12);
					break;
				case 1:
					v.Firmname = reader.GetString(30);
					break;
				case 2:
					v.Status = reader.Get<Statuses>(1);
					break;
				case 3:
					v.Exchange = reader.GetString(4);
					break;
				case 4:
					v.Fullcoveredflag = reader.Get<YesNos>(1);
					break;
				default:
					throw new ArgumentOutOfRangeException("fieldIndex",
						StringHelper.Put(LocalizedStrings.UnknownField, fieldIndex));
			}
		}

		/// <summary>
		/// Reads all five Firms properties in case order, for rows that arrive as one complete
		/// block rather than column by column.
		/// </summary>
		static void ReadFirmsFull(Firms v, MicexPtrReader reader2)
		{
			v.Firmid = reader2.GetString(12);
			v.Firmname = reader2.GetString(30);
			v.Status = reader2.Get<Statuses>(1);
			v.Exchange = reader2.GetString(4);
			v.Fullcoveredflag = reader2.Get<YesNos>(1);
		}

		/// <summary>
		/// Per-column reader for FirmHoldingTotal, indexes 0 to 7. Two string keys come first, then
		/// six position quantities, all read as long with argument 16. For example, index 3 sets
		/// Currentpos and index 7 sets Usqtys.
		/// </summary>
		static void ReadFirmHoldingTotal(FirmHoldingTotal v, int fieldIndex, MicexPtrReader reader)
		{
			switch(fieldIndex)
			{
				case 0:
					v.Firmid = reader.GetString(12);
					break;
				case 1:
					v.Seccode = reader.GetString(12);
					break;
				case 2:
					v.Openbal = reader.GetLong(16);
					break;
				case 3:
					v.Currentpos = reader.GetLong(16);
					break;
				case 4:
					v.Plannedposbuy = reader.GetLong(16);
					break;
				case 5:
					v.Plannedpossell = reader.GetLong(16);
					break;
				case 6:
					v.Usqtyb = reader.GetLong(16);
					break;
				case 7:
					v.Usqtys = reader.GetLong(16);
					break;
				default:
					throw new ArgumentOutOfRangeException("fieldIndex",
						StringHelper.Put(LocalizedStrings.UnknownField, fieldIndex));
			}
		}

		/// <summary>
		/// Reads a full FirmHoldingTotal row. Because the six quantity reads are identical calls,
		/// an order mistake among them would raise no error and would only swap values silently, so
		/// their sequence must match the switch exactly.
		/// </summary>
		static void ReadFirmHoldingTotalFull(FirmHoldingTotal v, MicexPtrReader reader2)
		{
			v.Firmid = reader2.GetString(12);
			v.Seccode = reader2.GetString(12);
			v.Openbal = reader2.GetLong(16);
			v.Currentpos = reader2.GetLong(16);
			v.Plannedposbuy = reader2.GetLong(16);
			v.Plannedpossell = reader2.GetLong(16);
			v.Usqtyb = reader2.GetLong(16);
			v.Usqtys = reader2.GetLong(16);
		}

		/// <summary>
		/// Per-column reader for Indexes, indexes 0 to 12. It mixes strings, decimals, one GetInt
		/// and one GetLong. Valtoday at index 10 is read as a long, though the nearby value columns
		/// are decimals.
		/// </summary>
		static void ReadIndexes(Indexes v, int fieldIndex, MicexPtrReader reader)
		{
			switch(fieldIndex)
			{
				case 0:
					v.Indexboard = reader.GetString(4);
					break;
				case 1:
					v.Indexcode = reader.GetString(12);
					break;
				case 2:
					v.Name = reader.GetString(30);
					break;
				case 3:
					v.Shortname = reader.GetString(10);
					break;
				case 4:
					v.Currentvalue = reader.GetDecimal(9);
					break;
				case 5:
					v.Lastvalue = reader.GetDecimal(9);
					break;
				case 6:
					// Decimals is read with GetInt and a length argument of 2, the smallest
					// integer read in this file.
					v.Decimals = reader.GetInt(2);
					break;
				case 7:
					v.Latname = reader.GetString(30);
					break;
				case 8:
					v.Time = reader.GetDateTime(6);
					break;
				case 9:
					v.Openvalue = reader.GetDecimal(9);
					break;
				case 10:
					v.Valtoday = reader.GetLong(16);
					break;
				case 11:
					v.Min = reader.GetDecimal(9);
					break;
				case 12:
					v.Max = reader.GetDecimal(9);
					break;
				default:
					throw new ArgumentOutOfRangeException("fieldIndex",
						StringHelper.Put(LocalizedStrings.UnknownField, fieldIndex));
			}
		}

		/// <summary>
		/// Reads a whole Indexes row in the case order, from Indexboard through Max. Name and
		/// Latname both pass 30, and Shortname passes 10.
		/// </summary>
		static void ReadIndexesFull(Indexes v, MicexPtrReader reader2)
		{
			v.Indexboard = reader2.GetString(4);
			v.Indexcode = reader2.GetString(12);
			v.Name = reader2.GetString(30);
			v.Shortname = reader2.GetString(10);
			v.Currentvalue = reader2.GetDecimal(9);
			v.Lastvalue = reader2.GetDecimal(9);
			v.Decimals = reader2.GetInt(2);
			v.Latname = reader2.GetString(30);
			v.Time = reader2.GetDateTime(6);
			v.Openvalue = reader2.GetDecimal(9);
			v.Valtoday = reader2.GetLong(16);
			v.Min = reader2.GetDecimal(9);
			v.Max = reader2.GetDecimal(9);
		}

		/// <summary>
		/// Per-column reader for Instruments, indexes 0 to 4. Three of the five columns are enum
		/// reads (Status, Instrtype, Quotebasis), each with argument 1.
		/// </summary>
		static void ReadInstruments(Instruments v, int fieldIndex, MicexPtrReader reader)
		{
			switch(fieldIndex)
			{
				case 0:
					v.Instrid = reader.GetString(4);
					break;
				case 1:
					v.Instrname = reader.GetString(30);
					break;
				case 2:
					v.Status = reader.Get<Statuses>(1);
					break;
				case 3:
					v.Instrtype = reader.Get<InstrTypes>(1);
					break;
				case 4:
					v.Quotebasis = reader.Get<QuoteBasises>(1);
					break;
				default:
					throw new ArgumentOutOfRangeException("fieldIndex",
						StringHelper.Put(LocalizedStrings.UnknownField, fieldIndex));
			}
		}

		/// <summary>
		/// Reads all Instruments properties in sequence. It is the same as calling ReadInstruments
		/// for indexes 0 through 4 in order on a reader positioned at the row start.
		/// </summary>
		static void ReadInstrumentsFull(Instruments v, MicexPtrReader reader2)
		{
			v.Instrid = reader2.GetString(4);
			v.Instrname = reader2.GetString(30);
			v.Status = reader2.Get<Statuses>(1);
			v.Instrtype = reader2.Get<InstrTypes>(1);
			v.Quotebasis = reader2.Get<QuoteBasises>(1);
		}

		/// <summary>
		/// Per-column reader for Markets, indexes 0 to 3. Only Status is an enum; the other three
		/// are strings with arguments 4, 30 and 30.
		/// </summary>
		static void ReadMarkets(Markets v, int fieldIndex, MicexPtrReader reader)
		{
			switch(fieldIndex)
			{
				case 0:
					v.Marketid = reader.GetString(4);
					break;
				case 1:
					v.Marketname = reader.GetString(30);
					break;
				case 2:
					v.Status = reader.Get<Statuses>(1);
					break;
				case 3:
					v.Latname = reader.GetString(30);
					break;
				default:
					throw new ArgumentOutOfRangeException("fieldIndex",
						StringHelper.Put(LocalizedStrings.UnknownField, fieldIndex));
			}
		}

		/// <summary>
		/// Reads a full Markets row. With four reads this is the shortest layout here, and index 4
		/// or above would make ReadMarkets throw.
		/// </summary>
		static void ReadMarketsFull(Markets v, MicexPtrReader reader2)
		{
			v.Marketid = reader2.GetString(4);
			v.Marketname = reader2.GetString(30);
			v.Status = reader2.Get<Statuses>(1);
			v.Latname = reader2.GetString(30);
		}

		/// <summary>
		/// Per-column reader for MmStats, indexes 0 to 16. It shares many property names with
		/// ExtMmstats but not their positions: Quotetype is index 12 here and index 40 there. Each
		/// table's own switch has to be used for its indexes.
		/// </summary>
		static void ReadMmStats(MmStats v, int fieldIndex, MicexPtrReader reader)
		{
			switch(fieldIndex)
			{
				case 0:
					v.Firmid = reader.GetString(12);
					break;
				case 1:
					v.Secboard = reader.GetString(4);
					break;
				case 2:
					v.Seccode = reader.GetString(12);
					break;
				case 3:
					v.Totalbuy = reader.GetLong(10);
					break;
				case 4:
					v.Totalsell = reader.GetLong(10);
					break;
				case 5:
					v.Buymgf = reader.GetLong(10);
					break;
				case 6:
					v.Sellmgf = reader.GetLong(10);
					break;
				case 7:
					v.Spread = reader.GetDecimal(9);
					break;
				case 8:
					v.Spreadlimit = reader.GetDecimal(9);
					break;
				case 9:
					v.Totalkeeptime = reader.GetDateTime(6);
					break;
				case 10:
					v.Voltraded = reader.GetLong(10);
					break;
				case 11:
					v.Fairvolume = reader.GetLong(10);
					break;
				case 12:
					// Quotetype is read as a nullable enum, as in ReadExtMmstats, so the property
					// may come back null while Processed uses a non-nullable enum.
					v.Quotetype = reader.Get<MMQuoteTypes?>(1);
					break;
				case 13:
					v.Factkeeppercent = reader.GetDecimal(9);
					break;
				case 14:
					v.Leftkeeptime = reader.GetDateTime(6);
					break;
				case 15:
					v.Updatetime = reader.GetDateTime(6);
					break;
				case 16:
					v.Processed = reader.Get<YesNos>(1);
					break;
				default:
					throw new ArgumentOutOfRangeException("fieldIndex",
						StringHelper.Put(LocalizedStrings.UnknownField, fieldIndex));
			}
		}

		/// <summary>
		/// Reads a complete MmStats row of 17 fields in case order. The four long reads with
		/// argument 10 near the start (Totalbuy through Sellmgf) are interchangeable in type, so a
		/// misordering would go unnoticed.
		/// </summary>
		static void ReadMmStatsFull(MmStats v, MicexPtrReader reader2)
		{
			v.Firmid = reader2.GetString(12);
			v.Secboard = reader2.GetString(4);
			v.Seccode = reader2.GetString(12);
			v.Totalbuy = reader2.GetLong(10);
			v.Totalsell = reader2.GetLong(10);
			v.Buymgf = reader2.GetLong(10);
			v.Sellmgf = reader2.GetLong(10);
			v.Spread = reader2.GetDecimal(9);
			v.Spreadlimit = reader2.GetDecimal(9);
			v.Totalkeeptime = reader2.GetDateTime(6);
			v.Voltraded = reader2.GetLong(10);
			v.Fairvolume = reader2.GetLong(10);
			v.Quotetype = reader2.Get<MMQuoteTypes?>(1);
			v.Factkeeppercent = reader2.GetDecimal(9);
			v.Leftkeeptime = reader2.GetDateTime(6);
			v.Updatetime = reader2.GetDateTime(6);
			v.Processed = reader2.Get<YesNos>(1);
		}

		/// <summary>
		/// Per-column reader for Negdealbook, indexes 0 to 8. Orderno is the last column, read as a
		/// long with argument 12, and Firmid and Settlecode are strings with argument 12.
		/// </summary>
		static void ReadNegdealbook(Negdealbook v, int fieldIndex, MicexPtrReader reader)
		{
			switch(fieldIndex)
			{
				case 0:
					v.Secboard = reader.GetString(4);
					break;
				case 1:
					v.Seccode = reader.GetString(12);
					break;
				case 2:
					v.Buysell = reader.Get<BuySells>(1);
					break;
				case 3:
					v.Price = reader.GetDecimal(9);
					break;
				case 4:
					v.Yield = reader.GetDecimal(9);
					break;
				case 5:
					v.Quantity = reader.GetLong(10);
					break;
				case 6:
					v.Settlecode = reader.GetString(12);
					break;
				case 7:
					v.Firmid = reader.GetString(12);
					break;
				case 8:
					v.Orderno = reader.GetLong(12);
					break;
				default:
					throw new ArgumentOutOfRangeException("fieldIndex",
						StringHelper.Put(LocalizedStrings.UnknownField, fieldIndex));
			}
		}

		/// <summary>
		/// Reads a full Negdealbook row, ending with Orderno. The order matches ReadNegdealbook so
		/// that either path fills the same properties from the same columns.
		/// </summary>
		static void ReadNegdealbookFull(Negdealbook v, MicexPtrReader reader2)
		{
			v.Secboard = reader2.GetString(4);
			v.Seccode = reader2.GetString(12);
			v.Buysell = reader2.Get<BuySells>(1);
			v.Price = reader2.GetDecimal(9);
			v.Yield = reader2.GetDecimal(9);
			v.Quantity = reader2.GetLong(10);
			v.Settlecode = reader2.GetString(12);
			v.Firmid = reader2.GetString(12);
			v.Orderno = reader2.GetLong(12);
		}
		#endregion ClientAndSystem
	}
}
