/*
 * Fills exchange table row objects from a MicexPtrReader, with one static method per table layout.
 * Most tables have two routes. A full-row reader assigns every member in a fixed sequence, and a
 * field reader takes a zero-based field index and assigns only that member through a switch. The
 * two routes for one table must agree: case N of the switch reads the same member, with the same
 * reader call and argument, as the N-th statement of the full-row method. Indices a switch does
 * not know end in ArgumentOutOfRangeException rather than being skipped.
 */
using Ecng.Collections;
using Ecng.Common;
using Ecng.Serialization;
using StockSharp.Messages;
using StockSharp.Logging;
using StockSharp.Localization;
using StockSharp.Micex.Native.Tables;
using System;
namespace StockSharp.Micex.Native
{
	public partial class MicexClient : BaseLogReceiver
	{
		/// <summary>
		/// Reads a whole Onenegdeal row by calling the reader once per member, 50 calls in a fixed
		/// sequence. No call passes a position, so the statement order is the order in which values
		/// are taken from the reader. Moving, inserting or deleting one line would shift every
		/// later member onto the wrong value. The method writes into the object the caller passes
		/// and returns nothing.
		/// </summary>
		private static void ReadOnenegdeal(Onenegdeal table, MicexPtrReader reader)
		{
			table.Dealno = reader.GetLong( 12);
			table.Dealtime = reader.GetDateTime( 6);
			table.Status = reader.Get<OrderStatuses>( 1);
			table.Buysell = reader.Get<BuySells>( 1);
			table.Brokerref = reader.GetString( 20);
			table.Userid = reader.GetString( 12);
			table.Firmid = reader.GetString( 12);
			table.Cpfirmid = reader.GetString( 12);
			table.Account = reader.GetString( 12);
			table.Secboard = reader.GetString( 4);
			table.Seccode = reader.GetString( 12);
			table.Price = reader.GetDecimal( 9);
			table.Quantity = reader.GetLong( 10);
			table.Settledate = reader.GetDateTime( 8);
			table.Matchref = reader.GetString( 10);
			table.Yield = reader.GetDecimal( 9);
			table.Price2 = reader.GetDecimal( 9);
			table.Settlecode = reader.GetString( 12);
			table.Value = reader.GetDecimal( 16);
			table.Accruedint = reader.GetDecimal( 16);
			table.Quoteno = reader.GetLong( 12);
			table.Extref = reader.GetString( 12);
			table.Reporate = reader.GetDecimal( 9);
			table.Refundrate = reader.GetDecimal( 9);
			table.Repoentry = reader.GetString( 1);
			table.Repovalue = reader.GetDecimal( 16);
			table.Repo2value = reader.GetDecimal( 16);
			table.Repoterm = reader.GetInt( 4);
			table.Startdiscount = reader.GetDecimal( 9);
			table.Lowerdiscount = reader.GetDecimal( 9);
			table.Upperdiscount = reader.GetDecimal( 9);
			table.Blocksecurities = reader.Get<YesNos>( 1);
			table.Period = reader.Get<Periods?>( 1);
			table.Clientcode = reader.GetString( 12);
			table.Updatetime = reader.GetDateTime( 6);
			table.Balance = reader.GetLong( 10);
			table.Originrepovalue = reader.GetDecimal( 16);
			table.Originquantity = reader.GetLong( 10);
			table.Origindiscount = reader.GetDecimal( 9);
			table.Entrydate = reader.GetDateTime( 8);
			table.Activationdate = reader.GetDateTime( 8);
			table.Activationtime = reader.GetDateTime( 6);
			table.Originvalue = reader.GetDecimal( 16);
			table.Negdealentry = reader.GetString( 1);
			table.Bankaccid = reader.GetString( 12);
			table.Baseprice = reader.GetDecimal( 9);
			table.Currencyid = reader.GetString( 4);
			table.Systemref = reader.GetString( 12);
			table.Bankid = reader.GetString( 12);
			// Lseccode is the fiftieth and last read, so anything appended to the row has to be
			// added after it.
			table.Lseccode = reader.GetString( 12);
		}

		/// <summary>
		/// Assigns a single Oneorder member chosen by its zero-based field index, without touching
		/// the other members. Each case reads exactly one value and returns at once, so a call
		/// takes only that field's value from the reader. The numbering follows the statement order
		/// of ReadOneorder. For example, index 13 reads Price with GetDecimal(9), the fourteenth
		/// statement there, and index 31 reads UpdateMicroseconds with GetInt(6).
		/// </summary>
		private static void ReadOneorderField(Oneorder table, int field, MicexPtrReader reader)
		{
			switch (field)
			{
				case 0: table.Orderno = reader.GetLong( 12); return;
				case 1: table.Ordertime = reader.GetDateTime( 6); return;
				case 2: table.Status = reader.Get<OrderStatuses>( 1); return;
				case 3: table.Mktlimit = reader.Get<MktLimits>( 1); return;
				case 4: table.Buysell = reader.Get<BuySells>( 1); return;
				case 5: table.Splitflag = reader.Get<SplitFlags>( 1); return;
				case 6: table.Immcancel = reader.Get<ImmCancels?>( 1); return;
				case 7: table.Brokerref = reader.GetString( 20); return;
				case 8: table.Userid = reader.GetString( 12); return;
				case 9: table.Firmid = reader.GetString( 12); return;
				case 10: table.Account = reader.GetString( 12); return;
				case 11: table.Secboard = reader.GetString( 4); return;
				case 12: table.Seccode = reader.GetString( 12); return;
				case 13: table.Price = reader.GetDecimal( 9); return;
				case 14: table.Quantity = reader.GetLong( 10); return;
				case 15: table.Hidden = reader.GetLong( 10); return;
				case 16: table.Balance = reader.GetLong( 10); return;
				case 17: table.Value = reader.GetDecimal( 16); return;
				case 18: table.Settledate = reader.GetDateTime( 8); return;
				case 19: table.Linkedorder = reader.GetLong( 12); return;
				case 20: table.Accruedint = reader.GetDecimal( 16); return;
				case 21: table.Entrytype = reader.Get<PriceEntryTypes>( 1); return;
				case 22: table.Yield = reader.GetDecimal( 9); return;
				case 23: table.Period = reader.Get<Periods?>( 1); return;
				case 24: table.Price2 = reader.GetDecimal( 9); return;
				case 25: table.Extref = reader.GetString( 12); return;
				case 26: table.Settlecode = reader.GetString( 12); return;
				case 27: table.Activationtime = reader.GetDateTime( 6); return;
				case 28: table.Clientcode = reader.GetString( 12); return;
				case 29: table.Marketmaker = reader.Get<YesNos>( 1); return;
				case 30: table.Updatetime = reader.GetDateTime( 6); return;
				// UpdateMicroseconds and Microseconds come from GetInt(6) as their own members,
				// separate from the Updatetime value read by GetDateTime(6) at index 30.
				case 31: table.UpdateMicroseconds = reader.GetInt( 6); return;
				case 32: table.Microseconds = reader.GetInt( 6); return;
				case 33: table.Repoflag = reader.GetString( 1); return;
				case 34: table.Repoterm = reader.GetInt( 4); return;
				case 35: table.Repovalue = reader.GetDecimal( 16); return;
				case 36: table.Repovaluebalance = reader.GetDecimal( 16); return;
				case 37: table.Repo2value = reader.GetDecimal( 16); return;
				case 38: table.Bankaccid = reader.GetString( 12); return;
				case 39: table.Startdiscount = reader.GetDecimal( 9); return;
				case 40: table.Upduserid = reader.GetString( 12); return;
				case 41: table.Valueentrytype = reader.Get<ValueEntryTypes>( 1); return;
				case 42: table.Activationtype = reader.Get<OrderActivationTypes?>( 1); return;
				case 43: table.Currencyid = reader.GetString( 4); return;
				case 44: table.Bankid = reader.GetString( 12); return;
				case 45: table.Staborder = reader.Get<YesNos>( 1); return;
				// Valid indices are 0 through 45. Anything else, including a negative index or 46
				// (which ReadOrdersField accepts for Intorderno), throws
				// ArgumentOutOfRangeException with the unknown index put into the localized
				// message, and no member is assigned.
				default: throw new ArgumentOutOfRangeException("apro", LocalizedStrings.UnknownField.Put(field));
			}
		}

		/// <summary>
		/// Reads a complete Oneorder row in the same 46-member sequence that ReadOneorderField
		/// numbers 0 to 45. Adding a member here without a matching case there, or the reverse,
		/// makes a field index point at a different member than the full read would fill.
		/// </summary>
		private static void ReadOneorder(Oneorder table, MicexPtrReader reader)
		{
			table.Orderno = reader.GetLong(12);
			table.Ordertime = reader.GetDateTime(6);
			table.Status = reader.Get<OrderStatuses>(1);
			table.Mktlimit = reader.Get<MktLimits>(1);
			table.Buysell = reader.Get<BuySells>(1);
			table.Splitflag = reader.Get<SplitFlags>(1);
			table.Immcancel = reader.Get<ImmCancels?>(1);
			table.Brokerref = reader.GetString(20);
			table.Userid = reader.GetString(12);
			table.Firmid = reader.GetString(12);
			table.Account = reader.GetString(12);
			table.Secboard = reader.GetString(4);
			table.Seccode = reader.GetString(12);
			table.Price = reader.GetDecimal(9);
			table.Quantity = reader.GetLong(10);
			table.Hidden = reader.GetLong(10);
			table.Balance = reader.GetLong(10);
			table.Value = reader.GetDecimal(16);
			table.Settledate = reader.GetDateTime(8);
			table.Linkedorder = reader.GetLong(12);
			table.Accruedint = reader.GetDecimal(16);
			table.Entrytype = reader.Get<PriceEntryTypes>(1);
			table.Yield = reader.GetDecimal(9);
			table.Period = reader.Get<Periods?>(1);
			table.Price2 = reader.GetDecimal(9);
			table.Extref = reader.GetString(12);
			table.Settlecode = reader.GetString(12);
			table.Activationtime = reader.GetDateTime(6);
			table.Clientcode = reader.GetString(12);
			table.Marketmaker = reader.Get<YesNos>(1);
			table.Updatetime = reader.GetDateTime(6);
			table.UpdateMicroseconds = reader.GetInt(6);
			table.Microseconds = reader.GetInt(6);
			table.Repoflag = reader.GetString(1);
			table.Repoterm = reader.GetInt(4);
			table.Repovalue = reader.GetDecimal(16);
			table.Repovaluebalance = reader.GetDecimal(16);
			table.Repo2value = reader.GetDecimal(16);
			table.Bankaccid = reader.GetString(12);
			table.Startdiscount = reader.GetDecimal(9);
			table.Upduserid = reader.GetString(12);
			table.Valueentrytype = reader.Get<ValueEntryTypes>(1);
			table.Activationtype = reader.Get<OrderActivationTypes?>(1);
			table.Currencyid = reader.GetString(4);
			table.Bankid = reader.GetString(12);
			// Staborder is the last member, index 45; unlike Orders, this row has no Intorderno
			// read after it.
			table.Staborder = reader.Get<YesNos>(1);
		}

		/// <summary>
		/// Per-field counterpart of ReadOrders. Cases 0 to 45 repeat ReadOneorderField member for
		/// member with the same reader calls, and case 46 adds Intorderno. An edit to any shared
		/// case has to be made in both switches so the two order tables keep reading alike.
		/// </summary>
		private static void ReadOrdersField(Orders table, int field, MicexPtrReader reader)
		{
			switch (field)
			{
				case 0: table.Orderno = reader.GetLong( 12); return;
				case 1: table.Ordertime = reader.GetDateTime( 6); return;
				case 2: table.Status = reader.Get<OrderStatuses>( 1); return;
				case 3: table.Mktlimit = reader.Get<MktLimits>( 1); return;
				case 4: table.Buysell = reader.Get<BuySells>( 1); return;
				case 5: table.Splitflag = reader.Get<SplitFlags>( 1); return;
				case 6: table.Immcancel = reader.Get<ImmCancels?>( 1); return;
				case 7: table.Brokerref = reader.GetString( 20); return;
				case 8: table.Userid = reader.GetString( 12); return;
				case 9: table.Firmid = reader.GetString( 12); return;
				case 10: table.Account = reader.GetString( 12); return;
				case 11: table.Secboard = reader.GetString( 4); return;
				case 12: table.Seccode = reader.GetString( 12); return;
				case 13: table.Price = reader.GetDecimal( 9); return;
				case 14: table.Quantity = reader.GetLong( 10); return;
				case 15: table.Hidden = reader.GetLong( 10); return;
				case 16: table.Balance = reader.GetLong( 10); return;
				case 17: table.Value = reader.GetDecimal( 16); return;
				case 18: table.Settledate = reader.GetDateTime( 8); return;
				case 19: table.Linkedorder = reader.GetLong( 12); return;
				case 20: table.Accruedint = reader.GetDecimal( 16); return;
				case 21: table.Entrytype = reader.Get<PriceEntryTypes>( 1); return;
				case 22: table.Yield = reader.GetDecimal( 9); return;
				case 23: table.Period = reader.Get<Periods?>( 1); return;
				case 24: table.Price2 = reader.GetDecimal( 9); return;
				case 25: table.Extref = reader.GetString( 12); return;
				case 26: table.Settlecode = reader.GetString( 12); return;
				case 27: table.Activationtime = reader.GetDateTime( 6); return;
				case 28: table.Clientcode = reader.GetString( 12); return;
				case 29: table.Marketmaker = reader.Get<YesNos>( 1); return;
				case 30: table.Updatetime = reader.GetDateTime( 6); return;
				case 31: table.UpdateMicroseconds = reader.GetInt( 6); return;
				case 32: table.Microseconds = reader.GetInt( 6); return;
				case 33: table.Repoflag = reader.GetString( 1); return;
				case 34: table.Repoterm = reader.GetInt( 4); return;
				case 35: table.Repovalue = reader.GetDecimal( 16); return;
				case 36: table.Repovaluebalance = reader.GetDecimal( 16); return;
				case 37: table.Repo2value = reader.GetDecimal( 16); return;
				case 38: table.Bankaccid = reader.GetString( 12); return;
				case 39: table.Startdiscount = reader.GetDecimal( 9); return;
				case 40: table.Upduserid = reader.GetString( 12); return;
				case 41: table.Valueentrytype = reader.Get<ValueEntryTypes>( 1); return;
				case 42: table.Activationtype = reader.Get<OrderActivationTypes?>( 1); return;
				case 43: table.Currencyid = reader.GetString( 4); return;
				case 44: table.Bankid = reader.GetString( 12); return;
				case 45: table.Staborder = reader.Get<YesNos>( 1); return;
				// Example: field 46 reads Intorderno via GetLong(12) here, while the same index
				// passed to ReadOneorderField throws.
				case 46: table.Intorderno = reader.GetLong( 12); return;
				// Indices outside 0 to 46 throw ArgumentOutOfRangeException carrying the index in
				// the localized unknown-field message.
				default: throw new ArgumentOutOfRangeException("atfy", LocalizedStrings.UnknownField.Put(field));
			}
		}

		/// <summary>
		/// Reads a full Orders row: the same first 46 reads as ReadOneorder, in the same order,
		/// followed by one more. Because the reads are positional, Intorderno has to stay last to
		/// match case 46 of ReadOrdersField.
		/// </summary>
		private static void ReadOrders(Orders table, MicexPtrReader reader)
		{
			table.Orderno = reader.GetLong(12);
			table.Ordertime = reader.GetDateTime(6);
			table.Status = reader.Get<OrderStatuses>(1);
			table.Mktlimit = reader.Get<MktLimits>(1);
			table.Buysell = reader.Get<BuySells>(1);
			table.Splitflag = reader.Get<SplitFlags>(1);
			table.Immcancel = reader.Get<ImmCancels?>(1);
			table.Brokerref = reader.GetString(20);
			table.Userid = reader.GetString(12);
			table.Firmid = reader.GetString(12);
			table.Account = reader.GetString(12);
			table.Secboard = reader.GetString(4);
			table.Seccode = reader.GetString(12);
			table.Price = reader.GetDecimal(9);
			table.Quantity = reader.GetLong(10);
			table.Hidden = reader.GetLong(10);
			table.Balance = reader.GetLong(10);
			table.Value = reader.GetDecimal(16);
			table.Settledate = reader.GetDateTime(8);
			table.Linkedorder = reader.GetLong(12);
			table.Accruedint = reader.GetDecimal(16);
			table.Entrytype = reader.Get<PriceEntryTypes>(1);
			table.Yield = reader.GetDecimal(9);
			table.Period = reader.Get<Periods?>(1);
			table.Price2 = reader.GetDecimal(9);
			table.Extref = reader.GetString(12);
			table.Settlecode = reader.GetString(12);
			table.Activationtime = reader.GetDateTime(6);
			table.Clientcode = reader.GetString(12);
			table.Marketmaker = reader.Get<YesNos>(1);
			table.Updatetime = reader.GetDateTime(6);
			table.UpdateMicroseconds = reader.GetInt(6);
			table.Microseconds = reader.GetInt(6);
			table.Repoflag = reader.GetString(1);
			table.Repoterm = reader.GetInt(4);
			table.Repovalue = reader.GetDecimal(16);
			table.Repovaluebalance = reader.GetDecimal(16);
			table.Repo2value = reader.GetDecimal(16);
			table.Bankaccid = reader.GetString(12);
			table.Startdiscount = reader.GetDecimal(9);
			table.Upduserid = reader.GetString(12);
			table.Valueentrytype = reader.Get<ValueEntryTypes>(1);
			table.Activationtype = reader.Get<OrderActivationTypes?>(1);
			table.Currencyid = reader.GetString(4);
			table.Bankid = reader.GetString(12);
			table.Staborder = reader.Get<YesNos>(1);
			table.Intorderno = reader.GetLong(12);
		}

		/// <summary>
		/// Assigns one Positions member by zero-based index 0 to 15. Indices 0 to 4 are strings and
		/// 5 to 15 all use GetDecimal(17). For instance, index 12 sets Netto and index 15 sets
		/// Settlebal, while index 16 or higher throws.
		/// </summary>
		private static void ReadPositionsField(Positions table, int field, MicexPtrReader reader)
		{
			switch (field)
			{
				case 0: table.Firmid = reader.GetString( 12); return;
				case 1: table.Currcode = reader.GetString( 4); return;
				case 2: table.Tag = reader.GetString( 4); return;
				case 3: table.Bankaccid = reader.GetString( 12); return;
				case 4: table.Description = reader.GetString( 30); return;
				case 5: table.Openbal = reader.GetDecimal( 17); return;
				case 6: table.Currentpos = reader.GetDecimal( 17); return;
				case 7: table.Plannedpos = reader.GetDecimal( 17); return;
				case 8: table.Limit1 = reader.GetDecimal( 17); return;
				case 9: table.Limit2 = reader.GetDecimal( 17); return;
				case 10: table.Orderbuy = reader.GetDecimal( 17); return;
				case 11: table.Ordersell = reader.GetDecimal( 17); return;
				case 12: table.Netto = reader.GetDecimal( 17); return;
				case 13: table.Margincall = reader.GetDecimal( 17); return;
				case 14: table.Plannedbal = reader.GetDecimal( 17); return;
				case 15: table.Settlebal = reader.GetDecimal( 17); return;
				// A negative index or any index from 16 up lands here and throws, with the index
				// in the localized message.
				default: throw new ArgumentOutOfRangeException("aoos", LocalizedStrings.UnknownField.Put(field));
			}
		}

		/// <summary>
		/// Reads all sixteen Positions members in the order ReadPositionsField numbers them: four
		/// short strings, Description with GetString(30), then eleven decimals all read with
		/// GetDecimal(17).
		/// </summary>
		private static void ReadPositions(Positions table, MicexPtrReader reader)
		{
			table.Firmid = reader.GetString(12);
			table.Currcode = reader.GetString(4);
			table.Tag = reader.GetString(4);
			table.Bankaccid = reader.GetString(12);
			table.Description = reader.GetString(30);
			table.Openbal = reader.GetDecimal(17);
			table.Currentpos = reader.GetDecimal(17);
			table.Plannedpos = reader.GetDecimal(17);
			table.Limit1 = reader.GetDecimal(17);
			table.Limit2 = reader.GetDecimal(17);
			table.Orderbuy = reader.GetDecimal(17);
			table.Ordersell = reader.GetDecimal(17);
			table.Netto = reader.GetDecimal(17);
			table.Margincall = reader.GetDecimal(17);
			table.Plannedbal = reader.GetDecimal(17);
			table.Settlebal = reader.GetDecimal(17);
		}

		/// <summary>
		/// Smallest switch in this group: indices 0 and 1 pick Secboard and Seccode, and 2 and 3
		/// pick Upperlimit and Lowerlimit. Index 4 or any negative value throws.
		/// </summary>
		private static void ReadPricemovelimitField(Pricemovelimit table, int field, MicexPtrReader reader)
		{
			switch (field)
			{
				case 0: table.Secboard = reader.GetString( 4); return;
				case 1: table.Seccode = reader.GetString( 12); return;
				case 2: table.Upperlimit = reader.GetDecimal( 9); return;
				case 3: table.Lowerlimit = reader.GetDecimal( 9); return;
				default: throw new ArgumentOutOfRangeException("aush5", LocalizedStrings.UnknownField.Put(field));
			}
		}

		/// <summary>
		/// Reads the four Pricemovelimit members in index order 0 to 3, matching
		/// ReadPricemovelimitField case by case.
		/// </summary>
		private static void ReadPricemovelimit(Pricemovelimit table, MicexPtrReader reader)
		{
			table.Secboard = reader.GetString(4);
			table.Seccode = reader.GetString(12);
			table.Upperlimit = reader.GetDecimal(9);
			table.Lowerlimit = reader.GetDecimal(9);
		}

		/// <summary>
		/// Assigns one Quotebook member by index 0 to 7. Index 2 reads Buysell through the generic
		/// enum read, index 3 reads Quoteno as a long, and anything past 7 throws.
		/// </summary>
		private static void ReadQuotebookField(Quotebook table, int field, MicexPtrReader reader)
		{
			switch (field)
			{
				case 0: table.Secboard = reader.GetString( 4); return;
				case 1: table.Seccode = reader.GetString( 12); return;
				case 2: table.Buysell = reader.Get<BuySells>( 1); return;
				case 3: table.Quoteno = reader.GetLong( 12); return;
				case 4: table.Firmid = reader.GetString( 12); return;
				case 5: table.Quantity = reader.GetLong( 10); return;
				case 6: table.Price = reader.GetDecimal( 9); return;
				case 7: table.Settlecode = reader.GetString( 12); return;
				default: throw new ArgumentOutOfRangeException("axjo", LocalizedStrings.UnknownField.Put(field));
			}
		}

		/// <summary>
		/// Reads all eight Quotebook members in the order the field switch numbers them. Index 6
		/// there and the seventh statement here both fill Price with GetDecimal(9).
		/// </summary>
		private static void ReadQuotebook(Quotebook table, MicexPtrReader reader)
		{
			table.Secboard = reader.GetString(4);
			table.Seccode = reader.GetString(12);
			table.Buysell = reader.Get<BuySells>(1);
			table.Quoteno = reader.GetLong(12);
			table.Firmid = reader.GetString(12);
			table.Quantity = reader.GetLong(10);
			table.Price = reader.GetDecimal(9);
			table.Settlecode = reader.GetString(12);
		}

		/// <summary>
		/// Assigns one Quotes member by index 0 to 22, numbered as the statements of ReadQuotes.
		/// For example, index 14 fills Period and index 22, the last valid one, fills
		/// Origindiscount.
		/// </summary>
		private static void ReadQuotesField(Quotes table, int field, MicexPtrReader reader)
		{
			switch (field)
			{
				case 0: table.Quoteno = reader.GetLong( 12); return;
				case 1: table.Quotetime = reader.GetDateTime( 6); return;
				case 2: table.Status = reader.Get<OrderStatuses>( 1); return;
				case 3: table.Buysell = reader.Get<BuySells>( 1); return;
				case 4: table.Userid = reader.GetString( 12); return;
				case 5: table.Firmid = reader.GetString( 12); return;
				case 6: table.Secboard = reader.GetString( 4); return;
				case 7: table.Seccode = reader.GetString( 12); return;
				case 8: table.Price = reader.GetDecimal( 9); return;
				case 9: table.Quantity = reader.GetLong( 10); return;
				case 10: table.Settlecode = reader.GetString( 12); return;
				case 11: table.Reporate = reader.GetDecimal( 9); return;
				case 12: table.Price2 = reader.GetDecimal( 9); return;
				case 13: table.Extref = reader.GetString( 12); return;
				case 14: table.Period = reader.Get<Periods?>( 1); return;
				case 15: table.Repovalue = reader.GetDecimal( 16); return;
				case 16: table.Repoterm = reader.GetInt( 4); return;
				case 17: table.Repo2value = reader.GetDecimal( 16); return;
				case 18: table.Discount = reader.GetDecimal( 9); return;
				case 19: table.Repoentry = reader.GetString( 1); return;
				case 20: table.Originrepovalue = reader.GetDecimal( 16); return;
				case 21: table.Originquantity = reader.GetLong( 10); return;
				case 22: table.Origindiscount = reader.GetDecimal( 9); return;
				// Index 23 or above, or a negative index, throws ArgumentOutOfRangeException
				// naming the unknown index.
				default: throw new ArgumentOutOfRangeException("aydc", LocalizedStrings.UnknownField.Put(field));
			}
		}

		/// <summary>
		/// Reads a full Quotes row of 23 members in a fixed sequence. Any change to that sequence
		/// here needs the same change to the case numbers in ReadQuotesField, or per-field updates
		/// will fill the wrong members.
		/// </summary>
		private static void ReadQuotes(Quotes table, MicexPtrReader reader)
		{
			table.Quoteno = reader.GetLong(12);
			table.Quotetime = reader.GetDateTime(6);
			table.Status = reader.Get<OrderStatuses>(1);
			table.Buysell = reader.Get<BuySells>(1);
			table.Userid = reader.GetString(12);
			table.Firmid = reader.GetString(12);
			table.Secboard = reader.GetString(4);
			table.Seccode = reader.GetString(12);
			table.Price = reader.GetDecimal(9);
			table.Quantity = reader.GetLong(10);
			table.Settlecode = reader.GetString(12);
			table.Reporate = reader.GetDecimal(9);
			table.Price2 = reader.GetDecimal(9);
			table.Extref = reader.GetString(12);
			table.Period = reader.Get<Periods?>(1);
			table.Repovalue = reader.GetDecimal(16);
			table.Repoterm = reader.GetInt(4);
			table.Repo2value = reader.GetDecimal(16);
			table.Discount = reader.GetDecimal(9);
			table.Repoentry = reader.GetString(1);
			table.Originrepovalue = reader.GetDecimal(16);
			table.Originquantity = reader.GetLong(10);
			table.Origindiscount = reader.GetDecimal(9);
		}

		/// <summary>
		/// Assigns one Reports member by index 0 to 19. Here Status is read as ReportStatuses
		/// rather than the OrderStatuses used by the order and quote tables, and Compbs as
		/// Compensations. The same member name therefore does not mean the same enum across tables.
		/// </summary>
		private static void ReadReportsField(Reports table, int field, MicexPtrReader reader)
		{
			switch (field)
			{
				case 0: table.Reportno = reader.GetLong( 12); return;
				case 1: table.Reportdate = reader.GetDateTime( 8); return;
				case 2: table.Reporttime = reader.GetDateTime( 6); return;
				case 3: table.Secboard = reader.GetString( 4); return;
				case 4: table.Seccode = reader.GetString( 12); return;
				case 5: table.Userid = reader.GetString( 12); return;
				case 6: table.Firmid = reader.GetString( 12); return;
				case 7: table.Trdaccid = reader.GetString( 12); return;
				case 8: table.Cpfirmid = reader.GetString( 12); return;
				case 9: table.Cptrdaccid = reader.GetString( 12); return;
				case 10: table.Quantity = reader.GetLong( 10); return;
				case 11: table.Value = reader.GetDecimal( 16); return;
				case 12: table.Status = reader.Get<ReportStatuses>( 1); return;
				case 13: table.Commission = reader.GetDecimal( 16); return;
				case 14: table.Withdrawtime = reader.GetDateTime( 6); return;
				case 15: table.Reporttype = reader.Get<ReportTypes>( 1); return;
				case 16: table.Reportkind = reader.GetString( 1); return;
				case 17: table.Numtrades = reader.GetInt( 4); return;
				case 18: table.Compval = reader.GetDecimal( 16); return;
				case 19: table.Compbs = reader.Get<Compensations>( 1); return;
				// Index 20 or above, or a negative index, throws ArgumentOutOfRangeException with
				// the index in the localized message.
				default: throw new ArgumentOutOfRangeException("bbpc", LocalizedStrings.UnknownField.Put(field));
			}
		}
	}
}
