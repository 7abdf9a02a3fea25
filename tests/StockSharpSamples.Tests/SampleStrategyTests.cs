/*
 * Runs Sample.MyStrategy and MQS against a QuikTrader that never connects, with its market depth
 * filled by hand. PricedMqs exposes MQS's BestPrice so the price can be checked for each side and
 * offset. xUnit builds a new class instance for every test, so each test starts with its own
 * trader and security.
 */
using System;
using System.Linq;

using Sample;

using StockSharp.Algo.Strategies;
using StockSharp.Algo.Strategies.Quoting;
using StockSharp.BusinessEntities;
using StockSharp.Messages;
using StockSharp.Quik;

using Xunit;

namespace StockSharpSamples.Tests
{
    public class SampleStrategyTests
    {
        private readonly QuikTrader _trader = new QuikTrader();
        private readonly Security _security = new Security { Id = "HALS@TQBR", Code = "HALS", PriceStep = 0.5m };

        /// <summary>MQS with its BestPrice readable, on the test's connector and security.</summary>
        private sealed class PricedMqs : MQS
        {
            /// <summary>
            /// The base takes the side and a volume of 1; the connector and security are then set
            /// directly, with no parent strategy.
            /// </summary>
            public PricedMqs(Sides side, QuikTrader trader, Security security)
                : base(side, 1)
            {
                Connector = trader;
                Security = security;
            }

            public decimal? Price => BestPrice;
        }

        /// <summary>
        /// Takes flat price, volume pairs; the integer division drops an odd trailing value.
        /// </summary>
        private static Quote[] Quotes(params decimal[] priceVolumePairs) =>
            Enumerable.Range(0, priceVolumePairs.Length / 2)
                .Select(i => new Quote { Price = priceVolumePairs[2 * i], Volume = priceVolumePairs[2 * i + 1] }).ToArray();

        [Fact]
        public void MyStrategyStartAddsOneMarketQuotingChildBuyingVolumeAtPriceStepOffsets()
        {
            // The strategy type is found by name in the sample assembly and created through a
            // parameterless constructor.
            var strategy = (Strategy)Activator.CreateInstance(typeof(MQS).Assembly.GetType("Sample.MyStrategy"));
            strategy.Connector = _trader;
            strategy.Security = _security;
            strategy.Portfolio = new Portfolio { Name = "SPBFUT00AAA" };
            strategy.Volume = 3;

            strategy.Start();

            var child = Assert.IsType<MarketQuotingStrategy>(Assert.Single(strategy.ChildStrategies));
            Assert.Equal(Sides.Buy, child.QuotingDirection);
            Assert.Equal(3, child.Volume);
            // Both offsets equal the security's PriceStep of 0.5.
            Assert.Equal(new Unit(0.5m), child.BestPriceOffset);
            Assert.Equal(new Unit(0.5m), child.PriceOffset);
            Assert.Equal(MarketPriceTypes.Following, child.PriceType);
            Assert.Same(_security, child.Security);
            Assert.Same(strategy.Portfolio, child.Portfolio);
            Assert.Equal(ProcessStates.Started, child.ProcessState);
        }

        [Fact]
        public void MqsBestPriceIsTheFirstQuoteShiftedByTheOffset()
        {
            // Bids 99.5 and 100 and asks 101.5 and 101 are passed out of order; the prices below
            // come from the best bid 100 and the best ask 101.
            _trader.GetMarketDepth(_security).Update(Quotes(99.5m, 2, 100, 5), Quotes(101.5m, 1, 101, 4), false, DateTime.Now);
            var buy = new PricedMqs(Sides.Buy, _trader, _security) { PriceOffset = new Unit(1, UnitTypes.Step) };
            var sell = new PricedMqs(Sides.Sell, _trader, _security) { PriceOffset = new Unit(1, UnitTypes.Percent) };

            // Buy: 100 plus one step of 0.5 gives 100.5. Sell: 101 less 1 % of 101 (1.01) gives
            // 99.99.
            Assert.Equal(100.5m, buy.Price);
            Assert.Equal(99.99m, sell.Price);
        }

        [Fact]
        public void MqsBestPriceIsZeroOnAnEmptySideAndRefusesOtherPriceTypes()
        {
            _trader.GetMarketDepth(_security).Update(Quotes(100, 5), Quotes(), true, DateTime.Now);

            // With no asks, the sell side's price is 0 whether or not an offset is set.
            Assert.Equal(0m, new PricedMqs(Sides.Sell, _trader, _security) { PriceOffset = 0.5m }.Price);
            Assert.Equal(0m, new PricedMqs(Sides.Sell, _trader, _security) { PriceOffset = null }.Price);

            // Opposite is not handled, so reading the price throws.
            var opposite = new PricedMqs(Sides.Buy, _trader, _security) { PriceType = MarketPriceTypes.Opposite };
            Assert.Throws<ArgumentOutOfRangeException>(() => opposite.Price);
        }
    }
}
