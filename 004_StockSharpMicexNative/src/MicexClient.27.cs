// ReSharper disable ConvertIfStatementToSwitchStatement
namespace StockSharp.Micex.Native
{
    using System;
    using System.Security;
	using System.Text;

    using Ecng.Collections;
    using Ecng.Common;
    using Ecng.Interop;
	using Ecng.Serialization;

	using StockSharp.Localization;
	using StockSharp.Logging;

    using AbortFunction = System.Func<bool>;

	/// <summary>
	/// Клиент для работы с MICEX.
	/// </summary>
	public partial class MicexClient : BaseLogReceiver
	{
		/// <summary>
		/// Fills a Reports row from the reader, one field after another. Each call passes only a
		/// width and no position, so fields are taken in the order of these statements. Moving,
		/// adding or dropping a line shifts every later field onto the wrong data.
		/// </summary>
		private static void AssignReportsFromPtrReader(Tables.Reports e, MicexPtrReader rd)
		{
			// Widths are fixed per field and must match the row layout. Here the report number
			// takes 12, then the date takes 8 and the time takes 6.
			e.Reportno = (long?)rd.GetLong(12);
			e.Reportdate = rd.GetDateTime(8);
			e.Reporttime = rd.GetDateTime(6);
			e.Secboard = rd.GetString(4);
			e.Seccode = rd.GetString(12);
			e.Userid = rd.GetString(12);
			e.Firmid = rd.GetString(12);
			e.Trdaccid = rd.GetString(12);
			e.Cpfirmid = rd.GetString(12);
			e.Cptrdaccid = rd.GetString(12);
			e.Quantity = (long?)rd.GetLong(10);
			e.Value = rd.GetDecimal(16);
			// A one-wide field read through Get<T> goes straight into the enum-typed property.
			// Reportkind below reads the same width as a plain string instead.
			e.Status = rd.Get<ReportStatuses>(1);
			e.Commission = rd.GetDecimal(16);
			e.Withdrawtime = rd.GetDateTime(6);
			e.Reporttype = rd.Get<ReportTypes>(1);
			e.Reportkind = rd.GetString(1);
			// Numtrades is an int of width 4, while the other counters in this row, such as
			// Quantity, are longs of width 10 or 12.
			e.Numtrades = (int?)rd.GetInt(4);
			e.Compval = rd.GetDecimal(16);
			e.Compbs = rd.Get<Compensations>(1);
		}

		/// <summary>
		/// Sets just one RepoNegdealbook field, chosen by its position in the row. The case numbers
		/// follow the statement order in AssignRepoNegdealbookFromPtrReader, so fieldPos 3 reads
		/// Reporate with width 9, just as the fourth read there does. Keep the two methods in step
		/// whenever a field is added or reordered.
		/// </summary>
		private static void AssignRepoNegdealbookFromPtrReaderByFieldPos(Tables.RepoNegdealbook e, int fieldPos, MicexPtrReader rd)
		{
			// Only the selected field is read, so one call consumes exactly one field's width from
			// the reader.
			switch (fieldPos)
			{
				case 0:
					e.Buysell = rd.Get<BuySells>(1);
					break;
				case 1:
					e.Secboard = rd.GetString(4);
					break;
				case 2:
					e.Seccode = rd.GetString(12);
					break;
				case 3:
					e.Reporate = rd.GetDecimal(9);
					break;
				case 4:
					e.Settlecode = rd.GetString(12);
					break;
				case 5:
					e.Repoterm = (int?)rd.GetInt(4);
					break;
				case 6:
					e.Repovalue = rd.GetDecimal(16);
					break;
				case 7:
					e.Firmid = rd.GetString(12);
					break;
				case 8:
					e.Orderno = (long?)rd.GetLong(12);
					break;
				case 9:
					e.Quantity = (long?)rd.GetLong(10);
					break;
				// Any position outside 0 to 9 throws ArgumentOutOfRangeException naming fieldPos,
				// with its value put into the localized unknown-field message. The row is left
				// unchanged in that case.
				default:
					throw new ArgumentOutOfRangeException("fieldPos", StringHelper.Put(LocalizedStrings.UnknownField, fieldPos));
			}
		}

		/// <summary>
		/// Full-row counterpart of the by-position method above. It reads the ten fields in case
		/// order, from Buysell first to Quantity last.
		/// </summary>
		private static void AssignRepoNegdealbookFromPtrReader(Tables.RepoNegdealbook e, MicexPtrReader rd)
		{
			e.Buysell = rd.Get<BuySells>(1);
			e.Secboard = rd.GetString(4);
			e.Seccode = rd.GetString(12);
			e.Reporate = rd.GetDecimal(9);
			e.Settlecode = rd.GetString(12);
			e.Repoterm = (int?)rd.GetInt(4);
			e.Repovalue = rd.GetDecimal(16);
			e.Firmid = rd.GetString(12);
			e.Orderno = (long?)rd.GetLong(12);
			e.Quantity = (long?)rd.GetLong(10);
		}

		/// <summary>
		/// Position-based setter for RepoQuotebook, covering positions 0 to 12; anything else
		/// throws. Position 6 reads Price and 7 reads Price2, both decimals of width 9. Swapping
		/// these two cases would still compile but would put each value in the other property.
		/// </summary>
		private static void AssignRepoQuotebookFromPtrReaderByFieldPos(Tables.RepoQuotebook e, int fieldPos, MicexPtrReader rd)
		{
			switch (fieldPos)
			{
				case 0:
					e.Buysell = rd.Get<BuySells>(1);
					break;
				case 1:
					e.Secboard = rd.GetString(4);
					break;
				case 2:
					e.Seccode = rd.GetString(12);
					break;
				case 3:
					e.Quoteno = (long?)rd.GetLong(12);
					break;
				case 4:
					e.Firmid = rd.GetString(12);
					break;
				case 5:
					e.Quantity = (long?)rd.GetLong(10);
					break;
				case 6:
					e.Price = rd.GetDecimal(9);
					break;
				case 7:
					e.Price2 = rd.GetDecimal(9);
					break;
				case 8:
					e.Reporate = rd.GetDecimal(9);
					break;
				case 9:
					e.Settlecode = rd.GetString(12);
					break;
				case 10:
					e.Repovalue = rd.GetDecimal(16);
					break;
				case 11:
					e.Repoterm = (int?)rd.GetInt(4);
					break;
				case 12:
					e.Discount = rd.GetDecimal(9);
					break;
				default:
					throw new ArgumentOutOfRangeException("fieldPos", StringHelper.Put(LocalizedStrings.UnknownField, fieldPos));
			}
		}

		/// <summary>
		/// Reads every RepoQuotebook field in the same order as the cases above. Quoteno comes
		/// before Firmid here, unlike the Negdealbook row, where Orderno sits near the end.
		/// </summary>
		private static void AssignRepoQuotebookFromPtrReader(Tables.RepoQuotebook e, MicexPtrReader rd)
		{
			e.Buysell = rd.Get<BuySells>(1);
			e.Secboard = rd.GetString(4);
			e.Seccode = rd.GetString(12);
			e.Quoteno = (long?)rd.GetLong(12);
			e.Firmid = rd.GetString(12);
			e.Quantity = (long?)rd.GetLong(10);
			e.Price = rd.GetDecimal(9);
			e.Price2 = rd.GetDecimal(9);
			e.Reporate = rd.GetDecimal(9);
			e.Settlecode = rd.GetString(12);
			e.Repovalue = rd.GetDecimal(16);
			e.Repoterm = (int?)rd.GetInt(4);
			e.Discount = rd.GetDecimal(9);
		}

		/// <summary>
		/// By-position setter for RmHold, with positions 0 to 11. Position 6 is Date of width 8,
		/// and positions 7 to 11 are decimals of width 16.
		/// </summary>
		private static void AssignRmHoldFromPtrReaderByFieldPos(Tables.RmHold e, int fieldPos, MicexPtrReader rd)
		{
			switch (fieldPos)
			{
				case 0:
					e.Firmid = rd.GetString(12);
					break;
				case 1:
					e.Account = rd.GetString(12);
					break;
				case 2:
					e.Bankaccid = rd.GetString(12);
					break;
				case 3:
					e.Depaccid = rd.GetString(12);
					break;
				case 4:
					// Firmuse is the only one-wide field in this row and is kept as a string, not
					// an enum.
					e.Firmuse = rd.GetString(1);
					break;
				case 5:
					e.Asset = rd.GetString(12);
					break;
				case 6:
					e.Date = rd.GetDateTime(8);
					break;
				case 7:
					e.Debit = rd.GetDecimal(16);
					break;
				case 8:
					e.Credit = rd.GetDecimal(16);
					break;
				case 9:
					e.Valuebuy = rd.GetDecimal(16);
					break;
				case 10:
					e.Valuesell = rd.GetDecimal(16);
					break;
				case 11:
					e.Plannedcovered = rd.GetDecimal(16);
					break;
				default:
					throw new ArgumentOutOfRangeException("fieldPos", StringHelper.Put(LocalizedStrings.UnknownField, fieldPos));
			}
		}

		/// <summary>
		/// Full RmHold read. The four width-12 identifiers come first, then Firmuse, Asset, Date
		/// and five decimals.
		/// </summary>
		private static void AssignRmHoldFromPtrReader(Tables.RmHold e, MicexPtrReader rd)
		{
			e.Firmid = rd.GetString(12);
			e.Account = rd.GetString(12);
			e.Bankaccid = rd.GetString(12);
			e.Depaccid = rd.GetString(12);
			e.Firmuse = rd.GetString(1);
			e.Asset = rd.GetString(12);
			e.Date = rd.GetDateTime(8);
			e.Debit = rd.GetDecimal(16);
			e.Credit = rd.GetDecimal(16);
			e.Valuebuy = rd.GetDecimal(16);
			e.Valuesell = rd.GetDecimal(16);
			e.Plannedcovered = rd.GetDecimal(16);
		}

		/// <summary>
		/// By-position setter for RmHoldDetl, covering positions 0 to 18. Asset1 and Asset2 sit at
		/// 5 and 6. Each asset's five amounts follow the same pattern (value, credit, debit, buy,
		/// sell), at positions 8 to 12 for Asset1 and 13 to 17 for Asset2. Plannedcovered is last
		/// at 18.
		/// </summary>
		private static void AssignRmHoldDetlFromPtrReaderByFieldPos(Tables.RmHoldDetl e, int fieldPos, MicexPtrReader rd)
		{
			switch (fieldPos)
			{
				case 0:
					e.Firmid = rd.GetString(12);
					break;
				case 1:
					e.Account = rd.GetString(12);
					break;
				case 2:
					e.Bankaccid = rd.GetString(12);
					break;
				case 3:
					e.Depaccid = rd.GetString(12);
					break;
				case 4:
					e.Firmuse = rd.GetString(1);
					break;
				case 5:
					e.Asset1 = rd.GetString(12);
					break;
				case 6:
					e.Asset2 = rd.GetString(12);
					break;
				case 7:
					e.Date = rd.GetDateTime(8);
					break;
				case 8:
					e.Asset1value = rd.GetDecimal(16);
					break;
				case 9:
					e.Asset1valuecredit = rd.GetDecimal(16);
					break;
				case 10:
					e.Asset1valuedebit = rd.GetDecimal(16);
					break;
				case 11:
					e.Asset1valuebuy = rd.GetDecimal(16);
					break;
				case 12:
					e.Asset1valuesell = rd.GetDecimal(16);
					break;
				case 13:
					e.Asset2value = rd.GetDecimal(16);
					break;
				case 14:
					e.Asset2valuecredit = rd.GetDecimal(16);
					break;
				case 15:
					e.Asset2valuedebit = rd.GetDecimal(16);
					break;
				case 16:
					e.Asset2valuebuy = rd.GetDecimal(16);
					break;
				case 17:
					e.Asset2valuesell = rd.GetDecimal(16);
					break;
				case 18:
					e.Plannedcovered = rd.GetDecimal(16);
					break;
				default:
					throw new ArgumentOutOfRangeException("fieldPos", StringHelper.Put(LocalizedStrings.UnknownField, fieldPos));
			}
		}

		/// <summary>
		/// Sequential read of all nineteen RmHoldDetl fields, matching the case order above field
		/// by field.
		/// </summary>
		private static void AssignRmHoldDetlFromPtrReader(Tables.RmHoldDetl e, MicexPtrReader rd)
		{
			e.Firmid = rd.GetString(12);
			e.Account = rd.GetString(12);
			e.Bankaccid = rd.GetString(12);
			e.Depaccid = rd.GetString(12);
			e.Firmuse = rd.GetString(1);
			e.Asset1 = rd.GetString(12);
			e.Asset2 = rd.GetString(12);
			e.Date = rd.GetDateTime(8);
			e.Asset1value = rd.GetDecimal(16);
			e.Asset1valuecredit = rd.GetDecimal(16);
			e.Asset1valuedebit = rd.GetDecimal(16);
			e.Asset1valuebuy = rd.GetDecimal(16);
			e.Asset1valuesell = rd.GetDecimal(16);
			e.Asset2value = rd.GetDecimal(16);
			e.Asset2valuecredit = rd.GetDecimal(16);
			e.Asset2valuedebit = rd.GetDecimal(16);
			e.Asset2valuebuy = rd.GetDecimal(16);
			e.Asset2valuesell = rd.GetDecimal(16);
			e.Plannedcovered = rd.GetDecimal(16);
		}

		/// <summary>
		/// By-position setter for RmIndicative, covering positions 0 to 17; anything else throws.
		/// </summary>
		private static void AssignRmIndicativeFromPtrReaderByFieldPos(Tables.RmIndicative e, int fieldPos, MicexPtrReader rd)
		{
			switch (fieldPos)
			{
				case 0:
					e.Asset = rd.GetString(12);
					break;
				case 1:
					e.Date = rd.GetDateTime(8);
					break;
				case 2:
					// Num takes a width of 1, narrower than any other integer in this file.
					e.Num = (int?)rd.GetInt(1);
					break;
				case 3:
					e.Limitbegin = rd.GetDecimal(16);
					break;
				case 4:
					e.Limitend = rd.GetDecimal(16);
					break;
				case 5:
					e.LrateRub = rd.GetDecimal(16);
					break;
				case 6:
					e.CrateRub = rd.GetDecimal(16);
					break;
				case 7:
					e.HrateRub = rd.GetDecimal(16);
					break;
				case 8:
					e.Lrate = rd.GetDecimal(16);
					break;
				case 9:
					e.Crate = rd.GetDecimal(16);
					break;
				case 10:
					e.Hrate = rd.GetDecimal(16);
					break;
				case 11:
					e.LimitbeginRub = rd.GetDecimal(16);
					break;
				case 12:
					e.LimitendRub = rd.GetDecimal(16);
					break;
				case 13:
					e.Repoprice = rd.GetDecimal(16);
					break;
				case 14:
					// The two discount fields take width 6, while the surrounding decimals take
					// 16.
					e.DiscountL = rd.GetDecimal(6);
					break;
				case 15:
					e.DiscountH = rd.GetDecimal(6);
					break;
				case 16:
					e.Rcrub = rd.GetDecimal(16);
					break;
				case 17:
					e.Changetime = rd.GetDateTime(6);
					break;
				default:
					throw new ArgumentOutOfRangeException("fieldPos", StringHelper.Put(LocalizedStrings.UnknownField, fieldPos));
			}
		}

		/// <summary>
		/// Reads all eighteen RmIndicative fields in case order. The Rub-suffixed rates come before
		/// the unsuffixed ones, while the Rub limits come after them, so the suffix does not group
		/// the fields together.
		/// </summary>
		private static void AssignRmIndicativeFromPtrReader(Tables.RmIndicative e, MicexPtrReader rd)
		{
			e.Asset = rd.GetString(12);
			e.Date = rd.GetDateTime(8);
			e.Num = (int?)rd.GetInt(1);
			e.Limitbegin = rd.GetDecimal(16);
			e.Limitend = rd.GetDecimal(16);
			e.LrateRub = rd.GetDecimal(16);
			e.CrateRub = rd.GetDecimal(16);
			e.HrateRub = rd.GetDecimal(16);
			e.Lrate = rd.GetDecimal(16);
			e.Crate = rd.GetDecimal(16);
			e.Hrate = rd.GetDecimal(16);
			e.LimitbeginRub = rd.GetDecimal(16);
			e.LimitendRub = rd.GetDecimal(16);
			e.Repoprice = rd.GetDecimal(16);
			// Because reads here are sequential, a wrong width on either discount would move Rcrub
			// and Changetime onto the wrong data.
			e.DiscountL = rd.GetDecimal(6);
			e.DiscountH = rd.GetDecimal(6);
			e.Rcrub = rd.GetDecimal(16);
			e.Changetime = rd.GetDateTime(6);
		}

		/// <summary>
		/// By-position setter for RmPosn, with positions 0 to 9. It has no Account, Depaccid or
		/// Firmuse, so its Date sits at position 3 rather than 6 as in RmHold.
		/// </summary>
		private static void AssignRmPosnFromPtrReaderByFieldPos(Tables.RmPosn e, int fieldPos, MicexPtrReader rd)
		{
			switch (fieldPos)
			{
				case 0:
					e.Firmid = rd.GetString(12);
					break;
				case 1:
					e.Bankaccid = rd.GetString(12);
					break;
				case 2:
					e.Asset = rd.GetString(12);
					break;
				case 3:
					e.Date = rd.GetDateTime(8);
					break;
				case 4:
					e.Value = rd.GetDecimal(16);
					break;
				case 5:
					e.Valuecredit = rd.GetDecimal(16);
					break;
				case 6:
					e.Valuedebit = rd.GetDecimal(16);
					break;
				case 7:
					e.Valuebuy = rd.GetDecimal(16);
					break;
				case 8:
					e.Valuesell = rd.GetDecimal(16);
					break;
				case 9:
					e.Plannedcovered = rd.GetDecimal(16);
					break;
				default:
					throw new ArgumentOutOfRangeException("fieldPos", StringHelper.Put(LocalizedStrings.UnknownField, fieldPos));
			}
		}

		/// <summary>
		/// Full RmPosn read in case order: three width-12 identifiers, Date, then six width-16
		/// decimals.
		/// </summary>
		private static void AssignRmPosnFromPtrReader(Tables.RmPosn e, MicexPtrReader rd)
		{
			e.Firmid = rd.GetString(12);
			e.Bankaccid = rd.GetString(12);
			e.Asset = rd.GetString(12);
			e.Date = rd.GetDateTime(8);
			e.Value = rd.GetDecimal(16);
			e.Valuecredit = rd.GetDecimal(16);
			e.Valuedebit = rd.GetDecimal(16);
			e.Valuebuy = rd.GetDecimal(16);
			e.Valuesell = rd.GetDecimal(16);
			e.Plannedcovered = rd.GetDecimal(16);
		}

		/// <summary>
		/// By-position setter for RmPricerange, covering positions 0 to 11. It shares Num, the
		/// limit fields, the width-6 discounts, Rcrub and Changetime with RmIndicative, but at
		/// different positions. Cases therefore cannot be copied between the two unchanged.
		/// </summary>
		private static void AssignRmPricerangeFromPtrReaderByFieldPos(Tables.RmPricerange e, int fieldPos, MicexPtrReader rd)
		{
			switch (fieldPos)
			{
				case 0:
					e.Asset = rd.GetString(12);
					break;
				case 1:
					e.Num = (int?)rd.GetInt(1);
					break;
				case 2:
					e.Limitbegin = rd.GetDecimal(16);
					break;
				case 3:
					e.Limitend = rd.GetDecimal(16);
					break;
				case 4:
					e.RtlRub = rd.GetDecimal(16);
					break;
				case 5:
					e.RthRub = rd.GetDecimal(16);
					break;
				case 6:
					e.LimitbeginRub = rd.GetDecimal(16);
					break;
				case 7:
					e.LimitendRub = rd.GetDecimal(16);
					break;
				case 8:
					e.DiscountL = rd.GetDecimal(6);
					break;
				case 9:
					e.DiscountH = rd.GetDecimal(6);
					break;
				case 10:
					e.Rcrub = rd.GetDecimal(16);
					break;
				case 11:
					e.Changetime = rd.GetDateTime(6);
					break;
				default:
					throw new ArgumentOutOfRangeException("fieldPos", StringHelper.Put(LocalizedStrings.UnknownField, fieldPos));
			}
		}

		/// <summary>
		/// Full RmPricerange read in case order, ending with Changetime at width 6.
		/// </summary>
		private static void AssignRmPricerangeFromPtrReader(Tables.RmPricerange e, MicexPtrReader rd)
		{
			e.Asset = rd.GetString(12);
			e.Num = (int?)rd.GetInt(1);
			e.Limitbegin = rd.GetDecimal(16);
			e.Limitend = rd.GetDecimal(16);
			e.RtlRub = rd.GetDecimal(16);
			e.RthRub = rd.GetDecimal(16);
			e.LimitbeginRub = rd.GetDecimal(16);
			e.LimitendRub = rd.GetDecimal(16);
			e.DiscountL = rd.GetDecimal(6);
			e.DiscountH = rd.GetDecimal(6);
			e.Rcrub = rd.GetDecimal(16);
			e.Changetime = rd.GetDateTime(6);
		}

		/// <summary>
		/// By-position setter for RmPricerangeFirm, covering positions 0 to 8.
		/// </summary>
		private static void AssignRmPricerangeFirmFromPtrReaderByFieldPos(Tables.RmPricerangeFirm e, int fieldPos, MicexPtrReader rd)
		{
			switch (fieldPos)
			{
				case 0:
					e.Firmid = rd.GetString(12);
					break;
				case 1:
					e.Account = rd.GetString(12);
					break;
				case 2:
					e.Bankaccid = rd.GetString(12);
					break;
				case 3:
					e.Asset = rd.GetString(12);
					break;
				case 4:
					e.KExch = rd.GetDecimal(16);
					break;
				case 5:
					e.KExchSet = rd.GetDecimal(16);
					break;
				case 6:
					e.KUser = rd.GetDecimal(16);
					break;
				case 7:
					e.KUserSet = rd.GetDecimal(16);
					break;
				case 8:
					// Collateral is the only enum field in this row, read with width 1 through
					// Get<YesNos>.
					e.Collateral = rd.Get<YesNos>(1);
					break;
				default:
					throw new ArgumentOutOfRangeException("fieldPos", StringHelper.Put(LocalizedStrings.UnknownField, fieldPos));
			}
		}

		/// <summary>
		/// Full read: four width-12 identifiers, four width-16 coefficients, then Collateral.
		/// </summary>
		private static void AssignRmPricerangeFirmFromPtrReader(Tables.RmPricerangeFirm e, MicexPtrReader rd)
		{
			e.Firmid = rd.GetString(12);
			e.Account = rd.GetString(12);
			e.Bankaccid = rd.GetString(12);
			e.Asset = rd.GetString(12);
			e.KExch = rd.GetDecimal(16);
			e.KExchSet = rd.GetDecimal(16);
			e.KUser = rd.GetDecimal(16);
			e.KUserSet = rd.GetDecimal(16);
			e.Collateral = rd.Get<YesNos>(1);
		}

		/// <summary>
		/// By-position setter for Secaccint, covering positions 0 to 6.
		/// </summary>
		private static void AssignSecaccintFromPtrReaderByFieldPos(Tables.Secaccint e, int fieldPos, MicexPtrReader rd)
		{
			switch (fieldPos)
			{
				case 0:
					e.Seccode = rd.GetString(12);
					break;
				case 1:
					e.Currcode = rd.GetString(4);
					break;
				case 2:
					// The integers in this row use their own widths: 2 for Decimals and 3 for
					// Dayno.
					e.Decimals = (int?)rd.GetInt(2);
					break;
				case 3:
					e.Startdate = rd.GetDateTime(8);
					break;
				case 4:
					e.Dayno = (int?)rd.GetInt(3);
					break;
				case 5:
					e.Accint = rd.GetDecimal(16);
					break;
				case 6:
					e.Facevalue = rd.GetDecimal(16);
					break;
				default:
					throw new ArgumentOutOfRangeException("fieldPos", StringHelper.Put(LocalizedStrings.UnknownField, fieldPos));
			}
		}

		/// <summary>
		/// Full Secaccint read in case order. Currcode is the one width-4 string here.
		/// </summary>
		private static void AssignSecaccintFromPtrReader(Tables.Secaccint e, MicexPtrReader rd)
		{
			e.Seccode = rd.GetString(12);
			e.Currcode = rd.GetString(4);
			e.Decimals = (int?)rd.GetInt(2);
			e.Startdate = rd.GetDateTime(8);
			e.Dayno = (int?)rd.GetInt(3);
			e.Accint = rd.GetDecimal(16);
			e.Facevalue = rd.GetDecimal(16);
		}

		/// <summary>
		/// By-position setter for Sectransfers, covering positions 0 to 20, the largest range among
		/// these setters. As elsewhere, the case number is the field's place in the full read
		/// below.
		/// </summary>
		private static void AssignSectransfersFromPtrReaderByFieldPos(Tables.Sectransfers e, int fieldPos, MicexPtrReader rd)
		{
			switch (fieldPos)
			{
				case 0:
					e.Orderno = (long?)rd.GetLong(12);
					break;
				case 1:
					e.Ordertime = rd.GetDateTime(6);
					break;
				case 2:
					e.Status = rd.Get<OrderStatuses>(1);
					break;
				case 3:
					// Buysell here uses SecTransferBuySells, not the BuySells enum of the repo
					// rows, and Status uses OrderStatuses.
					e.Buysell = rd.Get<SecTransferBuySells>(1);
					break;
				case 4:
					// Brokerref is the only width-20 field in this file.
					e.Brokerref = rd.GetString(20);
					break;
				case 5:
					e.Userid = rd.GetString(12);
					break;
				case 6:
					e.Firmid = rd.GetString(12);
					break;
				case 7:
					e.Cpfirmid = rd.GetString(12);
					break;
				case 8:
					e.Account = rd.GetString(12);
					break;
				case 9:
					e.Secboard = rd.GetString(4);
					break;
				case 10:
					e.Seccode = rd.GetString(12);
					break;
				case 11:
					e.Quantity = (long?)rd.GetLong(10);
					break;
				case 12:
					// Matchref is a string of width 10, the same width used for the numeric
					// Quantity and Balance.
					e.Matchref = rd.GetString(10);
					break;
				case 13:
					e.Value = rd.GetDecimal(16);
					break;
				case 14:
					e.Extref = rd.GetString(12);
					break;
				case 15:
					e.Withdrawtime = rd.GetDateTime(6);
					break;
				case 16:
					e.Bankaccid = rd.GetString(12);
					break;
				case 17:
					e.Balance = (long?)rd.GetLong(10);
					break;
				case 18:
					e.Currencyid = rd.GetString(4);
					break;
				case 19:
					e.Bankid = rd.GetString(12);
					break;
				case 20:
					e.Clientcode = rd.GetString(12);
					break;
				default:
					throw new ArgumentOutOfRangeException("fieldPos", StringHelper.Put(LocalizedStrings.UnknownField, fieldPos));
			}
		}

		/// <summary>
		/// Sequential read of all 21 Sectransfers fields, with every width matching its case above.
		/// A change to one field's width or place must be made both here and in the by-position
		/// switch.
		/// </summary>
		private static void AssignSectransfersFromPtrReader(Tables.Sectransfers e, MicexPtrReader rd)
		{
			e.Orderno = (long?)rd.GetLong(12);
			e.Ordertime = rd.GetDateTime(6);
			e.Status = rd.Get<OrderStatuses>(1);
			e.Buysell = rd.Get<SecTransferBuySells>(1);
			e.Brokerref = rd.GetString(20);
			e.Userid = rd.GetString(12);
			e.Firmid = rd.GetString(12);
			e.Cpfirmid = rd.GetString(12);
			e.Account = rd.GetString(12);
			e.Secboard = rd.GetString(4);
			e.Seccode = rd.GetString(12);
			e.Quantity = (long?)rd.GetLong(10);
			e.Matchref = rd.GetString(10);
			e.Value = rd.GetDecimal(16);
			e.Extref = rd.GetString(12);
			e.Withdrawtime = rd.GetDateTime(6);
			e.Bankaccid = rd.GetString(12);
			e.Balance = (long?)rd.GetLong(10);
			e.Currencyid = rd.GetString(4);
			e.Bankid = rd.GetString(12);
			e.Clientcode = rd.GetString(12);
		}
	}
}
