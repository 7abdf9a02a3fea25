/*
 * Copies MICEX table rows from a MicexPtrReader into typed row objects, with one pair of private
 * static methods for each of ten tables. In each pair, the Read…Field method sets a single
 * property chosen by a zero-based field index through a switch. The Read… method assigns every
 * property in one pass. For each property, both methods make the same reader call with the same
 * numeric argument, and the case numbers follow the order of assignments in the full reader. The
 * two methods of a pair must therefore be edited together. Numeric and enum values are stored into
 * nullable properties, and an index with no case raises ArgumentOutOfRangeException.
 */
namespace StockSharp.Micex.Native
{
	public partial class MicexClient : StockSharp.Logging.BaseLogReceiver
	{
		/// <summary>
		/// Sets one Onenegdeal property selected by fieldIndex, whose valid range is 0 to 24, and
		/// leaves every other property as it was. For example, index 11 reads a decimal with
		/// argument 9 into Price and returns at once. Index 25, or any negative index, reaches the
		/// default branch and throws.
		/// </summary>
		private static void ReadOnenegdealField(StockSharp.Micex.Native.Tables.Onenegdeal table, int fieldIndex, MicexPtrReader reader)
		{
			int index = fieldIndex;
			switch (index)
			{
				case 0:
				{
					// Index 0 matches the first assignment in ReadOnenegdeal. The long from the
					// reader is wrapped explicitly, so this path always stores a value in Dealno
					// and never null.
					table.Dealno = new System.Nullable<long>(reader.GetLong(12));
					return;
				}
				case 1:
				{
					// The date-time result is assigned as returned, unlike the numeric and enum
					// reads, which are wrapped in Nullable explicitly. Time-of-day columns such as
					// this one use argument 6, while Settledate uses 8.
					table.Dealtime = reader.GetDateTime(6);
					return;
				}
				case 2:
				{
					// Every enum column in this file is read through Get<T> with argument 1. This
					// one is Status, and the others include Buysell at index 3 and Period at index
					// 18.
					table.Status = new System.Nullable<OrderStatuses>(reader.Get<OrderStatuses>(1));
					return;
				}
				case 3:
				{
					table.Buysell = new System.Nullable<BuySells>(reader.Get<BuySells>(1));
					return;
				}
				case 4:
				{
					table.Brokerref = reader.GetString(20);
					return;
				}
				case 5:
				{
					table.Userid = reader.GetString(12);
					return;
				}
				case 6:
				{
					table.Firmid = reader.GetString(12);
					return;
				}
				case 7:
				{
					table.Cpfirmid = reader.GetString(12);
					return;
				}
				case 8:
				{
					table.Account = reader.GetString(12);
					return;
				}
				case 9:
				{
					table.Secboard = reader.GetString(4);
					return;
				}
				case 10:
				{
					table.Seccode = reader.GetString(12);
					return;
				}
				case 11:
				{
					// Price and Baseprice both read decimals with argument 9, while Value at index
					// 16 uses 16. These arguments must stay identical to the ones in
					// ReadOnenegdeal.
					table.Price = new System.Nullable<decimal>(reader.GetDecimal(9));
					return;
				}
				case 12:
				{
					table.Quantity = new System.Nullable<long>(reader.GetLong(10));
					return;
				}
				case 13:
				{
					table.Settledate = reader.GetDateTime(8);
					return;
				}
				case 14:
				{
					table.Matchref = reader.GetString(10);
					return;
				}
				case 15:
				{
					table.Settlecode = reader.GetString(12);
					return;
				}
				case 16:
				{
					table.Value = new System.Nullable<decimal>(reader.GetDecimal(16));
					return;
				}
				case 17:
				{
					table.Extref = reader.GetString(12);
					return;
				}
				case 18:
				{
					table.Period = new System.Nullable<Periods>(reader.Get<Periods>(1));
					return;
				}
				case 19:
				{
					table.Clientcode = reader.GetString(12);
					return;
				}
				case 20:
				{
					table.Updatetime = reader.GetDateTime(6);
					return;
				}
				case 21:
				{
					table.Bankaccid = reader.GetString(12);
					return;
				}
				case 22:
				{
					table.Baseprice = new System.Nullable<decimal>(reader.GetDecimal(9));
					return;
				}
				case 23:
				{
					table.Currencyid = reader.GetString(4);
					return;
				}
				case 24:
				{
					table.Bankid = reader.GetString(12);
					return;
				}
				default:
				{
					// For an unknown index, the message is built by formatting
					// LocalizedStrings.UnknownField with the raw fieldIndex as its only argument,
					// so the exception states which index was rejected.
					string paramName = ax.gu(51798508);
					string format = StockSharp.Localization.LocalizedStrings.UnknownField;
					object[] args = new object[1];
					args[0] = fieldIndex;
					throw new System.ArgumentOutOfRangeException(paramName, Ecng.Common.StringHelper.Put(format, args));
				}
			}
		}

		/// <summary>
		/// Fills all 25 Onenegdeal properties in case order, from 0 to 24. Each line must match its
		/// case in ReadOnenegdealField, in both the reader method and the argument. If a line is
		/// moved here without renumbering the cases, the per-field and full paths would disagree
		/// about which value belongs to which property.
		/// </summary>
		private static void ReadOnenegdeal(StockSharp.Micex.Native.Tables.Onenegdeal table, MicexPtrReader reader)
		{
			table.Dealno = new System.Nullable<long>(reader.GetLong(12));
			table.Dealtime = reader.GetDateTime(6);
			table.Status = new System.Nullable<OrderStatuses>(reader.Get<OrderStatuses>(1));
			table.Buysell = new System.Nullable<BuySells>(reader.Get<BuySells>(1));
			table.Brokerref = reader.GetString(20);
			table.Userid = reader.GetString(12);
			table.Firmid = reader.GetString(12);
			table.Cpfirmid = reader.GetString(12);
			table.Account = reader.GetString(12);
			table.Secboard = reader.GetString(4);
			table.Seccode = reader.GetString(12);
			table.Price = new System.Nullable<decimal>(reader.GetDecimal(9));
			table.Quantity = new System.Nullable<long>(reader.GetLong(10));
			table.Settledate = reader.GetDateTime(8);
			table.Matchref = reader.GetString(10);
			table.Settlecode = reader.GetString(12);
			table.Value = new System.Nullable<decimal>(reader.GetDecimal(16));
			table.Extref = reader.GetString(12);
			table.Period = new System.Nullable<Periods>(reader.Get<Periods>(1));
			table.Clientcode = reader.GetString(12);
			table.Updatetime = reader.GetDateTime(6);
			table.Bankaccid = reader.GetString(12);
			table.Baseprice = new System.Nullable<decimal>(reader.GetDecimal(9));
			table.Currencyid = reader.GetString(4);
			table.Bankid = reader.GetString(12);
		}

		/// <summary>
		/// Sets one Oneorder property by index, from 0 to 29. The index-to-property map is the
		/// same, case for case, as the one in ReadOrdersField. An index of 30 or more, or below 0,
		/// throws from the default branch.
		/// </summary>
		private static void ReadOneorderField(StockSharp.Micex.Native.Tables.Oneorder table, int fieldIndex, MicexPtrReader reader)
		{
			int index = fieldIndex;
			switch (index)
			{
				case 0:
				{
					table.Orderno = new System.Nullable<long>(reader.GetLong(12));
					return;
				}
				case 1:
				{
					table.Ordertime = reader.GetDateTime(6);
					return;
				}
				case 2:
				{
					table.Status = new System.Nullable<OrderStatuses>(reader.Get<OrderStatuses>(1));
					return;
				}
				case 3:
				{
					// Mktlimit and Splitflag, at indexes 3 and 5, are wrapped enums. A value is
					// always stored for them, unlike Immcancel at index 6.
					table.Mktlimit = new System.Nullable<MktLimits>(reader.Get<MktLimits>(1));
					return;
				}
				case 4:
				{
					table.Buysell = new System.Nullable<BuySells>(reader.Get<BuySells>(1));
					return;
				}
				case 5:
				{
					table.Splitflag = new System.Nullable<SplitFlags>(reader.Get<SplitFlags>(1));
					return;
				}
				case 6:
				{
					// Immcancel asks the reader for Nullable<ImmCancels> itself, so the reader's
					// own result is stored as it is. All the other enum properties receive a
					// non-null value through explicit wrapping instead.
					table.Immcancel = reader.Get<System.Nullable<ImmCancels>>(1);
					return;
				}
				case 7:
				{
					table.Brokerref = reader.GetString(20);
					return;
				}
				case 8:
				{
					table.Userid = reader.GetString(12);
					return;
				}
				case 9:
				{
					table.Firmid = reader.GetString(12);
					return;
				}
				case 10:
				{
					table.Account = reader.GetString(12);
					return;
				}
				case 11:
				{
					table.Secboard = reader.GetString(4);
					return;
				}
				case 12:
				{
					table.Seccode = reader.GetString(12);
					return;
				}
				case 13:
				{
					table.Price = new System.Nullable<decimal>(reader.GetDecimal(9));
					return;
				}
				case 14:
				{
					// Quantity, Hidden and Balance all read longs with argument 10, while the
					// order numbers Orderno and Linkedorder use 12.
					table.Quantity = new System.Nullable<long>(reader.GetLong(10));
					return;
				}
				case 15:
				{
					table.Hidden = new System.Nullable<long>(reader.GetLong(10));
					return;
				}
				case 16:
				{
					table.Balance = new System.Nullable<long>(reader.GetLong(10));
					return;
				}
				case 17:
				{
					table.Value = new System.Nullable<decimal>(reader.GetDecimal(16));
					return;
				}
				case 18:
				{
					table.Settledate = reader.GetDateTime(8);
					return;
				}
				case 19:
				{
					table.Linkedorder = new System.Nullable<long>(reader.GetLong(12));
					return;
				}
				case 20:
				{
					table.Entrytype = new System.Nullable<PriceEntryTypes>(reader.Get<PriceEntryTypes>(1));
					return;
				}
				case 21:
				{
					table.Period = new System.Nullable<Periods>(reader.Get<Periods>(1));
					return;
				}
				case 22:
				{
					table.Extref = reader.GetString(12);
					return;
				}
				case 23:
				{
					table.Clientcode = reader.GetString(12);
					return;
				}
				case 24:
				{
					table.Updatetime = reader.GetDateTime(6);
					return;
				}
				case 25:
				{
					// The two microsecond columns read ints with argument 6. They are stored apart
					// from Updatetime, which holds the date-time read at index 24.
					table.UpdateMicroseconds = new System.Nullable<int>(reader.GetInt(6));
					return;
				}
				case 26:
				{
					table.Microseconds = new System.Nullable<int>(reader.GetInt(6));
					return;
				}
				case 27:
				{
					table.Bankaccid = reader.GetString(12);
					return;
				}
				case 28:
				{
					table.Currencyid = reader.GetString(4);
					return;
				}
				case 29:
				{
					table.Bankid = reader.GetString(12);
					return;
				}
				default:
				{
					// An index outside 0 to 29 throws with the localized UnknownField message
					// formatted around fieldIndex.
					string paramName = ax.gu(51798481);
					string format = StockSharp.Localization.LocalizedStrings.UnknownField;
					object[] args = new object[1];
					args[0] = fieldIndex;
					throw new System.ArgumentOutOfRangeException(paramName, Ecng.Common.StringHelper.Put(format, args));
				}
			}
		}

		/// <summary>
		/// Assigns all 30 Oneorder properties in the same order as the cases in ReadOneorderField.
		/// Any column added or moved must be changed in both places, with the same reader method
		/// and argument.
		/// </summary>
		private static void ReadOneorder(StockSharp.Micex.Native.Tables.Oneorder table, MicexPtrReader reader)
		{
			table.Orderno = new System.Nullable<long>(reader.GetLong(12));
			table.Ordertime = reader.GetDateTime(6);
			table.Status = new System.Nullable<OrderStatuses>(reader.Get<OrderStatuses>(1));
			table.Mktlimit = new System.Nullable<MktLimits>(reader.Get<MktLimits>(1));
			table.Buysell = new System.Nullable<BuySells>(reader.Get<BuySells>(1));
			table.Splitflag = new System.Nullable<SplitFlags>(reader.Get<SplitFlags>(1));
			table.Immcancel = reader.Get<System.Nullable<ImmCancels>>(1);
			table.Brokerref = reader.GetString(20);
			table.Userid = reader.GetString(12);
			table.Firmid = reader.GetString(12);
			table.Account = reader.GetString(12);
			table.Secboard = reader.GetString(4);
			table.Seccode = reader.GetString(12);
			table.Price = new System.Nullable<decimal>(reader.GetDecimal(9));
			table.Quantity = new System.Nullable<long>(reader.GetLong(10));
			table.Hidden = new System.Nullable<long>(reader.GetLong(10));
			table.Balance = new System.Nullable<long>(reader.GetLong(10));
			table.Value = new System.Nullable<decimal>(reader.GetDecimal(16));
			table.Settledate = reader.GetDateTime(8);
			table.Linkedorder = new System.Nullable<long>(reader.GetLong(12));
			table.Entrytype = new System.Nullable<PriceEntryTypes>(reader.Get<PriceEntryTypes>(1));
			table.Period = new System.Nullable<Periods>(reader.Get<Periods>(1));
			table.Extref = reader.GetString(12);
			table.Clientcode = reader.GetString(12);
			table.Updatetime = reader.GetDateTime(6);
			table.UpdateMicroseconds = new System.Nullable<int>(reader.GetInt(6));
			table.Microseconds = new System.Nullable<int>(reader.GetInt(6));
			table.Bankaccid = reader.GetString(12);
			table.Currencyid = reader.GetString(4);
			table.Bankid = reader.GetString(12);
		}

		/// <summary>
		/// Sets one Orders property by index, from 0 to 29, using the same layout as
		/// ReadOneorderField. The two methods are separate copies, so a change to one does not
		/// carry over to the other.
		/// </summary>
		private static void ReadOrdersField(StockSharp.Micex.Native.Tables.Orders table, int fieldIndex, MicexPtrReader reader)
		{
			int index = fieldIndex;
			switch (index)
			{
				case 0:
				{
					table.Orderno = new System.Nullable<long>(reader.GetLong(12));
					return;
				}
				case 1:
				{
					table.Ordertime = reader.GetDateTime(6);
					return;
				}
				case 2:
				{
					table.Status = new System.Nullable<OrderStatuses>(reader.Get<OrderStatuses>(1));
					return;
				}
				case 3:
				{
					table.Mktlimit = new System.Nullable<MktLimits>(reader.Get<MktLimits>(1));
					return;
				}
				case 4:
				{
					table.Buysell = new System.Nullable<BuySells>(reader.Get<BuySells>(1));
					return;
				}
				case 5:
				{
					table.Splitflag = new System.Nullable<SplitFlags>(reader.Get<SplitFlags>(1));
					return;
				}
				case 6:
				{
					// As in Oneorder, Immcancel alone is read as Nullable<ImmCancels> directly
					// instead of being wrapped after the read.
					table.Immcancel = reader.Get<System.Nullable<ImmCancels>>(1);
					return;
				}
				case 7:
				{
					table.Brokerref = reader.GetString(20);
					return;
				}
				case 8:
				{
					table.Userid = reader.GetString(12);
					return;
				}
				case 9:
				{
					table.Firmid = reader.GetString(12);
					return;
				}
				case 10:
				{
					table.Account = reader.GetString(12);
					return;
				}
				case 11:
				{
					table.Secboard = reader.GetString(4);
					return;
				}
				case 12:
				{
					table.Seccode = reader.GetString(12);
					return;
				}
				case 13:
				{
					table.Price = new System.Nullable<decimal>(reader.GetDecimal(9));
					return;
				}
				case 14:
				{
					table.Quantity = new System.Nullable<long>(reader.GetLong(10));
					return;
				}
				case 15:
				{
					table.Hidden = new System.Nullable<long>(reader.GetLong(10));
					return;
				}
				case 16:
				{
					table.Balance = new System.Nullable<long>(reader.GetLong(10));
					return;
				}
				case 17:
				{
					table.Value = new System.Nullable<decimal>(reader.GetDecimal(16));
					return;
				}
				case 18:
				{
					table.Settledate = reader.GetDateTime(8);
					return;
				}
				case 19:
				{
					table.Linkedorder = new System.Nullable<long>(reader.GetLong(12));
					return;
				}
				case 20:
				{
					table.Entrytype = new System.Nullable<PriceEntryTypes>(reader.Get<PriceEntryTypes>(1));
					return;
				}
				case 21:
				{
					table.Period = new System.Nullable<Periods>(reader.Get<Periods>(1));
					return;
				}
				case 22:
				{
					table.Extref = reader.GetString(12);
					return;
				}
				case 23:
				{
					table.Clientcode = reader.GetString(12);
					return;
				}
				case 24:
				{
					// Indexes 24 to 26 hold the update time and then two microsecond counts, so a
					// single column update for index 25 touches only UpdateMicroseconds.
					table.Updatetime = reader.GetDateTime(6);
					return;
				}
				case 25:
				{
					table.UpdateMicroseconds = new System.Nullable<int>(reader.GetInt(6));
					return;
				}
				case 26:
				{
					table.Microseconds = new System.Nullable<int>(reader.GetInt(6));
					return;
				}
				case 27:
				{
					table.Bankaccid = reader.GetString(12);
					return;
				}
				case 28:
				{
					table.Currencyid = reader.GetString(4);
					return;
				}
				case 29:
				{
					table.Bankid = reader.GetString(12);
					return;
				}
				default:
				{
					// An index outside 0 to 29 throws ArgumentOutOfRangeException with the index
					// in the message.
					string paramName = ax.gu(51798470);
					string format = StockSharp.Localization.LocalizedStrings.UnknownField;
					object[] args = new object[1];
					args[0] = fieldIndex;
					throw new System.ArgumentOutOfRangeException(paramName, Ecng.Common.StringHelper.Put(format, args));
				}
			}
		}

		/// <summary>
		/// Fills all 30 Orders properties in index order. This mirrors ReadOneorder line for line
		/// and must be kept in step with ReadOrdersField.
		/// </summary>
		private static void ReadOrders(StockSharp.Micex.Native.Tables.Orders table, MicexPtrReader reader)
		{
			table.Orderno = new System.Nullable<long>(reader.GetLong(12));
			table.Ordertime = reader.GetDateTime(6);
			table.Status = new System.Nullable<OrderStatuses>(reader.Get<OrderStatuses>(1));
			table.Mktlimit = new System.Nullable<MktLimits>(reader.Get<MktLimits>(1));
			table.Buysell = new System.Nullable<BuySells>(reader.Get<BuySells>(1));
			table.Splitflag = new System.Nullable<SplitFlags>(reader.Get<SplitFlags>(1));
			table.Immcancel = reader.Get<System.Nullable<ImmCancels>>(1);
			table.Brokerref = reader.GetString(20);
			table.Userid = reader.GetString(12);
			table.Firmid = reader.GetString(12);
			table.Account = reader.GetString(12);
			table.Secboard = reader.GetString(4);
			table.Seccode = reader.GetString(12);
			table.Price = new System.Nullable<decimal>(reader.GetDecimal(9));
			table.Quantity = new System.Nullable<long>(reader.GetLong(10));
			table.Hidden = new System.Nullable<long>(reader.GetLong(10));
			table.Balance = new System.Nullable<long>(reader.GetLong(10));
			table.Value = new System.Nullable<decimal>(reader.GetDecimal(16));
			table.Settledate = reader.GetDateTime(8);
			table.Linkedorder = new System.Nullable<long>(reader.GetLong(12));
			table.Entrytype = new System.Nullable<PriceEntryTypes>(reader.Get<PriceEntryTypes>(1));
			table.Period = new System.Nullable<Periods>(reader.Get<Periods>(1));
			table.Extref = reader.GetString(12);
			table.Clientcode = reader.GetString(12);
			table.Updatetime = reader.GetDateTime(6);
			table.UpdateMicroseconds = new System.Nullable<int>(reader.GetInt(6));
			table.Microseconds = new System.Nullable<int>(reader.GetInt(6));
			table.Bankaccid = reader.GetString(12);
			table.Currencyid = reader.GetString(4);
			table.Bankid = reader.GetString(12);
		}

		/// <summary>
		/// Sets one Positions property by index, from 0 to 17. The first five columns are strings,
		/// followed by twelve decimals at indexes 5 to 16, and the PosnGroups enum comes last.
		/// </summary>
		private static void ReadPositionsField(StockSharp.Micex.Native.Tables.Positions table, int fieldIndex, MicexPtrReader reader)
		{
			int index = fieldIndex;
			switch (index)
			{
				case 0:
				{
					table.Firmid = reader.GetString(12);
					return;
				}
				case 1:
				{
					table.Currcode = reader.GetString(4);
					return;
				}
				case 2:
				{
					table.Tag = reader.GetString(4);
					return;
				}
				case 3:
				{
					table.Bankaccid = reader.GetString(12);
					return;
				}
				case 4:
				{
					// Description is the widest string read in this file, with argument 30.
					// Postype reads its Description with the same argument.
					table.Description = reader.GetString(30);
					return;
				}
				case 5:
				{
					// Every amount column in Positions reads a decimal with argument 17, rather
					// than the 9 or 16 used by the order, deal and risk tables.
					table.Openbal = new System.Nullable<decimal>(reader.GetDecimal(17));
					return;
				}
				case 6:
				{
					table.Currentpos = new System.Nullable<decimal>(reader.GetDecimal(17));
					return;
				}
				case 7:
				{
					table.Plannedpos = new System.Nullable<decimal>(reader.GetDecimal(17));
					return;
				}
				case 8:
				{
					table.Limit1 = new System.Nullable<decimal>(reader.GetDecimal(17));
					return;
				}
				case 9:
				{
					table.Limit2 = new System.Nullable<decimal>(reader.GetDecimal(17));
					return;
				}
				case 10:
				{
					table.Orderbuy = new System.Nullable<decimal>(reader.GetDecimal(17));
					return;
				}
				case 11:
				{
					table.Ordersell = new System.Nullable<decimal>(reader.GetDecimal(17));
					return;
				}
				case 12:
				{
					table.Netto = new System.Nullable<decimal>(reader.GetDecimal(17));
					return;
				}
				case 13:
				{
					table.Margincall = new System.Nullable<decimal>(reader.GetDecimal(17));
					return;
				}
				case 14:
				{
					table.Debit = new System.Nullable<decimal>(reader.GetDecimal(17));
					return;
				}
				case 15:
				{
					table.Credit = new System.Nullable<decimal>(reader.GetDecimal(17));
					return;
				}
				case 16:
				{
					table.Plannedbal = new System.Nullable<decimal>(reader.GetDecimal(17));
					return;
				}
				case 17:
				{
					// Posngroup is the same enum type as Postype index 2, read with argument 1.
					table.Posngroup = new System.Nullable<PosnGroups>(reader.Get<PosnGroups>(1));
					return;
				}
				default:
				{
					// An index outside 0 to 17 throws, naming the index in the localized message.
					string paramName = ax.gu(51798475);
					string format = StockSharp.Localization.LocalizedStrings.UnknownField;
					object[] args = new object[1];
					args[0] = fieldIndex;
					throw new System.ArgumentOutOfRangeException(paramName, Ecng.Common.StringHelper.Put(format, args));
				}
			}
		}

		/// <summary>
		/// Assigns all 18 Positions properties in case order. The arguments 12, 4, 4, 12 and 30 for
		/// the string columns, and 17 for each decimal, must match ReadPositionsField.
		/// </summary>
		private static void ReadPositions(StockSharp.Micex.Native.Tables.Positions table, MicexPtrReader reader)
		{
			table.Firmid = reader.GetString(12);
			table.Currcode = reader.GetString(4);
			table.Tag = reader.GetString(4);
			table.Bankaccid = reader.GetString(12);
			table.Description = reader.GetString(30);
			table.Openbal = new System.Nullable<decimal>(reader.GetDecimal(17));
			table.Currentpos = new System.Nullable<decimal>(reader.GetDecimal(17));
			table.Plannedpos = new System.Nullable<decimal>(reader.GetDecimal(17));
			table.Limit1 = new System.Nullable<decimal>(reader.GetDecimal(17));
			table.Limit2 = new System.Nullable<decimal>(reader.GetDecimal(17));
			table.Orderbuy = new System.Nullable<decimal>(reader.GetDecimal(17));
			table.Ordersell = new System.Nullable<decimal>(reader.GetDecimal(17));
			table.Netto = new System.Nullable<decimal>(reader.GetDecimal(17));
			table.Margincall = new System.Nullable<decimal>(reader.GetDecimal(17));
			table.Debit = new System.Nullable<decimal>(reader.GetDecimal(17));
			table.Credit = new System.Nullable<decimal>(reader.GetDecimal(17));
			table.Plannedbal = new System.Nullable<decimal>(reader.GetDecimal(17));
			table.Posngroup = new System.Nullable<PosnGroups>(reader.Get<PosnGroups>(1));
		}

		/// <summary>
		/// Sets one Postype property by index, from 0 to 3. Here the enum Posngroup sits at index
		/// 2, before Description, which is not where Positions places its Posngroup column.
		/// </summary>
		private static void ReadPostypeField(StockSharp.Micex.Native.Tables.Postype table, int fieldIndex, MicexPtrReader reader)
		{
			int index = fieldIndex;
			switch (index)
			{
				case 0:
				{
					table.Positiontag = reader.GetString(4);
					return;
				}
				case 1:
				{
					table.Currcode = reader.GetString(4);
					return;
				}
				case 2:
				{
					table.Posngroup = new System.Nullable<PosnGroups>(reader.Get<PosnGroups>(1));
					return;
				}
				case 3:
				{
					table.Description = reader.GetString(30);
					return;
				}
				default:
				{
					// Any index other than 0 to 3 throws with the localized UnknownField message.
					string paramName = ax.gu(51798448);
					string format = StockSharp.Localization.LocalizedStrings.UnknownField;
					object[] args = new object[1];
					args[0] = fieldIndex;
					throw new System.ArgumentOutOfRangeException(paramName, Ecng.Common.StringHelper.Put(format, args));
				}
			}
		}

		/// <summary>
		/// Reads the four Postype columns in case order: two short strings, then the enum, then the
		/// 30-argument Description.
		/// </summary>
		private static void ReadPostype(StockSharp.Micex.Native.Tables.Postype table, MicexPtrReader reader)
		{
			table.Positiontag = reader.GetString(4);
			table.Currcode = reader.GetString(4);
			table.Posngroup = new System.Nullable<PosnGroups>(reader.Get<PosnGroups>(1));
			table.Description = reader.GetString(30);
		}

		/// <summary>
		/// Sets one Pricemovelimit property by index, from 0 to 3. Secboard and Seccode identify
		/// the row, and the two limits follow.
		/// </summary>
		private static void ReadPricemovelimitField(StockSharp.Micex.Native.Tables.Pricemovelimit table, int fieldIndex, MicexPtrReader reader)
		{
			int index = fieldIndex;
			switch (index)
			{
				case 0:
				{
					table.Secboard = reader.GetString(4);
					return;
				}
				case 1:
				{
					table.Seccode = reader.GetString(12);
					return;
				}
				case 2:
				{
					// Upperlimit and Lowerlimit read decimals with argument 9, the same argument
					// used for order and deal Price.
					table.Upperlimit = new System.Nullable<decimal>(reader.GetDecimal(9));
					return;
				}
				case 3:
				{
					table.Lowerlimit = new System.Nullable<decimal>(reader.GetDecimal(9));
					return;
				}
				default:
				{
					// An index outside 0 to 3 throws ArgumentOutOfRangeException.
					string paramName = ax.gu(51798437);
					string format = StockSharp.Localization.LocalizedStrings.UnknownField;
					object[] args = new object[1];
					args[0] = fieldIndex;
					throw new System.ArgumentOutOfRangeException(paramName, Ecng.Common.StringHelper.Put(format, args));
				}
			}
		}

		/// <summary>
		/// Reads the two identifying strings, then the two price limits, in the order of the cases
		/// above.
		/// </summary>
		private static void ReadPricemovelimit(StockSharp.Micex.Native.Tables.Pricemovelimit table, MicexPtrReader reader)
		{
			table.Secboard = reader.GetString(4);
			table.Seccode = reader.GetString(12);
			table.Upperlimit = new System.Nullable<decimal>(reader.GetDecimal(9));
			table.Lowerlimit = new System.Nullable<decimal>(reader.GetDecimal(9));
		}

		/// <summary>
		/// Sets one RmHold property by index, from 0 to 9. Four string columns come first, then a
		/// date at index 4, then five decimals at indexes 5 to 9.
		/// </summary>
		private static void ReadRmHoldField(StockSharp.Micex.Native.Tables.RmHold table, int fieldIndex, MicexPtrReader reader)
		{
			int index = fieldIndex;
			switch (index)
			{
				case 0:
				{
					table.Firmid = reader.GetString(12);
					return;
				}
				case 1:
				{
					table.Account = reader.GetString(12);
					return;
				}
				case 2:
				{
					table.Bankaccid = reader.GetString(12);
					return;
				}
				case 3:
				{
					table.Asset = reader.GetString(12);
					return;
				}
				case 4:
				{
					// Date reads with argument 8, like Settledate elsewhere, and not the 6 used
					// for time-of-day columns.
					table.Date = reader.GetDateTime(8);
					return;
				}
				case 5:
				{
					// The RmHold amounts, from Debit through Margincall, all read decimals with
					// argument 16. Positions reads its own Debit, Credit and Margincall with 17.
					table.Debit = new System.Nullable<decimal>(reader.GetDecimal(16));
					return;
				}
				case 6:
				{
					table.Credit = new System.Nullable<decimal>(reader.GetDecimal(16));
					return;
				}
				case 7:
				{
					table.Valuebuy = new System.Nullable<decimal>(reader.GetDecimal(16));
					return;
				}
				case 8:
				{
					table.Valuesell = new System.Nullable<decimal>(reader.GetDecimal(16));
					return;
				}
				case 9:
				{
					table.Margincall = new System.Nullable<decimal>(reader.GetDecimal(16));
					return;
				}
				default:
				{
					// An index outside 0 to 9 throws with the index in the message.
					string paramName = ax.gu(51798442);
					string format = StockSharp.Localization.LocalizedStrings.UnknownField;
					object[] args = new object[1];
					args[0] = fieldIndex;
					throw new System.ArgumentOutOfRangeException(paramName, Ecng.Common.StringHelper.Put(format, args));
				}
			}
		}

		/// <summary>
		/// Assigns all ten RmHold properties in case order. Keep each argument equal to the one in
		/// ReadRmHoldField.
		/// </summary>
		private static void ReadRmHold(StockSharp.Micex.Native.Tables.RmHold table, MicexPtrReader reader)
		{
			table.Firmid = reader.GetString(12);
			table.Account = reader.GetString(12);
			table.Bankaccid = reader.GetString(12);
			table.Asset = reader.GetString(12);
			table.Date = reader.GetDateTime(8);
			table.Debit = new System.Nullable<decimal>(reader.GetDecimal(16));
			table.Credit = new System.Nullable<decimal>(reader.GetDecimal(16));
			table.Valuebuy = new System.Nullable<decimal>(reader.GetDecimal(16));
			table.Valuesell = new System.Nullable<decimal>(reader.GetDecimal(16));
			table.Margincall = new System.Nullable<decimal>(reader.GetDecimal(16));
		}

		/// <summary>
		/// Sets one RmIndicative property by index, from 0 to 9. Asset and Date come first, then
		/// the int Num, then seven decimals read with argument 16.
		/// </summary>
		private static void ReadRmIndicativeField(StockSharp.Micex.Native.Tables.RmIndicative table, int fieldIndex, MicexPtrReader reader)
		{
			int index = fieldIndex;
			switch (index)
			{
				case 0:
				{
					table.Asset = reader.GetString(12);
					return;
				}
				case 1:
				{
					table.Date = reader.GetDateTime(8);
					return;
				}
				case 2:
				{
					// Num reads an int with argument 1. The microsecond ints in the order tables
					// use 6, and RmPricerange reads its Num with 1 as well.
					table.Num = new System.Nullable<int>(reader.GetInt(1));
					return;
				}
				case 3:
				{
					table.Limitbegin = new System.Nullable<decimal>(reader.GetDecimal(16));
					return;
				}
				case 4:
				{
					table.Limitend = new System.Nullable<decimal>(reader.GetDecimal(16));
					return;
				}
				case 5:
				{
					table.LrateRub = new System.Nullable<decimal>(reader.GetDecimal(16));
					return;
				}
				case 6:
				{
					table.CrateRub = new System.Nullable<decimal>(reader.GetDecimal(16));
					return;
				}
				case 7:
				{
					table.HrateRub = new System.Nullable<decimal>(reader.GetDecimal(16));
					return;
				}
				case 8:
				{
					table.LimitbeginRub = new System.Nullable<decimal>(reader.GetDecimal(16));
					return;
				}
				case 9:
				{
					table.LimitendRub = new System.Nullable<decimal>(reader.GetDecimal(16));
					return;
				}
				default:
				{
					// An index outside 0 to 9 throws ArgumentOutOfRangeException.
					string paramName = ax.gu(51798431);
					string format = StockSharp.Localization.LocalizedStrings.UnknownField;
					object[] args = new object[1];
					args[0] = fieldIndex;
					throw new System.ArgumentOutOfRangeException(paramName, Ecng.Common.StringHelper.Put(format, args));
				}
			}
		}

		/// <summary>
		/// Fills all ten RmIndicative properties in the order of the cases in
		/// ReadRmIndicativeField.
		/// </summary>
		private static void ReadRmIndicative(StockSharp.Micex.Native.Tables.RmIndicative table, MicexPtrReader reader)
		{
			table.Asset = reader.GetString(12);
			table.Date = reader.GetDateTime(8);
			table.Num = new System.Nullable<int>(reader.GetInt(1));
			table.Limitbegin = new System.Nullable<decimal>(reader.GetDecimal(16));
			table.Limitend = new System.Nullable<decimal>(reader.GetDecimal(16));
			table.LrateRub = new System.Nullable<decimal>(reader.GetDecimal(16));
			table.CrateRub = new System.Nullable<decimal>(reader.GetDecimal(16));
			table.HrateRub = new System.Nullable<decimal>(reader.GetDecimal(16));
			table.LimitbeginRub = new System.Nullable<decimal>(reader.GetDecimal(16));
			table.LimitendRub = new System.Nullable<decimal>(reader.GetDecimal(16));
		}

		/// <summary>
		/// Sets one RmPricerange property by index, from 0 to 7. Several property names are shared
		/// with RmIndicative but sit at other indexes, because this table has no Date column. For
		/// example, Num is index 1 here but index 2 in RmIndicative.
		/// </summary>
		private static void ReadRmPricerangeField(StockSharp.Micex.Native.Tables.RmPricerange table, int fieldIndex, MicexPtrReader reader)
		{
			int index = fieldIndex;
			switch (index)
			{
				case 0:
				{
					table.Asset = reader.GetString(12);
					return;
				}
				case 1:
				{
					table.Num = new System.Nullable<int>(reader.GetInt(1));
					return;
				}
				case 2:
				{
					table.Limitbegin = new System.Nullable<decimal>(reader.GetDecimal(16));
					return;
				}
				case 3:
				{
					table.Limitend = new System.Nullable<decimal>(reader.GetDecimal(16));
					return;
				}
				case 4:
				{
					// RtlRub and RthRub, at indexes 4 and 5, take the place of the three rate
					// columns found in RmIndicative. Both read decimals with argument 16.
					table.RtlRub = new System.Nullable<decimal>(reader.GetDecimal(16));
					return;
				}
				case 5:
				{
					table.RthRub = new System.Nullable<decimal>(reader.GetDecimal(16));
					return;
				}
				case 6:
				{
					table.LimitbeginRub = new System.Nullable<decimal>(reader.GetDecimal(16));
					return;
				}
				case 7:
				{
					table.LimitendRub = new System.Nullable<decimal>(reader.GetDecimal(16));
					return;
				}
				default:
				{
					// An index outside 0 to 7 throws with the index in the localized message.
					string paramName = ax.gu(51798404);
					string format = StockSharp.Localization.LocalizedStrings.UnknownField;
					object[] args = new object[1];
					args[0] = fieldIndex;
					throw new System.ArgumentOutOfRangeException(paramName, Ecng.Common.StringHelper.Put(format, args));
				}
			}
		}

		/// <summary>
		/// Reads the eight RmPricerange columns in case order: one string, one int, then six
		/// decimals with argument 16.
		/// </summary>
		private static void ReadRmPricerange(StockSharp.Micex.Native.Tables.RmPricerange table, MicexPtrReader reader)
		{
			table.Asset = reader.GetString(12);
			table.Num = new System.Nullable<int>(reader.GetInt(1));
			table.Limitbegin = new System.Nullable<decimal>(reader.GetDecimal(16));
			table.Limitend = new System.Nullable<decimal>(reader.GetDecimal(16));
			table.RtlRub = new System.Nullable<decimal>(reader.GetDecimal(16));
			table.RthRub = new System.Nullable<decimal>(reader.GetDecimal(16));
			table.LimitbeginRub = new System.Nullable<decimal>(reader.GetDecimal(16));
			table.LimitendRub = new System.Nullable<decimal>(reader.GetDecimal(16));
		}

		/// <summary>
		/// Sets one RmPricerangeFirm property by index, from 0 to 5. Four identifying strings are
		/// followed by the decimals KL and KH.
		/// </summary>
		private static void ReadRmPricerangeFirmField(StockSharp.Micex.Native.Tables.RmPricerangeFirm table, int fieldIndex, MicexPtrReader reader)
		{
			int index = fieldIndex;
			switch (index)
			{
				case 0:
				{
					table.Firmid = reader.GetString(12);
					return;
				}
				case 1:
				{
					table.Account = reader.GetString(12);
					return;
				}
				case 2:
				{
					table.Bankaccid = reader.GetString(12);
					return;
				}
				case 3:
				{
					table.Asset = reader.GetString(12);
					return;
				}
				case 4:
				{
					table.KL = new System.Nullable<decimal>(reader.GetDecimal(16));
					return;
				}
				case 5:
				{
					table.KH = new System.Nullable<decimal>(reader.GetDecimal(16));
					return;
				}
				default:
				{
					// An index outside 0 to 5 throws ArgumentOutOfRangeException naming the index.
					string paramName = ax.gu(51798409);
					string format = StockSharp.Localization.LocalizedStrings.UnknownField;
					object[] args = new object[1];
					args[0] = fieldIndex;
					throw new System.ArgumentOutOfRangeException(paramName, Ecng.Common.StringHelper.Put(format, args));
				}
			}
		}

		/// <summary>
		/// Assigns all six RmPricerangeFirm properties in case order. The last two reads use
		/// argument 16, as in ReadRmPricerangeFirmField.
		/// </summary>
		private static void ReadRmPricerangeFirm(StockSharp.Micex.Native.Tables.RmPricerangeFirm table, MicexPtrReader reader)
		{
			table.Firmid = reader.GetString(12);
			table.Account = reader.GetString(12);
			table.Bankaccid = reader.GetString(12);
			table.Asset = reader.GetString(12);
			table.KL = new System.Nullable<decimal>(reader.GetDecimal(16));
			table.KH = new System.Nullable<decimal>(reader.GetDecimal(16));
		}
	}
}
