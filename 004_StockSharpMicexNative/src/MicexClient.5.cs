/*
 * Decodes rows of several native MICEX tables, from account balances and trades through clearing
 * and auction data, out of a MicexPtrReader into row objects. Each table has two static readers:
 * one fills every property in a fixed sequence, and the other fills a single property chosen by a
 * zero-based field index, with its switch cases numbered in that same sequence. Every read passes
 * a width argument, and a property uses the same reader call and width in both methods, so the two
 * must be edited together. An index outside a table's cases raises ArgumentOutOfRangeException
 * naming that table.
 */
namespace StockSharp.Micex.Native
{
	using System;
	using System.Security;
	using System.Security.Permissions;
	using System.Text;

	using Ecng.Common;
	using Ecng.Interop;

	using StockSharp.BusinessEntities;
	using StockSharp.Localization;
	using StockSharp.Logging;
	using StockSharp.Messages;
	using StockSharp.Micex.Native.Tables;

	public partial class MicexClient : BaseLogReceiver
	{
		/// <summary>
		/// Fills one column of an account-balance row chosen by its zero-based field index. Indices
		/// 0 to 14 follow the statement order of ReadAccountBalance, so index 3 reads Openbal as a
		/// long of width 16 and index 12 reads Firmuse as a one-wide string.
		/// </summary>
		private static void ReadAccountBalanceField(StockSharp.Micex.Native.Tables.AccountBalance row, int field, MicexPtrReader reader)
		{
			int index=field;
			// Each case assigns exactly one property and returns at once, so one call never
			// touches more than a single column of the row.
			switch (index)
			{
				case 0:
					row.Firmid = reader.GetString(12);
					return;
				case 1:
					row.Depaccid = reader.GetString(12);
					return;
				case 2:
					row.Seccode = reader.GetString(12);
					return;
				case 3:
					// Wrapping the long in a new Nullable always produces a value, so Openbal is
					// never null after this read; the same holds for every long, int and decimal
					// column built this way in the file.
					row.Openbal = new Nullable<long>(reader.GetLong(16));
					return;
				case 4:
					row.Planbal = new Nullable<long>(reader.GetLong(16));
					return;
				case 5:
					row.Currentpos = new Nullable<long>(reader.GetLong(16));
					return;
				case 6:
					row.Usqtyb = new Nullable<long>(reader.GetLong(16));
					return;
				case 7:
					row.Usqtys = new Nullable<long>(reader.GetLong(16));
					return;
				case 8:
					row.Planned = new Nullable<long>(reader.GetLong(16));
					return;
				case 9:
					row.Plannedposbuy = new Nullable<long>(reader.GetLong(16));
					return;
				case 10:
					row.Plannedpossell = new Nullable<long>(reader.GetLong(16));
					return;
				case 11:
					row.Account = reader.GetString(12);
					return;
				case 12:
					row.Firmuse = reader.GetString(1);
					return;
				case 13:
					row.Bankaccid = reader.GetString(12);
					return;
				case 14:
					row.Settlebal = new Nullable<long>(reader.GetLong(16));
					return;
				default:
					// Any index outside 0 to 14, for example 15 or a negative number, ends here.
					// The table name goes in as the parameter name, and the localized UnknownField
					// text is filled with the offending index.
					throw new ArgumentOutOfRangeException(("Tables.AccountBalance"), StringHelper.Put(LocalizedStrings.UnknownField, field));
			}
		}
		/// <summary>
		/// Reads a whole account-balance row in one pass. The reader is given only widths and no
		/// offsets, so the order of these statements is what ties each value to its column. That
		/// order must stay identical to the case numbering in ReadAccountBalanceField. The width
		/// arguments add up to 205: six strings totalling 61 and nine longs of width 16.
		/// </summary>
		private static void ReadAccountBalance(StockSharp.Micex.Native.Tables.AccountBalance row, MicexPtrReader reader)
		{
			row.Firmid = reader.GetString(12);
			row.Depaccid = reader.GetString(12);
			row.Seccode = reader.GetString(12);
			row.Openbal = new Nullable<long>(reader.GetLong(16));
			row.Planbal = new Nullable<long>(reader.GetLong(16));
			row.Currentpos = new Nullable<long>(reader.GetLong(16));
			row.Usqtyb = new Nullable<long>(reader.GetLong(16));
			row.Usqtys = new Nullable<long>(reader.GetLong(16));
			row.Planned = new Nullable<long>(reader.GetLong(16));
			row.Plannedposbuy = new Nullable<long>(reader.GetLong(16));
			row.Plannedpossell = new Nullable<long>(reader.GetLong(16));
			row.Account = reader.GetString(12);
			// Firmuse is the only one-wide string in this row, unlike the twelve-wide codes around
			// it.
			row.Firmuse = reader.GetString(1);
			row.Bankaccid = reader.GetString(12);
			row.Settlebal = new Nullable<long>(reader.GetLong(16));
		}
		/// <summary>
		/// Single-column reader for trade rows, with indices 0 to 17 in the order of ReadAllTrades.
		/// For example, index 4 reads Price as a decimal of width 9, while index 6 reads Value with
		/// width 16.
		/// </summary>
		private static void ReadAllTradesField(StockSharp.Micex.Native.Tables.AllTrades row, int field, MicexPtrReader reader)
		{
			int index=field;
			switch (index)
			{
				case 0:
					row.Tradeno = new Nullable<long>(reader.GetLong(12));
					return;
				case 1:
					// Tradetime comes straight from GetDateTime with width 6 and is not wrapped
					// like the numeric columns. Settledate at index 17 uses the same call with
					// width 8.
					row.Tradetime = reader.GetDateTime(6);
					return;
				case 2:
					row.Secboard = reader.GetString(4);
					return;
				case 3:
					row.Seccode = reader.GetString(12);
					return;
				case 4:
					row.Price = new Nullable<decimal>(reader.GetDecimal(9));
					return;
				case 5:
					row.Quantity = new Nullable<long>(reader.GetLong(10));
					return;
				case 6:
					row.Value = new Nullable<decimal>(reader.GetDecimal(16));
					return;
				case 7:
					row.Accruedint = new Nullable<decimal>(reader.GetDecimal(16));
					return;
				case 8:
					row.Yield = new Nullable<decimal>(reader.GetDecimal(9));
					return;
				case 9:
					// Period uses the reader's Get overload with the nullable enum type itself, so
					// any null it returns is stored as is. Buysell below instead reads the plain
					// enum and wraps it, so Buysell always ends up holding a value.
					row.Period = reader.Get<StockSharp.Micex.Native.Periods?>(1);
					return;
				case 10:
					row.Settlecode = reader.GetString(12);
					return;
				case 11:
					row.Buysell = new Nullable<StockSharp.Micex.Native.BuySells>(reader.Get<StockSharp.Micex.Native.BuySells>(1));
					return;
				case 12:
					row.Reporate = new Nullable<decimal>(reader.GetDecimal(9));
					return;
				case 13:
					row.Repovalue = new Nullable<decimal>(reader.GetDecimal(16));
					return;
				case 14:
					row.Repo2value = new Nullable<decimal>(reader.GetDecimal(16));
					return;
				case 15:
					row.Repoterm = new Nullable<int>(reader.GetInt(4));
					return;
				case 16:
					// Microseconds is its own int column of width 6 and is read separately from
					// Tradetime.
					row.Microseconds = new Nullable<int>(reader.GetInt(6));
					return;
				case 17:
					row.Settledate = reader.GetDateTime(8);
					return;
				default:
					throw new ArgumentOutOfRangeException(("Tables.AllTrades"), StringHelper.Put(LocalizedStrings.UnknownField, field));
			}
		}
		/// <summary>
		/// Full-row counterpart of ReadAllTradesField. Its eighteen statements run in the same
		/// order as cases 0 to 17, and their width arguments sum to 167. If a column is inserted
		/// here without renumbering the switch, the two methods disagree about which property an
		/// index means.
		/// </summary>
		private static void ReadAllTrades(StockSharp.Micex.Native.Tables.AllTrades row, MicexPtrReader reader)
		{
			row.Tradeno = new Nullable<long>(reader.GetLong(12));
			row.Tradetime = reader.GetDateTime(6);
			row.Secboard = reader.GetString(4);
			row.Seccode = reader.GetString(12);
			row.Price = new Nullable<decimal>(reader.GetDecimal(9));
			row.Quantity = new Nullable<long>(reader.GetLong(10));
			row.Value = new Nullable<decimal>(reader.GetDecimal(16));
			row.Accruedint = new Nullable<decimal>(reader.GetDecimal(16));
			row.Yield = new Nullable<decimal>(reader.GetDecimal(9));
			row.Period = reader.Get<StockSharp.Micex.Native.Periods?>(1);
			row.Settlecode = reader.GetString(12);
			row.Buysell = new Nullable<StockSharp.Micex.Native.BuySells>(reader.Get<StockSharp.Micex.Native.BuySells>(1));
			row.Reporate = new Nullable<decimal>(reader.GetDecimal(9));
			row.Repovalue = new Nullable<decimal>(reader.GetDecimal(16));
			row.Repo2value = new Nullable<decimal>(reader.GetDecimal(16));
			row.Repoterm = new Nullable<int>(reader.GetInt(4));
			row.Microseconds = new Nullable<int>(reader.GetInt(6));
			row.Settledate = reader.GetDateTime(8);
		}
		/// <summary>
		/// Single-column reader for Auctstats, with indices 0 to 12. Unlike the trades table,
		/// Period comes first here at index 0, so index numbers belong to one table and cannot be
		/// carried over to another.
		/// </summary>
		private static void ReadAuctstatsField(StockSharp.Micex.Native.Tables.Auctstats row, int field, MicexPtrReader reader)
		{
			int index=field;
			switch (index)
			{
				case 0:
					// As in the trades table, Period goes through the nullable Get overload and
					// may be stored as null.
					row.Period = reader.Get<StockSharp.Micex.Native.Periods?>(1);
					return;
				case 1:
					row.Secboard = reader.GetString(4);
					return;
				case 2:
					row.Seccode = reader.GetString(12);
					return;
				case 3:
					row.Plannedtime = reader.GetDateTime(6);
					return;
				case 4:
					row.Starttime = reader.GetDateTime(6);
					return;
				case 5:
					row.Endtime = reader.GetDateTime(6);
					return;
				case 6:
					row.Auctprice = new Nullable<decimal>(reader.GetDecimal(9));
					return;
				case 7:
					row.Value = new Nullable<decimal>(reader.GetDecimal(16));
					return;
				case 8:
					row.Volume = new Nullable<long>(reader.GetLong(16));
					return;
				case 9:
					row.Numtrades = new Nullable<int>(reader.GetInt(9));
					return;
				case 10:
					row.Imbalance = new Nullable<long>(reader.GetLong(16));
					return;
				case 11:
					row.Marketvolb = new Nullable<long>(reader.GetLong(16));
					return;
				case 12:
					row.Marketvols = new Nullable<long>(reader.GetLong(16));
					return;
				default:
					throw new ArgumentOutOfRangeException(("Tables.Auctstats"), StringHelper.Put(LocalizedStrings.UnknownField, field));
			}
		}
		/// <summary>
		/// Reads all thirteen Auctstats columns in case order: one enum, two strings, three times
		/// of width 6, a price of width 9, and then six numbers of width 16, except Numtrades,
		/// which is an int of width 9. The widths total 133.
		/// </summary>
		private static void ReadAuctstats(StockSharp.Micex.Native.Tables.Auctstats row, MicexPtrReader reader)
		{
			row.Period = reader.Get<StockSharp.Micex.Native.Periods?>(1);
			row.Secboard = reader.GetString(4);
			row.Seccode = reader.GetString(12);
			row.Plannedtime = reader.GetDateTime(6);
			row.Starttime = reader.GetDateTime(6);
			row.Endtime = reader.GetDateTime(6);
			row.Auctprice = new Nullable<decimal>(reader.GetDecimal(9));
			row.Value = new Nullable<decimal>(reader.GetDecimal(16));
			row.Volume = new Nullable<long>(reader.GetLong(16));
			row.Numtrades = new Nullable<int>(reader.GetInt(9));
			row.Imbalance = new Nullable<long>(reader.GetLong(16));
			row.Marketvolb = new Nullable<long>(reader.GetLong(16));
			row.Marketvols = new Nullable<long>(reader.GetLong(16));
		}
		/// <summary>
		/// Bankacc rows have only three columns, so any index from 3 upward throws.
		/// </summary>
		private static void ReadBankaccField(StockSharp.Micex.Native.Tables.Bankacc row, int field, MicexPtrReader reader)
		{
			int index=field;
			switch (index)
			{
				case 0:
					row.Bankaccid = reader.GetString(12);
					return;
				case 1:
					row.Firmid = reader.GetString(12);
					return;
				case 2:
					row.Description = reader.GetString(30);
					return;
				default:
					throw new ArgumentOutOfRangeException(("Tables.Bankacc"), StringHelper.Put(LocalizedStrings.UnknownField, field));
			}
		}
		/// <summary>
		/// Reads the three Bankacc columns in case order; widths 12, 12 and 30 add up to 54.
		/// </summary>
		private static void ReadBankacc(StockSharp.Micex.Native.Tables.Bankacc row, MicexPtrReader reader)
		{
			row.Bankaccid = reader.GetString(12);
			row.Firmid = reader.GetString(12);
			row.Description = reader.GetString(30);
		}
		/// <summary>
		/// Five-column reader for Bankuse. Index 3 reads Realaccount with width 120, the widest
		/// string in the bank tables.
		/// </summary>
		private static void ReadBankuseField(StockSharp.Micex.Native.Tables.Bankuse row, int field, MicexPtrReader reader)
		{
			int index=field;
			switch (index)
			{
				case 0:
					row.Bankaccid = reader.GetString(12);
					return;
				case 1:
					row.Firmid = reader.GetString(12);
					return;
				case 2:
					row.Bankid = reader.GetString(12);
					return;
				case 3:
					row.Realaccount = reader.GetString(120);
					return;
				case 4:
					row.Description = reader.GetString(30);
					return;
				default:
					throw new ArgumentOutOfRangeException(("Tables.Bankuse"), StringHelper.Put(LocalizedStrings.UnknownField, field));
			}
		}
		/// <summary>
		/// Full Bankuse read in case order; the widths sum to 186, and Realaccount alone accounts
		/// for 120 of that.
		/// </summary>
		private static void ReadBankuse(StockSharp.Micex.Native.Tables.Bankuse row, MicexPtrReader reader)
		{
			row.Bankaccid = reader.GetString(12);
			row.Firmid = reader.GetString(12);
			row.Bankid = reader.GetString(12);
			row.Realaccount = reader.GetString(120);
			row.Description = reader.GetString(30);
		}
		/// <summary>
		/// Four-column reader for Bcmessages. Urgency at index 0 goes through the nullable enum
		/// overload and may be null.
		/// </summary>
		private static void ReadBcmessagesField(StockSharp.Micex.Native.Tables.Bcmessages row, int field, MicexPtrReader reader)
		{
			int index=field;
			switch (index)
			{
				case 0:
					row.Urgency = reader.Get<StockSharp.Micex.Native.Urgencys?>(1);
					return;
				case 1:
					row.Fromuser = reader.GetString(12);
					return;
				case 2:
					// Msgtime is kept as an eight-wide string and is not parsed with GetDateTime
					// like the time columns of the other tables.
					row.Msgtime = reader.GetString(8);
					return;
				case 3:
					row.Msgtext = reader.GetString(256);
					return;
				default:
					throw new ArgumentOutOfRangeException(("Tables.Bcmessages"), StringHelper.Put(LocalizedStrings.UnknownField, field));
			}
		}
		/// <summary>
		/// Reads all four Bcmessages columns in case order. Msgtext, at width 256, is the widest
		/// read in this file, and the widths total 277.
		/// </summary>
		private static void ReadBcmessages(StockSharp.Micex.Native.Tables.Bcmessages row, MicexPtrReader reader)
		{
			row.Urgency = reader.Get<StockSharp.Micex.Native.Urgencys?>(1);
			row.Fromuser = reader.GetString(12);
			row.Msgtime = reader.GetString(8);
			row.Msgtext = reader.GetString(256);
		}
		/// <summary>
		/// Six-column reader for Boards. Index 2 reads Status through the non-nullable enum
		/// overload and wraps it, so Status is always set once read.
		/// </summary>
		private static void ReadBoardsField(StockSharp.Micex.Native.Tables.Boards row, int field, MicexPtrReader reader)
		{
			int index=field;
			switch (index)
			{
				case 0:
					row.Boardid = reader.GetString(4);
					return;
				case 1:
					row.Boardname = reader.GetString(30);
					return;
				case 2:
					row.Status = new Nullable<StockSharp.Micex.Native.Statuses>(reader.Get<StockSharp.Micex.Native.Statuses>(1));
					return;
				case 3:
					row.Currcode = reader.GetString(4);
					return;
				case 4:
					row.Marketid = reader.GetString(4);
					return;
				case 5:
					row.Latname = reader.GetString(30);
					return;
				default:
					throw new ArgumentOutOfRangeException(("Tables.Boards"), StringHelper.Put(LocalizedStrings.UnknownField, field));
			}
		}
		/// <summary>
		/// Whole-row Boards read in case order; widths 4, 30, 1, 4, 4 and 30 total 73.
		/// </summary>
		private static void ReadBoards(StockSharp.Micex.Native.Tables.Boards row, MicexPtrReader reader)
		{
			row.Boardid = reader.GetString(4);
			row.Boardname = reader.GetString(30);
			row.Status = new Nullable<StockSharp.Micex.Native.Statuses>(reader.Get<StockSharp.Micex.Native.Statuses>(1));
			row.Currcode = reader.GetString(4);
			row.Marketid = reader.GetString(4);
			row.Latname = reader.GetString(30);
		}
		/// <summary>
		/// Twelve-column reader for CcpHold, with indices 0 to 11: five twelve-wide codes, a
		/// settlement date of width 8, then three long quantities and three decimal amounts, all of
		/// width 16.
		/// </summary>
		private static void ReadCcpHoldField(StockSharp.Micex.Native.Tables.CcpHold row, int field, MicexPtrReader reader)
		{
			int index=field;
			switch (index)
			{
				case 0:
					row.Firmid = reader.GetString(12);
					return;
				case 1:
					row.Account = reader.GetString(12);
					return;
				case 2:
					row.Bankaccid = reader.GetString(12);
					return;
				case 3:
					row.Depaccid = reader.GetString(12);
					return;
				case 4:
					row.Seccode = reader.GetString(12);
					return;
				case 5:
					row.Settledate = reader.GetDateTime(8);
					return;
				case 6:
					row.Qty = new Nullable<long>(reader.GetLong(16));
					return;
				case 7:
					row.Qtybuy = new Nullable<long>(reader.GetLong(16));
					return;
				case 8:
					row.Qtysell = new Nullable<long>(reader.GetLong(16));
					return;
				case 9:
					row.Netto = new Nullable<decimal>(reader.GetDecimal(16));
					return;
				case 10:
					row.Debit = new Nullable<decimal>(reader.GetDecimal(16));
					return;
				case 11:
					row.Credit = new Nullable<decimal>(reader.GetDecimal(16));
					return;
				default:
					throw new ArgumentOutOfRangeException(("Tables.CcpHold"), StringHelper.Put(LocalizedStrings.UnknownField, field));
			}
		}
		/// <summary>
		/// Full CcpHold read in case order. Each call's type must match the property it feeds: Qty,
		/// Qtybuy and Qtysell are built from longs, while Netto, Debit and Credit are built from
		/// decimals.
		/// </summary>
		private static void ReadCcpHold(StockSharp.Micex.Native.Tables.CcpHold row, MicexPtrReader reader)
		{
			row.Firmid = reader.GetString(12);
			row.Account = reader.GetString(12);
			row.Bankaccid = reader.GetString(12);
			row.Depaccid = reader.GetString(12);
			row.Seccode = reader.GetString(12);
			row.Settledate = reader.GetDateTime(8);
			row.Qty = new Nullable<long>(reader.GetLong(16));
			row.Qtybuy = new Nullable<long>(reader.GetLong(16));
			row.Qtysell = new Nullable<long>(reader.GetLong(16));
			row.Netto = new Nullable<decimal>(reader.GetDecimal(16));
			row.Debit = new Nullable<decimal>(reader.GetDecimal(16));
			row.Credit = new Nullable<decimal>(reader.GetDecimal(16));
		}
		/// <summary>
		/// Fourteen-column reader for CcpIndicative, with indices 0 to 13. Index 2 reads Ccpnum as
		/// an int of width 1, and index 5 reads Discount as a decimal of width 5.
		/// </summary>
		private static void ReadCcpIndicativeField(StockSharp.Micex.Native.Tables.CcpIndicative row, int field, MicexPtrReader reader)
		{
			int index=field;
			switch (index)
			{
				case 0:
					row.Seccode = reader.GetString(12);
					return;
				case 1:
					row.Settledate = reader.GetDateTime(8);
					return;
				case 2:
					row.Ccpnum = new Nullable<int>(reader.GetInt(1));
					return;
				case 3:
					row.Qtybegin = new Nullable<long>(reader.GetLong(16));
					return;
				case 4:
					row.Qtyend = new Nullable<long>(reader.GetLong(16));
					return;
				case 5:
					row.Discount = new Nullable<decimal>(reader.GetDecimal(5));
					return;
				case 6:
					row.RepolrateRub = new Nullable<decimal>(reader.GetDecimal(16));
					return;
				case 7:
					row.RepocrateRub = new Nullable<decimal>(reader.GetDecimal(16));
					return;
				case 8:
					row.RepohrateRub = new Nullable<decimal>(reader.GetDecimal(16));
					return;
				case 9:
					row.Repolrate = new Nullable<decimal>(reader.GetDecimal(16));
					return;
				case 10:
					row.Repocrate = new Nullable<decimal>(reader.GetDecimal(16));
					return;
				case 11:
					row.Repohrate = new Nullable<decimal>(reader.GetDecimal(16));
					return;
				case 12:
					row.QtybeginRub = new Nullable<decimal>(reader.GetDecimal(16));
					return;
				case 13:
					row.QtyendRub = new Nullable<decimal>(reader.GetDecimal(16));
					return;
				default:
					throw new ArgumentOutOfRangeException(("Tables.CcpIndicative"), StringHelper.Put(LocalizedStrings.UnknownField, field));
			}
		}
		/// <summary>
		/// Full CcpIndicative read. The three Rub-suffixed rates at indices 6 to 8 come before the
		/// three plain rates at 9 to 11, and this statement order must keep that arrangement.
		/// </summary>
		private static void ReadCcpIndicative(StockSharp.Micex.Native.Tables.CcpIndicative row, MicexPtrReader reader)
		{
			row.Seccode = reader.GetString(12);
			row.Settledate = reader.GetDateTime(8);
			row.Ccpnum = new Nullable<int>(reader.GetInt(1));
			row.Qtybegin = new Nullable<long>(reader.GetLong(16));
			row.Qtyend = new Nullable<long>(reader.GetLong(16));
			row.Discount = new Nullable<decimal>(reader.GetDecimal(5));
			row.RepolrateRub = new Nullable<decimal>(reader.GetDecimal(16));
			row.RepocrateRub = new Nullable<decimal>(reader.GetDecimal(16));
			row.RepohrateRub = new Nullable<decimal>(reader.GetDecimal(16));
			row.Repolrate = new Nullable<decimal>(reader.GetDecimal(16));
			row.Repocrate = new Nullable<decimal>(reader.GetDecimal(16));
			row.Repohrate = new Nullable<decimal>(reader.GetDecimal(16));
			row.QtybeginRub = new Nullable<decimal>(reader.GetDecimal(16));
			row.QtyendRub = new Nullable<decimal>(reader.GetDecimal(16));
		}
		/// <summary>
		/// Six-column reader for CcpPosn. It shares the Netto, Debit and Credit layout of CcpHold,
		/// but at indices 3 to 5 instead of 9 to 11.
		/// </summary>
		private static void ReadCcpPosnField(StockSharp.Micex.Native.Tables.CcpPosn row, int field, MicexPtrReader reader)
		{
			int index=field;
			switch (index)
			{
				case 0:
					row.Firmid = reader.GetString(12);
					return;
				case 1:
					row.Bankaccid = reader.GetString(12);
					return;
				case 2:
					row.Settledate = reader.GetDateTime(8);
					return;
				case 3:
					row.Netto = new Nullable<decimal>(reader.GetDecimal(16));
					return;
				case 4:
					row.Debit = new Nullable<decimal>(reader.GetDecimal(16));
					return;
				case 5:
					row.Credit = new Nullable<decimal>(reader.GetDecimal(16));
					return;
				default:
					throw new ArgumentOutOfRangeException(("Tables.CcpPosn"), StringHelper.Put(LocalizedStrings.UnknownField, field));
			}
		}
		/// <summary>
		/// Full CcpPosn read in case order; widths 12, 12 and 8 plus three of 16 sum to 80.
		/// </summary>
		private static void ReadCcpPosn(StockSharp.Micex.Native.Tables.CcpPosn row, MicexPtrReader reader)
		{
			row.Firmid = reader.GetString(12);
			row.Bankaccid = reader.GetString(12);
			row.Settledate = reader.GetDateTime(8);
			row.Netto = new Nullable<decimal>(reader.GetDecimal(16));
			row.Debit = new Nullable<decimal>(reader.GetDecimal(16));
			row.Credit = new Nullable<decimal>(reader.GetDecimal(16));
		}
		/// <summary>
		/// Nine-column reader for CcpPricerange. Its first columns repeat CcpIndicative without
		/// Settledate, so the same property sits at a different index in each table: Discount is 4
		/// here and 5 there.
		/// </summary>
		private static void ReadCcpPricerangeField(StockSharp.Micex.Native.Tables.CcpPricerange row, int field, MicexPtrReader reader)
		{
			int index=field;
			switch (index)
			{
				case 0:
					row.Seccode = reader.GetString(12);
					return;
				case 1:
					row.Ccpnum = new Nullable<int>(reader.GetInt(1));
					return;
				case 2:
					row.Qtybegin = new Nullable<long>(reader.GetLong(16));
					return;
				case 3:
					row.Qtyend = new Nullable<long>(reader.GetLong(16));
					return;
				case 4:
					row.Discount = new Nullable<decimal>(reader.GetDecimal(5));
					return;
				case 5:
					row.RtlRub = new Nullable<decimal>(reader.GetDecimal(16));
					return;
				case 6:
					row.RthRub = new Nullable<decimal>(reader.GetDecimal(16));
					return;
				case 7:
					row.QtybeginRub = new Nullable<decimal>(reader.GetDecimal(16));
					return;
				case 8:
					row.QtyendRub = new Nullable<decimal>(reader.GetDecimal(16));
					return;
				default:
					throw new ArgumentOutOfRangeException(("Tables.CcpPricerange"), StringHelper.Put(LocalizedStrings.UnknownField, field));
			}
		}
		/// <summary>
		/// Full CcpPricerange read. QtybeginRub and QtyendRub are decimals of width 16, while
		/// Qtybegin and Qtyend are longs of the same width.
		/// </summary>
		private static void ReadCcpPricerange(StockSharp.Micex.Native.Tables.CcpPricerange row, MicexPtrReader reader)
		{
			row.Seccode = reader.GetString(12);
			row.Ccpnum = new Nullable<int>(reader.GetInt(1));
			row.Qtybegin = new Nullable<long>(reader.GetLong(16));
			row.Qtyend = new Nullable<long>(reader.GetLong(16));
			row.Discount = new Nullable<decimal>(reader.GetDecimal(5));
			row.RtlRub = new Nullable<decimal>(reader.GetDecimal(16));
			row.RthRub = new Nullable<decimal>(reader.GetDecimal(16));
			row.QtybeginRub = new Nullable<decimal>(reader.GetDecimal(16));
			row.QtyendRub = new Nullable<decimal>(reader.GetDecimal(16));
		}
		/// <summary>
		/// Thirteen-column reader for CcpSec. Index 3 reads Decimals as an int of width 2.
		/// </summary>
		private static void ReadCcpSecField(StockSharp.Micex.Native.Tables.CcpSec row, int field, MicexPtrReader reader)
		{
			int index=field;
			switch (index)
			{
				case 0:
					row.Seccode = reader.GetString(12);
					return;
				case 1:
					row.Rc = new Nullable<decimal>(reader.GetDecimal(16));
					return;
				case 2:
					row.Rcrub = new Nullable<decimal>(reader.GetDecimal(16));
					return;
				case 3:
					row.Decimals = new Nullable<int>(reader.GetInt(2));
					return;
				case 4:
					row.Discount = new Nullable<decimal>(reader.GetDecimal(5));
					return;
				case 5:
					row.RtlRub = new Nullable<decimal>(reader.GetDecimal(16));
					return;
				case 6:
					row.RthRub = new Nullable<decimal>(reader.GetDecimal(16));
					return;
				case 7:
					row.QtyendRub = new Nullable<decimal>(reader.GetDecimal(16));
					return;
				case 8:
					row.Repocrate = new Nullable<decimal>(reader.GetDecimal(16));
					return;
				case 9:
					row.Repolrate = new Nullable<decimal>(reader.GetDecimal(16));
					return;
				case 10:
					row.Repohrate = new Nullable<decimal>(reader.GetDecimal(16));
					return;
				case 11:
					row.Lpenrate = new Nullable<decimal>(reader.GetDecimal(16));
					return;
				case 12:
					row.Hpenrate = new Nullable<decimal>(reader.GetDecimal(16));
					return;
				default:
					throw new ArgumentOutOfRangeException(("Tables.CcpSec"), StringHelper.Put(LocalizedStrings.UnknownField, field));
			}
		}
		/// <summary>
		/// Full CcpSec read. Unlike CcpIndicative, the rates here run Repocrate, Repolrate,
		/// Repohrate at indices 8 to 10, so columns with similar names can be ordered differently
		/// from table to table.
		/// </summary>
		private static void ReadCcpSec(StockSharp.Micex.Native.Tables.CcpSec row, MicexPtrReader reader)
		{
			row.Seccode = reader.GetString(12);
			row.Rc = new Nullable<decimal>(reader.GetDecimal(16));
			row.Rcrub = new Nullable<decimal>(reader.GetDecimal(16));
			row.Decimals = new Nullable<int>(reader.GetInt(2));
			row.Discount = new Nullable<decimal>(reader.GetDecimal(5));
			row.RtlRub = new Nullable<decimal>(reader.GetDecimal(16));
			row.RthRub = new Nullable<decimal>(reader.GetDecimal(16));
			row.QtyendRub = new Nullable<decimal>(reader.GetDecimal(16));
			row.Repocrate = new Nullable<decimal>(reader.GetDecimal(16));
			row.Repolrate = new Nullable<decimal>(reader.GetDecimal(16));
			row.Repohrate = new Nullable<decimal>(reader.GetDecimal(16));
			row.Lpenrate = new Nullable<decimal>(reader.GetDecimal(16));
			row.Hpenrate = new Nullable<decimal>(reader.GetDecimal(16));
		}
		/// <summary>
		/// Three-column reader for Clientcodes. Clienttype is a two-wide string.
		/// </summary>
		private static void ReadClientcodesField(StockSharp.Micex.Native.Tables.Clientcodes row, int field, MicexPtrReader reader)
		{
			int index=field;
			switch (index)
			{
				case 0:
					row.Clientcode = reader.GetString(12);
					return;
				case 1:
					row.Details = reader.GetString(20);
					return;
				case 2:
					row.Clienttype = reader.GetString(2);
					return;
				default:
					throw new ArgumentOutOfRangeException(("Tables.Clientcodes"), StringHelper.Put(LocalizedStrings.UnknownField, field));
			}
		}
		/// <summary>
		/// Full Clientcodes read in case order; widths 12, 20 and 2 total 34.
		/// </summary>
		private static void ReadClientcodes(StockSharp.Micex.Native.Tables.Clientcodes row, MicexPtrReader reader)
		{
			row.Clientcode = reader.GetString(12);
			row.Details = reader.GetString(20);
			row.Clienttype = reader.GetString(2);
		}
		/// <summary>
		/// Three-column reader for Currency. Crossrate is read with GetString of width 10, so it
		/// stays text rather than a decimal.
		/// </summary>
		private static void ReadCurrencyField(StockSharp.Micex.Native.Tables.Currency row, int field, MicexPtrReader reader)
		{
			int index=field;
			switch (index)
			{
				case 0:
					row.Currcode = reader.GetString(4);
					return;
				case 1:
					row.Currencyname = reader.GetString(30);
					return;
				case 2:
					row.Crossrate = reader.GetString(10);
					return;
				default:
					throw new ArgumentOutOfRangeException(("Tables.Currency"), StringHelper.Put(LocalizedStrings.UnknownField, field));
			}
		}
		/// <summary>
		/// Full Currency read in case order; widths 4, 30 and 10 total 44.
		/// </summary>
		private static void ReadCurrency(StockSharp.Micex.Native.Tables.Currency row, MicexPtrReader reader)
		{
			row.Currcode = reader.GetString(4);
			row.Currencyname = reader.GetString(30);
			row.Crossrate = reader.GetString(10);
		}
		/// <summary>
		/// Twelve-column reader for Dpauctions, with indices 0 to 11. Indices 5 to 8 are four
		/// prices of width 9, and index 11 is Numtrades, an int of width 9.
		/// </summary>
		private static void ReadDpauctionsField(StockSharp.Micex.Native.Tables.Dpauctions row, int field, MicexPtrReader reader)
		{
			int index=field;
			switch (index)
			{
				case 0:
					row.Secboard = reader.GetString(4);
					return;
				case 1:
					row.Seccode = reader.GetString(12);
					return;
				case 2:
					row.Plannedtime = reader.GetDateTime(6);
					return;
				case 3:
					row.Starttime = reader.GetDateTime(6);
					return;
				case 4:
					row.Endtime = reader.GetDateTime(6);
					return;
				case 5:
					row.Lcurrentprice = new Nullable<decimal>(reader.GetDecimal(9));
					return;
				case 6:
					row.Priceboundup = new Nullable<decimal>(reader.GetDecimal(9));
					return;
				case 7:
					row.Pricebounddown = new Nullable<decimal>(reader.GetDecimal(9));
					return;
				case 8:
					row.Auctprice = new Nullable<decimal>(reader.GetDecimal(9));
					return;
				case 9:
					row.Value = new Nullable<decimal>(reader.GetDecimal(16));
					return;
				case 10:
					row.Volume = new Nullable<long>(reader.GetLong(16));
					return;
				case 11:
					row.Numtrades = new Nullable<int>(reader.GetInt(9));
					return;
				default:
					throw new ArgumentOutOfRangeException(("Tables.Dpauctions"), StringHelper.Put(LocalizedStrings.UnknownField, field));
			}
		}
		/// <summary>
		/// Full Dpauctions read. It follows the Auctstats layout with three changes: there is no
		/// leading Period, Lcurrentprice, Priceboundup and Pricebounddown come before Auctprice,
		/// and Imbalance and the two Marketvol columns are left out.
		/// </summary>
		private static void ReadDpauctions(StockSharp.Micex.Native.Tables.Dpauctions row, MicexPtrReader reader)
		{
			row.Secboard = reader.GetString(4);
			row.Seccode = reader.GetString(12);
			row.Plannedtime = reader.GetDateTime(6);
			row.Starttime = reader.GetDateTime(6);
			row.Endtime = reader.GetDateTime(6);
			row.Lcurrentprice = new Nullable<decimal>(reader.GetDecimal(9));
			row.Priceboundup = new Nullable<decimal>(reader.GetDecimal(9));
			row.Pricebounddown = new Nullable<decimal>(reader.GetDecimal(9));
			row.Auctprice = new Nullable<decimal>(reader.GetDecimal(9));
			row.Value = new Nullable<decimal>(reader.GetDecimal(16));
			row.Volume = new Nullable<long>(reader.GetLong(16));
			row.Numtrades = new Nullable<int>(reader.GetInt(9));
		}
		/// <summary>
		/// Eight-column reader for ExtOrderbook. Index 2 reads Buysell through the non-nullable
		/// enum overload, so it is always set, and index 4 reads Activationtime with width 6.
		/// </summary>
		private static void ReadExtOrderbookField(StockSharp.Micex.Native.Tables.ExtOrderbook row, int field, MicexPtrReader reader)
		{
			int index=field;
			switch (index)
			{
				case 0:
					row.Secboard = reader.GetString(4);
					return;
				case 1:
					row.Seccode = reader.GetString(12);
					return;
				case 2:
					row.Buysell = new Nullable<StockSharp.Micex.Native.BuySells>(reader.Get<StockSharp.Micex.Native.BuySells>(1));
					return;
				case 3:
					row.Price = new Nullable<decimal>(reader.GetDecimal(9));
					return;
				case 4:
					row.Activationtime = reader.GetDateTime(6);
					return;
				case 5:
					row.Quantity = new Nullable<long>(reader.GetLong(10));
					return;
				case 6:
					row.Yield = new Nullable<decimal>(reader.GetDecimal(9));
					return;
				case 7:
					row.Repovalue = new Nullable<decimal>(reader.GetDecimal(16));
					return;
				default:
					throw new ArgumentOutOfRangeException(("Tables.ExtOrderbook"), StringHelper.Put(LocalizedStrings.UnknownField, field));
			}
		}
		/// <summary>
		/// Full ExtOrderbook read. Widths 4, 12, 1, 9, 6, 10, 9 and 16 total 67, and the statement
		/// order must match cases 0 to 7.
		/// </summary>
		private static void ReadExtOrderbook(StockSharp.Micex.Native.Tables.ExtOrderbook row, MicexPtrReader reader)
		{
			row.Secboard = reader.GetString(4);
			row.Seccode = reader.GetString(12);
			row.Buysell = new Nullable<StockSharp.Micex.Native.BuySells>(reader.Get<StockSharp.Micex.Native.BuySells>(1));
			row.Price = new Nullable<decimal>(reader.GetDecimal(9));
			row.Activationtime = reader.GetDateTime(6);
			row.Quantity = new Nullable<long>(reader.GetLong(10));
			row.Yield = new Nullable<decimal>(reader.GetDecimal(9));
			row.Repovalue = new Nullable<decimal>(reader.GetDecimal(16));
		}
	}
}
