/*
 * Builds the fixed-width parameter strings for several gateway transactions: transfers, order
 * amendments, repo deals, risk price ranges and complex cash transfers. Each FormatInput overload
 * switches on the current Interface and appends the record's fields through the Put extensions in
 * that interface's layout. It throws InvalidOperationException for any interface it does not list.
 * Because each Put throws when a value exceeds its width, one bad field aborts the whole command.
 * The remaining helpers are small conversions: an endpoint to text, a table description to its
 * name, and a table description passed through unchanged.
 */
namespace StockSharp.Micex.Native
{
	using System;
	using System.Net;

	using Ecng.Common;

	using StockSharp.Localization;
	using StockSharp.Logging;
	using StockSharp.Micex.Native.Transactions;
	using StockSharp.Micex.Schema;

	public partial class MicexClient : BaseLogReceiver
	{
		/// <summary>
		/// Builds the transfer command as one string of fixed-width fields. The order and widths
		/// form the layout each interface expects, so reordering a line or changing a width shifts
		/// every later field.
		/// </summary>
		private string FormatInput(Transfer e)
		{
			// Fields are appended with no separators, so only position gives them meaning.
			// Quantity always starts at offset 40 (12+4+12+12) in every branch here.
			var command = string.Empty;

			// The switch compares Interface with each constant by ordinal string equality, so a
			// name differing only in case falls to default.
			switch (Interface)
			{
				// This layout is 62 characters: 12+4+12+12+10+12.
				case MicexEquityConstants.DefaultInterface:
					// A text value longer than its width throws ArgumentOutOfRangeException, so an
					// Account over 12 characters stops the command here.
					command += e.Account.Put(12);
					command += e.Secboard.Put(4);
					command += e.Seccode.Put(12);
					command += e.Cpfirmid.Put(12);
					// Quantity is padded with '0' rather than the default fill.
					command += e.Quantity.Put(10, '0');
					command += e.Cpaccount.Put(12);
					break;
				// This layout adds broker references and client codes, for 126 characters. The
				// stock market and united part market branches below use the same layout.
				case MicexCurrencyConstants.DefaultInterface:
					command += e.Account.Put(12);
					command += e.Secboard.Put(4);
					command += e.Seccode.Put(12);
					command += e.Cpfirmid.Put(12);
					command += e.Quantity.Put(10, '0');
					// From here the layout departs from Equity. Brokerref takes offset 50, where
					// Equity puts Cpaccount, and Cpaccount moves to offset 70.
					command += e.Brokerref.Put(20);
					command += e.Cpaccount.Put(12);
					command += e.Cpbrokerref.Put(20);
					command += e.Clientcode.Put(12);
					command += e.Cpclientcode.Put(12);
					break;
				// Same fields and widths as Currency. A change to any of these three layouts must
				// be repeated in the other two if they are to stay identical.
				case MicexStockMarketConstants.DefaultInterface:
					command += e.Account.Put(12);
					command += e.Secboard.Put(4);
					command += e.Seccode.Put(12);
					command += e.Cpfirmid.Put(12);
					command += e.Quantity.Put(10, '0');
					command += e.Brokerref.Put(20);
					command += e.Cpaccount.Put(12);
					command += e.Cpbrokerref.Put(20);
					command += e.Clientcode.Put(12);
					command += e.Cpclientcode.Put(12);
					break;
				case MicexUnitedPartMarketConstants.DefaultInterface:
					command += e.Account.Put(12);
					command += e.Secboard.Put(4);
					command += e.Seccode.Put(12);
					command += e.Cpfirmid.Put(12);
					command += e.Quantity.Put(10, '0');
					command += e.Brokerref.Put(20);
					command += e.Cpaccount.Put(12);
					command += e.Cpbrokerref.Put(20);
					command += e.Clientcode.Put(12);
					command += e.Cpclientcode.Put(12);
					break;
				// Interfaces not listed here cannot send this transaction. Throwing avoids sending
				// an empty or misaligned command.
				default:
					throw new InvalidOperationException(LocalizedStrings.InterfaceNotSupportTransaction.Put(Interface));
			}
			return command;
		}

		/// <summary>
		/// Builds the amendment command for the active interface. fractionalPartDigits controls how
		/// the price is written into its 9-character field.
		/// </summary>
		private string FormatInput(OrderAmend e, int fractionalPartDigits)
		{
			var command = string.Empty;

			// All six amendment layouts share their first 104 characters; they differ only in
			// whether Cancelorigonreject is appended at the end.
			switch (Interface)
			{
				// This layout is 104 characters and has no trailing cancel flag. The currency
				// branch matches it.
				case MicexFortsConstants.DefaultInterface:
					command += e.Orderno.Put(12, '0');
					command += e.Account.Put(12);
					// Buysell is turned into text with To<string> and must yield at most one
					// character, or Put throws.
					command += e.Buysell.To<string>().Put(1);
					command += e.Secboard.Put(4);
					command += e.Seccode.Put(12);
					command += e.Clientcode.Put(12);
					// Price starts at offset 53 (12+12+1+4+12+12) and takes 9 characters, written
					// with fractionalPartDigits implied decimals. Quantity follows at offset 62.
					command += e.Price.Put(9, fractionalPartDigits);
					command += e.Quantity.Put(10, '0');
					command += e.Brokerref.Put(20);
					command += e.Extref.Put(12);
					break;

				// This layout is the 104-character layout plus a 1-character Cancelorigonreject
				// flag, for 105 characters. The spectra, spot, stock market and united part market
				// branches match it.
				case MicexAnalyticPortalConstants.DefaultInterface:
					command += e.Orderno.Put(12, '0');
					command += e.Account.Put(12);
					command += e.Buysell.To<string>().Put(1);
					command += e.Secboard.Put(4);
					command += e.Seccode.Put(12);
					command += e.Clientcode.Put(12);
					command += e.Price.Put(9, fractionalPartDigits);
					command += e.Quantity.Put(10, '0');
					command += e.Brokerref.Put(20);
					command += e.Extref.Put(12);
					// Cancelorigonreject goes through To<string> like Buysell, must fit one
					// character, and sits at offset 104.
					command += e.Cancelorigonreject.To<string>().Put(1);
					break;

				case MicexSpectraConstants.DefaultInterface:
					command += e.Orderno.Put(12, '0');
					command += e.Account.Put(12);
					command += e.Buysell.To<string>().Put(1);
					command += e.Secboard.Put(4);
					command += e.Seccode.Put(12);
					command += e.Clientcode.Put(12);
					command += e.Price.Put(9, fractionalPartDigits);
					command += e.Quantity.Put(10, '0');
					command += e.Brokerref.Put(20);
					command += e.Extref.Put(12);
					command += e.Cancelorigonreject.To<string>().Put(1);
					break;

				case MicexSpot444Constants.DefaultInterface:
					command += e.Orderno.Put(12, '0');
					command += e.Account.Put(12);
					command += e.Buysell.To<string>().Put(1);
					command += e.Secboard.Put(4);
					command += e.Seccode.Put(12);
					command += e.Clientcode.Put(12);
					command += e.Price.Put(9, fractionalPartDigits);
					command += e.Quantity.Put(10, '0');
					command += e.Brokerref.Put(20);
					command += e.Extref.Put(12);
					command += e.Cancelorigonreject.To<string>().Put(1);
					break;

				case MicexCurrencyConstants.DefaultInterface:
					command += e.Orderno.Put(12, '0');
					command += e.Account.Put(12);
					command += e.Buysell.To<string>().Put(1);
					command += e.Secboard.Put(4);
					command += e.Seccode.Put(12);
					command += e.Clientcode.Put(12);
					command += e.Price.Put(9, fractionalPartDigits);
					command += e.Quantity.Put(10, '0');
					command += e.Brokerref.Put(20);
					command += e.Extref.Put(12);
					break;

				case MicexStockMarketConstants.DefaultInterface:
					command += e.Orderno.Put(12, '0');
					command += e.Account.Put(12);
					command += e.Buysell.To<string>().Put(1);
					command += e.Secboard.Put(4);
					command += e.Seccode.Put(12);
					command += e.Clientcode.Put(12);
					command += e.Price.Put(9, fractionalPartDigits);
					command += e.Quantity.Put(10, '0');
					command += e.Brokerref.Put(20);
					command += e.Extref.Put(12);
					command += e.Cancelorigonreject.To<string>().Put(1);
					break;

				case MicexUnitedPartMarketConstants.DefaultInterface:
					command += e.Orderno.Put(12, '0');
					command += e.Account.Put(12);
					command += e.Buysell.To<string>().Put(1);
					command += e.Secboard.Put(4);
					command += e.Seccode.Put(12);
					command += e.Clientcode.Put(12);
					command += e.Price.Put(9, fractionalPartDigits);
					command += e.Quantity.Put(10, '0');
					command += e.Brokerref.Put(20);
					command += e.Extref.Put(12);
					command += e.Cancelorigonreject.To<string>().Put(1);
					break;

				default:
					throw new InvalidOperationException(LocalizedStrings.InterfaceNotSupportTransaction.Put(Interface));

			}
			
			return command;
		}

		/// <summary>
		/// Repo deal command. All three supported interfaces share one 160-character layout.
		/// </summary>
		private string FormatInput(BktRepoNegdeal e, int fractionalPartDigits)
		{
			var command = string.Empty;

			switch (Interface)
			{
				case MicexAnalyticPortalConstants.DefaultInterface:
					command += e.Account.Put(12);
					command += e.Buysell.To<string>().Put(1);
					command += e.Secboard.Put(4);
					command += e.Seccode.Put(12);
					command += e.Cpfirmid.Put(12);
					command += e.Brokerref.Put(20);
					command += e.Matchref.Put(10);
					command += e.Settlecode.Put(12);
					command += e.Extref.Put(12);
					// The rate uses the same fractional-digit rule as order prices.
					command += e.Reporate.Put(9, fractionalPartDigits);
					// Reporate occupies offsets 95 to 103, and Repoordervalue takes offsets 104 to
					// 119.
					command += e.Repoordervalue.Put(16);
					// Repoterm and Acceptedorderno are zero-padded, to 4 and 12 characters.
					command += e.Repoterm.Put(4, '0');
					command += e.Acceptedorderno.Put(12, '0');
					command += e.Clientcode.Put(12);
					// Lseccode starts at offset 148 and ends the layout at 160.
					command += e.Lseccode.Put(12);
					break;

				// Spectra and Spot444 repeat the analytic portal layout field for field.
				case MicexSpectraConstants.DefaultInterface:
					command += e.Account.Put(12);
					command += e.Buysell.To<string>().Put(1);
					command += e.Secboard.Put(4);
					command += e.Seccode.Put(12);
					command += e.Cpfirmid.Put(12);
					command += e.Brokerref.Put(20);
					command += e.Matchref.Put(10);
					command += e.Settlecode.Put(12);
					command += e.Extref.Put(12);
					command += e.Reporate.Put(9, fractionalPartDigits);
					command += e.Repoordervalue.Put(16);
					command += e.Repoterm.Put(4, '0');
					command += e.Acceptedorderno.Put(12, '0');
					command += e.Clientcode.Put(12);
					command += e.Lseccode.Put(12);
					break;

				case MicexSpot444Constants.DefaultInterface:
					command += e.Account.Put(12);
					command += e.Buysell.To<string>().Put(1);
					command += e.Secboard.Put(4);
					command += e.Seccode.Put(12);
					command += e.Cpfirmid.Put(12);
					command += e.Brokerref.Put(20);
					command += e.Matchref.Put(10);
					command += e.Settlecode.Put(12);
					command += e.Extref.Put(12);
					command += e.Reporate.Put(9, fractionalPartDigits);
					command += e.Repoordervalue.Put(16);
					command += e.Repoterm.Put(4, '0');
					command += e.Acceptedorderno.Put(12, '0');
					command += e.Clientcode.Put(12);
					command += e.Lseccode.Put(12);
					break;

				// Forts, Currency, Equity, StockMarket and UnitedPartMarket reach this default and
				// throw.
				default:
					throw new InvalidOperationException(LocalizedStrings.InterfaceNotSupportTransaction.Put(Interface));
			}

			return command;
		}

		/// <summary>
		/// Risk price range command. Every supported interface sends the same 40 characters:
		/// 12+12+16.
		/// </summary>
		private string FormatInput(SetRmPricerangeFirm e)
		{
			// Every branch writes the same three fields: Trdaccid at offset 0, Asset at 12 and
			// KUser at 24.
			var commadn = string.Empty;
			switch (Interface)
			{
				case MicexSpot444Constants.DefaultInterface:

					commadn += e.Trdaccid.Put(12);
					commadn += e.Asset.Put(12);
					commadn += e.KUser.Put(16);
					break;

				case MicexAnalyticPortalConstants.DefaultInterface:
					commadn += e.Trdaccid.Put(12);
					commadn += e.Asset.Put(12);
					commadn += e.KUser.Put(16);
					break;

				case MicexStockMarketConstants.DefaultInterface:
					commadn += e.Trdaccid.Put(12);
					commadn += e.Asset.Put(12);
					commadn += e.KUser.Put(16);
					break;

				case MicexSpectraConstants.DefaultInterface:
					commadn += e.Trdaccid.Put(12);
					commadn += e.Asset.Put(12);
					commadn += e.KUser.Put(16);
					break;

				case MicexUnitedPartMarketConstants.DefaultInterface:
					commadn += e.Trdaccid.Put(12);
					commadn += e.Asset.Put(12);
					commadn += e.KUser.Put(16);
					break;

				// Forts, Currency and Equity are not listed here and throw.
				default:
					throw new InvalidOperationException(LocalizedStrings.InterfaceNotSupportTransaction.Put(Interface));
			}

			return commadn;
		}

		private string FormatInput(CodmodeSwitch e)
		{
			var command = string.Empty;

			return command;
		}

		/// <summary>
		/// Only the spot interface supports this command. Its layout is 134 characters and ends
		/// with a 1-character transfer type.
		/// </summary>
		private string FormatInput(ComplexCashtransfer e)
		{
			var command = string.Empty;

			// A one-case switch: any interface other than Spot444 throws.
			switch (Interface)
			{
				case MicexSpot444Constants.DefaultInterface:
					// Compared with the transfer layout, this one inserts a one-character Buysell
					// at offset 12 and has a 16-character Value at offset 41 where Transfer has
					// the 10-character Quantity.
					command += e.Account.Put(12);
					command += e.Buysell.To<string>().Put(1);
					command += e.Secboard.Put(4);
					command += e.Seccode.Put(12);
					command += e.Cpfirmid.Put(12);
					command += e.Value.Put(16);
					command += e.Brokerref.Put(20);
					command += e.Cpaccount.Put(12);
					command += e.Cpbrokerref.Put(20);
					command += e.Clientcode.Put(12);
					command += e.Cpclientcode.Put(12);
					// Transfertype goes through To<string> and must fit one character, at offset
					// 133.
					command += e.Transfertype.To<string>().Put(1);
					break;

				default:
					throw new InvalidOperationException(LocalizedStrings.InterfaceNotSupportTransaction.Put(Interface));
			}

			return command;
		}

		private string FormatInput(UserHeartbeat e)
		{
			var command = string.Empty;

			return command;
		}

		private static string PtrToStr(EndPoint e)
		{
			// The endpoint's text comes from the Ecng To<string> conversion.
			return e.To<string>();
		}

		private static string PtrToStr(TableDesc e)
		{
			// A null description throws NullReferenceException here.
			return e.Name;
		}

		private static TableDesc StrToPtr(TableDesc e)
		{
			// Returns the same instance it receives; nothing is copied or looked up.
			return e;
		}
	}
}
