/*
 * Carries the single parameter of the WdOrderByNumber transaction, a nullable order number that
 * stays null until set.
 */
namespace StockSharp.Micex.Native.Transactions
{
	using StockSharp.Micex.Native.Recs;

	public class WdOrderByNumber : BaseTransaction
	{
		private long? _orderno;
		

		public WdOrderByNumber()
		{
		}

		public long? Orderno
		{
			get
			{
				return _orderno;
			}
			set
			{
				_orderno = value;
			}
		}


		public override string Name
		{
			get
			{
				return "WdOrderByNumber";
			}
		}
	}
}
