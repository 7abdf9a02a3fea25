/*
 * Carries the parameters of the UserTradeSusp transaction: a user id and a yes/no flag that stays
 * null until set.
 */
namespace StockSharp.Micex.Native.Transactions
{
	using StockSharp.Micex.Native.Recs;

	public class UserTradeSusp : BaseTransaction
	{
		private string _userid;
		private YesNos? _withdraw;
		
		public UserTradeSusp()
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

		public YesNos? Withdraw
		{
			get
			{
				return _withdraw;
			}
			set
			{
				_withdraw = value;
			}
		}


		public override string Name
		{
			get
			{
				return "UserTradeSusp";
			}
		}
	}
}
