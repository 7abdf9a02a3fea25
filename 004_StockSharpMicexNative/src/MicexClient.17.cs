/*
 * Decodes rows of several MICEX tables from a MicexPtrReader into typed row objects, using a pair
 * of static methods for each table. The whole-row method fills every property by calling the
 * reader once per column, in column order. The field method fills one property, chosen by a column
 * index. For a given column, both methods call the same reader getter with the same numeric
 * argument, so a case's index equals the position of that call in the whole-row method. Successive
 * calls take no offset yet yield different columns, so the order of calls is the row layout, and
 * an unknown index throws ArgumentOutOfRangeException.
 */
namespace StockSharp.Micex.Native
{
	using System;
	using System.Collections.Concurrent;

	using Ecng.Common;
	using Ecng.Interop;
	using Ecng.Collections;

	using StockSharp.Logging;
	using StockSharp.Localization;
	using StockSharp.Micex.Native.Tables;

	public partial class MicexClient : BaseLogReceiver
	{
		/// <summary>
		/// Reads only the AllTrades column chosen by field into row and leaves the other properties
		/// as they were. For example, field 4 reads Price with GetDecimal(9), which is the fifth
		/// call ReadAllTrades makes. Any index below 0 or above 17 falls through to the default
		/// branch.
		/// </summary>
		private static void ReadAllTradesField(AllTrades row, int field, MicexPtrReader reader)
		{
			var i = field;

			switch (i)
			{
				case 0:
					// Case 0 is the first column of the row. Each case makes exactly one reader
					// call and returns, so one call of this method reads one column.
					row.Tradeno = reader.GetLong(12);
					return;
				case 1:
					row.Tradetime = reader.GetDateTime(6);
					return;
				case 2:
					row.Secboard = reader.GetString(4);
					return;
				case 3:
					row.Seccode = reader.GetString(12);
					return;
				case 4:
					row.Price = reader.GetDecimal(9);
					return;
				case 5:
					row.Quantity = reader.GetLong(10);
					return;
				case 6:
					row.Value = reader.GetDecimal(16);
					return;
				case 7:
					row.Accruedint = reader.GetDecimal(16);
					return;
				case 8:
					row.Yield = reader.GetDecimal(9);
					return;
				case 9:
					// Period is read with a nullable enum type argument, so the value assigned is
					// a Periods? rather than a Periods.
					row.Period = reader.Get<Periods?>(1);
					return;
				case 10:
					row.Settlecode = reader.GetString(12);
					return;
				case 11:
					// Buysell, unlike Period, uses the non-nullable BuySells type argument.
					row.Buysell = reader.Get<BuySells>(1);
					return;
				case 12:
					row.Reporate = reader.GetDecimal(9);
					return;
				case 13:
					row.Repovalue = reader.GetDecimal(16);
					return;
				case 14:
					row.Repo2value = reader.GetDecimal(16);
					return;
				case 15:
					row.Repoterm = reader.GetInt(4);
					return;
				case 16:
					// Microseconds is a separate integer column, and nothing here merges it into
					// Tradetime.
					row.Microseconds = reader.GetInt(6);
					return;
				case 17:
					row.Settledate = reader.GetDateTime(8);
					return;
				default:
					// The message is the localized unknown-field text with the offending index
					// filled in, so a layout mismatch reports which column number was not
					// recognized.
					throw new ArgumentOutOfRangeException("i", LocalizedStrings.UnknownField.Put(i));
			}
		}

		/// <summary>
		/// Fills all 18 AllTrades properties in case order 0 to 17. Inserting, dropping or
		/// reordering a line shifts every later column onto the wrong property, and the matching
		/// case in ReadAllTradesField has to change along with it.
		/// </summary>
		private static void ReadAllTrades(AllTrades row, MicexPtrReader reader)
		{
			row.Tradeno = reader.GetLong(12);
			row.Tradetime = reader.GetDateTime(6);
			row.Secboard = reader.GetString(4);
			row.Seccode = reader.GetString(12);
			row.Price = reader.GetDecimal(9);
			row.Quantity = reader.GetLong(10);
			row.Value = reader.GetDecimal(16);
			row.Accruedint = reader.GetDecimal(16);
			row.Yield = reader.GetDecimal(9);
			row.Period = reader.Get<Periods?>(1);
			row.Settlecode = reader.GetString(12);
			row.Buysell = reader.Get<BuySells>(1);
			row.Reporate = reader.GetDecimal(9);
			row.Repovalue = reader.GetDecimal(16);
			row.Repo2value = reader.GetDecimal(16);
			row.Repoterm = reader.GetInt(4);
			row.Microseconds = reader.GetInt(6);
			row.Settledate = reader.GetDateTime(8);
		}

		/// <summary>
		/// Applies the same per-column dispatch to Assets, with indexes 0 to 18. Index 6 reads
		/// Decimals as an int with argument 2, the rate and limit columns use GetDecimal(16), and
		/// the discount columns use GetDecimal(5).
		/// </summary>
		private static void ReadAssetsField(Assets row, int field, MicexPtrReader reader)
		{
			var j = field;

			switch (j)
			{
				case 0:
					row.Asset = reader.GetString(12);
					return;
				case 1:
					row.Name = reader.GetString(30);
					return;
				case 2:
					row.Shortname = reader.GetString(10);
					return;
				case 3:
					row.Latname = reader.GetString(30);
					return;
				case 4:
					row.Rc = reader.GetDecimal(16);
					return;
				case 5:
					row.Rcrub = reader.GetDecimal(16);
					return;
				case 6:
					row.Decimals = reader.GetInt(2);
					return;
				case 7:
					row.Discount = reader.GetDecimal(5);
					return;
				case 8:
					row.RtlRub = reader.GetDecimal(16);
					return;
				case 9:
					row.RthRub = reader.GetDecimal(16);
					return;
				case 10:
					row.LimitEndRub = reader.GetDecimal(16);
					return;
				case 11:
					row.Lrate = reader.GetDecimal(16);
					return;
				case 12:
					row.Crate = reader.GetDecimal(16);
					return;
				case 13:
					row.Hrate = reader.GetDecimal(16);
					return;
				case 14:
					row.Lpenrate = reader.GetDecimal(16);
					return;
				case 15:
					row.Hpenrate = reader.GetDecimal(16);
					return;
				case 16:
					row.Repodiscount = reader.GetDecimal(5);
					return;
				case 17:
					row.DiscountL = reader.GetDecimal(5);
					return;
				case 18:
					row.DiscountH = reader.GetDecimal(5);
					return;
				default:
					throw new ArgumentOutOfRangeException("j", LocalizedStrings.UnknownField.Put(j));
			}
		}

		/// <summary>
		/// Reads all 19 Assets columns in the order of ReadAssetsField's cases. No call carries an
		/// offset, so this sequence is what places each value on its property.
		/// </summary>
		private static void ReadAssets(Assets row, MicexPtrReader reader)
		{
			row.Asset = reader.GetString(12);
			row.Name = reader.GetString(30);
			row.Shortname = reader.GetString(10);
			row.Latname = reader.GetString(30);
			row.Rc = reader.GetDecimal(16);
			row.Rcrub = reader.GetDecimal(16);
			row.Decimals = reader.GetInt(2);
			row.Discount = reader.GetDecimal(5);
			row.RtlRub = reader.GetDecimal(16);
			row.RthRub = reader.GetDecimal(16);
			row.LimitEndRub = reader.GetDecimal(16);
			row.Lrate = reader.GetDecimal(16);
			row.Crate = reader.GetDecimal(16);
			row.Hrate = reader.GetDecimal(16);
			row.Lpenrate = reader.GetDecimal(16);
			row.Hpenrate = reader.GetDecimal(16);
			row.Repodiscount = reader.GetDecimal(5);
			row.DiscountL = reader.GetDecimal(5);
			row.DiscountH = reader.GetDecimal(5);
		}

		/// <summary>
		/// Per-column reader for Auctstats, with indexes 0 to 12. The three time columns, 3 to 5,
		/// all use GetDateTime(6). The volume-type columns use GetLong(16), while Numtrades at
		/// index 9 uses GetInt(9).
		/// </summary>
		private static void ReadAuctstatsField(Auctstats row, int field, MicexPtrReader reader)
		{
			var k = field;

			switch (k)
			{
				case 0:
					row.Period = reader.Get<Periods?>(1);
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
					row.Auctprice = reader.GetDecimal(9);
					return;
				case 7:
					row.Value = reader.GetDecimal(16);
					return;
				case 8:
					row.Volume = reader.GetLong(16);
					return;
				case 9:
					row.Numtrades = reader.GetInt(9);
					return;
				case 10:
					row.Imbalance = reader.GetLong(16);
					return;
				case 11:
					row.Marketvolb = reader.GetLong(16);
					return;
				case 12:
					row.Marketvols = reader.GetLong(16);
					return;
				default:
					throw new ArgumentOutOfRangeException("k", LocalizedStrings.UnknownField.Put(k));
			}
		}

		/// <summary>
		/// Reads the whole Auctstats row, starting with the nullable Period. In AllTrades, Period
		/// is the tenth column instead, so the two tables cannot share one call sequence.
		/// </summary>
		private static void ReadAuctstats(Auctstats row, MicexPtrReader reader)
		{
			row.Period = reader.Get<Periods?>(1);
			row.Secboard = reader.GetString(4);
			row.Seccode = reader.GetString(12);
			row.Plannedtime = reader.GetDateTime(6);
			row.Starttime = reader.GetDateTime(6);
			row.Endtime = reader.GetDateTime(6);
			row.Auctprice = reader.GetDecimal(9);
			row.Value = reader.GetDecimal(16);
			row.Volume = reader.GetLong(16);
			row.Numtrades = reader.GetInt(9);
			row.Imbalance = reader.GetLong(16);
			row.Marketvolb = reader.GetLong(16);
			row.Marketvols = reader.GetLong(16);
		}

		/// <summary>
		/// Bank has only three columns, so any index of 3 or more throws. Bankname takes the
		/// largest argument in this table, 120.
		/// </summary>
		private static void ReadBankField(Bank row, int field, MicexPtrReader reader)
		{
			var l = field;

			switch (l)
			{
				case 0:
					row.Bankid = reader.GetString(12);
					return;
				case 1:
					row.Shortname = reader.GetString(12);
					return;
				case 2:
					row.Bankname = reader.GetString(120);
					return;
				default:
					throw new ArgumentOutOfRangeException("i", LocalizedStrings.UnknownField.Put(l));
			}
		}

		/// <summary>
		/// Reads Bankid, Shortname and Bankname in that order, matching cases 0, 1 and 2.
		/// </summary>
		private static void ReadBank(Bank row, MicexPtrReader reader)
		{
			row.Bankid = reader.GetString(12);
			row.Shortname = reader.GetString(12);
			row.Bankname = reader.GetString(120);
		}

		/// <summary>
		/// Per-column reader for Bankacc. Indexes 3 to 5 are enum reads with argument 1: Defaulter
		/// and Fullcoveredbuy are typed YesNos, and Status is typed Statuses.
		/// </summary>
		private static void ReadBankaccField(Bankacc row, int field, MicexPtrReader reader)
		{
			var m = field;

			switch (m)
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
				case 3:
					row.Defaulter = reader.Get<YesNos>(1);
					return;
				case 4:
					row.Status = reader.Get<Statuses>(1);
					return;
				case 5:
					row.Fullcoveredbuy = reader.Get<YesNos>(1);
					return;
				default:
					throw new ArgumentOutOfRangeException("m", LocalizedStrings.UnknownField.Put(m));
			}
		}

		/// <summary>
		/// Reads the six Bankacc columns in case order, with the three enum reads after the three
		/// strings.
		/// </summary>
		private static void ReadBankacc(Bankacc row, MicexPtrReader reader)
		{
			row.Bankaccid = reader.GetString(12);
			row.Firmid = reader.GetString(12);
			row.Description = reader.GetString(30);
			row.Defaulter = reader.Get<YesNos>(1);
			row.Status = reader.Get<Statuses>(1);
			row.Fullcoveredbuy = reader.Get<YesNos>(1);
		}

		/// <summary>
		/// Per-column reader for Bankuse, with indexes 0 to 5, all strings. Bankaccid, Firmid and
		/// Bankid share GetString(12), so swapping two of them would still compile and run but put
		/// values on the wrong properties.
		/// </summary>
		private static void ReadBankuseField(Bankuse row, int field, MicexPtrReader reader)
		{
			var n = field;

			switch (n)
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
				case 5:
					row.Currcode = reader.GetString(4);
					return;
				default:
					throw new ArgumentOutOfRangeException("n", LocalizedStrings.UnknownField.Put(n));
			}
		}

		/// <summary>
		/// Reads the six Bankuse strings in case order. Realaccount uses argument 120, the same as
		/// Bankname in ReadBank.
		/// </summary>
		private static void ReadBankuse(Bankuse row, MicexPtrReader reader)
		{
			row.Bankaccid = reader.GetString(12);
			row.Firmid = reader.GetString(12);
			row.Bankid = reader.GetString(12);
			row.Realaccount = reader.GetString(120);
			row.Description = reader.GetString(30);
			row.Currcode = reader.GetString(4);
		}

		/// <summary>
		/// Per-column reader for Bcmessages, with indexes 0 to 3. Msgtime is read with GetString(8)
		/// rather than GetDateTime, so no time conversion happens here.
		/// </summary>
		private static void ReadBcmessagesField(Bcmessages row, int field, MicexPtrReader reader)
		{
			var o = field;

			switch (o)
			{
				case 0:
					row.Urgency = reader.Get<Urgencys?>(1);
					return;
				case 1:
					row.Fromuser = reader.GetString(12);
					return;
				case 2:
					row.Msgtime = reader.GetString(8);
					return;
				case 3:
					row.Msgtext = reader.GetString(256);
					return;
				default:
					throw new ArgumentOutOfRangeException("l", LocalizedStrings.UnknownField.Put(o));
			}
		}

		/// <summary>
		/// Reads the whole Bcmessages row: the nullable urgency first, then sender, time text and
		/// message text. The message text uses argument 256, the largest in this file.
		/// </summary>
		private static void ReadBcmessages(Bcmessages row, MicexPtrReader reader)
		{
			row.Urgency = reader.Get<Urgencys?>(1);
			row.Fromuser = reader.GetString(12);
			row.Msgtime = reader.GetString(8);
			row.Msgtext = reader.GetString(256);
		}

		/// <summary>
		/// Per-column reader for Boards, with indexes 0 to 5. Status uses the same Statuses enum as
		/// Bankacc.
		/// </summary>
		private static void ReadBoardsField(Boards row, int field, MicexPtrReader reader)
		{
			var p = field;

			switch (p)
			{
				case 0:
					row.Boardid = reader.GetString(4);
					return;
				case 1:
					row.Boardname = reader.GetString(30);
					return;
				case 2:
					row.Status = reader.Get<Statuses>(1);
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
					throw new ArgumentOutOfRangeException("l", LocalizedStrings.UnknownField.Put(p));
			}
		}

		/// <summary>
		/// Reads the six Boards columns in case order. Boardid, Currcode and Marketid all use
		/// GetString(4), the same call the AllTrades and Auctstats readers make for Secboard.
		/// </summary>
		private static void ReadBoards(Boards row, MicexPtrReader reader)
		{
			row.Boardid = reader.GetString(4);
			row.Boardname = reader.GetString(30);
			row.Status = reader.Get<Statuses>(1);
			row.Currcode = reader.GetString(4);
			row.Marketid = reader.GetString(4);
			row.Latname = reader.GetString(30);
		}

		/// <summary>
		/// Per-column reader for CcpHold, with indexes 0 to 12. Quantities 6 to 8 and
		/// Plannedcovered at 12 are longs, while Netto, Debit and Credit at 9 to 11 are decimals,
		/// and all of them take argument 16.
		/// </summary>
		private static void ReadCcpHoldField(CcpHold row, int field, MicexPtrReader reader)
		{
			var q = field;

			switch (q)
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
					row.Qty = reader.GetLong(16);
					return;
				case 7:
					row.Qtybuy = reader.GetLong(16);
					return;
				case 8:
					row.Qtysell = reader.GetLong(16);
					return;
				case 9:
					row.Netto = reader.GetDecimal(16);
					return;
				case 10:
					row.Debit = reader.GetDecimal(16);
					return;
				case 11:
					row.Credit = reader.GetDecimal(16);
					return;
				case 12:
					row.Plannedcovered = reader.GetLong(16);
					return;
				default:
					throw new ArgumentOutOfRangeException("m", LocalizedStrings.UnknownField.Put(q));
			}
		}

		/// <summary>
		/// Reads the 13 CcpHold columns in case order: five identifier strings with argument 12,
		/// then Settledate, then the quantities and amounts.
		/// </summary>
		private static void ReadCcpHold(CcpHold row, MicexPtrReader reader)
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
		/// Per-column reader for CcpIndicative, with indexes 0 to 15. Ccpnum at index 2 is an int
		/// read with argument 1. Qtybegin and Qtyend are longs, while their Rub counterparts at 12
		/// and 13 are decimals.
		/// </summary>
		private static void ReadCcpIndicativeField(CcpIndicative row, int field, MicexPtrReader reader)
		{
			var r = field;

			switch (r)
			{
				case 0:
					row.Seccode = reader.GetString(12);
					return;
				case 1:
					row.Settledate = reader.GetDateTime(8);
					return;
				case 2:
					row.Ccpnum = reader.GetInt(1);
					return;
				case 3:
					row.Qtybegin = reader.GetLong(16);
					return;
				case 4:
					row.Qtyend = reader.GetLong(16);
					return;
				case 5:
					row.Discount = reader.GetDecimal(5);
					return;
				case 6:
					row.RepolrateRub = reader.GetDecimal(16);
					return;
				case 7:
					row.RepocrateRub = reader.GetDecimal(16);
					return;
				case 8:
					row.RepohrateRub = reader.GetDecimal(16);
					return;
				case 9:
					row.Repolrate = reader.GetDecimal(16);
					return;
				case 10:
					row.Repocrate = reader.GetDecimal(16);
					return;
				case 11:
					row.Repohrate = reader.GetDecimal(16);
					return;
				case 12:
					row.QtybeginRub = reader.GetDecimal(16);
					return;
				case 13:
					row.QtyendRub = reader.GetDecimal(16);
					return;
				case 14:
					row.Settleprice = reader.GetDecimal(16);
					return;
				case 15:
					row.Pureprice = reader.GetDecimal(16);
					return;
				default:
					throw new ArgumentOutOfRangeException("r", LocalizedStrings.UnknownField.Put(r));
			}
		}

		/// <summary>
		/// Reads the 16 CcpIndicative columns in case order. The Rub rates at 6 to 8 come before
		/// the plain rates at 9 to 11, and each group runs l, c, h. All six are GetDecimal(16), so
		/// a slip in order would silently swap values of the same type.
		/// </summary>
		private static void ReadCcpIndicative(CcpIndicative row, MicexPtrReader reader)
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
		/// Per-column reader for CcpPosn, with indexes 0 to 6. Plannedcovered is a decimal here,
		/// whereas CcpHold reads its Plannedcovered as a long, so cases cannot be copied between
		/// the two tables.
		/// </summary>
		private static void ReadCcpPosnField(CcpPosn row, int field, MicexPtrReader reader)
		{
			var s = field;

			switch (s)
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
					row.Netto = reader.GetDecimal(16);
					return;
				case 4:
					row.Debit = reader.GetDecimal(16);
					return;
				case 5:
					row.Credit = reader.GetDecimal(16);
					return;
				case 6:
					row.Plannedcovered = reader.GetDecimal(16);
					return;
				default:
					throw new ArgumentOutOfRangeException("s", LocalizedStrings.UnknownField.Put(s));
			}
		}

		/// <summary>
		/// Reads the seven CcpPosn columns in case order: two identifiers, Settledate, then four
		/// decimal amounts with argument 16.
		/// </summary>
		private static void ReadCcpPosn(CcpPosn row, MicexPtrReader reader)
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
		/// Per-column reader for CcpPricerange, with indexes 0 to 12. It starts like CcpIndicative
		/// with Seccode and Ccpnum but has no Settledate column, and it ends with Changetime read
		/// by GetDateTime(6).
		/// </summary>
		private static void ReadCcpPricerangeField(CcpPricerange row, int field, MicexPtrReader reader)
		{
			var t = field;

			switch (t)
			{
				case 0:
					row.Seccode = reader.GetString(12);
					return;
				case 1:
					row.Ccpnum = reader.GetInt(1);
					return;
				case 2:
					row.Qtybegin = reader.GetLong(16);
					return;
				case 3:
					row.Qtyend = reader.GetLong(16);
					return;
				case 4:
					row.Discount = reader.GetDecimal(5);
					return;
				case 5:
					row.RtlRub = reader.GetDecimal(16);
					return;
				case 6:
					row.RthRub = reader.GetDecimal(16);
					return;
				case 7:
					row.QtybeginRub = reader.GetDecimal(16);
					return;
				case 8:
					row.QtyendRub = reader.GetDecimal(16);
					return;
				case 9:
					row.DiscountL = reader.GetDecimal(5);
					return;
				case 10:
					row.DiscountH = reader.GetDecimal(5);
					return;
				case 11:
					row.Settleprice = reader.GetDecimal(16);
					return;
				case 12:
					row.Changetime = reader.GetDateTime(6);
					return;
				default:
					throw new ArgumentOutOfRangeException("t", LocalizedStrings.UnknownField.Put(t));
			}
		}

		/// <summary>
		/// Reads the 13 CcpPricerange columns in case order. The discount columns are split, with
		/// Discount at index 4 and DiscountL and DiscountH at 9 and 10.
		/// </summary>
		private static void ReadCcpPricerange(CcpPricerange row, MicexPtrReader reader)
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
			row.DiscountL = reader.GetDecimal(5);
			row.DiscountH = reader.GetDecimal(5);
			row.Settleprice = reader.GetDecimal(16);
			row.Changetime = reader.GetDateTime(6);
		}

		/// <summary>
		/// Per-column reader for CcpSec, with indexes 0 to 15. Its rate order at 8 to 10 is c, l,
		/// h, which differs from CcpIndicative's l, c, h, so cases cannot be copied between the two
		/// tables.
		/// </summary>
		private static void ReadCcpSecField(CcpSec row, int field, MicexPtrReader reader)
		{
			var u = field;

			switch (u)
			{
				case 0:
					row.Seccode = reader.GetString(12);
					return;
				case 1:
					row.Rc = reader.GetDecimal(16);
					return;
				case 2:
					row.Rcrub = reader.GetDecimal(16);
					return;
				case 3:
					row.Decimals = reader.GetInt(2);
					return;
				case 4:
					row.Discount = reader.GetDecimal(5);
					return;
				case 5:
					row.RtlRub = reader.GetDecimal(16);
					return;
				case 6:
					row.RthRub = reader.GetDecimal(16);
					return;
				case 7:
					row.QtyendRub = reader.GetDecimal(16);
					return;
				case 8:
					row.Repocrate = reader.GetDecimal(16);
					return;
				case 9:
					row.Repolrate = reader.GetDecimal(16);
					return;
				case 10:
					row.Repohrate = reader.GetDecimal(16);
					return;
				case 11:
					row.Lpenrate = reader.GetDecimal(16);
					return;
				case 12:
					row.Hpenrate = reader.GetDecimal(16);
					return;
				case 13:
					row.Repodiscount = reader.GetDecimal(5);
					return;
				case 14:
					row.DiscountL = reader.GetDecimal(5);
					return;
				case 15:
					row.DiscountH = reader.GetDecimal(5);
					return;
				default:
					throw new ArgumentOutOfRangeException("u", LocalizedStrings.UnknownField.Put(u));
			}
		}

		/// <summary>
		/// Reads the 16 CcpSec columns in case order, keeping Repocrate before Repolrate as
		/// ReadCcpSecField does.
		/// </summary>
		private static void ReadCcpSec(CcpSec row, MicexPtrReader reader)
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
			row.Repodiscount = reader.GetDecimal(5);
			row.DiscountL = reader.GetDecimal(5);
			row.DiscountH = reader.GetDecimal(5);
		}

		/// <summary>
		/// Per-column reader for Clientcodes. Only indexes 0 to 2 exist, all strings, and any other
		/// index throws.
		/// </summary>
		private static void ReadClientcodesField(Clientcodes row, int field, MicexPtrReader reader)
		{
			var v = field;

			switch (v)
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
					throw new ArgumentOutOfRangeException("v", LocalizedStrings.UnknownField.Put(v));
			}
		}

		/// <summary>
		/// Reads Clientcode, Details and Clienttype in case order, with arguments 12, 20 and 2.
		/// </summary>
		private static void ReadClientcodes(Clientcodes row, MicexPtrReader reader)
		{
			row.Clientcode = reader.GetString(12);
			row.Details = reader.GetString(20);
			row.Clienttype = reader.GetString(2);
		}

		/// <summary>
		/// Per-column reader for Currency, with indexes 0 to 3. Crossrate is read as a string with
		/// GetString(10), not as a decimal.
		/// </summary>
		private static void ReadCurrencyField(Currency row, int field, MicexPtrReader reader)
		{
			var w = field;

			switch (w)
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
				case 3:
					row.Asset = reader.GetString(12);
					return;
				default:
					throw new ArgumentOutOfRangeException("w", LocalizedStrings.UnknownField.Put(w));
			}
		}

		/// <summary>
		/// Reads the four Currency columns in case order, ending with Asset read by GetString(12),
		/// the same call ReadAssets makes first.
		/// </summary>
		private static void ReadCurrency(Currency row, MicexPtrReader reader)
		{
			row.Currcode = reader.GetString(4);
			row.Currencyname = reader.GetString(30);
			row.Crossrate = reader.GetString(10);
			row.Asset = reader.GetString(12);
		}
	}
}
