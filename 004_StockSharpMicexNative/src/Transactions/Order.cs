namespace StockSharp.Micex.Native.Transactions
{
	using System;

	using Ecng.Common;

	/// <summary>
	/// Пассивная заявка. 
	/// </summary>
	/// <remarks>
	/// Транзакция позволяет заносить в систему заявку.
	/// </remarks>
	public class Order : BaseTransaction
	{
		private string _account;

		/// <summary>
		/// Код счета. 
		/// </summary>
		/// <remarks>
		/// Поле обязательно для заполнения, если в транзакции не указан код клиента.
		/// </remarks>
		public string Account
		{
			get { return _account; }
			set { _account = value; }
		}

		private BuySells? _buysell;

		/// <summary>
		/// Направление сделки. 
		/// </summary>
		public BuySells? Buysell
		{
			get { return _buysell; }
			set { _buysell = value; }
		}

		/// <summary>
		/// Mktlimit, Splitflag, Immcancel, Priceyieldentertype, Mmorder and Activationtype are
		/// nullable enums. Null leaves each one unset instead of choosing a default member.
		/// </summary>
		private MktLimits? _mktlimit;

		/// <summary>
		/// Отметка рыночности.
		/// </summary>
		public MktLimits? Mktlimit
		{
			get { return _mktlimit; }
			set { _mktlimit = value; }
		}

		private SplitFlags? _splitflag;

		/// <summary>
		/// Признак разделения заявки. 
		/// </summary>
		public SplitFlags? Splitflag
		{
			get { return _splitflag; }
			set { _splitflag = value; }
		}

		private ImmCancels? _immcancel;

		/// <summary>
		/// Срочная отмена.
		/// </summary>
		public ImmCancels? Immcancel
		{
			get { return _immcancel; }
			set { _immcancel = value; }
		}

		private PriceEntryTypes? _priceyieldentertype;

		/// <summary>
		/// Тип указания цены. 
		/// </summary>
		public PriceEntryTypes? Priceyieldentertype
		{
			get { return _priceyieldentertype; }
			set { _priceyieldentertype = value; }
		}

		private MMOrders? _mmorder;

		/// <summary>
		/// Признак заявки маркет-мейкера.
		/// </summary>
		public MMOrders? Mmorder
		{
			get { return _mmorder; }
			set { _mmorder = value; }
		}

		private OrderActivationTypes? _activationtype;

		/// <summary>
		/// Тип отложенной транзакции. 
		/// </summary>
		public OrderActivationTypes? Activationtype
		{
			get { return _activationtype; }
			set { _activationtype = value; }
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

		/// <summary>
		/// Hidden is stored apart from Quantity. Nothing here keeps it no larger than Quantity.
		/// </summary>
		private long? _hidden;

		/// <summary>
		/// Скрытый объем заявки.
		/// </summary>
		public long? Hidden
		{
			get { return _hidden; }
			set { _hidden = value; }
		}

		private string _brokerref;

		/// <summary>
		/// Комментарий брокера.
		/// </summary>
		public string Brokerref
		{
			get { return _brokerref; }
			set { _brokerref = value; }
		}

		/// <summary>
		/// Ordervalue is an amount in the limit currency and is stored independently of Price and
		/// Quantity.
		/// </summary>
		private decimal? _ordervalue;

		/// <summary>
		/// Сумма в лимитной валюте.
		/// </summary>
		public decimal? Ordervalue
		{
			get { return _ordervalue; }
			set { _ordervalue = value; }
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
		/// Activationtime is kept as given, including its Kind. It works together with
		/// Activationtype.
		/// </summary>
		private DateTime? _activationtime;

		/// <summary>
		/// Время активации отложенной транзакции.
		/// </summary>
		public DateTime? Activationtime
		{
			get { return _activationtime; }
			set { _activationtime = value; }
		}

		private string _clientcode;

		/// <summary>
		/// Код клиента.
		/// </summary>
		/// <remarks>
		/// Поле обязательно для заполнения, если в заявке не указано значение счета. 
		/// </remarks>
		public string Clientcode
		{
			// The account-or-client-code rule is stated here, but it is not enforced by this
			// class.
			get { return _clientcode; }
			set { _clientcode = value; }
		}

		/// <summary>
		/// Название транзакции.
		/// </summary>
		public override string Name
		{
			// The fixed transaction name does not change if the class is renamed.
			get { return "Order"; }
		}
	}
}
