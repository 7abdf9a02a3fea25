/*
 * Forwards calls to a remote ServerMethods object so callers can read prices, bar series,
 * indicators, account and terminal data, and place and manage orders. The constructor activates
 * that object over .NET Remoting at a tcp URL built from Host and Port, then gives the same proxy
 * to the six series arrays. Arguments are converted on the way out: enums become ints, DateTime
 * becomes whole seconds via toMtTime, and Color becomes a packed int via toMtColor.
 * Value-returning calls hold the instance's Lock for their one remote call. If the server reports
 * quote mode, a chain of one-round threads raises OnQuote until OnQuoteStop.
 */
using System;
using System.Drawing;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Activation;
using System.Reflection;
using System.Runtime.Remoting.Services;
using System.Runtime.CompilerServices;
using System.Threading;
using IXRIVO.Internal;
using IXRIVO.Internal.PacketTypes;
using Microsoft.Win32;

namespace IXRIVO
{
    /// <summary>
    /// Each instance owns one remote proxy and, in quote mode, one polling chain. Building a second
    /// instance performs a new remote activation and may start a second polling chain, so create
    /// one per connection and keep it.
    /// </summary>
    public class MT4
    {
        /// <summary>
        /// Raised only on a polling-round thread, never on the caller's thread, and only when
        /// OnQuoteMode was true at construction. Handlers that touch UI or shared state must
        /// marshal or lock for themselves.
        /// </summary>
        public event EventHandler OnQuote;
        /// <summary>
        /// Client-side proxy created once in the constructor. This class and the six series arrays
        /// all hold it, so every one of them talks to the same remote server instance.
        /// </summary>
        private readonly ServerMethods MtServer;

        /// <summary>
        /// Per-instance monitor held around each value-returning remote call. It orders calls made
        /// through this object only; a second MT4 object for the same host and port has its own
        /// Lock and never waits on this one.
        /// </summary>
        private object Lock = new object();

        /// <summary>
        /// Holds the host actually used, after a null argument has been replaced by localhost.
        /// </summary>
        public readonly string Host;
        /// <summary>
        /// Holds the port actually used; only 0 is replaced, so negative or otherwise odd values
        /// are kept as passed and go into the URL unchanged.
        /// </summary>
        public readonly int Port;

        /// <summary>
        /// Read from the server once during construction and never refreshed; it alone decides
        /// whether the polling chain is started.
        /// </summary>
        public readonly bool OnQuoteMode;
        /// <summary>
        /// Points at the thread running the current polling round and is replaced by the next
        /// round's thread before that thread starts. It stays null when quote mode is off, which
        /// OnQuoteStop relies on.
        /// </summary>
        private Thread OnQuoteThread;
        /// <summary>
        /// Set to true only by OnQuoteStop and read by each round before it schedules the next.
        /// Nothing here sets it back to false, so polling cannot be restarted on the same instance.
        /// </summary>
        private bool Stopped;

        /// <summary>
        /// These six accessors are built in the constructor around the shared MtServer proxy.
        /// Because they are readonly, they live as long as this object and never switch to another
        /// server.
        /// </summary>
        public readonly CloseArray Close;
        public readonly HighArray High;
        public readonly LowArray Low;
        public readonly OpenArray Open;
        public readonly TimeArray Time;
        public readonly VolumeArray Volume;

        /// <summary>
        /// Connects at once. Defaults are applied, the remote object is activated, the arrays are
        /// bound and quote mode is queried, in that order. The arrays and the quote-mode query need
        /// MtServer, so they must follow activation.
        /// </summary>
        public MT4(string host, int port)
        {
            // A null host falls back to localhost, so MT4(null, 0) connects to port 55555 on the
            // local machine.
            if (host == null){ Host = "localhost"; }
            else { Host = host; }

            // Zero means the default port: MT4("srv", 0) gives Port 55555, while MT4("srv", 6000)
            // keeps 6000.
            if (port == 0){ Port = 55555; }
            else { Port = port; }

            // The URL joins the tcp scheme, Host, Port and the fixed object name MtApiServer.
            // Nothing is escaped or checked, so Host must already be a usable host name.
            var url = "tcp://" + Host + ":" + Port + "/MtApiServer";
            // A UrlAttribute among the activation attributes tells .NET Remoting to create the
            // object at that URL instead of in this process, so CreateInstance hands back a proxy,
            // not a local object.
            var urlAttrs = new UrlAttribute[] { new UrlAttribute(url) };

            try
            {
                // Port is passed as the only constructor argument of the remote ServerMethods. The
                // cast works because the proxy presents itself as that type.
                MtServer = (ServerMethods)Activator.CreateInstance(typeof(ServerMethods), new object[] { Port }, urlAttrs);
            }
            catch (TargetInvocationException)
            {
                // Only TargetInvocationException is turned into this message, and the original
                // exception is not attached as the inner exception. Any other failure during
                // activation propagates unchanged.
                throw new Exception("Unable connect to '" + Host + ":" + Port + "'.");
            }

            // The arrays are built only after activation succeeded, so none of them can be bound
            // to a null proxy.
            Close = new CloseArray(MtServer);
            High = new HighArray(MtServer);
            Low = new LowArray(MtServer);
            Open = new OpenArray(MtServer);
            Time = new TimeArray(MtServer);
            Volume = new VolumeArray(MtServer);

            // If this remote call throws, the constructor fails before any polling thread has been
            // started.
            OnQuoteMode = MtServer.onQuoteMode();
            if (OnQuoteMode)
            {
                // Polling begins before the constructor returns, so a quote can arrive before the
                // caller has attached a handler. Such a round skips the event but still
                // acknowledges the quote.
                OnQuoteThread = new Thread(waitQuote);
                OnQuoteThread.Start();
            }
        }

        /// <summary>
        /// Runs exactly one polling round: a remote wait with argument 500, then, if a quote
        /// arrived, the OnQuote handlers and an onQuoteDone acknowledgement. Instead of looping,
        /// the round ends by starting a fresh thread for the next round, so rounds run one after
        /// another and each thread exits after its own round.
        /// </summary>
        private void waitQuote()
        {
            try
            {
                // True means a quote is ready to be delivered. False means the wait ran out, and
                // the round ends with nothing raised and nothing acknowledged.
                if (MtServer.waitOnQuote(500))
                {
                    // With no subscribers the event is skipped, but the quote is still
                    // acknowledged below, so the server is never left waiting on a round without
                    // handlers.
                    if (OnQuote != null)
                    {
                        // Runs synchronously on the polling thread. The next round, and onQuoteDone,
                        // wait until every handler returns. An exception from a handler is caught and
                        // ignored here, so onQuoteDone and the next round still follow.
                        try { OnQuote(this, new EventArgs()); }
                        catch (Exception) { }
                    }
                    // Acknowledges the quote only after every handler has returned. It sits inside
                    // the outer try, so a failure here is handled like any other failed remote
                    // call of this round.
                    MtServer.onQuoteDone();
                }
            }
            // A failed remote call (the terminal is gone) counts as a round without a quote, so the
            // next try follows at the pace of a timed-out wait.
            catch (Exception) { Thread.Sleep(500); }
            // Stopped is checked only between rounds, so a stop request waits for the round in
            // progress to finish. Once it is true, no successor thread is created and the chain
            // ends.
            if (!Stopped)
            {
                // A new Thread object is needed for each round because a Thread cannot be started
                // twice. The field is assigned before Start, so a later OnQuoteStop sees the
                // newest round.
                OnQuoteThread = new Thread(waitQuote);
                OnQuoteThread.Start();
            }
        }

        /// <summary>
        /// Same epoch start as toMtTime and toNetTime use. toMtTime(NullDateTime) gives 0 and
        /// toNetTime(0) gives NullDateTime back, so it stands for a zero remote time.
        /// </summary>
        public static readonly DateTime NullDateTime = new DateTime(1970, 1, 1);

        /// <summary>
        /// Stops polling, if any, and tells the server. Without OnQuoteMode there is no polling
        /// thread to wait for. Blocks for up to one polling round.
        /// </summary>
        public void OnQuoteStop()
        {
            // Set before the join, so the round being waited on sees it when it finishes and
            // creates no successor for Join to miss.
            Stopped = true;
            // Join waits for whichever round thread the field held when it was read. In quote mode
            // that is at most one remote wait plus the time the handlers take.
            if (OnQuoteThread != null) { OnQuoteThread.Join(); }
            // Called whether or not quote mode was on, since it does not depend on OnQuoteThread.
            MtServer.onQuoteStop();
        }

        /// <summary>
        /// Keeps two registry values under an IXRIVO key. LastStart is rewritten on each call that
        /// gets past the clock check, and FirstStart is written only when absent. The method throws
        /// when the stored LastStart lies after the current clock or when 14 whole days have passed
        /// since FirstStart. Otherwise it returns silently.
        /// </summary>
        private void checkTrial()
        {
            RegistryKey key;
            // Administrators use the machine-wide hive and everyone else the per-user hive, so the
            // same user can meet a different record depending on elevation.
            if (isAdmin())
            {
                // CreateSubKey opens the key if it exists and creates it otherwise, so a first
                // call needs no separate setup step.
                key = Registry.LocalMachine.CreateSubKey("SOFTWARE").CreateSubKey("IXRIVO");
            }
            else
            {
                key = Registry.CurrentUser.CreateSubKey("SOFTWARE").CreateSubKey("IXRIVO");
            }

            try
            {
                // Null here means the value does not exist yet, which is the first-call case.
                Object objValue = key.GetValue("LastStart", null);
                DateTime lastStart;

                if (objValue == null)
                {
                    // Using the current time when there is no record keeps the comparison below
                    // from failing on a first call.
                    lastStart = DateTime.Now;
                }
                else
                {
                    // SetValue below stores a DateTime as its text form, so the value is read back
                    // as a string and parsed with the current culture. A non-string value makes
                    // the cast throw and unreadable text makes Parse throw; either propagates
                    // after the key is closed.
                    lastStart = DateTime.Parse((string)objValue);
                }

                // A stored start later than the clock means the clock now reads earlier than it
                // did at the previous call, and that is handled the same as expiry.
                if (lastStart > DateTime.Now)
                {
                    throw new Exception("Sorry, trial period expired.");
                }

                // LastStart is refreshed only after the clock check passed, so a failed check
                // leaves the old value in place for the next call.
                lastStart = DateTime.Now;
                key.SetValue("LastStart", lastStart);


                objValue = key.GetValue("FirstStart", null);
                DateTime firstStart;

                if (objValue == null)
                {
                    // Recorded once; later calls only read it, so the day count below always runs
                    // from the first recorded call.
                    firstStart = DateTime.Now;
                    key.SetValue("FirstStart", firstStart);
                }
                else
                {
                    firstStart = DateTime.Parse((string)objValue);
                }

                // Elapsed days are truncated toward zero before subtracting. With 13.9 days
                // elapsed, 14 - 13 = 1 and the call passes; with 14.0 days, 14 - 14 = 0 and it
                // throws.
                int restDays = 14 - (int)DateTime.Now.Subtract(firstStart).TotalDays;

                if (restDays < 1)
                {
                    throw new Exception("Sorry, trial period expired.");
                }
            }
            finally
            {
                // Closes the IXRIVO key whether the checks passed or threw.
                key.Close();
            }
        }

        /// <summary>
        /// Reports whether the current Windows identity is in the built-in Administrators role. Any
        /// exception while querying gives false, which sends checkTrial to the per-user hive.
        /// </summary>
        private bool isAdmin()
        {
            try
            {
                System.Security.Principal.WindowsIdentity user = System.Security.Principal.WindowsIdentity.GetCurrent();
                System.Security.Principal.WindowsPrincipal principal = new System.Security.Principal.WindowsPrincipal(user);
                return principal.IsInRole(System.Security.Principal.WindowsBuiltInRole.Administrator);
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Fetches one bid and ask pair in a single remote call, so the two values come from the
        /// same reply, unlike separate reads of the Bid and Ask properties.
        /// </summary>
        public Quote GetQuote(String symbol)
        {
            QuoteStruct q;
            lock (Lock)
            {
                q = MtServer.GetQuote(symbol);
            }
            // Only Bid and Ask are copied into the returned Quote; it is built after the lock has
            // been released.
            Quote quote = new Quote(q.Bid, q.Ask);
            return quote;
        }

        /// <summary>
        /// Converts to whole seconds since the epoch start, the form the server takes for time
        /// arguments. Ticks are 100 ns, so 10,000,000 ticks make one second and the division drops
        /// any fraction: 1.9 s after the start gives 1, and one day after gives 86,400.
        /// </summary>
        public static int toMtTime(DateTime time)
        {
            DateTime start = new DateTime(1970, 1, 1);
            // Times before the start clamp to 0 instead of going negative, so they map to the same
            // value as NullDateTime.
            if (time < start)
            {
                return 0;
            }
            // Results above int.MaxValue (2,147,483,647 seconds) do not fit; in the default
            // unchecked context the cast keeps only the low 32 bits.
            return (int)(((time.Ticks) - start.Ticks) / 10000000);
        }

        /// <summary>
        /// Packs a Color into the server's integer form, with red in the low byte, green in the
        /// next and blue in bits 16 to 23; alpha is dropped. Pure red (R=255) gives 0x0000FF = 255,
        /// and pure blue gives 0xFF0000 = 16,711,680.
        /// </summary>
        public static int toMtColor(Color color)
        {
            return (color.B << 16) | (color.G << 8) | (color.R);
        }
        
        /// <summary>
        /// Inverse of toMtTime for non-negative input: 86,400 gives one day after the epoch start.
        /// Negative input gives a time before the start, and the result carries
        /// DateTimeKind.Unspecified.
        /// </summary>
        public static DateTime toNetTime(int datetime)
        {
            DateTime start = new DateTime(1970, 1, 1);
            // The cast to long comes before the multiply, so the product is computed in 64 bits.
            // In int arithmetic, any input above 214 would overflow when multiplied by 10,000,000.
            return new DateTime(start.Ticks + ((long)(datetime) * 10000000));
        }
        
        /// <summary>
        /// Reverse of toMtColor: red is read from the low byte and alpha is set to 255. 0x563412
        /// gives A=0xFF, R=0x12, G=0x34, B=0x56.
        /// </summary>
        public static Color toNetColor(int color)
        {
            // Each channel is masked to one byte, so bits above 23 in the input are ignored and
            // never reach alpha.
            return Color.FromArgb(color & 0xFF, (color >> 8) & 0xFF, (color >> 16) & 0xFF);
        }

        // Array/Series Access Functions

        public double[] GetSeries(SeriesMode series_mode, string symbol, Timeframe timeframe, int count)
        {
            // TIME is rejected because this method returns doubles; time series come from
            // GetTimeSeries as DateTime values. Other modes go out as their enum numbers.
            if (series_mode == SeriesMode.TIME)
            {
                throw new Exception("Use GetTimeSeries function to get time series.");
            }

            double[] result;
            lock (Lock)
            {
                lock (Lock)
                {
                    // count is forwarded as given. How many values come back, and in which order,
                    // is up to the server.
                    result = MtServer.GetSeries((int)series_mode, symbol, (int)timeframe, count);
                }
            }
            return result;
        }

        /// <summary>
        /// Same checks as the counted overload, but passes int.MaxValue, the largest value the
        /// parameter can carry, as count.
        /// </summary>
        public double[] GetSeries(SeriesMode series_mode, string symbol, Timeframe timeframe)
        {
            if (series_mode == SeriesMode.TIME)
            {
                throw new Exception("Use GetTimeSeries function to get time series.");
            }

            double[] result;
            lock (Lock)
            {
                result = MtServer.GetSeries((int)series_mode, symbol, (int)timeframe, int.MaxValue);
            }
            return result;
        }

        /// <summary>
        /// The mode is fixed to SeriesMode.TIME's number, so callers cannot pick another series
        /// here, and the result already arrives as DateTime values.
        /// </summary>
        public DateTime[] GetTimeSeries(string symbol, Timeframe timeframe, int count)
        {
            DateTime[] result;
            lock (Lock)
            {
                result = MtServer.GetTimeSeries((int)SeriesMode.TIME, symbol, (int)timeframe, count);
            }
            return result;
        }

        /// <summary>
        /// Passes int.MaxValue as count, as the two-argument GetSeries does.
        /// </summary>
        public DateTime[] GetTimeSeries(string symbol, Timeframe timeframe)
        {
            DateTime[] result;
            lock (Lock)
            {
                result = MtServer.GetTimeSeries((int)SeriesMode.TIME, symbol, (int)timeframe, int.MaxValue);
            }
            return result;
        }
        
        /// <summary>
        /// Timeframe travels as its enum number, and the count is returned just as the server gives
        /// it.
        /// </summary>
        public int iBars(string symbol, Timeframe timeframe)
        {
            int result;
            lock (Lock)
            {
                result = MtServer.iBars(symbol, (int)timeframe);
            }
            return result;
        }

        /// <summary>
        /// The time is reduced to whole seconds by toMtTime before sending, so fractions are lost
        /// and any time before the epoch start arrives as 0; exact is forwarded as given.
        /// </summary>
        public int iBarShift(string symbol, Timeframe timeframe, DateTime time, bool exact)
        {
            int result;
            lock (Lock)
            {
                result = MtServer.iBarShift(symbol, (int)timeframe, toMtTime(time), exact);
            }
            return result;
        }

        /// <summary>
        /// Calls the server overload without exact instead of choosing a value here.
        /// </summary>
        public int iBarShift(string symbol, Timeframe timeframe, DateTime time)
        {
            int result;
            lock (Lock)
            {
                result = MtServer.iBarShift(symbol, (int)timeframe, toMtTime(time));
            }
            return result;
        }

        /// <summary>
        /// shift is forwarded unchanged with no range check on this side, so out-of-range shifts
        /// are answered by the server.
        /// </summary>
        public double iClose(string symbol, Timeframe timeframe, int shift)
        {
            double result;
            lock (Lock)
            {
                result = MtServer.iClose(symbol, (int)timeframe, shift);
            }
            return result;
        }

        public double iHigh(string symbol, Timeframe timeframe, int shift)
        {
            double result;
            lock (Lock)
            {
                result = MtServer.iHigh(symbol, (int)timeframe, shift);
            }
            return result;
        }

        /// <summary>
        /// type travels as its SeriesMode number; count and start are forwarded without checks.
        /// </summary>
        public int iHighest(string symbol, Timeframe timeframe, SeriesMode type, int count, int start)
        {
            int result;
            lock (Lock)
            {
                result = MtServer.iHighest(symbol, (int)timeframe, (int)type, count, start);
            }
            return result;
        }

        /// <summary>
        /// The shorter iHighest and iLowest overloads call matching server overloads instead of
        /// filling in count or start here.
        /// </summary>
        public int iHighest(string symbol, Timeframe timeframe, SeriesMode type, int count)
        {
            int result;
            lock (Lock)
            {
                result = MtServer.iHighest(symbol, (int)timeframe, (int)type, count);
            }
            return result;
        }

        public int iHighest(string symbol, Timeframe timeframe, SeriesMode type)
        {
            int result;
            lock (Lock)
            {
                result = MtServer.iHighest(symbol, (int)timeframe, (int)type);
            }
            return result;
        }
        

        public double iLow(string symbol, Timeframe timeframe, int shift)
        {
            double result;
            lock (Lock)
            {
                result = MtServer.iLow(symbol, (int)timeframe, shift);
            }
            return result;
        }

        /// <summary>
        /// Same forwarding as iHighest, with SeriesMode sent as its number.
        /// </summary>
        public int iLowest(string symbol, Timeframe timeframe, SeriesMode type, int count, int start)
        {
            int result;
            lock (Lock)
            {
                result = MtServer.iLowest(symbol, (int)timeframe, (int)type, count, start);
            }
            return result;
        }

        public int iLowest(string symbol, Timeframe timeframe, SeriesMode type, int count)
        {
            int result;
            lock (Lock)
            {
                result = MtServer.iLowest(symbol, (int)timeframe, (int)type, count);
            }
            return result;
        }

        public int iLowest(string symbol, Timeframe timeframe, SeriesMode type)
        {
            int result;
            lock (Lock)
            {
                result = MtServer.iLowest(symbol, (int)timeframe, (int)type);
            }
            return result;
        }

        public double iOpen(string symbol, Timeframe timeframe, int shift)
        {
            double result;
            lock (Lock)
            {
                result = MtServer.iOpen(symbol, (int)timeframe, shift);
            }
            return result;
        }

        /// <summary>
        /// The server already returns a DateTime here, so no toNetTime conversion happens on this
        /// side.
        /// </summary>
        public DateTime iTime(string symbol, Timeframe timeframe, int shift)
        {
            DateTime result;
            lock (Lock)
            {
                result = MtServer.iTime(symbol, (int)timeframe, shift);
            }
            return result;
        }

        /// <summary>
        /// Returned as a double, matching the server method's return type.
        /// </summary>
        public double iVolume(string symbol, Timeframe timeframe, int shift)
        {
            double result;
            lock (Lock)
            {
                result = MtServer.iVolume(symbol, (int)timeframe, shift);
            }
            return result;
        }
        
        // Chart Functions

        public double Ask
        {
            get
            {
                double result;
                lock (Lock)
                {
                    // Each property read is a separate remote call under Lock. Two reads of Ask
                    // and Bid come from two replies, so use GetQuote when a matched pair is
                    // needed.
                    result = MtServer.Ask();
                }
                return result;
            }
        }

        public int Bars
        {
            get
            {
                int result;
                lock (Lock)
                {
                    // Not cached: each read is a round trip, so loops should read it once and keep
                    // the value.
                    result = MtServer.Bars();
                }
                return result;
            }
        }

        public double Bid
        {
            get
            {
                double result;
                lock (Lock)
                {
                    result = MtServer.Bid();
                }
                return result;
            }
        }

        public int Digits
        {
            get
            {
                int result;
                lock (Lock)
                {
                    result = MtServer.Digits();
                }
                return result;
            }
        }

        public void HideTestIndicators(bool hide)
        {
            // Made without taking Lock, as are all the other void forwards in this class.
            MtServer.HideTestIndicators(hide);
        }

        public double Point
        {
            get
            {
                double result;
                lock (Lock)
                {
                    result = MtServer.Point();
                }
                return result;
            }
        }

        public Timeframe Period()
        {
            Timeframe result;
            lock (Lock)
            {
                // The server's int is cast back to Timeframe without validation, so a number the
                // enum does not name still comes back as a Timeframe value.
                result = (Timeframe)MtServer.Period();
            }
            return result;
        }

        public bool RefreshRates()
        {
            bool result;
            lock (Lock)
            {
                // Only the bool reported by the server is returned; nothing is refreshed or cached
                // on this side.
                result = MtServer.RefreshRates();
            }
            return result;
        }

        public string Symbol()
        {
            string result;
            lock (Lock)
            {
                result = MtServer.Symbol();
            }
            return result;
        }
        
        public int WindowBarsPerChart()
        {
            int result;
            lock (Lock)
            {
                result = MtServer.WindowBarsPerChart();
            }
            return result;
        }

        public string WindowExpertName()
        {
            string result;
            lock (Lock)
            {
                result = MtServer.WindowExpertName();
            }
            return result;
        }

        public int WindowFind(string name)
        {
            int result;
            lock (Lock)
            {
                result = MtServer.WindowFind(name);
            }
            return result;
        }

        public int WindowFirstVisibleBar()
        {
            int result;
            lock (Lock)
            {
                result = MtServer.WindowFirstVisibleBar();
            }
            return result;
        }

        public int WindowHandle(string symbol, Timeframe timeframe)
        {
            int result;
            lock (Lock)
            {
                // timeframe goes out as its enum number; the int handle is returned as the server
                // gives it.
                result = MtServer.WindowHandle(symbol, (int)timeframe);
            }
            return result;
        }

        public bool WindowIsVisible(int index)
        {
            bool result;
            lock (Lock)
            {
                result = MtServer.WindowIsVisible(index);
            }
            return result;
        }

        public int WindowOnDropped()
        {
            int result;
            lock (Lock)
            {
                result = MtServer.WindowOnDropped();
            }
            return result;
        }

        public double WindowPriceMax(int index)
        {
            double result;
            lock (Lock)
            {
                result = MtServer.WindowPriceMax(index);
            }
            return result;
        }

        public double WindowPriceMin(int index)
        {
            double result;
            lock (Lock)
            {
                result = MtServer.WindowPriceMin(index);
            }
            return result;
        }

        public double WindowPriceOnDropped()
        {
            double result;
            lock (Lock)
            {
                result = MtServer.WindowPriceOnDropped();
            }
            return result;
        }

        public void WindowRedraw()
        {
            MtServer.WindowRedraw();
        }

        public bool WindowScreenShot(string filename, int size_x, int size_y, int start_bar, int chart_scale, int chart_mode)
        {
            bool result;
            lock (Lock)
            {
                // Arguments are forwarded unchanged; the shorter overloads below call server
                // overloads with fewer arguments instead of supplying defaults here.
                result = MtServer.WindowScreenShot(filename, size_x, size_y, start_bar, chart_scale, chart_mode);
            }
            return result;
        }

        public bool WindowScreenShot(string filename, int size_x, int size_y, int start_bar, int chart_scale)
        {
            bool result;
            lock (Lock)
            {
                result = MtServer.WindowScreenShot(filename, size_x, size_y, start_bar, chart_scale);
            }
            return result;
        }

        public bool WindowScreenShot(string filename, int size_x, int size_y, int start_bar)
        {
            bool result;
            lock (Lock)
            {
                result = MtServer.WindowScreenShot(filename, size_x, size_y, start_bar);
            }
            return result;
        }

        public bool WindowScreenShot(string filename, int size_x, int size_y)
        {
            bool result;
            lock (Lock)
            {
                result = MtServer.WindowScreenShot(filename, size_x, size_y);
            }
            return result;
        }
        
        public DateTime WindowTimeOnDropped()
        {
            DateTime result;
            lock (Lock)
            {
                // Like iTime, the server supplies a DateTime directly, so no conversion is done
                // here.
                result = MtServer.WindowTimeOnDropped();
            }
            return result;
        }

        public int WindowsTotal()
        {
            int result;
            lock (Lock)
            {
                result = MtServer.WindowsTotal();
            }
            return result;
        }
        
        public int WindowXOnDropped()
        {
            int result;
            lock (Lock)
            {
                result = MtServer.WindowXOnDropped();
            }
            return result;
        }
        
        public int WindowYOnDropped()
        {
            int result;
            lock (Lock)
            {
                result = MtServer.WindowYOnDropped();
            }
            return result;
        }

        // Indicator Functions

        public double iAC(string symbol, Timeframe timeframe, int shift)
        {
            double result;
            lock (Lock)
            {
                // The indicator wrappers share one shape: enums such as Timeframe, MaMethod,
                // AppliedPrice and the mode enums go out as their numbers, numeric arguments pass
                // through unchanged, and the double comes back from the server.
                result = MtServer.iAC(symbol, (int)timeframe, shift);
            }
            return result;
        }

        public double iAD(string symbol, Timeframe timeframe, int shift)
        {
            double result;
            lock (Lock)
            {
                result = MtServer.iAD(symbol, (int)timeframe, shift);
            }
            return result;
        }

        public double iAlligator(string symbol, Timeframe timeframe, int jaw_period, int jaw_shift, int teeth_period, int teeth_shift, int lips_period, int lips_shift, MaMethod ma_method, AppliedPrice applied_price, int mode, int shift)
        {
            double result;
            lock (Lock)
            {
                // mode is a raw int here, while iGator takes UpperLower in the same position, so
                // callers must supply the server's number directly.
                result = MtServer.iAlligator(symbol, (int)timeframe, jaw_period, jaw_shift, teeth_period, teeth_shift, lips_period, lips_shift, (int)ma_method, (int)applied_price, mode, shift);
            }
            return result;
        }

        public double iADX(string symbol, Timeframe timeframe, int period, AppliedPrice applied_price, AdxMode mode, int shift)
        {
            double result;
            lock (Lock)
            {
                // AdxMode is sent as its number; period and shift pass through unchecked.
                result = MtServer.iADX(symbol, (int)timeframe, period, (int)applied_price, (int)mode, shift);
            }
            return result;
        }

        public double iATR(string symbol, Timeframe timeframe, int period, int shift)
        {
            double result;
            lock (Lock)
            {
                result = MtServer.iATR(symbol, (int)timeframe, period, shift);
            }
            return result;
        }

        public double iAO(string symbol, Timeframe timeframe, int shift)
        {
            double result;
            lock (Lock)
            {
                result = MtServer.iAO(symbol, (int)timeframe, shift);
            }
            return result;
        }

        public double iBearsPower(string symbol, Timeframe timeframe, int period, AppliedPrice applied_price, int shift)
        {
            double result;
            lock (Lock)
            {
                result = MtServer.iBearsPower(symbol, (int)timeframe, period, (int)applied_price, shift);
            }
            return result;
        }

        public double iBands(string symbol, Timeframe timeframe, int period, int deviation, int bands_shift, AppliedPrice applied_price, UpperLower mode, int shift)
        {
            double result;
            lock (Lock)
            {
                // deviation is an int here, while iEnvelopes takes a double deviation; each is
                // forwarded exactly as typed.
                result = MtServer.iBands(symbol, (int)timeframe, period, deviation, bands_shift, (int)applied_price, (int)mode, shift);
            }
            return result;
        }

        public double iBullsPower(string symbol, Timeframe timeframe, int period, AppliedPrice applied_price, int shift)
        {
            double result;
            lock (Lock)
            {
                result = MtServer.iBullsPower(symbol, (int)timeframe, period, (int)applied_price, shift);
            }
            return result;
        }

        public double iCCI(string symbol, Timeframe timeframe, int period, AppliedPrice applied_price, int shift)
        {
            double result;
            lock (Lock)
            {
                result = MtServer.iCCI(symbol, (int)timeframe, period, (int)applied_price, shift);
            }
            return result;
        }

        public double iCustom(string symbol, Timeframe timeframe, string name, int mode, int shift)
        {
            double result;
            lock (Lock)
            {
                // The iCustom overloads cover zero to three parameters, each either int or double,
                // and map one-to-one onto server overloads of the same shape. C# picks the
                // overload by static argument type, so 5 selects an int version and 5.0 a double
                // one.
                result = MtServer.iCustom(symbol, (int)timeframe, name, mode, shift);
            }
            return result;
        }
        public double iCustom(string symbol, Timeframe timeframe, string name, int p1, int mode, int shift)
        {
            double result;
            lock (Lock)
            {
                // With one parameter, two overloads exist, one for int and one for double.
                result = MtServer.iCustom(symbol, (int)timeframe, name, p1, mode, shift);
            }
            return result;
        }
        public double iCustom(string symbol, Timeframe timeframe, string name, double p1, int mode, int shift)
        {
            double result;
            lock (Lock)
            {
                result = MtServer.iCustom(symbol, (int)timeframe, name, p1, mode, shift);
            }
            return result;
        }
        public double iCustom(string symbol, Timeframe timeframe, string name, int p1, int p2, int mode, int shift)
        {
            double result;
            lock (Lock)
            {
                // The two-parameter group has four overloads, one per int and double combination.
                result = MtServer.iCustom(symbol, (int)timeframe, name, p1, p2, mode, shift);
            }
            return result;
        }
        public double iCustom(string symbol, Timeframe timeframe, string name, int p1, double p2, int mode, int shift)
        {
            double result;
            lock (Lock)
            {
                result = MtServer.iCustom(symbol, (int)timeframe, name, p1, p2, mode, shift);
            }
            return result;
        }
        public double iCustom(string symbol, Timeframe timeframe, string name, double p1, int p2, int mode, int shift)
        {
            double result;
            lock (Lock)
            {
                result = MtServer.iCustom(symbol, (int)timeframe, name, p1, p2, mode, shift);
            }
            return result;
        }
        public double iCustom(string symbol, Timeframe timeframe, string name, double p1, double p2, int mode, int shift)
        {
            double result;
            lock (Lock)
            {
                result = MtServer.iCustom(symbol, (int)timeframe, name, p1, p2, mode, shift);
            }
            return result;
        }

        public double iCustom(string symbol, Timeframe timeframe, string name, int p1, int p2, int p3, int mode, int shift)
        {
            double result;
            lock (Lock)
            {
                // The three-parameter group has all eight int and double combinations; there is no
                // overload for more than three parameters.
                result = MtServer.iCustom(symbol, (int)timeframe, name, p1, p2, p3, mode, shift);
            }
            return result;
        }
        public double iCustom(string symbol, Timeframe timeframe, string name, int p1, int p2, double p3, int mode, int shift)
        {
            double result;
            lock (Lock)
            {
                result = MtServer.iCustom(symbol, (int)timeframe, name, p1, p2, p3, mode, shift);
            }
            return result;
        }
        public double iCustom(string symbol, Timeframe timeframe, string name, int p1, double p2, int p3, int mode, int shift)
        {
            double result;
            lock (Lock)
            {
                result = MtServer.iCustom(symbol, (int)timeframe, name, p1, p2, p3, mode, shift);
            }
            return result;
        }
        public double iCustom(string symbol, Timeframe timeframe, string name, int p1, double p2, double p3, int mode, int shift)
        {
            double result;
            lock (Lock)
            {
                result = MtServer.iCustom(symbol, (int)timeframe, name, p1, p2, p3, mode, shift);
            }
            return result;
        }
        public double iCustom(string symbol, Timeframe timeframe, string name, double p1, int p2, int p3, int mode, int shift)
        {
            double result;
            lock (Lock)
            {
                result = MtServer.iCustom(symbol, (int)timeframe, name, p1, p2, p3, mode, shift);
            }
            return result;
        }
        public double iCustom(string symbol, Timeframe timeframe, string name, double p1, int p2, double p3, int mode, int shift)
        {
            double result;
            lock (Lock)
            {
                result = MtServer.iCustom(symbol, (int)timeframe, name, p1, p2, p3, mode, shift);
            }
            return result;
        }
        public double iCustom(string symbol, Timeframe timeframe, string name, double p1, double p2, int p3, int mode, int shift)
        {
            double result;
            lock (Lock)
            {
                result = MtServer.iCustom(symbol, (int)timeframe, name, p1, p2, p3, mode, shift);
            }
            return result;
        }
        public double iCustom(string symbol, Timeframe timeframe, string name, double p1, double p2, double p3, int mode, int shift)
        {
            double result;
            lock (Lock)
            {
                result = MtServer.iCustom(symbol, (int)timeframe, name, p1, p2, p3, mode, shift);
            }
            return result;
        }

        public double iDeMarker(string symbol, Timeframe timeframe, int period, int shift)
        {
            double result;
            lock (Lock)
            {
                result = MtServer.iDeMarker(symbol, (int)timeframe, period, shift);
            }
            return result;
        }

        public double iEnvelopes(string symbol, Timeframe timeframe, int ma_period, MaMethod ma_method, int ma_shift, AppliedPrice applied_price, double deviation, UpperLower mode, int shift)
        {
            double result;
            lock (Lock)
            {
                result = MtServer.iEnvelopes(symbol, (int)timeframe, ma_period, (int)ma_method, ma_shift, (int)applied_price, deviation, (int)mode, shift);
            }
            return result;
        }

        public double iForce(string symbol, Timeframe timeframe, int period, MaMethod ma_method, AppliedPrice applied_price, int shift)
        {
            double result;
            lock (Lock)
            {
                result = MtServer.iForce(symbol, (int)timeframe, period, (int)ma_method, (int)applied_price, shift);
            }
            return result;
        }

        public double iFractals(string symbol, Timeframe timeframe, UpperLower mode, int shift)
        {
            double result;
            lock (Lock)
            {
                result = MtServer.iFractals(symbol, (int)timeframe, (int)mode, shift);
            }
            return result;
        }

        public double iGator(string symbol, Timeframe timeframe, int jaw_period, int jaw_shift, int teeth_period, int teeth_shift, int lips_period, int lips_shift, MaMethod ma_method, AppliedPrice applied_price, UpperLower mode, int shift)
        {
            double result;
            lock (Lock)
            {
                result = MtServer.iGator(symbol, (int)timeframe, jaw_period, jaw_shift, teeth_period, teeth_shift, lips_period, lips_shift, (int)ma_method, (int)applied_price, (int)mode, shift);
            }
            return result;
        }

        public double iIchimoku(string symbol, Timeframe timeframe, int tenkan_sen, int kijun_sen, int senkou_span_b, int mode, int shift)
        {
            double result;
            lock (Lock)
            {
                // mode is a raw int, unlike the wrappers that take an enum for mode.
                result = MtServer.iIchimoku(symbol, (int)timeframe, tenkan_sen, kijun_sen, senkou_span_b, mode, shift);
            }
            return result;
        }

        public double iBWMFI(string symbol, Timeframe timeframe, int shift)
        {
            double result;
            lock (Lock)
            {
                result = MtServer.iBWMFI(symbol, (int)timeframe, shift);
            }
            return result;
        }

        public double iMomentum(string symbol, Timeframe timeframe, int period, AppliedPrice applied_price, int shift)
        {
            double result;
            lock (Lock)
            {
                result = MtServer.iMomentum(symbol, (int)timeframe, period, (int)applied_price, shift);
            }
            return result;
        }

        public double iMFI(string symbol, Timeframe timeframe, int period, int shift)
        {
            double result;
            lock (Lock)
            {
                result = MtServer.iMFI(symbol, (int)timeframe, period, shift);
            }
            return result;
        }

        public double iMA(string symbol, Timeframe timeframe, int period, int ma_shift, MaMethod ma_method, AppliedPrice applied_price, int shift)
        {
            double result;
            lock (Lock)
            {
                result = MtServer.iMA(symbol, (int)timeframe, period, ma_shift, (int)ma_method, (int)applied_price, shift);
            }
            return result;
        }

        public double iOsMA(string symbol, Timeframe timeframe, int fast_ema_period, int slow_ema_period, int signal_period, AppliedPrice applied_price, int shift)
        {
            double result;
            lock (Lock)
            {
                result = MtServer.iOsMA(symbol, (int)timeframe, fast_ema_period, slow_ema_period, signal_period, (int)applied_price, shift);
            }
            return result;
        }

        public double iMACD(string symbol, Timeframe timeframe, int fast_ema_period, int slow_ema_period, int signal_period, AppliedPrice applied_price, MainSignal mode, int shift)
        {
            double result;
            lock (Lock)
            {
                result = MtServer.iMACD(symbol, (int)timeframe, fast_ema_period, slow_ema_period, signal_period, (int)applied_price, (int)mode, shift);
            }
            return result;
        }

        public double iOBV(string symbol, Timeframe timeframe, AppliedPrice applied_price, int shift)
        {
            double result;
            lock (Lock)
            {
                result = MtServer.iOBV(symbol, (int)timeframe, (int)applied_price, shift);
            }
            return result;
        }

        public double iSAR(string symbol, Timeframe timeframe, double step, double maximum, int shift)
        {
            double result;
            lock (Lock)
            {
                // step and maximum are forwarded as doubles with no range check on this side.
                result = MtServer.iSAR(symbol, (int)timeframe, step, maximum, shift);
            }
            return result;
        }

        public double iRSI(string symbol, Timeframe timeframe, int period, AppliedPrice applied_price, int shift)
        {
            double result;
            lock (Lock)
            {
                result = MtServer.iRSI(symbol, (int)timeframe, period, (int)applied_price, shift);
            }
            return result;
        }

        public double iRVI(string symbol, Timeframe timeframe, int period, MainSignal mode, int shift)
        {
            double result;
            lock (Lock)
            {
                result = MtServer.iRVI(symbol, (int)timeframe, period, (int)mode, shift);
            }
            return result;
        }

        public double iStdDev(string symbol, Timeframe timeframe, int ma_period, int ma_shift, MaMethod ma_method, AppliedPrice applied_price, int shift)
        {
            double result;
            lock (Lock)
            {
                result = MtServer.iStdDev(symbol, (int)timeframe, ma_period, ma_shift, (int)ma_method, (int)applied_price, shift);
            }
            return result;
        }

        public double iStochastic(string symbol, Timeframe timeframe, int percentKperiod, int percentDperiod, int slowing, MaMethod method, int price_field, MainSignal mode, int shift)
        {
            double result;
            lock (Lock)
            {
                // price_field is a raw int, while method and mode are enums sent as their numbers.
                result = MtServer.iStochastic(symbol, (int)timeframe, percentKperiod, percentDperiod, slowing, (int)method, price_field, (int)mode, shift);
            }
            return result;
        }

        public double iWPR(string symbol, Timeframe timeframe, int period, int shift)
        {
            double result;
            lock (Lock)
            {
                result = MtServer.iWPR(symbol, (int)timeframe, period, shift);
            }
            return result;
        }
        
        // Common Functions
        
        public void Alert(string text)
        {
            // One-way forward of the text as given, without Lock and without a null check.
            MtServer.Alert(text);
        }

        public void Comment(string text)
        {
            MtServer.Comment(text);
        }

        public int GetTickCount()
        {
            int result;
            lock (Lock)
            {
                // The count comes from the server, not from the local machine.
                result = MtServer.GetTickCount();
            }
            return result;
        }
        
        public double MarketInfo(string symbol, InfoMode mode)
        {
            // A null symbol is rejected with a plain Exception before taking Lock or making any
            // remote call; mode goes out as its InfoMode number.
            if (symbol == null) { throw new Exception("Parameter 'symbol' is null."); }
            
            double result;
            lock (Lock)
            {
                result = MtServer.MarketInfo(symbol, (int)mode);
            }
            return result;
        }

        public int MessageBox(string text, string caption, int flags)
        {
            int result;
            lock (Lock)
            {
                // flags is a raw int, and the int result is whatever the server reports.
                result = MtServer.MessageBox(text, caption, flags);
            }
            return result;
        }

        public int MessageBox(string text, string caption)
        {
            int result;
            lock (Lock)
            {
                // The shorter MessageBox overloads call matching server overloads instead of
                // supplying a caption or flags here.
                result = MtServer.MessageBox(text, caption);
            }
            return result;
        }

        public int MessageBox(string text)
        {
            int result;
            lock (Lock)
            {
                result = MtServer.MessageBox(text);
            }
            return result;
        }

        public void PlaySound(string filename)
        {
            MtServer.PlaySound(filename);
        }

        public void Print(string text)
        {
            MtServer.Print(text);
        }

        public void SendNotification(string text)
        {
            MtServer.SendNotification(text);
        }

        public bool SendFTP(string filename, string ftp_path)
        {
            bool result;
            lock (Lock)
            {
                // Both file name and path are forwarded unchanged; the bool result comes from the
                // server.
                result = MtServer.SendFTP(filename, ftp_path);
            }
            return result;
        }

        public bool SendFTP(string filename)
        {
            bool result;
            lock (Lock)
            {
                result = MtServer.SendFTP(filename);
            }
            return result;
        }

        public void SendMail(string subject, string some_text)
        {
            MtServer.SendMail(subject, some_text);
        }

        public void Sleep(int milliseconds)
        {
            // Lock is not taken, so other threads using this instance are not held back by it
            // while this call runs.
            MtServer.Sleep(milliseconds);
        }

        // Trade Functions

        public bool OrderClose(int ticket, double lots, double price, int slippage, Color color)
        {
            bool result;
            lock (Lock)
            {
                // The color is packed by toMtColor before sending; the overload without a color
                // calls a server overload that omits it.
                result = MtServer.OrderClose(ticket, lots, price, slippage, toMtColor(color));
            }
            return result;
        }

        public bool OrderClose(int ticket, double lots, double price, int slippage)
        {
            bool result;
            lock (Lock)
            {
                result = MtServer.OrderClose(ticket, lots, price, slippage);
            }
            return result;
        }

        public bool OrderCloseBy(int ticket, int opposite, Color color)
        {
            bool result;
            lock (Lock)
            {
                // Only the color needs converting; ticket and opposite are sent as given.
                result = MtServer.OrderCloseBy(ticket, opposite, toMtColor(color));
            }
            return result;
        }

        public bool OrderCloseBy(int ticket, int opposite)
        {
            bool result;
            lock (Lock)
            {
                result = MtServer.OrderCloseBy(ticket, opposite);
            }
            return result;
        }

        public double OrderClosePrice()
        {
            double result;
            lock (Lock)
            {
                // This and the other parameterless Order getters name no ticket. Lock covers one
                // call at a time, so an OrderSelect and the reads after it are not held together
                // against other threads using this instance.
                result = MtServer.OrderClosePrice();
            }
            return result;
        }

        public DateTime OrderCloseTime()
        {
            DateTime result;
            lock (Lock)
            {
                // The server supplies a DateTime here, so no seconds conversion happens on this
                // side.
                result = MtServer.OrderCloseTime();
            }
            return result;
        }

        public string OrderComment()
        {
            string result;
            lock (Lock)
            {
                result = MtServer.OrderComment();
            }
            return result;
        }

        public double OrderCommission()
        {
            double result;
            lock (Lock)
            {
                result = MtServer.OrderCommission();
            }
            return result;
        }

        public bool OrderDelete(int ticket, Color color)
        {
            bool result;
            lock (Lock)
            {
                // The color is packed by toMtColor; the one-argument overload sends only the
                // ticket.
                result = MtServer.OrderDelete(ticket, toMtColor(color));
            }
            return result;
        }

        public bool OrderDelete(int ticket)
        {
            bool result;
            lock (Lock)
            {
                result = MtServer.OrderDelete(ticket);
            }
            return result;
        }

        public DateTime OrderExpiration()
        {
            DateTime result;
            lock (Lock)
            {
                result = MtServer.OrderExpiration();
            }
            return result;
        }

        public double OrderLots()
        {
            double result;
            lock (Lock)
            {
                result = MtServer.OrderLots();
            }
            return result;
        }

        public int OrderMagicNumber()
        {
            int result;
            lock (Lock)
            {
                result = MtServer.OrderMagicNumber();
            }
            return result;
        }

        public bool OrderModify(int ticket, double price, double stoploss, double takeprofit, DateTime expiration, Color arrow_color)
        {
            bool result;
            lock (Lock)
            {
                // expiration goes through toMtTime, so NullDateTime or any earlier time is sent as
                // 0 and fractions of a second are dropped; arrow_color is packed by toMtColor.
                result = MtServer.OrderModify(ticket, price, stoploss, takeprofit, toMtTime(expiration), toMtColor(arrow_color));
            }
            return result;
        }

        public bool OrderModify(int ticket, double price, double stoploss, double takeprofit, DateTime expiration)
        {
            bool result;
            lock (Lock)
            {
                // Same conversions as above, minus the color.
                result = MtServer.OrderModify(ticket, price, stoploss, takeprofit, toMtTime(expiration));
            }
            return result;
        }

        public double OrderOpenPrice()
        {
            double result;
            lock (Lock)
            {
                result = MtServer.OrderOpenPrice();
            }
            return result;
        }

        public DateTime OrderOpenTime()
        {
            DateTime result;
            lock (Lock)
            {
                result = MtServer.OrderOpenTime();
            }
            return result;
        }

        public void OrderPrint()
        {
            MtServer.OrderPrint();
        }

        public double OrderProfit()
        {
            double result;
            lock (Lock)
            {
                result = MtServer.OrderProfit();
            }
            return result;
        }

        public bool OrderSelect(int index, SelectMode select, PoolMode pool)
        {
            bool result;
            lock (Lock)
            {
                // SelectMode and PoolMode go out as their numbers; the bool comes from the server.
                result = MtServer.OrderSelect(index, (int)select, (int)pool);
            }
            return result;
        }

        public bool OrderSelect(int index, SelectMode select)
        {
            bool result;
            lock (Lock)
            {
                // Without pool, the two-argument server overload is called.
                result = MtServer.OrderSelect(index, (int)select);
            }
            return result;
        }

        public int OrderSend(string symbol, Op cmd, double volume, double price, int slippage, double stoploss, double takeprofit, string comment, int magic, DateTime expiration, Color arrow_color)
        {
            // symbol is required and is checked before Lock is taken. A null comment is replaced
            // so that a string is always sent.
            if (symbol == null) { throw new Exception("Parameter 'symbol' is null."); }
            if (comment == null) { comment = ""; }

            int result;
            lock (Lock)
            {
                // cmd travels as its Op number, expiration as seconds via toMtTime and arrow_color
                // as a packed int; the returned int is passed back unchanged.
                result = MtServer.OrderSend(symbol, (int)cmd, volume, price, slippage, stoploss, takeprofit, comment, magic, toMtTime(expiration), toMtColor(arrow_color));
            }
            return result;
        }

        public int OrderSend(string symbol, Op cmd, double volume, double price, int slippage, double stoploss, double takeprofit, string comment, int magic, DateTime expiration)
        {
            if (symbol == null) { throw new Exception("Parameter 'symbol' is null."); }
            if (comment == null) { comment = ""; }

            int result;
            lock (Lock)
            {
                // Same checks as above; only the color argument is left out.
                result = MtServer.OrderSend(symbol, (int)cmd, volume, price, slippage, stoploss, takeprofit, comment, magic, toMtTime(expiration));
            }
            return result;
        }

        public int OrderSend(string symbol, Op cmd, double volume, double price, int slippage, double stoploss, double takeprofit, string comment, int magic)
        {
            if (symbol == null) { throw new Exception("Parameter 'symbol' is null."); }
            if (comment == null) { comment = ""; }

            int result;
            lock (Lock)
            {
                // No time or color is sent; the server overload with nine arguments is called.
                result = MtServer.OrderSend(symbol, (int)cmd, volume, price, slippage, stoploss, takeprofit, comment, magic);
            }
            return result;
        }

        public int OrderSend(string symbol, Op cmd, double volume, double price, int slippage, double stoploss, double takeprofit, string comment)
        {
            if (symbol == null) { throw new Exception("Parameter 'symbol' is null."); }
            if (comment == null) { comment = ""; }

            int result;
            lock (Lock)
            {
                // The comment is the last argument sent, and it is never null after the
                // replacement above.
                result = MtServer.OrderSend(symbol, (int)cmd, volume, price, slippage, stoploss, takeprofit, comment);
            }
            return result;
        }

        public int OrderSend(string symbol, Op cmd, double volume, double price, int slippage, double stoploss, double takeprofit)
        {
            // This shortest overload checks symbol but sends no comment, so there is no null
            // comment to replace.
            if (symbol == null) { throw new Exception("Parameter 'symbol' is null."); }

            int result;
            lock (Lock)
            {
                result = MtServer.OrderSend(symbol, (int)cmd, volume, price, slippage, stoploss, takeprofit);
            }
            return result;
        }

        public int OrdersHistoryTotal()
        {
            int result;
            lock (Lock)
            {
                // Each total is read in its own call, so a count and later reads by index can come
                // from different moments.
                result = MtServer.OrdersHistoryTotal();
            }
            return result;
        }

        public double OrderStopLoss()
        {
            double result;
            lock (Lock)
            {
                result = MtServer.OrderStopLoss();
            }
            return result;
        }

        public int OrdersTotal()
        {
            int result;
            lock (Lock)
            {
                result = MtServer.OrdersTotal();
            }
            return result;
        }

        public double OrderSwap()
        {
            double result;
            lock (Lock)
            {
                result = MtServer.OrderSwap();
            }
            return result;
        }

        public string OrderSymbol()
        {
            string result;
            lock (Lock)
            {
                result = MtServer.OrderSymbol();
            }
            return result;
        }

        public double OrderTakeProfit()
        {
            double result;
            lock (Lock)
            {
                result = MtServer.OrderTakeProfit();
            }
            return result;
        }

        public int OrderTicket()
        {
            int result;
            lock (Lock)
            {
                result = MtServer.OrderTicket();
            }
            return result;
        }

        public Op OrderType()
        {
            Op result;
            lock (Lock)
            {
                // The server's int is cast back to Op without validation, so unknown numbers are
                // returned as they are.
                result = (Op)MtServer.OrderType();
            }
            return result;
        }

        // Check Event State Functions
        
        public string GetLastErrorDescription()
        {
            string result;
            lock (Lock)
            {
                // Returns the server's text as is; nothing is looked up locally.
                result = MtServer.GetLastErrorDescription();
            }
            return result;
        }

        public string ErrorDescription(int error_code)
        {
            string result;
            lock (Lock)
            {
                result = MtServer.ErrorDescription(error_code);
            }
            return result;
        }

        public int GetLastError()
        {
            int result;
            lock (Lock)
            {
                // Lock is released after each call, so another thread's call through this instance
                // can run between an operation and this read.
                result = MtServer.GetLastError();
            }
            return result;
        }

        public bool IsConnected()
        {
            bool result;
            lock (Lock)
            {
                result = MtServer.IsConnected();
            }
            return result;
        }

        public bool IsDemo()
        {
            bool result;
            lock (Lock)
            {
                result = MtServer.IsDemo();
            }
            return result;
        }

        public bool IsDllsAllowed()
        {
            bool result;
            lock (Lock)
            {
                result = MtServer.IsDllsAllowed();
            }
            return result;
        }

        public bool IsExpertEnabled()
        {
            bool result;
            lock (Lock)
            {
                result = MtServer.IsExpertEnabled();
            }
            return result;
        }

        public bool IsLibrariesAllowed()
        {
            bool result;
            lock (Lock)
            {
                result = MtServer.IsLibrariesAllowed();
            }
            return result;
        }

        public bool IsOptimization()
        {
            bool result;
            lock (Lock)
            {
                result = MtServer.IsOptimization();
            }
            return result;
        }

        public bool IsStopped()
        {
            bool result;
            lock (Lock)
            {
                // Reports the server's state and has no link to the local Stopped field that ends
                // polling.
                result = MtServer.IsStopped();
            }
            return result;
        }

        public bool IsTesting()
        {
            bool result;
            lock (Lock)
            {
                result = MtServer.IsTesting();
            }
            return result;
        }

        public bool IsTradeAllowed()
        {
            bool result;
            lock (Lock)
            {
                result = MtServer.IsTradeAllowed();
            }
            return result;
        }

        public bool IsTradeContextBusy()
        {
            bool result;
            lock (Lock)
            {
                result = MtServer.IsTradeContextBusy();
            }
            return result;
        }

        public bool IsVisualMode()
        {
            bool result;
            lock (Lock)
            {
                result = MtServer.IsVisualMode();
            }
            return result;
        }

        public int UninitializeReason()
        {
            int result;
            lock (Lock)
            {
                result = MtServer.UninitializeReason();
            }
            return result;
        }
        
        // Account Information

        public double AccountBalance()
        {
            double result;
            lock (Lock)
            {
                // Each account getter is one remote call under Lock; values read in separate calls
                // can come from different moments.
                result = MtServer.AccountBalance();
            }
            return result;
        }

        public double AccountCredit()
        {
            double result;
            lock (Lock)
            {
                result = MtServer.AccountCredit();
            }
            return result;
        }

        public string AccountCompany()
        {
            string result;
            lock (Lock)
            {
                result = MtServer.AccountCompany();
            }
            return result;
        }

        public string AccountCurrency()
        {
            string result;
            lock (Lock)
            {
                result = MtServer.AccountCurrency();
            }
            return result;
        }

        public double AccountEquity()
        {
            double result;
            lock (Lock)
            {
                result = MtServer.AccountEquity();
            }
            return result;
        }

        public double AccountFreeMargin()
        {
            double result;
            lock (Lock)
            {
                result = MtServer.AccountFreeMargin();
            }
            return result;
        }

        public double AccountFreeMarginCheck(string symbol, Op cmd, double volume)
        {
            double result;
            lock (Lock)
            {
                // cmd is sent as its Op number; symbol is not null-checked here, unlike in
                // MarketInfo and OrderSend.
                result = MtServer.AccountFreeMarginCheck(symbol, (int)cmd, volume);
            }
            return result;
        }

        public double AccountFreeMarginMode()
        {
            double result;
            lock (Lock)
            {
                // Returned as a double, matching the server method's return type.
                result = MtServer.AccountFreeMarginMode();
            }
            return result;
        }

        public int AccountLeverage()
        {
            int result;
            lock (Lock)
            {
                result = MtServer.AccountLeverage();
            }
            return result;
        }

        public double AccountMargin()
        {
            double result;
            lock (Lock)
            {
                result = MtServer.AccountMargin();
            }
            return result;
        }

        public string AccountName()
        {
            string result;
            lock (Lock)
            {
                result = MtServer.AccountName();
            }
            return result;
        }

        public int AccountNumber()
        {
            int result;
            lock (Lock)
            {
                result = MtServer.AccountNumber();
            }
            return result;
        }

        public double AccountProfit()
        {
            double result;
            lock (Lock)
            {
                result = MtServer.AccountProfit();
            }
            return result;
        }

        public string AccountServer()
        {
            string result;
            lock (Lock)
            {
                result = MtServer.AccountServer();
            }
            return result;
        }

        public int AccountStopoutLevel()
        {
            int result;
            lock (Lock)
            {
                result = MtServer.AccountStopoutLevel();
            }
            return result;
        }

        public int AccountStopoutMode()
        {
            int result;
            lock (Lock)
            {
                result = MtServer.AccountStopoutMode();
            }
            return result;
        }

        // Mathematical Functions

        public double MathAbs(double value)
        {
            double result;
            lock (Lock)
            {
                // The value-returning math wrappers compute nothing locally; each is a remote
                // round trip under Lock that returns the server's result.
                result = MtServer.MathAbs(value);
            }
            return result;
        }

        public double MathArccos(double x)
        {
            double result;
            lock (Lock)
            {
                result = MtServer.MathArccos(x);
            }
            return result;
        }

        public double MathArcsin(double x)
        {
            double result;
            lock (Lock)
            {
                result = MtServer.MathArcsin(x);
            }
            return result;
        }

        public double MathArctan(double x)
        {
            double result;
            lock (Lock)
            {
                result = MtServer.MathArctan(x);
            }
            return result;
        }

        public double MathCeil(double x)
        {
            double result;
            lock (Lock)
            {
                result = MtServer.MathCeil(x);
            }
            return result;
        }

        public double MathCos(double value)
        {
            double result;
            lock (Lock)
            {
                result = MtServer.MathCos(value);
            }
            return result;
        }

        public double MathExp(double d)
        {
            double result;
            lock (Lock)
            {
                result = MtServer.MathExp(d);
            }
            return result;
        }

        public double MathFloor(double x)
        {
            double result;
            lock (Lock)
            {
                result = MtServer.MathFloor(x);
            }
            return result;
        }

        public double MathLog(double x)
        {
            double result;
            lock (Lock)
            {
                result = MtServer.MathLog(x);
            }
            return result;
        }

        public double MathMax(double value1, double value2)
        {
            double result;
            lock (Lock)
            {
                result = MtServer.MathMax(value1, value2);
            }
            return result;
        }

        public double MathMin(double value1, double value2)
        {
            double result;
            lock (Lock)
            {
                result = MtServer.MathMin(value1, value2);
            }
            return result;
        }

        public double MathMod(double value, double value2)
        {
            double result;
            lock (Lock)
            {
                result = MtServer.MathMod(value, value2);
            }
            return result;
        }

        public double MathPow(double bas, double exponent)
        {
            double result;
            lock (Lock)
            {
                result = MtServer.MathPow(bas, exponent);
            }
            return result;
        }

        public int MathRand()
        {
            int result;
            lock (Lock)
            {
                // Each draw is a separate remote call, so two threads never receive a value from
                // the same call.
                result = MtServer.MathRand();
            }
            return result;
        }

        public double MathRound(double value)
        {
            double result;
            lock (Lock)
            {
                result = MtServer.MathRound(value);
            }
            return result;
        }

        public double MathSin(double value)
        {
            double result;
            lock (Lock)
            {
                result = MtServer.MathSin(value);
            }
            return result;
        }

        public double MathSqrt(double x)
        {
            double result;
            lock (Lock)
            {
                result = MtServer.MathSqrt(x);
            }
            return result;
        }

        public void MathSrand(int seed)
        {
            // One-way forward of the seed without Lock.
            MtServer.MathSrand(seed);
        }

        public double MathTan(double x)
        {
            double result;
            lock (Lock)
            {
                result = MtServer.MathTan(x);
            }
            return result;
        }

        // Global Variables

        public bool GlobalVariableCheck(string name)
        {
            bool result;
            lock (Lock)
            {
                // Names are forwarded as given, with no null check on this side.
                result = MtServer.GlobalVariableCheck(name);
            }
            return result;
        }

        public bool GlobalVariableDel(string name)
        {
            bool result;
            lock (Lock)
            {
                result = MtServer.GlobalVariableDel(name);
            }
            return result;
        }

        public double GlobalVariableGet(string name)
        {
            double result;
            lock (Lock)
            {
                result = MtServer.GlobalVariableGet(name);
            }
            return result;
        }

        public string GlobalVariableName(int index)
        {
            string result;
            lock (Lock)
            {
                result = MtServer.GlobalVariableName(index);
            }
            return result;
        }

        public DateTime GlobalVariableSet(string name, double value)
        {
            DateTime result;
            lock (Lock)
            {
                // The server returns a DateTime here, so no conversion happens on this side.
                result = MtServer.GlobalVariableSet(name, value);
            }
            return result;
        }

        public bool GlobalVariableSetOnCondition(string name, double value, double check_value)
        {
            bool result;
            lock (Lock)
            {
                // value and check_value travel in one remote call, so the comparison and the
                // update are settled by the server in that single call, not by two calls from
                // here.
                result = MtServer.GlobalVariableSetOnCondition(name, value, check_value);
            }
            return result;
        }

        public int GlobalVariablesDeleteAll(string prefix_name)
        {
            int result;
            lock (Lock)
            {
                // The prefix is forwarded as given; the int result comes from the server.
                result = MtServer.GlobalVariablesDeleteAll(prefix_name);
            }
            return result;
        }

        public int GlobalVariablesTotal()
        {
            int result;
            lock (Lock)
            {
                result = MtServer.GlobalVariablesTotal();
            }
            return result;
        }

        // Object Functions

        public bool ObjectCreate(string name, int type, int window, DateTime time1, double price1, DateTime time2, double price2, DateTime time3, double price3)
        {
            bool result;
            lock (Lock)
            {
                // Each time goes through toMtTime, so any time at or before the epoch start
                // arrives as 0 and fractions are dropped; type and window are raw ints.
                result = MtServer.ObjectCreate(name, type, window, toMtTime(time1), price1, toMtTime(time2), price2, toMtTime(time3), price3);
            }
            return result;
        }

        public bool ObjectCreate(string name, int type, int window, DateTime time1, double price1, DateTime time2, double price2)
        {
            bool result;
            lock (Lock)
            {
                // The shorter ObjectCreate overloads call server overloads with fewer points
                // instead of sending placeholder points.
                result = MtServer.ObjectCreate(name, type, window, toMtTime(time1), price1, toMtTime(time2), price2);
            }
            return result;
        }

        public bool ObjectCreate(string name, int type, int window, DateTime time1, double price1)
        {
            bool result;
            lock (Lock)
            {
                result = MtServer.ObjectCreate(name, type, window, toMtTime(time1), price1);
            }
            return result;
        }

        public bool ObjectDelete(string name)
        {
            bool result;
            lock (Lock)
            {
                result = MtServer.ObjectDelete(name);
            }
            return result;
        }

        public string ObjectDescription(string name)
        {
            string result;
            lock (Lock)
            {
                result = MtServer.ObjectDescription(name);
            }
            return result;
        }

        public int ObjectFind(string name)
        {
            int result;
            lock (Lock)
            {
                result = MtServer.ObjectFind(name);
            }
            return result;
        }

        public double ObjectGet(string name, int index)
        {
            double result;
            lock (Lock)
            {
                result = MtServer.ObjectGet(name, index);
            }
            return result;
        }

        public string ObjectGetFiboDescription(string name, int index)
        {
            string result;
            lock (Lock)
            {
                result = MtServer.ObjectGetFiboDescription(name, index);
            }
            return result;
        }

        public int ObjectGetShiftByValue(string name, double value)
        {
            int result;
            lock (Lock)
            {
                result = MtServer.ObjectGetShiftByValue(name, value);
            }
            return result;
        }

        public double ObjectGetValueByShift(string name, int shift)
        {
            double result;
            lock (Lock)
            {
                result = MtServer.ObjectGetValueByShift(name, shift);
            }
            return result;
        }

        public bool ObjectMove(string name, int point, DateTime time1, double price1)
        {
            bool result;
            lock (Lock)
            {
                // point is forwarded unchanged, and time1 is converted by toMtTime like the times
                // in ObjectCreate.
                result = MtServer.ObjectMove(name, point, toMtTime(time1), price1);
            }
            return result;
        }

        public string ObjectName(int index)
        {
            string result;
            lock (Lock)
            {
                result = MtServer.ObjectName(index);
            }
            return result;
        }

        public int ObjectsDeleteAll(int window, int type)
        {
            int result;
            lock (Lock)
            {
                // window and type are raw ints; the count comes from the server.
                result = MtServer.ObjectsDeleteAll(window, type);
            }
            return result;
        }

        public int ObjectsDeleteAll(int window)
        {
            int result;
            lock (Lock)
            {
                result = MtServer.ObjectsDeleteAll(window);
            }
            return result;
        }

        public bool ObjectSet(string name, int index, double value)
        {
            bool result;
            lock (Lock)
            {
                result = MtServer.ObjectSet(name, index, value);
            }
            return result;
        }

        public bool ObjectSetFiboDescription(string name, int index, string text)
        {
            bool result;
            lock (Lock)
            {
                result = MtServer.ObjectSetFiboDescription(name, index, text);
            }
            return result;
        }

        public bool ObjectSetText(string name, string text, int font_size, string font, Color text_color)
        {
            bool result;
            lock (Lock)
            {
                // text_color is packed by toMtColor; the shorter overloads leave out the trailing
                // arguments instead of filling them here.
                result = MtServer.ObjectSetText(name, text, font_size, font, toMtColor(text_color));
            }
            return result;
        }

        public bool ObjectSetText(string name, string text, int font_size, string font)
        {
            bool result;
            lock (Lock)
            {
                result = MtServer.ObjectSetText(name, text, font_size, font);
            }
            return result;
        }

        public bool ObjectSetText(string name, string text, int font_size)
        {
            bool result;
            lock (Lock)
            {
                result = MtServer.ObjectSetText(name, text, font_size);
            }
            return result;
        }

        public int ObjectsTotal(int type)
        {
            int result;
            lock (Lock)
            {
                result = MtServer.ObjectsTotal(type);
            }
            return result;
        }

        public int ObjectType(string name)
        {
            int result;
            lock (Lock)
            {
                result = MtServer.ObjectType(name);
            }
            return result;
        }

        // Date & Time Functions
        
        public int Day()
        {
            int result;
            lock (Lock)
            {
                // These parameterless date parts come from the server; nothing here reads the
                // local clock.
                result = MtServer.Day();
            }
            return result;
        }

        public int DayOfWeek()
        {
            int result;
            lock (Lock)
            {
                result = MtServer.DayOfWeek();
            }
            return result;
        }

        public int DayOfYear()
        {
            int result;
            lock (Lock)
            {
                result = MtServer.DayOfYear();
            }
            return result;
        }

        public int Hour()
        {
            int result;
            lock (Lock)
            {
                result = MtServer.Hour();
            }
            return result;
        }

        public int Minute()
        {
            int result;
            lock (Lock)
            {
                result = MtServer.Minute();
            }
            return result;
        }

        public int Month()
        {
            int result;
            lock (Lock)
            {
                result = MtServer.Month();
            }
            return result;
        }

        public int Seconds()
        {
            int result;
            lock (Lock)
            {
                result = MtServer.Seconds();
            }
            return result;
        }

        public DateTime TimeCurrent()
        {
            DateTime result;
            lock (Lock)
            {
                // The server supplies the DateTime directly, so no toNetTime conversion is needed.
                result = MtServer.TimeCurrent();
            }
            return result;
        }

        public int TimeDay(DateTime date)
        {
            int result;
            lock (Lock)
            {
                // date is sent as whole seconds via toMtTime, so fractions are dropped and times
                // before the epoch start are sent as 0.
                result = MtServer.TimeDay(toMtTime(date));
            }
            return result;
        }

        public int TimeDayOfWeek(DateTime date)
        {
            int result;
            lock (Lock)
            {
                result = MtServer.TimeDayOfWeek(toMtTime(date));
            }
            return result;
        }

        public int TimeDayOfYear(DateTime date)
        {
            int result;
            lock (Lock)
            {
                result = MtServer.TimeDayOfYear(toMtTime(date));
            }
            return result;
        }

        public int TimeHour(DateTime time)
        {
            int result;
            lock (Lock)
            {
                result = MtServer.TimeHour(toMtTime(time));
            }
            return result;
        }

        public DateTime TimeLocal()
        {
            DateTime result;
            lock (Lock)
            {
                // Returned as the server gives it; the local clock is not consulted.
                result = MtServer.TimeLocal();
            }
            return result;
        }

        public int TimeMinute(DateTime time)
        {
            int result;
            lock (Lock)
            {
                result = MtServer.TimeMinute(toMtTime(time));
            }
            return result;
        }

        public int TimeMonth(DateTime time)
        {
            int result;
            lock (Lock)
            {
                result = MtServer.TimeMonth(toMtTime(time));
            }
            return result;
        }

        public int TimeSeconds(DateTime time)
        {
            int result;
            lock (Lock)
            {
                result = MtServer.TimeSeconds(toMtTime(time));
            }
            return result;
        }

        public int TimeYear(DateTime time)
        {
            int result;
            lock (Lock)
            {
                result = MtServer.TimeYear(toMtTime(time));
            }
            return result;
        }

        public int Year()
        {
            int result;
            lock (Lock)
            {
                result = MtServer.Year();
            }
            return result;
        }
        
        // Standard Constants

        public string TerminalCompany()
        {
            string result;
            lock (Lock)
            {
                // Each terminal string is returned exactly as the server gives it.
                result = MtServer.TerminalCompany();
            }
            return result;
        }

        public string TerminalName()
        {
            string result;
            lock (Lock)
            {
                result = MtServer.TerminalName();
            }
            return result;
        }

        public string TerminalPath()
        {
            string result;
            lock (Lock)
            {
                result = MtServer.TerminalPath();
            }
            return result;
        }


        // Conversion Functions

        public string CharToStr(int char_code)
        {
            string result;
            lock (Lock)
            {
                // char_code is forwarded unchanged; the string is built by the server.
                result = MtServer.CharToStr(char_code);
            }
            return result;
        }

        public string DoubleToStr(double value, int digits)
        {
            string result;
            lock (Lock)
            {
                result = MtServer.DoubleToStr(value, digits);
            }
            return result;
        }

        public double NormalizeDouble(double value, int digits)
        {
            double result;
            lock (Lock)
            {
                // Rounding is done by the server, not by Math.Round on this side.
                result = MtServer.NormalizeDouble(value, digits);
            }
            return result;
        }

        public double StrToDouble(string value)
        {
            double result;
            lock (Lock)
            {
                result = MtServer.StrToDouble(value);
            }
            return result;
        }

        public int StrToInteger(string value)
        {
            int result;
            lock (Lock)
            {
                result = MtServer.StrToInteger(value);
            }
            return result;
        }

        public DateTime StrToTime(string value)
        {
            DateTime result;
            lock (Lock)
            {
                // Parsing happens on the server, and the DateTime comes back without any
                // conversion here.
                result = MtServer.StrToTime(value);
            }
            return result;
        }

        public string TimeToStr(DateTime value, int mode)
        {
            string result;
            lock (Lock)
            {
                // value is sent as whole seconds via toMtTime, so fractions are lost before
                // formatting; mode is a raw int.
                result = MtServer.TimeToStr(toMtTime(value), mode);
            }
            return result;
        }

        public string TimeToStr(DateTime value)
        {
            string result;
            lock (Lock)
            {
                // Without mode, the one-argument server overload is called.
                result = MtServer.TimeToStr(toMtTime(value));
            }
            return result;
        }

        // Program Call Functions

        public void Logon(string account, string password, string server, string title)
        {
            // Forwards the four strings unchanged and without Lock; no null checks are made here.
            MtServer.Logon(account, password, server, title);
        }
    }
}
