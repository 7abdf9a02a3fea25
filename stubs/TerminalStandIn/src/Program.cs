// Stand-in for the trading terminal with its expert and bridge: the host that opens IXRIVO's Server and MtDdeServer.
using System;
using System.Diagnostics;
using System.Threading;
using IXRIVO.DDEServer;
using IXRIVO.Internal;

namespace TerminalStandIn
{
    /// <summary>
    /// mono TerminalStandIn.exe [--port 55555] [--symbol EURUSD] [--period 60] [--tick 500]
    ///   [--onquote] [--backtest] [--dde ID] [--stdin] [--debug]
    /// Opens the script server on the port, quotes every symbol each tick (ms; 0 for none) and
    /// answers requests in between, as the terminal's expert does. --dde publishes the quotes
    /// through MtDdeServer ID; --stdin ends the program when its standard input closes.
    /// </summary>
    static class Program
    {
        static int Main(string[] args)
        {
            int port = 55555, period = 60, tick = 500;
            string symbol = "EURUSD", ddeId = null;
            bool onQuote = false, backtest = false, stdin = false;
            Logger.Level = MsgType.Info;
            for (int i = 0; i < args.Length; i++)
            {
                switch (args[i])
                {
                    case "--port": port = int.Parse(args[++i]); break;
                    case "--symbol": symbol = args[++i]; break;
                    case "--period": period = int.Parse(args[++i]); break;
                    case "--tick": tick = int.Parse(args[++i]); break;
                    case "--dde": ddeId = args[++i]; break;
                    case "--onquote": onQuote = true; break;
                    case "--backtest": backtest = true; break;
                    case "--stdin": stdin = true; break;
                    case "--debug": Logger.Level = MsgType.Debug; break;
                    default: Console.Error.WriteLine("Unknown option " + args[i]); return 2;
                }
            }

            Terminal terminal = new Terminal(symbol, period, backtest);
            Server server = Server.getInstance(Server.initInstance(port, onQuote, backtest));
            terminal.Attach(server);
            MtDdeServer dde = ddeId == null ? null : MtDdeServer.get(ddeId);
            if (dde != null)
                foreach (string name in terminal.Symbols.Keys)
                    dde.init(name);
            if (stdin)
                new Thread(() => { Console.In.ReadToEnd(); Environment.Exit(0); }) { IsBackground = true }.Start();
            Console.WriteLine("READY port " + port);

            Stopwatch clock = Stopwatch.StartNew();
            long next = tick;
            while (true)
            {
                if (tick > 0 && clock.ElapsedMilliseconds >= next)
                {
                    next = clock.ElapsedMilliseconds + tick;
                    terminal.Tick();
                    if (dde != null)
                    {
                        foreach (Instrument s in terminal.Symbols.Values)
                        {
                            dde.advise(s.Name, s.Bid, s.Ask);
                            Bars h1 = s.Get(60);
                            dde.advise(s.Name, h1.Open, h1.High, h1.Low, h1.Close, h1.Time, terminal.Now());
                        }
                    }
                    // In OnQuote mode the expert signals the quote and waits for the script's handler,
                    // serving its requests meanwhile.
                    if (onQuote)
                    {
                        server.onQuote();
                        while (!server.onQuoteDone())
                        {
                            if (server.waitRequest())
                                terminal.Handle();
                        }
                    }
                }
                if (server.waitRequest())
                    terminal.Handle();
            }
        }
    }
}
