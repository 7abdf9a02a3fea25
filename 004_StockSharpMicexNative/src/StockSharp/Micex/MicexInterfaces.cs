namespace StockSharp.Micex
{
	/// <summary>
	/// Схемы подключения к торговой системе.
	/// </summary>
	public static partial class MicexInterfaces
	{
		/// <summary>
		/// Фондовый рынок (торговая сессия с 10-00).
		/// </summary>
		public const string Stock18 = "IFCBroker_18";

		/// <summary>
		/// Фьючерсный рынок.
		/// </summary>
		public const string Stock19 = "IFCBroker_19";

		/// <summary>
		/// Рынок репо.
		/// </summary>
		public const string Stock20 = "IFCBroker_20";

		/// <summary>
		/// Основной рынок ММВБ.
		/// </summary>
		public const string Stock22 = "IFCBroker_22";

		/// <summary>
		/// Расчётный рынок.
		/// </summary>
		public const string Stock23 = "IFCBroker_23";

		/// <summary>
		/// Основной фондовый рынок (торговая сессия с 7-00).
		/// </summary>
		public const string Stock25 = "IFCBroker_25";

		/// <summary>
		/// Валютный рынок ММВБ (интерфейс 1.8)
		/// </summary>
		public const string Currency18 = "IFC_Broker18";

		/// <summary>
		/// Валютный рынок ММВБ (интерфейс 2.1)
		/// </summary>
		public const string Currency21 = "IFC_Broker21";

		/// <summary>
		/// Валютный рынок ММВБ (интерфейс 2.2)
		/// </summary>
		public const string Currency22 = "IFC_Broker22";

		/// <summary>
		/// Валютный рынок ММВБ (интерфейс 2.4)
		/// </summary>
		public const string Currency24 = "IFC_Broker24";
	}
}
