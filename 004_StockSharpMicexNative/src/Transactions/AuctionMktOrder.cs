namespace StockSharp.Micex.Native.Transactions
{
	using System;
	using System.Runtime.CompilerServices;

	using Ecng.Common;
	/// <summary>
	/// Транзакция для выдачи рыночного поручения в Анонимном трейдинге.
	/// </summary>
	public class AuctionMktOrder : BaseTransaction
	{
		public AuctionMktOrder()
		{
		}

		/// <summary>
		/// Код транзакции.
		/// </summary>
		/// <version since="3.4">3.4</version>
		public override string Name { get { return "USDF_NEW_AUCTION_MKT_ORDER"; } }

		/// <summary>
		/// Account is the trading code and Clientcode the client code. They are separate values,
		/// and one cannot stand in for the other.
		/// </summary>
		private string _account;

		/// <summary>
		/// Торговый код клиента, выдавшего поручение.
		/// </summary>
		/// <version since="3.4">3.4</version>
		public string Account
		{
			get { return _account; }
			set { _account = value; }
		}

		private string _secboard;

		/// <summary>
		/// Код режима торгов.
		/// </summary>
		/// <version since="3.4">3.4</version>
		public string Secboard
		{
			get { return _secboard; }
			set { _secboard = value; }
		}

		private string _seccode;

		/// <summary>
		/// Код инструмента.
		/// </summary>
		/// <version since="3.4">3.4</version>
		public string Seccode
		{
			get { return _seccode; }
			set { _seccode = value; }
		}

		private string _brokerref;

		/// <summary>
		/// Поле для передачи любой дополнительной информации.
		/// </summary>
		/// <version since="3.4">3.4</version>
		public string Brokerref
		{
			get { return _brokerref; }
			set { _brokerref = value; }
		}

		/// <summary>
		/// This transaction has no price or quantity property, so Ordervalue is the only amount
		/// that sizes the market order.
		/// </summary>
		private System.Nullable<decimal> _ordervalue;

		/// <summary>
		/// Полная стоимость по приказу.
		/// </summary>
		/// <version since="3.5">3.5</version>
		public System.Nullable<decimal> Ordervalue
		{
			get { return _ordervalue; }
			set { _ordervalue = value; }
		}

		private string _extref;

		/// <summary>
		/// Внешний идентификатор.
		/// </summary>
		/// <version since="4.9">4.9</version>
		public string Extref
		{
			get { return _extref; }
			set { _extref = value; }
		}

		private string _clientcode;

		/// <summary>
		/// Клиентский код, от имени которого подается поручение
		/// </summary>
		/// <version since="3.4">3.4</version>
		public string Clientcode
		{
			get { return _clientcode; }
			set { _clientcode = value; }
		}
	}
}
