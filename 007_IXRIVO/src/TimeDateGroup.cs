/*
 * Answers date and time questions through the shared ServerMethods. The parameterless methods ask
 * the server for current values. The Time* methods that take a DateTime first turn it into seconds
 * since 1970 with toMtTime and pass that count to the server, which returns the requested part as
 * an int.
 */
using System;
using IXRIVO.Internal;

namespace IXRIVO
{
    class TimeDateGroup
    {
        private readonly ServerMethods MtServer;

        internal TimeDateGroup(ServerMethods mtServer)
        {
            MtServer = mtServer;
        }

        public int Day()
        {
            return MtServer.Day();
        }

        public int DayOfWeek()
        {
            return MtServer.DayOfWeek();
        }

        public int DayOfYear()
        {
            return MtServer.DayOfYear();
        }

        public int Hour()
        {
            return MtServer.Hour();
        }

        public int Minute()
        {
            return MtServer.Minute();
        }

        public int Month()
        {
            return MtServer.Month();
        }

        public int Seconds()
        {
            return MtServer.Seconds();
        }

        /// <summary>
        /// TimeCurrent and TimeLocal return DateTime values as the server gives them; no inverse of
        /// toMtTime is applied here.
        /// </summary>
        public DateTime TimeCurrent()
        {
            return MtServer.TimeCurrent();
        }

        public int TimeDay(DateTime date)
        {
            return MtServer.TimeDay(toMtTime(date));
        }

        public int TimeDayOfWeek(DateTime date)
        {
            return MtServer.TimeDayOfWeek(toMtTime(date));
        }

        public int TimeDayOfYear(DateTime date)
        {
            return MtServer.TimeDayOfYear(toMtTime(date));
        }

        public int TimeHour(DateTime time)
        {
            return MtServer.TimeHour(toMtTime(time));
        }

        public DateTime TimeLocal()
        {
            return MtServer.TimeLocal();
        }
        public int TimeMinute(DateTime time)
        {
            return MtServer.TimeMinute(toMtTime(time));
        }

        public int TimeMonth(DateTime time)
        {
            return MtServer.TimeMonth(toMtTime(time));
        }

        public int TimeSeconds(DateTime time)
        {
            return MtServer.TimeSeconds(toMtTime(time));
        }

        public int TimeYear(DateTime time)
        {
            return MtServer.TimeYear(toMtTime(time));
        }

        public int Year()
        {
            return MtServer.Year();
        }

        /// <summary>
        /// Same epoch conversion as in OrderGroup: ticks minus the 1970-01-01 tick count, divided
        /// by ticks per second, with Kind ignored. For example, 1970-01-02 00:00:00 gives 86400,
        /// and dates before 1970 give negative counts.
        /// </summary>
        private static int toMtTime(DateTime time)
        {
            const long uTime = 621355968000000000L;
            return (int)((time.Ticks - uTime )/ TimeSpan.TicksPerSecond);
        }
    }
}
