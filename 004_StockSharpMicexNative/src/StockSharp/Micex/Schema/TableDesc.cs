/*
 * Describes one table of an interface by name, title, attribute flags and index, with separate
 * input and output field lists created empty by the constructor.
 */
namespace StockSharp.Micex.Schema
{
	using System.Diagnostics;
	using System.Collections.Generic;

	[DebuggerDisplay("Name: {Name}")]
	public class TableDesc
	{
		public TableDesc()
		{
			FieldsIn = new List<FieldDesc>();
			FieldsOut = new List<FieldDesc>();
		}

		public TableDescAttributes Attributes { get; set; }

		public string Description { get; set; }
		public string Name { get; set; }
		public string Title { get; set; }
		/// <summary>
		/// Both lists have private setters, so fields are added to these instances rather than
		/// replacing them.
		/// </summary>
		public IList<FieldDesc> FieldsIn { get; private set; }
		public IList<FieldDesc> FieldsOut { get; private set; }
		public int Index { get; set; }

		public override string ToString()
		{
			return Name;
		}
	}
}
