/*
 * Holds one row of statistics as twenty-nine private fields. Each field is exposed through a
 * get/set property that copies the value in or out without validation. Numbers, times and enums
 * are nullable, so any of them can be left unset, and the five strings start null. No member reads
 * another, so properties can be assigned in any order and a partly filled object is still usable.
 */
using System;
namespace StockSharp.Micex.Native.Tables
{
	public class MmStats
	{
		private string _firmid;
		private string _secboard;
		private string _seccode;
		/// <summary>
		/// These two are plain strings, unlike Breachflag and Keepflag, which use YesNos?. Any
		/// text, including an empty string, is accepted, and no conversion to an enum happens here.
		/// </summary>
		private string _mgfbuybreached;
		private string _mgfsellbreached;
		/// <summary>
		/// Counts are held as long? while the prices and limits below use decimal?, so arithmetic
		/// across the two needs a conversion. With nullable operands, a null on either side makes
		/// the result null. For example, Totalbuy 500 plus an unset Totalsell gives null, not 500.
		/// </summary>
		private long? _totalbuy;
		private long? _totalsell;
		private long? _buymgf;
		private long? _sellmgf;
		/// <summary>
		/// decimal keeps base-10 fractions such as 0.01 exact, so these values pass through the
		/// properties without binary rounding.
		/// </summary>
		private decimal? _minbuy;
		private decimal? _maxsell;
		private decimal? _allowedbuy;
		private decimal? _allowedsell;
		private decimal? _spread;
		private decimal? _spreadlimit;
		/// <summary>
		/// Times are stored exactly as given, so the caller's DateTime.Kind and time zone are kept.
		/// Nothing here normalizes them.
		/// </summary>
		private System.DateTime? _totalbreachtime;
		private YesNos? _breachflag;
		private System.DateTime? _totalkeeptime;
		private YesNos? _keepflag;
		private long? _voltraded;
		private long? _fairvolume;
		private System.DateTime? _allowdbreachtime;
		/// <summary>
		/// Enum values are stored as given. C# does not check that an integer cast to the enum is a
		/// defined member, so any underlying number can end up here.
		/// </summary>
		private MMQuoteTypes? _quotetype;
		private MMTypes? _mmtype;
		private decimal? _factkeeppercent;
		private System.DateTime? _leftkeeptime;
		private System.DateTime? _updatetime;
		private YesNos? _processed;
		private decimal? _vcoeff;
		/// <summary>
		/// The constructor assigns nothing. A new MmStats therefore has HasValue false on every
		/// nullable property and null in all five strings until they are set.
		/// </summary>
		public MmStats()
		{
		}
		public string @Firmid
		{
			get
			{
				return this._firmid;
			}
			set
			{
				this._firmid = value;
			}
		}
		public string @Secboard
		{
			get
			{
				return this._secboard;
			}
			set
			{
				this._secboard = value;
			}
		}
		public string @Seccode
		{
			get
			{
				return this._seccode;
			}
			set
			{
				this._seccode = value;
			}
		}
		public string @Mgfbuybreached
		{
			get
			{
				return this._mgfbuybreached;
			}
			set
			{
				this._mgfbuybreached = value;
			}
		}
		public string @Mgfsellbreached
		{
			get
			{
				return this._mgfsellbreached;
			}
			set
			{
				this._mgfsellbreached = value;
			}
		}
		/// <summary>
		/// Setting 0 makes HasValue true, which differs from never setting the property. Reading
		/// .Value on an unset Totalbuy throws InvalidOperationException, while GetValueOrDefault()
		/// returns 0.
		/// </summary>
		public System.Nullable<long> @Totalbuy
		{
			get
			{
				return this._totalbuy;
			}
			set
			{
				this._totalbuy = value;
			}
		}
		public System.Nullable<long> @Totalsell
		{
			get
			{
				return this._totalsell;
			}
			set
			{
				this._totalsell = value;
			}
		}
		public System.Nullable<long> @Buymgf
		{
			get
			{
				return this._buymgf;
			}
			set
			{
				this._buymgf = value;
			}
		}
		public System.Nullable<long> @Sellmgf
		{
			get
			{
				return this._sellmgf;
			}
			set
			{
				this._sellmgf = value;
			}
		}
		public System.Nullable<decimal> @Minbuy
		{
			get
			{
				return this._minbuy;
			}
			set
			{
				this._minbuy = value;
			}
		}
		public System.Nullable<decimal> @Maxsell
		{
			get
			{
				return this._maxsell;
			}
			set
			{
				this._maxsell = value;
			}
		}
		public System.Nullable<decimal> @Allowedbuy
		{
			get
			{
				return this._allowedbuy;
			}
			set
			{
				this._allowedbuy = value;
			}
		}
		public System.Nullable<decimal> @Allowedsell
		{
			get
			{
				return this._allowedsell;
			}
			set
			{
				this._allowedsell = value;
			}
		}
		public System.Nullable<decimal> @Spread
		{
			get
			{
				return this._spread;
			}
			set
			{
				this._spread = value;
			}
		}
		public System.Nullable<decimal> @Spreadlimit
		{
			get
			{
				return this._spreadlimit;
			}
			set
			{
				this._spreadlimit = value;
			}
		}
		public System.Nullable<System.DateTime> @Totalbreachtime
		{
			get
			{
				return this._totalbreachtime;
			}
			set
			{
				this._totalbreachtime = value;
			}
		}
		public System.Nullable<YesNos> @Breachflag
		{
			get
			{
				return this._breachflag;
			}
			set
			{
				this._breachflag = value;
			}
		}
		public System.Nullable<System.DateTime> @Totalkeeptime
		{
			get
			{
				return this._totalkeeptime;
			}
			set
			{
				this._totalkeeptime = value;
			}
		}
		public System.Nullable<YesNos> @Keepflag
		{
			get
			{
				return this._keepflag;
			}
			set
			{
				this._keepflag = value;
			}
		}
		public System.Nullable<long> @Voltraded
		{
			get
			{
				return this._voltraded;
			}
			set
			{
				this._voltraded = value;
			}
		}
		public System.Nullable<long> @Fairvolume
		{
			get
			{
				return this._fairvolume;
			}
			set
			{
				this._fairvolume = value;
			}
		}
		public System.Nullable<System.DateTime> @Allowdbreachtime
		{
			get
			{
				return this._allowdbreachtime;
			}
			set
			{
				this._allowdbreachtime = value;
			}
		}
		public System.Nullable<MMQuoteTypes> @Quotetype
		{
			get
			{
				return this._quotetype;
			}
			set
			{
				this._quotetype = value;
			}
		}
		public System.Nullable<MMTypes> @Mmtype
		{
			get
			{
				return this._mmtype;
			}
			set
			{
				this._mmtype = value;
			}
		}
		public System.Nullable<decimal> @Factkeeppercent
		{
			get
			{
				return this._factkeeppercent;
			}
			set
			{
				this._factkeeppercent = value;
			}
		}
		public System.Nullable<System.DateTime> @Leftkeeptime
		{
			get
			{
				return this._leftkeeptime;
			}
			set
			{
				this._leftkeeptime = value;
			}
		}
		public System.Nullable<System.DateTime> @Updatetime
		{
			get
			{
				return this._updatetime;
			}
			set
			{
				this._updatetime = value;
			}
		}
		public System.Nullable<YesNos> @Processed
		{
			get
			{
				return this._processed;
			}
			set
			{
				this._processed = value;
			}
		}
		public System.Nullable<decimal> @Vcoeff
		{
			get
			{
				return this._vcoeff;
			}
			set
			{
				this._vcoeff = value;
			}
		}
	}
}
