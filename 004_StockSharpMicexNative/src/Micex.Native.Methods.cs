/*
 * Decodes MICEX table records from a MicexPtrReader into typed table objects for the partial
 * MicexClient class. Each table has up to two static readers. A full reader fills every member in
 * one fixed order. A field reader fills one member chosen by its zero-based column index and
 * throws for any index it does not know. The reader calls take no offset, so the order of calls
 * decides which bytes land in which member. Both readers of a table must give a member the same
 * reader method and the same width. The methods keep no state and write only into the table passed
 * in.
 */
namespace StockSharp.Micex.Native
{
	using System;

	using Ecng.Common;
	using Ecng.Serialization;

	using StockSharp.Localization;
	using StockSharp.Logging;
	using StockSharp.Micex.Native.Tables;

	public partial class MicexClient : BaseLogReceiver
	{
		/// <summary>
		/// Fills a RepoNegdealbook record with ten sequential reads. Its member order differs from
		/// RepoQuotebook's: here Reporate comes right after Seccode, and Orderno and Quantity come
		/// last. The two layouts cannot share a reader, and reordering these lines would shift
		/// every later value.
		/// </summary>
		private static void ReadRepoNegdealbook(RepoNegdealbook table, MicexPtrReader reader)
		{
			// A one-wide column is read straight into the BuySells enum through the generic Get,
			// not as a string.
			table.Buysell = reader.Get<BuySells>(1);
			table.Secboard = reader.GetString(4);
			table.Seccode = reader.GetString(12);
			table.Reporate = reader.GetDecimal(9);
			table.Settlecode = reader.GetString(12);
			table.Repoterm = reader.GetInt(4);
			table.Repovalue = reader.GetDecimal(16);
			table.Firmid = reader.GetString(12);
			table.Orderno = reader.GetLong(12);
			table.Quantity = reader.GetLong(10);
		}
		
		/// <summary>
		/// Sets one RepoQuotebook member from its column index, 0 to 12, using the same method and
		/// width as the matching step of ReadRepoQuotebook. For example, index 6 reads Price with
		/// GetDecimal(9), the seventh read in the full reader. Any other index reaches the default
		/// branch and throws.
		/// </summary>
		private static void ReadRepoQuotebookField(RepoQuotebook table, int index, MicexPtrReader reader)
		{
			switch (index)
			{
				case 0:
					table.Buysell = reader.Get<BuySells>(1);
					break;
				case 1:
					table.Secboard = reader.GetString(4);
					break;
				case 2:
					table.Seccode = reader.GetString(12);
					break;
				case 3:
					table.Quoteno = reader.GetLong(12);
					break;
				case 4:
					table.Firmid = reader.GetString(12);
					break;
				case 5:
					table.Quantity = reader.GetLong(10);
					break;
				case 6:
					table.Price = reader.GetDecimal(9);
					break;
				case 7:
					table.Price2 = reader.GetDecimal(9);
					break;
				case 8:
					table.Reporate = reader.GetDecimal(9);
					break;
				case 9:
					table.Settlecode = reader.GetString(12);
					break;
				case 10:
					table.Repovalue = reader.GetDecimal(16);
					break;
				case 11:
					table.Repoterm = reader.GetInt(4);
					break;
				case 12:
					table.Discount = reader.GetDecimal(9);
					break;
				// The exception message is LocalizedStrings.UnknownField with the bad index filled
				// in by Put. Index 13, for example, ends here, because this table has only
				// thirteen columns.
				default:
					throw new ArgumentOutOfRangeException("i", LocalizedStrings.UnknownField.Put(index));
			}
		}
		
		/// <summary>
		/// Reads all thirteen RepoQuotebook members in column order. The position of each line
		/// equals the case number in ReadRepoQuotebookField, so any change here must also be made
		/// there.
		/// </summary>
		private static void ReadRepoQuotebook(RepoQuotebook table, MicexPtrReader reader)
		{
			table.Buysell = reader.Get<BuySells>(1);
			table.Secboard = reader.GetString(4);
			table.Seccode = reader.GetString(12);
			table.Quoteno = reader.GetLong(12);
			table.Firmid = reader.GetString(12);
			table.Quantity = reader.GetLong(10);
			table.Price = reader.GetDecimal(9);
			table.Price2 = reader.GetDecimal(9);
			table.Reporate = reader.GetDecimal(9);
			table.Settlecode = reader.GetString(12);
			table.Repovalue = reader.GetDecimal(16);
			table.Repoterm = reader.GetInt(4);
			table.Discount = reader.GetDecimal(9);
		}
		/// <summary>
		/// Sets one Secaccint member for indices 0 to 5. Decimals, Dayno, Accint and Facevalue use
		/// widths 2, 3, 16 and 16, the same widths as in ReadSecaccint.
		/// </summary>
		private static void ReadSecaccintField(Secaccint table, int index, MicexPtrReader reader)
		{
			switch (index)
			{
				case 0:
					table.Seccode = reader.GetString(12);
					break;
				case 1:
					table.Decimals = reader.GetInt(2);
					break;
				case 2:
					// Date-only columns such as Startdate are read with GetDateTime(8), while time
					// columns elsewhere in this class use GetDateTime(6). Passing the wrong width
					// would misread this field.
					table.Startdate = reader.GetDateTime(8);
					break;
				case 3:
					table.Dayno = reader.GetInt(3);
					break;
				case 4:
					table.Accint = reader.GetDecimal(16);
					break;
				case 5:
					table.Facevalue = reader.GetDecimal(16);
					break;
				default:
					throw new ArgumentOutOfRangeException("i", LocalizedStrings.UnknownField.Put(index));
			}
		}
		
		/// <summary>
		/// Reads the six Secaccint members in column order. The two 16-wide decimals, Accint and
		/// Facevalue, come last.
		/// </summary>
		private static void ReadSecaccint(Secaccint table, MicexPtrReader reader)
		{
			table.Seccode = reader.GetString(12);
			table.Decimals = reader.GetInt(2);
			table.Startdate = reader.GetDateTime(8);
			table.Dayno = reader.GetInt(3);
			table.Accint = reader.GetDecimal(16);
			table.Facevalue = reader.GetDecimal(16);
		}
		/// <summary>
		/// Sets one Sectransfers member for indices 0 to 17, matching the eighteen sequential reads
		/// in ReadSectransfers.
		/// </summary>
		private static void ReadSectransfersField(Sectransfers table, int index, MicexPtrReader reader)
		{
			switch (index)
			{
				case 0:
					table.Orderno = reader.GetLong(12);
					break;
				case 1:
					table.Ordertime = reader.GetDateTime(6);
					break;
				case 2:
					// Status is decoded as OrderStatuses.
					table.Status = reader.Get<OrderStatuses>(1);
					break;
				case 3:
					// Buysell here uses SecTransferBuySells, not the BuySells enum that the repo
					// tables use, so the two tables need their own enum types.
					table.Buysell = reader.Get<SecTransferBuySells>(1);
					break;
				case 4:
					table.Brokerref = reader.GetString(20);
					break;
				case 5:
					table.Userid = reader.GetString(12);
					break;
				case 6:
					table.Firmid = reader.GetString(12);
					break;
				case 7:
					table.Cpfirmid = reader.GetString(12);
					break;
				case 8:
					table.Account = reader.GetString(12);
					break;
				case 9:
					table.Secboard = reader.GetString(4);
					break;
				case 10:
					table.Seccode = reader.GetString(12);
					break;
				case 11:
					table.Quantity = reader.GetLong(10);
					break;
				case 12:
					table.Matchref = reader.GetString(10);
					break;
				case 13:
					table.Value = reader.GetDecimal(16);
					break;
				case 14:
					table.Extref = reader.GetString(12);
					break;
				case 15:
					// Withdrawtime, like Ordertime at index 1, is a GetDateTime(6) column.
					table.Withdrawtime = reader.GetDateTime(6);
					break;
				case 16:
					table.Bankaccid = reader.GetString(12);
					break;
				case 17:
					table.Balance = reader.GetLong(10);
					break;
				default:
					throw new ArgumentOutOfRangeException("i", LocalizedStrings.UnknownField.Put(index));
			}
		}
		
		/// <summary>
		/// Reads all eighteen Sectransfers members in column order, from Orderno through Balance.
		/// Inserting or dropping a line would move every member after it onto the wrong bytes.
		/// </summary>
		private static void ReadSectransfers(Sectransfers table, MicexPtrReader reader)
		{
			table.Orderno = reader.GetLong(12);
			table.Ordertime = reader.GetDateTime(6);
			table.Status = reader.Get<OrderStatuses>(1);
			table.Buysell = reader.Get<SecTransferBuySells>(1);
			table.Brokerref = reader.GetString(20);
			table.Userid = reader.GetString(12);
			table.Firmid = reader.GetString(12);
			table.Cpfirmid = reader.GetString(12);
			table.Account = reader.GetString(12);
			table.Secboard = reader.GetString(4);
			table.Seccode = reader.GetString(12);
			table.Quantity = reader.GetLong(10);
			table.Matchref = reader.GetString(10);
			table.Value = reader.GetDecimal(16);
			table.Extref = reader.GetString(12);
			table.Withdrawtime = reader.GetDateTime(6);
			table.Bankaccid = reader.GetString(12);
			table.Balance = reader.GetLong(10);
		}
		/// <summary>
		/// Sets one Securities member for indices 0 to 89, the largest layout in this class. Each
		/// case mirrors the line at the same position in ReadSecurities. For example, case 33 reads
		/// Latname with GetString(30), the thirty-fourth read there.
		/// </summary>
		private static void ReadSecuritiesField(Securities table, int index, MicexPtrReader reader)
		{
			switch (index)
			{
				case 0:
					table.Secboard = reader.GetString(4);
					break;
				case 1:
					table.Seccode = reader.GetString(12);
					break;
				case 2:
					table.Secname = reader.GetString(30);
					break;
				case 3:
					table.Remarks = reader.GetString(8);
					break;
				case 4:
					table.Shortname = reader.GetString(10);
					break;
				case 5:
					table.Status = reader.Get<SecStatuses>(1);
					break;
				case 6:
					// Tradingstatus and Origintradingstatus (index 41) both decode to
					// TradingStatuses from one-wide columns.
					table.Tradingstatus = reader.Get<TradingStatuses>(1);
					break;
				case 7:
					table.Marketcode = reader.GetString(4);
					break;
				case 8:
					table.Instrid = reader.GetString(4);
					break;
				case 9:
					table.Lotsize = reader.GetInt(8);
					break;
				case 10:
					table.Minstep = reader.GetDecimal(9);
					break;
				case 11:
					table.Facevalue = reader.GetDecimal(16);
					break;
				case 12:
					table.Faceunit = reader.GetString(4);
					break;
				case 13:
					table.Prevdate = reader.GetDateTime(8);
					break;
				case 14:
					table.Prevprice = reader.GetDecimal(9);
					break;
				case 15:
					table.Decimals = reader.GetInt(2);
					break;
				case 16:
					table.Yield = reader.GetDecimal(9);
					break;
				case 17:
					table.Accruedint = reader.GetDecimal(16);
					break;
				case 18:
					table.Primarydist = reader.Get<YesNos>(1);
					break;
				case 19:
					table.Matdate = reader.GetDateTime(8);
					break;
				case 20:
					// Couponvalue uses width 13, unlike the 16-wide Facevalue and Accruedint
					// decimals. Each width is specific to its column.
					table.Couponvalue = reader.GetDecimal(13);
					break;
				case 21:
					table.Couponperiod = reader.GetInt(4);
					break;
				case 22:
					table.Nextcoupon = reader.GetDateTime(8);
					break;
				case 23:
					// Issuesize, Voltoday, Valtoday and ClosingAuctionVolume are read as long with
					// width 16.
					table.Issuesize = reader.GetLong(16);
					break;
				case 24:
					table.Prevwaprice = reader.GetDecimal(9);
					break;
				case 25:
					table.Yieldatprevwaprice = reader.GetDecimal(9);
					break;
				case 26:
					table.Repo2price = reader.GetDecimal(9);
					break;
				case 27:
					table.Currencyid = reader.GetString(4);
					break;
				case 28:
					table.Buybackprice = reader.GetDecimal(9);
					break;
				case 29:
					table.Buybackdate = reader.GetDateTime(8);
					break;
				case 30:
					table.Agentid = reader.GetString(12);
					break;
				case 31:
					table.Quotebasis = reader.Get<QuoteBasises>(1);
					break;
				case 32:
					table.Isin = reader.GetString(12);
					break;
				case 33:
					table.Latname = reader.GetString(30);
					break;
				case 34:
					table.Regnumber = reader.GetString(20);
					break;
				case 35:
					table.Prevlegalcloseprice = reader.GetDecimal(9);
					break;
				case 36:
					table.Prevadmittedquote = reader.GetDecimal(9);
					break;
				case 37:
					table.Sectype = reader.Get<SecTypes>(1);
					break;
				case 38:
					table.Activationdate = reader.GetDateTime(8);
					break;
				case 39:
					table.Prevlotsize = reader.GetInt(8);
					break;
				case 40:
					table.Lotsizechangedate = reader.GetDateTime(8);
					break;
				case 41:
					table.Origintradingstatus = reader.Get<TradingStatuses>(1);
					break;
				case 42:
					table.Issuesizeplaced = reader.GetLong(16);
					break;
				case 43:
					table.Bid = reader.GetDecimal(9);
					break;
				case 44:
					table.Biddepth = reader.GetLong(10);
					break;
				case 45:
					table.Biddeptht = reader.GetLong(10);
					break;
				case 46:
					table.Numbids = reader.GetInt(6);
					break;
				case 47:
					table.Offer = reader.GetDecimal(9);
					break;
				case 48:
					table.Offerdepth = reader.GetLong(10);
					break;
				case 49:
					table.Offerdeptht = reader.GetLong(10);
					break;
				case 50:
					table.Numoffers = reader.GetInt(6);
					break;
				case 51:
					table.Open = reader.GetDecimal(9);
					break;
				case 52:
					table.High = reader.GetDecimal(9);
					break;
				case 53:
					table.Low = reader.GetDecimal(9);
					break;
				case 54:
					table.Last = reader.GetDecimal(9);
					break;
				case 55:
					table.Change = reader.GetDecimal(9);
					break;
				case 56:
					table.Qty = reader.GetLong(10);
					break;
				case 57:
					table.Time = reader.GetDateTime(6);
					break;
				case 58:
					table.Voltoday = reader.GetLong(16);
					break;
				case 59:
					table.Valtoday = reader.GetLong(16);
					break;
				case 60:
					table.Value = reader.GetDecimal(16);
					break;
				case 61:
					table.Waprice = reader.GetDecimal(9);
					break;
				case 62:
					table.Highbid = reader.GetDecimal(9);
					break;
				case 63:
					table.Lowoffer = reader.GetDecimal(9);
					break;
				case 64:
					table.Numtrades = reader.GetInt(9);
					break;
				case 65:
					table.Yieldatwaprice = reader.GetDecimal(9);
					break;
				case 66:
					// Priceminusprevwaprice uses width 10 and Duration (index 74) uses width 7, so
					// neighbouring decimal columns cannot be assumed to share a width.
					table.Priceminusprevwaprice = reader.GetDecimal(10);
					break;
				case 67:
					table.Closeprice = reader.GetDecimal(9);
					break;
				case 68:
					table.Closeyield = reader.GetDecimal(9);
					break;
				case 69:
					table.Lastbid = reader.GetDecimal(9);
					break;
				case 70:
					table.Lastoffer = reader.GetDecimal(9);
					break;
				case 71:
					table.Lastsettlecode = reader.GetString(12);
					break;
				case 72:
					table.Marketprice = reader.GetDecimal(9);
					break;
				case 73:
					table.Marketpricetoday = reader.GetDecimal(9);
					break;
				case 74:
					table.Duration = reader.GetDecimal(7);
					break;
				case 75:
					table.Settlecode = reader.GetString(12);
					break;
				case 76:
					table.Lopenprice = reader.GetDecimal(9);
					break;
				case 77:
					table.Lcurrentprice = reader.GetDecimal(9);
					break;
				case 78:
					table.Lcloseprice = reader.GetDecimal(9);
					break;
				case 79:
					table.Marketprice2 = reader.GetDecimal(9);
					break;
				case 80:
					table.Admittedquote = reader.GetDecimal(9);
					break;
				case 81:
					table.Openperiodprice = reader.GetDecimal(9);
					break;
				case 82:
					table.Counterprice = reader.GetDecimal(9);
					break;
				case 83:
					table.MinCurrLast = reader.GetDecimal(9);
					break;
				case 84:
					table.MinCurrLastTime = reader.GetDateTime(6);
					break;
				case 85:
					table.ClosingAuctionPrice = reader.GetDecimal(9);
					break;
				case 86:
					table.ClosingAuctionVolume = reader.GetLong(16);
					break;
				case 87:
					// Both Dpvalindicator columns stay one-character strings instead of enums.
					// Switching them to Get would change their member types.
					table.Dpvalindicatorbuy = reader.GetString(1);
					break;
				case 88:
					table.Dpvalindicatorsell = reader.GetString(1);
					break;
				case 89:
					table.Settledate = reader.GetDateTime(8);
					break;
				default:
					throw new ArgumentOutOfRangeException("i", LocalizedStrings.UnknownField.Put(index));
			}
		}
		
		/// <summary>
		/// Reads all ninety Securities members in column order. Because every read advances through
		/// the record, one wrong width corrupts all the values after it. Keep this list aligned
		/// with ReadSecuritiesField when adding a column.
		/// </summary>
		private static void ReadSecurities(Securities table, MicexPtrReader reader)
		{
			table.Secboard = reader.GetString(4);
			table.Seccode = reader.GetString(12);
			table.Secname = reader.GetString(30);
			table.Remarks = reader.GetString(8);
			table.Shortname = reader.GetString(10);
			table.Status = reader.Get<SecStatuses>(1);
			table.Tradingstatus = reader.Get<TradingStatuses>(1);
			table.Marketcode = reader.GetString(4);
			table.Instrid = reader.GetString(4);
			table.Lotsize = reader.GetInt(8);
			table.Minstep = reader.GetDecimal(9);
			table.Facevalue = reader.GetDecimal(16);
			table.Faceunit = reader.GetString(4);
			table.Prevdate = reader.GetDateTime(8);
			table.Prevprice = reader.GetDecimal(9);
			table.Decimals = reader.GetInt(2);
			table.Yield = reader.GetDecimal(9);
			table.Accruedint = reader.GetDecimal(16);
			table.Primarydist = reader.Get<YesNos>(1);
			table.Matdate = reader.GetDateTime(8);
			table.Couponvalue = reader.GetDecimal(13);
			table.Couponperiod = reader.GetInt(4);
			table.Nextcoupon = reader.GetDateTime(8);
			table.Issuesize = reader.GetLong(16);
			table.Prevwaprice = reader.GetDecimal(9);
			table.Yieldatprevwaprice = reader.GetDecimal(9);
			table.Repo2price = reader.GetDecimal(9);
			table.Currencyid = reader.GetString(4);
			table.Buybackprice = reader.GetDecimal(9);
			table.Buybackdate = reader.GetDateTime(8);
			table.Agentid = reader.GetString(12);
			table.Quotebasis = reader.Get<QuoteBasises>(1);
			table.Isin = reader.GetString(12);
			table.Latname = reader.GetString(30);
			table.Regnumber = reader.GetString(20);
			table.Prevlegalcloseprice = reader.GetDecimal(9);
			table.Prevadmittedquote = reader.GetDecimal(9);
			table.Sectype = reader.Get<SecTypes>(1);
			table.Activationdate = reader.GetDateTime(8);
			table.Prevlotsize = reader.GetInt(8);
			table.Lotsizechangedate = reader.GetDateTime(8);
			table.Origintradingstatus = reader.Get<TradingStatuses>(1);
			table.Issuesizeplaced = reader.GetLong(16);
			table.Bid = reader.GetDecimal(9);
			table.Biddepth = reader.GetLong(10);
			table.Biddeptht = reader.GetLong(10);
			table.Numbids = reader.GetInt(6);
			table.Offer = reader.GetDecimal(9);
			table.Offerdepth = reader.GetLong(10);
			table.Offerdeptht = reader.GetLong(10);
			table.Numoffers = reader.GetInt(6);
			table.Open = reader.GetDecimal(9);
			table.High = reader.GetDecimal(9);
			table.Low = reader.GetDecimal(9);
			table.Last = reader.GetDecimal(9);
			table.Change = reader.GetDecimal(9);
			table.Qty = reader.GetLong(10);
			table.Time = reader.GetDateTime(6);
			table.Voltoday = reader.GetLong(16);
			table.Valtoday = reader.GetLong(16);
			table.Value = reader.GetDecimal(16);
			table.Waprice = reader.GetDecimal(9);
			table.Highbid = reader.GetDecimal(9);
			table.Lowoffer = reader.GetDecimal(9);
			table.Numtrades = reader.GetInt(9);
			table.Yieldatwaprice = reader.GetDecimal(9);
			table.Priceminusprevwaprice = reader.GetDecimal(10);
			table.Closeprice = reader.GetDecimal(9);
			table.Closeyield = reader.GetDecimal(9);
			table.Lastbid = reader.GetDecimal(9);
			table.Lastoffer = reader.GetDecimal(9);
			table.Lastsettlecode = reader.GetString(12);
			table.Marketprice = reader.GetDecimal(9);
			table.Marketpricetoday = reader.GetDecimal(9);
			table.Duration = reader.GetDecimal(7);
			table.Settlecode = reader.GetString(12);
			table.Lopenprice = reader.GetDecimal(9);
			table.Lcurrentprice = reader.GetDecimal(9);
			table.Lcloseprice = reader.GetDecimal(9);
			table.Marketprice2 = reader.GetDecimal(9);
			table.Admittedquote = reader.GetDecimal(9);
			table.Openperiodprice = reader.GetDecimal(9);
			table.Counterprice = reader.GetDecimal(9);
			table.MinCurrLast = reader.GetDecimal(9);
			table.MinCurrLastTime = reader.GetDateTime(6);
			table.ClosingAuctionPrice = reader.GetDecimal(9);
			table.ClosingAuctionVolume = reader.GetLong(16);
			table.Dpvalindicatorbuy = reader.GetString(1);
			table.Dpvalindicatorsell = reader.GetString(1);
			table.Settledate = reader.GetDateTime(8);
		}
		/// <summary>
		/// Sets one SecSettlecode member for indices 0 to 9. The paired members
		/// Accruedint/Accruedint2 and Settledate/Settledate2 sit at adjacent indices with identical
		/// widths.
		/// </summary>
		private static void ReadSecSettlecodeField(SecSettlecode table, int index, MicexPtrReader reader)
		{
			switch (index)
			{
				case 0:
					table.Secboard = reader.GetString(4);
					break;
				case 1:
					table.Seccode = reader.GetString(12);
					break;
				case 2:
					table.Settlecode = reader.GetString(12);
					break;
				case 3:
					table.Accruedint = reader.GetDecimal(16);
					break;
				case 4:
					table.Accruedint2 = reader.GetDecimal(16);
					break;
				case 5:
					table.Price2 = reader.GetDecimal(9);
					break;
				case 6:
					table.Reporate = reader.GetDecimal(9);
					break;
				case 7:
					table.Settledate = reader.GetDateTime(8);
					break;
				case 8:
					table.Settledate2 = reader.GetDateTime(8);
					break;
				case 9:
					table.Repoterm = reader.GetInt(4);
					break;
				default:
					throw new ArgumentOutOfRangeException("i", LocalizedStrings.UnknownField.Put(index));
			}
		}
		
		/// <summary>
		/// Reads the ten SecSettlecode members in column order. This record begins with Secboard,
		/// Seccode and Settlecode, which group it by those three columns.
		/// </summary>
		private static void ReadSecSettlecode(SecSettlecode table, MicexPtrReader reader)
		{
			table.Secboard = reader.GetString(4);
			table.Seccode = reader.GetString(12);
			table.Settlecode = reader.GetString(12);
			table.Accruedint = reader.GetDecimal(16);
			table.Accruedint2 = reader.GetDecimal(16);
			table.Price2 = reader.GetDecimal(9);
			table.Reporate = reader.GetDecimal(9);
			table.Settledate = reader.GetDateTime(8);
			table.Settledate2 = reader.GetDateTime(8);
			table.Repoterm = reader.GetInt(4);
		}
		/// <summary>
		/// Sets one Settlecodes member for indices 0 to 3.
		/// </summary>
		private static void ReadSettlecodesField(Settlecodes table, int index, MicexPtrReader reader)
		{
			switch (index)
			{
				case 0:
					table.Settlecode = reader.GetString(12);
					break;
				case 1:
					table.Description = reader.GetString(30);
					break;
				case 2:
					table.Settledate = reader.GetDateTime(8);
					break;
				case 3:
					table.Settledate2 = reader.GetDateTime(8);
					break;
				default:
					throw new ArgumentOutOfRangeException("i", LocalizedStrings.UnknownField.Put(index));
			}
		}
		
		/// <summary>
		/// Reads Settlecode, Description and both settle dates in column order, the same four
		/// columns as in ReadSettlecodesField.
		/// </summary>
		private static void ReadSettlecodes(Settlecodes table, MicexPtrReader reader)
		{
			table.Settlecode = reader.GetString(12);
			table.Description = reader.GetString(30);
			table.Settledate = reader.GetDateTime(8);
			table.Settledate2 = reader.GetDateTime(8);
		}
		/// <summary>
		/// Sets one Stats member for indices 0 to 3. Session and Teversion are 10-wide longs.
		/// Systemid and Testsystem are one-wide enum columns.
		/// </summary>
		private static void ReadStatsField(Stats table, int index, MicexPtrReader reader)
		{
			switch (index)
			{
				case 0:
					table.Session = reader.GetLong(10);
					break;
				case 1:
					table.Teversion = reader.GetLong(10);
					break;
				case 2:
					table.Systemid = reader.Get<SystemIDs>(1);
					break;
				case 3:
					table.Testsystem = reader.Get<YesNos>(1);
					break;
				default:
					throw new ArgumentOutOfRangeException("i", LocalizedStrings.UnknownField.Put(index));
			}
		}
		
		/// <summary>
		/// Reads the four Stats members in column order.
		/// </summary>
		private static void ReadStats(Stats table, MicexPtrReader reader)
		{
			table.Session = reader.GetLong(10);
			table.Teversion = reader.GetLong(10);
			table.Systemid = reader.Get<SystemIDs>(1);
			table.Testsystem = reader.Get<YesNos>(1);
		}
		/// <summary>
		/// Sets one Tesystime member for indices 0 to 4. Time, Date and Microseconds are separate
		/// members, and nothing here combines them into one timestamp.
		/// </summary>
		private static void ReadTesystimeField(Tesystime table, int index, MicexPtrReader reader)
		{
			switch (index)
			{
				case 0:
					table.Time = reader.GetDateTime(6);
					break;
				case 1:
					table.Date = reader.GetDateTime(8);
					break;
				case 2:
					table.Ratedate = reader.GetDateTime(8);
					break;
				case 3:
					table.Tomorrowdate = reader.GetDateTime(8);
					break;
				case 4:
					table.Microseconds = reader.GetInt(6);
					break;
				default:
					throw new ArgumentOutOfRangeException("i", LocalizedStrings.UnknownField.Put(index));
			}
		}
		
		/// <summary>
		/// Reads Time (width 6), then the three 8-wide date columns, then Microseconds as an int of
		/// width 6. The order matches indices 0 to 4 of ReadTesystimeField.
		/// </summary>
		private static void ReadTesystime(Tesystime table, MicexPtrReader reader)
		{
			table.Time = reader.GetDateTime(6);
			table.Date = reader.GetDateTime(8);
			table.Ratedate = reader.GetDateTime(8);
			table.Tomorrowdate = reader.GetDateTime(8);
			table.Microseconds = reader.GetInt(6);
		}
	}
}
