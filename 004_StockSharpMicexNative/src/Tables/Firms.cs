namespace StockSharp.Micex.Native.Tables
{
	using Ecng.Serialization;

    /// <summary>
    /// One trading firm row. All members are nullable and stored without checks.
    /// </summary>
    public class Firms
    {
        private string _firmid;

        /// <summary>
/// Код фирмы в ASTS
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

        private string _firmname;

        /// <summary>
/// Название фирмы в ASTS
///
        /// </summary>
		public string Firmname
        {
            get
            {
                return _firmname;
            }
            set
            {
                _firmname = value;
            }
        }

        /// <summary>
        /// The exchange codes are 1 for active and 2 for inactive. The Statuses enum's own values
        /// are set where that enum is declared.
        /// </summary>
        private Statuses? _status;

        /// <summary>
/// Активен (1), неактивен (2)
///
        /// </summary>
		public Statuses? Status
        {
            get
            {
                return _status;
            }
            set
            {
                _status = value;
            }
        }

        /// <summary>
        /// A plain string rather than an enum, so any exchange code passes through unchanged.
        /// </summary>
        private string _exchange;

        /// <summary>
/// Код биржи как юридического лица. Для данных из ASTS – 'MICEX', для данных из валютной секции – 'IDEX'
///
        /// </summary>
		public string Exchange
        {
            get
            {
                return _exchange;
            }
            set
            {
                _exchange = value;
            }
        }

        private YesNos? _fullcoveredflag;

        /// <summary>
/// Признак полного обеспечения
///
        /// </summary>
		public YesNos? Fullcoveredflag
        {
            get
            {
                return _fullcoveredflag;
            }
            set
            {
                _fullcoveredflag = value;
            }
        }

    }
}
