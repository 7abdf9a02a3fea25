/*
 * Gathers the current chart's price data. Ask, Bid, Bars, Digits and Point are read from the
 * server on every property access, while the Close, High, Low, Open, Time and Volume wrappers give
 * per-bar indexed access.
 */
using IXRIVO.Internal;

namespace IXRIVO
{
    class PredefinedGroup
    {
        private readonly ServerMethods MtServer;

        public readonly CloseArray Close;

        public readonly HighArray High;

        public readonly LowArray Low;

        public readonly OpenArray Open;

        public readonly TimeArray Time;

        public readonly VolumeArray Volume;

        /// <summary>
        /// All six wrappers are built once here around the same ServerMethods and, being readonly
        /// fields, are never replaced afterwards.
        /// </summary>
        internal PredefinedGroup(ServerMethods mtServer)
        {
            MtServer = mtServer;

            Close = new CloseArray(MtServer);

            High = new HighArray(MtServer);

            Low = new LowArray(MtServer);

            Open = new OpenArray(MtServer);

            Time = new TimeArray(MtServer);

            Volume = new VolumeArray(MtServer);
        }



        /// <summary>
        /// Nothing is cached, so two reads of Ask can differ if the server's quote changes between
        /// them.
        /// </summary>
        public double Ask
        {
            get
            {
                return MtServer.Ask();
            }
        }

        public int Bars
        {
            get
            {
                return MtServer.Bars();
            }
        }

        public double Bid
        {
            get
            {
                return MtServer.Bid();
            }
        }

        public int Digits
        {
            get
            {
                return MtServer.Digits();
            }
        }

        public double Point
        {
            get
            {
                return MtServer.Point();
            }
        }
    }
}
