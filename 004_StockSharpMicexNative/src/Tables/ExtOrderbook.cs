namespace StockSharp.Micex.Native.Tables
{
	using System;

	using Ecng.Serialization;

    /// <summary>
    /// One row of the extended order book. All members are nullable and stored without checks, so a
    /// row can lack side, price or quantity.
    /// </summary>
    public class ExtOrderbook
    {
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

        /// <summary>
        /// For bond orders the exchange fills Price and Quantity only at levels 2 and 3. A null
        /// here is therefore expected for bonds and does not mean a missing value.
        /// </summary>
        private decimal? _price;

        /// <summary>
/// Цена заявки. Для заявок на облигации задается только для уровней 2 и 3
///
        /// </summary>
		public decimal? Price
        {
            get
            {
                return _price;
            }
            set
            {
                _price = value;
            }
        }

        /// <summary>
        /// Set only for deferred orders, per the comment. Ordinary orders leave it null.
        /// </summary>
        private DateTime? _activationtime;

        /// <summary>
/// Время активации заявки. Задается для отложенных заявок
///
        /// </summary>
		public DateTime? Activationtime
        {
            get
            {
                return _activationtime;
            }
            set
            {
                _activationtime = value;
            }
        }

        /// <summary>
        /// Measured in lots, not units. With a lot of 100, for example, 10 lots are 1,000 units.
        /// </summary>
        private long? _quantity;

        /// <summary>
/// Объем заявки в лотах. Для заявок на облигации задается только для уровней 2 и 3
///
        /// </summary>
		public long? Quantity
        {
            get
            {
                return _quantity;
            }
            set
            {
                _quantity = value;
            }
        }

        /// <summary>
        /// Yield and repo rate are separate optional figures and may both be null on the same row.
        /// </summary>
        private decimal? _yield;

        /// <summary>
/// Доходность к погашению по рыночным ценам
///
        /// </summary>
		public decimal? Yield
        {
            get
            {
                return _yield;
            }
            set
            {
                _yield = value;
            }
        }

        private decimal? _repovalue;

        /// <summary>
/// Ставка РЕПО по бумаге
///
        /// </summary>
		public decimal? Repovalue
        {
            get
            {
                return _repovalue;
            }
            set
            {
                _repovalue = value;
            }
        }

    }
}
