/*
 * Carries the parameters of the SetRmPricerangeFirm transaction: a trading account, an asset code
 * and a decimal coefficient, held in plain get/set properties.
 */
namespace StockSharp.Micex.Native.Transactions
{
	using StockSharp.Micex.Native.Recs;

	public class SetRmPricerangeFirm : BaseTransaction
	{
		private string _trdaccid;
		private string _asset;
		/// <summary>
		/// The only decimal parameter among these transactions; it is nullable, so null marks it
		/// unset.
		/// </summary>
		private decimal? _kuser;
		
		public SetRmPricerangeFirm()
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

		public string Asset
		{
			get
			{
				return _asset;
			}
			set
			{
				_asset = value;
			}
		}

		public decimal? KUser
		{
			get
			{
				return _kuser;
			}
			set
			{
				_kuser = value;
			}
		}


		public override string Name
		{
			get
			{
				return "SetRmPricerangeFirm";
			}
		}
	}
}
