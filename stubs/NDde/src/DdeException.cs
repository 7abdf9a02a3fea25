// Stand-in for NDde's DdeException: thrown when a conversation or an advise loop cannot be set up.
using System;

namespace NDde
{
    [Serializable]
    public class DdeException : Exception
    {
        public DdeException(string message) : base(message) { }
        public DdeException(string message, Exception inner) : base(message, inner) { }
    }
}
