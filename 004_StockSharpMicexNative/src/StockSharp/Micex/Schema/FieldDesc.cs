/*
 * Describes one field of a schema table or transaction by name, type, size, decimals, default
 * text, attributes, two ordering numbers and an optional enumeration; ToString returns the name.
 */
namespace StockSharp.Micex.Schema
{
	using System.Diagnostics;

	[DebuggerDisplay("Name: {Name}")]
	public class FieldDesc
	{
		public int Attributes { get; set; }
		public string Default { get; set; }
		public string Description { get; set; }
		public string Name { get; set; }
		public string Title { get; set; }
		public EnumDesc Enum { get; set; }
		public int Size { get; set; }
		public FieldTypes Type { get; set; }
		public int OrderNumber { get; set; }
		public int Order { get; set; }
		public int Decimals { get; set; }

		public override string ToString()
		{
			return Name;
		}
	}
}
