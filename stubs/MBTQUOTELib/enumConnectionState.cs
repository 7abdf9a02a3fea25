// Stand-in for MBTQUOTELib.enumConnectionState from the quote server's COM type library.
namespace MBTQUOTELib
{
    /// <summary>
    /// A server connection's state, as the connection manager reports it in OnHealthUpdate. The
    /// values come from the quote server's type library; part 005 only passes them through and
    /// names none, so none is declared here.
    /// </summary>
    public enum enumConnectionState
    {
    }
}
