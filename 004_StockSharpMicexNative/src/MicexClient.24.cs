/*
 * Copies the fields of exchange table rows from a MicexPtrReader into the row objects of the
 * Tables namespace: positions, quote books, quotes, reports, repo books and several risk tables.
 * Most tables get a pair of static helpers. One takes a field index and fills only that property
 * through a switch; the other fills every property by calling the reader in a fixed sequence. In
 * each pair, the sequential overload calls the reader in the same order and with the same integer
 * arguments as the indexed overload's cases from 0 upward, so index k and the k-th sequential read
 * name the same property. The helpers keep no state of their own and change only the row object
 * passed in.
 */
namespace StockSharp.Micex.Native
{
	#region Using Directives

	using System;
	using System.Text;

	using Ecng.Common;
	using Ecng.Interop;

	using StockSharp.Localization;
	using StockSharp.Logging;
	using StockSharp.Messages;
	using StockSharp.Micex.Native.Tables;

	#endregion

	public partial class MicexClient : BaseLogReceiver
	{
		#region Positions

		/// <summary>
		/// Sets one property of a Positions row, chosen by its field index. Indexes 0 to 4 read
		/// strings and 5 to 15 read decimals, all with the argument 17. For example, pos 6 assigns
		/// only Currentpos, and the other fifteen properties are left as they were.
		/// </summary>
		private static void ReadPositions(Positions field, int pos, MicexPtrReader reader)
		{
			// Only the case that matches pos runs, so one call makes exactly one reader call;
			// rebuilding a whole row this way takes sixteen calls, for indexes 0 through 15.
			switch (pos)
			{
				case 0:
					field.Firmid = reader.GetString(12);
					break;
				case 1:
					field.Currcode = reader.GetString(4);
					break;
				case 2:
					field.Tag = reader.GetString(4);
					break;
				case 3:
					field.Bankaccid = reader.GetString(12);
					break;
				case 4:
					field.Description = reader.GetString(30);
					break;
				case 5:
					field.Openbal = reader.GetDecimal(17);
					break;
				case 6:
					field.Currentpos = reader.GetDecimal(17);
					break;
				case 7:
					field.Plannedpos = reader.GetDecimal(17);
					break;
				case 8:
					field.Limit1 = reader.GetDecimal(17);
					break;
				case 9:
					field.Limit2 = reader.GetDecimal(17);
					break;
				case 10:
					field.Orderbuy = reader.GetDecimal(17);
					break;
				case 11:
					field.Ordersell = reader.GetDecimal(17);
					break;
				case 12:
					field.Netto = reader.GetDecimal(17);
					break;
				case 13:
					field.Margincall = reader.GetDecimal(17);
					break;
				case 14:
					field.Plannedbal = reader.GetDecimal(17);
					break;
				case 15:
					field.Settlebal = reader.GetDecimal(17);
					break;
				default:
					// Any index outside 0 to 15, including a negative one, ends here. The
					// exception names the parameter "pIndex" and carries the localized
					// unknown-field text with the bad index filled in.
					throw new ArgumentOutOfRangeException(@"pIndex", LocalizedStrings.UnknownField.Put(pos));
			}
		}

		/// <summary>
		/// Fills all sixteen Positions properties in index order, so the read for index k here is
		/// the same reader call as case k in the indexed overload. If a column is inserted, moved
		/// or resized, both overloads must change together, or the two will fill different
		/// properties from the same input.
		/// </summary>
		private static void ReadPositions(Positions field, MicexPtrReader ptr)
		{
			// The string reads come first (arguments 12, 4, 4, 12, 30), then eleven decimal reads
			// with argument 17 each, which matches cases 0 to 15 of the switch above.
			field.Firmid = ptr.GetString(12);
			field.Currcode = ptr.GetString(4);
			field.Tag = ptr.GetString(4);
			field.Bankaccid = ptr.GetString(12);
			field.Description = ptr.GetString(30);
			field.Openbal = ptr.GetDecimal(17);
			field.Currentpos = ptr.GetDecimal(17);
			field.Plannedpos = ptr.GetDecimal(17);
			field.Limit1 = ptr.GetDecimal(17);
			field.Limit2 = ptr.GetDecimal(17);
			field.Orderbuy = ptr.GetDecimal(17);
			field.Ordersell = ptr.GetDecimal(17);
			field.Netto = ptr.GetDecimal(17);
			field.Margincall = ptr.GetDecimal(17);
			field.Plannedbal = ptr.GetDecimal(17);
			field.Settlebal = ptr.GetDecimal(17);
		}

		#endregion

		#region PriceMoveLimit

		/// <summary>
		/// Sets one of the four Pricemovelimit properties by index. Cases 0 and 1 read the board
		/// and security code as strings with arguments 4 and 12. Cases 2 and 3 read the upper and
		/// lower limits as decimals with argument 9.
		/// </summary>
		private static void ReadPriceMoveLimit(Pricemovelimit field, int pos, MicexPtrReader reader)
		{
			switch (pos)
			{
				case 0:
					field.Secboard = reader.GetString(4);
					break;
				case 1:
					field.Seccode = reader.GetString(12);
					break;
				case 2:
					field.Upperlimit = reader.GetDecimal(9);
					break;
				case 3:
					field.Lowerlimit = reader.GetDecimal(9);
					break;
				default:
					// Any index other than 0 to 3 throws here, and the row is not modified.
					throw new ArgumentOutOfRangeException(@"pIndex", LocalizedStrings.UnknownField.Put(pos));
			}
		}

		/// <summary>
		/// Fills the whole Pricemovelimit row in the same order as indexes 0 to 3: board, code,
		/// upper limit, lower limit.
		/// </summary>
		private static void ReadPriceMoveLimit(Pricemovelimit field, MicexPtrReader ptr)
		{
			field.Secboard = ptr.GetString(4);
			field.Seccode = ptr.GetString(12);
			field.Upperlimit = ptr.GetDecimal(9);
			field.Lowerlimit = ptr.GetDecimal(9);
		}

		#endregion

		#region Quotebook

		/// <summary>
		/// Sets one Quotebook property by index, from 0 to 7. Besides strings and decimals, it uses
		/// GetLong for the quote number (argument 12) and the quantity (argument 10). The side is
		/// read as the BuySells enum through the generic Get with argument 1.
		/// </summary>
		private static void ReadQuotebook(Quotebook field, int pos, MicexPtrReader reader)
		{
			switch (pos)
			{
				case 0:
					field.Secboard = reader.GetString(4);
					break;
				case 1:
					field.Seccode = reader.GetString(12);
					break;
				case 2:
					// This is the only enum read in Quotebook. Its type argument BuySells decides
					// what the reader converts the value into.
					field.Buysell = reader.Get<BuySells>(1);
					break;
				case 3:
					field.Quoteno = reader.GetLong(12);
					break;
				case 4:
					field.Firmid = reader.GetString(12);
					break;
				case 5:
					field.Quantity = reader.GetLong(10);
					break;
				case 6:
					field.Price = reader.GetDecimal(9);
					break;
				case 7:
					field.Settlecode = reader.GetString(12);
					break;
				default:
					throw new ArgumentOutOfRangeException(@"pIndex", LocalizedStrings.UnknownField.Put(pos));
			}
		} 

		/// <summary>
		/// Reads all eight Quotebook properties in index order, 0 to 7, with the same arguments as
		/// the switch. Quantity is read with argument 10, not the 12 used for the quote number and
		/// the firm id.
		/// </summary>
		private static void ReadQuotebook(Quotebook field, MicexPtrReader ptr)
		{
			field.Secboard = ptr.GetString(4);
			field.Seccode = ptr.GetString(12);
			field.Buysell = ptr.Get<BuySells>(1);
			field.Quoteno = ptr.GetLong(12);
			field.Firmid = ptr.GetString(12);
			field.Quantity = ptr.GetLong(10);
			field.Price = ptr.GetDecimal(9);
			field.Settlecode = ptr.GetString(12);
		}

		#endregion

		#region Quotes

		/// <summary>
		/// Sets one of the 23 Quotes properties, indexes 0 to 22. This table mixes every reader
		/// method used in the file: long, DateTime, enums for status, side and period, strings,
		/// decimals with arguments 9 or 16, and an int for the repo term.
		/// </summary>
		private static void ReadQuotes(Quotes field, int pos, MicexPtrReader reader)
		{
			switch (pos)
			{
				case 0:
					field.Quoteno = reader.GetLong(12);
					break;
				case 1:
					field.Quotetime = reader.GetDateTime(6);
					break;
				case 2:
					field.Status = reader.Get<OrderStatuses>(1);
					break;
				case 3:
					field.Buysell = reader.Get<BuySells>(1);
					break;
				case 4:
					field.Userid = reader.GetString(12);
					break;
				case 5:
					field.Firmid = reader.GetString(12);
					break;
				case 6:
					field.Secboard = reader.GetString(4);
					break;
				case 7:
					field.Seccode = reader.GetString(12);
					break;
				case 8:
					field.Price = reader.GetDecimal(9);
					break;
				case 9:
					field.Quantity = reader.GetLong(10);
					break;
				case 10:
					field.Settlecode = reader.GetString(12);
					break;
				case 11:
					field.Reporate = reader.GetDecimal(9);
					break;
				case 12:
					field.Price2 = reader.GetDecimal(9);
					break;
				case 13:
					field.Extref = reader.GetString(12);
					break;
				case 14:
					// Unlike the other enum reads here, the type argument is nullable Periods, so
					// the property type is Periods?.
					field.Period = reader.Get<Periods?>(1);
					break;
				case 15:
					field.Repovalue = reader.GetDecimal(16);
					break;
				case 16:
					field.Repoterm = reader.GetInt(4);
					break;
				case 17:
					field.Repo2value = reader.GetDecimal(16);
					break;
				case 18:
					field.Discount = reader.GetDecimal(9);
					break;
				case 19:
					field.Repoentry = reader.GetString(1);
					break;
				case 20:
					field.Originrepovalue = reader.GetDecimal(16);
					break;
				case 21:
					field.Originquantity = reader.GetLong(10);
					break;
				case 22:
					field.Origindiscount = reader.GetDecimal(9);
					break;
				default:
					throw new ArgumentOutOfRangeException(@"pIndex", LocalizedStrings.UnknownField.Put(pos));
			}
		}

		/// <summary>
		/// Fills all 23 Quotes properties in the same order and with the same arguments as cases 0
		/// to 22. Quotetime is the second read and the only DateTime read in this table, with
		/// argument 6.
		/// </summary>
		private static void ReadQuotes(Quotes field, MicexPtrReader ptr)
		{
			field.Quoteno = ptr.GetLong(12);
			field.Quotetime = ptr.GetDateTime(6);
			field.Status = ptr.Get<OrderStatuses>(1);
			field.Buysell = ptr.Get<BuySells>(1);
			field.Userid = ptr.GetString(12);
			field.Firmid = ptr.GetString(12);
			field.Secboard = ptr.GetString(4);
			field.Seccode = ptr.GetString(12);
			field.Price = ptr.GetDecimal(9);
			field.Quantity = ptr.GetLong(10);
			field.Settlecode = ptr.GetString(12);
			field.Reporate = ptr.GetDecimal(9);
			field.Price2 = ptr.GetDecimal(9);
			field.Extref = ptr.GetString(12);
			// This is the same nullable-enum read as case 14 of the indexed overload, and it sits
			// at the fifteenth position in this sequence.
			field.Period = ptr.Get<Periods?>(1);
			field.Repovalue = ptr.GetDecimal(16);
			field.Repoterm = ptr.GetInt(4);
			field.Repo2value = ptr.GetDecimal(16);
			field.Discount = ptr.GetDecimal(9);
			field.Repoentry = ptr.GetString(1);
			field.Originrepovalue = ptr.GetDecimal(16);
			field.Originquantity = ptr.GetLong(10);
			field.Origindiscount = ptr.GetDecimal(9);
		}

		#endregion

		#region Reports

		/// <summary>
		/// Sets one Reports property by index, from 0 to 19. Three DateTime properties are read
		/// here: Reportdate with argument 8, and Reporttime and Withdrawtime with argument 6.
		/// Status, Reporttype and Compbs each come through the generic enum read with argument 1.
		/// </summary>
		private static void ReadReports(Reports field, int pos, MicexPtrReader reader)
		{
			switch (pos)
			{
				case 0:
					field.Reportno = reader.GetLong(12);
					break;
				case 1:
					// The report date uses argument 8, while the two time-of-day fields use 6, so
					// the argument must follow the column and cannot be copied between them.
					field.Reportdate = reader.GetDateTime(8);
					break;
				case 2:
					// This reads with argument 6, like Withdrawtime at case 14.
					field.Reporttime = reader.GetDateTime(6);
					break;
				case 3:
					field.Secboard = reader.GetString(4);
					break;
				case 4:
					field.Seccode = reader.GetString(12);
					break;
				case 5:
					field.Userid = reader.GetString(12);
					break;
				case 6:
					field.Firmid = reader.GetString(12);
					break;
				case 7:
					field.Trdaccid = reader.GetString(12);
					break;
				case 8:
					field.Cpfirmid = reader.GetString(12);
					break;
				case 9:
					field.Cptrdaccid = reader.GetString(12);
					break;
				case 10:
					field.Quantity = reader.GetLong(10);
					break;
				case 11:
					field.Value = reader.GetDecimal(16);
					break;
				case 12:
					field.Status = reader.Get<ReportStatuses>(1);
					break;
				case 13:
					field.Commission = reader.GetDecimal(16);
					break;
				case 14:
					field.Withdrawtime = reader.GetDateTime(6);
					break;
				case 15:
					field.Reporttype = reader.Get<ReportTypes>(1);
					break;
				case 16:
					field.Reportkind = reader.GetString(1);
					break;
				case 17:
					field.Numtrades = reader.GetInt(4);
					break;
				case 18:
					field.Compval = reader.GetDecimal(16);
					break;
				case 19:
					field.Compbs = reader.Get<Compensations>(1);
					break;
				default:
					throw new ArgumentOutOfRangeException(@"pIndex", LocalizedStrings.UnknownField.Put(pos));
			}
		}

		/// <summary>
		/// Reads all twenty Reports properties in index order 0 to 19. The user, firm, trade
		/// account, counterparty firm and counterparty account strings each take argument 12, and
		/// the value, commission and compensation decimals each take 16.
		/// </summary>
		private static void ReadReports(Reports field, MicexPtrReader ptr)
		{
			field.Reportno = ptr.GetLong(12);
			field.Reportdate = ptr.GetDateTime(8);
			field.Reporttime = ptr.GetDateTime(6);
			field.Secboard = ptr.GetString(4);
			field.Seccode = ptr.GetString(12);
			field.Userid = ptr.GetString(12);
			field.Firmid = ptr.GetString(12);
			field.Trdaccid = ptr.GetString(12);
			field.Cpfirmid = ptr.GetString(12);
			field.Cptrdaccid = ptr.GetString(12);
			field.Quantity = ptr.GetLong(10);
			field.Value = ptr.GetDecimal(16);
			field.Status = ptr.Get<ReportStatuses>(1);
			field.Commission = ptr.GetDecimal(16);
			field.Withdrawtime = ptr.GetDateTime(6);
			field.Reporttype = ptr.Get<ReportTypes>(1);
			field.Reportkind = ptr.GetString(1);
			field.Numtrades = ptr.GetInt(4);
			field.Compval = ptr.GetDecimal(16);
			field.Compbs = ptr.Get<Compensations>(1);
		}

		#endregion

		#region RepoNegdealbook

		/// <summary>
		/// Sets one RepoNegdealbook property by index, from 0 to 9. In this table, unlike
		/// Quotebook, the side comes first at index 0, before the board and the security code.
		/// </summary>
		private static void ReadRepoNegdealbook(RepoNegdealbook field, int pos, MicexPtrReader reader)
		{
			switch (pos)
			{
				case 0:
					field.Buysell = reader.Get<BuySells>(1);
					break;
				case 1:
					field.Secboard = reader.GetString(4);
					break;
				case 2:
					field.Seccode = reader.GetString(12);
					break;
				case 3:
					field.Reporate = reader.GetDecimal(9);
					break;
				case 4:
					field.Settlecode = reader.GetString(12);
					break;
				case 5:
					field.Repoterm = reader.GetInt(4);
					break;
				case 6:
					field.Repovalue = reader.GetDecimal(16);
					break;
				case 7:
					field.Firmid = reader.GetString(12);
					break;
				case 8:
					field.Orderno = reader.GetLong(12);
					break;
				case 9:
					field.Quantity = reader.GetLong(10);
					break;
				default:
					throw new ArgumentOutOfRangeException(@"pIndex", LocalizedStrings.UnknownField.Put(pos));
			}
		}

		/// <summary>
		/// Fills all ten RepoNegdealbook properties in index order. Orderno is read as a long with
		/// argument 12 and Quantity as a long with argument 10, the same pairing used in the quote
		/// tables.
		/// </summary>
		private static void ReadRepoNegdealbook(RepoNegdealbook field, MicexPtrReader ptr)
		{
			field.Buysell = ptr.Get<BuySells>(1);
			field.Secboard = ptr.GetString(4);
			field.Seccode = ptr.GetString(12);
			field.Reporate = ptr.GetDecimal(9);
			field.Settlecode = ptr.GetString(12);
			field.Repoterm = ptr.GetInt(4);
			field.Repovalue = ptr.GetDecimal(16);
			field.Firmid = ptr.GetString(12);
			field.Orderno = ptr.GetLong(12);
			field.Quantity = ptr.GetLong(10);
		}

		#endregion 

		#region RepoQuotebook

		/// <summary>
		/// Sets one RepoQuotebook property by index, from 0 to 12. The side is at index 0, and the
		/// board and code follow at 1 and 2. Price, Price2, Reporate and Discount are decimals with
		/// argument 9, while Repovalue uses 16.
		/// </summary>
		private static void ReadRepoQuotebook(RepoQuotebook field, int pos, MicexPtrReader reader)
		{
			switch (pos)
			{
				case 0:
					field.Buysell = reader.Get<BuySells>(1);
					break;
				case 1:
					field.Secboard = reader.GetString(4);
					break;
				case 2:
					field.Seccode = reader.GetString(12);
					break;
				case 3:
					field.Quoteno = reader.GetLong(12);
					break;
				case 4:
					field.Firmid = reader.GetString(12);
					break;
				case 5:
					field.Quantity = reader.GetLong(10);
					break;
				case 6:
					field.Price = reader.GetDecimal(9);
					break;
				case 7:
					field.Price2 = reader.GetDecimal(9);
					break;
				case 8:
					field.Reporate = reader.GetDecimal(9);
					break;
				case 9:
					field.Settlecode = reader.GetString(12);
					break;
				case 10:
					field.Repovalue = reader.GetDecimal(16);
					break;
				case 11:
					field.Repoterm = reader.GetInt(4);
					break;
				case 12:
					field.Discount = reader.GetDecimal(9);
					break;
				default:
					throw new ArgumentOutOfRangeException(@"pIndex", LocalizedStrings.UnknownField.Put(pos));
			}
		}

		/// <summary>
		/// Reads all thirteen RepoQuotebook properties in the same order and with the same
		/// arguments as cases 0 to 12. Repoterm is the only int read, with argument 4.
		/// </summary>
		private static void ReadRepoQuotebook(RepoQuotebook field, MicexPtrReader ptr)
		{
			field.Buysell = ptr.Get<BuySells>(1);
			field.Secboard = ptr.GetString(4);
			field.Seccode = ptr.GetString(12);
			field.Quoteno = ptr.GetLong(12);
			field.Firmid = ptr.GetString(12);
			field.Quantity = ptr.GetLong(10);
			field.Price = ptr.GetDecimal(9);
			field.Price2 = ptr.GetDecimal(9);
			field.Reporate = ptr.GetDecimal(9);
			field.Settlecode = ptr.GetString(12);
			field.Repovalue = ptr.GetDecimal(16);
			field.Repoterm = ptr.GetInt(4);
			field.Discount = ptr.GetDecimal(9);
		}

		#endregion 

		#region RmsPricerange
		
		/// <summary>
		/// Sets one of the five RmsPricerange properties by index: four strings (firm, bank
		/// account, face unit, currency) at 0 to 3, then one decimal with argument 16 at index 4.
		/// </summary>
		private static void ReadRmsPricerange(RmsPricerange field, int pos, MicexPtrReader reader)
		{
			switch (pos)
			{
				case 0:
					field.Firmid = reader.GetString(12);
					break;
				case 1:
					field.Bankaccid = reader.GetString(12);
					break;
				case 2:
					field.Faceunit = reader.GetString(4);
					break;
				case 3:
					field.Currcode = reader.GetString(4);
					break;
				case 4:
					field.Rtl = reader.GetDecimal(16);
					break;
				default:
					throw new ArgumentOutOfRangeException(@"pIndex", LocalizedStrings.UnknownField.Put(pos));
			}
		}

		/// <summary>
		/// Fills all five RmsPricerange properties in index order. The firm and bank account
		/// strings take 12, and the face unit and currency strings take 4.
		/// </summary>
		private static void ReadRmsPricerange(RmsPricerange field, MicexPtrReader ptr)
		{
			field.Firmid = ptr.GetString(12);
			field.Bankaccid = ptr.GetString(12);
			field.Faceunit = ptr.GetString(4);
			field.Currcode = ptr.GetString(4);
			field.Rtl = ptr.GetDecimal(16);
		}

		#endregion

		#region RmHold

		/// <summary>
		/// Sets one RmHold property by index, from 0 to 11. Firmuse at index 4 is a string read
		/// with argument 1. Date at index 6 is a DateTime with argument 8, and every property after
		/// it is a decimal with argument 16.
		/// </summary>
		private static void ReadRmHold(RmHold field, int pos, MicexPtrReader reader)
		{
			switch (pos)
			{
				case 0:
					field.Firmid = reader.GetString(12);
					break;
				case 1:
					field.Account = reader.GetString(12);
					break;
				case 2:
					field.Bankaccid = reader.GetString(12);
					break;
				case 3:
					field.Depaccid = reader.GetString(12);
					break;
				case 4:
					field.Firmuse = reader.GetString(1);
					break;
				case 5:
					field.Asset = reader.GetString(12);
					break;
				case 6:
					field.Date = reader.GetDateTime(8);
					break;
				case 7:
					field.Debit = reader.GetDecimal(16);
					break;
				case 8:
					field.Credit = reader.GetDecimal(16);
					break;
				case 9:
					field.Valuebuy = reader.GetDecimal(16);
					break;
				case 10:
					field.Valuesell = reader.GetDecimal(16);
					break;
				case 11:
					field.Plannedcovered = reader.GetDecimal(16);
					break;
				default:
					throw new ArgumentOutOfRangeException(@"pIndex", LocalizedStrings.UnknownField.Put(pos));
			}
		}

		/// <summary>
		/// Reads all twelve RmHold properties in index order. Pass a freshly created or reusable
		/// RmHold object: every property is overwritten, so values left from an earlier row do not
		/// survive.
		/// </summary>
		private static void ReadRmHold(RmHold field, MicexPtrReader ptr)
		{
			field.Firmid = ptr.GetString(12);
			field.Account = ptr.GetString(12);
			field.Bankaccid = ptr.GetString(12);
			field.Depaccid = ptr.GetString(12);
			field.Firmuse = ptr.GetString(1);
			field.Asset = ptr.GetString(12);
			field.Date = ptr.GetDateTime(8);
			field.Debit = ptr.GetDecimal(16);
			field.Credit = ptr.GetDecimal(16);
			field.Valuebuy = ptr.GetDecimal(16);
			field.Valuesell = ptr.GetDecimal(16);
			field.Plannedcovered = ptr.GetDecimal(16);
		}

		#endregion

		#region RmHoldDetl

		/// <summary>
		/// Sets one RmHoldDetl property by index, from 0 to 14. The layout follows RmHold up to
		/// Firmuse. After that come two asset strings at indexes 5 and 6, so Date moves to index 7
		/// and the seven decimals occupy 8 to 14.
		/// </summary>
		private static void ReadRmHoldDetl(RmHoldDetl field, int pos, MicexPtrReader reader)
		{
			switch (pos)
			{
				case 0:
					field.Firmid = reader.GetString(12);
					break;
				case 1:
					field.Account = reader.GetString(12);
					break;
				case 2:
					field.Bankaccid = reader.GetString(12);
					break;
				case 3:
					field.Depaccid = reader.GetString(12);
					break;
				case 4:
					field.Firmuse = reader.GetString(1);
					break;
				case 5:
					field.Asset1 = reader.GetString(12);
					break;
				case 6:
					field.Asset2 = reader.GetString(12);
					break;
				case 7:
					field.Date = reader.GetDateTime(8);
					break;
				case 8:
					field.Asset1value = reader.GetDecimal(16);
					break;
				case 9:
					field.Asset1valuebuy = reader.GetDecimal(16);
					break;
				case 10:
					field.Asset1valuesell = reader.GetDecimal(16);
					break;
				case 11:
					field.Asset2value = reader.GetDecimal(16);
					break;
				case 12:
					field.Asset2valuebuy = reader.GetDecimal(16);
					break;
				case 13:
					field.Asset2valuesell = reader.GetDecimal(16);
					break;
				case 14:
					field.Plannedcovered = reader.GetDecimal(16);
					break;
				default:
					throw new ArgumentOutOfRangeException(@"pIndex", LocalizedStrings.UnknownField.Put(pos));
			}
		}

		/// <summary>
		/// Fills all fifteen RmHoldDetl properties in the same order as the switch. Every asset
		/// value, buy, sell and planned-covered amount is a decimal with argument 16.
		/// </summary>
		private static void ReadRmHoldDetl(RmHoldDetl field, MicexPtrReader ptr)
		{
			field.Firmid = ptr.GetString(12);
			field.Account = ptr.GetString(12);
			field.Bankaccid = ptr.GetString(12);
			field.Depaccid = ptr.GetString(12);
			field.Firmuse = ptr.GetString(1);
			field.Asset1 = ptr.GetString(12);
			field.Asset2 = ptr.GetString(12);
			field.Date = ptr.GetDateTime(8);
			field.Asset1value = ptr.GetDecimal(16);
			field.Asset1valuebuy = ptr.GetDecimal(16);
			field.Asset1valuesell = ptr.GetDecimal(16);
			field.Asset2value = ptr.GetDecimal(16);
			field.Asset2valuebuy = ptr.GetDecimal(16);
			field.Asset2valuesell = ptr.GetDecimal(16);
			field.Plannedcovered = ptr.GetDecimal(16);
		}

		#endregion

		#region RmIndicative

		/// <summary>
		/// Sets one of the eighteen RmIndicative properties by index, from 0 to 17. Num is an int
		/// read with argument 1, DiscountL and DiscountH are decimals with argument 5, and
		/// Changetime at index 17 is a DateTime with argument 6.
		/// </summary>
		private static void ReadRmIndicative(RmIndicative field, int pos, MicexPtrReader reader)
		{
			switch (pos)
			{
				case 0:
					field.Asset = reader.GetString(12);
					break;
				case 1:
					field.Date = reader.GetDateTime(8);
					break;
				case 2:
					// This int read uses argument 1, while the repo terms in other tables use 4.
					field.Num = reader.GetInt(1);
					break;
				case 3:
					field.Limitbegin = reader.GetDecimal(16);
					break;
				case 4:
					field.Limitend = reader.GetDecimal(16);
					break;
				case 5:
					field.LrateRub = reader.GetDecimal(16);
					break;
				case 6:
					field.CrateRub = reader.GetDecimal(16);
					break;
				case 7:
					field.HrateRub = reader.GetDecimal(16);
					break;
				case 8:
					field.Lrate = reader.GetDecimal(16);
					break;
				case 9:
					field.Crate = reader.GetDecimal(16);
					break;
				case 10:
					field.Hrate = reader.GetDecimal(16);
					break;
				case 11:
					field.LimitbeginRub = reader.GetDecimal(16);
					break;
				case 12:
					field.LimitendRub = reader.GetDecimal(16);
					break;
				case 13:
					field.Repoprice = reader.GetDecimal(16);
					break;
				case 14:
					// Both discount bounds use argument 5, which is narrower than the 16 used by
					// the neighbouring rate and limit decimals.
					field.DiscountL = reader.GetDecimal(5);
					break;
				case 15:
					field.DiscountH = reader.GetDecimal(5);
					break;
				case 16:
					field.Rcrub = reader.GetDecimal(16);
					break;
				case 17:
					field.Changetime = reader.GetDateTime(6);
					break;
				default:
					throw new ArgumentOutOfRangeException(@"pIndex", LocalizedStrings.UnknownField.Put(pos));
			}
		}

		/// <summary>
		/// Reads all eighteen RmIndicative properties in index order, 0 to 17. Date comes second
		/// with argument 8, and Changetime comes last with argument 6.
		/// </summary>
		private static void ReadRmIndicative(RmIndicative field, MicexPtrReader ptr)
		{
			field.Asset = ptr.GetString(12);
			field.Date = ptr.GetDateTime(8);
			field.Num = ptr.GetInt(1);
			field.Limitbegin = ptr.GetDecimal(16);
			field.Limitend = ptr.GetDecimal(16);
			field.LrateRub = ptr.GetDecimal(16);
			field.CrateRub = ptr.GetDecimal(16);
			field.HrateRub = ptr.GetDecimal(16);
			field.Lrate = ptr.GetDecimal(16);
			field.Crate = ptr.GetDecimal(16);
			field.Hrate = ptr.GetDecimal(16);
			field.LimitbeginRub = ptr.GetDecimal(16);
			field.LimitendRub = ptr.GetDecimal(16);
			field.Repoprice = ptr.GetDecimal(16);
			field.DiscountL = ptr.GetDecimal(5);
			field.DiscountH = ptr.GetDecimal(5);
			field.Rcrub = ptr.GetDecimal(16);
			field.Changetime = ptr.GetDateTime(6);
		}

		#endregion

		#region RmPosn

		/// <summary>
		/// Sets one of the seven RmPosn properties by index: firm and bank account strings, a Date
		/// with argument 8, then four decimals with argument 16 at indexes 3 to 6.
		/// </summary>
		private static void ReadRmPosn(RmPosn field, int pos, MicexPtrReader reader)
		{
			switch (pos)
			{
				case 0:
					field.Firmid = reader.GetString(12);
					break;
				case 1:
					field.Bankaccid = reader.GetString(12);
					break;
				case 2:
					field.Date = reader.GetDateTime(8);
					break;
				case 3:
					field.Value = reader.GetDecimal(16);
					break;
				case 4:
					field.Valuebuy = reader.GetDecimal(16);
					break;
				case 5:
					field.Valuesell = reader.GetDecimal(16);
					break;
				case 6:
					field.Plannedcovered = reader.GetDecimal(16);
					break;
				default:
					throw new ArgumentOutOfRangeException(@"pIndex", LocalizedStrings.UnknownField.Put(pos));
			}
		}

		/// <summary>
		/// Fills all seven RmPosn properties in index order. It is the same layout as RmHold with
		/// the account, depository account, Firmuse, Asset, Debit and Credit columns left out, and
		/// Value taking their place.
		/// </summary>
		private static void ReadRmPosn(RmPosn field, MicexPtrReader ptr)
		{
			field.Firmid = ptr.GetString(12);
			field.Bankaccid = ptr.GetString(12);
			field.Date = ptr.GetDateTime(8);
			field.Value = ptr.GetDecimal(16);
			field.Valuebuy = ptr.GetDecimal(16);
			field.Valuesell = ptr.GetDecimal(16);
			field.Plannedcovered = ptr.GetDecimal(16);
		}

		#endregion

		#region RmPricerange
		
		/// <summary>
		/// Sets one RmPricerange property by index, from 0 to 11. It has the asset string and the
		/// Num int (argument 1), the decimal range and rouble bounds with argument 16, DiscountL
		/// and DiscountH with argument 5, Rcrub with 16, and Changetime as a DateTime with argument
		/// 6.
		/// </summary>
		private static void ReadRmPricerange(RmPricerange field, int pos, MicexPtrReader reader)
		{
			switch (pos)
			{
				case 0:
					field.Asset = reader.GetString(12);
					break;
				case 1:
					field.Num = reader.GetInt(1);
					break;
				case 2:
					field.Limitbegin = reader.GetDecimal(16);
					break;
				case 3:
					field.Limitend = reader.GetDecimal(16);
					break;
				case 4:
					field.RtlRub = reader.GetDecimal(16);
					break;
				case 5:
					field.RthRub = reader.GetDecimal(16);
					break;
				case 6:
					field.LimitbeginRub = reader.GetDecimal(16);
					break;
				case 7:
					field.LimitendRub = reader.GetDecimal(16);
					break;
				case 8:
					field.DiscountL = reader.GetDecimal(5);
					break;
				case 9:
					field.DiscountH = reader.GetDecimal(5);
					break;
				case 10:
					field.Rcrub = reader.GetDecimal(16);
					break;
				case 11:
					field.Changetime = reader.GetDateTime(6);
					break;
				default:
					// Any index outside 0 to 11 ends here with the same exception as the other
					// tables.
					throw new ArgumentOutOfRangeException(@"pIndex", LocalizedStrings.UnknownField.Put(pos));
			}
		}
		#endregion
	}
}
