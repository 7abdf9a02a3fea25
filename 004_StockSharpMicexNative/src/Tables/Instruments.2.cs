/*
 * Holds one instrument row with five fields behind pass-through properties. Both strings start
 * null and the three enums are nullable, so a new object has no values set.
 */
using System;
namespace StockSharp.Micex.Native.Tables
{
	public class Instruments
	{
		private string _instrid;
		private string _instrname;
		private Statuses? _status;
		private InstrTypes? _instrtype;
		private QuoteBasises? _quotebasis;
		public Instruments()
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
		/// <summary>
		/// Because Status is nullable, it can show that no value was ever set. Reading .Value while
		/// HasValue is false throws InvalidOperationException, so callers should test HasValue or
		/// use GetValueOrDefault.
		/// </summary>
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
	}
}
