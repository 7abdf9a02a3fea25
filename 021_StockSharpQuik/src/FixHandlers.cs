/*
 * Connects QuickFIX FIX 4.2 sessions to StockSharp logging and trading. The log factory builds one
 * FixSessionLog per session and registers it with the LogManager, so session traffic is written as
 * info messages. TraderMessageRouter receives decoded messages and passes each to the matching
 * Process method of the FixTrader it was built with. The extension helpers parse order ids, turn
 * UTC timestamps into local time, build security ids and issue sequential order and request ids.
 */
using System;

using QuickFix;
using QuickFix.FIX42;

using Ecng.Common;

using StockSharp.Algo;
using StockSharp.BusinessEntities;
using StockSharp.Logging;
using StockSharp.Quik;

[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("StockSharpQuik.Tests")]

/// <summary>
/// Writes incoming, outgoing and event text as info messages, each prefixed with the session id;
/// Clear and Dispose do nothing.
/// </summary>
internal sealed class FixSessionLog : BaseLogReceiver<QuickFix.Logger.ILog>, QuickFix.Logger.ILog
{
	private readonly SessionID _sessionId;

	public FixSessionLog(SessionID sessionId)
	{
		if (sessionId == null)
			throw new ArgumentNullException(nameof(sessionId));

		_sessionId = sessionId;
	}

	void QuickFix.Logger.ILog.Clear()
	{
	}

	void QuickFix.Logger.ILog.OnIncoming(string value)
	{
		this.AddInfoLog("({0}) {1}", _sessionId, value);
	}

	void QuickFix.Logger.ILog.OnOutgoing(string value)
	{
		this.AddInfoLog("({0}) {1}", _sessionId, value);
	}

	void QuickFix.Logger.ILog.OnEvent(string value)
	{
		this.AddInfoLog("({0}) {1}", _sessionId, value);
	}

	void IDisposable.Dispose()
	{
	}
}

internal sealed class TraderMessageRouter : MessageCracker
{
	private readonly FixTrader _trader;

	public TraderMessageRouter(FixTrader trader)
	{
		if (trader == null)
			throw new ArgumentNullException(nameof(trader));

		_trader = trader;
	}

	public void OnMessage(MarketDataSnapshotFullRefresh message, SessionID sessionId)
	{
		_trader.ProcessMarketDataSnapshot(message);
	}

	public void OnMessage(MarketDataRequestReject message, SessionID sessionId)
	{
		_trader.ProcessMarketDataReject(message);
	}

	public void OnMessage(OrderCancelReject message, SessionID sessionId)
	{
		_trader.ProcessCancelReject(message);
	}

	public void OnMessage(ExecutionReport message, SessionID sessionId)
	{
		// ExecType uses the FIX codes: 0 new, 1 and 2 partial or full fill, 8 rejected, 4
		// canceled, 5 replaced, 6 pending cancel, E pending replace.
		var executionType = message.ExecType.getValue();

		switch (executionType)
		{
			case '0':
				_trader.ProcessOrderExecutionReport(message);
				break;
			case '1':
			case '2':
				_trader.ProcessTradeReport(message);
				break;
			case '8':
				_trader.ProcessOrderRejection(message);
				break;
			case '4':
				_trader.ProcessCancelConfirmation(message);
				break;
			// A replace runs both handlers, cancel confirmation first and then the order report.
			case '5':
				_trader.ProcessCancelConfirmation(message);
				_trader.ProcessOrderExecutionReport(message);
				break;
			// Pending states are dropped without notifying the trader.
			case '6':
			case 'E':
				break;
			// Any other code, such as 3 (done for day), throws out of the handler.
			default:
				throw new ArgumentOutOfRangeException(nameof(message), executionType, "Транзакция имеет неизвестный статус.");
		}
	}

	public void OnMessage(SecurityDefinition message, SessionID sessionId)
	{
		// QuickFIX group indices start at 1, so the loop runs from 1 to count inclusive; a count
		// of 0 processes nothing.
		var count = message.NoRelatedSym.getValue();

		for (var i = 1; i <= count; i++)
		{
			var group = message.GetGroup(i, QuickFix.Fields.Tags.NoRelatedSym);
			_trader.ProcessSecurityDefinition(group);
		}
	}
}

internal static class FixMessageExtensions
{
	public static long GetOrigClOrdIdNumber(this QuickFix.Fields.OrigClOrdID original)
	{
		return original.ToId();
	}

	public static long GetClOrdIdNumber(this QuickFix.Fields.ClOrdID original)
	{
		return original.ToId();
	}

	private static long ToId(this object original)
	{
		// Drops the "t_" prefix of the field text and parses the rest as a long; an id shorter than
		// two characters makes Substring throw, and a non-numeric remainder makes the conversion fail.
		return original.ToString().Substring(2).To<long>();
	}

	public static DateTime GetLocalDateTime(this Message message, int field)
	{
		// The stored time is taken as UTC and converted to the machine's local zone.
		return DateTime.SpecifyKind(message.GetDateTime(field), DateTimeKind.Utc).ToLocalTime();
	}

	public static DateTime GetSendingTime(this Message message)
	{
		// Tag 52 is SendingTime, read from the header rather than the body.
		return DateTime.SpecifyKind(message.Header.GetDateTime(52), DateTimeKind.Utc).ToLocalTime();
	}

	public static string GenerateSecurityId(this Message msg, FixTrader trader)
	{
		// Tags 48 and 100 are SecurityID and ExDestination; no board is passed.
		return trader.SecurityIdGenerator.GenerateId(msg.GetString(48), msg.GetString(100), (ExchangeBoard)null);
	}

	public static string GenerateGroupSecurityId(this Group msg, FixTrader trader)
	{
		// In a group, tags 309 and 308 are the underlying security id and exchange.
		return trader.SecurityIdGenerator.GenerateId(msg.GetString(309), msg.GetString(308), (ExchangeBoard)null);
	}

	/// <summary>
	/// Both counters start at the milliseconds elapsed since local midnight, so ids from one run
	/// are unlikely to repeat those of an earlier run the same day. The increments are atomic, so
	/// concurrent callers get distinct values.
	/// </summary>
	private static long _op = (int)DateTime.Now.TimeOfDay.TotalMilliseconds;
	private static long _pr = (int)DateTime.Now.TimeOfDay.TotalMilliseconds;

	public static string NextOrderId()
	{
		// Increment returns the new value, so subtracting 1 yields the value before it. For a
		// start at noon, 43200000, the first call returns "43200000" and the next returns
		// "43200001".
		return (System.Threading.Interlocked.Increment(ref _op) - 1).ToString();
	}

	public static string NextRequestId()
	{
		return (System.Threading.Interlocked.Increment(ref _pr) - 1).ToString();
	}
}

namespace StockSharp.Quik
{
	[System.CLSCompliant(false)]
	public class FixLogFactory : QuickFix.Logger.ILogFactory
	{
		public FixLogFactory(LogManager logManager)
		{
			if (logManager == null)
				throw new ArgumentNullException(nameof(logManager));

			_logManager = logManager;
		}

		private readonly LogManager _logManager;

		QuickFix.Logger.ILog QuickFix.Logger.ILogFactory.Create(SessionID sessionId)
		{
			var log = new FixSessionLog(sessionId);
			// Adding the log to Sources lets the manager receive its messages.
			_logManager.Sources.Add(log);
			return log;
		}

		QuickFix.Logger.ILog QuickFix.Logger.ILogFactory.CreateNonSessionLog()
		{
			// Messages not tied to a session are discarded.
			return new QuickFix.Logger.NullLog();
		}
	}
}
