/*
 * Fills table row objects from a MicexPtrReader, with two static overloads per table. The overload
 * that takes an index i sets the single property at that position. It throws
 * ArgumentOutOfRangeException, with a localized message, for any index outside its cases. The
 * overload without an index sets every property in one pass, in ascending index order. No reader
 * call passes an offset, so in the one-pass overload the fields are taken strictly one after
 * another. Each property uses the same reader method and argument in both overloads, so any change
 * to a table's layout must be made in both.
 */
namespace StockSharp.Micex.Native
{
	using System;
	using System.Security.Cryptography.X509Certificates;
	using System.Text;

	using StockSharp.Logging;
	using StockSharp.Localization;

	using Ecng.Collections;
	using Ecng.Common;

	using StockSharp.Micex.Native.Tables;
	using StockSharp.Micex.Native.Types;

	public partial class MicexClient : BaseLogReceiver
	{
		/// <summary>
		/// Sets the one FirmHoldingTotal property at position i, from 0 to 7. For example, i = 3
		/// reads Currentpos with GetLong and argument 16. Firmid and Seccode are the only strings,
		/// each read with argument 12.
		/// </summary>
		private static void ApplyFirmHoldingTotal(FirmHoldingTotal item, int i, MicexPtrReader reader)
		{
			switch (i)
			{
				case 0:
					item.Firmid = reader.GetString(12);
					break;

				case 1:
					item.Seccode = reader.GetString(12);
					break;

				case 2:
					item.Openbal = reader.GetLong(16);
					break;

				case 3:
					item.Currentpos = reader.GetLong(16);
					break;

				case 4:
					item.Plannedposbuy = reader.GetLong(16);
					break;

				case 5:
					item.Plannedpossell = reader.GetLong(16);
					break;

				case 6:
					item.Usqtyb = reader.GetLong(16);
					break;

				case 7:
					item.Usqtys = reader.GetLong(16);
					break;

				// Any negative index, or any index above 7, lands here. The exception names
				// parameter i and carries the localized unknown-field text with i filled in.
				default:
					throw new ArgumentOutOfRangeException("i", LocalizedStrings.UnknownField.Put(i));
			}
		}

		/// <summary>
		/// Reads all eight FirmHoldingTotal fields in one pass, from Firmid to Usqtys, in the same
		/// order as cases 0 to 7 above. Reordering a line here without renumbering the switch makes
		/// the two overloads disagree about the layout.
		/// </summary>
		private static void ApplyFirmHoldingTotal(FirmHoldingTotal item, MicexPtrReader reader)
		{
			item.Firmid = reader.GetString(12);
			item.Seccode = reader.GetString(12);
			item.Openbal = reader.GetLong(16);
			item.Currentpos = reader.GetLong(16);
			item.Plannedposbuy = reader.GetLong(16);
			item.Plannedpossell = reader.GetLong(16);
			item.Usqtyb = reader.GetLong(16);
			item.Usqtys = reader.GetLong(16);
		}

		/// <summary>
		/// Sets one Indexes property by position, from 0 to 12. The reader method depends on the
		/// case: i = 6 reads Decimals with GetInt(2), i = 8 reads Time with GetDateTime(6), and i =
		/// 10 reads Valtoday with GetLong(16).
		/// </summary>
		private static void ApplyIndexes(Indexes item, int i, MicexPtrReader reader)
		{
			switch (i)
			{
				case 0:
					item.Indexboard = reader.GetString(4);
					break;

				case 1:
					item.Indexcode = reader.GetString(12);
					break;

				case 2:
					item.Name = reader.GetString(30);
					break;

				case 3:
					item.Shortname = reader.GetString(10);
					break;

				case 4:
					item.Currentvalue = reader.GetDecimal(9);
					break;

				case 5:
					item.Lastvalue = reader.GetDecimal(9);
					break;

				case 6:
					item.Decimals = reader.GetInt(2);
					break;

				case 7:
					item.Latname = reader.GetString(30);
					break;

				case 8:
					item.Time = reader.GetDateTime(6);
					break;

				case 9:
					item.Openvalue = reader.GetDecimal(9);
					break;

				case 10:
					item.Valtoday = reader.GetLong(16);
					break;

				case 11:
					item.Min = reader.GetDecimal(9);
					break;

				case 12:
					item.Max = reader.GetDecimal(9);
					break;

				// Reached for any i below 0 or above 12.
				default:
					throw new ArgumentOutOfRangeException("i", LocalizedStrings.UnknownField.Put(i));
			}
		}

		/// <summary>
		/// Reads the 13 Indexes fields in index order. Currentvalue, Lastvalue, Openvalue, Min and
		/// Max all use GetDecimal with 9, while Name and Latname are strings read with 30.
		/// </summary>
		private static void ApplyIndexes(Indexes item, MicexPtrReader reader)
		{
			item.Indexboard = reader.GetString(4);
			item.Indexcode = reader.GetString(12);
			item.Name = reader.GetString(30);
			item.Shortname = reader.GetString(10);
			item.Currentvalue = reader.GetDecimal(9);
			item.Lastvalue = reader.GetDecimal(9);
			item.Decimals = reader.GetInt(2);
			item.Latname = reader.GetString(30);
			item.Time = reader.GetDateTime(6);
			item.Openvalue = reader.GetDecimal(9);
			item.Valtoday = reader.GetLong(16);
			item.Min = reader.GetDecimal(9);
			item.Max = reader.GetDecimal(9);
		}

		/// <summary>
		/// Sets one of five Instruments fields. Cases 2 to 4 call the generic Get with the target
		/// enum as its type argument, so the reader returns a Statuses, InstrTypes or QuoteBasises
		/// value, each read with argument 1.
		/// </summary>
		private static void ApplyInstruments(Instruments item, int i, MicexPtrReader reader)
		{
			switch (i)
			{
				case 0:
					item.Instrid = reader.GetString(4);
					break;

				case 1:
					item.Instrname = reader.GetString(30);
					break;

				case 2:
					item.Status = reader.Get<Statuses>(1);
					break;

				case 3:
					item.Instrtype = reader.Get<InstrTypes>(1);
					break;

				case 4:
					item.Quotebasis = reader.Get<QuoteBasises>(1);
					break;

				// Reached for any i outside 0 to 4.
				default:
					throw new ArgumentOutOfRangeException("i", LocalizedStrings.UnknownField.Put(i));
			}
		}

		/// <summary>
		/// One-pass read of the five Instruments fields: two strings followed by three enum values,
		/// in the order of cases 0 to 4.
		/// </summary>
		private static void ApplyInstruments(Instruments item, MicexPtrReader reader)
		{
			item.Instrid = reader.GetString(4);
			item.Instrname = reader.GetString(30);
			item.Status = reader.Get<Statuses>(1);
			item.Instrtype = reader.Get<InstrTypes>(1);
			item.Quotebasis = reader.Get<QuoteBasises>(1);
		}

		/// <summary>
		/// Sets one of four Markets fields by position. Status at 2 is read as a Statuses enum, the
		/// same way Instruments reads its Status.
		/// </summary>
		private static void ApplyMarkets(Markets item, int i, MicexPtrReader reader)
		{
			switch (i)
			{
				case 0:
					item.Marketid = reader.GetString(4);
					break;

				case 1:
					item.Marketname = reader.GetString(30);
					break;

				case 2:
					item.Status = reader.Get<Statuses>(1);
					break;

				case 3:
					item.Latname = reader.GetString(30);
					break;

				// Reached for any i outside 0 to 3.
				default:
					throw new ArgumentOutOfRangeException("i", LocalizedStrings.UnknownField.Put(i));
			}
		}

		/// <summary>
		/// Reads the four Markets fields in order. Marketname and Latname both use GetString with
		/// 30.
		/// </summary>
		private static void ApplyMarkets(Markets item, MicexPtrReader reader)
		{
			item.Marketid = reader.GetString(4);
			item.Marketname = reader.GetString(30);
			item.Status = reader.Get<Statuses>(1);
			item.Latname = reader.GetString(30);
		}

		/// <summary>
		/// Sets one of 24 MmStats fields, from 0 to 23. Mgfbuybreached and Mgfsellbreached are read
		/// as one-character strings with GetString(1), whereas Breachflag and Keepflag go through
		/// Get&lt;YesNos&gt;(1). The three DateTime fields all use GetDateTime(6).
		/// </summary>
		private static void ApplyMmStats(MmStats item, int i, MicexPtrReader reader)
		{
			switch (i)
			{
				case 0:
					item.Firmid = reader.GetString(12);
					break;

				case 1:
					item.Secboard = reader.GetString(4);
					break;

				case 2:
					item.Seccode = reader.GetString(12);
					break;

				case 3:
					item.Mgfbuybreached = reader.GetString(1);
					break;

				case 4:
					item.Mgfsellbreached = reader.GetString(1);
					break;

				case 5:
					item.Totalbuy = reader.GetLong(10);
					break;

				case 6:
					item.Totalsell = reader.GetLong(10);
					break;

				case 7:
					item.Buymgf = reader.GetLong(10);
					break;

				case 8:
					item.Sellmgf = reader.GetLong(10);
					break;

				case 9:
					item.Minbuy = reader.GetDecimal(9);
					break;

				case 10:
					item.Maxsell = reader.GetDecimal(9);
					break;

				case 11:
					item.Allowedbuy = reader.GetDecimal(9);
					break;

				case 12:
					item.Allowedsell = reader.GetDecimal(9);
					break;

				case 13:
					item.Spread = reader.GetDecimal(9);
					break;

				case 14:
					item.Spreadlimit = reader.GetDecimal(9);
					break;

				case 15:
					item.Totalbreachtime = reader.GetDateTime(6);
					break;

				case 16:
					item.Breachflag = reader.Get<YesNos>(1);
					break;

				case 17:
					item.Totalkeeptime = reader.GetDateTime(6);
					break;

				case 18:
					item.Keepflag = reader.Get<YesNos>(1);
					break;

				case 19:
					item.Voltraded = reader.GetLong(10);
					break;

				case 20:
					item.Fairvolume = reader.GetLong(10);
					break;

				case 21:
					item.Allowdbreachtime = reader.GetDateTime(6);
					break;

				case 22:
					item.Quotetype = reader.Get<MMQuoteTypes>(1);
					break;

				case 23:
					item.Mmtype = reader.Get<MMTypes>(1);
					break;

				// Reached for any i outside 0 to 23.
				default:
					throw new ArgumentOutOfRangeException("i", LocalizedStrings.UnknownField.Put(i));
			}
		}

		/// <summary>
		/// Reads all 24 MmStats fields in index order. The count fields use GetLong(10), unlike the
		/// GetLong(16) used in FirmHoldingTotal, so reader arguments must not be copied between
		/// tables.
		/// </summary>
		private static void ApplyMmStats(MmStats item, MicexPtrReader reader)
		{
			item.Firmid = reader.GetString(12);
			item.Secboard = reader.GetString(4);
			item.Seccode = reader.GetString(12);
			item.Mgfbuybreached = reader.GetString(1);
			item.Mgfsellbreached = reader.GetString(1);
			item.Totalbuy = reader.GetLong(10);
			item.Totalsell = reader.GetLong(10);
			item.Buymgf = reader.GetLong(10);
			item.Sellmgf = reader.GetLong(10);
			item.Minbuy = reader.GetDecimal(9);
			item.Maxsell = reader.GetDecimal(9);
			item.Allowedbuy = reader.GetDecimal(9);
			item.Allowedsell = reader.GetDecimal(9);
			item.Spread = reader.GetDecimal(9);
			item.Spreadlimit = reader.GetDecimal(9);
			item.Totalbreachtime = reader.GetDateTime(6);
			item.Breachflag = reader.Get<YesNos>(1);
			item.Totalkeeptime = reader.GetDateTime(6);
			item.Keepflag = reader.Get<YesNos>(1);
			item.Voltraded = reader.GetLong(10);
			item.Fairvolume = reader.GetLong(10);
			item.Allowdbreachtime = reader.GetDateTime(6);
			item.Quotetype = reader.Get<MMQuoteTypes>(1);
			item.Mmtype = reader.Get<MMTypes>(1);
		}

		/// <summary>
		/// Sets one of nine Negdealbook fields by position. Orderno at 8 is a long read with
		/// argument 12, while Quantity at 5 is a long read with 10.
		/// </summary>
		private static void ApplyNegdealbook(Negdealbook item, int i, MicexPtrReader reader)
		{
			switch (i)
			{
				case 0:
					item.Secboard = reader.GetString(4);
					break;

				case 1:
					item.Seccode = reader.GetString(12);
					break;

				case 2:
					item.Buysell = reader.Get<BuySells>(1);
					break;

				case 3:
					item.Price = reader.GetDecimal(9);
					break;

				case 4:
					item.Yield = reader.GetDecimal(9);
					break;

				case 5:
					item.Quantity = reader.GetLong(10);
					break;

				case 6:
					item.Settlecode = reader.GetString(12);
					break;

				case 7:
					item.Firmid = reader.GetString(12);
					break;

				case 8:
					item.Orderno = reader.GetLong(12);
					break;

				// Reached for any i outside 0 to 8.
				default:
					throw new ArgumentOutOfRangeException("i", LocalizedStrings.UnknownField.Put(i));
			}
		}

		/// <summary>
		/// Reads the nine Negdealbook fields in index order, from Secboard to Orderno.
		/// </summary>
		private static void ApplyNegdealbook(Negdealbook item, MicexPtrReader reader)
		{
			item.Secboard = reader.GetString(4);
			item.Seccode = reader.GetString(12);
			item.Buysell = reader.Get<BuySells>(1);
			item.Price = reader.GetDecimal(9);
			item.Yield = reader.GetDecimal(9);
			item.Quantity = reader.GetLong(10);
			item.Settlecode = reader.GetString(12);
			item.Firmid = reader.GetString(12);
			item.Orderno = reader.GetLong(12);
		}

		/// <summary>
		/// Sets one of 47 Negdeals fields, from 0 to 46. GetDateTime takes 8 for Settledate,
		/// Entrydate and Activationdate, and 6 for Dealtime, Updatetime and Activationtime. The
		/// larger decimal fields, such as Value, Accruedint, Repovalue, Repo2value, Originrepovalue
		/// and Originvalue, take 16 rather than 9.
		/// </summary>
		private static void ApplyNegdeals(Negdeals item, int i, MicexPtrReader reader)
		{
			switch (i)
			{
				case 0:
					item.Dealno = reader.GetLong(12);
					break;

				case 1:
					item.Dealtime = reader.GetDateTime(6);
					break;

				case 2:
					item.Status = reader.Get<OrderStatuses>(1);
					break;

				case 3:
					item.Buysell = reader.Get<BuySells>(1);
					break;

				case 4:
					item.Brokerref = reader.GetString(20);
					break;

				case 5:
					item.Userid = reader.GetString(12);
					break;

				case 6:
					item.Firmid = reader.GetString(12);
					break;

				case 7:
					item.Cpfirmid = reader.GetString(12);
					break;

				case 8:
					item.Account = reader.GetString(12);
					break;

				case 9:
					item.Secboard = reader.GetString(4);
					break;

				case 10:
					item.Seccode = reader.GetString(12);
					break;

				case 11:
					item.Price = reader.GetDecimal(9);
					break;

				case 12:
					item.Quantity = reader.GetLong(10);
					break;

				case 13:
					item.Settledate = reader.GetDateTime(8);
					break;

				case 14:
					item.Matchref = reader.GetString(10);
					break;

				case 15:
					item.Yield = reader.GetDecimal(9);
					break;

				case 16:
					item.Price2 = reader.GetDecimal(9);
					break;

				case 17:
					item.Settlecode = reader.GetString(12);
					break;

				case 18:
					item.Value = reader.GetDecimal(16);
					break;

				case 19:
					item.Accruedint = reader.GetDecimal(16);
					break;

				case 20:
					item.Quoteno = reader.GetLong(12);
					break;

				case 21:
					item.Extref = reader.GetString(12);
					break;

				case 22:
					item.Reporate = reader.GetDecimal(9);
					break;

				case 23:
					item.Refundrate = reader.GetDecimal(9);
					break;

				case 24:
					item.Repoentry = reader.GetString(1);
					break;

				case 25:
					item.Repovalue = reader.GetDecimal(16);
					break;

				case 26:
					item.Repo2value = reader.GetDecimal(16);
					break;

				case 27:
					item.Repoterm = reader.GetInt(4);
					break;

				case 28:
					item.Startdiscount = reader.GetDecimal(9);
					break;

				case 29:
					item.Lowerdiscount = reader.GetDecimal(9);
					break;

				case 30:
					item.Upperdiscount = reader.GetDecimal(9);
					break;

				case 31:
					item.Blocksecurities = reader.Get<YesNos>(1);
					break;

				// Period alone is requested as the nullable type Periods?, so the value returned
				// by the read can itself be null. The other enum fields are requested as plain
				// enums and then stored into nullable properties.
				case 32:
					item.Period = reader.Get<Periods?>(1);
					break;

				case 33:
					item.Clientcode = reader.GetString(12);
					break;

				case 34:
					item.Updatetime = reader.GetDateTime(6);
					break;

				case 35:
					item.Balance = reader.GetLong(10);
					break;

				case 36:
					item.Originrepovalue = reader.GetDecimal(16);
					break;

				case 37:
					item.Originquantity = reader.GetLong(10);
					break;

				case 38:
					item.Origindiscount = reader.GetDecimal(9);
					break;

				case 39:
					item.Entrydate = reader.GetDateTime(8);
					break;

				case 40:
					item.Activationdate = reader.GetDateTime(8);
					break;

				case 41:
					item.Activationtime = reader.GetDateTime(6);
					break;

				case 42:
					item.Originvalue = reader.GetDecimal(16);
					break;

				case 43:
					item.Negdealentry = reader.GetString(1);
					break;

				case 44:
					item.Bankaccid = reader.GetString(12);
					break;

				case 45:
					item.Currencyid = reader.GetString(4);
					break;

				case 46:
					item.Bankid = reader.GetString(12);
					break;

				// Reached for any i outside 0 to 46.
				default:
					throw new ArgumentOutOfRangeException("i", LocalizedStrings.UnknownField.Put(i));
			}
		}

		/// <summary>
		/// Reads the 47 Negdeals fields in one pass. The order, from Dealno to Bankid, must stay
		/// identical to cases 0 to 46 of the indexed overload.
		/// </summary>
		private static void ApplyNegdeals(Negdeals item, MicexPtrReader reader)
		{
			item.Dealno = reader.GetLong(12);
			item.Dealtime = reader.GetDateTime(6);
			item.Status = reader.Get<OrderStatuses>(1);
			item.Buysell = reader.Get<BuySells>(1);
			item.Brokerref = reader.GetString(20);
			item.Userid = reader.GetString(12);
			item.Firmid = reader.GetString(12);
			item.Cpfirmid = reader.GetString(12);
			item.Account = reader.GetString(12);
			item.Secboard = reader.GetString(4);
			item.Seccode = reader.GetString(12);
			item.Price = reader.GetDecimal(9);
			item.Quantity = reader.GetLong(10);
			item.Settledate = reader.GetDateTime(8);
			item.Matchref = reader.GetString(10);
			item.Yield = reader.GetDecimal(9);
			item.Price2 = reader.GetDecimal(9);
			item.Settlecode = reader.GetString(12);
			item.Value = reader.GetDecimal(16);
			item.Accruedint = reader.GetDecimal(16);
			item.Quoteno = reader.GetLong(12);
			item.Extref = reader.GetString(12);
			item.Reporate = reader.GetDecimal(9);
			item.Refundrate = reader.GetDecimal(9);
			item.Repoentry = reader.GetString(1);
			item.Repovalue = reader.GetDecimal(16);
			item.Repo2value = reader.GetDecimal(16);
			item.Repoterm = reader.GetInt(4);
			item.Startdiscount = reader.GetDecimal(9);
			item.Lowerdiscount = reader.GetDecimal(9);
			item.Upperdiscount = reader.GetDecimal(9);
			item.Blocksecurities = reader.Get<YesNos>(1);
			item.Period = reader.Get<Periods?>(1);
			item.Clientcode = reader.GetString(12);
			item.Updatetime = reader.GetDateTime(6);
			item.Balance = reader.GetLong(10);
			item.Originrepovalue = reader.GetDecimal(16);
			item.Originquantity = reader.GetLong(10);
			item.Origindiscount = reader.GetDecimal(9);
			item.Entrydate = reader.GetDateTime(8);
			item.Activationdate = reader.GetDateTime(8);
			item.Activationtime = reader.GetDateTime(6);
			item.Originvalue = reader.GetDecimal(16);
			item.Negdealentry = reader.GetString(1);
			item.Bankaccid = reader.GetString(12);
			item.Currencyid = reader.GetString(4);
			item.Bankid = reader.GetString(12);
		}

		/// <summary>
		/// Applies the same 47-field layout, indices and reader calls as ApplyNegdeals, but to a
		/// Onenegdeal. A change to either method's layout has to be repeated in the other to keep
		/// them alike.
		/// </summary>
		private static void ApplyOnenegdeal(Onenegdeal item, int i, MicexPtrReader reader)
		{
			switch (i)
			{
				case 0:
					item.Dealno = reader.GetLong(12);
					break;

				case 1:
					item.Dealtime = reader.GetDateTime(6);
					break;

				case 2:
					item.Status = reader.Get<OrderStatuses>(1);
					break;

				case 3:
					item.Buysell = reader.Get<BuySells>(1);
					break;

				case 4:
					item.Brokerref = reader.GetString(20);
					break;

				case 5:
					item.Userid = reader.GetString(12);
					break;

				case 6:
					item.Firmid = reader.GetString(12);
					break;

				case 7:
					item.Cpfirmid = reader.GetString(12);
					break;

				case 8:
					item.Account = reader.GetString(12);
					break;

				case 9:
					item.Secboard = reader.GetString(4);
					break;

				case 10:
					item.Seccode = reader.GetString(12);
					break;

				case 11:
					item.Price = reader.GetDecimal(9);
					break;

				case 12:
					item.Quantity = reader.GetLong(10);
					break;

				case 13:
					item.Settledate = reader.GetDateTime(8);
					break;

				case 14:
					item.Matchref = reader.GetString(10);
					break;

				case 15:
					item.Yield = reader.GetDecimal(9);
					break;

				case 16:
					item.Price2 = reader.GetDecimal(9);
					break;

				case 17:
					item.Settlecode = reader.GetString(12);
					break;

				case 18:
					item.Value = reader.GetDecimal(16);
					break;

				case 19:
					item.Accruedint = reader.GetDecimal(16);
					break;

				case 20:
					item.Quoteno = reader.GetLong(12);
					break;

				case 21:
					item.Extref = reader.GetString(12);
					break;

				case 22:
					item.Reporate = reader.GetDecimal(9);
					break;

				case 23:
					item.Refundrate = reader.GetDecimal(9);
					break;

				case 24:
					item.Repoentry = reader.GetString(1);
					break;

				case 25:
					item.Repovalue = reader.GetDecimal(16);
					break;

				case 26:
					item.Repo2value = reader.GetDecimal(16);
					break;

				case 27:
					item.Repoterm = reader.GetInt(4);
					break;

				case 28:
					item.Startdiscount = reader.GetDecimal(9);
					break;

				case 29:
					item.Lowerdiscount = reader.GetDecimal(9);
					break;

				case 30:
					item.Upperdiscount = reader.GetDecimal(9);
					break;

				case 31:
					item.Blocksecurities = reader.Get<YesNos>(1);
					break;

				case 32:
					item.Period = reader.Get<Periods?>(1);
					break;

				case 33:
					item.Clientcode = reader.GetString(12);
					break;

				case 34:
					item.Updatetime = reader.GetDateTime(6);
					break;

				case 35:
					item.Balance = reader.GetLong(10);
					break;

				case 36:
					item.Originrepovalue = reader.GetDecimal(16);
					break;

				case 37:
					item.Originquantity = reader.GetLong(10);
					break;

				case 38:
					item.Origindiscount = reader.GetDecimal(9);
					break;

				case 39:
					item.Entrydate = reader.GetDateTime(8);
					break;

				case 40:
					item.Activationdate = reader.GetDateTime(8);
					break;

				case 41:
					item.Activationtime = reader.GetDateTime(6);
					break;

				case 42:
					item.Originvalue = reader.GetDecimal(16);
					break;

				case 43:
					item.Negdealentry = reader.GetString(1);
					break;

				case 44:
					item.Bankaccid = reader.GetString(12);
					break;

				case 45:
					item.Currencyid = reader.GetString(4);
					break;

				case 46:
					item.Bankid = reader.GetString(12);
					break;

				// Reached for any i outside 0 to 46.
				default:
					throw new ArgumentOutOfRangeException("i", LocalizedStrings.UnknownField.Put(i));
			}
		}

		/// <summary>
		/// One-pass read of all 47 Onenegdeal fields. It is line for line the same sequence as the
		/// one-pass ApplyNegdeals.
		/// </summary>
		private static void ApplyOnenegdeal(Onenegdeal item, MicexPtrReader reader)
		{
			item.Dealno = reader.GetLong(12);
			item.Dealtime = reader.GetDateTime(6);
			item.Status = reader.Get<OrderStatuses>(1);
			item.Buysell = reader.Get<BuySells>(1);
			item.Brokerref = reader.GetString(20);
			item.Userid = reader.GetString(12);
			item.Firmid = reader.GetString(12);
			item.Cpfirmid = reader.GetString(12);
			item.Account = reader.GetString(12);
			item.Secboard = reader.GetString(4);
			item.Seccode = reader.GetString(12);
			item.Price = reader.GetDecimal(9);
			item.Quantity = reader.GetLong(10);
			item.Settledate = reader.GetDateTime(8);
			item.Matchref = reader.GetString(10);
			item.Yield = reader.GetDecimal(9);
			item.Price2 = reader.GetDecimal(9);
			item.Settlecode = reader.GetString(12);
			item.Value = reader.GetDecimal(16);
			item.Accruedint = reader.GetDecimal(16);
			item.Quoteno = reader.GetLong(12);
			item.Extref = reader.GetString(12);
			item.Reporate = reader.GetDecimal(9);
			item.Refundrate = reader.GetDecimal(9);
			item.Repoentry = reader.GetString(1);
			item.Repovalue = reader.GetDecimal(16);
			item.Repo2value = reader.GetDecimal(16);
			item.Repoterm = reader.GetInt(4);
			item.Startdiscount = reader.GetDecimal(9);
			item.Lowerdiscount = reader.GetDecimal(9);
			item.Upperdiscount = reader.GetDecimal(9);
			item.Blocksecurities = reader.Get<YesNos>(1);
			item.Period = reader.Get<Periods?>(1);
			item.Clientcode = reader.GetString(12);
			item.Updatetime = reader.GetDateTime(6);
			item.Balance = reader.GetLong(10);
			item.Originrepovalue = reader.GetDecimal(16);
			item.Originquantity = reader.GetLong(10);
			item.Origindiscount = reader.GetDecimal(9);
			item.Entrydate = reader.GetDateTime(8);
			item.Activationdate = reader.GetDateTime(8);
			item.Activationtime = reader.GetDateTime(6);
			item.Originvalue = reader.GetDecimal(16);
			item.Negdealentry = reader.GetString(1);
			item.Bankaccid = reader.GetString(12);
			item.Currencyid = reader.GetString(4);
			item.Bankid = reader.GetString(12);
		}
	}
}
