// Stand-in for StockSharp.Logging and StockSharp.Licensing: the log receiver base part 004 derives from, and the licence check (which always refuses).
namespace StockSharp.Logging
{
	using System;

	using Ecng.Common;

	/// <summary>Keeps its messages and hands each on to its parent.</summary>
	public abstract partial class BaseLogReceiver : Disposable, ILogSource
	{
		public virtual string Name => GetType().Name;

		public ILogSource Parent { get; set; }

		public event Action<LogMessage> Log;

		public void RaiseLog(LogMessage message)
		{
			Log?.Invoke(message);
			(Parent as BaseLogReceiver)?.RaiseLog(message);
		}
	}

	public static partial class LoggingHelper
	{
		public static void AddDebugLog(this BaseLogReceiver receiver, string format, params object[] args)
			=> receiver.RaiseLog(new LogMessage(receiver, DateTime.Now, LogLevels.Debug, args.Length == 0 ? format : format.Put(args)));
	}
}

namespace StockSharp.Licensing
{
	/// <summary>Stand-in for the licence check: there is no licence here, so every component is refused.</summary>
	public static partial class LicenseHelper
	{
		public static string ValidateLicense(string component) => "No licence for " + component + ".";
	}
}
