/*
 * Publishes per-symbol market data to DDE clients. Bid/ask quotes and daily open/high/low/close
 * values are pushed in through the two advise overloads, stored in per-topic dictionaries keyed by
 * symbol, and then announced with Advise so the DDE library calls OnAdvise to format them. Clients
 * connect to one of seven topics and subscribe to a symbol as the item. A subscription is accepted
 * only for symbols registered through init, so init must run before clients can start an advise
 * loop. Instances are created only through get, which keeps a single registered server per service
 * name.
 */
using NDde;
using NDde.Server;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace IXRIVO.DDEServer
{
    public class MtDdeServer : DdeServer
    {

        #region Constant and Fields

        /// <summary>
        /// Prepended to every id in get, so get("X") registers the service "MT4DDEX".
        /// </summary>
        const string DDE_PREFIX = "MT4DDE";

        // Clipboard format CF_TEXT
        const int CF_TEXT = 1;

        /// <summary>
        /// Process-wide registry shared by all callers of get, keyed by the prefixed service name.
        /// </summary>
        static readonly Dictionary<string, MtDdeServer> Servers = new Dictionary<string, MtDdeServer>();
        static Object Lock = new Object();
        #endregion
        #region Create
        /// <summary>
        /// Returns the DdeServer instance for the specified id, creating and registering it if needed.
        /// </summary>
        /// <param name="id">String used to identify the DDE service.</param>
        public static MtDdeServer get(string id)
        {
            string key = DDE_PREFIX + id;
            lock (Lock)
            {
                // The check and insert run under Lock, so two threads asking for the same id
                // cannot both create and register a server.
                if (!Servers.ContainsKey(key))
                {
                    Console.WriteLine("Creating new DDE server '"+key+"'.");
                    MtDdeServer dServer = new MtDdeServer(key);
                    // Register runs before the instance enters the dictionary, so an exception
                    // from registration leaves no entry behind and the next call tries again.
                    dServer.Register();
                    Servers.Add(key, dServer);
                }
            }

            return Servers[key];

        #endregion
        }

        #region Application Data

        const string BID = "BID";
        const string ASK = "ASK";
        const string QUOTE = "QUOTE";

        const string OPEN = "OPEN";
        const string HIGH = "HIGH";
        const string LOW = "LOW";
        const string CLOSE = "CLOSE";

        /// <summary>
        /// Each dictionary holds the latest value for one topic. OnAdvise looks up the subscribed
        /// item in the dictionary matching the topic.
        /// </summary>
        readonly Dictionary<string, double> SymbolBid = new Dictionary<string, double>();
        readonly Dictionary<string, double> SymbolAsk = new Dictionary<string, double>();
        readonly Dictionary<string, string> SymbolQuote = new Dictionary<string, string>();
        /// <summary>
        /// Symbols registered by init. OnStartAdvise consults this list, and nothing else does.
        /// </summary>
        readonly List<string> Symbols = new List<string>();

        readonly Dictionary<string, double> SymbolOpen = new Dictionary<string, double>();
        readonly Dictionary<string, double> SymbolHigh = new Dictionary<string, double>();
        readonly Dictionary<string, double> SymbolLow = new Dictionary<string, double>();
        readonly Dictionary<string, double> SymbolClose = new Dictionary<string, double>();

        #endregion

        private MtDdeServer(string service) : base(service) { }

        #region MT Methods

        /// <summary>
        /// Derives one open/high/low/close set per call from parallel bar arrays and publishes it
        /// on the OPEN, HIGH, LOW and CLOSE topics. All arrays are indexed by i, and time is
        /// assumed to be at least as long as the others; each time value is in seconds since 1970.
        /// </summary>
        public void advise(string symbol, double[] open, double[] high, double[] low, double[] close, int[] time,
            int serverTime)
        {

            DateTime now = DateTime.UtcNow;

            // A reference clock five hours behind UTC. The feed's reported time is compared
            // against it to shift bar times.
            DateTime serverTimeMt = now.Subtract(new TimeSpan(5, 0, 0));
            Console.WriteLine(serverTimeMt);

            // Get MT server time
            DateTime serverTimeDatafeed = toNetTime(serverTime);
            Console.WriteLine(serverTimeDatafeed);

            // For example, if the feed time is 3 hours ahead of the reference clock, the offset is
            // 3 hours, so a bar stamped 23:00 is treated as a 20:00 bar.
            TimeSpan serverTimeOffset =serverTimeDatafeed.Subtract(serverTimeMt);

            // A zero here also serves as the "not yet set" marker. If no 20:00 boundary is crossed
            // in the bars, all four published values stay 0.
            double newOpen = 0;
            double newHigh = 0;
            double newLow = 0;
            double newClose = 0;

            // The last index is skipped because each step also reads bar i+1.
            for (int i = 0; i < time.Length - 1;i++)
            {
                DateTime tNet = toNetTime(time[i]);
                DateTime bartime = tNet.Subtract(serverTimeOffset);
                Console.WriteLine(toNetTime(time[i]) + " " + bartime+ " " + newClose);

                DateTime bartime1 = toNetTime(time[i+1]).Subtract(serverTimeOffset);

                // A boundary exists where bar i falls at or after 20:00 in shifted time and bar
                // i+1 falls before it.
                if (bartime.Hour >= 20 && bartime1.Hour < 20)
                {
                    // At the first boundary, close comes from bar i+1, and accumulation starts
                    // from the next iteration, which includes bar i+1.
                    if (newClose == 0)
                    {
                        newClose =close[i+1];
                        continue;
                    }

                    // take open of the previous bar
                    newOpen = open[i];

                    // compare highs and lows
                    if (high[i]>newHigh)
                    {
                        newHigh = high[i];
                    }
                    if (low[i]<newLow)
                    {
                        newLow = low[i];
                    }
                    break;
                    
                }
                else
                {
                    // Bars before the first boundary are ignored. newLow == 0 lets the first
                    // accumulated bar seed the low.
                    if (newClose!=0){
                        // compare highs and lows
                        if (high[i]>newHigh)
                        {
                            newHigh = high[i];
                        }
                        if (low[i]<newLow || newLow==0)
                        {
                            newLow = low[i];
                        }
                    }
                }

            }

            // Values are stored before Advise, because Advise leads to OnAdvise reading these
            // dictionaries.
            @set(SymbolOpen, symbol, newOpen);
            @set(SymbolHigh, symbol, newHigh);
            @set(SymbolLow, symbol, newLow);
            @set(SymbolClose, symbol, newClose);

            Advise(OPEN, symbol);
            Advise(HIGH, symbol);
            Advise(LOW, symbol);
            Advise(CLOSE, symbol);

            
        }
        /**
         * Converts MT4 timestamps to .net DateTime
         */
        private DateTime toNetTime(int datetime)
        {
            // Seconds are scaled to 100-nanosecond ticks (10,000,000 per second), so 86400 maps to
            // 2 January 1970 00:00. The result has an unspecified DateTimeKind.
            DateTime d1970 = new DateTime(1970, 1, 1);
            return new DateTime(d1970.Ticks + datetime * 10000000L);
        }

        /// <summary>
        /// Registers a symbol as subscribable. Registering the same symbol twice throws.
        /// </summary>
        public void init(string symbol)
        {

            Console.WriteLine("Initializing '" + symbol + "'.");

            if (Symbols.Contains(symbol))
            {
                throw new Exception("DDE server for '" + symbol + "' already running.");
            }

            Symbols.Add(symbol);

        }

        public void deinit(string symbol)
        {

            Console.WriteLine("Deinitializing '" + symbol + "'.");

            // List.Remove returns false for a symbol that is not present, so deinit of an unknown
            // symbol only logs.
            Symbols.Remove(symbol);

        }
        /// <summary>
        /// Stores bid and ask separately and as one space-separated QUOTE string. For example, bid
        /// 1.1 and ask 1.2 give "1.1 1.2", formatted with the current culture. Each of the three
        /// topics is then advised.
        /// </summary>
        public void advise(string symbol, double bid, double ask)
        {
            @set(SymbolBid, symbol, bid);
            @set(SymbolAsk, symbol, ask);

            if (SymbolQuote.ContainsKey(symbol))
            {
                SymbolQuote[symbol] = bid + " " + ask;
            }
            else
            {
                SymbolQuote.Add(symbol, bid + " " + ask);
            }

            Advise(BID, symbol);
            Advise(ASK, symbol);
            Advise(QUOTE, symbol);

        }
        /// <summary>
        /// Inserts the key or overwrites its value, so repeated updates for a symbol never throw on
        /// a duplicate key.
        /// </summary>
        private void @set(Dictionary<string, double> dictionary, string key, double value)
        {
            if (dictionary.ContainsKey(key))
            {
                dictionary[key] = value;
            }
            else
            {
                dictionary.Add(key, value);
            }
        }
        #endregion

        #region DdeServer Events

        /// <summary>
        /// Accepts only the seven known topic names, compared case-insensitively, so "bid" works as
        /// well as "BID". Any exception, including a null topic, is logged and turns into a refused
        /// connection.
        /// </summary>
        protected override bool OnBeforeConnect(string topic)
        {
            try
            {
                if (topic.ToUpper() != BID &&
                    topic.ToUpper() != ASK &&
                    topic.ToUpper() != QUOTE &&
                    topic.ToUpper() != OPEN &&
                    topic.ToUpper() != HIGH &&
                    topic.ToUpper() != LOW &&
                    topic.ToUpper() != CLOSE)
                {
                    throw new Exception("Unknown topic '" + topic + "'.");
                }

                return true;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                return false;
            }
        }

        protected override void OnAfterConnect(DdeConversation conversation)
        {
            Console.WriteLine("Connected:".PadRight(16) +
                " Service='" + conversation.Service +
                "' Topic='" + conversation.Topic +
                "' Handle=" + conversation.Handle);
        }

        protected override void OnDisconnect(DdeConversation conversation)
        {
            Console.WriteLine("Disconnected:".PadRight(16) +
                " Service='" + conversation.Service +
                "' Topic='" + conversation.Topic +
                "' Handle=" + conversation.Handle);
        }

        /// <summary>
        /// Refuses a subscription unless the client asks for CF_TEXT and the item was registered
        /// with init. Symbols with data but no init therefore cannot be subscribed.
        /// </summary>
        protected override bool OnStartAdvise(DdeConversation conversation, string item, int format)
        {
            if (format != CF_TEXT)
            {
                return false;
            }

            if (Symbols.Contains(item))
            {
                return true;
            }

            return false;
        }

        protected override void OnStopAdvise(DdeConversation conversation, string item)
        { }

        /// <summary>
        /// One-shot requests reuse the advise formatting path. The conversation's topic selects the
        /// dictionary.
        /// </summary>
        protected override DdeServer.RequestResult OnRequest(
            DdeConversation conversation, string item, int format)
        {
            byte[] data = OnAdvise(conversation.Topic, item, format);

            if (data == null)
            {
                // A null from OnAdvise means the format was not text, the topic was unknown, or
                // the item has no stored value yet.
                return DdeServer.RequestResult.NotProcessed;
            }
            return new DdeServer.RequestResult(data);
        }

        protected override byte[] OnAdvise(string topic, string item, int format)
        {
            try
            {
                if (format != CF_TEXT)
                {
                    return null;
                }

                string s;

                if (topic.ToUpper() == BID)
                {
                    // An item whose value was never set throws KeyNotFoundException here. The
                    // catch below turns that into null.
                    s = SymbolBid[item].ToString();
                }
                else if (topic.ToUpper() == ASK)
                {
                    s = SymbolAsk[item].ToString();
                }
                else if (topic.ToUpper() == QUOTE)
                {
                    s = SymbolQuote[item];
                }
                else if (topic.ToUpper() == OPEN)
                {
                    s = SymbolOpen[item].ToString();
                } else if (topic.ToUpper() == HIGH)
                {
                    s = SymbolHigh[item].ToString();
                }
                else if (topic.ToUpper() == LOW)
                {
                    s = SymbolLow[item].ToString();
                }
                else if (topic.ToUpper() == CLOSE)
                {
                    s = SymbolClose[item].ToString();
                }
                else
                {
                    throw new Exception("Unknown Topic='" + topic + "'.");
                }

                // CF_TEXT data is sent as ASCII with a terminating zero byte. For example, "1.5"
                // becomes four bytes.
                return Encoding.ASCII.GetBytes(s + "\0");
            }
            catch (Exception ex)
            {
                Console.WriteLine("DdeServer OnAdvise ERROR: " + ex.Message);
                return null;
            }
        }

        /**
         * Checks the trial period stored in the registry.
         * If the trial expired, throws an exception.
         * The trial lasts 14 days.
         */
        private void checkTrial()
        {
            // Write to machine if administrator, current user otherwise
            Microsoft.Win32.RegistryKey key;
            if (isAdmin())
            {
                key = Microsoft.Win32.Registry.LocalMachine.CreateSubKey("SOFTWARE").CreateSubKey("IXRIVO");
            }
            else
            {
                key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey("SOFTWARE").CreateSubKey("IXRIVO");
            }

            try
            {
                object o = key.GetValue("LastStart", null);
                DateTime lastStart;
                if (o == null)
                {
                    lastStart = DateTime.Now;
                }
                else
                {
                    lastStart = DateTime.Parse((string)o);
                }
                // check time travel
                if (lastStart > DateTime.Now)
                {
                    throw new Exception("Sorry, trial period expired.");
                }
                lastStart = DateTime.Now;
                key.SetValue("LastStart", lastStart);

                o = key.GetValue("FirstStart", null);
                DateTime firstStart;
                if (o == null)
                {
                    firstStart = DateTime.Now;
                    key.SetValue("FirstStart", firstStart);
                }
                else
                {
                    firstStart = DateTime.Parse((string)o);
                }
                // check expiration
                int daysToGo = 14 - (int)DateTime.Now.Subtract(firstStart).TotalDays;
                if (daysToGo < 1)
                {
                    throw new Exception("Sorry, trial period expired.");
                }
            }
            finally
            {
                key.Close();
            }
        }

        private bool isAdmin()
        {

            try
            {

                System.Security.Principal.WindowsIdentity identity = System.Security.Principal.WindowsIdentity.GetCurrent();

                System.Security.Principal.WindowsPrincipal principal = new System.Security.Principal.WindowsPrincipal(identity);


                return principal.IsInRole(System.Security.Principal.WindowsBuiltInRole.Administrator);

            }

            catch (Exception)
            {

                return false;

            }

        }

        /// <summary>
        /// Logs the command and reports it as processed without acting on it.
        /// </summary>
        protected override ExecuteResult OnExecute(DdeConversation conversation, string command)
        {
            Console.WriteLine("OnExecute:".PadRight(16) +
                " Service='" + conversation.Service +
                "' Topic='" + conversation.Topic +
                "' Handle=" + conversation.Handle +
                " Command='" + command + "'");

            return ExecuteResult.Processed;
        }

        /// <summary>
        /// Logs only the item and the data length. The poked bytes are not stored.
        /// </summary>
        protected override PokeResult OnPoke(DdeConversation conversation, string item, byte[] data, int format)
        {
            Console.WriteLine("OnPoke:".PadRight(16) +
                " Service='" + conversation.Service +
                "' Topic='" + conversation.Topic +
                "' Handle=" + conversation.Handle +
                " Item='" + item + "' Data=" + data.Length +
                " Format=" + format);

            return PokeResult.Processed;
        }

        #endregion

    }
}
