/*
 * Carries the parameters of the WdNegdeal transaction: a nullable deal number plus user and firm
 * ids, all held in plain get/set properties.
 */
namespace StockSharp.Micex.Native.Transactions
{
	public class WdNegdeal : BaseTransaction
	{
		private long? _dealno;
		private string _userid;
		private string _firmid;

		public WdNegdeal()
		{
		}

		public long? Dealno
		{
			get
			{
				return _dealno;
			}
			set
			{
				_dealno = value;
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


		public override string Name
		{
			get
			{
				return "WdNegdeal";
			}
		}
	}
}
