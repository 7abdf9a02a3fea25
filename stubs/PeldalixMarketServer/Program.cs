// Stand-in for the OTC market's FIX server that OTC.exe (part 011) logs on to: a QuickFIXn acceptor with a small state of its own (users, stocks, quotes, releases, orders).
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Threading;
using QuickFix;
using QuickFix.Fields;
using QuickFix.Store;

/// <summary>
/// Usage: dotnet PeldalixMarketServer.dll &lt;client's EE_config.cfg&gt;. Listens on 127.0.0.1:SocketConnectPort for the
/// message session (SenderCompID) and the file session (FileSenderCompID). Commands on standard input:
/// "version &lt;program version&gt; &lt;file code&gt;" announces a newer program (logons from another version are sent to its update,
/// made from the install of the EE_config.cfg given), "control &lt;stock&gt; &lt;price&gt;" sets a stock's price-control value and
/// pushes UC67, "order &lt;stock&gt; &lt;B|S&gt; &lt;price&gt; &lt;volume&gt; [broker]" enters an investor's order of the broker given
/// (the client's by default; account 0000000) as order entry's UO01 does, "reprice &lt;stock&gt; &lt;B|S&gt; &lt;price&gt; &lt;new price&gt;"
/// changes the price of a standing order (UC07 "U"; it is not matched again), all pushing to every logged-on message session; "quit" stops.
/// </summary>
internal class MarketServer : IApplication
{
    private const int StatusCode = 80004, FileCode = 80008, Parameter = 80017, MessageTime = 80024;

    /// <summary>A user: UserType holds the permission bits (User_Type), BrokerType the broker's role (2 market maker, 1 not).</summary>
    private record User(string Password, string Name, string UserType, string BrokerType, string Number, string Phone);
    private record Stock(string ID, string Name, string Price);
    /// <summary>
    /// A quote (Party: the quoting session's CompID) or an investor's order (Party null) in the book: Number is the order
    /// number, Seq the market's sequence, Time HHmmssfff, Left the volume still standing (an order keeps its line when filled).
    /// </summary>
    private record Entry(string Stock, string Side, string Party, string Price, long Volume, string Number, string Seq, string Account, string Broker, string Trader, string Time)
    {
        public long Left { get; set; } = Volume;
    }
    /// <summary>A fill: the taking side (B/S) and the broker of the standing side.</summary>
    private record Trade(string Stock, string Side, string Price, long Volume, string Time, string Counter);

    private readonly Dictionary<string, User> Users = new()
    {
        ["A1001"] = new("pass1234", "TRADER ONE", "1983", "2", "00001", "23456701"),
        ["B2001"] = new("pass5678", "TRADER TWO", "18", "1", "00002", "23456702")
    };
    private readonly List<Stock> Stocks = new() { new("6001  ", "ALPHA", "00010.0000"), new("6002  ", "BETA", "00020.0000") };
    /// <summary>The client's broker: the first four characters of its SenderCompID.</summary>
    private readonly string Broker;
    /// <summary>The book, in order of arrival; another market maker's offer stands from the start.</summary>
    private readonly List<Entry> Book = new();
    private int Sequence;
    /// <summary>stock → buy and sell price of the release permit in force (P91); ReleaseLog: each change as file 170 lists it.</summary>
    private readonly Dictionary<string, (string Buy, string Sell)> Releases = new();
    private readonly List<string> ReleaseLog = new();
    private readonly List<Trade> Trades = new();
    /// <summary>Each broker's last order query (C10) answered, as file 110.</summary>
    private readonly Dictionary<string, string> OrderAnswers = new();
    /// <summary>Logged-on message sessions and their users.</summary>
    private readonly Dictionary<SessionID, string> LoggedOn = new();
    /// <summary>Pushes made under the lock, sent once it is left.</summary>
    private readonly List<(string MsgType, (int, string)[] Fields)> Pushes = new();
    private readonly object Sync = new();
    /// <summary>The install of the client's EE_config.cfg, whose program folder the update holds.</summary>
    private readonly string Install;
    private string NewVersion, NewVersionCode;

    private MarketServer(string broker, string install)
    {
        (Broker, Install) = (broker, install);
        Enter("6001  ", "S", "00011.0000", 5000, "M0021", null, "0000000", "00000");
    }

    private static void Main(string[] args)
    {
        var cfg = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        foreach (string line in System.IO.File.ReadAllLines(args[0]).Select(l => l.Trim()).Where(l => l.Contains('=') && !l.StartsWith("#")))
            cfg.TryAdd(line.Substring(0, line.IndexOf('=')).Trim(), line.Substring(line.IndexOf('=') + 1).Trim());
        string settings = $"[DEFAULT]\nConnectionType=acceptor\nSocketAcceptHost=127.0.0.1\nSocketAcceptPort={cfg["SocketConnectPort"]}\n" +
            "StartTime=00:00:00\nEndTime=00:00:00\nUseDataDictionary=N\nResetOnLogon=Y\n" +
            $"BeginString={cfg["BeginString"]}\nSenderCompID={cfg["TargetCompID"]}\n" +
            $"[SESSION]\nTargetCompID={cfg["SenderCompID"]}\n[SESSION]\nTargetCompID={cfg["FileSenderCompID"]}\n";
        var server = new MarketServer(cfg["SenderCompID"].Substring(0, 4), Path.GetDirectoryName(Path.GetFullPath(args[0])));
        var acceptor = new ThreadedSocketAcceptor(server, new MemoryStoreFactory(), new SessionSettings(new StringReader(settings)), (QuickFix.Logger.ILogFactory)null, new DefaultMessageFactory());
        acceptor.Start();
        Console.WriteLine("listening on 127.0.0.1:" + cfg["SocketConnectPort"]);
        for (string line = Console.ReadLine(); ; line = Console.ReadLine())
        {
            if (line == null)
                Thread.Sleep(Timeout.Infinite);
            if (line == "quit")
                break;
            server.Command(line.Split(' '));
        }
        acceptor.Stop();
    }

    private void Command(string[] words)
    {
        lock (Sync)
            if (words.Length == 3 && words[0] == "version")
                (NewVersion, NewVersionCode) = (words[1], words[2]);
            else if (words.Length == 3 && words[0] == "control" && Stocks.FindIndex(s => s.ID.Trim() == words[1]) is int i and >= 0)
            {
                Stocks[i] = Stocks[i] with { Price = Price(words[2]) };
                Pushes.Add(("UC67", new[] { (55, Stocks[i].ID), (44, Stocks[i].Price), (81035, "1") }));
            }
            else if (words.Length is 5 or 6 && words[0] == "order" && words[2] is "B" or "S")
                Enter(words[1].PadRight(6), words[2], Price(words[3]), long.Parse(words[4]), null, null, "0000000", "00000", words.ElementAtOrDefault(5));
            else if (words.Length == 5 && words[0] == "reprice" && Book.FindIndex(e => e.Party == null && e.Left > 0 && e.Stock == words[1].PadRight(6)
                         && e.Side == words[2] && e.Price == Price(words[3])) is int j and >= 0)
            {
                Book[j] = Book[j] with { Price = Price(words[4]) };
                Notice(Book[j], "U");
                PushBest(Book[j].Stock, false);
            }
            else
                return;
        Flush();
        Console.WriteLine("ok " + string.Join(' ', words));
    }

    /// <summary>Sends the pushes made under the lock.</summary>
    private void Flush()
    {
        (string MsgType, (int, string)[] Fields)[] pushes;
        lock (Sync)
        {
            pushes = Pushes.ToArray();
            Pushes.Clear();
        }
        foreach (var (msgType, fields) in pushes)
            Push(msgType, fields);
    }

    private void Push(string msgType, params (int, string)[] fields)
    {
        SessionID[] sessions;
        lock (Sync)
            sessions = LoggedOn.Keys.ToArray();
        foreach (SessionID session in sessions)
            Session.SendToTarget(Reply(msgType, "0000", fields), session);
    }

    private static Message Reply(string msgType, string status, params (int Tag, string Value)[] fields)
    {
        var message = new Message();
        message.Header.SetField(new MsgType(msgType));
        message.SetField(new StringField(80001, "03"));
        message.SetField(new StringField(80003, msgType.Substring(msgType.Length - 2)));
        message.SetField(new StringField(80005, "00000000"));
        message.SetField(new StringField(MessageTime, DateTime.Now.ToString("HHmmss")));
        message.SetField(new StringField(StatusCode, status));
        foreach (var (tag, value) in fields)
            message.SetField(new StringField(tag, value));
        return message;
    }

    public void FromApp(Message message, SessionID sessionID)
    {
        string Get(int tag) => message.IsSetField(tag) ? message.GetString(tag) : message.Header.IsSetField(tag) ? message.Header.GetString(tag) : "";
        string msgType = message.Header.GetString(Tags.MsgType);
        Console.WriteLine("received " + msgType + " from " + sessionID.TargetCompID);
        Message reply;
        lock (Sync)
            reply = msgType switch
            {
                "UL01" => Logon(Get(553), Get(80032), Get(Parameter), sessionID),
                "UL03" => Reply("UL04", "0000"),
                "UF01" => FileReply(Get(FileCode), sessionID.TargetCompID.Substring(0, 4)),
                "UC03" => Reply("UC04", "0000", (FileCode, "104")),
                "UC08" => Reply("UC09", "0000", (FileCode, "108")),
                "UC10" => OrderQuery(Get, sessionID.TargetCompID.Substring(0, 4)),
                "UC15" => Reply("UC16", "0000", (FileCode, "115")),
                "UC20" => Reply("UC21", "0000", (FileCode, "120")),
                "UC28" => Reply("UC29", "0000", (FileCode, "128")),
                "UC31" => Reply("UC32", "0000", (FileCode, "036")),
                "UC68" => Reply("UC69", "0000", (FileCode, "169")),
                "UC70" => Reply("UC71", "0000", (FileCode, "170")),
                "UP01" => Quote(Get, sessionID.TargetCompID),
                "UP02" => DeleteQuote(Get, sessionID.TargetCompID),
                "UP91" => Release(Get, Users[LoggedOn[sessionID]]),
                "UO01" => Order(Get, Users[LoggedOn[sessionID]]),
                _ => null
            };
        if (reply != null)
            Session.SendToTarget(reply, sessionID);
        Flush();
    }

    /// <summary>
    /// UL02 0000 (the gateway's partial login, with the user type) and then 1000 (logged on to the trading host, with the
    /// server time and the user's numbers); 0003 wrong password, 1003 unknown user; for another program version only
    /// 0000 with the update's file code.
    /// </summary>
    private Message Logon(string id, string password, string version, SessionID sessionID)
    {
        if (!Users.TryGetValue(id, out User user))
            return Reply("UL02", "1003");
        if (user.Password != password)
            return Reply("UL02", "0003");
        LoggedOn[sessionID] = id;
        if (NewVersion != null && version != NewVersion)
            return Reply("UL02", "0000", (FileCode, NewVersionCode), (80031, user.UserType));
        Session.SendToTarget(Reply("UL02", "0000", (80031, user.UserType)), sessionID);
        return Reply("UL02", "1000", (80011, "BROKER " + Broker), (81024, user.BrokerType), (553, user.Name),
            (117, "A000001"), (37, "0000001"), (571, "0000001"), (81014, "00001"), (81015, "00001"), (81016, "00001"));
    }

    /// <summary>
    /// UP01 quotes both sides of a stock (each a price and a volume, or a change of the volume at the same price). A side
    /// that reaches standing quotes of other parties or orders fills at once (Enter); what is left of it stands. Each change
    /// pushes the stock's best quotes (UC34). UP10 acknowledges each side's price, the volume left standing and the last fill's price.
    /// </summary>
    private Message Quote(Func<int, string> get, string party)
    {
        string stock = get(55);
        var ack = new List<(int, string)> { (11, get(11)), (55, stock) };
        foreach (var (side, price, sent, delta, valueTag, leftTag, fillTag) in new[] { ("B", get(132), get(134), get(80040), 81041, 81028, 81029), ("S", get(133), get(135), get(80041), 81044, 81031, 81032) })
        {
            // At the price already quoted the volume is a change (+/-), at a new price the whole volume.
            long quantity = long.Parse(sent);
            Entry quoted = Book.FirstOrDefault(e => e.Party == party && e.Stock == stock && e.Side == side);
            if (quoted != null && quoted.Price == price)
                quantity = quoted.Left + (delta == "-" ? -quantity : quantity);
            Book.Remove(quoted);
            if (quantity == 0)
            {
                ack.AddRange(new[] { (valueTag, "00000.0000"), (leftTag, "00000000"), (fillTag, "0000000") }); // no quote on this side
                continue;
            }
            var (entry, fill) = Enter(stock, side, price, quantity, party, null, "0000000", "00000");
            string left = entry.Left.ToString("00000000");
            ack.AddRange(new[] { (valueTag, price), (leftTag, left), (fillTag, fill == null ? "0000000" : (decimal.Parse(fill) * 100).ToString("0000000")) });
        }
        PushBest(stock, true);
        return Reply("UP10", "0000", ack.ToArray());
    }

    /// <summary>UP02 deletes a stock's quotes and pushes its best quotes (UC34); UP10 acknowledges it with nothing left standing.</summary>
    private Message DeleteQuote(Func<int, string> get, string party)
    {
        Book.RemoveAll(e => e.Party == party && e.Stock == get(55));
        PushBest(get(55), true);
        return Reply("UP10", "0000", (11, get(11)), (55, get(55)), (81041, "00000.0000"), (81028, "00000000"), (81029, "0000000"),
            (81044, "00000.0000"), (81031, "00000000"), (81032, "0000000"));
    }

    /// <summary>UO01 (order entry) enters an investor's order, its trader the session's user; UO02 acknowledges it with its order number.</summary>
    private Message Order(Func<int, string> get, User user)
    {
        var (entry, _) = Enter(get(55), get(54) == "1" ? "B" : "S", Price(get(44)), long.Parse(get(38)), null, get(11), get(1), user.Number, get(76));
        return Reply("UO02", "0000", (11, entry.Number), (37, entry.Seq), (55, entry.Stock));
    }

    /// <summary>
    /// Stands a quote (party: the quoting session, whose CompID starts with its broker) or an order (party null; of the
    /// client's broker unless another is given) and matches it against the standing quotes of other parties and orders of the opposite side that it reaches, best price
    /// first, each fill at the standing price. Each fill is a trade pushed as UC35; an order is noticed as UC07 when it is
    /// entered and when a fill changes it, and then the best prices of the stock's orders (UC33), and of its quotes (UC34) if a fill
    /// changed them, are pushed (Quote pushes the quotes it enters). Gives the entry
    /// and the last fill's price (null if none).
    /// </summary>
    private (Entry, string) Enter(string stock, string side, string price, long volume, string party, string number, string account, string trader, string broker = null)
    {
        string seq = (++Sequence).ToString("0000000");
        var entry = new Entry(stock, side, party, price, volume, number ?? seq.Substring(2), seq, account, broker ?? party?.Substring(0, 4) ?? Broker, trader, DateTime.Now.ToString("HHmmssfff"));
        Book.Add(entry);
        bool orders = party == null, quotes = false;
        if (orders)
            Notice(entry, "A");
        string fill = null;
        int sign = side == "B" ? 1 : -1;
        foreach (Entry standing in Book.Where(e => e.Stock == stock && e.Side != side && e.Left > 0 && (e.Party == null || e.Party != party)
                     && decimal.Parse(price) * sign >= decimal.Parse(e.Price) * sign).OrderBy(e => decimal.Parse(e.Price) * sign).ToList())
        {
            if (entry.Left == 0)
                break;
            long filled = Math.Min(entry.Left, standing.Left);
            entry.Left -= filled;
            standing.Left -= filled;
            fill = standing.Price;
            var trade = new Trade(stock, side, standing.Price, filled, DateTime.Now.ToString("HHmmss"), standing.Broker);
            Trades.Add(trade);
            var day = Trades.Where(t => t.Stock == stock).ToList();
            // The day's high, low and average price, the last price and volume, the day's volume and the time, as the market
            // table reads them; the trade's number, the taking side and the standing side's broker for the trade report.
            Pushes.Add(("UC35", new[] { (55, stock), (332, Price(day.Max(t => decimal.Parse(t.Price)))), (333, Price(day.Min(t => decimal.Parse(t.Price)))),
                (6, Price(day.Sum(t => decimal.Parse(t.Price) * t.Volume) / day.Sum(t => t.Volume))), (31, trade.Price), (32, filled.ToString("00000000")),
                (387, day.Sum(t => t.Volume).ToString("000000000")), (81002, trade.Time), (17, Trades.Count.ToString("0000000")), (54, Code(side)), (375, trade.Counter) }));
            foreach (Entry order in new[] { entry, standing }.Where(e => e.Party == null))
                Notice(order, order.Left == 0 ? "D" : "U");
            orders |= standing.Party == null;
            quotes |= standing.Party != null;
        }
        Book.RemoveAll(e => e.Party != null && e.Left == 0);
        if (orders)
            PushBest(stock, false);
        if (quotes)
            PushBest(stock, true);
        return (entry, fill);
    }

    /// <summary>UC07: an order entered (A), changed (U) or gone from the book (D), with the volume left, as the click-deal book and the order report read it.</summary>
    private void Notice(Entry order, string change)
    {
        Pushes.Add(("UC07", new[] { (81008, change), (55, order.Stock), (81013, order.Seq), (54, Code(order.Side)), (81001, "1"), (44, order.Price),
            (38, order.Left.ToString("00000000")), (117, order.Number), (76, order.Broker), (81010, order.Time.Substring(0, 6)), (1, order.Account) }));
    }

    /// <summary>Pushes the best price and volume of each side of a stock's standing orders (UC33) or quotes (UC34).</summary>
    private void PushBest(string stock, bool quotes)
    {
        foreach (string side in new[] { "B", "S" })
        {
            var (best, volume) = Best(stock, side, quotes);
            Pushes.Add((quotes ? "UC34" : "UC33", new[] { (55, stock), (54, Code(side)), (44, best), (38, volume) }));
        }
    }

    /// <summary>The best price of a stock's standing orders (or quotes) on one side and the volume standing at it (zeros when none stands).</summary>
    private (string, string) Best(string stock, string side, bool quotes)
    {
        var best = Book.Where(e => (e.Party != null) == quotes && e.Left > 0 && e.Stock == stock && e.Side == side).GroupBy(e => e.Price)
            .OrderBy(g => decimal.Parse(g.Key) * (side == "B" ? -1 : 1)).FirstOrDefault();
        return best == null ? ("00000.0000", "00000000") : (best.Key, best.Sum(e => e.Left).ToString("00000000"));
    }

    /// <summary>
    /// UC10 queries the orders of a stock, broker, trader and account entered between two times (HHmmss; a field of '?' takes
    /// all); UC11 names file 110, which holds the answer (as EE_OrderH reads it) for the asking broker.
    /// </summary>
    private Message OrderQuery(Func<int, string> get, string broker)
    {
        bool Takes(string query, string value) => query.All(c => c == '?') || query == value;
        string start = get(80012).Replace('?', '0'), end = get(80013).Replace('?', '9');
        OrderAnswers[broker] = Lines(Book.Where(e => e.Party == null && Takes(get(55), e.Stock) && Takes(get(76), e.Broker) && Takes(get(109), e.Trader)
                && Takes(get(1), e.Account) && string.CompareOrdinal(e.Time.Substring(0, 6), start) >= 0 && string.CompareOrdinal(e.Time.Substring(0, 6), end) <= 0)
            .Select(e => e.Stock + e.Number + e.Broker + e.Seq + e.Account + " " + Code(e.Side) + e.Price + e.Volume.ToString("00000000") + e.Trader
                + (e.Left == e.Volume ? "1" : e.Left == 0 ? "6" : "5") + e.Time));
        return Reply("UC11", "0000", (FileCode, "110"));
    }

    /// <summary>
    /// UP91 sets (or, with both prices zero, deletes) a stock's release permit; UP92 acknowledges it. Each change is logged
    /// for file 170 with the user, the prices before and after and its code: a (added), u (changed), d (deleted by the user).
    /// </summary>
    private Message Release(Func<int, string> get, User user)
    {
        string stock = get(55).PadRight(6).Substring(0, 6);
        bool delete = decimal.Parse(get(132)) == 0 && decimal.Parse(get(133)) == 0, known = Releases.TryGetValue(stock, out var last);
        if (delete && !known)
            return Reply("UP92", "0001", (55, stock));
        ReleaseLog.Add((user.Number + Broker + user.Name.PadRight(10) + DateTime.Now.ToString("HHmmss") + stock + "1" + Price(last.Buy ?? "0") + Price(get(132))
            + Price(last.Sell ?? "0") + Price(get(133)) + get(80007).PadRight(1) + get(58).PadRight(100)).PadRight(173) + (delete ? "d" : known ? "u" : "a"));
        if (delete)
            Releases.Remove(stock);
        else
            Releases[stock] = (get(132), get(133));
        return Reply("UP92", "0000", (55, stock));
    }

    /// <summary>UF02 with the file's name and its content in RawData (Base64); 0001 when the server has no such file.</summary>
    private Message FileReply(string code, string broker)
    {
        (string name, byte[] content) = File(code, broker);
        if (content == null)
            return Reply("UF02", "0001", (FileCode, code));
        string data = Convert.ToBase64String(content);
        return Reply("UF02", "0000", (FileCode, code), (Parameter, name), (95, data.Length.ToString()), (96, data));
    }

    /// <summary>
    /// The files by code, in the fixed-width layouts the client reads, made from the server's state; the own quotes (115) are those
    /// of the asking broker (the first four characters of the file session's CompID, as of the message session's that quoted).
    /// </summary>
    private (string Name, byte[] Content) File(string code, string broker)
    {
        string today = DateTime.Now.ToString("HHmmss");
        string text = code switch
        {
            // The error table (Error.tbl): keys as EE_GetErrorString makes them, the message's number with its letter as a number (UF02 → 0102, UL02 → 0202) and the status.
            "001" => "99請重新登入系統\r\n01020001=查無此檔案\r\n08920001=查無此筆放行資料\r\n02020003=密碼錯誤\r\n02021003=User ID/Password無效\r\n",
            "002" => Lines(new[] { "00001" + Broker + "BROKER".PadRight(10), "00002M002" + "MAKER".PadRight(10) }),
            "008" => Lines(Stocks.Select(s => s.ID + Broker + s.Name.PadRight(10))),
            "017" => Lines(Stocks.Select(s => (s.ID + "01" + s.Name.PadRight(16) + "".PadRight(10) + "20200101" + "1").PadRight(80) + "NTD" + "".PadRight(16) + s.Name.PadRight(20) + "01")),
            "019" or "021" => "",
            // The bulletin: the lines of the stand-in's own Bulletin.txt.
            "030" => Lines(System.IO.File.ReadLines(Path.Combine(AppContext.BaseDirectory, "Bulletin.txt")).Where(l => !l.StartsWith("#"))),
            "104" => Lines(Book.Where(e => e.Left > 0).Select(e => e.Stock + e.Number + e.Broker + e.Seq + "1" + Code(e.Side) + e.Price + e.Left.ToString("00000000") + e.Time.Substring(0, 6))),
            // The best bid and offer of the quotes (MB/MS, at 91 and 109), then of the orders (OB/OS, at 127 and 145).
            "036" => Lines(Stocks.Select(s => s.ID + string.Concat(Enumerable.Repeat(s.Price, 5)) + "".PadLeft(29, '0') + today
                                              + string.Concat(new[] { true, false }.SelectMany(quotes => new[] { "B", "S" }.Select(side => Best(s.ID, side, quotes))).Select(b => b.Item1 + b.Item2)) + "000000000000 ")),
            "108" => Lines(Book.Where(e => e.Party != null).Select(e => e.Stock + e.Side + e.Price + e.Left.ToString("00000000"))),
            "110" => OrderAnswers.GetValueOrDefault(broker, ""),
            "115" => Lines(Book.Where(e => e.Party != null && e.Party.StartsWith(broker)).Select(e => e.Stock + e.Side + e.Price + "  " + e.Left.ToString("00000000"))),
            // The users (Users.dat) as EE_GetUsersdat reads them: broker, broker name, limit, user number, ID, password (not given),
            // name, English names, phone (area, number, extension), credit limit, permission bits today and tomorrow, status today and tomorrow, broker index.
            "120" => Lines(Users.Select(u => Broker + "BROKER".PadRight(16) + "".PadRight(11) + u.Value.Number + u.Key.PadRight(8) + "".PadRight(8) + u.Value.Name.PadRight(10)
                                             + "".PadRight(20) + "02 " + u.Value.Phone.PadRight(10) + "".PadRight(5) + "000000" + u.Value.UserType.PadLeft(5, '0') + u.Value.UserType.PadLeft(5, '0') + "11" + "00001")),
            "128" => Lines(Trades.Select(t => t.Stock + t.Side + t.Price + t.Volume.ToString("00000000") + t.Time)),
            "169" => Lines(Stocks.Select(s => s.ID + s.Price + today)),
            "170" => Lines(ReleaseLog),
            _ => null
        };
        if (code == NewVersionCode)
        {
            // The update as the updater's move step takes it: PELDALIX\ESTOCK\Prg<code>\ with the files of the install's program
            // folder (the one beside EE_config.cfg holding OTC.exe), and in Image\ the images, which the move step clears first.
            string program = Directory.GetDirectories(Install).First(d => System.IO.File.Exists(Path.Combine(d, "OTC.exe")));
            var zip = new MemoryStream();
            using (var archive = new ZipArchive(zip, ZipArchiveMode.Create, true))
                foreach (var (folder, entry) in new[] { (program, "Prg" + code), (Path.Combine(Install, "image"), "Image") })
                    foreach (string file in Directory.GetFiles(folder))
                        archive.CreateEntryFromFile(file, "PELDALIX/ESTOCK/" + entry + "/" + Path.GetFileName(file));
            return (code + ".zip", zip.ToArray());
        }
        string name = code switch { "001" => "Error.tbl", "108" => "DailyOrders.dat", "128" => "DailyTrades.dat", "120" => "Users.dat", _ => code };
        return (name, text == null ? null : Encoding.UTF8.GetBytes(text));
    }

    private static string Price(string value) => Price(decimal.Parse(value));
    private static string Price(decimal value) => value.ToString("00000.0000");
    private static string Code(string side) => side == "B" ? "1" : "2";
    private static string Lines(IEnumerable<string> lines) => string.Concat(lines.Select(l => l + "\r\n"));

    public void OnLogout(SessionID sessionID)
    {
        lock (Sync)
            LoggedOn.Remove(sessionID);
    }

    public void OnCreate(SessionID sessionID) { }
    public void OnLogon(SessionID sessionID) { }
    public void ToAdmin(Message message, SessionID sessionID) { }
    public void FromAdmin(Message message, SessionID sessionID) { }
    public void ToApp(Message message, SessionID sessionID) { }
}
