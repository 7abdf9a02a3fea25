/*
 * Carries the parameters of the WdOrders transaction: a side, an account, a board and security
 * code, trader and firm ids, an external reference and a client code.
 */
namespace StockSharp.Micex.Native.Transactions
{
	using StockSharp.Micex.Native.Recs;

	public class WdOrders : BaseTransaction
	{
		/// <summary>
		/// The side is a nullable WBuySells, unlike the BuySells used by WdExtTrade; null leaves it
		/// unset.
		/// </summary>
		private WBuySells? _buysell;
		private string _account;
		private string _secboard;
		private string _seccode;
		private string _traderid;
		private string _firmid;
		private string _extref;
		private string _clientcode;

		public WdOrders()
		{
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

		public string Account
		{
			get
			{
				return _account;
			}
			set
			{
				_account = value;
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

		public string Clientcode
		{
			get
			{
				return _clientcode;
			}
			set
			{
				_clientcode = value;
			}
		}


		/// <summary>
		/// Returns a fixed name equal to the class name.
		/// </summary>
		public override string Name
		{
			get
			{
				return "WdOrders";
			}
		}
	}
}
