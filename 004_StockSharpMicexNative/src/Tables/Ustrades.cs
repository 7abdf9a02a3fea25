namespace StockSharp.Micex.Native.Tables
{
	using System;
	using System.Runtime.CompilerServices;
	using Ecng.Common;
	/// <summary>
	/// Информация о сделках, прошедших через Анонимный трейдинг, включая сделки DVP и REPO.
	/// </summary>
	public class Ustrades
	{
		public Ustrades()
		{
		}

		/// <summary>
		/// Tradeno is unique only within one trading session, so pair it with Tradedate to identify
		/// a trade across sessions. The same number can reappear on another day.
		/// </summary>
		private System.Nullable<long> _tradeno;

		/// <summary>
		/// Номер сделки. Уникален в течение торговой сессии.
		/// </summary>
		/// <version since="3.4">3.4</version>
		public System.Nullable<long> Tradeno
		{
			get { return _tradeno; }
			set { _tradeno = value; }
		}

		/// <summary>
		/// Tradedate selects the session, so together with Tradeno it forms the key of a trade.
		/// </summary>
		private System.Nullable<DateTime> _tradedate;

		/// <summary>
		/// Дата сделки. По ней определяется торговая сессия.
		/// </summary>
		/// <version since="3.4">3.4</version>
		public System.Nullable<DateTime> Tradedate
		{
			get { return _tradedate; }
			set { _tradedate = value; }
		}

		/// <summary>
		/// Settledate is kept apart from Tradedate because settlement need not fall on the trade
		/// day. Settlement logic should read this field.
		/// </summary>
		private System.Nullable<DateTime> _settledate;

		/// <summary>
		/// Дата расчетов (Settlement Date).
		/// </summary>
		/// <version since="3.7">3.7</version>
		public System.Nullable<DateTime> Settledate
		{
			get { return _settledate; }
			set { _settledate = value; }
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

		/// <summary>
		/// For DVP trades the two leg prices are in Price1 and Price2. Price stays the price of one
		/// security.
		/// </summary>
		private System.Nullable<decimal> _price;

		/// <summary>
		/// Цена сделки, за одну штуку ценной бумаги.
		/// </summary>
		/// <version since="3.4">3.4</version>
		public System.Nullable<decimal> Price
		{
			get { return _price; }
			set { _price = value; }
		}

		/// <summary>
		/// Quantity counts lots, not securities. For example, 5 lots with a lot size of 10 are 50
		/// securities.
		/// </summary>
		private System.Nullable<long> _quantity;

		/// <summary>
		/// Количество ценных бумаг в лотах.
		/// </summary>
		/// <version since="3.4">3.4</version>
		public System.Nullable<long> Quantity
		{
			get { return _quantity; }
			set { _quantity = value; }
		}

		private System.Nullable<decimal> _value;

		/// <summary>
		/// Стоимость сделки.
		/// </summary>
		/// <version since="3.7">3.7</version>
		public System.Nullable<decimal> Value
		{
			get { return _value; }
			set { _value = value; }
		}

		private string _settlecode;

		/// <summary>
		/// Код расчетов.
		/// </summary>
		/// <version since="3.4">3.4</version>
		public string Settlecode
		{
			get { return _settlecode; }
			set { _settlecode = value; }
		}

		private string _firmid;

		/// <summary>
		/// Код торгующей фирмы (участника торгов).
		/// </summary>
		/// <version since="3.4">3.4</version>
		public string Firmid
		{
			get { return _firmid; }
			set { _firmid = value; }
		}

		private string _trdaccid;

		/// <summary>
		/// Торговый код клиента, для которого заключается сделка.
		/// </summary>
		/// <version since="3.4">3.4</version>
		public string Trdaccid
		{
			get { return _trdaccid; }
			set { _trdaccid = value; }
		}

		/// <summary>
		/// Cpfirmid and Cptrdaccid are filled only for negotiated trades. Null is normal for
		/// anonymous trades.
		/// </summary>
		private string _cpfirmid;

		/// <summary>
		/// Код фирмы контрагента (заполняется в случае, если сделка прошла в режиме переговорных сделок).
		/// </summary>
		/// <version since="4.9">4.9</version>
		public string Cpfirmid
		{
			get { return _cpfirmid; }
			set { _cpfirmid = value; }
		}

		private string _cptrdaccid;

		/// <summary>
		/// Торговый счет контрагента (заполняется в случае, если сделка прошла в режиме переговорных сделок).
		/// </summary>
		/// <version since="4.9">4.9</version>
		public string Cptrdaccid
		{
			get { return _cptrdaccid; }
			set { _cptrdaccid = value; }
		}

		private System.Nullable<long> _reportno;

		/// <summary>
		/// Номер сделки в журнале расчетов.
		/// </summary>
		/// <version since="3.6">3.6</version>
		public System.Nullable<long> Reportno
		{
			get { return _reportno; }
			set { _reportno = value; }
		}

		/// <summary>
		/// Cpreportno is the counterpart's journal number and cannot replace Reportno. It stays
		/// null outside negotiated trades.
		/// </summary>
		private System.Nullable<long> _cpreportno;

		/// <summary>
		/// Внутренний номер сделки в журнале расчетов контрагента.
		/// Заполняется в случае переговорных сделок.
		/// </summary>
		/// <version since="3.7">3.7</version>
		public System.Nullable<long> Cpreportno
		{
			get { return _cpreportno; }
			set { _cpreportno = value; }
		}

		/// <summary>
		/// Status is kept as the raw string from the table, so compare it with the exchange's
		/// codes, not with an enum.
		/// </summary>
		private string _status;

		/// <summary>
		/// Статус сделки.
		/// </summary>
		/// <version since="3.6">3.6</version>
		public string Status
		{
			get { return _status; }
			set { _status = value; }
		}

		/// <summary>
		/// Accruedint is left unset when the data is absent, so null means unknown, not zero
		/// interest.
		/// </summary>
		private System.Nullable<decimal> _accruedint;

		/// <summary>
		/// Накопленный купонный доход (действительно только для облигаций).
		/// Если данная информация отсутствует, то поле не заполняется.
		/// </summary>
		/// <version since="4.3">4.3</version>
		public System.Nullable<decimal> Accruedint
		{
			get { return _accruedint; }
			set { _accruedint = value; }
		}

		private string _brokerref;

		/// <summary>
		/// Поручение.
		/// </summary>
		/// <version since="4.3">4.3</version>
		public string Brokerref
		{
			get { return _brokerref; }
			set { _brokerref = value; }
		}

		/// <summary>
		/// Like Tradeno, Repotradeno is unique only within a session. Match it together with
		/// Repotradetradedate to find the near leg.
		/// </summary>
		private System.Nullable<long> _repotradeno;

		/// <summary>
		/// Tradeno ближайшего месполнения (для REPO- и Cbond-сделок).
		/// </summary>
		/// <version since="3.7">3.7</version>
		public System.Nullable<long> Repotradeno
		{
			get { return _repotradeno; }
			set { _repotradeno = value; }
		}

		private System.Nullable<decimal> _price1;

		/// <summary>
		/// Цена первой части сделки при сделках типа DVP.
		/// </summary>
		/// <version since="3.7">3.7</version>
		public System.Nullable<decimal> Price1
		{
			get { return _price1; }
			set { _price1 = value; }
		}

		/// <summary>
		/// Reporate is in percent per annum: 7.5 means 7.5%, not 0.075.
		/// </summary>
		private System.Nullable<decimal> _reporate;

		/// <summary>
		/// REPO-ставка в процентах годовых. Должна быть указана при REPO-сделках.
		/// </summary>
		/// <version since="3.8">3.8</version>
		public System.Nullable<decimal> Reporate
		{
			get { return _reporate; }
			set { _reporate = value; }
		}

		private System.Nullable<decimal> _price2;

		/// <summary>
		/// Цена второй части сделки при сделках типа DVP.
		/// </summary>
		/// <version since="3.7">3.7</version>
		public System.Nullable<decimal> Price2
		{
			get { return _price2; }
			set { _price2 = value; }
		}

		private System.Nullable<decimal> _commission;

		/// <summary>
		/// Комиссия Клиринговой Компании по сделке (облигации, репо, сделки РПС). Не используется.
		/// </summary>
		/// <version since="3.6">3.6</version>
		public System.Nullable<decimal> Commission
		{
			get { return _commission; }
			set { _commission = value; }
		}

		/// <summary>
		/// Settletime marks only the end of the first part of settlement, not of the whole trade.
		/// </summary>
		private System.Nullable<DateTime> _settletime;

		/// <summary>
		/// Время завершения первой части расчетов по сделке.
		/// </summary>
		/// <version since="3.6">3.6</version>
		public System.Nullable<DateTime> Settletime
		{
			get { return _settletime; }
			set { _settletime = value; }
		}

		private System.Nullable<long> _balance;

		/// <summary>
		/// Текущая задолженность.
		/// </summary>
		/// <version since="3.4">3.4</version>
		public System.Nullable<long> Balance
		{
			get { return _balance; }
			set { _balance = value; }
		}

		/// <summary>
		/// Amount is the trade value plus the clearing fee. For example, Value 1000.00 and a fee of
		/// 1.50 give Amount 1001.50.
		/// </summary>
		private System.Nullable<decimal> _amount;

		/// <summary>
		/// Полная сумма, которую клиент должен уплатить по сделке
		/// (стоимость сделки и комиссия Клиринговой Компании по сделке).
		/// </summary>
		/// <version since="3.6">3.6</version>
		public System.Nullable<decimal> Amount
		{
			get { return _amount; }
			set { _amount = value; }
		}

		/// <summary>
		/// Repovalue is the cash of the first part and Repo2value that of the second. At Reporate
		/// 7.3 for 10 days on a 365-day basis, 1000.00 grows to about 1002.00.
		/// </summary>
		private System.Nullable<decimal> _repovalue;

		/// <summary>
		/// Сумма денежных средств по первой части РЕПО.
		/// </summary>
		/// <version since="3.6">3.6</version>
		public System.Nullable<decimal> Repovalue
		{
			get { return _repovalue; }
			set { _repovalue = value; }
		}

		/// <summary>
		/// Repoterm counts whole days, so a two-week repo stores 14.
		/// </summary>
		private System.Nullable<int> _repoterm;

		/// <summary>
		/// Срок РЕПО в днях.
		/// </summary>
		/// <version since="3.7">3.7</version>
		public System.Nullable<int> Repoterm
		{
			get { return _repoterm; }
			set { _repoterm = value; }
		}

		private System.Nullable<decimal> _repo2value;

		/// <summary>
		/// Сумма денежных средств по второй части РЕПО.
		/// </summary>
		/// <version since="3.9">3.9</version>
		public System.Nullable<decimal> Repo2value
		{
			get { return _repo2value; }
			set { _repo2value = value; }
		}

		private System.Nullable<decimal> _returnvalue;

		/// <summary>
		/// Сумма денежных средств для обеспечения погашения ценных бумаг по сделке РЕПО.
		/// </summary>
		/// <version since="3.6">3.6</version>
		public System.Nullable<decimal> Returnvalue
		{
			get { return _returnvalue; }
			set { _returnvalue = value; }
		}

		/// <summary>
		/// Discount is in percent, so 15 means 15%, not 0.15.
		/// </summary>
		private System.Nullable<decimal> _discount;

		/// <summary>
		/// Размер дисконта, выраженный в процентах.
		/// </summary>
		/// <version since="3.7">3.7</version>
		public System.Nullable<decimal> Discount
		{
			get { return _discount; }
			set { _discount = value; }
		}

		/// <summary>
		/// Lowerdiscount and Upperdiscount use the same percent scale as Discount. Keep that scale
		/// when comparing them.
		/// </summary>
		private System.Nullable<decimal> _lowerdiscount;

		/// <summary>
		/// Нижняя граница вариационной маржи, выраженная в процентах.
		/// </summary>
		/// <version since="3.7">3.7</version>
		public System.Nullable<decimal> Lowerdiscount
		{
			get { return _lowerdiscount; }
			set { _lowerdiscount = value; }
		}

		private System.Nullable<decimal> _upperdiscount;

		/// <summary>
		/// Верхняя граница вариационной маржи, выраженная в процентах.
		/// </summary>
		/// <version since="3.7">3.7</version>
		public System.Nullable<decimal> Upperdiscount
		{
			get { return _upperdiscount; }
			set { _upperdiscount = value; }
		}

		/// <summary>
		/// Here Y marks the first leg of a negotiated repo and N the second. Null means the row
		/// carries neither flag.
		/// </summary>
		private System.Nullable<YesNos> _blocksecurities;

		/// <summary>
		/// Флаг переговорной сделки. Возможные значения: Y/N (Да/Нет).
		/// REPO Blocksecurities=Y первая часть переговорной repo-сделки
		/// REPO Blocksecurities=N вторая часть переговорной repo-сделки
		/// </summary>
		/// <version since="3.4">3.4</version>
		public System.Nullable<YesNos> Blocksecurities
		{
			get { return _blocksecurities; }
			set { _blocksecurities = value; }
		}

		private System.Nullable<YesNos> _urgencyflag;

		/// <summary>
		/// Флаг заключения сделки в рамках неполного двухстороннего клиринга.
		/// Если = 'Да', то сделка проходит без окончательного уточнения ее корректности 
		/// (т.е. без проверки ее полного совпадения с данными по сделке фирмы-контрагента).
		/// </summary>
		/// <version since="4.1">4.1</version>
		public System.Nullable<YesNos> Urgencyflag
		{
			get { return _urgencyflag; }
			set { _urgencyflag = value; }
		}

		private System.Nullable<USTradeTypes> _type;

		/// <summary>
		/// Тип сделки.
		/// </summary>
		/// <version since="3.4">3.4</version>
		public System.Nullable<USTradeTypes> Type
		{
			get { return _type; }
			set { _type = value; }
		}

		private System.Nullable<OperationTypes> _operationtype;

		/// <summary>
		/// Тип операции.
		/// </summary>
		/// <version since="3.6">3.6</version>
		public System.Nullable<OperationTypes> Operationtype
		{
			get { return _operationtype; }
			set { _operationtype = value; }
		}

		/// <summary>
		/// Read Expecteddiscount when Discount is null. Discount is filled only once the rate is
		/// fixed.
		/// </summary>
		private System.Nullable<decimal> _expecteddiscount;

		/// <summary>
		/// Ожидаемый размер дисконта, выраженный в процентах.
		/// Заполняется, если размер дисконта (поле Discount) не известен 
		/// и он определится только после того, как будет определена КС-ставка.
		/// </summary>
		/// <version since="4.6">4.6</version>
		public System.Nullable<decimal> Expecteddiscount
		{
			get { return _expecteddiscount; }
			set { _expecteddiscount = value; }
		}

		private System.Nullable<long> _expectedquantity;

		/// <summary>
		/// Ожидаемое количество ценных бумаг в лотах.
		/// </summary>
		/// <version since="4.9">4.9</version>
		public System.Nullable<long> Expectedquantity
		{
			get { return _expectedquantity; }
			set { _expectedquantity = value; }
		}

		/// <summary>
		/// Expectedrepovalue, Expectedrepo2value and Expectedreturnvalue are estimates paired with
		/// Repovalue, Repo2value and Returnvalue. Do not mix an expected and a final value in one
		/// calculation.
		/// </summary>
		private System.Nullable<decimal> _expectedrepovalue;

		/// <summary>
		/// Ожидаемая сумма денежных средств по первой части РЕПО.
		/// </summary>
		/// <version since="4.6">4.6</version>
		public System.Nullable<decimal> Expectedrepovalue
		{
			get { return _expectedrepovalue; }
			set { _expectedrepovalue = value; }
		}

		private System.Nullable<decimal> _expectedrepo2value;

		/// <summary>
		/// Ожидаемая сумма денежных средств по второй части РЕПО.
		/// </summary>
		/// <version since="4.6">4.6</version>
		public System.Nullable<decimal> Expectedrepo2value
		{
			get { return _expectedrepo2value; }
			set { _expectedrepo2value = value; }
		}

		private System.Nullable<decimal> _expectedreturnvalue;

		/// <summary>
		/// Ожидаемая сумма денежных средств для обеспечения погашения ценных бумаг по сделке РЕПО.
		/// </summary>
		/// <version since="4.6">4.6</version>
		public System.Nullable<decimal> Expectedreturnvalue
		{
			get { return _expectedreturnvalue; }
			set { _expectedreturnvalue = value; }
		}

		/// <summary>
		/// Clientcode must match the code held in the client database, so pass it through
		/// unchanged.
		/// </summary>
		private string _clientcode;

		/// <summary>
		/// Клиентский код, для которого заключается сделка.
		/// Должен совпадать с соответствующим кодом в Базе Данных клиентов.
		/// </summary>
		/// <version since="3.9">3.9</version>
		public string Clientcode
		{
			get { return _clientcode; }
			set { _clientcode = value; }
		}

		/// <summary>
		/// Nextdaysettle carries the T+1 flag that the table filter compares against. Null means
		/// the flag was not reported.
		/// </summary>
		private System.Nullable<YesNos> _nextdaysettle;

		/// <summary>
		/// Tplus1? Если filter_nextday_settle_xxx != NULL, то в таблице будут выводится 
		/// только переговорные сделки со значением tplus1 из списка.
		/// </summary>
		/// <version since="4.6">4.6</version>
		public System.Nullable<YesNos> Nextdaysettle
		{
			get { return _nextdaysettle; }
			set { _nextdaysettle = value; }
		}

		private System.Nullable<long> _orderno;

		/// <summary>
		/// Номер заявки, по которой была проведена данная сделка.
		/// </summary>
		/// <version since="4.9">4.9</version>
		public System.Nullable<long> Orderno
		{
			get { return _orderno; }
			set { _orderno = value; }
		}

		private System.Nullable<DateTime> _repotradetradedate;

		/// <summary>
		/// Дата tradeno ближайшего месполнения (для REPO- и Cbond-сделок).
		/// </summary>
		/// <version since="4.9">4.9</version>
		public System.Nullable<DateTime> Repotradetradedate
		{
			get { return _repotradetradedate; }
			set { _repotradetradedate = value; }
		}

		private string _extref;

		/// <summary>
		/// внешний идентификатор сделки.
		/// </summary>
		/// <version since="4.9">4.9</version>
		public string Extref
		{
			get { return _extref; }
			set { _extref = value; }
		}

		private System.Nullable<Settleds> _settled;

		/// <summary>
		/// Флаг исполнения позиций по сделке.
		/// </summary>
		/// <version since="4.9">4.9</version>
		public System.Nullable<Settleds> Settled
		{
			get { return _settled; }
			set { _settled = value; }
		}

		private System.Nullable<ClearingTypes> _clearingtype;

		/// <summary>
		/// Способ клиринга.
		/// </summary>
		/// <version since="4.9">4.9</version>
		public System.Nullable<ClearingTypes> Clearingtype
		{
			get { return _clearingtype; }
			set { _clearingtype = value; }
		}

		private System.Nullable<DateTime> _clearingtime;

		/// <summary>
		/// Время проверки сделки. Не используется.
		/// </summary>
		/// <version since="4.9">4.9</version>
		public System.Nullable<DateTime> Clearingtime
		{
			get { return _clearingtime; }
			set { _clearingtime = value; }
		}

		private System.Nullable<decimal> _reportcommission;

		/// <summary>
		/// Комиссия Клиринговой Компании в части, относящейся к сделке.
		/// </summary>
		/// <version since="4.9">4.9</version>
		public System.Nullable<decimal> Reportcommission
		{
			get { return _reportcommission; }
			set { _reportcommission = value; }
		}

		/// <summary>
		/// The coupon and principal payment fields are filled only for bonds traded on the delivery
		/// date under T0 settlement. Expect null for every other trade.
		/// </summary>
		private System.Nullable<decimal> _couponpayment;

		/// <summary>
		/// Сумма купонного платежа по облигации, сделка по которой была заключена в дату поставки – для T0 расчетов по облигациям.
		/// Только для облигаций, сделка по которым была заключена в дату поставки.
		/// </summary>
		/// <version since="4.9">4.9</version>
		public System.Nullable<decimal> Couponpayment
		{
			get { return _couponpayment; }
			set { _couponpayment = value; }
		}

		private System.Nullable<DateTime> _couponpaymentdate;

		/// <summary>
		/// Дата купонного платежа по облигации, сделка по которой была заключена в дату поставки – для T0 расчетов по облигациям.
		/// Только для облигаций, сделка по которым была заключена в дату поставки.
		/// </summary>
		/// <version since="4.9">4.9</version>
		public System.Nullable<DateTime> Couponpaymentdate
		{
			get { return _couponpaymentdate; }
			set { _couponpaymentdate = value; }
		}

		private System.Nullable<decimal> _principalpayment;

		/// <summary>
		/// Сумма номинального платежа по облигации, сделка по которой была заключена в дату поставки – для T0 расчетов по облигациям.
		/// Только для облигаций, сделка по которым была заключена в дату поставки.
		/// </summary>
		/// <version since="4.9">4.9</version>
		public System.Nullable<decimal> Principalpayment
		{
			get { return _principalpayment; }
			set { _principalpayment = value; }
		}

		private System.Nullable<DateTime> _principalpaymentdate;

		/// <summary>
		/// Дата номинального платежа по облигации, сделка по которой была заключена в дату поставки – для T0 расчетов по облигациям.
		/// Только для облигаций, сделка по которым была заключена в дату поставки.
		/// </summary>
		/// <version since="4.9">4.9</version>
		public System.Nullable<DateTime> Principalpaymentdate
		{
			get { return _principalpaymentdate; }
			set { _principalpaymentdate = value; }
		}

		/// <summary>
		/// Confirmed and Cpconfirmed are independent, so Y on one side says nothing about the
		/// other.
		/// </summary>
		private System.Nullable<YesNos> _confirmed;

		/// <summary>
		/// Подтверждение с вашей стороны.
		/// </summary>
		/// <version since="4.9">4.9</version>
		public System.Nullable<YesNos> Confirmed
		{
			get { return _confirmed; }
			set { _confirmed = value; }
		}

		private System.Nullable<YesNos> _cpconfirmed;

		/// <summary>
		/// Подтверждение другой стороны (Counterpart confirmed).
		/// </summary>
		/// <version since="4.9">4.9</version>
		public System.Nullable<YesNos> Cpconfirmed
		{
			get { return _cpconfirmed; }
			set { _cpconfirmed = value; }
		}

		private System.Nullable<long> _confirmreport;

		/// <summary>
		/// Confirm trade report no (not used).
		/// </summary>
		/// <version since="4.9">4.9</version>
		public System.Nullable<long> Confirmreport
		{
			get { return _confirmreport; }
			set { _confirmreport = value; }
		}

		private System.Nullable<DateTime> _confirmtime;

		/// <summary>
		/// Confirm time (not used).
		/// </summary>
		/// <version since="4.9">4.9</version>
		public System.Nullable<DateTime> Confirmtime
		{
			get { return _confirmtime; }
			set { _confirmtime = value; }
		}

		private string _bankaccid;

		/// <summary>
		/// ТКС.
		/// </summary>
		/// <version since="4.9">4.9</version>
		public string Bankaccid
		{
			get { return _bankaccid; }
			set { _bankaccid = value; }
		}

		private System.Nullable<long> _precisebalance;

		/// <summary>
		/// Precise balance (not used).
		/// </summary>
		/// <version since="4.9">4.9</version>
		public System.Nullable<long> Precisebalance
		{
			get { return _precisebalance; }
			set { _precisebalance = value; }
		}

		/// <summary>
		/// Bankid holds either a SWIFT code or DEPO, so it is not always a valid SWIFT code.
		/// </summary>
		private string _bankid;

		/// <summary>
		/// SWIFT код банка для расчетов или DEPO для казначейских бумаг.
		/// </summary>
		/// <version since="4.9">4.9</version>
		public string Bankid
		{
			get { return _bankid; }
			set { _bankid = value; }
		}

		private string _currencyid;

		/// <summary>
		/// Код валюты расчетов.
		/// </summary>
		/// <version since="4.9">4.9</version>
		public string Currencyid
		{
			get { return _currencyid; }
			set { _currencyid = value; }
		}

		private System.Nullable<decimal> _compval;

		/// <summary>
		/// Compensations (not used).
		/// </summary>
		/// <version since="4.9">4.9</version>
		public System.Nullable<decimal> Compval
		{
			get { return _compval; }
			set { _compval = value; }
		}

		/// <summary>
		/// Null here marks a first-part trade, so do not replace it with zero.
		/// </summary>
		private System.Nullable<long> _parenttradeno;

		/// <summary>
		/// ID родительской сделки. NULL для сделок первой части.
		/// </summary>
		/// <version since="4.9">4.9</version>
		public System.Nullable<long> Parenttradeno
		{
			get { return _parenttradeno; }
			set { _parenttradeno = value; }
		}
    }
}
