/*
 * Builds the fixed-field input strings for several transaction records by concatenating each
 * record's fields in a set order at set widths, using TransactionFormatter. Every builder first
 * checks the client's Interface against a table of six interface names, which throws when the
 * interface is unknown. Only the transfer builder uses the position found in that table: it
 * changes which fields it emits.
 */
namespace StockSharp.Micex.Native
{
	using System;

	using Ecng.Common;

	using StockSharp.Localization;
	using StockSharp.Logging;
	using StockSharp.Micex.Native.Transactions;

	public partial class MicexClient : BaseLogReceiver
	{
		/// <summary>
		/// Lookup table of interface names that accept transactions. Position matters, because the
		/// transfer builder switches its layout on whether the match is at position 0 or 1.
		/// </summary>
		private static readonly string[] _transactionInterfaces =
		{
			StringTable.Get(51805683),
			StringTable.Get(51805664),
			StringTable.Get(51805661),
			StringTable.Get(51805642),
			StringTable.Get(51804917),
			StringTable.Get(51804898)
		};

		/// <summary>
		/// Finds the position of Interface in the table. A null Interface gives -1 without
		/// searching. Any value not in the table also gives -1, and the method then throws rather
		/// than returning it.
		/// </summary>
		private int GetTransactionInterfaceIndex()
		{
			var index = Interface == null ? -1 : Array.IndexOf(_transactionInterfaces, Interface);

			if (index < 0)
				throw new InvalidOperationException(LocalizedStrings.InterfaceNotSupportTransaction.Put(Interface));

			return index;
		}

		private string FormatInput(ComplexReport report)
		{
			// The result is discarded, so this call only serves as the supported-interface check.
			GetTransactionInterfaceIndex();

			// Requested widths are 2, 1, 12 and 1, totalling 16. The two numeric fields are
			// left-filled with '0'.
			return string.Concat(
				string.Empty,
				TransactionFormatter.FormatInt(report.Numtrades, 2, '0'),
				TransactionFormatter.FormatString(report.Clearingtype.To<string>(), 1),
				TransactionFormatter.FormatLong(report.Tradeno, 12, '0'),
				TransactionFormatter.FormatString(report.Buysell.To<string>(), 1));
		}

		private string FormatInput(ComplexTransfer transfer)
		{
			var index = GetTransactionInterfaceIndex();

			// Table positions 0 and 1 use a shorter layout that has no Brokerref or Cpbrokerref
			// fields. Its requested widths total 88: 12+1+4+12+12+10+12+12+12+1.
			if (index < 2)
			{
				return string.Concat(new[]
				{
					string.Empty,
					TransactionFormatter.FormatString(transfer.Account, 12),
					TransactionFormatter.FormatString(transfer.Buysell.To<string>(), 1),
					TransactionFormatter.FormatString(transfer.Secboard, 4),
					TransactionFormatter.FormatString(transfer.Seccode, 12),
					TransactionFormatter.FormatString(transfer.Cpfirmid, 12),
					TransactionFormatter.FormatLong(transfer.Quantity, 10, '0'),
					TransactionFormatter.FormatString(transfer.Cpaccount, 12),
					TransactionFormatter.FormatString(transfer.Clientcode, 12),
					TransactionFormatter.FormatString(transfer.Cpclientcode, 12),
					TransactionFormatter.FormatString(transfer.Transfertype.To<string>(), 1)
				});
			}

			// Positions 2 to 5 add Brokerref after Quantity and Cpbrokerref after Cpaccount, each
			// 20 wide. That gives a requested total of 128.
			return string.Concat(new[]
			{
				string.Empty,
				TransactionFormatter.FormatString(transfer.Account, 12),
				TransactionFormatter.FormatString(transfer.Buysell.To<string>(), 1),
				TransactionFormatter.FormatString(transfer.Secboard, 4),
				TransactionFormatter.FormatString(transfer.Seccode, 12),
				TransactionFormatter.FormatString(transfer.Cpfirmid, 12),
				TransactionFormatter.FormatLong(transfer.Quantity, 10, '0'),
				TransactionFormatter.FormatString(transfer.Brokerref, 20),
				TransactionFormatter.FormatString(transfer.Cpaccount, 12),
				TransactionFormatter.FormatString(transfer.Cpbrokerref, 20),
				TransactionFormatter.FormatString(transfer.Clientcode, 12),
				TransactionFormatter.FormatString(transfer.Cpclientcode, 12),
				TransactionFormatter.FormatString(transfer.Transfertype.To<string>(), 1)
			});
		}

		private string FormatInput(ConfirmReport report)
		{
			GetTransactionInterfaceIndex();

			// The same as the complex report, but without the clearing-type field: widths 2, 12
			// and 1, totalling 15.
			return string.Concat(
				string.Empty,
				TransactionFormatter.FormatInt(report.Numtrades, 2, '0'),
				TransactionFormatter.FormatLong(report.Tradeno, 12, '0'),
				TransactionFormatter.FormatString(report.Buysell.To<string>(), 1));
		}

		/// <summary>
		/// decimals is passed only to the reporate and three discount fields, which go through
		/// FormatScaledDecimal. Refundrate and Repoordervalue use FormatDecimal, which takes no
		/// decimals value.
		/// </summary>
		private string FormatInput(ExtRepoComplexNegdeal deal, int decimals)
		{
			GetTransactionInterfaceIndex();

			return string.Concat(new[]
			{
				string.Empty,
				TransactionFormatter.FormatString(deal.Account, 12),
				TransactionFormatter.FormatString(deal.Buysell.To<string>(), 1),
				TransactionFormatter.FormatString(deal.Secboard, 4),
				TransactionFormatter.FormatString(deal.Seccode, 12),
				TransactionFormatter.FormatString(deal.Cpfirmid, 12),
				TransactionFormatter.FormatLong(deal.Quantity, 10, '0'),
				TransactionFormatter.FormatString(deal.Brokerref, 20),
				TransactionFormatter.FormatString(deal.Cpaccount, 12),
				TransactionFormatter.FormatString(deal.Cpbrokerref, 20),
				TransactionFormatter.FormatString(deal.Settlecode, 12),
				TransactionFormatter.FormatString(deal.Extref, 12),
				TransactionFormatter.FormatDecimal(deal.Refundrate, 9),
				TransactionFormatter.FormatScaledDecimal(deal.Reporate, 9, decimals),
				TransactionFormatter.FormatDecimal(deal.Repoordervalue, 16),
				TransactionFormatter.FormatInt(deal.Repoterm, 4, '0'),
				TransactionFormatter.FormatScaledDecimal(deal.Startdiscount, 9, decimals),
				TransactionFormatter.FormatScaledDecimal(deal.Lowerdiscount, 9, decimals),
				TransactionFormatter.FormatScaledDecimal(deal.Upperdiscount, 9, decimals),
				TransactionFormatter.FormatString(deal.Blocksecurities.To<string>(), 1),
				TransactionFormatter.FormatString(deal.Clientcode, 12),
				TransactionFormatter.FormatString(deal.Cpclientcode, 12)
			});
		}
	}
}
