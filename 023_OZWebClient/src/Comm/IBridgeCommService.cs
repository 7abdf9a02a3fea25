namespace OZWebClient.Comm
{
    /// <summary>
    /// The web client's link to the bridge.
    /// </summary>
    public interface IBridgeCommService
    {
        RESTConnection RESTConnection { get; }
    }
}
