// Stand-in for StockSharp's quoting strategies (StockSharp.Algo.Strategies.Quoting): their settings and the filtered
// quotes a quoting strategy prices from; no quoting engine (nothing registers or moves the quoting order here).
namespace StockSharp.Algo.Strategies.Quoting
{
	using System.Collections.Generic;
	using System.Linq;

	using StockSharp.BusinessEntities;
	using StockSharp.Messages;

	public enum MarketPriceTypes
	{
		Following,
		Opposite,
		Middle,
	}

	public abstract class QuotingStrategy : Strategy
	{
		protected QuotingStrategy(Sides quotingDirection, decimal quotingVolume)
		{
			QuotingDirection = quotingDirection;
			Volume = quotingVolume;
		}

		protected QuotingStrategy(Order order)
			: this(order.Direction == OrderDirections.Buy ? Sides.Buy : Sides.Sell, order.Volume)
		{
			Security = order.Security;
			Portfolio = order.Portfolio;
		}

		public Sides QuotingDirection { get; }
		public bool IsSupportAtomicReRegister { get; set; }

		/// <summary>The price to quote at, null when there is none.</summary>
		protected abstract decimal? BestPrice { get; }

		/// <summary>
		/// The side's quotes of the security's order book, best first, less the balance of the strategy's own active
		/// orders at each price; levels left empty are dropped.
		/// </summary>
		protected IEnumerable<Quote> GetFilteredQuotes(Sides side)
		{
			var depth = Trader.GetMarketDepth(Security);
			var direction = side == Sides.Buy ? OrderDirections.Buy : OrderDirections.Sell;
			var own = ActiveOrders().Where(o => o.Direction == direction).ToLookup(o => o.Price, o => o.Balance);
			return (side == Sides.Buy ? depth.Bids : depth.Asks)
				.Select(q => new Quote { Price = q.Price, Volume = q.Volume - own[q.Price].Sum() })
				.Where(q => q.Volume > 0)
				.ToArray();
		}
	}

	public class BestByPriceQuotingStrategy : QuotingStrategy
	{
		public BestByPriceQuotingStrategy(Sides quotingDirection, decimal quotingVolume)
			: base(quotingDirection, quotingVolume)
		{
		}

		public BestByPriceQuotingStrategy(Order order, Unit bestPriceOffset)
			: base(order)
		{
			BestPriceOffset = bestPriceOffset;
		}

		public Unit BestPriceOffset { get; set; } = new Unit();

		protected override decimal? BestPrice => GetFilteredQuotes(QuotingDirection).FirstOrDefault()?.Price;
	}

	public class MarketQuotingStrategy : BestByPriceQuotingStrategy
	{
		public MarketQuotingStrategy(Sides quotingDirection, decimal quotingVolume)
			: base(quotingDirection, quotingVolume)
		{
		}

		public Unit PriceOffset { get; set; } = new Unit();
		public MarketPriceTypes PriceType { get; set; }
	}
}
