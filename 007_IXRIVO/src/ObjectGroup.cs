/*
 * Wraps chart-object calls on a shared server connection and converts .NET values into the integer
 * forms the server takes. Each public method forwards its arguments to the matching server method
 * and returns the result unchanged. Only DateTime arguments pass through toMtTime, and Color
 * arguments through toMtColor, before the call. The class holds no state besides the server
 * reference given to its internal constructor, so any ordering between calls is left to the
 * server.
 */
using System;
using System.Drawing;
using System.Net.NetworkInformation;
using System.Net.Sockets;
namespace IXRIVO {
    /// <summary>
    /// Provides functionality for working with Charts, Charts Objects and other.
    /// </summary>
    class ObjectGroup
    {
        private readonly IXRIVO.Internal.ServerMethods MtServer;
        internal ObjectGroup(IXRIVO.Internal.ServerMethods mtServer)
        {
            MtServer = mtServer;
        }

        /// <summary>
        /// Counts whole seconds since 1970-01-01 from raw ticks, which are 100 ns each, hence the
        /// 10,000,000 divisor. The DateTime kind is ignored, so no time-zone shift is applied. For
        /// example, 1970-01-01 00:01:00 is 600,000,000 ticks past the epoch and returns 60. Earlier
        /// dates give negative values, and the default unchecked cast wraps values beyond int
        /// range.
        /// </summary>
        private static int toMtTime(DateTime time)
        {
            DateTime UNIX_EPOCH = new DateTime(1970, 1, 1);
            return (int)((time.Ticks - UNIX_EPOCH.Ticks) / 10000000L);
        }

        /// <summary>
        /// ToArgb packs the colour as 0xAARRGGBB, and masking with 0xFFFFFF drops the alpha byte,
        /// so opaque red 0xFFFF0000 becomes 0xFF0000.
        /// </summary>
        private static int toMtColor(Color color)
        {
            return color.ToArgb() & 0xFFFFFF;
        }

        /// <summary />
        public bool Create(string name, int type, int window, DateTime time1, double price1, DateTime time2, double price2, DateTime time3, double price3)
        {
            // Each Create overload converts only the times it receives, so the two- and one-anchor
            // forms leave the remaining anchors to the server's shorter overloads.
            return MtServer.ObjectCreate(name, type, window, toMtTime(time1), price1, toMtTime(time2), price2, toMtTime(time3), price3);
        }
        /// <summary />
        public bool Create(string name, int type, int window, DateTime time1, double price1, DateTime time2, double price2)
        {
            return MtServer.ObjectCreate(name, type, window, toMtTime(time1), price1, toMtTime(time2), price2);
        }
        /// <summary />
        public bool Create(string name, int type, int window, DateTime time1, double price1)
        {
            return MtServer.ObjectCreate(name, type, window, toMtTime(time1), price1);
        }
        /// <summary />
        public bool Delete(string name)
        {
            return MtServer.ObjectDelete(name);
        }
        /// <summary />
        public string Description(string name)
        {
            return MtServer.ObjectDescription(name);
        }
        /// <summary />
        public int Find(string name)
        {
            return MtServer.ObjectFind(name);
        }
        /// <summary />
        public double Get(string name, int index)
        {
            return MtServer.ObjectGet(name, index);
        }
        /// <summary />
        public string GetFiboDescription(string name, int index)
        {
            return MtServer.ObjectGetFiboDescription(name, index);
        }
        /// <summary />
        public int GetShiftByValue(string name, double value)
        {
            return MtServer.ObjectGetShiftByValue(name, value);
        }
        /// <summary />
        public double GetValueByShift(string name, int shift)
        {
            return MtServer.ObjectGetValueByShift(name, shift);
        }
        /// <summary />
        public bool Move(string name, int point, DateTime time1, double price1)
        {
            return MtServer.ObjectMove(name, point, toMtTime(time1), price1);
        }
        /// <summary />
        public string Name(int index)
        {
            return MtServer.ObjectName(index);
        }
        /// <summary />
        public int DeleteAll(int window, int type)
        {
            // The type filter is sent to the server only when the caller supplies it; the
            // one-argument overload below omits it.
            return MtServer.ObjectsDeleteAll(window,type);
        }
        /// <summary />
        public int DeleteAll(int window)
        {
            return MtServer.ObjectsDeleteAll(window);
        }
        /// <summary />
        public bool Set(string name, int index, double value)
        {
            return MtServer.ObjectSet(name, index, value);
        }
        /// <summary />
        public bool SetFiboDescription(string name, int index, string text)
        {
            return MtServer.ObjectSetFiboDescription(name, index, text);
        }
        /// <summary />
        public bool SetText(string name, string text, int font_size, string font, Color text_color)
        {
            // Only this overload sends a colour; the shorter overloads pass fewer arguments and
            // leave font and colour to the server.
            return MtServer.ObjectSetText(name, text, font_size, font, toMtColor(text_color));
        }
        /// <summary />
        public bool SetText(string name, string text, int font_size, string font)
        {
            return MtServer.ObjectSetText(name, text, font_size, font);
        }
        /// <summary />
        public bool SetText(string name, string text, int font_size)
        {
            return MtServer.ObjectSetText(name, text, font_size);
        }
        /// <summary />
        public int Total(int type)
        {
            return MtServer.ObjectsTotal(type);
        }
        /// <summary />
        public int Type(string name)
        {
            return MtServer.ObjectType(name);
        }
    }
}
