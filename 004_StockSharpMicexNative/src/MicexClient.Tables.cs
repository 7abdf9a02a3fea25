/*
 * Fills MicexClient table entities from a MicexPtrReader, one static reader method per job and no
 * shared state. For each table except RepoQuotebook there are two forms. The form taking only the
 * entity and the reader assigns every property in one fixed sequence. The form taking an index
 * sets just the property whose case matches and leaves the others as they were. The two forms list
 * fields in the same order with the same getter and the same numeric argument, so the full read is
 * the indexed cases 0, 1, 2… run in a row. Any index with no case throws
 * ArgumentOutOfRangeException.
 */
namespace StockSharp.Micex.Native
{
	using System;

	using Ecng.Common;

	using StockSharp.Micex.Native.Tables;
	using StockSharp.Localization;
	using StockSharp.Messages;

	partial class MicexClient
	{
		/// <summary>
		/// Assigns all thirteen RepoQuotebook properties. No call names the field it reads, so the
		/// order of these lines alone decides which reader value lands in which property.
		/// Inserting, removing or reordering a line shifts every later property onto the wrong
		/// value.
		/// </summary>
		private static void ReadRepoQuotebook(RepoQuotebook entity, MicexPtrReader reader)
		{
			// Side is read through Get<BuySells>. Sectransfers reads its side through
			// SecTransferBuySells instead, so the two tables do not share one enum.
			entity.Buysell = reader.Get<BuySells>(1);
			entity.Secboard = reader.GetString(4);
			entity.Seccode = reader.GetString(12);
			entity.Quoteno = reader.GetLong(12);
			entity.Firmid = reader.GetString(12);
			entity.Quantity = reader.GetLong(10);
			entity.Price = reader.GetDecimal(9);
			entity.Price2 = reader.GetDecimal(9);
			entity.Reporate = reader.GetDecimal(9);
			entity.Settlecode = reader.GetString(12);
			entity.Repovalue = reader.GetDecimal(16);
			entity.Repoterm = reader.GetInt(4);
			entity.Discount = reader.GetDecimal(9);
		}
		/// <summary>
		/// Sets only the RmsPricerange property that index selects. For example, index 2 reads
		/// Faceunit with GetString(4), and Firmid, Bankaccid, Currcode and Rtl stay untouched. Only
		/// indices 0 to 4 are valid.
		/// </summary>
		private static void ReadRmsPricerange(RmsPricerange entity, int index, MicexPtrReader reader)
		{
			switch (index)
			{
				case 0:
					entity.Firmid = reader.GetString(12);
					break;
				case 1:
					entity.Bankaccid = reader.GetString(12);
					break;
				case 2:
					entity.Faceunit = reader.GetString(4);
					break;
				case 3:
					entity.Currcode = reader.GetString(4);
					break;
				case 4:
					entity.Rtl = reader.GetDecimal(16);
					break;

				// Negative indices and any past the last case end here. StringHelper.Put places
				// the index into LocalizedStrings.UnknownField, so the message carries the index.
				// Index 5 would land here, for example.
				default:
					throw new ArgumentOutOfRangeException(nameof(index), StringHelper.Put(LocalizedStrings.UnknownField, index));
			}
		}
		/// <summary>
		/// Full-row form of the method above. Its five reads are cases 0 to 4 in order, with
		/// identical arguments, and must stay aligned with them.
		/// </summary>
		private static void ReadRmsPricerange(RmsPricerange entity, MicexPtrReader reader)
		{
			entity.Firmid = reader.GetString(12);
			entity.Bankaccid = reader.GetString(12);
			entity.Faceunit = reader.GetString(4);
			entity.Currcode = reader.GetString(4);
			entity.Rtl = reader.GetDecimal(16);
		}
		/// <summary>
		/// Single-field reader for Secaccint with valid indices 0 to 5. Index 4, for example, sets
		/// Accint from GetDecimal(16) and nothing else.
		/// </summary>
		private static void ReadSecaccint(Secaccint entity, int index, MicexPtrReader reader)
		{
			switch (index)
			{
				case 0:
					entity.Seccode = reader.GetString(12);
					break;
				case 1:
					entity.Decimals = reader.GetInt(2);
					break;
				case 2:
					// In this file GetDateTime gets 6 for every property whose name contains
					// "time" and 8 for all the others. Follow that pattern when adding a date or
					// time field.
					entity.Startdate = reader.GetDateTime(8);
					break;
				case 3:
					entity.Dayno = reader.GetInt(3);
					break;
				case 4:
					entity.Accint = reader.GetDecimal(16);
					break;
				case 5:
					entity.Facevalue = reader.GetDecimal(16);
					break;

				default:
					throw new ArgumentOutOfRangeException(nameof(index), StringHelper.Put(LocalizedStrings.UnknownField, index));
			}
		}
		/// <summary>
		/// Reads the six Secaccint properties in case order 0 to 5. Changing one argument here
		/// without changing the matching case makes the two forms disagree.
		/// </summary>
		private static void ReadSecaccint(Secaccint entity, MicexPtrReader reader)
		{
			entity.Seccode = reader.GetString(12);
			entity.Decimals = reader.GetInt(2);
			entity.Startdate = reader.GetDateTime(8);
			entity.Dayno = reader.GetInt(3);
			entity.Accint = reader.GetDecimal(16);
			entity.Facevalue = reader.GetDecimal(16);
		}
		/// <summary>
		/// Single-field reader for Sectransfers, covering 21 cases (0 to 20). Status uses
		/// OrderStatuses and side uses SecTransferBuySells, both read with argument 1.
		/// </summary>
		private static void ReadSectransfers(Sectransfers entity, int index, MicexPtrReader reader)
		{
			switch (index)
			{
				case 0:
					entity.Orderno = reader.GetLong(12);
					break;
				case 1:
					entity.Ordertime = reader.GetDateTime(6);
					break;
				case 2:
					entity.Status = reader.Get<OrderStatuses>(1);
					break;
				case 3:
					// Uses SecTransferBuySells rather than the BuySells type read for
					// RepoQuotebook; keep that enum here when changing the side field.
					entity.Buysell = reader.Get<SecTransferBuySells>(1);
					break;
				case 4:
					entity.Brokerref = reader.GetString(20);
					break;
				case 5:
					entity.Userid = reader.GetString(12);
					break;
				case 6:
					entity.Firmid = reader.GetString(12);
					break;
				case 7:
					entity.Cpfirmid = reader.GetString(12);
					break;
				case 8:
					entity.Account = reader.GetString(12);
					break;
				case 9:
					entity.Secboard = reader.GetString(4);
					break;
				case 10:
					entity.Seccode = reader.GetString(12);
					break;
				case 11:
					entity.Quantity = reader.GetLong(10);
					break;
				case 12:
					entity.Matchref = reader.GetString(10);
					break;
				case 13:
					entity.Value = reader.GetDecimal(16);
					break;
				case 14:
					entity.Extref = reader.GetString(12);
					break;
				case 15:
					entity.Withdrawtime = reader.GetDateTime(6);
					break;
				case 16:
					entity.Bankaccid = reader.GetString(12);
					break;
				case 17:
					// Balance, like Quantity, is read as a long with argument 10, while Value
					// beside them is a decimal.
					entity.Balance = reader.GetLong(10);
					break;
				case 18:
					entity.Currencyid = reader.GetString(4);
					break;
				case 19:
					entity.Bankid = reader.GetString(12);
					break;
				case 20:
					entity.Clientcode = reader.GetString(12);
					break;

				default:
					throw new ArgumentOutOfRangeException(nameof(index), StringHelper.Put(LocalizedStrings.UnknownField, index));
			}
		}
		/// <summary>
		/// Assigns all 21 Sectransfers properties in case order 0 to 20. A new field must be added
		/// both as a new last case and as a new last line here, or the full read goes out of step
		/// with the indexed one.
		/// </summary>
		private static void ReadSectransfers(Sectransfers entity, MicexPtrReader reader)
		{
			entity.Orderno = reader.GetLong(12);
			entity.Ordertime = reader.GetDateTime(6);
			entity.Status = reader.Get<OrderStatuses>(1);
			entity.Buysell = reader.Get<SecTransferBuySells>(1);
			entity.Brokerref = reader.GetString(20);
			entity.Userid = reader.GetString(12);
			entity.Firmid = reader.GetString(12);
			entity.Cpfirmid = reader.GetString(12);
			entity.Account = reader.GetString(12);
			entity.Secboard = reader.GetString(4);
			entity.Seccode = reader.GetString(12);
			entity.Quantity = reader.GetLong(10);
			entity.Matchref = reader.GetString(10);
			entity.Value = reader.GetDecimal(16);
			entity.Extref = reader.GetString(12);
			entity.Withdrawtime = reader.GetDateTime(6);
			entity.Bankaccid = reader.GetString(12);
			entity.Balance = reader.GetLong(10);
			entity.Currencyid = reader.GetString(4);
			entity.Bankid = reader.GetString(12);
			entity.Clientcode = reader.GetString(12);
		}
		/// <summary>
		/// Single-field reader for Securities, the widest table here, with 91 cases (0 to 90).
		/// Index 55, for example, reads Last with GetDecimal(9). Index 91 or any higher value
		/// reaches the default and throws.
		/// </summary>
		private static void ReadSecurities(Securities entity, int index, MicexPtrReader reader)
		{
			switch (index)
			{
				case 0:
					entity.Secboard = reader.GetString(4);
					break;
				case 1:
					entity.Seccode = reader.GetString(12);
					break;
				case 2:
					entity.Secname = reader.GetString(30);
					break;
				case 3:
					entity.Remarks = reader.GetString(8);
					break;
				case 4:
					entity.Shortname = reader.GetString(10);
					break;
				case 5:
					// Status and Tradingstatus are read with different enum types; each takes
					// argument 1.
					entity.Status = reader.Get<SecStatuses>(1);
					break;
				case 6:
					entity.Tradingstatus = reader.Get<TradingStatuses>(1);
					break;
				case 7:
					entity.Marketcode = reader.GetString(4);
					break;
				case 8:
					entity.Instrid = reader.GetString(4);
					break;
				case 9:
					// Lotsize and Prevlotsize (case 39) are both read with GetInt(8), so they stay
					// comparable.
					entity.Lotsize = reader.GetInt(8);
					break;
				case 10:
					entity.Minstep = reader.GetDecimal(9);
					break;
				case 11:
					entity.Facevalue = reader.GetDecimal(16);
					break;
				case 12:
					entity.Faceunit = reader.GetString(4);
					break;
				case 13:
					entity.Prevdate = reader.GetDateTime(8);
					break;
				case 14:
					entity.Prevprice = reader.GetDecimal(9);
					break;
				case 15:
					entity.Decimals = reader.GetInt(2);
					break;
				case 16:
					entity.Yield = reader.GetDecimal(9);
					break;
				case 17:
					entity.Accruedint = reader.GetDecimal(16);
					break;
				case 18:
					entity.Primarydist = reader.Get<YesNos>(1);
					break;
				case 19:
					entity.Matdate = reader.GetDateTime(8);
					break;
				case 20:
					entity.Couponvalue = reader.GetDecimal(13);
					break;
				case 21:
					entity.Couponperiod = reader.GetInt(4);
					break;
				case 22:
					entity.Nextcoupon = reader.GetDateTime(8);
					break;
				case 23:
					// Issuesize and Issuesizeplaced (case 42) are longs read with argument 16.
					entity.Issuesize = reader.GetLong(16);
					break;
				case 24:
					entity.Prevwaprice = reader.GetDecimal(9);
					break;
				case 25:
					entity.Yieldatprevwaprice = reader.GetDecimal(9);
					break;
				case 26:
					entity.Repo2price = reader.GetDecimal(9);
					break;
				case 27:
					entity.Currencyid = reader.GetString(4);
					break;
				case 28:
					entity.Buybackprice = reader.GetDecimal(9);
					break;
				case 29:
					entity.Buybackdate = reader.GetDateTime(8);
					break;
				case 30:
					entity.Agentid = reader.GetString(12);
					break;
				case 31:
					entity.Quotebasis = reader.Get<QuoteBasises>(1);
					break;
				case 32:
					entity.Isin = reader.GetString(12);
					break;
				case 33:
					entity.Latname = reader.GetString(30);
					break;
				case 34:
					entity.Regnumber = reader.GetString(20);
					break;
				case 35:
					entity.Prevlegalcloseprice = reader.GetDecimal(9);
					break;
				case 36:
					entity.Prevadmittedquote = reader.GetDecimal(9);
					break;
				case 37:
					entity.Sectype = reader.Get<SecTypes>(1);
					break;
				case 38:
					entity.Activationdate = reader.GetDateTime(8);
					break;
				case 39:
					entity.Prevlotsize = reader.GetInt(8);
					break;
				case 40:
					entity.Lotsizechangedate = reader.GetDateTime(8);
					break;
				case 41:
					// Origintradingstatus reuses TradingStatuses, the same enum as Tradingstatus
					// in case 6.
					entity.Origintradingstatus = reader.Get<TradingStatuses>(1);
					break;
				case 42:
					entity.Issuesizeplaced = reader.GetLong(16);
					break;
				case 43:
					entity.Fullcoveredflag = reader.Get<YesNos>(1);
					break;
				case 44:
					entity.Bid = reader.GetDecimal(9);
					break;
				case 45:
					entity.Biddepth = reader.GetLong(10);
					break;
				case 46:
					entity.Biddeptht = reader.GetLong(10);
					break;
				case 47:
					entity.Numbids = reader.GetInt(6);
					break;
				case 48:
					entity.Offer = reader.GetDecimal(9);
					break;
				case 49:
					entity.Offerdepth = reader.GetLong(10);
					break;
				case 50:
					entity.Offerdeptht = reader.GetLong(10);
					break;
				case 51:
					entity.Numoffers = reader.GetInt(6);
					break;
				case 52:
					entity.Open = reader.GetDecimal(9);
					break;
				case 53:
					entity.High = reader.GetDecimal(9);
					break;
				case 54:
					entity.Low = reader.GetDecimal(9);
					break;
				case 55:
					entity.Last = reader.GetDecimal(9);
					break;
				case 56:
					entity.Change = reader.GetDecimal(9);
					break;
				case 57:
					entity.Qty = reader.GetLong(10);
					break;
				case 58:
					entity.Time = reader.GetDateTime(6);
					break;
				case 59:
					entity.Voltoday = reader.GetLong(16);
					break;
				case 60:
					// Valtoday is read as a long with argument 16, while Value in the next case is
					// a decimal with argument 16. The two are not interchangeable.
					entity.Valtoday = reader.GetLong(16);
					break;
				case 61:
					entity.Value = reader.GetDecimal(16);
					break;
				case 62:
					entity.Waprice = reader.GetDecimal(9);
					break;
				case 63:
					entity.Highbid = reader.GetDecimal(9);
					break;
				case 64:
					entity.Lowoffer = reader.GetDecimal(9);
					break;
				case 65:
					// Numtrades is an int read with argument 9. This differs from Numbids and
					// Numoffers, which use 6.
					entity.Numtrades = reader.GetInt(9);
					break;
				case 66:
					entity.Yieldatwaprice = reader.GetDecimal(9);
					break;
				case 67:
					// Priceminusprevwaprice takes argument 10, unlike the price fields around it,
					// which take 9.
					entity.Priceminusprevwaprice = reader.GetDecimal(10);
					break;
				case 68:
					entity.Closeprice = reader.GetDecimal(9);
					break;
				case 69:
					entity.Closeyield = reader.GetDecimal(9);
					break;
				case 70:
					entity.Lastbid = reader.GetDecimal(9);
					break;
				case 71:
					entity.Lastoffer = reader.GetDecimal(9);
					break;
				case 72:
					entity.Lastsettlecode = reader.GetString(12);
					break;
				case 73:
					entity.Marketprice = reader.GetDecimal(9);
					break;
				case 74:
					entity.Marketpricetoday = reader.GetDecimal(9);
					break;
				case 75:
					// Duration is the only decimal in this table read with argument 7.
					entity.Duration = reader.GetDecimal(7);
					break;
				case 76:
					entity.Settlecode = reader.GetString(12);
					break;
				case 77:
					entity.Lopenprice = reader.GetDecimal(9);
					break;
				case 78:
					entity.Lcurrentprice = reader.GetDecimal(9);
					break;
				case 79:
					entity.Lcloseprice = reader.GetDecimal(9);
					break;
				case 80:
					entity.Marketprice2 = reader.GetDecimal(9);
					break;
				case 81:
					entity.Admittedquote = reader.GetDecimal(9);
					break;
				case 82:
					entity.Openperiodprice = reader.GetDecimal(9);
					break;
				case 83:
					entity.Counterprice = reader.GetDecimal(9);
					break;
				case 84:
					entity.MinCurrLast = reader.GetDecimal(9);
					break;
				case 85:
					entity.MinCurrLastTime = reader.GetDateTime(6);
					break;
				case 86:
					entity.ClosingAuctionPrice = reader.GetDecimal(9);
					break;
				case 87:
					entity.ClosingAuctionVolume = reader.GetLong(16);
					break;
				case 88:
					// The two Dpvalindicator fields are one-wide strings, kept as string rather
					// than mapped to an enum.
					entity.Dpvalindicatorbuy = reader.GetString(1);
					break;
				case 89:
					entity.Dpvalindicatorsell = reader.GetString(1);
					break;
				case 90:
					entity.Settledate = reader.GetDateTime(8);
					break;

				default:
					throw new ArgumentOutOfRangeException(nameof(index), StringHelper.Put(LocalizedStrings.UnknownField, index));
			}
		}
		/// <summary>
		/// Assigns all 91 Securities properties in the exact order of cases 0 to 90. With this many
		/// lines, a single dropped or swapped read shifts every later property. Compare against the
		/// indexed form line by line after any edit.
		/// </summary>
		private static void ReadSecurities(Securities entity, MicexPtrReader reader)
		{
			entity.Secboard = reader.GetString(4);
			entity.Seccode = reader.GetString(12);
			entity.Secname = reader.GetString(30);
			entity.Remarks = reader.GetString(8);
			entity.Shortname = reader.GetString(10);
			entity.Status = reader.Get<SecStatuses>(1);
			entity.Tradingstatus = reader.Get<TradingStatuses>(1);
			entity.Marketcode = reader.GetString(4);
			entity.Instrid = reader.GetString(4);
			entity.Lotsize = reader.GetInt(8);
			entity.Minstep = reader.GetDecimal(9);
			entity.Facevalue = reader.GetDecimal(16);
			entity.Faceunit = reader.GetString(4);
			entity.Prevdate = reader.GetDateTime(8);
			entity.Prevprice = reader.GetDecimal(9);
			entity.Decimals = reader.GetInt(2);
			entity.Yield = reader.GetDecimal(9);
			entity.Accruedint = reader.GetDecimal(16);
			entity.Primarydist = reader.Get<YesNos>(1);
			entity.Matdate = reader.GetDateTime(8);
			entity.Couponvalue = reader.GetDecimal(13);
			entity.Couponperiod = reader.GetInt(4);
			entity.Nextcoupon = reader.GetDateTime(8);
			entity.Issuesize = reader.GetLong(16);
			entity.Prevwaprice = reader.GetDecimal(9);
			entity.Yieldatprevwaprice = reader.GetDecimal(9);
			entity.Repo2price = reader.GetDecimal(9);
			entity.Currencyid = reader.GetString(4);
			entity.Buybackprice = reader.GetDecimal(9);
			entity.Buybackdate = reader.GetDateTime(8);
			entity.Agentid = reader.GetString(12);
			entity.Quotebasis = reader.Get<QuoteBasises>(1);
			entity.Isin = reader.GetString(12);
			entity.Latname = reader.GetString(30);
			entity.Regnumber = reader.GetString(20);
			entity.Prevlegalcloseprice = reader.GetDecimal(9);
			entity.Prevadmittedquote = reader.GetDecimal(9);
			entity.Sectype = reader.Get<SecTypes>(1);
			entity.Activationdate = reader.GetDateTime(8);
			entity.Prevlotsize = reader.GetInt(8);
			entity.Lotsizechangedate = reader.GetDateTime(8);
			// Same enum type as Tradingstatus above; the pair must be read with matching types in
			// both forms.
			entity.Origintradingstatus = reader.Get<TradingStatuses>(1);
			entity.Issuesizeplaced = reader.GetLong(16);
			entity.Fullcoveredflag = reader.Get<YesNos>(1);
			entity.Bid = reader.GetDecimal(9);
			entity.Biddepth = reader.GetLong(10);
			entity.Biddeptht = reader.GetLong(10);
			entity.Numbids = reader.GetInt(6);
			entity.Offer = reader.GetDecimal(9);
			entity.Offerdepth = reader.GetLong(10);
			entity.Offerdeptht = reader.GetLong(10);
			entity.Numoffers = reader.GetInt(6);
			entity.Open = reader.GetDecimal(9);
			entity.High = reader.GetDecimal(9);
			entity.Low = reader.GetDecimal(9);
			entity.Last = reader.GetDecimal(9);
			entity.Change = reader.GetDecimal(9);
			entity.Qty = reader.GetLong(10);
			entity.Time = reader.GetDateTime(6);
			entity.Voltoday = reader.GetLong(16);
			entity.Valtoday = reader.GetLong(16);
			entity.Value = reader.GetDecimal(16);
			entity.Waprice = reader.GetDecimal(9);
			entity.Highbid = reader.GetDecimal(9);
			entity.Lowoffer = reader.GetDecimal(9);
			entity.Numtrades = reader.GetInt(9);
			entity.Yieldatwaprice = reader.GetDecimal(9);
			// Argument 10 here matches case 67; keep the two in step if this field changes.
			entity.Priceminusprevwaprice = reader.GetDecimal(10);
			entity.Closeprice = reader.GetDecimal(9);
			entity.Closeyield = reader.GetDecimal(9);
			entity.Lastbid = reader.GetDecimal(9);
			entity.Lastoffer = reader.GetDecimal(9);
			entity.Lastsettlecode = reader.GetString(12);
			entity.Marketprice = reader.GetDecimal(9);
			entity.Marketpricetoday = reader.GetDecimal(9);
			entity.Duration = reader.GetDecimal(7);
			entity.Settlecode = reader.GetString(12);
			entity.Lopenprice = reader.GetDecimal(9);
			entity.Lcurrentprice = reader.GetDecimal(9);
			entity.Lcloseprice = reader.GetDecimal(9);
			entity.Marketprice2 = reader.GetDecimal(9);
			entity.Admittedquote = reader.GetDecimal(9);
			entity.Openperiodprice = reader.GetDecimal(9);
			entity.Counterprice = reader.GetDecimal(9);
			entity.MinCurrLast = reader.GetDecimal(9);
			entity.MinCurrLastTime = reader.GetDateTime(6);
			entity.ClosingAuctionPrice = reader.GetDecimal(9);
			entity.ClosingAuctionVolume = reader.GetLong(16);
			entity.Dpvalindicatorbuy = reader.GetString(1);
			entity.Dpvalindicatorsell = reader.GetString(1);
			// Last read of the row, matching case 90. A new Securities field goes after this line
			// and becomes case 91.
			entity.Settledate = reader.GetDateTime(8);
		}
		/// <summary>
		/// Single-field reader for SecSettlecode, cases 0 to 9. Accruedint and Accruedint2 are
		/// separate decimals read with the same argument, as are Settledate and Settledate2 as
		/// dates.
		/// </summary>
		private static void ReadSecSettlecode(SecSettlecode entity, int index, MicexPtrReader reader)
		{
			switch (index)
			{
				case 0:
					entity.Secboard = reader.GetString(4);
					break;
				case 1:
					entity.Seccode = reader.GetString(12);
					break;
				case 2:
					entity.Settlecode = reader.GetString(12);
					break;
				case 3:
					entity.Accruedint = reader.GetDecimal(16);
					break;
				case 4:
					entity.Accruedint2 = reader.GetDecimal(16);
					break;
				case 5:
					entity.Price2 = reader.GetDecimal(9);
					break;
				case 6:
					entity.Reporate = reader.GetDecimal(9);
					break;
				case 7:
					entity.Settledate = reader.GetDateTime(8);
					break;
				case 8:
					entity.Settledate2 = reader.GetDateTime(8);
					break;
				case 9:
					entity.Repoterm = reader.GetInt(4);
					break;

				default:
					// Any index outside 0 to 9 lands here, for example 10, and no property is
					// changed before the throw.
					throw new ArgumentOutOfRangeException(nameof(index), StringHelper.Put(LocalizedStrings.UnknownField, index));
			}
		}
		/// <summary>
		/// Reads the ten SecSettlecode properties in case order 0 to 9.
		/// </summary>
		private static void ReadSecSettlecode(SecSettlecode entity, MicexPtrReader reader)
		{
			entity.Secboard = reader.GetString(4);
			entity.Seccode = reader.GetString(12);
			entity.Settlecode = reader.GetString(12);
			entity.Accruedint = reader.GetDecimal(16);
			entity.Accruedint2 = reader.GetDecimal(16);
			entity.Price2 = reader.GetDecimal(9);
			entity.Reporate = reader.GetDecimal(9);
			entity.Settledate = reader.GetDateTime(8);
			entity.Settledate2 = reader.GetDateTime(8);
			entity.Repoterm = reader.GetInt(4);
		}
		/// <summary>
		/// Single-field reader for Settlecodes, cases 0 to 3. Index 1 reads Description with
		/// GetString(30), the same argument Securities uses for Secname and Latname.
		/// </summary>
		private static void ReadSettlecodes(Settlecodes entity, int index, MicexPtrReader reader)
		{
			switch (index)
			{
				case 0:
					entity.Settlecode = reader.GetString(12);
					break;
				case 1:
					entity.Description = reader.GetString(30);
					break;
				case 2:
					entity.Settledate = reader.GetDateTime(8);
					break;
				case 3:
					entity.Settledate2 = reader.GetDateTime(8);
					break;

				default:
					throw new ArgumentOutOfRangeException(nameof(index), StringHelper.Put(LocalizedStrings.UnknownField, index));
			}
		}
		/// <summary>
		/// Full-row Settlecodes read: settle code, description, then the two dates, in case order.
		/// </summary>
		private static void ReadSettlecodes(Settlecodes entity, MicexPtrReader reader)
		{
			entity.Settlecode = reader.GetString(12);
			entity.Description = reader.GetString(30);
			entity.Settledate = reader.GetDateTime(8);
			entity.Settledate2 = reader.GetDateTime(8);
		}
		/// <summary>
		/// Single-field reader for Stats, cases 0 to 3. Session and Teversion are longs read with
		/// argument 10, and Systemid and Testsystem are enums read with argument 1.
		/// </summary>
		private static void ReadStats(Stats entity, int index, MicexPtrReader reader)
		{
			switch (index)
			{
				case 0:
					entity.Session = reader.GetLong(10);
					break;
				case 1:
					entity.Teversion = reader.GetLong(10);
					break;
				case 2:
					entity.Systemid = reader.Get<SystemIDs>(1);
					break;
				case 3:
					// Testsystem uses the same YesNos enum as the Securities flags Primarydist and
					// Fullcoveredflag.
					entity.Testsystem = reader.Get<YesNos>(1);
					break;

				default:
					throw new ArgumentOutOfRangeException(nameof(index), StringHelper.Put(LocalizedStrings.UnknownField, index));
			}
		}
		/// <summary>
		/// Reads the four Stats properties in case order 0 to 3.
		/// </summary>
		private static void ReadStats(Stats entity, MicexPtrReader reader)
		{
			entity.Session = reader.GetLong(10);
			entity.Teversion = reader.GetLong(10);
			entity.Systemid = reader.Get<SystemIDs>(1);
			entity.Testsystem = reader.Get<YesNos>(1);
		}
		/// <summary>
		/// Single-field reader for Tesystime, cases 0 to 4. Time takes argument 6, the three date
		/// fields take 8, and Microseconds is an int read with 6.
		/// </summary>
		private static void ReadTesystime(Tesystime entity, int index, MicexPtrReader reader)
		{
			switch (index)
			{
				case 0:
					entity.Time = reader.GetDateTime(6);
					break;
				case 1:
					entity.Date = reader.GetDateTime(8);
					break;
				case 2:
					entity.Ratedate = reader.GetDateTime(8);
					break;
				case 3:
					entity.Tomorrowdate = reader.GetDateTime(8);
					break;
				case 4:
					// Microseconds is held as a separate int. It is not added to Time by this
					// code.
					entity.Microseconds = reader.GetInt(6);
					break;

				default:
					throw new ArgumentOutOfRangeException(nameof(index), StringHelper.Put(LocalizedStrings.UnknownField, index));
			}
		}
		/// <summary>
		/// Reads all five Tesystime properties in case order 0 to 4. As in every full-row reader
		/// here, nothing checks the values read, so a bad value from the reader passes straight
		/// into the entity.
		/// </summary>
		private static void ReadTesystime(Tesystime entity, MicexPtrReader reader)
		{
			entity.Time = reader.GetDateTime(6);
			entity.Date = reader.GetDateTime(8);
			entity.Ratedate = reader.GetDateTime(8);
			entity.Tomorrowdate = reader.GetDateTime(8);
			entity.Microseconds = reader.GetInt(6);
		}
	}
}
