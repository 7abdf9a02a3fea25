/*
 * A transaction with no parameters that only supplies its name.
 */
namespace StockSharp.Micex.Native.Transactions
{
	public class UserHeartbeat : BaseTransaction
	{
		
		public UserHeartbeat()
		{
		}

		

		public override string Name
		{
			get
			{
				return "UserHeartbeat";
			}
		}
	}
}
