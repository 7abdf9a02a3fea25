namespace StockSharp.Micex.Schema
{
	using System;

	/// <summary>
	/// Возможные типы полей.
	/// </summary>
	public enum FieldTypes
	{
		/// <summary>
		/// Текст.
		/// </summary>
		Char,

		/// <summary>
		/// Целочисленные.
		/// </summary>
		/// <example>
		/// <code>
		/// 1234
		/// </code>
		/// </example>
		Integer,

		/// <summary>
		/// Число, в котором целая и дробные части разделены точкой.
		/// </summary>
		/// <example>
		/// <code>
		/// 123.4
		/// </code>
		/// </example>
		Fixed,

		/// <summary>
		/// Числа с плавающей точкой.
		/// </summary>
		/// <example>
		/// <code>
		/// 123.4e28
		/// </code>
		/// </example>
		Float,

		/// <summary>
		/// Дата (в формате YYYYMMDD).
		/// </summary>
		Date,

		/// <summary>
		/// Время - часы и минуты.
		/// </summary>
		Time,

		/// <summary>
		/// Цены.
		/// </summary>
		FloatPoint,
	}

	/// <summary>
	/// Атрибуты описаний таблиц.
	/// </summary>
	public enum TableDescAttributes
	{
		/// <summary>
		/// Таблица является изменяемой (данные загружаются
		/// через секции Inserted, Updated, Deleted), иначе поток только появляется, и приложение работает только с секцией Inserted.
		/// </summary>
		Updateable = 0x00000001,

		/// <summary>
		/// Если этот флаг тоже установлен (требуется FHAS_UPDATES) - данные в таблице надо очищать перед вставкой новой порции (2 и 3 секции потока), иначе - обновлять.
		/// Таблица в этом случае рассматривается как изменяемая.
		/// </summary>
		ClearOrUpdate = 0x00000002,

		/// <summary>
		/// Установка данного флага сообщает, что таблица содержит стакан (и будет загружаться специальным способом).
		/// </summary>
		OrderBook = 0x00000004,
	}
}
