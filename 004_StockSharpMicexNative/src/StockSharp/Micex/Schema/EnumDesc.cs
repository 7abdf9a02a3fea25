/*
 * Holds one enumeration of an interface schema: its name, title, description, size, numeric type
 * code and a map of constants, with ToString giving the name.
 */
namespace StockSharp.Micex.Schema
{
	using System;
	using System.Diagnostics;
	using System.Collections;
	using System.Collections.Generic;

	[DebuggerDisplay("Name: {Name}")]
	public sealed class EnumDesc
	{
		public EnumDesc()
		{
			Constants = new Dictionary<string, string>();
		}
		
		/// <summary>
		/// The constructor creates this map empty and the setter is private, so constants are added
		/// to this one instance in place.
		/// </summary>
		public IDictionary<string, string> Constants { get; private set; }
		public string Description { get; set; }
		public string Name { get; set; }
		public string Title { get; set; }
		public int Size { get; set; }
		public int Type { get; set; }

		public override string ToString()
		{
			return Name;
		}
	}
}
