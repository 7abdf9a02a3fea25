/*
 * Forwards MQL4 price-series queries to the ServerMethods instance passed in at construction,
 * casting Timeframe and SeriesMode to int. BarShift first turns its DateTime into whole seconds
 * since the Unix epoch through toMtTime. The overloads of BarShift, Highest and Lowest that leave
 * out trailing arguments call the matching shorter server overload instead of filling in defaults
 * here.
 */
using System;
using IXRIVO.Internal;

namespace IXRIVO {
    // Implements the group of MQL4 iSeries functions (https://docs.mql4.com/series)
    internal class SeriesGroup {
        #region Fields
        private readonly ServerMethods MtServer;
        #endregion

        #region internal SeriesGroup Constructor
        internal SeriesGroup(ServerMethods mtServer) {
            MtServer = mtServer;
        }
        #endregion

        /// <summary>
        /// Counts seconds from the epoch as the tick difference divided by 10,000,000 ticks per
        /// second; integer division truncates toward zero, so a time one day and 1.9 seconds after
        /// the base gives 86401. DateTime.Kind is not consulted, so the ticks are used as given,
        /// and counts above int.MaxValue do not fit the int cast.
        /// </summary>
        private static int toMtTime(DateTime time) {
            DateTime baseTime = new DateTime(1970, 1, 1);
            return (int)((time.Ticks - baseTime.Ticks) / 10000000);
        }

        public int Bars(string symbol, Timeframe timeframe) {
            return MtServer.iBars(symbol, (int)timeframe);
        }
        public int BarShift(string symbol, Timeframe timeframe, DateTime time, bool exact) {
            return MtServer.iBarShift(symbol, (int)timeframe, toMtTime(time), exact);
        }
        /// <summary>
        /// Leaves exact out entirely, so whatever the server overload without it does applies.
        /// </summary>
        public int BarShift(string symbol, Timeframe timeframe, DateTime time) {
            return MtServer.iBarShift(symbol, (int)timeframe, toMtTime(time));
        }
        public double Close(string symbol, Timeframe timeframe, int shift) {
            return MtServer.iClose(symbol, (int)timeframe, shift);
        }
        public double High(string symbol, Timeframe timeframe, int shift) {
            return MtServer.iHigh(symbol, (int)timeframe, shift);
        }
        public int Highest(string symbol, Timeframe timeframe, SeriesMode type, int count, int start) {
            return MtServer.iHighest(symbol, (int)timeframe, (int)type, count, start);
        }
        public int Highest(string symbol, Timeframe timeframe, SeriesMode type, int count) {
            return MtServer.iHighest(symbol, (int)timeframe, (int)type, count);
        }
        public int Highest(string symbol, Timeframe timeframe, SeriesMode type) {
            return MtServer.iHighest(symbol, (int)timeframe, (int)type);
        }
        public double Low(string symbol, Timeframe timeframe, int shift) {
            return MtServer.iLow(symbol, (int)timeframe, shift);
        }
        public int Lowest(string symbol, Timeframe timeframe, SeriesMode type, int count, int start) {
            return MtServer.iLowest(symbol, (int)timeframe, (int)type, count, start);
        }
        public int Lowest(string symbol, Timeframe timeframe, SeriesMode type, int count) {
            return MtServer.iLowest(symbol, (int)timeframe, (int)type, count);
        }
        public int Lowest(string symbol, Timeframe timeframe, SeriesMode type) {
            return MtServer.iLowest(symbol, (int)timeframe, (int)type);
        }
        public double Open(string symbol, Timeframe timeframe, int shift) {
            return MtServer.iOpen(symbol, (int)timeframe, shift);
        }
        /// <summary>
        /// The server returns a DateTime directly, so no conversion back from seconds happens in
        /// this class.
        /// </summary>
        public DateTime Time(string symbol, Timeframe timeframe, int shift) {
            return MtServer.iTime(symbol, (int)timeframe, shift);
        }
        public double Volume(string symbol, Timeframe timeframe, int shift) {
            return MtServer.iVolume(symbol, (int)timeframe, shift);
        }
    }
}
