namespace StockSharp.Micex.Native.Tables
{
	using System;

	using Ecng.Serialization;

    /// <summary>
    /// One index row. Members are stored as received, with no check that Min ≤ Currentvalue ≤ Max.
    /// </summary>
    public class Indexes
    {
        private string _indexboard;

        /// <summary>
/// Код торговой секции для индекса в ASTS
///
        /// </summary>
		public string Indexboard
        {
            get
            {
                return _indexboard;
            }
            set
            {
                _indexboard = value;
            }
        }

        private string _indexcode;

        /// <summary>
/// Код индекса в ASTS
///
        /// </summary>
		public string Indexcode
        {
            get
            {
                return _indexcode;
            }
            set
            {
                _indexcode = value;
            }
        }

        private string _name;

        /// <summary>
/// Название индекса
///
        /// </summary>
		public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                _name = value;
            }
        }

        private string _shortname;

        /// <summary>
/// Сокращенное название индекса
///
        /// </summary>
		public string Shortname
        {
            get
            {
                return _shortname;
            }
            set
            {
                _shortname = value;
            }
        }

        /// <summary>
        /// Current value against Lastvalue gives the change since the previous day's main session.
        /// For example, 2,510 against 2,500 is +10, or 0.4 percent.
        /// </summary>
        private decimal? _currentvalue;

        /// <summary>
/// Текущее значение индекса
///
        /// </summary>
		public decimal? Currentvalue
        {
            get
            {
                return _currentvalue;
            }
            set
            {
                _currentvalue = value;
            }
        }

        private decimal? _lastvalue;

        /// <summary>
/// Последнее значение индекса на момент окончания основного периода торгов предыдущего дня
///
        /// </summary>
		public decimal? Lastvalue
        {
            get
            {
                return _lastvalue;
            }
            set
            {
                _lastvalue = value;
            }
        }

        /// <summary>
        /// Digits after the decimal point for presenting the index. With 2, for example, 2510.456
        /// shows as 2510.46. The stored decimal is not rounded by this class.
        /// </summary>
        private int? _decimals;

        /// <summary>
/// Число цифр после запятой для индекса
///
        /// </summary>
		public int? Decimals
        {
            get
            {
                return _decimals;
            }
            set
            {
                _decimals = value;
            }
        }

        private string _latname;

        /// <summary>
/// Название индекса на английском языке
///
        /// </summary>
		public string Latname
        {
            get
            {
                return _latname;
            }
            set
            {
                _latname = value;
            }
        }

        private DateTime? _time;

        /// <summary>
/// Время последнего обновления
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

        private decimal? _openvalue;

        /// <summary>
/// Значение индекса на открытие основного периода торгов
///
        /// </summary>
		public decimal? Openvalue
        {
            get
            {
                return _openvalue;
            }
            set
            {
                _openvalue = value;
            }
        }

        /// <summary>
        /// Turnover is a whole-number long?, unlike the decimal money columns elsewhere, so no
        /// fractional part is kept.
        /// </summary>
        private long? _valtoday;

        /// <summary>
/// Оборот по индексу
///
        /// </summary>
		public long? Valtoday
        {
            get
            {
                return _valtoday;
            }
            set
            {
                _valtoday = value;
            }
        }

        private decimal? _min;

        /// <summary>
/// Минимальное значение индекса за торговую сессию
///
        /// </summary>
		public decimal? Min
        {
            get
            {
                return _min;
            }
            set
            {
                _min = value;
            }
        }

        private decimal? _max;

        /// <summary>
/// Максимально значение индекса за торговую сессию
///
        /// </summary>
		public decimal? Max
        {
            get
            {
                return _max;
            }
            set
            {
                _max = value;
            }
        }

    }
}
