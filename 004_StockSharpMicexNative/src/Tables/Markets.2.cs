/*
 * Carries one market record. The two name strings, Latname and Marketid stay null until they are
 * assigned, and Status is a nullable enum. Each accessor passes values straight through, so empty
 * strings and nulls are stored unchanged.
 */
using System;
namespace StockSharp.Micex.Native.Tables
{
	public class Markets
	{
		private string _marketid;
		private string _marketname;
		private Statuses? _status;
		private string _latname;
		public Markets()
		{
		}
		public string @Marketid
		{
			get
			{
				return this._marketid;
			}
			set
			{
				this._marketid = value;
			}
		}
		public string @Marketname
		{
			get
			{
				return this._marketname;
			}
			set
			{
				this._marketname = value;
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
		public string @Latname
		{
			get
			{
				return this._latname;
			}
			set
			{
				this._latname = value;
			}
		}
	}
}
