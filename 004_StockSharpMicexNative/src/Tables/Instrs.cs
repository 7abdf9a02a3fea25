/*
 * Holds one instrument row as a mutable property bag. Each property reads and writes its private
 * field directly, with no checks or conversions. Every field starts null because the empty
 * constructor sets nothing.
 */
using System;
namespace StockSharp.Micex.Native.Tables
{
	public class Instrs
	{
		private string _instrid;
		private string _instrname;
		private Statuses? _status;
		private InstrTypes? _instrtype;
		private QuoteBasises? _quotebasis;
		private YesNos? _instrfwd;
		public Instrs()
		{
		}
		public string @Instrid
		{
			get
			{
				return this._instrid;
			}
			set
			{
				this._instrid = value;
			}
		}
		public string @Instrname
		{
			get
			{
				return this._instrname;
			}
			set
			{
				this._instrname = value;
			}
		}
		public System.Nullable<Statuses> @Status
		{
			get
			{
				return this._status;
			}
			set
			{
				this._status = value;
			}
		}
		public System.Nullable<InstrTypes> @Instrtype
		{
			get
			{
				return this._instrtype;
			}
			set
			{
				this._instrtype = value;
			}
		}
		public System.Nullable<QuoteBasises> @Quotebasis
		{
			get
			{
				return this._quotebasis;
			}
			set
			{
				this._quotebasis = value;
			}
		}
		/// <summary>
		/// Only this property sets Instrs apart from Instruments in the same namespace. The other
		/// five fields match that class by name and by type.
		/// </summary>
		public System.Nullable<YesNos> @Instrfwd
		{
			get
			{
				return this._instrfwd;
			}
			set
			{
				this._instrfwd = value;
			}
		}
	}
}
