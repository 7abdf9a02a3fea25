/*
 * Copies field values from a MicexPtrReader into typed table row objects, with two overloads per
 * row type chosen at compile time by the row's static type. SetTables sets a single property
 * selected by a column index i, so a caller can fill only the columns it has, in any order, and an
 * index with no case throws ArgumentOutOfRangeException. SetFast sets every property of the row in
 * one pass, calling the reader once per field with no index, so the reader itself must advance
 * between calls and the sequence of calls is what maps values to properties. Each SetFast repeats
 * the reader method and argument of the matching SetTables case, in case order from 0 upward, and
 * the two must be kept in step when a field is added or moved.
 */
namespace StockSharp.Micex.Native
{
	using System;
	using System.Collections.Concurrent;
	using System.Text;

	using Ecng.Collections;
	using Ecng.Common;

	using StockSharp.Localization;
	using StockSharp.Logging;
	using StockSharp.Messages;
	using StockSharp.Micex.Native.Tables;

	public partial class MicexClient : BaseLogReceiver
	{
		/// <summary>
		/// Sets one ExtTrades property chosen by i, in 0 to 17, reading one value from the reader
		/// per call. For example i = 6 reads a decimal with argument 16 into Lprice; each case uses
		/// the same reader method and argument as the same position in SetFast.
		/// </summary>
		private static void SetTables(ExtTrades row, int i, MicexPtrReader reader)
		{
			switch (i)
			{
				// The case number is the field's position in the SetFast sequence, so case 0 is
				// the first value SetFast reads.
				case 0:
					row.Tradeno = reader.GetLong(12);
					return;
				case 1:
					row.Time = reader.GetDateTime(6);
					return;
				case 2:
					row.Secboard = reader.GetString(4);
					return;
				case 3:
					row.Seccode = reader.GetString(12);
					return;
				case 4:
					row.Userid = reader.GetString(12);
					return;
				case 5:
					row.Firmid = reader.GetString(12);
					return;
				case 6:
					row.Lprice = reader.GetDecimal(16);
					return;
				case 7:
					// Lqty is read with GetLong(16), not the 12 used for Tradeno at case 0; the
					// argument differs per field even for the same reader method, so take it from
					// the field itself rather than copying a neighbouring case.
					row.Lqty = reader.GetLong(16);
					return;
				case 8:
					row.Currcode = reader.Get<CurrCodes>(4);
					return;
				case 9:
					row.Buysell = reader.Get<StockSharp.Micex.Native.BuySells>(1);
					return;
				case 10:
					row.Exttradestatus = reader.Get<ExtTradeStatuses>(1);
					return;
				case 11:
					row.Foraccount = reader.Get<OwnClis>(1);
					return;
				case 12:
					row.Largetrade = reader.Get<YesNos>(1);
					return;
				case 13:
					row.Settledate = reader.GetDateTime(8);
					return;
				case 14:
					row.Settlecode = reader.GetString(12);
					return;
				case 15:
					row.Regnumber = reader.GetString(20);
					return;
				case 16:
					row.Brokerref = reader.GetString(20);
					return;
				case 17:
					row.Extref = reader.GetString(12);
					return;
				// Any index outside 0 to 17 throws instead of being ignored, naming reader as the
				// parameter and putting i into the localized message.
				default:
					throw new ArgumentOutOfRangeException("reader", LocalizedStrings.UnknownField.Put(i));
			}
		}

		/// <summary>
		/// Fills all 18 ExtTrades properties in the order of cases 0 to 17 of SetTables. Nothing
		/// here checks which field the reader is on, so it must be positioned at Tradeno before the
		/// call; starting elsewhere or swapping two lines shifts later values into the wrong
		/// properties.
		/// </summary>
		private static void SetFast(ExtTrades row, MicexPtrReader reader)
		{
			row.Tradeno = reader.GetLong(12);
			row.Time = reader.GetDateTime(6);
			row.Secboard = reader.GetString(4);
			row.Seccode = reader.GetString(12);
			row.Userid = reader.GetString(12);
			row.Firmid = reader.GetString(12);
			row.Lprice = reader.GetDecimal(16);
			row.Lqty = reader.GetLong(16);
			row.Currcode = reader.Get<CurrCodes>(4);
			row.Buysell = reader.Get<StockSharp.Micex.Native.BuySells>(1);
			row.Exttradestatus = reader.Get<ExtTradeStatuses>(1);
			row.Foraccount = reader.Get<OwnClis>(1);
			row.Largetrade = reader.Get<YesNos>(1);
			// Settledate uses GetDateTime(8) while Time above uses GetDateTime(6); the argument is
			// fixed per field.
			row.Settledate = reader.GetDateTime(8);
			row.Settlecode = reader.GetString(12);
			row.Regnumber = reader.GetString(20);
			row.Brokerref = reader.GetString(20);
			row.Extref = reader.GetString(12);
		}

		/// <summary>
		/// Four Firms columns, 0 to 3. For example i = 1 sets Firmname from GetString(30), while i
		/// = 4 reaches the default branch and throws.
		/// </summary>
		private static void SetTables(Firms row, int i, MicexPtrReader reader)
		{
			switch (i)
			{
				case 0:
					row.Firmid = reader.GetString(12);
					return;
				case 1:
					row.Firmname = reader.GetString(30);
					return;
				case 2:
					row.Status = reader.Get<Statuses>(1);
					return;
				case 3:
					row.Exchange = reader.GetString(4);
					return;
				default:
					throw new ArgumentOutOfRangeException("reader", LocalizedStrings.UnknownField.Put(i));
			}
		}

		/// <summary>
		/// Reads the four Firms fields in the same sequence and with the same arguments as cases 0
		/// to 3 above.
		/// </summary>
		private static void SetFast(Firms row, MicexPtrReader reader)
		{
			row.Firmid = reader.GetString(12);
			row.Firmname = reader.GetString(30);
			row.Status = reader.Get<Statuses>(1);
			row.Exchange = reader.GetString(4);
		}

		/// <summary>
		/// Eight columns: cases 0 and 1 are strings, and cases 2 to 7 are all GetLong(16), so among
		/// those six only the case number decides which property receives the value.
		/// </summary>
		private static void SetTables(FirmHoldingTotal row, int i, MicexPtrReader reader)
		{
			switch (i)
			{
				case 0:
					row.Firmid = reader.GetString(12);
					return;
				case 1:
					row.Seccode = reader.GetString(12);
					return;
				case 2:
					row.Openbal = reader.GetLong(16);
					return;
				case 3:
					row.Currentpos = reader.GetLong(16);
					return;
				case 4:
					row.Plannedposbuy = reader.GetLong(16);
					return;
				case 5:
					row.Plannedpossell = reader.GetLong(16);
					return;
				case 6:
					row.Usqtyb = reader.GetLong(16);
					return;
				case 7:
					row.Usqtys = reader.GetLong(16);
					return;
				default:
					throw new ArgumentOutOfRangeException("reader", LocalizedStrings.UnknownField.Put(i));
			}
		}

		/// <summary>
		/// Sequential form of the eight FirmHoldingTotal fields; the six GetLong(16) calls at the
		/// end are told apart only by their order, so reordering them swaps values between
		/// properties without any reader call changing.
		/// </summary>
		private static void SetFast(FirmHoldingTotal row, MicexPtrReader reader)
		{
			row.Firmid = reader.GetString(12);
			row.Seccode = reader.GetString(12);
			row.Openbal = reader.GetLong(16);
			row.Currentpos = reader.GetLong(16);
			row.Plannedposbuy = reader.GetLong(16);
			row.Plannedpossell = reader.GetLong(16);
			row.Usqtyb = reader.GetLong(16);
			row.Usqtys = reader.GetLong(16);
		}

		/// <summary>
		/// Thirteen Indexes columns, 0 to 12, mixing strings, decimals read with argument 9, a
		/// time, and Valtoday, the only long field here.
		/// </summary>
		private static void SetTables(Indexes row, int i, MicexPtrReader reader)
		{
			switch (i)
			{
				case 0:
					row.Indexboard = reader.GetString(4);
					return;
				case 1:
					row.Indexcode = reader.GetString(12);
					return;
				case 2:
					row.Name = reader.GetString(30);
					return;
				case 3:
					row.Shortname = reader.GetString(10);
					return;
				case 4:
					row.Currentvalue = reader.GetDecimal(9);
					return;
				case 5:
					row.Lastvalue = reader.GetDecimal(9);
					return;
				case 6:
					// GetInt's result is cast to int? before it is stored in Decimals; SetFast
					// applies the same cast, so both paths store Decimals the same way.
					row.Decimals = (int?)reader.GetInt(2);
					return;
				case 7:
					row.Latname = reader.GetString(30);
					return;
				case 8:
					row.Time = reader.GetDateTime(6);
					return;
				case 9:
					row.Openvalue = reader.GetDecimal(9);
					return;
				case 10:
					row.Valtoday = reader.GetLong(16);
					return;
				case 11:
					row.Min = reader.GetDecimal(9);
					return;
				case 12:
					row.Max = reader.GetDecimal(9);
					return;
				default:
					throw new ArgumentOutOfRangeException("reader", LocalizedStrings.UnknownField.Put(i));
			}
		}

		/// <summary>
		/// Reads the thirteen Indexes fields in case order 0 to 12, including the same int? cast
		/// for Decimals as case 6.
		/// </summary>
		private static void SetFast(Indexes row, MicexPtrReader reader)
		{
			row.Indexboard = reader.GetString(4);
			row.Indexcode = reader.GetString(12);
			row.Name = reader.GetString(30);
			row.Shortname = reader.GetString(10);
			row.Currentvalue = reader.GetDecimal(9);
			row.Lastvalue = reader.GetDecimal(9);
			row.Decimals = (int?)reader.GetInt(2);
			row.Latname = reader.GetString(30);
			row.Time = reader.GetDateTime(6);
			row.Openvalue = reader.GetDecimal(9);
			row.Valtoday = reader.GetLong(16);
			row.Min = reader.GetDecimal(9);
			row.Max = reader.GetDecimal(9);
		}

		/// <summary>
		/// Five Instruments columns, 0 to 4: two strings followed by three enum fields, each read
		/// with Get&lt;T&gt;(1).
		/// </summary>
		private static void SetTables(Instruments row, int i, MicexPtrReader reader)
		{
			switch (i)
			{
				case 0:
					row.Instrid = reader.GetString(4);
					return;
				case 1:
					row.Instrname = reader.GetString(30);
					return;
				case 2:
					row.Status = reader.Get<Statuses>(1);
					return;
				case 3:
					row.Instrtype = reader.Get<InstrTypes>(1);
					return;
				case 4:
					row.Quotebasis = reader.Get<QuoteBasises>(1);
					return;
				default:
					throw new ArgumentOutOfRangeException("reader", LocalizedStrings.UnknownField.Put(i));
			}
		}

		/// <summary>
		/// Sequential form of the five Instruments fields, in the same order and with the same
		/// arguments as cases 0 to 4.
		/// </summary>
		private static void SetFast(Instruments row, MicexPtrReader reader)
		{
			row.Instrid = reader.GetString(4);
			row.Instrname = reader.GetString(30);
			row.Status = reader.Get<Statuses>(1);
			row.Instrtype = reader.Get<InstrTypes>(1);
			row.Quotebasis = reader.Get<QuoteBasises>(1);
		}

		/// <summary>
		/// Four Markets columns, 0 to 3; Latname at case 3 uses the same GetString(30) call as
		/// Marketname at case 1.
		/// </summary>
		private static void SetTables(Markets row, int i, MicexPtrReader reader)
		{
			switch (i)
			{
				case 0:
					row.Marketid = reader.GetString(4);
					return;
				case 1:
					row.Marketname = reader.GetString(30);
					return;
				case 2:
					row.Status = reader.Get<Statuses>(1);
					return;
				case 3:
					row.Latname = reader.GetString(30);
					return;
				default:
					throw new ArgumentOutOfRangeException("reader", LocalizedStrings.UnknownField.Put(i));
			}
		}

		/// <summary>
		/// Reads the four Markets fields in case order 0 to 3.
		/// </summary>
		private static void SetFast(Markets row, MicexPtrReader reader)
		{
			row.Marketid = reader.GetString(4);
			row.Marketname = reader.GetString(30);
			row.Status = reader.Get<Statuses>(1);
			row.Latname = reader.GetString(30);
		}

		/// <summary>
		/// Sets one of the 24 MmStats properties, i in 0 to 23, with the default branch throwing
		/// for anything else.
		/// </summary>
		private static void SetTables(MmStats row, int i, MicexPtrReader reader)
		{
			switch (i)
			{
				case 0:
					row.Firmid = reader.GetString(12);
					return;
				case 1:
					row.Secboard = reader.GetString(4);
					return;
				case 2:
					row.Seccode = reader.GetString(12);
					return;
				case 3:
					// Mgfbuybreached and Mgfsellbreached are taken as one-character strings
					// through GetString(1), while Breachflag and Keepflag further down go through
					// Get<YesNos>(1); the property types differ, so each case keeps its own reader
					// method.
					row.Mgfbuybreached = reader.GetString(1);
					return;
				case 4:
					row.Mgfsellbreached = reader.GetString(1);
					return;
				case 5:
					row.Totalbuy = reader.GetLong(10);
					return;
				case 6:
					row.Totalsell = reader.GetLong(10);
					return;
				case 7:
					row.Buymgf = reader.GetLong(10);
					return;
				case 8:
					row.Sellmgf = reader.GetLong(10);
					return;
				case 9:
					row.Minbuy = reader.GetDecimal(9);
					return;
				case 10:
					row.Maxsell = reader.GetDecimal(9);
					return;
				case 11:
					row.Allowedbuy = reader.GetDecimal(9);
					return;
				case 12:
					row.Allowedsell = reader.GetDecimal(9);
					return;
				case 13:
					row.Spread = reader.GetDecimal(9);
					return;
				case 14:
					row.Spreadlimit = reader.GetDecimal(9);
					return;
				case 15:
					// Totalbreachtime, Totalkeeptime and Allowdbreachtime use GetDateTime(6), the
					// same call ExtTrades uses for Time, whereas date fields such as Settledate
					// use GetDateTime(8).
					row.Totalbreachtime = reader.GetDateTime(6);
					return;
				case 16:
					row.Breachflag = reader.Get<YesNos>(1);
					return;
				case 17:
					row.Totalkeeptime = reader.GetDateTime(6);
					return;
				case 18:
					row.Keepflag = reader.Get<YesNos>(1);
					return;
				case 19:
					row.Voltraded = reader.GetLong(10);
					return;
				case 20:
					row.Fairvolume = reader.GetLong(10);
					return;
				case 21:
					row.Allowdbreachtime = reader.GetDateTime(6);
					return;
				case 22:
					row.Quotetype = reader.Get<MMQuoteTypes>(1);
					return;
				case 23:
					row.Mmtype = reader.Get<MMTypes>(1);
					return;
				default:
					throw new ArgumentOutOfRangeException("reader", LocalizedStrings.UnknownField.Put(i));
			}
		}

		/// <summary>
		/// Fills all 24 MmStats properties in the order of cases 0 to 23, with the same reader
		/// methods and arguments.
		/// </summary>
		private static void SetFast(MmStats row, MicexPtrReader reader)
		{
			row.Firmid = reader.GetString(12);
			row.Secboard = reader.GetString(4);
			row.Seccode = reader.GetString(12);
			row.Mgfbuybreached = reader.GetString(1);
			row.Mgfsellbreached = reader.GetString(1);
			row.Totalbuy = reader.GetLong(10);
			row.Totalsell = reader.GetLong(10);
			row.Buymgf = reader.GetLong(10);
			row.Sellmgf = reader.GetLong(10);
			row.Minbuy = reader.GetDecimal(9);
			row.Maxsell = reader.GetDecimal(9);
			row.Allowedbuy = reader.GetDecimal(9);
			row.Allowedsell = reader.GetDecimal(9);
			row.Spread = reader.GetDecimal(9);
			row.Spreadlimit = reader.GetDecimal(9);
			row.Totalbreachtime = reader.GetDateTime(6);
			row.Breachflag = reader.Get<YesNos>(1);
			row.Totalkeeptime = reader.GetDateTime(6);
			row.Keepflag = reader.Get<YesNos>(1);
			row.Voltraded = reader.GetLong(10);
			row.Fairvolume = reader.GetLong(10);
			row.Allowdbreachtime = reader.GetDateTime(6);
			row.Quotetype = reader.Get<MMQuoteTypes>(1);
			row.Mmtype = reader.Get<MMTypes>(1);
		}

		/// <summary>
		/// Nine Negdealbook columns, 0 to 8; Orderno at case 8 is a long read with argument 12,
		/// unlike Quantity at case 5, which uses 10.
		/// </summary>
		private static void SetTables(Negdealbook row, int i, MicexPtrReader reader)
		{
			switch (i)
			{
				case 0:
					row.Secboard = reader.GetString(4);
					return;
				case 1:
					row.Seccode = reader.GetString(12);
					return;
				case 2:
					row.Buysell = reader.Get<StockSharp.Micex.Native.BuySells>(1);
					return;
				case 3:
					row.Price = reader.GetDecimal(9);
					return;
				case 4:
					row.Yield = reader.GetDecimal(9);
					return;
				case 5:
					row.Quantity = reader.GetLong(10);
					return;
				case 6:
					row.Settlecode = reader.GetString(12);
					return;
				case 7:
					row.Firmid = reader.GetString(12);
					return;
				case 8:
					row.Orderno = reader.GetLong(12);
					return;
				default:
					throw new ArgumentOutOfRangeException("reader", LocalizedStrings.UnknownField.Put(i));
			}
		}

		/// <summary>
		/// Sequential form of the nine Negdealbook fields, matching cases 0 to 8.
		/// </summary>
		private static void SetFast(Negdealbook row, MicexPtrReader reader)
		{
			row.Secboard = reader.GetString(4);
			row.Seccode = reader.GetString(12);
			row.Buysell = reader.Get<StockSharp.Micex.Native.BuySells>(1);
			row.Price = reader.GetDecimal(9);
			row.Yield = reader.GetDecimal(9);
			row.Quantity = reader.GetLong(10);
			row.Settlecode = reader.GetString(12);
			row.Firmid = reader.GetString(12);
			row.Orderno = reader.GetLong(12);
		}

		/// <summary>
		/// Sets one of the 44 Negdeals properties, i in 0 to 43. The cases, reader methods and
		/// arguments are identical to those of the Onenegdeal overload below.
		/// </summary>
		private static void SetTables(Negdeals row, int i, MicexPtrReader reader)
		{
			switch (i)
			{
				case 0:
					row.Dealno = reader.GetLong(12);
					return;
				case 1:
					row.Dealtime = reader.GetDateTime(6);
					return;
				case 2:
					row.Status = reader.Get<OrderStatuses>(1);
					return;
				case 3:
					row.Buysell = reader.Get<StockSharp.Micex.Native.BuySells>(1);
					return;
				case 4:
					row.Brokerref = reader.GetString(20);
					return;
				case 5:
					row.Userid = reader.GetString(12);
					return;
				case 6:
					row.Firmid = reader.GetString(12);
					return;
				case 7:
					row.Cpfirmid = reader.GetString(12);
					return;
				case 8:
					row.Account = reader.GetString(12);
					return;
				case 9:
					row.Secboard = reader.GetString(4);
					return;
				case 10:
					row.Seccode = reader.GetString(12);
					return;
				case 11:
					row.Price = reader.GetDecimal(9);
					return;
				case 12:
					row.Quantity = reader.GetLong(10);
					return;
				case 13:
					row.Matchref = reader.GetString(10);
					return;
				case 14:
					row.Yield = reader.GetDecimal(9);
					return;
				case 15:
					row.Price2 = reader.GetDecimal(9);
					return;
				case 16:
					row.Settlecode = reader.GetString(12);
					return;
				case 17:
					row.Value = reader.GetDecimal(16);
					return;
				case 18:
					row.Accruedint = reader.GetDecimal(16);
					return;
				case 19:
					row.Quoteno = reader.GetLong(12);
					return;
				case 20:
					row.Extref = reader.GetString(12);
					return;
				case 21:
					row.Reporate = reader.GetDecimal(9);
					return;
				case 22:
					row.Refundrate = reader.GetDecimal(9);
					return;
				case 23:
					row.Repoentry = reader.GetString(1);
					return;
				case 24:
					row.Repovalue = reader.GetDecimal(16);
					return;
				case 25:
					row.Repo2value = reader.GetDecimal(16);
					return;
				case 26:
					// Repoterm goes through GetInt with an int? cast, as Decimals does in Indexes,
					// but with argument 4 instead of 2.
					row.Repoterm = (int?)reader.GetInt(4);
					return;
				case 27:
					row.Startdiscount = reader.GetDecimal(9);
					return;
				case 28:
					row.Lowerdiscount = reader.GetDecimal(9);
					return;
				case 29:
					row.Upperdiscount = reader.GetDecimal(9);
					return;
				case 30:
					row.Blocksecurities = reader.Get<YesNos>(1);
					return;
				case 31:
					// Period is the one enum read with a nullable type argument, Get<Periods?>, so
					// its type admits null, whereas the other Get<T> calls here use non-nullable
					// enums.
					row.Period = reader.Get<Periods?>(1);
					return;
				case 32:
					row.Clientcode = reader.GetString(12);
					return;
				case 33:
					row.Updatetime = reader.GetDateTime(6);
					return;
				case 34:
					row.Balance = reader.GetLong(10);
					return;
				case 35:
					row.Originrepovalue = reader.GetDecimal(16);
					return;
				case 36:
					row.Originquantity = reader.GetLong(10);
					return;
				case 37:
					row.Origindiscount = reader.GetDecimal(9);
					return;
				case 38:
					// Entrydate and Activationdate use GetDateTime(8), while Activationtime at
					// case 40 uses GetDateTime(6).
					row.Entrydate = reader.GetDateTime(8);
					return;
				case 39:
					row.Activationdate = reader.GetDateTime(8);
					return;
				case 40:
					row.Activationtime = reader.GetDateTime(6);
					return;
				case 41:
					row.Originvalue = reader.GetDecimal(16);
					return;
				case 42:
					row.Negdealentry = reader.GetString(1);
					return;
				case 43:
					row.Bankaccid = reader.GetString(12);
					return;
				// An index of 44 or above, or a negative one, throws, as in the other overloads.
				default:
					throw new ArgumentOutOfRangeException("reader", LocalizedStrings.UnknownField.Put(i));
			}
		}

		/// <summary>
		/// Fills all 44 Negdeals properties in the order of cases 0 to 43. With this many fields,
		/// an inserted or dropped line shifts every value after it, so a new field belongs at the
		/// same position here as its case in SetTables.
		/// </summary>
		private static void SetFast(Negdeals row, MicexPtrReader reader)
		{
			row.Dealno = reader.GetLong(12);
			row.Dealtime = reader.GetDateTime(6);
			row.Status = reader.Get<OrderStatuses>(1);
			row.Buysell = reader.Get<StockSharp.Micex.Native.BuySells>(1);
			row.Brokerref = reader.GetString(20);
			row.Userid = reader.GetString(12);
			row.Firmid = reader.GetString(12);
			row.Cpfirmid = reader.GetString(12);
			row.Account = reader.GetString(12);
			row.Secboard = reader.GetString(4);
			row.Seccode = reader.GetString(12);
			row.Price = reader.GetDecimal(9);
			row.Quantity = reader.GetLong(10);
			row.Matchref = reader.GetString(10);
			row.Yield = reader.GetDecimal(9);
			row.Price2 = reader.GetDecimal(9);
			row.Settlecode = reader.GetString(12);
			row.Value = reader.GetDecimal(16);
			row.Accruedint = reader.GetDecimal(16);
			row.Quoteno = reader.GetLong(12);
			row.Extref = reader.GetString(12);
			row.Reporate = reader.GetDecimal(9);
			row.Refundrate = reader.GetDecimal(9);
			row.Repoentry = reader.GetString(1);
			row.Repovalue = reader.GetDecimal(16);
			row.Repo2value = reader.GetDecimal(16);
			row.Repoterm = (int?)reader.GetInt(4);
			row.Startdiscount = reader.GetDecimal(9);
			row.Lowerdiscount = reader.GetDecimal(9);
			row.Upperdiscount = reader.GetDecimal(9);
			row.Blocksecurities = reader.Get<YesNos>(1);
			// Uses the same nullable Get<Periods?> as case 31.
			row.Period = reader.Get<Periods?>(1);
			row.Clientcode = reader.GetString(12);
			row.Updatetime = reader.GetDateTime(6);
			row.Balance = reader.GetLong(10);
			row.Originrepovalue = reader.GetDecimal(16);
			row.Originquantity = reader.GetLong(10);
			row.Origindiscount = reader.GetDecimal(9);
			row.Entrydate = reader.GetDateTime(8);
			row.Activationdate = reader.GetDateTime(8);
			row.Activationtime = reader.GetDateTime(6);
			row.Originvalue = reader.GetDecimal(16);
			row.Negdealentry = reader.GetString(1);
			row.Bankaccid = reader.GetString(12);
		}

		/// <summary>
		/// Sets one Onenegdeal property by index, i in 0 to 43, with the same cases, reader methods
		/// and arguments as the Negdeals overload; only the row type differs, and that type selects
		/// this overload at compile time.
		/// </summary>
		private static void SetTables(Onenegdeal row, int i, MicexPtrReader reader)
		{
			switch (i)
			{
				case 0:
					row.Dealno = reader.GetLong(12);
					return;
				case 1:
					row.Dealtime = reader.GetDateTime(6);
					return;
				case 2:
					row.Status = reader.Get<OrderStatuses>(1);
					return;
				case 3:
					row.Buysell = reader.Get<StockSharp.Micex.Native.BuySells>(1);
					return;
				case 4:
					row.Brokerref = reader.GetString(20);
					return;
				case 5:
					row.Userid = reader.GetString(12);
					return;
				case 6:
					row.Firmid = reader.GetString(12);
					return;
				case 7:
					row.Cpfirmid = reader.GetString(12);
					return;
				case 8:
					row.Account = reader.GetString(12);
					return;
				case 9:
					row.Secboard = reader.GetString(4);
					return;
				case 10:
					row.Seccode = reader.GetString(12);
					return;
				case 11:
					row.Price = reader.GetDecimal(9);
					return;
				case 12:
					row.Quantity = reader.GetLong(10);
					return;
				case 13:
					row.Matchref = reader.GetString(10);
					return;
				case 14:
					row.Yield = reader.GetDecimal(9);
					return;
				case 15:
					row.Price2 = reader.GetDecimal(9);
					return;
				case 16:
					row.Settlecode = reader.GetString(12);
					return;
				case 17:
					row.Value = reader.GetDecimal(16);
					return;
				case 18:
					row.Accruedint = reader.GetDecimal(16);
					return;
				case 19:
					row.Quoteno = reader.GetLong(12);
					return;
				case 20:
					row.Extref = reader.GetString(12);
					return;
				case 21:
					row.Reporate = reader.GetDecimal(9);
					return;
				case 22:
					row.Refundrate = reader.GetDecimal(9);
					return;
				case 23:
					row.Repoentry = reader.GetString(1);
					return;
				case 24:
					row.Repovalue = reader.GetDecimal(16);
					return;
				case 25:
					row.Repo2value = reader.GetDecimal(16);
					return;
				case 26:
					row.Repoterm = (int?)reader.GetInt(4);
					return;
				case 27:
					row.Startdiscount = reader.GetDecimal(9);
					return;
				case 28:
					row.Lowerdiscount = reader.GetDecimal(9);
					return;
				case 29:
					row.Upperdiscount = reader.GetDecimal(9);
					return;
				case 30:
					row.Blocksecurities = reader.Get<YesNos>(1);
					return;
				case 31:
					row.Period = reader.Get<Periods?>(1);
					return;
				case 32:
					row.Clientcode = reader.GetString(12);
					return;
				case 33:
					row.Updatetime = reader.GetDateTime(6);
					return;
				case 34:
					row.Balance = reader.GetLong(10);
					return;
				case 35:
					row.Originrepovalue = reader.GetDecimal(16);
					return;
				case 36:
					row.Originquantity = reader.GetLong(10);
					return;
				case 37:
					row.Origindiscount = reader.GetDecimal(9);
					return;
				case 38:
					row.Entrydate = reader.GetDateTime(8);
					return;
				case 39:
					row.Activationdate = reader.GetDateTime(8);
					return;
				case 40:
					row.Activationtime = reader.GetDateTime(6);
					return;
				case 41:
					row.Originvalue = reader.GetDecimal(16);
					return;
				case 42:
					row.Negdealentry = reader.GetString(1);
					return;
				case 43:
					row.Bankaccid = reader.GetString(12);
					return;
				// An out-of-range i throws with i in the message, as in each SetTables overload
				// here.
				default:
					throw new ArgumentOutOfRangeException("reader", LocalizedStrings.UnknownField.Put(i));
			}
		}
	}
}
