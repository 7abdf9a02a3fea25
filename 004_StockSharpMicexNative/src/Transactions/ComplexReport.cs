namespace StockSharp.Micex.Native.Transactions
{
	/// <summary>
	/// Complex report of trades
	/// </summary>
	public class ComplexReport : BaseTransaction
	{
		/// <summary>
		/// The count is held apart from Tradeno and Buysell, and nothing here checks that it
		/// matches the items supplied.
		/// </summary>
		private int? _numtrades;
		/// <summary>
		/// Unlike ConfirmReport, this request carries a clearing type.
		/// </summary>
		private ClearingTypes? _clearingtype;
		private long? _tradeno;
		private BuySells? _buysell;

		/// <summary>
		/// Initializes a new instance of the <see cref="ComplexReport"/>.
		/// </summary>
		public ComplexReport()
		{
		}

		/// <summary>
		///  Number of report items.
		/// </summary>
		public int? Numtrades
		{
			get { return _numtrades; }
			set { _numtrades = value; }
		}

		/// <summary>
		///  Clearing type.
		/// </summary>
		public ClearingTypes? Clearingtype
		{
			get { return _clearingtype; }
			set { _clearingtype = value; }
		}

		/// <summary>
		/// [Optional]Trade number
		/// </summary>
		public long? Tradeno
		{
			get { return _tradeno; }
			set { _tradeno = value; }
		}

		/// <summary>
		/// [Optional]Buy/sell
		/// </summary>
		public BuySells? Buysell
		{
			get { return _buysell; }
			set { _buysell = value; }
		}

		/// <summary>
		/// Transaction name.
		/// </summary>
		public override string Name
		{
			get { return "ComplexReport"; }
		}
	}
}
