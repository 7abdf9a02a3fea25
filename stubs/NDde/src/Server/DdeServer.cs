// Stand-in for NDde's DdeServer: a named service whose topics clients connect to and whose items they advise on.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace NDde.Server
{
    public abstract class DdeServer
    {
        private readonly List<DdeConversation> Conversations = new List<DdeConversation>();
        private TcpListener Listener;

        protected DdeServer(string service)
        {
            Service = service;
        }

        public string Service { get; private set; }

        /// <summary>
        /// Makes the service reachable by name from other processes (see Wire).
        /// </summary>
        public void Register()
        {
            if (Listener != null)
                throw new DdeException("The service '" + Service + "' is already registered.");
            Listener = new TcpListener(IPAddress.Loopback, 0);
            Listener.Start();
            File.WriteAllText(Wire.PortFile(Service), ((IPEndPoint)Listener.LocalEndpoint).Port.ToString());
            new Thread(accept) { IsBackground = true, Name = "DdeServer " + Service }.Start();
        }

        /// <summary>
        /// Sends the item's current data, as OnAdvise formats it, to every conversation on the
        /// topic that has an advise loop on the item.
        /// </summary>
        public void Advise(string topic, string item)
        {
            List<DdeConversation> targets;
            lock (Conversations)
            {
                targets = Conversations.FindAll(c => string.Equals(c.Topic, topic, StringComparison.OrdinalIgnoreCase));
            }
            foreach (DdeConversation c in targets)
            {
                int format;
                lock (c.Advised)
                {
                    if (!c.Advised.TryGetValue(item, out format))
                        continue;
                }
                byte[] data = OnAdvise(c.Topic, item, format);
                if (data == null)
                    continue;
                try
                {
                    lock (c.Writer)
                    {
                        c.Writer.Write(Wire.Data);
                        c.Writer.Write(item);
                        c.Writer.Write(format);
                        c.Writer.Write(data.Length);
                        c.Writer.Write(data);
                        c.Writer.Flush();
                    }
                }
                catch (IOException) { }
            }
        }

        protected abstract bool OnBeforeConnect(string topic);
        protected abstract void OnAfterConnect(DdeConversation conversation);
        protected abstract void OnDisconnect(DdeConversation conversation);
        protected abstract bool OnStartAdvise(DdeConversation conversation, string item, int format);
        protected abstract void OnStopAdvise(DdeConversation conversation, string item);
        /// <summary>
        /// serve handles only connect, start-advise and stop-advise messages, so this stub never
        /// calls OnRequest, OnExecute or OnPoke. NDde calls them when a client requests, executes
        /// or pokes.
        /// </summary>
        protected abstract RequestResult OnRequest(DdeConversation conversation, string item, int format);
        protected abstract byte[] OnAdvise(string topic, string item, int format);
        protected abstract ExecuteResult OnExecute(DdeConversation conversation, string command);
        protected abstract PokeResult OnPoke(DdeConversation conversation, string item, byte[] data, int format);

        private void accept()
        {
            while (true)
            {
                TcpClient socket = Listener.AcceptTcpClient();
                new Thread(() => serve(socket)) { IsBackground = true }.Start();
            }
        }

        /// <summary>
        /// One client connection: the first message names the topic, the rest start and stop
        /// advise loops until the client closes the connection.
        /// </summary>
        private void serve(TcpClient socket)
        {
            DdeConversation conversation = null;
            try
            {
                BinaryReader reader = new BinaryReader(socket.GetStream());
                if (reader.ReadString() != Wire.Connect)
                    return;
                string topic = reader.ReadString();
                bool accepted = OnBeforeConnect(topic);
                conversation = new DdeConversation(Service, topic, socket);
                reply(conversation, accepted);
                if (!accepted)
                    return;
                lock (Conversations)
                {
                    Conversations.Add(conversation);
                }
                OnAfterConnect(conversation);
                while (true)
                {
                    string command = reader.ReadString();
                    string item = reader.ReadString();
                    if (command == Wire.Start)
                    {
                        int format = reader.ReadInt32();
                        bool ok = OnStartAdvise(conversation, item, format);
                        if (ok)
                            lock (conversation.Advised) { conversation.Advised[item] = format; }
                        reply(conversation, ok);
                    }
                    else if (command == Wire.Stop)
                    {
                        bool ok;
                        lock (conversation.Advised) { ok = conversation.Advised.Remove(item); }
                        if (ok)
                            OnStopAdvise(conversation, item);
                        reply(conversation, ok);
                    }
                }
            }
            catch (Exception e) when (e is IOException || e is ObjectDisposedException) { }
            finally
            {
                bool known;
                lock (Conversations)
                {
                    known = conversation != null && Conversations.Remove(conversation);
                }
                if (known)
                    OnDisconnect(conversation);
                socket.Close();
            }
        }

        private static void reply(DdeConversation conversation, bool ok)
        {
            lock (conversation.Writer)
            {
                conversation.Writer.Write(Wire.Reply);
                conversation.Writer.Write(ok);
                conversation.Writer.Flush();
            }
        }

        public struct RequestResult
        {
            public static readonly RequestResult NotProcessed = new RequestResult(null);

            public RequestResult(byte[] data) : this()
            {
                Data = data;
            }

            public byte[] Data { get; private set; }
        }

        public struct ExecuteResult
        {
            public static readonly ExecuteResult Processed = new ExecuteResult();
        }

        public struct PokeResult
        {
            public static readonly PokeResult Processed = new PokeResult();
        }
    }
}
