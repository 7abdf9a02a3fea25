using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using IXRIVO.DDEServer;
using IXRIVO.Internal;
using NDde.Client;
using Xunit;

namespace IXRIVO.Tests
{
    /// <summary>Rules the jobs rest on, tried in this process.</summary>
    public class RuleTests
    {
        [Fact]
        public void TimesAndColoursConvertBetweenClientAndTerminal()
        {
            DateTime t = new DateTime(2000, 1, 1, 0, 1, 30, 900);
            // Midnight of 2000-01-01 is 946684800 s after 1970-01-01; adding 1 min 30 s gives
            // 946684890, and the 900 ms are dropped, as the round trip on the next line shows.
            Assert.Equal(946684890, MT4.toMtTime(t));
            Assert.Equal(t.AddMilliseconds(-900), MT4.toNetTime(MT4.toMtTime(t)));
            // NullDateTime and a date before 1970 both become 0 rather than a negative count.
            Assert.Equal(0, MT4.toMtTime(MT4.NullDateTime));
            Assert.Equal(0, MT4.toMtTime(new DateTime(1969, 12, 31)));
            Assert.Equal(new DateTime(1970, 1, 2), Server.toNetTime(86400));

            // Red goes to the low byte and blue to the high byte: R 0x12, G 0x34, B 0x56 give
            // 0x563412.
            int bgr = MT4.toMtColor(Color.FromArgb(0x12, 0x34, 0x56));
            Assert.Equal(0x563412, bgr);
            // The reverse conversion returns an opaque colour, alpha 255.
            Color back = Server.toNetColor(bgr);
            Assert.Equal(new[] { 255, 0x12, 0x34, 0x56 }, new int[] { back.A, back.R, back.G, back.B });
        }

        [Fact]
        public void AClientWithoutATerminalFailsOnConnect()
        {
            // FreePort returns a loopback port whose listener has just stopped, so nothing answers
            // there and the MT4 constructor itself throws.
            Exception e = Assert.ThrowsAny<Exception>(() => new MT4("127.0.0.1", StandIn.FreePort()));
            Assert.Contains("Unable connect", e.Message);
        }
        /// <summary>A thread standing in for the terminal side of a ServerData, answering every request with reply.</summary>
        private static Thread answer(ServerData data, Func<RequestClass, object> reply, CancellationToken stop)
        {
            // The token is checked only between calls to waitRequest; the thread is a background
            // one, so it cannot keep the process alive.
            Thread t = new Thread(() =>
            {
                while (!stop.IsCancellationRequested)
                    if (data.waitRequest())
                        data.setResponse(reply(data.Request));
            }) { IsBackground = true };
            t.Start();
            return t;
        }

        [Fact]
        public void ARequestWaitsForTheTerminalsReplyOrTimesOut()
        {
            // Negative ids are never TCP ports, so these instances stay apart from the one
            // Server.initInstance makes for its port.
            ServerData unanswered = ServerData.get(-1000);
            unanswered.ResponseTimeOut = 200;
            Assert.Equal("Response timeout", Assert.Throws<Exception>(() => unanswered.Bid()).Message);

            ServerData data = ServerData.get(-1001);

            ConcurrentQueue<RequestClass> seen = new ConcurrentQueue<RequestClass>();
            using (CancellationTokenSource stop = new CancellationTokenSource())
            {
                // Every request is recorded; only iBarShift1 gets a value, and every other type
                // gets null.
                answer(data, r => { seen.Enqueue(r); return r.Type == RequestType.iBarShift1 ? (object)7 : null; }, stop.Token);
                Assert.Equal(7, data.iBarShift("EURUSD", 60, 1000));
                RequestClass shift;
                seen.TryDequeue(out shift);
                // The three arguments travel in call order as the request's parameters.
                Assert.Equal(new object[] { "EURUSD", 60, 1000 }, shift.Parameters.ToArray());

                // Only MarketInfo retries a null reply, ten times.
                Assert.Equal("Response is null", Assert.Throws<Exception>(() => data.Ask()).Message);
                // Removes the Ask request, so the queue then holds what MarketInfo sends.
                seen.TryDequeue(out shift);
                Exception e = Assert.Throws<Exception>(() => data.MarketInfo("EURUSD", 9));
                Assert.Equal("Response is null after 10 attemtps", e.Message);
                // Ten MarketInfo requests show one request per attempt.
                Assert.Equal(10, seen.Count(r => r.Type == RequestType.MarketInfo));
                stop.Cancel();
            }

            // A reply that comes after its call timed out is not taken as the reply of the next call.
            ServerData late = ServerData.get(-1003);
            late.ResponseTimeOut = 500;
            using (CancellationTokenSource stop = new CancellationTokenSource())
            {
                // iBars is answered after 700 ms, past its 500 ms time-out; its late 1 arrives
                // while iBarShift waits, and iBarShift still gets its own 7 about 300 ms into its
                // wait.
                answer(late, r => { Thread.Sleep(r.Type == RequestType.iBars ? 700 : 100); return r.Type == RequestType.iBars ? 1 : 7; }, stop.Token);
                Assert.Equal("Response timeout", Assert.Throws<Exception>(() => late.iBars("EURUSD", 60)).Message);
                Assert.Equal(7, late.iBarShift("EURUSD", 60, 1000));
                stop.Cancel();
            }
        }

        [Fact]
        public void AQuoteIsDoneAtOnceUnlessAnOnQuoteClientRuns()
        {
            ServerData data = ServerData.get(-1002);
            // With no on-quote client running, setOnQuote marks the quote done at once.
            data.setOnQuote();
            Assert.True(data.OnQuoteDone);
            data.OnQuoteClientRunning = true;
            data.setOnQuote();
            Assert.False(data.OnQuoteDone);
            // With one running, the quote stays pending and waitOnQuote(10) sees the signal only
            // once; the second wait times out.
            Assert.True(data.waitOnQuote(10));
            Assert.False(data.waitOnQuote(10));
            data.OnQuoteDone = true;
            Assert.True(data.OnQuoteDone);
        }

        [Fact]
        public void AServerPortServesOneTerminalAtATime()
        {
            int port = StandIn.FreePort();
            int id = Server.initInstance(port, false, false);
            // While the first server holds the port, a second initInstance on it throws; after
            // close the port can be taken again.
            Assert.Equal("Just one instance allowed.", Assert.Throws<Exception>(() => Server.initInstance(port, true, false)).Message);
            Server.getInstance(id).close();
            Assert.Equal(id, Server.initInstance(port, true, false));
            // With the second argument true, the port's ServerData reports OnQuoteMode.
            Assert.True(ServerData.get(port).OnQuoteMode);
            Server.getInstance(id).close();
        }

        [Fact]
        public void DailyBarsRunFromOneTwentyOClockToTheNext()
        {
            // Hourly bars, newest first, from 23:00 back over three days; their times are on the
            // terminal's clock, which the server time passed along makes the reference clock.
            int n = 72, newest = MT4.toMtTime(new DateTime(2024, 1, 10, 23, 0, 0));
            // Bar i starts at 23:00 minus i hours on 2024-01-10, so bar 3 is 20:00 and bar 27 is
            // 20:00 the day before.
            int[] time = Enumerable.Range(0, n).Select(i => newest - i * 3600).ToArray();
            double[] open = Enumerable.Range(0, n).Select(i => 1 + i / 1000.0).ToArray();
            double[] close = open.Select(v => v + 0.0005).ToArray();
            // Highs are 2, except bar 10 at 3 and bar 3 at 7; lows are 0.5, except bar 20 at 0.25
            // and bar 30 at 0.1.
            double[] high = Enumerable.Range(0, n).Select(i => 2 + (i == 10 ? 1 : 0) + (i == 3 ? 5 : 0)).Select(v => (double)v).ToArray();
            double[] low = Enumerable.Range(0, n).Select(i => 0.5 - (i == 20 ? 0.25 : 0) - (i == 30 ? 0.4 : 0)).ToArray();

            string id = "R" + Guid.NewGuid().ToString("N");
            MtDdeServer server = MtDdeServer.get(id);
            server.init("EURUSD");
            // Initialising a symbol a second time throws.
            Assert.Throws<Exception>(() => server.init("EURUSD"));
            ConcurrentDictionary<string, string> daily = new ConcurrentDictionary<string, string>();
            DdeClient[] clients = new[] { "OPEN", "HIGH", "LOW", "CLOSE" }.Select(topic =>
            {
                DdeClient c = new DdeClient("MT4DDE" + id, topic);
                c.Advise += (s, e) => daily[topic] = e.Text;
                c.Connect();
                // Each topic is advised for the EURUSD item in text format 1, hot, with a 3000 ms
                // time-out.
                c.StartAdvise("EURUSD", 1, true, 3000);
                return c;
            }).ToArray();

            server.advise("EURUSD", open, high, low, close, time, MT4.toMtTime(DateTime.UtcNow.AddHours(-5)));
            // Waits until all four topics have delivered a value.
            Assert.True(Wait.Until(() => daily.Count == 4, 5000));
            // Bar 3 opens at 20:00, so the day is bars 4 (19:00) to 27 (20:00 the day before).
            Assert.Equal(close[4], double.Parse(daily["CLOSE"], CultureInfo.InvariantCulture));
            Assert.Equal(open[27], double.Parse(daily["OPEN"], CultureInfo.InvariantCulture));
            // Bar 3's 7 and bar 30's 0.1 fall outside bars 4 to 27, so HIGH is bar 10's 3 and LOW
            // is bar 20's 0.25.
            Assert.Equal(3.0, double.Parse(daily["HIGH"], CultureInfo.InvariantCulture));
            Assert.Equal(0.25, double.Parse(daily["LOW"], CultureInfo.InvariantCulture));
            foreach (DdeClient c in clients)
                c.Disconnect();
        }
    }
}
