// Stand-in for the DDE transport of Windows: how NDde's client and server find and talk to each other here.
using System;
using System.IO;

namespace NDde
{
    /// <summary>
    /// A registered service listens on a loopback TCP port and writes that port to the file
    /// &lt;dir&gt;/&lt;service&gt;.port, where dir is $NDDE_DIR or &lt;temp&gt;/ndde, so any process on
    /// this machine finds it by name. Messages are a command word followed by its fields, written
    /// with BinaryWriter: CONNECT topic, START item format, STOP item (client to server);
    /// REPLY ok, DATA item format bytes (server to client).
    /// </summary>
    internal static class Wire
    {
        internal const string Connect = "CONNECT", Start = "START", Stop = "STOP", Reply = "REPLY", Data = "DATA";

        internal static string PortFile(string service)
        {
            string dir = Environment.GetEnvironmentVariable("NDDE_DIR");
            if (string.IsNullOrEmpty(dir))
                dir = Path.Combine(Path.GetTempPath(), "ndde");
            Directory.CreateDirectory(dir);
            foreach (char c in Path.GetInvalidFileNameChars())
                service = service.Replace(c, '_');
            return Path.Combine(dir, service.ToUpperInvariant() + ".port");
        }

    }
}
