/*
 * Carries the parameters of the Transfer transaction between one side and a counterparty: an
 * account, a board and security code, a quantity, and reference and client codes for both sides.
 */
namespace StockSharp.Micex.Native.Transactions
{
	public class Transfer : BaseTransaction
	{
		private string _account;
		private string _secboard;
		private string _seccode;
		/// <summary>
		/// Fields with the Cp prefix belong to the counterparty; Account, Brokerref and Clientcode
		/// each have a Cp counterpart, while the counterparty firm has no own-side field.
		/// </summary>
		private string _cpfirmid;
		/// <summary>
		/// The only numeric parameter, nullable so that an unset quantity stays null instead of
		/// zero.
		/// </summary>
		private long? _quantity;
		private string _cpaccount;
		private string _brokerref;
		private string _cpbrokerref;
		private string _clientcode;
		private string _cpclientcode;
		
		public Transfer()
		{
		}

		public string Account
		{
			get
			{
				return _account;
			}
			set
			{
				_account = value;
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

		public string Cpfirmid
		{
			get
			{
				return _cpfirmid;
			}
			set
			{
				_cpfirmid = value;
			}
		}

		public long? Quantity
		{
			get
			{
				return _quantity;
			}
			set
			{
				_quantity = value;
			}
		}

		public string Cpaccount
		{
			get
			{
				return _cpaccount;
			}
			set
			{
				_cpaccount = value;
			}
		}

		public string Brokerref
		{
			get
			{
				return _brokerref;
			}
			set
			{
				_brokerref = value;
			}
		}

		public string Cpbrokerref
		{
			get
			{
				return _cpbrokerref;
			}
			set
			{
				_cpbrokerref = value;
			}
		}

		public string Clientcode
		{
			get
			{
				return _clientcode;
			}
			set
			{
				_clientcode = value;
			}
		}

		public string Cpclientcode
		{
			get
			{
				return _cpclientcode;
			}
			set
			{
				_cpclientcode = value;
			}
		}


		/// <summary>
		/// Returns a fixed name equal to the class name.
		/// </summary>
		public override string Name
		{
			get
			{
				return "Transfer";
			}
		}
	}
}
