namespace StockSharp.Micex.Native.Transactions
{
	/// <summary>
	/// Change password
	/// </summary>
	public class ChangePassword : BaseTransaction
	{
		private string _currentpw;
		/// <summary>
		/// Both passwords are plain strings with no check here, so an empty, null or unchanged new
		/// password is stored as given.
		/// </summary>
		private string _newpw;

		/// <summary>
		/// Initializes a new instance of the <see cref="ChangePassword"/>.
		/// </summary>
		public ChangePassword()
		{
		}

		/// <summary>
		///  Current password.
		/// </summary>
		public string Currentpw
		{
			get { return _currentpw; }
			set { _currentpw = value; }
		}

		/// <summary>
		///  New password.
		/// </summary>
		public string Newpw
		{
			get { return _newpw; }
			set { _newpw = value; }
		}

		/// <summary>
		/// Transaction name.
		/// </summary>
		public override string Name
		{
			get { return "ChangePassword"; }
		}
	}
}
