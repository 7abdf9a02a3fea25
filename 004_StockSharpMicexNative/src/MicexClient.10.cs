/*
 * Copies columns from a MicexPtrReader into row objects for several tables, with a pair of static
 * helpers for each table. The full-row helper reads every column in a fixed sequence. Each reader
 * call gets only a width, so the position comes from the reader rather than the call, and the
 * statements must follow the index order of the matching by-index helper. The by-index helper sets
 * one column chosen by its zero-based index. It throws ArgumentOutOfRangeException, with a
 * localized message carrying the index, for any number it does not list. None of the helpers reads
 * or changes client instance state, and within each pair the widths and target types agree column
 * by column.
 */
using System;
using System.Text;
using Ecng.Collections;
using Ecng.Common;
using Ecng.ComponentModel;
using Ecng.Interop;
using Ecng.Serialization;

using StockSharp.Micex.Native.Tables;
using StockSharp.Localization;
using StockSharp.Logging;

namespace StockSharp.Micex.Native
{
	public partial class MicexClient : BaseLogReceiver
	{
		/// <summary>
		/// Sets the one Oneorder column whose zero-based index is given, reading it with the width
		/// listed for that column; all other properties of data keep their values. Indexes 0
		/// through 42 are known, so a row has 43 columns. For example, index 13 reads a width-9
		/// decimal into Price, while index 43, or any negative index, reaches the default branch
		/// and throws.
		/// </summary>
		private static void FillFromOneorderByIndex(Oneorder data, int index, MicexPtrReader reader)
		{
			// No read happens until a case matches, so an unknown index throws before anything is
			// taken from the reader.
			switch (index)
			{
				// Each case passes the column's width to the reader. The same width must appear
				// for that column in FillFromOneorder, or the two paths would decode the same
				// column differently.
				case 0: data.@Orderno = reader.GetLong(12); break;
				case 1: data.@Ordertime = reader.GetDateTime(6); break;
				case 2: data.@Status = reader.Get<OrderStatuses>(1); break;
				case 3: data.@Mktlimit = reader.Get<MktLimits>(1); break;
				case 4: data.@Buysell = reader.Get<BuySells>(1); break;
				case 5: data.@Splitflag = reader.Get<SplitFlags>(1); break;
				// Immcancel is read as a nullable enum, unlike the non-nullable Status, Mktlimit,
				// Buysell and Splitflag before it; changing the type argument changes what the
				// property can hold.
				case 6: data.@Immcancel = reader.Get<ImmCancels?>(1); break;
				case 7: data.@Brokerref = reader.GetString(20); break;
				case 8: data.@Userid = reader.GetString(12); break;
				case 9: data.@Firmid = reader.GetString(12); break;
				case 10: data.@Account = reader.GetString(12); break;
				case 11: data.@Secboard = reader.GetString(4); break;
				case 12: data.@Seccode = reader.GetString(12); break;
				case 13: data.@Price = reader.GetDecimal(9); break;
				case 14: data.@Quantity = reader.GetLong(10); break;
				case 15: data.@Hidden = reader.GetLong(10); break;
				case 16: data.@Balance = reader.GetLong(10); break;
				case 17: data.@Value = reader.GetDecimal(16); break;
				// Settledate is read with width 8, while the other DateTime columns of this row
				// use width 6; all of them go through the same GetDateTime call.
				case 18: data.@Settledate = reader.GetDateTime(8); break;
				case 19: data.@Accruedint = reader.GetDecimal(16); break;
				case 20: data.@Entrytype = reader.Get<PriceEntryTypes>(1); break;
				case 21: data.@Yield = reader.GetDecimal(9); break;
				// Period is another nullable enum of width 1, like Immcancel at index 6.
				case 22: data.@Period = reader.Get<Periods?>(1); break;
				case 23: data.@Price2 = reader.GetDecimal(9); break;
				case 24: data.@Extref = reader.GetString(12); break;
				case 25: data.@Settlecode = reader.GetString(12); break;
				case 26: data.@Activationtime = reader.GetDateTime(6); break;
				case 27: data.@Clientcode = reader.GetString(12); break;
				case 28: data.@Marketmaker = reader.Get<YesNos>(1); break;
				case 29: data.@Updatetime = reader.GetDateTime(6); break;
				// UpdateMicroseconds and Microseconds are read as plain width-6 ints into their
				// own properties, separate from the DateTime columns.
				case 30: data.@UpdateMicroseconds = reader.GetInt(6); break;
				case 31: data.@Microseconds = reader.GetInt(6); break;
				case 32: data.@Repoflag = reader.GetString(1); break;
				case 33: data.@Repoterm = reader.GetInt(4); break;
				case 34: data.@Repovalue = reader.GetDecimal(16); break;
				case 35: data.@Repovaluebalance = reader.GetDecimal(16); break;
				case 36: data.@Repo2value = reader.GetDecimal(16); break;
				case 37: data.@Bankaccid = reader.GetString(12); break;
				case 38: data.@Startdiscount = reader.GetDecimal(9); break;
				case 39: data.@Valueentrytype = reader.Get<ValueEntryTypes>(1); break;
				case 40: data.@Activationtype = reader.Get<OrderActivationTypes?>(1); break;
				case 41: data.@Currencyid = reader.GetString(4); break;
				case 42: data.@Bankid = reader.GetString(12); break;
				// Any index outside 0 to 42 throws here. LocalizedStrings.UnknownField.Put formats
				// the message with the rejected index, and data has not been changed at that
				// point.
				default: throw new ArgumentOutOfRangeException(nameof(index), LocalizedStrings.UnknownField.Put(index));
			}
		}

		/// <summary>
		/// Fills every Oneorder column in one pass, in index order 0 to 42. Because each call gives
		/// only a width, reordering, adding or dropping a statement shifts every later column onto
		/// the wrong bytes. If a read throws partway through, the columns before it are already set
		/// and the rest keep their old values.
		/// </summary>
		private static void FillFromOneorder(Oneorder data, MicexPtrReader reader)
		{
			// Orderno is the first column (index 0), so this read must stay first.
			data.@Orderno = reader.GetLong(12);
			data.@Ordertime = reader.GetDateTime(6);
			data.@Status = reader.Get<OrderStatuses>(1);
			data.@Mktlimit = reader.Get<MktLimits>(1);
			data.@Buysell = reader.Get<BuySells>(1);
			data.@Splitflag = reader.Get<SplitFlags>(1);
			data.@Immcancel = reader.Get<ImmCancels?>(1);
			data.@Brokerref = reader.GetString(20);
			data.@Userid = reader.GetString(12);
			data.@Firmid = reader.GetString(12);
			data.@Account = reader.GetString(12);
			data.@Secboard = reader.GetString(4);
			data.@Seccode = reader.GetString(12);
			data.@Price = reader.GetDecimal(9);
			data.@Quantity = reader.GetLong(10);
			data.@Hidden = reader.GetLong(10);
			data.@Balance = reader.GetLong(10);
			data.@Value = reader.GetDecimal(16);
			data.@Settledate = reader.GetDateTime(8);
			data.@Accruedint = reader.GetDecimal(16);
			data.@Entrytype = reader.Get<PriceEntryTypes>(1);
			data.@Yield = reader.GetDecimal(9);
			data.@Period = reader.Get<Periods?>(1);
			data.@Price2 = reader.GetDecimal(9);
			data.@Extref = reader.GetString(12);
			data.@Settlecode = reader.GetString(12);
			data.@Activationtime = reader.GetDateTime(6);
			data.@Clientcode = reader.GetString(12);
			data.@Marketmaker = reader.Get<YesNos>(1);
			data.@Updatetime = reader.GetDateTime(6);
			data.@UpdateMicroseconds = reader.GetInt(6);
			data.@Microseconds = reader.GetInt(6);
			data.@Repoflag = reader.GetString(1);
			data.@Repoterm = reader.GetInt(4);
			data.@Repovalue = reader.GetDecimal(16);
			data.@Repovaluebalance = reader.GetDecimal(16);
			data.@Repo2value = reader.GetDecimal(16);
			data.@Bankaccid = reader.GetString(12);
			data.@Startdiscount = reader.GetDecimal(9);
			data.@Valueentrytype = reader.Get<ValueEntryTypes>(1);
			data.@Activationtype = reader.Get<OrderActivationTypes?>(1);
			data.@Currencyid = reader.GetString(4);
			data.@Bankid = reader.GetString(12);
		}
		
		/// <summary>
		/// Uses the same column table as FillFromOneorderByIndex, applied to an Orders row. Indexes
		/// 0 to 42 map to the same properties, widths and types, so editing one without the other
		/// makes the two row kinds decode differently.
		/// </summary>
		private static void FillFromOrdersByIndex(Orders data, int index, MicexPtrReader reader)
		{
			switch (index)
			{
				case 0: data.@Orderno = reader.GetLong(12); break;
				case 1: data.@Ordertime = reader.GetDateTime(6); break;
				case 2: data.@Status = reader.Get<OrderStatuses>(1); break;
				case 3: data.@Mktlimit = reader.Get<MktLimits>(1); break;
				case 4: data.@Buysell = reader.Get<BuySells>(1); break;
				case 5: data.@Splitflag = reader.Get<SplitFlags>(1); break;
				case 6: data.@Immcancel = reader.Get<ImmCancels?>(1); break;
				case 7: data.@Brokerref = reader.GetString(20); break;
				case 8: data.@Userid = reader.GetString(12); break;
				case 9: data.@Firmid = reader.GetString(12); break;
				case 10: data.@Account = reader.GetString(12); break;
				case 11: data.@Secboard = reader.GetString(4); break;
				case 12: data.@Seccode = reader.GetString(12); break;
				case 13: data.@Price = reader.GetDecimal(9); break;
				case 14: data.@Quantity = reader.GetLong(10); break;
				case 15: data.@Hidden = reader.GetLong(10); break;
				case 16: data.@Balance = reader.GetLong(10); break;
				case 17: data.@Value = reader.GetDecimal(16); break;
				case 18: data.@Settledate = reader.GetDateTime(8); break;
				case 19: data.@Accruedint = reader.GetDecimal(16); break;
				case 20: data.@Entrytype = reader.Get<PriceEntryTypes>(1); break;
				case 21: data.@Yield = reader.GetDecimal(9); break;
				case 22: data.@Period = reader.Get<Periods?>(1); break;
				case 23: data.@Price2 = reader.GetDecimal(9); break;
				case 24: data.@Extref = reader.GetString(12); break;
				case 25: data.@Settlecode = reader.GetString(12); break;
				case 26: data.@Activationtime = reader.GetDateTime(6); break;
				case 27: data.@Clientcode = reader.GetString(12); break;
				case 28: data.@Marketmaker = reader.Get<YesNos>(1); break;
				case 29: data.@Updatetime = reader.GetDateTime(6); break;
				case 30: data.@UpdateMicroseconds = reader.GetInt(6); break;
				case 31: data.@Microseconds = reader.GetInt(6); break;
				case 32: data.@Repoflag = reader.GetString(1); break;
				case 33: data.@Repoterm = reader.GetInt(4); break;
				case 34: data.@Repovalue = reader.GetDecimal(16); break;
				case 35: data.@Repovaluebalance = reader.GetDecimal(16); break;
				case 36: data.@Repo2value = reader.GetDecimal(16); break;
				case 37: data.@Bankaccid = reader.GetString(12); break;
				case 38: data.@Startdiscount = reader.GetDecimal(9); break;
				case 39: data.@Valueentrytype = reader.Get<ValueEntryTypes>(1); break;
				case 40: data.@Activationtype = reader.Get<OrderActivationTypes?>(1); break;
				case 41: data.@Currencyid = reader.GetString(4); break;
				case 42: data.@Bankid = reader.GetString(12); break;
				// Rejects any index outside 0 to 42 before touching data, as in the Oneorder
				// helper.
				default: throw new ArgumentOutOfRangeException(nameof(index), LocalizedStrings.UnknownField.Put(index));
			}
		}

		/// <summary>
		/// Reads all 43 Orders columns in sequence. As in FillFromOneorder, the statement order
		/// must match the case numbers in FillFromOrdersByIndex, because no read is given a
		/// position.
		/// </summary>
		private static void FillFromOrders(Orders data, MicexPtrReader reader)
		{
			data.@Orderno = reader.GetLong(12);
			data.@Ordertime = reader.GetDateTime(6);
			data.@Status = reader.Get<OrderStatuses>(1);
			data.@Mktlimit = reader.Get<MktLimits>(1);
			data.@Buysell = reader.Get<BuySells>(1);
			data.@Splitflag = reader.Get<SplitFlags>(1);
			data.@Immcancel = reader.Get<ImmCancels?>(1);
			data.@Brokerref = reader.GetString(20);
			data.@Userid = reader.GetString(12);
			data.@Firmid = reader.GetString(12);
			data.@Account = reader.GetString(12);
			data.@Secboard = reader.GetString(4);
			data.@Seccode = reader.GetString(12);
			data.@Price = reader.GetDecimal(9);
			data.@Quantity = reader.GetLong(10);
			data.@Hidden = reader.GetLong(10);
			data.@Balance = reader.GetLong(10);
			data.@Value = reader.GetDecimal(16);
			data.@Settledate = reader.GetDateTime(8);
			data.@Accruedint = reader.GetDecimal(16);
			data.@Entrytype = reader.Get<PriceEntryTypes>(1);
			data.@Yield = reader.GetDecimal(9);
			data.@Period = reader.Get<Periods?>(1);
			data.@Price2 = reader.GetDecimal(9);
			data.@Extref = reader.GetString(12);
			data.@Settlecode = reader.GetString(12);
			data.@Activationtime = reader.GetDateTime(6);
			data.@Clientcode = reader.GetString(12);
			data.@Marketmaker = reader.Get<YesNos>(1);
			data.@Updatetime = reader.GetDateTime(6);
			data.@UpdateMicroseconds = reader.GetInt(6);
			data.@Microseconds = reader.GetInt(6);
			data.@Repoflag = reader.GetString(1);
			data.@Repoterm = reader.GetInt(4);
			data.@Repovalue = reader.GetDecimal(16);
			data.@Repovaluebalance = reader.GetDecimal(16);
			data.@Repo2value = reader.GetDecimal(16);
			data.@Bankaccid = reader.GetString(12);
			data.@Startdiscount = reader.GetDecimal(9);
			data.@Valueentrytype = reader.Get<ValueEntryTypes>(1);
			data.@Activationtype = reader.Get<OrderActivationTypes?>(1);
			data.@Currencyid = reader.GetString(4);
			data.@Bankid = reader.GetString(12);
		}
		
		/// <summary>
		/// Sets one Positions column by index 0 to 15. Indexes 0 to 4 are strings, and indexes 5 to
		/// 15 all read width-17 decimals. For example, index 8 stores into Limit1 and index 16
		/// throws.
		/// </summary>
		private static void FillFromPositionsByIndex(Positions data, int index, MicexPtrReader reader)
		{
			switch (index)
			{
				case 0: data.@Firmid = reader.GetString(12); break;
				case 1: data.@Currcode = reader.GetString(4); break;
				case 2: data.@Tag = reader.GetString(4); break;
				case 3: data.@Bankaccid = reader.GetString(12); break;
				case 4: data.@Description = reader.GetString(30); break;
				// Openbal is the first of eleven consecutive width-17 decimal columns.
				case 5: data.@Openbal = reader.GetDecimal(17); break;
				case 6: data.@Currentpos = reader.GetDecimal(17); break;
				case 7: data.@Plannedpos = reader.GetDecimal(17); break;
				case 8: data.@Limit1 = reader.GetDecimal(17); break;
				case 9: data.@Limit2 = reader.GetDecimal(17); break;
				case 10: data.@Orderbuy = reader.GetDecimal(17); break;
				case 11: data.@Ordersell = reader.GetDecimal(17); break;
				case 12: data.@Netto = reader.GetDecimal(17); break;
				case 13: data.@Margincall = reader.GetDecimal(17); break;
				case 14: data.@Plannedbal = reader.GetDecimal(17); break;
				case 15: data.@Settlebal = reader.GetDecimal(17); break;
				default: throw new ArgumentOutOfRangeException(nameof(index), LocalizedStrings.UnknownField.Put(index));
			}
		}

		/// <summary>
		/// Reads the 16 Positions columns in index order: five strings of widths 12, 4, 4, 12 and
		/// 30, then eleven width-17 decimals. Because the decimals share one width, swapping two of
		/// those statements would only exchange values between properties and would not misalign
		/// any later read, so such a mistake raises no error.
		/// </summary>
		private static void FillFromPositions(Positions data, MicexPtrReader reader)
		{
			data.@Firmid = reader.GetString(12);
			data.@Currcode = reader.GetString(4);
			data.@Tag = reader.GetString(4);
			data.@Bankaccid = reader.GetString(12);
			data.@Description = reader.GetString(30);
			data.@Openbal = reader.GetDecimal(17);
			data.@Currentpos = reader.GetDecimal(17);
			data.@Plannedpos = reader.GetDecimal(17);
			data.@Limit1 = reader.GetDecimal(17);
			data.@Limit2 = reader.GetDecimal(17);
			data.@Orderbuy = reader.GetDecimal(17);
			data.@Ordersell = reader.GetDecimal(17);
			data.@Netto = reader.GetDecimal(17);
			data.@Margincall = reader.GetDecimal(17);
			data.@Plannedbal = reader.GetDecimal(17);
			data.@Settlebal = reader.GetDecimal(17);
		}
		
		/// <summary>
		/// Sets one of the four Pricemovelimit columns: 0 is Secboard, 1 is Seccode, 2 is
		/// Upperlimit and 3 is Lowerlimit. Index 4 or above, or any negative index, throws.
		/// </summary>
		private static void FillFromPricemovelimitByIndex(Pricemovelimit data, int index, MicexPtrReader reader)
		{
			switch (index)
			{
				case 0: data.@Secboard = reader.GetString(4); break;
				case 1: data.@Seccode = reader.GetString(12); break;
				case 2: data.@Upperlimit = reader.GetDecimal(9); break;
				case 3: data.@Lowerlimit = reader.GetDecimal(9); break;
				default: throw new ArgumentOutOfRangeException(nameof(index), LocalizedStrings.UnknownField.Put(index));
			}
		}

		/// <summary>
		/// Reads the board and code strings, then the two limit decimals. The decimals share width
		/// 9, so swapping them would silently exchange the upper and lower values rather than
		/// misalign later reads.
		/// </summary>
		private static void FillFromPricemovelimit(Pricemovelimit data, MicexPtrReader reader)
		{
			data.@Secboard = reader.GetString(4);
			data.@Seccode = reader.GetString(12);
			data.@Upperlimit = reader.GetDecimal(9);
			data.@Lowerlimit = reader.GetDecimal(9);
		}
		
		/// <summary>
		/// Sets one of eight Quotebook columns, indexes 0 to 7. Buysell at index 2 is a width-1
		/// enum, Quoteno at 3 is a width-12 long, and Settlecode at 7 is the last known column, so
		/// index 8 throws.
		/// </summary>
		private static void FillFromQuotebookByIndex(Quotebook data, int index, MicexPtrReader reader)
		{
			switch (index)
			{
				case 0: data.@Secboard = reader.GetString(4); break;
				case 1: data.@Seccode = reader.GetString(12); break;
				case 2: data.@Buysell = reader.Get<BuySells>(1); break;
				case 3: data.@Quoteno = reader.GetLong(12); break;
				case 4: data.@Firmid = reader.GetString(12); break;
				case 5: data.@Quantity = reader.GetLong(10); break;
				case 6: data.@Price = reader.GetDecimal(9); break;
				case 7: data.@Settlecode = reader.GetString(12); break;
				default: throw new ArgumentOutOfRangeException(nameof(index), LocalizedStrings.UnknownField.Put(index));
			}
		}

		/// <summary>
		/// Reads the eight Quotebook columns in index order, from Secboard to Settlecode. Since
		/// each call carries only a width, none can be skipped without shifting the ones after it.
		/// </summary>
		private static void FillFromQuotebook(Quotebook data, MicexPtrReader reader)
		{
			data.@Secboard = reader.GetString(4);
			data.@Seccode = reader.GetString(12);
			data.@Buysell = reader.Get<BuySells>(1);
			data.@Quoteno = reader.GetLong(12);
			data.@Firmid = reader.GetString(12);
			data.@Quantity = reader.GetLong(10);
			data.@Price = reader.GetDecimal(9);
			data.@Settlecode = reader.GetString(12);
		}
		
		/// <summary>
		/// Sets one of 23 Quotes columns, indexes 0 to 22. Period at 14 is a nullable enum, while
		/// Status and Buysell are not. Repoentry at 19 is a width-1 string, not an enum. For
		/// example, index 21 reads a width-10 long into Originquantity.
		/// </summary>
		private static void FillFromQuotesByIndex(Quotes data, int index, MicexPtrReader reader)
		{
			switch (index)
			{
				case 0: data.@Quoteno = reader.GetLong(12); break;
				case 1: data.@Quotetime = reader.GetDateTime(6); break;
				case 2: data.@Status = reader.Get<OrderStatuses>(1); break;
				case 3: data.@Buysell = reader.Get<BuySells>(1); break;
				case 4: data.@Userid = reader.GetString(12); break;
				case 5: data.@Firmid = reader.GetString(12); break;
				case 6: data.@Secboard = reader.GetString(4); break;
				case 7: data.@Seccode = reader.GetString(12); break;
				case 8: data.@Price = reader.GetDecimal(9); break;
				case 9: data.@Quantity = reader.GetLong(10); break;
				case 10: data.@Settlecode = reader.GetString(12); break;
				case 11: data.@Reporate = reader.GetDecimal(9); break;
				case 12: data.@Price2 = reader.GetDecimal(9); break;
				case 13: data.@Extref = reader.GetString(12); break;
				case 14: data.@Period = reader.Get<Periods?>(1); break;
				case 15: data.@Repovalue = reader.GetDecimal(16); break;
				case 16: data.@Repoterm = reader.GetInt(4); break;
				case 17: data.@Repo2value = reader.GetDecimal(16); break;
				case 18: data.@Discount = reader.GetDecimal(9); break;
				case 19: data.@Repoentry = reader.GetString(1); break;
				case 20: data.@Originrepovalue = reader.GetDecimal(16); break;
				case 21: data.@Originquantity = reader.GetLong(10); break;
				case 22: data.@Origindiscount = reader.GetDecimal(9); break;
				// Rejects indexes outside 0 to 22 without changing data.
				default: throw new ArgumentOutOfRangeException(nameof(index), LocalizedStrings.UnknownField.Put(index));
			}
		}

		/// <summary>
		/// Reads all 23 Quotes columns, from Quoteno to Origindiscount. The three Origin columns
		/// come after Repovalue, Quantity and Discount and must stay last, matching indexes 20 to
		/// 22.
		/// </summary>
		private static void FillFromQuotes(Quotes data, MicexPtrReader reader)
		{
			data.@Quoteno = reader.GetLong(12);
			data.@Quotetime = reader.GetDateTime(6);
			data.@Status = reader.Get<OrderStatuses>(1);
			data.@Buysell = reader.Get<BuySells>(1);
			data.@Userid = reader.GetString(12);
			data.@Firmid = reader.GetString(12);
			data.@Secboard = reader.GetString(4);
			data.@Seccode = reader.GetString(12);
			data.@Price = reader.GetDecimal(9);
			data.@Quantity = reader.GetLong(10);
			data.@Settlecode = reader.GetString(12);
			data.@Reporate = reader.GetDecimal(9);
			data.@Price2 = reader.GetDecimal(9);
			data.@Extref = reader.GetString(12);
			data.@Period = reader.Get<Periods?>(1);
			data.@Repovalue = reader.GetDecimal(16);
			data.@Repoterm = reader.GetInt(4);
			data.@Repo2value = reader.GetDecimal(16);
			data.@Discount = reader.GetDecimal(9);
			data.@Repoentry = reader.GetString(1);
			data.@Originrepovalue = reader.GetDecimal(16);
			data.@Originquantity = reader.GetLong(10);
			data.@Origindiscount = reader.GetDecimal(9);
		}
		
		/// <summary>
		/// Sets one of 18 Reports columns, indexes 0 to 17. Status and Reporttype are width-1
		/// enums, while Reportkind, also width 1, is kept as a string. Numtrades at 17 is a width-4
		/// int.
		/// </summary>
		private static void FillFromReportsByIndex(Reports data, int index, MicexPtrReader reader)
		{
			switch (index)
			{
				case 0: data.@Reportno = reader.GetLong(12); break;
				// Reportdate and Reporttime are read by separate width-8 and width-6 calls into
				// two DateTime properties; neither read uses the other's result.
				case 1: data.@Reportdate = reader.GetDateTime(8); break;
				case 2: data.@Reporttime = reader.GetDateTime(6); break;
				case 3: data.@Secboard = reader.GetString(4); break;
				case 4: data.@Seccode = reader.GetString(12); break;
				case 5: data.@Userid = reader.GetString(12); break;
				case 6: data.@Firmid = reader.GetString(12); break;
				case 7: data.@Trdaccid = reader.GetString(12); break;
				case 8: data.@Cpfirmid = reader.GetString(12); break;
				case 9: data.@Cptrdaccid = reader.GetString(12); break;
				case 10: data.@Quantity = reader.GetLong(10); break;
				case 11: data.@Value = reader.GetDecimal(16); break;
				case 12: data.@Status = reader.Get<ReportStatuses>(1); break;
				case 13: data.@Commission = reader.GetDecimal(16); break;
				case 14: data.@Withdrawtime = reader.GetDateTime(6); break;
				case 15: data.@Reporttype = reader.Get<ReportTypes>(1); break;
				case 16: data.@Reportkind = reader.GetString(1); break;
				case 17: data.@Numtrades = reader.GetInt(4); break;
				default: throw new ArgumentOutOfRangeException(nameof(index), LocalizedStrings.UnknownField.Put(index));
			}
		}

		/// <summary>
		/// Reads the 18 Reports columns in order, from Reportno to Numtrades, matching the case
		/// numbers of FillFromReportsByIndex.
		/// </summary>
		private static void FillFromReports(Reports data, MicexPtrReader reader)
		{
			data.@Reportno = reader.GetLong(12);
			data.@Reportdate = reader.GetDateTime(8);
			data.@Reporttime = reader.GetDateTime(6);
			data.@Secboard = reader.GetString(4);
			data.@Seccode = reader.GetString(12);
			data.@Userid = reader.GetString(12);
			data.@Firmid = reader.GetString(12);
			data.@Trdaccid = reader.GetString(12);
			data.@Cpfirmid = reader.GetString(12);
			data.@Cptrdaccid = reader.GetString(12);
			data.@Quantity = reader.GetLong(10);
			data.@Value = reader.GetDecimal(16);
			data.@Status = reader.Get<ReportStatuses>(1);
			data.@Commission = reader.GetDecimal(16);
			data.@Withdrawtime = reader.GetDateTime(6);
			data.@Reporttype = reader.Get<ReportTypes>(1);
			data.@Reportkind = reader.GetString(1);
			data.@Numtrades = reader.GetInt(4);
		}
		
		/// <summary>
		/// Sets one of ten RepoNegdealbook columns, indexes 0 to 9. Buysell comes first, at index
		/// 0, before Secboard and Seccode. Repoterm at 5 is a width-4 int, and Quantity at 9 is the
		/// last known column.
		/// </summary>
		private static void FillFromRepoNegdealbookByIndex(RepoNegdealbook data, int index, MicexPtrReader reader)
		{
			switch (index)
			{
				case 0: data.@Buysell = reader.Get<BuySells>(1); break;
				case 1: data.@Secboard = reader.GetString(4); break;
				case 2: data.@Seccode = reader.GetString(12); break;
				case 3: data.@Reporate = reader.GetDecimal(9); break;
				case 4: data.@Settlecode = reader.GetString(12); break;
				case 5: data.@Repoterm = reader.GetInt(4); break;
				case 6: data.@Repovalue = reader.GetDecimal(16); break;
				case 7: data.@Firmid = reader.GetString(12); break;
				case 8: data.@Orderno = reader.GetLong(12); break;
				case 9: data.@Quantity = reader.GetLong(10); break;
				default: throw new ArgumentOutOfRangeException(nameof(index), LocalizedStrings.UnknownField.Put(index));
			}
		}

		/// <summary>
		/// Reads the ten RepoNegdealbook columns, starting with Buysell. This order differs from
		/// Quotebook, where Buysell is third, so code copied between the two must keep each table's
		/// own sequence.
		/// </summary>
		private static void FillFromRepoNegdealbook(RepoNegdealbook data, MicexPtrReader reader)
		{
			data.@Buysell = reader.Get<BuySells>(1);
			data.@Secboard = reader.GetString(4);
			data.@Seccode = reader.GetString(12);
			data.@Reporate = reader.GetDecimal(9);
			data.@Settlecode = reader.GetString(12);
			data.@Repoterm = reader.GetInt(4);
			data.@Repovalue = reader.GetDecimal(16);
			data.@Firmid = reader.GetString(12);
			data.@Orderno = reader.GetLong(12);
			data.@Quantity = reader.GetLong(10);
		}
		
		/// <summary>
		/// Sets one of 13 RepoQuotebook columns, indexes 0 to 12. Price, Price2 and Reporate at
		/// indexes 6 to 8 share width 9. Repovalue at 10 is a width-16 decimal, Repoterm at 11 is a
		/// width-4 int, and Discount at 12 is the last known column.
		/// </summary>
		private static void FillFromRepoQuotebookByIndex(RepoQuotebook data, int index, MicexPtrReader reader)
		{
			switch (index)
			{
				case 0: data.@Buysell = reader.Get<BuySells>(1); break;
				case 1: data.@Secboard = reader.GetString(4); break;
				case 2: data.@Seccode = reader.GetString(12); break;
				case 3: data.@Quoteno = reader.GetLong(12); break;
				case 4: data.@Firmid = reader.GetString(12); break;
				case 5: data.@Quantity = reader.GetLong(10); break;
				case 6: data.@Price = reader.GetDecimal(9); break;
				case 7: data.@Price2 = reader.GetDecimal(9); break;
				case 8: data.@Reporate = reader.GetDecimal(9); break;
				case 9: data.@Settlecode = reader.GetString(12); break;
				case 10: data.@Repovalue = reader.GetDecimal(16); break;
				case 11: data.@Repoterm = reader.GetInt(4); break;
				case 12: data.@Discount = reader.GetDecimal(9); break;
				// Index 13 or above, or any negative index, throws here with the index in the
				// localized message, and data is left unchanged.
				default: throw new ArgumentOutOfRangeException(nameof(index), LocalizedStrings.UnknownField.Put(index));
			}
		}
	}
}
