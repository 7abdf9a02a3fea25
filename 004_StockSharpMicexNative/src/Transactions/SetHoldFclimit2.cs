/*
 * Carries the parameters of the SetHoldFclimit2 transaction: a trading account, a security code, a
 * limit amount and two yes/no flags, all stored as plain get/set properties.
 */
namespace StockSharp.Micex.Native.Transactions
{
	using StockSharp.Micex.Native.Recs;

	public class SetHoldFclimit2 : BaseTransaction
	{
		private string _trdaccid;
		private string _seccode;
		/// <summary>
		/// Both flags and the limit are nullable, so a parameter left unset stays null and can be
		/// told apart from an explicit No or zero.
		/// </summary>
		private YesNos? _limit2set;
		private long? _limit2;
		private YesNos? _allowbreach;
		
		public SetHoldFclimit2()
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

		public YesNos? Limit2set
		{
			get
			{
				return _limit2set;
			}
			set
			{
				_limit2set = value;
			}
		}

		public long? Limit2
		{
			get
			{
				return _limit2;
			}
			set
			{
				_limit2 = value;
			}
		}

		public YesNos? Allowbreach
		{
			get
			{
				return _allowbreach;
			}
			set
			{
				_allowbreach = value;
			}
		}


		/// <summary>
		/// Returns a fixed name that matches the class name.
		/// </summary>
		public override string Name
		{
			get
			{
				return "SetHoldFclimit2";
			}
		}
	}
}
