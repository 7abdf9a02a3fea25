namespace StockSharp.Micex.Native.Transactions
{
	/// <summary>
	/// Транзакция передачи сообщения.
	/// </summary>
	public class MessageSend : BaseTransaction
	{
		/// <summary>
		/// Useridto and Firmidto are independent. This class does not require either one or check
		/// that they match.
		/// </summary>
		private string _userIdTo;

		/// <summary>
		/// Идентификатор участника, которому адресовано сообщение.
		/// </summary>
		public string Useridto
		{
			get { return _userIdTo; }
			set { _userIdTo = value; }
		}

		private string _firmIdTo;

		/// <summary>
		/// Идентификатор фирмы, которой адресовано сообщение. 
		/// </summary>
		public string Firmidto
		{
			get { return _firmIdTo; }
			set { _firmIdTo = value; }
		}

		/// <summary>
		/// Null leaves the urgency unset rather than picking a default Urgencys member.
		/// </summary>
		private Urgencys? _urgency;

		/// <summary>
		/// Тип срочности сообщения. 
		/// </summary>
		public Urgencys? Urgency
		{
			get { return _urgency; }
			set { _urgency = value; }
		}

		private string _message;

		/// <summary>
		/// Поле информационного сообщения.
		/// </summary>
		public string Message
		{
			get { return _message; }
			set { _message = value; }
		}

		/// <summary>
		/// Название транзакции.
		/// </summary>
		public override string Name
		{
			// The fixed transaction name does not change if the class is renamed.
			get { return "MessageSend"; }
		}
	}
}
