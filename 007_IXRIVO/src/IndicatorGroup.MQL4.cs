/*
 * Exposes the MQL4 indicator calls to C# callers by forwarding each one to the ServerMethods
 * instance given at construction. Every method casts its Timeframe and any MaMethod, AppliedPrice
 * or mode enum to int, passes the other arguments through unchanged, and returns the server's
 * double as is, with no caching or range checks here. Custom is overloaded for zero to three int
 * or double inputs, so the caller's argument types reach the server as declared. The only state is
 * the server reference, so the methods can be called in any order.
 */
using IXRIVO.Internal;

namespace IXRIVO {
    // Implements the group of MQL4 iIndicator functions (https://docs.mql4.com/indicators)
    internal class IndicatorGroup
    {
        #region Fields
        /// <summary>
        /// Set once by the constructor and read by every method; being readonly, the group stays
        /// bound to the same server for its whole lifetime.
        /// </summary>
        private readonly ServerMethods MtServer;
        #endregion

        #region internal IndicatorGroup Constructor
        /// <summary>
        /// Internal, so only code in this assembly can build a group; the reference is stored as
        /// given, with no null check.
        /// </summary>
        internal IndicatorGroup(ServerMethods mtServer) {
            MtServer = mtServer;
        }
        #endregion

        /// <summary>
        /// Enums travel as their numeric value: (int)timeframe sends the Timeframe member's
        /// underlying number, so renumbering that enum changes what the server receives for every
        /// method in this class.
        /// </summary>
        public double AC(string symbol, Timeframe timeframe, int shift) {
            return MtServer.iAC(symbol, (int)timeframe, shift);
        }
        public double AD(string symbol, Timeframe timeframe, int shift) {
            return MtServer.iAD(symbol, (int)timeframe, shift);
        }
        /// <summary>
        /// Here mode is a plain int, unlike ADX or Gator, which take a typed enum, so the caller
        /// must supply the numeric line selector itself; the jaw, teeth and lips arguments are
        /// passed in exactly this order.
        /// </summary>
        public double Alligator(string symbol, Timeframe timeframe, int jaw_period, int jaw_shift, int teeth_period, int teeth_shift,
            int lips_period, int lips_shift, MaMethod ma_method, AppliedPrice applied_price, int mode, int shift) {
            return MtServer.iAlligator(symbol, (int)timeframe, jaw_period, jaw_shift, teeth_period, teeth_shift, lips_period, lips_shift, (int)ma_method, (int)applied_price, mode, shift);
        }
        public double ADX(string symbol, Timeframe timeframe, int period, AppliedPrice applied_price, AdxMode mode, int shift) {
            return MtServer.iADX(symbol, (int)timeframe, period, (int)applied_price, (int)mode, shift);
        }
        public double ATR(string symbol, Timeframe timeframe, int period, int shift) {
            return MtServer.iATR(symbol, (int)timeframe, period, shift);
        }
        public double AO(string symbol, Timeframe timeframe, int shift) {
            return MtServer.iAO(symbol, (int)timeframe, shift);
        }
        public double BearsPower(string symbol, Timeframe timeframe, int period, AppliedPrice applied_price, int shift) {
            return MtServer.iBearsPower(symbol, (int)timeframe, period, (int)applied_price, shift);
        }
        /// <summary>
        /// Deviation is an int here while Envelopes takes a double, so a fractional deviation
        /// cannot be requested through this method.
        /// </summary>
        public double Bands(string symbol, Timeframe timeframe, int period, int deviation, int bands_shift, AppliedPrice applied_price, UpperLower mode, int shift) {
            return MtServer.iBands(symbol, (int)timeframe, period, deviation, bands_shift, (int)applied_price, (int)mode, shift);
        }
        public double BullsPower(string symbol, Timeframe timeframe, int period, AppliedPrice applied_price, int shift) {
            return MtServer.iBullsPower(symbol, (int)timeframe, period, (int)applied_price, shift);
        }
        public double CCI(string symbol, Timeframe timeframe, int period, AppliedPrice applied_price, int shift) {
            return MtServer.iCCI(symbol, (int)timeframe, period, (int)applied_price, shift);
        }
        
        #region Overloaded Functions for Custom Indicators
        // I.e. simple data types can be int, double; not supported datatypes are bool, string
        public double Custom(string symbol, Timeframe timeframe, string name, int mode, int shift) {
            // In every Custom overload, name picks the custom indicator, its own inputs follow in
            // order, and mode and shift always come last.
            return MtServer.iCustom(symbol, (int)timeframe, name, mode, shift);
        }
        public double Custom(string symbol, Timeframe timeframe, string name, int p1, int mode, int shift) {
            // Overload resolution uses the static type of the argument: Custom(s, tf, "x", 14, 0,
            // 1) binds here, while 14.0 binds the double version below, so each value keeps its
            // declared type on the way to MtServer.iCustom.
            return MtServer.iCustom(symbol, (int)timeframe, name, p1, mode, shift);
        }
        public double Custom(string symbol, Timeframe timeframe, string name, double p1, int mode, int shift) {
            return MtServer.iCustom(symbol, (int)timeframe, name, p1, mode, shift);
        }
        public double Custom(string symbol, Timeframe timeframe, string name, int p1, int p2, int mode, int shift) {
            // The four two-input overloads cover every int/double pairing; for example, inputs (3,
            // 0.5) resolve to the (int, double) version that follows.
            return MtServer.iCustom(symbol, (int)timeframe, name, p1, p2, mode, shift);
        }
        public double Custom(string symbol, Timeframe timeframe, string name, int p1, double p2, int mode, int shift) {
            return MtServer.iCustom(symbol, (int)timeframe, name, p1, p2, mode, shift);
        }
        public double Custom(string symbol, Timeframe timeframe, string name, double p1, int p2, int mode, int shift) {
            return MtServer.iCustom(symbol, (int)timeframe, name, p1, p2, mode, shift);
        }
        public double Custom(string symbol, Timeframe timeframe, string name, double p1, double p2, int mode, int shift) {
            return MtServer.iCustom(symbol, (int)timeframe, name, p1, p2, mode, shift);
        }
        public double Custom(string symbol, Timeframe timeframe, string name, int p1, int p2, int p3, int mode, int shift) {
            // The eight three-input overloads cover all 2×2×2 type combinations; a call with more
            // than three inputs, or with a bool or string input, matches no overload in this class
            // and fails to compile.
            return MtServer.iCustom(symbol, (int)timeframe, name, p1, p2, p3, mode, shift);
        }
        public double Custom(string symbol, Timeframe timeframe, string name, int p1, int p2, double p3, int mode, int shift) {
            return MtServer.iCustom(symbol, (int)timeframe, name, p1, p2, p3, mode, shift);
        }
        public double Custom(string symbol, Timeframe timeframe, string name, int p1, double p2, int p3, int mode, int shift) {
            return MtServer.iCustom(symbol, (int)timeframe, name, p1, p2, p3, mode, shift);
        }
        public double Custom(string symbol, Timeframe timeframe, string name, int p1, double p2, double p3, int mode, int shift) {
            return MtServer.iCustom(symbol, (int)timeframe, name, p1, p2, p3, mode, shift);
        }
        public double Custom(string symbol, Timeframe timeframe, string name, double p1, int p2, int p3, int mode, int shift) {
            return MtServer.iCustom(symbol, (int)timeframe, name, p1, p2, p3, mode, shift);
        }
        public double Custom(string symbol, Timeframe timeframe, string name, double p1, int p2, double p3, int mode, int shift) {
            return MtServer.iCustom(symbol, (int)timeframe, name, p1, p2, p3, mode, shift);
        }
        public double Custom(string symbol, Timeframe timeframe, string name, double p1, double p2, int p3, int mode, int shift) {
            return MtServer.iCustom(symbol, (int)timeframe, name, p1, p2, p3, mode, shift);
        }
        public double Custom(string symbol, Timeframe timeframe, string name, double p1, double p2, double p3, int mode, int shift) {
            return MtServer.iCustom(symbol, (int)timeframe, name, p1, p2, p3, mode, shift);
        }
        #endregion

        public double DeMarker(string symbol, Timeframe timeframe, int period, int shift) {
            return MtServer.iDeMarker(symbol, (int)timeframe, period, shift);
        }
        /// <summary>
        /// Here the order is ma_method and then ma_shift, the reverse of MA and StdDev, so
        /// positional callers must follow each signature exactly; deviation is a double and is
        /// passed through unchanged.
        /// </summary>
        public double Envelopes(string symbol, Timeframe timeframe, int ma_period, MaMethod ma_method, int ma_shift, AppliedPrice applied_price, double deviation, UpperLower mode, int shift) {
            return MtServer.iEnvelopes(symbol, (int)timeframe, ma_period, (int)ma_method, ma_shift, (int)applied_price, deviation, (int)mode, shift);
        }
        public double Force(string symbol, Timeframe timeframe, int period, MaMethod ma_method, AppliedPrice applied_price, int shift) {
            return MtServer.iForce(symbol, (int)timeframe, period, (int)ma_method, (int)applied_price, shift);
        }
        public double Fractals(string symbol, Timeframe timeframe, UpperLower mode, int shift) {
            return MtServer.iFractals(symbol, (int)timeframe, (int)mode, shift);
        }
        /// <summary>
        /// Takes the same jaw, teeth and lips arguments as Alligator, but mode is an UpperLower
        /// enum cast to int rather than a raw int.
        /// </summary>
        public double Gator(string symbol, Timeframe timeframe, int jaw_period, int jaw_shift, int teeth_period, int teeth_shift,
            int lips_period, int lips_shift, MaMethod ma_method, AppliedPrice applied_price, UpperLower mode, int shift) {
            return MtServer.iGator(symbol, (int)timeframe, jaw_period, jaw_shift, teeth_period, teeth_shift, lips_period, lips_shift, (int)ma_method, (int)applied_price, (int)mode, shift);
        }
        /// <summary>
        /// Mode is a raw int here, so no enum limits which value reaches the server.
        /// </summary>
        public double Ichimoku(string symbol, Timeframe timeframe, int tenkan_sen, int kijun_sen, int senkou_span_b, int mode, int shift) {
            return MtServer.iIchimoku(symbol, (int)timeframe, tenkan_sen, kijun_sen, senkou_span_b, mode, shift);
        }
        public double BWMFI(string symbol, Timeframe timeframe, int shift) {
            return MtServer.iBWMFI(symbol, (int)timeframe, shift);
        }
        public double Momentum(string symbol, Timeframe timeframe, int period, AppliedPrice applied_price, int shift) {
            return MtServer.iMomentum(symbol, (int)timeframe, period, (int)applied_price, shift);
        }
        public double MFI(string symbol, Timeframe timeframe, int period, int shift) {
            return MtServer.iMFI(symbol, (int)timeframe, period, shift);
        }
        /// <summary>
        /// Two separate shifts: ma_shift goes fourth to the server and shift goes last; swapping
        /// them compiles without error because both are ints.
        /// </summary>
        public double MA(string symbol, Timeframe timeframe, int period, int ma_shift, MaMethod ma_method, AppliedPrice applied_price, int shift) {
            return MtServer.iMA(symbol, (int)timeframe, period, ma_shift, (int)ma_method, (int)applied_price, shift);
        }
        public double OsMA(string symbol, Timeframe timeframe, int fast_ema_period, int slow_ema_period, int signal_period, AppliedPrice applied_price, int shift) {
            return MtServer.iOsMA(symbol, (int)timeframe, fast_ema_period, slow_ema_period, signal_period, (int)applied_price, shift);
        }
        public double MACD(string symbol, Timeframe timeframe, int fast_ema_period, int slow_ema_period, int signal_period, AppliedPrice applied_price, MainSignal mode, int shift) {
            return MtServer.iMACD(symbol, (int)timeframe, fast_ema_period, slow_ema_period, signal_period, (int)applied_price, (int)mode, shift);
        }
        public double OBV(string symbol, Timeframe timeframe, AppliedPrice applied_price, int shift) {
            return MtServer.iOBV(symbol, (int)timeframe, (int)applied_price, shift);
        }
        /// <summary>
        /// Step and maximum are doubles passed straight through; no relation between them is
        /// checked here.
        /// </summary>
        public double SAR(string symbol, Timeframe timeframe, double step, double maximum, int shift) {
            return MtServer.iSAR(symbol, (int)timeframe, step, maximum, shift);
        }
        public double RSI(string symbol, Timeframe timeframe, int period, AppliedPrice applied_price, int shift) {
            return MtServer.iRSI(symbol, (int)timeframe, period, (int)applied_price, shift);
        }
        public double RVI(string symbol, Timeframe timeframe, int period, MainSignal mode, int shift) {
            return MtServer.iRVI(symbol, (int)timeframe, period, (int)mode, shift);
        }
        public double StdDev(string symbol, Timeframe timeframe, int ma_period, int ma_shift, MaMethod ma_method, AppliedPrice applied_price, int shift) {
            return MtServer.iStdDev(symbol, (int)timeframe, ma_period, ma_shift, (int)ma_method, (int)applied_price, shift);
        }
        /// <summary>
        /// Method and mode are enums cast to int, but price_field is a plain int and is forwarded
        /// as received.
        /// </summary>
        public double Stochastic(string symbol, Timeframe timeframe, int percentKperiod, int percentDperiod, int slowing, MaMethod method, int price_field, MainSignal mode, int shift) {
            return MtServer.iStochastic(symbol, (int)timeframe, percentKperiod, percentDperiod, slowing, (int)method, price_field, (int)mode, shift);
        }
        public double WPR(string symbol, Timeframe timeframe, int period, int shift) {
            return MtServer.iWPR(symbol, (int)timeframe, period, shift);
        } 
    }
}
