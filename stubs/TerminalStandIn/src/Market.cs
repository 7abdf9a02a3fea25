// Stand-in for the terminal's market data: a few symbols with generated bars per timeframe and a moving quote.
using System;
using System.Collections.Generic;
using System.Linq;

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
            return MA(i => b.Price(applied, i), b.Close.Length, period, method, shift);
        }

        /// <summary>Moving average of a series of n values, index 0 being the newest.</summary>
        public static double MA(Func<int, double> price, int n, int period, int method, int shift)
        {
            if (period < 1 || shift < 0 || shift + period > n)
                return 0;
            switch (method)
            {
                case 1: // EMA, seeded with the oldest price
                case 2: // SMMA, seeded with the SMA of the oldest period
                    double alpha = method == 1 ? 2.0 / (period + 1) : 1.0 / period;
                    int oldest = method == 1 ? n - 1 : n - period;
                    double v = method == 1 ? price(oldest) : MA(price, n, period, 0, oldest);
                    for (int i = oldest - 1; i >= shift; i--)
                        v += alpha * (price(i) - v);
                    return v;
                case 3: // LWMA
                    double sum = 0, weights = 0;
                    for (int i = 0; i < period; i++)
                    {
                        sum += (period - i) * price(shift + i);
                        weights += period - i;
                    }
                    return sum / weights;
            }
            double total = 0;
            for (int i = 0; i < period; i++)
                total += price(shift + i);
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

        /// <summary>Awesome Oscillator: SMA(5) less SMA(34) of the median price.</summary>
        public static double AO(Bars b, int shift)
        {
            return MA(b, 5, 0, 4, shift) - MA(b, 34, 0, 4, shift);
        }

        /// <summary>Accelerator/Decelerator: AO less its SMA(5).</summary>
        public static double AC(Bars b, int shift)
        {
            return AO(b, shift) - MA(i => AO(b, i), b.Close.Length - 33, 5, 0, shift);
        }

        /// <summary>Accumulation/Distribution: the close location value times volume, summed from the oldest bar.</summary>
        public static double AD(Bars b, int shift)
        {
            double ad = 0;
            for (int i = b.Close.Length - 1; i >= shift; i--)
                ad += b.High[i] > b.Low[i] ? (2 * b.Close[i] - b.Low[i] - b.High[i]) / (b.High[i] - b.Low[i]) * b.Volume[i] : 0;
            return ad;
        }

        /// <summary>On Balance Volume: the volume added on up bars and taken on down bars, from the oldest bar.</summary>
        public static double OBV(Bars b, int applied, int shift)
        {
            double obv = 0;
            for (int i = b.Close.Length - 2; i >= shift; i--)
                obv += Math.Sign(b.Price(applied, i) - b.Price(applied, i + 1)) * b.Volume[i];
            return obv;
        }

        /// <summary>ADX (mode 0), +DI (1) or -DI (2), with Wilder's smoothing (SMMA).</summary>
        public static double ADX(Bars b, int period, int mode, int shift)
        {
            int n = b.Close.Length - 1;
            if (mode == 0)
                return MA(i =>
                {
                    double plus = ADX(b, period, 1, i), minus = ADX(b, period, 2, i);
                    return plus + minus == 0 ? 0 : 100 * Math.Abs(plus - minus) / (plus + minus);
                }, n - period + 1, period, 2, shift);
            Func<int, double> move = i =>
            {
                double up = b.High[i] - b.High[i + 1], down = b.Low[i + 1] - b.Low[i];
                return mode == 1 ? (up > down && up > 0 ? up : 0) : (down > up && down > 0 ? down : 0);
            };
            double range = MA(i => Math.Max(b.High[i], b.Close[i + 1]) - Math.Min(b.Low[i], b.Close[i + 1]), n, period, 2, shift);
            return range == 0 ? 0 : 100 * MA(move, n, period, 2, shift) / range;
        }

        /// <summary>Commodity Channel Index: the price's distance from its SMA in units of 0.015 mean deviations.</summary>
        public static double CCI(Bars b, int period, int applied, int shift)
        {
            if (period < 1 || shift + period > b.Close.Length)
                return 0;
            double mean = MA(b, period, 0, applied, shift);
            double deviation = MA(i => Math.Abs(b.Price(applied, i) - mean), b.Close.Length, period, 0, shift);
            return deviation == 0 ? 0 : (b.Price(applied, shift) - mean) / (0.015 * deviation);
        }

        /// <summary>DeMarker: the SMA of the highs' rises over the SMAs of the highs' rises and the lows' falls.</summary>
        public static double DeMarker(Bars b, int period, int shift)
        {
            double max = MA(i => Math.Max(b.High[i] - b.High[i + 1], 0), b.Close.Length - 1, period, 0, shift);
            double min = MA(i => Math.Max(b.Low[i + 1] - b.Low[i], 0), b.Close.Length - 1, period, 0, shift);
            return max + min == 0 ? 0 : max / (max + min);
        }

        /// <summary>Force Index: the moving average of the price change times volume.</summary>
        public static double Force(Bars b, int period, int method, int applied, int shift)
        {
            return MA(i => (b.Price(applied, i) - b.Price(applied, i + 1)) * b.Volume[i], b.Close.Length - 1, period, method, shift);
        }

        /// <summary>The high (mode 1) or low (mode 2) of a bar that tops (bottoms) the two bars on each side, else 0.</summary>
        public static double Fractal(Bars b, int mode, int shift)
        {
            double[] s = mode == 1 ? b.High : b.Low;
            if (shift < 2 || shift + 2 >= s.Length)
                return 0;
            for (int i = shift - 2; i <= shift + 2; i++)
                if (i != shift && (mode == 1 ? s[i] >= s[shift] : s[i] <= s[shift]))
                    return 0;
            return s[shift];
        }

        /// <summary>Middle of the highest high and lowest low of period bars.</summary>
        private static double Mid(Bars b, int period, int shift)
        {
            if (period < 1 || shift < 0 || shift + period > b.Close.Length)
                return 0;
            return (b.High.Skip(shift).Take(period).Max() + b.Low.Skip(shift).Take(period).Min()) / 2;
        }

        /// <summary>Ichimoku: Tenkan-sen (1), Kijun-sen (2), Senkou span A (3) and B (4), both kijun bars ahead, Chikou span (5).</summary>
        public static double Ichimoku(Bars b, int tenkan, int kijun, int senkouB, int mode, int shift)
        {
            switch (mode)
            {
                case 1: return Mid(b, tenkan, shift);
                case 2: return Mid(b, kijun, shift);
                case 3: return (Mid(b, tenkan, shift + kijun) + Mid(b, kijun, shift + kijun)) / 2;
                case 4: return Mid(b, senkouB, shift + kijun);
            }
            return shift >= kijun && shift - kijun < b.Close.Length ? b.Close[shift - kijun] : 0;
        }

        /// <summary>Money Flow Index: the RSI of the typical price's money flow (typical price times volume).</summary>
        public static double MFI(Bars b, int period, int shift)
        {
            if (period < 1 || shift + period >= b.Close.Length)
                return 0;
            double up = 0, down = 0;
            for (int i = shift; i < shift + period; i++)
            {
                double flow = b.Price(5, i) * b.Volume[i], change = b.Price(5, i) - b.Price(5, i + 1);
                if (change > 0) up += flow; else if (change < 0) down += flow;
            }
            return down == 0 ? 100 : 100 - 100 / (1 + up / down);
        }

        /// <summary>Parabolic SAR, run from the oldest bar as an uptrend.</summary>
        public static double SAR(Bars b, double step, double maximum, int shift)
        {
            int n = b.Close.Length;
            if (shift < 0 || shift >= n - 1)
                return 0;
            bool up = true;
            double sar = b.Low[n - 1], extreme = b.High[n - 1], af = step;
            for (int i = n - 2; i >= shift; i--)
            {
                sar = up ? Math.Min(sar + af * (extreme - sar), b.Low[i + 1]) : Math.Max(sar + af * (extreme - sar), b.High[i + 1]);
                if (up ? b.Low[i] < sar : b.High[i] > sar)
                {
                    up = !up;
                    sar = extreme;
                    extreme = up ? b.High[i] : b.Low[i];
                    af = step;
                }
                else if (up ? b.High[i] > extreme : b.Low[i] < extreme)
                {
                    extreme = up ? b.High[i] : b.Low[i];
                    af = Math.Min(af + step, maximum);
                }
            }
            return sar;
        }

        private static readonly double[] RVIWeights = { 1, 2, 2, 1 };

        /// <summary>Relative Vigor Index (mode 0): the SMAs of the weighted close-open over the weighted high-low; its signal (mode 1) is weighted 1-2-2-1.</summary>
        public static double RVI(Bars b, int period, int mode, int shift)
        {
            double sum = 0, range = 0;
            if (mode == 1)
            {
                for (int k = 0; k < 4; k++)
                    sum += RVIWeights[k] * RVI(b, period, 0, shift + k);
                return sum / 6;
            }
            if (period < 1 || shift < 0 || shift + period + 3 > b.Close.Length)
                return 0;
            for (int i = shift; i < shift + period; i++)
                for (int k = 0; k < 4; k++)
                {
                    sum += RVIWeights[k] * (b.Close[i + k] - b.Open[i + k]);
                    range += RVIWeights[k] * (b.High[i + k] - b.Low[i + k]);
                }
            return range == 0 ? 0 : sum / range;
        }

        /// <summary>Stochastic %K (mode 0), slowed over slowing bars, on low/high (field 0) or close/close (1); %D (mode 1) is its moving average.</summary>
        public static double Stochastic(Bars b, int kPeriod, int dPeriod, int slowing, int method, int field, int mode, int shift)
        {
            if (mode == 1)
                return MA(i => Stochastic(b, kPeriod, dPeriod, slowing, method, field, 0, i), b.Close.Length - kPeriod - slowing + 2, dPeriod, method, shift);
            if (kPeriod < 1 || slowing < 1 || shift < 0 || shift + kPeriod + slowing - 1 > b.Close.Length)
                return 0;
            double[] high = field == 1 ? b.Close : b.High, low = field == 1 ? b.Close : b.Low;
            double above = 0, range = 0;
            for (int i = shift; i < shift + slowing; i++)
            {
                double lowest = low.Skip(i).Take(kPeriod).Min();
                above += b.Close[i] - lowest;
                range += high.Skip(i).Take(kPeriod).Max() - lowest;
            }
            return range == 0 ? 0 : 100 * above / range;
        }
    }
}
