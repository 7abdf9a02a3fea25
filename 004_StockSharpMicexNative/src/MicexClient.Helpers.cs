/*
 * Decodes rows of several exchange tables from a MicexPtrReader into table objects such as
 * Securities, Trades and RmsHold. Each table has a pair of static methods. An Add...Field method
 * reads the single column picked by its zero-based index, and a Fill... method reads every column
 * in sequence. In every pair, the Fill method reads the same columns, in the same order and with
 * the same widths, as the Add method's cases from 0 upward, so index n names the n-th read of
 * Fill. Neither method tracks a position itself; each reader call takes the next value from
 * wherever the reader stands, so callers must invoke them in step with the layout of the incoming
 * data.
 */
namespace StockSharp.Micex.Native
{
	using System;

	using Ecng.Common;

	using StockSharp.Messages;
	using StockSharp.BusinessEntities;
	using StockSharp.Localization;
	using StockSharp.Logging;

	using StockSharp.Micex.Native.Tables;

	public partial class MicexClient : BaseLogReceiver
	{
		/// <summary>
		/// Reads one POSTYPE column chosen by index into the matching property and leaves the other
		/// properties untouched, so a row can be filled across several calls. Index 2 reads a
		/// one-wide value as PosnGroups, and index 3, the 30-character description, is the widest
		/// column of this table.
		/// </summary>
		private static void AddPosTypeField(Postype postype, Int32 index, MicexPtrReader ptrReader)
		{
			switch (index)
			{
				case 0: //POSITIONTAG < CHAR(4)
					postype.Positiontag = ptrReader.GetString(4);
					break;
				case 1: //CURRCODE < CHAR(4)
					postype.Currcode = ptrReader.GetString(4);
					break;
				case 2: //POSNGROUP < INTEGER
					postype.Posngroup = ptrReader.Get<PosnGroups>(1);
					break;
				case 3: //DESCRIPTION < CHAR(30)
					postype.Description = ptrReader.GetString(30);
					break;
				// Any index outside 0 to 3 throws ArgumentOutOfRangeException naming the index
				// parameter, with the index formatted into the localized message; no reader call
				// is made in that case.
				default: throw new ArgumentOutOfRangeException("index", LocalizedStrings.UnknownField.Put(index));
			}
		}

		/// <summary>
		/// Reads a whole POSTYPE row in column order: tag (4), currency code (4), group (1),
		/// description (30). Changing a width or the order here without changing the matching case
		/// in AddPosTypeField makes the two decoders disagree about the same data.
		/// </summary>
		private static void FillPosType(Postype postype, MicexPtrReader ptrReader)
		{
			postype.Positiontag = ptrReader.GetString(4);
			postype.Currcode = ptrReader.GetString(4);
			postype.Posngroup = ptrReader.Get<PosnGroups>(1);
			postype.Description = ptrReader.GetString(30);
		}

		/// <summary>
		/// Reads one PRICEMOVELIMIT column. The two limits are declared F(15,6) and read with width
		/// 9, like most F(15,6) prices in this file, while the RMS rates of the same declared type
		/// use 16; the width to pass follows each column, not its declared type.
		/// </summary>
		private static void AddPriceMoveLimitField(Pricemovelimit pricemovelimit, Int32 index, MicexPtrReader ptrReader)
		{
			switch (index)
			{
				case 0: //SECBOARD < CHAR(4)
					pricemovelimit.Secboard = ptrReader.GetString(4);
					break;
				case 1: //SECCODE < CHAR(12)
					pricemovelimit.Seccode = ptrReader.GetString(12);
					break;
				case 2: //UPPERLIMIT < F(15,6)
					pricemovelimit.Upperlimit = ptrReader.GetDecimal(9);
					break;
				case 3: //LOWERLIMIT < F(15,6)
					pricemovelimit.Lowerlimit = ptrReader.GetDecimal(9);
					break;
				// Indices past 3 are rejected the same way as in every other Add method of this
				// file.
				default: throw new ArgumentOutOfRangeException("index", LocalizedStrings.UnknownField.Put(index));
			}
		}

		/// <summary>
		/// Reads board, security code, upper limit and lower limit in that order; the board comes
		/// before the code, matching cases 0 and 1.
		/// </summary>
		private static void FillPriceMoveLimit(Pricemovelimit pricemovelimit, MicexPtrReader ptrReader)
		{
			pricemovelimit.Secboard = ptrReader.GetString(4);
			pricemovelimit.Seccode = ptrReader.GetString(12);
			pricemovelimit.Upperlimit = ptrReader.GetDecimal(9);
			pricemovelimit.Lowerlimit = ptrReader.GetDecimal(9);
		}

		/// <summary>
		/// Reads one RMSHOLD column. Index 2 reads a date with width 8, and index 8 reads the
		/// position group as a one-wide PosnGroups value. The three money columns (debit, credit,
		/// margin call) are F(15,2) read with width 16.
		/// </summary>
		private static void AddRmsHoldField(RmsHold rmsHold, Int32 index, MicexPtrReader ptrReader)
		{
			switch (index)
			{
				case 0: //FIRMID < CHAR(12)
					rmsHold.Firmid = ptrReader.GetString(12);
					break;
				case 1: //BANKACCID < CHAR(12)
					rmsHold.Bankaccid = ptrReader.GetString(12);
					break;
				case 2: //DATE < DATE
					rmsHold.Date = ptrReader.GetDateTime(8);
					break;
				case 3: //CURRCODE < CHAR(4)
					rmsHold.Currcode = ptrReader.GetString(4);
					break;
				case 4: //POSITIONTAG < CHAR(4)
					rmsHold.Positiontag = ptrReader.GetString(4);
					break;
				case 5: //DEBIT < F(15,2)
					rmsHold.Debit = ptrReader.GetDecimal(16);
					break;
				case 6: //CREDIT < F(15,2)
					rmsHold.Credit = ptrReader.GetDecimal(16);
					break;
				case 7: //MARGINCALL < F(15,2)
					rmsHold.Margincall = ptrReader.GetDecimal(16);
					break;
				case 8: //POSNGROUP < INTEGER
					rmsHold.Posngroup = ptrReader.Get<PosnGroups>(1);
					break;
				default: throw new ArgumentOutOfRangeException("index", LocalizedStrings.UnknownField.Put(index));
			}
		}

		/// <summary>
		/// Reads the nine RMSHOLD columns in order. The date sits between the bank account and the
		/// currency code, so its 8-wide read must stay third; moving it would shift every later
		/// value onto the wrong property.
		/// </summary>
		private static void FillRmsHold(RmsHold rmsHold, MicexPtrReader ptrReader)
		{
			rmsHold.Firmid = ptrReader.GetString(12);
			rmsHold.Bankaccid = ptrReader.GetString(12);
			rmsHold.Date = ptrReader.GetDateTime(8);
			rmsHold.Currcode = ptrReader.GetString(4);
			rmsHold.Positiontag = ptrReader.GetString(4);
			rmsHold.Debit = ptrReader.GetDecimal(16);
			rmsHold.Credit = ptrReader.GetDecimal(16);
			rmsHold.Margincall = ptrReader.GetDecimal(16);
			rmsHold.Posngroup = ptrReader.Get<PosnGroups>(1);
		}

		/// <summary>
		/// Reads one RMSINDICATIVE column: face unit and currency code as 4-character strings, the
		/// date with width 8, and the three swap rates, declared F(15,6), each with width 16.
		/// </summary>
		private static void AddRmsIndicativeField(RmsIndicative rmsIndicative, Int32 index, MicexPtrReader ptrReader)
		{
			switch (index)
			{
				case 0: //FACEUNIT < CHAR(4)
					rmsIndicative.Faceunit = ptrReader.GetString(4);
					break;
				case 1: //CURRCODE < CHAR(4)
					rmsIndicative.Currcode = ptrReader.GetString(4);
					break;
				case 2: //DATE < DATE
					rmsIndicative.Date = ptrReader.GetDateTime(8);
					break;
				case 3: //SWAPCRATE < F(15,6)
					rmsIndicative.Swapcrate = ptrReader.GetDecimal(16);
					break;
				case 4: //SWAPHRATE < F(15,6)
					rmsIndicative.Swaphrate = ptrReader.GetDecimal(16);
					break;
				case 5: //SWAPLRATE < F(15,6)
					rmsIndicative.Swaplrate = ptrReader.GetDecimal(16);
					break;
				default: throw new ArgumentOutOfRangeException("index", LocalizedStrings.UnknownField.Put(index));
			}
		}

		/// <summary>
		/// Reads face unit, currency code, date and then the three swap rates in the same order as
		/// cases 3 to 5.
		/// </summary>
		private static void FillRmsIndicative(RmsIndicative rmsIndicative, MicexPtrReader ptrReader)
		{
			rmsIndicative.Faceunit = ptrReader.GetString(4);
			rmsIndicative.Currcode = ptrReader.GetString(4);
			rmsIndicative.Date = ptrReader.GetDateTime(8);
			rmsIndicative.Swapcrate = ptrReader.GetDecimal(16);
			rmsIndicative.Swaphrate = ptrReader.GetDecimal(16);
			rmsIndicative.Swaplrate = ptrReader.GetDecimal(16);
		}

		/// <summary>
		/// Reads one RMSPRICERANGE column. The two identifiers are 12-character strings, the two
		/// units are 4-character strings, and indices 4 to 9 are all F(15,6) rates read with width
		/// 16.
		/// </summary>
		private static void AddRmsPriceRangeField(RmsPricerange rmsPricerange, Int32 index, MicexPtrReader ptrReader)
		{
			switch (index)
			{
				case 0: //FIRMID < CHAR(12)
					rmsPricerange.Firmid = ptrReader.GetString(12);
					break;
				case 1: //BANKACCID < CHAR(12)
					rmsPricerange.Bankaccid = ptrReader.GetString(12);
					break;
				case 2: //FACEUNIT < CHAR(4)
					rmsPricerange.Faceunit = ptrReader.GetString(4);
					break;
				case 3: //CURRCODE < CHAR(4)
					rmsPricerange.Currcode = ptrReader.GetString(4);
					break;
				case 4: //CENTRALRATE < F(15,6)
					rmsPricerange.Centralrate = ptrReader.GetDecimal(16);
					break;
				case 5: //RTH < F(15,6)
					rmsPricerange.Rth = ptrReader.GetDecimal(16);
					break;
				case 6: //RTL < F(15,6)
					rmsPricerange.Rtl = ptrReader.GetDecimal(16);
					break;
				case 7: //KH < F(15,6)
					rmsPricerange.KH = ptrReader.GetDecimal(16);
					break;
				case 8: //KL < F(15,6)
					rmsPricerange.KL = ptrReader.GetDecimal(16);
					break;
				case 9: //PREVCENTRALRATE < F(15,6)
					rmsPricerange.Prevcentralrate = ptrReader.GetDecimal(16);
					break;
				default: throw new ArgumentOutOfRangeException("index", LocalizedStrings.UnknownField.Put(index));
			}
		}

		/// <summary>
		/// Reads all ten RMSPRICERANGE columns in order. The six trailing rates share one width, so
		/// swapping two of those lines would raise no error; each value would silently land on the
		/// other property, so keep them aligned with cases 4 to 9.
		/// </summary>
		private static void FillRmsPriceRange(RmsPricerange rmsPricerange, MicexPtrReader ptrReader)
		{
			rmsPricerange.Firmid = ptrReader.GetString(12);
			rmsPricerange.Bankaccid = ptrReader.GetString(12);
			rmsPricerange.Faceunit = ptrReader.GetString(4);
			rmsPricerange.Currcode = ptrReader.GetString(4);
			rmsPricerange.Centralrate = ptrReader.GetDecimal(16);
			rmsPricerange.Rth = ptrReader.GetDecimal(16);
			rmsPricerange.Rtl = ptrReader.GetDecimal(16);
			rmsPricerange.KH = ptrReader.GetDecimal(16);
			rmsPricerange.KL = ptrReader.GetDecimal(16);
			rmsPricerange.Prevcentralrate = ptrReader.GetDecimal(16);
		}

		/// <summary>
		/// Reads one of the 52 SECURITIES columns (indices 0 to 51). CHAR(n) columns use
		/// GetString(n), and status columns are one-wide enum reads. Most prices use GetDecimal(9),
		/// and depths and quantities use GetLong(10). FACEVALUE, VOLTODAY, VALTODAY and VALUE use
		/// width 16.
		/// </summary>
		private static void AddSecurityField(Securities securities, Int32 index, MicexPtrReader ptrReader)
		{
			switch (index)
			{
				case 0: //SECBOARD < CHAR(4)
					securities.Secboard = ptrReader.GetString(4);
					break;
				case 1: //SECCODE < CHAR(12)
					securities.Seccode = ptrReader.GetString(12);
					break;
				case 2: //SECNAME < CHAR(30)
					securities.Secname = ptrReader.GetString(30);
					break;
				case 3: //REMARKS < CHAR(8)
					securities.Remarks = ptrReader.GetString(8);
					break;
				case 4: //SHORTNAME < CHAR(10)
					securities.Shortname = ptrReader.GetString(10);
					break;
				case 5: //STATUS < INTEGER
					// STATUS and TRADINGSTATUS go to two different enums, SecStatuses and
					// TradingStatuses; ORIGINTRADINGSTATUS at index 19 reuses TradingStatuses.
					securities.Status = ptrReader.Get<SecStatuses>(1);
					break;
				case 6: //TRADINGSTATUS < INTEGER
					securities.Tradingstatus = ptrReader.Get<TradingStatuses>(1);
					break;
				case 7: //MARKETCODE < CHAR(4)
					securities.Marketcode = ptrReader.GetString(4);
					break;
				case 8: //INSTRID < CHAR(4)
					securities.Instrid = ptrReader.GetString(4);
					break;
				// LOTSIZE and PREVLOTSIZE (index 17) are integers read with width 8, unlike
				// NUMBIDS and NUMOFFERS, which use 6, and NUMTRADES and NUMNEGDEALS, which use 9.
				case 9: //LOTSIZE < INTEGER
					securities.Lotsize = ptrReader.GetInt(8);
					break;
				case 10: //MINSTEP < F(15,6)
					securities.Minstep = ptrReader.GetDecimal(9);
					break;
				case 11: //FACEVALUE < F(15,6)
					securities.Facevalue = ptrReader.GetDecimal(16);
					break;
				case 12: //FACEUNIT < CHAR(4)
					securities.Faceunit = ptrReader.GetString(4);
					break;
				case 13: //PREVPRICE < F(15,6)
					securities.Prevprice = ptrReader.GetDecimal(9);
					break;
				// DECIMALS is the narrowest integer column in this table, read with width 2.
				case 14: //DECIMALS < INTEGER
					securities.Decimals = ptrReader.GetInt(2);
					break;
				case 15: //PREVWAPRICE < F(15,6)
					securities.Prevwaprice = ptrReader.GetDecimal(9);
					break;
				case 16: //CURRENCYID < CHAR(4)
					securities.Currencyid = ptrReader.GetString(4);
					break;
				case 17: //PREVLOTSIZE < INTEGER
					securities.Prevlotsize = ptrReader.GetInt(8);
					break;
				case 18: //LOTSIZECHANGEDATE < DATE
					securities.Lotsizechangedate = ptrReader.GetDateTime(8);
					break;
				case 19: //ORIGINTRADINGSTATUS < INTEGER
					securities.Origintradingstatus = ptrReader.Get<TradingStatuses>(1);
					break;
				case 20: //BID < F(15,6)
					securities.Bid = ptrReader.GetDecimal(9);
					break;
				// The depth columns are SIGNED and read as long with width 10. BIDDEPTH and
				// BIDDEPTHT are separate columns at consecutive indices, and the offer side has
				// the same pair at 25 and 26.
				case 21: //BIDDEPTH < SIGNED
					securities.Biddepth = ptrReader.GetLong(10);
					break;
				case 22: //BIDDEPTHT < SIGNED
					securities.Biddeptht = ptrReader.GetLong(10);
					break;
				case 23: //NUMBIDS < INTEGER
					securities.Numbids = ptrReader.GetInt(6);
					break;
				case 24: //OFFER < F(15,6)
					securities.Offer = ptrReader.GetDecimal(9);
					break;
				case 25: //OFFERDEPTH < SIGNED
					securities.Offerdepth = ptrReader.GetLong(10);
					break;
				case 26: //OFFERDEPTHT < SIGNED
					securities.Offerdeptht = ptrReader.GetLong(10);
					break;
				case 27: //NUMOFFERS < INTEGER
					securities.Numoffers = ptrReader.GetInt(6);
					break;
				case 28: //OPEN < F(15,6)
					securities.Open = ptrReader.GetDecimal(9);
					break;
				case 29: //HIGH < F(15,6)
					securities.High = ptrReader.GetDecimal(9);
					break;
				case 30: //LOW < F(15,6)
					securities.Low = ptrReader.GetDecimal(9);
					break;
				case 31: //LAST < F(15,6)
					securities.Last = ptrReader.GetDecimal(9);
					break;
				case 32: //CHANGE < F(15,6)
					securities.Change = ptrReader.GetDecimal(9);
					break;
				case 33: //QTY < SIGNED
					securities.Qty = ptrReader.GetLong(10);
					break;
				// TIME columns are read with width 6 and DATE columns, such as indices 18 and 51,
				// with width 8; keep that pairing when adding a column of either kind.
				case 34: //TIME < TIME
					securities.Time = ptrReader.GetDateTime(6);
					break;
				// VOLTODAY and VALTODAY are SIGNED like QTY, but they are read with width 16
				// instead of 10.
				case 35: //VOLTODAY < SIGNED
					securities.Voltoday = ptrReader.GetLong(16);
					break;
				case 36: //VALTODAY < SIGNED
					securities.Valtoday = ptrReader.GetLong(16);
					break;
				case 37: //VALUE < F(15,2)
					securities.Value = ptrReader.GetDecimal(16);
					break;
				case 38: //WAPRICE < F(15,6)
					securities.Waprice = ptrReader.GetDecimal(9);
					break;
				case 39: //HIGHBID < F(15,6)
					securities.Highbid = ptrReader.GetDecimal(9);
					break;
				case 40: //LOWOFFER < F(15,6)
					securities.Lowoffer = ptrReader.GetDecimal(9);
					break;
				case 41: //NUMTRADES < INTEGER
					securities.Numtrades = ptrReader.GetInt(9);
					break;
				// PRICEMINUSPREVWAPRICE is declared F(16,6), one digit wider than the other
				// prices, and it is read with width 10 instead of 9.
				case 42: //PRICEMINUSPREVWAPRICE < F(16,6)
					securities.Priceminusprevwaprice = ptrReader.GetDecimal(10);
					break;
				case 43: //CLOSEPRICE < F(15,6)
					securities.Closeprice = ptrReader.GetDecimal(9);
					break;
				case 44: //NUMNEGDEALS < INTEGER
					securities.Numnegdeals = ptrReader.GetInt(9);
					break;
				case 45: //BASEPRICE < F(15,6)
					securities.Baseprice = ptrReader.GetDecimal(9);
					break;
				case 46: //MARKETPRICE < F(15,6)
					securities.Marketprice = ptrReader.GetDecimal(9);
					break;
				case 47: //MARKETPRICETODAY < F(15,6)
					securities.Marketpricetoday = ptrReader.GetDecimal(9);
					break;
				case 48: //SETTLECODE < CHAR(12)
					securities.Settlecode = ptrReader.GetString(12);
					break;
				case 49: //MARKETPRICE2 < F(15,6)
					securities.Marketprice2 = ptrReader.GetDecimal(9);
					break;
				case 50: //ADMITTEDQUOTE < F(15,6)
					securities.Admittedquote = ptrReader.GetDecimal(9);
					break;
				case 51: //SETTLEDATE < DATE
					securities.Settledate = ptrReader.GetDateTime(8);
					break;
				// Indices above 51 throw. A new SECURITIES column needs a case here and a read at
				// the same position in FillSecurities.
				default: throw new ArgumentOutOfRangeException("index", LocalizedStrings.UnknownField.Put(index));
			}
		}

		/// <summary>
		/// Reads all 52 SECURITIES columns in index order. Each read starts where the previous one
		/// stopped, so an inserted or dropped line shifts every following value onto the wrong
		/// property. For example, removing the REMARKS read would make the 10-wide SHORTNAME read
		/// start where REMARKS begins.
		/// </summary>
		private static void FillSecurities(Securities securities, MicexPtrReader ptrReader)
		{
			securities.Secboard = ptrReader.GetString(4);
			securities.Seccode = ptrReader.GetString(12);
			securities.Secname = ptrReader.GetString(30);
			securities.Remarks = ptrReader.GetString(8);
			securities.Shortname = ptrReader.GetString(10);
			securities.Status = ptrReader.Get<SecStatuses>(1);
			securities.Tradingstatus = ptrReader.Get<TradingStatuses>(1);
			securities.Marketcode = ptrReader.GetString(4);
			securities.Instrid = ptrReader.GetString(4);
			securities.Lotsize = ptrReader.GetInt(8);
			securities.Minstep = ptrReader.GetDecimal(9);
			securities.Facevalue = ptrReader.GetDecimal(16);
			securities.Faceunit = ptrReader.GetString(4);
			securities.Prevprice = ptrReader.GetDecimal(9);
			securities.Decimals = ptrReader.GetInt(2);
			securities.Prevwaprice = ptrReader.GetDecimal(9);
			securities.Currencyid = ptrReader.GetString(4);
			securities.Prevlotsize = ptrReader.GetInt(8);
			securities.Lotsizechangedate = ptrReader.GetDateTime(8);
			securities.Origintradingstatus = ptrReader.Get<TradingStatuses>(1);
			securities.Bid = ptrReader.GetDecimal(9);
			securities.Biddepth = ptrReader.GetLong(10);
			securities.Biddeptht = ptrReader.GetLong(10);
			securities.Numbids = ptrReader.GetInt(6);
			securities.Offer = ptrReader.GetDecimal(9);
			securities.Offerdepth = ptrReader.GetLong(10);
			securities.Offerdeptht = ptrReader.GetLong(10);
			securities.Numoffers = ptrReader.GetInt(6);
			securities.Open = ptrReader.GetDecimal(9);
			securities.High = ptrReader.GetDecimal(9);
			securities.Low = ptrReader.GetDecimal(9);
			securities.Last = ptrReader.GetDecimal(9);
			securities.Change = ptrReader.GetDecimal(9);
			securities.Qty = ptrReader.GetLong(10);
			securities.Time = ptrReader.GetDateTime(6);
			securities.Voltoday = ptrReader.GetLong(16);
			securities.Valtoday = ptrReader.GetLong(16);
			securities.Value = ptrReader.GetDecimal(16);
			securities.Waprice = ptrReader.GetDecimal(9);
			securities.Highbid = ptrReader.GetDecimal(9);
			securities.Lowoffer = ptrReader.GetDecimal(9);
			securities.Numtrades = ptrReader.GetInt(9);
			securities.Priceminusprevwaprice = ptrReader.GetDecimal(10);
			securities.Closeprice = ptrReader.GetDecimal(9);
			securities.Numnegdeals = ptrReader.GetInt(9);
			securities.Baseprice = ptrReader.GetDecimal(9);
			securities.Marketprice = ptrReader.GetDecimal(9);
			securities.Marketpricetoday = ptrReader.GetDecimal(9);
			securities.Settlecode = ptrReader.GetString(12);
			securities.Marketprice2 = ptrReader.GetDecimal(9);
			securities.Admittedquote = ptrReader.GetDecimal(9);
			securities.Settledate = ptrReader.GetDateTime(8);
		}

		/// <summary>
		/// Reads one SECSETTLECODE column. REPOTERM at index 4 is an integer read with width 4. The
		/// first four columns have the same types and widths as the first four of
		/// SECSETTLECODESTATS.
		/// </summary>
		private static void AddSecSettlecodeField(SecSettlecode secSettlecode, Int32 index, MicexPtrReader ptrReader)
		{
			switch (index)
			{
				case 0: //SECBOARD < CHAR(4)
					secSettlecode.Secboard = ptrReader.GetString(4);
					break;
				case 1: //SECCODE < CHAR(12)
					secSettlecode.Seccode = ptrReader.GetString(12);
					break;
				case 2: //SETTLECODE < CHAR(12)
					secSettlecode.Settlecode = ptrReader.GetString(12);
					break;
				case 3: //SETTLEDATE < DATE
					secSettlecode.Settledate = ptrReader.GetDateTime(8);
					break;
				case 4: //REPOTERM < INTEGER
					secSettlecode.Repoterm = ptrReader.GetInt(4);
					break;
				default: throw new ArgumentOutOfRangeException("index", LocalizedStrings.UnknownField.Put(index));
			}
		}

		/// <summary>
		/// Reads board, security code, settle code, settle date and repo term in column order.
		/// </summary>
		private static void FillSecSettlecode(SecSettlecode secSettlecode, MicexPtrReader ptrReader)
		{
			secSettlecode.Secboard = ptrReader.GetString(4);
			secSettlecode.Seccode = ptrReader.GetString(12);
			secSettlecode.Settlecode = ptrReader.GetString(12);
			secSettlecode.Settledate = ptrReader.GetDateTime(8);
			secSettlecode.Repoterm = ptrReader.GetInt(4);
		}

		/// <summary>
		/// Reads one SECSETTLECODESTATS column. Both prices (4, 5) come before all four depths (6
		/// to 9), and the plain depths come before the T depths. In SECURITIES, by contrast, each
		/// side's price, depths and count are grouped together.
		/// </summary>
		private static void AddSecSettlecodeStatsField(SecSettlecodeStats secSettlecodeStats, Int32 index, MicexPtrReader ptrReader)
		{
			switch (index)
			{
				case 0: //SECBOARD < CHAR(4)
					secSettlecodeStats.Secboard = ptrReader.GetString(4);
					break;
				case 1: //SECCODE < CHAR(12)
					secSettlecodeStats.Seccode = ptrReader.GetString(12);
					break;
				case 2: //SETTLECODE < CHAR(12)
					secSettlecodeStats.Settlecode = ptrReader.GetString(12);
					break;
				case 3: //SETTLEDATE < DATE
					secSettlecodeStats.Settledate = ptrReader.GetDateTime(8);
					break;
				case 4: //BID < F(15,6)
					secSettlecodeStats.Bid = ptrReader.GetDecimal(9);
					break;
				case 5: //OFFER < F(15,6)
					secSettlecodeStats.Offer = ptrReader.GetDecimal(9);
					break;
				case 6: //BIDDEPTH < SIGNED
					secSettlecodeStats.Biddepth = ptrReader.GetLong(10);
					break;
				case 7: //OFFERDEPTH < SIGNED
					secSettlecodeStats.Offerdepth = ptrReader.GetLong(10);
					break;
				case 8: //BIDDEPTHT < SIGNED
					secSettlecodeStats.Biddeptht = ptrReader.GetLong(10);
					break;
				case 9: //OFFERDEPTHT < SIGNED
					secSettlecodeStats.Offerdeptht = ptrReader.GetLong(10);
					break;
				case 10: //NUMBIDS < INTEGER
					secSettlecodeStats.Numbids = ptrReader.GetInt(6);
					break;
				case 11: //NUMOFFERS < INTEGER
					secSettlecodeStats.Numoffers = ptrReader.GetInt(6);
					break;
				default: throw new ArgumentOutOfRangeException("index", LocalizedStrings.UnknownField.Put(index));
			}
		}

		/// <summary>
		/// Reads the twelve columns in the same interleaved order as the cases above: bid, offer,
		/// bid depth, offer depth, the two T depths, then the two counts. Following the SECURITIES
		/// order instead would raise no error, because the paired columns share widths, but it
		/// would swap values between the bid and offer sides.
		/// </summary>
		private static void FillSecSettlecodeStats(SecSettlecodeStats secSettlecodeStats, MicexPtrReader ptrReader)
		{
			secSettlecodeStats.Secboard = ptrReader.GetString(4);
			secSettlecodeStats.Seccode = ptrReader.GetString(12);
			secSettlecodeStats.Settlecode = ptrReader.GetString(12);
			secSettlecodeStats.Settledate = ptrReader.GetDateTime(8);
			secSettlecodeStats.Bid = ptrReader.GetDecimal(9);
			secSettlecodeStats.Offer = ptrReader.GetDecimal(9);
			secSettlecodeStats.Biddepth = ptrReader.GetLong(10);
			secSettlecodeStats.Offerdepth = ptrReader.GetLong(10);
			secSettlecodeStats.Biddeptht = ptrReader.GetLong(10);
			secSettlecodeStats.Offerdeptht = ptrReader.GetLong(10);
			secSettlecodeStats.Numbids = ptrReader.GetInt(6);
			secSettlecodeStats.Numoffers = ptrReader.GetInt(6);
		}

		/// <summary>
		/// Reads one SETTLECODES column: the 12-character code, a 30-character description or an
		/// 8-wide date.
		/// </summary>
		private static void AddSettlecodesField(Settlecodes settlecodes, Int32 index, MicexPtrReader ptrReader)
		{
			switch (index)
			{
				case 0: //SETTLECODE < CHAR(12)
					settlecodes.Settlecode = ptrReader.GetString(12);
					break;
				case 1: //DESCRIPTION < CHAR(30)
					settlecodes.Description = ptrReader.GetString(30);
					break;
				case 2: //SETTLEDATE < DATE
					settlecodes.Settledate = ptrReader.GetDateTime(8);
					break;
				default: throw new ArgumentOutOfRangeException("index", LocalizedStrings.UnknownField.Put(index));
			}
		}

		/// <summary>
		/// Reads code, description and date in that order.
		/// </summary>
		private static void FillSettlecodes(Settlecodes settlecodes, MicexPtrReader ptrReader)
		{
			settlecodes.Settlecode = ptrReader.GetString(12);
			settlecodes.Description = ptrReader.GetString(30);
			settlecodes.Settledate = ptrReader.GetDateTime(8);
		}

		/// <summary>
		/// Reads one STATS column. SESSION and TEVERSION are SIGNED values read as long with width
		/// 10; SYSTEMID and TESTSYSTEM are one-wide values converted to the SystemIDs and YesNos
		/// enums.
		/// </summary>
		private static void AddStatsField(Stats stats, Int32 index, MicexPtrReader ptrReader)
		{
			switch (index)
			{
				case 0: //SESSION < SIGNED
					stats.Session = ptrReader.GetLong(10);
					break;
				case 1: //TEVERSION < SIGNED
					stats.Teversion = ptrReader.GetLong(10);
					break;
				case 2: //SYSTEMID < INTEGER
					stats.Systemid = ptrReader.Get<SystemIDs>(1);
					break;
				case 3: //TESTSYSTEM < INTEGER
					stats.Testsystem = ptrReader.Get<YesNos>(1);
					break;
				default: throw new ArgumentOutOfRangeException("index", LocalizedStrings.UnknownField.Put(index));
			}
		}

		/// <summary>
		/// Reads the four STATS columns in order, with the two enum reads last.
		/// </summary>
		private static void FillStats(Stats stats, MicexPtrReader ptrReader)
		{
			stats.Session = ptrReader.GetLong(10);
			stats.Teversion = ptrReader.GetLong(10);
			stats.Systemid = ptrReader.Get<SystemIDs>(1);
			stats.Testsystem = ptrReader.Get<YesNos>(1);
		}

		/// <summary>
		/// Reads one TESYSTIME column. Time of day (width 6), date (width 8) and microseconds
		/// (integer, width 6) are kept in three separate properties; nothing here merges them into
		/// one timestamp.
		/// </summary>
		private static void AddTesystimeField(Tesystime tesystime, Int32 index, MicexPtrReader ptrReader)
		{
			switch (index)
			{
				case 0: //TIME < TIME
					tesystime.Time = ptrReader.GetDateTime(6);
					break;
				case 1: //DATE < DATE
					tesystime.Date = ptrReader.GetDateTime(8);
					break;
				case 2: //MICROSECONDS < INTEGER
					tesystime.Microseconds = ptrReader.GetInt(6);
					break;
				default: throw new ArgumentOutOfRangeException("index", LocalizedStrings.UnknownField.Put(index));
			}
		}

		/// <summary>
		/// Reads time, then date, then microseconds. In this table the time comes before the date,
		/// so keep its read ahead of the date read.
		/// </summary>
		private static void FillTesystime(Tesystime tesystime, MicexPtrReader ptrReader)
		{
			tesystime.Time = ptrReader.GetDateTime(6);
			tesystime.Date = ptrReader.GetDateTime(8);
			tesystime.Microseconds = ptrReader.GetInt(6);
		}

		/// <summary>
		/// Reads one of the 28 TRADES columns (indices 0 to 27). TRADENO, ORDERNO and PARENTTRADENO
		/// are SIGNED values read as long with width 12, wider than QUANTITY at 10. The four
		/// commission columns are F(15,2) read with width 16.
		/// </summary>
		private static void AddTradesField(Trades trades, Int32 index, MicexPtrReader ptrReader)
		{
			switch (index)
			{
				case 0: //TRADENO < SIGNED
					trades.Tradeno = ptrReader.GetLong(12);
					break;
				case 1: //ORDERNO < SIGNED
					trades.Orderno = ptrReader.GetLong(12);
					break;
				case 2: //TRADETIME < TIME
					trades.Tradetime = ptrReader.GetDateTime(6);
					break;
				// BUYSELL, PERIOD, TRADETYPE and HIDDENQTYORDER are one-wide enum reads, into
				// BuySells, Periods, TradeTypes and YesNos respectively.
				case 3: //BUYSELL < INTEGER
					trades.Buysell = ptrReader.Get<BuySells>(1);
					break;
				case 4: //BROKERREF < CHAR(20)
					trades.Brokerref = ptrReader.GetString(20);
					break;
				case 5: //USERID < CHAR(12)
					trades.Userid = ptrReader.GetString(12);
					break;
				case 6: //FIRMID < CHAR(12)
					trades.Firmid = ptrReader.GetString(12);
					break;
				case 7: //CPFIRMID < CHAR(12)
					trades.Cpfirmid = ptrReader.GetString(12);
					break;
				case 8: //ACCOUNT < CHAR(12)
					trades.Account = ptrReader.GetString(12);
					break;
				case 9: //SECBOARD < CHAR(4)
					trades.Secboard = ptrReader.GetString(4);
					break;
				case 10: //SECCODE < CHAR(12)
					trades.Seccode = ptrReader.GetString(12);
					break;
				case 11: //PRICE < F(15,6)
					trades.Price = ptrReader.GetDecimal(9);
					break;
				case 12: //QUANTITY < SIGNED
					trades.Quantity = ptrReader.GetLong(10);
					break;
				// VALUE is declared F(15,6) like PRICE, yet it is read with width 16 rather than
				// 9.
				case 13: //VALUE < F(15,6)
					trades.Value = ptrReader.GetDecimal(16);
					break;
				case 14: //SETTLEDATE < DATE
					trades.Settledate = ptrReader.GetDateTime(8);
					break;
				case 15: //PERIOD < INTEGER
					trades.Period = ptrReader.Get<Periods>(1);
					break;
				case 16: //SETTLECODE < CHAR(12)
					trades.Settlecode = ptrReader.GetString(12);
					break;
				case 17: //TRADETYPE < INTEGER
					trades.Tradetype = ptrReader.Get<TradeTypes>(1);
					break;
				case 18: //EXTREF < CHAR(12)
					trades.Extref = ptrReader.GetString(12);
					break;
				case 19: //COMMISSION < F(15,2)
					trades.Commission = ptrReader.GetDecimal(16);
					break;
				case 20: //CLEARINGCENTERCOMM < F(15,2)
					trades.Clearingcentercomm = ptrReader.GetDecimal(16);
					break;
				case 21: //EXCHANGECOMM < F(15,2)
					trades.Exchangecomm = ptrReader.GetDecimal(16);
					break;
				case 22: //TRADINGSYSTEMCOMM < F(15,2)
					trades.Tradingsystemcomm = ptrReader.GetDecimal(16);
					break;
				case 23: //CLIENTCODE < CHAR(12)
					trades.Clientcode = ptrReader.GetString(12);
					break;
				// MICROSECONDS is held apart from TRADETIME, which is read at index 2 as a 6-wide
				// TIME.
				case 24: //MICROSECONDS < INTEGER
					trades.Microseconds = ptrReader.GetInt(6);
					break;
				case 25: //BASEPRICE < F(15,6)
					trades.Baseprice = ptrReader.GetDecimal(9);
					break;
				case 26: //PARENTTRADENO < SIGNED
					trades.Parenttradeno = ptrReader.GetLong(12);
					break;
				case 27: //HIDDENQTYORDER < INTEGER
					trades.Hiddenqtyorder = ptrReader.Get<YesNos>(1);
					break;
				default: throw new ArgumentOutOfRangeException("index", LocalizedStrings.UnknownField.Put(index));
			}
		}

		/// <summary>
		/// Reads all 28 TRADES columns in index order. Several neighbouring columns share a width,
		/// such as USERID, FIRMID, CPFIRMID and ACCOUNT at 12 each or the four 16-wide commissions.
		/// Swapping two of those lines would raise no error; it would quietly store each value in
		/// the other property.
		/// </summary>
		private static void FillTrades(Trades trades, MicexPtrReader ptrReader)
		{
			trades.Tradeno = ptrReader.GetLong(12);
			trades.Orderno = ptrReader.GetLong(12);
			trades.Tradetime = ptrReader.GetDateTime(6);
			trades.Buysell = ptrReader.Get<BuySells>(1);
			trades.Brokerref = ptrReader.GetString(20);
			trades.Userid = ptrReader.GetString(12);
			trades.Firmid = ptrReader.GetString(12);
			trades.Cpfirmid = ptrReader.GetString(12);
			trades.Account = ptrReader.GetString(12);
			trades.Secboard = ptrReader.GetString(4);
			trades.Seccode = ptrReader.GetString(12);
			trades.Price = ptrReader.GetDecimal(9);
			trades.Quantity = ptrReader.GetLong(10);
			trades.Value = ptrReader.GetDecimal(16);
			trades.Settledate = ptrReader.GetDateTime(8);
			trades.Period = ptrReader.Get<Periods>(1);
			trades.Settlecode = ptrReader.GetString(12);
			trades.Tradetype = ptrReader.Get<TradeTypes>(1);
			trades.Extref = ptrReader.GetString(12);
			trades.Commission = ptrReader.GetDecimal(16);
			trades.Clearingcentercomm = ptrReader.GetDecimal(16);
			trades.Exchangecomm = ptrReader.GetDecimal(16);
			trades.Tradingsystemcomm = ptrReader.GetDecimal(16);
			trades.Clientcode = ptrReader.GetString(12);
			trades.Microseconds = ptrReader.GetInt(6);
			trades.Baseprice = ptrReader.GetDecimal(9);
			trades.Parenttradeno = ptrReader.GetLong(12);
			trades.Hiddenqtyorder = ptrReader.Get<YesNos>(1);
		}

		/// <summary>
		/// Reads one TRADETIME column. TYPE is a one-character string, not an enum, while STATUS is
		/// a one-wide read converted to TimeStatuses.
		/// </summary>
		private static void AddTradetimeField(Tradetime tradetime, Int32 index, MicexPtrReader ptrReader)
		{
			switch (index)
			{
				case 0: //TIME < TIME
					tradetime.Time = ptrReader.GetDateTime(6);
					break;
				case 1: //INSTRID < CHAR(4)
					tradetime.Instrid = ptrReader.GetString(4);
					break;
				case 2: //BOARDID < CHAR(4)
					tradetime.Boardid = ptrReader.GetString(4);
					break;
				case 3: //TYPE < CHAR(1)
					tradetime.Type = ptrReader.GetString(1);
					break;
				case 4: //STATUS < INTEGER
					tradetime.Status = ptrReader.Get<TimeStatuses>(1);
					break;
				case 5: //SECCODE < CHAR(12)
					tradetime.Seccode = ptrReader.GetString(12);
					break;
				case 6: //MARKETID < CHAR(4)
					tradetime.Marketid = ptrReader.GetString(4);
					break;
				default: throw new ArgumentOutOfRangeException("index", LocalizedStrings.UnknownField.Put(index));
			}
		}

		/// <summary>
		/// Reads time, instrument, board, type, status, security code and market in column order,
		/// with the 6-wide time first.
		/// </summary>
		private static void FillTradetime(Tradetime tradetime, MicexPtrReader ptrReader)
		{
			tradetime.Time = ptrReader.GetDateTime(6);
			tradetime.Instrid = ptrReader.GetString(4);
			tradetime.Boardid = ptrReader.GetString(4);
			tradetime.Type = ptrReader.GetString(1);
			tradetime.Status = ptrReader.Get<TimeStatuses>(1);
			tradetime.Seccode = ptrReader.GetString(12);
			tradetime.Marketid = ptrReader.GetString(4);
		}

		/// <summary>
		/// Reads one TRDACC column. TYPE at index 1 is a one-wide value converted to DepAccTypes
		/// and sits between two string columns.
		/// </summary>
		private static void AddTrdaccField(Trdacc trdacc, Int32 index, MicexPtrReader ptrReader)
		{
			switch (index)
			{
				case 0: //TRDACCID < CHAR(12)
					trdacc.Trdaccid = ptrReader.GetString(12);
					break;
				case 1: //TYPE < INTEGER
					trdacc.Type = ptrReader.Get<DepAccTypes>(1);
					break;
				case 2: //DESCRIPTION < CHAR(30)
					trdacc.Description = ptrReader.GetString(30);
					break;
				case 3: //BANKACCID < CHAR(12)
					trdacc.Bankaccid = ptrReader.GetString(12);
					break;
				default: throw new ArgumentOutOfRangeException("index", LocalizedStrings.UnknownField.Put(index));
			}
		}

		/// <summary>
		/// Reads the account id, type, 30-character description and bank account id in order.
		/// </summary>
		private static void FillTrdacc(Trdacc trdacc, MicexPtrReader ptrReader)
		{
			trdacc.Trdaccid = ptrReader.GetString(12);
			trdacc.Type = ptrReader.Get<DepAccTypes>(1);
			trdacc.Description = ptrReader.GetString(30);
			trdacc.Bankaccid = ptrReader.GetString(12);
		}

		/// <summary>
		/// Reads one TRDTIMETYPES column: a one-character type code or a 50-character description,
		/// the widest string read in this file.
		/// </summary>
		private static void AddTrdtimetypesField(Trdtimetypes trdtimetypes, Int32 index, MicexPtrReader ptrReader)
		{
			switch (index)
			{
				case 0: //TYPE < CHAR(1)
					trdtimetypes.Type = ptrReader.GetString(1);
					break;
				case 1: //DESCRIPTION < CHAR(50)
					trdtimetypes.Description = ptrReader.GetString(50);
					break;
				default: throw new ArgumentOutOfRangeException("index", LocalizedStrings.UnknownField.Put(index));
			}
		}

		/// <summary>
		/// Reads the type code and then the description. TYPE here is read the same way as TYPE in
		/// TRADETIME, as a one-character string.
		/// </summary>
		private static void FillTrdtimetypes(Trdtimetypes trdtimetypes, MicexPtrReader ptrReader)
		{
			trdtimetypes.Type = ptrReader.GetString(1);
			trdtimetypes.Description = ptrReader.GetString(50);
		}
	}
}
