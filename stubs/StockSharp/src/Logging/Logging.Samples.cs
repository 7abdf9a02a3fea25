// Stand-in for StockSharp.Logging's file listener: appends each message as a line to its file.
namespace StockSharp.Logging
{
	using System.Collections.Generic;
	using System.IO;
	using System.Linq;

	public class FileLogListener : ILogListener
	{
		public FileLogListener() : this("log.txt") { }

		public FileLogListener(string fileName) { FileName = fileName; }

		public string FileName { get; }

		public void WriteMessages(IEnumerable<LogMessage> messages)
		{
			lock (this)
				File.AppendAllLines(FileName, messages.Select(m => string.Join("\t", m.Time.ToString("yyyy-MM-dd HH:mm:ss.fff"), m.Level, m.Source.Name, m.Message)));
		}
	}
}

// Stand-in for the older StockSharp.Algo.Logging names (part 003): the same log manager, listener and helper.
namespace StockSharp.Algo.Logging
{
	using System;

	using StockSharp.Logging;

	public class LogManager : StockSharp.Logging.LogManager, IDisposable
	{
		/// <summary>Lets go of the sources and listeners.</summary>
		public void Dispose()
		{
			while (Sources.Count > 0)
				Sources.RemoveAt(0);
			Listeners.Clear();
		}
	}

	public class FileLogListener : StockSharp.Logging.FileLogListener
	{
		public FileLogListener() { }

		public FileLogListener(string fileName) : base(fileName) { }
	}

	public static class LoggingHelper
	{
		public static void AddInfoLog(this ILogReceiver receiver, string message, params object[] args) =>
			StockSharp.Logging.LoggingHelper.AddInfoLog(receiver, message, args);
	}
}
