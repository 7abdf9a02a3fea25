namespace StockSharp.Micex.Native.Transactions
{
    using Ecng.Common;

    /// <summary>
    /// Дополнительные параметры внебиржевой сделки
    /// </summary>
    public class ExtTrade : BaseTransaction
    {
        /// <summary>
        /// This class has a limit price and a limit quantity rather than a plain price and
        /// quantity.
        /// </summary>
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

        private decimal? _lprice;

        /// <summary>
        /// Лимитная цена сделки
        /// </summary>
        public decimal? Lprice
        {
            get { return _lprice; }
            set { _lprice = value; }
        }

        /// <summary>
        /// Quantities are long and prices are decimal, as in the other transactions, so prices are
        /// kept without binary rounding.
        /// </summary>
        private long? _lqty;

        /// <summary>
        /// Лимитный объем для сделки
        /// </summary>
        public long? Lqty
        {
            get { return _lqty; }
            set { _lqty = value; }
        }

        /// <summary>
        /// Currcode is a typed enum while Settlecode is free text. Both can be set on the same
        /// transaction.
        /// </summary>
        private CurrCodes? _currcode;

        /// <summary>
        /// Код валюты расчетов за сделку
        /// </summary>
        public CurrCodes? Currcode
        {
            get { return _currcode; }
            set { _currcode = value; }
        }

        private BuySells? _buysell;

        /// <summary>
        /// Тип сделки
        /// </summary>
        public BuySells? Buysell
        {
            get { return _buysell; }
            set { _buysell = value; }
        }

        private OwnClis? _foraccount;
        
        /// <summary>
        /// Признак сделки, вводимой за счет собственных средств участника торгов или средств его клиентов
        /// </summary>
        public OwnClis? Foraccount
        {
            get { return _foraccount; }
            set { _foraccount = value; }
        }

        private YesNos? _largetrade;

        /// <summary>
        /// Признак крупности сделки
        /// </summary>
        public YesNos? Largetrade
        {
            get { return _largetrade; }
            set { _largetrade = value; }
        }

        /// <summary>
        /// Settledate is stored as given, including its time part and Kind. Nothing here strips the
        /// time.
        /// </summary>
        private System.DateTime? _settledate;

        /// <summary>
        /// Дата расчетов по сделке
        /// </summary>
        public System.DateTime? Settledate
        {
            get { return _settledate; }
            set { _settledate = value; }
        }

        private string _settlecode;

        /// <summary>
        /// Код расчетов по сделке
        /// </summary>
        public string Settlecode
        {
            get { return _settlecode; }
            set { _settlecode = value; }
        }

        private string _brokerref;

        /// <summary>
        /// Комментарий брокера
        /// </summary>
        public string Brokerref
        {
            get { return _brokerref; }
            set { _brokerref = value; }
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

        /// <summary>
        /// Название транзакции.
        /// </summary>
        public override string Name
        {
            // The fixed transaction name does not change if the class is renamed.
            get { return "ExtTrade"; }
        }
    }
}
