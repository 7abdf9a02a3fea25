namespace StockSharp.Micex.Native.Tables
{
	using System;

	using Ecng.Serialization;

    /// <summary>
    /// One row of market-maker obligation statistics. Every member is a nullable field behind a
    /// plain get/set pair. Nothing here computes, checks or links the values. A null only means the
    /// value was never assigned, and any range the exchange defines is not enforced by this class.
    /// </summary>
    public class ExtMmstats
    {
        /// <summary>
        /// Paired with Seccode the same way as in ExtOrderbook and ExtTrades, so instrument
        /// matching across these tables uses both strings.
        /// </summary>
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

        /// <summary>
        /// Mmid and Parentmmid are both kept as raw strings. No relation between the two codes is
        /// checked here.
        /// </summary>
        private string _mmid;

        /// <summary>
/// Код договора
///
        /// </summary>
		public string Mmid
        {
            get
            {
                return _mmid;
            }
            set
            {
                _mmid = value;
            }
        }

        private string _parentmmid;

        /// <summary>
/// Код СМО
///
        /// </summary>
		public string Parentmmid
        {
            get
            {
                return _parentmmid;
            }
            set
            {
                _parentmmid = value;
            }
        }

        private string _trdaccid;

        /// <summary>
/// Код торгового счета клиента
///
        /// </summary>
		public string Trdaccid
        {
            get
            {
                return _trdaccid;
            }
            set
            {
                _trdaccid = value;
            }
        }

        private string _clientcode;

        /// <summary>
/// Код клиента
///
        /// </summary>
		public string Clientcode
        {
            get
            {
                return _clientcode;
            }
            set
            {
                _clientcode = value;
            }
        }

        private string _schemaname;

        /// <summary>
/// Код правил
///
        /// </summary>
		public string Schemaname
        {
            get
            {
                return _schemaname;
            }
            set
            {
                _schemaname = value;
            }
        }

        private string _agreement;

        /// <summary>
/// Номер договора
///
        /// </summary>
		public string Agreement
        {
            get
            {
                return _agreement;
            }
            set
            {
                _agreement = value;
            }
        }

        /// <summary>
        /// Only the date is meant, but it is stored as a full DateTime?, so any time part is
        /// whatever the source set.
        /// </summary>
        private DateTime? _agreementdate;

        /// <summary>
/// Дата заключения договора
///
        /// </summary>
		public DateTime? Agreementdate
        {
            get
            {
                return _agreementdate;
            }
            set
            {
                _agreementdate = value;
            }
        }

        /// <summary>
        /// The buy and sell minimums follow one split: whole-number volumes in long?, money amounts
        /// in decimal?. Keep that split when adding columns, so value figures do not lose fractions
        /// and volumes do not gain them.
        /// </summary>
        private long? _minspreadvolumebuy;

        /// <summary>
/// Минимально допустимый объем спроса
///
        /// </summary>
		public long? Minspreadvolumebuy
        {
            get
            {
                return _minspreadvolumebuy;
            }
            set
            {
                _minspreadvolumebuy = value;
            }
        }

        private decimal? _minspreadvaluebuy;

        /// <summary>
/// Минимально допустимая сумма спроса
///
        /// </summary>
		public decimal? Minspreadvaluebuy
        {
            get
            {
                return _minspreadvaluebuy;
            }
            set
            {
                _minspreadvaluebuy = value;
            }
        }

        private long? _minspreadvolumesell;

        /// <summary>
/// Минимально допустимый объем предложения
///
        /// </summary>
		public long? Minspreadvolumesell
        {
            get
            {
                return _minspreadvolumesell;
            }
            set
            {
                _minspreadvolumesell = value;
            }
        }

        private decimal? _minspreadvaluesell;

        /// <summary>
/// Минимально допустимая стоимость предложения
///
        /// </summary>
		public decimal? Minspreadvaluesell
        {
            get
            {
                return _minspreadvaluesell;
            }
            set
            {
                _minspreadvaluesell = value;
            }
        }

        /// <summary>
        /// Maxtradesvolume is a volume and Maxtradesvalue the matching money total. Per its own
        /// comment the value is volume times price, so 1,000 at 12.5 gives 12,500. Nothing here
        /// keeps the two consistent.
        /// </summary>
        private long? _maxtradesvolume;

        /// <summary>
/// Максимально допустимый объем активных заявок ПМ на покупку и продажу
///
        /// </summary>
		public long? Maxtradesvolume
        {
            get
            {
                return _maxtradesvolume;
            }
            set
            {
                _maxtradesvolume = value;
            }
        }

        private decimal? _maxtradesvalue;

        /// <summary>
/// Максимально допустимая сумма сделок (объем сделок х цена) ПМ
///
        /// </summary>
		public decimal? Maxtradesvalue
        {
            get
            {
                return _maxtradesvalue;
            }
            set
            {
                _maxtradesvalue = value;
            }
        }

        private decimal? _minpassivetradesvalue;

        /// <summary>
/// Минимально допустимая сумма сделок, где УЛП выставила пассивную заявку
///
        /// </summary>
		public decimal? Minpassivetradesvalue
        {
            get
            {
                return _minpassivetradesvalue;
            }
            set
            {
                _minpassivetradesvalue = value;
            }
        }

        /// <summary>
        /// The unsuffixed spread limit is for the net position, suffix 1 is the buy side and suffix
        /// 2 the sell side. The same suffix rule holds for the Currentspreadperc, Totalkeeptime and
        /// Factkeeppercent groups. Maxspreadprice is the same kind of limit as a money width.
        /// </summary>
        private decimal? _maxspreadperc;

        /// <summary>
/// Максимально допустимая ширина спрэда в процентах по нетто-позиции
///
        /// </summary>
		public decimal? Maxspreadperc
        {
            get
            {
                return _maxspreadperc;
            }
            set
            {
                _maxspreadperc = value;
            }
        }

        private decimal? _maxspreadperc1;

        /// <summary>
/// Максимально допустимая ширина спрэда в процентах по брутто-позиции покупки
///
        /// </summary>
		public decimal? Maxspreadperc1
        {
            get
            {
                return _maxspreadperc1;
            }
            set
            {
                _maxspreadperc1 = value;
            }
        }

        private decimal? _maxspreadperc2;

        /// <summary>
/// Максимально допустимая ширина спрэда в процентах по брутто-позиции продажи
///
        /// </summary>
		public decimal? Maxspreadperc2
        {
            get
            {
                return _maxspreadperc2;
            }
            set
            {
                _maxspreadperc2 = value;
            }
        }

        private decimal? _maxspreadprice;

        /// <summary>
/// Максимально допустимая ширина спрэда в рублях
///
        /// </summary>
		public decimal? Maxspreadprice
        {
            get
            {
                return _maxspreadprice;
            }
            set
            {
                _maxspreadprice = value;
            }
        }

        /// <summary>
        /// Held as DateTime?, like Totalbreachtime, the Totalkeeptime group and Leftkeeptime. None
        /// of these durations is stored as a number, so arithmetic on them needs a conversion
        /// first.
        /// </summary>
        private DateTime? _minkeeptime;

        /// <summary>
/// Минимальное количество часов, в течение которых ПМ должен поддерживать выставленные им котировочные заявки, удовлетворяющие требованию по ширине спрэда
///
        /// </summary>
		public DateTime? Minkeeptime
        {
            get
            {
                return _minkeeptime;
            }
            set
            {
                _minkeeptime = value;
            }
        }

        /// <summary>
        /// The exchange allows only 50 and 100 here, per its own comment. The setter accepts any
        /// decimal, so that restriction must not be assumed by readers of this property.
        /// </summary>
        private decimal? _minkeeppercent;

        /// <summary>
/// Доля времени, в течение которого ПМ обязан быть активным. Допустимы значения: 50 и 100
///
        /// </summary>
		public decimal? Minkeeppercent
        {
            get
            {
                return _minkeeppercent;
            }
            set
            {
                _minkeeppercent = value;
            }
        }

        /// <summary>
        /// Current* values are the live counterparts of the Max* limits above, matched by the same
        /// suffix. Comparing each pair shows how far the quote is from its limit at the time of
        /// Updatetime.
        /// </summary>
        private decimal? _currentspreadperc;

        /// <summary>
/// Текущая ширина спрэда в процентах по нетто-позиции
///
        /// </summary>
		public decimal? Currentspreadperc
        {
            get
            {
                return _currentspreadperc;
            }
            set
            {
                _currentspreadperc = value;
            }
        }

        private decimal? _currentspreadperc1;

        /// <summary>
/// Текущая ширина спрэда брутто в процентах по позиции покупки
///
        /// </summary>
		public decimal? Currentspreadperc1
        {
            get
            {
                return _currentspreadperc1;
            }
            set
            {
                _currentspreadperc1 = value;
            }
        }

        private decimal? _currentspreadperc2;

        /// <summary>
/// Текущая ширина спрэда брутто в процентах по позиции продажи
///
        /// </summary>
		public decimal? Currentspreadperc2
        {
            get
            {
                return _currentspreadperc2;
            }
            set
            {
                _currentspreadperc2 = value;
            }
        }

        private decimal? _currentspreadprice;

        /// <summary>
/// Текущая ширина спрэда в рублях
///
        /// </summary>
		public decimal? Currentspreadprice
        {
            get
            {
                return _currentspreadprice;
            }
            set
            {
                _currentspreadprice = value;
            }
        }

        /// <summary>
        /// Stored as received. No ordering between the buy-side and sell-side price is checked.
        /// </summary>
        private decimal? _currentminbuyprice;

        /// <summary>
/// Текущий максимально допустимый спрос по цене выкупа
///
        /// </summary>
		public decimal? Currentminbuyprice
        {
            get
            {
                return _currentminbuyprice;
            }
            set
            {
                _currentminbuyprice = value;
            }
        }

        private decimal? _currentmaxsellprice;

        /// <summary>
/// Текущее минимально допустимое предложение по цене выкупа
///
        /// </summary>
		public decimal? Currentmaxsellprice
        {
            get
            {
                return _currentmaxsellprice;
            }
            set
            {
                _currentmaxsellprice = value;
            }
        }

        /// <summary>
        /// Volumes of the market maker's active quotes per side, both whole numbers. Per its
        /// comment, Maxtradesvolume bounds the combined active buy and sell volume.
        /// </summary>
        private long? _totalbuyvolume;

        /// <summary>
/// Объем активных котировочных заявок ПМ на покупку
///
        /// </summary>
		public long? Totalbuyvolume
        {
            get
            {
                return _totalbuyvolume;
            }
            set
            {
                _totalbuyvolume = value;
            }
        }

        private long? _totalsellvolume;

        /// <summary>
/// Объем активных котировочных заявок ПМ на продажу
///
        /// </summary>
		public long? Totalsellvolume
        {
            get
            {
                return _totalsellvolume;
            }
            set
            {
                _totalsellvolume = value;
            }
        }

        private decimal? _publicprice;

        /// <summary>
/// Текущий максимально допустимый спрос, публичный
///
        /// </summary>
		public decimal? Publicprice
        {
            get
            {
                return _publicprice;
            }
            set
            {
                _publicprice = value;
            }
        }

        /// <summary>
        /// Breach time is described in seconds and the keep times below in minutes, yet all of them
        /// are DateTime?. Keep the unit difference in mind before comparing them.
        /// </summary>
        private DateTime? _totalbreachtime;

        /// <summary>
/// Суммарное время нарушения (в секундах) по спрэду за истекший торговый день
///
        /// </summary>
		public DateTime? Totalbreachtime
        {
            get
            {
                return _totalbreachtime;
            }
            set
            {
                _totalbreachtime = value;
            }
        }

        private DateTime? _totalkeeptime;

        /// <summary>
/// Суммарное время активности (в мин.) ПМ по нетто-позиции за истекший торговый день
///
        /// </summary>
		public DateTime? Totalkeeptime
        {
            get
            {
                return _totalkeeptime;
            }
            set
            {
                _totalkeeptime = value;
            }
        }

        private DateTime? _totalkeeptime1;

        /// <summary>
/// Суммарное время активности (в мин.) ПМ по позиции покупки за истекший торговый день
///
        /// </summary>
		public DateTime? Totalkeeptime1
        {
            get
            {
                return _totalkeeptime1;
            }
            set
            {
                _totalkeeptime1 = value;
            }
        }

        private DateTime? _totalkeeptime2;

        /// <summary>
/// Суммарное время активности (в мин.) ПМ по позиции продажи за истекший торговый день
///
        /// </summary>
		public DateTime? Totalkeeptime2
        {
            get
            {
                return _totalkeeptime2;
            }
            set
            {
                _totalkeeptime2 = value;
            }
        }

        /// <summary>
        /// The Fact* turnover pairs use the same split as the limits: volume in long?, money in
        /// decimal?. Value over volume gives an average price, so 25,000 over 2,000 is 12.5. Guard
        /// the volume against null and zero before dividing.
        /// </summary>
        private long? _facttradesvolume;

        /// <summary>
/// Сумма по обороту (объем сделок) ПМ по активным сделкам
///
        /// </summary>
		public long? Facttradesvolume
        {
            get
            {
                return _facttradesvolume;
            }
            set
            {
                _facttradesvolume = value;
            }
        }

        private decimal? _facttradesvalue;

        /// <summary>
/// Сумма по обороту (стоимость сделок) ПМ по активным сделкам
///
        /// </summary>
		public decimal? Facttradesvalue
        {
            get
            {
                return _facttradesvalue;
            }
            set
            {
                _facttradesvalue = value;
            }
        }

        /// <summary>
        /// These passive turnover figures are the ones Minpassivetradesvalue sets a floor for. Only
        /// the value side has a limit, not the volume.
        /// </summary>
        private long? _factpassivetradesvolume;

        /// <summary>
/// Сумма по обороту (объем сделок), где УЛП выставила пассивную котировочную заявку
///
        /// </summary>
		public long? Factpassivetradesvolume
        {
            get
            {
                return _factpassivetradesvolume;
            }
            set
            {
                _factpassivetradesvolume = value;
            }
        }

        private decimal? _factpassivetradesvalue;

        /// <summary>
/// Сумма по обороту (стоимость сделок), где УЛП выставила пассивную котировочную заявку
///
        /// </summary>
		public decimal? Factpassivetradesvalue
        {
            get
            {
                return _factpassivetradesvalue;
            }
            set
            {
                _factpassivetradesvalue = value;
            }
        }

        /// <summary>
        /// The 1, 2 and 3 codes in the comment are the exchange's. Whether MMQuoteTypes uses the
        /// same numbers is decided where that enum is declared.
        /// </summary>
        private MMQuoteTypes? _quotetype;

        /// <summary>
/// Котируемый репо (1), RCS (2), T+ (3)
///
        /// </summary>
		public MMQuoteTypes? Quotetype
        {
            get
            {
                return _quotetype;
            }
            set
            {
                _quotetype = value;
            }
        }

        /// <summary>
        /// Computed by the exchange, not here, as keep time over total active time for the day. For
        /// example, 270 minutes within the spread out of 300 active minutes gives 90. The 1 and 2
        /// variants apply the same ratio to buy and sell quotes, against Minkeeppercent as the
        /// target.
        /// </summary>
        private decimal? _factkeeppercent;

        /// <summary>
/// Процент времени, в течение которого ПМ выдерживал соответствие своих активных котировочных заявок требованиям по ширине спрэда в торговую сессию. Рассчитывается как отношение значения поля totalkeeptime к общему времени, в течение которого ПМ был активен за торговый день
///
        /// </summary>
		public decimal? Factkeeppercent
        {
            get
            {
                return _factkeeppercent;
            }
            set
            {
                _factkeeppercent = value;
            }
        }

        private decimal? _factkeeppercent1;

        /// <summary>
/// Процент времени, в течение которого ПМ выдерживал соответствие своих активных котировочных заявок на покупку требованиям по ширине спрэда
///
        /// </summary>
		public decimal? Factkeeppercent1
        {
            get
            {
                return _factkeeppercent1;
            }
            set
            {
                _factkeeppercent1 = value;
            }
        }

        private decimal? _factkeeppercent2;

        /// <summary>
/// Процент времени, в течение которого ПМ выдерживал соответствие своих активных котировочных заявок на продажу требованиям по ширине спрэда
///
        /// </summary>
		public decimal? Factkeeppercent2
        {
            get
            {
                return _factkeeppercent2;
            }
            set
            {
                _factkeeppercent2 = value;
            }
        }

        /// <summary>
        /// Another duration held as DateTime?, with the same handling as Minkeeptime.
        /// </summary>
        private DateTime? _leftkeeptime;

        /// <summary>
/// Количество часов, оставшихся до окончания срока исполнения обязательства ПМ
///
        /// </summary>
		public DateTime? Leftkeeptime
        {
            get
            {
                return _leftkeeptime;
            }
            set
            {
                _leftkeeptime = value;
            }
        }

        /// <summary>
        /// Read together with Processed, which flags whether the calculation behind this row has
        /// finished. Figures in a row where it has not finished reflect an incomplete check.
        /// </summary>
        private DateTime? _updatetime;

        /// <summary>
/// Время проверки котировочных заявок расчетным программным комплексом
///
        /// </summary>
		public DateTime? Updatetime
        {
            get
            {
                return _updatetime;
            }
            set
            {
                _updatetime = value;
            }
        }

        private YesNos? _processed;

        /// <summary>
/// Признак завершения расчета
///
        /// </summary>
		public YesNos? Processed
        {
            get
            {
                return _processed;
            }
            set
            {
                _processed = value;
            }
        }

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

        /// <summary>
        /// The three indicators are kept as bare decimals with the exchange's abbreviations as
        /// their only description.
        /// </summary>
        private decimal? _indicator1;

        /// <summary>
/// Индикатор ВПРВ ДУ или клиентского счета
///
        /// </summary>
		public decimal? Indicator1
        {
            get
            {
                return _indicator1;
            }
            set
            {
                _indicator1 = value;
            }
        }

        private decimal? _indicator2;

        /// <summary>
/// Индикатор ВПДВ ДУ или клиентского счета
///
        /// </summary>
		public decimal? Indicator2
        {
            get
            {
                return _indicator2;
            }
            set
            {
                _indicator2 = value;
            }
        }

        private decimal? _indicator3;

        /// <summary>
/// Индикатор ВПРВ любого клиентского счета УЛП
///
        /// </summary>
		public decimal? Indicator3
        {
            get
            {
                return _indicator3;
            }
            set
            {
                _indicator3 = value;
            }
        }

        /// <summary>
        /// Read against Completeshareissues. The month's obligation is met once that count reaches
        /// this one, for example 15 of a required 15. Per the comment, both apply to shares only,
        /// and the type itself does not tell instruments apart.
        /// </summary>
        private int? _minshareissues;

        /// <summary>
/// Минимально необходимое количество дней в текущем календарном месяце, в которые должно быть выполнено обязательство. Действует только для акций
///
        /// </summary>
		public int? Minshareissues
        {
            get
            {
                return _minshareissues;
            }
            set
            {
                _minshareissues = value;
            }
        }

        private int? _completeshareissues;

        /// <summary>
/// Фактическое количество дней в текущем календарном месяце, в которые выполнялось обязательство. Действует только для акций
///
        /// </summary>
		public int? Completeshareissues
        {
            get
            {
                return _completeshareissues;
            }
            set
            {
                _completeshareissues = value;
            }
        }

        /// <summary>
        /// Prices are tracked since the start of the session, one per side. They are stored
        /// independently, with no buy and sell ordering enforced.
        /// </summary>
        private decimal? _currentallowedbuyprice;

        /// <summary>
/// Текущая цена разрешенной сделки с момента начала торговой сессии на покупку
///
        /// </summary>
		public decimal? Currentallowedbuyprice
        {
            get
            {
                return _currentallowedbuyprice;
            }
            set
            {
                _currentallowedbuyprice = value;
            }
        }

        private decimal? _currentallowedsellprice;

        /// <summary>
/// Текущая цена разрешенной сделки с момента начала торговой сессии на продажу
///
        /// </summary>
		public decimal? Currentallowedsellprice
        {
            get
            {
                return _currentallowedsellprice;
            }
            set
            {
                _currentallowedsellprice = value;
            }
        }

        /// <summary>
        /// A free-form string. No set of allowed variants is defined in this class.
        /// </summary>
        private string _keepspreadvariant;

        /// <summary>
/// Вариант обеспечения требований к спеду
///
        /// </summary>
		public string Keepspreadvariant
        {
            get
            {
                return _keepspreadvariant;
            }
            set
            {
                _keepspreadvariant = value;
            }
        }

    }
}
