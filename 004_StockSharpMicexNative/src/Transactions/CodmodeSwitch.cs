namespace StockSharp.Micex.Native.Transactions
{
	/// <summary>
	/// Switching from one CO Discrete Mode of Trading Scheme to another
	/// </summary>
	public class CodmodeSwitch : BaseTransaction
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="CodmodeSwitch"/>.
		/// </summary>
		public CodmodeSwitch()
		{
		}

		/// <summary>
		/// Transaction name.
		/// </summary>
		public override string Name
		{
			// The transaction carries no fields of its own, so the name alone identifies the
			// request.
			get { return "CodmodeSwitch"; }
		}
	}
}
