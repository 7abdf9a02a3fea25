namespace StockSharp.Micex.Native.Transactions
{
	using System;
	using System.Runtime.CompilerServices;

	using Ecng.Common;
	/// <summary>
	/// Транзакция для заключения связанных сделок репо с ЦК.
	/// </summary>
	public class CcpRepoComplexNegdeal : BaseTransaction
	{
		public CcpRepoComplexNegdeal()
		{
		}

		/// <summary>
		/// Код транзакции.
		/// </summary>
		/// <version since="4.9">4.9</version>
		public override string Name { get { return "CCP_REPO_COMPLEX_NEGDEAL"; } }

		private string _account;

		/// <summary>
		/// Торговый код Клиента, выдавшего заявку на сделку РЕПО с ЦК.
		/// </summary>
		/// <version since="4.9">4.9</version>
		public string Account
		{
			get { return _account; }
			set { _account = value; }
		}

		private System.Nullable<BuySells> _buysell;

		/// <summary>
		/// Направление сделки: покупка или продажа.
		/// </summary>
		/// <version since="4.9">4.9</version>
		public System.Nullable<BuySells> Buysell
		{
			get { return _buysell; }
			set { _buysell = value; }
		}

		private string _secboard;

		/// <summary>
		/// Код режима торгов.
		/// </summary>
		/// <version since="4.9">4.9</version>
		public string Secboard
		{
			get { return _secboard; }
			set { _secboard = value; }
		}

		private string _seccode;

		/// <summary>
		/// Код инструмента.
		/// </summary>
		/// <version since="4.9">4.9</version>
		public string Seccode
		{
			get { return _seccode; }
			set { _seccode = value; }
		}

		/// <summary>
		/// Here Cpfirmid names the central counterparty's firm, not another participant as in
		/// BktRepoNegdeal.
		/// </summary>
		private string _cpfirmid;

		/// <summary>
		/// Код фирмы ЦК (юридического лица клиента для расчетов по сделке с ЦК).
		/// </summary>
		/// <version since="4.9">4.9</version>
		public string Cpfirmid
		{
			get { return _cpfirmid; }
			set { _cpfirmid = value; }
		}

		/// <summary>
		/// Quantity counts lots, not single securities.
		/// </summary>
		private System.Nullable<long> _quantity;

		/// <summary>
		/// Количество ценных бумаг в лотах.
		/// </summary>
		/// <version since="4.9">4.9</version>
		public System.Nullable<long> Quantity
		{
			get { return _quantity; }
			set { _quantity = value; }
		}

		private string _brokerref;

		/// <summary>
		/// Поле для передачи любой дополнительной информации.
		/// </summary>
		/// <version since="4.9">4.9</version>
		public string Brokerref
		{
			get { return _brokerref; }
			set { _brokerref = value; }
		}

		/// <summary>
		/// Cpaccount is the client trading code that receives the deal terms. It is distinct from
		/// Account, which issues the order.
		/// </summary>
		private string _cpaccount;

		/// <summary>
		/// Торговый код Клиента. На этот торговый код условия сделки с ЦК передаются от Участника торгов.
		/// </summary>
		/// <version since="4.9">4.9</version>
		public string Cpaccount
		{
			get { return _cpaccount; }
			set { _cpaccount = value; }
		}

		private string _cpbrokerref;

		/// <summary>
		/// Поле для передачи любой дополнительной информации (для ЦК).
		/// </summary>
		/// <version since="4.9">4.9</version>
		public string Cpbrokerref
		{
			get { return _cpbrokerref; }
			set { _cpbrokerref = value; }
		}

		private string _settlecode;

		/// <summary>
		/// Код расчетов.
		/// </summary>
		/// <version since="4.9">4.9</version>
		public string Settlecode
		{
			get { return _settlecode; }
			set { _settlecode = value; }
		}

		/// <summary>
		/// Extref identifies the pair of linked deals, so both deals sent together share one value.
		/// Reusing it ties unrelated deals.
		/// </summary>
		private string _extref;

		/// <summary>
		/// Идентификатор пары.
		/// </summary>
		/// <version since="4.9">4.9</version>
		public string Extref
		{
			get { return _extref; }
			set { _extref = value; }
		}

		/// <summary>
		/// As in BktRepoNegdeal, set Reporate and Repoterm together for ADJUSTABLE_RATE deals and
		/// leave both null for fixed ones.
		/// </summary>
		private System.Nullable<decimal> _reporate;

		/// <summary>
		/// REPO-ставка в процентах годовых. Должна быть указана при REPO-сделках типа ADJUSTABLE_RATE. Должна быть не указана при REPO-сделках fixed
		/// </summary>
		/// <version since="4.9">4.9</version>
		public System.Nullable<decimal> Reporate
		{
			get { return _reporate; }
			set { _reporate = value; }
		}

		private System.Nullable<decimal> _repoordervalue;

		/// <summary>
		/// Сумма денежных средств по второй части РЕПО. Может быть не указана, если задано поле RepoOrderPrice
		/// </summary>
		/// <version since="4.9">4.9</version>
		public System.Nullable<decimal> Repoordervalue
		{
			get { return _repoordervalue; }
			set { _repoordervalue = value; }
		}

		private System.Nullable<int> _repoterm;

		/// <summary>
		/// Срок РЕПО в днях. Обязателен по REPO-сделкам типа ADJUSTABLE_RATE. Обязательно не указывается по REPO-сделкам типа fixed
		/// </summary>
		/// <version since="4.9">4.9</version>
		public System.Nullable<int> Repoterm
		{
			get { return _repoterm; }
			set { _repoterm = value; }
		}

		private string _clientcode;

		/// <summary>
		/// Клиентский код, от имени которого подается поручение.
		/// </summary>
		/// <version since="4.9">4.9</version>
		public string Clientcode
		{
			get { return _clientcode; }
			set { _clientcode = value; }
		}

		/// <summary>
		/// Cpclientcode matters only for T0 settlement with the central counterparty.
		/// </summary>
		private string _cpclientcode;

		/// <summary>
		/// Клиентский код ЦК (для расчетов в режиме Т0).
		/// </summary>
		/// <version since="4.9">4.9</version>
		public string Cpclientcode
		{
			get { return _cpclientcode; }
			set { _cpclientcode = value; }
		}

		/// <summary>
		/// Discount is in percent, so 10 means 10%, not 0.1.
		/// </summary>
		private System.Nullable<decimal> _discount;

		/// <summary>
		///  Размер дисконта, выраженного в процентах.
		/// </summary>
		/// <version since="4.9">4.9</version>
		public System.Nullable<decimal> Discount
		{
			get { return _discount; }
			set { _discount = value; }
		}
	}
}
