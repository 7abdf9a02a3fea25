/*
 * Copies the fields of one row of four table types (Negdeals, Onenegdeal, Oneorder and Orders) out
 * of a MicexPtrReader into the matching row object. Each table has a pair of overloads. One takes
 * a field index and reads just that field through a switch. The other reads every field of the row
 * in one fixed run. No offset is ever passed to the reader, so it keeps its own position and each
 * call consumes the next field. The run order in the full overload therefore equals the index
 * order of the switch, and both must give each field the same reader method and numeric argument.
 */
namespace StockSharp.Micex.Native
{
	using System;

	using Ecng.Common;

	using StockSharp.Messages;
	using StockSharp.Localization;
	using StockSharp.Micex.Native.Tables;

	partial class MicexClient
	{
		/// <summary>
		/// Reads the single Negdeals field at position index from wherever the reader currently
		/// stands and stores it on tableRow, leaving every other property as it was. Valid indexes
		/// are 0 to 48, the same 49 fields the full overload below reads in this order, so case k
		/// here matches the k-th read there.
		/// </summary>
		private static void FillOneEntity(Negdeals tableRow, int index, MicexPtrReader reader)
		{
			// Each case must use the same reader call and argument as the line for that field in
			// the full overload; for example index 11 reads Price with GetDecimal(9), exactly as
			// the twelfth line of the full read does.
			switch (index)
			{
				case 0:
					tableRow.Dealno = reader.GetLong(12);
					break;
				case 1:
					// Dealtime, Updatetime and Activationtime pass 6 to GetDateTime, while
					// Settledate, Entrydate and Activationdate pass 8; the two overloads agree on
					// each of these.
					tableRow.Dealtime = reader.GetDateTime(6);
					break;
				case 2:
					// Enum fields go through the generic Get<T> with an argument of 1, and the
					// type argument decides which enum type the reader produces.
					tableRow.Status = reader.Get<OrderStatuses>(1);
					break;
				case 3:
					tableRow.Buysell = reader.Get<BuySells>(1);
					break;
				// Brokerref is the only string read with 20. Most strings use 12, Secboard and
				// Currencyid use 4, Matchref uses 10, and Repoentry and Negdealentry use 1.
				case 4:
					tableRow.Brokerref = reader.GetString(20);
					break;
				case 5:
					tableRow.Userid = reader.GetString(12);
					break;
				case 6:
					tableRow.Firmid = reader.GetString(12);
					break;
				case 7:
					tableRow.Cpfirmid = reader.GetString(12);
					break;
				case 8:
					tableRow.Account = reader.GetString(12);
					break;
				case 9:
					tableRow.Secboard = reader.GetString(4);
					break;
				case 10:
					tableRow.Seccode = reader.GetString(12);
					break;
				// Decimal fields use one of two arguments: 9 for Price, Yield, Price2 and the rate
				// and discount fields, and 16 for Value, Accruedint and the repo and origin value
				// fields.
				case 11:
					tableRow.Price = reader.GetDecimal(9);
					break;
				// Long fields take 12 for Dealno and Quoteno and 10 for Quantity, Balance and
				// Originquantity.
				case 12:
					tableRow.Quantity = reader.GetLong(10);
					break;
				case 13:
					tableRow.Settledate = reader.GetDateTime(8);
					break;
				case 14:
					tableRow.Matchref = reader.GetString(10);
					break;
				case 15:
					tableRow.Yield = reader.GetDecimal(9);
					break;
				case 16:
					tableRow.Price2 = reader.GetDecimal(9);
					break;
				case 17:
					tableRow.Settlecode = reader.GetString(12);
					break;
				case 18:
					tableRow.Value = reader.GetDecimal(16);
					break;
				case 19:
					tableRow.Accruedint = reader.GetDecimal(16);
					break;
				case 20:
					tableRow.Quoteno = reader.GetLong(12);
					break;
				case 21:
					tableRow.Extref = reader.GetString(12);
					break;
				case 22:
					tableRow.Reporate = reader.GetDecimal(9);
					break;
				case 23:
					tableRow.Refundrate = reader.GetDecimal(9);
					break;
				case 24:
					tableRow.Repoentry = reader.GetString(1);
					break;
				case 25:
					tableRow.Repovalue = reader.GetDecimal(16);
					break;
				case 26:
					tableRow.Repo2value = reader.GetDecimal(16);
					break;
				// Repoterm is the only field of this table read as int, via GetInt(4); every other
				// numeric field is long or decimal.
				case 27:
					tableRow.Repoterm = reader.GetInt(4);
					break;
				case 28:
					tableRow.Startdiscount = reader.GetDecimal(9);
					break;
				case 29:
					tableRow.Lowerdiscount = reader.GetDecimal(9);
					break;
				case 30:
					tableRow.Upperdiscount = reader.GetDecimal(9);
					break;
				case 31:
					tableRow.Blocksecurities = reader.Get<YesNos>(1);
					break;
				// Period is read as the nullable Periods?, so unlike Status, Buysell and
				// Blocksecurities this property can also hold no value.
				case 32:
					tableRow.Period = reader.Get<Periods?>(1);
					break;
				case 33:
					tableRow.Clientcode = reader.GetString(12);
					break;
				case 34:
					tableRow.Updatetime = reader.GetDateTime(6);
					break;
				case 35:
					tableRow.Balance = reader.GetLong(10);
					break;
				case 36:
					tableRow.Originrepovalue = reader.GetDecimal(16);
					break;
				case 37:
					tableRow.Originquantity = reader.GetLong(10);
					break;
				case 38:
					tableRow.Origindiscount = reader.GetDecimal(9);
					break;
				case 39:
					tableRow.Entrydate = reader.GetDateTime(8);
					break;
				case 40:
					tableRow.Activationdate = reader.GetDateTime(8);
					break;
				case 41:
					tableRow.Activationtime = reader.GetDateTime(6);
					break;
				case 42:
					tableRow.Originvalue = reader.GetDecimal(16);
					break;
				case 43:
					tableRow.Negdealentry = reader.GetString(1);
					break;
				case 44:
					tableRow.Bankaccid = reader.GetString(12);
					break;
				case 45:
					tableRow.Currencyid = reader.GetString(4);
					break;
				// Systemref sits at index 46 only in Negdeals; Onenegdeal has no such field, so
				// from here on the two tables' indexes differ by one (Bankid is 47 here but 46
				// there).
				case 46:
					tableRow.Systemref = reader.GetString(12);
					break;
				case 47:
					tableRow.Bankid = reader.GetString(12);
					break;
				case 48:
					tableRow.Lseccode = reader.GetString(12);
					break;
				// Any index outside 0..48, negative ones included, lands here without touching the
				// reader. The exception names the index parameter and uses Put to format the bad
				// value into the localized unknown-field message.
				default:
					throw new ArgumentOutOfRangeException("index", LocalizedStrings.UnknownField.Put(index));
			}
		}

		/// <summary>
		/// Reads a whole Negdeals row: all 49 fields, one after another, in index order 0 through
		/// 48. Because the reader advances with each call, the line order is the layout. Moving,
		/// inserting or deleting a line shifts every field after it, and each line must keep the
		/// reader method and argument of the matching case above.
		/// </summary>
		private static void FillOneEntity(Negdeals tableRow, MicexPtrReader reader)
		{
			// This first read takes index 0, Dealno, from the reader's current position, so the
			// caller must have placed the reader at the start of the row.
			tableRow.Dealno = reader.GetLong(12);
			tableRow.Dealtime = reader.GetDateTime(6);
			tableRow.Status = reader.Get<OrderStatuses>(1);
			tableRow.Buysell = reader.Get<BuySells>(1);
			tableRow.Brokerref = reader.GetString(20);
			tableRow.Userid = reader.GetString(12);
			tableRow.Firmid = reader.GetString(12);
			tableRow.Cpfirmid = reader.GetString(12);
			tableRow.Account = reader.GetString(12);
			tableRow.Secboard = reader.GetString(4);
			tableRow.Seccode = reader.GetString(12);
			tableRow.Price = reader.GetDecimal(9);
			tableRow.Quantity = reader.GetLong(10);
			tableRow.Settledate = reader.GetDateTime(8);
			tableRow.Matchref = reader.GetString(10);
			tableRow.Yield = reader.GetDecimal(9);
			tableRow.Price2 = reader.GetDecimal(9);
			tableRow.Settlecode = reader.GetString(12);
			tableRow.Value = reader.GetDecimal(16);
			tableRow.Accruedint = reader.GetDecimal(16);
			tableRow.Quoteno = reader.GetLong(12);
			tableRow.Extref = reader.GetString(12);
			tableRow.Reporate = reader.GetDecimal(9);
			tableRow.Refundrate = reader.GetDecimal(9);
			tableRow.Repoentry = reader.GetString(1);
			tableRow.Repovalue = reader.GetDecimal(16);
			tableRow.Repo2value = reader.GetDecimal(16);
			// Repoterm, index 27, is read with GetInt(4), matching case 27 of the indexed
			// overload.
			tableRow.Repoterm = reader.GetInt(4);
			tableRow.Startdiscount = reader.GetDecimal(9);
			tableRow.Lowerdiscount = reader.GetDecimal(9);
			tableRow.Upperdiscount = reader.GetDecimal(9);
			tableRow.Blocksecurities = reader.Get<YesNos>(1);
			tableRow.Period = reader.Get<Periods?>(1);
			tableRow.Clientcode = reader.GetString(12);
			tableRow.Updatetime = reader.GetDateTime(6);
			tableRow.Balance = reader.GetLong(10);
			tableRow.Originrepovalue = reader.GetDecimal(16);
			tableRow.Originquantity = reader.GetLong(10);
			tableRow.Origindiscount = reader.GetDecimal(9);
			tableRow.Entrydate = reader.GetDateTime(8);
			tableRow.Activationdate = reader.GetDateTime(8);
			tableRow.Activationtime = reader.GetDateTime(6);
			tableRow.Originvalue = reader.GetDecimal(16);
			tableRow.Negdealentry = reader.GetString(1);
			tableRow.Bankaccid = reader.GetString(12);
			tableRow.Currencyid = reader.GetString(4);
			// Systemref, index 46, is the one read that Onenegdeal's full read does not have.
			tableRow.Systemref = reader.GetString(12);
			tableRow.Bankid = reader.GetString(12);
			// Last read, index 48, matching the highest case the Negdeals switch accepts.
			tableRow.Lseccode = reader.GetString(12);
		}

		/// <summary>
		/// Reads one Onenegdeal field by index. The layout matches Negdeals up to index 45 but has
		/// no Systemref, so valid indexes run 0 to 47 for 48 fields. Example: index 46 here sets
		/// Bankid, whereas in Negdeals index 46 sets Systemref and Bankid is 47.
		/// </summary>
		private static void FillOneEntity(Onenegdeal tableRow, int index, MicexPtrReader reader)
		{
			// Each case mirrors the same-numbered read in the full Onenegdeal overload below, with
			// the same method and argument.
			switch (index)
			{
				case 0:
					tableRow.Dealno = reader.GetLong(12);
					break;
				case 1:
					tableRow.Dealtime = reader.GetDateTime(6);
					break;
				case 2:
					tableRow.Status = reader.Get<OrderStatuses>(1);
					break;
				case 3:
					tableRow.Buysell = reader.Get<BuySells>(1);
					break;
				case 4:
					tableRow.Brokerref = reader.GetString(20);
					break;
				case 5:
					tableRow.Userid = reader.GetString(12);
					break;
				case 6:
					tableRow.Firmid = reader.GetString(12);
					break;
				case 7:
					tableRow.Cpfirmid = reader.GetString(12);
					break;
				case 8:
					tableRow.Account = reader.GetString(12);
					break;
				case 9:
					tableRow.Secboard = reader.GetString(4);
					break;
				case 10:
					tableRow.Seccode = reader.GetString(12);
					break;
				case 11:
					tableRow.Price = reader.GetDecimal(9);
					break;
				case 12:
					tableRow.Quantity = reader.GetLong(10);
					break;
				case 13:
					tableRow.Settledate = reader.GetDateTime(8);
					break;
				case 14:
					tableRow.Matchref = reader.GetString(10);
					break;
				case 15:
					tableRow.Yield = reader.GetDecimal(9);
					break;
				case 16:
					tableRow.Price2 = reader.GetDecimal(9);
					break;
				case 17:
					tableRow.Settlecode = reader.GetString(12);
					break;
				case 18:
					tableRow.Value = reader.GetDecimal(16);
					break;
				case 19:
					tableRow.Accruedint = reader.GetDecimal(16);
					break;
				case 20:
					tableRow.Quoteno = reader.GetLong(12);
					break;
				case 21:
					tableRow.Extref = reader.GetString(12);
					break;
				case 22:
					tableRow.Reporate = reader.GetDecimal(9);
					break;
				case 23:
					tableRow.Refundrate = reader.GetDecimal(9);
					break;
				case 24:
					tableRow.Repoentry = reader.GetString(1);
					break;
				case 25:
					tableRow.Repovalue = reader.GetDecimal(16);
					break;
				case 26:
					tableRow.Repo2value = reader.GetDecimal(16);
					break;
				case 27:
					tableRow.Repoterm = reader.GetInt(4);
					break;
				case 28:
					tableRow.Startdiscount = reader.GetDecimal(9);
					break;
				case 29:
					tableRow.Lowerdiscount = reader.GetDecimal(9);
					break;
				case 30:
					tableRow.Upperdiscount = reader.GetDecimal(9);
					break;
				case 31:
					tableRow.Blocksecurities = reader.Get<YesNos>(1);
					break;
				case 32:
					tableRow.Period = reader.Get<Periods?>(1);
					break;
				case 33:
					tableRow.Clientcode = reader.GetString(12);
					break;
				case 34:
					tableRow.Updatetime = reader.GetDateTime(6);
					break;
				case 35:
					tableRow.Balance = reader.GetLong(10);
					break;
				case 36:
					tableRow.Originrepovalue = reader.GetDecimal(16);
					break;
				case 37:
					tableRow.Originquantity = reader.GetLong(10);
					break;
				case 38:
					tableRow.Origindiscount = reader.GetDecimal(9);
					break;
				case 39:
					tableRow.Entrydate = reader.GetDateTime(8);
					break;
				case 40:
					tableRow.Activationdate = reader.GetDateTime(8);
					break;
				case 41:
					tableRow.Activationtime = reader.GetDateTime(6);
					break;
				case 42:
					tableRow.Originvalue = reader.GetDecimal(16);
					break;
				case 43:
					tableRow.Negdealentry = reader.GetString(1);
					break;
				case 44:
					tableRow.Bankaccid = reader.GetString(12);
					break;
				case 45:
					tableRow.Currencyid = reader.GetString(4);
					break;
				// Bankid takes index 46 here, one lower than in Negdeals, because this table skips
				// Systemref.
				case 46:
					tableRow.Bankid = reader.GetString(12);
					break;
				case 47:
					tableRow.Lseccode = reader.GetString(12);
					break;
				// Indexes 48 and above, such as 48, which is Lseccode in Negdeals, and any
				// negative index throw here without reading.
				default:
					throw new ArgumentOutOfRangeException("index", LocalizedStrings.UnknownField.Put(index));
			}
		}

		/// <summary>
		/// Reads all 48 Onenegdeal fields in index order. It matches the Negdeals full read line
		/// for line, except that no Systemref is read between Currencyid and Bankid.
		/// </summary>
		private static void FillOneEntity(Onenegdeal tableRow, MicexPtrReader reader)
		{
			// Index 0, Dealno, is read from the reader's current position, as in the indexed
			// overload.
			tableRow.Dealno = reader.GetLong(12);
			tableRow.Dealtime = reader.GetDateTime(6);
			tableRow.Status = reader.Get<OrderStatuses>(1);
			tableRow.Buysell = reader.Get<BuySells>(1);
			tableRow.Brokerref = reader.GetString(20);
			tableRow.Userid = reader.GetString(12);
			tableRow.Firmid = reader.GetString(12);
			tableRow.Cpfirmid = reader.GetString(12);
			tableRow.Account = reader.GetString(12);
			tableRow.Secboard = reader.GetString(4);
			tableRow.Seccode = reader.GetString(12);
			tableRow.Price = reader.GetDecimal(9);
			tableRow.Quantity = reader.GetLong(10);
			tableRow.Settledate = reader.GetDateTime(8);
			tableRow.Matchref = reader.GetString(10);
			tableRow.Yield = reader.GetDecimal(9);
			tableRow.Price2 = reader.GetDecimal(9);
			tableRow.Settlecode = reader.GetString(12);
			tableRow.Value = reader.GetDecimal(16);
			tableRow.Accruedint = reader.GetDecimal(16);
			tableRow.Quoteno = reader.GetLong(12);
			tableRow.Extref = reader.GetString(12);
			tableRow.Reporate = reader.GetDecimal(9);
			tableRow.Refundrate = reader.GetDecimal(9);
			tableRow.Repoentry = reader.GetString(1);
			tableRow.Repovalue = reader.GetDecimal(16);
			tableRow.Repo2value = reader.GetDecimal(16);
			tableRow.Repoterm = reader.GetInt(4);
			tableRow.Startdiscount = reader.GetDecimal(9);
			tableRow.Lowerdiscount = reader.GetDecimal(9);
			tableRow.Upperdiscount = reader.GetDecimal(9);
			tableRow.Blocksecurities = reader.Get<YesNos>(1);
			tableRow.Period = reader.Get<Periods?>(1);
			tableRow.Clientcode = reader.GetString(12);
			tableRow.Updatetime = reader.GetDateTime(6);
			tableRow.Balance = reader.GetLong(10);
			tableRow.Originrepovalue = reader.GetDecimal(16);
			tableRow.Originquantity = reader.GetLong(10);
			tableRow.Origindiscount = reader.GetDecimal(9);
			tableRow.Entrydate = reader.GetDateTime(8);
			tableRow.Activationdate = reader.GetDateTime(8);
			tableRow.Activationtime = reader.GetDateTime(6);
			tableRow.Originvalue = reader.GetDecimal(16);
			tableRow.Negdealentry = reader.GetString(1);
			tableRow.Bankaccid = reader.GetString(12);
			tableRow.Currencyid = reader.GetString(4);
			// Currencyid (45) is followed directly by Bankid (46) with no Systemref read in
			// between; adding a read here would shift Bankid and Lseccode.
			tableRow.Bankid = reader.GetString(12);
			tableRow.Lseccode = reader.GetString(12);
		}

		/// <summary>
		/// Reads one Oneorder field chosen by index, 0 to 44, for 45 fields. This layout differs
		/// from the deal tables because Mktlimit, Splitflag, Immcancel, Hidden and Linkedorder
		/// appear in it. The same index can therefore name different fields: index 3 is Mktlimit
		/// here but Buysell in Negdeals.
		/// </summary>
		private static void FillOneEntity(Oneorder tableRow, int index, MicexPtrReader reader)
		{
			// Cases must stay aligned with the full Oneorder overload. They also equal the Orders
			// switch field for field for indexes 0 through 44.
			switch (index)
			{
				case 0:
					tableRow.Orderno = reader.GetLong(12);
					break;
				case 1:
					tableRow.Ordertime = reader.GetDateTime(6);
					break;
				case 2:
					tableRow.Status = reader.Get<OrderStatuses>(1);
					break;
				case 3:
					tableRow.Mktlimit = reader.Get<MktLimits>(1);
					break;
				case 4:
					tableRow.Buysell = reader.Get<BuySells>(1);
					break;
				case 5:
					tableRow.Splitflag = reader.Get<SplitFlags>(1);
					break;
				// Immcancel is read as the nullable ImmCancels?, like Period (23) and
				// Activationtype (41); the other enum fields in this table use non-nullable types.
				case 6:
					tableRow.Immcancel = reader.Get<ImmCancels?>(1);
					break;
				case 7:
					tableRow.Brokerref = reader.GetString(20);
					break;
				case 8:
					tableRow.Userid = reader.GetString(12);
					break;
				case 9:
					tableRow.Firmid = reader.GetString(12);
					break;
				case 10:
					tableRow.Account = reader.GetString(12);
					break;
				case 11:
					tableRow.Secboard = reader.GetString(4);
					break;
				case 12:
					tableRow.Seccode = reader.GetString(12);
					break;
				case 13:
					tableRow.Price = reader.GetDecimal(9);
					break;
				case 14:
					tableRow.Quantity = reader.GetLong(10);
					break;
				case 15:
					tableRow.Hidden = reader.GetLong(10);
					break;
				case 16:
					tableRow.Balance = reader.GetLong(10);
					break;
				case 17:
					tableRow.Value = reader.GetDecimal(16);
					break;
				case 18:
					tableRow.Settledate = reader.GetDateTime(8);
					break;
				case 19:
					tableRow.Linkedorder = reader.GetLong(12);
					break;
				case 20:
					tableRow.Accruedint = reader.GetDecimal(16);
					break;
				case 21:
					tableRow.Entrytype = reader.Get<PriceEntryTypes>(1);
					break;
				case 22:
					tableRow.Yield = reader.GetDecimal(9);
					break;
				case 23:
					tableRow.Period = reader.Get<Periods?>(1);
					break;
				case 24:
					tableRow.Price2 = reader.GetDecimal(9);
					break;
				case 25:
					tableRow.Extref = reader.GetString(12);
					break;
				case 26:
					tableRow.Settlecode = reader.GetString(12);
					break;
				case 27:
					tableRow.Activationtime = reader.GetDateTime(6);
					break;
				case 28:
					tableRow.Clientcode = reader.GetString(12);
					break;
				case 29:
					tableRow.Marketmaker = reader.Get<YesNos>(1);
					break;
				case 30:
					tableRow.Updatetime = reader.GetDateTime(6);
					break;
				// UpdateMicroseconds (31) and Microseconds (32) are read with GetInt(6). Repoterm
				// (34) is the only other int field, read with GetInt(4).
				case 31:
					tableRow.UpdateMicroseconds = reader.GetInt(6);
					break;
				case 32:
					tableRow.Microseconds = reader.GetInt(6);
					break;
				case 33:
					tableRow.Repoflag = reader.GetString(1);
					break;
				case 34:
					tableRow.Repoterm = reader.GetInt(4);
					break;
				case 35:
					tableRow.Repovalue = reader.GetDecimal(16);
					break;
				case 36:
					tableRow.Repovaluebalance = reader.GetDecimal(16);
					break;
				case 37:
					tableRow.Repo2value = reader.GetDecimal(16);
					break;
				case 38:
					tableRow.Bankaccid = reader.GetString(12);
					break;
				case 39:
					tableRow.Startdiscount = reader.GetDecimal(9);
					break;
				case 40:
					tableRow.Valueentrytype = reader.Get<ValueEntryTypes>(1);
					break;
				case 41:
					tableRow.Activationtype = reader.Get<OrderActivationTypes?>(1);
					break;
				case 42:
					tableRow.Currencyid = reader.GetString(4);
					break;
				case 43:
					tableRow.Bankid = reader.GetString(12);
					break;
				case 44:
					tableRow.Staborder = reader.Get<YesNos>(1);
					break;
				// Index 45 is valid for Orders (Intorderno) but not here, so it throws along with
				// every other value outside 0..44.
				default:
					throw new ArgumentOutOfRangeException("index", LocalizedStrings.UnknownField.Put(index));
			}
		}

		/// <summary>
		/// Reads all 45 Oneorder fields in index order 0 through 44, and each line's method and
		/// argument equal its case in the indexed overload.
		/// </summary>
		private static void FillOneEntity(Oneorder tableRow, MicexPtrReader reader)
		{
			// Index 0, Orderno, is read from the reader's current position.
			tableRow.Orderno = reader.GetLong(12);
			tableRow.Ordertime = reader.GetDateTime(6);
			tableRow.Status = reader.Get<OrderStatuses>(1);
			tableRow.Mktlimit = reader.Get<MktLimits>(1);
			tableRow.Buysell = reader.Get<BuySells>(1);
			tableRow.Splitflag = reader.Get<SplitFlags>(1);
			tableRow.Immcancel = reader.Get<ImmCancels?>(1);
			tableRow.Brokerref = reader.GetString(20);
			tableRow.Userid = reader.GetString(12);
			tableRow.Firmid = reader.GetString(12);
			tableRow.Account = reader.GetString(12);
			tableRow.Secboard = reader.GetString(4);
			tableRow.Seccode = reader.GetString(12);
			tableRow.Price = reader.GetDecimal(9);
			tableRow.Quantity = reader.GetLong(10);
			tableRow.Hidden = reader.GetLong(10);
			tableRow.Balance = reader.GetLong(10);
			tableRow.Value = reader.GetDecimal(16);
			tableRow.Settledate = reader.GetDateTime(8);
			tableRow.Linkedorder = reader.GetLong(12);
			tableRow.Accruedint = reader.GetDecimal(16);
			tableRow.Entrytype = reader.Get<PriceEntryTypes>(1);
			tableRow.Yield = reader.GetDecimal(9);
			tableRow.Period = reader.Get<Periods?>(1);
			tableRow.Price2 = reader.GetDecimal(9);
			tableRow.Extref = reader.GetString(12);
			tableRow.Settlecode = reader.GetString(12);
			tableRow.Activationtime = reader.GetDateTime(6);
			tableRow.Clientcode = reader.GetString(12);
			tableRow.Marketmaker = reader.Get<YesNos>(1);
			tableRow.Updatetime = reader.GetDateTime(6);
			// Updatetime, UpdateMicroseconds and Microseconds are three consecutive reads at
			// indexes 30, 31 and 32, so they must stay in this order.
			tableRow.UpdateMicroseconds = reader.GetInt(6);
			tableRow.Microseconds = reader.GetInt(6);
			tableRow.Repoflag = reader.GetString(1);
			tableRow.Repoterm = reader.GetInt(4);
			tableRow.Repovalue = reader.GetDecimal(16);
			tableRow.Repovaluebalance = reader.GetDecimal(16);
			tableRow.Repo2value = reader.GetDecimal(16);
			tableRow.Bankaccid = reader.GetString(12);
			tableRow.Startdiscount = reader.GetDecimal(9);
			tableRow.Valueentrytype = reader.Get<ValueEntryTypes>(1);
			tableRow.Activationtype = reader.Get<OrderActivationTypes?>(1);
			tableRow.Currencyid = reader.GetString(4);
			tableRow.Bankid = reader.GetString(12);
			// Last read, index 44; unlike the Orders full read, no Intorderno follows.
			tableRow.Staborder = reader.Get<YesNos>(1);
		}

		/// <summary>
		/// Reads one Orders field by index, 0 to 45, for 46 fields: the Oneorder layout for indexes
		/// 0 through 44 plus Intorderno at 45. Example: index 44 sets Staborder with
		/// Get&lt;YesNos&gt;(1) in both tables, while index 45 sets Intorderno here but throws in
		/// the Oneorder overload.
		/// </summary>
		private static void FillOneEntity(Orders tableRow, int index, MicexPtrReader reader)
		{
			// Cases 0 to 44 are identical to the Oneorder switch; only case 45 is specific to this
			// table.
			switch (index)
			{
				case 0:
					tableRow.Orderno = reader.GetLong(12);
					break;
				case 1:
					tableRow.Ordertime = reader.GetDateTime(6);
					break;
				case 2:
					tableRow.Status = reader.Get<OrderStatuses>(1);
					break;
				case 3:
					tableRow.Mktlimit = reader.Get<MktLimits>(1);
					break;
				case 4:
					tableRow.Buysell = reader.Get<BuySells>(1);
					break;
				case 5:
					tableRow.Splitflag = reader.Get<SplitFlags>(1);
					break;
				case 6:
					tableRow.Immcancel = reader.Get<ImmCancels?>(1);
					break;
				case 7:
					tableRow.Brokerref = reader.GetString(20);
					break;
				case 8:
					tableRow.Userid = reader.GetString(12);
					break;
				case 9:
					tableRow.Firmid = reader.GetString(12);
					break;
				case 10:
					tableRow.Account = reader.GetString(12);
					break;
				case 11:
					tableRow.Secboard = reader.GetString(4);
					break;
				case 12:
					tableRow.Seccode = reader.GetString(12);
					break;
				case 13:
					tableRow.Price = reader.GetDecimal(9);
					break;
				case 14:
					tableRow.Quantity = reader.GetLong(10);
					break;
				case 15:
					tableRow.Hidden = reader.GetLong(10);
					break;
				case 16:
					tableRow.Balance = reader.GetLong(10);
					break;
				case 17:
					tableRow.Value = reader.GetDecimal(16);
					break;
				case 18:
					tableRow.Settledate = reader.GetDateTime(8);
					break;
				case 19:
					tableRow.Linkedorder = reader.GetLong(12);
					break;
				case 20:
					tableRow.Accruedint = reader.GetDecimal(16);
					break;
				case 21:
					tableRow.Entrytype = reader.Get<PriceEntryTypes>(1);
					break;
				case 22:
					tableRow.Yield = reader.GetDecimal(9);
					break;
				case 23:
					tableRow.Period = reader.Get<Periods?>(1);
					break;
				case 24:
					tableRow.Price2 = reader.GetDecimal(9);
					break;
				case 25:
					tableRow.Extref = reader.GetString(12);
					break;
				case 26:
					tableRow.Settlecode = reader.GetString(12);
					break;
				case 27:
					tableRow.Activationtime = reader.GetDateTime(6);
					break;
				case 28:
					tableRow.Clientcode = reader.GetString(12);
					break;
				case 29:
					tableRow.Marketmaker = reader.Get<YesNos>(1);
					break;
				case 30:
					tableRow.Updatetime = reader.GetDateTime(6);
					break;
				case 31:
					tableRow.UpdateMicroseconds = reader.GetInt(6);
					break;
				case 32:
					tableRow.Microseconds = reader.GetInt(6);
					break;
				case 33:
					tableRow.Repoflag = reader.GetString(1);
					break;
				case 34:
					tableRow.Repoterm = reader.GetInt(4);
					break;
				case 35:
					tableRow.Repovalue = reader.GetDecimal(16);
					break;
				case 36:
					tableRow.Repovaluebalance = reader.GetDecimal(16);
					break;
				case 37:
					tableRow.Repo2value = reader.GetDecimal(16);
					break;
				case 38:
					tableRow.Bankaccid = reader.GetString(12);
					break;
				case 39:
					tableRow.Startdiscount = reader.GetDecimal(9);
					break;
				case 40:
					tableRow.Valueentrytype = reader.Get<ValueEntryTypes>(1);
					break;
				case 41:
					tableRow.Activationtype = reader.Get<OrderActivationTypes?>(1);
					break;
				case 42:
					tableRow.Currencyid = reader.GetString(4);
					break;
				case 43:
					tableRow.Bankid = reader.GetString(12);
					break;
				case 44:
					tableRow.Staborder = reader.Get<YesNos>(1);
					break;
				// Intorderno is read with GetLong(12), the same method and argument as Orderno at
				// index 0.
				case 45:
					tableRow.Intorderno = reader.GetLong(12);
					break;
				// Values above 45 or below 0 throw here without touching the reader.
				default:
					throw new ArgumentOutOfRangeException("index", LocalizedStrings.UnknownField.Put(index));
			}
		}

		/// <summary>
		/// Reads all 46 Orders fields in index order. The first 45 lines are identical to the full
		/// Oneorder read, and the last one adds Intorderno.
		/// </summary>
		private static void FillOneEntity(Orders tableRow, MicexPtrReader reader)
		{
			// Index 0, Orderno, is read from the reader's current position.
			tableRow.Orderno = reader.GetLong(12);
			tableRow.Ordertime = reader.GetDateTime(6);
			tableRow.Status = reader.Get<OrderStatuses>(1);
			tableRow.Mktlimit = reader.Get<MktLimits>(1);
			tableRow.Buysell = reader.Get<BuySells>(1);
			tableRow.Splitflag = reader.Get<SplitFlags>(1);
			tableRow.Immcancel = reader.Get<ImmCancels?>(1);
			tableRow.Brokerref = reader.GetString(20);
			tableRow.Userid = reader.GetString(12);
			tableRow.Firmid = reader.GetString(12);
			tableRow.Account = reader.GetString(12);
			tableRow.Secboard = reader.GetString(4);
			tableRow.Seccode = reader.GetString(12);
			tableRow.Price = reader.GetDecimal(9);
			tableRow.Quantity = reader.GetLong(10);
			tableRow.Hidden = reader.GetLong(10);
			tableRow.Balance = reader.GetLong(10);
			tableRow.Value = reader.GetDecimal(16);
			tableRow.Settledate = reader.GetDateTime(8);
			tableRow.Linkedorder = reader.GetLong(12);
			tableRow.Accruedint = reader.GetDecimal(16);
			tableRow.Entrytype = reader.Get<PriceEntryTypes>(1);
			tableRow.Yield = reader.GetDecimal(9);
			tableRow.Period = reader.Get<Periods?>(1);
			tableRow.Price2 = reader.GetDecimal(9);
			tableRow.Extref = reader.GetString(12);
			tableRow.Settlecode = reader.GetString(12);
			tableRow.Activationtime = reader.GetDateTime(6);
			tableRow.Clientcode = reader.GetString(12);
			tableRow.Marketmaker = reader.Get<YesNos>(1);
			tableRow.Updatetime = reader.GetDateTime(6);
			tableRow.UpdateMicroseconds = reader.GetInt(6);
			tableRow.Microseconds = reader.GetInt(6);
			tableRow.Repoflag = reader.GetString(1);
			tableRow.Repoterm = reader.GetInt(4);
			tableRow.Repovalue = reader.GetDecimal(16);
			tableRow.Repovaluebalance = reader.GetDecimal(16);
			tableRow.Repo2value = reader.GetDecimal(16);
			tableRow.Bankaccid = reader.GetString(12);
			tableRow.Startdiscount = reader.GetDecimal(9);
			tableRow.Valueentrytype = reader.Get<ValueEntryTypes>(1);
			tableRow.Activationtype = reader.Get<OrderActivationTypes?>(1);
			tableRow.Currencyid = reader.GetString(4);
			tableRow.Bankid = reader.GetString(12);
			tableRow.Staborder = reader.Get<YesNos>(1);
			// Index 45 is the field Oneorder lacks, and it must stay the final read to match case
			// 45.
			tableRow.Intorderno = reader.GetLong(12);
		}
	}
}
