namespace StockSharp.Micex.Native
{
	using System;
	using System.Windows;

	using Ecng.Common;

	using StockSharp.Micex.Native.Tables;
	using StockSharp.Localization;

	public partial class MicexClient
	{
		/// <summary>
		/// Reads one field of an order book row, chosen by its position in the row (0 to 7). Each
		/// case must use the same width as the matching read in the whole-row overload below. The
		/// hex widths are the same numbers written differently: 0x4 is 4, 0xC is 12, 0x9 is 9, 0xA
		/// is 10 and 0x10 is 16.
		/// </summary>
		private static void Deserialize(ExtOrderbook e, int index, MicexPtrReader r)
		{
			switch (index)
			{
				case 0:
					e.Secboard = r.GetString(0x4);
					return;
				case 1:
					e.Seccode = r.GetString(0xC);
					return;
				case 2:
					e.Buysell = r.Get<BuySells>(0x1);
					return;
				case 3:
					e.Price = r.GetDecimal(0x9);
					return;
				case 4:
					e.Activationtime = r.GetDateTime(0x6);
					return;
				case 5:
					e.Quantity = r.GetLong(0xA);
					return;
				case 6:
					e.Yield = r.GetDecimal(0x9);
					return;
				case 7:
					e.Repovalue = r.GetDecimal(0x10);
					return;
				default:
					// Any position past the last field throws. Adding a column therefore means
					// adding a case here and a read at the same place in the whole-row overload.
					throw new ArgumentOutOfRangeException("index", LocalizedStrings.UnknownField.Put(index));
			}
		}

		/// <summary>
		/// Reads a whole order book row. No offset is passed to the reader, so each call takes the
		/// next field and the order of the calls is the row layout. Moving, adding or dropping one
		/// line shifts every field after it. The widths add up to 4+12+1+9+6+10+9+16 = 67.
		/// </summary>
		private static void Deserialize(ExtOrderbook e, MicexPtrReader r)
		{
			// Биржевой код режима торгов
			e.Secboard = r.GetString(4);
			// Код ценной бумаги
			e.Seccode = r.GetString(12);
			// Признак BUY или SELL
			e.Buysell = r.Get<BuySells>(1);
			// Цена
			e.Price = r.GetDecimal(9);
			// Время активации заявки
			e.Activationtime = r.GetDateTime(6);
			// Количество ценных бумаг или выпусков в биржевом пакете для заявки
			e.Quantity = r.GetLong(10);
			// Ожидаемая доходность для денежной части сделки в процентах годовых
			e.Yield = r.GetDecimal(9);
			// Денежная часть сделки
			e.Repovalue = r.GetDecimal(16);
		}

		/// <summary>
		/// Reads one trade field by position, 0 to 17. The widths must match the whole-row
		/// overload; 0x14 is the 20-character width of Regnumber and Brokerref.
		/// </summary>
		private static void Deserialize(ExtTrades e, int index, MicexPtrReader r)
		{
			switch (index)
			{
				case 0:
					e.Tradeno = r.GetLong(0xC);
					return;
				case 1:
					e.Time = r.GetDateTime(0x6);
					return;
				case 2:
					e.Secboard = r.GetString(0x4);
					return;
				case 3:
					e.Seccode = r.GetString(0xC);
					return;
				case 4:
					e.Userid = r.GetString(0xC);
					return;
				case 5:
					e.Firmid = r.GetString(0xC);
					return;
				case 6:
					e.Lprice = r.GetDecimal(0x10);
					return;
				case 7:
					e.Lqty = r.GetLong(0x10);
					return;
				case 8:
					e.Currcode = r.Get<CurrCodes>(0x4);
					return;
				case 9:
					e.Buysell = r.Get<BuySells>(0x1);
					return;
				case 10:
					e.Exttradestatus = r.Get<ExtTradeStatuses>(0x1);
					return;
				case 11:
					e.Foraccount = r.Get<OwnClis>(0x1);
					return;
				case 12:
					e.Largetrade = r.Get<YesNos>(0x1);
					return;
				case 13:
					e.Settledate = r.GetDateTime(0x8);
					return;
				case 14:
					e.Settlecode = r.GetString(0xC);
					return;
				case 15:
					e.Regnumber = r.GetString(0x14);
					return;
				case 16:
					e.Brokerref = r.GetString(0x14);
					return;
				case 17:
					e.Extref = r.GetString(0xC);
					return;
				default:
					throw new ArgumentOutOfRangeException("index", LocalizedStrings.UnknownField.Put(index));
			}
		}

		/// <summary>
		/// Reads a whole trade row in layout order. The widths add up to 170. Settledate is read 8
		/// wide while Time is read 6 wide, so the two DateTime reads cannot swap widths.
		/// </summary>
		private static void Deserialize(ExtTrades e, MicexPtrReader r)
		{
			// Номер сделки
			e.Tradeno = r.GetLong(12);
			// Время по московскому времени
			e.Time = r.GetDateTime(6);
			// Режим торгов
			e.Secboard = r.GetString(4);
			// Код инструмента
			e.Seccode = r.GetString(12);
			// Логин трейдера
			e.Userid = r.GetString(12);
			// Идентификатор участника торгов
			e.Firmid = r.GetString(12);
			// Цена
			e.Lprice = r.GetDecimal(16);
			// Количество ценных бумаг по сделке
			e.Lqty = r.GetLong(16);
			// Код валюты расчетов
			e.Currcode = r.Get<CurrCodes>(4);
			// Признак BUY или SELL
			e.Buysell = r.Get<BuySells>(1);
			// Статус сделки
			e.Exttradestatus = r.Get<ExtTradeStatuses>(1);
			// Флаг сделок по поручениям с признаком исполнения — «От своего имени»
			e.Foraccount = r.Get<OwnClis>(1);
			// Режим обработки сделки
			e.Largetrade = r.Get<YesNos>(1);
			// Дата расчетов
			e.Settledate = r.GetDateTime(8);
			// Код расчетов
			e.Settlecode = r.GetString(12);
			// Номер принятия в клиринг
			e.Regnumber = r.GetString(20);
			// Код брокера в торговой системе
			e.Brokerref = r.GetString(20);
			// Внешний reference (для ES)
			e.Extref = r.GetString(12);
		}

		/// <summary>
		/// Reads one firm field by position, 0 to 4. 0x1E is the 30-character width of Firmname.
		/// </summary>
		private static void Deserialize(Firms e, int index, MicexPtrReader r)
		{
			switch (index)
			{
				case 0:
					e.Firmid = r.GetString(0xC);
					return;
				case 1:
					e.Firmname = r.GetString(0x1E);
					return;
				case 2:
					e.Status = r.Get<Statuses>(0x1);
					return;
				case 3:
					e.Exchange = r.GetString(0x4);
					return;
				case 4:
					e.Fullcoveredflag = r.Get<YesNos>(0x1);
					return;
				default:
					throw new ArgumentOutOfRangeException("index", LocalizedStrings.UnknownField.Put(index));
			}
		}

		/// <summary>
		/// Reads a whole firm row in layout order. The widths add up to 12+30+1+4+1 = 48.
		/// </summary>
		private static void Deserialize(Firms e, MicexPtrReader r)
		{
			// Код ФИРМЫ
			e.Firmid = r.GetString(12);
			// Наименование фирмы
			e.Firmname = r.GetString(30);
			// Статус фирмы
			e.Status = r.Get<Statuses>(1);
			// Рынок, к которому относится фирма
			e.Exchange = r.GetString(4);
			// Проставлен admin флаг «Полное обеспечение» для фирмы
			e.Fullcoveredflag = r.Get<YesNos>(1);
		}

		/// <summary>
		/// Reads one holdings field by position, 0 to 7. All six quantity fields from position 2 on
		/// are 16 wide.
		/// </summary>
		private static void Deserialize(FirmHoldingTotal e, int index, MicexPtrReader r)
		{
			switch (index)
			{
				case 0:
					e.Firmid = r.GetString(0xC);
					return;
				case 1:
					e.Seccode = r.GetString(0xC);
					return;
				case 2:
					e.Openbal = r.GetLong(0x10);
					return;
				case 3:
					e.Currentpos = r.GetLong(0x10);
					return;
				case 4:
					e.Plannedposbuy = r.GetLong(0x10);
					return;
				case 5:
					e.Plannedpossell = r.GetLong(0x10);
					return;
				case 6:
					e.Usqtyb = r.GetLong(0x10);
					return;
				case 7:
					e.Usqtys = r.GetLong(0x10);
					return;
				default:
					throw new ArgumentOutOfRangeException("index", LocalizedStrings.UnknownField.Put(index));
			}
		}

		/// <summary>
		/// Reads a whole holdings row in layout order. The widths add up to 12+12+6×16 = 120.
		/// </summary>
		private static void Deserialize(FirmHoldingTotal e, MicexPtrReader r)
		{
			// Код фирмы, за которую торгует клиент
			e.Firmid = r.GetString(12);
			//	Код инструмента
			e.Seccode = r.GetString(12);
			// Входящий остаток
			e.Openbal = r.GetLong(16);
			//	Текущая позиция
			e.Currentpos = r.GetLong(16);
			// Планируемая чистая позиция по покупкам
			e.Plannedposbuy = r.GetLong(16);
			// Планируемая чистая позиция по продажам
			e.Plannedpossell = r.GetLong(16);
			// Использованный суммарный гарантийный лимит для покупок
			e.Usqtyb = r.GetLong(16);
			// Использованный суммарный гарантийный лимит для продаж
			e.Usqtys = r.GetLong(16);
		}

		/// <summary>
		/// Reads one index field by position, 0 to 12. Decimals is an int 2 wide and Valtoday a
		/// long 16 wide, while the other values are decimals 9 wide.
		/// </summary>
		private static void Deserialize(Indexes e, int index, MicexPtrReader r)
		{
			switch (index)
			{
				case 0:
					e.Indexboard = r.GetString(0x4);
					return;
				case 1:
					e.Indexcode = r.GetString(0xC);
					return;
				case 2:
					e.Name = r.GetString(0x1E);
					return;
				case 3:
					e.Shortname = r.GetString(0xA);
					return;
				case 4:
					e.Currentvalue = r.GetDecimal(0x9);
					return;
				case 5:
					e.Lastvalue = r.GetDecimal(0x9);
					return;
				case 6:
					e.Decimals = r.GetInt(0x2);
					return;
				case 7:
					e.Latname = r.GetString(0x1E);
					return;
				case 8:
					e.Time = r.GetDateTime(0x6);
					return;
				case 9:
					e.Openvalue = r.GetDecimal(0x9);
					return;
				case 10:
					e.Valtoday = r.GetLong(0x10);
					return;
				case 11:
					e.Min = r.GetDecimal(0x9);
					return;
				case 12:
					e.Max = r.GetDecimal(0x9);
					return;
				default:
					throw new ArgumentOutOfRangeException("index", LocalizedStrings.UnknownField.Put(index));
			}
		}

		/// <summary>
		/// Reads a whole index row in layout order. The widths add up to 155, with the two
		/// 30-character names at positions 2 and 7.
		/// </summary>
		private static void Deserialize(Indexes e, MicexPtrReader r)
		{
			// Биржевой код режима торгов
			e.Indexboard = r.GetString(4);
			// Код инструмента
			e.Indexcode = r.GetString(12);
			// Полное название инструмента (индекса)
			e.Name = r.GetString(30);
			// Краткое название
			e.Shortname = r.GetString(10);
			// Текущее значение
			e.Currentvalue = r.GetDecimal(9);
			// Предыдущее значение
			e.Lastvalue = r.GetDecimal(9);
			// Количество знаков после десятичной точки в числовых значениях
			e.Decimals = r.GetInt(2);
			// Английское полное название инструмента для индекса
			e.Latname = r.GetString(30);
			// Время установки текущего значения
			e.Time = r.GetDateTime(6);
			// Начальное значение
			e.Openvalue = r.GetDecimal(9);
			// Объем торгов в рублях
			e.Valtoday = r.GetLong(16);
			// Минимальное значение
			e.Min = r.GetDecimal(9);
			// Максимальное значение
			e.Max = r.GetDecimal(9);
		}

		/// <summary>
		/// Reads one instrument field by position, 0 to 4. The last three fields are one-character
		/// enum codes.
		/// </summary>
		private static void Deserialize(Instruments e, int index, MicexPtrReader r)
		{
			switch (index)
			{
				case 0:
					e.Instrid = r.GetString(0x4);
					return;
				case 1:
					e.Instrname = r.GetString(0x1E);
					return;
				case 2:
					e.Status = r.Get<Statuses>(0x1);
					return;
				case 3:
					e.Instrtype = r.Get<InstrTypes>(0x1);
					return;
				case 4:
					e.Quotebasis = r.Get<QuoteBasises>(0x1);
					return;
				default:
					throw new ArgumentOutOfRangeException("index", LocalizedStrings.UnknownField.Put(index));
			}
		}

		/// <summary>
		/// Reads a whole instrument row in layout order. The widths add up to 4+30+1+1+1 = 37.
		/// </summary>
		private static void Deserialize(Instruments e, MicexPtrReader r)
		{
			// Код типа инструмента
			e.Instrid = r.GetString(4);
			// Наименование
			e.Instrname = r.GetString(30);
			// Состояние инструмента
			e.Status = r.Get<Statuses>(1);
			// Тип инструмента
			e.Instrtype = r.Get<InstrTypes>(1);
			// Базис котировок по умолчанию
			e.Quotebasis = r.Get<QuoteBasises>(1);
		}

		/// <summary>
		/// Reads one market field by position, 0 to 3. Marketname and Latname are both 30 wide,
		/// written 0x1E.
		/// </summary>
		private static void Deserialize(Markets e, int index, MicexPtrReader r)
		{
			switch (index)
			{
				case 0:
					e.Marketid = r.GetString(0x4);
					return;
				case 1:
					e.Marketname = r.GetString(0x1E);
					return;
				case 2:
					e.Status = r.Get<Statuses>(0x1);
					return;
				case 3:
					e.Latname = r.GetString(0x1E);
					return;
				default:
					throw new ArgumentOutOfRangeException("index", LocalizedStrings.UnknownField.Put(index));
			}
		}

		/// <summary>
		/// Reads a whole market row in layout order. The widths add up to 4+30+1+30 = 65.
		/// </summary>
		private static void Deserialize(Markets e, MicexPtrReader r)
		{
			// Код биржевой секции
			e.Marketid = r.GetString(4);
			// Название рынка
			e.Marketname = r.GetString(30);
			// Состояние биржевой секции
			e.Status = r.Get<Statuses>(1);
			// Английское полное название для биржевой секции
			e.Latname = r.GetString(30);
		}

		/// <summary>
		/// Reads one market-maker statistics field by position, 0 to 16. The counts at positions 3
		/// to 6, 10 and 11 are read 10 wide.
		/// </summary>
		private static void Deserialize(MmStats e, int index, MicexPtrReader r)
		{
			switch (index)
			{
				case 0:
					e.Firmid = r.GetString(0xC);
					return;
				case 1:
					e.Secboard = r.GetString(0x4);
					return;
				case 2:
					e.Seccode = r.GetString(0xC);
					return;
				case 3:
					e.Totalbuy = r.GetLong(0xA);
					return;
				case 4:
					e.Totalsell = r.GetLong(0xA);
					return;
				case 5:
					e.Buymgf = r.GetLong(0xA);
					return;
				case 6:
					e.Sellmgf = r.GetLong(0xA);
					return;
				case 7:
					e.Spread = r.GetDecimal(0x9);
					return;
				case 8:
					e.Spreadlimit = r.GetDecimal(0x9);
					return;
				case 9:
					e.Totalkeeptime = r.GetDateTime(0x6);
					return;
				case 10:
					e.Voltraded = r.GetLong(0xA);
					return;
				case 11:
					e.Fairvolume = r.GetLong(0xA);
					return;
				case 12:
					// Read as a nullable enum, unlike the other one-character flags here, so
					// Quotetype must stay a nullable property.
					e.Quotetype = r.Get<MMQuoteTypes?>(0x1);
					return;
				case 13:
					e.Factkeeppercent = r.GetDecimal(0x9);
					return;
				case 14:
					e.Leftkeeptime = r.GetDateTime(0x6);
					return;
				case 15:
					e.Updatetime = r.GetDateTime(0x6);
					return;
				case 16:
					e.Processed = r.Get<YesNos>(0x1);
					return;
				default:
					throw new ArgumentOutOfRangeException("index", LocalizedStrings.UnknownField.Put(index));
			}
		}

		/// <summary>
		/// Reads a whole market-maker statistics row in layout order. The widths add up to 135.
		/// </summary>
		private static void Deserialize(MmStats e, MicexPtrReader r)
		{
			// Код фирмы
			e.Firmid = r.GetString(12);
			// Код биржевой секции
			e.Secboard = r.GetString(4);
			// Код ценной бумаги
			e.Seccode = r.GetString(12);
			// Количество всех заявок на покупку
			e.Totalbuy = r.GetLong(10);
			// Количество всех заявок на продажу
			e.Totalsell = r.GetLong(10);
			// Количество покупок, выставленных маркет-мейкером
			e.Buymgf = r.GetLong(10);
			// Количество продаж, выставленных маркет-мейкером
			e.Sellmgf = r.GetLong(10);
			// Зафиксированный спред
			e.Spread = r.GetDecimal(9);
			// Действующий спред
			e.Spreadlimit = r.GetDecimal(9);
			// Суммарное время поддержания двусторонней котировки
			e.Totalkeeptime = r.GetDateTime(6);
			// Volume traded, read 10 wide like position 10 in the indexed overload.
			e.Voltraded = r.GetLong(10);
			// Объем по справедливой цене, при котором
			// поддерживается котировка
			e.Fairvolume = r.GetLong(10);
			// Тип котировки: резиновая или с контрактным
			// спредом. Предоставляется маркет-мейкеру
			e.Quotetype = r.Get<MMQuoteTypes?>(1);
			// Текущее оставшееся время в процентах от
			// необходимого для резиновой котировки
			e.Factkeeppercent = r.GetDecimal(9);
			// Время, оставшееся до конца учетного
			// периода
			e.Leftkeeptime = r.GetDateTime(6);
			// Время последней актуализации информации
			e.Updatetime = r.GetDateTime(6);
			// Строка обработана
			e.Processed = r.Get<YesNos>(1);
		}

		/// <summary>
		/// Reads one negotiated deal book field by position, 0 to 8.
		/// </summary>
		private static void Deserialize(Negdealbook e, int index, MicexPtrReader r)
		{
			switch (index)
			{
				case 0:
					e.Secboard = r.GetString(0x4);
					return;
				case 1:
					e.Seccode = r.GetString(0xC);
					return;
				case 2:
					e.Buysell = r.Get<BuySells>(0x1);
					return;
				case 3:
					e.Price = r.GetDecimal(0x9);
					return;
				case 4:
					e.Yield = r.GetDecimal(0x9);
					return;
				case 5:
					e.Quantity = r.GetLong(0xA);
					return;
				case 6:
					e.Settlecode = r.GetString(0xC);
					return;
				case 7:
					e.Firmid = r.GetString(0xC);
					return;
				case 8:
					e.Orderno = r.GetLong(0xC);
					return;
				default:
					throw new ArgumentOutOfRangeException("index", LocalizedStrings.UnknownField.Put(index));
			}
		}

		/// <summary>
		/// Reads a whole negotiated deal book row. These reads carry no field comments; their order
		/// is cases 0 to 8 of the overload above, and their widths add up to 81.
		/// </summary>
		private static void Deserialize(Negdealbook e, MicexPtrReader r)
		{
			e.Secboard = r.GetString(4);
			e.Seccode = r.GetString(12);
			e.Buysell = r.Get<BuySells>(1);
			e.Price = r.GetDecimal(9);
			e.Yield = r.GetDecimal(9);
			e.Quantity = r.GetLong(10);
			e.Settlecode = r.GetString(12);
			e.Firmid = r.GetString(12);
			e.Orderno = r.GetLong(12);
		}

		/// <summary>
		/// Reads one negotiated deal field by position, 0 to 49. The Onenegdeal overload below has
		/// the same cases and widths, so a layout change must be made in both switches.
		/// </summary>
		private static void Deserialize(Negdeals e, int index, MicexPtrReader r)
		{
			switch (index)
			{
				case 0:
					e.Dealno = r.GetLong(0xC);
					return;
				case 1:
					e.Dealtime = r.GetDateTime(0x6);
					return;
				case 2:
					e.Status = r.Get<OrderStatuses>(0x1);
					return;
				case 3:
					e.Buysell = r.Get<BuySells>(0x1);
					return;
				case 4:
					e.Brokerref = r.GetString(0x14);
					return;
				case 5:
					e.Userid = r.GetString(0xC);
					return;
				case 6:
					e.Firmid = r.GetString(0xC);
					return;
				case 7:
					e.Cpfirmid = r.GetString(0xC);
					return;
				case 8:
					e.Account = r.GetString(0xC);
					return;
				case 9:
					e.Secboard = r.GetString(0x4);
					return;
				case 10:
					e.Seccode = r.GetString(0xC);
					return;
				case 11:
					e.Price = r.GetDecimal(0x9);
					return;
				case 12:
					e.Quantity = r.GetLong(0xA);
					return;
				case 13:
					e.Settledate = r.GetDateTime(0x8);
					return;
				case 14:
					e.Matchref = r.GetString(0xA);
					return;
				case 15:
					e.Yield = r.GetDecimal(0x9);
					return;
				case 16:
					e.Price2 = r.GetDecimal(0x9);
					return;
				case 17:
					e.Settlecode = r.GetString(0xC);
					return;
				case 18:
					e.Value = r.GetDecimal(0x10);
					return;
				case 19:
					e.Accruedint = r.GetDecimal(0x10);
					return;
				case 20:
					e.Quoteno = r.GetLong(0xC);
					return;
				case 21:
					e.Extref = r.GetString(0xC);
					return;
				case 22:
					e.Reporate = r.GetDecimal(0x9);
					return;
				case 23:
					e.Refundrate = r.GetDecimal(0x9);
					return;
				case 24:
					// A one-character string rather than an enum, so any code character passes
					// through unchecked.
					e.Repoentry = r.GetString(0x1);
					return;
				case 25:
					e.Repovalue = r.GetDecimal(0x10);
					return;
				case 26:
					e.Repo2value = r.GetDecimal(0x10);
					return;
				case 27:
					e.Repoterm = r.GetInt(0x4);
					return;
				case 28:
					e.Startdiscount = r.GetDecimal(0x9);
					return;
				case 29:
					e.Lowerdiscount = r.GetDecimal(0x9);
					return;
				case 30:
					e.Upperdiscount = r.GetDecimal(0x9);
					return;
				case 31:
					e.Blocksecurities = r.Get<YesNos>(0x1);
					return;
				case 32:
					// Read as a nullable enum, like Quotetype in MmStats, so Period must stay a
					// nullable property.
					e.Period = r.Get<Periods?>(0x1);
					return;
				case 33:
					e.Clientcode = r.GetString(0xC);
					return;
				case 34:
					e.Updatetime = r.GetDateTime(0x6);
					return;
				case 35:
					e.Balance = r.GetLong(0xA);
					return;
				case 36:
					e.Originrepovalue = r.GetDecimal(0x10);
					return;
				case 37:
					e.Originquantity = r.GetLong(0xA);
					return;
				case 38:
					e.Origindiscount = r.GetDecimal(0x9);
					return;
				case 39:
					e.Entrydate = r.GetDateTime(0x8);
					return;
				case 40:
					e.Activationdate = r.GetDateTime(0x8);
					return;
				case 41:
					e.Activationtime = r.GetDateTime(0x6);
					return;
				case 42:
					e.Originvalue = r.GetDecimal(0x10);
					return;
				case 43:
					// Also a one-character string, like Repoentry at position 24.
					e.Negdealentry = r.GetString(0x1);
					return;
				case 44:
					e.Bankaccid = r.GetString(0xC);
					return;
				case 45:
					e.Baseprice = r.GetDecimal(0x9);
					return;
				case 46:
					e.Currencyid = r.GetString(0x4);
					return;
				case 47:
					e.Systemref = r.GetString(0xC);
					return;
				case 48:
					e.Bankid = r.GetString(0xC);
					return;
				case 49:
					e.Lseccode = r.GetString(0xC);
					return;
				default:
					throw new ArgumentOutOfRangeException("index", LocalizedStrings.UnknownField.Put(index));
			}
		}

		/// <summary>
		/// Reads a whole negotiated deal row, with the 50 reads in the same order as cases 0 to 49
		/// above. The widths add up to 474.
		/// </summary>
		private static void Deserialize(Negdeals e, MicexPtrReader r)
		{
			// Номер сделки в торговой системе
			e.Dealno = r.GetLong(12);
			// Дата и время последнего изменения записи (задается торговой системой)
			e.Dealtime = r.GetDateTime(6);
			// Статус сделки
			e.Status = r.Get<OrderStatuses>(1);
			// Признак BUY или SELL
			e.Buysell = r.Get<BuySells>(1);
			// Уникальный код ТС, идентифицирующий сделку
			e.Brokerref = r.GetString(20);
			// Уникальный идентификатор сессии трейдера.
			e.Userid = r.GetString(12);
			// Идентификатор участника торгов
			e.Firmid = r.GetString(12);
			// Идентификатор участника торгов, контрагента по сделке
			e.Cpfirmid = r.GetString(12);
			// Идентификатор торгового счета
			e.Account = r.GetString(12);
			// Идентификатор режима торгов
			e.Secboard = r.GetString(4);
			// Код инструмента
			e.Seccode = r.GetString(12);
			// Итоговая цена сделки
			e.Price = r.GetDecimal(9);
			// Количество ценных бумаг или выпусков в сделке с адресной поставкой
			e.Quantity = r.GetLong(10);
			// Дата расчетов по сделке
			e.Settledate = r.GetDateTime(8);
			// Код сделки в хранилище
			e.Matchref = r.GetString(10);
			// Ожидаемая доходность для денежной части сделки в процентах годовых
			e.Yield = r.GetDecimal(9);
			// Цена 2-й части сделки
			e.Price2 = r.GetDecimal(9);
			// В сделках с цб или с цб против валюты — код расчетов сделки
			// В сделках с валютой — код расчетов на покупку первой валюты в составе сделки
			e.Settlecode = r.GetString(12);
			// Сумма расчетов по сделке
			// В сделках с цб или с цб против валюты— сумма расчетов по сделке в рублях
			// В сделках с валютой— сумма расчетов по сделке в первой валюте
			e.Value = r.GetDecimal(16);
			// НКД по сделке
			e.Accruedint = r.GetDecimal(16);
			// Номер котировки, к которой относится сделка
			e.Quoteno = r.GetLong(12);
			// Информация, предоставляемая участником торгов
			e.Extref = r.GetString(12);
			// Ожидаемая доходность 1-й части сделки 
			e.Reporate = r.GetDecimal(9);
			// Ожидаемая доходность 2-й части сделки 
			e.Refundrate = r.GetDecimal(9);
			// Признак, задающий способ определения 
			// ожидаемой доходности во 2-й части сделки
			// «C» - 2-я часть: БО = 1-я часть: БО
			// «R» - 2-я часть: Ставка амортизации
			e.Repoentry = r.GetString(1);
			// Денежная часть 1-й части сделки, в валюте расчетов за цб 
			e.Repovalue = r.GetDecimal(16);
			// Денежная часть 2-й части сделки или цена покупки валюты, в валюте расчетов за цб 
			e.Repo2value = r.GetDecimal(16);
			// Срок (в днях) или заданная дата окончательных расчетов по сделке РЕПО 
			e.Repoterm = r.GetInt(4);
			// Дисконт первый 
			e.Startdiscount = r.GetDecimal(9);
			// Дисконт нижний 
			e.Lowerdiscount = r.GetDecimal(9);
			// Дисконт верхний
			e.Upperdiscount = r.GetDecimal(9);
			// Блокирование ценных бумаг в обеспечение сделки
			e.Blocksecurities = r.Get<YesNos>(1);
			// H - занесение начальной части внебиржевой сделки (НГС) в ТС
			// V - занесение возвратной части внебиржевой сделки (НГС) в ТС
			// E - занесение внебиржевой сделки (НГС) в ТС 
			e.Period = r.Get<Periods?>(1);
			// Код клиента, от имени которого заключена сделка
			e.Clientcode = r.GetString(12);
			// Время записи 
			e.Updatetime = r.GetDateTime(6);
			// Объем лота внебиржевой сделки в базовом активе (базового контракта) 
			e.Balance = r.GetLong(10);
			// Денежная часть первой части внебиржевой сделки с учетом дисконта, в валюте расчетов за цб 
			e.Originrepovalue = r.GetDecimal(16);
			// Количество базовых активов (количество контрактов) 
			e.Originquantity = r.GetLong(10);
			// Первый дисконт 
			e.Origindiscount = r.GetDecimal(9);
			// Дата занесения первой части внебиржевой сделки 
			e.Entrydate = r.GetDateTime(8);
			// Дата занесения второй части внебиржевой сделки 
			e.Activationdate = r.GetDateTime(8);
			// Время активации первой части внебиржевой сделки 
			e.Activationtime = r.GetDateTime(6);
			// Денежная часть первой части внебиржевой сделки с учетом дисконта, в валюте сопряженных торгов 
			e.Originvalue = r.GetDecimal(16);
			// Признак записи внебиржевой сделки
			e.Negdealentry = r.GetString(1);
			// Код базового фьючерсного контракта
			e.Bankaccid = r.GetString(12);
			// Базовая цена, по которой происходит покупка/продажа второй валюты
			e.Baseprice = r.GetDecimal(9);
			// Идентификатор валюты
			e.Currencyid = r.GetString(4);
			// Уникальный внутренний код из ТС
			e.Systemref = r.GetString(12);
			// Код расчетов по базовому фьючерсному контракту
			e.Bankid = r.GetString(12);
			// Код расчетов по второй ноге сделки, сделка НГС
			e.Lseccode = r.GetString(12);

		}

		/// <summary>
		/// Reads one field of a single negotiated deal by position, 0 to 49. The cases and widths
		/// are identical, field for field, to the Negdeals overload. Keep this switch, the Negdeals
		/// switch and the Negdeals whole-row reads in step.
		/// </summary>
		private static void Deserialize(Onenegdeal e, int index, MicexPtrReader r)
		{
			switch (index)
			{
				case 0:
					e.Dealno = r.GetLong(0xC);
					return;
				case 1:
					e.Dealtime = r.GetDateTime(0x6);
					return;
				case 2:
					e.Status = r.Get<OrderStatuses>(0x1);
					return;
				case 3:
					e.Buysell = r.Get<BuySells>(0x1);
					return;
				case 4:
					e.Brokerref = r.GetString(0x14);
					return;
				case 5:
					e.Userid = r.GetString(0xC);
					return;
				case 6:
					e.Firmid = r.GetString(0xC);
					return;
				case 7:
					e.Cpfirmid = r.GetString(0xC);
					return;
				case 8:
					e.Account = r.GetString(0xC);
					return;
				case 9:
					e.Secboard = r.GetString(0x4);
					return;
				case 10:
					e.Seccode = r.GetString(0xC);
					return;
				case 11:
					e.Price = r.GetDecimal(0x9);
					return;
				case 12:
					e.Quantity = r.GetLong(0xA);
					return;
				case 13:
					e.Settledate = r.GetDateTime(0x8);
					return;
				case 14:
					e.Matchref = r.GetString(0xA);
					return;
				case 15:
					e.Yield = r.GetDecimal(0x9);
					return;
				case 16:
					e.Price2 = r.GetDecimal(0x9);
					return;
				case 17:
					e.Settlecode = r.GetString(0xC);
					return;
				case 18:
					e.Value = r.GetDecimal(0x10);
					return;
				case 19:
					e.Accruedint = r.GetDecimal(0x10);
					return;
				case 20:
					e.Quoteno = r.GetLong(0xC);
					return;
				case 21:
					e.Extref = r.GetString(0xC);
					return;
				case 22:
					e.Reporate = r.GetDecimal(0x9);
					return;
				case 23:
					e.Refundrate = r.GetDecimal(0x9);
					return;
				case 24:
					e.Repoentry = r.GetString(0x1);
					return;
				case 25:
					e.Repovalue = r.GetDecimal(0x10);
					return;
				case 26:
					e.Repo2value = r.GetDecimal(0x10);
					return;
				case 27:
					e.Repoterm = r.GetInt(0x4);
					return;
				case 28:
					e.Startdiscount = r.GetDecimal(0x9);
					return;
				case 29:
					e.Lowerdiscount = r.GetDecimal(0x9);
					return;
				case 30:
					e.Upperdiscount = r.GetDecimal(0x9);
					return;
				case 31:
					e.Blocksecurities = r.Get<YesNos>(0x1);
					return;
				case 32:
					e.Period = r.Get<Periods?>(0x1);
					return;
				case 33:
					e.Clientcode = r.GetString(0xC);
					return;
				case 34:
					e.Updatetime = r.GetDateTime(0x6);
					return;
				case 35:
					e.Balance = r.GetLong(0xA);
					return;
				case 36:
					e.Originrepovalue = r.GetDecimal(0x10);
					return;
				case 37:
					e.Originquantity = r.GetLong(0xA);
					return;
				case 38:
					e.Origindiscount = r.GetDecimal(0x9);
					return;
				case 39:
					e.Entrydate = r.GetDateTime(0x8);
					return;
				case 40:
					e.Activationdate = r.GetDateTime(0x8);
					return;
				case 41:
					e.Activationtime = r.GetDateTime(0x6);
					return;
				case 42:
					e.Originvalue = r.GetDecimal(0x10);
					return;
				case 43:
					e.Negdealentry = r.GetString(0x1);
					return;
				case 44:
					e.Bankaccid = r.GetString(0xC);
					return;
				case 45:
					e.Baseprice = r.GetDecimal(0x9);
					return;
				case 46:
					e.Currencyid = r.GetString(0x4);
					return;
				case 47:
					e.Systemref = r.GetString(0xC);
					return;
				case 48:
					e.Bankid = r.GetString(0xC);
					return;
				case 49:
					e.Lseccode = r.GetString(0xC);
					return;
				default:
					throw new ArgumentOutOfRangeException("index", LocalizedStrings.UnknownField.Put(index));
			}
		}
	}
}
