/*
 * Bridges one web client connection to a router endpoint. Raw JSON from the client is parsed into
 * MessageData, put back into id order by IncomingMessageSorter, then dispatched under a
 * per-connection lock to a ClientConnectionEndpoint that the first Initialize message creates.
 * Outgoing notices (synchronization, remote router changes, errors) are queued on a
 * ClientMessageBatcher, whose periodic callback flushes them. Any failure while handling a
 * message, sending, or reading endpoint messages disposes the connection. A gap in incoming ids
 * left unfilled past the configured timeout does the same after queuing an error message.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Threading;
using Newtonsoft.Json.Linq;
using VALNOLIN.Comm;
using OZWebClient.Impl;
using static OZWebClient.Impl.ErrorCodes;

namespace OZWebClient.Comm
{
    /// <summary>
    /// Thrown for client protocol violations while a message is being handled; ClientMessage is
    /// built from the error code, not from the exception message, and the connection id travels
    /// with it.
    /// </summary>
    public class ClientStateException: Exception
    {
        public ClientStateException(string in_connectionId, ErrorCodes.ErrorCodeInfo in_errorCode, string in_message):
            base(in_message)
        {
            ConnectionId = in_connectionId;
            ErrorCode = in_errorCode;
        }

        public ClientStateException(string in_connectionId, ErrorCodes.ErrorCodeInfo in_errorCode, string in_message, Exception in_innerException):
            base(in_message, in_innerException)
        {
            ConnectionId = in_connectionId;
            ErrorCode = in_errorCode;
        }

        public override string ToString()
        {
            // Puts the connection id ahead of the usual exception text so logged traces can be
            // tied to one connection.
            return "Connection ID: " + ConnectionId + "\n" + base.ToString();
        }

        public string ClientMessage { get { return ErrorCode.ToGenericString(); } }
        public string ConnectionId { get; private set; }
        public ErrorCodes.ErrorCodeInfo ErrorCode { get; private set; }
    }

    public class ClientConnectionSettings
    {
        /// <summary>
        /// Handed to IncomingMessageSorter: how long, in milliseconds, a gap in client message ids
        /// may stay unfilled before the connection is dropped (10000 = 10 s).
        /// </summary>
        public uint LostMessageTimeoutPeriodMs = 10000;
        /// <summary>
        /// Handed to ClientMessageBatcher along with the flush callback.
        /// </summary>
        public uint MessageBatchesPerSecond = 8;
    }

    /// <summary>
    /// Identity of the connected user; ClientConnection turns the name, full name, email and group
    /// names into binding metadata.
    /// </summary>
    public class ClientUserInfo
    {
        public Guid UserId;
        public string UserName;
        public string FullName;
        public string Email;
        public ClientUserGroupInfo[] Groups;

        public ClientUserInfo(Guid in_userId, string in_userName, string in_fullName, string in_email, ClientUserGroupInfo[] in_groups)
        {
            UserId = in_userId;
            UserName = in_userName;
            FullName = in_fullName;
            Email = in_email;
            Groups = in_groups;
        }

        public class ClientUserGroupInfo
        {
            public Guid GroupId;
            public string GroupName;
            public ClientUserGroupInfo(Guid in_groupId, string in_groupName)
            {
                GroupId = in_groupId;
                GroupName = in_groupName;
            }
        }
    }

    /// <summary>
    /// Parses the client envelope {"message_id": n, "message": {"type": ..., "data": ...}}; a
    /// missing or mistyped message_id, message or type makes the constructor throw, while a missing
    /// data just leaves Data null.
    /// </summary>
    public class MessageData
    {
        public MessageData(string in_rawData)
        {
            JObject container = JObject.Parse(in_rawData);
            JToken message = container["message"];

            MessageId = (uint)container["message_id"];

            // The type token is converted to the ClientMessageType enum, so an unknown type name
            // fails here rather than at dispatch.
            Type = message["type"].ToObject<ClientMessageType>();
            Data = message["data"];
        }

        public uint MessageId { get; private set; }
        public ClientMessageType Type { get; private set; }
        public JToken Data { get; private set; }
    }

    /// <summary>
    /// Restores send order of client messages by id, starting at 0, buffering early arrivals and
    /// firing the timeout handler on a thread-pool timer if a gap stays open; it has no locking of
    /// its own, so calls must be serialized by the caller.
    /// </summary>
    public class IncomingMessageSorter: IDisposable
    {
        public IncomingMessageSorter(uint in_timeoutMs, Action in_timeoutHandler)
        {
            if(in_timeoutHandler == null) { throw new ArgumentNullException(nameof(in_timeoutHandler)); }
            m_timeoutMs = in_timeoutMs;
            m_timeoutHandler = in_timeoutHandler;
        }

        /// <summary>
        /// Returns the run of messages that are now deliverable in order. Example with next id 0:
        /// receiving 2 buffers it, starts the timer and returns nothing; receiving 0 returns [0],
        /// moves next to 1 and restarts the timer since 2 is still waiting; receiving 1 returns [1,
        /// 2], moves next to 3 and leaves no timer.
        /// </summary>
        public IEnumerable<MessageData> ProcessMessages(MessageData in_message)
        {
            // Ids already delivered or already buffered are rejected; ClientConnection treats the
            // exception as fatal and disposes the connection.
            if(in_message.MessageId < m_nextMessageId || m_unorderedMessages.ContainsKey(in_message.MessageId))
            {
                throw new ArgumentException("Message " + in_message.MessageId + " has already been received.", nameof(in_message));
            }

            if(in_message.MessageId != m_nextMessageId)
            {
                m_unorderedMessages.Add(in_message.MessageId, in_message);
                // Period -1 makes the timer one-shot; it is only started when none is running, so
                // the timeout counts from the first open gap, not from the latest early arrival.
                if(m_timeoutTimer == null) { m_timeoutTimer = new Timer((object obj) => { m_timeoutHandler(); }, null, m_timeoutMs, -1); }
                return Enumerable.Empty<MessageData>();
            }

            // The expected id arrived, so the pending gap is closed and its timer cancelled before
            // draining.
            if(m_timeoutTimer != null)
            {
                m_timeoutTimer.Dispose();
                m_timeoutTimer = null;
            }

            var messages = new List<MessageData>{in_message};
            ++m_nextMessageId;
            MessageData nextMessage;
            while(m_unorderedMessages.TryGetValue(m_nextMessageId, out nextMessage))
            {
                messages.Add(nextMessage);
                m_unorderedMessages.Remove(m_nextMessageId);
                ++m_nextMessageId;
            }
            // Gaps remain further ahead, so a fresh full timeout starts now.
            if(m_unorderedMessages.Count > 0) { m_timeoutTimer = new Timer((object obj) => { m_timeoutHandler(); }, null, m_timeoutMs, -1); }
            return messages;
        }

        public void Dispose()
        {
            if(m_timeoutTimer != null)
            {
                m_timeoutTimer.Dispose();
                m_timeoutTimer = null;
            }
        }

        private Dictionary<uint, MessageData> m_unorderedMessages = new Dictionary<uint, MessageData>();
        private Action m_timeoutHandler;
        private Timer m_timeoutTimer;
        private uint m_timeoutMs;
        /// <summary>
        /// Starts at 0, so the client's first message must carry id 0 or everything waits in the
        /// buffer.
        /// </summary>
        private uint m_nextMessageId;
    }

    public class ClientConnection: IDisposable
    {
        /// <summary>
        /// Builds the user metadata, creates the batcher and sorter, queues a Synchronized message
        /// carrying the remote router state, and only then registers with the tracker.
        /// </summary>
        public ClientConnection(ConnectionTracker in_connectionTracker, string in_connectionId, Router in_router, IDictionary<string, RouterConnectionState> in_remoteRouterState, ClientConnectionSettings in_settings, ClientUserInfo in_clientUserInfo)
        {
            if(in_connectionId == null) { throw new ArgumentNullException(nameof(in_connectionId)); }
            if(in_router == null) { throw new ArgumentNullException(nameof(in_router)); }
            if(in_connectionTracker == null) { throw new ArgumentNullException(nameof(in_connectionTracker)); }
            if(in_remoteRouterState == null) { throw new ArgumentNullException(nameof(in_remoteRouterState)); }
            if(in_clientUserInfo == null) { throw new ArgumentNullException(nameof(in_clientUserInfo)); }
            m_clientUserInfo = in_clientUserInfo;
            // Each metadata value is UTF-8 with a trailing NUL byte.
            m_bridgeBindingMetadata.Add("UserName", Encoding.UTF8.GetBytes(m_clientUserInfo.UserName + '\0'));
            m_bridgeBindingMetadata.Add("FullName", Encoding.UTF8.GetBytes(m_clientUserInfo.FullName + '\0'));
            m_bridgeBindingMetadata.Add("Email", Encoding.UTF8.GetBytes(m_clientUserInfo.Email + '\0'));
            // Group names are concatenated, each NUL-terminated, e.g. groups "a" and "b" give
            // "a\0b\0"; no groups give an empty array.
            m_bridgeBindingMetadata.Add("Groups", Encoding.UTF8.GetBytes(String.Concat(m_clientUserInfo.Groups.Select(g => g.GroupName + '\0'))));

            m_settings = in_settings;
            m_connectionId = in_connectionId;
            m_webClient = new ClientMessageBatcher(in_connectionId, m_settings.MessageBatchesPerSecond, OnSendQueuedMessages);
            m_bridgeRouter = in_router;
            m_connectionTracker = in_connectionTracker;
            m_messageFromWebClientSorter = new IncomingMessageSorter(m_settings.LostMessageTimeoutPeriodMs, OnLostMessageTimeout);

            m_webClient.SendMessage(new ServerSynchronizedMessage(in_remoteRouterState));
            m_connectionTracker.RegisterConnection(m_connectionId, this);
        }

        /// <summary>
        /// Called when the web client transport goes away; disposes under the lock so it cannot
        /// interleave with a message being handled.
        /// </summary>
        public void OnDisconnected()
        {
            lock(m_connectionMutex)
            {
                Dispose();
            }
        }

        /// <summary>
        /// Sorter timeout callback: queues an error for the client and disposes the connection even
        /// if queuing fails.
        /// </summary>
        private void OnLostMessageTimeout()
        {
            lock(m_connectionMutex)
            {
                try
                {
                    Trace.WriteLine("Connection '" + m_connectionId + "' lost an incoming message, stopping connection.");
                    m_webClient.SendMessage(new ServerErrorMessage(LostMessageClientError.ToGenericString()));
                }
                catch (Exception ex)
                {
                    Trace.WriteLine("Connection '" + m_connectionId + "' failed to stop connection:\n" + ex.ToString());
                }
                Dispose();
            }
        }

        /// <summary>
        /// Batcher's periodic callback; a send failure ends the connection.
        /// </summary>
        private void OnSendQueuedMessages()
        {
            lock(m_connectionMutex)
            {
                try
                {
                    m_webClient.SendQueuedMessages();
                }
                catch (Exception ex)
                {
                    Trace.WriteLine("Connection '" + m_connectionId + "' failed to send queued messages:\n" + ex.ToString());
                    Dispose();
                }
            }
        }

        /// <summary>
        /// This and the two handlers below forward remote router events to the client as messages;
        /// a failure to queue one disposes the connection.
        /// </summary>
        public void OnRouterConnectionCreated(string in_remoteRouterName)
        {
            lock(m_connectionMutex)
            {
                try
                {
                    m_webClient.SendMessage(new ServerRemoteRouterConnectionCreated(in_remoteRouterName));
                }
                catch (Exception ex)
                {
                    Trace.WriteLine("Connection '" + m_connectionId + "' failed to send ServerRemoteRouterConnectionCreated:\n" + ex.ToString());
                    Dispose();
                }
            }
        }

        public void OnRouterConnectionDestroyed(string in_remoteRouterName)
        {
            lock(m_connectionMutex)
            {
                try
                {
                    m_webClient.SendMessage(new ServerRemoteRouterConnectionDestroyed(in_remoteRouterName));
                }
                catch (Exception ex)
                {
                    Trace.WriteLine("Connection '" + m_connectionId + "' failed to send ServerRemoteRouterConnectionDestroyed:\n" + ex.ToString());
                    Dispose();
                }
            }
        }

        public void OnRouterConnectionStateChanged(string in_remoteRouterName, RouterConnectionState in_state)
        {
            lock(m_connectionMutex)
            {
                try
                {
                    m_webClient.SendMessage(new ServerRemoteRouterConnectionStateChanged(in_remoteRouterName, in_state));
                }
                catch (Exception ex)
                {
                    Trace.WriteLine("Connection '" + m_connectionId + "' failed to send ServerRemoteRouterConnectionStateChanged:\n" + ex.ToString());
                    Dispose();
                }
            }
        }


        /// <summary>
        /// Parsing runs outside the lock; a parse failure is kept and raised inside the lock, after
        /// the disposed check, as a DataParseClientError ClientStateException.
        /// </summary>
        public void OnReceivedFromWebClient(string in_data)
        {
            MessageData message = null;
            Exception dataParseException = null;
            try
            {
                message = new MessageData(in_data);
            }
            catch(Exception ex)
            {
                dataParseException = ex;
            }

            lock(m_connectionMutex)
            {
                // Messages arriving after disposal are dropped without an exception.
                if(m_disposed)
                {
                    Trace.WriteLine("Connection '" + m_connectionId + "' has already been destoyed, ignoring message.");
                    return;
                }
                try
                {
                    if(dataParseException != null) { throw new ClientStateException(m_connectionId, DataParseClientError, "Failed to parse message data.", dataParseException); }

                    // Yields zero, one or several messages depending on how many ids the arrival
                    // makes contiguous.
                    var processedMessages = m_messageFromWebClientSorter.ProcessMessages(message);
                    foreach(var mess in processedMessages)
                    {
                        Trace.WriteLine("Processing message " + mess.MessageId);
                        // Initialize creates the endpoint, starts asynchronous endpoint reads,
                        // then binds every binding it lists with the user metadata; a second
                        // Initialize is a protocol error.
                        if(mess.Type == ClientMessageType.Initialize)
                        {
                            if(m_bridgeEndpoint != null) { throw new ClientStateException(m_connectionId, AlreadyInitializedClientError, "Client is already initialized."); }
                            Trace.WriteLine("Connection '" + m_connectionId + "' initializing.");
                            m_bridgeEndpoint = new ClientConnectionEndpoint(m_webClient, m_connectionId, m_bridgeRouter, m_clientUserInfo);
                            m_bridgeEndpoint.AsyncReadMessages(OnEndpointMessagesAvailable);
                            var initializationMessage = mess.Data.ToObject<ClientFullUpdateMessage>();
                            foreach(var binding in initializationMessage.bindings)
                            {
                                m_bridgeEndpoint.Bind(binding.binding_id, binding.address, binding.connection_filter, m_bridgeBindingMetadata);
                            }
                            // Skips the type dispatch below, which is only for messages after
                            // initialization.
                            continue;
                        }
                        else
                        {
                            // Every other message type needs an endpoint, so it is rejected until
                            // Initialize has been processed.
                            if(m_bridgeEndpoint == null) { throw new ClientStateException(m_connectionId, UninitializedClientError, "Client is not initialized."); }
                            switch(mess.Type)
                            {
                            case ClientMessageType.Bind:
                                var bind_message = mess.Data.ToObject<ClientBindMessage>();
                                m_bridgeEndpoint.Bind(bind_message.binding_id, bind_message.address, bind_message.connection_filter, m_bridgeBindingMetadata);
                                break;

                            case ClientMessageType.Unbind:
                                var unbind_message = mess.Data.ToObject<ClientUnbindMessage>();
                                m_bridgeEndpoint.Unbind(unbind_message.binding_id);
                                break;

                            case ClientMessageType.EnableSocket:
                                var enable_message = mess.Data.ToObject<ClientEnableSocketMessage>();
                                m_bridgeEndpoint.EnableSocket(enable_message.socket_id);
                                break;

                            case ClientMessageType.DisableSocket:
                                var disable_message = mess.Data.ToObject<ClientDisableSocketMessage>();
                                m_bridgeEndpoint.DisableSocket(disable_message.socket_id);
                                break;

                            case ClientMessageType.PostMessage:
                                var post_message = mess.Data.ToObject<ClientPostMessageMessage>();
                                m_bridgeEndpoint.PostMessage(post_message.socket_id, post_message.data);
                                break;

                            default: throw new ClientStateException(m_connectionId, InvalidDataClientError, "Unexpected client message type.");
                            }
                        }
                    }
                }
                catch(Exception)
                {
                    Dispose();
                    throw;
                }
            }
        }

        /// <summary>
        /// Callback from the endpoint's asynchronous read; after handling available messages it
        /// re-arms itself, so reads continue until an error or disposal.
        /// </summary>
        private void OnEndpointMessagesAvailable()
        {
            lock(m_connectionMutex)
            {
                // Dispose nulls the endpoint, so a callback that fires late finds null and stops
                // here.
                if(m_bridgeEndpoint == null) { Trace.WriteLine("Connection '" + m_connectionId + "' ignoring endpoint messages as communicator has been destroyed."); return; }
                try
                {
                    m_bridgeEndpoint.ReadEndpointMessages();
                    m_bridgeEndpoint.AsyncReadMessages(OnEndpointMessagesAvailable);
                }
                catch(Exception ex)
                {
                    Trace.WriteLine("Connection '" + m_connectionId + "' failed to read endpoint messages: '" + ex.ToString());
                    Dispose();
                }
            }
        }

        /// <summary>
        /// Idempotent through m_disposed; internal callers invoke it while holding
        /// m_connectionMutex. Tears down the batcher, the sorter (stopping its timer), the tracker
        /// registration and the endpoint, in that order.
        /// </summary>
        public void Dispose()
        {
            if(!m_disposed)
            {
                m_webClient.Dispose();
                if(m_messageFromWebClientSorter != null)
                {
                    m_messageFromWebClientSorter.Dispose();
                    m_messageFromWebClientSorter = null;
                }

                if(m_connectionTracker != null)
                {
                    m_connectionTracker.UnregisterConnection(m_connectionId);
                    m_connectionTracker = null;
                }

                if(m_bridgeEndpoint != null)
                {
                    m_bridgeEndpoint.Dispose();
                    m_bridgeEndpoint = null;
                }

                m_disposed = true;
            }
        }

        /// <summary>
        /// Null before Initialize or after disposal, when there is no endpoint.
        /// </summary>
        public ClientConnectionDebugInfo DebugInfo { get { lock(m_connectionMutex) { return (m_bridgeEndpoint == null) ? null : m_bridgeEndpoint.DebugInfo; } } }

        private string m_connectionId;
        private Router m_bridgeRouter;
        private ConnectionTracker m_connectionTracker;
        private ClientMessageBatcher m_webClient;
        /// <summary>
        /// Built once in the constructor and passed to every Bind.
        /// </summary>
        private Dictionary<string, byte[]> m_bridgeBindingMetadata = new Dictionary<string, byte[]>();
        private ClientConnectionSettings m_settings;
        private IncomingMessageSorter m_messageFromWebClientSorter;
        private ClientConnectionEndpoint m_bridgeEndpoint;
        private ClientUserInfo m_clientUserInfo;
        private bool m_disposed;
        /// <summary>
        /// Serializes everything that can touch the connection: client messages, timer callbacks,
        /// router events and endpoint reads.
        /// </summary>
        private object m_connectionMutex = new object();
    }
}
