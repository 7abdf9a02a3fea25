namespace StockSharp.Micex.Native
{
	using System;

	/// <summary>
	/// A, S and N take 0, 1 and 2. Adding a member anywhere but the end shifts stored values.
	/// </summary>
	public enum SecStatuses
	{
		A,

		S,

		N,
	}

	/// <summary>
	/// Признак вечерней сессии
	/// </summary>
	public enum Statuses
	{
		A,

		S
	}

	/// <summary>
	/// Holds letter pairs that differ only by case, so parsing or comparing member names here must
	/// stay case-sensitive.
	/// </summary>
	public enum USTradeTypes
	{
		/// <summary>
		/// Неполное
		/// </summary>
		N,

		/// <summary>
		/// Рыночное
		/// </summary>
		R,

		/// <summary>
		/// Differs from R only by case, which breaks the CLS naming rule, so it is marked
		/// non-compliant. A case-insensitive name lookup cannot tell the two apart.
		/// </summary>
		[System.CLSCompliant(false)]
		r,

		/// <summary>
		/// Крупное
		/// </summary>
		D,

		/// <summary>
		/// РПС
		/// </summary>
		P,

		/// <summary>
		/// Давальческое
		/// </summary>
		J,

		/// <summary>
		/// Differs from J only by case, as with r above.
		/// </summary>
		[System.CLSCompliant(false)]
		j,

		L
	}

	/// <summary>
	/// Направление сделки
	/// </summary>
	public enum BuySells
	{
		/// <summary>
		/// B is 0 and S is 1, as in WBuySells and SecTransferBuySells. The types are still distinct
		/// and need explicit conversion.
		/// </summary>
		B,

		S
	}

	/// <summary>
	/// Holds H/h, J/j and M/m pairs, so name lookups must be case-sensitive. Inserting a member
	/// shifts every later value.
	/// </summary>
	public enum TradeTypes
	{
		T,

		N,

		P,

		F,

		R,

		G,

		H,

		/// <summary>
		/// Non-compliant because it differs from H only by case.
		/// </summary>
		[System.CLSCompliant(false)]
		h,

		I,

		J,

		/// <summary>
		/// Non-compliant because it differs from J only by case.
		/// </summary>
		[System.CLSCompliant(false)]
		j,

		L,

		M,

		/// <summary>
		/// Non-compliant because it differs from M only by case.
		/// </summary>
		[System.CLSCompliant(false)]
		m,

		S,

		W,

		E,

		K
	}

	public enum MakerTakers
	{
		T,

		M
	}

	public enum ExtTradeStatuses
	{
		A,

		D,

		M
	}

	/// <summary>
	/// Роль торгового счета.
	/// </summary>
	public enum TrdAccTypes
	{
		/// <summary>
		/// Клиент
		/// </summary>
		C,

		/// <summary>
		/// Маркетмейкер
		/// </summary>
		M,

		/// <summary>
		/// Номинального держателя
		/// </summary>
		N,

		/// <summary>
		/// Брокерский счет кредитной организации
		/// </summary>
		O,

		/// <summary>
		/// Риск-менеджер
		/// </summary>
		R,

		/// <summary>
		/// BOOS – счет, управляемый Брокером Правилами объединения ордеров (Brokers order Order Splitting)
		/// </summary>
		S,

		/// <summary>
		/// Trader - Счет Трейдера
		/// </summary>
		T,

		/// <summary>
		/// Специальный счет для кредитных операций с бумагами
		/// </summary>
		X,

		/// <summary>
		/// Номинального держателя-нерезидента
		/// </summary>
		F,

		/// <summary>
		/// Номинального держателя-лица, свободного от налогообложения
		/// </summary>
		G,

		/// <summary>
		/// Итого
		/// </summary>
		A,

		/// <summary>
		/// Всего по валюте
		/// </summary>
		B,
	}

	/// <summary>
	/// Статус заявки
	/// </summary>
	public enum OrderStatuses
	{
		/// <summary>
		/// Отвергнут по результатам контроля транзакций
		/// </summary>
		O,

		/// <summary>
		/// Отвергнут системой
		/// </summary>
		M,

		/// <summary>
		/// Отвергнут пользователем
		/// </summary>
		W,

		/// <summary>
		/// Исполнен
		/// </summary>
		F,

		/// <summary>
		/// Исполняется
		/// </summary>
		R,

		/// <summary>
		/// Отменен пользователем
		/// </summary>
		C,

		/// <summary>
		/// Истек
		/// </summary>
		T,

		/// <summary>
		/// Новый
		/// </summary>
		E,

		/// <summary>
		/// Удален
		/// </summary>
		D,

		/// <summary>
		/// Остаток спонтанно отменен
		/// </summary>
		S
	}

	/// <summary>
	/// Признак активной заявки
	/// </summary>
	public enum OrderActivationTypes
	{
		/// <summary>
		/// Заявка выставляется сразу
		/// </summary>
		T,

		/// <summary>
		/// Заявка выставляется при достижении необходимых условий
		/// </summary>
		C
	}

	/// <summary>
	/// N is 0 and Y is 1, matching YesNos value for value.
	/// </summary>
	public enum OnOffs
	{
		N,

		Y
	}

	/// <summary>
	/// Статусы отчтона
	/// </summary>
	public enum ReportTypes
	{
		/// <summary>
		/// Сводный
		/// </summary>
		S,

		/// <summary>
		/// Клиринговый
		/// </summary>
		C
	}

	/// <summary>
	/// N is 0, so a default-initialised field reads as N.
	/// </summary>
	public enum YesNos
	{
		/// <summary>
		/// Нет
		/// </summary>
		N,

		/// <summary>
		/// Да
		/// </summary>
		Y
	}

	/// <summary>
	/// Признак заявки обязательства перед ПЦ (активной заявки на покупку ЦБ в репо)
	/// </summary>
	public enum YesNoSofts
	{
		/// <summary>
		/// Нет
		/// </summary>
		N,

		/// <summary>
		/// Да
		/// </summary>
		Y,

		/// <summary>
		/// Свопы
		/// </summary>
		S
	}

	/// <summary>
	/// Distinct type with the same letters and values as BuySells.
	/// </summary>
	public enum WBuySells
	{
		B,

		S
	}

	public enum SentRecvs
	{
		S,

		R
	}

	/// <summary>
	/// Тип заявки
	/// </summary>
	public enum OperationTypes
	{
		/// <summary>
		/// заявки участников без обязательств перед ПЦ
		/// «K» (Комиссионер)
		/// </summary>
		K,

		/// <summary>
		/// заявки участников с обязательствами перед ПЦ
		/// «D» (Дилер)
		/// </summary>
		D
	}

	public enum SystemIDs
	{
		C,

		P
	}

	/// <summary>
	/// Values follow declaration order, not the trading day. L is 4 and O is 0, yet per their
	/// summaries L runs at 9.58 and O from 10.00, so ordering periods by value gives the wrong
	/// sequence.
	/// </summary>
	public enum Periods
	{
		/// <summary>
		/// Утренняя сессия (господивидуальная торговая сессия с 10.00 – 10.30).
		/// </summary>
		O,

		/// <summary>
		/// Основная сессия.
		/// </summary>
		N,

		/// <summary>
		/// Закрытие торгов.
		/// </summary>
		C,

		/// <summary>
		/// Перерыв торгов.
		/// </summary>
		F,

		/// <summary>
		/// Утренняя сессия индикативного курса (господивидуальная сессия с 9.58 – 9.59).
		/// </summary>
		L,

		/// <summary>
		/// Определение цен открытия 
		/// </summary>
		D,

		/// <summary>
		/// Торговая пауза (сбор заявок на аукцион)
		/// </summary>
		I,
		
		/// <summary>
		/// Период проведения внебиржевой сделки
		/// </summary>
		E,
		
		/// <summary>
		/// Техподдержка
		/// </summary>
		S,
	}

	public enum InstrTypes
	{
		S,

		I,

		C,

		L,

		W,

		B
	}

	public enum WarnPriceTypes
	{
		/// <summary>
		/// От цены открытия
		/// </summary>
		P,

		/// <summary>
		/// От предыдущей
		/// </summary>
		C,

		/// <summary>
		/// От предыдущей условного деления
		/// </summary>
		D
	}

	public enum ClearingTypes
	{
		S,

		M,

		E,

		C
	}

	public enum Compensations
	{
		B,

		S
	}

	/// <summary>
	/// F is the only member and is 0, so it is also the default.
	/// </summary>
	public enum UserClasses
	{
		/// <summary>
		/// Основной рынок
		/// </summary>
		F
	}

	/// <summary>
	/// Статус операции по лицевому счету трейдера, способ ввода параметров сделки.
	/// </summary>
	public enum EntryTypes
	{
		/// <summary>
		/// Параметры сделки введены по форме P (параметры введены полностью).
		/// </summary>
		P,

		/// <summary>
		/// Параметры сделки не завершены, подлежат окончательному выбору в Торговой Системе
		/// - форма W (сделка создается на стадии ввода параметров, без указания битовой группы).
		/// </summary>
		W
	}

	/// <summary>
	/// Код формы ввода поля «Цена» при вводе внебиржевой сделки с ценными бумагами
	/// </summary>
	public enum PriceEntryTypes
	{
		/// <summary>
		/// Рубли за штуку
		/// </summary>
		P,

		/// <summary>
		/// Проценты (выбор для ОФЗ).
		/// </summary>
		Y,

		/// <summary>
		/// Проценты годовых от номинала+НКД (выбор для Облигаций)
		/// </summary>
		W
	}

	/// <summary>
	/// Код формы ввода значения поля «Объем» при вводе внебиржевой сделки с ценными бумагами
	/// </summary>
	public enum ValueEntryTypes
	{
		/// <summary>
		/// Количество
		/// </summary>
		Q,

		/// <summary>
		/// Объём
		/// </summary>
		V
	}

	/// <summary>
	/// Основание котировки ОФЗ.
	/// </summary>
	public enum QuoteBasises
	{
		/// <summary>
		/// Сводный реестр котировок.
		/// </summary>
		R,

		/// <summary>
		/// Сделки прошедшие ближе к концу сессии.
		/// </summary>
		F,

		/// <summary>
		/// Сделки прошлого дня.
		/// </summary>
		A
	}

	/// <summary>
	/// Статус отчета участника торгов, формируемого клиринговой организацией Московской Биржи.
	/// </summary>
	public enum ReportStatuses
	{
		/// <summary>
		/// (Отдан)
		/// </summary>
		O,

		/// <summary>
		/// (Подготовлен)
		/// </summary>
		W,

		/// <summary>
		/// Монтируется (монтируется в БД)
		/// </summary>
		M,

		/// <summary>
		/// Создаётся (ещё не смонтирован)
		/// </summary>
		C
	}

	/// <summary>
	/// Тип активации для активных заявок РПС
	/// </summary>
	public enum ImmCancels
	{
		/// <summary>
		/// Для активных заявок (синтетических)
		/// </summary>
		N,

		/// <summary>
		/// Для активных заявок (синтетических) IMMCANCEL = Period
		/// и выполнено одно из непустых условий из FORQUOTE, MORETHAN или LESSTHAN.
		/// </summary>
		W
	}

	/// <summary>
	/// Тип активной заявки
	/// </summary>
	public enum Urgencys
	{
		/// <summary>
		/// U is the only member and is 0, the default. Any other integer is undefined.
		/// </summary>
		U
	}

	public enum Settleds
	{
		/// <summary>
		/// Расчеты не проводились.
		/// </summary>
		S,

		/// <summary>
		/// Расчеты состоялись.
		/// </summary>
		U,

		/// <summary>
		/// По сделке с ОВГВЗ.
		/// </summary>
		P
	}

	/// <summary>
	/// F is the only member and is 0, so it is also the default.
	/// </summary>
	public enum TransferTypes
	{
		F
	}

	public enum PosnGroups
	{
		T,

		Y,

		L,

		D,

		I,

		S,

		P
	}

	/// <summary>
	/// As with Periods, values follow declaration order, so numeric comparison says nothing about
	/// session sequence.
	/// </summary>
	public enum TradingStatuses
	{
		/// <summary>
		/// Торговля бумагой не ведется.
		/// </summary>
		N,

		/// <summary>
		/// Открытие торгов.
		/// </summary>
		O,

		/// <summary>
		/// Закрытие торгов.
		/// </summary>
		C,

		/// <summary>
		/// Перерыв торгов.
		/// </summary>
		F,

		/// <summary>
		/// Пауза в торгах.
		/// </summary>
		B,

		/// <summary>
		/// Торговля в режиме торгов внеочередного ОВГВЗ.
		/// </summary>
		T,

		/// <summary>
		/// Торговля в режиме ОВГВЗ (индикативный диапазон).
		/// </summary>
		L,

		/// <summary>
		/// Торговля в режиме ОВГВЗ (допустимый диапазон).
		/// </summary>
		D,

		/// <summary>
		/// Определение цены открытия.
		/// </summary>
		I,

		/// <summary>
		/// Торга по инструменту не ведутся, идет обработка результатов
		/// торгов во внеторговое время (сбор и проверка внебиржевых
		/// сделок, расчетные процедуры)
		/// </summary>
		E,
		
		/// <summary>
		/// Техподдержка
		/// </summary>
		S,
	}

	public enum CodModes
	{
		N,

		A,

		O
	}

	/// <summary>
	/// Признак сведенной заявки (1 или 2 - номер половины встречной заявки)
	/// </summary>
	public enum SplitFlags
	{
		/// <summary>
		/// S is 0 and O is 1. These are not the numbers 1 and 2 named in the summary.
		/// </summary>
		S,

		O
	}

	/// <summary>
	/// Distinct type with the same letters and values as BuySells.
	/// </summary>
	public enum SecTransferBuySells
	{
		B,

		S
	}

	public enum TimeStatuses
	{
		A,

		L,

		D
	}

	public enum BankAccTypes
	{
		D,

		F,

		L,

		S,

		G,

		T,
	}

	/// <summary>
	/// Names are ISO 4217 codes. RUB is 0, so an unset field reads as RUB.
	/// </summary>
	public enum CurrCodes
	{
		/// <summary>
		/// Российский рубль.
		/// </summary>
		RUB,

		/// <summary>
		/// Доллар США.
		/// </summary>
		USD,

		/// <summary>
		/// Евро.
		/// </summary>
		EUR,
	}

	public enum DepAccTypes
	{
		/// <summary>
		/// Клиентский счет
		/// </summary>
		C,

		/// <summary>
		/// Залоговый счет
		/// </summary>
		O,

		/// <summary>
		/// Торговый счет
		/// </summary>
		T,

		/// <summary>
		/// Контрольный счет
		/// </summary>
		Z,

		/// <summary>
		/// Неторговый счет
		/// </summary>
		H,

		/// <summary>
		/// Обособленный счет
		/// </summary>
		I,

		/// <summary>
		/// Счет для учета результатов конвертации ценных бумаг.
		/// </summary>
		D,

		/// <summary>
		/// Счет запрещенных переводов
		/// </summary>
		S,
	}

	public enum MktLimits
	{
		/// <summary>
		/// Рыночный уровень контроля цены
		/// </summary>
		M,

		/// <summary>
		/// Уровень контроля цены по заявке
		/// </summary>
		L,

		/// <summary>
		/// Контроль цены по сделке
		/// </summary>
		C
	}

	public enum MMOrders
	{
		M,

		S
	}

	public enum MMQuoteTypes
	{
		N,

		A,

		B
	}

	public enum MMTypes
	{
		M,

		S
	}

	public enum OwnClis
	{
		A,

		B,

		C,

		D
	}

	/// <summary>
	/// Values are positional: S1 to S9 are 0 to 8, A is 9, and F, declared after H, is 16, so
	/// letter order and value order differ. An unset field reads as S1.
	/// </summary>
	public enum SecTypes
	{
		/// <summary>
		/// Обычные акции.
		/// </summary>
		S1,

		/// <summary>
		/// Привилегированные акции
		/// </summary>
		S2,

		/// <summary>
		/// ОФЗ.
		/// </summary>
		S3,

		/// <summary>
		/// Государственные облигации г.Москвы.
		/// </summary>
		S4,

		/// <summary>
		/// Корпоративные облигации.
		/// </summary>
		S5,

		/// <summary>
		/// Региональные облигации.
		/// </summary>
		S6,

		/// <summary>
		/// Индексные облигации Московской биржи (ржд, газпром)
		/// </summary>
		S7,

		/// <summary>
		/// Еврооблигации рф
		/// </summary>
		S8,

		/// <summary>
		/// Облигации мос.биржи
		/// </summary>
		S9,

		/// <summary>
		/// Корпоративные облигации.
		/// </summary>
		A,

		/// <summary>
		/// Облигации в USD.
		/// </summary>
		B,

		/// <summary>
		/// ОФЗ (разрешены к торговле для нерезидентов и номинальных держателей-нерезидентов)
		/// </summary>
		C,

		/// <summary>
		/// Облигации в EUR.
		/// </summary>
		D,

		/// <summary>
		/// Евробомбы внешние (заем 2012 г.)
		/// </summary>
		E,

		/// <summary>
		/// Паи паевых инвестиционных фондов.
		/// </summary>
		G,

		/// <summary>
		/// Расписки иностранных эмитентов (депозитарные расписки)
		/// </summary>
		H,

		/// <summary>
		/// Регионального займы
		/// </summary>
		F,

		/// <summary>
		/// Еврооблигации внутренние
		/// </summary>
		I,
	}
}
