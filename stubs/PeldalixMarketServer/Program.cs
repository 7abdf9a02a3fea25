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
/// "version &lt;program version&gt; &lt;file code&gt;" announces a newer program (logons from another version are sent to its update),
/// "push &lt;MsgType&gt; tag=value|tag=value..." sends a market notice (UC04, UC07, UC33/34/35, UC67, UC72, ...) to every logged-on
/// message session, "quit" stops.
/// </summary>
internal class MarketServer : IApplication
{
    private const int StatusCode = 80004, FileCode = 80008, Parameter = 80017, MessageTime = 80024;

    private record User(string Password, string Name, string UserType, string BrokerType);
    private record Stock(string ID, string Name, string Price);

    private readonly Dictionary<string, User> Users = new() { ["A1001"] = new("pass1234", "TRADER ONE", "2047", "2") };
    private readonly List<Stock> Stocks = new() { new("6001  ", "ALPHA", "00010.0000"), new("6002  ", "BETA", "00020.0000") };
    /// <summary>The client's broker: the first four characters of its SenderCompID.</summary>
    private readonly string Broker;
    /// <summary>stock + side (B/S) + quoting party → price(10) and volume(8) of its quote; another market maker's offer stands from the start.</summary>
    private readonly SortedDictionary<string, (string Price, string Volume)> Quotes = new() { ["6001  SMM01"] = ("00011.0000", "00005000") };
    /// <summary>stock → buy and sell price of the release permit (P91).</summary>
    private readonly SortedDictionary<string, (string Buy, string Sell, string Tag, string Memo)> Releases = new();
    private readonly HashSet<SessionID> LoggedOn = new();
    private readonly object Sync = new();
    private string NewVersion, NewVersionCode;

    private MarketServer(string broker) { Broker = broker; }

    private static void Main(string[] args)
    {
        var cfg = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        foreach (string line in System.IO.File.ReadAllLines(args[0]).Select(l => l.Trim()).Where(l => l.Contains('=') && !l.StartsWith("#")))
            cfg.TryAdd(line.Substring(0, line.IndexOf('=')).Trim(), line.Substring(line.IndexOf('=') + 1).Trim());
        string settings = $"[DEFAULT]\nConnectionType=acceptor\nSocketAcceptHost=127.0.0.1\nSocketAcceptPort={cfg["SocketConnectPort"]}\n" +
            "StartTime=00:00:00\nEndTime=00:00:00\nUseDataDictionary=N\nResetOnLogon=Y\n" +
            $"BeginString={cfg["BeginString"]}\nSenderCompID={cfg["TargetCompID"]}\n" +
            $"[SESSION]\nTargetCompID={cfg["SenderCompID"]}\n[SESSION]\nTargetCompID={cfg["FileSenderCompID"]}\n";
        var server = new MarketServer(cfg["SenderCompID"].Substring(0, 4));
        var acceptor = new ThreadedSocketAcceptor(server, new MemoryStoreFactory(), new SessionSettings(new StringReader(settings)), (QuickFix.Logger.ILogFactory)null, new DefaultMessageFactory());
        acceptor.Start();
        Console.WriteLine("listening on 127.0.0.1:" + cfg["SocketConnectPort"]);
        for (string line = Console.ReadLine(); ; line = Console.ReadLine())
        {
            if (line == null)
                Thread.Sleep(Timeout.Infinite);
            if (line == "quit")
                break;
            server.Command(line.Split(' ', 3));
        }
        acceptor.Stop();
    }

    private void Command(string[] words)
    {
        if (words.Length == 3 && words[0] == "version")
            (NewVersion, NewVersionCode) = (words[1], words[2]);
        else if (words.Length == 3 && words[0] == "push")
            Push(words[1], words[2].Split('|').Select(w => (int.Parse(w.Substring(0, w.IndexOf('='))), w.Substring(w.IndexOf('=') + 1))).ToArray());
        else
            return;
        Console.WriteLine("ok " + string.Join(' ', words));
    }

    private void Push(string msgType, params (int, string)[] fields)
    {
        SessionID[] sessions;
        lock (Sync)
            sessions = LoggedOn.ToArray();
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
                "UF01" => FileReply(Get(FileCode)),
                "UC03" => Reply("UC04", "0000", (FileCode, "104")),
                "UC08" => Reply("UC09", "0000", (FileCode, "108")),
                "UC10" => Reply("UC11", "0000", (FileCode, "110")),
                "UC15" => Reply("UC16", "0000", (FileCode, "115")),
                "UC20" => Reply("UC21", "0000", (FileCode, "120")),
                "UC28" => Reply("UC29", "0000", (FileCode, "128")),
                "UC31" => Reply("UC32", "0000", (FileCode, "036")),
                "UC68" => Reply("UC69", "0000", (FileCode, "169")),
                "UC70" => Reply("UC71", "0000", (FileCode, "170")),
                "UP01" => Quote(Get, sessionID.TargetCompID),
                "UP02" => DeleteQuote(Get, sessionID.TargetCompID),
                "UP91" => Release(Get),
                _ => null
            };
        if (reply != null)
            Session.SendToTarget(reply, sessionID);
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
        LoggedOn.Add(sessionID);
        if (NewVersion != null && version != NewVersion)
            return Reply("UL02", "0000", (FileCode, NewVersionCode), (80031, user.UserType));
        Session.SendToTarget(Reply("UL02", "0000", (80031, user.UserType)), sessionID);
        return Reply("UL02", "1000", (80011, "BROKER " + Broker), (81024, user.BrokerType), (553, user.Name),
            (117, "A000001"), (37, "0000001"), (571, "0000001"), (81014, "00001"), (81015, "00001"), (81016, "00001"));
    }

    /// <summary>
    /// UP01 quotes both sides of a stock (each a price and a volume, or a change of the volume at the same price). A side that reaches the standing opposite quote fills at its price at once (that
    /// quote is taken); any other side is kept and shown to every session as UC34. UP10 acknowledges each side's price,
    /// the volume left standing and the fill price.
    /// </summary>
    private Message Quote(Func<int, string> get, string party)
    {
        string stock = get(55);
        var ack = new List<(int, string)> { (11, get(11)), (55, stock) };
        foreach (var (side, price, sent, delta, valueTag, leftTag, fillTag) in new[] { ("B", get(132), get(134), get(80040), 81041, 81028, 81029), ("S", get(133), get(135), get(80041), 81044, 81031, 81032) })
        {
            // At the price already quoted the volume is a change (+/-), at a new price the whole volume.
            long quantity = long.Parse(sent);
            if (Quotes.TryGetValue(stock + side + party, out var quoted) && quoted.Price == price)
                quantity = long.Parse(quoted.Volume) + (delta == "-" ? -quantity : quantity);
            string volume = quantity.ToString("00000000");
            if (quantity == 0)
            {
                ack.AddRange(new[] { (valueTag, "00000.0000"), (leftTag, volume), (fillTag, "0000000") }); // no quote on this side
                continue;
            }
            decimal own = decimal.Parse(price);
            var (opposite, standing) = Quotes.FirstOrDefault(q => q.Key.StartsWith(stock + (side == "B" ? "S" : "B")) && !q.Key.EndsWith(party)
                && (side == "B" ? own >= decimal.Parse(q.Value.Price) : own <= decimal.Parse(q.Value.Price)));
            if (opposite != null)
            {
                Quotes.Remove(opposite);
                ack.AddRange(new[] { (valueTag, price), (leftTag, "00000000"), (fillTag, (decimal.Parse(standing.Price) * 100).ToString("0000000")) });
                continue;
            }
            Quotes[stock + side + party] = (price, volume);
            ThreadPool.QueueUserWorkItem(_ => Push("UC34", (55, stock), (54, side == "B" ? "1" : "2"), (44, price), (38, volume), (81023, Broker)));
            ack.AddRange(new[] { (valueTag, price), (leftTag, volume), (fillTag, "0000000") });
        }
        return Reply("UP10", "0000", ack.ToArray());
    }

    /// <summary>UP02 deletes a stock's quotes; UP10 acknowledges it with nothing left standing.</summary>
    private Message DeleteQuote(Func<int, string> get, string party)
    {
        Quotes.Remove(get(55) + "B" + party);
        Quotes.Remove(get(55) + "S" + party);
        return Reply("UP10", "0000", (11, get(11)), (55, get(55)), (81041, "00000.0000"), (81028, "00000000"), (81029, "0000000"),
            (81044, "00000.0000"), (81031, "00000000"), (81032, "0000000"));
    }

    /// <summary>UP91 sets (or, with both prices zero, deletes) a stock's release permit; UP92 acknowledges it.</summary>
    private Message Release(Func<int, string> get)
    {
        string stock = get(55).PadRight(6).Substring(0, 6);
        if (decimal.Parse(get(132)) == 0 && decimal.Parse(get(133)) == 0)
            return Reply("UP92", Releases.Remove(stock) ? "0000" : "0001", (55, stock));
        Releases[stock] = (get(132), get(133), get(80007), get(58));
        return Reply("UP92", "0000", (55, stock));
    }

    /// <summary>UF02 with the file's name and its content in RawData (Base64); 0001 when the server has no such file.</summary>
    private Message FileReply(string code)
    {
        (string name, byte[] content) = File(code);
        if (content == null)
            return Reply("UF02", "0001", (FileCode, code));
        string data = Convert.ToBase64String(content);
        return Reply("UF02", "0000", (FileCode, code), (Parameter, name), (95, data.Length.ToString()), (96, data));
    }

    /// <summary>The files by code, in the fixed-width layouts the client reads, made from the server's state.</summary>
    private (string Name, byte[] Content) File(string code)
    {
        string today = DateTime.Now.ToString("HHmmss");
        string Lines(IEnumerable<string> lines) => string.Concat(lines.Select(l => l + "\r\n"));
        string text = code switch
        {
            "001" => "0001=查無資料\r\n0003=密碼錯誤\r\n",
            "002" => Lines(new[] { "00001" + Broker + "BROKER".PadRight(10) }),
            "008" => Lines(Stocks.Select(s => s.ID + Broker + s.Name.PadRight(10))),
            "017" => Lines(Stocks.Select(s => (s.ID + "01" + s.Name.PadRight(16) + "".PadRight(10) + "20200101" + "1").PadRight(80) + "NTD" + "".PadRight(16) + s.Name.PadRight(20) + "01")),
            "019" or "021" or "030" => "",
            "104" => Lines(Quotes.Select((q, i) => q.Key.Substring(0, 6) + (i + 1).ToString("00000") + Broker + (i + 1).ToString("0000000") + "1"
                                                   + (q.Key[6] == 'B' ? "1" : "2") + q.Value.Price + q.Value.Volume + today)),
            "036" => Lines(Stocks.Select(s => s.ID + string.Concat(Enumerable.Repeat(s.Price, 5)) + "".PadLeft(29, '0') + today + "".PadLeft(72, '0') + "000000000000 ")),
            "108" => Lines(Quotes.Select(q => q.Key.Substring(0, 7) + q.Value.Price + q.Value.Volume)),
            "110" => Lines(Stocks.Select((s, i) => s.ID + (i + 1).ToString("00000") + Broker + (i + 1).ToString("0000000") + "1234567" + " " + "1" + s.Price + "00001000" + "00001" + "1" + "093015123")),
            "115" => Lines(Quotes.Select(q => q.Key.Substring(0, 7) + q.Value.Price + "  " + q.Value.Volume)),
            "120" => Lines(Users.Select(u => (Broker + u.Value.Name.PadRight(16)).PadRight(118) + "00001")),
            "128" => Lines(Quotes.Select(q => q.Key.Substring(0, 7) + q.Value.Price + q.Value.Volume + today)),
            "169" => Lines(Stocks.Select(s => s.ID + s.Price + today)),
            "170" => Lines(Releases.Select(r => ("00001" + Broker + "TRADER ONE" + today + r.Key + "1" + "00000.0000" + Price(r.Value.Buy) + "00000.0000" + Price(r.Value.Sell)
                                                 + r.Value.Tag.PadRight(1) + r.Value.Memo.PadRight(100)).PadRight(173) + "A")),
            _ => null
        };
        if (code == NewVersionCode)
        {
            var zip = new MemoryStream();
            using (var archive = new ZipArchive(zip, ZipArchiveMode.Create, true))
                using (var writer = new StreamWriter(archive.CreateEntry("PELDALIX/Update.txt").Open()))
                    writer.Write("update " + code);
            return (code + ".zip", zip.ToArray());
        }
        string name = code switch { "108" => "DailyOrders.dat", "128" => "DailyTrades.dat", "120" => "Users.dat", _ => code };
        return (name, text == null ? null : Encoding.UTF8.GetBytes(text));
    }

    private static string Price(string value) => decimal.Parse(value).ToString("00000.0000");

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
