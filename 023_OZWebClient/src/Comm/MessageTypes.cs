namespace OZWebClient.Comm
{
    /// <summary>
    /// The "type" of each message sent to the browser; Error is 0, the value ServerErrorMessage leaves in place.
    /// </summary>
    public enum ServerMessageType
    {
        Error,
        Synchronized,
        Data,
        ConnectionAvailable,
        ConnectionUnavailable,
        PeerSocketOpened,
        PeerSocketClosed,
        RemoteRouterConnectionCreated,
        RemoteRouterConnectionDestroyed,
        RemoteRouterConnectionStateChanged
    }

    /// <summary>
    /// The "type" of each message the browser sends.
    /// </summary>
    public enum ClientMessageType
    {
        Initialize,
        Bind,
        Unbind,
        EnableSocket,
        DisableSocket,
        PostMessage
    }
}
