namespace StockSharp.Micex
{
	using StockSharp.Messages;

	public partial class MicexMessageAdapter
	{
		/// <summary>
		/// Индикатор поддержки <see cref="MicexMessageAdapter"/> порфелей и позиций.
		/// </summary>
		protected override sealed bool IsSupportNativePortfolioLookup => true;

		/// <summary>
		/// Индикатор поддержки <see cref="MicexMessageAdapter"/> инструментов.
		/// </summary>
		protected override sealed bool IsSupportNativeSecurityLookup => true;

	}
}
