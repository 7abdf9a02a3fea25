// Stand-in for NDde's DdeClient: a conversation with a service and topic, receiving the advises of items it subscribed to.
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace NDde.Client
{
    public class DdeClient
    {
        private const int ConnectTimeout = 10000;

        private readonly string Service;
        private readonly string Topic;
        private TcpClient Socket;
        private BinaryWriter Writer;
        private BlockingCollection<bool> Replies;

        public event EventHandler<DdeAdviseEventArgs> Advise;

        public DdeClient(string service, string topic)
        {
            Service = service;
            Topic = topic;
        }

        /// <summary>
        /// Opens the conversation; throws DdeException when the service is not registered or
        /// refuses the topic.
        /// </summary>
        public void Connect()
        {
            if (Socket != null)
                throw new DdeException("The client is already connected.");
            string portFile = Wire.PortFile(Service);
            TcpClient socket = new TcpClient();
            try
            {
                socket.Connect(IPAddress.Loopback, int.Parse(File.ReadAllText(portFile).Trim()));
            }
            catch (Exception e) when (e is IOException || e is SocketException || e is FormatException)
            {
                socket.Close();
                throw new DdeException("The client failed to connect to '" + Service + "'.", e);
            }
            Socket = socket;
            Writer = new BinaryWriter(socket.GetStream());
            Replies = new BlockingCollection<bool>();
            BinaryReader reader = new BinaryReader(socket.GetStream());
            new Thread(() => receive(reader, Replies)) { IsBackground = true, Name = "DdeClient " + Service }.Start();
            if (!send(ConnectTimeout, Wire.Connect, Topic))
            {
                Disconnect();
                throw new DdeException("The service '" + Service + "' refused the topic '" + Topic + "'.");
            }
        }

        public void Disconnect()
        {
            if (Socket == null)
                throw new DdeException("The client is not connected.");
            Socket.Close();
            Socket = null;
        }

        public void StartAdvise(string item, int format, bool hot, int timeout)
        {
            // Every advise here carries its data, as a hot link does.
            if (!send(timeout, Wire.Start, item, format))
                throw new DdeException("The client failed to initiate an advise loop for '" + item + "'.");
        }

        public void StopAdvise(string item, int timeout)
        {
            if (!send(timeout, Wire.Stop, item))
                throw new DdeException("The client failed to stop the advise loop for '" + item + "'.");
        }

        /// <summary>Sends one message and waits for the server's yes or no.</summary>
        private bool send(int timeout, string command, string name, int? format = null)
        {
            if (Socket == null)
                throw new DdeException("The client is not connected.");
            lock (Writer)
            {
                Writer.Write(command);
                Writer.Write(name);
                if (format.HasValue)
                    Writer.Write(format.Value);
                Writer.Flush();
            }
            bool ok;
            if (!Replies.TryTake(out ok, timeout))
                throw new DdeException("The client timed out waiting for '" + Service + "'.");
            return ok;
        }

        private void receive(BinaryReader reader, BlockingCollection<bool> replies)
        {
            try
            {
                while (true)
                {
                    string kind = reader.ReadString();
                    if (kind == Wire.Reply)
                    {
                        replies.Add(reader.ReadBoolean());
                        continue;
                    }
                    string item = reader.ReadString();
                    // The format the server writes with each advise is read and discarded, so it
                    // never reaches the Advise handler in this stub.
                    reader.ReadInt32();
                    byte[] data = reader.ReadBytes(reader.ReadInt32());
                    EventHandler<DdeAdviseEventArgs> handler = Advise;
                    if (handler != null)
                        handler(this, new DdeAdviseEventArgs(item, data));
                }
            }
            catch (Exception e) when (e is IOException || e is ObjectDisposedException) { }
        }
    }
}
