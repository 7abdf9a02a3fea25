/*
 * Carries the parameters of the WdQuote transaction: a quote number, a side, a board and security
 * code, a settlement code, and trader and firm ids.
 */
namespace StockSharp.Micex.Native.Transactions
{
	using StockSharp.Micex.Native.Recs;

	public class WdQuote : BaseTransaction
	{
		/// <summary>
		/// The quote number and side are nullable value types, so either can be left null when
		/// unset; the side uses WBuySells like WdOrders.
		/// </summary>
		private long? _quoteno;
		private WBuySells? _buysell;
		private string _secboard;
		private string _seccode;
		private string _settlecode;
		private string _traderid;
		private string _firmid;
		
		public WdQuote()
		{
		}

		public long? Quoteno
		{
			get
			{
				return _quoteno;
			}
			set
			{
				_quoteno = value;
			}
		}

		public WBuySells? Buysell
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

		public string Settlecode
		{
			get
			{
				return _settlecode;
			}
			set
			{
				_settlecode = value;
			}
		}

		public string Traderid
		{
			get
			{
				return _traderid;
			}
			set
			{
				_traderid = value;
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


		
		public override string Name
		{
			get
			{
				return "WdQuote";
			}
		}
	}
}
