/*
 * Fills table row objects from a MicexPtrReader, with one pair of static methods per table. The
 * first method of a pair reads every field of a row in a fixed sequence. The second reads only the
 * field whose zero-based column index it is given, and throws ArgumentOutOfRangeException for any
 * index outside its cases. Neither overload takes an offset, so each read call depends on the
 * reader's current position: callers hand the sequential overload a reader at the start of a full
 * row, and call the column overload once per field in the order the fields arrive. In each pair,
 * case N of the switch performs exactly the Nth read of the sequential method, with the same type
 * and argument, so both must be edited together.
 */
using System;

namespace StockSharp.Micex.Native
{
	using System.Collections.Concurrent;

	using Ecng.Collections;
	using Ecng.Common;

	using StockSharp.Logging;
	using StockSharp.Localization;
	using StockSharp.Micex.Native.Tables;

	public partial class MicexClient : BaseLogReceiver
	{
		#region Positions

		/// <summary>
		/// Reads all sixteen Positions fields: five strings followed by eleven decimals. The order
		/// of the assignments is the layout of a row, so moving a line shifts every later field
		/// onto the wrong data unless the column overload's case numbers move with it.
		/// </summary>
		private static void ReadPositionsFast(Positions msg, MicexPtrReader read)
		{
			msg.Firmid = read.GetString(12);
			msg.Currcode = read.GetString(4);
			msg.Tag = read.GetString(4);
			msg.Bankaccid = read.GetString(12);
			msg.Description = read.GetString(30);
			msg.Openbal = read.GetDecimal(17);
			msg.Currentpos = read.GetDecimal(17);
			msg.Plannedpos = read.GetDecimal(17);
			msg.Limit1 = read.GetDecimal(17);
			msg.Limit2 = read.GetDecimal(17);
			msg.Orderbuy = read.GetDecimal(17);
			msg.Ordersell = read.GetDecimal(17);
			msg.Netto = read.GetDecimal(17);
			msg.Margincall = read.GetDecimal(17);
			msg.Plannedbal = read.GetDecimal(17);
			msg.Settlebal = read.GetDecimal(17);
		}

		/// <summary>
		/// Reads one Positions field by column index, and cases 0 through 15 mirror the sequential
		/// reader; for example, column 5 (Openbal) is the sixth read there. Any other index, such
		/// as 16 or -1, throws ArgumentOutOfRangeException naming column, with the index put into
		/// the localized message, and nothing is read from the reader first.
		/// </summary>
		private static void ReadPositionsFast(Positions msg, int column, MicexPtrReader read)
		{
			switch (column)
			{
				case 0:
					msg.Firmid = read.GetString(12);
					break;
				case 1:
					msg.Currcode = read.GetString(4);
					break;
				case 2:
					msg.Tag = read.GetString(4);
					break;
				case 3:
					msg.Bankaccid = read.GetString(12);
					break;
				case 4:
					msg.Description = read.GetString(30);
					break;
				case 5:
					msg.Openbal = read.GetDecimal(17);
					break;
				case 6:
					msg.Currentpos = read.GetDecimal(17);
					break;
				case 7:
					msg.Plannedpos = read.GetDecimal(17);
					break;
				case 8:
					msg.Limit1 = read.GetDecimal(17);
					break;
				case 9:
					msg.Limit2 = read.GetDecimal(17);
					break;
				case 10:
					msg.Orderbuy = read.GetDecimal(17);
					break;
				case 11:
					msg.Ordersell = read.GetDecimal(17);
					break;
				case 12:
					msg.Netto = read.GetDecimal(17);
					break;
				case 13:
					msg.Margincall = read.GetDecimal(17);
					break;
				case 14:
					msg.Plannedbal = read.GetDecimal(17);
					break;
				case 15:
					msg.Settlebal = read.GetDecimal(17);
					break;
				default:
					throw new ArgumentOutOfRangeException(nameof(column), LocalizedStrings.UnknownField.Put(column));
			}
		}
		#endregion
		#region Pricemovelimit

		/// <summary>
		/// Reads the four Pricemovelimit fields: the board and security code strings, then the
		/// upper and lower limits as decimals read with argument 9.
		/// </summary>
		private static void ReadPricemovelimitFast(Pricemovelimit msg, MicexPtrReader read)
		{
			msg.Secboard = read.GetString(4);
			msg.Seccode = read.GetString(12);
			msg.Upperlimit = read.GetDecimal(9);
			msg.Lowerlimit = read.GetDecimal(9);
		}

		/// <summary>
		/// Column indexes 0 to 3 match the sequential order above, and index 4 or higher throws
		/// without reading.
		/// </summary>
		private static void ReadPricemovelimitFast(Pricemovelimit msg, int column, MicexPtrReader read)
		{
			switch (column)
			{
				case 0:
					msg.Secboard = read.GetString(4);
					break;
				case 1:
					msg.Seccode = read.GetString(12);
					break;
				case 2:
					msg.Upperlimit = read.GetDecimal(9);
					break;
				case 3:
					msg.Lowerlimit = read.GetDecimal(9);
					break;
				default:
					throw new ArgumentOutOfRangeException(nameof(column), LocalizedStrings.UnknownField.Put(column));
			}
		}
		#endregion
		#region Quotebook

		/// <summary>
		/// Reads the eight Quotebook fields. Buysell goes through the generic Get with the BuySells
		/// enum type and argument 1, so turning the raw value into the enum is left to the reader.
		/// </summary>
		private static void ReadQuotebookFast(Quotebook msg, MicexPtrReader read)
		{
			msg.Secboard = read.GetString(4);
			msg.Seccode = read.GetString(12);
			msg.Buysell = read.Get<BuySells>(1);
			msg.Quoteno = read.GetLong(12);
			msg.Firmid = read.GetString(12);
			msg.Quantity = read.GetLong(10);
			msg.Price = read.GetDecimal(9);
			msg.Settlecode = read.GetString(12);
		}

		/// <summary>
		/// Reads one Quotebook field at a time, where indexes 0 to 7 follow the sequential layout;
		/// for example, column 6 is Price read with argument 9. Any other index throws.
		/// </summary>
		private static void ReadQuotebookFast(Quotebook msg, int column, MicexPtrReader read)
		{
			switch (column)
			{
				case 0:
					msg.Secboard = read.GetString(4);
					break;
				case 1:
					msg.Seccode = read.GetString(12);
					break;
				case 2:
					msg.Buysell = read.Get<BuySells>(1);
					break;
				case 3:
					msg.Quoteno = read.GetLong(12);
					break;
				case 4:
					msg.Firmid = read.GetString(12);
					break;
				case 5:
					msg.Quantity = read.GetLong(10);
					break;
				case 6:
					msg.Price = read.GetDecimal(9);
					break;
				case 7:
					msg.Settlecode = read.GetString(12);
					break;
				default:
					throw new ArgumentOutOfRangeException(nameof(column), LocalizedStrings.UnknownField.Put(column));
			}
		}
		#endregion
		#region Quotes

		/// <summary>
		/// Reads all 23 Quotes fields in layout order, with the three Origin fields last, after
		/// Repoentry.
		/// </summary>
		private static void ReadQuotesFast(Quotes msg, MicexPtrReader read)
		{
			msg.Quoteno = read.GetLong(12);
			msg.Quotetime = read.GetDateTime(6);
			msg.Status = read.Get<OrderStatuses>(1);
			msg.Buysell = read.Get<BuySells>(1);
			msg.Userid = read.GetString(12);
			msg.Firmid = read.GetString(12);
			msg.Secboard = read.GetString(4);
			msg.Seccode = read.GetString(12);
			msg.Price = read.GetDecimal(9);
			msg.Quantity = read.GetLong(10);
			msg.Settlecode = read.GetString(12);
			msg.Reporate = read.GetDecimal(9);
			msg.Price2 = read.GetDecimal(9);
			msg.Extref = read.GetString(12);
			// Period is read with the nullable Periods? target type, unlike Status and Buysell, so
			// a null result can be stored in it.
			msg.Period = read.Get<Periods?>(1);
			msg.Repovalue = read.GetDecimal(16);
			msg.Repoterm = read.GetInt(4);
			msg.Repo2value = read.GetDecimal(16);
			msg.Discount = read.GetDecimal(9);
			msg.Repoentry = read.GetString(1);
			msg.Originrepovalue = read.GetDecimal(16);
			msg.Originquantity = read.GetLong(10);
			msg.Origindiscount = read.GetDecimal(9);
		}

		/// <summary>
		/// Indexes 0 to 22 each select one Quotes field, using the same read call as its position
		/// in the sequential method; index 14 reads the nullable Period, and 23 or above throws.
		/// </summary>
		private static void ReadQuotesFast(Quotes msg, int column, MicexPtrReader read)
		{
			switch (column)
			{
				case 0:
					msg.Quoteno = read.GetLong(12);
					break;
				case 1:
					msg.Quotetime = read.GetDateTime(6);
					break;
				case 2:
					msg.Status = read.Get<OrderStatuses>(1);
					break;
				case 3:
					msg.Buysell = read.Get<BuySells>(1);
					break;
				case 4:
					msg.Userid = read.GetString(12);
					break;
				case 5:
					msg.Firmid = read.GetString(12);
					break;
				case 6:
					msg.Secboard = read.GetString(4);
					break;
				case 7:
					msg.Seccode = read.GetString(12);
					break;
				case 8:
					msg.Price = read.GetDecimal(9);
					break;
				case 9:
					msg.Quantity = read.GetLong(10);
					break;
				case 10:
					msg.Settlecode = read.GetString(12);
					break;
				case 11:
					msg.Reporate = read.GetDecimal(9);
					break;
				case 12:
					msg.Price2 = read.GetDecimal(9);
					break;
				case 13:
					msg.Extref = read.GetString(12);
					break;
				case 14:
					msg.Period = read.Get<Periods?>(1);
					break;
				case 15:
					msg.Repovalue = read.GetDecimal(16);
					break;
				case 16:
					msg.Repoterm = read.GetInt(4);
					break;
				case 17:
					msg.Repo2value = read.GetDecimal(16);
					break;
				case 18:
					msg.Discount = read.GetDecimal(9);
					break;
				case 19:
					msg.Repoentry = read.GetString(1);
					break;
				case 20:
					msg.Originrepovalue = read.GetDecimal(16);
					break;
				case 21:
					msg.Originquantity = read.GetLong(10);
					break;
				case 22:
					msg.Origindiscount = read.GetDecimal(9);
					break;
				default:
					throw new ArgumentOutOfRangeException(nameof(column), LocalizedStrings.UnknownField.Put(column));
			}
		}
		#endregion
		#region Reports

		/// <summary>
		/// Reads the 18 Reports fields. Reportdate, Reporttime and Withdrawtime all come from
		/// GetDateTime, with argument 8 for the first and 6 for the other two, so each field's
		/// argument has to travel with it if lines are reordered.
		/// </summary>
		private static void ReadReportsFast(Reports msg, MicexPtrReader read)
		{
			msg.Reportno = read.GetLong(12);
			msg.Reportdate = read.GetDateTime(8);
			msg.Reporttime = read.GetDateTime(6);
			msg.Secboard = read.GetString(4);
			msg.Seccode = read.GetString(12);
			msg.Userid = read.GetString(12);
			msg.Firmid = read.GetString(12);
			msg.Trdaccid = read.GetString(12);
			msg.Cpfirmid = read.GetString(12);
			msg.Cptrdaccid = read.GetString(12);
			msg.Quantity = read.GetLong(10);
			msg.Value = read.GetDecimal(16);
			msg.Status = read.Get<ReportStatuses>(1);
			msg.Commission = read.GetDecimal(16);
			msg.Withdrawtime = read.GetDateTime(6);
			msg.Reporttype = read.Get<ReportTypes>(1);
			msg.Reportkind = read.GetString(1);
			msg.Numtrades = read.GetInt(4);
		}

		/// <summary>
		/// Indexes 0 to 17 pick a single Reports field; for example, column 12 reads Status through
		/// Get&lt;ReportStatuses&gt;(1) and column 15 reads Reporttype the same way with
		/// ReportTypes. Other indexes throw.
		/// </summary>
		private static void ReadReportsFast(Reports msg, int column, MicexPtrReader read)
		{
			switch (column)
			{
				case 0:
					msg.Reportno = read.GetLong(12);
					break;
				case 1:
					msg.Reportdate = read.GetDateTime(8);
					break;
				case 2:
					msg.Reporttime = read.GetDateTime(6);
					break;
				case 3:
					msg.Secboard = read.GetString(4);
					break;
				case 4:
					msg.Seccode = read.GetString(12);
					break;
				case 5:
					msg.Userid = read.GetString(12);
					break;
				case 6:
					msg.Firmid = read.GetString(12);
					break;
				case 7:
					msg.Trdaccid = read.GetString(12);
					break;
				case 8:
					msg.Cpfirmid = read.GetString(12);
					break;
				case 9:
					msg.Cptrdaccid = read.GetString(12);
					break;
				case 10:
					msg.Quantity = read.GetLong(10);
					break;
				case 11:
					msg.Value = read.GetDecimal(16);
					break;
				case 12:
					msg.Status = read.Get<ReportStatuses>(1);
					break;
				case 13:
					msg.Commission = read.GetDecimal(16);
					break;
				case 14:
					msg.Withdrawtime = read.GetDateTime(6);
					break;
				case 15:
					msg.Reporttype = read.Get<ReportTypes>(1);
					break;
				case 16:
					msg.Reportkind = read.GetString(1);
					break;
				case 17:
					msg.Numtrades = read.GetInt(4);
					break;
				default:
					throw new ArgumentOutOfRangeException(nameof(column), LocalizedStrings.UnknownField.Put(column));
			}
		}
		#endregion
		#region RepoNegdealbook

		/// <summary>
		/// Reads the ten RepoNegdealbook fields. The row starts with Buysell, whereas Quotebook
		/// rows start with the board and security code, so these layouts cannot share a reader even
		/// though many field names overlap.
		/// </summary>
		private static void ReadRepoNegdealbookFast(RepoNegdealbook msg, MicexPtrReader read)
		{
			msg.Buysell = read.Get<BuySells>(1);
			msg.Secboard = read.GetString(4);
			msg.Seccode = read.GetString(12);
			msg.Reporate = read.GetDecimal(9);
			msg.Settlecode = read.GetString(12);
			msg.Repoterm = read.GetInt(4);
			msg.Repovalue = read.GetDecimal(16);
			msg.Firmid = read.GetString(12);
			msg.Orderno = read.GetLong(12);
			msg.Quantity = read.GetLong(10);
		}

		/// <summary>
		/// The column overload for RepoNegdealbook maps 0 to Buysell, 8 to Orderno (read as a long
		/// with argument 12) and 9 to Quantity; 10 and above throw.
		/// </summary>
		private static void ReadRepoNegdealbookFast(RepoNegdealbook msg, int column, MicexPtrReader read)
		{
			switch (column)
			{
				case 0:
					msg.Buysell = read.Get<BuySells>(1);
					break;
				case 1:
					msg.Secboard = read.GetString(4);
					break;
				case 2:
					msg.Seccode = read.GetString(12);
					break;
				case 3:
					msg.Reporate = read.GetDecimal(9);
					break;
				case 4:
					msg.Settlecode = read.GetString(12);
					break;
				case 5:
					msg.Repoterm = read.GetInt(4);
					break;
				case 6:
					msg.Repovalue = read.GetDecimal(16);
					break;
				case 7:
					msg.Firmid = read.GetString(12);
					break;
				case 8:
					msg.Orderno = read.GetLong(12);
					break;
				case 9:
					msg.Quantity = read.GetLong(10);
					break;
				default:
					throw new ArgumentOutOfRangeException(nameof(column), LocalizedStrings.UnknownField.Put(column));
			}
		}
		#endregion
		#region RepoQuotebook

		/// <summary>
		/// Reads the 13 RepoQuotebook fields. Price, Price2, Reporate and Discount use
		/// GetDecimal(9) while Repovalue uses GetDecimal(16), the same arguments the Quotes reader
		/// uses for these names.
		/// </summary>
		private static void ReadRepoQuotebookFast(RepoQuotebook msg, MicexPtrReader read)
		{
			msg.Buysell = read.Get<BuySells>(1);
			msg.Secboard = read.GetString(4);
			msg.Seccode = read.GetString(12);
			msg.Quoteno = read.GetLong(12);
			msg.Firmid = read.GetString(12);
			msg.Quantity = read.GetLong(10);
			msg.Price = read.GetDecimal(9);
			msg.Price2 = read.GetDecimal(9);
			msg.Reporate = read.GetDecimal(9);
			msg.Settlecode = read.GetString(12);
			msg.Repovalue = read.GetDecimal(16);
			msg.Repoterm = read.GetInt(4);
			msg.Discount = read.GetDecimal(9);
		}

		/// <summary>
		/// Indexes 0 to 12 mirror the sequential RepoQuotebook reads, and 13 or more throws.
		/// </summary>
		private static void ReadRepoQuotebookFast(RepoQuotebook msg, int column, MicexPtrReader read)
		{
			switch (column)
			{
				case 0:
					msg.Buysell = read.Get<BuySells>(1);
					break;
				case 1:
					msg.Secboard = read.GetString(4);
					break;
				case 2:
					msg.Seccode = read.GetString(12);
					break;
				case 3:
					msg.Quoteno = read.GetLong(12);
					break;
				case 4:
					msg.Firmid = read.GetString(12);
					break;
				case 5:
					msg.Quantity = read.GetLong(10);
					break;
				case 6:
					msg.Price = read.GetDecimal(9);
					break;
				case 7:
					msg.Price2 = read.GetDecimal(9);
					break;
				case 8:
					msg.Reporate = read.GetDecimal(9);
					break;
				case 9:
					msg.Settlecode = read.GetString(12);
					break;
				case 10:
					msg.Repovalue = read.GetDecimal(16);
					break;
				case 11:
					msg.Repoterm = read.GetInt(4);
					break;
				case 12:
					msg.Discount = read.GetDecimal(9);
					break;
				default:
					throw new ArgumentOutOfRangeException(nameof(column), LocalizedStrings.UnknownField.Put(column));
			}
		}
		#endregion
		#region RmsPricerange

		/// <summary>
		/// Reads the five RmsPricerange fields: Firmid and Bankaccid with argument 12, Faceunit and
		/// Currcode with argument 4, then Rtl as a decimal with argument 16.
		/// </summary>
		private static void ReadRmsPricerangeFast(RmsPricerange msg, MicexPtrReader read)
		{
			msg.Firmid = read.GetString(12);
			msg.Bankaccid = read.GetString(12);
			msg.Faceunit = read.GetString(4);
			msg.Currcode = read.GetString(4);
			msg.Rtl = read.GetDecimal(16);
		}

		/// <summary>
		/// Columns 0 to 4 map to those same reads, with column 4 being Rtl; 5 or more throws.
		/// </summary>
		private static void ReadRmsPricerangeFast(RmsPricerange msg, int column, MicexPtrReader read)
		{
			switch (column)
			{
				case 0:
					msg.Firmid = read.GetString(12);
					break;
				case 1:
					msg.Bankaccid = read.GetString(12);
					break;
				case 2:
					msg.Faceunit = read.GetString(4);
					break;
				case 3:
					msg.Currcode = read.GetString(4);
					break;
				case 4:
					msg.Rtl = read.GetDecimal(16);
					break;
				default:
					throw new ArgumentOutOfRangeException(nameof(column), LocalizedStrings.UnknownField.Put(column));
			}
		}
		#endregion
		#region RmHold

		/// <summary>
		/// Reads the eleven RmHold fields. Firmuse is read as a string with argument 1 rather than
		/// as an enum, so no conversion happens here; Date uses GetDateTime(8) and the four amounts
		/// use GetDecimal(16).
		/// </summary>
		private static void ReadRmHoldFast(RmHold msg, MicexPtrReader read)
		{
			msg.Firmid = read.GetString(12);
			msg.Account = read.GetString(12);
			msg.Bankaccid = read.GetString(12);
			msg.Depaccid = read.GetString(12);
			msg.Firmuse = read.GetString(1);
			msg.Asset = read.GetString(12);
			msg.Date = read.GetDateTime(8);
			msg.Debit = read.GetDecimal(16);
			msg.Credit = read.GetDecimal(16);
			msg.Valuebuy = read.GetDecimal(16);
			msg.Valuesell = read.GetDecimal(16);
		}

		/// <summary>
		/// Columns 0 to 10 follow the sequential RmHold order, and any other index throws before
		/// anything is read.
		/// </summary>
		private static void ReadRmHoldFast(RmHold msg, int column, MicexPtrReader read)
		{
			switch (column)
			{
				case 0:
					msg.Firmid = read.GetString(12);
					break;
				case 1:
					msg.Account = read.GetString(12);
					break;
				case 2:
					msg.Bankaccid = read.GetString(12);
					break;
				case 3:
					msg.Depaccid = read.GetString(12);
					break;
				case 4:
					msg.Firmuse = read.GetString(1);
					break;
				case 5:
					msg.Asset = read.GetString(12);
					break;
				case 6:
					msg.Date = read.GetDateTime(8);
					break;
				case 7:
					msg.Debit = read.GetDecimal(16);
					break;
				case 8:
					msg.Credit = read.GetDecimal(16);
					break;
				case 9:
					msg.Valuebuy = read.GetDecimal(16);
					break;
				case 10:
					msg.Valuesell = read.GetDecimal(16);
					break;
				default:
					throw new ArgumentOutOfRangeException(nameof(column), LocalizedStrings.UnknownField.Put(column));
			}
		}
		#endregion
		#region RmHoldDetl

		/// <summary>
		/// Reads the 15 RmHoldDetl fields. The first five reads are the same as RmHold's; after
		/// them come Asset1 and Asset2 where RmHold has a single Asset, then Date and seven decimal
		/// amounts ending with Plannedcovered.
		/// </summary>
		private static void ReadRmHoldDetlFast(RmHoldDetl msg, MicexPtrReader read)
		{
			msg.Firmid = read.GetString(12);
			msg.Account = read.GetString(12);
			msg.Bankaccid = read.GetString(12);
			msg.Depaccid = read.GetString(12);
			msg.Firmuse = read.GetString(1);
			msg.Asset1 = read.GetString(12);
			msg.Asset2 = read.GetString(12);
			msg.Date = read.GetDateTime(8);
			msg.Asset1value = read.GetDecimal(16);
			msg.Asset1valuebuy = read.GetDecimal(16);
			msg.Asset1valuesell = read.GetDecimal(16);
			msg.Asset2value = read.GetDecimal(16);
			msg.Asset2valuebuy = read.GetDecimal(16);
			msg.Asset2valuesell = read.GetDecimal(16);
			msg.Plannedcovered = read.GetDecimal(16);
		}

		/// <summary>
		/// Indexes 0 to 14 mirror that order, so column 7 is Date here while in RmHold column 7 is
		/// Debit; copying cases between the two readers would put fields in the wrong place.
		/// </summary>
		private static void ReadRmHoldDetlFast(RmHoldDetl msg, int column, MicexPtrReader read)
		{
			switch (column)
			{
				case 0:
					msg.Firmid = read.GetString(12);
					break;
				case 1:
					msg.Account = read.GetString(12);
					break;
				case 2:
					msg.Bankaccid = read.GetString(12);
					break;
				case 3:
					msg.Depaccid = read.GetString(12);
					break;
				case 4:
					msg.Firmuse = read.GetString(1);
					break;
				case 5:
					msg.Asset1 = read.GetString(12);
					break;
				case 6:
					msg.Asset2 = read.GetString(12);
					break;
				case 7:
					msg.Date = read.GetDateTime(8);
					break;
				case 8:
					msg.Asset1value = read.GetDecimal(16);
					break;
				case 9:
					msg.Asset1valuebuy = read.GetDecimal(16);
					break;
				case 10:
					msg.Asset1valuesell = read.GetDecimal(16);
					break;
				case 11:
					msg.Asset2value = read.GetDecimal(16);
					break;
				case 12:
					msg.Asset2valuebuy = read.GetDecimal(16);
					break;
				case 13:
					msg.Asset2valuesell = read.GetDecimal(16);
					break;
				case 14:
					msg.Plannedcovered = read.GetDecimal(16);
					break;
				default:
					throw new ArgumentOutOfRangeException(nameof(column), LocalizedStrings.UnknownField.Put(column));
			}
		}
		#endregion
		#region RmIndicative

		/// <summary>
		/// Reads the 16 RmIndicative fields. Num uses GetInt(1) and Discount uses GetDecimal(5),
		/// while every other decimal uses argument 16.
		/// </summary>
		private static void ReadRmIndicativeFast(RmIndicative msg, MicexPtrReader read)
		{
			msg.Asset = read.GetString(12);
			msg.Date = read.GetDateTime(8);
			msg.Num = read.GetInt(1);
			msg.Limitbegin = read.GetDecimal(16);
			msg.Limitend = read.GetDecimal(16);
			msg.Discount = read.GetDecimal(5);
			msg.LrateRub = read.GetDecimal(16);
			msg.CrateRub = read.GetDecimal(16);
			msg.HrateRub = read.GetDecimal(16);
			msg.Lrate = read.GetDecimal(16);
			msg.Crate = read.GetDecimal(16);
			msg.Hrate = read.GetDecimal(16);
			msg.LimitbeginRub = read.GetDecimal(16);
			msg.LimitendRub = read.GetDecimal(16);
			msg.Settleprice = read.GetDecimal(16);
			msg.Pureprice = read.GetDecimal(16);
		}

		/// <summary>
		/// Columns 0 to 15 follow the sequential RmIndicative order; for example, column 6 is
		/// LrateRub and column 9 is Lrate. 16 or more throws.
		/// </summary>
		private static void ReadRmIndicativeFast(RmIndicative msg, int column, MicexPtrReader read)
		{
			switch (column)
			{
				case 0:
					msg.Asset = read.GetString(12);
					break;
				case 1:
					msg.Date = read.GetDateTime(8);
					break;
				case 2:
					msg.Num = read.GetInt(1);
					break;
				case 3:
					msg.Limitbegin = read.GetDecimal(16);
					break;
				case 4:
					msg.Limitend = read.GetDecimal(16);
					break;
				case 5:
					msg.Discount = read.GetDecimal(5);
					break;
				case 6:
					msg.LrateRub = read.GetDecimal(16);
					break;
				case 7:
					msg.CrateRub = read.GetDecimal(16);
					break;
				case 8:
					msg.HrateRub = read.GetDecimal(16);
					break;
				case 9:
					msg.Lrate = read.GetDecimal(16);
					break;
				case 10:
					msg.Crate = read.GetDecimal(16);
					break;
				case 11:
					msg.Hrate = read.GetDecimal(16);
					break;
				case 12:
					msg.LimitbeginRub = read.GetDecimal(16);
					break;
				case 13:
					msg.LimitendRub = read.GetDecimal(16);
					break;
				case 14:
					msg.Settleprice = read.GetDecimal(16);
					break;
				case 15:
					msg.Pureprice = read.GetDecimal(16);
					break;
				default:
					throw new ArgumentOutOfRangeException(nameof(column), LocalizedStrings.UnknownField.Put(column));
			}
		}
		#endregion
		#region RmPosn

		/// <summary>
		/// Reads the seven RmPosn fields: two strings, a Date through GetDateTime(8) and four
		/// decimals with argument 16.
		/// </summary>
		private static void ReadRmPosnFast(RmPosn msg, MicexPtrReader read)
		{
			msg.Firmid = read.GetString(12);
			msg.Bankaccid = read.GetString(12);
			msg.Date = read.GetDateTime(8);
			msg.Value = read.GetDecimal(16);
			msg.Valuebuy = read.GetDecimal(16);
			msg.Valuesell = read.GetDecimal(16);
			msg.Plannedcovered = read.GetDecimal(16);
		}

		/// <summary>
		/// Columns 0 to 6 mirror those reads, and 7 or more throws.
		/// </summary>
		private static void ReadRmPosnFast(RmPosn msg, int column, MicexPtrReader read)
		{
			switch (column)
			{
				case 0:
					msg.Firmid = read.GetString(12);
					break;
				case 1:
					msg.Bankaccid = read.GetString(12);
					break;
				case 2:
					msg.Date = read.GetDateTime(8);
					break;
				case 3:
					msg.Value = read.GetDecimal(16);
					break;
				case 4:
					msg.Valuebuy = read.GetDecimal(16);
					break;
				case 5:
					msg.Valuesell = read.GetDecimal(16);
					break;
				case 6:
					msg.Plannedcovered = read.GetDecimal(16);
					break;
				default:
					throw new ArgumentOutOfRangeException(nameof(column), LocalizedStrings.UnknownField.Put(column));
			}
		}
		#endregion
		#region RmPricerange

		/// <summary>
		/// Reads the 13 RmPricerange fields. Unlike RmIndicative, there is no Date after Asset, so
		/// Num is the second read; Discount, DiscountL and DiscountH use GetDecimal(5), and
		/// Changetime, read last, uses GetDateTime(6).
		/// </summary>
		private static void ReadRmPricerangeFast(RmPricerange msg, MicexPtrReader read)
		{
			msg.Asset = read.GetString(12);
			msg.Num = read.GetInt(1);
			msg.Limitbegin = read.GetDecimal(16);
			msg.Limitend = read.GetDecimal(16);
			msg.Discount = read.GetDecimal(5);
			msg.RtlRub = read.GetDecimal(16);
			msg.RthRub = read.GetDecimal(16);
			msg.LimitbeginRub = read.GetDecimal(16);
			msg.LimitendRub = read.GetDecimal(16);
			msg.DiscountL = read.GetDecimal(5);
			msg.DiscountH = read.GetDecimal(5);
			msg.Settleprice = read.GetDecimal(16);
			msg.Changetime = read.GetDateTime(6);
		}

		/// <summary>
		/// Columns 0 to 12 follow that order, so column 1 is Num here but Date in RmIndicative, and
		/// column 12 is Changetime; 13 or more throws.
		/// </summary>
		private static void ReadRmPricerangeFast(RmPricerange msg, int column, MicexPtrReader read)
		{
			switch (column)
			{
				case 0:
					msg.Asset = read.GetString(12);
					break;
				case 1:
					msg.Num = read.GetInt(1);
					break;
				case 2:
					msg.Limitbegin = read.GetDecimal(16);
					break;
				case 3:
					msg.Limitend = read.GetDecimal(16);
					break;
				case 4:
					msg.Discount = read.GetDecimal(5);
					break;
				case 5:
					msg.RtlRub = read.GetDecimal(16);
					break;
				case 6:
					msg.RthRub = read.GetDecimal(16);
					break;
				case 7:
					msg.LimitbeginRub = read.GetDecimal(16);
					break;
				case 8:
					msg.LimitendRub = read.GetDecimal(16);
					break;
				case 9:
					msg.DiscountL = read.GetDecimal(5);
					break;
				case 10:
					msg.DiscountH = read.GetDecimal(5);
					break;
				case 11:
					msg.Settleprice = read.GetDecimal(16);
					break;
				case 12:
					msg.Changetime = read.GetDateTime(6);
					break;
				default:
					throw new ArgumentOutOfRangeException(nameof(column), LocalizedStrings.UnknownField.Put(column));
			}
		}
		#endregion
	}
}
