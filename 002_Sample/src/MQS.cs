/*
 * A quoting strategy that takes its target price from the best quote on its own side of the book,
 * shifted by a configurable offset. Both constructors register PriceType and PriceOffset as
 * strategy parameters, and the properties read and write through those parameters. BestPrice
 * overrides the base class's price source with this calculation.
 */
using System;
using System.Linq;

using StockSharp.Algo;
using StockSharp.Algo.Strategies;
using StockSharp.Algo.Strategies.Quoting;
using StockSharp.BusinessEntities;
using StockSharp.Logging;
using StockSharp.Messages;

namespace Sample
{
    public class MQS : BestByPriceQuotingStrategy
    {
        private readonly StrategyParam<MarketPriceTypes> _priceType;
        private readonly StrategyParam<Unit> _priceOffset;

        /// <summary>
        /// Starts with Following pricing and a default-constructed Unit as the offset.
        /// </summary>
        public MQS(Sides quotingDirection, decimal quotingVolume)
            : base(quotingDirection, quotingVolume)
        {
            _priceType = this.Param("PriceType", MarketPriceTypes.Following);
            _priceOffset = this.Param("PriceOffset", new Unit());
        }

        /// <summary>
        /// Quotes around an existing order: bestPriceOffset goes to the base class, and priceOffset
        /// becomes the PriceOffset parameter.
        /// </summary>
        public MQS(Order order, Unit bestPriceOffset, Unit priceOffset)
            : base(order, bestPriceOffset)
        {
            _priceType = this.Param("PriceType", MarketPriceTypes.Following);
            _priceOffset = this.Param("PriceOffset", priceOffset);
        }

        public MarketPriceTypes PriceType
        {
            get { return _priceType.Value; }
            set { _priceType.Value = value; }
        }

        public Unit PriceOffset
        {
            get { return _priceOffset.Value; }
            set { _priceOffset.Value = value; }
        }

        /// <summary>
        /// Only Following is handled. The first filtered quote on QuotingDirection gives the price,
        /// or 0 when the book side is empty. Any other PriceType throws.
        /// </summary>
        protected override decimal? BestPrice
        {
            get
            {
            	Unit bestPrice;
                switch (PriceType)
                {
                    case MarketPriceTypes.Following:
                        var bestQuote = GetFilteredQuotes(QuotingDirection).FirstOrDefault();
                        bestPrice = bestQuote != null ? bestQuote.Price : 0;
                        var priceOffset = PriceOffset;

                        if (priceOffset != null)
						{
			                // With no quote, 0 is returned at once, so an offset is never applied
			                // to an empty book.
			                if(bestPrice == 0) return 0;

			                // The shift is computed relative to QuotingDirection and Security, as
			                // the library's ApplyOffset defines it.
			                bestPrice = bestPrice.ApplyOffset(QuotingDirection, priceOffset, Security);
						}
                        
                        break;
                        
                    default:
                        throw new ArgumentOutOfRangeException();
                }
                return (decimal)bestPrice;
            }
        }
    }
}
