using IXRIVO.Internal;

namespace IXRIVO
{
    /// <summary>
    /// Access results from array-based functions.
    /// </summary>
    public class HighArray
    {
        readonly ServerMethods MtServer;

        /// <summary>
        /// Only code inside the assembly can build this, so every instance shares the caller's
        /// server connection rather than opening its own.
        /// </summary>
        internal HighArray(ServerMethods server)
        {
            MtServer = server;
        }

        /// <summary>
        /// Value for High[bar]
        /// </summary>
        /// <param name="bar">Index of the bar to retrieve, where bar[0] is the current bar which has not yet completed.</param>
        /// <returns>[series array] Returns the high value of the bar with the specified index.</returns>
        public double this[int bar]
        {
            // Each read makes a fresh call to the server, so repeated reads of one bar can differ
            // while bar 0 is still forming.
            get { return MtServer.High(bar); }
        }
    }
}
