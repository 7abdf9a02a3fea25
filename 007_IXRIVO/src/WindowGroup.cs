/*
 * Groups chart and window queries behind one object that holds only the server reference passed to
 * its internal constructor. Each method forwards straight to the matching server call and returns
 * its result. The only conversions are casts between the Timeframe enum and int in Period and
 * Handle. The ScreenShot overloads send only the arguments they receive, so the shorter forms
 * leave chart scale and mode to the server's own overloads. Calls carry no shared state between
 * them.
 */
using System;

namespace IXRIVO {
    /// <summary>
    /// Class represents the group of the methods for working with Windows and charts.
    /// </summary>
    class WindowGroup
    {
        private readonly IXRIVO.Internal.ServerMethods MtServer;
        internal WindowGroup(IXRIVO.Internal.ServerMethods mtServer)
        {
            MtServer = mtServer;
        }

        /// <summary>
        /// The function hides indicators called in tester by iCustom() or iCustomIndicator() functions.
        /// </summary>
        public void HideTestIndicators(Boolean hide)
        {
            // Passes the flag straight through; this class keeps no record of the current setting.
            MtServer.HideTestIndicators(hide);
        }
        /// <summary />
        public Timeframe Period()
        {
            // The server returns an int, and the cast does not check that it names a defined
            // Timeframe member. An unknown value comes back as an unnamed enum value rather than
            // an error.
            return (Timeframe)MtServer.Period();
        }
        /// <summary />
        public Boolean RefreshRates()
        {
            return MtServer.RefreshRates();
        }
        /// <summary />
        public String Symbol()
        {
            return MtServer.Symbol();
        }

        /// <summary />
        public int BarsPerChart()
        {
            return MtServer.WindowBarsPerChart();
        }
        /// <summary />
        public string ExpertName()
        {
            return MtServer.WindowExpertName();
        }
        /// <summary />
        public int Find(string name)
        {
            return MtServer.WindowFind(name);
        }
        /// <summary />
        public int FirstVisibleBar()
        {
            return MtServer.WindowFirstVisibleBar();
        }
        /// <summary />
        public int Handle(string symbol, Timeframe timeframe)
        {
            // Sends the timeframe as its underlying integer, the reverse of the cast in Period.
            return MtServer.WindowHandle(symbol, (int)timeframe);
        }
        /// <summary />
        public Boolean IsVisible(int index)
        {
            return MtServer.WindowIsVisible(index);
        }
        /// <summary />
        public int OnDropped()
        {
            return MtServer.WindowOnDropped();
        }
        /// <summary />
        public double PriceMax(int index)
        {
            return MtServer.WindowPriceMax(index);
        }
        /// <summary />
        public double PriceMin(int index)
        {
            return MtServer.WindowPriceMin(index);
        }
        /// <summary />
        public double PriceOnDropped()
        {
            return MtServer.WindowPriceOnDropped();
        }
        /// <summary />
        public void Redraw()
        {
            MtServer.WindowRedraw();
        }
        /// <summary />
        public Boolean ScreenShot(string filename, int size_x, int size_y, int start_bar, int chart_scale, int chart_mode)
        {
            // The longest overload sends all six arguments; each shorter overload below drops the
            // trailing ones in turn.
            return MtServer.WindowScreenShot(filename, size_x, size_y, start_bar, chart_scale, chart_mode);
        }
        /// <summary />
        public Boolean ScreenShot(string filename, int size_x, int size_y, int start_bar, int chart_scale)
        {
            return MtServer.WindowScreenShot(filename, size_x, size_y, start_bar, chart_scale);
        }
        /// <summary />
        public Boolean ScreenShot(string filename, int size_x, int size_y, int start_bar)
        {
            return MtServer.WindowScreenShot(filename, size_x, size_y, start_bar);
        }
        /// <summary />
        public Boolean ScreenShot(string filename, int size_x, int size_y)
        {
            return MtServer.WindowScreenShot(filename, size_x, size_y);
        }
        /// <summary />
        public DateTime TimeOnDropped()
        {
            // Returns the server's DateTime as is, unlike ObjectGroup, which converts times to
            // seconds itself.
            return MtServer.WindowTimeOnDropped();
        }
        /// <summary />
        public int Total()
        {
            return MtServer.WindowsTotal();
        }
        /// <summary />
        public int XOnDropped()
        {
            return MtServer.WindowXOnDropped();
        }
        /// <summary />
        public int YOnDropped()
        {
            return MtServer.WindowYOnDropped();
        }    

    }
}
