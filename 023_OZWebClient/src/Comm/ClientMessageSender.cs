/*
 * Sends a batch of messages to one SignalR connection through the global connection manager's
 * context for ProtocolContextPersistentConnection, tagging each batch with a sequence ID.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.AspNet.SignalR;

namespace OZWebClient.Comm
{

public class ClientMessageSender
{
    public ClientMessageSender(string in_connectionId)
    {
        if (in_connectionId == null)
        {
            throw new ArgumentNullException("in_connectionId");
        }

        m_connectionId = in_connectionId;
    }

    public Task SendMessageBatch(IEnumerable<object> in_messages)
    {
        var connectionContext =
            GlobalHost.ConnectionManager.GetConnectionContext<ProtocolContextPersistentConnection>();

        var sendTask = connectionContext.Connection.Send(
            m_connectionId,
            new ServerMessageDebugWrapper(m_currentMessageBatchId, in_messages));

        // Batch IDs start at 0 and rise by one per batch; in C#'s default unchecked context the
        // UInt32 wraps to 0 after its maximum.
        ++m_currentMessageBatchId;

        return sendTask;
    }

    private string m_connectionId;
    private UInt32 m_currentMessageBatchId = 0;
}

} // namespace OZWebClient.Comm
