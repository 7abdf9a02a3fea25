/*
 * Sends REST-style requests over a WebServerEndpoint connection and matches each reply to its
 * caller by a per-request Guid. Request encodes the message and records a RequestTask under the
 * lock. The message is posted at once if connected; otherwise OnConnect posts every unsent message
 * later. OnData decodes a reply, removes its entry and completes the caller's task. A timer checks
 * every second and completes any request older than 30 seconds with RequestTimeout. Whichever of
 * these removes an entry first is the one that completes it.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Collections.Generic;

using OZWebClient.Comm.MessageProtocol;
using OZWebClient.Comm.RESTProtocol;

namespace OZWebClient.Comm
{
    public class RESTConnection : WebServerEndpoint.Connection, IDisposable
    {
        /// <summary>
        /// This lock guards m_outstandingRequests and each task's PendingMessageData. Those are
        /// touched from callers, from endpoint callbacks and from the timer thread.
        /// </summary>
        private object m_lock = new object();
        private Dictionary<Guid, RequestTask> m_outstandingRequests = new Dictionary<Guid, RequestTask>();
        private Timer m_checkExpiredTimer;
        /// <summary>
        /// The timeout is measured from StartTime, so time spent waiting for a connection counts
        /// toward it.
        /// </summary>
        private const int g_BridgeResponseTimeoutMS = 30000;

        public class Response
        {
            public System.Net.HttpStatusCode StatusCode;
            public string Body;

            public Response(System.Net.HttpStatusCode in_statusCode)
            {
                StatusCode = in_statusCode;
            }

            public Response(ResponseMessage in_message)
            {                
                StatusCode = in_message.StatusCode;
                Body = in_message.Body;
            }
        }

        private class RequestTask : TaskCompletionSource<Response>
        {
            public readonly DateTime StartTime; // when the request was started, not when it was sent out
            public byte[] PendingMessageData { get; set; } // Pending message data that will be sent out immediately when a connection opens

            public RequestTask(DateTime in_startTime, byte[] in_pendingMessageData)
            {
                StartTime = in_startTime;
                PendingMessageData = in_pendingMessageData;
            }
        }

        public RESTConnection()
        {
            // With a due time of 0 the first check runs right away, then every 1000 ms on a
            // thread-pool thread.
            m_checkExpiredTimer = new Timer(CheckForExpiredRequests, null, 0, 1000);
        }

        public override void Dispose()
        {
            m_checkExpiredTimer.Dispose();
            base.Dispose();
        }

        public Task<Response> Request(string in_method, string in_queryPath, string in_queryBody)
        {
            Guid requestId = Guid.NewGuid();
            RequestTask task;
            {
                // The encoder is borrowed from the bound server's pool, so the connection must be
                // bound before Request is called. The bytes are copied out with ToArray before the
                // encoder is returned.
                var encoder = AcquireMessageEncoder();
                RequestMessage.Encode(encoder, requestId, in_method, in_queryPath, in_queryBody);
                byte[] data = encoder.ToArray();
                ReleaseMessageEncoder(encoder);

                task = new RequestTask(DateTime.Now, data);
            }

            lock (m_lock)
            {
                m_outstandingRequests[requestId] = task;

                // Posted under the lock that OnConnect holds, so the request goes out once, here or there.
                if (IsConnected)
                {
                    PostRequestMessageToBridge(task);
                }
            }

            return task.Task;
        }

        private void PostRequestMessageToBridge(RequestTask in_task)
        {
            System.Diagnostics.Trace.Assert(in_task.PendingMessageData != null);

            PostData(in_task.PendingMessageData);
            // Clearing the data marks the request as sent, so OnConnect after a reconnect does not
            // post it a second time.
            in_task.PendingMessageData = null;
        }

        internal override void OnConnect(Guid in_socketId)
        {
            base.OnConnect(in_socketId);
            lock (m_lock)
            {
                // logic for sending outstanding requests
                foreach (var requestTask in m_outstandingRequests.Values)
                {
                    if (requestTask.PendingMessageData != null)
                    {
                        PostRequestMessageToBridge(requestTask);
                    }
                }
            }
        }

        public override void OnData(byte[] in_data)
        {
            // Decoding happens outside the lock; only the dictionary lookup and removal need it.
            var response = ResponseMessage.Decode(new MessageDecoder(in_data));
            RequestTask requestTask = null;
            lock (m_lock)
            {
                // A reply whose id is missing, for example one arriving after its request timed
                // out, falls through to the trace message below.
                if (m_outstandingRequests.TryGetValue(response.RequestId, out requestTask))
                {
                    m_outstandingRequests.Remove(response.RequestId);
                }
            }
            if (requestTask != null)
            {
                // The result is set outside the lock, so continuations of the caller's task do not
                // run while holding it.
                requestTask.TrySetResult(new Response(response));
            }
            else
            {
                System.Diagnostics.Trace.WriteLine("RESTConnection received response with unknown RequestId = " + response.RequestId);
            }
        }

        private void CheckForExpiredRequests(Object in_timerState)
        {
            // Expired entries are first collected and then removed, because the dictionary cannot
            // change while it is being enumerated. For example, a request started at 10:00:00.000
            // is expired by a check at 10:00:30.500, since 30500 ms is more than 30000 ms.
            var expiredList = new List<KeyValuePair<Guid, RequestTask>>();
            var now = DateTime.Now;
            lock (m_lock)
            {
                foreach (var keyValue in m_outstandingRequests)
                {
                    if ((now - keyValue.Value.StartTime).TotalMilliseconds > g_BridgeResponseTimeoutMS)
                    {
                        expiredList.Add(keyValue);
                    }
                }
                foreach (var keyValue in expiredList)
                {
                    m_outstandingRequests.Remove(keyValue.Key);
                }
            }

            foreach (var keyValue in expiredList)
            {
                // Completed outside the lock. TrySetResult does nothing if OnData already finished
                // this task.
                keyValue.Value.TrySetResult(new Response(System.Net.HttpStatusCode.RequestTimeout));
            }
        }
    }
}
