/*
 * Copies MICEX table rows from a MicexPtrReader into row objects, as static Fill overloads of the
 * MicexClient partial class. Most row types get two overloads. The full-row form reads every field
 * in a fixed order. The indexed form takes a fieldIndex, reads only that field, and throws
 * ArgumentOutOfRangeException for an index it has no case for. Negdeals has only the full-row
 * form. No reader call takes an offset, so the order of the calls decides which value lands in
 * which property. The indexed cases follow that same order, so both forms of a type must be edited
 * together.
 */
namespace StockSharp.Micex.Native
{
	using System;
	using System.ComponentModel;

	using Ecng.Common;

	using StockSharp.Localization;
	using StockSharp.Logging;
	using StockSharp.Micex.Native.Tables;

	/// <summary>
	/// MICEX client.
	/// </summary>
	public partial class MicexClient : BaseLogReceiver
	{
		/// <summary>
		/// Reads all 25 Negdeals fields in order. They run from deal number, time, status and side,
		/// through firms, account, instrument, price and quantity, to settlement and bank details.
		/// Moving or dropping a statement shifts every later property onto another field's data.
		/// </summary>
		static void Fill(Negdeals e, MicexPtrReader r)
		{
			e.Dealno = r.GetLong(12);
			e.Dealtime = r.GetDateTime(6);
			// Enum fields such as Status and Buysell are read with Get<T>(1), so the reader
			// returns the typed enum value directly.
			e.Status = r.Get<OrderStatuses>(1);
			e.Buysell = r.Get<BuySells>(1);
			e.Brokerref = r.GetString(20);
			e.Userid = r.GetString(12);
			e.Firmid = r.GetString(12);
			e.Cpfirmid = r.GetString(12);
			e.Account = r.GetString(12);
			e.Secboard = r.GetString(4);
			e.Seccode = r.GetString(12);
			// The integer argument differs per field: 9 here, 10 for Quantity and 16 for Value.
			// The same argument is repeated in the matching indexed case, so both paths read a
			// field the same way.
			e.Price = r.GetDecimal(9);
			e.Quantity = r.GetLong(10);
			e.Settledate = r.GetDateTime(8);
			e.Matchref = r.GetString(10);
			e.Settlecode = r.GetString(12);
			e.Value = r.GetDecimal(16);
			e.Extref = r.GetString(12);
			e.Period = r.Get<Periods>(1);
			e.Clientcode = r.GetString(12);
			e.Updatetime = r.GetDateTime(6);
			e.Bankaccid = r.GetString(12);
			e.Baseprice = r.GetDecimal(9);
			e.Currencyid = r.GetString(4);
			e.Bankid = r.GetString(12);
		}

		/// <summary>
		/// Reads one Onenegdeal field chosen by fieldIndex, from 0 to 24, in the order of the
		/// full-row overload below. For example, fieldIndex 11 reads Price with GetDecimal(9),
		/// which is the twelfth statement there.
		/// </summary>
		static void Fill(Onenegdeal e, int fieldIndex, MicexPtrReader r)
		{
			switch (fieldIndex)
			{
				case 0:
					e.Dealno = r.GetLong(12);
					return;
				case 1:
					e.Dealtime = r.GetDateTime(6);
					return;
				case 2:
					e.Status = r.Get<OrderStatuses>(1);
					return;
				case 3:
					e.Buysell = r.Get<BuySells>(1);
					return;
				case 4:
					e.Brokerref = r.GetString(20);
					return;
				case 5:
					e.Userid = r.GetString(12);
					return;
				case 6:
					e.Firmid = r.GetString(12);
					return;
				case 7:
					e.Cpfirmid = r.GetString(12);
					return;
				case 8:
					e.Account = r.GetString(12);
					return;
				case 9:
					e.Secboard = r.GetString(4);
					return;
				case 10:
					e.Seccode = r.GetString(12);
					return;
				case 11:
					e.Price = r.GetDecimal(9);
					return;
				case 12:
					e.Quantity = r.GetLong(10);
					return;
				case 13:
					e.Settledate = r.GetDateTime(8);
					return;
				case 14:
					e.Matchref = r.GetString(10);
					return;
				case 15:
					e.Settlecode = r.GetString(12);
					return;
				case 16:
					e.Value = r.GetDecimal(16);
					return;
				case 17:
					e.Extref = r.GetString(12);
					return;
				case 18:
					e.Period = r.Get<Periods>(1);
					return;
				case 19:
					e.Clientcode = r.GetString(12);
					return;
				case 20:
					e.Updatetime = r.GetDateTime(6);
					return;
				case 21:
					e.Bankaccid = r.GetString(12);
					return;
				case 22:
					e.Baseprice = r.GetDecimal(9);
					return;
				case 23:
					e.Currencyid = r.GetString(4);
					return;
				case 24:
					e.Bankid = r.GetString(12);
					return;
				default:
					// Any index without a case lands here, such as 25 or a negative value. The
					// exception names the parameter and carries the localized UnknownField text,
					// with the offending index inserted by Put.
					throw new ArgumentOutOfRangeException(nameof(fieldIndex), LocalizedStrings.UnknownField.Put(fieldIndex));
			}
		}

		/// <summary>
		/// Full-row form of the indexed overload above. It has the same 25 reads and arguments as
		/// the Negdeals overload. A field added to one Onenegdeal overload needs a matching
		/// statement or case in the other.
		/// </summary>
		static void Fill(Onenegdeal e, MicexPtrReader r)
		{
			e.Dealno = r.GetLong(12);
			e.Dealtime = r.GetDateTime(6);
			e.Status = r.Get<OrderStatuses>(1);
			e.Buysell = r.Get<BuySells>(1);
			e.Brokerref = r.GetString(20);
			e.Userid = r.GetString(12);
			e.Firmid = r.GetString(12);
			e.Cpfirmid = r.GetString(12);
			e.Account = r.GetString(12);
			e.Secboard = r.GetString(4);
			e.Seccode = r.GetString(12);
			e.Price = r.GetDecimal(9);
			e.Quantity = r.GetLong(10);
			e.Settledate = r.GetDateTime(8);
			e.Matchref = r.GetString(10);
			e.Settlecode = r.GetString(12);
			e.Value = r.GetDecimal(16);
			e.Extref = r.GetString(12);
			e.Period = r.Get<Periods>(1);
			e.Clientcode = r.GetString(12);
			e.Updatetime = r.GetDateTime(6);
			e.Bankaccid = r.GetString(12);
			e.Baseprice = r.GetDecimal(9);
			e.Currencyid = r.GetString(4);
			e.Bankid = r.GetString(12);
		}

		/// <summary>
		/// Reads one Oneorder field for indices 0 to 30, so there are 31 cases in all. Case 25
		/// reads UpdateMicroseconds and case 26 reads Microseconds, both with GetInt(6), right
		/// after Updatetime at 24.
		/// </summary>
		static void Fill(Oneorder e, int fieldIndex, MicexPtrReader r)
		{
			switch (fieldIndex)
			{
				case 0:
					e.Orderno = r.GetLong(12);
					return;
				case 1:
					e.Ordertime = r.GetDateTime(6);
					return;
				case 2:
					e.Status = r.Get<OrderStatuses>(1);
					return;
				case 3:
					e.Mktlimit = r.Get<MktLimits>(1);
					return;
				case 4:
					e.Buysell = r.Get<BuySells>(1);
					return;
				case 5:
					e.Splitflag = r.Get<SplitFlags>(1);
					return;
				case 6:
					// The nullable ImmCancels? is the type argument here, so Immcancel can hold
					// null as well as an enum value.
					e.Immcancel = r.Get<ImmCancels?>(1);
					return;
				case 7:
					e.Brokerref = r.GetString(20);
					return;
				case 8:
					e.Userid = r.GetString(12);
					return;
				case 9:
					e.Firmid = r.GetString(12);
					return;
				case 10:
					e.Account = r.GetString(12);
					return;
				case 11:
					e.Secboard = r.GetString(4);
					return;
				case 12:
					e.Seccode = r.GetString(12);
					return;
				case 13:
					e.Price = r.GetDecimal(9);
					return;
				case 14:
					e.Quantity = r.GetLong(10);
					return;
				case 15:
					e.Hidden = r.GetLong(10);
					return;
				case 16:
					e.Balance = r.GetLong(10);
					return;
				case 17:
					e.Value = r.GetDecimal(16);
					return;
				case 18:
					e.Settledate = r.GetDateTime(8);
					return;
				case 19:
					e.Linkedorder = r.GetLong(12);
					return;
				case 20:
					// Entrytype is another one-argument enum read. It sits between Linkedorder and
					// Period, which fixes its index at 20.
					e.Entrytype = r.Get<PriceEntryTypes>(1);
					return;
				case 21:
					e.Period = r.Get<Periods>(1);
					return;
				case 22:
					e.Extref = r.GetString(12);
					return;
				case 23:
					e.Clientcode = r.GetString(12);
					return;
				case 24:
					e.Updatetime = r.GetDateTime(6);
					return;
				case 25:
					e.UpdateMicroseconds = r.GetInt(6);
					return;
				case 26:
					e.Microseconds = r.GetInt(6);
					return;
				case 27:
					e.Bankaccid = r.GetString(12);
					return;
				case 28:
					e.Currencyid = r.GetString(4);
					return;
				case 29:
					e.Bankid = r.GetString(12);
					return;
				case 30:
					e.Intorderno = r.GetLong(12);
					return;
				default:
					// Index 31 and above, or any negative index, throws here. It does not leave
					// the row unchanged silently.
					throw new ArgumentOutOfRangeException(nameof(fieldIndex), LocalizedStrings.UnknownField.Put(fieldIndex));
			}
		}

		/// <summary>
		/// Reads the whole Oneorder row in case order, from Orderno to Intorderno. Hidden and
		/// Balance follow Quantity and use the same GetLong(10) call.
		/// </summary>
		static void Fill(Oneorder e, MicexPtrReader r)
		{
			e.Orderno = r.GetLong(12);
			e.Ordertime = r.GetDateTime(6);
			e.Status = r.Get<OrderStatuses>(1);
			e.Mktlimit = r.Get<MktLimits>(1);
			e.Buysell = r.Get<BuySells>(1);
			e.Splitflag = r.Get<SplitFlags>(1);
			e.Immcancel = r.Get<ImmCancels?>(1);
			e.Brokerref = r.GetString(20);
			e.Userid = r.GetString(12);
			e.Firmid = r.GetString(12);
			e.Account = r.GetString(12);
			e.Secboard = r.GetString(4);
			e.Seccode = r.GetString(12);
			e.Price = r.GetDecimal(9);
			e.Quantity = r.GetLong(10);
			e.Hidden = r.GetLong(10);
			e.Balance = r.GetLong(10);
			e.Value = r.GetDecimal(16);
			e.Settledate = r.GetDateTime(8);
			e.Linkedorder = r.GetLong(12);
			e.Entrytype = r.Get<PriceEntryTypes>(1);
			e.Period = r.Get<Periods>(1);
			e.Extref = r.GetString(12);
			e.Clientcode = r.GetString(12);
			e.Updatetime = r.GetDateTime(6);
			e.UpdateMicroseconds = r.GetInt(6);
			e.Microseconds = r.GetInt(6);
			e.Bankaccid = r.GetString(12);
			e.Currencyid = r.GetString(4);
			e.Bankid = r.GetString(12);
			e.Intorderno = r.GetLong(12);
		}

		/// <summary>
		/// Orders uses the same 31-field layout, case numbers and reader arguments as Oneorder. The
		/// code is duplicated, so a change to one type's overloads is not carried over to the
		/// other.
		/// </summary>
		static void Fill(Orders e, int fieldIndex, MicexPtrReader r)
		{
			switch (fieldIndex)
			{
				case 0:
					e.Orderno = r.GetLong(12);
					return;
				case 1:
					e.Ordertime = r.GetDateTime(6);
					return;
				case 2:
					e.Status = r.Get<OrderStatuses>(1);
					return;
				case 3:
					e.Mktlimit = r.Get<MktLimits>(1);
					return;
				case 4:
					e.Buysell = r.Get<BuySells>(1);
					return;
				case 5:
					e.Splitflag = r.Get<SplitFlags>(1);
					return;
				case 6:
					e.Immcancel = r.Get<ImmCancels?>(1);
					return;
				case 7:
					e.Brokerref = r.GetString(20);
					return;
				case 8:
					e.Userid = r.GetString(12);
					return;
				case 9:
					e.Firmid = r.GetString(12);
					return;
				case 10:
					e.Account = r.GetString(12);
					return;
				case 11:
					e.Secboard = r.GetString(4);
					return;
				case 12:
					e.Seccode = r.GetString(12);
					return;
				case 13:
					e.Price = r.GetDecimal(9);
					return;
				case 14:
					e.Quantity = r.GetLong(10);
					return;
				case 15:
					e.Hidden = r.GetLong(10);
					return;
				case 16:
					e.Balance = r.GetLong(10);
					return;
				case 17:
					e.Value = r.GetDecimal(16);
					return;
				case 18:
					e.Settledate = r.GetDateTime(8);
					return;
				case 19:
					e.Linkedorder = r.GetLong(12);
					return;
				case 20:
					e.Entrytype = r.Get<PriceEntryTypes>(1);
					return;
				case 21:
					e.Period = r.Get<Periods>(1);
					return;
				case 22:
					e.Extref = r.GetString(12);
					return;
				case 23:
					e.Clientcode = r.GetString(12);
					return;
				case 24:
					e.Updatetime = r.GetDateTime(6);
					return;
				case 25:
					e.UpdateMicroseconds = r.GetInt(6);
					return;
				case 26:
					e.Microseconds = r.GetInt(6);
					return;
				case 27:
					e.Bankaccid = r.GetString(12);
					return;
				case 28:
					e.Currencyid = r.GetString(4);
					return;
				case 29:
					e.Bankid = r.GetString(12);
					return;
				case 30:
					e.Intorderno = r.GetLong(12);
					return;
				default:
					throw new ArgumentOutOfRangeException(nameof(fieldIndex), LocalizedStrings.UnknownField.Put(fieldIndex));
			}
		}

		/// <summary>
		/// Full-row Orders read. The statement order must match the case order of the indexed
		/// overload. For example, Linkedorder is the twentieth statement here and case 19 above.
		/// </summary>
		static void Fill(Orders e, MicexPtrReader r)
		{
			e.Orderno = r.GetLong(12);
			e.Ordertime = r.GetDateTime(6);
			e.Status = r.Get<OrderStatuses>(1);
			e.Mktlimit = r.Get<MktLimits>(1);
			e.Buysell = r.Get<BuySells>(1);
			e.Splitflag = r.Get<SplitFlags>(1);
			e.Immcancel = r.Get<ImmCancels?>(1);
			e.Brokerref = r.GetString(20);
			e.Userid = r.GetString(12);
			e.Firmid = r.GetString(12);
			e.Account = r.GetString(12);
			e.Secboard = r.GetString(4);
			e.Seccode = r.GetString(12);
			e.Price = r.GetDecimal(9);
			e.Quantity = r.GetLong(10);
			e.Hidden = r.GetLong(10);
			e.Balance = r.GetLong(10);
			e.Value = r.GetDecimal(16);
			e.Settledate = r.GetDateTime(8);
			e.Linkedorder = r.GetLong(12);
			e.Entrytype = r.Get<PriceEntryTypes>(1);
			e.Period = r.Get<Periods>(1);
			e.Extref = r.GetString(12);
			e.Clientcode = r.GetString(12);
			e.Updatetime = r.GetDateTime(6);
			e.UpdateMicroseconds = r.GetInt(6);
			e.Microseconds = r.GetInt(6);
			e.Bankaccid = r.GetString(12);
			e.Currencyid = r.GetString(4);
			e.Bankid = r.GetString(12);
			e.Intorderno = r.GetLong(12);
		}

		/// <summary>
		/// Reads one Positions field for indices 0 to 17. Indices 0 to 4 are strings, 5 to 16 are
		/// twelve decimals read with argument 17, and 17 is the Posngroup enum.
		/// </summary>
		static void Fill(Positions e, int fieldIndex, MicexPtrReader r)
		{
			switch (fieldIndex)
			{
				case 0:
					e.Firmid = r.GetString(12);
					return;
				case 1:
					e.Currcode = r.GetString(4);
					return;
				case 2:
					e.Tag = r.GetString(4);
					return;
				case 3:
					e.Bankaccid = r.GetString(12);
					return;
				case 4:
					// Description uses argument 30, the same value used for the Postype
					// description. It is larger than any other string read in these overloads.
					e.Description = r.GetString(30);
					return;
				case 5:
					e.Openbal = r.GetDecimal(17);
					return;
				case 6:
					e.Currentpos = r.GetDecimal(17);
					return;
				case 7:
					e.Plannedpos = r.GetDecimal(17);
					return;
				case 8:
					e.Limit1 = r.GetDecimal(17);
					return;
				case 9:
					e.Limit2 = r.GetDecimal(17);
					return;
				case 10:
					e.Orderbuy = r.GetDecimal(17);
					return;
				case 11:
					e.Ordersell = r.GetDecimal(17);
					return;
				case 12:
					e.Netto = r.GetDecimal(17);
					return;
				case 13:
					e.Margincall = r.GetDecimal(17);
					return;
				case 14:
					e.Debit = r.GetDecimal(17);
					return;
				case 15:
					e.Credit = r.GetDecimal(17);
					return;
				case 16:
					e.Plannedbal = r.GetDecimal(17);
					return;
				case 17:
					e.Posngroup = r.Get<PosnGroups>(1);
					return;
				default:
					throw new ArgumentOutOfRangeException(nameof(fieldIndex), LocalizedStrings.UnknownField.Put(fieldIndex));
			}
		}

		/// <summary>
		/// Reads the full 18-field Positions row in the order of the indexed cases. It ends with
		/// Posngroup, read with Get&lt;PosnGroups&gt;(1).
		/// </summary>
		static void Fill(Positions e, MicexPtrReader r)
		{
			e.Firmid = r.GetString(12);
			e.Currcode = r.GetString(4);
			e.Tag = r.GetString(4);
			e.Bankaccid = r.GetString(12);
			e.Description = r.GetString(30);
			e.Openbal = r.GetDecimal(17);
			e.Currentpos = r.GetDecimal(17);
			e.Plannedpos = r.GetDecimal(17);
			e.Limit1 = r.GetDecimal(17);
			e.Limit2 = r.GetDecimal(17);
			e.Orderbuy = r.GetDecimal(17);
			e.Ordersell = r.GetDecimal(17);
			e.Netto = r.GetDecimal(17);
			e.Margincall = r.GetDecimal(17);
			e.Debit = r.GetDecimal(17);
			e.Credit = r.GetDecimal(17);
			e.Plannedbal = r.GetDecimal(17);
			e.Posngroup = r.Get<PosnGroups>(1);
		}

		/// <summary>
		/// Postype has four fields, so the valid indices are 0 to 3, and 4 already reaches the
		/// throwing default.
		/// </summary>
		static void Fill(Postype e, int fieldIndex, MicexPtrReader r)
		{
			switch (fieldIndex)
			{
				case 0:
					e.Positiontag = r.GetString(4);
					return;
				case 1:
					e.Currcode = r.GetString(4);
					return;
				case 2:
					e.Posngroup = r.Get<PosnGroups>(1);
					return;
				case 3:
					e.Description = r.GetString(30);
					return;
				default:
					throw new ArgumentOutOfRangeException(nameof(fieldIndex), LocalizedStrings.UnknownField.Put(fieldIndex));
			}
		}

		/// <summary>
		/// Reads the four Postype fields in case order: tag and currency code, then the group enum,
		/// then the 30-argument description.
		/// </summary>
		static void Fill(Postype e, MicexPtrReader r)
		{
			e.Positiontag = r.GetString(4);
			e.Currcode = r.GetString(4);
			e.Posngroup = r.Get<PosnGroups>(1);
			e.Description = r.GetString(30);
		}

		/// <summary>
		/// Reads one Pricemovelimit field: board and code at 0 and 1, then the upper and lower
		/// limits at 2 and 3. Both limits use GetDecimal(9), the argument that Price uses in the
		/// order and deal tables.
		/// </summary>
		static void Fill(Pricemovelimit e, int fieldIndex, MicexPtrReader r)
		{
			switch (fieldIndex)
			{
				case 0:
					e.Secboard = r.GetString(4);
					return;
				case 1:
					e.Seccode = r.GetString(12);
					return;
				case 2:
					e.Upperlimit = r.GetDecimal(9);
					return;
				case 3:
					e.Lowerlimit = r.GetDecimal(9);
					return;
				default:
					throw new ArgumentOutOfRangeException(nameof(fieldIndex), LocalizedStrings.UnknownField.Put(fieldIndex));
			}
		}

		/// <summary>
		/// Reads the full Pricemovelimit row in case order. Upperlimit is read before Lowerlimit.
		/// </summary>
		static void Fill(Pricemovelimit e, MicexPtrReader r)
		{
			e.Secboard = r.GetString(4);
			e.Seccode = r.GetString(12);
			e.Upperlimit = r.GetDecimal(9);
			e.Lowerlimit = r.GetDecimal(9);
		}

		/// <summary>
		/// Reads one RmHold field for indices 0 to 9. Four identifying strings come first, then
		/// Date at 4 with GetDateTime(8), then five decimals read with argument 16.
		/// </summary>
		static void Fill(RmHold e, int fieldIndex, MicexPtrReader r)
		{
			switch (fieldIndex)
			{
				case 0:
					e.Firmid = r.GetString(12);
					return;
				case 1:
					e.Account = r.GetString(12);
					return;
				case 2:
					e.Bankaccid = r.GetString(12);
					return;
				case 3:
					e.Asset = r.GetString(12);
					return;
				case 4:
					// Date uses argument 8, as Settledate does elsewhere, while time-of-day fields
					// such as Dealtime and Updatetime use 6.
					e.Date = r.GetDateTime(8);
					return;
				case 5:
					e.Debit = r.GetDecimal(16);
					return;
				case 6:
					e.Credit = r.GetDecimal(16);
					return;
				case 7:
					e.Valuebuy = r.GetDecimal(16);
					return;
				case 8:
					e.Valuesell = r.GetDecimal(16);
					return;
				case 9:
					e.Margincall = r.GetDecimal(16);
					return;
				default:
					throw new ArgumentOutOfRangeException(nameof(fieldIndex), LocalizedStrings.UnknownField.Put(fieldIndex));
			}
		}

		/// <summary>
		/// Reads the full RmHold row. Debit, Credit, Valuebuy, Valuesell and Margincall follow Date
		/// in that order.
		/// </summary>
		static void Fill(RmHold e, MicexPtrReader r)
		{
			e.Firmid = r.GetString(12);
			e.Account = r.GetString(12);
			e.Bankaccid = r.GetString(12);
			e.Asset = r.GetString(12);
			e.Date = r.GetDateTime(8);
			e.Debit = r.GetDecimal(16);
			e.Credit = r.GetDecimal(16);
			e.Valuebuy = r.GetDecimal(16);
			e.Valuesell = r.GetDecimal(16);
			e.Margincall = r.GetDecimal(16);
		}

		/// <summary>
		/// Reads one RmIndicative field for indices 0 to 9. Num at index 2 is an int read with
		/// GetInt(1), between Date and the seven decimals that use argument 16.
		/// </summary>
		static void Fill(RmIndicative e, int fieldIndex, MicexPtrReader r)
		{
			switch (fieldIndex)
			{
				case 0:
					e.Asset = r.GetString(12);
					return;
				case 1:
					e.Date = r.GetDateTime(8);
					return;
				case 2:
					e.Num = r.GetInt(1);
					return;
				case 3:
					e.Limitbegin = r.GetDecimal(16);
					return;
				case 4:
					e.Limitend = r.GetDecimal(16);
					return;
				case 5:
					e.LrateRub = r.GetDecimal(16);
					return;
				case 6:
					e.CrateRub = r.GetDecimal(16);
					return;
				case 7:
					e.HrateRub = r.GetDecimal(16);
					return;
				case 8:
					e.LimitbeginRub = r.GetDecimal(16);
					return;
				case 9:
					e.LimitendRub = r.GetDecimal(16);
					return;
				default:
					throw new ArgumentOutOfRangeException(nameof(fieldIndex), LocalizedStrings.UnknownField.Put(fieldIndex));
			}
		}

		/// <summary>
		/// Reads the full RmIndicative row in case order. The three rate fields come between the
		/// plain limits and their rouble counterparts.
		/// </summary>
		static void Fill(RmIndicative e, MicexPtrReader r)
		{
			e.Asset = r.GetString(12);
			e.Date = r.GetDateTime(8);
			e.Num = r.GetInt(1);
			e.Limitbegin = r.GetDecimal(16);
			e.Limitend = r.GetDecimal(16);
			e.LrateRub = r.GetDecimal(16);
			e.CrateRub = r.GetDecimal(16);
			e.HrateRub = r.GetDecimal(16);
			e.LimitbeginRub = r.GetDecimal(16);
			e.LimitendRub = r.GetDecimal(16);
		}

		/// <summary>
		/// RmPricerange shares Asset, Num and the limit pairs with RmIndicative but has no Date.
		/// Its only date-time field is Changetime at index 9, read with argument 6 rather than 8.
		/// </summary>
		static void Fill(RmPricerange e, int fieldIndex, MicexPtrReader r)
		{
			switch (fieldIndex)
			{
				case 0:
					e.Asset = r.GetString(12);
					return;
				case 1:
					e.Num = r.GetInt(1);
					return;
				case 2:
					e.Limitbegin = r.GetDecimal(16);
					return;
				case 3:
					e.Limitend = r.GetDecimal(16);
					return;
				case 4:
					e.RtlRub = r.GetDecimal(16);
					return;
				case 5:
					e.RthRub = r.GetDecimal(16);
					return;
				case 6:
					e.LimitbeginRub = r.GetDecimal(16);
					return;
				case 7:
					e.LimitendRub = r.GetDecimal(16);
					return;
				case 8:
					e.Settleprice = r.GetDecimal(16);
					return;
				case 9:
					e.Changetime = r.GetDateTime(6);
					return;
				default:
					throw new ArgumentOutOfRangeException(nameof(fieldIndex), LocalizedStrings.UnknownField.Put(fieldIndex));
			}
		}

		/// <summary>
		/// Reads the full RmPricerange row. Num is second here because there is no Date before it,
		/// so its index differs from RmIndicative.
		/// </summary>
		static void Fill(RmPricerange e, MicexPtrReader r)
		{
			e.Asset = r.GetString(12);
			e.Num = r.GetInt(1);
			e.Limitbegin = r.GetDecimal(16);
			e.Limitend = r.GetDecimal(16);
			e.RtlRub = r.GetDecimal(16);
			e.RthRub = r.GetDecimal(16);
			e.LimitbeginRub = r.GetDecimal(16);
			e.LimitendRub = r.GetDecimal(16);
			e.Settleprice = r.GetDecimal(16);
			e.Changetime = r.GetDateTime(6);
		}

		/// <summary>
		/// Reads one RmPricerangeFirm field for indices 0 to 8. Collateral at 8 is read as a YesNos
		/// enum with Get&lt;YesNos&gt;(1), and index 9 throws.
		/// </summary>
		static void Fill(RmPricerangeFirm e, int fieldIndex, MicexPtrReader r)
		{
			switch (fieldIndex)
			{
				case 0:
					e.Firmid = r.GetString(12);
					return;
				case 1:
					e.Account = r.GetString(12);
					return;
				case 2:
					e.Bankaccid = r.GetString(12);
					return;
				case 3:
					e.Asset = r.GetString(12);
					return;
				case 4:
					e.KExch = r.GetDecimal(16);
					return;
				case 5:
					e.KExchSet = r.GetDecimal(16);
					return;
				case 6:
					e.KUser = r.GetDecimal(16);
					return;
				case 7:
					e.KUserSet = r.GetDecimal(16);
					return;
				case 8:
					e.Collateral = r.Get<YesNos>(1);
					return;
				default:
					throw new ArgumentOutOfRangeException(nameof(fieldIndex), LocalizedStrings.UnknownField.Put(fieldIndex));
			}
		}

		/// <summary>
		/// Reads the full RmPricerangeFirm row. It has four identifying strings, four decimals with
		/// argument 16, and the Collateral flag last.
		/// </summary>
		static void Fill(RmPricerangeFirm e, MicexPtrReader r)
		{
			e.Firmid = r.GetString(12);
			e.Account = r.GetString(12);
			e.Bankaccid = r.GetString(12);
			e.Asset = r.GetString(12);
			e.KExch = r.GetDecimal(16);
			e.KExchSet = r.GetDecimal(16);
			e.KUser = r.GetDecimal(16);
			e.KUserSet = r.GetDecimal(16);
			e.Collateral = r.Get<YesNos>(1);
		}
	}
}
