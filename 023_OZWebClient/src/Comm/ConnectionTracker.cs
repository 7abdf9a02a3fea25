/*
 * Maps connection IDs to ClientConnection objects under one lock, so lookups, registration,
 * iteration and disposal from different threads are serialized.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace OZWebClient.Comm
{

public class ConnectionTracker : IDisposable
{
    public void RegisterConnection(string in_connectionId,
                                   ClientConnection in_connection)
    {
        if (in_connectionId == null)
        {
            throw new ArgumentNullException("in_connectionId");
        }

        if (in_connection == null)
        {
            throw new ArgumentNullException("in_connection");
        }

        lock (m_mutex)
        {
            // Dictionary.Add throws ArgumentException if the ID is already registered; the first
            // registration stays.
            m_connections.Add(in_connectionId, in_connection);
        }
    }

    public void UnregisterConnection(string in_connectionId)
    {
        if (in_connectionId == null)
        {
            throw new ArgumentNullException("in_connectionId");
        }

        lock (m_mutex)
        {
            // Removing an ID that is not registered does nothing.
            m_connections.Remove(in_connectionId);
        }
    }

    public ClientConnection GetConnection(string in_connectionId)
    {
        if (in_connectionId == null)
        {
            throw new ArgumentNullException("in_connectionId");
        }

        ClientConnection connection;

        lock (m_mutex)
        {
            return m_connections.TryGetValue(in_connectionId, out connection) ? connection : null;
        }
    }

    public void IterateConnections(Action<ClientConnection> in_callback)
    {
        lock (m_mutex)
        {
            // The callback runs while the lock is held, so it must not register or unregister
            // connections, which would change the dictionary during enumeration.
            foreach (var pair in m_connections)
            {
                in_callback.Invoke(pair.Value);
            }
        }
    }

    public ClientConnectionDebugInfo[] DebugInfo
    {
        get
        {
            lock (m_mutex)
            {
                // Connections whose DebugInfo is null are left out of the result.
                return m_connections
                    .Select(conn => conn.Value.DebugInfo)
                    .Where(info => info != null)
                    .ToArray();
            }
        }
    }

    public void Dispose()
    {
        lock (m_mutex)
        {
            if (m_connections != null)
            {
                // A fresh empty dictionary is installed before disposing, so the loop runs over
                // the detached one. Any register or unregister made while a connection disposes
                // goes to the new dictionary.
                var connections = m_connections;
                m_connections = new Dictionary<string,ClientConnection>();

                foreach (var connection in connections)
                {
                    connection.Value.Dispose();
                }
            }
        }
    }

    private Dictionary<string, ClientConnection> m_connections
        = new Dictionary<string, ClientConnection>();
    private readonly object m_mutex = new object();
}

} // namespace OZWebClient.Comm
