/*
 * Copies rows of fifteen exchange tables from a MicexPtrReader into the matching objects in
 * StockSharp.Micex.Native.Tables. Each table has a pair of static methods. A ...Field method reads
 * one column, chosen by its zero-based index through a switch. A whole-row method reads every
 * column in index order. No reader call takes a position, so the sequence of calls alone decides
 * which property receives which value. Each pair must therefore keep the same order, reader method
 * and argument for every column, and an index outside a table's cases raises
 * ArgumentOutOfRangeException instead of being skipped.
 */
namespace StockSharp.Micex.Native
{
	using System;
	using Ecng.Common;
	using StockSharp.Messages;
	using StockSharp.Logging;
	using StockSharp.Localization;
	public partial class MicexClient
	{
		/// <summary>
		/// Sets exactly one property of the trade row, picked by field, and leaves all the others
		/// as they were. For example, field 4 reads one decimal with GetDecimal(9) into Price and
		/// returns, while field 18 or -1 falls to the default and throws.
		/// </summary>
		private static void ReadAllTradesField(StockSharp.Micex.Native.Tables.AllTrades entity, int field, MicexPtrReader reader)
		{
			// Case numbers run from 0 to 17 and match the positions of the same assignments in
			// ReadAllTrades, so a column added or moved in one method has to be added or moved in
			// the other as well.
			switch(field)
			{
				case 0:
					{
						// The reader's long is wrapped in a new nullable, so once this case runs
						// Tradeno has a value whatever it held before.
						entity. Tradeno = new long?(reader.GetLong(12));
						return;
					}
				case 1:
					{
						entity. Tradetime = reader.GetDateTime(6);
						return;
					}
				case 2:
					{
						entity. Secboard = reader.GetString(4);
						return;
					}
				case 3:
					{
						entity. Seccode = reader.GetString(12);
						return;
					}
				case 4:
					{
						entity. Price = new decimal?(reader.GetDecimal(9));
						return;
					}
				case 5:
					{
						entity. Quantity = new long?(reader.GetLong(10));
						return;
					}
				case 6:
					{
						entity. Value = new decimal?(reader.GetDecimal(16));
						return;
					}
				case 7:
					{
						entity. Accruedint = new decimal?(reader.GetDecimal(16));
						return;
					}
				case 8:
					{
						entity. Yield = new decimal?(reader.GetDecimal(9));
						return;
					}
				case 9:
					{
						// Period asks the reader for the nullable enum type itself instead of
						// wrapping a plain value, so here the reader decides whether the property
						// ends up null. Compare Buysell in case 11, which is always given a value.
						entity. Period = reader.Get<Periods?>(1);
						return;
					}
				case 10:
					{
						entity. Settlecode = reader.GetString(12);
						return;
					}
				case 11:
					{
						// Buysell is read as the plain enum and then wrapped, so after this case
						// the property always holds a value.
						entity. Buysell = new BuySells?(reader.Get<BuySells>(1));
						return;
					}
				case 12:
					{
						entity. Reporate = new decimal?(reader.GetDecimal(9));
						return;
					}
				case 13:
					{
						entity. Repovalue = new decimal?(reader.GetDecimal(16));
						return;
					}
				case 14:
					{
						entity. Repo2value = new decimal?(reader.GetDecimal(16));
						return;
					}
				case 15:
					{
						entity. Repoterm = new int?(reader.GetInt(4));
						return;
					}
				case 16:
					{
						// Microseconds is stored as its own integer; this method keeps it apart
						// from Tradetime and does not add it in.
						entity. Microseconds = new int?(reader.GetInt(6));
						return;
					}
				case 17:
					{
						entity. Settledate = reader.GetDateTime(8);
						return;
					}
				// Any index without a case ends here. The message comes from
				// LocalizedStrings.UnknownField with the index put into it, so an unexpected
				// column number raises an exception instead of being ignored.
				default:throw new ArgumentOutOfRangeException(("aht"),StockSharp.Localization.LocalizedStrings.UnknownField.Put(field));
			}
		}
		/// <summary>
		/// Reads a whole trade row by calling the reader once per column, in the same order and
		/// with the same arguments as cases 0 to 17 above. Since no call names a column, swapping
		/// two lines would put each value into the wrong property without any error.
		/// </summary>
		private static void ReadAllTrades(StockSharp.Micex.Native.Tables.AllTrades entity, MicexPtrReader reader)
		{
			// Tradeno comes first and Settledate last, matching case 0 and case 17; the eighteen
			// assignments cover every case of ReadAllTradesField.
			entity. Tradeno = new long?(reader.GetLong(12));
			entity. Tradetime = reader.GetDateTime(6);
			entity. Secboard = reader.GetString(4);
			entity. Seccode = reader.GetString(12);
			entity. Price = new decimal?(reader.GetDecimal(9));
			entity. Quantity = new long?(reader.GetLong(10));
			entity. Value = new decimal?(reader.GetDecimal(16));
			entity. Accruedint = new decimal?(reader.GetDecimal(16));
			entity. Yield = new decimal?(reader.GetDecimal(9));
			// As in the per-field method, Period is read as a nullable enum, while Buysell two
			// lines below is read plain and wrapped.
			entity. Period = reader.Get<Periods?>(1);
			entity. Settlecode = reader.GetString(12);
			entity. Buysell = new BuySells?(reader.Get<BuySells>(1));
			entity. Reporate = new decimal?(reader.GetDecimal(9));
			entity. Repovalue = new decimal?(reader.GetDecimal(16));
			entity. Repo2value = new decimal?(reader.GetDecimal(16));
			entity. Repoterm = new int?(reader.GetInt(4));
			entity. Microseconds = new int?(reader.GetInt(6));
			entity. Settledate = reader.GetDateTime(8);
		}
		/// <summary>
		/// Sets one column of an asset row by index 0 to 17. For example, field 6 reads Decimals
		/// through GetInt(2), and an index of 18 or more throws.
		/// </summary>
		private static void ReadAssetsField(StockSharp.Micex.Native.Tables.Assets entity, int field, MicexPtrReader reader)
		{
			switch(field)
			{
				case 0:
					{
						entity. Asset = reader.GetString(12);
						return;
					}
				case 1:
					{
						entity. Name = reader.GetString(30);
						return;
					}
				case 2:
					{
						entity. Shortname = reader.GetString(10);
						return;
					}
				case 3:
					{
						entity. Latname = reader.GetString(30);
						return;
					}
				case 4:
					{
						// Rc and Rcrub are separate decimals read with the same argument; this
						// code does not derive one from the other.
						entity. Rc = new decimal?(reader.GetDecimal(16));
						return;
					}
				case 5:
					{
						entity. Rcrub = new decimal?(reader.GetDecimal(16));
						return;
					}
				case 6:
					{
						entity. Decimals = new int?(reader.GetInt(2));
						return;
					}
				case 7:
					{
						entity. RtlRub = new decimal?(reader.GetDecimal(16));
						return;
					}
				case 8:
					{
						entity. RthRub = new decimal?(reader.GetDecimal(16));
						return;
					}
				case 9:
					{
						entity. LimitEndRub = new decimal?(reader.GetDecimal(16));
						return;
					}
				case 10:
					{
						entity. Lrate = new decimal?(reader.GetDecimal(16));
						return;
					}
				case 11:
					{
						entity. Crate = new decimal?(reader.GetDecimal(16));
						return;
					}
				case 12:
					{
						entity. Hrate = new decimal?(reader.GetDecimal(16));
						return;
					}
				case 13:
					{
						entity. Lpenrate = new decimal?(reader.GetDecimal(16));
						return;
					}
				case 14:
					{
						entity. Hpenrate = new decimal?(reader.GetDecimal(16));
						return;
					}
				case 15:
					{
						// The last three columns, Repodiscount, DiscountL and DiscountH, are read
						// with GetDecimal(5) rather than the GetDecimal(16) used for the rate
						// columns before them, and ReadAssets repeats that difference.
						entity. Repodiscount = new decimal?(reader.GetDecimal(5));
						return;
					}
				case 16:
					{
						entity. DiscountL = new decimal?(reader.GetDecimal(5));
						return;
					}
				case 17:
					{
						entity. DiscountH = new decimal?(reader.GetDecimal(5));
						return;
					}
				default:throw new ArgumentOutOfRangeException(("ahv"),StockSharp.Localization.LocalizedStrings.UnknownField.Put(field));
			}
		}
		/// <summary>
		/// Reads a whole asset row in index order, with eighteen assignments that match cases 0 to
		/// 17 of ReadAssetsField one for one.
		/// </summary>
		private static void ReadAssets(StockSharp.Micex.Native.Tables.Assets entity, MicexPtrReader reader)
		{
			entity. Asset = reader.GetString(12);
			entity. Name = reader.GetString(30);
			entity. Shortname = reader.GetString(10);
			entity. Latname = reader.GetString(30);
			entity. Rc = new decimal?(reader.GetDecimal(16));
			entity. Rcrub = new decimal?(reader.GetDecimal(16));
			entity. Decimals = new int?(reader.GetInt(2));
			entity. RtlRub = new decimal?(reader.GetDecimal(16));
			entity. RthRub = new decimal?(reader.GetDecimal(16));
			entity. LimitEndRub = new decimal?(reader.GetDecimal(16));
			entity. Lrate = new decimal?(reader.GetDecimal(16));
			entity. Crate = new decimal?(reader.GetDecimal(16));
			entity. Hrate = new decimal?(reader.GetDecimal(16));
			entity. Lpenrate = new decimal?(reader.GetDecimal(16));
			entity. Hpenrate = new decimal?(reader.GetDecimal(16));
			entity. Repodiscount = new decimal?(reader.GetDecimal(5));
			entity. DiscountL = new decimal?(reader.GetDecimal(5));
			entity. DiscountH = new decimal?(reader.GetDecimal(5));
		}
		/// <summary>
		/// Sets one column of an Auctstats row, indices 0 to 12. Unlike the trade table, Period is
		/// column 0 here, so the same property name sits at a different index in each table and
		/// indices cannot be shared between tables.
		/// </summary>
		private static void ReadAuctstatsField(StockSharp.Micex.Native.Tables.Auctstats entity, int field, MicexPtrReader reader)
		{
			switch(field)
			{
				case 0:
					{
						entity. Period = reader.Get<Periods?>(1);
						return;
					}
				case 1:
					{
						entity. Secboard = reader.GetString(4);
						return;
					}
				case 2:
					{
						entity. Seccode = reader.GetString(12);
						return;
					}
				case 3:
					{
						entity. Plannedtime = reader.GetDateTime(6);
						return;
					}
				case 4:
					{
						entity. Starttime = reader.GetDateTime(6);
						return;
					}
				case 5:
					{
						entity. Endtime = reader.GetDateTime(6);
						return;
					}
				case 6:
					{
						entity. Auctprice = new decimal?(reader.GetDecimal(9));
						return;
					}
				case 7:
					{
						entity. Value = new decimal?(reader.GetDecimal(16));
						return;
					}
				case 8:
					{
						// Volume is read as a long with GetLong(16), while Value just before it is
						// read as a decimal. The three columns after Numtrades are also longs.
						entity. Volume = new long?(reader.GetLong(16));
						return;
					}
				case 9:
					{
						entity. Numtrades = new int?(reader.GetInt(9));
						return;
					}
				case 10:
					{
						entity. Imbalance = new long?(reader.GetLong(16));
						return;
					}
				case 11:
					{
						entity. Marketvolb = new long?(reader.GetLong(16));
						return;
					}
				case 12:
					{
						entity. Marketvols = new long?(reader.GetLong(16));
						return;
					}
				default:throw new ArgumentOutOfRangeException(("ahx"),StockSharp.Localization.LocalizedStrings.UnknownField.Put(field));
			}
		}
		/// <summary>
		/// Reads a whole Auctstats row in the order of cases 0 to 12, starting with Period and
		/// ending with Marketvols.
		/// </summary>
		private static void ReadAuctstats(StockSharp.Micex.Native.Tables.Auctstats entity, MicexPtrReader reader)
		{
			entity. Period = reader.Get<Periods?>(1);
			entity. Secboard = reader.GetString(4);
			entity. Seccode = reader.GetString(12);
			// Plannedtime, Starttime and Endtime are three separate reads with the same argument;
			// nothing here checks their order relative to each other.
			entity. Plannedtime = reader.GetDateTime(6);
			entity. Starttime = reader.GetDateTime(6);
			entity. Endtime = reader.GetDateTime(6);
			entity. Auctprice = new decimal?(reader.GetDecimal(9));
			entity. Value = new decimal?(reader.GetDecimal(16));
			entity. Volume = new long?(reader.GetLong(16));
			entity. Numtrades = new int?(reader.GetInt(9));
			entity. Imbalance = new long?(reader.GetLong(16));
			entity. Marketvolb = new long?(reader.GetLong(16));
			entity. Marketvols = new long?(reader.GetLong(16));
		}
		/// <summary>
		/// Sets one column of a bank row. The table has only three columns, so any index from 3 up
		/// throws.
		/// </summary>
		private static void ReadBankField(StockSharp.Micex.Native.Tables.Bank entity, int field, MicexPtrReader reader)
		{
			switch(field)
			{
				case 0:
					{
						entity. Bankid = reader.GetString(12);
						return;
					}
				case 1:
					{
						entity. Shortname = reader.GetString(12);
						return;
					}
				case 2:
					{
						entity. Bankname = reader.GetString(120);
						return;
					}
				default:throw new ArgumentOutOfRangeException(("ahz"),StockSharp.Localization.LocalizedStrings.UnknownField.Put(field));
			}
		}
		/// <summary>
		/// Reads the three bank columns in the order Bankid, Shortname, Bankname, matching cases 0
		/// to 2.
		/// </summary>
		private static void ReadBank(StockSharp.Micex.Native.Tables.Bank entity, MicexPtrReader reader)
		{
			entity. Bankid = reader.GetString(12);
			entity. Shortname = reader.GetString(12);
			entity. Bankname = reader.GetString(120);
		}
		/// <summary>
		/// Sets one column of a Bankacc row, indices 0 to 5. Three of the six columns are enums
		/// wrapped into nullables, so each of them has a value after its case runs.
		/// </summary>
		private static void ReadBankaccField(StockSharp.Micex.Native.Tables.Bankacc entity, int field, MicexPtrReader reader)
		{
			switch(field)
			{
				case 0:
					{
						entity. Bankaccid = reader.GetString(12);
						return;
					}
				case 1:
					{
						entity. Firmid = reader.GetString(12);
						return;
					}
				case 2:
					{
						entity. Description = reader.GetString(30);
						return;
					}
				case 3:
					{
						entity. Defaulter = new YesNos?(reader.Get<YesNos>(1));
						return;
					}
				case 4:
					{
						entity. Status = new Statuses?(reader.Get<Statuses>(1));
						return;
					}
				case 5:
					{
						entity. Fullcoveredbuy = new YesNos?(reader.Get<YesNos>(1));
						return;
					}
				default:throw new ArgumentOutOfRangeException(("aib"),StockSharp.Localization.LocalizedStrings.UnknownField.Put(field));
			}
		}
		/// <summary>
		/// Reads all six Bankacc columns in index order. Defaulter, Status and Fullcoveredbuy are
		/// the enum columns, each read with Get&lt;T&gt;(1) and wrapped.
		/// </summary>
		private static void ReadBankacc(StockSharp.Micex.Native.Tables.Bankacc entity, MicexPtrReader reader)
		{
			entity. Bankaccid = reader.GetString(12);
			entity. Firmid = reader.GetString(12);
			entity. Description = reader.GetString(30);
			entity. Defaulter = new YesNos?(reader.Get<YesNos>(1));
			entity. Status = new Statuses?(reader.Get<Statuses>(1));
			entity. Fullcoveredbuy = new YesNos?(reader.Get<YesNos>(1));
		}
		/// <summary>
		/// Sets one column of a Bankuse row, indices 0 to 6. Every column here is a string, told
		/// apart only by its position and the argument passed to GetString.
		/// </summary>
		private static void ReadBankuseField(StockSharp.Micex.Native.Tables.Bankuse entity, int field, MicexPtrReader reader)
		{
			switch(field)
			{
				case 0:
					{
						entity. Bankaccid = reader.GetString(12);
						return;
					}
				case 1:
					{
						entity. Firmid = reader.GetString(12);
						return;
					}
				case 2:
					{
						entity. Bankid = reader.GetString(12);
						return;
					}
				case 3:
					{
						entity. Realaccount = reader.GetString(120);
						return;
					}
				case 4:
					{
						entity. Description = reader.GetString(30);
						return;
					}
				case 5:
					{
						entity. Currcode = reader.GetString(4);
						return;
					}
				case 6:
					{
						entity. Nccrealaccount = reader.GetString(20);
						return;
					}
				default:throw new ArgumentOutOfRangeException(("aid"),StockSharp.Localization.LocalizedStrings.UnknownField.Put(field));
			}
		}
		/// <summary>
		/// Reads the seven string columns of a Bankuse row in the order of cases 0 to 6. Because
		/// all of them share one reader method, a wrong order would not show up as a type error.
		/// </summary>
		private static void ReadBankuse(StockSharp.Micex.Native.Tables.Bankuse entity, MicexPtrReader reader)
		{
			entity. Bankaccid = reader.GetString(12);
			entity. Firmid = reader.GetString(12);
			entity. Bankid = reader.GetString(12);
			entity. Realaccount = reader.GetString(120);
			entity. Description = reader.GetString(30);
			entity. Currcode = reader.GetString(4);
			entity. Nccrealaccount = reader.GetString(20);
		}
		/// <summary>
		/// Sets one column of a Bcmessages row, indices 0 to 3.
		/// </summary>
		private static void ReadBcmessagesField(StockSharp.Micex.Native.Tables.Bcmessages entity, int field, MicexPtrReader reader)
		{
			switch(field)
			{
				case 0:
					{
						// Urgency, like Period, is read as a nullable enum, so the reader decides
						// whether it ends up null.
						entity. Urgency = reader.Get<Urgencys?>(1);
						return;
					}
				case 1:
					{
						entity. Fromuser = reader.GetString(12);
						return;
					}
				case 2:
					{
						// Msgtime is kept as a string read with GetString(8), not converted with
						// GetDateTime as the time columns of the other tables are.
						entity. Msgtime = reader.GetString(8);
						return;
					}
				case 3:
					{
						entity. Msgtext = reader.GetString(256);
						return;
					}
				default:throw new ArgumentOutOfRangeException(("aif"),StockSharp.Localization.LocalizedStrings.UnknownField.Put(field));
			}
		}
		/// <summary>
		/// Reads the four Bcmessages columns in index order. Msgtext comes last and has the largest
		/// argument in the file, 256.
		/// </summary>
		private static void ReadBcmessages(StockSharp.Micex.Native.Tables.Bcmessages entity, MicexPtrReader reader)
		{
			entity. Urgency = reader.Get<Urgencys?>(1);
			entity. Fromuser = reader.GetString(12);
			entity. Msgtime = reader.GetString(8);
			entity. Msgtext = reader.GetString(256);
		}
		/// <summary>
		/// Sets one column of a board row, indices 0 to 5. Status is the only enum column, and it
		/// is always given a value.
		/// </summary>
		private static void ReadBoardsField(StockSharp.Micex.Native.Tables.Boards entity, int field, MicexPtrReader reader)
		{
			switch(field)
			{
				case 0:
					{
						entity. Boardid = reader.GetString(4);
						return;
					}
				case 1:
					{
						entity. Boardname = reader.GetString(30);
						return;
					}
				case 2:
					{
						entity. Status = new Statuses?(reader.Get<Statuses>(1));
						return;
					}
				case 3:
					{
						entity. Currcode = reader.GetString(4);
						return;
					}
				case 4:
					{
						entity. Marketid = reader.GetString(4);
						return;
					}
				case 5:
					{
						entity. Latname = reader.GetString(30);
						return;
					}
				default:throw new ArgumentOutOfRangeException(("aih"),StockSharp.Localization.LocalizedStrings.UnknownField.Put(field));
			}
		}
		/// <summary>
		/// Reads the six board columns in the order of cases 0 to 5.
		/// </summary>
		private static void ReadBoards(StockSharp.Micex.Native.Tables.Boards entity, MicexPtrReader reader)
		{
			entity. Boardid = reader.GetString(4);
			entity. Boardname = reader.GetString(30);
			entity. Status = new Statuses?(reader.Get<Statuses>(1));
			entity. Currcode = reader.GetString(4);
			entity. Marketid = reader.GetString(4);
			entity. Latname = reader.GetString(30);
		}
		/// <summary>
		/// Sets one column of a CcpHold row, indices 0 to 12. Qty, Qtybuy, Qtysell and
		/// Plannedcovered are longs, while Netto, Debit and Credit between them are decimals, so
		/// each case must use the reader method that matches its property type.
		/// </summary>
		private static void ReadCcpHoldField(StockSharp.Micex.Native.Tables.CcpHold entity, int field, MicexPtrReader reader)
		{
			switch(field)
			{
				case 0:
					{
						entity. Firmid = reader.GetString(12);
						return;
					}
				case 1:
					{
						entity. Account = reader.GetString(12);
						return;
					}
				case 2:
					{
						entity. Bankaccid = reader.GetString(12);
						return;
					}
				case 3:
					{
						entity. Depaccid = reader.GetString(12);
						return;
					}
				case 4:
					{
						entity. Seccode = reader.GetString(12);
						return;
					}
				case 5:
					{
						entity. Settledate = reader.GetDateTime(8);
						return;
					}
				case 6:
					{
						entity. Qty = new long?(reader.GetLong(16));
						return;
					}
				case 7:
					{
						entity. Qtybuy = new long?(reader.GetLong(16));
						return;
					}
				case 8:
					{
						entity. Qtysell = new long?(reader.GetLong(16));
						return;
					}
				case 9:
					{
						entity. Netto = new decimal?(reader.GetDecimal(16));
						return;
					}
				case 10:
					{
						entity. Debit = new decimal?(reader.GetDecimal(16));
						return;
					}
				case 11:
					{
						entity. Credit = new decimal?(reader.GetDecimal(16));
						return;
					}
				case 12:
					{
						// In this table Plannedcovered is a long read with GetLong(16). CcpPosn
						// below has a property of the same name read as a decimal, so the two are
						// not interchangeable.
						entity. Plannedcovered = new long?(reader.GetLong(16));
						return;
					}
				default:throw new ArgumentOutOfRangeException(("aij"),StockSharp.Localization.LocalizedStrings.UnknownField.Put(field));
			}
		}
		/// <summary>
		/// Reads all thirteen CcpHold columns in index order, from Firmid to Plannedcovered.
		/// </summary>
		private static void ReadCcpHold(StockSharp.Micex.Native.Tables.CcpHold entity, MicexPtrReader reader)
		{
			entity. Firmid = reader.GetString(12);
			entity. Account = reader.GetString(12);
			entity. Bankaccid = reader.GetString(12);
			entity. Depaccid = reader.GetString(12);
			entity. Seccode = reader.GetString(12);
			entity. Settledate = reader.GetDateTime(8);
			entity. Qty = new long?(reader.GetLong(16));
			entity. Qtybuy = new long?(reader.GetLong(16));
			entity. Qtysell = new long?(reader.GetLong(16));
			entity. Netto = new decimal?(reader.GetDecimal(16));
			entity. Debit = new decimal?(reader.GetDecimal(16));
			entity. Credit = new decimal?(reader.GetDecimal(16));
			entity. Plannedcovered = new long?(reader.GetLong(16));
		}
		/// <summary>
		/// Sets one column of a CcpIndicative row, indices 0 to 15. Ccpnum is read with GetInt(1)
		/// and Discount with GetDecimal(5), while every other numeric column uses 16.
		/// </summary>
		private static void ReadCcpIndicativeField(StockSharp.Micex.Native.Tables.CcpIndicative entity, int field, MicexPtrReader reader)
		{
			switch(field)
			{
				case 0:
					{
						entity. Seccode = reader.GetString(12);
						return;
					}
				case 1:
					{
						entity. Settledate = reader.GetDateTime(8);
						return;
					}
				case 2:
					{
						entity. Ccpnum = new int?(reader.GetInt(1));
						return;
					}
				case 3:
					{
						entity. Qtybegin = new long?(reader.GetLong(16));
						return;
					}
				case 4:
					{
						entity. Qtyend = new long?(reader.GetLong(16));
						return;
					}
				case 5:
					{
						entity. Discount = new decimal?(reader.GetDecimal(5));
						return;
					}
				case 6:
					{
						// The Rub-suffixed rates in cases 6 to 8 and the plain rates in cases 9 to
						// 11 are six independent reads; nothing here converts one group into the
						// other.
						entity. RepolrateRub = new decimal?(reader.GetDecimal(16));
						return;
					}
				case 7:
					{
						entity. RepocrateRub = new decimal?(reader.GetDecimal(16));
						return;
					}
				case 8:
					{
						entity. RepohrateRub = new decimal?(reader.GetDecimal(16));
						return;
					}
				case 9:
					{
						entity. Repolrate = new decimal?(reader.GetDecimal(16));
						return;
					}
				case 10:
					{
						entity. Repocrate = new decimal?(reader.GetDecimal(16));
						return;
					}
				case 11:
					{
						entity. Repohrate = new decimal?(reader.GetDecimal(16));
						return;
					}
				case 12:
					{
						entity. QtybeginRub = new decimal?(reader.GetDecimal(16));
						return;
					}
				case 13:
					{
						entity. QtyendRub = new decimal?(reader.GetDecimal(16));
						return;
					}
				case 14:
					{
						entity. Settleprice = new decimal?(reader.GetDecimal(16));
						return;
					}
				case 15:
					{
						entity. Pureprice = new decimal?(reader.GetDecimal(16));
						return;
					}
				default:throw new ArgumentOutOfRangeException(("ail"),StockSharp.Localization.LocalizedStrings.UnknownField.Put(field));
			}
		}
		/// <summary>
		/// Reads the sixteen CcpIndicative columns in index order. Qtybegin and Qtyend are longs
		/// here, while QtybeginRub and QtyendRub later in the row are decimals.
		/// </summary>
		private static void ReadCcpIndicative(StockSharp.Micex.Native.Tables.CcpIndicative entity, MicexPtrReader reader)
		{
			entity. Seccode = reader.GetString(12);
			entity. Settledate = reader.GetDateTime(8);
			entity. Ccpnum = new int?(reader.GetInt(1));
			entity. Qtybegin = new long?(reader.GetLong(16));
			entity. Qtyend = new long?(reader.GetLong(16));
			entity. Discount = new decimal?(reader.GetDecimal(5));
			entity. RepolrateRub = new decimal?(reader.GetDecimal(16));
			entity. RepocrateRub = new decimal?(reader.GetDecimal(16));
			entity. RepohrateRub = new decimal?(reader.GetDecimal(16));
			entity. Repolrate = new decimal?(reader.GetDecimal(16));
			entity. Repocrate = new decimal?(reader.GetDecimal(16));
			entity. Repohrate = new decimal?(reader.GetDecimal(16));
			entity. QtybeginRub = new decimal?(reader.GetDecimal(16));
			entity. QtyendRub = new decimal?(reader.GetDecimal(16));
			entity. Settleprice = new decimal?(reader.GetDecimal(16));
			entity. Pureprice = new decimal?(reader.GetDecimal(16));
		}
		/// <summary>
		/// Sets one column of a CcpPosn row, indices 0 to 6. Its column names also appear in
		/// CcpHold but at different indices; for example, Settledate is 2 here and 5 there.
		/// </summary>
		private static void ReadCcpPosnField(StockSharp.Micex.Native.Tables.CcpPosn entity, int field, MicexPtrReader reader)
		{
			switch(field)
			{
				case 0:
					{
						entity. Firmid = reader.GetString(12);
						return;
					}
				case 1:
					{
						entity. Bankaccid = reader.GetString(12);
						return;
					}
				case 2:
					{
						entity. Settledate = reader.GetDateTime(8);
						return;
					}
				case 3:
					{
						entity. Netto = new decimal?(reader.GetDecimal(16));
						return;
					}
				case 4:
					{
						entity. Debit = new decimal?(reader.GetDecimal(16));
						return;
					}
				case 5:
					{
						entity. Credit = new decimal?(reader.GetDecimal(16));
						return;
					}
				case 6:
					{
						// Plannedcovered is a decimal here, read with GetDecimal(16), unlike the
						// long of the same name in CcpHold.
						entity. Plannedcovered = new decimal?(reader.GetDecimal(16));
						return;
					}
				default:throw new ArgumentOutOfRangeException(("ain"),StockSharp.Localization.LocalizedStrings.UnknownField.Put(field));
			}
		}
		/// <summary>
		/// Reads the seven CcpPosn columns in index order.
		/// </summary>
		private static void ReadCcpPosn(StockSharp.Micex.Native.Tables.CcpPosn entity, MicexPtrReader reader)
		{
			entity. Firmid = reader.GetString(12);
			entity. Bankaccid = reader.GetString(12);
			entity. Settledate = reader.GetDateTime(8);
			entity. Netto = new decimal?(reader.GetDecimal(16));
			entity. Debit = new decimal?(reader.GetDecimal(16));
			entity. Credit = new decimal?(reader.GetDecimal(16));
			entity. Plannedcovered = new decimal?(reader.GetDecimal(16));
		}
		/// <summary>
		/// Sets one column of a CcpPricerange row, indices 0 to 12. The three discount columns in
		/// cases 4, 9 and 10 use GetDecimal(5), and Changetime, the last column, is the only
		/// date-time.
		/// </summary>
		private static void ReadCcpPricerangeField(StockSharp.Micex.Native.Tables.CcpPricerange entity, int field, MicexPtrReader reader)
		{
			switch(field)
			{
				case 0:
					{
						entity. Seccode = reader.GetString(12);
						return;
					}
				case 1:
					{
						entity. Ccpnum = new int?(reader.GetInt(1));
						return;
					}
				case 2:
					{
						entity. Qtybegin = new long?(reader.GetLong(16));
						return;
					}
				case 3:
					{
						entity. Qtyend = new long?(reader.GetLong(16));
						return;
					}
				case 4:
					{
						entity. Discount = new decimal?(reader.GetDecimal(5));
						return;
					}
				case 5:
					{
						entity. RtlRub = new decimal?(reader.GetDecimal(16));
						return;
					}
				case 6:
					{
						entity. RthRub = new decimal?(reader.GetDecimal(16));
						return;
					}
				case 7:
					{
						entity. QtybeginRub = new decimal?(reader.GetDecimal(16));
						return;
					}
				case 8:
					{
						entity. QtyendRub = new decimal?(reader.GetDecimal(16));
						return;
					}
				case 9:
					{
						entity. DiscountL = new decimal?(reader.GetDecimal(5));
						return;
					}
				case 10:
					{
						entity. DiscountH = new decimal?(reader.GetDecimal(5));
						return;
					}
				case 11:
					{
						entity. Settleprice = new decimal?(reader.GetDecimal(16));
						return;
					}
				case 12:
					{
						entity. Changetime = reader.GetDateTime(6);
						return;
					}
				default:throw new ArgumentOutOfRangeException(("aip"),StockSharp.Localization.LocalizedStrings.UnknownField.Put(field));
			}
		}
		/// <summary>
		/// Reads all thirteen CcpPricerange columns in index order. DiscountL and DiscountH sit at
		/// 9 and 10 here but at 14 and 15 in CcpSec, so layouts cannot be copied between the two.
		/// </summary>
		private static void ReadCcpPricerange(StockSharp.Micex.Native.Tables.CcpPricerange entity, MicexPtrReader reader)
		{
			entity. Seccode = reader.GetString(12);
			entity. Ccpnum = new int?(reader.GetInt(1));
			entity. Qtybegin = new long?(reader.GetLong(16));
			entity. Qtyend = new long?(reader.GetLong(16));
			entity. Discount = new decimal?(reader.GetDecimal(5));
			entity. RtlRub = new decimal?(reader.GetDecimal(16));
			entity. RthRub = new decimal?(reader.GetDecimal(16));
			entity. QtybeginRub = new decimal?(reader.GetDecimal(16));
			entity. QtyendRub = new decimal?(reader.GetDecimal(16));
			entity. DiscountL = new decimal?(reader.GetDecimal(5));
			entity. DiscountH = new decimal?(reader.GetDecimal(5));
			entity. Settleprice = new decimal?(reader.GetDecimal(16));
			entity. Changetime = reader.GetDateTime(6);
		}
		/// <summary>
		/// Sets one column of a CcpSec row, indices 0 to 15. Decimals is the only integer column
		/// and uses GetInt(2), as in Assets.
		/// </summary>
		private static void ReadCcpSecField(StockSharp.Micex.Native.Tables.CcpSec entity, int field, MicexPtrReader reader)
		{
			switch(field)
			{
				case 0:
					{
						entity. Seccode = reader.GetString(12);
						return;
					}
				case 1:
					{
						entity. Rc = new decimal?(reader.GetDecimal(16));
						return;
					}
				case 2:
					{
						entity. Rcrub = new decimal?(reader.GetDecimal(16));
						return;
					}
				case 3:
					{
						entity. Decimals = new int?(reader.GetInt(2));
						return;
					}
				case 4:
					{
						entity. Discount = new decimal?(reader.GetDecimal(5));
						return;
					}
				case 5:
					{
						entity. RtlRub = new decimal?(reader.GetDecimal(16));
						return;
					}
				case 6:
					{
						entity. RthRub = new decimal?(reader.GetDecimal(16));
						return;
					}
				case 7:
					{
						// QtyendRub appears here without QtybeginRub, so this table's layout
						// cannot be taken from CcpIndicative or CcpPricerange.
						entity. QtyendRub = new decimal?(reader.GetDecimal(16));
						return;
					}
				case 8:
					{
						entity. Repocrate = new decimal?(reader.GetDecimal(16));
						return;
					}
				case 9:
					{
						entity. Repolrate = new decimal?(reader.GetDecimal(16));
						return;
					}
				case 10:
					{
						entity. Repohrate = new decimal?(reader.GetDecimal(16));
						return;
					}
				case 11:
					{
						entity. Lpenrate = new decimal?(reader.GetDecimal(16));
						return;
					}
				case 12:
					{
						entity. Hpenrate = new decimal?(reader.GetDecimal(16));
						return;
					}
				case 13:
					{
						entity. Repodiscount = new decimal?(reader.GetDecimal(5));
						return;
					}
				case 14:
					{
						entity. DiscountL = new decimal?(reader.GetDecimal(5));
						return;
					}
				case 15:
					{
						entity. DiscountH = new decimal?(reader.GetDecimal(5));
						return;
					}
				default:throw new ArgumentOutOfRangeException(("air"),StockSharp.Localization.LocalizedStrings.UnknownField.Put(field));
			}
		}
		/// <summary>
		/// Reads the sixteen CcpSec columns in index order, ending with the three GetDecimal(5)
		/// discount columns.
		/// </summary>
		private static void ReadCcpSec(StockSharp.Micex.Native.Tables.CcpSec entity, MicexPtrReader reader)
		{
			entity. Seccode = reader.GetString(12);
			entity. Rc = new decimal?(reader.GetDecimal(16));
			entity. Rcrub = new decimal?(reader.GetDecimal(16));
			entity. Decimals = new int?(reader.GetInt(2));
			entity. Discount = new decimal?(reader.GetDecimal(5));
			entity. RtlRub = new decimal?(reader.GetDecimal(16));
			entity. RthRub = new decimal?(reader.GetDecimal(16));
			entity. QtyendRub = new decimal?(reader.GetDecimal(16));
			entity. Repocrate = new decimal?(reader.GetDecimal(16));
			entity. Repolrate = new decimal?(reader.GetDecimal(16));
			entity. Repohrate = new decimal?(reader.GetDecimal(16));
			entity. Lpenrate = new decimal?(reader.GetDecimal(16));
			entity. Hpenrate = new decimal?(reader.GetDecimal(16));
			entity. Repodiscount = new decimal?(reader.GetDecimal(5));
			entity. DiscountL = new decimal?(reader.GetDecimal(5));
			entity. DiscountH = new decimal?(reader.GetDecimal(5));
		}
		/// <summary>
		/// Sets one column of a Clientcodes row. Only indices 0 to 2 exist, and all of them are
		/// strings.
		/// </summary>
		private static void ReadClientcodesField(StockSharp.Micex.Native.Tables.Clientcodes entity, int field, MicexPtrReader reader)
		{
			switch(field)
			{
				case 0:
					{
						entity. Clientcode = reader.GetString(12);
						return;
					}
				case 1:
					{
						entity. Details = reader.GetString(20);
						return;
					}
				case 2:
					{
						// Clienttype is stored as a string read with GetString(2), not mapped to
						// an enum as the status and side columns are elsewhere in this file.
						entity. Clienttype = reader.GetString(2);
						return;
					}
				default:throw new ArgumentOutOfRangeException(("ait"),StockSharp.Localization.LocalizedStrings.UnknownField.Put(field));
			}
		}
		/// <summary>
		/// Reads the three Clientcodes columns in index order.
		/// </summary>
		private static void ReadClientcodes(StockSharp.Micex.Native.Tables.Clientcodes entity, MicexPtrReader reader)
		{
			entity. Clientcode = reader.GetString(12);
			entity. Details = reader.GetString(20);
			entity. Clienttype = reader.GetString(2);
		}
		/// <summary>
		/// Sets one column of a Currency row, indices 0 to 3. Every column is a string, including
		/// Crossrate, which is not parsed into a number here.
		/// </summary>
		private static void ReadCurrencyField(StockSharp.Micex.Native.Tables.Currency entity, int field, MicexPtrReader reader)
		{
			switch(field)
			{
				case 0:
					{
						entity. Currcode = reader.GetString(4);
						return;
					}
				case 1:
					{
						entity. Currencyname = reader.GetString(30);
						return;
					}
				case 2:
					{
						entity. Crossrate = reader.GetString(10);
						return;
					}
				case 3:
					{
						entity. Asset = reader.GetString(12);
						return;
					}
				default:throw new ArgumentOutOfRangeException(("aiv"),StockSharp.Localization.LocalizedStrings.UnknownField.Put(field));
			}
		}
		/// <summary>
		/// Reads the four Currency columns in index order. As with every table in this file, its
		/// order must stay identical to that of ReadCurrencyField.
		/// </summary>
		private static void ReadCurrency(StockSharp.Micex.Native.Tables.Currency entity, MicexPtrReader reader)
		{
			entity. Currcode = reader.GetString(4);
			entity. Currencyname = reader.GetString(30);
			entity. Crossrate = reader.GetString(10);
			entity. Asset = reader.GetString(12);
		}
	}
}
