namespace StockSharp.Micex.Native.Transactions
{
	using Ecng.Common;

	/// <summary>
	/// Внебиржевая сделка
	/// </summary>
	/// <remarks>Транзакция позволяет внести в систему внебиржевую сделку между участниками торгов. 
	/// Тип сделки (Buysell) вводится относительно инициатора. 
	/// </remarks>
	public class Negdeal : BaseTransaction
	{
		/// <summary>
		/// The setters store values as given. The account, client code and CPFIRMID rules are not
		/// checked here.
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
		/// Direction is from the initiator's side, so the counterparty in Cpfirmid takes the
		/// opposite side.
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

		/// <summary>
		/// Price, Quantity, Value and Baseprice are separate fields. Value is not derived from
		/// Price and Quantity here.
		/// </summary>
		private decimal? _price;

		/// <summary>
		/// Цена бумаги
		/// </summary>
		public decimal? Price
		{
			get { return _price; }
			set { _price = value; }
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
		/// Уникальный комментарий (Reference) сделки, которая является частью серии
		/// </summary>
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
		/// Refundrate is a price, not a rate, despite its name.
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

		private long? _acceptedquoteno;

		/// <summary>
		/// Номер котировки.
		/// </summary>
		public long? Acceptedquoteno
		{
			get { return _acceptedquoteno; }
			set { _acceptedquoteno = value; }
		}

		private decimal? _baseprice;

		/// <summary>
		/// Базовая цена.
		/// </summary>
		public decimal? Baseprice
		{
			get { return _baseprice; }
			set { _baseprice = value; }
		}

		/// <summary>
		/// For a new deal that confirms no order, this stays null.
		/// </summary>
		private long? _acceptedorderno;

		/// <summary>
		/// Заполняется, если сделка - подтверждение внебиржевой заявки. 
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

		private decimal? _value;

		/// <summary>
		/// Стоимость первой части сделки
		/// </summary>
		public decimal? Value
		{
			get { return _value; }
			set { _value = value; }
		}

		/// <summary>
		/// Название транзакции.
		/// </summary>
		public override string Name
		{
			// The fixed transaction name does not change if the class is renamed.
			get { return "Negdeal"; }
		}
	}
}
