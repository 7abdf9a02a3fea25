/*
 * Plain holder for a type code with two descriptions and a group type, all strings stored as given
 * with no checks.
 */
namespace StockSharp.Micex.Native.Tables
{
	using System;

	public class Trdtimetypes
	{
		private string _type;
		private string _description;
		/// <summary>
		/// The group is kept as a raw string; no lookup happens here.
		/// </summary>
		private string _grouptype;
		private string _latDescription;

		public string Type { get { return _type; } set { _type = value; } }
		public string Description { get { return _description; } set { _description = value; } }
		public string Grouptype { get { return _grouptype; } set { _grouptype = value; } }
		public string LatDescription { get { return _latDescription; } set { _latDescription = value; } }
	}
}
