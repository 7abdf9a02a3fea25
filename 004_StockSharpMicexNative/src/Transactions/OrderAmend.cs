namespace StockSharp.Micex.Native.Transactions
{
	using Ecng.Common;

	/// <summary>
	/// Изменение пассивной заявки.
	/// </summary>
	public class OrderAmend : BaseTransaction
	{
		/// <summary>
		/// Orderno picks the order being changed, and the other fields carry its new values. Null
		/// leaves Orderno unset.
		/// </summary>
		private long? _orderno;

		/// <summary>
		/// Регистрационный номер изменяемой заявки.
		/// </summary>
		public long? Orderno
		{
			get { return _orderno; }
			set { _orderno = value; }
		}

		private string _account;

		/// <summary>
		/// Код счета.
		/// </summary>
		/// <remarks>
		/// Поле обязательно для заполнения, если в заявке не указано значение кода клиента.
		/// </remarks>
		public string Account
		{
			get { return _account; }
			set { _account = value; }
		}

		private BuySells? _buysell;

		/// <summary>
		/// Тип сделки.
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

		private string _clientcode;

		/// <summary>
		/// Код клиента.
		/// </summary>
		/// <remarks>
		/// Поле обязательно для заполнения, если в заявке не указано значение счета.
		/// </remarks>
		public string Clientcode
		{
			get { return _clientcode; }
			set { _clientcode = value; }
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

		private string _brokerref;

		/// <summary>
		/// Комментарий брокера.
		/// </summary>
		public string Brokerref
		{
			get { return _brokerref; }
			set { _brokerref = value; }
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
		/// Null, Yes and No are three distinct states. Null sends no choice about the original
		/// order.
		/// </summary>
		private YesNos? _cancelorigonreject;

		/// <summary>
		/// Снимать ли исходную заявку при отклонении изменения.
		/// </summary>
		public YesNos? Cancelorigonreject
		{
			get { return _cancelorigonreject; }
			set { _cancelorigonreject = value; }
		}

		/// <summary>
		/// Название транзакции.
		/// </summary>
		public override string Name
		{
			// The fixed transaction name does not change if the class is renamed.
			get { return "OrderAmend"; }
		}
	}
}
