using System;
using System.Linq;

namespace OZCredentials
{
    /// <summary>
    /// Exceptions thrown by OZCredentials
    /// </summary>
    public class OZCredentialsException : OZDataLayer.OZDataLayerException
    {
        /// <summary>
        /// Creates an exception of the specified type with the specified message.
        /// </summary>
        /// <param name="type">Type of exception being thrown</param>
        /// <param name="message">Message to go with exception</param>
        public OZCredentialsException(Type type, string message)
            : base(type, message)
        {

        }

        /// <summary>
        /// Creates an exception of the specified type with the specified message and including any information from the base exception.
        /// </summary>
        /// <param name="type">The type of exception to throw</param>
        /// <param name="message">The message to include with the exception</param>
        /// <param name="baseException">The base exception to include any message info from.</param>
        public OZCredentialsException(Type type, string message, Exception baseException)
            : base(type, message, baseException)
        {

        }
    }
}
