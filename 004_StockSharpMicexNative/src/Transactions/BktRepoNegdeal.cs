namespace StockSharp.Micex.Native.Transactions
{
	using System;
	using System.Runtime.CompilerServices;

	using Ecng.Common;
	/// <summary>
	/// Транзакция для выдачи заявки на сделку РЕПО в аукционе переговорных сделок.
	/// </summary>
	public class BktRepoNegdeal : BaseTransaction
	{
		public BktRepoNegdeal()
		{
		}

		/// <summary>
		/// Код транзакции.
		/// </summary>
		/// <version since="3.4">3.4</version>
		public override string Name { get { return "USDF_NEW_BKT_REPO_NEGDEAL"; } }

		private string _account;

		/// <summary>
		/// Торговый код клиента, выдавшего поручение на первую часть.
		/// </summary>
		/// <version since="3.4">3.4</version>
		public string Account
		{
			get { return _account; }
			set { _account = value; }
		}

		private System.Nullable<BuySells> _buysell;

		/// <summary>
		/// Направление сделки: покупка или продажа.
		/// </summary>
		/// <version since="3.4">3.4</version>
		public System.Nullable<BuySells> Buysell
		{
			get { return _buysell; }
			set { _buysell = value; }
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
		/// Код инструмента
		/// </summary>
		/// <version since="3.4">3.4</version>
		public string Seccode
		{
			get { return _seccode; }
			set { _seccode = value; }
		}

		private string _cpfirmid;

		/// <summary>
		/// Код фирмы контрагента, которому выдается поручение
		/// </summary>
		/// <version since="3.4">3.4</version>
		public string Cpfirmid
		{
			get { return _cpfirmid; }
			set { _cpfirmid = value; }
		}

		private string _brokerref;

		/// <summary>
		/// Поле для передачи любой дополнительной информации
		/// </summary>
		/// <version since="3.4">3.4</version>
		public string Brokerref
		{
			get { return _brokerref; }
			set { _brokerref = value; }
		}

		private string _matchref;

		/// <summary>
		/// Идентификатор запроса
		/// </summary>
		/// <version since="3.4">3.4</version>
		public string Matchref
		{
			get { return _matchref; }
			set { _matchref = value; }
		}

		private string _settlecode;

		/// <summary>
		/// Код расчетов
		/// </summary>
		/// <version since="3.4">3.4</version>
		public string Settlecode
		{
			get { return _settlecode; }
			set { _settlecode = value; }
		}

		private string _extref;

		/// <summary>
		/// Внешний идентификатор
		/// </summary>
		/// <version since="4.9">4.9</version>
		public string Extref
		{
			get { return _extref; }
			set { _extref = value; }
		}

		/// <summary>
		/// Set Reporate and Repoterm together for ADJUSTABLE_RATE deals, and leave both null for
		/// fixed ones. Setting only one fits neither rule.
		/// </summary>
		private System.Nullable<decimal> _reporate;

		/// <summary>
		/// REPO-ставка в процентах годовых. Должна быть указана при REPO-сделках типа ADJUSTABLE_RATE. Должна быть не указана при REPO-сделках fixed
		/// </summary>
		/// <version since="3.4">3.4</version>
		public System.Nullable<decimal> Reporate
		{
			get { return _reporate; }
			set { _reporate = value; }
		}

		/// <summary>
		/// Repoordervalue is the cash of the second part, not the first. For example, a first part
		/// of 1000.00 earning 2.00 gives 1002.00.
		/// </summary>
		private System.Nullable<decimal> _repoordervalue;

		/// <summary>
		/// Сумма денежных средств по второй части РЕПО. Может быть не указана, если задано поле RepoOrderPrice
		/// </summary>
		/// <version since="3.6">3.6</version>
		public System.Nullable<decimal> Repoordervalue
		{
			get { return _repoordervalue; }
			set { _repoordervalue = value; }
		}

		/// <summary>
		/// Repoterm counts whole days, so a two-week deal is 14.
		/// </summary>
		private System.Nullable<int> _repoterm;

		/// <summary>
		/// Срок РЕПО в днях. Обязателен по REPO-сделкам типа ADJUSTABLE_RATE. Обязательно не указывается по REPO-сделкам типа fixed
		/// </summary>
		/// <version since="3.4">3.4</version>
		public System.Nullable<int> Repoterm
		{
			get { return _repoterm; }
			set { _repoterm = value; }
		}

		/// <summary>
		/// Acceptedorderno names an existing counterparty order that this request is placed
		/// against.
		/// </summary>
		private System.Nullable<long> _acceptedorderno;

		/// <summary>
		/// Номер заявки контрагента, против которой выдается заявка
		/// </summary>
		/// <version since="3.7">3.7</version>
		public System.Nullable<long> Acceptedorderno
		{
			get { return _acceptedorderno; }
			set { _acceptedorderno = value; }
		}

		private string _clientcode;

		/// <summary>
		/// Клиентский код, от имени которого подается поручение.
		/// </summary>
		/// <version since="3.4">3.4</version>
		public string Clientcode
		{
			get { return _clientcode; }
			set { _clientcode = value; }
		}

		/// <summary>
		/// Lseccode is a separate L3 lending code and does not replace Seccode.
		/// </summary>
		private string _lseccode;

		/// <summary>
		/// Код инструмента L3 (Lending).
		/// </summary>
		/// <version since="3.9">3.9</version>
		public string Lseccode
		{
			get { return _lseccode; }
			set { _lseccode = value; }
		}
	}
}
