// Stand-in for NDde's DdeConversation: one client's connection to a service and topic.
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;

namespace NDde.Server
{
    public sealed class DdeConversation
    {
        private static int LastHandle;

        internal readonly BinaryWriter Writer;
        /// <summary>Items with an advise loop, with the clipboard format asked for each.</summary>
        internal readonly Dictionary<string, int> Advised = new Dictionary<string, int>(System.StringComparer.OrdinalIgnoreCase);

        internal DdeConversation(string service, string topic, TcpClient socket)
        {
            Service = service;
            Topic = topic;
            Handle = System.Threading.Interlocked.Increment(ref LastHandle);
            Writer = new BinaryWriter(socket.GetStream());
        }

        public string Service { get; private set; }
        public string Topic { get; private set; }
        public int Handle { get; private set; }
    }
}
