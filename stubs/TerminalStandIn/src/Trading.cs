// Stand-in for the terminal's account and trade server: orders the script sends are filled at once from the stand-in's own quotes.
using System;
using System.Collections.Generic;

namespace TerminalStandIn
{
    class Order
    {
        public int Ticket, Type, Magic, OpenTime, CloseTime, Expiration;
        public string Symbol, Comment;
        public double Lots, OpenPrice, ClosePrice, StopLoss, TakeProfit, Profit, Commission, Swap;

        public bool IsBuy { get { return Type % 2 == 0; } }
        public bool IsMarket { get { return Type < 2; } }

        public Order Copy()
        {
            return (Order)MemberwiseClone();
        }
    }

    /// <summary>
    /// Account, open orders and history. Methods return MQL4's results and put MQL4's error code in
    /// Error (130 invalid stops, 131 invalid volume, 134 not enough money, 138 requote, 4106 unknown
    /// symbol, 4108 invalid ticket).
    /// </summary>
    class Account
    {
        public const int Leverage = 100;
        public const double MinLot = 0.01, MaxLot = 100;

        public double Balance = 10000, Credit = 0;
        public readonly List<Order> Trades = new List<Order>();
        public readonly List<Order> History = new List<Order>();
        public Order Selected;
        public int Error;
        private int NextTicket = 1001;
        private readonly Dictionary<string, Instrument> Symbols;
        private readonly Func<int> Now;

        public Account(Dictionary<string, Instrument> symbols, Func<int> now)
        {
            Symbols = symbols;
            Now = now;
        }

        private bool fail(int error)
        {
            Error = error;
            return false;
        }

        private int refuse(int error)
        {
            Error = error;
            return -1;
        }

        /// <summary>Price an open order closes at now: the bid for a buy, the ask for a sell.</summary>
        public double ClosingPrice(Order o)
        {
            Instrument s = Symbols[o.Symbol];
            return o.IsBuy ? s.Bid : s.Ask;
        }

        public double Profit(Order o)
        {
            if (!o.IsMarket)
                return 0;
            return o.CloseTime != 0 ? o.Profit : profitAt(o, ClosingPrice(o));
        }

        private double profitAt(Order o, double close)
        {
            return Symbols[o.Symbol].Money((o.IsBuy ? 1 : -1) * (close - o.OpenPrice), o.Lots, close);
        }

        public double FloatingProfit()
        {
            double sum = 0;
            foreach (Order o in Trades)
                sum += Profit(o);
            return sum;
        }

        public double Equity() { return Balance + Credit + FloatingProfit(); }

        public double Margin()
        {
            double sum = 0;
            foreach (Order o in Trades)
                if (o.IsMarket)
                    sum += Symbols[o.Symbol].Margin(o.Lots, Leverage);
            return sum;
        }

        public double FreeMargin() { return Equity() - Margin(); }

        private bool validVolume(double lots)
        {
            return lots >= MinLot && lots <= MaxLot && Math.Abs(lots * 100 - Math.Round(lots * 100)) < 1e-6;
        }

        /// <summary>True when price is further from market than the slippage allows.</summary>
        private static bool requote(Instrument s, double price, double market, int slippage)
        {
            return Math.Abs(price - market) > slippage * s.Point + s.Point / 10;
        }

        /// <summary>
        /// Only which side of the price each stop lies on is checked here; the terminal also
        /// refuses, with error 130, stops nearer to the price than the symbol's stop level.
        /// </summary>
        private static bool validStops(bool buy, double price, double sl, double tp)
        {
            return (sl == 0 || (buy ? sl < price : sl > price)) && (tp == 0 || (buy ? tp > price : tp < price));
        }

        public int Send(string symbol, int cmd, double lots, double price, int slippage, double sl, double tp,
            string comment, int magic, int expiration)
        {
            Instrument s;
            if (symbol == null || !Symbols.TryGetValue(symbol, out s))
                return refuse(4106);
            if (cmd < 0 || cmd > 5)
                return refuse(3);
            if (!validVolume(lots))
                return refuse(131);
            bool buy = cmd % 2 == 0;
            double market = buy ? s.Ask : s.Bid;
            if (cmd < 2)
            {
                if (requote(s, price, market, slippage))
                    return refuse(138);
                price = market;
                if (s.Margin(lots, Leverage) > FreeMargin())
                    return refuse(134);
            }
            else
            {
                bool limit = cmd < 4;
                if (limit == buy ? price >= market : price <= market)
                    return refuse(130);
            }
            if (!validStops(buy, price, sl, tp))
                return refuse(130);
            Order o = new Order { Ticket = NextTicket++, Symbol = symbol, Type = cmd, Lots = lots, OpenPrice = price,
                StopLoss = sl, TakeProfit = tp, Comment = comment ?? "", Magic = magic, Expiration = expiration, OpenTime = Now() };
            Trades.Add(o);
            return o.Ticket;
        }

        private Order open(int ticket)
        {
            return Trades.Find(o => o.Ticket == ticket);
        }

        /// <summary>Closes lots of a market order at price; see split for a partial close.</summary>
        public bool Close(int ticket, double lots, double price, int slippage)
        {
            Order o = open(ticket);
            if (o == null || !o.IsMarket)
                return fail(4108);
            if (!validVolume(lots) || lots > o.Lots + 1e-9)
                return fail(131);
            double market = ClosingPrice(o);
            if (requote(Symbols[o.Symbol], price, market, slippage))
                return fail(138);
            split(o, lots);
            settle(o, market);
            return true;
        }

        /// <summary>Leaves all but lots of the order open under a new ticket.</summary>
        private void split(Order o, double lots)
        {
            if (lots > o.Lots - 1e-9)
                return;
            Order rest = o.Copy();
            rest.Ticket = NextTicket++;
            rest.Lots = Math.Round(o.Lots - lots, 2);
            rest.Comment = "from #" + o.Ticket;
            Trades.Add(rest);
            o.Lots = lots;
        }

        private void settle(Order o, double closePrice)
        {
            o.ClosePrice = closePrice;
            o.Profit = o.IsMarket ? profitAt(o, closePrice) : 0;
            o.CloseTime = Now();
            // Only the price profit reaches the balance here, while the terminal also books swap
            // and commission when an order closes.
            Balance += o.Profit;
            Trades.Remove(o);
            History.Add(o);
        }

        /// <summary>
        /// Closes an order by an opposite one of the same symbol, both at the opposite's open price;
        /// the larger one stays open with the difference.
        /// </summary>
        public bool CloseBy(int ticket, int opposite)
        {
            Order a = open(ticket), b = open(opposite);
            if (a == null || b == null || !a.IsMarket || !b.IsMarket)
                return fail(4108);
            if (a.Symbol != b.Symbol || a.Type == b.Type)
                return fail(3);
            double lots = Math.Min(a.Lots, b.Lots);
            foreach (Order o in new[] { a, b })
            {
                split(o, lots);
                settle(o, b.OpenPrice);
            }
            return true;
        }

        public bool Delete(int ticket)
        {
            Order o = open(ticket);
            if (o == null || o.IsMarket)
                return fail(4108);
            settle(o, ClosingPrice(o));
            return true;
        }

        public bool Modify(int ticket, double price, double sl, double tp, int expiration)
        {
            Order o = open(ticket);
            if (o == null)
                return fail(4108);
            if (o.IsMarket)
                price = o.OpenPrice;
            if (!validStops(o.IsBuy, price, sl, tp))
                return fail(130);
            if (price == o.OpenPrice && sl == o.StopLoss && tp == o.TakeProfit && expiration == o.Expiration)
                return fail(1);
            o.OpenPrice = price;
            o.StopLoss = sl;
            o.TakeProfit = tp;
            o.Expiration = expiration;
            return true;
        }

        /// <summary>By position (select 0) in the open orders (pool 0) or history (pool 1), or by ticket (select 1) in both.</summary>
        public bool Select(int index, int select, int pool)
        {
            Order o;
            if (select == 1)
                o = open(index) ?? History.Find(h => h.Ticket == index);
            else
            {
                List<Order> list = pool == 1 ? History : Trades;
                o = index >= 0 && index < list.Count ? list[index] : null;
            }
            if (o == null)
                return fail(4051);
            Selected = o;
            return true;
        }

        /// <summary>The selected order, or null with error 4105 (no order selected).</summary>
        public Order Current()
        {
            if (Selected == null)
                Error = 4105;
            return Selected;
        }
    }
}
