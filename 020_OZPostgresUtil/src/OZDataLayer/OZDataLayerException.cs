using System;

namespace OZDataLayer
{
    /// <summary>
    /// Base of the data layers' exceptions: a message, and the type that raised it.
    /// </summary>
    public class OZDataLayerException : Exception
    {
        public Type Type { get; private set; }

        public OZDataLayerException(Type type, string message)
            : base(message)
        {
            Type = type;
        }

        public OZDataLayerException(Type type, string message, Exception baseException)
            : base(message, baseException)
        {
            Type = type;
        }
    }
}
