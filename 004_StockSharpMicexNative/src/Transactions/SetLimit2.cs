/*
 * Carries the parameters of the SetLimit2 transaction: a currency code, a tag and a bank account,
 * plus a limit amount and two yes/no flags, all held in plain get/set properties.
 */
namespace StockSharp.Micex.Native.Transactions
{
	using StockSharp.Micex.Native.Recs;

	public class SetLimit2 : BaseTransaction
	{
		private string _currcode;
		private string _tag;
		private string _bankaccid;
		/// <summary>
		/// These three value parameters are nullable, so leaving one unset keeps it null rather
		/// than defaulting to No or zero.
		/// </summary>
		private YesNos? _limit2set;
		private long? _limit2;
		private YesNos? _allowbreach;
		
		public SetLimit2()
		{
		}

		public string Currcode
		{
			get
			{
				return _currcode;
			}
			set
			{
				_currcode = value;
			}
		}

		public string Tag
		{
			get
			{
				return _tag;
			}
			set
			{
				_tag = value;
			}
		}

		public string Bankaccid
		{
			get
			{
				return _bankaccid;
			}
			set
			{
				_bankaccid = value;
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
		/// Returns a fixed name equal to the class name.
		/// </summary>
		public override string Name
		{
			get
			{
				return "SetLimit2";
			}
		}
	}
}
