namespace StockSharp.Micex.Native.Transactions
{
	/// <summary>
	/// Trade report confirmation transaction
	/// </summary>
	public class ConfirmReport : BaseTransaction
	{
		/// <summary>
		/// Same report fields as ComplexReport minus the clearing type, and nothing here checks
		/// Numtrades against the trade given.
		/// </summary>
		private int? _numtrades;
		private long? _tradeno;
		private BuySells? _buysell;

		/// <summary>
		/// Initializes a new instance of the <see cref="ConfirmReport"/>.
		/// </summary>
		public ConfirmReport()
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
		///  Trade number.
		/// </summary>
		public long? Tradeno
		{
			get { return _tradeno; }
			set { _tradeno = value; }
		}

		/// <summary>
		///  Buy/sell.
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
			// Fixed literal matching the class name.
			get { return "ConfirmReport"; }
		}
	}
}
