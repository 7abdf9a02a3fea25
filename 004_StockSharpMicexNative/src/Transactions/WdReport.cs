/*
 * Carries the parameters of the WdReport transaction: a nullable report number plus trader and
 * firm ids and a board and security code.
 */
namespace StockSharp.Micex.Native.Transactions
{
	public class WdReport : BaseTransaction
	{
		private long? _reportno;
		private string _traderid;
		private string _firmid;
		private string _secboard;
		private string _seccode;
		
		public WdReport()
		{
		}

		public long? Reportno
		{
			get
			{
				return _reportno;
			}
			set
			{
				_reportno = value;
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

		
		/// <summary>
		/// Returns a fixed name equal to the class name.
		/// </summary>
		public override string Name
		{
			get
			{
				return "WdReport";
			}
		}
	}
}
