// Stand-in for the QUIK FIX server (host program): starts the server on 127.0.0.1:<port> (default 19300) until killed.
namespace QuikFixServer
{
	using System;
	using System.Threading;

	public static class Program
	{
		public static void Main(string[] args)
		{
			var port = args.Length > 0 ? int.Parse(args[0]) : 19300;
			using (new Server(port))
			{
				Console.WriteLine("QUIK FIX server stand-in on 127.0.0.1:{0} ({1} -> {2})", port, Server.SenderCompId, Server.TargetCompId);
				Thread.Sleep(Timeout.Infinite);
			}
		}
	}
}
