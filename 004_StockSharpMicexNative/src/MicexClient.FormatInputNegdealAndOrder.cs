/*
 * Turns a negotiated-deal or order transaction into the flat tagged text the client sends,
 * choosing the field layout from the client's Interface string. Each FormatInput overload switches
 * on Interface, joins one GetTag result per field in a fixed sequence, and returns the resulting
 * string. Price fields also receive the caller's precision. The ten recognised interface names
 * form two layouts per transaction kind: SMA, SME, SMC, SMU, SMX and SMY carry the fuller field
 * set, while SMB, SMI, SMN and SMO carry a shorter one. Any other Interface value, including null,
 * raises InvalidOperationException instead of producing a message.
 */
namespace StockSharp.Micex.Native
{
	using System;

	using Ecng.Common;

	using StockSharp.Messages;
	using StockSharp.Micex.Native.Transactions;
	using StockSharp.Logging;
	using StockSharp.Localization;

	public partial class MicexClient : BaseLogReceiver
	{
#region template functions

		#region code templates for negdeal

		/// <summary>
		/// Builds the negdeal text for the current Interface. The result depends only on the
		/// negdeal's fields, precision and Interface, and nothing is stored on the client.
		/// precision is passed only to PR and, in the short layout, to P1; every other field gets
		/// just a tag and a width.
		/// </summary>
		private string FormatInput(Negdeal negdeal, int precision)
		{
			// Starts empty and receives exactly one concatenation from the matched case, so +=
			// here acts as a plain assignment.
			var message = string.Empty;
			// C# string switches compare ordinally and case-sensitively, so "sma" or a name with
			// extra spaces falls to default and throws. A null Interface also reaches default.
			switch (Interface)
			{
				// Fuller negdeal layout: sixteen tags whose declared widths add up to 175
				// (12+1+4+12+12+9+10+20+10+12+12+9+12+12+12+16).
				case "SMA":
					// Tags are joined in the order written, so moving a line reorders the output.
					// Buysell is converted with To<string>() before it is tagged at width 1.
					// Refundrate (RR) and Value (VA) are tagged without precision, unlike Price.
					message += negdeal.Account.GetTag("A3", 12)
								+ negdeal.Buysell.To<string>().GetTag("BS", 1)
								+ negdeal.Secboard.GetTag("SB", 4)
								+ negdeal.Seccode.GetTag("SC", 12)
								+ negdeal.Cpfirmid.GetTag("CA", 12)
								+ negdeal.Price.GetTag("PR", 9, precision)
								+ negdeal.Quantity.GetTag("QT", 10)
								+ negdeal.Brokerref.GetTag("BR", 20)
								+ negdeal.Matchref.GetTag("MR", 10)
								+ negdeal.Settlecode.GetTag("SO", 12)
								+ negdeal.Extref.GetTag("UF", 12)
								+ negdeal.Refundrate.GetTag("RR", 9)
								+ negdeal.Acceptedquoteno.GetTag("YY", 12)
								+ negdeal.Acceptedorderno.GetTag("ZZ", 12)
								+ negdeal.Clientcode.GetTag("CD", 12)
								+ negdeal.Value.GetTag("VA", 16);
					break;
				// Identical field-for-field to SMA, as are SMC, SMU, SMX and SMY. A change to one
				// of these six bodies must be copied to the rest, or those interfaces will produce
				// different text.
				case "SME":
					message += negdeal.Account.GetTag("A3", 12)
								+ negdeal.Buysell.To<string>().GetTag("BS", 1)
								+ negdeal.Secboard.GetTag("SB", 4)
								+ negdeal.Seccode.GetTag("SC", 12)
								+ negdeal.Cpfirmid.GetTag("CA", 12)
								+ negdeal.Price.GetTag("PR", 9, precision)
								+ negdeal.Quantity.GetTag("QT", 10)
								+ negdeal.Brokerref.GetTag("BR", 20)
								+ negdeal.Matchref.GetTag("MR", 10)
								+ negdeal.Settlecode.GetTag("SO", 12)
								+ negdeal.Extref.GetTag("UF", 12)
								+ negdeal.Refundrate.GetTag("RR", 9)
								+ negdeal.Acceptedquoteno.GetTag("YY", 12)
								+ negdeal.Acceptedorderno.GetTag("ZZ", 12)
								+ negdeal.Clientcode.GetTag("CD", 12)
								+ negdeal.Value.GetTag("VA", 16);
					break;
				// Same sixteen-tag body as SMA; only the indentation differs.
				case "SMC":
					message += negdeal.Account.GetTag("A3", 12)
							+ negdeal.Buysell.To<string>().GetTag("BS", 1)
							+ negdeal.Secboard.GetTag("SB", 4)
							+ negdeal.Seccode.GetTag("SC", 12)
							+ negdeal.Cpfirmid.GetTag("CA", 12)
							+ negdeal.Price.GetTag("PR", 9, precision)
							+ negdeal.Quantity.GetTag("QT", 10)
							+ negdeal.Brokerref.GetTag("BR", 20)
							+ negdeal.Matchref.GetTag("MR", 10)
							+ negdeal.Settlecode.GetTag("SO", 12)
							+ negdeal.Extref.GetTag("UF", 12)
							+ negdeal.Refundrate.GetTag("RR", 9)
							+ negdeal.Acceptedquoteno.GetTag("YY", 12)
							+ negdeal.Acceptedorderno.GetTag("ZZ", 12)
							+ negdeal.Clientcode.GetTag("CD", 12)
							+ negdeal.Value.GetTag("VA", 16);
					break;
				case "SMU":
					message += negdeal.Account.GetTag("A3", 12)
								+ negdeal.Buysell.To<string>().GetTag("BS", 1)
								+ negdeal.Secboard.GetTag("SB", 4)
								+ negdeal.Seccode.GetTag("SC", 12)
								+ negdeal.Cpfirmid.GetTag("CA", 12)
								+ negdeal.Price.GetTag("PR", 9, precision)
								+ negdeal.Quantity.GetTag("QT", 10)
								+ negdeal.Brokerref.GetTag("BR", 20)
								+ negdeal.Matchref.GetTag("MR", 10)
								+ negdeal.Settlecode.GetTag("SO", 12)
								+ negdeal.Extref.GetTag("UF", 12)
								+ negdeal.Refundrate.GetTag("RR", 9)
								+ negdeal.Acceptedquoteno.GetTag("YY", 12)
								+ negdeal.Acceptedorderno.GetTag("ZZ", 12)
								+ negdeal.Clientcode.GetTag("CD", 12)
								+ negdeal.Value.GetTag("VA", 16);
						break;
				case "SMX":
					message += negdeal.Account.GetTag("A3", 12)
								+ negdeal.Buysell.To<string>().GetTag("BS", 1)
								+ negdeal.Secboard.GetTag("SB", 4)
								+ negdeal.Seccode.GetTag("SC", 12)
								+ negdeal.Cpfirmid.GetTag("CA", 12)
								+ negdeal.Price.GetTag("PR", 9, precision)
								+ negdeal.Quantity.GetTag("QT", 10)
								+ negdeal.Brokerref.GetTag("BR", 20)
								+ negdeal.Matchref.GetTag("MR", 10)
								+ negdeal.Settlecode.GetTag("SO", 12)
								+ negdeal.Extref.GetTag("UF", 12)
								+ negdeal.Refundrate.GetTag("RR", 9)
								+ negdeal.Acceptedquoteno.GetTag("YY", 12)
								+ negdeal.Acceptedorderno.GetTag("ZZ", 12)
								+ negdeal.Clientcode.GetTag("CD", 12)
								+ negdeal.Value.GetTag("VA", 16);
					break;
				case "SMY":
					message += negdeal.Account.GetTag("A3", 12)
								+ negdeal.Buysell.To<string>().GetTag("BS", 1)
								+ negdeal.Secboard.GetTag("SB", 4)
								+ negdeal.Seccode.GetTag("SC", 12)
								+ negdeal.Cpfirmid.GetTag("CA", 12)
								+ negdeal.Price.GetTag("PR", 9, precision)
								+ negdeal.Quantity.GetTag("QT", 10)
								+ negdeal.Brokerref.GetTag("BR", 20)
								+ negdeal.Matchref.GetTag("MR", 10)
								+ negdeal.Settlecode.GetTag("SO", 12)
								+ negdeal.Extref.GetTag("UF", 12)
								+ negdeal.Refundrate.GetTag("RR", 9)
								+ negdeal.Acceptedquoteno.GetTag("YY", 12)
								+ negdeal.Acceptedorderno.GetTag("ZZ", 12)
								+ negdeal.Clientcode.GetTag("CD", 12)
								+ negdeal.Value.GetTag("VA", 16);
					break;
				// Short negdeal layout shared with SMI, SMN and SMO: thirteen tags whose widths
				// sum to 135. It drops RR, YY, ZZ and VA and appends Baseprice as P1, which takes
				// the same width 9 and precision as PR. So Refundrate, Acceptedquoteno,
				// Acceptedorderno and Value are ignored for these interfaces.
				case "SMB":
					message += negdeal.Account.GetTag("A3", 12)
								+ negdeal.Buysell.To<string>().GetTag("BS", 1)
								+ negdeal.Secboard.GetTag("SB", 4)
								+ negdeal.Seccode.GetTag("SC", 12)
								+ negdeal.Cpfirmid.GetTag("CA", 12)
								+ negdeal.Price.GetTag("PR", 9, precision)
								+ negdeal.Quantity.GetTag("QT", 10)
								+ negdeal.Brokerref.GetTag("BR", 20)
								+ negdeal.Matchref.GetTag("MR", 10)
								+ negdeal.Settlecode.GetTag("SO", 12)
								+ negdeal.Extref.GetTag("UF", 12)
								+ negdeal.Clientcode.GetTag("CD", 12)
								+ negdeal.Baseprice.GetTag("P1", 9, precision);
					break;
				// Same thirteen-tag body as SMB, ending with P1.
				case "SMI":
					message += negdeal.Account.GetTag("A3", 12)
								+ negdeal.Buysell.To<string>().GetTag("BS", 1)
								+ negdeal.Secboard.GetTag("SB", 4)
								+ negdeal.Seccode.GetTag("SC", 12)
								+ negdeal.Cpfirmid.GetTag("CA", 12)
								+ negdeal.Price.GetTag("PR", 9, precision)
								+ negdeal.Quantity.GetTag("QT", 10)
								+ negdeal.Brokerref.GetTag("BR", 20)
								+ negdeal.Matchref.GetTag("MR", 10)
								+ negdeal.Settlecode.GetTag("SO", 12)
								+ negdeal.Extref.GetTag("UF", 12)
								+ negdeal.Clientcode.GetTag("CD", 12)
								+ negdeal.Baseprice.GetTag("P1", 9, precision);
					break;
				case "SMN":
					message += negdeal.Account.GetTag("A3", 12)
								+ negdeal.Buysell.To<string>().GetTag("BS", 1)
								+ negdeal.Secboard.GetTag("SB", 4)
								+ negdeal.Seccode.GetTag("SC", 12)
								+ negdeal.Cpfirmid.GetTag("CA", 12)
								+ negdeal.Price.GetTag("PR", 9, precision)
								+ negdeal.Quantity.GetTag("QT", 10)
								+ negdeal.Brokerref.GetTag("BR", 20)
								+ negdeal.Matchref.GetTag("MR", 10)
								+ negdeal.Settlecode.GetTag("SO", 12)
								+ negdeal.Extref.GetTag("UF", 12)
								+ negdeal.Clientcode.GetTag("CD", 12)
								+ negdeal.Baseprice.GetTag("P1", 9, precision);
					break;
				case "SMO":
					message += negdeal.Account.GetTag("A3", 12)
							+ negdeal.Buysell.To<string>().GetTag("BS", 1)
							+ negdeal.Secboard.GetTag("SB", 4)
							+ negdeal.Seccode.GetTag("SC", 12)
							+ negdeal.Cpfirmid.GetTag("CA", 12)
							+ negdeal.Price.GetTag("PR", 9, precision)
							+ negdeal.Quantity.GetTag("QT", 10)
							+ negdeal.Brokerref.GetTag("BR", 20)
							+ negdeal.Matchref.GetTag("MR", 10)
							+ negdeal.Settlecode.GetTag("SO", 12)
							+ negdeal.Extref.GetTag("UF", 12)
							+ negdeal.Clientcode.GetTag("CD", 12)
							+ negdeal.Baseprice.GetTag("P1", 9, precision);
					break;
				// Only the ten names above are accepted. The exception message is the localized
				// InterfaceNotSupportTransaction text with the Interface value filled in, and no
				// partial message is returned.
				default:
					throw new InvalidOperationException(LocalizedStrings.InterfaceNotSupportTransaction.Put(Interface));
			}
			// Reached only after one of the named cases has appended its tags.
			return message;
		}

		#endregion

		#region code templates for order

		/// <summary>
		/// Builds the order text for the current Interface the same way the negdeal overload does,
		/// but with its own tag set. Here precision is used only for PR. Both overloads share the
		/// name FormatInput and are selected by the argument type.
		/// </summary>
		private string FormatInput(Order order, int precision)
		{
			// Filled by exactly one case below.
			var message = string.Empty;

			// Unknown, mis-cased or null Interface values reach default and throw, just as in the
			// negdeal overload.
			switch (Interface)
			{
				// Fuller order layout, shared by SMA, SME, SMC, SMU, SMX and SMY: eighteen tags
				// whose widths sum to 130 (12+1+1+1+1+1+1+1+4+12+9+10+10+20+16+12+6+12). Seven
				// values (BS, M1, SI, M6, PE, M7, AC) are converted with To<string>() and tagged
				// at width 1.
				case "SMA":
					// After price and quantity come Hidden (HD, width 10), Brokerref (BR, 20),
					// Ordervalue (VA, 16), Extref (UF, 12), Activationtime (AT, 6) and Clientcode
					// (CD, 12), in that sequence. Keep this sequence when editing.
					message += order.Account.GetTag("A3", 12)
								+ order.Buysell.To<string>().GetTag("BS", 1)
								+ order.Mktlimit.To<string>().GetTag("M1", 1)
								+ order.Splitflag.To<string>().GetTag("SI", 1)
								+ order.Immcancel.To<string>().GetTag("M6", 1)
								+ order.Priceyieldentertype.To<string>().GetTag("PE", 1)
								+ order.Mmorder.To<string>().GetTag("M7", 1)
								+ order.Activationtype.To<string>().GetTag("AC", 1)
								+ order.Secboard.GetTag("SB", 4)
								+ order.Seccode.GetTag("SC", 12)
								+ order.Price.GetTag("PR", 9, precision)
								+ order.Quantity.GetTag("QT", 10)
								+ order.Hidden.GetTag("HD", 10)
								+ order.Brokerref.GetTag("BR", 20)
								+ order.Ordervalue.GetTag("VA", 16)
								+ order.Extref.GetTag("UF", 12)
								+ order.Activationtime.GetTag("AT", 6)
								+ order.Clientcode.GetTag("CD", 12);
					break;
				// Same body as SMA. All six fuller cases must stay identical.
				case "SME":
					message += order.Account.GetTag("A3", 12)
								+ order.Buysell.To<string>().GetTag("BS", 1)
								+ order.Mktlimit.To<string>().GetTag("M1", 1)
								+ order.Splitflag.To<string>().GetTag("SI", 1)
								+ order.Immcancel.To<string>().GetTag("M6", 1)
								+ order.Priceyieldentertype.To<string>().GetTag("PE", 1)
								+ order.Mmorder.To<string>().GetTag("M7", 1)
								+ order.Activationtype.To<string>().GetTag("AC", 1)
								+ order.Secboard.GetTag("SB", 4)
								+ order.Seccode.GetTag("SC", 12)
								+ order.Price.GetTag("PR", 9, precision)
								+ order.Quantity.GetTag("QT", 10)
								+ order.Hidden.GetTag("HD", 10)
								+ order.Brokerref.GetTag("BR", 20)
								+ order.Ordervalue.GetTag("VA", 16)
								+ order.Extref.GetTag("UF", 12)
								+ order.Activationtime.GetTag("AT", 6)
								+ order.Clientcode.GetTag("CD", 12);
					break;
				case "SMC":
					message += order.Account.GetTag("A3", 12)
								+ order.Buysell.To<string>().GetTag("BS", 1)
								+ order.Mktlimit.To<string>().GetTag("M1", 1)
								+ order.Splitflag.To<string>().GetTag("SI", 1)
								+ order.Immcancel.To<string>().GetTag("M6", 1)
								+ order.Priceyieldentertype.To<string>().GetTag("PE", 1)
								+ order.Mmorder.To<string>().GetTag("M7", 1)
								+ order.Activationtype.To<string>().GetTag("AC", 1)
								+ order.Secboard.GetTag("SB", 4)
								+ order.Seccode.GetTag("SC", 12)
								+ order.Price.GetTag("PR", 9, precision)
								+ order.Quantity.GetTag("QT", 10)
								+ order.Hidden.GetTag("HD", 10)
								+ order.Brokerref.GetTag("BR", 20)
								+ order.Ordervalue.GetTag("VA", 16)
								+ order.Extref.GetTag("UF", 12)
								+ order.Activationtime.GetTag("AT", 6)
								+ order.Clientcode.GetTag("CD", 12);
					break;
				case "SMU":
					message += order.Account.GetTag("A3", 12)
								+ order.Buysell.To<string>().GetTag("BS", 1)
								+ order.Mktlimit.To<string>().GetTag("M1", 1)
								+ order.Splitflag.To<string>().GetTag("SI", 1)
								+ order.Immcancel.To<string>().GetTag("M6", 1)
								+ order.Priceyieldentertype.To<string>().GetTag("PE", 1)
								+ order.Mmorder.To<string>().GetTag("M7", 1)
								+ order.Activationtype.To<string>().GetTag("AC", 1)
								+ order.Secboard.GetTag("SB", 4)
								+ order.Seccode.GetTag("SC", 12)
								+ order.Price.GetTag("PR", 9, precision)
								+ order.Quantity.GetTag("QT", 10)
								+ order.Hidden.GetTag("HD", 10)
								+ order.Brokerref.GetTag("BR", 20)
								+ order.Ordervalue.GetTag("VA", 16)
								+ order.Extref.GetTag("UF", 12)
								+ order.Activationtime.GetTag("AT", 6)
								+ order.Clientcode.GetTag("CD", 12);
					break;
				case "SMX":
					message += order.Account.GetTag("A3", 12)
								+ order.Buysell.To<string>().GetTag("BS", 1)
								+ order.Mktlimit.To<string>().GetTag("M1", 1)
								+ order.Splitflag.To<string>().GetTag("SI", 1)
								+ order.Immcancel.To<string>().GetTag("M6", 1)
								+ order.Priceyieldentertype.To<string>().GetTag("PE", 1)
								+ order.Mmorder.To<string>().GetTag("M7", 1)
								+ order.Activationtype.To<string>().GetTag("AC", 1)
								+ order.Secboard.GetTag("SB", 4)
								+ order.Seccode.GetTag("SC", 12)
								+ order.Price.GetTag("PR", 9, precision)
								+ order.Quantity.GetTag("QT", 10)
								+ order.Hidden.GetTag("HD", 10)
								+ order.Brokerref.GetTag("BR", 20)
								+ order.Ordervalue.GetTag("VA", 16)
								+ order.Extref.GetTag("UF", 12)
								+ order.Activationtime.GetTag("AT", 6)
								+ order.Clientcode.GetTag("CD", 12);
					break;
				case "SMY":
					message += order.Account.GetTag("A3", 12)
								+ order.Buysell.To<string>().GetTag("BS", 1)
								+ order.Mktlimit.To<string>().GetTag("M1", 1)
								+ order.Splitflag.To<string>().GetTag("SI", 1)
								+ order.Immcancel.To<string>().GetTag("M6", 1)
								+ order.Priceyieldentertype.To<string>().GetTag("PE", 1)
								+ order.Mmorder.To<string>().GetTag("M7", 1)
								+ order.Activationtype.To<string>().GetTag("AC", 1)
								+ order.Secboard.GetTag("SB", 4)
								+ order.Seccode.GetTag("SC", 12)
								+ order.Price.GetTag("PR", 9, precision)
								+ order.Quantity.GetTag("QT", 10)
								+ order.Hidden.GetTag("HD", 10)
								+ order.Brokerref.GetTag("BR", 20)
								+ order.Ordervalue.GetTag("VA", 16)
								+ order.Extref.GetTag("UF", 12)
								+ order.Activationtime.GetTag("AT", 6)
								+ order.Clientcode.GetTag("CD", 12);
					break;
				// Short order layout shared with SMI, SMN and SMO: thirteen tags whose widths sum
				// to 105 (12+1+1+1+1+4+12+9+10+10+20+12+12). It omits PE, M7, AC, VA and AT, so
				// Priceyieldentertype, Mmorder, Activationtype, Ordervalue and Activationtime on
				// the order have no effect for these interfaces.
				case "SMB":
					message += order.Account.GetTag("A3", 12)
							+ order.Buysell.To<string>().GetTag("BS", 1)
							+ order.Mktlimit.To<string>().GetTag("M1", 1)
							+ order.Splitflag.To<string>().GetTag("SI", 1)
							+ order.Immcancel.To<string>().GetTag("M6", 1)
							+ order.Secboard.GetTag("SB", 4)
							+ order.Seccode.GetTag("SC", 12)
							+ order.Price.GetTag("PR", 9, precision)
							+ order.Quantity.GetTag("QT", 10)
							+ order.Hidden.GetTag("HD", 10)
							+ order.Brokerref.GetTag("BR", 20)
							+ order.Extref.GetTag("UF", 12)
							+ order.Clientcode.GetTag("CD", 12);
					break;
				// Same thirteen-tag body as SMB.
				case "SMI":
					message += order.Account.GetTag("A3", 12)
								+ order.Buysell.To<string>().GetTag("BS", 1)
								+ order.Mktlimit.To<string>().GetTag("M1", 1)
								+ order.Splitflag.To<string>().GetTag("SI", 1)
								+ order.Immcancel.To<string>().GetTag("M6", 1)
								+ order.Secboard.GetTag("SB", 4)
								+ order.Seccode.GetTag("SC", 12)
								+ order.Price.GetTag("PR", 9, precision)
								+ order.Quantity.GetTag("QT", 10)
								+ order.Hidden.GetTag("HD", 10)
								+ order.Brokerref.GetTag("BR", 20)
								+ order.Extref.GetTag("UF", 12)
								+ order.Clientcode.GetTag("CD", 12);
					break;
				case "SMN":
					message += order.Account.GetTag("A3", 12)
								+ order.Buysell.To<string>().GetTag("BS", 1)
								+ order.Mktlimit.To<string>().GetTag("M1", 1)
								+ order.Splitflag.To<string>().GetTag("SI", 1)
								+ order.Immcancel.To<string>().GetTag("M6", 1)
								+ order.Secboard.GetTag("SB", 4)
								+ order.Seccode.GetTag("SC", 12)
								+ order.Price.GetTag("PR", 9, precision)
								+ order.Quantity.GetTag("QT", 10)
								+ order.Hidden.GetTag("HD", 10)
								+ order.Brokerref.GetTag("BR", 20)
								+ order.Extref.GetTag("UF", 12)
								+ order.Clientcode.GetTag("CD", 12);
					break;
				case "SMO":
					message += order.Account.GetTag("A3", 12)
							+ order.Buysell.To<string>().GetTag("BS", 1)
							+ order.Mktlimit.To<string>().GetTag("M1", 1)
							+ order.Splitflag.To<string>().GetTag("SI", 1)
							+ order.Immcancel.To<string>().GetTag("M6", 1)
							+ order.Secboard.GetTag("SB", 4)
							+ order.Seccode.GetTag("SC", 12)
							+ order.Price.GetTag("PR", 9, precision)
							+ order.Quantity.GetTag("QT", 10)
							+ order.Hidden.GetTag("HD", 10)
							+ order.Brokerref.GetTag("BR", 20)
							+ order.Extref.GetTag("UF", 12)
							+ order.Clientcode.GetTag("CD", 12);
					break;
				// Same failure path as the negdeal overload: the exception names the unsupported
				// Interface.
				default:
					throw new InvalidOperationException(LocalizedStrings.InterfaceNotSupportTransaction.Put(Interface));
			}
			// The concatenation of the matched case's tags, in source order.
			return message;
		}

		#endregion

		#endregion
	}
}
