// Stand-in for the FIX 4.2 message factory of QuickFIX/n's message package: QuickFIX/n's DefaultMessageFactory finds it
// in QuickFix.FIX42.dll and makes the typed messages that MessageCracker dispatches on; other types (the session's own) stay plain messages.
namespace QuickFix.FIX42
{
	using System;
	using System.Collections.Generic;

	using QuickFix.Fields;

	public class MessageFactory : IMessageFactory
	{
		/// <summary>
		/// Only these ten types become typed messages in this stub; QuickFIX/n's FIX 4.2 factory
		/// makes a typed class for every FIX 4.2 message type, Logon and Heartbeat included.
		/// </summary>
		private static readonly Dictionary<string, Func<QuickFix.Message>> Messages = new Dictionary<string, Func<QuickFix.Message>>
		{
			{ NewOrderSingle.MsgType, () => new NewOrderSingle() },
			{ OrderCancelRequest.MsgType, () => new OrderCancelRequest() },
			{ OrderCancelReplaceRequest.MsgType, () => new OrderCancelReplaceRequest() },
			{ MarketDataRequest.MsgType, () => new MarketDataRequest() },
			{ SecurityDefinitionRequest.MsgType, () => new SecurityDefinitionRequest() },
			{ ExecutionReport.MsgType, () => new ExecutionReport() },
			{ OrderCancelReject.MsgType, () => new OrderCancelReject() },
			{ MarketDataSnapshotFullRefresh.MsgType, () => new MarketDataSnapshotFullRefresh() },
			{ MarketDataRequestReject.MsgType, () => new MarketDataRequestReject() },
			{ SecurityDefinition.MsgType, () => new SecurityDefinition() },
		};

		public ICollection<string> GetSupportedBeginStrings()
		{
			return new[] { Fix42Message.BeginString };
		}

		public QuickFix.Message Create(string beginString, string msgType)
		{
			if (Messages.TryGetValue(msgType, out var create))
				return create();
			var message = new QuickFix.Message();
			message.Header.SetField(new MsgType(msgType));
			return message;
		}

		public QuickFix.Message Create(string beginString, ApplVerID applVerId, string msgType)
		{
			return Create(beginString, msgType);
		}

		public Group Create(string beginString, string msgType, int groupCounterTag)
		{
			return null;
		}
	}
}
