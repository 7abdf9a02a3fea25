/*
 * Fills table row objects from a MicexPtrReader, with one reading step per field. Most tables have
 * two readers. One takes a column index and fills a single property through a switch. The other
 * fills every property in a fixed sequence, calling the reader with no position argument. In each
 * pair the index-to-property mapping matches the sequence of calls, so a change to one must be
 * made to the other. An index outside the mapped range throws ArgumentOutOfRangeException, leaving
 * the row unchanged.
 */
namespace StockSharp.Micex.Native
{
	using System;

	using Ecng.Common;

	using StockSharp.Localization;

	using StockSharp.Micex.Native.Tables;

	partial class MicexClient
	{
		/// <summary>
		/// Tradetime has only this whole-row reader and no column-indexed form. The reader calls
		/// carry no offsets, so their order alone decides which field lands in which property.
		/// Moving a line would shift every field after it.
		/// </summary>
		private static void ReadTradetime(Tradetime data, MicexPtrReader reader)
		{
			data.Time = reader.GetDateTime(6);
			data.Marketid = reader.GetString(4);
			data.Instrid = reader.GetString(4);
			data.Boardid = reader.GetString(4);
			data.Seccode = reader.GetString(12);
			data.Type = reader.GetString(1);
			// Status is read as the TimeStatuses enum, while Type just before it stays a raw
			// one-character string.
			data.Status = reader.Get<TimeStatuses>(1);
		}

		/// <summary>
		/// Sets exactly one Trdacc property, chosen by the column index, and leaves the rest as
		/// they were. For example, column 5 reads Statuses into Status. Columns 0 to 13 are mapped,
		/// so 14 or any negative index reaches the default branch.
		/// </summary>
		private static void ReadTrdacc(Trdacc data, int column, MicexPtrReader reader)
		{
			switch (column)
			{
				case 0:
					data.Trdaccid = reader.GetString(12);
					break;

				case 1:
					data.Type = reader.Get<DepAccTypes>(1);
					break;

				case 2:
					data.Firmid = reader.GetString(12);
					break;

				case 3:
					data.Description = reader.GetString(30);
					break;

				case 4:
					data.Bankaccid = reader.GetString(12);
					break;

				case 5:
					data.Status = reader.Get<Statuses>(1);
					break;

				case 6:
					data.Depaccid = reader.GetString(12);
					break;

				case 7:
					data.Trdacctype = reader.Get<TrdAccTypes>(1);
					break;

				case 8:
					data.Firmuse = reader.GetString(1);
					break;

				case 9:
					data.Maintrdaccid = reader.GetString(12);
					break;

				case 10:
					data.Fullcoveredsell = reader.Get<YesNos>(1);
					break;

				case 11:
					data.Bankidt0 = reader.GetString(12);
					break;

				case 12:
					data.Bankidtplus = reader.GetString(12);
					break;

				case 13:
					data.Depunitid = reader.GetString(17);
					break;

				default:
					// Unmapped indices, negative ones included, end here. The message comes from
					// the localized UnknownField text with the index filled in through
					// StringHelper.Put.
					throw new ArgumentOutOfRangeException("column", StringHelper.Put(LocalizedStrings.UnknownField, column));
			}
		}

		/// <summary>
		/// Reads all fourteen Trdacc fields in the same order as column indices 0 to 13 in the
		/// overload above. Any field added to one must go in at the matching place in the other.
		/// </summary>
		private static void ReadTrdacc(Trdacc data, MicexPtrReader reader)
		{
			data.Trdaccid = reader.GetString(12);
			data.Type = reader.Get<DepAccTypes>(1);
			data.Firmid = reader.GetString(12);
			data.Description = reader.GetString(30);
			data.Bankaccid = reader.GetString(12);
			data.Status = reader.Get<Statuses>(1);
			data.Depaccid = reader.GetString(12);
			data.Trdacctype = reader.Get<TrdAccTypes>(1);
			data.Firmuse = reader.GetString(1);
			data.Maintrdaccid = reader.GetString(12);
			data.Fullcoveredsell = reader.Get<YesNos>(1);
			data.Bankidt0 = reader.GetString(12);
			data.Bankidtplus = reader.GetString(12);
			// Depunitid is the only Trdacc string read with 17 as its argument. Every other
			// identifier here uses 12.
			data.Depunitid = reader.GetString(17);
		}

		/// <summary>
		/// Maps indices 0 to 2 to Type, Name and Latname. Name and Latname are read with the same
		/// argument, 32, and anything past index 2 throws.
		/// </summary>
		private static void ReadTrdtimegroups(Trdtimegroups data, int column, MicexPtrReader reader)
		{
			switch (column)
			{
				case 0:
					data.Type = reader.GetString(1);
					break;

				case 1:
					data.Name = reader.GetString(32);
					break;

				case 2:
					data.Latname = reader.GetString(32);
					break;

				default:
					throw new ArgumentOutOfRangeException("column", StringHelper.Put(LocalizedStrings.UnknownField, column));
			}
		}

		/// <summary>
		/// Whole-row counterpart of the column reader above, with the three reads in index order.
		/// </summary>
		private static void ReadTrdtimegroups(Trdtimegroups data, MicexPtrReader reader)
		{
			data.Type = reader.GetString(1);
			data.Name = reader.GetString(32);
			data.Latname = reader.GetString(32);
		}

		/// <summary>
		/// Indices 0 to 3 map to Type, Description, Grouptype and LatDescription. The two
		/// description fields alternate with the single-character codes rather than sitting
		/// together.
		/// </summary>
		private static void ReadTrdtimetypes(Trdtimetypes data, int column, MicexPtrReader reader)
		{
			switch (column)
			{
				case 0:
					data.Type = reader.GetString(1);
					break;

				case 1:
					data.Description = reader.GetString(50);
					break;

				case 2:
					data.Grouptype = reader.GetString(1);
					break;

				case 3:
					data.LatDescription = reader.GetString(50);
					break;

				default:
					throw new ArgumentOutOfRangeException("column", StringHelper.Put(LocalizedStrings.UnknownField, column));
			}
		}

		/// <summary>
		/// The order Type, Description, Grouptype, LatDescription must stay in step with the column
		/// overload's indices 0 to 3.
		/// </summary>
		private static void ReadTrdtimetypes(Trdtimetypes data, MicexPtrReader reader)
		{
			data.Type = reader.GetString(1);
			data.Description = reader.GetString(50);
			data.Grouptype = reader.GetString(1);
			data.LatDescription = reader.GetString(50);
		}

		/// <summary>
		/// Column reader for Users, covering indices 0 to 10. Status (3) and Trading (4) are both
		/// read as Statuses. Codmodesubscr and Codmode use different enums, CodModes and OnOffs.
		/// </summary>
		private static void ReadUsers(Users data, int column, MicexPtrReader reader)
		{
			switch (column)
			{
				case 0:
					data.Userid = reader.GetString(12);
					break;

				case 1:
					data.Username = reader.GetString(30);
					break;

				case 2:
					data.Firmid = reader.GetString(12);
					break;

				case 3:
					data.Status = reader.Get<Statuses>(1);
					break;

				case 4:
					data.Trading = reader.Get<Statuses>(1);
					break;

				case 5:
					data.Usergroup = reader.GetString(12);
					break;

				case 6:
					data.Codmodesubscr = reader.Get<CodModes>(1);
					break;

				case 7:
					data.Codmode = reader.Get<OnOffs>(1);
					break;

				case 8:
					data.Ipgateway = reader.GetString(20);
					break;

				case 9:
					data.Ipclient = reader.GetString(20);
					break;

				case 10:
					// Loggedon is kept as a raw one-character string rather than parsed into one
					// of the yes/no enums used elsewhere.
					data.Loggedon = reader.GetString(1);
					break;

				default:
					throw new ArgumentOutOfRangeException("column", StringHelper.Put(LocalizedStrings.UnknownField, column));
			}
		}

		/// <summary>
		/// Reads the eleven Users fields in index order. The two Ipgateway and Ipclient reads both
		/// take 20 as their argument.
		/// </summary>
		private static void ReadUsers(Users data, MicexPtrReader reader)
		{
			data.Userid = reader.GetString(12);
			data.Username = reader.GetString(30);
			data.Firmid = reader.GetString(12);
			data.Status = reader.Get<Statuses>(1);
			data.Trading = reader.Get<Statuses>(1);
			data.Usergroup = reader.GetString(12);
			data.Codmodesubscr = reader.Get<CodModes>(1);
			data.Codmode = reader.Get<OnOffs>(1);
			data.Ipgateway = reader.GetString(20);
			data.Ipclient = reader.GetString(20);
			data.Loggedon = reader.GetString(1);
		}

		/// <summary>
		/// Three-column link row: Firmid at 0, Userid at 1 and Trdaccid at 2, all read with the
		/// same argument, 12.
		/// </summary>
		private static void ReadUserTrdacc(UserTrdacc data, int column, MicexPtrReader reader)
		{
			switch (column)
			{
				case 0:
					data.Firmid = reader.GetString(12);
					break;

				case 1:
					data.Userid = reader.GetString(12);
					break;

				case 2:
					data.Trdaccid = reader.GetString(12);
					break;

				default:
					throw new ArgumentOutOfRangeException("column", StringHelper.Put(LocalizedStrings.UnknownField, column));
			}
		}

		/// <summary>
		/// Reads the link row's three identifiers in the same order as the column overload.
		/// </summary>
		private static void ReadUserTrdacc(UserTrdacc data, MicexPtrReader reader)
		{
			data.Firmid = reader.GetString(12);
			data.Userid = reader.GetString(12);
			data.Trdaccid = reader.GetString(12);
		}

		/// <summary>
		/// Column reader for the largest table in the file, with 66 indices from 0 to 65. Each
		/// index selects one typed read: GetLong, GetInt, GetDecimal, GetDateTime, GetString or an
		/// enum Get. For example, column 6 sets only Price through GetDecimal(9), and column 66
		/// throws.
		/// </summary>
		private static void ReadUstrades(Ustrades data, int column, MicexPtrReader reader)
		{
			switch (column)
			{
				case 0:
					data.Tradeno = reader.GetLong(12);
					break;

				case 1:
					data.Tradedate = reader.GetDateTime(8);
					break;

				case 2:
					data.Settledate = reader.GetDateTime(8);
					break;

				case 3:
					data.Secboard = reader.GetString(4);
					break;

				case 4:
					data.Seccode = reader.GetString(12);
					break;

				case 5:
					data.Buysell = reader.Get<BuySells>(1);
					break;

				case 6:
					data.Price = reader.GetDecimal(9);
					break;

				case 7:
					data.Quantity = reader.GetLong(10);
					break;

				case 8:
					data.Value = reader.GetDecimal(16);
					break;

				case 9:
					data.Settlecode = reader.GetString(12);
					break;

				case 10:
					data.Firmid = reader.GetString(12);
					break;

				case 11:
					data.Trdaccid = reader.GetString(12);
					break;

				case 12:
					data.Cpfirmid = reader.GetString(12);
					break;

				case 13:
					data.Cptrdaccid = reader.GetString(12);
					break;

				case 14:
					data.Reportno = reader.GetLong(12);
					break;

				case 15:
					data.Cpreportno = reader.GetLong(12);
					break;

				case 16:
					// Status here is a raw one-character string, unlike the Status enums read for
					// Trdacc, Users, Boards and Firms.
					data.Status = reader.GetString(1);
					break;

				case 17:
					data.Accruedint = reader.GetDecimal(16);
					break;

				case 18:
					data.Brokerref = reader.GetString(20);
					break;

				case 19:
					data.Repotradeno = reader.GetLong(12);
					break;

				case 20:
					data.Price1 = reader.GetDecimal(9);
					break;

				case 21:
					data.Reporate = reader.GetDecimal(9);
					break;

				case 22:
					data.Price2 = reader.GetDecimal(9);
					break;

				case 23:
					data.Commission = reader.GetDecimal(16);
					break;

				case 24:
					data.Settletime = reader.GetDateTime(6);
					break;

				case 25:
					data.Balance = reader.GetLong(10);
					break;

				case 26:
					data.Amount = reader.GetDecimal(16);
					break;

				case 27:
					data.Repovalue = reader.GetDecimal(16);
					break;

				case 28:
					// Repoterm is one of two GetInt reads in this file, with Microseconds in
					// AllTrades as the other.
					data.Repoterm = reader.GetInt(4);
					break;

				case 29:
					data.Repo2value = reader.GetDecimal(16);
					break;

				case 30:
					data.Returnvalue = reader.GetDecimal(16);
					break;

				case 31:
					data.Discount = reader.GetDecimal(9);
					break;

				case 32:
					data.Lowerdiscount = reader.GetDecimal(9);
					break;

				case 33:
					data.Upperdiscount = reader.GetDecimal(9);
					break;

				case 34:
					data.Blocksecurities = reader.Get<YesNos>(1);
					break;

				case 35:
					data.Urgencyflag = reader.Get<YesNos>(1);
					break;

				case 36:
					data.Type = reader.Get<USTradeTypes>(1);
					break;

				case 37:
					data.Operationtype = reader.Get<OperationTypes>(1);
					break;

				case 38:
					data.Expecteddiscount = reader.GetDecimal(9);
					break;

				case 39:
					data.Expectedquantity = reader.GetLong(10);
					break;

				case 40:
					data.Expectedrepovalue = reader.GetDecimal(16);
					break;

				case 41:
					data.Expectedrepo2value = reader.GetDecimal(16);
					break;

				case 42:
					data.Expectedreturnvalue = reader.GetDecimal(16);
					break;

				case 43:
					data.Clientcode = reader.GetString(12);
					break;

				case 44:
					data.Nextdaysettle = reader.Get<YesNos>(1);
					break;

				case 45:
					data.Orderno = reader.GetLong(12);
					break;

				case 46:
					data.Repotradetradedate = reader.GetDateTime(8);
					break;

				case 47:
					data.Extref = reader.GetString(12);
					break;

				case 48:
					data.Settled = reader.Get<Settleds>(1);
					break;

				case 49:
					// Clearingtype is read into a nullable enum, ClearingTypes?, where the
					// surrounding enum fields use non-nullable types.
					data.Clearingtype = reader.Get<ClearingTypes?>(1);
					break;

				case 50:
					data.Clearingtime = reader.GetDateTime(6);
					break;

				case 51:
					data.Reportcommission = reader.GetDecimal(16);
					break;

				case 52:
					data.Couponpayment = reader.GetDecimal(16);
					break;

				case 53:
					data.Couponpaymentdate = reader.GetDateTime(8);
					break;

				case 54:
					data.Principalpayment = reader.GetDecimal(16);
					break;

				case 55:
					data.Principalpaymentdate = reader.GetDateTime(8);
					break;

				case 56:
					data.Confirmed = reader.Get<YesNos>(1);
					break;

				case 57:
					data.Cpconfirmed = reader.Get<YesNos>(1);
					break;

				case 58:
					data.Confirmreport = reader.GetLong(12);
					break;

				case 59:
					data.Confirmtime = reader.GetDateTime(6);
					break;

				case 60:
					data.Bankaccid = reader.GetString(12);
					break;

				case 61:
					// Precisebalance is read with GetLong(16), while Balance at column 25 uses
					// GetLong(10).
					data.Precisebalance = reader.GetLong(16);
					break;

				case 62:
					data.Bankid = reader.GetString(12);
					break;

				case 63:
					data.Currencyid = reader.GetString(4);
					break;

				case 64:
					data.Compval = reader.GetDecimal(16);
					break;

				case 65:
					data.Parenttradeno = reader.GetLong(12);
					break;

				default:
					// Any index above 65 or below 0 ends up here, so the row stays as it was.
					throw new ArgumentOutOfRangeException("column", StringHelper.Put(LocalizedStrings.UnknownField, column));
			}
		}

		/// <summary>
		/// Reads all 66 Ustrades fields in one pass. The statement order must match indices 0 to 65
		/// above, because each read takes the next field. Dropping or reordering one line would
		/// misassign every property after it.
		/// </summary>
		private static void ReadUstrades(Ustrades data, MicexPtrReader reader)
		{
			data.Tradeno = reader.GetLong(12);
			data.Tradedate = reader.GetDateTime(8);
			data.Settledate = reader.GetDateTime(8);
			data.Secboard = reader.GetString(4);
			data.Seccode = reader.GetString(12);
			data.Buysell = reader.Get<BuySells>(1);
			data.Price = reader.GetDecimal(9);
			data.Quantity = reader.GetLong(10);
			data.Value = reader.GetDecimal(16);
			data.Settlecode = reader.GetString(12);
			data.Firmid = reader.GetString(12);
			data.Trdaccid = reader.GetString(12);
			data.Cpfirmid = reader.GetString(12);
			data.Cptrdaccid = reader.GetString(12);
			data.Reportno = reader.GetLong(12);
			data.Cpreportno = reader.GetLong(12);
			data.Status = reader.GetString(1);
			data.Accruedint = reader.GetDecimal(16);
			data.Brokerref = reader.GetString(20);
			data.Repotradeno = reader.GetLong(12);
			data.Price1 = reader.GetDecimal(9);
			data.Reporate = reader.GetDecimal(9);
			data.Price2 = reader.GetDecimal(9);
			data.Commission = reader.GetDecimal(16);
			data.Settletime = reader.GetDateTime(6);
			data.Balance = reader.GetLong(10);
			data.Amount = reader.GetDecimal(16);
			data.Repovalue = reader.GetDecimal(16);
			data.Repoterm = reader.GetInt(4);
			data.Repo2value = reader.GetDecimal(16);
			data.Returnvalue = reader.GetDecimal(16);
			data.Discount = reader.GetDecimal(9);
			data.Lowerdiscount = reader.GetDecimal(9);
			data.Upperdiscount = reader.GetDecimal(9);
			data.Blocksecurities = reader.Get<YesNos>(1);
			data.Urgencyflag = reader.Get<YesNos>(1);
			data.Type = reader.Get<USTradeTypes>(1);
			data.Operationtype = reader.Get<OperationTypes>(1);
			data.Expecteddiscount = reader.GetDecimal(9);
			data.Expectedquantity = reader.GetLong(10);
			data.Expectedrepovalue = reader.GetDecimal(16);
			data.Expectedrepo2value = reader.GetDecimal(16);
			data.Expectedreturnvalue = reader.GetDecimal(16);
			data.Clientcode = reader.GetString(12);
			data.Nextdaysettle = reader.Get<YesNos>(1);
			data.Orderno = reader.GetLong(12);
			data.Repotradetradedate = reader.GetDateTime(8);
			data.Extref = reader.GetString(12);
			data.Settled = reader.Get<Settleds>(1);
			// Same nullable ClearingTypes? read as column 49 in the indexed overload.
			data.Clearingtype = reader.Get<ClearingTypes?>(1);
			data.Clearingtime = reader.GetDateTime(6);
			data.Reportcommission = reader.GetDecimal(16);
			data.Couponpayment = reader.GetDecimal(16);
			data.Couponpaymentdate = reader.GetDateTime(8);
			data.Principalpayment = reader.GetDecimal(16);
			data.Principalpaymentdate = reader.GetDateTime(8);
			data.Confirmed = reader.Get<YesNos>(1);
			data.Cpconfirmed = reader.Get<YesNos>(1);
			data.Confirmreport = reader.GetLong(12);
			data.Confirmtime = reader.GetDateTime(6);
			data.Bankaccid = reader.GetString(12);
			// Same GetLong(16) read as column 61, kept wider than Balance's GetLong(10) a few
			// lines above.
			data.Precisebalance = reader.GetLong(16);
			data.Bankid = reader.GetString(12);
			data.Currencyid = reader.GetString(4);
			data.Compval = reader.GetDecimal(16);
			data.Parenttradeno = reader.GetLong(12);
		}

		/// <summary>
		/// Column reader for AllTrades, indices 0 to 11. It holds Tradetime (1) through
		/// GetDateTime(6) and Microseconds (10) through GetInt(6) as separate properties, and any
		/// other index throws.
		/// </summary>
		private static void ReadAllTrades(AllTrades data, int column, MicexPtrReader reader)
		{
			switch (column)
			{
				case 0:
					data.Tradeno = reader.GetLong(12);
					break;

				case 1:
					data.Tradetime = reader.GetDateTime(6);
					break;

				case 2:
					data.Secboard = reader.GetString(4);
					break;

				case 3:
					data.Seccode = reader.GetString(12);
					break;

				case 4:
					data.Price = reader.GetDecimal(9);
					break;

				case 5:
					data.Quantity = reader.GetLong(10);
					break;

				case 6:
					data.Value = reader.GetDecimal(16);
					break;

				case 7:
					data.Period = reader.Get<Periods>(1);
					break;

				case 8:
					data.Settlecode = reader.GetString(12);
					break;

				case 9:
					data.Buysell = reader.Get<BuySells>(1);
					break;

				case 10:
					// Microseconds is stored in its own int property rather than combined into
					// Tradetime by this code.
					data.Microseconds = reader.GetInt(6);
					break;

				case 11:
					data.Settledate = reader.GetDateTime(8);
					break;

				default:
					throw new ArgumentOutOfRangeException("column", StringHelper.Put(LocalizedStrings.UnknownField, column));
			}
		}

		/// <summary>
		/// Reads the twelve AllTrades fields in index order, so Tradetime and Microseconds come in
		/// as two separate reads.
		/// </summary>
		private static void ReadAllTrades(AllTrades data, MicexPtrReader reader)
		{
			data.Tradeno = reader.GetLong(12);
			data.Tradetime = reader.GetDateTime(6);
			data.Secboard = reader.GetString(4);
			data.Seccode = reader.GetString(12);
			data.Price = reader.GetDecimal(9);
			data.Quantity = reader.GetLong(10);
			data.Value = reader.GetDecimal(16);
			data.Period = reader.Get<Periods>(1);
			data.Settlecode = reader.GetString(12);
			data.Buysell = reader.Get<BuySells>(1);
			data.Microseconds = reader.GetInt(6);
			data.Settledate = reader.GetDateTime(8);
		}

		/// <summary>
		/// Column reader for Bankacc, indices 0 to 6. Defaulter, Earlysettle and Tradingclosed all
		/// read into YesNos, and the last index, 6, reads Statuses.
		/// </summary>
		private static void ReadBankacc(Bankacc data, int column, MicexPtrReader reader)
		{
			switch (column)
			{
				case 0:
					data.Bankaccid = reader.GetString(12);
					break;

				case 1:
					// Realaccount is read with 120, the largest argument among this file's account
					// identifiers. Bankuse reads its own Realaccount the same way.
					data.Realaccount = reader.GetString(120);
					break;

				case 2:
					data.Description = reader.GetString(30);
					break;

				case 3:
					data.Defaulter = reader.Get<YesNos>(1);
					break;

				case 4:
					data.Earlysettle = reader.Get<YesNos>(1);
					break;

				case 5:
					data.Tradingclosed = reader.Get<YesNos>(1);
					break;

				case 6:
					data.Status = reader.Get<Statuses>(1);
					break;

				default:
					throw new ArgumentOutOfRangeException("column", StringHelper.Put(LocalizedStrings.UnknownField, column));
			}
		}

		/// <summary>
		/// Whole-row Bankacc reader, in the same order as indices 0 to 6.
		/// </summary>
		private static void ReadBankacc(Bankacc data, MicexPtrReader reader)
		{
			data.Bankaccid = reader.GetString(12);
			data.Realaccount = reader.GetString(120);
			data.Description = reader.GetString(30);
			data.Defaulter = reader.Get<YesNos>(1);
			data.Earlysettle = reader.Get<YesNos>(1);
			data.Tradingclosed = reader.Get<YesNos>(1);
			data.Status = reader.Get<Statuses>(1);
		}

		/// <summary>
		/// Column reader for Bankuse, indices 0 to 4. Its Realaccount and Description reads use the
		/// same arguments as Bankacc's, 120 and 30.
		/// </summary>
		private static void ReadBankuse(Bankuse data, int column, MicexPtrReader reader)
		{
			switch (column)
			{
				case 0:
					data.Bankaccid = reader.GetString(12);
					break;

				case 1:
					data.Firmid = reader.GetString(12);
					break;

				case 2:
					data.Bankid = reader.GetString(12);
					break;

				case 3:
					data.Realaccount = reader.GetString(120);
					break;

				case 4:
					data.Description = reader.GetString(30);
					break;

				default:
					throw new ArgumentOutOfRangeException("column", StringHelper.Put(LocalizedStrings.UnknownField, column));
			}
		}

		/// <summary>
		/// Reads the five Bankuse fields in index order.
		/// </summary>
		private static void ReadBankuse(Bankuse data, MicexPtrReader reader)
		{
			data.Bankaccid = reader.GetString(12);
			data.Firmid = reader.GetString(12);
			data.Bankid = reader.GetString(12);
			data.Realaccount = reader.GetString(120);
			data.Description = reader.GetString(30);
		}

		/// <summary>
		/// Column reader for Bcmessages, indices 0 to 3. Urgency is a nullable Urgencys? and
		/// Msgtime stays a string.
		/// </summary>
		private static void ReadBcmessages(Bcmessages data, int column, MicexPtrReader reader)
		{
			switch (column)
			{
				case 0:
					data.Urgency = reader.Get<Urgencys?>(1);
					break;

				case 1:
					data.Fromuser = reader.GetString(12);
					break;

				case 2:
					// Msgtime is kept as a string rather than read through GetDateTime like the
					// time fields in other tables.
					data.Msgtime = reader.GetString(8);
					break;

				case 3:
					data.Msgtext = reader.GetString(256);
					break;

				default:
					throw new ArgumentOutOfRangeException("column", StringHelper.Put(LocalizedStrings.UnknownField, column));
			}
		}

		/// <summary>
		/// Whole-row Bcmessages reader. Msgtext, read with 256, is the largest read in this file.
		/// </summary>
		private static void ReadBcmessages(Bcmessages data, MicexPtrReader reader)
		{
			data.Urgency = reader.Get<Urgencys?>(1);
			data.Fromuser = reader.GetString(12);
			data.Msgtime = reader.GetString(8);
			data.Msgtext = reader.GetString(256);
		}

		/// <summary>
		/// Column reader for Boards, indices 0 to 3, with Boardid and Marketid both read with 4.
		/// </summary>
		private static void ReadBoards(Boards data, int column, MicexPtrReader reader)
		{
			switch (column)
			{
				case 0:
					data.Boardid = reader.GetString(4);
					break;

				case 1:
					data.Boardname = reader.GetString(30);
					break;

				case 2:
					data.Status = reader.Get<Statuses>(1);
					break;

				case 3:
					data.Marketid = reader.GetString(4);
					break;

				default:
					throw new ArgumentOutOfRangeException("column", StringHelper.Put(LocalizedStrings.UnknownField, column));
			}
		}

		/// <summary>
		/// Reads Boardid, Boardname, Status and Marketid in index order.
		/// </summary>
		private static void ReadBoards(Boards data, MicexPtrReader reader)
		{
			data.Boardid = reader.GetString(4);
			data.Boardname = reader.GetString(30);
			data.Status = reader.Get<Statuses>(1);
			data.Marketid = reader.GetString(4);
		}

		/// <summary>
		/// Column reader for Clientcodes, indices 0 to 2. Clienttype is read with 2, the only
		/// string read with that argument in this file.
		/// </summary>
		private static void ReadClientcodes(Clientcodes data, int column, MicexPtrReader reader)
		{
			switch (column)
			{
				case 0:
					data.Clientcode = reader.GetString(12);
					break;

				case 1:
					data.Details = reader.GetString(20);
					break;

				case 2:
					data.Clienttype = reader.GetString(2);
					break;

				default:
					throw new ArgumentOutOfRangeException("column", StringHelper.Put(LocalizedStrings.UnknownField, column));
			}
		}

		/// <summary>
		/// Reads the three Clientcodes fields in index order.
		/// </summary>
		private static void ReadClientcodes(Clientcodes data, MicexPtrReader reader)
		{
			data.Clientcode = reader.GetString(12);
			data.Details = reader.GetString(20);
			data.Clienttype = reader.GetString(2);
		}

		/// <summary>
		/// Column reader for Curr, indices 0 to 2.
		/// </summary>
		private static void ReadCurr(Curr data, int column, MicexPtrReader reader)
		{
			switch (column)
			{
				case 0:
					data.Currcode = reader.GetString(4);
					break;

				case 1:
					data.Currencyname = reader.GetString(30);
					break;

				case 2:
					// Crossrate is kept as a string read with 10, not parsed through GetDecimal
					// like the amounts in the trade tables.
					data.Crossrate = reader.GetString(10);
					break;

				default:
					throw new ArgumentOutOfRangeException("column", StringHelper.Put(LocalizedStrings.UnknownField, column));
			}
		}

		/// <summary>
		/// Reads Currcode, Currencyname and Crossrate in index order.
		/// </summary>
		private static void ReadCurr(Curr data, MicexPtrReader reader)
		{
			data.Currcode = reader.GetString(4);
			data.Currencyname = reader.GetString(30);
			data.Crossrate = reader.GetString(10);
		}

		/// <summary>
		/// Column reader for ExtOrderbook, indices 0 to 4. Buysell, Price and Quantity use the same
		/// calls as the matching fields in Ustrades and AllTrades: Get&lt;BuySells&gt;(1),
		/// GetDecimal(9) and GetLong(10).
		/// </summary>
		private static void ReadExtOrderbook(ExtOrderbook data, int column, MicexPtrReader reader)
		{
			switch (column)
			{
				case 0:
					data.Secboard = reader.GetString(4);
					break;

				case 1:
					data.Seccode = reader.GetString(12);
					break;

				case 2:
					data.Buysell = reader.Get<BuySells>(1);
					break;

				case 3:
					data.Price = reader.GetDecimal(9);
					break;

				case 4:
					data.Quantity = reader.GetLong(10);
					break;

				default:
					throw new ArgumentOutOfRangeException("column", StringHelper.Put(LocalizedStrings.UnknownField, column));
			}
		}

		/// <summary>
		/// Reads the five ExtOrderbook fields in index order.
		/// </summary>
		private static void ReadExtOrderbook(ExtOrderbook data, MicexPtrReader reader)
		{
			data.Secboard = reader.GetString(4);
			data.Seccode = reader.GetString(12);
			data.Buysell = reader.Get<BuySells>(1);
			data.Price = reader.GetDecimal(9);
			data.Quantity = reader.GetLong(10);
		}

		/// <summary>
		/// Column reader for Firms, indices 0 to 3, with Status at index 2 read as Statuses.
		/// </summary>
		private static void ReadFirms(Firms data, int column, MicexPtrReader reader)
		{
			switch (column)
			{
				case 0:
					data.Firmid = reader.GetString(12);
					break;

				case 1:
					data.Firmname = reader.GetString(30);
					break;

				case 2:
					data.Status = reader.Get<Statuses>(1);
					break;

				case 3:
					data.Exchange = reader.GetString(4);
					break;

				default:
					throw new ArgumentOutOfRangeException("column", StringHelper.Put(LocalizedStrings.UnknownField, column));
			}
		}

		/// <summary>
		/// Reads the four Firms fields in index order, in step with the column overload above.
		/// </summary>
		private static void ReadFirms(Firms data, MicexPtrReader reader)
		{
			data.Firmid = reader.GetString(12);
			data.Firmname = reader.GetString(30);
			data.Status = reader.Get<Statuses>(1);
			data.Exchange = reader.GetString(4);
		}
	}
}
