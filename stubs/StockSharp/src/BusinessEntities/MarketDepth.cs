// Stand-in for StockSharp.BusinessEntities' MarketDepth: an order book, bids best (highest) first, asks best (lowest) first.
namespace StockSharp.BusinessEntities
{
	using System;
	using System.Collections.Generic;
	using System.Linq;

	public partial class MarketDepth
	{
		public MarketDepth(Security security)
		{
			Security = security;
		}

		public Security Security { get; }
		public Quote[] Bids { get; private set; } = new Quote[0];
		public Quote[] Asks { get; private set; } = new Quote[0];

		public MarketDepth Update(IEnumerable<Quote> bids, IEnumerable<Quote> asks, bool isSorted, DateTime lastChangeTime)
		{
			Bids = (isSorted ? bids : bids.OrderByDescending(q => q.Price)).ToArray();
			Asks = (isSorted ? asks : asks.OrderBy(q => q.Price)).ToArray();
			return this;
		}
	}
}
