namespace StockSharp.Micex
{
	using Ecng.ComponentModel;

	using StockSharp.Localization;

	/// <summary>
	/// Тип соединения со шлюзом MICEX.
	/// </summary>
	public enum ConnectionTypes
	{
		/// <summary>
		/// По мосту.
		/// </summary>
		[EnumDisplayNameLoc(LocalizedStrings.Str3404Key)]
		Bridge,

		/// <summary>
		/// Колокация.
		/// </summary>
		[EnumDisplayName("Colocation")]
		Embedded,
	}

	/// <summary>
	/// Режим сжатия.
	/// </summary>
	public enum CompressionLevels
	{
		/// <summary>
		/// Не использовать.
		/// </summary>
		[EnumDisplayNameLoc("Str1658")]
		None,

		/// <summary>
		/// ZLib
		/// </summary>
		[EnumDisplayNameLoc(LocalizedStrings.Str3406Key)]
		ZLib,

		/// <summary>
		/// BZip
		/// </summary>
		[EnumDisplayNameLoc(LocalizedStrings.Str3407Key)]
		BZip,
	}

	/// <summary>
	/// Типы кодов сделок.
	/// </summary>
	public enum MicexCommentFields
	{
		/// <summary>
		/// Не использовать.
		/// </summary>
		[EnumDisplayName("")]
		None,

		/// <summary>
		/// Внутренний код.
		/// </summary>
		[EnumDisplayNameLoc(LocalizedStrings.Str135Key)]
		BrokerRef,

		/// <summary>
		/// Внешний код.
		/// </summary>
		[EnumDisplayNameLoc(LocalizedStrings.CodeKey)]
		ExtRef,
	}
}
