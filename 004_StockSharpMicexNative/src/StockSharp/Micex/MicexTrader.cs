namespace StockSharp.Micex
{
	using System.Collections.Generic;
	using System.Net;
	using System.Security;

	using Ecng.Collections;
	using Ecng.Common;
	using Ecng.ComponentModel;

	using StockSharp.Algo;
	using StockSharp.Micex.Native;
	using StockSharp.Messages;

	/// <summary>
	/// The connector, representing joint activity of <see cref="IConnector.Adapter"/> and several wrappers for storage access <see cref="Connector.MarketDataAdapter"/> (see <see cref="MarketDataStorageAdapter"/>).
	/// </summary>
	[Icon("Micex_logo.png")]
	public class MicexTrader : Connector
	{
		/// <summary>
		/// Every setting below lives on this adapter and the connector keeps no copies, so reads
		/// always reflect the adapter's current values.
		/// </summary>
		private readonly MicexMessageAdapter _adapter;

		/// <summary>
		/// Initializes a new instance of the <see cref="MicexTrader"/>.
		/// </summary>
		public MicexTrader()
		{
			// Shares the connector's transaction id generator, so ids issued by the adapter and by
			// the connector come from one sequence.
			_adapter = new MicexMessageAdapter(TransactionIdGenerator);
			// Registering it as an inner adapter is what lets the connector route messages to it.
			Adapter.InnerAdapters.Add(_adapter);

			// Must run after _adapter is assigned, because the setter forwards to it. It replaces
			// whatever language the adapter starts with.
			Language = "Russian";
		}
		
		/// <summary>
		/// Native mode.
		/// </summary>
		public MicexClient NativeClient
		{
			// Read-only here; the client instance belongs to the adapter.
			get { return _adapter.GetClient(); }
		}

		/// <summary>
		/// Path to the native library.
		/// </summary>
		public string DllPath
		{
			get { return _adapter.DllPath; }
			set { _adapter.DllPath = value; }
		}

		/// <summary>
		/// <see cref="ConnectionTypes"/>
		/// </summary>
		public ConnectionTypes ConnectionType
		{
			get { return _adapter.ConnectionType; }
			set { _adapter.ConnectionType = value; }
		}

		/// <summary>
		/// Trading server IP address.
		/// </summary>
		public IEnumerable<EndPoint> Addresses
		{
			get { return _adapter.Addresses; }
			set { _adapter.Addresses = value; }
		}

		/// <summary>
		/// Preferred IP address to connect.
		/// </summary>
		public EndPoint PreferredAddress
		{
			get { return _adapter.PreferredAddress; }
			set { _adapter.PreferredAddress = value; }
		}

		/// <summary>
		/// Trading server name.
		/// </summary>
		public string Server
		{
			get { return _adapter.Server; }
			set { _adapter.Server = value; }
		}

		/// <summary>
		/// User login.
		/// </summary>
		public string Login
		{
			get { return _adapter.Login; }
			set { _adapter.Login = value; }
		}

		/// <summary>
		/// User password.
		/// </summary>
		public string Password
		{
			// The adapter holds a SecureString. Each get converts it back to a plain string, and
			// each set builds a new SecureString.
			get { return _adapter.Password.To<string>(); }
			set { _adapter.Password = value.To<SecureString>(); }
		}

		/// <summary>
		/// Local IP address.
		/// </summary>
		public string Interface
		{
			get { return _adapter.Interface; }
			set { _adapter.Interface = value; }
		}

		/// <summary>
		/// The level to log the messages (necessary parameter for registration on the server).
		/// </summary>
		public string MicexLogLevel
		{
			get { return _adapter.MicexLogLevel; }
			set { _adapter.MicexLogLevel = value; }
		}

		/// <summary>
		/// FORTS section message compression mode.
		/// </summary>
		public CompressionLevels CompressionLevel
		{
			get { return _adapter.CompressionLevel; }
			set { _adapter.CompressionLevel = value; }
		}

		/// <summary>
		/// Свойство для получения списка используемых в работе браузера бордов.
		/// </summary>
		public IEnumerable<string> Boards
		{
			get { return _adapter.Boards; }
			set { _adapter.Boards = value; }
		}

		/// <summary>
		/// Service name.
		/// </summary>
		public string Service
		{
			get { return _adapter.Service; }
			set { _adapter.Service = value; }
		}

		/// <summary>
		///  Interface language.
		/// </summary>
		public string Language
		{
			get { return _adapter.Language; }
			set { _adapter.Language = value; }
		}

		/// <summary>
		/// Trading account.
		/// </summary>
		public string CientCode
		{
			// The public name differs from the adapter's ClientCode; renaming it would break
			// existing callers.
			get { return _adapter.ClientCode; }
			set { _adapter.ClientCode = value; }
		}

		/// <summary>
		/// Extra comment.
		/// </summary>
		public MicexCommentFields CommentField
		{
			get { return _adapter.CommentField; }
			set { _adapter.CommentField = value; }
		}

		/// <summary>
		/// Количество уровней котировок <see cref="IConnector.MarketDepths"/>. Если указать null, то подлючение будет осуществлено к потоку <see cref="MicexStreams.MarketMarketdepth"/> (полный стакан).
		/// </summary>
		public int? OrderBookDepth
		{
			get { return _adapter.OrderBookDepth; }
			set { _adapter.OrderBookDepth = value; }
		}

		/// <summary>
		/// Использовать ли инструмент <see cref="MicexStreams.MarketPackages"/> для получения котировок, инструментов, портфелей.
		/// </summary>
		public bool RequestAllDepths
		{
			get { return _adapter.RequestAllDepths; }
			set { _adapter.RequestAllDepths = value; }
		}

		/// <summary>
		/// To use MICEX specific DLL, although the connection goes via FIX or FAST.
		/// </summary>
		public bool OverrideDll
		{
			get { return _adapter.OverrideDll; }
			set { _adapter.OverrideDll = value; }
		}
	}
}
