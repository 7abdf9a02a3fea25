namespace StockSharp.Micex.Native.Transactions
{
	/// <summary>
	/// Транзакция для сервера спота.
	/// </summary>
	public abstract class BaseTransaction
	{
		/// <summary>
		/// Subclasses return the exchange transaction code, which must match exactly.
		/// </summary>
		public abstract string Name { get; }
	}
}
