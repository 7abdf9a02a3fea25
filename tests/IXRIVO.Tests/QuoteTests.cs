using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using NDde;
using NDde.Client;
using Xunit;

namespace IXRIVO.Tests
{
    /// <summary>Quotes from a ticking stand-in: through remoting (OnQuote) and through DDE (MT4DDE).</summary>
    public class QuoteTests
    {
        [Fact]
        public void GetQuoteAndOnQuoteFollowTheTerminalsTicks()
        {
            using (StandIn terminal = new StandIn("--onquote --tick 100"))
            {
                MT4 mt4 = terminal.Connect();
                Assert.True(mt4.OnQuoteMode);
                Quote q = mt4.GetQuote("GBPUSD");
                Assert.Equal(30 * 0.00001, q.Ask - q.Bid, 8);

                // The handler's own request is answered while the terminal waits for it to finish.
                List<double> bids = new List<double>();
                // A handler that fails once doesn't end the polling.
                mt4.OnQuote += (s, e) => { lock (bids) { bids.Add(((MT4)s).Bid); if (bids.Count == 1) throw new InvalidOperationException("a handler's fault"); } };
                try
                {
                    Assert.True(Wait.Until(() => { lock (bids) return bids.Count >= 3; }, 5000));
                }
                finally
                {
                    mt4.OnQuoteStop();
                }
                // A round that began as the stop came in may still deliver one quote.
                System.Threading.Thread.Sleep(700);
                int seen;
                lock (bids)
                {
                    Assert.True(bids.Distinct().Count() > 1);
                    seen = bids.Count;
                }
                System.Threading.Thread.Sleep(700);
                lock (bids) Assert.Equal(seen, bids.Count);
            }
        }

        [Fact]
        public void Mt4DdeReceivesTheQuotesTheTerminalAdvises()
        {
            string id = "T" + Guid.NewGuid().ToString("N");
            using (StandIn terminal = new StandIn("--tick 100 --dde " + id))
            {
                // A script may use both clients at once.
                MT4 mt4 = terminal.Connect();
                MT4DDE dde = new MT4DDE(id);
                ConcurrentQueue<QuoteEventArgs> quotes = new ConcurrentQueue<QuoteEventArgs>();
                dde.OnQuote += (s, e) => quotes.Enqueue(e);
                dde.Connect();
                dde.Subscribe("EURUSD");
                Assert.True(Wait.Until(() => quotes.Count >= 2, 5000));
                dde.Unubscribe("EURUSD");
                int seen = quotes.Count;
                Assert.All(quotes, q => Assert.Equal("EURUSD", q.Symbol));
                Assert.All(quotes, q => Assert.Equal(0.0002, q.Ask - q.Bid, 8));
                System.Threading.Thread.Sleep(300);
                Assert.Equal(seen, quotes.Count);

                // Only symbols the terminal initialised can be advised.
                Assert.Throws<DdeException>(() => dde.Subscribe("NOSUCH"));
                dde.Disconnect();
                // Without quote mode there is no polling to stop; OnQuoteStop only tells the terminal.
                mt4.OnQuoteStop();

                // The daily close comes from the terminal's hourly bars.
                DdeClient daily = new DdeClient("MT4DDE" + id, "CLOSE");
                ConcurrentQueue<string> closes = new ConcurrentQueue<string>();
                daily.Advise += (s, e) => closes.Enqueue(e.Text);
                daily.Connect();
                daily.StartAdvise("EURUSD", 1, true, 3000);
                Assert.True(Wait.Until(() => closes.Count > 0, 5000));
                double[] hourly = mt4.GetSeries(SeriesMode.CLOSE, "EURUSD", Timeframe.H1);
                string first;
                closes.TryPeek(out first);
                Assert.Contains(double.Parse(first, CultureInfo.InvariantCulture), hourly);
                daily.Disconnect();
            }
        }
    }
}
