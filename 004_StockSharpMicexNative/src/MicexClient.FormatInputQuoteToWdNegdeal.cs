/*
 * Builds the text input for several exchange transactions by appending each field of a transaction
 * object to a string, with a length passed to the helper for every field. Each overload reads the
 * client's Interface property and picks a field layout for it, so the same object can give
 * different packets under different interfaces. Interfaces without a layout throw
 * InvalidOperationException with a localized message, and no packet is returned. The order of the
 * appends is the order of the fields in the packet, so moving one line shifts every field after
 * it.
 */
namespace StockSharp.Micex.Native
{
	using System;

	using Ecng.Common;
	using Ecng.Collections;
	using Ecng.Serialization;
	using Ecng.ComponentModel;

	using StockSharp.Messages;
	using StockSharp.Micex.Native.Transactions;
	using StockSharp.Localization;
	using StockSharp.Logging;

	public partial class MicexClient : BaseLogReceiver
	{
		/// <summary>
		/// Packs a quote: the lengths passed add up to 61, and dp is handed only to the price
		/// helper along with its length of 9, so the caller must supply the decimal count that
		/// suits the security. Both supported interface groups share the same layout, written out
		/// twice.
		/// </summary>
		private string FormatInput(Quote t, int dp)
		{
			string packet = string.Empty;

			switch (Interface)
			{
				case InterfaceConstants.UxCore:
				case InterfaceConstants.UxMia:
				case InterfaceConstants.UxSauri:
				case InterfaceConstants.UxSpect:
					// Buysell is converted with To<string>() before it is cut to one position, so
					// the value's string form must carry its meaning in its first character.
					packet += t.Buysell.To<string>().StringToStr(1);
					packet += t.Secboard.StringToStr(4);
					packet += t.Seccode.StringToStr(12);
					packet += t.Price.MicexToStr(9, dp);
					packet += t.Quantity.Int64ToStr(10);
					packet += t.Settlecode.StringToStr(12);
					packet += t.Withdrawflag.To<string>().StringToStr(1);
					packet += t.Extref.StringToStr(12);
					break;
				case InterfaceConstants.UxBonds:
				case InterfaceConstants.UxCetsBonds:
					packet += t.Buysell.To<string>().StringToStr(1);
					packet += t.Secboard.StringToStr(4);
					packet += t.Seccode.StringToStr(12);
					packet += t.Price.MicexToStr(9, dp);
					packet += t.Quantity.Int64ToStr(10);
					packet += t.Settlecode.StringToStr(12);
					packet += t.Withdrawflag.To<string>().StringToStr(1);
					packet += t.Extref.StringToStr(12);
					break;
				// Every interface not named above lands here, including any added to
				// InterfaceConstants later, so supporting a new one means adding a case with its
				// own layout.
				default:
					throw new InvalidOperationException(LocalizedStrings.InterfaceNotSupportTransaction.Put(Interface));
			}

			return packet;
		}

		/// <summary>
		/// Packs a report in four fields whose lengths add up to 16: trade count (2), clearing type
		/// (1), trade number (12) and side (1). The two interface groups build identical text.
		/// </summary>
		private string FormatInput(Report t)
		{
			string packet = string.Empty;

			switch (Interface)
			{
				case InterfaceConstants.UxCore:
				case InterfaceConstants.UxMia:
				case InterfaceConstants.UxSauri:
				case InterfaceConstants.UxSpect:
					// With a length of 2, Numtrades is expected to stay within two digits; what
					// the helper does with a larger count is not handled here.
					packet += t.Numtrades.Int32ToStr(2);
					packet += t.Clearingtype.To<string>().StringToStr(1);
					packet += t.Tradeno.Int64ToStr(12);
					packet += t.Buysell.To<string>().StringToStr(1);
					break;
				case InterfaceConstants.UxBonds:
				case InterfaceConstants.UxCetsBonds:
					packet += t.Numtrades.Int32ToStr(2);
					packet += t.Clearingtype.To<string>().StringToStr(1);
					packet += t.Tradeno.Int64ToStr(12);
					packet += t.Buysell.To<string>().StringToStr(1);
					break;
				default:
					throw new InvalidOperationException(LocalizedStrings.InterfaceNotSupportTransaction.Put(Interface));
			}

			return packet;
		}

		/// <summary>
		/// Packs a limit setting in six fields whose lengths add up to 39, with the limit itself
		/// given 17 positions. Five case groups repeat the same appends, so a layout change for one
		/// interface must be made in its own branch and leaves the others as they were.
		/// </summary>
		private string FormatInput(SetLimit2 t)
		{
			string packet = string.Empty;

			switch (Interface)
			{
				case InterfaceConstants.UxCore:
				case InterfaceConstants.UxMia:
				case InterfaceConstants.UxSauri:
				case InterfaceConstants.UxSpect:
					packet += t.Currcode.StringToStr(4);
					packet += t.Tag.StringToStr(4);
					packet += t.Bankaccid.StringToStr(12);
					// Limit2set and Allowbreach are each reduced to a single character through
					// their string form.
					packet += t.Limit2set.To<string>().StringToStr(1);
					packet += t.Limit2.Int64ToStr(17);
					packet += t.Allowbreach.To<string>().StringToStr(1);
					break;
				case InterfaceConstants.UxBonds:
				case InterfaceConstants.UxCetsBonds:
					packet += t.Currcode.StringToStr(4);
					packet += t.Tag.StringToStr(4);
					packet += t.Bankaccid.StringToStr(12);
					packet += t.Limit2set.To<string>().StringToStr(1);
					packet += t.Limit2.Int64ToStr(17);
					packet += t.Allowbreach.To<string>().StringToStr(1);
					break;
				case InterfaceConstants.UxStock:
					packet += t.Currcode.StringToStr(4);
					packet += t.Tag.StringToStr(4);
					packet += t.Bankaccid.StringToStr(12);
					packet += t.Limit2set.To<string>().StringToStr(1);
					packet += t.Limit2.Int64ToStr(17);
					packet += t.Allowbreach.To<string>().StringToStr(1);
					break;
				case InterfaceConstants.UxEmiss:
					packet += t.Currcode.StringToStr(4);
					packet += t.Tag.StringToStr(4);
					packet += t.Bankaccid.StringToStr(12);
					packet += t.Limit2set.To<string>().StringToStr(1);
					packet += t.Limit2.Int64ToStr(17);
					packet += t.Allowbreach.To<string>().StringToStr(1);
					break;
				case InterfaceConstants.UxExt:
				case InterfaceConstants.RegStock:
					packet += t.Currcode.StringToStr(4);
					packet += t.Tag.StringToStr(4);
					packet += t.Bankaccid.StringToStr(12);
					packet += t.Limit2set.To<string>().StringToStr(1);
					packet += t.Limit2.Int64ToStr(17);
					packet += t.Allowbreach.To<string>().StringToStr(1);
					break;
				// These FORTS labels fall through to default and throw the same exception; they
				// are named only so the unsupported interfaces are visible in the switch.
				case InterfaceConstants.FortsEquoptSpot:
				case InterfaceConstants.FortsEquop:
				case InterfaceConstants.FortsCur:
				case InterfaceConstants.FortsUx:
				case InterfaceConstants.FortsDelayEquop:
				case InterfaceConstants.FortsDelayEquoptSpot:
				case InterfaceConstants.FortsDelayCur:
				case InterfaceConstants.FortsDelayUx:
				case InterfaceConstants.FortsEquopt:
				case InterfaceConstants.FortsDelayEquopt:
				default:
					throw new InvalidOperationException(LocalizedStrings.InterfaceNotSupportTransaction.Put(Interface));
			}

			return packet;
		}

		/// <summary>
		/// Packs a request that carries a user id (12) and a withdraw flag (1), 13 positions in
		/// total, with the same layout for every supported interface.
		/// </summary>
		private string FormatInput(UserTradeSusp k)
		{
			string packet = string.Empty;

			switch (Interface)
			{
				case InterfaceConstants.UxCore:
				case InterfaceConstants.UxMia:
				case InterfaceConstants.UxSauri:
				case InterfaceConstants.UxSpect:
					packet += k.Userid.StringToStr(12);
					// Withdraw is the only field that differs from the unsuspend request below,
					// which sends the user id alone.
					packet += k.Withdraw.To<string>().StringToStr(1);
					break;
				case InterfaceConstants.UxBonds:
				case InterfaceConstants.UxCetsBonds:
					packet += k.Userid.StringToStr(12);
					packet += k.Withdraw.To<string>().StringToStr(1);
					break;
				case InterfaceConstants.UxStock:
					packet += k.Userid.StringToStr(12);
					packet += k.Withdraw.To<string>().StringToStr(1);
					break;
				case InterfaceConstants.UxEmiss:
					packet += k.Userid.StringToStr(12);
					packet += k.Withdraw.To<string>().StringToStr(1);
					break;
				case InterfaceConstants.UxExt:
				case InterfaceConstants.RegStock:
					packet += k.Userid.StringToStr(12);
					packet += k.Withdraw.To<string>().StringToStr(1);
					break;
				case InterfaceConstants.FortsEquoptSpot:
				case InterfaceConstants.FortsEquop:
				case InterfaceConstants.FortsCur:
				case InterfaceConstants.FortsUx:
				case InterfaceConstants.FortsDelayEquop:
				case InterfaceConstants.FortsDelayEquoptSpot:
				case InterfaceConstants.FortsDelayCur:
				case InterfaceConstants.FortsDelayUx:
				case InterfaceConstants.FortsEquopt:
				case InterfaceConstants.FortsDelayEquopt:
				default:
					throw new InvalidOperationException(LocalizedStrings.InterfaceNotSupportTransaction.Put(Interface));
			}

			return packet;
		}

		/// <summary>
		/// Packs the reverse request as the user id alone with a length of 12, the same for every
		/// supported interface group.
		/// </summary>
		private string FormatInput(UserTradeUnsusp k)
		{
			string packet = string.Empty;

			switch (Interface)
			{
				case InterfaceConstants.UxCore:
				case InterfaceConstants.UxMia:
				case InterfaceConstants.UxSauri:
				case InterfaceConstants.UxSpect:
					packet += k.Userid.StringToStr(12);
					break;
				case InterfaceConstants.UxBonds:
				case InterfaceConstants.UxCetsBonds:
					packet += k.Userid.StringToStr(12);
					break;
				case InterfaceConstants.UxStock:
					packet += k.Userid.StringToStr(12);
					break;
				case InterfaceConstants.UxEmiss:
					packet += k.Userid.StringToStr(12);
					break;
				case InterfaceConstants.UxExt:
				case InterfaceConstants.RegStock:
					packet += k.Userid.StringToStr(12);
					break;
				case InterfaceConstants.FortsEquoptSpot:
				case InterfaceConstants.FortsEquop:
				case InterfaceConstants.FortsCur:
				case InterfaceConstants.FortsUx:
				case InterfaceConstants.FortsDelayEquop:
				case InterfaceConstants.FortsDelayEquoptSpot:
				case InterfaceConstants.FortsDelayCur:
				case InterfaceConstants.FortsDelayUx:
				case InterfaceConstants.FortsEquopt:
				case InterfaceConstants.FortsDelayEquopt:
				// Reached for the FORTS interfaces listed above and for any other value, so the
				// method never returns an empty packet from a supported branch.
				default:
					throw new InvalidOperationException(LocalizedStrings.InterfaceNotSupportTransaction.Put(Interface));
			}

			return packet;
		}

		/// <summary>
		/// Packs a request for a trade, naming its trade number, user, firm, side, board, security
		/// code and external reference; the lengths add up to 65. Only the two UX interface groups
		/// are supported; every other value throws.
		/// </summary>
		private string FormatInput(WdExtTrade l)
		{
			string packet = string.Empty;

			switch (Interface)
			{
				case InterfaceConstants.UxCore:
				case InterfaceConstants.UxMia:
				case InterfaceConstants.UxSauri:
				case InterfaceConstants.UxSpect:
					// Trade number comes first and Extref last; the receiver reads them by
					// position, so neither may change length without the other side agreeing.
					packet += l.Tradeno.Int64ToStr(12);
					packet += l.Userid.StringToStr(12);
					packet += l.Firmid.StringToStr(12);
					packet += l.Buysell.To<string>().StringToStr(1);
					packet += l.Secboard.StringToStr(4);
					packet += l.Seccode.StringToStr(12);
					packet += l.Extref.StringToStr(12);
					break;
				case InterfaceConstants.UxBonds:
				case InterfaceConstants.UxCetsBonds:
					packet += l.Tradeno.Int64ToStr(12);
					packet += l.Userid.StringToStr(12);
					packet += l.Firmid.StringToStr(12);
					packet += l.Buysell.To<string>().StringToStr(1);
					packet += l.Secboard.StringToStr(4);
					packet += l.Seccode.StringToStr(12);
					packet += l.Extref.StringToStr(12);
					break;
				default:
					throw new InvalidOperationException(LocalizedStrings.InterfaceNotSupportTransaction.Put(Interface));
			}

			return packet;
		}

		/// <summary>
		/// Packs a request for a negotiated deal by deal number and user id; the layout depends on
		/// the interface group.
		/// </summary>
		private string FormatInput(WdNegdeal m)
		{
			string packet = string.Empty;

			switch (Interface)
			{
				case InterfaceConstants.UxCore:
				case InterfaceConstants.UxMia:
				case InterfaceConstants.UxSauri:
				case InterfaceConstants.UxSpect:
					// Core and bonds interfaces send 24 positions: deal number (12) and user id
					// (12), with no firm.
					packet += m.Dealno.Int64ToStr(12);
					packet += m.Userid.StringToStr(12);
					break;
				case InterfaceConstants.UxBonds:
				case InterfaceConstants.UxCetsBonds:
					packet += m.Dealno.Int64ToStr(12);
					packet += m.Userid.StringToStr(12);
					break;
				// Stock, issuer and external interfaces append Firmid as a third field, giving 36
				// positions; Firmid is ignored for the groups above.
				case InterfaceConstants.UxStock:
					packet += m.Dealno.Int64ToStr(12);
					packet += m.Userid.StringToStr(12);
					packet += m.Firmid.StringToStr(12);
					break;
				case InterfaceConstants.UxEmiss:
					packet += m.Dealno.Int64ToStr(12);
					packet += m.Userid.StringToStr(12);
					packet += m.Firmid.StringToStr(12);
					break;
				case InterfaceConstants.UxExt:
				case InterfaceConstants.RegStock:
					packet += m.Dealno.Int64ToStr(12);
					packet += m.Userid.StringToStr(12);
					packet += m.Firmid.StringToStr(12);
					break;
				case InterfaceConstants.FortsEquoptSpot:
				case InterfaceConstants.FortsEquop:
				case InterfaceConstants.FortsCur:
				case InterfaceConstants.FortsUx:
				case InterfaceConstants.FortsDelayEquop:
				case InterfaceConstants.FortsDelayEquoptSpot:
				case InterfaceConstants.FortsDelayCur:
				case InterfaceConstants.FortsDelayUx:
				case InterfaceConstants.FortsEquopt:
				case InterfaceConstants.FortsDelayEquopt:
				// FORTS interfaces and any unknown value throw here instead of producing a packet.
				default:
					throw new InvalidOperationException(LocalizedStrings.InterfaceNotSupportTransaction.Put(Interface));
			}

			return packet;
		}
	}
}
