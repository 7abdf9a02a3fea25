/*
 * Decodes fixed-width records from a MICEX pointer reader into row objects for trades, trading
 * times, trading accounts, time groups, time types, users, user-to-account links, settlement
 * trades and account balances. Each row type has two static overloads. One fills a single property
 * chosen by a zero-based field index. The other reads every field of a record in column order. The
 * full-record overloads pass no offsets, so each call takes the next field from the reader, and
 * their order and widths must match the indexed cases exactly. An unknown index throws
 * ArgumentOutOfRangeException with a localized message naming that index.
 */
namespace StockSharp.Micex.Native
{
	using System;

	using Ecng.Collections;
	using Ecng.Common;
	using Ecng.ComponentModel;
	using Ecng.Serialization;

	using StockSharp.Logging;
	using StockSharp.Localization;
	using StockSharp.BusinessEntities;
	using StockSharp.Messages;
	using StockSharp.Micex.Native.Tables;

	using Messages;

	public partial class MicexClient : BaseLogReceiver
	{
		/// <summary>
		/// Fills one Trades property chosen by its zero-based index, reading only that field's
		/// width; whatever the reader yields next is taken as that field. Valid indices run from 0
		/// to 44 and match the 45 reads of the full-record overload in the same order. For example,
		/// case 11 (Price, width 9) is the twelfth read there.
		/// </summary>
		private static void Read(Trades tr, int field, MicexPtrReader reader)
		{
			// No code follows the switch, so adding a column means adding a case here and the same
			// read at the same position in the full-record overload.
			switch (field)
			{
			case 0:
				tr.Tradeno = reader.GetLong(12);
				break;
			case 1:
				tr.Orderno = reader.GetLong(12);
				break;
			case 2:
				// Time-named values are read six wide, while the date-named Settledate and
				// Tradedate use width 8, so copying a width between them changes how much of the
				// record is consumed.
				tr.Tradetime = reader.GetDateTime(6);
				break;
			case 3:
				// One-wide codes are decoded into enum types by the generic Get; BuySells,
				// TradeTypes and YesNos are requested as non-nullable here.
				tr.Buysell = reader.Get<BuySells>(1);
				break;
			case 4:
				tr.Brokerref = reader.GetString(20);
				break;
			case 5:
				tr.Userid = reader.GetString(12);
				break;
			case 6:
				tr.Firmid = reader.GetString(12);
				break;
			case 7:
				tr.Cpfirmid = reader.GetString(12);
				break;
			case 8:
				tr.Account = reader.GetString(12);
				break;
			case 9:
				tr.Secboard = reader.GetString(4);
				break;
			case 10:
				tr.Seccode = reader.GetString(12);
				break;
			case 11:
				tr.Price = reader.GetDecimal(9);
				break;
			case 12:
				tr.Quantity = reader.GetLong(10);
				break;
			case 13:
				tr.Value = reader.GetDecimal(16);
				break;
			case 14:
				tr.Settledate = reader.GetDateTime(8);
				break;
			case 15:
				tr.Accruedint = reader.GetDecimal(16);
				break;
			case 16:
				tr.Yield = reader.GetDecimal(9);
				break;
			case 17:
				// Period is the only Trades field read with a nullable enum type argument.
				tr.Period = reader.Get<Periods?>(1);
				break;
			case 18:
				tr.Price2 = reader.GetDecimal(9);
				break;
			case 19:
				tr.Settlecode = reader.GetString(12);
				break;
			case 20:
				tr.Tradetype = reader.Get<TradeTypes>(1);
				break;
			case 21:
				tr.Extref = reader.GetString(12);
				break;
			case 22:
				tr.Commission = reader.GetDecimal(16);
				break;
			case 23:
				tr.Reporate = reader.GetDecimal(9);
				break;
			case 24:
				tr.Accrued2 = reader.GetDecimal(16);
				break;
			case 25:
				tr.Repovalue = reader.GetDecimal(16);
				break;
			case 26:
				tr.Repo2value = reader.GetDecimal(16);
				break;
			case 27:
				tr.Repoterm = reader.GetInt(4);
				break;
			case 28:
				tr.Startdiscount = reader.GetDecimal(9);
				break;
			case 29:
				tr.Lowerdiscount = reader.GetDecimal(9);
				break;
			case 30:
				tr.Upperdiscount = reader.GetDecimal(9);
				break;
			case 31:
				tr.Blocksecurities = reader.Get<YesNos>(1);
				break;
			case 32:
				tr.Clearingcentercomm = reader.GetDecimal(16);
				break;
			case 33:
				tr.Exchangecomm = reader.GetDecimal(16);
				break;
			case 34:
				tr.Tradingsystemcomm = reader.GetDecimal(16);
				break;
			case 35:
				tr.Clientcode = reader.GetString(12);
				break;
			case 36:
				// Microseconds is its own six-wide integer column, read separately from Tradetime
				// rather than combined with it here.
				tr.Microseconds = reader.GetInt(6);
				break;
			case 37:
				tr.Bankaccid = reader.GetString(12);
				break;
			case 38:
				tr.Parenttradeno = reader.GetLong(12);
				break;
			case 39:
				tr.Hiddenqtyorder = reader.Get<YesNos>(1);
				break;
			case 40:
				tr.Currencyid = reader.GetString(4);
				break;
			case 41:
				tr.Systemref = reader.GetString(12);
				break;
			case 42:
				tr.Bankid = reader.GetString(12);
				break;
			case 43:
				tr.Tradedate = reader.GetDateTime(8);
				break;
			case 44:
				tr.Lseccode = reader.GetString(12);
				break;
			default:
				// A negative index or any index past 44 ends here, leaving tr unchanged for that
				// call; the exception names the "field" parameter, and its message is the
				// localized unknown-field template filled with the offending index.
				throw new ArgumentOutOfRangeException("field", StringHelper.Put(LocalizedStrings.UnknownField, field));
			}
		}

		/// <summary>
		/// Reads a complete Trades record with no offsets, so each line consumes the next column.
		/// The widths add up to 462 (12+12+6+1+20+… through the final 12 of Lseccode). Reordering
		/// or resizing any line shifts every later field, so this list must stay in step with the
		/// indexed cases.
		/// </summary>
		private static void Read(Trades tr, MicexPtrReader reader)
		{
			tr.Tradeno = reader.GetLong(12);
			tr.Orderno = reader.GetLong(12);
			tr.Tradetime = reader.GetDateTime(6);
			tr.Buysell = reader.Get<BuySells>(1);
			tr.Brokerref = reader.GetString(20);
			tr.Userid = reader.GetString(12);
			tr.Firmid = reader.GetString(12);
			tr.Cpfirmid = reader.GetString(12);
			tr.Account = reader.GetString(12);
			tr.Secboard = reader.GetString(4);
			tr.Seccode = reader.GetString(12);
			tr.Price = reader.GetDecimal(9);
			tr.Quantity = reader.GetLong(10);
			tr.Value = reader.GetDecimal(16);
			tr.Settledate = reader.GetDateTime(8);
			tr.Accruedint = reader.GetDecimal(16);
			tr.Yield = reader.GetDecimal(9);
			tr.Period = reader.Get<Periods?>(1);
			tr.Price2 = reader.GetDecimal(9);
			tr.Settlecode = reader.GetString(12);
			tr.Tradetype = reader.Get<TradeTypes>(1);
			tr.Extref = reader.GetString(12);
			tr.Commission = reader.GetDecimal(16);
			tr.Reporate = reader.GetDecimal(9);
			tr.Accrued2 = reader.GetDecimal(16);
			tr.Repovalue = reader.GetDecimal(16);
			tr.Repo2value = reader.GetDecimal(16);
			tr.Repoterm = reader.GetInt(4);
			tr.Startdiscount = reader.GetDecimal(9);
			tr.Lowerdiscount = reader.GetDecimal(9);
			tr.Upperdiscount = reader.GetDecimal(9);
			tr.Blocksecurities = reader.Get<YesNos>(1);
			tr.Clearingcentercomm = reader.GetDecimal(16);
			tr.Exchangecomm = reader.GetDecimal(16);
			tr.Tradingsystemcomm = reader.GetDecimal(16);
			tr.Clientcode = reader.GetString(12);
			tr.Microseconds = reader.GetInt(6);
			tr.Bankaccid = reader.GetString(12);
			tr.Parenttradeno = reader.GetLong(12);
			tr.Hiddenqtyorder = reader.Get<YesNos>(1);
			tr.Currencyid = reader.GetString(4);
			tr.Systemref = reader.GetString(12);
			tr.Bankid = reader.GetString(12);
			tr.Tradedate = reader.GetDateTime(8);
			// Lseccode is the last column read, and nothing after it is consumed by this method.
			tr.Lseccode = reader.GetString(12);
		}

		/// <summary>
		/// Fills one Tradetime property for indices 0 to 6, in the same order as the full-record
		/// overload below.
		/// </summary>
		private static void Read(Tradetime tm, int field, MicexPtrReader reader)
		{
			switch (field)
			{
			case 0:
				tm.Time = reader.GetDateTime(6);
				break;
			case 1:
				tm.Marketid = reader.GetString(4);
				break;
			case 2:
				tm.Instrid = reader.GetString(4);
				break;
			case 3:
				tm.Boardid = reader.GetString(4);
				break;
			case 4:
				tm.Seccode = reader.GetString(12);
				break;
			case 5:
				// Type stays a raw one-wide string, while Status at index 6 is decoded into
				// TimeStatuses.
				tm.Type = reader.GetString(1);
				break;
			case 6:
				tm.Status = reader.Get<TimeStatuses>(1);
				break;
			default:
				throw new ArgumentOutOfRangeException("field", StringHelper.Put(LocalizedStrings.UnknownField, field));
			}
		}

		/// <summary>
		/// Full Tradetime record: widths 6+4+4+4+12+1+1 add up to 32, read in the same order as
		/// cases 0 to 6.
		/// </summary>
		private static void Read(Tradetime tm, MicexPtrReader reader)
		{
			tm.Time = reader.GetDateTime(6);
			tm.Marketid = reader.GetString(4);
			tm.Instrid = reader.GetString(4);
			tm.Boardid = reader.GetString(4);
			tm.Seccode = reader.GetString(12);
			tm.Type = reader.GetString(1);
			tm.Status = reader.Get<TimeStatuses>(1);
		}

		/// <summary>
		/// Fills one Trdacc property for indices 0 to 13. Type (DepAccTypes, index 1) and
		/// Trdacctype (TrdAccTypes, index 7) are separate one-wide enum columns and cannot be
		/// swapped.
		/// </summary>
		private static void Read(Trdacc ta, int field, MicexPtrReader reader)
		{
			switch (field)
			{
			case 0:
				ta.Trdaccid = reader.GetString(12);
				break;
			case 1:
				ta.Type = reader.Get<DepAccTypes>(1);
				break;
			case 2:
				ta.Firmid = reader.GetString(12);
				break;
			case 3:
				// Description is 30 wide, the widest Trdacc column; Depunitid at index 13 is the
				// only 17-wide read in these methods.
				ta.Description = reader.GetString(30);
				break;
			case 4:
				ta.Bankaccid = reader.GetString(12);
				break;
			case 5:
				ta.Status = reader.Get<Statuses>(1);
				break;
			case 6:
				ta.Depaccid = reader.GetString(12);
				break;
			case 7:
				ta.Trdacctype = reader.Get<TrdAccTypes>(1);
				break;
			case 8:
				ta.Firmuse = reader.GetString(1);
				break;
			case 9:
				ta.Maintrdaccid = reader.GetString(12);
				break;
			case 10:
				ta.Fullcoveredsell = reader.Get<YesNos>(1);
				break;
			case 11:
				ta.Bankidt0 = reader.GetString(12);
				break;
			case 12:
				ta.Bankidtplus = reader.GetString(12);
				break;
			case 13:
				ta.Depunitid = reader.GetString(17);
				break;
			default:
				throw new ArgumentOutOfRangeException("field", StringHelper.Put(LocalizedStrings.UnknownField, field));
			}
		}

		/// <summary>
		/// Full Trdacc record of 14 reads whose widths add up to 136, in the same order as the
		/// indexed cases.
		/// </summary>
		private static void Read(Trdacc ta, MicexPtrReader reader)
		{
			ta.Trdaccid = reader.GetString(12);
			ta.Type = reader.Get<DepAccTypes>(1);
			ta.Firmid = reader.GetString(12);
			ta.Description = reader.GetString(30);
			ta.Bankaccid = reader.GetString(12);
			ta.Status = reader.Get<Statuses>(1);
			ta.Depaccid = reader.GetString(12);
			ta.Trdacctype = reader.Get<TrdAccTypes>(1);
			ta.Firmuse = reader.GetString(1);
			ta.Maintrdaccid = reader.GetString(12);
			ta.Fullcoveredsell = reader.Get<YesNos>(1);
			ta.Bankidt0 = reader.GetString(12);
			ta.Bankidtplus = reader.GetString(12);
			ta.Depunitid = reader.GetString(17);
		}

		/// <summary>
		/// Trdtimegroups has three text columns: a one-wide Type at index 0, then Name and Latname
		/// at 32 each.
		/// </summary>
		private static void Read(Trdtimegroups tg, int field, MicexPtrReader reader)
		{
			switch (field)
			{
			case 0:
				tg.Type = reader.GetString(1);
				break;
			case 1:
				tg.Name = reader.GetString(32);
				break;
			case 2:
				tg.Latname = reader.GetString(32);
				break;
			default:
				throw new ArgumentOutOfRangeException("field", StringHelper.Put(LocalizedStrings.UnknownField, field));
			}
		}

		/// <summary>
		/// One record is 1+32+32 = 65 wide, read in index order.
		/// </summary>
		private static void Read(Trdtimegroups tg, MicexPtrReader reader)
		{
			tg.Type = reader.GetString(1);
			tg.Name = reader.GetString(32);
			tg.Latname = reader.GetString(32);
		}

		/// <summary>
		/// Trdtimetypes has four columns. Type and Grouptype are one-wide strings at indices 0 and
		/// 2, and the two descriptions at 1 and 3 are 50 wide each.
		/// </summary>
		private static void Read(Trdtimetypes tt, int field, MicexPtrReader reader)
		{
			switch (field)
			{
			case 0:
				tt.Type = reader.GetString(1);
				break;
			case 1:
				tt.Description = reader.GetString(50);
				break;
			case 2:
				tt.Grouptype = reader.GetString(1);
				break;
			case 3:
				tt.LatDescription = reader.GetString(50);
				break;
			default:
				throw new ArgumentOutOfRangeException("field", StringHelper.Put(LocalizedStrings.UnknownField, field));
			}
		}

		/// <summary>
		/// One record is 1+50+1+50 = 102 wide, read in index order.
		/// </summary>
		private static void Read(Trdtimetypes tt, MicexPtrReader reader)
		{
			tt.Type = reader.GetString(1);
			tt.Description = reader.GetString(50);
			tt.Grouptype = reader.GetString(1);
			tt.LatDescription = reader.GetString(50);
		}

		/// <summary>
		/// For Users, Status and Trading are both decoded as Statuses from one-wide codes, while
		/// Loggedon at index 8 stays a raw one-wide string.
		/// </summary>
		private static void Read(Users us, int field, MicexPtrReader reader)
		{
			switch (field)
			{
			case 0:
				us.Userid = reader.GetString(12);
				break;
			case 1:
				us.Username = reader.GetString(30);
				break;
			case 2:
				us.Firmid = reader.GetString(12);
				break;
			case 3:
				us.Status = reader.Get<Statuses>(1);
				break;
			case 4:
				us.Trading = reader.Get<Statuses>(1);
				break;
			case 5:
				us.Usergroup = reader.GetString(12);
				break;
			case 6:
				us.Ipgateway = reader.GetString(20);
				break;
			case 7:
				us.Ipclient = reader.GetString(20);
				break;
			case 8:
				us.Loggedon = reader.GetString(1);
				break;
			default:
				throw new ArgumentOutOfRangeException("field", StringHelper.Put(LocalizedStrings.UnknownField, field));
			}
		}

		/// <summary>
		/// Full Users record: widths 12+30+12+1+1+12+20+20+1 add up to 109.
		/// </summary>
		private static void Read(Users us, MicexPtrReader reader)
		{
			us.Userid = reader.GetString(12);
			us.Username = reader.GetString(30);
			us.Firmid = reader.GetString(12);
			us.Status = reader.Get<Statuses>(1);
			us.Trading = reader.Get<Statuses>(1);
			us.Usergroup = reader.GetString(12);
			us.Ipgateway = reader.GetString(20);
			us.Ipclient = reader.GetString(20);
			us.Loggedon = reader.GetString(1);
		}

		/// <summary>
		/// UserTrdacc holds three 12-wide identifiers at indices 0 to 2.
		/// </summary>
		private static void Read(UserTrdacc ut, int field, MicexPtrReader reader)
		{
			switch (field)
			{
			case 0:
				ut.Firmid = reader.GetString(12);
				break;
			case 1:
				ut.Userid = reader.GetString(12);
				break;
			case 2:
				ut.Trdaccid = reader.GetString(12);
				break;
			default:
				throw new ArgumentOutOfRangeException("field", StringHelper.Put(LocalizedStrings.UnknownField, field));
			}
		}

		/// <summary>
		/// One record is three 12-wide strings, 36 in all.
		/// </summary>
		private static void Read(UserTrdacc ut, MicexPtrReader reader)
		{
			ut.Firmid = reader.GetString(12);
			ut.Userid = reader.GetString(12);
			ut.Trdaccid = reader.GetString(12);
		}

		/// <summary>
		/// Fills one Ustrades property for indices 0 to 63. The column order differs from Trades:
		/// Tradedate is index 1 here but 43 there, so an index for one table cannot be reused for
		/// the other.
		/// </summary>
		private static void Read(Ustrades ut, int field, MicexPtrReader reader)
		{
			switch (field)
			{
			case 0:
				ut.Tradeno = reader.GetLong(12);
				break;
			case 1:
				ut.Tradedate = reader.GetDateTime(8);
				break;
			case 2:
				ut.Settledate = reader.GetDateTime(8);
				break;
			case 3:
				ut.Secboard = reader.GetString(4);
				break;
			case 4:
				ut.Seccode = reader.GetString(12);
				break;
			case 5:
				ut.Buysell = reader.Get<BuySells>(1);
				break;
			case 6:
				ut.Price = reader.GetDecimal(9);
				break;
			case 7:
				ut.Quantity = reader.GetLong(10);
				break;
			case 8:
				ut.Value = reader.GetDecimal(16);
				break;
			case 9:
				ut.Settlecode = reader.GetString(12);
				break;
			case 10:
				ut.Firmid = reader.GetString(12);
				break;
			case 11:
				ut.Trdaccid = reader.GetString(12);
				break;
			case 12:
				ut.Cpfirmid = reader.GetString(12);
				break;
			case 13:
				ut.Cptrdaccid = reader.GetString(12);
				break;
			case 14:
				// Reportno and Cpreportno, at indices 14 and 15, are both 12-wide long values.
				ut.Reportno = reader.GetLong(12);
				break;
			case 15:
				ut.Cpreportno = reader.GetLong(12);
				break;
			case 16:
				// Status is kept as a raw one-wide string, unlike the enum-decoded one-wide codes
				// elsewhere in this table.
				ut.Status = reader.GetString(1);
				break;
			case 17:
				ut.Accruedint = reader.GetDecimal(16);
				break;
			case 18:
				ut.Brokerref = reader.GetString(20);
				break;
			case 19:
				ut.Repotradeno = reader.GetLong(12);
				break;
			case 20:
				ut.Price1 = reader.GetDecimal(9);
				break;
			case 21:
				ut.Reporate = reader.GetDecimal(9);
				break;
			case 22:
				ut.Price2 = reader.GetDecimal(9);
				break;
			case 23:
				ut.Commission = reader.GetDecimal(16);
				break;
			case 24:
				ut.Settletime = reader.GetDateTime(6);
				break;
			case 25:
				// Balance is a 10-wide long; Precisebalance at index 61 is also a long but is read
				// from a 16-wide column.
				ut.Balance = reader.GetLong(10);
				break;
			case 26:
				ut.Amount = reader.GetDecimal(16);
				break;
			case 27:
				ut.Repovalue = reader.GetDecimal(16);
				break;
			case 28:
				ut.Repoterm = reader.GetInt(4);
				break;
			case 29:
				ut.Repo2value = reader.GetDecimal(16);
				break;
			case 30:
				ut.Returnvalue = reader.GetDecimal(16);
				break;
			case 31:
				ut.Discount = reader.GetDecimal(9);
				break;
			case 32:
				ut.Lowerdiscount = reader.GetDecimal(9);
				break;
			case 33:
				ut.Upperdiscount = reader.GetDecimal(9);
				break;
			case 34:
				ut.Blocksecurities = reader.Get<YesNos>(1);
				break;
			case 35:
				ut.Urgencyflag = reader.Get<YesNos>(1);
				break;
			case 36:
				ut.Type = reader.Get<USTradeTypes>(1);
				break;
			case 37:
				ut.Operationtype = reader.Get<OperationTypes>(1);
				break;
			case 38:
				ut.Expecteddiscount = reader.GetDecimal(9);
				break;
			case 39:
				ut.Expectedquantity = reader.GetLong(10);
				break;
			case 40:
				ut.Expectedrepovalue = reader.GetDecimal(16);
				break;
			case 41:
				ut.Expectedrepo2value = reader.GetDecimal(16);
				break;
			case 42:
				ut.Expectedreturnvalue = reader.GetDecimal(16);
				break;
			case 43:
				ut.Clientcode = reader.GetString(12);
				break;
			case 44:
				ut.Nextdaysettle = reader.Get<YesNos>(1);
				break;
			case 45:
				ut.Orderno = reader.GetLong(12);
				break;
			case 46:
				ut.Repotradetradedate = reader.GetDateTime(8);
				break;
			case 47:
				ut.Extref = reader.GetString(12);
				break;
			case 48:
				ut.Settled = reader.Get<Settleds>(1);
				break;
			case 49:
				// Clearingtype is the only Ustrades field read with a nullable enum type argument.
				ut.Clearingtype = reader.Get<ClearingTypes?>(1);
				break;
			case 50:
				ut.Clearingtime = reader.GetDateTime(6);
				break;
			case 51:
				ut.Reportcommission = reader.GetDecimal(16);
				break;
			case 52:
				ut.Couponpayment = reader.GetDecimal(16);
				break;
			case 53:
				ut.Couponpaymentdate = reader.GetDateTime(8);
				break;
			case 54:
				ut.Principalpayment = reader.GetDecimal(16);
				break;
			case 55:
				ut.Principalpaymentdate = reader.GetDateTime(8);
				break;
			case 56:
				ut.Confirmed = reader.Get<YesNos>(1);
				break;
			case 57:
				ut.Cpconfirmed = reader.Get<YesNos>(1);
				break;
			case 58:
				ut.Confirmreport = reader.GetLong(12);
				break;
			case 59:
				ut.Confirmtime = reader.GetDateTime(6);
				break;
			case 60:
				ut.Bankaccid = reader.GetString(12);
				break;
			case 61:
				ut.Precisebalance = reader.GetLong(16);
				break;
			case 62:
				ut.Bankid = reader.GetString(12);
				break;
			case 63:
				ut.Currencyid = reader.GetString(4);
				break;
			default:
				// Indices outside 0 to 63 throw the same localized unknown-field exception and
				// leave ut untouched.
				throw new ArgumentOutOfRangeException("field", StringHelper.Put(LocalizedStrings.UnknownField, field));
			}
		}

		/// <summary>
		/// Full Ustrades record of 64 reads whose widths add up to 619. Inserting or resizing a
		/// line shifts every column after it, so this must match the indexed cases one for one.
		/// </summary>
		private static void Read(Ustrades ut, MicexPtrReader reader)
		{
			ut.Tradeno = reader.GetLong(12);
			ut.Tradedate = reader.GetDateTime(8);
			ut.Settledate = reader.GetDateTime(8);
			ut.Secboard = reader.GetString(4);
			ut.Seccode = reader.GetString(12);
			ut.Buysell = reader.Get<BuySells>(1);
			ut.Price = reader.GetDecimal(9);
			ut.Quantity = reader.GetLong(10);
			ut.Value = reader.GetDecimal(16);
			ut.Settlecode = reader.GetString(12);
			ut.Firmid = reader.GetString(12);
			ut.Trdaccid = reader.GetString(12);
			ut.Cpfirmid = reader.GetString(12);
			ut.Cptrdaccid = reader.GetString(12);
			ut.Reportno = reader.GetLong(12);
			ut.Cpreportno = reader.GetLong(12);
			ut.Status = reader.GetString(1);
			ut.Accruedint = reader.GetDecimal(16);
			ut.Brokerref = reader.GetString(20);
			ut.Repotradeno = reader.GetLong(12);
			ut.Price1 = reader.GetDecimal(9);
			ut.Reporate = reader.GetDecimal(9);
			ut.Price2 = reader.GetDecimal(9);
			ut.Commission = reader.GetDecimal(16);
			ut.Settletime = reader.GetDateTime(6);
			ut.Balance = reader.GetLong(10);
			ut.Amount = reader.GetDecimal(16);
			ut.Repovalue = reader.GetDecimal(16);
			ut.Repoterm = reader.GetInt(4);
			ut.Repo2value = reader.GetDecimal(16);
			ut.Returnvalue = reader.GetDecimal(16);
			ut.Discount = reader.GetDecimal(9);
			ut.Lowerdiscount = reader.GetDecimal(9);
			ut.Upperdiscount = reader.GetDecimal(9);
			ut.Blocksecurities = reader.Get<YesNos>(1);
			ut.Urgencyflag = reader.Get<YesNos>(1);
			ut.Type = reader.Get<USTradeTypes>(1);
			ut.Operationtype = reader.Get<OperationTypes>(1);
			ut.Expecteddiscount = reader.GetDecimal(9);
			ut.Expectedquantity = reader.GetLong(10);
			ut.Expectedrepovalue = reader.GetDecimal(16);
			ut.Expectedrepo2value = reader.GetDecimal(16);
			ut.Expectedreturnvalue = reader.GetDecimal(16);
			ut.Clientcode = reader.GetString(12);
			ut.Nextdaysettle = reader.Get<YesNos>(1);
			ut.Orderno = reader.GetLong(12);
			ut.Repotradetradedate = reader.GetDateTime(8);
			ut.Extref = reader.GetString(12);
			ut.Settled = reader.Get<Settleds>(1);
			ut.Clearingtype = reader.Get<ClearingTypes?>(1);
			ut.Clearingtime = reader.GetDateTime(6);
			ut.Reportcommission = reader.GetDecimal(16);
			ut.Couponpayment = reader.GetDecimal(16);
			ut.Couponpaymentdate = reader.GetDateTime(8);
			ut.Principalpayment = reader.GetDecimal(16);
			ut.Principalpaymentdate = reader.GetDateTime(8);
			ut.Confirmed = reader.Get<YesNos>(1);
			ut.Cpconfirmed = reader.Get<YesNos>(1);
			ut.Confirmreport = reader.GetLong(12);
			ut.Confirmtime = reader.GetDateTime(6);
			ut.Bankaccid = reader.GetString(12);
			ut.Precisebalance = reader.GetLong(16);
			ut.Bankid = reader.GetString(12);
			// Currencyid, four wide, is the last Ustrades column; nothing after it is read.
			ut.Currencyid = reader.GetString(4);
		}

		/// <summary>
		/// Fills one AccountBalance property for indices 0 to 20. All quantity columns are 16-wide
		/// longs, and the one-wide YesNos flags at 13 and 15 sit directly before Limit1 and Limit2.
		/// </summary>
		private static void Read(AccountBalance ab, int field, MicexPtrReader reader)
		{
			switch (field)
			{
			case 0:
				ab.Firmid = reader.GetString(12);
				break;
			case 1:
				ab.Depaccid = reader.GetString(12);
				break;
			case 2:
				ab.Seccode = reader.GetString(12);
				break;
			case 3:
				ab.Openbal = reader.GetLong(16);
				break;
			case 4:
				ab.Planbal = reader.GetLong(16);
				break;
			case 5:
				ab.Currentpos = reader.GetLong(16);
				break;
			case 6:
				ab.Usqtyb = reader.GetLong(16);
				break;
			case 7:
				ab.Usqtys = reader.GetLong(16);
				break;
			case 8:
				ab.Planned = reader.GetLong(16);
				break;
			case 9:
				ab.Plannedposbuy = reader.GetLong(16);
				break;
			case 10:
				ab.Plannedpossell = reader.GetLong(16);
				break;
			case 11:
				ab.Limitsell = reader.GetLong(16);
				break;
			case 12:
				ab.Settlebal = reader.GetLong(16);
				break;
			case 13:
				ab.Limit1set = reader.Get<YesNos>(1);
				break;
			case 14:
				ab.Limit1 = reader.GetLong(16);
				break;
			case 15:
				ab.Limit2set = reader.Get<YesNos>(1);
				break;
			case 16:
				ab.Limit2 = reader.GetLong(16);
				break;
			case 17:
				ab.Account = reader.GetString(12);
				break;
			case 18:
				ab.Firmuse = reader.GetString(1);
				break;
			case 19:
				ab.Bankaccid = reader.GetString(12);
				break;
			case 20:
				ab.Plannedcovered = reader.GetLong(16);
				break;
			default:
				// Indices outside 0 to 20 throw the localized unknown-field exception with the
				// index in its message.
				throw new ArgumentOutOfRangeException("field", StringHelper.Put(LocalizedStrings.UnknownField, field));
			}
		}

		/// <summary>
		/// Full AccountBalance record: three 12-wide identifiers, then 16-wide longs and the two
		/// one-wide flags, adding up to 271 in index order.
		/// </summary>
		private static void Read(AccountBalance ab, MicexPtrReader reader)
		{
			ab.Firmid = reader.GetString(12);
			ab.Depaccid = reader.GetString(12);
			ab.Seccode = reader.GetString(12);
			ab.Openbal = reader.GetLong(16);
			ab.Planbal = reader.GetLong(16);
			ab.Currentpos = reader.GetLong(16);
			ab.Usqtyb = reader.GetLong(16);
			ab.Usqtys = reader.GetLong(16);
			ab.Planned = reader.GetLong(16);
			ab.Plannedposbuy = reader.GetLong(16);
			ab.Plannedpossell = reader.GetLong(16);
			ab.Limitsell = reader.GetLong(16);
			ab.Settlebal = reader.GetLong(16);
			ab.Limit1set = reader.Get<YesNos>(1);
			ab.Limit1 = reader.GetLong(16);
			ab.Limit2set = reader.Get<YesNos>(1);
			ab.Limit2 = reader.GetLong(16);
			ab.Account = reader.GetString(12);
			ab.Firmuse = reader.GetString(1);
			ab.Bankaccid = reader.GetString(12);
			// Plannedcovered is the last column and the only 16-wide long after the trailing
			// string columns.
			ab.Plannedcovered = reader.GetLong(16);
		}
	}
}
