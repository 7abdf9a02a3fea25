// Stand-in for StockSharp.Messages' Sides: the side of an order or a quote (the newer name of OrderDirections).
namespace StockSharp.Messages
{
	public enum Sides
	{
		Buy,
		Sell,
	}
}
