/*
 * Runs each group of MT4 calls against a live terminal through the shared TerminalFixture. The
 * "terminal" collection makes xUnit run these tests one after another on that one fixture. Orders,
 * global variables, chart objects and the last error therefore carry over between tests, and each
 * test takes its own baseline first. Expected values are mostly derived from other calls, such as
 * series data, instead of fixed prices. That way the checks hold for whatever quotes the terminal
 * has.
 */
using System;
using System.Drawing;
using System.Linq;
using Xunit;

namespace IXRIVO.Tests
{
    /// <summary>One test per job group, each through MT4, remoting, ServerMethods/ServerData and Server to the stand-in process.</summary>
    [Collection("terminal")]
    public class TerminalJobTests
    {
        /// <summary>
        /// Kept for the terminal's print log; Mt4 is the shared client connection.
        /// </summary>
        private readonly TerminalFixture F;
        private readonly MT4 Mt4;

        public TerminalJobTests(TerminalFixture f)
        {
            F = f;
            Mt4 = f.Mt4;
        }

        [Fact]
        public void SeriesArraysAndIndexersAgree()
        {
            // A count limits the copy to the newest bars; leaving it out, as for high, copies the
            // whole history.
            double[] close = Mt4.GetSeries(SeriesMode.CLOSE, "EURUSD", Timeframe.H1, 10);
            double[] high = Mt4.GetSeries(SeriesMode.HIGH, "EURUSD", Timeframe.H1);
            DateTime[] time = Mt4.GetTimeSeries("EURUSD", Timeframe.H1, 20);

            Assert.Equal(10, close.Length);
            Assert.Equal(Mt4.iBars("EURUSD", Timeframe.H1), high.Length);
            Assert.Equal(Mt4.Bars, high.Length);
            Assert.Equal(close[3], Mt4.iClose("EURUSD", Timeframe.H1, 3));
            Assert.Equal(close[3], Mt4.Close[3]);
            Assert.Equal(high[4], Mt4.High[4]);
            Assert.Equal(Mt4.iLow("EURUSD", Timeframe.H1, 2), Mt4.Low[2]);
            Assert.Equal(Mt4.iOpen("EURUSD", Timeframe.H1, 2), Mt4.Open[2]);
            Assert.Equal(Mt4.iVolume("EURUSD", Timeframe.H1, 2), Mt4.Volume[2]);
            Assert.Equal(time[5], Mt4.iTime("EURUSD", Timeframe.H1, 5));
            Assert.Equal(time[5], Mt4.Time[5]);
            // Index 0 is the newest bar, so a higher index is an older bar, one hour earlier on
            // H1.
            Assert.Equal(TimeSpan.FromHours(1), time[4] - time[5]);
            Assert.Equal(5, Mt4.iBarShift("EURUSD", Timeframe.H1, time[5]));
            // A time inside a bar maps to the bar that contains it; with exact matching, the same
            // time gives -1 because no bar opens then.
            Assert.Equal(5, Mt4.iBarShift("EURUSD", Timeframe.H1, time[5].AddMinutes(30)));
            Assert.Equal(-1, Mt4.iBarShift("EURUSD", Timeframe.H1, time[5].AddMinutes(30), true));

            // Ten bars from index 2 are searched, indices 2 to 11. OrderByDescending is stable, so
            // a tie is won by the lowest index, as it is in Array.IndexOf below.
            int highest = Mt4.iHighest("EURUSD", Timeframe.H1, SeriesMode.HIGH, 10, 2);
            Assert.Equal(Enumerable.Range(2, 10).OrderByDescending(i => high[i]).First(), highest);
            double[] low = Mt4.GetSeries(SeriesMode.LOW, "EURUSD", Timeframe.H1);
            Assert.Equal(Array.IndexOf(low, low.Min()), Mt4.iLowest("EURUSD", Timeframe.H1, SeriesMode.LOW));
            // TIME cannot be read as a double series; times come from GetTimeSeries.
            Assert.Throws<Exception>(() => Mt4.GetSeries(SeriesMode.TIME, "EURUSD", Timeframe.H1, 5));
        }

        [Fact]
        public void PredefinedAndChartValuesDescribeTheChart()
        {
            Assert.Equal("EURUSD", Mt4.Symbol());
            Assert.Equal(Timeframe.H1, Mt4.Period());
            Assert.Equal(5, Mt4.Digits);
            // Five digits give a point of 0.00001.
            Assert.Equal(0.00001, Mt4.Point, 10);
            // The spread between Ask and Bid is 20 points.
            Assert.Equal(20 * Mt4.Point, Mt4.Ask - Mt4.Bid, 8);
            Assert.Equal(Mt4.Close[0], Mt4.Bid);
            Mt4.RefreshRates();
            // The first call above takes any pending update, so with no new tick this one returns
            // false.
            Assert.False(Mt4.RefreshRates());
            Assert.NotEqual(0, Mt4.WindowHandle("EURUSD", Timeframe.H1));
            // A symbol with no open chart has handle 0.
            Assert.Equal(0, Mt4.WindowHandle("GBPUSD", Timeframe.H1));
            Assert.Equal(1, Mt4.WindowsTotal());
            Assert.True(Mt4.WindowIsVisible(0));
            Assert.Equal(-1, Mt4.WindowFind("no such indicator"));
            int visible = Mt4.WindowBarsPerChart();
            double[] high = Mt4.GetSeries(SeriesMode.HIGH, "EURUSD", Timeframe.H1, visible);
            // The window's top price is the highest high among the bars currently visible.
            Assert.Equal(high.Max(), Mt4.WindowPriceMax(0));
            Assert.True(Mt4.WindowPriceMin(0) < Mt4.WindowPriceMax(0));
            Assert.Equal(MT4.NullDateTime, Mt4.WindowTimeOnDropped());
            // The screenshot request is answered with failure.
            Assert.False(Mt4.WindowScreenShot("chart.gif", 640, 480));
        }

        [Fact]
        public void IndicatorsAreComputedByTheTerminal()
        {
            double[] close = Mt4.GetSeries(SeriesMode.CLOSE, "EURUSD", Timeframe.H1, 20);
            double sma = Mt4.iMA("EURUSD", Timeframe.H1, 10, 0, MaMethod.SMA, AppliedPrice.CLOSE, 0);
            // A 10-period SMA on bar 0 is the mean of closes 0 to 9.
            Assert.Equal(close.Take(10).Average(), sma, 10);
            // A moving-average shift of 2 on bar 1 starts at bar 3, so the mean is taken over
            // closes 3 to 12.
            Assert.Equal(close.Skip(3).Take(10).Average(), Mt4.iMA("EURUSD", Timeframe.H1, 10, 2, MaMethod.SMA, AppliedPrice.CLOSE, 1), 10);
            double rsi = Mt4.iRSI("EURUSD", Timeframe.H1, 14, AppliedPrice.CLOSE, 0);
            Assert.InRange(rsi, 0, 100);

            // The custom indicator's inputs reach the terminal in the types the overload names.
            Assert.Equal(sma, Mt4.iCustom("EURUSD", Timeframe.H1, "StandInMA", 10, 0, 0), 10);
            // The int 10 and the double 10.0 must reach the terminal as the types their overloads
            // declare and give the same value.
            Assert.Equal(sma, Mt4.iCustom("EURUSD", Timeframe.H1, "StandInMA", 10.0, 0, 0), 10);
            // These indicator inputs match the iMA call beside them, with buffer 0 and bar 1.
            Assert.Equal(Mt4.iMA("EURUSD", Timeframe.H1, 10, 2, MaMethod.EMA, AppliedPrice.CLOSE, 1),
                         Mt4.iCustom("EURUSD", Timeframe.H1, "StandInMA", 10, 2.0, 1, 0, 1), 10);
            // Clears any earlier error, so the 4055 below can only come from the missing
            // indicator.
            Mt4.GetLastError();
            // An unknown custom indicator gives 0 rather than throwing.
            Assert.Equal(0, Mt4.iCustom("EURUSD", Timeframe.H1, "Missing", 0, 0));
            Assert.Equal(4055, Mt4.GetLastError());
        }

        [Fact]
        public void CommonCallsReachTheTerminal()
        {
            Mt4.Alert("alert from the script");
            Mt4.Print("print from the script");
            Mt4.Comment("comment");
            // The terminal logs alerts and prints with "Alert: " and "Print: " prefixes.
            Assert.True(F.Terminal.Printed("Alert: alert from the script"));
            Assert.True(F.Terminal.Printed("Print: print from the script"));
            Assert.Equal(1, Mt4.MessageBox("Continue?", "Script", 1));
            Assert.Equal(Mt4.Bid, Mt4.MarketInfo("EURUSD", InfoMode.BID));
            Assert.Equal(3, Mt4.MarketInfo("USDJPY", InfoMode.DIGITS));
            Assert.Equal(0.01, Mt4.MarketInfo("EURUSD", InfoMode.MINLOT));
            Mt4.GetLastError();
            // An unknown symbol gives 0 and sets error 4106.
            Assert.Equal(0, Mt4.MarketInfo("NOSUCH", InfoMode.BID));
            Assert.Equal(4106, Mt4.GetLastError());
            int before = Mt4.GetTickCount();
            Mt4.Sleep(100);
            // The wide range allows for timer granularity and a slow machine.
            Assert.InRange(Mt4.GetTickCount() - before, 90, 5000);
        }

        [Fact]
        public void OrdersAreSentSelectedModifiedAndClosed()
        {
            // Baselines, since earlier tests may have left orders behind.
            int open = Mt4.OrdersTotal(), history = Mt4.OrdersHistoryTotal();
            double ask = Mt4.Ask;
            int ticket = Mt4.OrderSend("EURUSD", Op.BUY, 0.1, ask, 3, 0, 0, "job 5", 77, MT4.NullDateTime, Color.Blue);
            Assert.True(ticket > 0);
            Assert.Equal(open + 1, Mt4.OrdersTotal());

            Assert.True(Mt4.OrderSelect(ticket, SelectMode.BY_TICKET));
            Assert.Equal(ticket, Mt4.OrderTicket());
            Assert.Equal(Op.BUY, Mt4.OrderType());
            Assert.Equal("EURUSD", Mt4.OrderSymbol());
            Assert.Equal(0.1, Mt4.OrderLots());
            // The open price is the ask passed in, so no slippage applies here.
            Assert.Equal(ask, Mt4.OrderOpenPrice());
            Assert.Equal("job 5", Mt4.OrderComment());
            Assert.Equal(77, Mt4.OrderMagicNumber());
            Assert.True(Mt4.OrderOpenTime() > MT4.NullDateTime);

            Assert.True(Mt4.OrderModify(ticket, ask, ask - 0.01, ask + 0.01, MT4.NullDateTime));
            // The new order is appended after the existing ones, so its position equals the old
            // count.
            Assert.True(Mt4.OrderSelect(open, SelectMode.BY_POS, PoolMode.TRADES));
            Assert.Equal(ask - 0.01, Mt4.OrderStopLoss());
            Assert.Equal(ask + 0.01, Mt4.OrderTakeProfit());

            // A buy limit below the ask stays pending but still counts as an open order.
            int pending = Mt4.OrderSend("EURUSD", Op.BUYLIMIT, 0.2, Mt4.Ask - 0.005, 0, 0, 0);
            Assert.True(pending > 0);
            Assert.NotEqual(ticket, pending);

            Assert.True(Mt4.OrderClose(ticket, 0.1, Mt4.Bid, 3));
            // The count is still open + 1 because the pending order remains after the market order
            // is closed.
            Assert.Equal(open + 1, Mt4.OrdersTotal());
            Assert.Equal(history + 1, Mt4.OrdersHistoryTotal());
            Assert.True(Mt4.OrderSelect(ticket, SelectMode.BY_TICKET, PoolMode.HISTORY));
            Assert.Equal(Mt4.Bid, Mt4.OrderClosePrice());
            Assert.True(Mt4.OrderCloseTime() > MT4.NullDateTime);
            // Profit is price change × lots × 100000; a 0.0002 rise on 0.1 lot gives 2.
            Assert.Equal((Mt4.Bid - ask) * 0.1 * 100000, Mt4.OrderProfit(), 6);

            Assert.True(Mt4.OrderDelete(pending));
            Assert.Equal(open, Mt4.OrdersTotal());
            // A deleted order cannot be closed, and the error is 4108.
            Assert.False(Mt4.OrderClose(pending, 0.2, Mt4.Bid, 3));
            Assert.Equal(4108, Mt4.GetLastError());
        }

        [Fact]
        public void StateChecksAndAccountInformation()
        {
            Assert.True(Mt4.IsConnected());
            Assert.True(Mt4.IsTradeAllowed());
            Assert.False(Mt4.IsTesting());
            Assert.False(Mt4.IsStopped());
            Assert.Equal("USD", Mt4.AccountCurrency());
            Assert.Equal(100, Mt4.AccountLeverage());
            // Equity is balance + credit + floating profit.
            Assert.Equal(Mt4.AccountBalance() + Mt4.AccountCredit() + Mt4.AccountProfit(), Mt4.AccountEquity(), 6);
            // Free margin is equity minus the margin in use.
            Assert.Equal(Mt4.AccountEquity() - Mt4.AccountMargin(), Mt4.AccountFreeMargin(), 6);
            // Opening one lot would use margin, so the margin left after it is lower.
            Assert.True(Mt4.AccountFreeMarginCheck("EURUSD", Op.BUY, 1) < Mt4.AccountFreeMargin());

            // The last error is reported once and then cleared.
            Mt4.OrderSend("NOSUCH", Op.BUY, 0.1, 1, 3, 0, 0);
            // Read before GetLastError, because GetLastError clears the error. The description
            // leaves it in place, as the 4106 that follows shows.
            Assert.Equal("unknown symbol", Mt4.GetLastErrorDescription());
            Assert.Equal(4106, Mt4.GetLastError());
            Assert.Equal(0, Mt4.GetLastError());
            Assert.Equal("requote", Mt4.ErrorDescription(138));
        }

        [Fact]
        public void MathsConversionsAndTime()
        {
            Assert.Equal(1024, Mt4.MathPow(2, 10));
            Assert.Equal(1, Mt4.MathMod(7, 3));
            // 2.5 rounds away from zero to 3.
            Assert.Equal(3, Mt4.MathRound(2.5));
            Assert.Equal(2, Mt4.MathSqrt(4));
            // The same seed repeats the same sequence.
            Mt4.MathSrand(7);
            int first = Mt4.MathRand();
            Mt4.MathSrand(7);
            Assert.Equal(first, Mt4.MathRand());

            Assert.Equal("A", Mt4.CharToStr(65));
            // Rounds to two places: 1.23756 gives "1.24".
            Assert.Equal("1.24", Mt4.DoubleToStr(1.23756, 2));
            Assert.Equal(1.2346, Mt4.NormalizeDouble(1.23456, 4));
            Assert.Equal(1.5, Mt4.StrToDouble("1.5"));
            Assert.Equal(42, Mt4.StrToInteger("42"));

            DateTime t = new DateTime(2024, 3, 5, 10, 30, 15);
            // The string has no seconds, so the result falls 15 s before t.
            Assert.Equal(t.AddSeconds(-15), Mt4.StrToTime("2024.03.05 10:30"));
            Assert.Equal("2024.03.05 10:30", Mt4.TimeToStr(t));
            // The default format stops at minutes; the mode here adds seconds.
            Assert.Equal("2024.03.05 10:30:15", Mt4.TimeToStr(t, 5));
            Assert.Equal(2024, Mt4.TimeYear(t));
            Assert.Equal(3, Mt4.TimeMonth(t));
            Assert.Equal(5, Mt4.TimeDay(t));
            Assert.Equal(2, Mt4.TimeDayOfWeek(t));
            Assert.Equal(65, Mt4.TimeDayOfYear(t));
            Assert.Equal(10, Mt4.TimeHour(t));
            Assert.Equal(30, Mt4.TimeMinute(t));
            Assert.Equal(15, Mt4.TimeSeconds(t));

            DateTime now = Mt4.TimeCurrent();
            Assert.Equal(now.Year, Mt4.Year());
            Assert.Equal(now.DayOfYear, Mt4.DayOfYear());
            Assert.Equal(now.Hour, Mt4.Hour());
        }

        [Fact]
        public void GlobalVariablesAndChartObjects()
        {
            // A successful set returns the time it was set, which is later than NullDateTime.
            Assert.True(Mt4.GlobalVariableSet("job8.a", 1.5) > MT4.NullDateTime);
            Mt4.GlobalVariableSet("job8.b", 2);
            Assert.True(Mt4.GlobalVariableCheck("job8.a"));
            Assert.Equal(1.5, Mt4.GlobalVariableGet("job8.a"));
            // The value is only replaced when the current value equals the check value: 1.5 is not
            // 9, so it stays.
            Assert.False(Mt4.GlobalVariableSetOnCondition("job8.a", 3, 9));
            Assert.True(Mt4.GlobalVariableSetOnCondition("job8.a", 3, 1.5));
            Assert.Equal(3, Mt4.GlobalVariableGet("job8.a"));
            int total = Mt4.GlobalVariablesTotal();
            Assert.Contains("job8.b", Enumerable.Range(0, total).Select(i => Mt4.GlobalVariableName(i)));
            Assert.True(Mt4.GlobalVariableDel("job8.b"));
            // Reading a deleted variable gives 0 and sets error 4058.
            Assert.Equal(0, Mt4.GlobalVariableGet("job8.b"));
            Assert.Equal(4058, Mt4.GetLastError());
            // Only job8.a is left under the prefix, so one is deleted and the total falls 2 below
            // the count with both.
            Assert.Equal(1, Mt4.GlobalVariablesDeleteAll("job8."));
            Assert.Equal(total - 2, Mt4.GlobalVariablesTotal());

            DateTime[] time = Mt4.GetTimeSeries("EURUSD", Timeframe.H1, 10);
            // The line is anchored at bar 9 at 1.1 and bar 1 at 1.3.
            Assert.True(Mt4.ObjectCreate("job8.line", 2, 0, time[9], 1.1, time[1], 1.3));
            // A second object with the same name is refused with error 4200.
            Assert.False(Mt4.ObjectCreate("job8.line", 2, 0, time[9], 1.1));
            Assert.Equal(4200, Mt4.GetLastError());
            Assert.Equal(0, Mt4.ObjectFind("job8.line"));
            Assert.Equal(2, Mt4.ObjectType("job8.line"));
            Assert.Equal(1.3, Mt4.ObjectGet("job8.line", 3));
            // The line rises 0.2 over 8 bars, 0.025 per bar; bar 5 is 4 bars past bar 9, so 1.1 +
            // 0.1 = 1.2.
            Assert.Equal(1.2, Mt4.ObjectGetValueByShift("job8.line", 5), 10);
            Assert.Equal(5, Mt4.ObjectGetShiftByValue("job8.line", 1.2));
            // Point index 1 is the second anchor, so the price read back as property 3 becomes
            // 1.5.
            Assert.True(Mt4.ObjectMove("job8.line", 1, time[1], 1.5));
            Assert.Equal(1.5, Mt4.ObjectGet("job8.line", 3));
            Assert.True(Mt4.ObjectSet("job8.line", 6, 255));
            Assert.Equal(255, Mt4.ObjectGet("job8.line", 6));
            Assert.True(Mt4.ObjectSetText("job8.line", "support", 10));
            Assert.Equal("support", Mt4.ObjectDescription("job8.line"));
            // -1 counts objects of every type; the newest object has the last index.
            int objects = Mt4.ObjectsTotal(-1);
            Assert.Equal("job8.line", Mt4.ObjectName(objects - 1));
            Assert.True(Mt4.ObjectDelete("job8.line"));
            Assert.Equal(-1, Mt4.ObjectFind("job8.line"));
            Assert.Equal(objects - 1, Mt4.ObjectsTotal(-1));
        }

        [Fact]
        public void LogonReachesTheWindowCallsAfterThreeRequests()
        {
            // Symbol, Period and WindowHandle are answered by the terminal; the window calls that
            // follow exist on Windows only (user32.dll; this runtime reports GetParent missing or the
            // whole library).
            Exception e = Assert.ThrowsAny<Exception>(() => Mt4.Logon("1001", "secret", "StandIn-Demo", "Login"));
            // Both a missing library and a missing entry point derive from TypeLoadException.
            Assert.IsAssignableFrom<TypeLoadException>(e);
            Assert.True(e.Message.Contains("GetParent") || e.Message.Contains("user32"), e.Message);
            // The connection still answers after the failed logon.
            Assert.Equal("EURUSD", Mt4.Symbol());
        }
    }
}
