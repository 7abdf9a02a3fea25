namespace StockSharp.Micex.Native.Transactions
{
	/// <summary>
	/// Change the language of data transmission
	/// </summary>
	public class ChangeLanguage : BaseTransaction
	{
		/// <summary>
		/// Starts null, and nothing here requires a language to be set.
		/// </summary>
		private Languages? _languageid;

		/// <summary>
		/// Initializes a new instance of the <see cref="ChangeLanguage"/>.
		/// </summary>
		public ChangeLanguage()
		{
		}

		/// <summary>
		///  A new language for all outgoing messages sent from the server to the client through the TWIME connection.
		/// </summary>
		public Languages? Languageid
		{
			get { return _languageid; }
			set { _languageid = value; }
		}

		/// <summary>
		/// Transaction name.
		/// </summary>
		public override string Name
		{
			// Fixed literal matching the class name.
			get { return "ChangeLanguage"; }
		}
	}
}
