/*
 * Builds the input strings for five transaction types by joining request fields in a fixed order.
 * Each FormatInput overload reads the client's current Interface value and picks a field list for
 * that interface. It then concatenates the FieldFormatter output for every field, using the width
 * written beside it. Any interface without a case falls to the default branch, which throws
 * InvalidOperationException with the localized "not supported" message naming the interface. The
 * overloads share no state except Interface and keep nothing between calls.
 */
namespace StockSharp.Micex.Native
{
	using System;

	using Ecng.Collections;
	using Ecng.Common;
	using Ecng.Interop;
	
	using MoreLinq;

	using StockSharp.Logging;
	using StockSharp.Localization;
	using StockSharp.Micex.Native.Transactions;

	partial class MicexClient
	{
		/// <summary>
		/// Formats a CcpRepoNegdeal for six interfaces. ASTS and SPECTRA get fifteen fields, while
		/// STOCK, EQTV, INCON and RESTRICTED_TO get the same fifteen plus Discount at the end.
		/// FUTTRADE and any unlisted value reach the default and throw. The widths passed sum to
		/// 158 for the short list: Account 12, Buysell 1, Secboard 4, Seccode 12, Cpfirmid 12,
		/// Quantity 10, Brokerref 20, Matchref 10, Settlecode 12, Extref 12, Reporate 9,
		/// Repoordervalue 16, Repoterm 4, Acceptedorderno 12, Clientcode 12. With Discount the sum
		/// is 158 + 9 = 167.
		/// </summary>
		private string FormatInput(CcpRepoNegdeal request, int priceDecimals) {
			// Starting from the empty string makes each case a plain append. A value is only
			// returned after a case has run, because the default branch throws instead of
			// breaking.
			string result = string.Empty;
			// Interface is read once per call, and its value, not anything in the request, chooses
			// which layout is produced.
			switch (Interface)
			{
				case InterfaceNames.ASTS:
					// The call order is the layout, since each value follows the previous one
					// directly; inserting, dropping or reordering a call shifts every later field.
					// Text fields go through PutIfLess with a width. Quantity, Repoterm and
					// Acceptedorderno pass '0' as the third argument to Put, Reporate passes
					// priceDecimals, and Repoordervalue passes only a width of 16.
					result = result
 + FieldFormatter.PutIfLess(request.Account, 12)
 + FieldFormatter.PutIfLess(request.Buysell.To<string>(), 1)
 + FieldFormatter.PutIfLess(request.Secboard, 4)
 + FieldFormatter.PutIfLess(request.Seccode, 12)
 + FieldFormatter.PutIfLess(request.Cpfirmid, 12)
 + FieldFormatter.Put(request.Quantity, 10, '0')
 + FieldFormatter.PutIfLess(request.Brokerref, 20)
 + FieldFormatter.PutIfLess(request.Matchref, 10)
 + FieldFormatter.PutIfLess(request.Settlecode, 12)
 + FieldFormatter.PutIfLess(request.Extref, 12)
 + FieldFormatter.Put(request.Reporate, 9, priceDecimals)
 + FieldFormatter.Put(request.Repoordervalue, 16)
 + FieldFormatter.Put(request.Repoterm, 4, '0')
 + FieldFormatter.Put(request.Acceptedorderno, 12, '0')
 + FieldFormatter.PutIfLess(request.Clientcode, 12)
;
					break;
				case InterfaceNames.SPECTRA:
					// This list matches the ASTS list field for field, with no Discount and a
					// summed width of 158. Each case holds its own copy, so editing one list
					// leaves the others unchanged.
					result = result
 + FieldFormatter.PutIfLess(request.Account, 12)
 + FieldFormatter.PutIfLess(request.Buysell.To<string>(), 1)
 + FieldFormatter.PutIfLess(request.Secboard, 4)
 + FieldFormatter.PutIfLess(request.Seccode, 12)
 + FieldFormatter.PutIfLess(request.Cpfirmid, 12)
 + FieldFormatter.Put(request.Quantity, 10, '0')
 + FieldFormatter.PutIfLess(request.Brokerref, 20)
 + FieldFormatter.PutIfLess(request.Matchref, 10)
 + FieldFormatter.PutIfLess(request.Settlecode, 12)
 + FieldFormatter.PutIfLess(request.Extref, 12)
 + FieldFormatter.Put(request.Reporate, 9, priceDecimals)
 + FieldFormatter.Put(request.Repoordervalue, 16)
 + FieldFormatter.Put(request.Repoterm, 4, '0')
 + FieldFormatter.Put(request.Acceptedorderno, 12, '0')
 + FieldFormatter.PutIfLess(request.Clientcode, 12)
;
					break;
				case InterfaceNames.STOCK:
					// These are the same fifteen fields as ASTS, followed by Discount with width 9
					// and priceDecimals. Because Discount is appended last, every earlier field
					// keeps the position it has in the ASTS layout.
					result = result
 + FieldFormatter.PutIfLess(request.Account, 12)
 + FieldFormatter.PutIfLess(request.Buysell.To<string>(), 1)
 + FieldFormatter.PutIfLess(request.Secboard, 4)
 + FieldFormatter.PutIfLess(request.Seccode, 12)
 + FieldFormatter.PutIfLess(request.Cpfirmid, 12)
 + FieldFormatter.Put(request.Quantity, 10, '0')
 + FieldFormatter.PutIfLess(request.Brokerref, 20)
 + FieldFormatter.PutIfLess(request.Matchref, 10)
 + FieldFormatter.PutIfLess(request.Settlecode, 12)
 + FieldFormatter.PutIfLess(request.Extref, 12)
 + FieldFormatter.Put(request.Reporate, 9, priceDecimals)
 + FieldFormatter.Put(request.Repoordervalue, 16)
 + FieldFormatter.Put(request.Repoterm, 4, '0')
 + FieldFormatter.Put(request.Acceptedorderno, 12, '0')
 + FieldFormatter.PutIfLess(request.Clientcode, 12)
 + FieldFormatter.Put(request.Discount, 9, priceDecimals)
;
					break;
				case InterfaceNames.EQTV:
					// EQTV uses exactly the STOCK list, Discount included, for a summed width of
					// 167.
					result = result
 + FieldFormatter.PutIfLess(request.Account, 12)
 + FieldFormatter.PutIfLess(request.Buysell.To<string>(), 1)
 + FieldFormatter.PutIfLess(request.Secboard, 4)
 + FieldFormatter.PutIfLess(request.Seccode, 12)
 + FieldFormatter.PutIfLess(request.Cpfirmid, 12)
 + FieldFormatter.Put(request.Quantity, 10, '0')
 + FieldFormatter.PutIfLess(request.Brokerref, 20)
 + FieldFormatter.PutIfLess(request.Matchref, 10)
 + FieldFormatter.PutIfLess(request.Settlecode, 12)
 + FieldFormatter.PutIfLess(request.Extref, 12)
 + FieldFormatter.Put(request.Reporate, 9, priceDecimals)
 + FieldFormatter.Put(request.Repoordervalue, 16)
 + FieldFormatter.Put(request.Repoterm, 4, '0')
 + FieldFormatter.Put(request.Acceptedorderno, 12, '0')
 + FieldFormatter.PutIfLess(request.Clientcode, 12)
 + FieldFormatter.Put(request.Discount, 9, priceDecimals)
;
					break;
				case InterfaceNames.INCON:
					// INCON also uses the STOCK list with Discount, for a summed width of 167.
					result = result
 + FieldFormatter.PutIfLess(request.Account, 12)
 + FieldFormatter.PutIfLess(request.Buysell.To<string>(), 1)
 + FieldFormatter.PutIfLess(request.Secboard, 4)
 + FieldFormatter.PutIfLess(request.Seccode, 12)
 + FieldFormatter.PutIfLess(request.Cpfirmid, 12)
 + FieldFormatter.Put(request.Quantity, 10, '0')
 + FieldFormatter.PutIfLess(request.Brokerref, 20)
 + FieldFormatter.PutIfLess(request.Matchref, 10)
 + FieldFormatter.PutIfLess(request.Settlecode, 12)
 + FieldFormatter.PutIfLess(request.Extref, 12)
 + FieldFormatter.Put(request.Reporate, 9, priceDecimals)
 + FieldFormatter.Put(request.Repoordervalue, 16)
 + FieldFormatter.Put(request.Repoterm, 4, '0')
 + FieldFormatter.Put(request.Acceptedorderno, 12, '0')
 + FieldFormatter.PutIfLess(request.Clientcode, 12)
 + FieldFormatter.Put(request.Discount, 9, priceDecimals)
;
					break;
				case InterfaceNames.RESTRICTED_TO:
					// RESTRICTED_TO uses the STOCK list with Discount as well, for a summed width
					// of 167.
					result = result
 + FieldFormatter.PutIfLess(request.Account, 12)
 + FieldFormatter.PutIfLess(request.Buysell.To<string>(), 1)
 + FieldFormatter.PutIfLess(request.Secboard, 4)
 + FieldFormatter.PutIfLess(request.Seccode, 12)
 + FieldFormatter.PutIfLess(request.Cpfirmid, 12)
 + FieldFormatter.Put(request.Quantity, 10, '0')
 + FieldFormatter.PutIfLess(request.Brokerref, 20)
 + FieldFormatter.PutIfLess(request.Matchref, 10)
 + FieldFormatter.PutIfLess(request.Settlecode, 12)
 + FieldFormatter.PutIfLess(request.Extref, 12)
 + FieldFormatter.Put(request.Reporate, 9, priceDecimals)
 + FieldFormatter.Put(request.Repoordervalue, 16)
 + FieldFormatter.Put(request.Repoterm, 4, '0')
 + FieldFormatter.Put(request.Acceptedorderno, 12, '0')
 + FieldFormatter.PutIfLess(request.Clientcode, 12)
 + FieldFormatter.Put(request.Discount, 9, priceDecimals)
;
					break;
				// This branch is reached for FUTTRADE as well as for any value not listed above. A
				// repo negotiated deal therefore gets no string under those interfaces, and the
				// exception leaves the method before anything is returned.
				default:
					throw new InvalidOperationException(LocalizedStrings.InterfaceNotSupportTransaction.Put(Interface));
			}
			// The result holds only what the chosen case appended.
			return result;
		}
		/// <summary>
		/// Formats a CcpRepoOrder. All six cases build the same fifteen-field list, so the switch
		/// only decides which interfaces are accepted; FUTTRADE and unlisted values throw. The
		/// widths sum to 113. Account 12 plus six one-character flags (Buysell, Mktlimit,
		/// Splitflag, Immcancel, Priceyieldentertype, Mmorder) gives 18. Secboard 4 and Seccode 12
		/// reach 34, Price 9 reaches 43, Quantity 10 reaches 53 and Brokerref 20 reaches 73.
		/// Ordervalue 16 reaches 89, and Extref and Clientcode at 12 each reach 113.
		/// </summary>
		private string FormatInput(CcpRepoOrder request, int priceDecimals) {
			string result = string.Empty;
			switch (Interface)
			{
				case InterfaceNames.ASTS:
					// The six flags are converted with To<string>() and then given a width of 1
					// through PutIfLess. Price is formatted with priceDecimals, Quantity is given
					// '0', and Ordervalue is given only a width of 16. Unlike the negotiated-deal
					// overloads, there is no counterparty firm field here.
					result = result
 + FieldFormatter.PutIfLess(request.Account, 12)
 + FieldFormatter.PutIfLess(request.Buysell.To<string>(), 1)
 + FieldFormatter.PutIfLess(request.Mktlimit.To<string>(), 1)
 + FieldFormatter.PutIfLess(request.Splitflag.To<string>(), 1)
 + FieldFormatter.PutIfLess(request.Immcancel.To<string>(), 1)
 + FieldFormatter.PutIfLess(request.Priceyieldentertype.To<string>(), 1)
 + FieldFormatter.PutIfLess(request.Mmorder.To<string>(), 1)
 + FieldFormatter.PutIfLess(request.Secboard, 4)
 + FieldFormatter.PutIfLess(request.Seccode, 12)
 + FieldFormatter.Put(request.Price, 9, priceDecimals)
 + FieldFormatter.Put(request.Quantity, 10, '0')
 + FieldFormatter.PutIfLess(request.Brokerref, 20)
 + FieldFormatter.Put(request.Ordervalue, 16)
 + FieldFormatter.PutIfLess(request.Extref, 12)
 + FieldFormatter.PutIfLess(request.Clientcode, 12)
;
					break;
				case InterfaceNames.SPECTRA:
					// This list is identical to the ASTS list; the cases differ only in which
					// Interface value selects them.
					result = result
 + FieldFormatter.PutIfLess(request.Account, 12)
 + FieldFormatter.PutIfLess(request.Buysell.To<string>(), 1)
 + FieldFormatter.PutIfLess(request.Mktlimit.To<string>(), 1)
 + FieldFormatter.PutIfLess(request.Splitflag.To<string>(), 1)
 + FieldFormatter.PutIfLess(request.Immcancel.To<string>(), 1)
 + FieldFormatter.PutIfLess(request.Priceyieldentertype.To<string>(), 1)
 + FieldFormatter.PutIfLess(request.Mmorder.To<string>(), 1)
 + FieldFormatter.PutIfLess(request.Secboard, 4)
 + FieldFormatter.PutIfLess(request.Seccode, 12)
 + FieldFormatter.Put(request.Price, 9, priceDecimals)
 + FieldFormatter.Put(request.Quantity, 10, '0')
 + FieldFormatter.PutIfLess(request.Brokerref, 20)
 + FieldFormatter.Put(request.Ordervalue, 16)
 + FieldFormatter.PutIfLess(request.Extref, 12)
 + FieldFormatter.PutIfLess(request.Clientcode, 12)
;
					break;
				case InterfaceNames.STOCK:
					result = result
 + FieldFormatter.PutIfLess(request.Account, 12)
 + FieldFormatter.PutIfLess(request.Buysell.To<string>(), 1)
 + FieldFormatter.PutIfLess(request.Mktlimit.To<string>(), 1)
 + FieldFormatter.PutIfLess(request.Splitflag.To<string>(), 1)
 + FieldFormatter.PutIfLess(request.Immcancel.To<string>(), 1)
 + FieldFormatter.PutIfLess(request.Priceyieldentertype.To<string>(), 1)
 + FieldFormatter.PutIfLess(request.Mmorder.To<string>(), 1)
 + FieldFormatter.PutIfLess(request.Secboard, 4)
 + FieldFormatter.PutIfLess(request.Seccode, 12)
 + FieldFormatter.Put(request.Price, 9, priceDecimals)
 + FieldFormatter.Put(request.Quantity, 10, '0')
 + FieldFormatter.PutIfLess(request.Brokerref, 20)
 + FieldFormatter.Put(request.Ordervalue, 16)
 + FieldFormatter.PutIfLess(request.Extref, 12)
 + FieldFormatter.PutIfLess(request.Clientcode, 12)
;
					break;
				case InterfaceNames.EQTV:
					result = result
 + FieldFormatter.PutIfLess(request.Account, 12)
 + FieldFormatter.PutIfLess(request.Buysell.To<string>(), 1)
 + FieldFormatter.PutIfLess(request.Mktlimit.To<string>(), 1)
 + FieldFormatter.PutIfLess(request.Splitflag.To<string>(), 1)
 + FieldFormatter.PutIfLess(request.Immcancel.To<string>(), 1)
 + FieldFormatter.PutIfLess(request.Priceyieldentertype.To<string>(), 1)
 + FieldFormatter.PutIfLess(request.Mmorder.To<string>(), 1)
 + FieldFormatter.PutIfLess(request.Secboard, 4)
 + FieldFormatter.PutIfLess(request.Seccode, 12)
 + FieldFormatter.Put(request.Price, 9, priceDecimals)
 + FieldFormatter.Put(request.Quantity, 10, '0')
 + FieldFormatter.PutIfLess(request.Brokerref, 20)
 + FieldFormatter.Put(request.Ordervalue, 16)
 + FieldFormatter.PutIfLess(request.Extref, 12)
 + FieldFormatter.PutIfLess(request.Clientcode, 12)
;
					break;
				case InterfaceNames.INCON:
					result = result
 + FieldFormatter.PutIfLess(request.Account, 12)
 + FieldFormatter.PutIfLess(request.Buysell.To<string>(), 1)
 + FieldFormatter.PutIfLess(request.Mktlimit.To<string>(), 1)
 + FieldFormatter.PutIfLess(request.Splitflag.To<string>(), 1)
 + FieldFormatter.PutIfLess(request.Immcancel.To<string>(), 1)
 + FieldFormatter.PutIfLess(request.Priceyieldentertype.To<string>(), 1)
 + FieldFormatter.PutIfLess(request.Mmorder.To<string>(), 1)
 + FieldFormatter.PutIfLess(request.Secboard, 4)
 + FieldFormatter.PutIfLess(request.Seccode, 12)
 + FieldFormatter.Put(request.Price, 9, priceDecimals)
 + FieldFormatter.Put(request.Quantity, 10, '0')
 + FieldFormatter.PutIfLess(request.Brokerref, 20)
 + FieldFormatter.Put(request.Ordervalue, 16)
 + FieldFormatter.PutIfLess(request.Extref, 12)
 + FieldFormatter.PutIfLess(request.Clientcode, 12)
;
					break;
				case InterfaceNames.RESTRICTED_TO:
					result = result
 + FieldFormatter.PutIfLess(request.Account, 12)
 + FieldFormatter.PutIfLess(request.Buysell.To<string>(), 1)
 + FieldFormatter.PutIfLess(request.Mktlimit.To<string>(), 1)
 + FieldFormatter.PutIfLess(request.Splitflag.To<string>(), 1)
 + FieldFormatter.PutIfLess(request.Immcancel.To<string>(), 1)
 + FieldFormatter.PutIfLess(request.Priceyieldentertype.To<string>(), 1)
 + FieldFormatter.PutIfLess(request.Mmorder.To<string>(), 1)
 + FieldFormatter.PutIfLess(request.Secboard, 4)
 + FieldFormatter.PutIfLess(request.Seccode, 12)
 + FieldFormatter.Put(request.Price, 9, priceDecimals)
 + FieldFormatter.Put(request.Quantity, 10, '0')
 + FieldFormatter.PutIfLess(request.Brokerref, 20)
 + FieldFormatter.Put(request.Ordervalue, 16)
 + FieldFormatter.PutIfLess(request.Extref, 12)
 + FieldFormatter.PutIfLess(request.Clientcode, 12)
;
					break;
				// FUTTRADE lands here along with every unlisted interface, so an order cannot be
				// formatted under it.
				default:
					throw new InvalidOperationException(LocalizedStrings.InterfaceNotSupportTransaction.Put(Interface));
			}
			return result;
		}
		/// <summary>
		/// Formats a ChangeLanguage request as the single Languageid field with width 1. Unlike the
		/// three trading overloads, it also accepts FUTTRADE, giving seven cases that all append
		/// the same field. Only interfaces outside those seven throw.
		/// </summary>
		private string FormatInput(ChangeLanguage request) {
			string result = string.Empty;
			switch (Interface)
			{
				case InterfaceNames.ASTS:
					// The += on the empty start gives the same result as the chained concatenation
					// used elsewhere, because there is only one field.
					result += FieldFormatter.PutIfLess(request.Languageid.To<string>(), 1);
					break;
				case InterfaceNames.SPECTRA:
					result += FieldFormatter.PutIfLess(request.Languageid.To<string>(), 1);
					break;
				case InterfaceNames.STOCK:
					result += FieldFormatter.PutIfLess(request.Languageid.To<string>(), 1);
					break;
				case InterfaceNames.EQTV:
					result += FieldFormatter.PutIfLess(request.Languageid.To<string>(), 1);
					break;
				case InterfaceNames.INCON:
					result += FieldFormatter.PutIfLess(request.Languageid.To<string>(), 1);
					break;
				case InterfaceNames.RESTRICTED_TO:
					result += FieldFormatter.PutIfLess(request.Languageid.To<string>(), 1);
					break;
				// FUTTRADE is accepted here and in ChangePassword, but not by the CcpRepoNegdeal,
				// CcpRepoOrder or ComplexNegdeal overloads.
				case InterfaceNames.FUTTRADE:
					result += FieldFormatter.PutIfLess(request.Languageid.To<string>(), 1);
					break;
				// Only interfaces outside the seven listed cases reach this throw.
				default:
					throw new InvalidOperationException(LocalizedStrings.InterfaceNotSupportTransaction.Put(Interface));
			}
			return result;
		}
		/// <summary>
		/// Formats a ChangePassword request as Currentpw followed by Newpw, each given a width of
		/// 10, for 20 in total. All seven interfaces, FUTTRADE included, share this same pair.
		/// </summary>
		private string FormatInput(ChangePassword request) {
			string result = string.Empty;
			switch (Interface)
			{
				case InterfaceNames.ASTS:
					// Currentpw must come before Newpw. Swapping the two calls would put each
					// password in the other's slot, and this method would raise no error.
					result = result
 + FieldFormatter.PutIfLess(request.Currentpw, 10)
 + FieldFormatter.PutIfLess(request.Newpw, 10)
;
					break;
				case InterfaceNames.SPECTRA:
					result = result
 + FieldFormatter.PutIfLess(request.Currentpw, 10)
 + FieldFormatter.PutIfLess(request.Newpw, 10)
;
					break;
				case InterfaceNames.STOCK:
					result = result
 + FieldFormatter.PutIfLess(request.Currentpw, 10)
 + FieldFormatter.PutIfLess(request.Newpw, 10)
;
					break;
				case InterfaceNames.EQTV:
					result = result
 + FieldFormatter.PutIfLess(request.Currentpw, 10)
 + FieldFormatter.PutIfLess(request.Newpw, 10)
;
					break;
				case InterfaceNames.INCON:
					result = result
 + FieldFormatter.PutIfLess(request.Currentpw, 10)
 + FieldFormatter.PutIfLess(request.Newpw, 10)
;
					break;
				case InterfaceNames.RESTRICTED_TO:
					result = result
 + FieldFormatter.PutIfLess(request.Currentpw, 10)
 + FieldFormatter.PutIfLess(request.Newpw, 10)
;
					break;
				// FUTTRADE uses the same two fields and widths as every other accepted interface.
				case InterfaceNames.FUTTRADE:
					result = result
 + FieldFormatter.PutIfLess(request.Currentpw, 10)
 + FieldFormatter.PutIfLess(request.Newpw, 10)
;
					break;
				default:
					// Only interfaces outside the seven listed cases reach this throw.
					throw new InvalidOperationException(LocalizedStrings.InterfaceNotSupportTransaction.Put(Interface));
			}
			return result;
		}
		/// <summary>
		/// Formats a ComplexNegdeal using the same fourteen fields for all six accepted interfaces;
		/// FUTTRADE and unlisted values throw. The widths sum to 160. Account, Buysell, Secboard,
		/// Seccode and Cpfirmid take 41, Price 9 brings it to 50, Quantity 10 to 60 and Brokerref
		/// 20 to 80. Cpaccount 12, Cpbrokerref 20, Settlecode 12, Extref 12, Clientcode 12 and
		/// Cpclientcode 12 then reach 160.
		/// </summary>
		private string FormatInput(ComplexNegdeal request, int priceDecimals) {
			string result = string.Empty;
			switch (Interface)
			{
				case InterfaceNames.ASTS:
					// Each counterparty field gets the same width as its own-side match: 12 for
					// Cpaccount and Cpclientcode, and 20 for Cpbrokerref. Price takes
					// priceDecimals and Quantity takes '0'. Compared with CcpRepoNegdeal, this
					// list has Price where that one has Reporate, and it carries no Matchref, repo
					// term or Discount.
					result = result
 + FieldFormatter.PutIfLess(request.Account, 12)
 + FieldFormatter.PutIfLess(request.Buysell.To<string>(), 1)
 + FieldFormatter.PutIfLess(request.Secboard, 4)
 + FieldFormatter.PutIfLess(request.Seccode, 12)
 + FieldFormatter.PutIfLess(request.Cpfirmid, 12)
 + FieldFormatter.Put(request.Price, 9, priceDecimals)
 + FieldFormatter.Put(request.Quantity, 10, '0')
 + FieldFormatter.PutIfLess(request.Brokerref, 20)
 + FieldFormatter.PutIfLess(request.Cpaccount, 12)
 + FieldFormatter.PutIfLess(request.Cpbrokerref, 20)
 + FieldFormatter.PutIfLess(request.Settlecode, 12)
 + FieldFormatter.PutIfLess(request.Extref, 12)
 + FieldFormatter.PutIfLess(request.Clientcode, 12)
 + FieldFormatter.PutIfLess(request.Cpclientcode, 12)
;
					break;
				case InterfaceNames.SPECTRA:
					// This list is the same as ASTS; SPECTRA gets no extra field here.
					result = result
 + FieldFormatter.PutIfLess(request.Account, 12)
 + FieldFormatter.PutIfLess(request.Buysell.To<string>(), 1)
 + FieldFormatter.PutIfLess(request.Secboard, 4)
 + FieldFormatter.PutIfLess(request.Seccode, 12)
 + FieldFormatter.PutIfLess(request.Cpfirmid, 12)
 + FieldFormatter.Put(request.Price, 9, priceDecimals)
 + FieldFormatter.Put(request.Quantity, 10, '0')
 + FieldFormatter.PutIfLess(request.Brokerref, 20)
 + FieldFormatter.PutIfLess(request.Cpaccount, 12)
 + FieldFormatter.PutIfLess(request.Cpbrokerref, 20)
 + FieldFormatter.PutIfLess(request.Settlecode, 12)
 + FieldFormatter.PutIfLess(request.Extref, 12)
 + FieldFormatter.PutIfLess(request.Clientcode, 12)
 + FieldFormatter.PutIfLess(request.Cpclientcode, 12)
;
					break;
				case InterfaceNames.STOCK:
					// STOCK adds no Discount for this request type, unlike its CcpRepoNegdeal
					// layout.
					result = result
 + FieldFormatter.PutIfLess(request.Account, 12)
 + FieldFormatter.PutIfLess(request.Buysell.To<string>(), 1)
 + FieldFormatter.PutIfLess(request.Secboard, 4)
 + FieldFormatter.PutIfLess(request.Seccode, 12)
 + FieldFormatter.PutIfLess(request.Cpfirmid, 12)
 + FieldFormatter.Put(request.Price, 9, priceDecimals)
 + FieldFormatter.Put(request.Quantity, 10, '0')
 + FieldFormatter.PutIfLess(request.Brokerref, 20)
 + FieldFormatter.PutIfLess(request.Cpaccount, 12)
 + FieldFormatter.PutIfLess(request.Cpbrokerref, 20)
 + FieldFormatter.PutIfLess(request.Settlecode, 12)
 + FieldFormatter.PutIfLess(request.Extref, 12)
 + FieldFormatter.PutIfLess(request.Clientcode, 12)
 + FieldFormatter.PutIfLess(request.Cpclientcode, 12)
;
					break;
				case InterfaceNames.EQTV:
					result = result
 + FieldFormatter.PutIfLess(request.Account, 12)
 + FieldFormatter.PutIfLess(request.Buysell.To<string>(), 1)
 + FieldFormatter.PutIfLess(request.Secboard, 4)
 + FieldFormatter.PutIfLess(request.Seccode, 12)
 + FieldFormatter.PutIfLess(request.Cpfirmid, 12)
 + FieldFormatter.Put(request.Price, 9, priceDecimals)
 + FieldFormatter.Put(request.Quantity, 10, '0')
 + FieldFormatter.PutIfLess(request.Brokerref, 20)
 + FieldFormatter.PutIfLess(request.Cpaccount, 12)
 + FieldFormatter.PutIfLess(request.Cpbrokerref, 20)
 + FieldFormatter.PutIfLess(request.Settlecode, 12)
 + FieldFormatter.PutIfLess(request.Extref, 12)
 + FieldFormatter.PutIfLess(request.Clientcode, 12)
 + FieldFormatter.PutIfLess(request.Cpclientcode, 12)
;
					break;
				case InterfaceNames.INCON:
					result = result
 + FieldFormatter.PutIfLess(request.Account, 12)
 + FieldFormatter.PutIfLess(request.Buysell.To<string>(), 1)
 + FieldFormatter.PutIfLess(request.Secboard, 4)
 + FieldFormatter.PutIfLess(request.Seccode, 12)
 + FieldFormatter.PutIfLess(request.Cpfirmid, 12)
 + FieldFormatter.Put(request.Price, 9, priceDecimals)
 + FieldFormatter.Put(request.Quantity, 10, '0')
 + FieldFormatter.PutIfLess(request.Brokerref, 20)
 + FieldFormatter.PutIfLess(request.Cpaccount, 12)
 + FieldFormatter.PutIfLess(request.Cpbrokerref, 20)
 + FieldFormatter.PutIfLess(request.Settlecode, 12)
 + FieldFormatter.PutIfLess(request.Extref, 12)
 + FieldFormatter.PutIfLess(request.Clientcode, 12)
 + FieldFormatter.PutIfLess(request.Cpclientcode, 12)
;
					break;
				case InterfaceNames.RESTRICTED_TO:
					result = result
 + FieldFormatter.PutIfLess(request.Account, 12)
 + FieldFormatter.PutIfLess(request.Buysell.To<string>(), 1)
 + FieldFormatter.PutIfLess(request.Secboard, 4)
 + FieldFormatter.PutIfLess(request.Seccode, 12)
 + FieldFormatter.PutIfLess(request.Cpfirmid, 12)
 + FieldFormatter.Put(request.Price, 9, priceDecimals)
 + FieldFormatter.Put(request.Quantity, 10, '0')
 + FieldFormatter.PutIfLess(request.Brokerref, 20)
 + FieldFormatter.PutIfLess(request.Cpaccount, 12)
 + FieldFormatter.PutIfLess(request.Cpbrokerref, 20)
 + FieldFormatter.PutIfLess(request.Settlecode, 12)
 + FieldFormatter.PutIfLess(request.Extref, 12)
 + FieldFormatter.PutIfLess(request.Clientcode, 12)
 + FieldFormatter.PutIfLess(request.Cpclientcode, 12)
;
					break;
				default:
					// FUTTRADE and any unlisted interface throw here, as in the other two trading
					// overloads.
					throw new InvalidOperationException(LocalizedStrings.InterfaceNotSupportTransaction.Put(Interface));
			}
			// The result is the concatenation from the selected case, which the caller receives as
			// the transaction input.
			return result;
		}
	}
}
