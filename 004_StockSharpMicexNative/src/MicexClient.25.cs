/*
 * Decodes market-data table rows from a MicexPtrReader into typed row objects (RmPricerange,
 * RmPricerangeFirm, Secaccint, Sectransfers, Securities, SecSettlecode, Settlecodes, Stats,
 * Tesystime). Most tables have two overloads of OnMktDataReadField. One takes a zero-based field
 * index and reads that single value. The other reads every field in a fixed order, with no index.
 * For each table, the case numbers of the indexed overload follow the statement order of the
 * sequential one, and both pass the same argument to the same reader call. Any change to a table's
 * layout must be made in both overloads, at the same position.
 */
using System;
using Ecng.Common;
using StockSharp.Localization;
using StockSharp.Logging;
using StockSharp.Micex.Native.Tables;

namespace StockSharp.Micex.Native
{
	public partial class MicexClient : BaseLogReceiver
	{
		/// <summary>
		/// Fills an RmPricerange by reading all its fields in order from the reader, with no field
		/// index, so the statement order is the order in which values are taken from the reader.
		/// Only this whole-row overload is defined here for RmPricerange.
		/// </summary>
		private static void OnMktDataReadField(RmPricerange data, MicexPtrReader reader)
		{
			data.Asset = reader.GetString(12);
			data.Num = reader.GetInt(1);
			data.Limitbegin = reader.GetDecimal(16);
			data.Limitend = reader.GetDecimal(16);
			data.RtlRub = reader.GetDecimal(16);
			data.RthRub = reader.GetDecimal(16);
			data.LimitbeginRub = reader.GetDecimal(16);
			data.LimitendRub = reader.GetDecimal(16);
			// The two discount fields pass 5 to GetDecimal, while the other decimals in this row
			// pass 16, so copying a neighbouring line would change what is read.
			data.DiscountL = reader.GetDecimal(5);
			data.DiscountH = reader.GetDecimal(5);
			data.Rcrub = reader.GetDecimal(16);
			// Changetime passes 6 to GetDateTime, like the other time fields in this file; date
			// fields such as Startdate pass 8.
			data.Changetime = reader.GetDateTime(6);
		}

		/// <summary>
		/// Reads a single RmPricerangeFirm field chosen by its zero-based index, which equals its
		/// position in the whole-row overload below. For example, field 4 reads KExch with
		/// GetDecimal(16), the fifth value that the sequential method takes.
		/// </summary>
		private static void OnMktDataReadField(RmPricerangeFirm data, int field, MicexPtrReader reader)
		{
			switch (field)
			{
				case 0:
					data.Firmid = reader.GetString(12);
					break;
				case 1:
					data.Account = reader.GetString(12);
					break;
				case 2:
					data.Bankaccid = reader.GetString(12);
					break;
				case 3:
					data.Asset = reader.GetString(12);
					break;
				case 4:
					data.KExch = reader.GetDecimal(16);
					break;
				case 5:
					data.KExchSet = reader.GetDecimal(16);
					break;
				case 6:
					data.KUser = reader.GetDecimal(16);
					break;
				case 7:
					data.KUserSet = reader.GetDecimal(16);
					break;
				case 8:
					// Collateral is decoded into the YesNos enum through the generic Get with
					// argument 1, not kept as a raw string.
					data.Collateral = reader.Get<YesNos>(1);
					break;
				// An index outside 0..8 throws ArgumentOutOfRangeException, naming the parameter
				// "field" and putting the bad index into the localized UnknownField message. No
				// default value is written into the row.
				default:
					throw new ArgumentOutOfRangeException("field", LocalizedStrings.UnknownField.Put(field));
			}
		}

		/// <summary>
		/// Whole-row reader for RmPricerangeFirm: the same nine reads as cases 0 through 8 above,
		/// in the same order. A read added or moved here needs the matching case there.
		/// </summary>
		private static void OnMktDataReadField(RmPricerangeFirm data, MicexPtrReader reader)
		{
			data.Firmid = reader.GetString(12);
			data.Account = reader.GetString(12);
			data.Bankaccid = reader.GetString(12);
			data.Asset = reader.GetString(12);
			data.KExch = reader.GetDecimal(16);
			data.KExchSet = reader.GetDecimal(16);
			data.KUser = reader.GetDecimal(16);
			data.KUserSet = reader.GetDecimal(16);
			data.Collateral = reader.Get<YesNos>(1);
		}

		/// <summary>
		/// Reads one Secaccint field by index (0..5). For example, field 3 is Dayno, read with
		/// GetInt(3). In the sequential overload it comes after Seccode, Decimals and Startdate, so
		/// it is the fourth value.
		/// </summary>
		private static void OnMktDataReadField(Secaccint data, int field, MicexPtrReader reader)
		{
			switch (field)
			{
				case 0:
					data.Seccode = reader.GetString(12);
					break;
				case 1:
					// Decimals is read as an int with argument 2, the same call used for
					// Securities.Decimals further down.
					data.Decimals = reader.GetInt(2);
					break;
				case 2:
					data.Startdate = reader.GetDateTime(8);
					break;
				case 3:
					data.Dayno = reader.GetInt(3);
					break;
				case 4:
					data.Accint = reader.GetDecimal(16);
					break;
				case 5:
					data.Facevalue = reader.GetDecimal(16);
					break;
				// An unknown Secaccint index, such as 6, throws and leaves the row unchanged.
				default:
					throw new ArgumentOutOfRangeException("field", LocalizedStrings.UnknownField.Put(field));
			}
		}

		/// <summary>
		/// Whole-row reader for Secaccint, in the same order and with the same reader arguments as
		/// cases 0 through 5 of the indexed overload.
		/// </summary>
		private static void OnMktDataReadField(Secaccint data, MicexPtrReader reader)
		{
			data.Seccode = reader.GetString(12);
			data.Decimals = reader.GetInt(2);
			data.Startdate = reader.GetDateTime(8);
			data.Dayno = reader.GetInt(3);
			data.Accint = reader.GetDecimal(16);
			data.Facevalue = reader.GetDecimal(16);
		}

		/// <summary>
		/// Reads one Sectransfers field by index (0..20). Identifiers and codes are strings,
		/// Orderno, Quantity and Balance are longs, and Status and Buysell are enums.
		/// </summary>
		private static void OnMktDataReadField(Sectransfers data, int field, MicexPtrReader reader)
		{
			switch (field)
			{
				case 0:
					// Orderno is read as a long with argument 12, not as a string, even though
					// most identifiers in this row are strings.
					data.Orderno = reader.GetLong(12);
					break;
				case 1:
					data.Ordertime = reader.GetDateTime(6);
					break;
				case 2:
					// Status is decoded into OrderStatuses and Buysell into SecTransferBuySells,
					// both through Get with argument 1.
					data.Status = reader.Get<OrderStatuses>(1);
					break;
				case 3:
					data.Buysell = reader.Get<SecTransferBuySells>(1);
					break;
				case 4:
					// Brokerref passes 20 to GetString, unlike the 12 used by most string fields
					// in this row.
					data.Brokerref = reader.GetString(20);
					break;
				case 5:
					data.Userid = reader.GetString(12);
					break;
				case 6:
					data.Firmid = reader.GetString(12);
					break;
				case 7:
					data.Cpfirmid = reader.GetString(12);
					break;
				case 8:
					data.Account = reader.GetString(12);
					break;
				case 9:
					data.Secboard = reader.GetString(4);
					break;
				case 10:
					data.Seccode = reader.GetString(12);
					break;
				case 11:
					data.Quantity = reader.GetLong(10);
					break;
				case 12:
					data.Matchref = reader.GetString(10);
					break;
				case 13:
					data.Value = reader.GetDecimal(16);
					break;
				case 14:
					data.Extref = reader.GetString(12);
					break;
				case 15:
					data.Withdrawtime = reader.GetDateTime(6);
					break;
				case 16:
					data.Bankaccid = reader.GetString(12);
					break;
				case 17:
					data.Balance = reader.GetLong(10);
					break;
				case 18:
					data.Currencyid = reader.GetString(4);
					break;
				case 19:
					data.Bankid = reader.GetString(12);
					break;
				case 20:
					data.Clientcode = reader.GetString(12);
					break;
				// Any index from 21 upward, or a negative one, ends here and throws
				// ArgumentOutOfRangeException with the index in the localized message.
				default:
					throw new ArgumentOutOfRangeException("field", LocalizedStrings.UnknownField.Put(field));
			}
		}

		/// <summary>
		/// Whole-row reader for Sectransfers, 21 reads in the same order as cases 0 through 20. A
		/// read inserted in the middle shifts every later value into the wrong property, with
		/// nothing to check the mismatch.
		/// </summary>
		private static void OnMktDataReadField(Sectransfers data, MicexPtrReader reader)
		{
			data.Orderno = reader.GetLong(12);
			data.Ordertime = reader.GetDateTime(6);
			data.Status = reader.Get<OrderStatuses>(1);
			data.Buysell = reader.Get<SecTransferBuySells>(1);
			data.Brokerref = reader.GetString(20);
			data.Userid = reader.GetString(12);
			data.Firmid = reader.GetString(12);
			data.Cpfirmid = reader.GetString(12);
			data.Account = reader.GetString(12);
			data.Secboard = reader.GetString(4);
			data.Seccode = reader.GetString(12);
			data.Quantity = reader.GetLong(10);
			data.Matchref = reader.GetString(10);
			data.Value = reader.GetDecimal(16);
			data.Extref = reader.GetString(12);
			data.Withdrawtime = reader.GetDateTime(6);
			data.Bankaccid = reader.GetString(12);
			data.Balance = reader.GetLong(10);
			data.Currencyid = reader.GetString(4);
			data.Bankid = reader.GetString(12);
			data.Clientcode = reader.GetString(12);
		}

		/// <summary>
		/// Reads one Securities field by index, with cases 0 through 96. The numbers follow the
		/// order of the whole-row overload. For example, field 60 is Last, read with GetDecimal(9),
		/// the 61st value that method takes.
		/// </summary>
		private static void OnMktDataReadField(Securities data, int field, MicexPtrReader reader)
		{
			switch (field)
			{
				case 0:
					data.Secboard = reader.GetString(4);
					break;
				case 1:
					data.Seccode = reader.GetString(12);
					break;
				case 2:
					data.Secname = reader.GetString(30);
					break;
				case 3:
					data.Remarks = reader.GetString(8);
					break;
				case 4:
					data.Shortname = reader.GetString(10);
					break;
				case 5:
					// Status uses the SecStatuses enum, while Tradingstatus and
					// Origintradingstatus, in case 41, both use TradingStatuses.
					data.Status = reader.Get<SecStatuses>(1);
					break;
				case 6:
					data.Tradingstatus = reader.Get<TradingStatuses>(1);
					break;
				case 7:
					data.Marketcode = reader.GetString(4);
					break;
				case 8:
					data.Instrid = reader.GetString(4);
					break;
				case 9:
					// Lotsize and Prevlotsize (case 39) are both read with GetInt(8).
					data.Lotsize = reader.GetInt(8);
					break;
				case 10:
					data.Minstep = reader.GetDecimal(9);
					break;
				case 11:
					data.Facevalue = reader.GetDecimal(16);
					break;
				case 12:
					data.Faceunit = reader.GetString(4);
					break;
				case 13:
					data.Prevdate = reader.GetDateTime(8);
					break;
				case 14:
					data.Prevprice = reader.GetDecimal(9);
					break;
				case 15:
					data.Decimals = reader.GetInt(2);
					break;
				case 16:
					data.Yield = reader.GetDecimal(9);
					break;
				case 17:
					data.Accruedint = reader.GetDecimal(16);
					break;
				case 18:
					data.Primarydist = reader.Get<YesNos>(1);
					break;
				case 19:
					data.Matdate = reader.GetDateTime(8);
					break;
				case 20:
					// Couponvalue passes 13 to GetDecimal, unlike the 9 used by most prices or the
					// 16 used by Facevalue and Accruedint.
					data.Couponvalue = reader.GetDecimal(13);
					break;
				case 21:
					data.Couponperiod = reader.GetInt(4);
					break;
				case 22:
					data.Nextcoupon = reader.GetDateTime(8);
					break;
				case 23:
					// Issuesize and Issuesizeplaced (case 42) are longs with argument 16, the same
					// call used for Voltoday, Valtoday and ClosingAuctionVolume.
					data.Issuesize = reader.GetLong(16);
					break;
				case 24:
					data.Prevwaprice = reader.GetDecimal(9);
					break;
				case 25:
					data.Yieldatprevwaprice = reader.GetDecimal(9);
					break;
				case 26:
					data.Repo2price = reader.GetDecimal(9);
					break;
				case 27:
					data.Currencyid = reader.GetString(4);
					break;
				case 28:
					data.Buybackprice = reader.GetDecimal(9);
					break;
				case 29:
					data.Buybackdate = reader.GetDateTime(8);
					break;
				case 30:
					data.Agentid = reader.GetString(12);
					break;
				case 31:
					data.Quotebasis = reader.Get<QuoteBasises>(1);
					break;
				case 32:
					data.Isin = reader.GetString(12);
					break;
				case 33:
					data.Latname = reader.GetString(30);
					break;
				case 34:
					data.Regnumber = reader.GetString(20);
					break;
				case 35:
					data.Prevlegalcloseprice = reader.GetDecimal(9);
					break;
				case 36:
					data.Prevadmittedquote = reader.GetDecimal(9);
					break;
				case 37:
					data.Sectype = reader.Get<SecTypes>(1);
					break;
				case 38:
					data.Activationdate = reader.GetDateTime(8);
					break;
				case 39:
					data.Prevlotsize = reader.GetInt(8);
					break;
				case 40:
					data.Lotsizechangedate = reader.GetDateTime(8);
					break;
				case 41:
					data.Origintradingstatus = reader.Get<TradingStatuses>(1);
					break;
				case 42:
					data.Issuesizeplaced = reader.GetLong(16);
					break;
				case 43:
					data.Fullcoveredflag = reader.Get<YesNos>(1);
					break;
				case 44:
					data.Asset = reader.GetString(12);
					break;
				case 45:
					data.Listlevel = reader.GetInt(1);
					break;
				case 46:
					// Comments passes 128 to GetString, the largest argument in this file.
					data.Comments = reader.GetString(128);
					break;
				case 47:
					data.Dividendvalue = reader.GetDecimal(16);
					break;
				case 48:
					data.Dividenddate = reader.GetDateTime(8);
					break;
				case 49:
					data.Bid = reader.GetDecimal(9);
					break;
				case 50:
					// Biddepth and Biddeptht, like the matching offer fields in cases 54 and 55,
					// are read as longs with argument 10, while Numbids and Numoffers are ints
					// with argument 6.
					data.Biddepth = reader.GetLong(10);
					break;
				case 51:
					data.Biddeptht = reader.GetLong(10);
					break;
				case 52:
					data.Numbids = reader.GetInt(6);
					break;
				case 53:
					data.Offer = reader.GetDecimal(9);
					break;
				case 54:
					data.Offerdepth = reader.GetLong(10);
					break;
				case 55:
					data.Offerdeptht = reader.GetLong(10);
					break;
				case 56:
					data.Numoffers = reader.GetInt(6);
					break;
				case 57:
					data.Open = reader.GetDecimal(9);
					break;
				case 58:
					data.High = reader.GetDecimal(9);
					break;
				case 59:
					data.Low = reader.GetDecimal(9);
					break;
				case 60:
					data.Last = reader.GetDecimal(9);
					break;
				case 61:
					data.Change = reader.GetDecimal(9);
					break;
				case 62:
					data.Qty = reader.GetLong(10);
					break;
				case 63:
					data.Time = reader.GetDateTime(6);
					break;
				case 64:
					data.Voltoday = reader.GetLong(16);
					break;
				case 65:
					data.Valtoday = reader.GetLong(16);
					break;
				case 66:
					data.Value = reader.GetDecimal(16);
					break;
				case 67:
					data.Waprice = reader.GetDecimal(9);
					break;
				case 68:
					data.Highbid = reader.GetDecimal(9);
					break;
				case 69:
					data.Lowoffer = reader.GetDecimal(9);
					break;
				case 70:
					data.Numtrades = reader.GetInt(9);
					break;
				case 71:
					data.Yieldatwaprice = reader.GetDecimal(9);
					break;
				case 72:
					// Priceminusprevwaprice passes 10, not the 9 used by the neighbouring price
					// fields, and Duration in case 80 passes 7.
					data.Priceminusprevwaprice = reader.GetDecimal(10);
					break;
				case 73:
					data.Closeprice = reader.GetDecimal(9);
					break;
				case 74:
					data.Closeyield = reader.GetDecimal(9);
					break;
				case 75:
					data.Lastbid = reader.GetDecimal(9);
					break;
				case 76:
					data.Lastoffer = reader.GetDecimal(9);
					break;
				case 77:
					data.Lastsettlecode = reader.GetString(12);
					break;
				case 78:
					data.Marketprice = reader.GetDecimal(9);
					break;
				case 79:
					data.Marketpricetoday = reader.GetDecimal(9);
					break;
				case 80:
					data.Duration = reader.GetDecimal(7);
					break;
				case 81:
					data.Settlecode = reader.GetString(12);
					break;
				case 82:
					data.Lopenprice = reader.GetDecimal(9);
					break;
				case 83:
					data.Lcurrentprice = reader.GetDecimal(9);
					break;
				case 84:
					data.Lcloseprice = reader.GetDecimal(9);
					break;
				case 85:
					data.Marketprice2 = reader.GetDecimal(9);
					break;
				case 86:
					data.Admittedquote = reader.GetDecimal(9);
					break;
				case 87:
					data.Openperiodprice = reader.GetDecimal(9);
					break;
				case 88:
					data.Counterprice = reader.GetDecimal(9);
					break;
				case 89:
					data.MinCurrLast = reader.GetDecimal(9);
					break;
				case 90:
					data.MinCurrLastTime = reader.GetDateTime(6);
					break;
				case 91:
					data.ClosingAuctionPrice = reader.GetDecimal(9);
					break;
				case 92:
					data.ClosingAuctionVolume = reader.GetLong(16);
					break;
				case 93:
					// The two Dpvalindicator fields are read as strings with argument 1, not
					// decoded into an enum the way YesNos flags are.
					data.Dpvalindicatorbuy = reader.GetString(1);
					break;
				case 94:
					data.Dpvalindicatorsell = reader.GetString(1);
					break;
				case 95:
					data.Settledate = reader.GetDateTime(8);
					break;
				case 96:
					data.Nfaprice = reader.GetDecimal(9);
					break;
				// Indexes outside 0..96 throw. Such an index reaches the default branch, even if
				// Securities has more properties than those read here.
				default:
					throw new ArgumentOutOfRangeException("field", LocalizedStrings.UnknownField.Put(field));
			}
		}

		/// <summary>
		/// Whole-row reader for Securities: 97 reads in the same order and with the same arguments
		/// as the indexed overload. Because the values are consumed one after another, one wrong
		/// argument or a swapped pair shifts every later field.
		/// </summary>
		private static void OnMktDataReadField(Securities data, MicexPtrReader reader)
		{
			data.Secboard = reader.GetString(4);
			data.Seccode = reader.GetString(12);
			data.Secname = reader.GetString(30);
			data.Remarks = reader.GetString(8);
			data.Shortname = reader.GetString(10);
			data.Status = reader.Get<SecStatuses>(1);
			data.Tradingstatus = reader.Get<TradingStatuses>(1);
			data.Marketcode = reader.GetString(4);
			data.Instrid = reader.GetString(4);
			data.Lotsize = reader.GetInt(8);
			data.Minstep = reader.GetDecimal(9);
			data.Facevalue = reader.GetDecimal(16);
			data.Faceunit = reader.GetString(4);
			data.Prevdate = reader.GetDateTime(8);
			data.Prevprice = reader.GetDecimal(9);
			data.Decimals = reader.GetInt(2);
			data.Yield = reader.GetDecimal(9);
			data.Accruedint = reader.GetDecimal(16);
			data.Primarydist = reader.Get<YesNos>(1);
			data.Matdate = reader.GetDateTime(8);
			data.Couponvalue = reader.GetDecimal(13);
			data.Couponperiod = reader.GetInt(4);
			data.Nextcoupon = reader.GetDateTime(8);
			data.Issuesize = reader.GetLong(16);
			data.Prevwaprice = reader.GetDecimal(9);
			data.Yieldatprevwaprice = reader.GetDecimal(9);
			data.Repo2price = reader.GetDecimal(9);
			data.Currencyid = reader.GetString(4);
			data.Buybackprice = reader.GetDecimal(9);
			data.Buybackdate = reader.GetDateTime(8);
			data.Agentid = reader.GetString(12);
			data.Quotebasis = reader.Get<QuoteBasises>(1);
			data.Isin = reader.GetString(12);
			data.Latname = reader.GetString(30);
			data.Regnumber = reader.GetString(20);
			data.Prevlegalcloseprice = reader.GetDecimal(9);
			data.Prevadmittedquote = reader.GetDecimal(9);
			data.Sectype = reader.Get<SecTypes>(1);
			data.Activationdate = reader.GetDateTime(8);
			data.Prevlotsize = reader.GetInt(8);
			data.Lotsizechangedate = reader.GetDateTime(8);
			data.Origintradingstatus = reader.Get<TradingStatuses>(1);
			data.Issuesizeplaced = reader.GetLong(16);
			data.Fullcoveredflag = reader.Get<YesNos>(1);
			data.Asset = reader.GetString(12);
			data.Listlevel = reader.GetInt(1);
			data.Comments = reader.GetString(128);
			data.Dividendvalue = reader.GetDecimal(16);
			data.Dividenddate = reader.GetDateTime(8);
			data.Bid = reader.GetDecimal(9);
			data.Biddepth = reader.GetLong(10);
			data.Biddeptht = reader.GetLong(10);
			data.Numbids = reader.GetInt(6);
			data.Offer = reader.GetDecimal(9);
			data.Offerdepth = reader.GetLong(10);
			data.Offerdeptht = reader.GetLong(10);
			data.Numoffers = reader.GetInt(6);
			data.Open = reader.GetDecimal(9);
			data.High = reader.GetDecimal(9);
			data.Low = reader.GetDecimal(9);
			data.Last = reader.GetDecimal(9);
			data.Change = reader.GetDecimal(9);
			data.Qty = reader.GetLong(10);
			data.Time = reader.GetDateTime(6);
			data.Voltoday = reader.GetLong(16);
			data.Valtoday = reader.GetLong(16);
			data.Value = reader.GetDecimal(16);
			data.Waprice = reader.GetDecimal(9);
			data.Highbid = reader.GetDecimal(9);
			data.Lowoffer = reader.GetDecimal(9);
			data.Numtrades = reader.GetInt(9);
			data.Yieldatwaprice = reader.GetDecimal(9);
			data.Priceminusprevwaprice = reader.GetDecimal(10);
			data.Closeprice = reader.GetDecimal(9);
			data.Closeyield = reader.GetDecimal(9);
			data.Lastbid = reader.GetDecimal(9);
			data.Lastoffer = reader.GetDecimal(9);
			data.Lastsettlecode = reader.GetString(12);
			data.Marketprice = reader.GetDecimal(9);
			data.Marketpricetoday = reader.GetDecimal(9);
			data.Duration = reader.GetDecimal(7);
			data.Settlecode = reader.GetString(12);
			data.Lopenprice = reader.GetDecimal(9);
			data.Lcurrentprice = reader.GetDecimal(9);
			data.Lcloseprice = reader.GetDecimal(9);
			data.Marketprice2 = reader.GetDecimal(9);
			data.Admittedquote = reader.GetDecimal(9);
			data.Openperiodprice = reader.GetDecimal(9);
			data.Counterprice = reader.GetDecimal(9);
			data.MinCurrLast = reader.GetDecimal(9);
			data.MinCurrLastTime = reader.GetDateTime(6);
			data.ClosingAuctionPrice = reader.GetDecimal(9);
			data.ClosingAuctionVolume = reader.GetLong(16);
			data.Dpvalindicatorbuy = reader.GetString(1);
			data.Dpvalindicatorsell = reader.GetString(1);
			data.Settledate = reader.GetDateTime(8);
			data.Nfaprice = reader.GetDecimal(9);
		}

		/// <summary>
		/// Reads one SecSettlecode field by index (0..9). Field 2, for example, is Settlecode via
		/// GetString(12), read after Secboard and Seccode in the whole-row order.
		/// </summary>
		private static void OnMktDataReadField(SecSettlecode data, int field, MicexPtrReader reader)
		{
			switch (field)
			{
				case 0:
					data.Secboard = reader.GetString(4);
					break;
				case 1:
					data.Seccode = reader.GetString(12);
					break;
				case 2:
					data.Settlecode = reader.GetString(12);
					break;
				case 3:
					data.Accruedint = reader.GetDecimal(16);
					break;
				case 4:
					// The "2" fields (Accruedint2, Price2, Settledate2) use the same reader calls
					// and arguments as their unsuffixed counterparts where both are read.
					data.Accruedint2 = reader.GetDecimal(16);
					break;
				case 5:
					data.Price2 = reader.GetDecimal(9);
					break;
				case 6:
					data.Reporate = reader.GetDecimal(9);
					break;
				case 7:
					data.Settledate = reader.GetDateTime(8);
					break;
				case 8:
					data.Settledate2 = reader.GetDateTime(8);
					break;
				case 9:
					data.Repoterm = reader.GetInt(4);
					break;
				// An unknown SecSettlecode index throws with the localized UnknownField message.
				default:
					throw new ArgumentOutOfRangeException("field", LocalizedStrings.UnknownField.Put(field));
			}
		}

		/// <summary>
		/// Whole-row reader for SecSettlecode, the same ten reads as cases 0 through 9, ending with
		/// Repoterm read as GetInt(4).
		/// </summary>
		private static void OnMktDataReadField(SecSettlecode data, MicexPtrReader reader)
		{
			data.Secboard = reader.GetString(4);
			data.Seccode = reader.GetString(12);
			data.Settlecode = reader.GetString(12);
			data.Accruedint = reader.GetDecimal(16);
			data.Accruedint2 = reader.GetDecimal(16);
			data.Price2 = reader.GetDecimal(9);
			data.Reporate = reader.GetDecimal(9);
			data.Settledate = reader.GetDateTime(8);
			data.Settledate2 = reader.GetDateTime(8);
			data.Repoterm = reader.GetInt(4);
		}

		/// <summary>
		/// Reads one Settlecodes field by index (0..3): the code, a description of up to
		/// GetString(30), and two dates read with GetDateTime(8).
		/// </summary>
		private static void OnMktDataReadField(Settlecodes data, int field, MicexPtrReader reader)
		{
			switch (field)
			{
				case 0:
					data.Settlecode = reader.GetString(12);
					break;
				case 1:
					data.Description = reader.GetString(30);
					break;
				case 2:
					data.Settledate = reader.GetDateTime(8);
					break;
				case 3:
					data.Settledate2 = reader.GetDateTime(8);
					break;
				// An index of 4 or more, or a negative one, throws, because Settlecodes has only
				// four cases.
				default:
					throw new ArgumentOutOfRangeException("field", LocalizedStrings.UnknownField.Put(field));
			}
		}

		/// <summary>
		/// Whole-row reader for Settlecodes, four reads in the same order as the indexed overload.
		/// </summary>
		private static void OnMktDataReadField(Settlecodes data, MicexPtrReader reader)
		{
			data.Settlecode = reader.GetString(12);
			data.Description = reader.GetString(30);
			data.Settledate = reader.GetDateTime(8);
			data.Settledate2 = reader.GetDateTime(8);
		}

		/// <summary>
		/// Reads one Stats field by index (0..3): two longs with argument 10, then Systemid decoded
		/// into SystemIDs and Testsystem into YesNos.
		/// </summary>
		private static void OnMktDataReadField(Stats data, int field, MicexPtrReader reader)
		{
			switch (field)
			{
				case 0:
					data.Session = reader.GetLong(10);
					break;
				case 1:
					data.Teversion = reader.GetLong(10);
					break;
				case 2:
					// Systemid and Testsystem are enums read with argument 1, so a stored value
					// with no matching enum member depends on how Get handles it.
					data.Systemid = reader.Get<SystemIDs>(1);
					break;
				case 3:
					data.Testsystem = reader.Get<YesNos>(1);
					break;
				// An index other than 0..3 throws ArgumentOutOfRangeException, naming "field".
				default:
					throw new ArgumentOutOfRangeException("field", LocalizedStrings.UnknownField.Put(field));
			}
		}

		/// <summary>
		/// Whole-row reader for Stats: Session, Teversion, Systemid and Testsystem, in that fixed
		/// order.
		/// </summary>
		private static void OnMktDataReadField(Stats data, MicexPtrReader reader)
		{
			data.Session = reader.GetLong(10);
			data.Teversion = reader.GetLong(10);
			data.Systemid = reader.Get<SystemIDs>(1);
			data.Testsystem = reader.Get<YesNos>(1);
		}

		/// <summary>
		/// Reads one Tesystime field by index (0..3). Time passes 6 to GetDateTime, while Date and
		/// Tomorrowdate pass 8, the same split between time and date fields seen in the other
		/// tables.
		/// </summary>
		private static void OnMktDataReadField(Tesystime data, int field, MicexPtrReader reader)
		{
			switch (field)
			{
				case 0:
					data.Time = reader.GetDateTime(6);
					break;
				case 1:
					data.Date = reader.GetDateTime(8);
					break;
				case 2:
					data.Tomorrowdate = reader.GetDateTime(8);
					break;
				case 3:
					// Microseconds is a separate int read with argument 6. It is not merged into
					// the Time value here, so any caller wanting full precision must combine the
					// two.
					data.Microseconds = reader.GetInt(6);
					break;
				// An unknown Tesystime index throws, and no field of the row is changed.
				default:
					throw new ArgumentOutOfRangeException("field", LocalizedStrings.UnknownField.Put(field));
			}
		}

		/// <summary>
		/// Whole-row reader for Tesystime, in the same order as cases 0 through 3. Microseconds is
		/// read last and kept in its own property, apart from Time.
		/// </summary>
		private static void OnMktDataReadField(Tesystime data, MicexPtrReader reader)
		{
			data.Time = reader.GetDateTime(6);
			data.Date = reader.GetDateTime(8);
			data.Tomorrowdate = reader.GetDateTime(8);
			data.Microseconds = reader.GetInt(6);
		}
	}
}
