/*
 * Holds one immutable bid and ask pair, which only this assembly can construct.
 */
using IXRIVO.Internal.PacketTypes;

namespace IXRIVO
{
    public class Quote
    {
        public readonly double Bid;
        public readonly double Ask;
        internal Quote(double bid, double ask)
        {
            Bid = bid;
            Ask = ask;
        }
    }
}
