namespace StockSharp.Micex.Native.Transactions
{
	using Ecng.Common;

	/// <summary>
	/// Котировка внебиржевого репо.
	/// </summary>
	public class ExtRepoQuote : BaseTransaction
	{
		/// <summary>
		/// Every field is nullable. Null leaves a field unset, while zero is a real value.
		/// </summary>
		private BuySells? _buysell;

		/// <summary>
		/// Направление сделки
		/// </summary>
		public BuySells? Buysell
		{
			get { return _buysell; }
			set { _buysell = value; }
		}

		private string _secboard;

		/// <summary>
		/// Код площадки
		/// </summary>
		public string Secboard
		{
			get { return _secboard; }
			set { _secboard = value; }
		}

		private string _seccode;

		/// <summary>
		/// Код бумаги
		/// </summary>
		public string Seccode
		{
			get { return _seccode; }
			set { _seccode = value; }
		}

		private long? _quantity;

		/// <summary>
		/// Объем заявки
		/// </summary>
		public long? Quantity
		{
			get { return _quantity; }
			set { _quantity = value; }
		}

		private string _settlecode;

		/// <summary>
		/// Код расчетов
		/// </summary>
		/// <remarks>
		/// Код валюты расчетов по сделке.
		/// </remarks>
		public string Settlecode
		{
			get { return _settlecode; }
			set { _settlecode = value; }
		}

		/// <summary>
		/// Withdrawflag is YesNos?, so null, Yes and No are three distinct states.
		/// </summary>
		private YesNos? _withdrawflag;

		/// <summary>
		/// Безусловный вывод транзакции
		/// </summary>
		public YesNos? Withdrawflag
		{
			get { return _withdrawflag; }
			set { _withdrawflag = value; }
		}

		/// <summary>
		/// The same 360-day year applies: Reporate 6 over Repoterm 30 accrues 6 × 30 / 360 = 0.5
		/// percent.
		/// </summary>
		private decimal? _reporate;

		/// <summary>
		/// % ставка репо
		/// </summary>
		/// <remarks>
		/// Ставка начисляется на цену исполнения второй части сделки за год (год=360 дней).
		/// </remarks>
		public decimal? Reporate
		{
			get { return _reporate; }
			set { _reporate = value; }
		}

		private string _extref;

		/// <summary>
		/// Уникальный комментарий участника
		/// </summary>
		public string Extref
		{
			get { return _extref; }
			set { _extref = value; }
		}

		private decimal? _repoordervalue;

		/// <summary>
		/// Сумма второй части сделки в валюте цены исполнения первой части сделки
		/// </summary>
		public decimal? Repoordervalue
		{
			get { return _repoordervalue; }
			set { _repoordervalue = value; }
		}

		private int? _repoterm;

		/// <summary>
		/// Количество дней между датой исполнения первой части сделки и датой расчетов по второй части репо. 
		/// Необязательное поле 
		/// </summary>
		public int? Repoterm
		{
			get { return _repoterm; }
			set { _repoterm = value; }
		}

		private decimal? _startdiscount;

		/// <summary>
		/// Дисконт в %
		/// </summary>
		public decimal? Startdiscount
		{
			get { return _startdiscount; }
			set { _startdiscount = value; }
		}

		/// <summary>
		/// Название транзакции.
		/// </summary>
		public override string Name
		{
			// The fixed transaction name does not change if the class is renamed.
			get { return "ExtRepoQuote"; }
		}
	}
}
