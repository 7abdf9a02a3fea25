namespace StockSharp.Micex.Native.Tables
{
	using Ecng.Serialization;

    /// <summary>
    /// Firm-level position totals per instrument. No board code is kept, so a row is identified by
    /// Firmid and Seccode alone.
    /// </summary>
    public class FirmHoldingTotal
    {
        private string _firmid;

        /// <summary>
/// Код ДУ на фондовой секции рынка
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

        /// <summary>
        /// Whole-number positions. Currentpos is not derived from Openbal here; both are stored as
        /// received.
        /// </summary>
        private long? _openbal;

        /// <summary>
/// Начальная позиция по инструменту
///
        /// </summary>
		public long? Openbal
        {
            get
            {
                return _openbal;
            }
            set
            {
                _openbal = value;
            }
        }

        private long? _currentpos;

        /// <summary>
/// Текущая позиция инструмента
///
        /// </summary>
		public long? Currentpos
        {
            get
            {
                return _currentpos;
            }
            set
            {
                _currentpos = value;
            }
        }

        /// <summary>
        /// Volumes blocked for buy and sell orders active at calculation time. For example,
        /// Currentpos 500 with Plannedpossell 200 leaves 300 not blocked by sell orders.
        /// </summary>
        private long? _plannedposbuy;

        /// <summary>
/// Заблокированный объем для активных на момент расчета заявок «Покупка»
///
        /// </summary>
		public long? Plannedposbuy
        {
            get
            {
                return _plannedposbuy;
            }
            set
            {
                _plannedposbuy = value;
            }
        }

        private long? _plannedpossell;

        /// <summary>
/// Заблокированный объем для активных на момент расчета заявок «Продажа»
///
        /// </summary>
		public long? Plannedpossell
        {
            get
            {
                return _plannedpossell;
            }
            set
            {
                _plannedpossell = value;
            }
        }

        /// <summary>
        /// Uncovered repo quantities, bought and sold. Both are signed long?, and no sign
        /// convention is enforced here.
        /// </summary>
        private long? _usqtyb;

        /// <summary>
/// Не обеспечено выкуплено репо
///
        /// </summary>
		public long? Usqtyb
        {
            get
            {
                return _usqtyb;
            }
            set
            {
                _usqtyb = value;
            }
        }

        private long? _usqtys;

        /// <summary>
/// Не обеспечено продано репо
///
        /// </summary>
		public long? Usqtys
        {
            get
            {
                return _usqtys;
            }
            set
            {
                _usqtys = value;
            }
        }

    }
}
