/*
 * Holds server and session details as a plain settable object with no logic, so each property
 * keeps its type's default, such as null or zero, until a caller assigns it.
 */
namespace StockSharp.Micex.Native
{
	using System;
	using System.Net;

	public class ServerInfo
	{
		public ServerInfo()
		{
		}

		public int ConnectedToMicex { get; set; }
		public int SessionId { get; set; }
		public string MicexServerName { get; set; }
		public Version Version { get; set; }
		public int BetaVersion { get; set; }
		public int DebugFlag { get; set; }
		public int TestFlag { get; set; }
		public TimeSpan StartTime { get; set; }
		public TimeSpan StopTime { get; set; }
		public int NextEvent { get; set; }
		public DateTime EventDate { get; set; }
		public string BoardsSelected { get; set; }
		public string UserId { get; set; }
		public string SystemId { get; set; }
		public IPAddress ServerIp { get; set; }
	}
}
