/*
 * Decodes rows of eleven MICEX tables, from Dpauctions through Negdealbook, out of a
 * MicexPtrReader into the matching table objects, as static helpers on the partial MicexClient.
 * Each table has two methods. The Field method sets one property chosen by its zero-based column
 * index. The Message method reads every column in that same index order. Both rely on the reader
 * handing out values one after another, so the order of the reads decides which value lands in
 * which property. Case N of a Field switch and the N-th read of the matching Message method must
 * therefore name the same property, with the same reader call and the same argument.
 */
namespace StockSharp.Micex.Native
{
	using System;

	using Ecng.Common;

	using StockSharp.Logging;
	using StockSharp.Localization;
	using StockSharp.Micex.Native.Tables;

	partial class MicexClient
	{
		/// <summary>
		/// Sets one property of msg, chosen by index 0 to 11, from the reader's next value, and
		/// leaves every other property as it was, so a row can be updated one column at a time. For
		/// example, index 5 reads a decimal with argument 9 into Lcurrentprice and nothing else.
		/// Index 12 or any negative index falls through to the default branch.
		/// </summary>
		private static void WriteDpauctionsField(Dpauctions msg, int index, MicexPtrReader reader)
		{
			switch (index)
			{
				case 0:
					msg.Secboard = reader.GetString(4);
					break;
				case 1:
					msg.Seccode = reader.GetString(12);
					break;
				case 2:
					msg.Plannedtime = reader.GetDateTime(6);
					break;
				case 3:
					msg.Starttime = reader.GetDateTime(6);
					break;
				case 4:
					msg.Endtime = reader.GetDateTime(6);
					break;
				case 5:
					msg.Lcurrentprice = reader.GetDecimal(9);
					break;
				case 6:
					msg.Priceboundup = reader.GetDecimal(9);
					break;
				case 7:
					msg.Pricebounddown = reader.GetDecimal(9);
					break;
				case 8:
					msg.Auctprice = reader.GetDecimal(9);
					break;
				case 9:
					msg.Value = reader.GetDecimal(16);
					break;
				case 10:
					msg.Volume = reader.GetLong(16);
					break;
				case 11:
					msg.Numtrades = reader.GetInt(9);
					break;
				default:
					// An unknown column is an error, not skipped silently. The parameter name is
					// the table name, and UnknownField.Put puts the offending index into the
					// message, so a bad index 12 is reported together with the table it was meant
					// for.
					throw new ArgumentOutOfRangeException("Dpauctions", LocalizedStrings.UnknownField.Put(index));
			}
		}

		/// <summary>
		/// Reads a whole Dpauctions row as twelve values taken from the reader in column order 0 to
		/// 11. Moving a statement would shift every later value into the wrong property. Each read
		/// mirrors the case of the same number in WriteDpauctionsField.
		/// </summary>
		private static void WriteDpauctionsMessage(Dpauctions msg, MicexPtrReader reader)
		{
			msg.Secboard = reader.GetString(4);
			msg.Seccode = reader.GetString(12);
			msg.Plannedtime = reader.GetDateTime(6);
			msg.Starttime = reader.GetDateTime(6);
			msg.Endtime = reader.GetDateTime(6);
			msg.Lcurrentprice = reader.GetDecimal(9);
			msg.Priceboundup = reader.GetDecimal(9);
			msg.Pricebounddown = reader.GetDecimal(9);
			msg.Auctprice = reader.GetDecimal(9);
			msg.Value = reader.GetDecimal(16);
			msg.Volume = reader.GetLong(16);
			msg.Numtrades = reader.GetInt(9);
		}

		/// <summary>
		/// The widest table here, with indexes 0 to 45. Most columns are strings, decimals, longs
		/// or date-times. Two are enums read through the generic Get: index 39 gives Quotetype as
		/// MMQuoteTypes, and index 45 gives Processed as YesNos. Any index from 46 up, or below 0,
		/// throws. As with the other tables, msg is changed only in the one property that was
		/// picked.
		/// </summary>
		private static void WriteExtMmstatsField(ExtMmstats msg, int index, MicexPtrReader reader)
		{
			switch (index)
			{
				case 0:
					msg.Secboard = reader.GetString(4);
					break;
				case 1:
					msg.Seccode = reader.GetString(12);
					break;
				case 2:
					msg.Mmid = reader.GetString(12);
					break;
				case 3:
					msg.Parentmmid = reader.GetString(12);
					break;
				case 4:
					msg.Trdaccid = reader.GetString(12);
					break;
				case 5:
					msg.Clientcode = reader.GetString(12);
					break;
				case 6:
					msg.Schemaname = reader.GetString(20);
					break;
				case 7:
					msg.Agreement = reader.GetString(12);
					break;
				case 8:
					// Agreementdate uses GetDateTime with argument 8, while the time columns of
					// this table pass 6. The Message method must pass the same 8 at position 8.
					msg.Agreementdate = reader.GetDateTime(8);
					break;
				case 9:
					msg.Minspreadvolumebuy = reader.GetLong(10);
					break;
				case 10:
					msg.Minspreadvaluebuy = reader.GetDecimal(16);
					break;
				case 11:
					msg.Minspreadvolumesell = reader.GetLong(10);
					break;
				case 12:
					msg.Minspreadvaluesell = reader.GetDecimal(16);
					break;
				case 13:
					msg.Maxtradesvolume = reader.GetLong(10);
					break;
				case 14:
					msg.Maxtradesvalue = reader.GetDecimal(16);
					break;
				case 15:
					msg.Minpassivetradesvalue = reader.GetDecimal(16);
					break;
				case 16:
					msg.Maxspreadperc = reader.GetDecimal(8);
					break;
				case 17:
					msg.Maxspreadperc1 = reader.GetDecimal(8);
					break;
				case 18:
					msg.Maxspreadperc2 = reader.GetDecimal(8);
					break;
				case 19:
					msg.Maxspreadprice = reader.GetDecimal(9);
					break;
				case 20:
					msg.Minkeeptime = reader.GetDateTime(6);
					break;
				case 21:
					msg.Minkeeppercent = reader.GetDecimal(9);
					break;
				case 22:
					msg.Currentspreadperc = reader.GetDecimal(8);
					break;
				case 23:
					msg.Currentspreadperc1 = reader.GetDecimal(8);
					break;
				case 24:
					msg.Currentspreadperc2 = reader.GetDecimal(8);
					break;
				case 25:
					msg.Currentspreadprice = reader.GetDecimal(9);
					break;
				case 26:
					msg.Currentminbuyprice = reader.GetDecimal(9);
					break;
				case 27:
					msg.Currentmaxsellprice = reader.GetDecimal(9);
					break;
				case 28:
					msg.Totalbuyvolume = reader.GetLong(10);
					break;
				case 29:
					msg.Totalsellvolume = reader.GetLong(10);
					break;
				case 30:
					msg.Publicprice = reader.GetDecimal(9);
					break;
				case 31:
					msg.Totalbreachtime = reader.GetDateTime(6);
					break;
				case 32:
					msg.Totalkeeptime = reader.GetDateTime(6);
					break;
				case 33:
					msg.Totalkeeptime1 = reader.GetDateTime(6);
					break;
				case 34:
					msg.Totalkeeptime2 = reader.GetDateTime(6);
					break;
				case 35:
					msg.Facttradesvolume = reader.GetLong(10);
					break;
				case 36:
					msg.Facttradesvalue = reader.GetDecimal(16);
					break;
				case 37:
					msg.Factpassivetradesvolume = reader.GetLong(10);
					break;
				case 38:
					msg.Factpassivetradesvalue = reader.GetDecimal(16);
					break;
				case 39:
					// Enumerated columns go through Get with the target enum as its type and
					// argument 1. The Message method repeats this call at position 39.
					msg.Quotetype = reader.Get<MMQuoteTypes>(1);
					break;
				case 40:
					msg.Factkeeppercent = reader.GetDecimal(9);
					break;
				case 41:
					msg.Factkeeppercent1 = reader.GetDecimal(9);
					break;
				case 42:
					msg.Factkeeppercent2 = reader.GetDecimal(9);
					break;
				case 43:
					msg.Leftkeeptime = reader.GetDateTime(6);
					break;
				case 44:
					msg.Updatetime = reader.GetDateTime(6);
					break;
				case 45:
					msg.Processed = reader.Get<YesNos>(1);
					break;
				default:
					// Index 46 and above, or a negative index, ends here. The parameter name
					// identifies ExtMmstats.
					throw new ArgumentOutOfRangeException("ExtMmstats", LocalizedStrings.UnknownField.Put(index));
			}
		}

		/// <summary>
		/// Reads all 46 ExtMmstats columns in index order. The three Maxspreadperc reads, the three
		/// Currentspreadperc reads and the four Totalbreachtime/Totalkeeptime reads each sit next
		/// to reads of the same type. Swapping two of them would raise no error; the values would
		/// just land in the wrong properties. Keep this list and the switch above in the same
		/// order.
		/// </summary>
		private static void WriteExtMmstatsMessage(ExtMmstats msg, MicexPtrReader reader)
		{
			msg.Secboard = reader.GetString(4);
			msg.Seccode = reader.GetString(12);
			msg.Mmid = reader.GetString(12);
			msg.Parentmmid = reader.GetString(12);
			msg.Trdaccid = reader.GetString(12);
			msg.Clientcode = reader.GetString(12);
			msg.Schemaname = reader.GetString(20);
			msg.Agreement = reader.GetString(12);
			msg.Agreementdate = reader.GetDateTime(8);
			msg.Minspreadvolumebuy = reader.GetLong(10);
			msg.Minspreadvaluebuy = reader.GetDecimal(16);
			msg.Minspreadvolumesell = reader.GetLong(10);
			msg.Minspreadvaluesell = reader.GetDecimal(16);
			msg.Maxtradesvolume = reader.GetLong(10);
			msg.Maxtradesvalue = reader.GetDecimal(16);
			msg.Minpassivetradesvalue = reader.GetDecimal(16);
			msg.Maxspreadperc = reader.GetDecimal(8);
			msg.Maxspreadperc1 = reader.GetDecimal(8);
			msg.Maxspreadperc2 = reader.GetDecimal(8);
			msg.Maxspreadprice = reader.GetDecimal(9);
			msg.Minkeeptime = reader.GetDateTime(6);
			msg.Minkeeppercent = reader.GetDecimal(9);
			msg.Currentspreadperc = reader.GetDecimal(8);
			msg.Currentspreadperc1 = reader.GetDecimal(8);
			msg.Currentspreadperc2 = reader.GetDecimal(8);
			msg.Currentspreadprice = reader.GetDecimal(9);
			msg.Currentminbuyprice = reader.GetDecimal(9);
			msg.Currentmaxsellprice = reader.GetDecimal(9);
			msg.Totalbuyvolume = reader.GetLong(10);
			msg.Totalsellvolume = reader.GetLong(10);
			msg.Publicprice = reader.GetDecimal(9);
			msg.Totalbreachtime = reader.GetDateTime(6);
			msg.Totalkeeptime = reader.GetDateTime(6);
			msg.Totalkeeptime1 = reader.GetDateTime(6);
			msg.Totalkeeptime2 = reader.GetDateTime(6);
			msg.Facttradesvolume = reader.GetLong(10);
			msg.Facttradesvalue = reader.GetDecimal(16);
			msg.Factpassivetradesvolume = reader.GetLong(10);
			msg.Factpassivetradesvalue = reader.GetDecimal(16);
			msg.Quotetype = reader.Get<MMQuoteTypes>(1);
			msg.Factkeeppercent = reader.GetDecimal(9);
			msg.Factkeeppercent1 = reader.GetDecimal(9);
			msg.Factkeeppercent2 = reader.GetDecimal(9);
			msg.Leftkeeptime = reader.GetDateTime(6);
			msg.Updatetime = reader.GetDateTime(6);
			msg.Processed = reader.Get<YesNos>(1);
		}

		/// <summary>
		/// Decodes one ExtOrderbook column, index 0 to 7. Buysell at index 2 is an enum read as
		/// BuySells with argument 1. Price and Yield both pass 9, and Repovalue passes 16. Other
		/// indexes throw.
		/// </summary>
		private static void WriteExtOrderbookField(ExtOrderbook msg, int index, MicexPtrReader reader)
		{
			switch (index)
			{
				case 0:
					msg.Secboard = reader.GetString(4);
					break;
				case 1:
					msg.Seccode = reader.GetString(12);
					break;
				case 2:
					msg.Buysell = reader.Get<BuySells>(1);
					break;
				case 3:
					msg.Price = reader.GetDecimal(9);
					break;
				case 4:
					msg.Activationtime = reader.GetDateTime(6);
					break;
				case 5:
					msg.Quantity = reader.GetLong(10);
					break;
				case 6:
					msg.Yield = reader.GetDecimal(9);
					break;
				case 7:
					msg.Repovalue = reader.GetDecimal(16);
					break;
				default:
					throw new ArgumentOutOfRangeException("ExtOrderbook", LocalizedStrings.UnknownField.Put(index));
			}
		}

		/// <summary>
		/// Reads the eight ExtOrderbook columns in index order. Price, Yield and Repovalue are all
		/// decimals, so a misordered read would go undetected.
		/// </summary>
		private static void WriteExtOrderbookMessage(ExtOrderbook msg, MicexPtrReader reader)
		{
			msg.Secboard = reader.GetString(4);
			msg.Seccode = reader.GetString(12);
			msg.Buysell = reader.Get<BuySells>(1);
			msg.Price = reader.GetDecimal(9);
			msg.Activationtime = reader.GetDateTime(6);
			msg.Quantity = reader.GetLong(10);
			msg.Yield = reader.GetDecimal(9);
			msg.Repovalue = reader.GetDecimal(16);
		}

		/// <summary>
		/// Unlike most tables here, ExtTrades does not start with Secboard. Index 0 is Tradeno and
		/// index 1 is Time, so Secboard is index 2 and Seccode is index 3. Indexes run up to 17
		/// (Extref). Five columns, 8 to 12, are enums read through the generic Get.
		/// </summary>
		private static void WriteExtTradesField(ExtTrades msg, int index, MicexPtrReader reader)
		{
			switch (index)
			{
				case 0:
					msg.Tradeno = reader.GetLong(12);
					break;
				case 1:
					msg.Time = reader.GetDateTime(6);
					break;
				case 2:
					msg.Secboard = reader.GetString(4);
					break;
				case 3:
					msg.Seccode = reader.GetString(12);
					break;
				case 4:
					msg.Userid = reader.GetString(12);
					break;
				case 5:
					msg.Firmid = reader.GetString(12);
					break;
				case 6:
					msg.Lprice = reader.GetDecimal(16);
					break;
				case 7:
					msg.Lqty = reader.GetLong(16);
					break;
				case 8:
					// Currcode is the one enum column here that passes argument 4 rather than 1.
					// The Message method repeats that argument.
					msg.Currcode = reader.Get<CurrCodes>(4);
					break;
				case 9:
					msg.Buysell = reader.Get<BuySells>(1);
					break;
				case 10:
					msg.Exttradestatus = reader.Get<ExtTradeStatuses>(1);
					break;
				case 11:
					msg.Foraccount = reader.Get<OwnClis>(1);
					break;
				case 12:
					msg.Largetrade = reader.Get<YesNos>(1);
					break;
				case 13:
					// Settledate passes 8 to GetDateTime, where Time at index 1 passes 6.
					msg.Settledate = reader.GetDateTime(8);
					break;
				case 14:
					msg.Settlecode = reader.GetString(12);
					break;
				case 15:
					msg.Regnumber = reader.GetString(20);
					break;
				case 16:
					msg.Brokerref = reader.GetString(20);
					break;
				case 17:
					msg.Extref = reader.GetString(12);
					break;
				default:
					throw new ArgumentOutOfRangeException("ExtTrades", LocalizedStrings.UnknownField.Put(index));
			}
		}

		/// <summary>
		/// Reads all eighteen ExtTrades columns starting from Tradeno. The five enum reads in the
		/// middle must stay in the same order as cases 8 to 12 above.
		/// </summary>
		private static void WriteExtTradesMessage(ExtTrades msg, MicexPtrReader reader)
		{
			msg.Tradeno = reader.GetLong(12);
			msg.Time = reader.GetDateTime(6);
			msg.Secboard = reader.GetString(4);
			msg.Seccode = reader.GetString(12);
			msg.Userid = reader.GetString(12);
			msg.Firmid = reader.GetString(12);
			msg.Lprice = reader.GetDecimal(16);
			msg.Lqty = reader.GetLong(16);
			msg.Currcode = reader.Get<CurrCodes>(4);
			msg.Buysell = reader.Get<BuySells>(1);
			msg.Exttradestatus = reader.Get<ExtTradeStatuses>(1);
			msg.Foraccount = reader.Get<OwnClis>(1);
			msg.Largetrade = reader.Get<YesNos>(1);
			msg.Settledate = reader.GetDateTime(8);
			msg.Settlecode = reader.GetString(12);
			msg.Regnumber = reader.GetString(20);
			msg.Brokerref = reader.GetString(20);
			msg.Extref = reader.GetString(12);
		}

		/// <summary>
		/// Decodes one Firms column, index 0 to 4. Status and Fullcoveredflag are enums read with
		/// argument 1. The two string columns Firmname and Exchange pass 30 and 4.
		/// </summary>
		private static void WriteFirmsField(Firms msg, int index, MicexPtrReader reader)
		{
			switch (index)
			{
				case 0:
					msg.Firmid = reader.GetString(12);
					break;
				case 1:
					msg.Firmname = reader.GetString(30);
					break;
				case 2:
					msg.Status = reader.Get<Statuses>(1);
					break;
				case 3:
					msg.Exchange = reader.GetString(4);
					break;
				case 4:
					msg.Fullcoveredflag = reader.Get<YesNos>(1);
					break;
				default:
					throw new ArgumentOutOfRangeException("Firms", LocalizedStrings.UnknownField.Put(index));
			}
		}

		/// <summary>
		/// Reads the five Firms columns in index order.
		/// </summary>
		private static void WriteFirmsMessage(Firms msg, MicexPtrReader reader)
		{
			msg.Firmid = reader.GetString(12);
			msg.Firmname = reader.GetString(30);
			msg.Status = reader.Get<Statuses>(1);
			msg.Exchange = reader.GetString(4);
			msg.Fullcoveredflag = reader.Get<YesNos>(1);
		}

		/// <summary>
		/// Decodes one FirmHoldingTotal column, index 0 to 7. The two leading columns are strings.
		/// The six after them are all GetLong(16): Openbal at 2 through Usqtys at 7. Any other
		/// index throws.
		/// </summary>
		private static void WriteFirmHoldingTotalField(FirmHoldingTotal msg, int index, MicexPtrReader reader)
		{
			switch (index)
			{
				case 0:
					msg.Firmid = reader.GetString(12);
					break;
				case 1:
					msg.Seccode = reader.GetString(12);
					break;
				case 2:
					msg.Openbal = reader.GetLong(16);
					break;
				case 3:
					msg.Currentpos = reader.GetLong(16);
					break;
				case 4:
					msg.Plannedposbuy = reader.GetLong(16);
					break;
				case 5:
					msg.Plannedpossell = reader.GetLong(16);
					break;
				case 6:
					msg.Usqtyb = reader.GetLong(16);
					break;
				case 7:
					msg.Usqtys = reader.GetLong(16);
					break;
				default:
					throw new ArgumentOutOfRangeException("FirmHoldingTotal", LocalizedStrings.UnknownField.Put(index));
			}
		}

		/// <summary>
		/// Reads the eight FirmHoldingTotal columns in order. The six long reads after Seccode are
		/// interchangeable in type, so their order alone decides which property each value fills.
		/// </summary>
		private static void WriteFirmHoldingTotalMessage(FirmHoldingTotal msg, MicexPtrReader reader)
		{
			msg.Firmid = reader.GetString(12);
			msg.Seccode = reader.GetString(12);
			msg.Openbal = reader.GetLong(16);
			msg.Currentpos = reader.GetLong(16);
			msg.Plannedposbuy = reader.GetLong(16);
			msg.Plannedpossell = reader.GetLong(16);
			msg.Usqtyb = reader.GetLong(16);
			msg.Usqtys = reader.GetLong(16);
		}

		/// <summary>
		/// Decodes one Indexes column, index 0 to 12. Decimals at index 6 is an int read with
		/// argument 2. Valtoday at index 10 is a long read with 16, while the other value columns
		/// are decimals with 9. Name and Latname both pass 30.
		/// </summary>
		private static void WriteIndexesField(Indexes msg, int index, MicexPtrReader reader)
		{
			switch (index)
			{
				case 0:
					msg.Indexboard = reader.GetString(4);
					break;
				case 1:
					msg.Indexcode = reader.GetString(12);
					break;
				case 2:
					msg.Name = reader.GetString(30);
					break;
				case 3:
					msg.Shortname = reader.GetString(10);
					break;
				case 4:
					msg.Currentvalue = reader.GetDecimal(9);
					break;
				case 5:
					msg.Lastvalue = reader.GetDecimal(9);
					break;
				case 6:
					msg.Decimals = reader.GetInt(2);
					break;
				case 7:
					msg.Latname = reader.GetString(30);
					break;
				case 8:
					msg.Time = reader.GetDateTime(6);
					break;
				case 9:
					msg.Openvalue = reader.GetDecimal(9);
					break;
				case 10:
					msg.Valtoday = reader.GetLong(16);
					break;
				case 11:
					msg.Min = reader.GetDecimal(9);
					break;
				case 12:
					msg.Max = reader.GetDecimal(9);
					break;
				default:
					throw new ArgumentOutOfRangeException("Indexes", LocalizedStrings.UnknownField.Put(index));
			}
		}

		/// <summary>
		/// Reads all thirteen Indexes columns in index order, from Indexboard to Max.
		/// </summary>
		private static void WriteIndexesMessage(Indexes msg, MicexPtrReader reader)
		{
			msg.Indexboard = reader.GetString(4);
			msg.Indexcode = reader.GetString(12);
			msg.Name = reader.GetString(30);
			msg.Shortname = reader.GetString(10);
			msg.Currentvalue = reader.GetDecimal(9);
			msg.Lastvalue = reader.GetDecimal(9);
			msg.Decimals = reader.GetInt(2);
			msg.Latname = reader.GetString(30);
			msg.Time = reader.GetDateTime(6);
			msg.Openvalue = reader.GetDecimal(9);
			msg.Valtoday = reader.GetLong(16);
			msg.Min = reader.GetDecimal(9);
			msg.Max = reader.GetDecimal(9);
		}

		/// <summary>
		/// Decodes one Instruments column, index 0 to 4. The last three are enums read with
		/// argument 1: Statuses, InstrTypes and QuoteBasises.
		/// </summary>
		private static void WriteInstrumentsField(Instruments msg, int index, MicexPtrReader reader)
		{
			switch (index)
			{
				case 0:
					msg.Instrid = reader.GetString(4);
					break;
				case 1:
					msg.Instrname = reader.GetString(30);
					break;
				case 2:
					msg.Status = reader.Get<Statuses>(1);
					break;
				case 3:
					msg.Instrtype = reader.Get<InstrTypes>(1);
					break;
				case 4:
					msg.Quotebasis = reader.Get<QuoteBasises>(1);
					break;
				default:
					throw new ArgumentOutOfRangeException("Instruments", LocalizedStrings.UnknownField.Put(index));
			}
		}

		/// <summary>
		/// Reads the five Instruments columns in order. The three enum reads stay in the same
		/// sequence as cases 2 to 4.
		/// </summary>
		private static void WriteInstrumentsMessage(Instruments msg, MicexPtrReader reader)
		{
			msg.Instrid = reader.GetString(4);
			msg.Instrname = reader.GetString(30);
			msg.Status = reader.Get<Statuses>(1);
			msg.Instrtype = reader.Get<InstrTypes>(1);
			msg.Quotebasis = reader.Get<QuoteBasises>(1);
		}

		/// <summary>
		/// Decodes one Markets column, index 0 to 3. Marketname at 1 and Latname at 3 both pass 30
		/// and are separated by the Status enum at index 2.
		/// </summary>
		private static void WriteMarketsField(Markets msg, int index, MicexPtrReader reader)
		{
			switch (index)
			{
				case 0:
					msg.Marketid = reader.GetString(4);
					break;
				case 1:
					msg.Marketname = reader.GetString(30);
					break;
				case 2:
					msg.Status = reader.Get<Statuses>(1);
					break;
				case 3:
					msg.Latname = reader.GetString(30);
					break;
				default:
					throw new ArgumentOutOfRangeException("Markets", LocalizedStrings.UnknownField.Put(index));
			}
		}

		/// <summary>
		/// Reads the four Markets columns in index order.
		/// </summary>
		private static void WriteMarketsMessage(Markets msg, MicexPtrReader reader)
		{
			msg.Marketid = reader.GetString(4);
			msg.Marketname = reader.GetString(30);
			msg.Status = reader.Get<Statuses>(1);
			msg.Latname = reader.GetString(30);
		}

		/// <summary>
		/// Decodes one MmStats column, index 0 to 16. Unlike ExtMmstats, it starts with Firmid, so
		/// Secboard is index 1. Quotetype at 12 and Processed at 16 are enums read with argument 1.
		/// Index 17 or more, or below 0, throws.
		/// </summary>
		private static void WriteMmStatsField(MmStats msg, int index, MicexPtrReader reader)
		{
			switch (index)
			{
				case 0:
					msg.Firmid = reader.GetString(12);
					break;
				case 1:
					msg.Secboard = reader.GetString(4);
					break;
				case 2:
					msg.Seccode = reader.GetString(12);
					break;
				case 3:
					msg.Totalbuy = reader.GetLong(10);
					break;
				case 4:
					msg.Totalsell = reader.GetLong(10);
					break;
				case 5:
					msg.Buymgf = reader.GetLong(10);
					break;
				case 6:
					msg.Sellmgf = reader.GetLong(10);
					break;
				case 7:
					msg.Spread = reader.GetDecimal(9);
					break;
				case 8:
					msg.Spreadlimit = reader.GetDecimal(9);
					break;
				case 9:
					msg.Totalkeeptime = reader.GetDateTime(6);
					break;
				case 10:
					msg.Voltraded = reader.GetLong(10);
					break;
				case 11:
					msg.Fairvolume = reader.GetLong(10);
					break;
				case 12:
					msg.Quotetype = reader.Get<MMQuoteTypes>(1);
					break;
				case 13:
					msg.Factkeeppercent = reader.GetDecimal(9);
					break;
				case 14:
					msg.Leftkeeptime = reader.GetDateTime(6);
					break;
				case 15:
					msg.Updatetime = reader.GetDateTime(6);
					break;
				case 16:
					msg.Processed = reader.Get<YesNos>(1);
					break;
				default:
					throw new ArgumentOutOfRangeException("MmStats", LocalizedStrings.UnknownField.Put(index));
			}
		}

		/// <summary>
		/// Reads all seventeen MmStats columns in order. Totalbuy, Totalsell, Buymgf and Sellmgf
		/// are four consecutive GetLong(10) reads whose order alone tells them apart.
		/// </summary>
		private static void WriteMmStatsMessage(MmStats msg, MicexPtrReader reader)
		{
			msg.Firmid = reader.GetString(12);
			msg.Secboard = reader.GetString(4);
			msg.Seccode = reader.GetString(12);
			msg.Totalbuy = reader.GetLong(10);
			msg.Totalsell = reader.GetLong(10);
			msg.Buymgf = reader.GetLong(10);
			msg.Sellmgf = reader.GetLong(10);
			msg.Spread = reader.GetDecimal(9);
			msg.Spreadlimit = reader.GetDecimal(9);
			msg.Totalkeeptime = reader.GetDateTime(6);
			msg.Voltraded = reader.GetLong(10);
			msg.Fairvolume = reader.GetLong(10);
			msg.Quotetype = reader.Get<MMQuoteTypes>(1);
			msg.Factkeeppercent = reader.GetDecimal(9);
			msg.Leftkeeptime = reader.GetDateTime(6);
			msg.Updatetime = reader.GetDateTime(6);
			msg.Processed = reader.Get<YesNos>(1);
		}

		/// <summary>
		/// Decodes one Negdealbook column, index 0 to 8. Buysell at index 2 is a BuySells enum.
		/// Orderno at index 8 is a long read with argument 12. Any other index throws with
		/// Negdealbook as the parameter name.
		/// </summary>
		private static void WriteNegdealbookField(Negdealbook msg, int index, MicexPtrReader reader)
		{
			switch (index)
			{
				case 0:
					msg.Secboard = reader.GetString(4);
					break;
				case 1:
					msg.Seccode = reader.GetString(12);
					break;
				case 2:
					msg.Buysell = reader.Get<BuySells>(1);
					break;
				case 3:
					msg.Price = reader.GetDecimal(9);
					break;
				case 4:
					msg.Yield = reader.GetDecimal(9);
					break;
				case 5:
					msg.Quantity = reader.GetLong(10);
					break;
				case 6:
					msg.Settlecode = reader.GetString(12);
					break;
				case 7:
					msg.Firmid = reader.GetString(12);
					break;
				case 8:
					msg.Orderno = reader.GetLong(12);
					break;
				default:
					throw new ArgumentOutOfRangeException("Negdealbook", LocalizedStrings.UnknownField.Put(index));
			}
		}

		/// <summary>
		/// Reads the nine Negdealbook columns in index order. Price and Yield are both
		/// GetDecimal(9), and Settlecode and Firmid are both GetString(12), so each pair must keep
		/// its order.
		/// </summary>
		private static void WriteNegdealbookMessage(Negdealbook msg, MicexPtrReader reader)
		{
			msg.Secboard = reader.GetString(4);
			msg.Seccode = reader.GetString(12);
			msg.Buysell = reader.Get<BuySells>(1);
			msg.Price = reader.GetDecimal(9);
			msg.Yield = reader.GetDecimal(9);
			msg.Quantity = reader.GetLong(10);
			msg.Settlecode = reader.GetString(12);
			msg.Firmid = reader.GetString(12);
			msg.Orderno = reader.GetLong(12);
		}
	}
}
