namespace StockSharp.Micex.Native.Transactions
{
	using Ecng.Common;

	/// <summary>
	/// Дополнительные параметры внебиржевого репо.
	/// </summary>
	public class ExtRepoNegdeal : BaseTransaction
	{
		/// <summary>
		/// The setters store values as given. The account, client code and CPFIRMID rules in the
		/// remarks are not checked in this class.
		/// </summary>
		private string _account;

		/// <summary>
		/// Код счета
		/// </summary>
		/// <remarks>
		/// Поле обязательно для заполнения, если в транзакции не указан код клиента и задано поле CPFIRMID. 
		/// Код счета является альтернативой коду клиента.
		/// </remarks>
		public string Account
		{
			get { return _account; }
			set { _account = value; }
		}

		/// <summary>
		/// Null leaves the direction unset, which is different from any BuySells value.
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

		/// <summary>
		/// Secboard, Seccode and Quantity must all be filled before the first ExtRepoNegdeal of a
		/// series is sent.
		/// </summary>
		private string _secboard;

		/// <summary>
		/// Код площадки 
		/// </summary>
		/// <remarks>
		/// Поле обязательно для заполнения в первой транзакции ExtRepoNegdeal в серии.
		/// </remarks>
		public string Secboard
		{
			get { return _secboard; }
			set { _secboard = value; }
		}

		private string _seccode;

		/// <summary>
		/// Код бумаги
		/// </summary>
		/// <remarks>
		/// Поле обязательно для заполнения в первой транзакции ExtRepoNegdeal в серии.
		/// </remarks>
		public string Seccode
		{
			get { return _seccode; }
			set { _seccode = value; }
		}

		private string _cpfirmid;

		/// <summary>
		/// Код участника торгов, который является контрагентом в сделке
		/// </summary>
		/// <remarks>
		/// Поле обязательно для заполнения, если в транзакции задано поле ACCOUNT.
		/// </remarks>
		public string Cpfirmid
		{
			get { return _cpfirmid; }
			set { _cpfirmid = value; }
		}

		private long? _quantity;

		/// <summary>
		/// Объем заявки
		/// </summary>
		/// <remarks>
		/// Поле обязательно для заполнения в первой транзакции ExtRepoNegdeal в серии. 
		/// </remarks>
		public long? Quantity
		{
			get { return _quantity; }
			set { _quantity = value; }
		}

		private string _brokerref;

		/// <summary>
		/// Комментарий брокера
		/// </summary>
		/// <remarks>
		/// Можно использовать для указания любой дополнительной информации, 
		/// которая может представлять интерес для контрагента.
		/// </remarks>
		public string Brokerref
		{
			get { return _brokerref; }
			set { _brokerref = value; }
		}

		private string _matchref;

		/// <summary>
		/// Reference сделки, которая является частью серии
		/// </summary>
		/// <remarks>Поле используется только в транзакции ExtRepoNegdeal.
		/// </remarks>
		public string Matchref
		{
			get { return _matchref; }
			set { _matchref = value; }
		}

		private string _settlecode;

		/// <summary>
		/// Код расчетов 
		/// </summary>
		/// <remarks>
		/// Код валюты расчетов по сделке. Если код расчетов по сделкам не указан, то выполнение транзакции блокируется.
		/// </remarks>
		public string Settlecode
		{
			get { return _settlecode; }
			set { _settlecode = value; }
		}

		private string _extref;

		/// <summary>
		/// Уникальный комментарий участника
		/// </summary>
		/// <remarks>
		/// Поле содержит уникальный идентификатор транзакции.
		/// </remarks>
		public string Extref
		{
			get { return _extref; }
			set { _extref = value; }
		}

		/// <summary>
		/// Refundrate is a return price, not a percentage. Reporate and the three discount fields
		/// are percentages.
		/// </summary>
		private decimal? _refundrate;

		/// <summary>
		/// Цена возврата
		/// </summary>
		public decimal? Refundrate
		{
			get { return _refundrate; }
			set { _refundrate = value; }
		}

		/// <summary>
		/// With a 360-day year, Reporate 9 and Repoterm 40 accrue 9 × 40 / 360 = 1 percent of the
		/// second-part price.
		/// </summary>
		private decimal? _reporate;

		/// <summary>
		/// % ставка репо
		/// </summary>
		/// <remarks>Ставка начисляется на цену исполнения второй части сделки за год (год=360 дней).
		/// </remarks>
		public decimal? Reporate
		{
			get { return _reporate; }
			set { _reporate = value; }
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

		/// <summary>
		/// Zero is a set term of zero days, not the same as leaving the field null.
		/// </summary>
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

		/// <summary>
		/// The starting, minimum and maximum discounts are stored as given. No ordering between
		/// them is enforced here.
		/// </summary>
		private decimal? _startdiscount;

		/// <summary>
		/// Дисконт в %
		/// </summary>
		/// <remarks>
		/// Поле задается только для первой транзакции серии.
		/// </remarks>
		public decimal? Startdiscount
		{
			get { return _startdiscount; }
			set { _startdiscount = value; }
		}

		private decimal? _lowerdiscount;

		/// <summary>
		/// Минимальный дисконт в %
		/// </summary>
		/// <remarks>
		/// Поле задается только для первой транзакции серии. 
		/// </remarks>
		public decimal? Lowerdiscount
		{
			get { return _lowerdiscount; }
			set { _lowerdiscount = value; }
		}

		private decimal? _upperdiscount;

		/// <summary>
		/// Максимальный дисконт в %
		/// </summary>
		/// <remarks>
		/// Поле задается только для первой транзакции серии. 
		/// </remarks>
		public decimal? Upperdiscount
		{
			get { return _upperdiscount; }
			set { _upperdiscount = value; }
		}

		private YesNos? _blocksecurities;

		/// <summary>
		/// Обеспечивать ли бумаги 
		/// </summary>
		/// <remarks>
		/// Этот параметр используется только в первой транзакции из серии.
		/// </remarks>
		public YesNos? Blocksecurities
		{
			get { return _blocksecurities; }
			set { _blocksecurities = value; }
		}

		/// <summary>
		/// Quote and order numbers are held as long. Null leaves each one unset.
		/// </summary>
		private long? _acceptedquoteno;

		/// <summary>
		/// Номер котировки
		/// </summary>
		public long? Acceptedquoteno
		{
			get { return _acceptedquoteno; }
			set { _acceptedquoteno = value; }
		}

		private long? _acceptedorderno;

		/// <summary>
		/// Номер заявки
		/// </summary>
		public long? Acceptedorderno
		{
			get { return _acceptedorderno; }
			set { _acceptedorderno = value; }
		}

		private string _clientcode;

		/// <summary>
		/// Код клиента
		/// </summary>
		/// <remarks>
		/// Поле обязательно для заполнения, если в сделке не указано значение счета.
		/// </remarks>
		public string Clientcode
		{
			get { return _clientcode; }
			set { _clientcode = value; }
		}

		/// <summary>
		/// Название транзакции.
		/// </summary>
		public override string Name
		{
			// The literal is the transaction name for this parameter set. It does not follow the
			// class name if the class is renamed.
			get { return "ExtRepoNegdeal"; }
		}
	}
}
