// Stand-in for the terminal's chart objects and global variables, kept in memory.
using System;
using System.Collections.Generic;

namespace TerminalStandIn
{
    /// <summary>
    /// A chart object. Properties are kept by MQL4's OBJPROP_ index: 0-5 time1, price1, time2,
    /// price2, time3, price3; 6 colour; 100 font size.
    /// </summary>
    class ChartObject
    {
        public string Name, Text = "", Font = "";
        public int Type, Window;
        public readonly Dictionary<int, double> Props = new Dictionary<int, double>();
        public readonly Dictionary<int, string> Fibo = new Dictionary<int, string>();
    }

    class Chart
    {
        public readonly List<ChartObject> Objects = new List<ChartObject>();
        public readonly SortedDictionary<string, double> Globals = new SortedDictionary<string, double>(StringComparer.Ordinal);
        public string Comment = "";

        public ChartObject Find(string name)
        {
            return Objects.Find(o => o.Name == name);
        }

        public bool Create(string name, int type, int window, params double[] points)
        {
            if (name == null || Find(name) != null)
                return false;
            ChartObject o = new ChartObject { Name = name, Type = type, Window = window };
            for (int i = 0; i < points.Length; i++)
                o.Props[i] = points[i];
            Objects.Add(o);
            return true;
        }

        /// <summary>Deletes the objects of a window and type; -1 stands for every window or type.</summary>
        public int DeleteAll(int window, int type)
        {
            return Objects.RemoveAll(o => (window < 0 || o.Window == window) && (type < 0 || o.Type == type));
        }

        /// <summary>Price of the line through the object's first two points at a time.</summary>
        public static double ValueAt(ChartObject o, int time)
        {
            double t1 = get(o, 0), p1 = get(o, 1), t2 = get(o, 2), p2 = get(o, 3);
            return t1 == t2 ? p1 : p1 + (p2 - p1) * (time - t1) / (t2 - t1);
        }

        /// <summary>Time at which the line through the object's first two points reaches a price; null for a flat line.</summary>
        public static int? TimeAt(ChartObject o, double price)
        {
            double t1 = get(o, 0), p1 = get(o, 1), t2 = get(o, 2), p2 = get(o, 3);
            if (p1 == p2)
                return null;
            return (int)Math.Round(t1 + (t2 - t1) * (price - p1) / (p2 - p1));
        }

        private static double get(ChartObject o, int prop)
        {
            double v;
            return o.Props.TryGetValue(prop, out v) ? v : 0;
        }
    }
}
