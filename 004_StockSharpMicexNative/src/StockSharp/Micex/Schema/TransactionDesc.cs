/*
 * Describes one transaction by name, title, description and index, with an input field list that
 * the constructor creates empty and callers fill in place; ToString returns the name.
 */
namespace StockSharp.Micex.Schema
{
	using System.Collections.Generic;
	using System.Diagnostics;

	[DebuggerDisplay("Name: {Name}")]
	public class TransactionDesc
	{
		public TransactionDesc()
		{
			MapFieldsIn = new List<FieldDesc>();
		}

		public IList<FieldDesc> MapFieldsIn { get; private set; }

		public string Description { get; set; }

		public string Name { get; set; }

		public string Title { get; set; }

		public int Index { get; set; }

		public override string ToString()
		{
			return Name;
		}
	}
}
