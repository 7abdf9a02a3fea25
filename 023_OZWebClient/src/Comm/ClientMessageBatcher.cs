/*
 * Queues outgoing messages for one client connection and sends them as a batch, either when a
 * one-shot timer fires or on demand. The first message added to an empty queue arms the timer,
 * whose callback invokes the owner-supplied handler. SendQueuedMessages hands the whole queue to a
 * ClientMessageSender and clears it.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace OZWebClient.Comm
{

public class ClientMessageBatcher : IDisposable
{
    public ClientMessageBatcher(string in_connectionId,
                                UInt32 in_messageBatchesPerSecond,
                                Action in_queuedMessagesHandler)
    {
        if (in_connectionId == null)
        {
            throw new ArgumentNullException("in_connectionId");
        }

        if (in_queuedMessagesHandler == null)
        {
            throw new ArgumentNullException("in_queuedMessagesHandler");
        }

        m_sender = new ClientMessageSender(in_connectionId);

        m_sendMessagesTimer = new Timer(delegate (Object obj)
            {
                in_queuedMessagesHandler();
            });

        // Integer division gives the period: 10 batches per second gives 100 ms, 0 is raised to 1
        // and gives 1000 ms, and 5000 gives 0, which is raised to 1 ms.
        m_messageBatchPeriodMs = Math.Max((1000 / Math.Max(in_messageBatchesPerSecond, 1)), 1);
    }

    public void SendMessage(object in_message)
    {
        m_queuedMessages.Add(in_message);

        try
        {
            // Only the message that makes the queue non-empty starts the timer, with an infinite
            // period so it fires once. If arming fails, the message just added is removed again.
            if (m_queuedMessages.Count == 1)
            {
                m_sendMessagesTimer.Change(m_messageBatchPeriodMs, Timeout.Infinite);
            }
        }
        catch (Exception)
        {
            m_queuedMessages.RemoveAt(m_queuedMessages.Count - 1);
            throw;
        }
    }

    public Task SendMessageImmediate(object in_message)
    {
        m_queuedMessages.Add(in_message);

        try
        {
            // Messages queued earlier go out in the same batch, ahead of this one.
            return SendQueuedMessages();
        }
        catch (Exception)
        {
            m_queuedMessages.RemoveAt(m_queuedMessages.Count - 1);
            throw;
        }
    }

    public Task SendQueuedMessages()
    {
        // An empty queue sends nothing and returns null, as when a flush comes after an immediate
        // send already emptied it.
        if (m_queuedMessages.Count <= 0)
        {
            return null;
        }

        Task sendTask = m_sender.SendMessageBatch(m_queuedMessages);

        m_queuedMessages.Clear();

        return sendTask;
    }

    public void Dispose()
    {
        //
        // Dispose of any queued messages.
        //

        m_queuedMessages.Clear();

        if (m_sendMessagesTimer != null)
        {
            m_sendMessagesTimer.Dispose();
            m_sendMessagesTimer = null;
        }
    }

    private ClientMessageSender m_sender;
    private UInt32 m_messageBatchPeriodMs;

    private List<object> m_queuedMessages = new List<object>();
    private Timer m_sendMessagesTimer;
}

} // namespace OZWebClient.Comm
