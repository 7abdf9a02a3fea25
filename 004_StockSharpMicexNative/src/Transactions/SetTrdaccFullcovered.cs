/*
 * Carries the parameters of the SetTrdaccFullcovered transaction: a trading account and one yes/no
 * flag, which stays null until set.
 */
namespace StockSharp.Micex.Native.Transactions
{
	using StockSharp.Micex.Native.Recs;

	public class SetTrdaccFullcovered : BaseTransaction
	{
		private string _trdaccid;
		private YesNos? _fullcoveredsell;
		
		public SetTrdaccFullcovered()
		{
		}

		public string Trdaccid
		{
			get
			{
				return _trdaccid;
			}
			set
			{
				_trdaccid = value;
			}
		}

		public YesNos? Fullcoveredsell
		{
			get
			{
				return _fullcoveredsell;
			}
			set
			{
				_fullcoveredsell = value;
			}
		}


		/// <summary>
		/// Returns a fixed name equal to the class name.
		/// </summary>
		public override string Name
		{
			get
			{
				return "SetTrdaccFullcovered";
			}
		}
	}
}
