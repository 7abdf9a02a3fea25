/*
 * Carries the parameters of the WdExtTrade transaction: a trade number, user and firm ids, a side,
 * a board and security code and an external reference, all nullable.
 */
namespace StockSharp.Micex.Native.Transactions
{
	using StockSharp.Micex.Native.Recs;

	public class WdExtTrade :BaseTransaction
	{
		private long? _tradeno;
		private string _userid;
		private string _firmid;
		/// <summary>
		/// Uses BuySells, whereas WdOrders and WdQuote type their side as WBuySells.
		/// </summary>
		private BuySells? _buysell;
		private string _secboard;
		private string _seccode;
		private string _extref;
		
		public WdExtTrade()
		{
		}

		public long? Tradeno
		{
			get
			{
				return _tradeno;
			}
			set
			{
				_tradeno = value;
			}
		}

		public string Userid
		{
			get
			{
				return _userid;
			}
			set
			{
				_userid = value;
			}
		}

		public string Firmid
		{
			get
			{
				return _firmid;
			}
			set
			{
				_firmid = value;
			}
		}

		public BuySells? Buysell
		{
			get
			{
				return _buysell;
			}
			set
			{
				_buysell = value;
			}
		}

		public string Secboard
		{
			get
			{
				return _secboard;
			}
			set
			{
				_secboard = value;
			}
		}

		public string Seccode
		{
			get
			{
				return _seccode;
			}
			set
			{
				_seccode = value;
			}
		}

		public string Extref
		{
			get
			{
				return _extref;
			}
			set
			{
				_extref = value;
			}
		}

		
		/// <summary>
		/// The returned name spells WD in capitals, so it differs from the class name WdExtTrade;
		/// code that looks transactions up by name sees this string.
		/// </summary>
		public override string Name
		{
			get
			{
				return "WDExtTrade";
			}
		}
	}
}
