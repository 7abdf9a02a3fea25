using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Net.NetworkInformation;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using IXRIVO.Internal;
using IXRIVO.Internal.PacketTypes;

namespace IXRIVO.Internal
{
    /// <summary>
    /// Represents server channel. Server channel uses Tcp and works with natively remoting.
    /// For using this server, client needs to create Tcp channel with apropriate port number.
    /// Each channel has delivery object ServerMethods, which has owns server data.
    /// </summary>
    public class Server
    {
        private readonly Logger Log = new Logger("Server");

        private static readonly List<Server> Instances = new List<Server>();

        /// <summary>
        /// Initializes service for each metatrader terminal instance. If server hasn't been running yet, it creates new instance.
        /// </summary>
        /// <returns>Server id.</returns>
        public static int initInstance(int port, bool onQuoteMode, bool backtest)
        {
            // A port of 0 falls back to the default 55555 and does not search for a free port.
            if (port == 0)
            {
                port = 55555;
            }

            // The lock makes the search and the add one atomic step, so two terminals asking for
            // the same port cannot both create a channel on it.
            lock (Instances)
            {
                for (int i = 0; i < Instances.Count; i++)
                {
                    if (Instances[i].Port == port)
                    {
                        // A port whose server was released by close() is handed back out with new
                        // modes instead of registering a second channel, which would fail on a
                        // bound port.
                        if (Instances[i].Free)
                        {
                            Instances[i].busy();
                            Instances[i].ServerData.OnQuoteMode = onQuoteMode;
                            Instances[i].ServerData.Backtest = backtest;
                            return i;
                        }
                        else
                        {
                            // A port whose server is still busy cannot be shared; a second
                            // terminal must use another port.
                            throw new Exception("Just one instance allowed.");
                        }
                    }
                }

                Server newInstance = new Server(port);
                newInstance.busy();
                newInstance.ServerData.OnQuoteMode = onQuoteMode;
                newInstance.ServerData.Backtest = backtest;
                Instances.Add(newInstance);
                // The id is the list index. Servers are never removed from the list, so an id
                // stays valid for the life of the process.
                return Instances.Count - 1;
            }
        }

        /// <summary>
        /// Scans upward from 55555 and returns the first port with no active TCP listener. The
        /// check and a later bind are separate steps, so another process may take the port in
        /// between.
        /// </summary>
        private static int getPort()
        {
            for (int i = 55555; i < 65535; i++)
            {
                if (isAvaliable(i))
                    return i;
            }
            throw new Exception("No avaliable ports found");
        }

        private static bool isAvaliable(int port)
        {
            IPGlobalProperties ipGlobalProperties = IPGlobalProperties.GetIPGlobalProperties();
            System.Net.IPEndPoint[] ipEndPoints = ipGlobalProperties.GetActiveTcpListeners();

            // No listeners at all means every port is free.
            if (ipEndPoints == null || ipEndPoints.Length == 0)
            {
                return true;
            }

            for (int i = 0; i < ipEndPoints.Length; i++)
            {
                if (ipEndPoints[i].Port == port)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Gets server by id.
        /// </summary>
        /// <param name="id">Server id.</param>
        /// <returns></returns>
        public static Server getInstance(int id)
        {
            // Throws ArgumentOutOfRangeException for an id that initInstance never returned.
            return Instances[id];
        }

        private readonly int Port;
        private readonly TcpServerChannel Channel;
        private readonly ServerData ServerData;
        private bool Free;
        private static bool Registered = false;
        private static object RegLock = new object();

        /// <summary>
        /// Creates new instance of channel with apropriate port.
        /// </summary>
        /// <param name="port">Port of the Tcp channel.</param>
        public Server(int port)
        {
            Log.info("Registering new server channel on port '" + port + "'");
            Port = port;
            // Server data is fetched by port, so a server reused for the same port keeps the same
            // data object.
            ServerData = ServerData.get(port);
            IDictionary channelProperties = new Hashtable();
            // The name includes the port because channel names must be unique per process; a fixed
            // name would make registering a second port fail.
            channelProperties["name"] = "MtApiChannel" + Port;
            channelProperties["port"] = Port;
            // Only requests from the local machine are accepted on this channel.
            channelProperties["rejectRemoteRequests"] = true;
            Channel = new TcpServerChannel(channelProperties, null);
            ChannelServices.RegisterChannel(Channel, false);


            try
            {
                // The service types are registered once per process and shared by every channel,
                // so this flag is static while each port still gets its own channel.
                if (!Registered)
                {
                    RemotingConfiguration.RegisterWellKnownServiceType(
                        typeof(ServerMethods), "ServerMethods", WellKnownObjectMode.Singleton);
                    RemotingConfiguration.ApplicationName = "MtApiServer";
                    RemotingConfiguration.RegisterActivatedServiceType(typeof(ServerMethods));

                    Registered = true;
                }
            } 
            catch (Exception e)
            {
                // If registration throws, the channel just added is removed so that the port is
                // not left bound with no service behind it.
                ChannelServices.UnregisterChannel(Channel);

                throw e;
            }
        }

        /// <summary>
        /// Sends signal on quote.
        /// </summary>
        public void onQuote()
        {
            ServerData.setOnQuote();
        }

        /// <summary>
        /// Gets result of onquote execution.
        /// </summary>
        /// <returns>True if onquote has completed execution, otherwise false.</returns>
        public bool onQuoteDone()
        {
            return ServerData.OnQuoteDone;
        }

        /// <summary>
        /// Releases server instance.
        /// </summary>
        public void close()
        {
            // Only marks the server as free for reuse; the channel stays registered and its port
            // stays bound.
            free();
        }

        private void busy()
        {
            Free = false;
        }

        private void free()
        {
            Free = true;
        }

        /// <summary>
        /// Waits until client send request.
        /// </summary>
        /// <returns>True if request became in timeout time. Otherwise false.</returns>
        public bool waitRequest()
        {
            Log.debug("Waiting for request");
            return ServerData.waitRequest();
        }

        /// <summary>
        /// Gets type of the client's request.
        /// </summary>
        /// <returns>Number that represents a request type.</returns>
        public int requestType()
        {
            Log.debug("Getting request type");
            RequestType request = ServerData.Request.Type;
            Log.debug("Request = " + request);
            return (int)request;
        }

        /// <summary>
        /// Gets integer parameter of the request.
        /// </summary>
        /// <param name="ind">Index of the parameter into parameters array.</param>
        /// <returns>Parameter as integer.</returns>
        public int intParam(int ind)
        {
            Log.debug("Integer parameter reading");
            // The unboxing cast must match the boxed type exactly; a parameter boxed as another
            // numeric type throws InvalidCastException.
            int value = (int)ServerData.Request.Parameters[ind];
            Log.debug("Param" + ind + " = " + value);
            return value;
        }

        /// <summary>
        /// Gets boolean parameter of the request.
        /// </summary>
        /// <param name="ind">Index of the parameter into parameters array.</param>
        /// <returns>Parameter as boolean.</returns>
        public bool boolParam(int ind)
        {
            Log.debug("Boolean parameter reading");
            bool value = (bool)ServerData.Request.Parameters[ind];
            Log.debug("Param" + ind + " = " + value);
            return value;
        }

        /// <summary>
        /// Gets double parameter of the request.
        /// </summary>
        /// <param name="ind">Index of the parameter into parameters array.</param>
        /// <returns>Parameter as double.</returns>
        public double doubleParam(int ind)
        {
            Log.debug("Double parameter reading, ind = " + ind);
            double value = (double)ServerData.Request.Parameters[ind];
            Log.debug("Param" + ind + " = " + value);
            return value;
        }

        /// <summary>
        /// Gets string parameter of the request.
        /// </summary>
        /// <param name="ind">Index of the parameter into parameters array.</param>
        /// <returns>Parameter as string.</returns>
        public string stringParam(int ind)
        {
            Log.debug("String parameter reading");
            string value = (string)ServerData.Request.Parameters[ind];
            Log.debug("Param" + ind + " = " + value);
            return value;
        }

        /// <summary>
        /// Sends response to the client.
        /// </summary>
        /// <param name="obj">Object, which will transfer by ServerMethods, which one receive the object</param>
        public void setResponse(object obj)
        {
            // Throws NullReferenceException for a null obj before anything is sent.
            Log.debug("Setting response = " + obj.ToString());
            ServerData.setResponse(obj);
        }

        /// <summary>
        /// Sends void response to the client.
        /// </summary>
        public void setVoidResponse()
        {
            // A bare object stands as the reply for requests that return nothing, since a null
            // reply would fail in setResponse.
            setResponse(new object());
        }

        /// <summary>
        /// Sends datetime response to the client.
        /// </summary>
        /// <param name="time">Number of seconds since 1970.</param>
        public void setDatetimeResponse(int time)
        {
            setResponse(toNetTime(time));
        }

        /// <summary>
        /// Sends datetime array response to the client.
        /// </summary>
        /// <param name="time">Array of datetimes</param>
        public void setDatetimeArrayResponse(int[] time)
        {
            DateTime[] dtArr = new DateTime[time.Length];
            for (int i = 0; i < time.Length; i++)
            {
                dtArr[i] = toNetTime(time[i]);
            }
            setResponse(dtArr);
        }

        /// <summary>
        /// Sends color response to the client.
        /// </summary>
        /// <param name="color">BGR color</param>
        public void setColorResponse(int color)
        {
            setResponse(toNetColor(color));
        }

        /// <summary>
        /// Sends quote with bid and ask
        /// </summary>
        /// <param name="bid">Bid</param>
        /// <param name="ask">Ask</param>
        public void setQuoteResponse(double bid, double ask)
        {
            QuoteStruct quote = default(QuoteStruct);
            quote.Bid = bid;
            quote.Ask = ask;
            setResponse(quote);
        }

        /// <summary>
        /// Convert time to standard .net time format.
        /// </summary>
        /// <param name="time">Number of seconds</param>
        /// <returns></returns>
        public static DateTime toNetTime(int time)
        {
            // The epoch has DateTimeKind.Unspecified, so the result carries no time zone and is
            // returned as the raw value the terminal sent.
            DateTime epoch = new DateTime(1970, 1, 1);
            // Adds whole seconds as 10,000,000 ticks each; the long multiplier keeps the product
            // from overflowing int, e.g. 86400 gives 864,000,000,000 ticks, one day after the
            // epoch.
            return new DateTime(epoch.Ticks + time * 10000000L);
        }

        /// <summary>
        /// Convert color from BGR to standart format.
        /// </summary>
        /// <param name="color">BGR color</param>
        /// <returns></returns>
        public static Color toNetColor(int color)
        {
            // FromArgb(int) reads the value as 0xAARRGGBB, so a BGR value lands with blue in the R
            // slot and red in the B slot.
            Color dotNetColor = Color.FromArgb(color);
            // Swapping B and R restores the real channels, and the three-argument overload forces
            // alpha to 255. Example: 0x0000FF (red in BGR) gives R=255, G=0, B=0.
            return Color.FromArgb(dotNetColor.B, dotNetColor.G, dotNetColor.R);
        }
    }
}
