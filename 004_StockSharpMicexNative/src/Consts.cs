/*
 * Declares two enums of short code members, numbered from zero in declaration order, so reordering
 * changes their values.
 */
namespace StockSharp.Micex.Native
{
	public enum Languages
	{
		R,

		E,

		U,
	}

	public enum IndexIndicators
	{
		S0,

		S1,
	}
}
