/*
 * Fills the rows of eight table types from a MicexPtrReader. Each type has a pair of static Fill
 * overloads, and the compiler picks the pair from the static type of the first argument. The
 * overload that takes an index reads one field, chosen by its zero-based position, and assigns it.
 * The overload without an index reads every field of the row in position order. The two members of
 * a pair hold the same field layout twice, so they must agree on field order, reader method and
 * numeric argument. An index with no matching case throws ArgumentOutOfRangeException carrying the
 * localized UnknownField message with that index.
 */
namespace StockSharp.Micex.Native
{
	using System;

	using Ecng.Localization;
	using Ecng.Common;

	using StockSharp.Logging;
	using StockSharp.Micex.Native.Tables;
	using StockSharp.Localization;

	public partial class MicexClient
	{
		/// <summary>
		/// Reads one RmPricerangeFirm field chosen by its position, so a caller can fill a row one
		/// field at a time. Valid positions run from 0 to 8, in the same order the sequential
		/// overload below reads them. The switch trusts the index, so the caller must pass the
		/// position of the field the reader is about to hand over.
		/// </summary>
		private static void Fill(RmPricerangeFirm l, int index, MicexPtrReader reader)
		{
			// Each case makes exactly one reader call, so one call to this overload consumes one
			// field.
			switch (index)
			{
				case 0:
					l.Firmid = reader.GetString(12);
					break;
				case 1:
					l.Account = reader.GetString(12);
					break;
				case 2:
					l.Bankaccid = reader.GetString(12);
					break;
				case 3:
					l.Asset = reader.GetString(12);
					break;
				case 4:
					l.KExch = reader.GetDecimal(16);
					break;
				case 5:
					l.KExchSet = reader.GetDecimal(16);
					break;
				case 6:
					l.KUser = reader.GetDecimal(16);
					break;
				case 7:
					l.KUserSet = reader.GetDecimal(16);
					break;
				case 8:
					l.Collateral = reader.Get<YesNos>(1);
					break;
				// A negative index or any index past 8 lands here. For example, index 9 throws
				// with UnknownField formatted with 9. No property is assigned before the throw, so
				// the row keeps the values it already had.
				default:
					throw new ArgumentOutOfRangeException(nameof(index), LocalizedStrings.UnknownField.Put(index));
			}
		}

		/// <summary>
		/// Reads all nine RmPricerangeFirm fields in one pass and relies on the reader moving
		/// forward after each call. The statement order is the field order. Swapping two lines, or
		/// inserting a read anywhere other than its position in the indexed switch, shifts every
		/// later read onto the wrong property.
		/// </summary>
		private static void Fill(RmPricerangeFirm l, MicexPtrReader reader)
		{
			l.Firmid = reader.GetString(12);
			l.Account = reader.GetString(12);
			l.Bankaccid = reader.GetString(12);
			l.Asset = reader.GetString(12);
			l.KExch = reader.GetDecimal(16);
			l.KExchSet = reader.GetDecimal(16);
			l.KUser = reader.GetDecimal(16);
			l.KUserSet = reader.GetDecimal(16);
			// Collateral is decoded into the YesNos enum through the generic Get rather than kept
			// as text, with the same argument the indexed case 8 uses.
			l.Collateral = reader.Get<YesNos>(1);
		}

		/// <summary>
		/// Picks one of six Secaccint fields, at positions 0 to 5, and reads it with the reader
		/// method that matches the property type. GetString serves the code, GetInt serves Decimals
		/// and Dayno (with arguments 2 and 3), GetDateTime serves Startdate, and GetDecimal serves
		/// the two amounts.
		/// </summary>
		private static void Fill(Secaccint l, int index, MicexPtrReader reader)
		{
			switch (index)
			{
				case 0:
					l.Seccode = reader.GetString(12);
					break;
				case 1:
					l.Decimals = reader.GetInt(2);
					break;
				case 2:
					l.Startdate = reader.GetDateTime(8);
					break;
				case 3:
					l.Dayno = reader.GetInt(3);
					break;
				case 4:
					l.Accint = reader.GetDecimal(16);
					break;
				case 5:
					l.Facevalue = reader.GetDecimal(16);
					break;
				default:
					throw new ArgumentOutOfRangeException(nameof(index), LocalizedStrings.UnknownField.Put(index));
			}
		}

		/// <summary>
		/// Sequential form of the same six-field Secaccint layout. Any change to an argument, such
		/// as the 2 given to GetInt for Decimals, must be made in both overloads, or the two ways
		/// of filling a row will read that field differently.
		/// </summary>
		private static void Fill(Secaccint l, MicexPtrReader reader)
		{
			l.Seccode = reader.GetString(12);
			l.Decimals = reader.GetInt(2);
			l.Startdate = reader.GetDateTime(8);
			l.Dayno = reader.GetInt(3);
			l.Accint = reader.GetDecimal(16);
			l.Facevalue = reader.GetDecimal(16);
		}

		/// <summary>
		/// Handles twenty-one Sectransfers fields at positions 0 to 20. Integer fields go through
		/// GetLong, but Orderno passes 12 while Quantity and Balance pass 10. A case copied to add
		/// another long field therefore needs its argument checked rather than reused.
		/// </summary>
		private static void Fill(Sectransfers l, int index, MicexPtrReader reader)
		{
			switch (index)
			{
				case 0:
					l.Orderno = reader.GetLong(12);
					break;
				case 1:
					l.Ordertime = reader.GetDateTime(6);
					break;
				case 2:
					l.Status = reader.Get<OrderStatuses>(1);
					break;
				case 3:
					l.Buysell = reader.Get<SecTransferBuySells>(1);
					break;
				case 4:
					l.Brokerref = reader.GetString(20);
					break;
				case 5:
					l.Userid = reader.GetString(12);
					break;
				case 6:
					l.Firmid = reader.GetString(12);
					break;
				case 7:
					l.Cpfirmid = reader.GetString(12);
					break;
				case 8:
					l.Account = reader.GetString(12);
					break;
				case 9:
					l.Secboard = reader.GetString(4);
					break;
				case 10:
					l.Seccode = reader.GetString(12);
					break;
				case 11:
					l.Quantity = reader.GetLong(10);
					break;
				case 12:
					l.Matchref = reader.GetString(10);
					break;
				case 13:
					l.Value = reader.GetDecimal(16);
					break;
				case 14:
					l.Extref = reader.GetString(12);
					break;
				case 15:
					l.Withdrawtime = reader.GetDateTime(6);
					break;
				case 16:
					l.Bankaccid = reader.GetString(12);
					break;
				case 17:
					l.Balance = reader.GetLong(10);
					break;
				case 18:
					l.Currencyid = reader.GetString(4);
					break;
				case 19:
					l.Bankid = reader.GetString(12);
					break;
				case 20:
					l.Clientcode = reader.GetString(12);
					break;
				default:
					throw new ArgumentOutOfRangeException(nameof(index), LocalizedStrings.UnknownField.Put(index));
			}
		}

		/// <summary>
		/// Reads the full Sectransfers row in the order of the indexed switch, from Orderno at
		/// position 0 to Clientcode at position 20. Each call advances the reader, so one read
		/// skipped or added misaligns every field after it.
		/// </summary>
		private static void Fill(Sectransfers l, MicexPtrReader reader)
		{
			l.Orderno = reader.GetLong(12);
			l.Ordertime = reader.GetDateTime(6);
			l.Status = reader.Get<OrderStatuses>(1);
			l.Buysell = reader.Get<SecTransferBuySells>(1);
			l.Brokerref = reader.GetString(20);
			l.Userid = reader.GetString(12);
			l.Firmid = reader.GetString(12);
			l.Cpfirmid = reader.GetString(12);
			l.Account = reader.GetString(12);
			l.Secboard = reader.GetString(4);
			l.Seccode = reader.GetString(12);
			l.Quantity = reader.GetLong(10);
			l.Matchref = reader.GetString(10);
			l.Value = reader.GetDecimal(16);
			l.Extref = reader.GetString(12);
			l.Withdrawtime = reader.GetDateTime(6);
			l.Bankaccid = reader.GetString(12);
			l.Balance = reader.GetLong(10);
			l.Currencyid = reader.GetString(4);
			l.Bankid = reader.GetString(12);
			l.Clientcode = reader.GetString(12);
		}

		/// <summary>
		/// The largest layout here, with 93 Securities fields at positions 0 to 92. Several fields
		/// share the same read but land in different properties. Tradingstatus at 6 and
		/// Origintradingstatus at 41 both decode TradingStatuses, and Primarydist at 18 and
		/// Fullcoveredflag at 43 both decode YesNos. The position alone decides which property gets
		/// the value.
		/// </summary>
		private static void Fill(Securities l, int index, MicexPtrReader reader)
		{
			switch (index)
			{
				case 0:
					l.Secboard = reader.GetString(4);
					break;
				case 1:
					l.Seccode = reader.GetString(12);
					break;
				case 2:
					l.Secname = reader.GetString(30);
					break;
				case 3:
					l.Remarks = reader.GetString(8);
					break;
				case 4:
					l.Shortname = reader.GetString(10);
					break;
				case 5:
					l.Status = reader.Get<SecStatuses>(1);
					break;
				case 6:
					l.Tradingstatus = reader.Get<TradingStatuses>(1);
					break;
				case 7:
					l.Marketcode = reader.GetString(4);
					break;
				case 8:
					l.Instrid = reader.GetString(4);
					break;
				case 9:
					l.Lotsize = reader.GetInt(8);
					break;
				case 10:
					l.Minstep = reader.GetDecimal(9);
					break;
				case 11:
					l.Facevalue = reader.GetDecimal(16);
					break;
				case 12:
					l.Faceunit = reader.GetString(4);
					break;
				case 13:
					l.Prevdate = reader.GetDateTime(8);
					break;
				case 14:
					l.Prevprice = reader.GetDecimal(9);
					break;
				case 15:
					l.Decimals = reader.GetInt(2);
					break;
				case 16:
					l.Yield = reader.GetDecimal(9);
					break;
				case 17:
					l.Accruedint = reader.GetDecimal(16);
					break;
				case 18:
					l.Primarydist = reader.Get<YesNos>(1);
					break;
				case 19:
					l.Matdate = reader.GetDateTime(8);
					break;
				case 20:
					l.Couponvalue = reader.GetDecimal(13);
					break;
				case 21:
					l.Couponperiod = reader.GetInt(4);
					break;
				case 22:
					l.Nextcoupon = reader.GetDateTime(8);
					break;
				case 23:
					l.Issuesize = reader.GetLong(16);
					break;
				case 24:
					l.Prevwaprice = reader.GetDecimal(9);
					break;
				case 25:
					l.Yieldatprevwaprice = reader.GetDecimal(9);
					break;
				case 26:
					l.Repo2price = reader.GetDecimal(9);
					break;
				case 27:
					l.Currencyid = reader.GetString(4);
					break;
				case 28:
					l.Buybackprice = reader.GetDecimal(9);
					break;
				case 29:
					l.Buybackdate = reader.GetDateTime(8);
					break;
				case 30:
					l.Agentid = reader.GetString(12);
					break;
				case 31:
					l.Quotebasis = reader.Get<QuoteBasises>(1);
					break;
				case 32:
					l.Isin = reader.GetString(12);
					break;
				case 33:
					l.Latname = reader.GetString(30);
					break;
				case 34:
					l.Regnumber = reader.GetString(20);
					break;
				case 35:
					l.Prevlegalcloseprice = reader.GetDecimal(9);
					break;
				case 36:
					l.Prevadmittedquote = reader.GetDecimal(9);
					break;
				case 37:
					l.Sectype = reader.Get<SecTypes>(1);
					break;
				case 38:
					l.Activationdate = reader.GetDateTime(8);
					break;
				case 39:
					l.Prevlotsize = reader.GetInt(8);
					break;
				case 40:
					l.Lotsizechangedate = reader.GetDateTime(8);
					break;
				case 41:
					l.Origintradingstatus = reader.Get<TradingStatuses>(1);
					break;
				case 42:
					l.Issuesizeplaced = reader.GetLong(16);
					break;
				case 43:
					l.Fullcoveredflag = reader.Get<YesNos>(1);
					break;
				case 44:
					l.Asset = reader.GetString(12);
					break;
				case 45:
					l.Bid = reader.GetDecimal(9);
					break;
				case 46:
					l.Biddepth = reader.GetLong(10);
					break;
				case 47:
					l.Biddeptht = reader.GetLong(10);
					break;
				case 48:
					l.Numbids = reader.GetInt(6);
					break;
				case 49:
					l.Offer = reader.GetDecimal(9);
					break;
				case 50:
					l.Offerdepth = reader.GetLong(10);
					break;
				case 51:
					l.Offerdeptht = reader.GetLong(10);
					break;
				case 52:
					l.Numoffers = reader.GetInt(6);
					break;
				case 53:
					l.Open = reader.GetDecimal(9);
					break;
				case 54:
					l.High = reader.GetDecimal(9);
					break;
				case 55:
					l.Low = reader.GetDecimal(9);
					break;
				case 56:
					l.Last = reader.GetDecimal(9);
					break;
				case 57:
					l.Change = reader.GetDecimal(9);
					break;
				case 58:
					l.Qty = reader.GetLong(10);
					break;
				case 59:
					l.Time = reader.GetDateTime(6);
					break;
				case 60:
					l.Voltoday = reader.GetLong(16);
					break;
				case 61:
					l.Valtoday = reader.GetLong(16);
					break;
				case 62:
					l.Value = reader.GetDecimal(16);
					break;
				case 63:
					l.Waprice = reader.GetDecimal(9);
					break;
				case 64:
					l.Highbid = reader.GetDecimal(9);
					break;
				case 65:
					l.Lowoffer = reader.GetDecimal(9);
					break;
				case 66:
					l.Numtrades = reader.GetInt(9);
					break;
				case 67:
					l.Yieldatwaprice = reader.GetDecimal(9);
					break;
				case 68:
					l.Priceminusprevwaprice = reader.GetDecimal(10);
					break;
				case 69:
					l.Closeprice = reader.GetDecimal(9);
					break;
				case 70:
					l.Closeyield = reader.GetDecimal(9);
					break;
				case 71:
					l.Lastbid = reader.GetDecimal(9);
					break;
				case 72:
					l.Lastoffer = reader.GetDecimal(9);
					break;
				case 73:
					l.Lastsettlecode = reader.GetString(12);
					break;
				case 74:
					l.Marketprice = reader.GetDecimal(9);
					break;
				case 75:
					l.Marketpricetoday = reader.GetDecimal(9);
					break;
				case 76:
					l.Duration = reader.GetDecimal(7);
					break;
				case 77:
					l.Settlecode = reader.GetString(12);
					break;
				case 78:
					l.Lopenprice = reader.GetDecimal(9);
					break;
				case 79:
					l.Lcurrentprice = reader.GetDecimal(9);
					break;
				case 80:
					l.Lcloseprice = reader.GetDecimal(9);
					break;
				case 81:
					l.Marketprice2 = reader.GetDecimal(9);
					break;
				case 82:
					l.Admittedquote = reader.GetDecimal(9);
					break;
				case 83:
					l.Openperiodprice = reader.GetDecimal(9);
					break;
				case 84:
					l.Counterprice = reader.GetDecimal(9);
					break;
				case 85:
					l.MinCurrLast = reader.GetDecimal(9);
					break;
				case 86:
					l.MinCurrLastTime = reader.GetDateTime(6);
					break;
				case 87:
					l.ClosingAuctionPrice = reader.GetDecimal(9);
					break;
				case 88:
					l.ClosingAuctionVolume = reader.GetLong(16);
					break;
				case 89:
					// Dpvalindicatorbuy and Dpvalindicatorsell are kept as strings read with
					// argument 1, while the other single-argument fields in this layout are
					// decoded into enums.
					l.Dpvalindicatorbuy = reader.GetString(1);
					break;
				case 90:
					l.Dpvalindicatorsell = reader.GetString(1);
					break;
				case 91:
					l.Settledate = reader.GetDateTime(8);
					break;
				case 92:
					l.Nfaprice = reader.GetDecimal(9);
					break;
				// A negative index, or any index of 93 or more, throws here. For example, index 93
				// reports UnknownField with 93, because positions 0 to 92 each have a case.
				default:
					throw new ArgumentOutOfRangeException(nameof(index), LocalizedStrings.UnknownField.Put(index));
			}
		}

		/// <summary>
		/// Reads all 93 Securities fields in one run, the longest sequence in the file. The indexed
		/// switch holds the same layout, so a field added or moved in one must be added or moved at
		/// the same position in the other. For example, dropping the Remarks read at position 3
		/// would make every later read take the field meant for the property before it.
		/// </summary>
		private static void Fill(Securities l, MicexPtrReader reader)
		{
			l.Secboard = reader.GetString(4);
			l.Seccode = reader.GetString(12);
			l.Secname = reader.GetString(30);
			l.Remarks = reader.GetString(8);
			l.Shortname = reader.GetString(10);
			l.Status = reader.Get<SecStatuses>(1);
			l.Tradingstatus = reader.Get<TradingStatuses>(1);
			l.Marketcode = reader.GetString(4);
			l.Instrid = reader.GetString(4);
			l.Lotsize = reader.GetInt(8);
			l.Minstep = reader.GetDecimal(9);
			l.Facevalue = reader.GetDecimal(16);
			l.Faceunit = reader.GetString(4);
			l.Prevdate = reader.GetDateTime(8);
			l.Prevprice = reader.GetDecimal(9);
			l.Decimals = reader.GetInt(2);
			l.Yield = reader.GetDecimal(9);
			l.Accruedint = reader.GetDecimal(16);
			l.Primarydist = reader.Get<YesNos>(1);
			l.Matdate = reader.GetDateTime(8);
			l.Couponvalue = reader.GetDecimal(13);
			l.Couponperiod = reader.GetInt(4);
			l.Nextcoupon = reader.GetDateTime(8);
			l.Issuesize = reader.GetLong(16);
			l.Prevwaprice = reader.GetDecimal(9);
			l.Yieldatprevwaprice = reader.GetDecimal(9);
			l.Repo2price = reader.GetDecimal(9);
			l.Currencyid = reader.GetString(4);
			l.Buybackprice = reader.GetDecimal(9);
			l.Buybackdate = reader.GetDateTime(8);
			l.Agentid = reader.GetString(12);
			l.Quotebasis = reader.Get<QuoteBasises>(1);
			l.Isin = reader.GetString(12);
			l.Latname = reader.GetString(30);
			l.Regnumber = reader.GetString(20);
			l.Prevlegalcloseprice = reader.GetDecimal(9);
			l.Prevadmittedquote = reader.GetDecimal(9);
			l.Sectype = reader.Get<SecTypes>(1);
			l.Activationdate = reader.GetDateTime(8);
			l.Prevlotsize = reader.GetInt(8);
			l.Lotsizechangedate = reader.GetDateTime(8);
			l.Origintradingstatus = reader.Get<TradingStatuses>(1);
			l.Issuesizeplaced = reader.GetLong(16);
			l.Fullcoveredflag = reader.Get<YesNos>(1);
			l.Asset = reader.GetString(12);
			// From Bid onward the sequence continues at position 45, matching case 45 in the
			// indexed switch. This is a checkpoint when comparing the two overloads.
			l.Bid = reader.GetDecimal(9);
			l.Biddepth = reader.GetLong(10);
			l.Biddeptht = reader.GetLong(10);
			l.Numbids = reader.GetInt(6);
			l.Offer = reader.GetDecimal(9);
			l.Offerdepth = reader.GetLong(10);
			l.Offerdeptht = reader.GetLong(10);
			l.Numoffers = reader.GetInt(6);
			l.Open = reader.GetDecimal(9);
			l.High = reader.GetDecimal(9);
			l.Low = reader.GetDecimal(9);
			l.Last = reader.GetDecimal(9);
			l.Change = reader.GetDecimal(9);
			l.Qty = reader.GetLong(10);
			l.Time = reader.GetDateTime(6);
			l.Voltoday = reader.GetLong(16);
			l.Valtoday = reader.GetLong(16);
			l.Value = reader.GetDecimal(16);
			l.Waprice = reader.GetDecimal(9);
			l.Highbid = reader.GetDecimal(9);
			l.Lowoffer = reader.GetDecimal(9);
			l.Numtrades = reader.GetInt(9);
			l.Yieldatwaprice = reader.GetDecimal(9);
			l.Priceminusprevwaprice = reader.GetDecimal(10);
			l.Closeprice = reader.GetDecimal(9);
			l.Closeyield = reader.GetDecimal(9);
			l.Lastbid = reader.GetDecimal(9);
			l.Lastoffer = reader.GetDecimal(9);
			l.Lastsettlecode = reader.GetString(12);
			l.Marketprice = reader.GetDecimal(9);
			l.Marketpricetoday = reader.GetDecimal(9);
			l.Duration = reader.GetDecimal(7);
			l.Settlecode = reader.GetString(12);
			l.Lopenprice = reader.GetDecimal(9);
			l.Lcurrentprice = reader.GetDecimal(9);
			l.Lcloseprice = reader.GetDecimal(9);
			l.Marketprice2 = reader.GetDecimal(9);
			l.Admittedquote = reader.GetDecimal(9);
			l.Openperiodprice = reader.GetDecimal(9);
			l.Counterprice = reader.GetDecimal(9);
			l.MinCurrLast = reader.GetDecimal(9);
			l.MinCurrLastTime = reader.GetDateTime(6);
			l.ClosingAuctionPrice = reader.GetDecimal(9);
			l.ClosingAuctionVolume = reader.GetLong(16);
			l.Dpvalindicatorbuy = reader.GetString(1);
			l.Dpvalindicatorsell = reader.GetString(1);
			l.Settledate = reader.GetDateTime(8);
			l.Nfaprice = reader.GetDecimal(9);
		}

		/// <summary>
		/// SecSettlecode uses positions 0 to 9 and holds paired fields: Accruedint and Accruedint2,
		/// and Settledate and Settledate2. Each pair uses identical reads, so only the case number
		/// keeps its two members apart.
		/// </summary>
		private static void Fill(SecSettlecode l, int index, MicexPtrReader reader)
		{
			switch (index)
			{
				case 0:
					l.Secboard = reader.GetString(4);
					break;
				case 1:
					l.Seccode = reader.GetString(12);
					break;
				case 2:
					l.Settlecode = reader.GetString(12);
					break;
				case 3:
					l.Accruedint = reader.GetDecimal(16);
					break;
				case 4:
					l.Accruedint2 = reader.GetDecimal(16);
					break;
				case 5:
					l.Price2 = reader.GetDecimal(9);
					break;
				case 6:
					l.Reporate = reader.GetDecimal(9);
					break;
				case 7:
					l.Settledate = reader.GetDateTime(8);
					break;
				case 8:
					l.Settledate2 = reader.GetDateTime(8);
					break;
				case 9:
					l.Repoterm = reader.GetInt(4);
					break;
				default:
					throw new ArgumentOutOfRangeException(nameof(index), LocalizedStrings.UnknownField.Put(index));
			}
		}

		/// <summary>
		/// Sequential counterpart for the ten SecSettlecode fields. Swapping Settledate and
		/// Settledate2 here would fill them the opposite way from the indexed overload, and because
		/// both use GetDateTime(8), no change in the reader calls would show it.
		/// </summary>
		private static void Fill(SecSettlecode l, MicexPtrReader reader)
		{
			l.Secboard = reader.GetString(4);
			l.Seccode = reader.GetString(12);
			l.Settlecode = reader.GetString(12);
			l.Accruedint = reader.GetDecimal(16);
			l.Accruedint2 = reader.GetDecimal(16);
			l.Price2 = reader.GetDecimal(9);
			l.Reporate = reader.GetDecimal(9);
			l.Settledate = reader.GetDateTime(8);
			l.Settledate2 = reader.GetDateTime(8);
			l.Repoterm = reader.GetInt(4);
		}

		/// <summary>
		/// Settlecodes has four fields at positions 0 to 3. An index of 4 or more throws the same
		/// UnknownField exception as every other table here.
		/// </summary>
		private static void Fill(Settlecodes l, int index, MicexPtrReader reader)
		{
			switch (index)
			{
				case 0:
					l.Settlecode = reader.GetString(12);
					break;
				case 1:
					l.Description = reader.GetString(30);
					break;
				case 2:
					l.Settledate = reader.GetDateTime(8);
					break;
				case 3:
					l.Settledate2 = reader.GetDateTime(8);
					break;
				default:
					throw new ArgumentOutOfRangeException(nameof(index), LocalizedStrings.UnknownField.Put(index));
			}
		}

		/// <summary>
		/// Reads the four Settlecodes fields in the indexed order, Settlecode first and Settledate2
		/// last.
		/// </summary>
		private static void Fill(Settlecodes l, MicexPtrReader reader)
		{
			l.Settlecode = reader.GetString(12);
			l.Description = reader.GetString(30);
			l.Settledate = reader.GetDateTime(8);
			l.Settledate2 = reader.GetDateTime(8);
		}

		/// <summary>
		/// Fills one of the four Stats fields. Positions 0 and 1 both read GetLong(10), so only the
		/// index tells Session from Teversion.
		/// </summary>
		private static void Fill(Stats l, int index, MicexPtrReader reader)
		{
			switch (index)
			{
				case 0:
					l.Session = reader.GetLong(10);
					break;
				case 1:
					l.Teversion = reader.GetLong(10);
					break;
				case 2:
					l.Systemid = reader.Get<SystemIDs>(1);
					break;
				case 3:
					l.Testsystem = reader.Get<YesNos>(1);
					break;
				default:
					throw new ArgumentOutOfRangeException(nameof(index), LocalizedStrings.UnknownField.Put(index));
			}
		}

		/// <summary>
		/// Sequential Stats read in position order. Session and Teversion use identical reads, so
		/// swapping those two lines would fill each with the other's value without any change in
		/// the reader calls.
		/// </summary>
		private static void Fill(Stats l, MicexPtrReader reader)
		{
			l.Session = reader.GetLong(10);
			l.Teversion = reader.GetLong(10);
			l.Systemid = reader.Get<SystemIDs>(1);
			l.Testsystem = reader.Get<YesNos>(1);
		}

		/// <summary>
		/// Tesystime positions run 0 to 3. Time and Microseconds are separate properties filled by
		/// separate reads, and this code does not combine them into one value.
		/// </summary>
		private static void Fill(Tesystime l, int index, MicexPtrReader reader)
		{
			switch (index)
			{
				case 0:
					l.Time = reader.GetDateTime(6);
					break;
				case 1:
					l.Date = reader.GetDateTime(8);
					break;
				case 2:
					l.Tomorrowdate = reader.GetDateTime(8);
					break;
				case 3:
					l.Microseconds = reader.GetInt(6);
					break;
				default:
					throw new ArgumentOutOfRangeException(nameof(index), LocalizedStrings.UnknownField.Put(index));
			}
		}

		/// <summary>
		/// Reads the four Tesystime fields in the indexed order, ending with Microseconds. Like
		/// every sequential overload here, it checks no index, so the reader's position alone
		/// decides which data each property receives.
		/// </summary>
		private static void Fill(Tesystime l, MicexPtrReader reader)
		{
			l.Time = reader.GetDateTime(6);
			l.Date = reader.GetDateTime(8);
			l.Tomorrowdate = reader.GetDateTime(8);
			l.Microseconds = reader.GetInt(6);
		}
	}
}
