/*
 * A parent strategy that, when started, adds one child MarketQuotingStrategy buying Volume at the
 * best price offset by one price step. If it is already stopping, it cancels active orders instead
 * of quoting.
 */
using StockSharp.Algo;
using StockSharp.Algo.Strategies;
using StockSharp.Algo.Strategies.Quoting;
using StockSharp.BusinessEntities;
using StockSharp.Logging;
using StockSharp.Messages;

namespace Sample
{
    class MyStrategy : Strategy
    {
        public MyStrategy()
        {

        }

        protected override void OnStarted()
        {
            // The child is added before base.OnStarted runs.
            Process();
            base.OnStarted();
        }

        private void Process()//при запуске стажи
        {
            if (ProcessState == ProcessStates.Stopping)
            {
                CancelActiveOrders();
                return;
            }
            OpenPositionQuoting(Sides.Buy, Volume);
        }

        private void OpenPositionQuoting(Sides side, decimal volume)
        {
            // With atomic re-register off, each requote is done as a cancel followed by a new
            // order. Both offsets equal one Security.PriceStep.
            QuotingStrategy childStrategy =
                new MarketQuotingStrategy(side, volume)
                {
                    IsSupportAtomicReRegister = false,
                    BestPriceOffset = Security.PriceStep,
                    PriceOffset = Security.PriceStep,
                    PriceType = MarketPriceTypes.Following,
                    LogLevel = LogLevels.Debug
                };
            ChildStrategies.Add(childStrategy);
        }

    }
}
