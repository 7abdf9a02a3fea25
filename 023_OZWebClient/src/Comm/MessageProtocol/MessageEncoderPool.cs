/*
 * Keeps released MessageEncoders on a locked stack for reuse and creates a new one when the stack
 * is empty.
 */
using System;
using System.Collections.Generic;

namespace OZWebClient.Comm.MessageProtocol
{

public class MessageEncoderPool : IDisposable
{
    public void Dispose()
    {
        foreach (var encoder in m_pool)
        {
            encoder.Dispose();
        }
    }

    public MessageEncoder Acquire()
    {
        lock (m_lock)
        {
            if (m_pool.Count > 0)
            {
                return m_pool.Pop();
            }
        }

        return new MessageEncoder();
    }

    public void Release(MessageEncoder in_encoder)
    {
        // Reset runs before the encoder is pooled, so Acquire hands out an empty encoder; the
        // caller must not use it after releasing it.
        in_encoder.Reset();

        lock (m_lock)
        {
            m_pool.Push(in_encoder);
        }
    }

    private object m_lock = new object();
    private Stack<MessageEncoder> m_pool = new Stack<MessageEncoder>();
}

} // namespace OZWebClient.Comm.MessageProtocol
