namespace StockSharp.Micex.Native
{
	/// <summary>
	/// Возможные ошибки интерфейса
	/// </summary>
	public enum ApiErrorCodes
	{
		/// <summary>
		/// ОК
		/// </summary>
		Ok = 0,

		/// <summary>
		/// Ошибка настроек интерфейса (INI-файла)
		/// </summary>
		Config = -1,

		/// <summary>
		/// Сервер не запущен
		/// </summary>
		ServerUnavailable = -2,

		/// <summary>
		/// Ошибка записи в лог-файл
		/// </summary>
		LogError = -3,

		/// <summary>
		/// Неправильный хэндл соединения
		/// </summary>
		InvalidConnection = -4,

		/// <summary>
		/// Нет соединения
		/// </summary>
		NotConnected = -5,

		/// <summary>
		/// Ошибка записи в сокет
		/// </summary>
		Write = -6,

		/// <summary>
		/// Ошибка чтения из сокета
		/// </summary>
		Read = -7,

		/// <summary>
		/// Ошибка TSMR
		/// </summary>
		Tsmr = -8,

		/// <summary>
		/// Ошибка выделения памяти
		/// </summary>
		NoMemory = -9,

		/// <summary>
		/// Ошибка zlib-сжатия
		/// </summary>
		Zlib = -10,

		/// <summary>
		/// Попытка создать транзакцию, когда существует другая транзакция в процессе разбора
		/// </summary>
		PktInProgress = -11,

		/// <summary>
		/// Попытка донести данные для неначатой транзакции
		/// </summary>
		PktNotStarted = -12,

		/// <summary>
		/// Фатальная ошибка (сервер был остановлен)
		/// </summary>
		FatalError = -13,

		/// <summary>
		/// Неправильный хэндл транзакции
		/// </summary>
		InvalidHandle = -14,

		/// <summary>
		/// Нет сигнала DSR
		/// </summary>
		DsrOff = -15,

		/// <summary>
		/// Неопределенная ошибка
		/// </summary>
		Unknown = -16,

		/// <summary>
		/// Попытка установить соединение от имени одного сервера в рамках процесса, который уже представляет другой сервер
		/// </summary>
		BadPtr = -17,

		/// <summary>
		/// Транзакции отвергнуты сервером (обычно утреннее оффлайновое обновление клиентской части)
		/// </summary>
		TransactionRejected = -18,

		/// <summary>
		/// Торговая система недоступна
		/// </summary>
		TradingSystemUnavailable = -19,

		/// <summary>
		/// Не выполнен вход в Торговую Систему
		/// </summary>
		NotLoggedIn = -20,

		/// <summary>
		/// Клиентская и серверная версия не совпадают
		/// </summary>
		WrongVersion = -21,

		/// <summary>
		/// Ошибка при входе в ТС
		/// </summary>
		Logon = -30,

		/// <summary>
		/// Клиентский процесс не успевает читать транзакции с сервера
		/// </summary>
		TooSlowConnection = -31,

		/// <summary>
		/// Ошибки MS Crypto API
		/// </summary>
		CryptoError = -32,

		/// <summary>
		/// Ошибка создания потока
		/// </summary>
		ThreadError = -33,

		/// <summary>
		/// Функция не реализована
		/// </summary>
		NotImplemented = -34,

		/// <summary>
		/// Нормальное завершение процесса потока
		/// </summary>
		Abandoned = -35,
	}
}
