/*
 * Fills table row objects from native record data through a MicexPtrReader. Each ReadRow overload
 * sets every property of its row by calling the reader once per field, in a fixed order. Identical
 * calls such as GetString(12) return different fields, so the reader keeps its own position, and
 * that call order is the record's field layout. Every table except AllTrades also has a ReadField
 * overload that reads one field chosen by a zero-based column index, in the same order and with
 * the same reader call as ReadRow. The methods keep no state and write only to the row they are
 * given.
 */
using System;
using System.ComponentModel;
using System.Text;

using Ecng.Collections;
using Ecng.Common;
using Ecng.Interop;

using StockSharp.Messages;
using StockSharp.Localization;
using StockSharp.Logging;
using StockSharp.Micex;
using StockSharp.Micex.Native;
using StockSharp.Micex.Native.Tables;

namespace StockSharp.Micex.Native
{
	public partial class MicexClient : BaseLogReceiver
	{
		/// <summary>
		/// Reads a whole AllTrades record into its 18 properties, one after another. AllTrades has
		/// no column-indexed ReadField overload here, so it can only be filled as a full row.
		/// </summary>
		private static void ReadRow(AllTrades row, MicexPtrReader reader)
		{
			// Order and the numeric arguments must match the record, because the reader advances
			// after each call. Value and Accruedint are both GetDecimal(16), so swapping those two
			// lines would swap their values without any error.
			row.Tradeno = reader.GetLong(12);
			// The trade time and the Microseconds field further down are read as separate
			// properties. Nothing here combines them.
			row.Tradetime = reader.GetDateTime(6);
			row.Secboard = reader.GetString(4);
			row.Seccode = reader.GetString(12);
			row.Price = reader.GetDecimal(9);
			row.Quantity = reader.GetLong(10);
			row.Value = reader.GetDecimal(16);
			row.Accruedint = reader.GetDecimal(16);
			row.Yield = reader.GetDecimal(9);
			// Period is read as a nullable enum, so the row's Period can hold no value.
			row.Period = reader.Get<Periods?>(1);
			row.Settlecode = reader.GetString(12);
			// Buysell is a non-nullable enum, unlike Period above.
			row.Buysell = reader.Get<BuySells>(1);
			row.Reporate = reader.GetDecimal(9);
			row.Repovalue = reader.GetDecimal(16);
			row.Repo2value = reader.GetDecimal(16);
			row.Repoterm = reader.GetInt(4);
			row.Microseconds = reader.GetInt(6);
			row.Settledate = reader.GetDateTime(8);
		}

		/// <summary>
		/// Updates one Auctstats property chosen by column. The case numbers follow ReadRow's field
		/// order. For example, column 8 is Volume and is read with GetLong(16), the same call
		/// ReadRow uses for it. Any value outside 0 to 12, including negatives, reaches the default
		/// branch.
		/// </summary>
		private static void ReadField(Auctstats row, int column, MicexPtrReader reader)
		{
			switch (column)
			{
				case 0:
					row.Period = reader.Get<Periods?>(1);
					break;
				case 1:
					row.Secboard = reader.GetString(4);
					break;
				case 2:
					row.Seccode = reader.GetString(12);
					break;
				case 3:
					row.Plannedtime = reader.GetDateTime(6);
					break;
				case 4:
					row.Starttime = reader.GetDateTime(6);
					break;
				case 5:
					row.Endtime = reader.GetDateTime(6);
					break;
				case 6:
					row.Auctprice = reader.GetDecimal(9);
					break;
				case 7:
					row.Value = reader.GetDecimal(16);
					break;
				case 8:
					row.Volume = reader.GetLong(16);
					break;
				case 9:
					row.Numtrades = reader.GetInt(9);
					break;
				case 10:
					row.Imbalance = reader.GetLong(16);
					break;
				case 11:
					row.Marketvolb = reader.GetLong(16);
					break;
				case 12:
					row.Marketvols = reader.GetLong(16);
					break;

				// An unknown column throws before the reader is touched, so the row keeps its
				// values. The column number is put into the localized message.
				default:
					throw new ArgumentOutOfRangeException(nameof(column), LocalizedStrings.UnknownField.Put(column));
			}
		}

		/// <summary>
		/// Reads a full Auctstats record: period, board and code, then three times, then auction
		/// price, value, volume, trade count, imbalance and the two market volumes. If a field is
		/// added or moved, change this method and the ReadField cases above together, or the two
		/// will disagree.
		/// </summary>
		private static void ReadRow(Auctstats row, MicexPtrReader reader)
		{
			row.Period = reader.Get<Periods?>(1);
			row.Secboard = reader.GetString(4);
			row.Seccode = reader.GetString(12);
			row.Plannedtime = reader.GetDateTime(6);
			row.Starttime = reader.GetDateTime(6);
			row.Endtime = reader.GetDateTime(6);
			row.Auctprice = reader.GetDecimal(9);
			row.Value = reader.GetDecimal(16);
			// Volume, Imbalance, Marketvolb and Marketvols are longs, while Value is a decimal.
			// Both use an argument of 16.
			row.Volume = reader.GetLong(16);
			row.Numtrades = reader.GetInt(9);
			row.Imbalance = reader.GetLong(16);
			row.Marketvolb = reader.GetLong(16);
			row.Marketvols = reader.GetLong(16);
		}

		/// <summary>
		/// Bank has three columns, numbered 0 to 2. For example, column 2 reads Bankname with
		/// GetString(120), and column 3 throws.
		/// </summary>
		private static void ReadField(Bank row, int column, MicexPtrReader reader)
		{
			switch (column)
			{
				case 0:
					row.Bankid = reader.GetString(12);
					break;
				case 1:
					row.Shortname = reader.GetString(12);
					break;
				case 2:
					row.Bankname = reader.GetString(120);
					break;

				default:
					throw new ArgumentOutOfRangeException(nameof(column), LocalizedStrings.UnknownField.Put(column));
			}
		}

		/// <summary>
		/// Reads Bankid, then Shortname, then Bankname. The two identical GetString(12) calls
		/// depend on that order to land on the right properties.
		/// </summary>
		private static void ReadRow(Bank row, MicexPtrReader reader)
		{
			row.Bankid = reader.GetString(12);
			row.Shortname = reader.GetString(12);
			row.Bankname = reader.GetString(120);
		}

		/// <summary>
		/// Bankacc columns 3 and 5 are both YesNos enums read with a 1 argument, and column 4 is a
		/// Statuses enum.
		/// </summary>
		private static void ReadField(Bankacc row, int column, MicexPtrReader reader)
		{
			switch (column)
			{
				case 0:
					row.Bankaccid = reader.GetString(12);
					break;
				case 1:
					row.Firmid = reader.GetString(12);
					break;
				case 2:
					row.Description = reader.GetString(30);
					break;
				case 3:
					row.Defaulter = reader.Get<YesNos>(1);
					break;
				case 4:
					row.Status = reader.Get<Statuses>(1);
					break;
				case 5:
					row.Fullcoveredbuy = reader.Get<YesNos>(1);
					break;

				default:
					throw new ArgumentOutOfRangeException(nameof(column), LocalizedStrings.UnknownField.Put(column));
			}
		}

		/// <summary>
		/// Reads the six Bankacc fields. The three one-argument enum reads come last, in the order
		/// Defaulter, Status, Fullcoveredbuy.
		/// </summary>
		private static void ReadRow(Bankacc row, MicexPtrReader reader)
		{
			row.Bankaccid = reader.GetString(12);
			row.Firmid = reader.GetString(12);
			row.Description = reader.GetString(30);
			row.Defaulter = reader.Get<YesNos>(1);
			row.Status = reader.Get<Statuses>(1);
			row.Fullcoveredbuy = reader.Get<YesNos>(1);
		}

		/// <summary>
		/// Bankuse columns are numbered 0 to 5. The first three are all GetString(12), so only the
		/// case number tells Bankaccid, Firmid and Bankid apart.
		/// </summary>
		private static void ReadField(Bankuse row, int column, MicexPtrReader reader)
		{
			switch (column)
			{
				case 0:
					row.Bankaccid = reader.GetString(12);
					break;
				case 1:
					row.Firmid = reader.GetString(12);
					break;
				case 2:
					row.Bankid = reader.GetString(12);
					break;
				case 3:
					row.Realaccount = reader.GetString(120);
					break;
				case 4:
					row.Description = reader.GetString(30);
					break;
				case 5:
					row.Currcode = reader.GetString(4);
					break;

				default:
					throw new ArgumentOutOfRangeException(nameof(column), LocalizedStrings.UnknownField.Put(column));
			}
		}

		/// <summary>
		/// Reads all six Bankuse fields in column order. The 120 argument for Realaccount is the
		/// largest in this record.
		/// </summary>
		private static void ReadRow(Bankuse row, MicexPtrReader reader)
		{
			row.Bankaccid = reader.GetString(12);
			row.Firmid = reader.GetString(12);
			row.Bankid = reader.GetString(12);
			row.Realaccount = reader.GetString(120);
			row.Description = reader.GetString(30);
			row.Currcode = reader.GetString(4);
		}

		/// <summary>
		/// Bcmessages has four columns. Urgency is a nullable enum, and Msgtime is kept as text
		/// with GetString(8) rather than as a DateTime, so no time conversion happens here.
		/// </summary>
		private static void ReadField(Bcmessages row, int column, MicexPtrReader reader)
		{
			switch (column)
			{
				case 0:
					row.Urgency = reader.Get<Urgencys?>(1);
					break;
				case 1:
					row.Fromuser = reader.GetString(12);
					break;
				case 2:
					row.Msgtime = reader.GetString(8);
					break;
				case 3:
					row.Msgtext = reader.GetString(256);
					break;

				default:
					throw new ArgumentOutOfRangeException(nameof(column), LocalizedStrings.UnknownField.Put(column));
			}
		}

		/// <summary>
		/// Reads a whole broadcast message. Msgtext uses a 256 argument, the largest in this file.
		/// </summary>
		private static void ReadRow(Bcmessages row, MicexPtrReader reader)
		{
			row.Urgency = reader.Get<Urgencys?>(1);
			row.Fromuser = reader.GetString(12);
			row.Msgtime = reader.GetString(8);
			row.Msgtext = reader.GetString(256);
		}

		/// <summary>
		/// Boards columns are numbered 0 to 5. Columns 3 and 4, Currcode and Marketid, are both
		/// GetString(4), so the case number alone separates them.
		/// </summary>
		private static void ReadField(Boards row, int column, MicexPtrReader reader)
		{
			switch (column)
			{
				case 0:
					row.Boardid = reader.GetString(4);
					break;
				case 1:
					row.Boardname = reader.GetString(30);
					break;
				case 2:
					row.Status = reader.Get<Statuses>(1);
					break;
				case 3:
					row.Currcode = reader.GetString(4);
					break;
				case 4:
					row.Marketid = reader.GetString(4);
					break;
				case 5:
					row.Latname = reader.GetString(30);
					break;

				default:
					throw new ArgumentOutOfRangeException(nameof(column), LocalizedStrings.UnknownField.Put(column));
			}
		}

		/// <summary>
		/// Reads all six Boards fields in column order. Latname is read last, with the same 30
		/// argument as Boardname.
		/// </summary>
		private static void ReadRow(Boards row, MicexPtrReader reader)
		{
			row.Boardid = reader.GetString(4);
			row.Boardname = reader.GetString(30);
			row.Status = reader.Get<Statuses>(1);
			row.Currcode = reader.GetString(4);
			row.Marketid = reader.GetString(4);
			row.Latname = reader.GetString(30);
		}

		/// <summary>
		/// CcpHold has 13 columns. The quantities in columns 6 to 8 and Plannedcovered in column 12
		/// are read as long, while Netto, Debit and Credit in columns 9 to 11 are read as decimal.
		/// </summary>
		private static void ReadField(CcpHold row, int column, MicexPtrReader reader)
		{
			switch (column)
			{
				case 0:
					row.Firmid = reader.GetString(12);
					break;
				case 1:
					row.Account = reader.GetString(12);
					break;
				case 2:
					row.Bankaccid = reader.GetString(12);
					break;
				case 3:
					row.Depaccid = reader.GetString(12);
					break;
				case 4:
					row.Seccode = reader.GetString(12);
					break;
				case 5:
					row.Settledate = reader.GetDateTime(8);
					break;
				case 6:
					row.Qty = reader.GetLong(16);
					break;
				case 7:
					row.Qtybuy = reader.GetLong(16);
					break;
				case 8:
					row.Qtysell = reader.GetLong(16);
					break;
				case 9:
					row.Netto = reader.GetDecimal(16);
					break;
				case 10:
					row.Debit = reader.GetDecimal(16);
					break;
				case 11:
					row.Credit = reader.GetDecimal(16);
					break;
				case 12:
					row.Plannedcovered = reader.GetLong(16);
					break;

				default:
					throw new ArgumentOutOfRangeException(nameof(column), LocalizedStrings.UnknownField.Put(column));
			}
		}

		/// <summary>
		/// Reads a full CcpHold record. The five leading GetString(12) calls must stay in the order
		/// Firmid, Account, Bankaccid, Depaccid, Seccode.
		/// </summary>
		private static void ReadRow(CcpHold row, MicexPtrReader reader)
		{
			row.Firmid = reader.GetString(12);
			row.Account = reader.GetString(12);
			row.Bankaccid = reader.GetString(12);
			row.Depaccid = reader.GetString(12);
			row.Seccode = reader.GetString(12);
			row.Settledate = reader.GetDateTime(8);
			row.Qty = reader.GetLong(16);
			row.Qtybuy = reader.GetLong(16);
			row.Qtysell = reader.GetLong(16);
			row.Netto = reader.GetDecimal(16);
			row.Debit = reader.GetDecimal(16);
			row.Credit = reader.GetDecimal(16);
			row.Plannedcovered = reader.GetLong(16);
		}

		/// <summary>
		/// CcpIndicative has 16 columns, 0 to 15. Ccpnum is an int with a 1 argument, and Discount
		/// is a decimal with a 5 argument. Every other numeric column uses 16.
		/// </summary>
		private static void ReadField(CcpIndicative row, int column, MicexPtrReader reader)
		{
			switch (column)
			{
				case 0:
					row.Seccode = reader.GetString(12);
					break;
				case 1:
					row.Settledate = reader.GetDateTime(8);
					break;
				case 2:
					row.Ccpnum = reader.GetInt(1);
					break;
				case 3:
					row.Qtybegin = reader.GetLong(16);
					break;
				case 4:
					row.Qtyend = reader.GetLong(16);
					break;
				case 5:
					row.Discount = reader.GetDecimal(5);
					break;
				case 6:
					row.RepolrateRub = reader.GetDecimal(16);
					break;
				case 7:
					row.RepocrateRub = reader.GetDecimal(16);
					break;
				case 8:
					row.RepohrateRub = reader.GetDecimal(16);
					break;
				case 9:
					row.Repolrate = reader.GetDecimal(16);
					break;
				case 10:
					row.Repocrate = reader.GetDecimal(16);
					break;
				case 11:
					row.Repohrate = reader.GetDecimal(16);
					break;
				case 12:
					row.QtybeginRub = reader.GetDecimal(16);
					break;
				case 13:
					row.QtyendRub = reader.GetDecimal(16);
					break;
				case 14:
					row.Settleprice = reader.GetDecimal(16);
					break;
				case 15:
					row.Pureprice = reader.GetDecimal(16);
					break;

				default:
					throw new ArgumentOutOfRangeException(nameof(column), LocalizedStrings.UnknownField.Put(column));
			}
		}

		/// <summary>
		/// Reads all 16 CcpIndicative fields. The three *Rub rates come before the three plain
		/// rates, and the ReadField case numbers follow the same order.
		/// </summary>
		private static void ReadRow(CcpIndicative row, MicexPtrReader reader)
		{
			row.Seccode = reader.GetString(12);
			row.Settledate = reader.GetDateTime(8);
			row.Ccpnum = reader.GetInt(1);
			row.Qtybegin = reader.GetLong(16);
			row.Qtyend = reader.GetLong(16);
			row.Discount = reader.GetDecimal(5);
			row.RepolrateRub = reader.GetDecimal(16);
			row.RepocrateRub = reader.GetDecimal(16);
			row.RepohrateRub = reader.GetDecimal(16);
			row.Repolrate = reader.GetDecimal(16);
			row.Repocrate = reader.GetDecimal(16);
			row.Repohrate = reader.GetDecimal(16);
			row.QtybeginRub = reader.GetDecimal(16);
			row.QtyendRub = reader.GetDecimal(16);
			row.Settleprice = reader.GetDecimal(16);
			row.Pureprice = reader.GetDecimal(16);
		}

		/// <summary>
		/// CcpPosn has seven columns. Here Plannedcovered is read as a decimal, whereas CcpHold
		/// reads a property of the same name as a long, so code copied between the two tables must
		/// keep each reader call as it is.
		/// </summary>
		private static void ReadField(CcpPosn row, int column, MicexPtrReader reader)
		{
			switch (column)
			{
				case 0:
					row.Firmid = reader.GetString(12);
					break;
				case 1:
					row.Bankaccid = reader.GetString(12);
					break;
				case 2:
					row.Settledate = reader.GetDateTime(8);
					break;
				case 3:
					row.Netto = reader.GetDecimal(16);
					break;
				case 4:
					row.Debit = reader.GetDecimal(16);
					break;
				case 5:
					row.Credit = reader.GetDecimal(16);
					break;
				case 6:
					row.Plannedcovered = reader.GetDecimal(16);
					break;

				default:
					throw new ArgumentOutOfRangeException(nameof(column), LocalizedStrings.UnknownField.Put(column));
			}
		}

		/// <summary>
		/// Reads a full CcpPosn record: firm, bank account, settle date, then four decimal amounts.
		/// </summary>
		private static void ReadRow(CcpPosn row, MicexPtrReader reader)
		{
			row.Firmid = reader.GetString(12);
			row.Bankaccid = reader.GetString(12);
			row.Settledate = reader.GetDateTime(8);
			row.Netto = reader.GetDecimal(16);
			row.Debit = reader.GetDecimal(16);
			row.Credit = reader.GetDecimal(16);
			row.Plannedcovered = reader.GetDecimal(16);
		}

		/// <summary>
		/// CcpPricerange has nine columns, 0 to 8. Qtybegin and Qtyend are longs, while their *Rub
		/// counterparts in columns 7 and 8 are decimals.
		/// </summary>
		private static void ReadField(CcpPricerange row, int column, MicexPtrReader reader)
		{
			switch (column)
			{
				case 0:
					row.Seccode = reader.GetString(12);
					break;
				case 1:
					row.Ccpnum = reader.GetInt(1);
					break;
				case 2:
					row.Qtybegin = reader.GetLong(16);
					break;
				case 3:
					row.Qtyend = reader.GetLong(16);
					break;
				case 4:
					row.Discount = reader.GetDecimal(5);
					break;
				case 5:
					row.RtlRub = reader.GetDecimal(16);
					break;
				case 6:
					row.RthRub = reader.GetDecimal(16);
					break;
				case 7:
					row.QtybeginRub = reader.GetDecimal(16);
					break;
				case 8:
					row.QtyendRub = reader.GetDecimal(16);
					break;

				default:
					throw new ArgumentOutOfRangeException(nameof(column), LocalizedStrings.UnknownField.Put(column));
			}
		}

		/// <summary>
		/// Reads the whole CcpPricerange record in column order. Discount keeps the 5 argument used
		/// in the other CCP tables.
		/// </summary>
		private static void ReadRow(CcpPricerange row, MicexPtrReader reader)
		{
			row.Seccode = reader.GetString(12);
			row.Ccpnum = reader.GetInt(1);
			row.Qtybegin = reader.GetLong(16);
			row.Qtyend = reader.GetLong(16);
			row.Discount = reader.GetDecimal(5);
			row.RtlRub = reader.GetDecimal(16);
			row.RthRub = reader.GetDecimal(16);
			row.QtybeginRub = reader.GetDecimal(16);
			row.QtyendRub = reader.GetDecimal(16);
		}

		/// <summary>
		/// CcpSec has 13 columns. Decimals is read as an int with a 2 argument, and every value
		/// after it except Discount is a 16-argument decimal.
		/// </summary>
		private static void ReadField(CcpSec row, int column, MicexPtrReader reader)
		{
			switch (column)
			{
				case 0:
					row.Seccode = reader.GetString(12);
					break;
				case 1:
					row.Rc = reader.GetDecimal(16);
					break;
				case 2:
					row.Rcrub = reader.GetDecimal(16);
					break;
				case 3:
					row.Decimals = reader.GetInt(2);
					break;
				case 4:
					row.Discount = reader.GetDecimal(5);
					break;
				case 5:
					row.RtlRub = reader.GetDecimal(16);
					break;
				case 6:
					row.RthRub = reader.GetDecimal(16);
					break;
				case 7:
					row.QtyendRub = reader.GetDecimal(16);
					break;
				case 8:
					row.Repocrate = reader.GetDecimal(16);
					break;
				case 9:
					row.Repolrate = reader.GetDecimal(16);
					break;
				case 10:
					row.Repohrate = reader.GetDecimal(16);
					break;
				case 11:
					row.Lpenrate = reader.GetDecimal(16);
					break;
				case 12:
					row.Hpenrate = reader.GetDecimal(16);
					break;

				default:
					throw new ArgumentOutOfRangeException(nameof(column), LocalizedStrings.UnknownField.Put(column));
			}
		}

		/// <summary>
		/// Reads a full CcpSec record. The rates come in the order Repocrate, Repolrate, Repohrate
		/// here, which differs from CcpIndicative's Repolrate, Repocrate, Repohrate, so each table
		/// must be kept in its own order.
		/// </summary>
		private static void ReadRow(CcpSec row, MicexPtrReader reader)
		{
			row.Seccode = reader.GetString(12);
			row.Rc = reader.GetDecimal(16);
			row.Rcrub = reader.GetDecimal(16);
			row.Decimals = reader.GetInt(2);
			row.Discount = reader.GetDecimal(5);
			row.RtlRub = reader.GetDecimal(16);
			row.RthRub = reader.GetDecimal(16);
			row.QtyendRub = reader.GetDecimal(16);
			row.Repocrate = reader.GetDecimal(16);
			row.Repolrate = reader.GetDecimal(16);
			row.Repohrate = reader.GetDecimal(16);
			row.Lpenrate = reader.GetDecimal(16);
			row.Hpenrate = reader.GetDecimal(16);
		}

		/// <summary>
		/// Clientcodes has three text columns, numbered 0 to 2.
		/// </summary>
		private static void ReadField(Clientcodes row, int column, MicexPtrReader reader)
		{
			switch (column)
			{
				case 0:
					row.Clientcode = reader.GetString(12);
					break;
				case 1:
					row.Details = reader.GetString(20);
					break;
				case 2:
					row.Clienttype = reader.GetString(2);
					break;

				default:
					throw new ArgumentOutOfRangeException(nameof(column), LocalizedStrings.UnknownField.Put(column));
			}
		}

		/// <summary>
		/// Reads Clientcode, Details and Clienttype as strings, in that order.
		/// </summary>
		private static void ReadRow(Clientcodes row, MicexPtrReader reader)
		{
			row.Clientcode = reader.GetString(12);
			row.Details = reader.GetString(20);
			row.Clienttype = reader.GetString(2);
		}

		/// <summary>
		/// Currency has three columns. Crossrate is kept as a string read with GetString(10), so no
		/// numeric parsing happens here.
		/// </summary>
		private static void ReadField(Currency row, int column, MicexPtrReader reader)
		{
			switch (column)
			{
				case 0:
					row.Currcode = reader.GetString(4);
					break;
				case 1:
					row.Currencyname = reader.GetString(30);
					break;
				case 2:
					row.Crossrate = reader.GetString(10);
					break;

				default:
					throw new ArgumentOutOfRangeException(nameof(column), LocalizedStrings.UnknownField.Put(column));
			}
		}

		/// <summary>
		/// Reads the three Currency fields in column order.
		/// </summary>
		private static void ReadRow(Currency row, MicexPtrReader reader)
		{
			row.Currcode = reader.GetString(4);
			row.Currencyname = reader.GetString(30);
			row.Crossrate = reader.GetString(10);
		}

		/// <summary>
		/// Dpauctions has 12 columns, 0 to 11. Its layout resembles Auctstats but has no Period
		/// column and adds a current price and two price bounds, so its column numbers are shifted
		/// compared with Auctstats.
		/// </summary>
		private static void ReadField(Dpauctions row, int column, MicexPtrReader reader)
		{
			switch (column)
			{
				case 0:
					row.Secboard = reader.GetString(4);
					break;
				case 1:
					row.Seccode = reader.GetString(12);
					break;
				case 2:
					row.Plannedtime = reader.GetDateTime(6);
					break;
				case 3:
					row.Starttime = reader.GetDateTime(6);
					break;
				case 4:
					row.Endtime = reader.GetDateTime(6);
					break;
				case 5:
					row.Lcurrentprice = reader.GetDecimal(9);
					break;
				case 6:
					row.Priceboundup = reader.GetDecimal(9);
					break;
				case 7:
					row.Pricebounddown = reader.GetDecimal(9);
					break;
				case 8:
					row.Auctprice = reader.GetDecimal(9);
					break;
				case 9:
					row.Value = reader.GetDecimal(16);
					break;
				case 10:
					row.Volume = reader.GetLong(16);
					break;
				case 11:
					row.Numtrades = reader.GetInt(9);
					break;

				default:
					throw new ArgumentOutOfRangeException(nameof(column), LocalizedStrings.UnknownField.Put(column));
			}
		}

		/// <summary>
		/// Reads a full Dpauctions record. The four 9-argument decimal prices come before the
		/// 16-argument Value.
		/// </summary>
		private static void ReadRow(Dpauctions row, MicexPtrReader reader)
		{
			row.Secboard = reader.GetString(4);
			row.Seccode = reader.GetString(12);
			row.Plannedtime = reader.GetDateTime(6);
			row.Starttime = reader.GetDateTime(6);
			row.Endtime = reader.GetDateTime(6);
			row.Lcurrentprice = reader.GetDecimal(9);
			row.Priceboundup = reader.GetDecimal(9);
			row.Pricebounddown = reader.GetDecimal(9);
			row.Auctprice = reader.GetDecimal(9);
			row.Value = reader.GetDecimal(16);
			row.Volume = reader.GetLong(16);
			row.Numtrades = reader.GetInt(9);
		}

		/// <summary>
		/// ExtOrderbook has eight columns. Quantity is a long read with a 10 argument, and
		/// Activationtime is read with GetDateTime(6).
		/// </summary>
		private static void ReadField(ExtOrderbook row, int column, MicexPtrReader reader)
		{
			switch (column)
			{
				case 0:
					row.Secboard = reader.GetString(4);
					break;
				case 1:
					row.Seccode = reader.GetString(12);
					break;
				case 2:
					row.Buysell = reader.Get<BuySells>(1);
					break;
				case 3:
					row.Price = reader.GetDecimal(9);
					break;
				case 4:
					row.Activationtime = reader.GetDateTime(6);
					break;
				case 5:
					row.Quantity = reader.GetLong(10);
					break;
				case 6:
					row.Yield = reader.GetDecimal(9);
					break;
				case 7:
					row.Repovalue = reader.GetDecimal(16);
					break;

				default:
					throw new ArgumentOutOfRangeException(nameof(column), LocalizedStrings.UnknownField.Put(column));
			}
		}

		/// <summary>
		/// Reads all eight ExtOrderbook fields in column order.
		/// </summary>
		private static void ReadRow(ExtOrderbook row, MicexPtrReader reader)
		{
			row.Secboard = reader.GetString(4);
			row.Seccode = reader.GetString(12);
			row.Buysell = reader.Get<BuySells>(1);
			row.Price = reader.GetDecimal(9);
			row.Activationtime = reader.GetDateTime(6);
			row.Quantity = reader.GetLong(10);
			row.Yield = reader.GetDecimal(9);
			row.Repovalue = reader.GetDecimal(16);
		}

		/// <summary>
		/// ExtTrades has 18 columns, 0 to 17. Currcode is read as a CurrCodes enum with a 4
		/// argument, whereas Bankuse and Boards read a property of that name as a plain string.
		/// </summary>
		private static void ReadField(ExtTrades row, int column, MicexPtrReader reader)
		{
			switch (column)
			{
				case 0:
					row.Tradeno = reader.GetLong(12);
					break;
				case 1:
					row.Time = reader.GetDateTime(6);
					break;
				case 2:
					row.Secboard = reader.GetString(4);
					break;
				case 3:
					row.Seccode = reader.GetString(12);
					break;
				case 4:
					row.Userid = reader.GetString(12);
					break;
				case 5:
					row.Firmid = reader.GetString(12);
					break;
				case 6:
					row.Lprice = reader.GetDecimal(16);
					break;
				case 7:
					row.Lqty = reader.GetLong(16);
					break;
				case 8:
					// This enum read takes a 4 argument, while the other enums in this method take
					// 1.
					row.Currcode = reader.Get<CurrCodes>(4);
					break;
				case 9:
					row.Buysell = reader.Get<BuySells>(1);
					break;
				case 10:
					row.Exttradestatus = reader.Get<ExtTradeStatuses>(1);
					break;
				case 11:
					row.Foraccount = reader.Get<OwnClis>(1);
					break;
				case 12:
					row.Largetrade = reader.Get<YesNos>(1);
					break;
				case 13:
					row.Settledate = reader.GetDateTime(8);
					break;
				case 14:
					row.Settlecode = reader.GetString(12);
					break;
				case 15:
					row.Regnumber = reader.GetString(20);
					break;
				case 16:
					row.Brokerref = reader.GetString(20);
					break;
				case 17:
					row.Extref = reader.GetString(12);
					break;

				default:
					throw new ArgumentOutOfRangeException(nameof(column), LocalizedStrings.UnknownField.Put(column));
			}
		}

		/// <summary>
		/// Reads a full ExtTrades record. The five one-argument enum fields run from Buysell to
		/// Largetrade, and the settlement and reference strings close the record.
		/// </summary>
		private static void ReadRow(ExtTrades row, MicexPtrReader reader)
		{
			row.Tradeno = reader.GetLong(12);
			row.Time = reader.GetDateTime(6);
			row.Secboard = reader.GetString(4);
			row.Seccode = reader.GetString(12);
			row.Userid = reader.GetString(12);
			row.Firmid = reader.GetString(12);
			row.Lprice = reader.GetDecimal(16);
			row.Lqty = reader.GetLong(16);
			row.Currcode = reader.Get<CurrCodes>(4);
			row.Buysell = reader.Get<BuySells>(1);
			row.Exttradestatus = reader.Get<ExtTradeStatuses>(1);
			row.Foraccount = reader.Get<OwnClis>(1);
			row.Largetrade = reader.Get<YesNos>(1);
			row.Settledate = reader.GetDateTime(8);
			row.Settlecode = reader.GetString(12);
			row.Regnumber = reader.GetString(20);
			row.Brokerref = reader.GetString(20);
			row.Extref = reader.GetString(12);
		}
	}
}
