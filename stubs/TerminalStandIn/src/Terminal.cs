// Stand-in for the trading terminal's expert: answers each request of IXRIVO's Server from the stand-in's own state.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Threading;
using IXRIVO.Internal;

namespace TerminalStandIn
{
    class Terminal
    {
        public const int ChartHandle = 0x10A2;
        private const int VisibleBars = 80;
        private static readonly int[] Steps = { 3, -2, 4, -5, 1, -1 };
        private static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
        private static readonly Dictionary<int, string> Errors = new Dictionary<int, string>
        {
            { 0, "no error" }, { 1, "no result" }, { 3, "invalid trade parameters" }, { 130, "invalid stops" },
            { 131, "invalid trade volume" }, { 134, "not enough money" }, { 138, "requote" },
            { 4051, "invalid function parameter value" }, { 4055, "custom indicator error" },
            { 4058, "global variable not found" }, { 4105, "no order selected" }, { 4106, "unknown symbol" },
            { 4108, "invalid ticket" }, { 4200, "object already exists" }, { 4202, "object does not exist" },
        };

        public readonly Dictionary<string, Instrument> Symbols = new Dictionary<string, Instrument>();
        private readonly Account Account;
        private readonly Chart Chart = new Chart();
        private readonly string ChartSymbol;
        private readonly int ChartPeriod;
        private readonly bool Testing;
        private readonly int Start;
        private readonly Stopwatch Clock = Stopwatch.StartNew();
        private Server S;
        private Random Rand = new Random(1);
        private int Ticks, RefreshedAt, LastTick;

        public Terminal(string chartSymbol, int chartPeriod, bool testing)
        {
            // The server clock runs five hours behind UTC.
            Start = ToMt(DateTime.UtcNow.AddHours(-5));
            LastTick = Start;
            foreach (Instrument s in new[] { new Instrument("EURUSD", 5, 20, 1.1000, Start),
                                             new Instrument("GBPUSD", 5, 30, 1.2700, Start),
                                             new Instrument("USDJPY", 3, 25, 150.00, Start) })
                Symbols.Add(s.Name, s);
            ChartSymbol = chartSymbol;
            ChartPeriod = chartPeriod;
            Testing = testing;
            Account = new Account(Symbols, Now);
        }

        public void Attach(Server server)
        {
            S = server;
        }

        public static int ToMt(DateTime t)
        {
            return (int)((t.Ticks - new DateTime(1970, 1, 1).Ticks) / TimeSpan.TicksPerSecond);
        }

        public static DateTime FromMt(int t)
        {
            return new DateTime(1970, 1, 1).AddSeconds(t);
        }

        public int Now()
        {
            return Start + (int)Clock.Elapsed.TotalSeconds;
        }

        /// <summary>A new quote for every symbol.</summary>
        public void Tick()
        {
            Ticks++;
            LastTick = Now();
            foreach (Instrument s in Symbols.Values)
                s.Tick(Steps[Ticks % Steps.Length]);
        }

        /// <summary>Reads the pending request, answers it and sends the response.</summary>
        public void Handle()
        {
            RequestType type = (RequestType)S.requestType();
            try
            {
                answer(type);
            }
            catch (Exception e)
            {
                // The client's cast of this reply fails at once instead of waiting for a timeout.
                Console.WriteLine("Request " + type + " failed: " + e);
                S.setResponse(e);
            }
        }

        private int I(int i) { return S.intParam(i); }
        private double D(int i) { return S.doubleParam(i); }
        private string T(int i) { return S.stringParam(i); }
        private void R(object o) { S.setResponse(o); }
        private void Time(int t) { S.setDatetimeResponse(t); }
        private void Done() { S.setVoidResponse(); }

        /// <summary>A symbol by name (null or empty: the chart's), or null with error 4106.</summary>
        private Instrument sym(string name)
        {
            Instrument s;
            if (Symbols.TryGetValue(string.IsNullOrEmpty(name) ? ChartSymbol : name, out s))
                return s;
            Account.Error = 4106;
            return null;
        }

        /// <summary>Bars of the symbol and timeframe named by the string and int parameters at p and p+1.</summary>
        private Bars bars(int p)
        {
            Instrument s = sym(T(p));
            int tf = I(p + 1);
            return s == null ? null : s.Get(tf == 0 ? ChartPeriod : tf);
        }

        private Bars chart { get { return Symbols[ChartSymbol].Get(ChartPeriod); } }

        private static double at(double[] a, int i)
        {
            return a != null && i >= 0 && i < a.Length ? a[i] : 0;
        }

        /// <summary>An Alligator line (0 jaw, 1 teeth, 2 lips) as iAlligator and iGator name it: period and shift pairs from parameter 2, then method, applied price, mode and shift.</summary>
        private double gatorLine(Bars b, int line)
        {
            return Indicators.MA(b, I(2 + 2 * line), I(8), I(9), I(11) + I(3 + 2 * line));
        }

        private static int timeAt(Bars b, int i)
        {
            return b != null && i >= 0 && i < b.Time.Length ? b.Time[i] : 0;
        }

        /// <summary>Index of the highest or lowest value of a series over count bars from start (count 0: all).</summary>
        private static int extreme(Bars b, int mode, int count, int start, bool highest)
        {
            double[] a = b == null ? null : b.Series(mode);
            if (a == null || start < 0 || start >= a.Length)
                return -1;
            int end = count <= 0 ? a.Length : Math.Min(a.Length, start + count), best = start;
            for (int i = start; i < end; i++)
                if (highest ? a[i] > a[best] : a[i] < a[best])
                    best = i;
            return best;
        }

        private double windowPrice(int index, bool max)
        {
            if (index != 0)
                return 0;
            Bars b = chart;
            return max ? b.High.Take(VisibleBars).Max() : b.Low.Take(VisibleBars).Min();
        }

        /// <summary>The one custom indicator here, "StandInMA" (inputs period, shift, method), is iMA on close prices.</summary>
        private double custom(int overload)
        {
            int inputs = overload == 0 ? 0 : overload <= 2 ? 1 : overload <= 6 ? 2 : 3;
            // Overloads count through the int/double mixes in binary, a double being a 1.
            int doubles = overload - ((1 << inputs) - 1);
            double[] v = new double[3];
            for (int j = 0; j < inputs; j++)
                v[j] = (doubles >> (inputs - 1 - j) & 1) == 1 ? D(3 + j) : I(3 + j);
            int mode = I(3 + inputs), shift = I(4 + inputs);
            Bars b = bars(0);
            if (T(2) != "StandInMA")
            {
                Account.Error = 4055;
                return 0;
            }
            return b == null || mode != 0 ? 0 : Indicators.MA(b, v[0] == 0 ? 14 : (int)v[0], (int)v[2], 0, shift + (int)v[1]);
        }

        private double marketInfo(Instrument s, int mode)
        {
            if (s == null)
                return 0;
            // Several modes give fixed numbers or 0 here, where the terminal reports the symbol's
            // and the server's settings, and a mode not listed sets error 4051.
            switch (mode)
            {
                case 1: return s.Get(1440).Low[0];
                case 2: return s.Get(1440).High[0];
                case 5: return LastTick;
                case 9: return s.Bid;
                case 10: return s.Ask;
                case 11: return s.Point;
                case 12: return s.Digits;
                case 13: return s.Spread;
                case 15: return Instrument.LotSize;
                case 16: return s.Money(s.Point, 1, s.Bid);
                case 17: return s.Point;
                case 18: return -0.5;
                case 19: return 0.2;
                case 22: return 1;
                case 23: return Account.MinLot;
                case 24: return 0.01;
                case 25: return Account.MaxLot;
                case 31: return Instrument.LotSize / 2;
                case 32: return s.Margin(1, Account.Leverage);
                case 14: case 20: case 21: case 26: case 27: case 28: case 29: case 30: case 33: return 0;
            }
            Account.Error = 4051;
            return 0;
        }

        private ChartObject obj(string name)
        {
            ChartObject o = Chart.Find(name);
            if (o == null)
                Account.Error = 4202;
            return o;
        }

        private bool setObject(string name, Action<ChartObject> change)
        {
            ChartObject o = obj(name);
            if (o != null)
                change(o);
            return o != null;
        }

        private int globalsDelete(string prefix)
        {
            List<string> names = Chart.Globals.Keys.Where(k => string.IsNullOrEmpty(prefix) || k.StartsWith(prefix, StringComparison.Ordinal)).ToList();
            names.ForEach(k => Chart.Globals.Remove(k));
            return names.Count;
        }

        private DateTime current { get { return FromMt(LastTick); } }

        private static string timeToStr(int value, int mode)
        {
            DateTime t = FromMt(value);
            string date = (mode & 1) != 0 ? t.ToString("yyyy.MM.dd", Inv) : "";
            string time = (mode & 4) != 0 ? t.ToString("HH:mm:ss", Inv) : (mode & 2) != 0 ? t.ToString("HH:mm", Inv) : "";
            return (date + " " + time).Trim();
        }

        /// <summary>"yyyy.mm.dd [hh:mi[:ss]]", or "hh:mi" for that time of the current day; 0 when unreadable.</summary>
        private int strToTime(string value)
        {
            DateTime t;
            string[] full = { "yyyy.MM.dd HH:mm:ss", "yyyy.MM.dd HH:mm", "yyyy.MM.dd" };
            if (DateTime.TryParseExact(value, full, Inv, DateTimeStyles.None, out t))
                return ToMt(t);
            if (DateTime.TryParseExact(value, new[] { "HH:mm:ss", "HH:mm" }, Inv, DateTimeStyles.None, out t))
                return ToMt(current.Date + t.TimeOfDay);
            return 0;
        }

        private void orderSend(int count)
        {
            // Overloads with fewer parameters pass "" or 0 for the ones they lack, and parameter
            // 10 is never read, though the terminal's OrderSend takes an arrow colour there.
            R(Account.Send(T(0), I(1), D(2), D(3), I(4), D(5), D(6), count > 7 ? T(7) : "", count > 8 ? I(8) : 0, count > 9 ? I(9) : 0));
        }

        private void answer(RequestType type)
        {
            Instrument s;
            Bars b;
            Order o;
            ChartObject co;
            switch (type)
            {
                case RequestType.GetQuote: s = sym(T(0)); S.setQuoteResponse(s == null ? 0 : s.Bid, s == null ? 0 : s.Ask); break;
                case RequestType.GetSeries:
                    b = bars(1);
                    int count = b == null ? 0 : Math.Max(0, Math.Min(I(3), b.Time.Length));
                    if (I(0) == 5)
                        S.setDatetimeArrayResponse(b == null ? new int[0] : b.Time.Take(count).ToArray());
                    else
                        R(b == null || b.Series(I(0)) == null ? new double[0] : b.Series(I(0)).Take(count).ToArray());
                    break;

                // Series
                case RequestType.iBars: b = bars(0); R(b == null ? 0 : b.Time.Length); break;
                case RequestType.iBarShift: b = bars(0); R(b == null ? -1 : b.Shift(I(2), S.boolParam(3))); break;
                case RequestType.iBarShift1: b = bars(0); R(b == null ? -1 : b.Shift(I(2), false)); break;
                case RequestType.iOpen: b = bars(0); R(at(b == null ? null : b.Open, I(2))); break;
                case RequestType.iHigh: b = bars(0); R(at(b == null ? null : b.High, I(2))); break;
                case RequestType.iLow: b = bars(0); R(at(b == null ? null : b.Low, I(2))); break;
                case RequestType.iClose: b = bars(0); R(at(b == null ? null : b.Close, I(2))); break;
                case RequestType.iVolume: b = bars(0); R(at(b == null ? null : b.Volume, I(2))); break;
                case RequestType.iTime: Time(timeAt(bars(0), I(2))); break;
                case RequestType.iHighest: R(extreme(bars(0), I(2), I(3), I(4), true)); break;
                case RequestType.iHighest1: R(extreme(bars(0), I(2), I(3), 0, true)); break;
                case RequestType.iHighest2: R(extreme(bars(0), I(2), 0, 0, true)); break;
                case RequestType.iLowest: R(extreme(bars(0), I(2), I(3), I(4), false)); break;
                case RequestType.iLowest1: R(extreme(bars(0), I(2), I(3), 0, false)); break;
                case RequestType.iLowest2: R(extreme(bars(0), I(2), 0, 0, false)); break;

                // Predefined values and the chart
                case RequestType.Ask: R(Symbols[ChartSymbol].Ask); break;
                case RequestType.Bid: R(Symbols[ChartSymbol].Bid); break;
                case RequestType.Bars: R(chart.Time.Length); break;
                case RequestType.Digits: R(Symbols[ChartSymbol].Digits); break;
                case RequestType.Point: R(Symbols[ChartSymbol].Point); break;
                case RequestType.Symbol: R(ChartSymbol); break;
                case RequestType.Period: R(ChartPeriod); break;
                case RequestType.Open: R(at(chart.Open, I(0))); break;
                case RequestType.High: R(at(chart.High, I(0))); break;
                case RequestType.Low: R(at(chart.Low, I(0))); break;
                case RequestType.Close: R(at(chart.Close, I(0))); break;
                case RequestType.Volume: R(at(chart.Volume, I(0))); break;
                case RequestType.Time: Time(timeAt(chart, I(0))); break;
                case RequestType.RefreshRates: R(RefreshedAt != Ticks); RefreshedAt = Ticks; break;
                // The flag it is given is not read, though the terminal uses it to hide the
                // indicators called during testing.
                case RequestType.HideTestIndicators: Done(); break;
                case RequestType.WindowBarsPerChart: R(VisibleBars); break;
                case RequestType.WindowExpertName: R("Bridge"); break;
                // This is always -1 here, as if no indicator of that name were on the chart.
                case RequestType.WindowFind: R(-1); break;
                case RequestType.WindowFirstVisibleBar: R(VisibleBars - 1); break;
                case RequestType.WindowHandle: R(T(0) == ChartSymbol && I(1) == ChartPeriod ? ChartHandle : 0); break;
                // Only the main window, index 0, exists here, whereas the terminal also counts
                // indicator subwindows.
                case RequestType.WindowIsVisible: R(I(0) == 0); break;
                case RequestType.WindowsTotal: R(1); break;
                case RequestType.WindowPriceMax: R(windowPrice(I(0), true)); break;
                case RequestType.WindowPriceMin: R(windowPrice(I(0), false)); break;
                // Nothing is ever dropped onto the chart by mouse, so every drop position is 0.
                case RequestType.WindowOnDropped: case RequestType.WindowXOnDropped: case RequestType.WindowYOnDropped: R(0); break;
                case RequestType.WindowPriceOnDropped: R(0.0); break;
                case RequestType.WindowTimeOnDropped: Time(0); break;
                // No chart is drawn, so this only acknowledges the request.
                case RequestType.WindowRedraw: Done(); break;
                // There is no chart to render.
                case RequestType.WindowScreenShot: case RequestType.WindowScreenShot1:
                case RequestType.WindowScreenShot2: case RequestType.WindowScreenShot3: R(false); break;

                // Indicators, computed from the bars.
                case RequestType.iMA: b = bars(0); R(b == null ? 0 : Indicators.MA(b, I(2), I(4), I(5), I(6) + I(3))); break;
                case RequestType.iRSI: b = bars(0); R(b == null ? 0 : Indicators.RSI(b, I(2), I(3), I(4))); break;
                case RequestType.iMomentum: b = bars(0); R(b == null ? 0 : Indicators.Momentum(b, I(2), I(3), I(4))); break;
                case RequestType.iStdDev: b = bars(0); R(b == null ? 0 : Indicators.StdDev(b, I(2), I(3), I(4), I(5), I(6))); break;
                case RequestType.iATR: b = bars(0); R(b == null ? 0 : Indicators.ATR(b, I(2), I(3))); break;
                case RequestType.iWPR: b = bars(0); R(b == null ? 0 : Indicators.WPR(b, I(2), I(3))); break;
                case RequestType.iMACD: b = bars(0); R(b == null ? 0 : Indicators.MACD(b, I(2), I(3), I(4), I(5), I(6), I(7))); break;
                case RequestType.iOsMA:
                    b = bars(0);
                    R(b == null ? 0 : Indicators.MACD(b, I(2), I(3), I(4), I(5), 0, I(6)) - Indicators.MACD(b, I(2), I(3), I(4), I(5), 1, I(6)));
                    break;
                case RequestType.iBands:
                    b = bars(0);
                    int side = I(6) == 1 ? 1 : I(6) == 2 ? -1 : 0;
                    R(b == null ? 0 : Indicators.MA(b, I(2), 0, I(5), I(7) + I(4)) + side * I(3) * Indicators.StdDev(b, I(2), I(4), 0, I(5), I(7)));
                    break;
                case RequestType.iEnvelopes:
                    b = bars(0);
                    int band = I(7) == 1 ? 1 : I(7) == 2 ? -1 : 0;
                    R(b == null ? 0 : Indicators.MA(b, I(2), I(3), I(5), I(8) + I(4)) * (1 + band * D(6) / 100));
                    break;
                case RequestType.iBullsPower: b = bars(0); R(b == null ? 0 : at(b.High, I(4)) - Indicators.MA(b, I(2), 1, I(3), I(4))); break;
                case RequestType.iBearsPower: b = bars(0); R(b == null ? 0 : at(b.Low, I(4)) - Indicators.MA(b, I(2), 1, I(3), I(4))); break;
                case RequestType.iAO: b = bars(0); R(b == null ? 0 : Indicators.AO(b, I(2))); break;
                case RequestType.iAC: b = bars(0); R(b == null ? 0 : Indicators.AC(b, I(2))); break;
                case RequestType.iAD: b = bars(0); R(b == null ? 0 : Indicators.AD(b, I(2))); break;
                case RequestType.iAlligator: b = bars(0); R(b == null ? 0 : gatorLine(b, I(10) - 1)); break;
                case RequestType.iGator:
                    b = bars(0);
                    R(b == null ? 0 : I(10) == 1 ? Math.Abs(gatorLine(b, 0) - gatorLine(b, 1)) : -Math.Abs(gatorLine(b, 1) - gatorLine(b, 2)));
                    break;
                case RequestType.iADX: b = bars(0); R(b == null ? 0 : Indicators.ADX(b, I(2), I(4), I(5))); break;
                case RequestType.iCCI: b = bars(0); R(b == null ? 0 : Indicators.CCI(b, I(2), I(3), I(4))); break;
                case RequestType.iDeMarker: b = bars(0); R(b == null ? 0 : Indicators.DeMarker(b, I(2), I(3))); break;
                case RequestType.iForce: b = bars(0); R(b == null ? 0 : Indicators.Force(b, I(2), I(3), I(4), I(5))); break;
                case RequestType.iFractals: b = bars(0); R(b == null ? 0 : Indicators.Fractal(b, I(2), I(3))); break;
                case RequestType.iIchimoku: b = bars(0); R(b == null ? 0 : Indicators.Ichimoku(b, I(2), I(3), I(4), I(5), I(6))); break;
                case RequestType.iBWMFI: b = bars(0); R(b == null ? 0 : (at(b.High, I(2)) - at(b.Low, I(2))) / Math.Max(1, at(b.Volume, I(2)))); break;
                case RequestType.iMFI: b = bars(0); R(b == null ? 0 : Indicators.MFI(b, I(2), I(3))); break;
                case RequestType.iOBV: b = bars(0); R(b == null ? 0 : Indicators.OBV(b, I(2), I(3))); break;
                case RequestType.iSAR: b = bars(0); R(b == null ? 0 : Indicators.SAR(b, D(2), D(3), I(4))); break;
                case RequestType.iRVI: b = bars(0); R(b == null ? 0 : Indicators.RVI(b, I(2), I(3), I(4))); break;
                case RequestType.iStochastic: b = bars(0); R(b == null ? 0 : Indicators.Stochastic(b, I(2), I(3), I(4), I(5), I(6), I(7), I(8))); break;
                case RequestType.iCustom: case RequestType.iCustom1: case RequestType.iCustom2: case RequestType.iCustom3:
                case RequestType.iCustom4: case RequestType.iCustom5: case RequestType.iCustom6: case RequestType.iCustom7:
                case RequestType.iCustom8: case RequestType.iCustom9: case RequestType.iCustom10: case RequestType.iCustom11:
                case RequestType.iCustom12: case RequestType.iCustom13: case RequestType.iCustom14:
                    R(custom(type - RequestType.iCustom)); break;

                // Common calls
                case RequestType.Alert: Console.WriteLine("Alert: " + T(0)); Done(); break;
                // The text is only stored, whereas the terminal shows it in a corner of the chart.
                case RequestType.Comment: Chart.Comment = T(0); Done(); break;
                case RequestType.Print: Console.WriteLine("Print: " + T(0)); Done(); break;
                case RequestType.GetTickCount: R(Environment.TickCount); break;
                case RequestType.MarketInfo: R(marketInfo(sym(T(0)), I(1))); break;
                // There is nobody to click: every message box answers IDOK.
                case RequestType.MessageBox: case RequestType.MessageBox1: case RequestType.MessageBox2:
                    Console.WriteLine("MessageBox: " + T(0)); R(1); break;
                // These answer with success without playing, notifying or mailing anything, and
                // their parameters are not read.
                case RequestType.PlaySound: case RequestType.SendNotification: case RequestType.SendMail: Done(); break;
                // No FTP server is set up.
                case RequestType.SendFTP: case RequestType.SendFTP1: R(false); break;
                case RequestType.Sleep: Thread.Sleep(I(0)); Done(); break;

                // Trading
                case RequestType.OrderSend: orderSend(11); break;
                case RequestType.OrderSend1: orderSend(10); break;
                case RequestType.OrderSend2: orderSend(9); break;
                case RequestType.OrderSend3: orderSend(8); break;
                case RequestType.OrderSend4: orderSend(7); break;
                case RequestType.OrderClose: case RequestType.OrderClose1: R(Account.Close(I(0), D(1), D(2), I(3))); break;
                case RequestType.OrderCloseBy: case RequestType.OrderCloseBy1: R(Account.CloseBy(I(0), I(1))); break;
                case RequestType.OrderDelete: case RequestType.OrderDelete1: R(Account.Delete(I(0))); break;
                case RequestType.OrderModify: case RequestType.OrderModify1: R(Account.Modify(I(0), D(1), D(2), D(3), I(4))); break;
                case RequestType.OrderSelect: R(Account.Select(I(0), I(1), I(2))); break;
                case RequestType.OrderSelect1: R(Account.Select(I(0), I(1), 0)); break;
                case RequestType.OrdersTotal: R(Account.Trades.Count); break;
                case RequestType.OrdersHistoryTotal: R(Account.History.Count); break;
                case RequestType.OrderTicket: o = Account.Current(); R(o == null ? 0 : o.Ticket); break;
                case RequestType.OrderType: o = Account.Current(); R(o == null ? 0 : o.Type); break;
                case RequestType.OrderSymbol: o = Account.Current(); R(o == null ? "" : o.Symbol); break;
                case RequestType.OrderLots: o = Account.Current(); R(o == null ? 0 : o.Lots); break;
                case RequestType.OrderOpenPrice: o = Account.Current(); R(o == null ? 0 : o.OpenPrice); break;
                case RequestType.OrderClosePrice:
                    o = Account.Current(); R(o == null ? 0 : o.CloseTime == 0 && o.IsMarket ? Account.ClosingPrice(o) : o.ClosePrice); break;
                case RequestType.OrderStopLoss: o = Account.Current(); R(o == null ? 0 : o.StopLoss); break;
                case RequestType.OrderTakeProfit: o = Account.Current(); R(o == null ? 0 : o.TakeProfit); break;
                case RequestType.OrderProfit: o = Account.Current(); R(o == null ? 0 : Account.Profit(o)); break;
                case RequestType.OrderCommission: o = Account.Current(); R(o == null ? 0 : o.Commission); break;
                case RequestType.OrderSwap: o = Account.Current(); R(o == null ? 0 : o.Swap); break;
                case RequestType.OrderComment: o = Account.Current(); R(o == null ? "" : o.Comment); break;
                case RequestType.OrderMagicNumber: o = Account.Current(); R(o == null ? 0 : o.Magic); break;
                case RequestType.OrderOpenTime: o = Account.Current(); Time(o == null ? 0 : o.OpenTime); break;
                case RequestType.OrderCloseTime: o = Account.Current(); Time(o == null ? 0 : o.CloseTime); break;
                case RequestType.OrderExpiration: o = Account.Current(); Time(o == null ? 0 : o.Expiration); break;
                case RequestType.OrderPrint:
                    o = Account.Current();
                    if (o != null)
                        Console.WriteLine("#" + o.Ticket + " " + o.Symbol + " type " + o.Type + " " + o.Lots.ToString(Inv) + " at " + o.OpenPrice.ToString(Inv));
                    Done(); break;

                // State checks and the account
                case RequestType.GetLastError: R(Account.Error); Account.Error = 0; break;
                case RequestType.GetLastErrorDescription: R(describe(Account.Error)); break;
                case RequestType.ErrorDescription: R(describe(I(0))); break;
                // These are fixed answers here, where the terminal reports its actual connection,
                // settings and trade-context state.
                case RequestType.IsConnected: case RequestType.IsDemo: case RequestType.IsDllsAllowed: case RequestType.IsExpertEnabled:
                case RequestType.IsLibrariesAllowed: case RequestType.IsTradeAllowed: R(true); break;
                case RequestType.IsOptimization: case RequestType.IsStopped: case RequestType.IsTradeContextBusy: case RequestType.IsVisualMode: R(false); break;
                case RequestType.IsTesting: R(Testing); break;
                // This is always 0 here, whatever ended the expert's previous run.
                case RequestType.UninitializeReason: R(0); break;
                case RequestType.AccountBalance: R(Account.Balance); break;
                case RequestType.AccountCredit: R(Account.Credit); break;
                // The company, name, number, server and stop-out values below are fixed here
                // rather than read from a broker account.
                case RequestType.AccountCompany: R("Stand-in Broker"); break;
                case RequestType.AccountCurrency: R("USD"); break;
                case RequestType.AccountEquity: R(Account.Equity()); break;
                case RequestType.AccountFreeMargin: R(Account.FreeMargin()); break;
                // The operation type at parameter 1 is not read, and the margin for D(2) lots
                // comes from the symbol's Margin at the account leverage.
                case RequestType.AccountFreeMarginCheck: s = sym(T(0)); R(s == null ? 0 : Account.FreeMargin() - s.Margin(D(2), Account.Leverage)); break;
                // This is a fixed value, like the stop-out level and mode below.
                case RequestType.AccountFreeMarginMode: R(1.0); break;
                case RequestType.AccountLeverage: R(Account.Leverage); break;
                case RequestType.AccountMargin: R(Account.Margin()); break;
                case RequestType.AccountName: R("Stand-in Demo"); break;
                case RequestType.AccountNumber: R(123456); break;
                case RequestType.AccountProfit: R(Account.FloatingProfit()); break;
                case RequestType.AccountServer: R("StandIn-Demo"); break;
                case RequestType.AccountStopoutLevel: R(50); break;
                case RequestType.AccountStopoutMode: R(0); break;

                // Maths
                case RequestType.MathAbs: R(Math.Abs(D(0))); break;
                case RequestType.MathArccos: R(Math.Acos(D(0))); break;
                case RequestType.MathArcsin: R(Math.Asin(D(0))); break;
                case RequestType.MathArctan: R(Math.Atan(D(0))); break;
                case RequestType.MathCeil: R(Math.Ceiling(D(0))); break;
                case RequestType.MathCos: R(Math.Cos(D(0))); break;
                case RequestType.MathExp: R(Math.Exp(D(0))); break;
                case RequestType.MathFloor: R(Math.Floor(D(0))); break;
                case RequestType.MathLog: R(Math.Log(D(0))); break;
                case RequestType.MathMax: R(Math.Max(D(0), D(1))); break;
                case RequestType.MathMin: R(Math.Min(D(0), D(1))); break;
                case RequestType.MathMod: R(D(0) % D(1)); break;
                case RequestType.MathPow: R(Math.Pow(D(0), D(1))); break;
                case RequestType.MathRand: R(Rand.Next(32768)); break;
                case RequestType.MathRound: R(Math.Round(D(0), MidpointRounding.AwayFromZero)); break;
                case RequestType.MathSin: R(Math.Sin(D(0))); break;
                case RequestType.MathSqrt: R(Math.Sqrt(D(0))); break;
                case RequestType.MathSrand: Rand = new Random(I(0)); Done(); break;
                case RequestType.MathTan: R(Math.Tan(D(0))); break;

                // Global variables
                case RequestType.GlobalVariableCheck: R(Chart.Globals.ContainsKey(T(0))); break;
                case RequestType.GlobalVariableDel: R(Chart.Globals.Remove(T(0))); break;
                case RequestType.GlobalVariableGet:
                    double value;
                    if (!Chart.Globals.TryGetValue(T(0), out value))
                        Account.Error = 4058;
                    R(value); break;
                case RequestType.GlobalVariableName:
                    if (I(0) < 0 || I(0) >= Chart.Globals.Count)
                        Account.Error = 4051;
                    R(Chart.Globals.Keys.ElementAtOrDefault(I(0)) ?? ""); break;
                case RequestType.GlobalVariableSet: Chart.Globals[T(0)] = D(1); Time(Now()); break;
                case RequestType.GlobalVariableSetOnCondition:
                    if (!Chart.Globals.TryGetValue(T(0), out value))
                        Account.Error = 4058;
                    bool swap = Chart.Globals.ContainsKey(T(0)) && value == D(2);
                    if (swap)
                        Chart.Globals[T(0)] = D(1);
                    R(swap); break;
                case RequestType.GlobalVariablesDeleteAll: R(globalsDelete(T(0))); break;
                case RequestType.GlobalVariablesTotal: R(Chart.Globals.Count); break;

                // Chart objects
                case RequestType.ObjectCreate: create(I(3), D(4), I(5), D(6), I(7), D(8)); break;
                case RequestType.ObjectCreate2: create(I(3), D(4), I(5), D(6)); break;
                case RequestType.ObjectCreate4: create(I(3), D(4)); break;
                case RequestType.ObjectDelete: co = obj(T(0)); R(co != null && Chart.Objects.Remove(co)); break;
                case RequestType.ObjectDescription: co = obj(T(0)); R(co == null ? "" : co.Text); break;
                case RequestType.ObjectFind: co = Chart.Find(T(0)); R(co == null ? -1 : co.Window); break;
                case RequestType.ObjectGet:
                    co = obj(T(0)); double prop = 0;
                    R(co != null && co.Props.TryGetValue(I(1), out prop) ? prop : 0.0); break;
                case RequestType.ObjectSet: R(setObject(T(0), x => x.Props[I(1)] = D(2))); break;
                case RequestType.ObjectMove:
                    int point = I(1);
                    if (point < 0 || point > 2) { Account.Error = 4051; R(false); break; }
                    R(setObject(T(0), x => { x.Props[2 * point] = I(2); x.Props[2 * point + 1] = D(3); })); break;
                case RequestType.ObjectName:
                    if (I(0) < 0 || I(0) >= Chart.Objects.Count) { Account.Error = 4051; R(""); break; }
                    R(Chart.Objects[I(0)].Name); break;
                case RequestType.ObjectsDeleteAll: R(Chart.DeleteAll(I(0), I(1))); break;
                case RequestType.ObjectsDeleteAll1: R(Chart.DeleteAll(I(0), -1)); break;
                case RequestType.ObjectsTotal: R(Chart.Objects.Count(x => I(0) < 0 || x.Type == I(0))); break;
                case RequestType.ObjectType: co = obj(T(0)); R(co == null ? -1 : co.Type); break;
                case RequestType.ObjectSetText:
                    R(setObject(T(0), x => { x.Text = T(1); x.Props[100] = I(2); x.Font = T(3); x.Props[6] = I(4); })); break;
                case RequestType.ObjectSetText1: R(setObject(T(0), x => { x.Text = T(1); x.Props[100] = I(2); x.Font = T(3); })); break;
                case RequestType.ObjectSetText2: R(setObject(T(0), x => { x.Text = T(1); x.Props[100] = I(2); })); break;
                case RequestType.ObjectSetFiboDescription: R(setObject(T(0), x => x.Fibo[I(1)] = T(2))); break;
                case RequestType.ObjectGetFiboDescription:
                    co = obj(T(0)); string fibo = null;
                    R(co != null && co.Fibo.TryGetValue(I(1), out fibo) ? fibo : ""); break;
                case RequestType.ObjectGetValueByShift:
                    co = obj(T(0)); R(co == null ? 0 : Chart.ValueAt(co, timeAt(chart, I(1)))); break;
                case RequestType.ObjectGetShiftByValue:
                    co = obj(T(0)); int? when = co == null ? null : Chart.TimeAt(co, D(1));
                    R(when == null ? -1 : chart.Shift(when.Value, false)); break;

                // Date and time
                case RequestType.TimeCurrent: Time(LastTick); break;
                case RequestType.TimeLocal: Time(ToMt(DateTime.Now)); break;
                case RequestType.Year: R(current.Year); break;
                case RequestType.Month: R(current.Month); break;
                case RequestType.Day: R(current.Day); break;
                case RequestType.DayOfWeek: R((int)current.DayOfWeek); break;
                case RequestType.DayOfYear: R(current.DayOfYear); break;
                case RequestType.Hour: R(current.Hour); break;
                case RequestType.Minute: R(current.Minute); break;
                case RequestType.Seconds: R(current.Second); break;
                case RequestType.TimeYear: R(FromMt(I(0)).Year); break;
                case RequestType.TimeMonth: R(FromMt(I(0)).Month); break;
                case RequestType.TimeDay: R(FromMt(I(0)).Day); break;
                case RequestType.TimeDayOfWeek: R((int)FromMt(I(0)).DayOfWeek); break;
                case RequestType.TimeDayOfYear: R(FromMt(I(0)).DayOfYear); break;
                case RequestType.TimeHour: R(FromMt(I(0)).Hour); break;
                case RequestType.TimeMinute: R(FromMt(I(0)).Minute); break;
                case RequestType.TimeSeconds: R(FromMt(I(0)).Second); break;

                // Terminal and conversions
                case RequestType.TerminalCompany: R("Stand-in Terminals"); break;
                case RequestType.TerminalName: R("Terminal stand-in"); break;
                // This gives this program's base directory instead of the terminal's installation
                // folder.
                case RequestType.TerminalPath: R(AppDomain.CurrentDomain.BaseDirectory); break;
                case RequestType.CharToStr: R(((char)I(0)).ToString()); break;
                case RequestType.DoubleToStr: R(D(0).ToString("F" + Math.Max(0, Math.Min(8, I(1))), Inv)); break;
                case RequestType.NormalizeDouble: R(Math.Round(D(0), Math.Max(0, Math.Min(8, I(1))), MidpointRounding.AwayFromZero)); break;
                case RequestType.StrToDouble: double d; R(double.TryParse(T(0), NumberStyles.Float, Inv, out d) ? d : 0.0); break;
                case RequestType.StrToInteger: int n; R(int.TryParse(T(0), NumberStyles.Integer, Inv, out n) ? n : 0); break;
                case RequestType.StrToTime: Time(strToTime(T(0))); break;
                case RequestType.TimeToStr: R(timeToStr(I(0), I(1))); break;
                case RequestType.TimeToStr1: R(timeToStr(I(0), 3)); break;

                // The terminal supports more calls than this switch, and any request not handled
                // here raises NotSupportedException, which Handle sends back as the reply.
                default: throw new NotSupportedException(type.ToString());
            }
        }

        private void create(params double[] points)
        {
            bool created = Chart.Create(T(0), I(1), I(2), points);
            if (!created)
                Account.Error = 4200;
            R(created);
        }

        private static string describe(int error)
        {
            string text;
            return Errors.TryGetValue(error, out text) ? text : "unknown error";
        }
    }
}
