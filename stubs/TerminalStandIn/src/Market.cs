// Stand-in for the terminal's market data: a few symbols with generated bars per timeframe and a moving quote.
using System;
using System.Collections.Generic;

namespace TerminalStandIn
{
    /// <summary>Bars of one symbol and timeframe, index 0 being the current bar, as in MQL4.</summary>
    class Bars
    {
        public int[] Time;
        public double[] Open, High, Low, Close, Volume;

        /// <summary>Series by MQL4 mode: 0 open, 1 low, 2 high, 3 close, 4 volume.</summary>
        public double[] Series(int mode)
        {
            switch (mode)
            {
                case 0: return Open;
                case 1: return Low;
                case 2: return High;
                case 3: return Close;
                case 4: return Volume;
            }
            return null;
        }

        /// <summary>Applied price (0 close, 1 open, 2 high, 3 low, 4 median, 5 typical, 6 weighted).</summary>
        public double Price(int applied, int i)
        {
            switch (applied)
            {
                case 1: return Open[i];
                case 2: return High[i];
                case 3: return Low[i];
                case 4: return (High[i] + Low[i]) / 2;
                case 5: return (High[i] + Low[i] + Close[i]) / 3;
                case 6: return (High[i] + Low[i] + 2 * Close[i]) / 4;
            }
            return Close[i];
        }

        /// <summary>First bar (from 0 upward) that opened at or before time; -1 when exact and none opened at time.</summary>
        public int Shift(int time, bool exact)
        {
            for (int i = 0; i < Time.Length; i++)
            {
                if (Time[i] <= time)
                    return exact && Time[i] != time ? -1 : i;
            }
            return exact ? -1 : Time.Length - 1;
        }
    }

    class Instrument
    {
        public const int BarCount = 120;
        public const double LotSize = 100000;

        public readonly string Name;
        public readonly int Digits;
        public readonly double Point;
        public readonly int Spread;
        public double Bid;
        private readonly double Base;
        private readonly int Start;
        private readonly Dictionary<int, Bars> Charts = new Dictionary<int, Bars>();

        public Instrument(string name, int digits, int spread, double basePrice, int start)
        {
            Name = name;
            Digits = digits;
            Point = Math.Pow(10, -digits);
            Spread = spread;
            Base = basePrice;
            Start = start;
            Bid = Get(60).Close[0];
        }

        public double Ask
        {
            get { return Math.Round(Bid + Spread * Point, Digits); }
        }

        /// <summary>
        /// Bars for a timeframe in minutes, made on first use from a fixed curve of the bar number,
        /// so every timeframe shows the same history; the current bar closes at the bid.
        /// </summary>
        public Bars Get(int timeframe)
        {
            Bars b;
            if (Charts.TryGetValue(timeframe, out b))
                return b;
            int seconds = timeframe * 60;
            b = new Bars { Time = new int[BarCount], Open = new double[BarCount], High = new double[BarCount],
                           Low = new double[BarCount], Close = new double[BarCount], Volume = new double[BarCount] };
            long first = Start / seconds;
            for (int i = 0; i < BarCount; i++)
            {
                long k = first - i;
                b.Time[i] = (int)(k * seconds);
                b.Open[i] = curve(k - 1);
                b.Close[i] = curve(k);
                b.High[i] = Math.Round(Math.Max(b.Open[i], b.Close[i]) + (1 + k % 3) * 5 * Point, Digits);
                b.Low[i] = Math.Round(Math.Min(b.Open[i], b.Close[i]) - (1 + k % 2) * 5 * Point, Digits);
                b.Volume[i] = 100 + k % 50;
            }
            Charts[timeframe] = b;
            if (Charts.Count > 1)
                update(b);
            return b;
        }

        private double curve(long k)
        {
            return Math.Round(Base * (1 + 0.002 * Math.Sin(k * 0.7) + 0.001 * Math.Cos(k * 1.3)), Digits);
        }

        /// <summary>Moves the bid by a number of points and carries it into the current bar of every timeframe.</summary>
        public void Tick(int points)
        {
            Bid = Math.Round(Bid + points * Point, Digits);
            foreach (Bars b in Charts.Values)
            {
                update(b);
                b.Volume[0]++;
            }
        }

        private void update(Bars b)
        {
            b.Close[0] = Bid;
            b.High[0] = Math.Max(b.High[0], Bid);
            b.Low[0] = Math.Min(b.Low[0], Bid);
        }

        /// <summary>Account-currency (USD) value of a price difference on a volume.</summary>
        public double Money(double priceDiff, double lots, double price)
        {
            double money = priceDiff * lots * LotSize;
            return Name.EndsWith("USD") ? money : money / price;
        }

        /// <summary>Margin in USD for a volume at leverage.</summary>
        public double Margin(double lots, int leverage)
        {
            double margin = lots * LotSize / leverage;
            return Name.StartsWith("USD") ? margin : margin * Bid;
        }
    }

    /// <summary>Indicator values computed from bars; 0 where the bars do not reach.</summary>
    static class Indicators
    {
        public static double MA(Bars b, int period, int method, int applied, int shift)
        {
            int n = b.Close.Length;
            if (period < 1 || shift < 0 || shift + period > n)
                return 0;
            switch (method)
            {
                case 1: // EMA, seeded with the oldest price
                case 2: // SMMA, seeded with the SMA of the oldest period
                    double alpha = method == 1 ? 2.0 / (period + 1) : 1.0 / period;
                    int oldest = method == 1 ? n - 1 : n - period;
                    double v = method == 1 ? b.Price(applied, oldest) : MA(b, period, 0, applied, oldest);
                    for (int i = oldest - 1; i >= shift; i--)
                        v += alpha * (b.Price(applied, i) - v);
                    return v;
                case 3: // LWMA
                    double sum = 0, weights = 0;
                    for (int i = 0; i < period; i++)
                    {
                        sum += (period - i) * b.Price(applied, shift + i);
                        weights += period - i;
                    }
                    return sum / weights;
            }
            double total = 0;
            for (int i = 0; i < period; i++)
                total += b.Price(applied, shift + i);
            return total / period;
        }

        public static double StdDev(Bars b, int period, int maShift, int method, int applied, int shift)
        {
            if (shift + maShift + period > b.Close.Length)
                return 0;
            double mean = MA(b, period, method, applied, shift + maShift), sum = 0;
            for (int i = 0; i < period; i++)
                sum += Math.Pow(b.Price(applied, shift + maShift + i) - mean, 2);
            return Math.Sqrt(sum / period);
        }

        /// <summary>RSI from the average gain and loss of the last period changes.</summary>
        public static double RSI(Bars b, int period, int applied, int shift)
        {
            if (period < 1 || shift + period >= b.Close.Length)
                return 0;
            double gain = 0, loss = 0;
            for (int i = shift; i < shift + period; i++)
            {
                double change = b.Price(applied, i) - b.Price(applied, i + 1);
                if (change > 0) gain += change; else loss -= change;
            }
            return loss == 0 ? 100 : 100 - 100 / (1 + gain / loss);
        }

        public static double Momentum(Bars b, int period, int applied, int shift)
        {
            return shift + period < b.Close.Length ? b.Price(applied, shift) / b.Price(applied, shift + period) * 100 : 0;
        }

        public static double ATR(Bars b, int period, int shift)
        {
            if (shift + period >= b.Close.Length)
                return 0;
            double sum = 0;
            for (int i = shift; i < shift + period; i++)
                sum += Math.Max(b.High[i], b.Close[i + 1]) - Math.Min(b.Low[i], b.Close[i + 1]);
            return sum / period;
        }

        /// <summary>Williams' %R: where the close stands in the period's range, from -100 (low) to 0 (high).</summary>
        public static double WPR(Bars b, int period, int shift)
        {
            if (shift + period > b.Close.Length)
                return 0;
            double hh = double.MinValue, ll = double.MaxValue;
            for (int i = shift; i < shift + period; i++)
            {
                hh = Math.Max(hh, b.High[i]);
                ll = Math.Min(ll, b.Low[i]);
            }
            return hh == ll ? 0 : -100 * (hh - b.Close[shift]) / (hh - ll);
        }

        /// <summary>MACD main line (mode 0) or its SMA signal line (mode 1).</summary>
        public static double MACD(Bars b, int fast, int slow, int signal, int applied, int mode, int shift)
        {
            if (mode == 0)
                return MA(b, fast, 1, applied, shift) - MA(b, slow, 1, applied, shift);
            if (shift + signal > b.Close.Length)
                return 0;
            double sum = 0;
            for (int i = shift; i < shift + signal; i++)
                sum += MACD(b, fast, slow, signal, applied, 0, i);
            return sum / signal;
        }
    }
}
