/*
 * Decodes records of four exchange tables, Negdeals, Onenegdeal, Oneorder and Orders, from a
 * MicexPtrReader into the matching table objects, as static overloads of MicexClient. Each table
 * has two readers. ReadRecord fills every property by calling the reader in a fixed sequence.
 * ReadField fills one property chosen by its zero-based field index. The case order of each
 * ReadField switch matches the call order in the paired ReadRecord, and each column uses the same
 * getter and argument in both, so an index names the same column whichever path a caller takes.
 * The methods share no state: progress through the data lives in the reader passed in, and the
 * table object is changed in place.
 */
namespace StockSharp.Micex.Native
{
	using Ecng.Common;

	using StockSharp.Localization;
	using StockSharp.Micex.Native.Tables;

	public partial class MicexClient
	{
		/// <summary>
		/// Fills one Negdeals property from the reader according to field, which runs from 0 to 48.
		/// Only the chosen property changes; the others keep whatever values the table already
		/// held. Adding or reordering a column means changing this switch and ReadRecord together,
		/// since both encode the same layout.
		/// </summary>
		private static void ReadField(Negdeals table, int field, MicexPtrReader reader)
		{
			// Each case reads exactly one value. The integer passed to the getter is specific to
			// the column, for example 12 for Dealno and 6 for Dealtime, and must stay equal to the
			// argument used for the same column in ReadRecord.
			switch (field)
			{
			case 0:
				table.Dealno = reader.GetLong(12);
				break;

			case 1:
				table.Dealtime = reader.GetDateTime(6);
				break;

			case 2:
				// Enum-typed columns such as Status and Buysell go through the generic Get with
				// argument 1, so the conversion from raw data to OrderStatuses or BuySells happens
				// inside the reader.
				table.Status = reader.Get<OrderStatuses>(1);
				break;

			case 3:
				table.Buysell = reader.Get<BuySells>(1);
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
				table.Price = reader.GetDecimal(9);
				break;

			case 12:
				table.Quantity = reader.GetLong(10);
				break;

			case 13:
				// Settledate uses GetDateTime(8) while Dealtime and Updatetime use GetDateTime(6).
				// The argument differs per column and must be kept as written for each one.
				table.Settledate = reader.GetDateTime(8);
				break;

			case 14:
				table.Matchref = reader.GetString(10);
				break;

			case 15:
				table.Yield = reader.GetDecimal(9);
				break;

			case 16:
				table.Price2 = reader.GetDecimal(9);
				break;

			case 17:
				table.Settlecode = reader.GetString(12);
				break;

			case 18:
				table.Value = reader.GetDecimal(16);
				break;

			case 19:
				table.Accruedint = reader.GetDecimal(16);
				break;

			case 20:
				table.Quoteno = reader.GetLong(12);
				break;

			case 21:
				table.Extref = reader.GetString(12);
				break;

			case 22:
				table.Reporate = reader.GetDecimal(9);
				break;

			case 23:
				table.Refundrate = reader.GetDecimal(9);
				break;

			case 24:
				table.Repoentry = reader.GetString(1);
				break;

			case 25:
				table.Repovalue = reader.GetDecimal(16);
				break;

			case 26:
				table.Repo2value = reader.GetDecimal(16);
				break;

			case 27:
				table.Repoterm = reader.GetInt(4);
				break;

			case 28:
				table.Startdiscount = reader.GetDecimal(9);
				break;

			case 29:
				table.Lowerdiscount = reader.GetDecimal(9);
				break;

			case 30:
				table.Upperdiscount = reader.GetDecimal(9);
				break;

			case 31:
				table.Blocksecurities = reader.Get<YesNos>(1);
				break;

			case 32:
				// Period is read with a nullable type argument, so this column can end up null,
				// unlike non-nullable enums such as Blocksecurities just before it.
				table.Period = reader.Get<Periods?>(1);
				break;

			case 33:
				table.Clientcode = reader.GetString(12);
				break;

			case 34:
				table.Updatetime = reader.GetDateTime(6);
				break;

			case 35:
				table.Balance = reader.GetLong(10);
				break;

			case 36:
				table.Originrepovalue = reader.GetDecimal(16);
				break;

			case 37:
				table.Originquantity = reader.GetLong(10);
				break;

			case 38:
				table.Origindiscount = reader.GetDecimal(9);
				break;

			case 39:
				table.Entrydate = reader.GetDateTime(8);
				break;

			case 40:
				table.Activationdate = reader.GetDateTime(8);
				break;

			case 41:
				table.Activationtime = reader.GetDateTime(6);
				break;

			case 42:
				table.Originvalue = reader.GetDecimal(16);
				break;

			case 43:
				table.Negdealentry = reader.GetString(1);
				break;

			case 44:
				table.Bankaccid = reader.GetString(12);
				break;

			case 45:
				table.Currencyid = reader.GetString(4);
				break;

			// Systemref sits at index 46 only in this table. Onenegdeal has no such column, so
			// there index 46 is Bankid and every index from 46 on is one lower than here.
			case 46:
				table.Systemref = reader.GetString(12);
				break;

			case 47:
				table.Bankid = reader.GetString(12);
				break;

			case 48:
				table.Lseccode = reader.GetString(12);
				break;

			// Any index outside 0 to 48, negative ones included, throws
			// ArgumentOutOfRangeException and leaves the table unchanged. The message is built
			// from LocalizedStrings.UnknownField with the offending index put into it.
			default:
				throw new System.ArgumentOutOfRangeException(Unknown.ToId("IyQnIy89KicrX1tIKEVZQkJDR15QXlkpRVdeSSU4TVgqIk5XVjY5OEBQPjI="), LocalizedStrings.UnknownField.Put(field));
			}
		}

		/// <summary>
		/// Fills every Negdeals property in one pass, 49 reads in column order. No index or offset
		/// is passed, so the sequence of calls itself defines the layout. Swapping two lines would
		/// put each value into the wrong property, and dropping one would shift all later columns.
		/// Every property is overwritten, so nothing from a previous record survives.
		/// </summary>
		private static void ReadRecord(Negdeals table, MicexPtrReader reader)
		{
			// Dealno comes first, matching case 0 of ReadField. The following reads keep that
			// correspondence case by case down to Lseccode at index 48.
			table.Dealno = reader.GetLong(12);
			table.Dealtime = reader.GetDateTime(6);
			table.Status = reader.Get<OrderStatuses>(1);
			table.Buysell = reader.Get<BuySells>(1);
			table.Brokerref = reader.GetString(20);
			table.Userid = reader.GetString(12);
			table.Firmid = reader.GetString(12);
			table.Cpfirmid = reader.GetString(12);
			table.Account = reader.GetString(12);
			table.Secboard = reader.GetString(4);
			table.Seccode = reader.GetString(12);
			table.Price = reader.GetDecimal(9);
			table.Quantity = reader.GetLong(10);
			table.Settledate = reader.GetDateTime(8);
			table.Matchref = reader.GetString(10);
			table.Yield = reader.GetDecimal(9);
			table.Price2 = reader.GetDecimal(9);
			table.Settlecode = reader.GetString(12);
			table.Value = reader.GetDecimal(16);
			table.Accruedint = reader.GetDecimal(16);
			table.Quoteno = reader.GetLong(12);
			table.Extref = reader.GetString(12);
			table.Reporate = reader.GetDecimal(9);
			table.Refundrate = reader.GetDecimal(9);
			table.Repoentry = reader.GetString(1);
			table.Repovalue = reader.GetDecimal(16);
			table.Repo2value = reader.GetDecimal(16);
			table.Repoterm = reader.GetInt(4);
			table.Startdiscount = reader.GetDecimal(9);
			table.Lowerdiscount = reader.GetDecimal(9);
			table.Upperdiscount = reader.GetDecimal(9);
			table.Blocksecurities = reader.Get<YesNos>(1);
			// As in ReadField, Period uses Periods? here, so a null result is stored as is.
			table.Period = reader.Get<Periods?>(1);
			table.Clientcode = reader.GetString(12);
			table.Updatetime = reader.GetDateTime(6);
			table.Balance = reader.GetLong(10);
			table.Originrepovalue = reader.GetDecimal(16);
			table.Originquantity = reader.GetLong(10);
			table.Origindiscount = reader.GetDecimal(9);
			table.Entrydate = reader.GetDateTime(8);
			table.Activationdate = reader.GetDateTime(8);
			table.Activationtime = reader.GetDateTime(6);
			table.Originvalue = reader.GetDecimal(16);
			table.Negdealentry = reader.GetString(1);
			table.Bankaccid = reader.GetString(12);
			table.Currencyid = reader.GetString(4);
			// Systemref is read between Currencyid and Bankid; this is the one read that the
			// Onenegdeal version omits.
			table.Systemref = reader.GetString(12);
			table.Bankid = reader.GetString(12);
			table.Lseccode = reader.GetString(12);
		}

		/// <summary>
		/// Same decoding as the Negdeals ReadField but for Onenegdeal, with indices 0 to 47.
		/// Columns 0 to 45 match Negdeals exactly. Bankid and Lseccode then follow directly,
		/// because there is no Systemref column. For example, field 46 fills Systemref on a
		/// Negdeals table but Bankid here.
		/// </summary>
		private static void ReadField(Onenegdeal table, int field, MicexPtrReader reader)
		{
			switch (field)
			{
			case 0:
				table.Dealno = reader.GetLong(12);
				break;

			case 1:
				table.Dealtime = reader.GetDateTime(6);
				break;

			case 2:
				table.Status = reader.Get<OrderStatuses>(1);
				break;

			case 3:
				table.Buysell = reader.Get<BuySells>(1);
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
				table.Price = reader.GetDecimal(9);
				break;

			case 12:
				table.Quantity = reader.GetLong(10);
				break;

			case 13:
				table.Settledate = reader.GetDateTime(8);
				break;

			case 14:
				table.Matchref = reader.GetString(10);
				break;

			case 15:
				table.Yield = reader.GetDecimal(9);
				break;

			case 16:
				table.Price2 = reader.GetDecimal(9);
				break;

			case 17:
				table.Settlecode = reader.GetString(12);
				break;

			case 18:
				table.Value = reader.GetDecimal(16);
				break;

			case 19:
				table.Accruedint = reader.GetDecimal(16);
				break;

			case 20:
				table.Quoteno = reader.GetLong(12);
				break;

			case 21:
				table.Extref = reader.GetString(12);
				break;

			case 22:
				table.Reporate = reader.GetDecimal(9);
				break;

			case 23:
				table.Refundrate = reader.GetDecimal(9);
				break;

			case 24:
				table.Repoentry = reader.GetString(1);
				break;

			case 25:
				table.Repovalue = reader.GetDecimal(16);
				break;

			case 26:
				table.Repo2value = reader.GetDecimal(16);
				break;

			case 27:
				table.Repoterm = reader.GetInt(4);
				break;

			case 28:
				table.Startdiscount = reader.GetDecimal(9);
				break;

			case 29:
				table.Lowerdiscount = reader.GetDecimal(9);
				break;

			case 30:
				table.Upperdiscount = reader.GetDecimal(9);
				break;

			case 31:
				table.Blocksecurities = reader.Get<YesNos>(1);
				break;

			case 32:
				table.Period = reader.Get<Periods?>(1);
				break;

			case 33:
				table.Clientcode = reader.GetString(12);
				break;

			case 34:
				table.Updatetime = reader.GetDateTime(6);
				break;

			case 35:
				table.Balance = reader.GetLong(10);
				break;

			case 36:
				table.Originrepovalue = reader.GetDecimal(16);
				break;

			case 37:
				table.Originquantity = reader.GetLong(10);
				break;

			case 38:
				table.Origindiscount = reader.GetDecimal(9);
				break;

			case 39:
				table.Entrydate = reader.GetDateTime(8);
				break;

			case 40:
				table.Activationdate = reader.GetDateTime(8);
				break;

			case 41:
				table.Activationtime = reader.GetDateTime(6);
				break;

			case 42:
				table.Originvalue = reader.GetDecimal(16);
				break;

			case 43:
				table.Negdealentry = reader.GetString(1);
				break;

			case 44:
				table.Bankaccid = reader.GetString(12);
				break;

			case 45:
				table.Currencyid = reader.GetString(4);
				break;

			// Index 46 is Bankid here, read with argument 12, not Systemref as in Negdeals.
			case 46:
				table.Bankid = reader.GetString(12);
				break;

			case 47:
				table.Lseccode = reader.GetString(12);
				break;

			// Indices above 47 or below 0 throw ArgumentOutOfRangeException with the localized
			// unknown-field message, leaving the table untouched.
			default:
				throw new System.ArgumentOutOfRangeException(Unknown.ToId("IyQnIy89KicrX1tIKEVZQkJDR15QXlkpRVdeSSU4TVgqIk5XVjY5OEBQPjU="), LocalizedStrings.UnknownField.Put(field));
			}
		}

		/// <summary>
		/// Fills all 48 Onenegdeal properties in index order. The sequence equals the Negdeals
		/// ReadRecord minus the Systemref read. A record laid out for one table therefore does not
		/// fit the other, even though most property names agree.
		/// </summary>
		private static void ReadRecord(Onenegdeal table, MicexPtrReader reader)
		{
			table.Dealno = reader.GetLong(12);
			table.Dealtime = reader.GetDateTime(6);
			table.Status = reader.Get<OrderStatuses>(1);
			table.Buysell = reader.Get<BuySells>(1);
			table.Brokerref = reader.GetString(20);
			table.Userid = reader.GetString(12);
			table.Firmid = reader.GetString(12);
			table.Cpfirmid = reader.GetString(12);
			table.Account = reader.GetString(12);
			table.Secboard = reader.GetString(4);
			table.Seccode = reader.GetString(12);
			table.Price = reader.GetDecimal(9);
			table.Quantity = reader.GetLong(10);
			table.Settledate = reader.GetDateTime(8);
			table.Matchref = reader.GetString(10);
			table.Yield = reader.GetDecimal(9);
			table.Price2 = reader.GetDecimal(9);
			table.Settlecode = reader.GetString(12);
			table.Value = reader.GetDecimal(16);
			table.Accruedint = reader.GetDecimal(16);
			table.Quoteno = reader.GetLong(12);
			table.Extref = reader.GetString(12);
			table.Reporate = reader.GetDecimal(9);
			table.Refundrate = reader.GetDecimal(9);
			table.Repoentry = reader.GetString(1);
			table.Repovalue = reader.GetDecimal(16);
			table.Repo2value = reader.GetDecimal(16);
			table.Repoterm = reader.GetInt(4);
			table.Startdiscount = reader.GetDecimal(9);
			table.Lowerdiscount = reader.GetDecimal(9);
			table.Upperdiscount = reader.GetDecimal(9);
			table.Blocksecurities = reader.Get<YesNos>(1);
			table.Period = reader.Get<Periods?>(1);
			table.Clientcode = reader.GetString(12);
			table.Updatetime = reader.GetDateTime(6);
			table.Balance = reader.GetLong(10);
			table.Originrepovalue = reader.GetDecimal(16);
			table.Originquantity = reader.GetLong(10);
			table.Origindiscount = reader.GetDecimal(9);
			table.Entrydate = reader.GetDateTime(8);
			table.Activationdate = reader.GetDateTime(8);
			table.Activationtime = reader.GetDateTime(6);
			table.Originvalue = reader.GetDecimal(16);
			table.Negdealentry = reader.GetString(1);
			table.Bankaccid = reader.GetString(12);
			table.Currencyid = reader.GetString(4);
			// Bankid follows Currencyid directly, which is what makes index 46 map to it in
			// ReadField.
			table.Bankid = reader.GetString(12);
			table.Lseccode = reader.GetString(12);
		}

		/// <summary>
		/// Sets one Oneorder property for a field index from 0 to 44. The column set differs from
		/// the deal tables. It adds order-only columns such as Mktlimit, Splitflag, Hidden,
		/// Linkedorder and the two microsecond counts. It also places shared columns at other
		/// indices, for example Account at 10 and Price at 13 instead of 8 and 11, so index numbers
		/// cannot be carried over from Negdeals.
		/// </summary>
		private static void ReadField(Oneorder table, int field, MicexPtrReader reader)
		{
			switch (field)
			{
			case 0:
				table.Orderno = reader.GetLong(12);
				break;

			case 1:
				table.Ordertime = reader.GetDateTime(6);
				break;

			case 2:
				table.Status = reader.Get<OrderStatuses>(1);
				break;

			case 3:
				table.Mktlimit = reader.Get<MktLimits>(1);
				break;

			case 4:
				table.Buysell = reader.Get<BuySells>(1);
				break;

			case 5:
				table.Splitflag = reader.Get<SplitFlags>(1);
				break;

			case 6:
				// Immcancel is read as a nullable enum, like Period and Activationtype further
				// down, so each of these three properties may be null.
				table.Immcancel = reader.Get<ImmCancels?>(1);
				break;

			case 7:
				table.Brokerref = reader.GetString(20);
				break;

			case 8:
				table.Userid = reader.GetString(12);
				break;

			case 9:
				table.Firmid = reader.GetString(12);
				break;

			case 10:
				table.Account = reader.GetString(12);
				break;

			case 11:
				table.Secboard = reader.GetString(4);
				break;

			case 12:
				table.Seccode = reader.GetString(12);
				break;

			case 13:
				table.Price = reader.GetDecimal(9);
				break;

			case 14:
				table.Quantity = reader.GetLong(10);
				break;

			case 15:
				table.Hidden = reader.GetLong(10);
				break;

			case 16:
				table.Balance = reader.GetLong(10);
				break;

			case 17:
				table.Value = reader.GetDecimal(16);
				break;

			case 18:
				table.Settledate = reader.GetDateTime(8);
				break;

			case 19:
				table.Linkedorder = reader.GetLong(12);
				break;

			case 20:
				table.Accruedint = reader.GetDecimal(16);
				break;

			case 21:
				table.Entrytype = reader.Get<PriceEntryTypes>(1);
				break;

			case 22:
				table.Yield = reader.GetDecimal(9);
				break;

			case 23:
				table.Period = reader.Get<Periods?>(1);
				break;

			case 24:
				table.Price2 = reader.GetDecimal(9);
				break;

			case 25:
				table.Extref = reader.GetString(12);
				break;

			case 26:
				table.Settlecode = reader.GetString(12);
				break;

			case 27:
				table.Activationtime = reader.GetDateTime(6);
				break;

			case 28:
				table.Clientcode = reader.GetString(12);
				break;

			case 29:
				table.Marketmaker = reader.Get<YesNos>(1);
				break;

			case 30:
				table.Updatetime = reader.GetDateTime(6);
				break;

			// UpdateMicroseconds and Microseconds are read with GetInt(6) as separate integers.
			// This method stores them on their own and does not merge them into Updatetime or
			// Ordertime.
			case 31:
				table.UpdateMicroseconds = reader.GetInt(6);
				break;

			case 32:
				table.Microseconds = reader.GetInt(6);
				break;

			case 33:
				table.Repoflag = reader.GetString(1);
				break;

			case 34:
				table.Repoterm = reader.GetInt(4);
				break;

			case 35:
				table.Repovalue = reader.GetDecimal(16);
				break;

			case 36:
				table.Repovaluebalance = reader.GetDecimal(16);
				break;

			case 37:
				table.Repo2value = reader.GetDecimal(16);
				break;

			case 38:
				table.Bankaccid = reader.GetString(12);
				break;

			case 39:
				table.Startdiscount = reader.GetDecimal(9);
				break;

			case 40:
				table.Valueentrytype = reader.Get<ValueEntryTypes>(1);
				break;

			case 41:
				table.Activationtype = reader.Get<OrderActivationTypes?>(1);
				break;

			case 42:
				table.Currencyid = reader.GetString(4);
				break;

			case 43:
				table.Bankid = reader.GetString(12);
				break;

			case 44:
				table.Staborder = reader.Get<YesNos>(1);
				break;

			// Indices beyond 44 throw ArgumentOutOfRangeException with the localized unknown-field
			// message. This includes 45, which the Orders overload accepts as Intorderno.
			default:
				throw new System.ArgumentOutOfRangeException(Unknown.ToId("IyQnIy89KicrX1tIKEVZQkJDR15QXlkpRVdeSSU4TVgqIk5XVjY5OEBQPjA="), LocalizedStrings.UnknownField.Put(field));
			}
		}

		/// <summary>
		/// Fills all 45 Oneorder properties in the same order as the ReadField cases, from Orderno
		/// to Staborder. As with the other ReadRecord overloads, the line order is the record
		/// layout, so it must be changed in step with the switch above.
		/// </summary>
		private static void ReadRecord(Oneorder table, MicexPtrReader reader)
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
			// Activationtime is a DateTime read with argument 6. It is separate from
			// Activationtype near the end, which is a nullable enum.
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
			table.Valueentrytype = reader.Get<ValueEntryTypes>(1);
			table.Activationtype = reader.Get<OrderActivationTypes?>(1);
			table.Currencyid = reader.GetString(4);
			table.Bankid = reader.GetString(12);
			table.Staborder = reader.Get<YesNos>(1);
		}

		/// <summary>
		/// Sets one Orders property for an index from 0 to 45. Indices 0 to 44 are identical to
		/// Oneorder in property, getter and argument. Orders only adds Intorderno at 45, so any
		/// index valid for Oneorder is valid here with the same meaning.
		/// </summary>
		private static void ReadField(Orders table, int field, MicexPtrReader reader)
		{
			switch (field)
			{
			case 0:
				table.Orderno = reader.GetLong(12);
				break;

			case 1:
				table.Ordertime = reader.GetDateTime(6);
				break;

			case 2:
				table.Status = reader.Get<OrderStatuses>(1);
				break;

			case 3:
				table.Mktlimit = reader.Get<MktLimits>(1);
				break;

			case 4:
				table.Buysell = reader.Get<BuySells>(1);
				break;

			case 5:
				table.Splitflag = reader.Get<SplitFlags>(1);
				break;

			case 6:
				table.Immcancel = reader.Get<ImmCancels?>(1);
				break;

			case 7:
				table.Brokerref = reader.GetString(20);
				break;

			case 8:
				table.Userid = reader.GetString(12);
				break;

			case 9:
				table.Firmid = reader.GetString(12);
				break;

			case 10:
				table.Account = reader.GetString(12);
				break;

			case 11:
				table.Secboard = reader.GetString(4);
				break;

			case 12:
				table.Seccode = reader.GetString(12);
				break;

			case 13:
				table.Price = reader.GetDecimal(9);
				break;

			case 14:
				table.Quantity = reader.GetLong(10);
				break;

			case 15:
				table.Hidden = reader.GetLong(10);
				break;

			case 16:
				table.Balance = reader.GetLong(10);
				break;

			case 17:
				table.Value = reader.GetDecimal(16);
				break;

			case 18:
				table.Settledate = reader.GetDateTime(8);
				break;

			case 19:
				table.Linkedorder = reader.GetLong(12);
				break;

			case 20:
				table.Accruedint = reader.GetDecimal(16);
				break;

			case 21:
				table.Entrytype = reader.Get<PriceEntryTypes>(1);
				break;

			case 22:
				table.Yield = reader.GetDecimal(9);
				break;

			case 23:
				table.Period = reader.Get<Periods?>(1);
				break;

			case 24:
				table.Price2 = reader.GetDecimal(9);
				break;

			case 25:
				table.Extref = reader.GetString(12);
				break;

			case 26:
				table.Settlecode = reader.GetString(12);
				break;

			case 27:
				table.Activationtime = reader.GetDateTime(6);
				break;

			case 28:
				table.Clientcode = reader.GetString(12);
				break;

			case 29:
				table.Marketmaker = reader.Get<YesNos>(1);
				break;

			case 30:
				table.Updatetime = reader.GetDateTime(6);
				break;

			case 31:
				table.UpdateMicroseconds = reader.GetInt(6);
				break;

			case 32:
				table.Microseconds = reader.GetInt(6);
				break;

			case 33:
				table.Repoflag = reader.GetString(1);
				break;

			case 34:
				table.Repoterm = reader.GetInt(4);
				break;

			case 35:
				table.Repovalue = reader.GetDecimal(16);
				break;

			case 36:
				table.Repovaluebalance = reader.GetDecimal(16);
				break;

			case 37:
				table.Repo2value = reader.GetDecimal(16);
				break;

			case 38:
				table.Bankaccid = reader.GetString(12);
				break;

			case 39:
				table.Startdiscount = reader.GetDecimal(9);
				break;

			case 40:
				table.Valueentrytype = reader.Get<ValueEntryTypes>(1);
				break;

			case 41:
				table.Activationtype = reader.Get<OrderActivationTypes?>(1);
				break;

			case 42:
				table.Currencyid = reader.GetString(4);
				break;

			case 43:
				table.Bankid = reader.GetString(12);
				break;

			case 44:
				table.Staborder = reader.Get<YesNos>(1);
				break;

			// Intorderno is the single extra column of Orders, read as a long with argument 12
			// like Orderno.
			case 45:
				table.Intorderno = reader.GetLong(12);
				break;

			// Only indices below 0 or above 45 reach this branch, which throws
			// ArgumentOutOfRangeException with the localized unknown-field message.
			default:
				throw new System.ArgumentOutOfRangeException(Unknown.ToId("IyQnIy89KicrX1tIKEVZQkJDR15QXlkpRVdeSSU4TVgqIk5XVjY5OEBQPi0="), LocalizedStrings.UnknownField.Put(field));
			}
		}

		/// <summary>
		/// Fills all 46 Orders properties in index order: the same 45 reads as the Oneorder
		/// ReadRecord, followed by Intorderno. Every property is overwritten on each call.
		/// </summary>
		private static void ReadRecord(Orders table, MicexPtrReader reader)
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
			table.Valueentrytype = reader.Get<ValueEntryTypes>(1);
			table.Activationtype = reader.Get<OrderActivationTypes?>(1);
			table.Currencyid = reader.GetString(4);
			table.Bankid = reader.GetString(12);
			table.Staborder = reader.Get<YesNos>(1);
			// Intorderno is read last, matching its index 45 in ReadField; placing it earlier
			// would shift every value after it into the wrong property.
			table.Intorderno = reader.GetLong(12);
		}
	}
}
