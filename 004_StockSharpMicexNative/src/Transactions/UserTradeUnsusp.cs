/*
 * Carries the single user id parameter of the UserTradeUnsusp transaction; unlike UserTradeSusp it
 * has no flag.
 */
namespace StockSharp.Micex.Native.Transactions
{
	public class UserTradeUnsusp : BaseTransaction
	{
		private string _userid;
		
		public UserTradeUnsusp()
		{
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


		public override string Name
		{
			get
			{
				return "UserTradeUnsusp";
			}
		}
	}
}
