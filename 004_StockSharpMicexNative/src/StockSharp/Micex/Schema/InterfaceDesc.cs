/*
 * Describes a whole interface, holding its tables, transactions and enumerations in lists the
 * constructor creates empty and that callers fill in place; ToString returns the Interface
 * property, not Name.
 */
namespace StockSharp.Micex.Schema
{
	using System.Collections.Generic;
	using System.Diagnostics;

	[DebuggerDisplay("Name: {Name}")]
	public class InterfaceDesc
	{
		public InterfaceDesc()
		{
			Tables = new List<TableDesc>();
			Transactions = new List<TransactionDesc>();
			Enums = new List<EnumDesc>();

			// Description and Name start as empty strings, while Title and Interface stay null, so
			// ToString returns null until Interface is set.
			Description = string.Empty;
			Name = string.Empty;
		}

		public IList<EnumDesc> Enums { get; private set; }

		public string Description { get; set; }

		public string Title { get; set; }

		public string Name { get; set; }

		public IList<TableDesc> Tables { get; private set; }

		public IList<TransactionDesc> Transactions { get; private set; }

		public string Interface { get; set; }

		public override string ToString()
		{
			return Interface;
		}
	}
}
