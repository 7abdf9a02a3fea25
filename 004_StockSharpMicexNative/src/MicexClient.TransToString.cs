/*
 * Turns a MICEX transaction object into the flat text record the gateway reads. TransToString
 * chooses a formatter by the transaction's runtime type. Each FormatInput overload then chooses a
 * field layout by the current Interface value and builds the record by joining fixed-width fields
 * in a set order. Types that carry rates or prices also receive the decimals count; in the
 * formatters here it reaches only the ToDesc9 calls. Both choices fail loudly rather than return a
 * partial record: an unlisted type raises NotSupportedException, and an unlisted Interface raises
 * InvalidOperationException.
 */
namespace StockSharp.Micex.Native
{
	using System;

	using Ecng.Common;

	using StockSharp.Logging;
	using StockSharp.Localization;

	using StockSharp.Micex.Native.Transactions;

	public partial class MicexClient : BaseLogReceiver
	{
		/// <summary>
		/// Maps a transaction to its fixed-width record for the current Interface. The decimals are forwarded
		/// to the overloads that take them. Types that no branch handles
		/// throw NotSupportedException.
		/// </summary>
		private string TransToString(BaseTransaction trans, int decimals)
		{
			// The null check must come first. Every 'is' test below is false for null, so a null
			// would fall through to the final throw, where trans.GetType() would raise
			// NullReferenceException in place of a clear argument error.
			if (trans == null)
				throw new ArgumentNullException(nameof(trans));

			// The first matching 'is' test wins, so if one listed type derives from another, the
			// derived type must be tested before its base.
			if (trans is AuctionMktOrder)
				return FormatInput((AuctionMktOrder)trans);

			if (trans is CancelTrade)
				return FormatInput((CancelTrade)trans);

			// Whether a type is formatted with decimals is fixed per branch here. Moving a type
			// between the two kinds of call also means changing which FormatInput overload it
			// matches.
			if (trans is CcpRepoComplexNegdeal)
				return FormatInput((CcpRepoComplexNegdeal)trans, decimals);

			if (trans is CcpRepoNegdeal)
				return FormatInput((CcpRepoNegdeal)trans, decimals);

			if (trans is CcpRepoOrder)
				return FormatInput((CcpRepoOrder)trans, decimals);

			if (trans is ChangeLanguage)
				return FormatInput((ChangeLanguage)trans);

			if (trans is ChangePassword)
				return FormatInput((ChangePassword)trans);

			if (trans is ComplexNegdeal)
				return FormatInput((ComplexNegdeal)trans, decimals);

			if (trans is ComplexReport)
				return FormatInput((ComplexReport)trans);

			if (trans is ComplexTransfer)
				return FormatInput((ComplexTransfer)trans);

			if (trans is ConfirmReport)
				return FormatInput((ConfirmReport)trans);

			if (trans is ExtRepoComplexNegdeal)
				return FormatInput((ExtRepoComplexNegdeal)trans, decimals);

			if (trans is ExtRepoNegdeal)
				return FormatInput((ExtRepoNegdeal)trans, decimals);

			if (trans is ExtRepoQuote)
				return FormatInput((ExtRepoQuote)trans, decimals);

			if (trans is ExtTrade)
				return FormatInput((ExtTrade)trans, decimals);

			if (trans is MessageSend)
				return FormatInput((MessageSend)trans);

			if (trans is Negdeal)
				return FormatInput((Negdeal)trans, decimals);

			// Order and Quote take decimals like the repo and negdeal types. The cancel,
			// Wd-prefixed, report and settings types are formatted without it.
			if (trans is Order)
				return FormatInput((Order)trans, decimals);

			if (trans is Quote)
				return FormatInput((Quote)trans, decimals);

			if (trans is Report)
				return FormatInput((Report)trans);

			if (trans is SetLimit2)
				return FormatInput((SetLimit2)trans);

			if (trans is UserTradeSusp)
				return FormatInput((UserTradeSusp)trans);

			if (trans is UserTradeUnsusp)
				return FormatInput((UserTradeUnsusp)trans);

			if (trans is WdExtTrade)
				return FormatInput((WdExtTrade)trans);

			if (trans is WdNegdeal)
				return FormatInput((WdNegdeal)trans);

			if (trans is WdOrders)
				return FormatInput((WdOrders)trans);

			if (trans is WdOrderByNumber)
				return FormatInput((WdOrderByNumber)trans);

			if (trans is WdQuote)
				return FormatInput((WdQuote)trans);

			if (trans is WdReport)
				return FormatInput((WdReport)trans);

			if (trans is SetBankaccFullcovered)
				return FormatInput((SetBankaccFullcovered)trans);

			if (trans is SetHoldFclimit2)
				return FormatInput((SetHoldFclimit2)trans);

			if (trans is SetTrdaccFullcovered)
				return FormatInput((SetTrdaccFullcovered)trans);

			// OrderAmend and BktRepoNegdeal are the last types in the chain that receive decimals.
			if (trans is OrderAmend)
				return FormatInput((OrderAmend)trans, decimals);

			if (trans is BktRepoNegdeal)
				return FormatInput((BktRepoNegdeal)trans, decimals);

			if (trans is SetRmPricerangeFirm)
				return FormatInput((SetRmPricerangeFirm)trans);

			if (trans is CodmodeSwitch)
				return FormatInput((CodmodeSwitch)trans);

			if (trans is ComplexCashtransfer)
				return FormatInput((ComplexCashtransfer)trans);

			if (trans is UserHeartbeat)
				return FormatInput((UserHeartbeat)trans);

			// Transfer is tested after ComplexTransfer and ComplexCashtransfer. If either derives
			// from it, it still reaches its own overload.
			if (trans is Transfer)
				return FormatInput((Transfer)trans);

			// Reached only when the runtime type is none of the listed types and derives from none
			// of them. The message is built from trans.GetType(), so it names the concrete type.
			throw new NotSupportedException(LocalizedStrings.Str2790Params.Put(trans.GetType()));
		}

		/// <summary>
		/// Every supported interface uses the same layout here: 12+4+12+20+16+12+12 = 88
		/// characters. Interfaces other than the six listed throw.
		/// </summary>
		private string FormatInput(AuctionMktOrder e)
		{
			// str starts empty and receives exactly one concatenation from the matching case. The
			// caller therefore gets either the whole record or an exception, never a partly built
			// string.
			var str = string.Empty;

			// All six cases here hold the same concatenation. Because each case body is a separate
			// copy, a layout change for this type made in one case leaves the other interfaces
			// unchanged.
			switch (Interface)
			{
					case "Z01":
					// The gateway reads fields by position, so reordering a field or changing its
					// width shifts every field after it.
					str += e.Account.To8601(12) +
						e.Secboard.To8601(4) +
						e.Seccode.To8601(12) +
						e.Brokerref.To8601(20) +
						e.Ordervalue.ToVm151(16) +
						e.Extref.To8601(12) +
						e.Clientcode.To8601(12);
					break;
					// Same fields, widths and order as Z01. A gateway on Z08 receives the
					// identical 88-character record for the same order.
					case "Z08":
					str += e.Account.To8601(12) +
						e.Secboard.To8601(4) +
						e.Seccode.To8601(12) +
						e.Brokerref.To8601(20) +
						e.Ordervalue.ToVm151(16) +
						e.Extref.To8601(12) +
						e.Clientcode.To8601(12);
					break;
					case "Z10":
					str += e.Account.To8601(12) +
						e.Secboard.To8601(4) +
						e.Seccode.To8601(12) +
						e.Brokerref.To8601(20) +
						e.Ordervalue.ToVm151(16) +
						e.Extref.To8601(12) +
						e.Clientcode.To8601(12);
					break;
					case "Z11":
					str += e.Account.To8601(12) +
						e.Secboard.To8601(4) +
						e.Seccode.To8601(12) +
						e.Brokerref.To8601(20) +
						e.Ordervalue.ToVm151(16) +
						e.Extref.To8601(12) +
						e.Clientcode.To8601(12);
					break;
					case "Z14":
					str += e.Account.To8601(12) +
						e.Secboard.To8601(4) +
						e.Seccode.To8601(12) +
						e.Brokerref.To8601(20) +
						e.Ordervalue.ToVm151(16) +
						e.Extref.To8601(12) +
						e.Clientcode.To8601(12);
					break;
					case "ZE0":
					str += e.Account.To8601(12) +
						e.Secboard.To8601(4) +
						e.Seccode.To8601(12) +
						e.Brokerref.To8601(20) +
						e.Ordervalue.ToVm151(16) +
						e.Extref.To8601(12) +
						e.Clientcode.To8601(12);
					break;
				// Any interface not named above has no layout for this transaction and is rejected
				// rather than sent with a guessed field order.
				default:
					throw new InvalidOperationException(LocalizedStrings.InterfaceNotSupportTransaction.Put(Interface));
			}

			// Only reached after a case has filled str, because the default branch always throws.
			return str;
		}

		/// <summary>
		/// Numtrades and Tradeno are padded with '0' to 2 and 12 characters. Buysell is turned into
		/// a string and fitted to a single character.
		/// </summary>
		private string FormatInput(CancelTrade e)
		{
			var str = string.Empty;

			// The same CancelTrade object yields a 15-character record under the first four
			// interfaces and a 32-character record under Z14 and ZE0, so the length depends on
			// Interface alone.
			switch (Interface)
			{
					// Z01 through Z11 produce 2+12+1 = 15 characters.
					case "Z01":
					// Offsets in this form: Numtrades occupies 0 to 1, Tradeno 2 to 13 and Buysell
					// 14. That gives 15 characters when each field comes out at its stated width.
					str += e.Numtrades.To8601('0', 2) +
						e.Tradeno.To8601('0', 12) +
						e.Buysell.To<string>().To8601(1);
					break;
					case "Z08":
					str += e.Numtrades.To8601('0', 2) +
						e.Tradeno.To8601('0', 12) +
						e.Buysell.To<string>().To8601(1);
					break;
					case "Z10":
					str += e.Numtrades.To8601('0', 2) +
						e.Tradeno.To8601('0', 12) +
						e.Buysell.To<string>().To8601(1);
					break;
					case "Z11":
					str += e.Numtrades.To8601('0', 2) +
						e.Tradeno.To8601('0', 12) +
						e.Buysell.To<string>().To8601(1);
					break;
					// Z14 and ZE0 put Compval (16) and Compbs (1) between Numtrades and Tradeno,
					// giving 2+16+1+12+1 = 32 characters. The added pair must stay in that
					// position.
					case "Z14":
					// With the inserted pair, Tradeno moves from offset 2 to offset 19 (2+16+1)
					// and Buysell from 14 to 31. A reader that expects the shorter form would take
					// the wrong characters as the trade number.
					str += e.Numtrades.To8601('0', 2) +
						e.Compval.ToVm151(16) +
						e.Compbs.To<string>().To8601(1) +
						e.Tradeno.To8601('0', 12) +
						e.Buysell.To<string>().To8601(1);
					break;
					case "ZE0":
					str += e.Numtrades.To8601('0', 2) +
						e.Compval.ToVm151(16) +
						e.Compbs.To<string>().To8601(1) +
						e.Tradeno.To8601('0', 12) +
						e.Buysell.To<string>().To8601(1);
					break;
				default:
					throw new InvalidOperationException(LocalizedStrings.InterfaceNotSupportTransaction.Put(Interface));
			}

			return str;
		}

		/// <summary>
		/// decimals controls how Reporate and Discount are written into their 9-character fields.
		/// The base layout is 180 characters wide.
		/// </summary>
		private string FormatInput(CcpRepoComplexNegdeal e, int decimals)
		{
			var str = string.Empty;

			// This type has two layouts: one without Discount for Z01 and Z08, and one with it for
			// Z10, Z11, Z14 and ZE0. decimals goes to every ToDesc9 call in both layouts.
			switch (Interface)
			{
					// Z01 and Z08 stop after Cpclientcode:
					// 12+1+4+12+12+10+20+12+20+12+12+9+16+4+12+12 = 180 characters.
					case "Z01":
					// Offsets worked out from the widths: Reporate fills 127 to 135,
					// Repoordervalue 136 to 151, Repoterm 152 to 155, Clientcode 156 to 167 and
					// Cpclientcode 168 to 179.
					str += e.Account.To8601(12) +
						e.Buysell.To<string>().To8601(1) +
						e.Secboard.To8601(4) +
						e.Seccode.To8601(12) +
						e.Cpfirmid.To8601(12) +
						e.Quantity.To8601('0', 10) +
						e.Brokerref.To8601(20) +
						e.Cpaccount.To8601(12) +
						e.Cpbrokerref.To8601(20) +
						e.Settlecode.To8601(12) +
						e.Extref.To8601(12) +
						e.Reporate.ToDesc9(9, decimals) +
						e.Repoordervalue.ToVm151(16) +
						e.Repoterm.To8601('0', 4) +
						e.Clientcode.To8601(12) +
						e.Cpclientcode.To8601(12);
					break;
					case "Z08":
					str += e.Account.To8601(12) +
						e.Buysell.To<string>().To8601(1) +
						e.Secboard.To8601(4) +
						e.Seccode.To8601(12) +
						e.Cpfirmid.To8601(12) +
						e.Quantity.To8601('0', 10) +
						e.Brokerref.To8601(20) +
						e.Cpaccount.To8601(12) +
						e.Cpbrokerref.To8601(20) +
						e.Settlecode.To8601(12) +
						e.Extref.To8601(12) +
						e.Reporate.ToDesc9(9, decimals) +
						e.Repoordervalue.ToVm151(16) +
						e.Repoterm.To8601('0', 4) +
						e.Clientcode.To8601(12) +
						e.Cpclientcode.To8601(12);
					break;
					// From Z10 on, Discount is appended as a final 9-character field, making the
					// record 189 characters. It must stay last.
					case "Z10":
					// Identical to the Z01 fields through Cpclientcode, so Discount occupies
					// offsets 180 to 188. The first 180 characters match the shorter layout
					// exactly.
					str += e.Account.To8601(12) +
						e.Buysell.To<string>().To8601(1) +
						e.Secboard.To8601(4) +
						e.Seccode.To8601(12) +
						e.Cpfirmid.To8601(12) +
						e.Quantity.To8601('0', 10) +
						e.Brokerref.To8601(20) +
						e.Cpaccount.To8601(12) +
						e.Cpbrokerref.To8601(20) +
						e.Settlecode.To8601(12) +
						e.Extref.To8601(12) +
						e.Reporate.ToDesc9(9, decimals) +
						e.Repoordervalue.ToVm151(16) +
						e.Repoterm.To8601('0', 4) +
						e.Clientcode.To8601(12) +
						e.Cpclientcode.To8601(12) +
						e.Discount.ToDesc9(9, decimals);
					break;
					case "Z11":
					str += e.Account.To8601(12) +
						e.Buysell.To<string>().To8601(1) +
						e.Secboard.To8601(4) +
						e.Seccode.To8601(12) +
						e.Cpfirmid.To8601(12) +
						e.Quantity.To8601('0', 10) +
						e.Brokerref.To8601(20) +
						e.Cpaccount.To8601(12) +
						e.Cpbrokerref.To8601(20) +
						e.Settlecode.To8601(12) +
						e.Extref.To8601(12) +
						e.Reporate.ToDesc9(9, decimals) +
						e.Repoordervalue.ToVm151(16) +
						e.Repoterm.To8601('0', 4) +
						e.Clientcode.To8601(12) +
						e.Cpclientcode.To8601(12) +
						e.Discount.ToDesc9(9, decimals);
					break;
					// Z14 and ZE0 keep the Z10 layout unchanged for this type, unlike CancelTrade,
					// whose Z14 form inserts fields.
					case "Z14":
					str += e.Account.To8601(12) +
						e.Buysell.To<string>().To8601(1) +
						e.Secboard.To8601(4) +
						e.Seccode.To8601(12) +
						e.Cpfirmid.To8601(12) +
						e.Quantity.To8601('0', 10) +
						e.Brokerref.To8601(20) +
						e.Cpaccount.To8601(12) +
						e.Cpbrokerref.To8601(20) +
						e.Settlecode.To8601(12) +
						e.Extref.To8601(12) +
						e.Reporate.ToDesc9(9, decimals) +
						e.Repoordervalue.ToVm151(16) +
						e.Repoterm.To8601('0', 4) +
						e.Clientcode.To8601(12) +
						e.Cpclientcode.To8601(12) +
						e.Discount.ToDesc9(9, decimals);
					break;
					case "ZE0":
					str += e.Account.To8601(12) +
						e.Buysell.To<string>().To8601(1) +
						e.Secboard.To8601(4) +
						e.Seccode.To8601(12) +
						e.Cpfirmid.To8601(12) +
						e.Quantity.To8601('0', 10) +
						e.Brokerref.To8601(20) +
						e.Cpaccount.To8601(12) +
						e.Cpbrokerref.To8601(20) +
						e.Settlecode.To8601(12) +
						e.Extref.To8601(12) +
						e.Reporate.ToDesc9(9, decimals) +
						e.Repoordervalue.ToVm151(16) +
						e.Repoterm.To8601('0', 4) +
						e.Clientcode.To8601(12) +
						e.Cpclientcode.To8601(12) +
						e.Discount.ToDesc9(9, decimals);
					break;
				default:
					throw new InvalidOperationException(LocalizedStrings.InterfaceNotSupportTransaction.Put(Interface));
			}

			// The returned length follows from the case taken: 180 characters for Z01 and Z08, 189
			// for the other four interfaces.
			return str;
		}
	}
}
