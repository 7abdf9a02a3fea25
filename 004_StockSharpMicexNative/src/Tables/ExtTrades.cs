namespace StockSharp.Micex.Native.Tables
{
	using System;

	using Ecng.Serialization;

    /// <summary>
    /// One extended trade row. Every member is nullable and set as received. Nothing ties Lprice,
    /// Lqty and Buysell together or checks them.
    /// </summary>
    public class ExtTrades
    {
        /// <summary>
        /// The trading system's trade number is the field to match rows of the same trade on. The
        /// class itself does not enforce uniqueness.
        /// </summary>
        private long? _tradeno;

        /// <summary>
/// Номер сделки в торговой системе
///
        /// </summary>
		public long? Tradeno
        {
            get
            {
                return _tradeno;
            }
            set
            {
                _tradeno = value;
            }
        }

        private DateTime? _time;

        /// <summary>
/// Время совершения сделки
///
        /// </summary>
		public DateTime? Time
        {
            get
            {
                return _time;
            }
            set
            {
                _time = value;
            }
        }

        private string _secboard;

        /// <summary>
/// В силу исторических причин при работе через TRANS2QUIK используется код торговой секции MICEX. Между MICEX SECCODE, SECID и кодом инструмента в ASTS, которые необходимо указывать в транзакциях, существует взаимнооднозначное соответствие
///
        /// </summary>
		public string Secboard
        {
            get
            {
                return _secboard;
            }
            set
            {
                _secboard = value;
            }
        }

        private string _seccode;

        /// <summary>
/// Код инструмента в ASTS
///
        /// </summary>
		public string Seccode
        {
            get
            {
                return _seccode;
            }
            set
            {
                _seccode = value;
            }
        }

        private string _userid;

        /// <summary>
/// Идентификатор трейдера
///
        /// </summary>
		public string Userid
        {
            get
            {
                return _userid;
            }
            set
            {
                _userid = value;
            }
        }

        private string _firmid;

        /// <summary>
/// Код участника торгов
///
        /// </summary>
		public string Firmid
        {
            get
            {
                return _firmid;
            }
            set
            {
                _firmid = value;
            }
        }

        private decimal? _lprice;

        /// <summary>
/// Цена последней сделки
///
        /// </summary>
		public decimal? Lprice
        {
            get
            {
                return _lprice;
            }
            set
            {
                _lprice = value;
            }
        }

        /// <summary>
        /// Measured in lots. The money value of the trade is price times lots times lot size, so
        /// 12.5 × 10 lots × 100 gives 12,500 in the Currcode currency.
        /// </summary>
        private long? _lqty;

        /// <summary>
/// Объем последней сделки в лотах
///
        /// </summary>
		public long? Lqty
        {
            get
            {
                return _lqty;
            }
            set
            {
                _lqty = value;
            }
        }

        /// <summary>
        /// The currency of Lprice. For the derivatives market it belongs to the instrument rather
        /// than to the individual trade.
        /// </summary>
        private CurrCodes? _currcode;

        /// <summary>
/// Валюта цены сделки. SUR – российский рубль. Для срочного рынка параметр является реквизитом инструмента
///
        /// </summary>
		public CurrCodes? Currcode
        {
            get
            {
                return _currcode;
            }
            set
            {
                _currcode = value;
            }
        }

        private BuySells? _buysell;

        /// <summary>
/// Покупка (B), Продажа (S)
///
        /// </summary>
		public BuySells? Buysell
        {
            get
            {
                return _buysell;
            }
            set
            {
                _buysell = value;
            }
        }

        private ExtTradeStatuses? _exttradestatus;

        /// <summary>
/// Текущий статус сделки
///
        /// </summary>
		public ExtTradeStatuses? Exttradestatus
        {
            get
            {
                return _exttradestatus;
            }
            set
            {
                _exttradestatus = value;
            }
        }

        /// <summary>
        /// The 0 and 1 codes in the comment are the exchange's. How OwnClis maps them is decided
        /// where that enum is declared.
        /// </summary>
        private OwnClis? _foraccount;

        /// <summary>
/// Признак сделки участника (0), клиента (1)
///
        /// </summary>
		public OwnClis? Foraccount
        {
            get
            {
                return _foraccount;
            }
            set
            {
                _foraccount = value;
            }
        }

        private YesNos? _largetrade;

        /// <summary>
/// Признак крупной сделки
///
        /// </summary>
		public YesNos? Largetrade
        {
            get
            {
                return _largetrade;
            }
            set
            {
                _largetrade = value;
            }
        }

        /// <summary>
        /// Set only when settlement is not on the trade day, so a null can stand for same-day
        /// settlement. Because it is held as DateTime?, the text format named in the comment no
        /// longer matters after parsing.
        /// </summary>
        private DateTime? _settledate;

        /// <summary>
/// Дата расчетов (кроме расчетов в день заключения) в формате Ггг_мм_дд
///
        /// </summary>
		public DateTime? Settledate
        {
            get
            {
                return _settledate;
            }
            set
            {
                _settledate = value;
            }
        }

        private string _settlecode;

        /// <summary>
/// Результат расчетов
///
        /// </summary>
		public string Settlecode
        {
            get
            {
                return _settlecode;
            }
            set
            {
                _settlecode = value;
            }
        }

        /// <summary>
        /// Filled for repo trades only, so a null is normal for other trades.
        /// </summary>
        private string _regnumber;

        /// <summary>
/// Регистрационный номер сделки в ММВБ. Задается только для сделок репо
///
        /// </summary>
		public string Regnumber
        {
            get
            {
                return _regnumber;
            }
            set
            {
                _regnumber = value;
            }
        }

        /// <summary>
        /// Brokerref and Extref are the two parts of the order comment that take part in splitting
        /// the trade. Each carries a different code, so they are kept apart.
        /// </summary>
        private string _brokerref;

        /// <summary>
/// Компонент поля комментарий к заявке, принимающий участие в разбиении сделки, который выдается в список транзакций. Содержит код НПД «Фондовые операции»
///
        /// </summary>
		public string Brokerref
        {
            get
            {
                return _brokerref;
            }
            set
            {
                _brokerref = value;
            }
        }

        private string _extref;

        /// <summary>
/// Компонент поля комментарий к заявке, принимающий участие в разбиении сделки, который выдается в список транзакций. Содержит код НПД «Клиринг»
///
        /// </summary>
		public string Extref
        {
            get
            {
                return _extref;
            }
            set
            {
                _extref = value;
            }
        }

    }
}
