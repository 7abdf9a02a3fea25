/*
 * Exposes one port's ServerData object to remote callers through .NET remoting. Each public member
 * except the lifetime override and the three quote-mode methods passes its arguments unchanged to
 * the ServerData member of the same name and returns that result. The constructor binds the object
 * to ServerData.get(port) once, and the readonly field keeps that binding for the object's whole
 * life. The lifetime override keeps the remoting lease alive. The quote-mode methods at the end
 * are the only members that read or write ServerData state directly instead of calling a method,
 * so they share flags with whatever else uses that ServerData.
 */
using System;
using System.Runtime.Remoting.Lifetime;
using IXRIVO.Internal.PacketTypes;

namespace IXRIVO.Internal
{
    /// <summary>
    /// Deriving from MarshalByRefObject is what lets a client across an application-domain or
    /// process boundary hold a proxy to this object. Calls on the proxy run here, on the server
    /// side, and the client waits for each return value. No method keeps state of its own. Anything
    /// a caller sets up, such as a selected order or a random seed, is kept only if ServerData
    /// keeps it.
    /// </summary>
    public class ServerMethods : MarshalByRefObject
    {
        /// <summary>
        /// Set only in the constructor, so every call made through this proxy reaches the same
        /// ServerData object. Two ServerMethods built for the same port reach the same object only
        /// if ServerData.get returns the same instance for that port.
        /// </summary>
        readonly ServerData ServerData;
        
        /// <summary>
        /// The port is used only to choose the ServerData backend. It is not stored here, and
        /// nothing in this class checks its range.
        /// </summary>
        public ServerMethods(int port)
        {
            // Whatever ServerData.get returns is stored as is. If it returns null, the constructor
            // still succeeds, and the first forwarded call then fails with a
            // NullReferenceException.
            ServerData = ServerData.get(port);
        }

        /// <summary>
        /// The i-prefixed series queries take an explicit symbol and timeframe, so they are not
        /// tied to the current chart. Shift and bar arguments are passed through unchecked, so
        /// out-of-range handling is up to ServerData.
        /// </summary>
        public int iBars(string symbol, int timeframe) { return ServerData.iBars (symbol, timeframe); }
        public int iBarShift(string symbol, int timeframe, int time, bool exact) { return ServerData.iBarShift (symbol, timeframe, time, exact); }
        /// <summary>
        /// Shorter overloads here and throughout the class call the matching shorter overload on
        /// ServerData. They do not fill in default values themselves, so any defaults for omitted
        /// arguments are decided there.
        /// </summary>
        public int iBarShift(string symbol, int timeframe, int time) { return ServerData.iBarShift (symbol, timeframe, time); }
        public double iClose(string symbol, int timeframe, int shift) { return ServerData.iClose (symbol, timeframe, shift); }
        public double iHigh(string symbol, int timeframe, int shift) { return ServerData.iHigh (symbol, timeframe, shift); }
        /// <summary>
        /// iHighest and iLowest return an int bar index rather than a price, which matches the int
        /// return type of the ServerData call they forward. The count and start overloads follow
        /// the same shorter-overload rule.
        /// </summary>
        public int iHighest(string symbol, int timeframe, int type, int count, int start) { return ServerData.iHighest (symbol, timeframe, type, count, start); }
        public int iHighest(string symbol, int timeframe, int type, int count) { return ServerData.iHighest (symbol, timeframe, type, count); }
        public int iHighest(string symbol, int timeframe, int type) { return ServerData.iHighest (symbol, timeframe, type); }
        public double iLow(string symbol, int timeframe, int shift) { return ServerData.iLow (symbol, timeframe, shift); }
        public int iLowest(string symbol, int timeframe, int type, int count, int start) { return ServerData.iLowest (symbol, timeframe, type, count, start); }
        public int iLowest(string symbol, int timeframe, int type, int count) { return ServerData.iLowest (symbol, timeframe, type, count); }
        public int iLowest(string symbol, int timeframe, int type) { return ServerData.iLowest (symbol, timeframe, type); }
        public double iOpen(string symbol, int timeframe, int shift) { return ServerData.iOpen (symbol, timeframe, shift); }
        /// <summary>
        /// Time values come back as DateTime here, while the time arguments that other members
        /// accept, such as the one for iBarShift, are plain ints. Any conversion between the two
        /// forms happens inside ServerData.
        /// </summary>
        public DateTime iTime(string symbol, int timeframe, int shift) { return ServerData.iTime (symbol, timeframe, shift); }
        public double iVolume(string symbol, int timeframe, int shift) { return ServerData.iVolume (symbol, timeframe, shift); }

        /// <summary>
        /// From here the members take no symbol or timeframe. Which chart they report on is
        /// therefore decided by ServerData, not by the caller.
        /// </summary>
        public double Ask() { return ServerData.Ask (); }
        public int Bars() { return ServerData.Bars (); }
        public double Bid() { return ServerData.Bid (); }
        public double Close(int bar) { return  ServerData.Close (bar); }
        public int Digits() { return ServerData.Digits (); }
        public double High(int bar) { return ServerData.High (bar); }
        public double Low(int bar) { return ServerData.Low (bar); }
        public double Open(int bar) { return ServerData.Open (bar); }
        public double Point() { return ServerData.Point (); }
        public DateTime Time(int bar) { return ServerData.Time (bar); }
        public double Volume(int bar) { return ServerData.Volume (bar); }
        /// <summary>
        /// This and the other void members return nothing, but the remote caller still blocks until
        /// ServerData finishes the call, because remoting calls are synchronous by default.
        /// </summary>
        public void HideTestIndicators(bool hide) { ServerData.HideTestIndicators (hide); }
        public int Period() { return ServerData.Period (); }
        /// <summary>
        /// The bool result is passed straight back, so the caller sees exactly what
        /// ServerData.RefreshRates reports.
        /// </summary>
        public bool RefreshRates() { return ServerData.RefreshRates (); }
        public string Symbol() { return ServerData.Symbol (); }
        public int WindowBarsPerChart() { return ServerData.WindowBarsPerChart (); }
        public string WindowExpertName() { return ServerData.WindowExpertName (); }
        public int WindowFind(string name) { return ServerData.WindowFind (name); }
        public int WindowFirstVisibleBar() { return ServerData.WindowFirstVisibleBar (); }
        public int WindowHandle(string symbol, int timeframe) { return ServerData.WindowHandle (symbol, timeframe); }
        public bool WindowIsVisible(int index) { return ServerData.WindowIsVisible (index); }
        public int WindowOnDropped() { return ServerData.WindowOnDropped (); }
        public double WindowPriceMax(int index) { return ServerData.WindowPriceMax (index); }
        public double WindowPriceMin(int index) { return ServerData.WindowPriceMin (index); }
        public double WindowPriceOnDropped() { return ServerData.WindowPriceOnDropped (); }
        public void WindowRedraw() { ServerData.WindowRedraw (); }
        /// <summary>
        /// The four WindowScreenShot overloads drop trailing parameters one at a time, from
        /// chart_mode back to start_bar, and each calls the ServerData overload of the same arity.
        /// </summary>
        public bool WindowScreenShot(string filename, int size_x, int size_y, int start_bar, int chart_scale, int chart_mode) { return ServerData.WindowScreenShot (filename, size_x, size_y, start_bar, chart_scale, chart_mode); }
        public bool WindowScreenShot(string filename, int size_x, int size_y, int start_bar, int chart_scale) { return ServerData.WindowScreenShot (filename, size_x, size_y, start_bar, chart_scale); }
        public bool WindowScreenShot(string filename, int size_x, int size_y, int start_bar) { return ServerData.WindowScreenShot (filename, size_x, size_y, start_bar); }
        public bool WindowScreenShot(string filename, int size_x, int size_y) { return ServerData.WindowScreenShot (filename, size_x, size_y); }
        public DateTime WindowTimeOnDropped() { return ServerData.WindowTimeOnDropped (); }
        public int WindowsTotal() { return ServerData.WindowsTotal (); }
        public int WindowXOnDropped() { return ServerData.WindowXOnDropped (); }
        public int WindowYOnDropped() { return ServerData.WindowYOnDropped (); }
        /// <summary>
        /// The indicator wrappers forward every tuning parameter in declaration order. Swapping two
        /// int parameters, for example ma_method and applied_price in iForce, would still compile
        /// but would send the values to the wrong slots.
        /// </summary>
        public double iAC(string symbol, int timeframe, int shift) { return ServerData.iAC (symbol, timeframe, shift); }
        public double iAD(string symbol, int timeframe, int shift) { return ServerData.iAD (symbol, timeframe, shift); }
        public double iAlligator(string symbol, int timeframe, int jaw_period, int jaw_shift, int teeth_period, int teeth_shift, int lips_period, int lips_shift, int ma_method, int applied_price, int mode, int shift) { return ServerData.iAlligator (symbol, timeframe, jaw_period, jaw_shift, teeth_period, teeth_shift, lips_period, lips_shift, ma_method, applied_price, mode, shift); }
        public double iADX(string symbol, int timeframe, int period, int applied_price, int mode, int shift) { return ServerData.iADX (symbol, timeframe, period, applied_price, mode, shift); }
        public double iATR(string symbol, int timeframe, int period, int shift) { return ServerData.iATR (symbol, timeframe, period, shift); }
        public double iAO(string symbol, int timeframe, int shift) { return ServerData.iAO (symbol, timeframe, shift); }
        public double iBearsPower(string symbol, int timeframe, int period, int applied_price, int shift) { return ServerData.iBearsPower (symbol, timeframe, period, applied_price, shift); }
        public double iBands(string symbol, int timeframe, int period, int deviation, int bands_shift, int applied_price, int mode, int shift) { return ServerData.iBands (symbol, timeframe, period, deviation, bands_shift, applied_price, mode, shift); }
        public double iBullsPower(string symbol, int timeframe, int period, int applied_price, int shift) { return ServerData.iBullsPower (symbol, timeframe, period, applied_price, shift); }
        public double iCCI(string symbol, int timeframe, int period, int applied_price, int shift) { return ServerData.iCCI (symbol, timeframe, period, applied_price, shift); }

        /// <summary>
        /// Only this iCustom overload takes no extra parameters. The name is forwarded untouched.
        /// </summary>
        public double iCustom(string symbol, int timeframe, string name, int mode, int shift) { return ServerData.iCustom (symbol, timeframe, name, mode, shift); }
        public double iCustom(string symbol, int timeframe, string name, int p1, int mode, int shift) { return ServerData.iCustom (symbol, timeframe, name, p1, mode, shift); }
        /// <summary>
        /// For up to three extra parameters, every mix of int and double has its own overload: 2
        /// with one parameter, 4 with two and 8 with three, so 15 in all counting the one with
        /// none. Each keeps its argument types all the way to ServerData.
        /// </summary>
        public double iCustom(string symbol, int timeframe, string name, double p1, int mode, int shift) { return ServerData.iCustom (symbol, timeframe, name, p1, mode, shift); }
        public double iCustom(string symbol, int timeframe, string name, int p1, int p2, int mode, int shift) { return ServerData.iCustom (symbol, timeframe, name, p1, p2, mode, shift); }
        public double iCustom(string symbol, int timeframe, string name, int p1, double p2, int mode, int shift) { return ServerData.iCustom (symbol, timeframe, name, p1, p2, mode, shift); }
        public double iCustom(string symbol, int timeframe, string name, double p1, int p2, int mode, int shift) { return ServerData.iCustom (symbol, timeframe, name, p1, p2, mode, shift); }
        public double iCustom(string symbol, int timeframe, string name, double p1, double p2, int mode, int shift) { return ServerData.iCustom (symbol, timeframe, name, p1, p2, mode, shift); }
        /// <summary>
        /// A call such as iCustom(s, tf, n, 1, 2.5, 3, mode, shift) binds to the int, double, int
        /// overload. Adding an int/double combination means adding it both here and on ServerData.
        /// </summary>
        public double iCustom(string symbol, int timeframe, string name, int p1, int p2, int p3, int mode, int shift) { return ServerData.iCustom (symbol, timeframe, name, p1, p2, p3, mode, shift); }
        public double iCustom(string symbol, int timeframe, string name, int p1, int p2, double p3, int mode, int shift) { return ServerData.iCustom (symbol, timeframe, name, p1, p2, p3, mode, shift); }
        public double iCustom(string symbol, int timeframe, string name, int p1, double p2, int p3, int mode, int shift) { return ServerData.iCustom (symbol, timeframe, name, p1, p2, p3, mode, shift); }
        public double iCustom(string symbol, int timeframe, string name, int p1, double p2, double p3, int mode, int shift) { return ServerData.iCustom (symbol, timeframe, name, p1, p2, p3, mode, shift); }
        public double iCustom(string symbol, int timeframe, string name, double p1, int p2, int p3, int mode, int shift) { return ServerData.iCustom (symbol, timeframe, name, p1, p2, p3, mode, shift); }
        public double iCustom(string symbol, int timeframe, string name, double p1, int p2, double p3, int mode, int shift) { return ServerData.iCustom (symbol, timeframe, name, p1, p2, p3, mode, shift); }
        public double iCustom(string symbol, int timeframe, string name, double p1, double p2, int p3, int mode, int shift) { return ServerData.iCustom (symbol, timeframe, name, p1, p2, p3, mode, shift); }
        public double iCustom(string symbol, int timeframe, string name, double p1, double p2, double p3, int mode, int shift) { return ServerData.iCustom (symbol, timeframe, name, p1, p2, p3, mode, shift); }

        public double iDeMarker(string symbol, int timeframe, int period, int shift) { return ServerData.iDeMarker (symbol, timeframe, period, shift); }
        public double iEnvelopes(string symbol, int timeframe, int ma_period, int ma_method, int ma_shift, int applied_price, double deviation, int mode, int shift) { return ServerData.iEnvelopes (symbol, timeframe, ma_period, ma_method, ma_shift, applied_price, deviation, mode, shift); }
        public double iForce(string symbol, int timeframe, int period, int ma_method, int applied_price, int shift) { return ServerData.iForce (symbol, timeframe, period, ma_method, applied_price, shift); }
        public double iFractals(string symbol, int timeframe, int mode, int shift) { return ServerData.iFractals (symbol, timeframe, mode, shift); }
        public double iGator(string symbol, int timeframe, int jaw_period, int jaw_shift, int teeth_period, int teeth_shift, int lips_period, int lips_shift, int ma_method, int applied_price, int mode, int shift) { return ServerData.iGator (symbol, timeframe, jaw_period, jaw_shift, teeth_period, teeth_shift, lips_period, lips_shift, ma_method, applied_price, mode, shift); }
        public double iIchimoku(string symbol, int timeframe, int tenkan_sen, int kijun_sen, int senkou_span_b, int mode, int shift) { return ServerData.iIchimoku (symbol, timeframe, tenkan_sen, kijun_sen, senkou_span_b, mode, shift); }
        public double iBWMFI(string symbol, int timeframe, int shift) { return ServerData.iBWMFI (symbol, timeframe, shift); }
        public double iMomentum(string symbol, int timeframe, int period, int applied_price, int shift) { return ServerData.iMomentum (symbol, timeframe, period, applied_price, shift); }
        public double iMFI(string symbol, int timeframe, int period, int shift) { return ServerData.iMFI (symbol, timeframe, period, shift); }
        public double iMA(string symbol, int timeframe, int period, int ma_shift, int ma_method, int applied_price, int shift) { return ServerData.iMA (symbol, timeframe, period, ma_shift, ma_method, applied_price, shift); }
        public double iOsMA(string symbol, int timeframe, int fast_ema_period, int slow_ema_period, int signal_period, int applied_price, int shift) { return ServerData.iOsMA (symbol, timeframe, fast_ema_period, slow_ema_period, signal_period, applied_price, shift); }
        public double iMACD(string symbol, int timeframe, int fast_ema_period, int slow_ema_period, int signal_period, int applied_price, int mode, int shift) { return ServerData.iMACD (symbol, timeframe, fast_ema_period, slow_ema_period, signal_period, applied_price, mode, shift); }
        public double iOBV(string symbol, int timeframe, int applied_price, int shift) { return ServerData.iOBV (symbol, timeframe, applied_price, shift); }
        public double iSAR(string symbol, int timeframe, double step, double maximum, int shift) { return ServerData.iSAR (symbol, timeframe, step, maximum, shift); }
        public double iRSI(string symbol, int timeframe, int period, int applied_price, int shift) { return ServerData.iRSI (symbol, timeframe, period, applied_price, shift); }
        public double iRVI(string symbol, int timeframe, int period, int mode, int shift) { return ServerData.iRVI (symbol, timeframe, period, mode, shift); }
        public double iStdDev(string symbol, int timeframe, int ma_period, int ma_shift, int ma_method, int applied_price, int shift) { return ServerData.iStdDev (symbol, timeframe, ma_period, ma_shift, ma_method, applied_price, shift); }
        public double iStochastic(string symbol, int timeframe, int percentKperiod, int percentDperiod, int slowing, int method, int price_field, int mode, int shift) { return ServerData.iStochastic (symbol, timeframe, percentKperiod, percentDperiod, slowing, method, price_field, mode, shift); }
        public double iWPR(string symbol, int timeframe, int period, int shift) { return ServerData.iWPR (symbol, timeframe, period, shift); }

        /// <summary>
        /// These terminal-side actions, such as alerts, prints and sounds, run wherever ServerData
        /// carries them out, not in the client process.
        /// </summary>
        public void Alert(string text) { ServerData.Alert (text); }
        public void Comment(string text) { ServerData.Comment (text); }
        public int GetTickCount() { return ServerData.GetTickCount (); }
        public double MarketInfo(string symbol, int type) { return ServerData.MarketInfo (symbol, type); }
        /// <summary>
        /// The three MessageBox overloads drop flags, then caption. The int result is whatever
        /// ServerData returns.
        /// </summary>
        public int MessageBox(string text, string caption, int flags) { return ServerData.MessageBox (text, caption, flags); }
        public int MessageBox(string text, string caption) { return ServerData.MessageBox (text, caption); }
        public int MessageBox(string text) { return ServerData.MessageBox (text); }
        public void PlaySound(string filename) { ServerData.PlaySound (filename); }
        public void Print(string text) { ServerData.Print (text); }
        public void SendNotification(string text) { ServerData.SendNotification (text); }
        /// <summary>
        /// Boolean and bool are the same type in C#, so these signatures match the rest of the
        /// class.
        /// </summary>
        public Boolean SendFTP(string filename, string ftp_path) { return ServerData.SendFTP (filename, ftp_path); }
        public Boolean SendFTP(string filename) { return ServerData.SendFTP (filename); }
        public void SendMail(string subject, string some_text) { ServerData.SendMail (subject, some_text); }
        /// <summary>
        /// The client's call does not return until ServerData.Sleep does, so the remote caller is
        /// held for the requested time.
        /// </summary>
        public void Sleep(int milliseconds) { ServerData.Sleep (milliseconds); }

        /// <summary>
        /// The trade operations return ServerData's bool or int result unchanged. Failure details
        /// must be read afterwards through GetLastError or GetLastErrorDescription, because nothing
        /// is captured here.
        /// </summary>
        public bool OrderClose(int ticket, double lots, double price, int slippage, int color) { return ServerData.OrderClose (ticket, lots, price, slippage, color); }
        public bool OrderClose(int ticket, double lots, double price, int slippage) { return ServerData.OrderClose (ticket, lots, price, slippage); }
        public bool OrderCloseBy(int ticket, int opposite, int color) { return ServerData.OrderCloseBy (ticket, opposite, color); }
        public bool OrderCloseBy(int ticket, int opposite) { return ServerData.OrderCloseBy (ticket, opposite); }
        /// <summary>
        /// These order accessors take no ticket or index, so the order they describe is held inside
        /// ServerData. In this class, only OrderSelect, OrderClose, OrderCloseBy, OrderDelete and
        /// OrderModify name an order.
        /// </summary>
        public double OrderClosePrice() { return ServerData.OrderClosePrice (); }
        public DateTime OrderCloseTime() { return ServerData.OrderCloseTime (); }
        public string OrderComment() { return ServerData.OrderComment (); }
        public double OrderCommission() { return ServerData.OrderCommission (); }
        public bool OrderDelete(int ticket, int color) { return ServerData.OrderDelete (ticket, color); }
        public bool OrderDelete(int ticket) { return ServerData.OrderDelete (ticket); }
        public DateTime OrderExpiration() { return ServerData.OrderExpiration (); }
        public double OrderLots() { return ServerData.OrderLots (); }
        public int OrderMagicNumber() { return ServerData.OrderMagicNumber (); }
        public bool OrderModify(int ticket, double price, double stoploss, double takeprofit, int expiration, int arrow_color) { return ServerData.OrderModify (ticket, price, stoploss, takeprofit, expiration, arrow_color); }
        public bool OrderModify(int ticket, double price, double stoploss, double takeprofit, int expiration) { return ServerData.OrderModify (ticket, price, stoploss, takeprofit, expiration); }
        public double OrderOpenPrice() { return ServerData.OrderOpenPrice (); }
        public DateTime OrderOpenTime() { return ServerData.OrderOpenTime (); }
        public void OrderPrint() { ServerData.OrderPrint (); }
        public double OrderProfit() { return ServerData.OrderProfit (); }
        /// <summary>
        /// Without the pool argument, the call goes to ServerData's two-argument overload, which
        /// applies its own default.
        /// </summary>
        public bool OrderSelect(int index, int select, int pool) { return ServerData.OrderSelect (index, select, pool); }
        public bool OrderSelect(int index, int select) { return ServerData.OrderSelect (index, select); }
        /// <summary>
        /// The five OrderSend overloads drop arrow_color, then expiration, magic and comment.
        /// Expiration is an int here, like the other incoming time values.
        /// </summary>
        public int OrderSend(string symbol, int cmd, double volume, double price, int slippage, double stoploss, double takeprofit, string comment, int magic, int expiration, int arrow_color) { return ServerData.OrderSend (symbol, cmd, volume, price, slippage, stoploss, takeprofit, comment, magic, expiration, arrow_color); }
        public int OrderSend(string symbol, int cmd, double volume, double price, int slippage, double stoploss, double takeprofit, string comment, int magic, int expiration) { return ServerData.OrderSend (symbol, cmd, volume, price, slippage, stoploss, takeprofit, comment, magic, expiration); }
        public int OrderSend(string symbol, int cmd, double volume, double price, int slippage, double stoploss, double takeprofit, string comment, int magic) { return ServerData.OrderSend (symbol, cmd, volume, price, slippage, stoploss, takeprofit, comment, magic); }
        public int OrderSend(string symbol, int cmd, double volume, double price, int slippage, double stoploss, double takeprofit, string comment) { return ServerData.OrderSend (symbol, cmd, volume, price, slippage, stoploss, takeprofit, comment); }
        public int OrderSend(string symbol, int cmd, double volume, double price, int slippage, double stoploss, double takeprofit) { return ServerData.OrderSend (symbol, cmd, volume, price, slippage, stoploss, takeprofit); }
        public int OrdersHistoryTotal() { return ServerData.OrdersHistoryTotal (); }
        public double OrderStopLoss() { return ServerData.OrderStopLoss (); }
        public int OrdersTotal() { return ServerData.OrdersTotal (); }
        public double OrderSwap() { return ServerData.OrderSwap (); }
        public string OrderSymbol() { return ServerData.OrderSymbol (); }
        public double OrderTakeProfit() { return ServerData.OrderTakeProfit (); }
        public int OrderTicket() { return ServerData.OrderTicket (); }
        public int OrderType() { return ServerData.OrderType (); }

        /// <summary>
        /// The error queries are forwarded separately. Whether reading the last error clears it is
        /// up to ServerData.
        /// </summary>
        public string GetLastErrorDescription() { return ServerData.GetLastErrorDescription (); }
        public string ErrorDescription(int err){ return ServerData.ErrorDescription (err); }
        /// <summary>
        /// Because each call is a separate remote round trip, another call reaching the same
        /// ServerData in between could change the last error before this one reads it.
        /// </summary>
        public int GetLastError() { return ServerData.GetLastError (); }
        public bool IsConnected() { return ServerData.IsConnected (); }
        public bool IsDemo() { return ServerData.IsDemo (); }
        public bool IsDllsAllowed() { return ServerData.IsDllsAllowed (); }
        public bool IsExpertEnabled() { return ServerData.IsExpertEnabled (); }
        public bool IsLibrariesAllowed() { return ServerData.IsLibrariesAllowed (); }
        public bool IsOptimization() { return ServerData.IsOptimization (); }
        public bool IsStopped() { return ServerData.IsStopped (); }
        public bool IsTesting() { return ServerData.IsTesting (); }
        public bool IsTradeAllowed() { return ServerData.IsTradeAllowed (); }
        public bool IsTradeContextBusy() { return ServerData.IsTradeContextBusy (); }
        public bool IsVisualMode() { return ServerData.IsVisualMode (); }
        public int UninitializeReason() { return ServerData.UninitializeReason (); }

        /// <summary>
        /// The account values are read from ServerData on each call and are not cached in this
        /// proxy.
        /// </summary>
        public double AccountBalance() { return ServerData.AccountBalance (); }
        public double AccountCredit() { return ServerData.AccountCredit (); }
        public string AccountCompany() { return ServerData.AccountCompany (); }
        public string AccountCurrency() { return ServerData.AccountCurrency (); }
        public double AccountEquity() { return ServerData.AccountEquity (); }
        public double AccountFreeMargin() { return ServerData.AccountFreeMargin (); }
        /// <summary>
        /// This is the only account query that takes arguments. Symbol, command and volume are
        /// passed through for ServerData to evaluate.
        /// </summary>
        public double AccountFreeMarginCheck(string symbol, int cmd, double volume) { return ServerData.AccountFreeMarginCheck (symbol, cmd, volume); }
        public double AccountFreeMarginMode() { return ServerData.AccountFreeMarginMode (); }
        public int AccountLeverage() { return ServerData.AccountLeverage (); }
        public double AccountMargin() { return ServerData.AccountMargin (); }
        public string AccountName() { return ServerData.AccountName (); }
        public int AccountNumber() { return ServerData.AccountNumber (); }
        public double AccountProfit() { return ServerData.AccountProfit (); }
        public string AccountServer() { return ServerData.AccountServer (); }
        public int AccountStopoutLevel() { return ServerData.AccountStopoutLevel (); }
        public int AccountStopoutMode() { return ServerData.AccountStopoutMode (); }

        /// <summary>
        /// Even simple math is routed through ServerData, so each call costs a remote round trip
        /// instead of running locally in the client.
        /// </summary>
        public double MathAbs(double value) { return ServerData.MathAbs (value); }
        public double MathArccos(double x) { return ServerData.MathArccos (x); }
        public double MathArcsin(double x) { return ServerData.MathArcsin (x); }
        public double MathArctan(double x) { return ServerData.MathArctan (x); }
        public double MathCeil(double x) { return ServerData.MathCeil (x); }
        public double MathCos(double value) { return ServerData.MathCos (value); }
        public double MathExp(double d) { return ServerData.MathExp (d); }
        public double MathFloor(double x) { return ServerData.MathFloor (x); }
        public double MathLog(double x) { return ServerData.MathLog (x); }
        public double MathMax(double value1, double value2) { return ServerData.MathMax (value1, value2); }
        public double MathMin(double value1, double value2) { return ServerData.MathMin (value1, value2); }
        public double MathMod(double value, double value2) { return ServerData.MathMod (value, value2); }
        public double MathPow(double bas, double exponent) { return ServerData.MathPow (bas, exponent); }
        /// <summary>
        /// MathRand and MathSrand share whatever generator state ServerData keeps. A seed set
        /// through MathSrand affects later MathRand calls only to the extent that ServerData links
        /// them.
        /// </summary>
        public int MathRand() { return ServerData.MathRand (); }
        public double MathRound(double value) { return ServerData.MathRound (value); }
        public double MathSin(double value) { return ServerData.MathSin (value); }
        public double MathSqrt(double x) { return ServerData.MathSqrt (x); }
        public void MathSrand(int seed) { ServerData.MathSrand (seed); }
        public double MathTan(double x) { return ServerData.MathTan (x); }

        /// <summary>
        /// The global-variable calls identify variables by name or index only, and each name
        /// reaches ServerData exactly as the caller wrote it.
        /// </summary>
        public bool GlobalVariableCheck(string name) { return ServerData.GlobalVariableCheck (name); }
        public bool GlobalVariableDel(string name) { return ServerData.GlobalVariableDel (name); }
        public double GlobalVariableGet(string name) { return ServerData.GlobalVariableGet (name); }
        public string GlobalVariableName(int index) { return ServerData.GlobalVariableName (index); }
        public DateTime GlobalVariableSet(string name, double value) { return ServerData.GlobalVariableSet (name, value); }
        /// <summary>
        /// The check_value argument is forwarded alongside the new value. Any comparison and swap
        /// happens in ServerData, not here.
        /// </summary>
        public bool GlobalVariableSetOnCondition(string name, double value, double check_value) { return ServerData.GlobalVariableSetOnCondition (name, value, check_value); }
        public int GlobalVariablesDeleteAll(string prefix_name) { return ServerData.GlobalVariablesDeleteAll (prefix_name); }
        public int GlobalVariablesTotal() { return ServerData.GlobalVariablesTotal (); }

        /// <summary>
        /// The ObjectCreate overloads take one, two or three time/price anchor pairs. Times are
        /// ints and prices are doubles.
        /// </summary>
        public bool ObjectCreate(string name, int type, int window, int time1, double price1, int time2, double price2, int time3, double price3) { return ServerData.ObjectCreate (name, type, window, time1, price1, time2, price2, time3, price3); }
        public bool ObjectCreate(string name, int type, int window, int time1, double price1, int time2, double price2) { return ServerData.ObjectCreate (name, type, window, time1, price1, time2, price2); }
        public bool ObjectCreate(string name, int type, int window, int time1, double price1) { return ServerData.ObjectCreate (name, type, window, time1, price1); }
        public bool ObjectDelete(string name) { return ServerData.ObjectDelete (name); }
        public string ObjectDescription(string name) { return ServerData.ObjectDescription (name); }
        public int ObjectFind(string name) { return ServerData.ObjectFind (name); }
        /// <summary>
        /// The index argument selects a property inside ServerData. It is not validated here.
        /// </summary>
        public double ObjectGet(string name, int index) { return ServerData.ObjectGet (name, index); }
        public string ObjectGetFiboDescription(string name, int index) { return ServerData.ObjectGetFiboDescription (name, index); }
        public int ObjectGetShiftByValue(string name, double value) { return ServerData.ObjectGetShiftByValue (name, value); }
        public double ObjectGetValueByShift(string name, int shift) { return ServerData.ObjectGetValueByShift (name, shift); }
        public bool ObjectMove(string name, int point, int time1, double price1) { return ServerData.ObjectMove (name, point, time1, price1); }
        public string ObjectName(int index) { return ServerData.ObjectName (index); }
        public int ObjectsDeleteAll(int window, int type) { return ServerData.ObjectsDeleteAll (window, type); }
        public int ObjectsDeleteAll(int window) { return ServerData.ObjectsDeleteAll (window); }
        public bool ObjectSet(string name, int index, double value) { return ServerData.ObjectSet (name, index, value); }
        public bool ObjectSetFiboDescription(string name, int index, string text) { return ServerData.ObjectSetFiboDescription (name, index, text); }
        public bool ObjectSetText(string name, string text, int font_size, string font, int text_color) { return ServerData.ObjectSetText (name, text, font_size, font, text_color); }
        public bool ObjectSetText(string name, string text, int font_size, string font) { return ServerData.ObjectSetText (name, text, font_size, font); }
        public bool ObjectSetText(string name, string text, int font_size) { return ServerData.ObjectSetText (name, text, font_size); }
        public int ObjectsTotal(int type) { return ServerData.ObjectsTotal (type); }
        public int ObjectType(string name) { return ServerData.ObjectType (name); }

        /// <summary>
        /// The parameterless date parts and the Time-prefixed ones that take an int time both defer
        /// all calendar work to ServerData.
        /// </summary>
        public int Day() { return ServerData.Day (); }
        public int DayOfWeek() { return ServerData.DayOfWeek (); }
        public int DayOfYear() { return ServerData.DayOfYear (); }
        public int Hour() { return ServerData.Hour (); }
        public int Minute() { return ServerData.Minute (); }
        public int Month() { return ServerData.Month (); }
        public int Seconds() { return ServerData.Seconds (); }
        public DateTime TimeCurrent() { return ServerData.TimeCurrent (); }
        /// <summary>
        /// The date and time arguments are ints, so the caller must already hold the integer form
        /// of the time.
        /// </summary>
        public int TimeDay(int date) { return ServerData.TimeDay (date); }
        public int TimeDayOfWeek(int date) { return ServerData.TimeDayOfWeek (date); }
        public int TimeDayOfYear(int date) { return ServerData.TimeDayOfYear (date); }
        public int TimeHour(int time) { return ServerData.TimeHour (time); }
        public DateTime TimeLocal() { return ServerData.TimeLocal (); }
        public int TimeMinute(int time) { return ServerData.TimeMinute (time); }
        public int TimeMonth(int time) { return ServerData.TimeMonth (time); }
        public int TimeSeconds(int time) { return ServerData.TimeSeconds (time); }
        public int TimeYear(int time) { return ServerData.TimeYear (time); }
        public int Year() { return ServerData.Year (); }

        /// <summary>
        /// These terminal descriptors are strings produced by ServerData.
        /// </summary>
        public string TerminalCompany() { return ServerData.TerminalCompany (); }
        public string TerminalName() { return ServerData.TerminalName (); }
        public string TerminalPath() { return ServerData.TerminalPath (); }

        /// <summary>
        /// The conversion helpers also run remotely. For example, DoubleToStr(1.23456, 2) returns
        /// whatever string ServerData builds for those two arguments.
        /// </summary>
        public string CharToStr(int char_code) { return ServerData.CharToStr (char_code); }
        public string DoubleToStr(double value, int digits) { return ServerData.DoubleToStr (value, digits); }
        public double NormalizeDouble(double value, int digits) { return ServerData.NormalizeDouble (value, digits); }
        public double StrToDouble(string value) { return ServerData.StrToDouble (value); }
        public int StrToInteger(string value) { return ServerData.StrToInteger (value); }
        public DateTime StrToTime(string value) { return ServerData.StrToTime (value); }
        /// <summary>
        /// The overload without mode calls ServerData's one-argument TimeToStr, so the formatting
        /// default is chosen there.
        /// </summary>
        public string TimeToStr(int value, int mode) { return ServerData.TimeToStr (value, mode); }
        public string TimeToStr(int value) { return ServerData.TimeToStr (value); }
        
        // This override stops the client from timing out this object over time - very important.
        // this correct (MSDN):
        // http://msdn.microsoft.com/en-us/library/system.marshalbyrefobject.initializelifetimeservice.aspx
        public override object InitializeLifetimeService()
        {
            // The base class creates the lease object that the remoting infrastructure will track
            // for this instance.
            ILease lease = (ILease)base.InitializeLifetimeService();
            // Lease settings can be changed only while the lease is still in the Initial state.
            // Changing them later throws, so the check keeps repeated initialisation from failing.
            if (lease.CurrentState == LeaseState.Initial)
            {
                // A zero InitialLeaseTime gives the lease no expiry. The object stays reachable
                // for as long as the server holds it, instead of being disconnected after the
                // default lease time.
                lease.InitialLeaseTime = TimeSpan.Zero;
            }
            // The lease is returned even when it was not in the Initial state, so it keeps
            // whatever settings it already had.
            return lease;
        }

        //---<> Quotes processing
        public Boolean waitOnQuote(int timeout)
        {
            // The timeout is passed through as an int. How long this blocks, and what true or
            // false means, are both defined by ServerData.waitOnQuote.
            return ServerData.waitOnQuote(timeout);
        }

        /// <summary>
        /// GetQuote and the series getters return whole values or arrays in one call, which saves
        /// the caller a remote round trip per bar compared with the single-bar accessors above.
        /// </summary>
        public QuoteStruct GetQuote(string symbol) { return ServerData.GetQuote (symbol); }
        /// <summary>
        /// series_index picks which series ServerData fills, and count is forwarded unchanged. The
        /// array length and contents depend on ServerData.
        /// </summary>
        public double[] GetSeries(int series_index, string symbol, int timeframe, int count) { return ServerData.GetSeries (series_index, symbol, timeframe, count); }
        /// <summary>
        /// This is the DateTime counterpart of GetSeries, with the same parameter order, so both
        /// can be called with matching series, symbol, timeframe and count.
        /// </summary>
        public DateTime[] GetTimeSeries(int series_index, string symbol, int timeframe, int count) { return ServerData.GetTimeSeries (series_index, symbol, timeframe, count); }

        /// <summary>
        /// All four strings are handed to ServerData.Logon as given, and nothing is returned, so a
        /// failed logon cannot be seen from this call's result.
        /// </summary>
        public void Logon(string account, string password, string server, string title) { ServerData.Logon (account, password, server, title); }

        //---<> onQuoteMode
        public Boolean onQuoteMode()
        {
            // Setting OnQuoteClientRunning before reading OnQuoteMode marks a client as active
            // even when the mode turns out to be off. A caller that receives false still needs
            // onQuoteStop to clear the flag.
            ServerData.OnQuoteClientRunning = true;
            // The flag is returned as ServerData holds it at this moment. It is not cached here,
            // so a later call can see a different value.
            return ServerData.OnQuoteMode;
        }
        public void onQuoteDone()
        {
            // This only sets OnQuoteDone to true. Nothing in this class sets it back to false, so
            // any reset must happen in ServerData or elsewhere.
            ServerData.OnQuoteDone = true;
        }
        public void onQuoteStop()
        {
            // This clears the running flag that onQuoteMode set. It does not touch OnQuoteDone or
            // OnQuoteMode.
            ServerData.OnQuoteClientRunning = false;
        }

    }
}
