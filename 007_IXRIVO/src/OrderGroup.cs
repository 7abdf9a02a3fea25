/*
 * Places, modifies, closes, deletes and inspects trading orders through the shared ServerMethods.
 * Outgoing DateTime and Color arguments are first turned into ints by toMtTime and toMtColor, and
 * the Op, SelectMode and PoolMode enums are cast to int. Accessors such as Lots, Profit or Ticket
 * take no ticket, so the order they describe is held on the server side; Select is the only method
 * here that picks an order. Overloads without a color or expiration call shorter server overloads
 * rather than supplying defaults.
 */
using System;
using System.Drawing;
using IXRIVO.Internal;
namespace IXRIVO
{
    class OrderGroup
    {
        private readonly ServerMethods MtServer;

        internal OrderGroup(ServerMethods mtServer)
        {
            MtServer = mtServer;
        }

        /// <summary>
        /// Converts a DateTime to whole seconds since 1970-01-01 by subtracting the .NET tick count
        /// of that epoch and dividing by ticks per second; DateTime.Kind is ignored, so the
        /// wall-clock value is used as is. Example: 1970-01-01 00:01:30 is 621355968000000000 +
        /// 900000000 ticks, giving 90. Division truncates toward zero, so earlier dates give
        /// negative counts and half a second before the epoch gives 0.
        /// </summary>
        private static int toMtTime(DateTime time)
        {
            const long uTime = 621355968000000000L;
            return (int)((time.Ticks - uTime) / TimeSpan.TicksPerSecond);
        }

        /// <summary>
        /// Keeps only the low 24 bits of the ARGB value, dropping alpha so transparency never
        /// changes what the server receives; for example ARGB 0xFF123456 becomes 0x123456, and
        /// Color.Empty gives 0.
        /// </summary>
        private static int toMtColor(Color color)
        {
            return (color.ToArgb()&0xFFFFFF);
        }

        public bool Close(int ticket, double lots, double price, int slippage, Color color)
        {
            return MtServer.OrderClose(ticket, lots, price, slippage, toMtColor(color));
        }
        public bool Close(int ticket, double lots, double price, int slippage)
        {
            return MtServer.OrderClose(ticket, lots, price, slippage);
        }

        public bool CloseBy(int ticket, int opposite, Color color)
        {
            return MtServer.OrderCloseBy(ticket, opposite,toMtColor(color));
        }

        public bool CloseBy(int ticket, int opposite)
        {
            return MtServer.OrderCloseBy(ticket, opposite);
        }

        public double ClosePrice()
        {
            return MtServer.OrderClosePrice();
        }

        public DateTime CloseTime()
        {
            return MtServer.OrderCloseTime();
        }

        public string Comment()
        {
            return MtServer.OrderComment();

        }

        public double Commission()
        {
            return MtServer.OrderCommission();
        }

        public bool Delete(int ticket, Color color)
        {
            return MtServer.OrderDelete(ticket, toMtColor(color));
        }

        public bool Delete(int ticket)
        {
            return MtServer.OrderDelete(ticket);
        }

        public DateTime Expiration()
        {
            return MtServer.OrderExpiration();
        }

        public double Lots()
        {
            return MtServer.OrderLots();
        }

        public int MagicNumber()
        {
            return MtServer.OrderMagicNumber();
        }

        /// <summary>
        /// Both Modify overloads convert expiration with toMtTime, and there is no overload without
        /// it, so a caller must always pass a date.
        /// </summary>
        public bool Modify(int ticket, double price, double stoploss, double takeprofit, DateTime expiration, Color arrow_color)
        {
            return MtServer.OrderModify(ticket, price, stoploss, takeprofit, toMtTime(expiration), toMtColor(arrow_color));
        }

        public bool Modify(int ticket, double price, double stoploss, double takeprofit, DateTime expiration)
        {
            return MtServer.OrderModify(ticket, price, stoploss, takeprofit, toMtTime(expiration));
        }

        public double OpenPrice()
        {
            return MtServer.OrderOpenPrice();
        }

        public DateTime OpenTime()
        {
            return MtServer.OrderOpenTime();
        }

        public void Print()
        {
            MtServer.OrderPrint();
        }

        public double Profit()
        {
            return MtServer.OrderProfit();
        }

        /// <summary>
        /// Both enum modes are sent as their underlying ints; the two-argument overload leaves the
        /// pool choice to the server overload it calls.
        /// </summary>
        public bool Select(int index, SelectMode select, PoolMode pool)
        {
            return MtServer.OrderSelect(index, (int)select, (int)pool);
        }

        public bool Select(int index, SelectMode select)
        {
            return MtServer.OrderSelect(index, (int)select);
        }

        /// <summary>
        /// A null symbol throws a plain Exception before anything is sent, while a null comment is
        /// replaced with an empty string so the server always receives a non-null comment.
        /// </summary>
        public int Send(string symbol, Op cmd, double volume, double price, int slippage, double stoploss, double takeprofit, string comment, int magic, DateTime expiration, Color arrow_color)
        {
            if (symbol == null) throw new Exception ("Parameter 'symbol' is null.");
            
            if (comment == null) comment = "";

            return MtServer.OrderSend(symbol, (int)cmd, volume, price, slippage, stoploss, takeprofit, comment, magic, toMtTime(expiration), toMtColor(arrow_color));
        }

        public int Send(string symbol, Op cmd, double volume, double price, int slippage, double stoploss, double takeprofit, string comment, int magic, DateTime expiration)
        {
            if (symbol == null) throw new Exception("Parameter 'symbol' is null.");

            if (comment == null) comment = "";
            
            return MtServer.OrderSend(symbol, (int)cmd,volume,price,slippage,stoploss,takeprofit,comment,magic,toMtTime(expiration));
        }

        public int Send(string symbol, Op cmd, double volume, double price, int slippage, double stoploss, double takeprofit, string comment, int magic)
        {
            if (symbol == null) throw new Exception("Parameter 'symbol' is null.");

            if (comment == null) comment = "";
                  
            return MtServer.OrderSend(symbol, (int)cmd,volume,price,slippage,stoploss,takeprofit,comment,magic);
            
        }

        public int Send(string symbol, Op cmd, double volume, double price, int slippage, double stoploss, double takeprofit, string comment)
        {
            if (symbol == null) throw new Exception("Parameter 'symbol' is null.");

            if (comment == null) comment = "";

            return MtServer.OrderSend(symbol, (int)cmd,volume,price,slippage,stoploss,takeprofit,comment);
            
        }

        /// <summary>
        /// This overload has no comment parameter, so only the symbol is checked.
        /// </summary>
        public int Send(string symbol, Op cmd, double volume, double price, int slippage, double stoploss, double takeprofit)
        {
            if (symbol == null) throw new Exception("Parameter 'symbol' is null.");

            return MtServer.OrderSend(symbol, (int)cmd,volume,price,slippage,stoploss,takeprofit);
            
        }

        public int HistoryTotal()
        {
            return MtServer.OrdersHistoryTotal();
        }

        public double StopLoss()
        {
            return MtServer.OrderStopLoss();
        }

        public int Total()
        {
            return MtServer.OrdersTotal();
        }

        public double Swap()
        {
            return MtServer.OrderSwap();
        }

        public string Symbol()
        {
            return MtServer.OrderSymbol();
        }

        public double TakeProfit()
        {
            return MtServer.OrderTakeProfit();
        }

        public int Ticket()
        {
            return MtServer.OrderTicket();
        }

        /// <summary>
        /// The server's int is cast back to Op with no range check, so a value outside the enum's
        /// defined members still yields an Op.
        /// </summary>
        public Op Type()
        {
            return (Op)MtServer.OrderType();
        }
    }
}
