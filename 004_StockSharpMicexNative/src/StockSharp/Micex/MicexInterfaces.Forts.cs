namespace StockSharp.Micex
{
	using StockSharp.Micex.Native;

	public static partial class MicexInterfaces
	{
		/// <summary>
		/// Срочный рынок: the interface whose positions come from the account balance table.
		/// </summary>
		public const string FORTS = MicexFortsConstants.DefaultInterface;
	}
}
