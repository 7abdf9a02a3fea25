/*
 * Fills exchange table row objects (auction statistics, banks, accounts, boards, firms, trades and
 * others) from a MicexPtrReader, as static helpers on the MicexClient partial class. Each table
 * has two methods. One reads the whole record in a fixed order. The other sets a single property
 * chosen by its zero-based field index. Reads pass no offsets, so each call takes the next field
 * from the reader, and the order of statements is the record layout. The switch cases and the
 * sequential statements must match in field order, reader method, type argument and width, or a
 * field read alone would differ from the same field read within a full record.
 */
namespace StockSharp.Micex.Native
{
	using System;

	using Ecng.Collections;
	using Ecng.Common;
	using Ecng.Interop;

	using StockSharp.Localization;
	using StockSharp.Logging;
	using StockSharp.Messages;
	using StockSharp.Micex.Native.Tables;

	public partial class MicexClient : BaseLogReceiver
	{
		/// <summary>
		/// Sets one Auctstats property by its zero-based index. Indexes 0 to 12 map, in order, to
		/// the thirteen reads in ReadAuctstats. For example, index 6 reads Auctprice with
		/// GetDecimal(9), which is the seventh statement there.
		/// </summary>
		private static void ReadAuctstatsField(Auctstats obj, int index, MicexPtrReader reader)
		{
			switch (index)
			{
				case 0:
					// The type argument is a nullable enum, so Period can end up holding no value.
					// Bankacc.Status, by contrast, is read as non-nullable Statuses.
					obj.Period = reader.Get<Periods?>(1);
					return;
				case 1:
					obj.Secboard = reader.GetString(4);
					return;
				case 2:
					obj.Seccode = reader.GetString(12);
					return;
				case 3:
					// The three time fields use width 6, while settle dates elsewhere in this
					// class use GetDateTime(8). Keep each width equal to the one used on the
					// matching line of the full reader.
					obj.Plannedtime = reader.GetDateTime(6);
					return;
				case 4:
					obj.Starttime = reader.GetDateTime(6);
					return;
				case 5:
					obj.Endtime = reader.GetDateTime(6);
					return;
				case 6:
					obj.Auctprice = reader.GetDecimal(9);
					return;
				case 7:
					obj.Value = reader.GetDecimal(16);
					return;
				case 8:
					obj.Volume = reader.GetLong(16);
					return;
				case 9:
					obj.Numtrades = reader.GetInt(9);
					return;
				case 10:
					obj.Imbalance = reader.GetLong(16);
					return;
				case 11:
					obj.Marketvolb = reader.GetLong(16);
					return;
				case 12:
					obj.Marketvols = reader.GetLong(16);
					return;
				// Any index outside 0 to 12 throws here, for example 13 or -1. The localized
				// unknown-field message carries the bad index. The valid range equals the number
				// of assignments in ReadAuctstats, so adding a field means adding both a case and
				// a statement.
				default:
					throw new ArgumentOutOfRangeException(nameof(index), LocalizedStrings.UnknownField.Put(index));
			}
		}

		/// <summary>
		/// Reads all thirteen fields in the same order as the cases above. Removing or reordering a
		/// statement shifts every later field onto the wrong position in the record.
		/// </summary>
		private static void ReadAuctstats(Auctstats obj, MicexPtrReader reader)
		{
			obj.Period = reader.Get<Periods?>(1);
			obj.Secboard = reader.GetString(4);
			obj.Seccode = reader.GetString(12);
			obj.Plannedtime = reader.GetDateTime(6);
			obj.Starttime = reader.GetDateTime(6);
			obj.Endtime = reader.GetDateTime(6);
			obj.Auctprice = reader.GetDecimal(9);
			obj.Value = reader.GetDecimal(16);
			obj.Volume = reader.GetLong(16);
			obj.Numtrades = reader.GetInt(9);
			obj.Imbalance = reader.GetLong(16);
			obj.Marketvolb = reader.GetLong(16);
			obj.Marketvols = reader.GetLong(16);
		}

		/// <summary>
		/// Accepts only indexes 0 to 2, one per Bank field. Bankname uses the widest string width
		/// in this table, 120.
		/// </summary>
		private static void ReadBankField(Bank obj, int index, MicexPtrReader reader)
		{
			switch (index)
			{
				case 0:
					obj.Bankid = reader.GetString(12);
					return;
				case 1:
					obj.Shortname = reader.GetString(12);
					return;
				case 2:
					obj.Bankname = reader.GetString(120);
					return;
				default:
					throw new ArgumentOutOfRangeException(nameof(index), LocalizedStrings.UnknownField.Put(index));
			}
		}

		/// <summary>
		/// Has the same three string reads in case order. Bankid and Shortname both use width 12.
		/// </summary>
		private static void ReadBank(Bank obj, MicexPtrReader reader)
		{
			obj.Bankid = reader.GetString(12);
			obj.Shortname = reader.GetString(12);
			obj.Bankname = reader.GetString(120);
		}

		/// <summary>
		/// Indexes 0 to 5 cover the six Bankacc fields. Index 6 or higher falls to the default case
		/// and throws.
		/// </summary>
		private static void ReadBankaccField(Bankacc obj, int index, MicexPtrReader reader)
		{
			switch (index)
			{
				case 0:
					obj.Bankaccid = reader.GetString(12);
					return;
				case 1:
					obj.Firmid = reader.GetString(12);
					return;
				case 2:
					obj.Description = reader.GetString(30);
					return;
				case 3:
					// Defaulter, Status and Fullcoveredbuy are each one-width enum reads with
					// non-nullable type arguments.
					obj.Defaulter = reader.Get<YesNos>(1);
					return;
				case 4:
					obj.Status = reader.Get<Statuses>(1);
					return;
				case 5:
					obj.Fullcoveredbuy = reader.Get<YesNos>(1);
					return;
				default:
					throw new ArgumentOutOfRangeException(nameof(index), LocalizedStrings.UnknownField.Put(index));
			}
		}

		/// <summary>
		/// Reads the three strings first and then the three enums, in the same order as cases 0 to
		/// 5.
		/// </summary>
		private static void ReadBankacc(Bankacc obj, MicexPtrReader reader)
		{
			obj.Bankaccid = reader.GetString(12);
			obj.Firmid = reader.GetString(12);
			obj.Description = reader.GetString(30);
			obj.Defaulter = reader.Get<YesNos>(1);
			obj.Status = reader.Get<Statuses>(1);
			obj.Fullcoveredbuy = reader.Get<YesNos>(1);
		}

		/// <summary>
		/// Bankuse repeats Bankaccid, Firmid and Bankid at width 12. Realaccount is read at width
		/// 120, and index 5 reads Currcode as a string of width 4.
		/// </summary>
		private static void ReadBankuseField(Bankuse obj, int index, MicexPtrReader reader)
		{
			switch (index)
			{
				case 0:
					obj.Bankaccid = reader.GetString(12);
					return;
				case 1:
					obj.Firmid = reader.GetString(12);
					return;
				case 2:
					obj.Bankid = reader.GetString(12);
					return;
				case 3:
					obj.Realaccount = reader.GetString(120);
					return;
				case 4:
					obj.Description = reader.GetString(30);
					return;
				case 5:
					obj.Currcode = reader.GetString(4);
					return;
				default:
					throw new ArgumentOutOfRangeException(nameof(index), LocalizedStrings.UnknownField.Put(index));
			}
		}

		/// <summary>
		/// Reads six string fields in sequence. Because every field here is a string, a misordered
		/// line would still run but would fill the wrong properties.
		/// </summary>
		private static void ReadBankuse(Bankuse obj, MicexPtrReader reader)
		{
			obj.Bankaccid = reader.GetString(12);
			obj.Firmid = reader.GetString(12);
			obj.Bankid = reader.GetString(12);
			obj.Realaccount = reader.GetString(120);
			obj.Description = reader.GetString(30);
			obj.Currcode = reader.GetString(4);
		}

		/// <summary>
		/// Indexes 0 to 3 select the four Bcmessages fields.
		/// </summary>
		private static void ReadBcmessagesField(Bcmessages obj, int index, MicexPtrReader reader)
		{
			switch (index)
			{
				case 0:
					// Urgency, like Auctstats.Period, uses a nullable enum type argument.
					obj.Urgency = reader.Get<Urgencys?>(1);
					return;
				case 1:
					obj.Fromuser = reader.GetString(12);
					return;
				case 2:
					// Msgtime is taken with GetString(8), not GetDateTime, so the property holds
					// the raw text of the time.
					obj.Msgtime = reader.GetString(8);
					return;
				case 3:
					obj.Msgtext = reader.GetString(256);
					return;
				default:
					throw new ArgumentOutOfRangeException(nameof(index), LocalizedStrings.UnknownField.Put(index));
			}
		}

		/// <summary>
		/// Reads four fields in order. Msgtext is last and widest, at width 256.
		/// </summary>
		private static void ReadBcmessages(Bcmessages obj, MicexPtrReader reader)
		{
			obj.Urgency = reader.Get<Urgencys?>(1);
			obj.Fromuser = reader.GetString(12);
			obj.Msgtime = reader.GetString(8);
			obj.Msgtext = reader.GetString(256);
		}

		/// <summary>
		/// Indexes 0 to 5 map to the six Boards fields. Boardid, Currcode and Marketid each use
		/// width 4.
		/// </summary>
		private static void ReadBoardsField(Boards obj, int index, MicexPtrReader reader)
		{
			switch (index)
			{
				case 0:
					obj.Boardid = reader.GetString(4);
					return;
				case 1:
					obj.Boardname = reader.GetString(30);
					return;
				case 2:
					obj.Status = reader.Get<Statuses>(1);
					return;
				case 3:
					obj.Currcode = reader.GetString(4);
					return;
				case 4:
					obj.Marketid = reader.GetString(4);
					return;
				case 5:
					obj.Latname = reader.GetString(30);
					return;
				default:
					throw new ArgumentOutOfRangeException(nameof(index), LocalizedStrings.UnknownField.Put(index));
			}
		}

		/// <summary>
		/// Reads the six Boards fields in the same order. Status sits between the two name-like
		/// strings and the codes.
		/// </summary>
		private static void ReadBoards(Boards obj, MicexPtrReader reader)
		{
			obj.Boardid = reader.GetString(4);
			obj.Boardname = reader.GetString(30);
			obj.Status = reader.Get<Statuses>(1);
			obj.Currcode = reader.GetString(4);
			obj.Marketid = reader.GetString(4);
			obj.Latname = reader.GetString(30);
		}

		/// <summary>
		/// CcpHold has thirteen fields, indexes 0 to 12. The five identifier strings come first,
		/// then the settle date, then numeric amounts, all at width 16.
		/// </summary>
		private static void ReadCcpHoldField(CcpHold obj, int index, MicexPtrReader reader)
		{
			switch (index)
			{
				case 0:
					obj.Firmid = reader.GetString(12);
					return;
				case 1:
					obj.Account = reader.GetString(12);
					return;
				case 2:
					obj.Bankaccid = reader.GetString(12);
					return;
				case 3:
					obj.Depaccid = reader.GetString(12);
					return;
				case 4:
					obj.Seccode = reader.GetString(12);
					return;
				case 5:
					// Settledate uses width 8, unlike the width 6 used for time fields in
					// Auctstats and Dpauctions.
					obj.Settledate = reader.GetDateTime(8);
					return;
				case 6:
					obj.Qty = reader.GetLong(16);
					return;
				case 7:
					obj.Qtybuy = reader.GetLong(16);
					return;
				case 8:
					obj.Qtysell = reader.GetLong(16);
					return;
				case 9:
					obj.Netto = reader.GetDecimal(16);
					return;
				case 10:
					obj.Debit = reader.GetDecimal(16);
					return;
				case 11:
					obj.Credit = reader.GetDecimal(16);
					return;
				case 12:
					// Plannedcovered is read as a long here. CcpPosn reads a property of the same
					// name as a decimal, so the two cases are not interchangeable.
					obj.Plannedcovered = reader.GetLong(16);
					return;
				default:
					throw new ArgumentOutOfRangeException(nameof(index), LocalizedStrings.UnknownField.Put(index));
			}
		}

		/// <summary>
		/// Reads the thirteen CcpHold fields in case order. Quantities use GetLong and money-like
		/// amounts use GetDecimal, all at width 16.
		/// </summary>
		private static void ReadCcpHold(CcpHold obj, MicexPtrReader reader)
		{
			obj.Firmid = reader.GetString(12);
			obj.Account = reader.GetString(12);
			obj.Bankaccid = reader.GetString(12);
			obj.Depaccid = reader.GetString(12);
			obj.Seccode = reader.GetString(12);
			obj.Settledate = reader.GetDateTime(8);
			obj.Qty = reader.GetLong(16);
			obj.Qtybuy = reader.GetLong(16);
			obj.Qtysell = reader.GetLong(16);
			obj.Netto = reader.GetDecimal(16);
			obj.Debit = reader.GetDecimal(16);
			obj.Credit = reader.GetDecimal(16);
			obj.Plannedcovered = reader.GetLong(16);
		}

		/// <summary>
		/// CcpIndicative has fifteen fields, so valid indexes run from 0 to 14 and 15 throws.
		/// </summary>
		private static void ReadCcpIndicativeField(CcpIndicative obj, int index, MicexPtrReader reader)
		{
			switch (index)
			{
				case 0:
					obj.Seccode = reader.GetString(12);
					return;
				case 1:
					obj.Settledate = reader.GetDateTime(8);
					return;
				case 2:
					// Ccpnum is read with GetInt at width 1, the narrowest integer read in this
					// class.
					obj.Ccpnum = reader.GetInt(1);
					return;
				case 3:
					obj.Qtybegin = reader.GetLong(16);
					return;
				case 4:
					obj.Qtyend = reader.GetLong(16);
					return;
				case 5:
					// Discount uses width 5, while the other decimals in this record use width 16.
					obj.Discount = reader.GetDecimal(5);
					return;
				case 6:
					obj.RepolrateRub = reader.GetDecimal(16);
					return;
				case 7:
					obj.RepocrateRub = reader.GetDecimal(16);
					return;
				case 8:
					obj.RepohrateRub = reader.GetDecimal(16);
					return;
				case 9:
					obj.Repolrate = reader.GetDecimal(16);
					return;
				case 10:
					obj.Repocrate = reader.GetDecimal(16);
					return;
				case 11:
					obj.Repohrate = reader.GetDecimal(16);
					return;
				case 12:
					obj.QtybeginRub = reader.GetDecimal(16);
					return;
				case 13:
					obj.QtyendRub = reader.GetDecimal(16);
					return;
				case 14:
					obj.Settleprice = reader.GetDecimal(16);
					return;
				default:
					throw new ArgumentOutOfRangeException(nameof(index), LocalizedStrings.UnknownField.Put(index));
			}
		}

		/// <summary>
		/// Reads all fifteen fields in case order. The rate fields come in two groups of three,
		/// with the Rub-suffixed group first, and that order must be kept.
		/// </summary>
		private static void ReadCcpIndicative(CcpIndicative obj, MicexPtrReader reader)
		{
			obj.Seccode = reader.GetString(12);
			obj.Settledate = reader.GetDateTime(8);
			obj.Ccpnum = reader.GetInt(1);
			obj.Qtybegin = reader.GetLong(16);
			obj.Qtyend = reader.GetLong(16);
			obj.Discount = reader.GetDecimal(5);
			obj.RepolrateRub = reader.GetDecimal(16);
			obj.RepocrateRub = reader.GetDecimal(16);
			obj.RepohrateRub = reader.GetDecimal(16);
			obj.Repolrate = reader.GetDecimal(16);
			obj.Repocrate = reader.GetDecimal(16);
			obj.Repohrate = reader.GetDecimal(16);
			obj.QtybeginRub = reader.GetDecimal(16);
			obj.QtyendRub = reader.GetDecimal(16);
			obj.Settleprice = reader.GetDecimal(16);
		}

		/// <summary>
		/// CcpPosn accepts indexes 0 to 6. The last four are decimals of width 16.
		/// </summary>
		private static void ReadCcpPosnField(CcpPosn obj, int index, MicexPtrReader reader)
		{
			switch (index)
			{
				case 0:
					obj.Firmid = reader.GetString(12);
					return;
				case 1:
					obj.Bankaccid = reader.GetString(12);
					return;
				case 2:
					obj.Settledate = reader.GetDateTime(8);
					return;
				case 3:
					obj.Netto = reader.GetDecimal(16);
					return;
				case 4:
					obj.Debit = reader.GetDecimal(16);
					return;
				case 5:
					obj.Credit = reader.GetDecimal(16);
					return;
				case 6:
					// Plannedcovered is a decimal here, which differs from CcpHold's long read.
					obj.Plannedcovered = reader.GetDecimal(16);
					return;
				default:
					throw new ArgumentOutOfRangeException(nameof(index), LocalizedStrings.UnknownField.Put(index));
			}
		}

		/// <summary>
		/// Reads the seven CcpPosn fields in case order.
		/// </summary>
		private static void ReadCcpPosn(CcpPosn obj, MicexPtrReader reader)
		{
			obj.Firmid = reader.GetString(12);
			obj.Bankaccid = reader.GetString(12);
			obj.Settledate = reader.GetDateTime(8);
			obj.Netto = reader.GetDecimal(16);
			obj.Debit = reader.GetDecimal(16);
			obj.Credit = reader.GetDecimal(16);
			obj.Plannedcovered = reader.GetDecimal(16);
		}

		/// <summary>
		/// CcpPricerange shares Seccode, Ccpnum, Qtybegin, Qtyend and Discount with CcpIndicative,
		/// at the same widths and positions 0 to 4. After that the layout differs.
		/// </summary>
		private static void ReadCcpPricerangeField(CcpPricerange obj, int index, MicexPtrReader reader)
		{
			switch (index)
			{
				case 0:
					obj.Seccode = reader.GetString(12);
					return;
				case 1:
					obj.Ccpnum = reader.GetInt(1);
					return;
				case 2:
					obj.Qtybegin = reader.GetLong(16);
					return;
				case 3:
					obj.Qtyend = reader.GetLong(16);
					return;
				case 4:
					obj.Discount = reader.GetDecimal(5);
					return;
				case 5:
					obj.RtlRub = reader.GetDecimal(16);
					return;
				case 6:
					obj.RthRub = reader.GetDecimal(16);
					return;
				case 7:
					obj.QtybeginRub = reader.GetDecimal(16);
					return;
				case 8:
					obj.QtyendRub = reader.GetDecimal(16);
					return;
				default:
					throw new ArgumentOutOfRangeException(nameof(index), LocalizedStrings.UnknownField.Put(index));
			}
		}

		/// <summary>
		/// Reads nine fields in order, from Seccode through QtyendRub.
		/// </summary>
		private static void ReadCcpPricerange(CcpPricerange obj, MicexPtrReader reader)
		{
			obj.Seccode = reader.GetString(12);
			obj.Ccpnum = reader.GetInt(1);
			obj.Qtybegin = reader.GetLong(16);
			obj.Qtyend = reader.GetLong(16);
			obj.Discount = reader.GetDecimal(5);
			obj.RtlRub = reader.GetDecimal(16);
			obj.RthRub = reader.GetDecimal(16);
			obj.QtybeginRub = reader.GetDecimal(16);
			obj.QtyendRub = reader.GetDecimal(16);
		}

		/// <summary>
		/// CcpSec accepts indexes 0 to 12. Its rate fields come in a different order from
		/// CcpIndicative's: Repocrate before Repolrate.
		/// </summary>
		private static void ReadCcpSecField(CcpSec obj, int index, MicexPtrReader reader)
		{
			switch (index)
			{
				case 0:
					obj.Seccode = reader.GetString(12);
					return;
				case 1:
					obj.Rc = reader.GetDecimal(16);
					return;
				case 2:
					obj.Rcrub = reader.GetDecimal(16);
					return;
				case 3:
					// Decimals is read with GetInt at width 2.
					obj.Decimals = reader.GetInt(2);
					return;
				case 4:
					obj.Discount = reader.GetDecimal(5);
					return;
				case 5:
					obj.RtlRub = reader.GetDecimal(16);
					return;
				case 6:
					obj.RthRub = reader.GetDecimal(16);
					return;
				case 7:
					obj.QtyendRub = reader.GetDecimal(16);
					return;
				case 8:
					obj.Repocrate = reader.GetDecimal(16);
					return;
				case 9:
					obj.Repolrate = reader.GetDecimal(16);
					return;
				case 10:
					obj.Repohrate = reader.GetDecimal(16);
					return;
				case 11:
					obj.Lpenrate = reader.GetDecimal(16);
					return;
				case 12:
					obj.Hpenrate = reader.GetDecimal(16);
					return;
				default:
					throw new ArgumentOutOfRangeException(nameof(index), LocalizedStrings.UnknownField.Put(index));
			}
		}

		/// <summary>
		/// Reads the thirteen CcpSec fields in case order. Mixing up the similar rate names would
		/// misassign values without any error, since all of them are decimals of width 16.
		/// </summary>
		private static void ReadCcpSec(CcpSec obj, MicexPtrReader reader)
		{
			obj.Seccode = reader.GetString(12);
			obj.Rc = reader.GetDecimal(16);
			obj.Rcrub = reader.GetDecimal(16);
			obj.Decimals = reader.GetInt(2);
			obj.Discount = reader.GetDecimal(5);
			obj.RtlRub = reader.GetDecimal(16);
			obj.RthRub = reader.GetDecimal(16);
			obj.QtyendRub = reader.GetDecimal(16);
			obj.Repocrate = reader.GetDecimal(16);
			obj.Repolrate = reader.GetDecimal(16);
			obj.Repohrate = reader.GetDecimal(16);
			obj.Lpenrate = reader.GetDecimal(16);
			obj.Hpenrate = reader.GetDecimal(16);
		}

		/// <summary>
		/// Clientcodes has three string fields, at indexes 0 to 2.
		/// </summary>
		private static void ReadClientcodesField(Clientcodes obj, int index, MicexPtrReader reader)
		{
			switch (index)
			{
				case 0:
					obj.Clientcode = reader.GetString(12);
					return;
				case 1:
					obj.Details = reader.GetString(20);
					return;
				case 2:
					// Clienttype is kept as a two-width string rather than an enum.
					obj.Clienttype = reader.GetString(2);
					return;
				default:
					throw new ArgumentOutOfRangeException(nameof(index), LocalizedStrings.UnknownField.Put(index));
			}
		}

		/// <summary>
		/// Reads the three Clientcodes strings in order.
		/// </summary>
		private static void ReadClientcodes(Clientcodes obj, MicexPtrReader reader)
		{
			obj.Clientcode = reader.GetString(12);
			obj.Details = reader.GetString(20);
			obj.Clienttype = reader.GetString(2);
		}

		/// <summary>
		/// Currency accepts indexes 0 to 2.
		/// </summary>
		private static void ReadCurrencyField(Currency obj, int index, MicexPtrReader reader)
		{
			switch (index)
			{
				case 0:
					obj.Currcode = reader.GetString(4);
					return;
				case 1:
					obj.Currencyname = reader.GetString(30);
					return;
				case 2:
					// Crossrate is read as a string of width 10, not as a decimal.
					obj.Crossrate = reader.GetString(10);
					return;
				default:
					throw new ArgumentOutOfRangeException(nameof(index), LocalizedStrings.UnknownField.Put(index));
			}
		}

		/// <summary>
		/// Reads the three Currency strings in case order.
		/// </summary>
		private static void ReadCurrency(Currency obj, MicexPtrReader reader)
		{
			obj.Currcode = reader.GetString(4);
			obj.Currencyname = reader.GetString(30);
			obj.Crossrate = reader.GetString(10);
		}

		/// <summary>
		/// Dpauctions has twelve fields, at indexes 0 to 11. Its layout resembles Auctstats but has
		/// no leading Period field, so the same property sits at a different index. For example,
		/// Auctprice is index 8 here and index 6 there.
		/// </summary>
		private static void ReadDpauctionsField(Dpauctions obj, int index, MicexPtrReader reader)
		{
			switch (index)
			{
				case 0:
					obj.Secboard = reader.GetString(4);
					return;
				case 1:
					obj.Seccode = reader.GetString(12);
					return;
				case 2:
					obj.Plannedtime = reader.GetDateTime(6);
					return;
				case 3:
					obj.Starttime = reader.GetDateTime(6);
					return;
				case 4:
					obj.Endtime = reader.GetDateTime(6);
					return;
				case 5:
					// The four price fields use width 9, while Value uses width 16.
					obj.Lcurrentprice = reader.GetDecimal(9);
					return;
				case 6:
					obj.Priceboundup = reader.GetDecimal(9);
					return;
				case 7:
					obj.Pricebounddown = reader.GetDecimal(9);
					return;
				case 8:
					obj.Auctprice = reader.GetDecimal(9);
					return;
				case 9:
					obj.Value = reader.GetDecimal(16);
					return;
				case 10:
					obj.Volume = reader.GetLong(16);
					return;
				case 11:
					obj.Numtrades = reader.GetInt(9);
					return;
				default:
					throw new ArgumentOutOfRangeException(nameof(index), LocalizedStrings.UnknownField.Put(index));
			}
		}

		/// <summary>
		/// Reads the twelve Dpauctions fields in case order.
		/// </summary>
		private static void ReadDpauctions(Dpauctions obj, MicexPtrReader reader)
		{
			obj.Secboard = reader.GetString(4);
			obj.Seccode = reader.GetString(12);
			obj.Plannedtime = reader.GetDateTime(6);
			obj.Starttime = reader.GetDateTime(6);
			obj.Endtime = reader.GetDateTime(6);
			obj.Lcurrentprice = reader.GetDecimal(9);
			obj.Priceboundup = reader.GetDecimal(9);
			obj.Pricebounddown = reader.GetDecimal(9);
			obj.Auctprice = reader.GetDecimal(9);
			obj.Value = reader.GetDecimal(16);
			obj.Volume = reader.GetLong(16);
			obj.Numtrades = reader.GetInt(9);
		}

		/// <summary>
		/// ExtOrderbook accepts indexes 0 to 7.
		/// </summary>
		private static void ReadExtOrderbookField(ExtOrderbook obj, int index, MicexPtrReader reader)
		{
			switch (index)
			{
				case 0:
					obj.Secboard = reader.GetString(4);
					return;
				case 1:
					obj.Seccode = reader.GetString(12);
					return;
				case 2:
					obj.Buysell = reader.Get<BuySells>(1);
					return;
				case 3:
					obj.Price = reader.GetDecimal(9);
					return;
				case 4:
					obj.Activationtime = reader.GetDateTime(6);
					return;
				case 5:
					// Quantity uses GetLong(10), narrower than the width 16 used for volumes in
					// the other tables.
					obj.Quantity = reader.GetLong(10);
					return;
				case 6:
					obj.Yield = reader.GetDecimal(9);
					return;
				case 7:
					obj.Repovalue = reader.GetDecimal(16);
					return;
				default:
					throw new ArgumentOutOfRangeException(nameof(index), LocalizedStrings.UnknownField.Put(index));
			}
		}

		/// <summary>
		/// Reads the eight ExtOrderbook fields in case order.
		/// </summary>
		private static void ReadExtOrderbook(ExtOrderbook obj, MicexPtrReader reader)
		{
			obj.Secboard = reader.GetString(4);
			obj.Seccode = reader.GetString(12);
			obj.Buysell = reader.Get<BuySells>(1);
			obj.Price = reader.GetDecimal(9);
			obj.Activationtime = reader.GetDateTime(6);
			obj.Quantity = reader.GetLong(10);
			obj.Yield = reader.GetDecimal(9);
			obj.Repovalue = reader.GetDecimal(16);
		}

		/// <summary>
		/// ExtTrades is the largest table here, with eighteen fields at indexes 0 to 17.
		/// </summary>
		private static void ReadExtTradesField(ExtTrades obj, int index, MicexPtrReader reader)
		{
			switch (index)
			{
				case 0:
					// Tradeno is read with GetLong at width 12.
					obj.Tradeno = reader.GetLong(12);
					return;
				case 1:
					obj.Time = reader.GetDateTime(6);
					return;
				case 2:
					obj.Secboard = reader.GetString(4);
					return;
				case 3:
					obj.Seccode = reader.GetString(12);
					return;
				case 4:
					obj.Userid = reader.GetString(12);
					return;
				case 5:
					obj.Firmid = reader.GetString(12);
					return;
				case 6:
					obj.Lprice = reader.GetDecimal(16);
					return;
				case 7:
					obj.Lqty = reader.GetLong(16);
					return;
				case 8:
					// Currcode is read as the CurrCodes enum at width 4, while Bankuse, Boards and
					// Currency read a field of the same name as a string.
					obj.Currcode = reader.Get<CurrCodes>(4);
					return;
				case 9:
					obj.Buysell = reader.Get<BuySells>(1);
					return;
				case 10:
					obj.Exttradestatus = reader.Get<ExtTradeStatuses>(1);
					return;
				case 11:
					obj.Foraccount = reader.Get<OwnClis>(1);
					return;
				case 12:
					obj.Largetrade = reader.Get<YesNos>(1);
					return;
				case 13:
					obj.Settledate = reader.GetDateTime(8);
					return;
				case 14:
					obj.Settlecode = reader.GetString(12);
					return;
				case 15:
					obj.Regnumber = reader.GetString(20);
					return;
				case 16:
					obj.Brokerref = reader.GetString(20);
					return;
				case 17:
					obj.Extref = reader.GetString(12);
					return;
				default:
					throw new ArgumentOutOfRangeException(nameof(index), LocalizedStrings.UnknownField.Put(index));
			}
		}

		/// <summary>
		/// Reads all eighteen ExtTrades fields in case order. Five one-width enum reads sit between
		/// Currcode and Settledate.
		/// </summary>
		private static void ReadExtTrades(ExtTrades obj, MicexPtrReader reader)
		{
			obj.Tradeno = reader.GetLong(12);
			obj.Time = reader.GetDateTime(6);
			obj.Secboard = reader.GetString(4);
			obj.Seccode = reader.GetString(12);
			obj.Userid = reader.GetString(12);
			obj.Firmid = reader.GetString(12);
			obj.Lprice = reader.GetDecimal(16);
			obj.Lqty = reader.GetLong(16);
			obj.Currcode = reader.Get<CurrCodes>(4);
			obj.Buysell = reader.Get<BuySells>(1);
			obj.Exttradestatus = reader.Get<ExtTradeStatuses>(1);
			obj.Foraccount = reader.Get<OwnClis>(1);
			obj.Largetrade = reader.Get<YesNos>(1);
			obj.Settledate = reader.GetDateTime(8);
			obj.Settlecode = reader.GetString(12);
			obj.Regnumber = reader.GetString(20);
			obj.Brokerref = reader.GetString(20);
			obj.Extref = reader.GetString(12);
		}

		/// <summary>
		/// Firms accepts indexes 0 to 4.
		/// </summary>
		private static void ReadFirmsField(Firms obj, int index, MicexPtrReader reader)
		{
			switch (index)
			{
				case 0:
					obj.Firmid = reader.GetString(12);
					return;
				case 1:
					obj.Firmname = reader.GetString(30);
					return;
				case 2:
					obj.Status = reader.Get<Statuses>(1);
					return;
				case 3:
					obj.Exchange = reader.GetString(4);
					return;
				case 4:
					obj.Fullcoveredflag = reader.Get<YesNos>(1);
					return;
				default:
					throw new ArgumentOutOfRangeException(nameof(index), LocalizedStrings.UnknownField.Put(index));
			}
		}

		/// <summary>
		/// Reads the five Firms fields in case order. Status and Fullcoveredflag are the one-width
		/// enum reads.
		/// </summary>
		private static void ReadFirms(Firms obj, MicexPtrReader reader)
		{
			obj.Firmid = reader.GetString(12);
			obj.Firmname = reader.GetString(30);
			obj.Status = reader.Get<Statuses>(1);
			obj.Exchange = reader.GetString(4);
			obj.Fullcoveredflag = reader.Get<YesNos>(1);
		}
	}
}
