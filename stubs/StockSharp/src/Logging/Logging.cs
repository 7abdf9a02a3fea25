// Stand-in for StockSharp.Logging: log sources, messages, listeners and the manager that joins them.
namespace StockSharp.Logging
{
	using System;
	using System.Collections.Generic;
	using System.Collections.ObjectModel;
	using System.Linq;

	/// <summary>
	/// Messages go from a source's Log event straight to each LogManager listener, one message per
	/// call, on the thread that logged; StockSharp's LogManager gathers them and flushes on a timer
	/// instead.
	/// </summary>
	public enum LogLevels
	{
		Debug,
		Info,
		Warning,
		Error,
	}

	public partial class LogMessage
	{
		public LogMessage(ILogSource source, DateTime time, LogLevels level, string message)
		{
			Source = source;
			Time = time;
			Level = level;
			Message = message;
		}

		public ILogSource Source { get; }
		public DateTime Time { get; }
		public LogLevels Level { get; }
		public string Message { get; }
	}

	public partial interface ILogSource
	{
		string Name { get; }
		event Action<LogMessage> Log;
	}

	public partial interface ILogReceiver : ILogSource
	{
		void AddLog(LogMessage message);
	}

	public partial interface ILogListener
	{
		void WriteMessages(IEnumerable<LogMessage> messages);
	}

	public abstract partial class BaseLogReceiver<T> : ILogReceiver
	{
		public virtual string Name => typeof(T).Name;

		public event Action<LogMessage> Log;

		public void AddLog(LogMessage message)
		{
			Log?.Invoke(message);
		}
	}

	public static partial class LoggingHelper
	{
		public static void AddInfoLog(this ILogReceiver receiver, string message, params object[] args)
		{
			receiver.AddLog(new LogMessage(receiver, DateTime.Now, LogLevels.Info, string.Format(message, args)));
		}
	}

	/// <summary>Hands the messages of its sources to its listeners.</summary>
	public partial class LogManager
	{
		public LogManager()
		{
			Sources = new SourceList(this);
		}

		public IList<ILogSource> Sources { get; }
		public IList<ILogListener> Listeners { get; } = new List<ILogListener>();

		private void Write(LogMessage message)
		{
			ILogListener[] listeners;
			lock (Listeners)
				listeners = Listeners.ToArray();
			foreach (var listener in listeners)
				listener.WriteMessages(new[] { message });
		}

		private sealed class SourceList : Collection<ILogSource>
		{
			private readonly LogManager _manager;

			public SourceList(LogManager manager)
			{
				_manager = manager;
			}

			protected override void InsertItem(int index, ILogSource item)
			{
				base.InsertItem(index, item);
				item.Log += _manager.Write;
			}

			protected override void RemoveItem(int index)
			{
				this[index].Log -= _manager.Write;
				base.RemoveItem(index);
			}
		}
	}
}
