using System;

namespace IXRIVO.Internal.PacketTypes
{
    /// <summary>
    /// Bid and ask of one symbol, sent by value from the terminal (Server.setQuoteResponse) to the
    /// client (ServerMethods.GetQuote) in one remoting reply.
    /// </summary>
    [Serializable]
    public struct QuoteStruct
    {
        public double Bid;
        public double Ask;
    }
}
