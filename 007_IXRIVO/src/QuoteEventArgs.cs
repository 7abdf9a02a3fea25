/*
 * Carries one symbol's bid and ask as an event payload; the fields are readonly and the
 * constructor is internal, so only this assembly creates them.
 */
using System;
using IXRIVO.Internal;

namespace IXRIVO
{
    public class QuoteEventArgs:EventArgs
    {
        public readonly string Symbol;

        public readonly double Bid;

        public readonly double Ask;

        internal QuoteEventArgs(string symbol, double bid, double ask)
        {
            Symbol = symbol;
            Bid = bid;
            Ask = ask;
        }

    }
}
