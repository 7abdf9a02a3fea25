/*
 * Plain holder for a type code with Name and Latname text; each property passes straight to its
 * string field.
 */
namespace StockSharp.Micex.Native.Tables
{
	using System;

	public class Trdtimegroups
	{
		private string _type;
		private string _name;
		private string _latname;

		public string Type { get { return _type; } set { _type = value; } }
		public string Name { get { return _name; } set { _name = value; } }
		public string Latname { get { return _latname; } set { _latname = value; } }
	}
}
