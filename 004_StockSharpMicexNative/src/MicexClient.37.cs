/*
 * Fills row objects of ten table types from a MicexPtrReader, with one pair of static overloads
 * per row type, picked by the type of the table argument. Each ReadFull overload sets every
 * property by calling the reader once per field in a fixed sequence. Each ReadStatus overload sets
 * only the property chosen by a zero-based field index and throws ArgumentOutOfRangeException for
 * any index its switch does not list. Within a pair, every field uses the same reader method and
 * argument, and its case number equals its position in the ReadFull sequence. No method touches
 * MicexClient instance state; all changes land on the table object passed in.
 */
namespace StockSharp.Micex.Native
{
	using System;
	using System.Text;

	using Ecng.Common;
	using Ecng.Collections;

	using StockSharp.Logging;

	using StockSharp.Micex.Native.Tables;
	using StockSharp.Localization;

	/// <summary>
	/// Micex trader.
	/// </summary>
	public partial class MicexClient : BaseLogReceiver
	{
		/// <summary>
		/// Sets a single Onenegdeal property chosen by index, from 0 for Dealno to 24 for Bankid,
		/// making exactly one reader call. The numbering matches the statement order in the
		/// ReadFull overload below, so adding or moving a field means changing both methods
		/// together.
		/// </summary>
		private static void ReadStatus(Onenegdeal table, int index, MicexPtrReader reader)
		{
			switch (index)
			{
				// Each case number is the field's position in the ReadFull sequence, for example
				// index 11 selects Price, the twelfth statement there.
				case 0: // dealno
					table.Dealno = reader.GetLong(12);
					break;
				case 1: // dealtime
					// Dealtime and Updatetime pass 6 to GetDateTime while Settledate passes 8;
					// each argument must stay the same here and in ReadFull.
					table.Dealtime = reader.GetDateTime(6);
					break;
				case 2: // status
					// Enum fields go through the generic Get<T>, so the type argument alone
					// decides the conversion; changing the property's enum type means changing
					// this argument in both methods.
					table.Status = reader.Get<OrderStatuses>(1);
					break;
				case 3: // buysell
					table.Buysell = reader.Get<BuySells>(1);
					break;
				case 4: // brokerref
					table.Brokerref = reader.GetString(20);
					break;
				case 5: // userid
					table.Userid = reader.GetString(12);
					break;
				case 6: // firmid
					table.Firmid = reader.GetString(12);
					break;
				case 7: // cpfirmid
					table.Cpfirmid = reader.GetString(12);
					break;
				case 8: // account
					table.Account = reader.GetString(12);
					break;
				case 9: // secboard
					table.Secboard = reader.GetString(4);
					break;
				case 10: // seccode
					table.Seccode = reader.GetString(12);
					break;
				case 11: // price
					table.Price = reader.GetDecimal(9);
					break;
				case 12: // quantity
					table.Quantity = reader.GetLong(10);
					break;
				case 13: // settledate
					table.Settledate = reader.GetDateTime(8);
					break;
				case 14: // matchref
					table.Matchref = reader.GetString(10);
					break;
				case 15: // settlecode
					table.Settlecode = reader.GetString(12);
					break;
				case 16: // value
					table.Value = reader.GetDecimal(16);
					break;
				case 17: // extref
					table.Extref = reader.GetString(12);
					break;
				case 18: // period
					table.Period = reader.Get<Periods>(1);
					break;
				case 19: // clientcode
					table.Clientcode = reader.GetString(12);
					break;
				case 20: // updatetime
					table.Updatetime = reader.GetDateTime(6);
					break;
				case 21: // bankaccid
					table.Bankaccid = reader.GetString(12);
					break;
				case 22: // baseprice
					table.Baseprice = reader.GetDecimal(9);
					break;
				case 23: // currencyid
					table.Currencyid = reader.GetString(4);
					break;
				case 24: // bankid
					table.Bankid = reader.GetString(12);
					break;
				default:
					// Any index outside 0 to 24, such as 25 or -1, ends here before any reader
					// call. The exception names the parameter "index" and carries the localized
					// unknown-field text formatted with the bad value, and the table keeps its
					// previous values.
					throw new ArgumentOutOfRangeException("index", LocalizedStrings.UnknownField.Put(index));
			}
		}

		/// <summary>
		/// Fills all 25 Onenegdeal properties in one pass. The reader calls carry no field index,
		/// so the statement order alone pairs each value with its property. Dropping or swapping a
		/// line would move every later value onto the wrong property. The order must stay identical
		/// to the case numbering in ReadStatus above.
		/// </summary>
		private static void ReadFull(Onenegdeal table, MicexPtrReader reader)
		{
			// dealno
			table.Dealno = reader.GetLong(12);
			// dealtime
			table.Dealtime = reader.GetDateTime(6);
			// status
			table.Status = reader.Get<OrderStatuses>(1);
			// buysell
			table.Buysell = reader.Get<BuySells>(1);
			// brokerref
			table.Brokerref = reader.GetString(20);
			// userid
			table.Userid = reader.GetString(12);
			// firmid
			table.Firmid = reader.GetString(12);
			// cpfirmid
			table.Cpfirmid = reader.GetString(12);
			// account
			table.Account = reader.GetString(12);
			// secboard
			table.Secboard = reader.GetString(4);
			// seccode
			table.Seccode = reader.GetString(12);
			// price
			table.Price = reader.GetDecimal(9);
			// quantity
			table.Quantity = reader.GetLong(10);
			// settledate
			table.Settledate = reader.GetDateTime(8);
			// matchref
			table.Matchref = reader.GetString(10);
			// settlecode
			table.Settlecode = reader.GetString(12);
			// value
			table.Value = reader.GetDecimal(16);
			// extref
			table.Extref = reader.GetString(12);
			// period
			table.Period = reader.Get<Periods>(1);
			// clientcode
			table.Clientcode = reader.GetString(12);
			// updatetime
			table.Updatetime = reader.GetDateTime(6);
			// bankaccid
			table.Bankaccid = reader.GetString(12);
			// baseprice
			table.Baseprice = reader.GetDecimal(9);
			// currencyid
			table.Currencyid = reader.GetString(4);
			// bankid
			table.Bankid = reader.GetString(12);
		}

		/// <summary>
		/// Sets a single Oneorder property chosen by index, from 0 for Orderno to 30 for
		/// Intorderno, 31 fields in all. Indices 31 and above or negative values fall through to
		/// the exception.
		/// </summary>
		private static void ReadStatus(Oneorder table, int index, MicexPtrReader reader)
		{
			switch (index)
			{
				case 0: // orderno
					table.Orderno = reader.GetLong(12);
					break;
				case 1: // ordertime
					table.Ordertime = reader.GetDateTime(6);
					break;
				case 2: // status
					table.Status = reader.Get<OrderStatuses>(1);
					break;
				case 3: // mktlimit
					table.Mktlimit = reader.Get<MktLimits>(1);
					break;
				case 4: // buysell
					table.Buysell = reader.Get<BuySells>(1);
					break;
				case 5: // splitflag
					table.Splitflag = reader.Get<SplitFlags>(1);
					break;
				case 6: // immcancel
					// Unlike every other enum field in these methods, Immcancel is read through
					// the nullable type ImmCancels?, and ReadFull uses the same type argument.
					table.Immcancel = reader.Get<ImmCancels?>(1);
					break;
				case 7: // brokerref
					table.Brokerref = reader.GetString(20);
					break;
				case 8: // userid
					table.Userid = reader.GetString(12);
					break;
				case 9: // firmid
					table.Firmid = reader.GetString(12);
					break;
				case 10: // account
					table.Account = reader.GetString(12);
					break;
				case 11: // secboard
					table.Secboard = reader.GetString(4);
					break;
				case 12: // seccode
					table.Seccode = reader.GetString(12);
					break;
				case 13: // price
					table.Price = reader.GetDecimal(9);
					break;
				case 14: // quantity
					table.Quantity = reader.GetLong(10);
					break;
				case 15: // hidden
					// Hidden, Balance and Quantity all use GetLong with the same argument, so only
					// the case number tells them apart; a wrong number would silently fill the
					// wrong one.
					table.Hidden = reader.GetLong(10);
					break;
				case 16: // balance
					table.Balance = reader.GetLong(10);
					break;
				case 17: // value
					table.Value = reader.GetDecimal(16);
					break;
				case 18: // settledate
					table.Settledate = reader.GetDateTime(8);
					break;
				case 19: // linkedorder
					table.Linkedorder = reader.GetLong(12);
					break;
				case 20: // entrytype
					table.Entrytype = reader.Get<PriceEntryTypes>(1);
					break;
				case 21: // period
					table.Period = reader.Get<Periods>(1);
					break;
				case 22: // extref
					table.Extref = reader.GetString(12);
					break;
				case 23: // clientcode
					table.Clientcode = reader.GetString(12);
					break;
				case 24: // updatetime
					table.Updatetime = reader.GetDateTime(6);
					break;
				case 25: // update_microseconds
					// The two microsecond fields are read as ints into properties of their own;
					// setting index 25 leaves Updatetime at index 24 unchanged, and the reverse
					// holds too.
					table.UpdateMicroseconds = reader.GetInt(6);
					break;
				case 26: // microseconds
					table.Microseconds = reader.GetInt(6);
					break;
				case 27: // bankaccid
					table.Bankaccid = reader.GetString(12);
					break;
				case 28: // currencyid
					table.Currencyid = reader.GetString(4);
					break;
				case 29: // bankid
					table.Bankid = reader.GetString(12);
					break;
				case 30: // intorderno
					table.Intorderno = reader.GetLong(12);
					break;
				default:
					// Reached for any index outside 0 to 30; the table is left untouched and the
					// message includes the offending value.
					throw new ArgumentOutOfRangeException("index", LocalizedStrings.UnknownField.Put(index));
			}
		}

		/// <summary>
		/// Fills all 31 Oneorder properties in the same order as the ReadStatus case numbers,
		/// Orderno first and Intorderno last. As with the other ReadFull overloads, the statement
		/// order is the only thing tying each reader value to its property.
		/// </summary>
		private static void ReadFull(Oneorder table, MicexPtrReader reader)
		{
			// orderno
			table.Orderno = reader.GetLong(12);
			// ordertime
			table.Ordertime = reader.GetDateTime(6);
			// status
			table.Status = reader.Get<OrderStatuses>(1);
			// mktlimit
			table.Mktlimit = reader.Get<MktLimits>(1);
			// buysell
			table.Buysell = reader.Get<BuySells>(1);
			// splitflag
			table.Splitflag = reader.Get<SplitFlags>(1);
			// immcancel
			table.Immcancel = reader.Get<ImmCancels?>(1);
			// brokerref
			table.Brokerref = reader.GetString(20);
			// userid
			table.Userid = reader.GetString(12);
			// firmid
			table.Firmid = reader.GetString(12);
			// account
			table.Account = reader.GetString(12);
			// secboard
			table.Secboard = reader.GetString(4);
			// seccode
			table.Seccode = reader.GetString(12);
			// price
			table.Price = reader.GetDecimal(9);
			// quantity
			table.Quantity = reader.GetLong(10);
			// hidden
			table.Hidden = reader.GetLong(10);
			// balance
			table.Balance = reader.GetLong(10);
			// value
			table.Value = reader.GetDecimal(16);
			// settledate
			table.Settledate = reader.GetDateTime(8);
			// linkedorder
			table.Linkedorder = reader.GetLong(12);
			// entrytype
			table.Entrytype = reader.Get<PriceEntryTypes>(1);
			// period
			table.Period = reader.Get<Periods>(1);
			// extref
			table.Extref = reader.GetString(12);
			// clientcode
			table.Clientcode = reader.GetString(12);
			// updatetime
			table.Updatetime = reader.GetDateTime(6);
			// update_microseconds
			table.UpdateMicroseconds = reader.GetInt(6);
			// microseconds
			table.Microseconds = reader.GetInt(6);
			// bankaccid
			table.Bankaccid = reader.GetString(12);
			// currencyid
			table.Currencyid = reader.GetString(4);
			// bankid
			table.Bankid = reader.GetString(12);
			// intorderno
			table.Intorderno = reader.GetLong(12);
		}

		/// <summary>
		/// Orders uses the same 31 fields, indices, reader methods and arguments as Oneorder, case
		/// for case, so an index that works for one selects the same-named field in the other.
		/// </summary>
		private static void ReadStatus(Orders table, int index, MicexPtrReader reader)
		{
			switch (index)
			{
				case 0: // orderno
					table.Orderno = reader.GetLong(12);
					break;
				case 1: // ordertime
					table.Ordertime = reader.GetDateTime(6);
					break;
				case 2: // status
					table.Status = reader.Get<OrderStatuses>(1);
					break;
				case 3: // mktlimit
					table.Mktlimit = reader.Get<MktLimits>(1);
					break;
				case 4: // buysell
					table.Buysell = reader.Get<BuySells>(1);
					break;
				case 5: // splitflag
					table.Splitflag = reader.Get<SplitFlags>(1);
					break;
				case 6: // immcancel
					// As in Oneorder, Immcancel is the one nullable enum read in this table.
					table.Immcancel = reader.Get<ImmCancels?>(1);
					break;
				case 7: // brokerref
					table.Brokerref = reader.GetString(20);
					break;
				case 8: // userid
					table.Userid = reader.GetString(12);
					break;
				case 9: // firmid
					table.Firmid = reader.GetString(12);
					break;
				case 10: // account
					table.Account = reader.GetString(12);
					break;
				case 11: // secboard
					table.Secboard = reader.GetString(4);
					break;
				case 12: // seccode
					table.Seccode = reader.GetString(12);
					break;
				case 13: // price
					table.Price = reader.GetDecimal(9);
					break;
				case 14: // quantity
					table.Quantity = reader.GetLong(10);
					break;
				case 15: // hidden
					table.Hidden = reader.GetLong(10);
					break;
				case 16: // balance
					table.Balance = reader.GetLong(10);
					break;
				case 17: // value
					table.Value = reader.GetDecimal(16);
					break;
				case 18: // settledate
					table.Settledate = reader.GetDateTime(8);
					break;
				case 19: // linkedorder
					table.Linkedorder = reader.GetLong(12);
					break;
				case 20: // entrytype
					table.Entrytype = reader.Get<PriceEntryTypes>(1);
					break;
				case 21: // period
					table.Period = reader.Get<Periods>(1);
					break;
				case 22: // extref
					table.Extref = reader.GetString(12);
					break;
				case 23: // clientcode
					table.Clientcode = reader.GetString(12);
					break;
				case 24: // updatetime
					table.Updatetime = reader.GetDateTime(6);
					break;
				case 25: // update_microseconds
					table.UpdateMicroseconds = reader.GetInt(6);
					break;
				case 26: // microseconds
					table.Microseconds = reader.GetInt(6);
					break;
				case 27: // bankaccid
					table.Bankaccid = reader.GetString(12);
					break;
				case 28: // currencyid
					table.Currencyid = reader.GetString(4);
					break;
				case 29: // bankid
					table.Bankid = reader.GetString(12);
					break;
				case 30: // intorderno
					table.Intorderno = reader.GetLong(12);
					break;
				default:
					// Any index outside 0 to 30 throws here, as in the Oneorder overload.
					throw new ArgumentOutOfRangeException("index", LocalizedStrings.UnknownField.Put(index));
			}
		}

		/// <summary>
		/// Fills all 31 Orders properties in the same sequence as the Oneorder ReadFull overload;
		/// the two bodies match line for line.
		/// </summary>
		private static void ReadFull(Orders table, MicexPtrReader reader)
		{
			// orderno
			table.Orderno = reader.GetLong(12);
			// ordertime
			table.Ordertime = reader.GetDateTime(6);
			// status
			table.Status = reader.Get<OrderStatuses>(1);
			// mktlimit
			table.Mktlimit = reader.Get<MktLimits>(1);
			// buysell
			table.Buysell = reader.Get<BuySells>(1);
			// splitflag
			table.Splitflag = reader.Get<SplitFlags>(1);
			// immcancel
			table.Immcancel = reader.Get<ImmCancels?>(1);
			// brokerref
			table.Brokerref = reader.GetString(20);
			// userid
			table.Userid = reader.GetString(12);
			// firmid
			table.Firmid = reader.GetString(12);
			// account
			table.Account = reader.GetString(12);
			// secboard
			table.Secboard = reader.GetString(4);
			// seccode
			table.Seccode = reader.GetString(12);
			// price
			table.Price = reader.GetDecimal(9);
			// quantity
			table.Quantity = reader.GetLong(10);
			// hidden
			table.Hidden = reader.GetLong(10);
			// balance
			table.Balance = reader.GetLong(10);
			// value
			table.Value = reader.GetDecimal(16);
			// settledate
			table.Settledate = reader.GetDateTime(8);
			// linkedorder
			table.Linkedorder = reader.GetLong(12);
			// entrytype
			table.Entrytype = reader.Get<PriceEntryTypes>(1);
			// period
			table.Period = reader.Get<Periods>(1);
			// extref
			table.Extref = reader.GetString(12);
			// clientcode
			table.Clientcode = reader.GetString(12);
			// updatetime
			table.Updatetime = reader.GetDateTime(6);
			// update_microseconds
			table.UpdateMicroseconds = reader.GetInt(6);
			// microseconds
			table.Microseconds = reader.GetInt(6);
			// bankaccid
			table.Bankaccid = reader.GetString(12);
			// currencyid
			table.Currencyid = reader.GetString(4);
			// bankid
			table.Bankid = reader.GetString(12);
			// intorderno
			table.Intorderno = reader.GetLong(12);
		}

		/// <summary>
		/// Sets a single Positions property chosen by index, 0 to 17. Indices 0 to 4 are strings, 5
		/// to 16 are decimals that all pass 17 to GetDecimal, and 17 is the PosnGroups enum.
		/// </summary>
		private static void ReadStatus(Positions table, int index, MicexPtrReader reader)
		{
			switch (index)
			{
				case 0: // firmid
					table.Firmid = reader.GetString(12);
					break;
				case 1: // currcode
					table.Currcode = reader.GetString(4);
					break;
				case 2: // tag
					table.Tag = reader.GetString(4);
					break;
				case 3: // bankaccid
					table.Bankaccid = reader.GetString(12);
					break;
				case 4: // description
					// Description passes 30 to GetString, the same argument Postype uses for its
					// own Description field.
					table.Description = reader.GetString(30);
					break;
				case 5: // openbal
					table.Openbal = reader.GetDecimal(17);
					break;
				case 6: // currentpos
					table.Currentpos = reader.GetDecimal(17);
					break;
				case 7: // plannedpos
					table.Plannedpos = reader.GetDecimal(17);
					break;
				case 8: // limit1
					table.Limit1 = reader.GetDecimal(17);
					break;
				case 9: // limit2
					table.Limit2 = reader.GetDecimal(17);
					break;
				case 10: // orderbuy
					table.Orderbuy = reader.GetDecimal(17);
					break;
				case 11: // ordersell
					table.Ordersell = reader.GetDecimal(17);
					break;
				case 12: // netto
					table.Netto = reader.GetDecimal(17);
					break;
				case 13: // margincall
					table.Margincall = reader.GetDecimal(17);
					break;
				case 14: // debit
					table.Debit = reader.GetDecimal(17);
					break;
				case 15: // credit
					table.Credit = reader.GetDecimal(17);
					break;
				case 16: // plannedbal
					table.Plannedbal = reader.GetDecimal(17);
					break;
				case 17: // posngroup
					// Posngroup is the last index here, 17, though Postype puts its Posngroup at
					// index 2; indices are numbered per table and never shared across overloads.
					table.Posngroup = reader.Get<PosnGroups>(1);
					break;
				default:
					// Indices outside 0 to 17 throw without changing the table.
					throw new ArgumentOutOfRangeException("index", LocalizedStrings.UnknownField.Put(index));
			}
		}

		/// <summary>
		/// Fills all 18 Positions properties: five strings, then twelve decimals from Openbal to
		/// Plannedbal in case order, then Posngroup. Since the twelve decimal reads are identical
		/// calls, a reordering here would produce no error and just swap values between properties.
		/// </summary>
		private static void ReadFull(Positions table, MicexPtrReader reader)
		{
			// firmid
			table.Firmid = reader.GetString(12);
			// currcode
			table.Currcode = reader.GetString(4);
			// tag
			table.Tag = reader.GetString(4);
			// bankaccid
			table.Bankaccid = reader.GetString(12);
			// description
			table.Description = reader.GetString(30);
			// openbal
			table.Openbal = reader.GetDecimal(17);
			// currentpos
			table.Currentpos = reader.GetDecimal(17);
			// plannedpos
			table.Plannedpos = reader.GetDecimal(17);
			// limit1
			table.Limit1 = reader.GetDecimal(17);
			// limit2
			table.Limit2 = reader.GetDecimal(17);
			// orderbuy
			table.Orderbuy = reader.GetDecimal(17);
			// ordersell
			table.Ordersell = reader.GetDecimal(17);
			// netto
			table.Netto = reader.GetDecimal(17);
			// margincall
			table.Margincall = reader.GetDecimal(17);
			// debit
			table.Debit = reader.GetDecimal(17);
			// credit
			table.Credit = reader.GetDecimal(17);
			// plannedbal
			table.Plannedbal = reader.GetDecimal(17);
			// posngroup
			table.Posngroup = reader.Get<PosnGroups>(1);
		}

		/// <summary>
		/// Sets one of the four Postype properties, indices 0 to 3; any other index throws.
		/// </summary>
		private static void ReadStatus(Postype table, int index, MicexPtrReader reader)
		{
			switch (index)
			{
				case 0: // positiontag
					table.Positiontag = reader.GetString(4);
					break;
				case 1: // currcode
					table.Currcode = reader.GetString(4);
					break;
				case 2: // posngroup
					table.Posngroup = reader.Get<PosnGroups>(1);
					break;
				case 3: // description
					table.Description = reader.GetString(30);
					break;
				default:
					throw new ArgumentOutOfRangeException("index", LocalizedStrings.UnknownField.Put(index));
			}
		}

		/// <summary>
		/// Fills all four Postype properties in case order: Positiontag, Currcode, Posngroup,
		/// Description.
		/// </summary>
		private static void ReadFull(Postype table, MicexPtrReader reader)
		{
			// positiontag
			table.Positiontag = reader.GetString(4);
			// currcode
			table.Currcode = reader.GetString(4);
			// posngroup
			table.Posngroup = reader.Get<PosnGroups>(1);
			// description
			table.Description = reader.GetString(30);
		}

		/// <summary>
		/// Sets one of the four Pricemovelimit properties, indices 0 to 3. Upperlimit and
		/// Lowerlimit pass 9 to GetDecimal, the same argument as the Price fields of the order and
		/// deal tables.
		/// </summary>
		private static void ReadStatus(Pricemovelimit table, int index, MicexPtrReader reader)
		{
			switch (index)
			{
				case 0: // secboard
					table.Secboard = reader.GetString(4);
					break;
				case 1: // seccode
					table.Seccode = reader.GetString(12);
					break;
				case 2: // upperlimit
					table.Upperlimit = reader.GetDecimal(9);
					break;
				case 3: // lowerlimit
					table.Lowerlimit = reader.GetDecimal(9);
					break;
				default:
					throw new ArgumentOutOfRangeException("index", LocalizedStrings.UnknownField.Put(index));
			}
		}

		/// <summary>
		/// Fills all four Pricemovelimit properties in case order; the two limits are identical
		/// calls, so only their position decides which one gets which value.
		/// </summary>
		private static void ReadFull(Pricemovelimit table, MicexPtrReader reader)
		{
			// secboard
			table.Secboard = reader.GetString(4);
			// seccode
			table.Seccode = reader.GetString(12);
			// upperlimit
			table.Upperlimit = reader.GetDecimal(9);
			// lowerlimit
			table.Lowerlimit = reader.GetDecimal(9);
		}

		/// <summary>
		/// Sets a single RmHold property chosen by index, 0 to 10. Indices 0 to 3 are strings, 4 is
		/// a date read with argument 8, and 5 to 10 are decimals that all pass 16.
		/// </summary>
		private static void ReadStatus(RmHold table, int index, MicexPtrReader reader)
		{
			switch (index)
			{
				case 0: // firmid
					table.Firmid = reader.GetString(12);
					break;
				case 1: // account
					table.Account = reader.GetString(12);
					break;
				case 2: // bankaccid
					table.Bankaccid = reader.GetString(12);
					break;
				case 3: // asset
					table.Asset = reader.GetString(12);
					break;
				case 4: // date
					table.Date = reader.GetDateTime(8);
					break;
				case 5: // debit
					table.Debit = reader.GetDecimal(16);
					break;
				case 6: // credit
					table.Credit = reader.GetDecimal(16);
					break;
				case 7: // valuebuy
					table.Valuebuy = reader.GetDecimal(16);
					break;
				case 8: // valuesell
					table.Valuesell = reader.GetDecimal(16);
					break;
				case 9: // margincall
					table.Margincall = reader.GetDecimal(16);
					break;
				case 10: // plannedcovered
					table.Plannedcovered = reader.GetDecimal(16);
					break;
				default:
					// Any index outside 0 to 10 throws before the reader is used.
					throw new ArgumentOutOfRangeException("index", LocalizedStrings.UnknownField.Put(index));
			}
		}

		/// <summary>
		/// Fills all eleven RmHold properties in case order, from Firmid to Plannedcovered.
		/// </summary>
		private static void ReadFull(RmHold table, MicexPtrReader reader)
		{
			// firmid
			table.Firmid = reader.GetString(12);
			// account
			table.Account = reader.GetString(12);
			// bankaccid
			table.Bankaccid = reader.GetString(12);
			// asset
			table.Asset = reader.GetString(12);
			// date
			table.Date = reader.GetDateTime(8);
			// debit
			table.Debit = reader.GetDecimal(16);
			// credit
			table.Credit = reader.GetDecimal(16);
			// valuebuy
			table.Valuebuy = reader.GetDecimal(16);
			// valuesell
			table.Valuesell = reader.GetDecimal(16);
			// margincall
			table.Margincall = reader.GetDecimal(16);
			// plannedcovered
			table.Plannedcovered = reader.GetDecimal(16);
		}

		/// <summary>
		/// Sets a single RmIndicative property chosen by index, 0 to 10. Num is read as an int with
		/// argument 1, and Changetime as a date with argument 6, unlike Date, which uses 8.
		/// </summary>
		private static void ReadStatus(RmIndicative table, int index, MicexPtrReader reader)
		{
			switch (index)
			{
				case 0: // asset
					table.Asset = reader.GetString(12);
					break;
				case 1: // date
					table.Date = reader.GetDateTime(8);
					break;
				case 2: // num
					table.Num = reader.GetInt(1);
					break;
				case 3: // limitbegin
					table.Limitbegin = reader.GetDecimal(16);
					break;
				case 4: // limitend
					table.Limitend = reader.GetDecimal(16);
					break;
				// The case comments spell these three fields differently from their properties;
				// only the index number controls which property is set.
				case 5: // lratermb
					table.LrateRub = reader.GetDecimal(16);
					break;
				case 6: // cratermb
					table.CrateRub = reader.GetDecimal(16);
					break;
				case 7: // hratermb
					table.HrateRub = reader.GetDecimal(16);
					break;
				case 8: // limitbeginrub
					table.LimitbeginRub = reader.GetDecimal(16);
					break;
				case 9: // limitendrub
					table.LimitendRub = reader.GetDecimal(16);
					break;
				case 10: // changetime
					table.Changetime = reader.GetDateTime(6);
					break;
				default:
					// Indices outside 0 to 10 throw here.
					throw new ArgumentOutOfRangeException("index", LocalizedStrings.UnknownField.Put(index));
			}
		}

		/// <summary>
		/// Fills all eleven RmIndicative properties in case order, from Asset to Changetime.
		/// </summary>
		private static void ReadFull(RmIndicative table, MicexPtrReader reader)
		{
			// asset
			table.Asset = reader.GetString(12);
			// date
			table.Date = reader.GetDateTime(8);
			// num
			table.Num = reader.GetInt(1);
			// limitbegin
			table.Limitbegin = reader.GetDecimal(16);
			// limitend
			table.Limitend = reader.GetDecimal(16);
			// lratermb
			table.LrateRub = reader.GetDecimal(16);
			// cratermb
			table.CrateRub = reader.GetDecimal(16);
			// hratermb
			table.HrateRub = reader.GetDecimal(16);
			// limitbeginrub
			table.LimitbeginRub = reader.GetDecimal(16);
			// limitendrub
			table.LimitendRub = reader.GetDecimal(16);
			// changetime
			table.Changetime = reader.GetDateTime(6);
		}

		/// <summary>
		/// Sets a single RmPricerange property chosen by index, 0 to 9. This table has no Date
		/// field, so Num sits at index 1 here but at index 2 in RmIndicative.
		/// </summary>
		private static void ReadStatus(RmPricerange table, int index, MicexPtrReader reader)
		{
			switch (index)
			{
				case 0: // asset
					table.Asset = reader.GetString(12);
					break;
				case 1: // num
					table.Num = reader.GetInt(1);
					break;
				case 2: // limitbegin
					table.Limitbegin = reader.GetDecimal(16);
					break;
				case 3: // limitend
					table.Limitend = reader.GetDecimal(16);
					break;
				case 4: // rtlrub
					table.RtlRub = reader.GetDecimal(16);
					break;
				case 5: // rthrub
					table.RthRub = reader.GetDecimal(16);
					break;
				case 6: // limitbeginrub
					table.LimitbeginRub = reader.GetDecimal(16);
					break;
				case 7: // limitendrub
					table.LimitendRub = reader.GetDecimal(16);
					break;
				case 8: // rcrub
					table.Rcrub = reader.GetDecimal(16);
					break;
				case 9: // changetime
					table.Changetime = reader.GetDateTime(6);
					break;
				default:
					// Indices outside 0 to 9 throw without touching the table.
					throw new ArgumentOutOfRangeException("index", LocalizedStrings.UnknownField.Put(index));
			}
		}

		/// <summary>
		/// Fills all ten RmPricerange properties in case order; the seven decimal reads from
		/// Limitbegin to Rcrub are identical calls placed only by position.
		/// </summary>
		private static void ReadFull(RmPricerange table, MicexPtrReader reader)
		{
			// asset
			table.Asset = reader.GetString(12);
			// num
			table.Num = reader.GetInt(1);
			// limitbegin
			table.Limitbegin = reader.GetDecimal(16);
			// limitend
			table.Limitend = reader.GetDecimal(16);
			// rtlrub
			table.RtlRub = reader.GetDecimal(16);
			// rthrub
			table.RthRub = reader.GetDecimal(16);
			// limitbeginrub
			table.LimitbeginRub = reader.GetDecimal(16);
			// limitendrub
			table.LimitendRub = reader.GetDecimal(16);
			// rcrub
			table.Rcrub = reader.GetDecimal(16);
			// changetime
			table.Changetime = reader.GetDateTime(6);
		}

		/// <summary>
		/// Sets a single RmPricerangeFirm property chosen by index, 0 to 8. Indices 0 to 3 are
		/// strings, 4 to 7 are decimals passing 16, and 8 is read as the YesNos enum.
		/// </summary>
		private static void ReadStatus(RmPricerangeFirm table, int index, MicexPtrReader reader)
		{
			switch (index)
			{
				case 0: // firmid
					table.Firmid = reader.GetString(12);
					break;
				case 1: // account
					table.Account = reader.GetString(12);
					break;
				case 2: // bankaccid
					table.Bankaccid = reader.GetString(12);
					break;
				case 3: // asset
					table.Asset = reader.GetString(12);
					break;
				case 4: // kexch
					table.KExch = reader.GetDecimal(16);
					break;
				case 5: // kexchset
					table.KExchSet = reader.GetDecimal(16);
					break;
				case 6: // kuser
					table.KUser = reader.GetDecimal(16);
					break;
				case 7: // kuserset
					table.KUserSet = reader.GetDecimal(16);
					break;
				case 8: // collateral
					table.Collateral = reader.Get<YesNos>(1);
					break;
				default:
					// Indices outside 0 to 8 throw here.
					throw new ArgumentOutOfRangeException("index", LocalizedStrings.UnknownField.Put(index));
			}
		}

		/// <summary>
		/// Fills all nine RmPricerangeFirm properties in case order, ending with Collateral read
		/// through the same Get&lt;YesNos&gt; call as in ReadStatus.
		/// </summary>
		private static void ReadFull(RmPricerangeFirm table, MicexPtrReader reader)
		{
			// firmid
			table.Firmid = reader.GetString(12);
			// account
			table.Account = reader.GetString(12);
			// bankaccid
			table.Bankaccid = reader.GetString(12);
			// asset
			table.Asset = reader.GetString(12);
			// kexch
			table.KExch = reader.GetDecimal(16);
			// kexchset
			table.KExchSet = reader.GetDecimal(16);
			// kuser
			table.KUser = reader.GetDecimal(16);
			// kuserset
			table.KUserSet = reader.GetDecimal(16);
			// collateral
			table.Collateral = reader.Get<YesNos>(1);
		}
	}
}
