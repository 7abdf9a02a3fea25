namespace StockSharp.Micex.Native.Transactions
{
	using Ecng.Common;

	/// <summary>
	/// Внебиржевая котировка.
	/// </summary>
	public class Quote : BaseTransaction
	{
		/// <summary>
		/// Unlike ExtRepoQuote, this class carries a Price and has no repo rate, term or discount
		/// fields.
		/// </summary>
		private BuySells? _buysell;

		/// <summary>
		/// Направление сделки.
		/// </summary>
		public BuySells? Buysell
		{
			get { return _buysell; }
			set { _buysell = value; }
		}

		private string _secboard;

		/// <summary>
		/// Код площадки.
		/// </summary>
		public string Secboard
		{
			get { return _secboard; }
			set { _secboard = value; }
		}

		private string _seccode;

		/// <summary>
		/// Код бумаги.
		/// </summary>
		public string Seccode
		{
			get { return _seccode; }
			set { _seccode = value; }
		}

		private decimal? _price;

		/// <summary>
		/// Цена бумаги.
		/// </summary>
		public decimal? Price
		{
			get { return _price; }
			set { _price = value; }
		}

		private long? _quantity;

		/// <summary>
		/// Объем заявки.
		/// </summary>
		public long? Quantity
		{
			get { return _quantity; }
			set { _quantity = value; }
		}

		private string _settlecode;

		/// <summary>
		/// Код расчетов. 
		/// </summary>
		/// <remarks>
		/// Код расчетов по сделке.
		/// </remarks>
		public string Settlecode
		{
			get { return _settlecode; }
			set { _settlecode = value; }
		}

		/// <summary>
		/// Null, Yes and No are three distinct states of the withdraw flag.
		/// </summary>
		private YesNos? _withdrawflag;

		/// <summary>
		/// Безусловный вывод котировки.
		/// </summary>
		public YesNos? Withdrawflag
		{
			get { return _withdrawflag; }
			set { _withdrawflag = value; }
		}

		private string _extref;

		/// <summary>
		/// Уникальный комментарий участника. 
		/// </summary>
		public string Extref
		{
			get { return _extref; }
			set { _extref = value; }
		}

		/// <summary>
		/// Название транзакции.
		/// </summary>
		public override string Name
		{
			// The fixed transaction name does not change if the class is renamed.
			get { return "Quote"; }
		}
	}
}
