/*
 * Translates StockSharp messages into calls on a native exchange client and turns rows read from
 * its tables back into StockSharp messages. Connect creates the client from the adapter's
 * settings. Lookups and subscriptions then open native tables, send the first snapshot of rows
 * through the Process methods, and keep each table id in a nullable field or in the depth map. On
 * every Time message the handlers for all open tables are registered again and the client
 * refreshes them, so later rows pass through the same Process methods. Prices from the tables are
 * scaled by a per-security factor kept in _securityInfo. Reset and Disconnect close the tables and
 * drop the client, and Save and Load persist the settings properties.
 */
namespace StockSharp.Micex
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Linq;
	using System.Net;
	using System.Security;

	using Ecng.Collections;
	using Ecng.Common;
	using Ecng.ComponentModel;
	using Ecng.Serialization;
	using Ecng.Xaml;

	using MoreLinq;

	using StockSharp.BusinessEntities;
	using StockSharp.Licensing;
	using StockSharp.Localization;
	using StockSharp.Logging;
	using StockSharp.Messages;
	using StockSharp.Micex.Native;
	using StockSharp.Micex.Native.Tables;
	using StockSharp.Micex.Native.Transactions;
	using StockSharp.Micex.Xaml;
	using StockSharp.Algo;
	using StockSharp.Xaml;

	using Xceed.Wpf.Toolkit.PropertyGrid.Attributes;

	using Order = StockSharp.Micex.Native.Transactions.Order;
	using OrderStates = StockSharp.Messages.OrderStates;
	using OrderTypes = StockSharp.Messages.OrderTypes;

	/// <summary>
	/// Message adapter for MICEX (TEAP).
	/// </summary>
	[CategoryOrderLoc(LocalizedStrings.GeneralKey, 1)]
	[CategoryOrderLoc(LocalizedStrings.Str174Key, 0)]
	[CategoryOrderLoc(LocalizedStrings.Str186Key, 2)]
	[CategoryOrderLoc(LocalizedStrings.LoggingKey, 3)]
	[CategoryLoc(LocalizedStrings.RussiaKey)]
	[DescriptionLoc(LocalizedStrings.Str1770Key, "MICEX (TEAP)")]
	[DisplayName("Micex")]
	[Icon("Micex_logo.png")]
	[TargetPlatform(Ecng.Localization.Languages.Russian)]
	[Doc("http://doc.example/html/61692ace-225e-4ecc-845a-504021d59a8f.htm")]
	public partial class MicexMessageAdapter : MessageAdapter
	{
		/// <summary>
		/// Maps each security to a pair: a price factor (Item1) and a decimal count (Item2).
		/// ApplyPriceMultiplier multiplies raw table prices by Item1, and GetPriceDecimals reads
		/// Item2. Rows from the securities and indexes tables overwrite an entry, while a market
		/// data subscription only adds an entry when none exists yet. This is a synchronized
		/// dictionary, unlike the two collections below.
		/// </summary>
		private readonly SynchronizedDictionary<SecurityId, Tuple<decimal, int>> _securityInfo = new SynchronizedDictionary<SecurityId, Tuple<decimal, int>>();
		/// <summary>
		/// Order book table id for each subscribed security. With RequestAllDepths every value is
		/// the one shared table id, so the count doubles as the number of subscribers to that
		/// table. Otherwise each security owns its own table.
		/// </summary>
		private readonly Dictionary<SecurityId, int> _depths = new Dictionary<SecurityId, int>();
		/// <summary>
		/// Securities subscribed to trades. The single all-trades table stays open while this set
		/// is non-empty.
		/// </summary>
		private readonly HashSet<SecurityId> _allTradesSecurities = new HashSet<SecurityId>();

		/// <summary>
		/// Native client for the current connection. It is null before Connect and after Reset or
		/// Disconnect.
		/// </summary>
		private MicexClient _trans;

		/// <summary>
		/// Ids of open native tables. Null means the table is not open, which lets lookups open
		/// each table only once and lets Close skip it.
		/// </summary>
		private int? _securitiesTableId;
		private int? _indexesTableId;
		private int? _oldPositionsTableId;
		private int? _positionsTableId;
		private int? _allTradesTableId;
		private int? _ordersTableId;
		private int? _tradesTableId;
		private int? _bcmessagesTableId;
		private int? _marketsTableId;
		private int? _extOrderbookAllTableId;

		/// <summary>
		/// Default location of the native client library. The DllPath setter rejects a null or
		/// empty replacement.
		/// </summary>
		private string _dllPath = @"C:\Program Files\MICEX\mxinfo\mxcltrans.dll";

		private ConnectionTypes _connectionType;
		private string _server;
		private string _login;
		private SecureString _password;
		private string _clientCode;
		private string _interface;
		private string _logLevel;
		private string _service;
		private string _language;
		private EndPoint _preferredAddress;
		private MicexCommentFields _commentField;
		private int? _orderBookDepth;
		private bool _requestAllDepths;
		/// <summary>
		/// Both start empty rather than null, because Save joins both lists and their setters
		/// reject null.
		/// </summary>
		private IEnumerable<string> _boards = Enumerable.Empty<string>();
		private IEnumerable<EndPoint> _addresses = Enumerable.Empty<EndPoint>();
		private CompressionLevels _compressionLevel = CompressionLevels.BZip;
		private bool _overrideDll = true;

		/// <summary>
		/// Initializes a new instance of the <see cref="MicexMessageAdapter"/>.
		/// </summary>
		/// <param name="transactionIdGenerator">Transaction id generator.</param>
		public MicexMessageAdapter(IdGenerator transactionIdGenerator)
			: base(transactionIdGenerator)
		{
			// Load uses other fallbacks for CommentField and CompressionLevel when a key is
			// absent, so these defaults only last until settings are loaded.
			Server = "DEMO";
			CommentField = MicexCommentFields.BrokerRef;

			HeartbeatInterval = TimeSpan.FromMilliseconds(10);

			this.AddMarketDataSupport();
			this.AddTransactionalSupport();
		}

		/// <summary>
		/// Path to the client library.
		/// </summary>
		[CategoryLoc(LocalizedStrings.GeneralKey)]
		[DisplayNameLoc(LocalizedStrings.Str3410Key)]
		[DescriptionLoc(LocalizedStrings.Str3411Key)]
		[Editor(typeof(FileBrowserEditor), typeof(FileBrowserEditor))]
		[PropertyOrder(3)]
		public string DllPath
		{
			get { return _dllPath; }
			set
			{
				// Null or empty paths are refused. As a result, Load throws when storage holds no
				// DllPath.
				if (value.IsEmpty())
					throw new ArgumentNullException(nameof(value));

				_dllPath = value;
			}
		}

		/// <summary>
		/// Connection type.
		/// </summary>
		[CategoryLoc(LocalizedStrings.Str174Key)]
		[DisplayNameLoc(LocalizedStrings.Str3412Key)]
		[DescriptionLoc(LocalizedStrings.Str3413Key)]
		[PropertyOrder(1)]
		public ConnectionTypes ConnectionType
		{
			get { return _connectionType; }
			set { _connectionType = value; }
		}

		/// <summary>
		/// Server addresses.
		/// </summary>
		[CategoryLoc(LocalizedStrings.Str174Key)]
		[DisplayNameLoc(LocalizedStrings.Str3414Key)]
		[DescriptionLoc(LocalizedStrings.Str3415Key)]
		[Editor(typeof(EndPointListEditor), typeof(EndPointListEditor))]
		[PropertyOrder(2)]
		public IEnumerable<EndPoint> Addresses
		{
			get { return _addresses; }
			set
			{
				// A null list, or a list with any null endpoint, is refused. The client
				// constructor receives this list as it is.
				if (value == null)
					throw new ArgumentNullException(nameof(value));

				if (value.HasNullItem())
					throw new ArgumentException(nameof(value));

				_addresses = value;
			}
		}

		/// <summary>
		/// Server name.
		/// </summary>
		[CategoryLoc(LocalizedStrings.Str174Key)]
		[DisplayNameLoc(LocalizedStrings.Str3416Key)]
		[DescriptionLoc(LocalizedStrings.Str3417Key)]
		[PropertyOrder(3)]
		public string Server
		{
			get { return _server; }
			set
			{
				// Null or empty names are refused. As a result, Load throws when storage holds no
				// Server.
				if (value.IsEmpty())
					throw new ArgumentNullException(nameof(value));

				_server = value;
			}
		}

		/// <summary>
		/// Interface name.
		/// </summary>
		[CategoryLoc(LocalizedStrings.Str174Key)]
		[DisplayNameLoc(LocalizedStrings.Str3418Key)]
		[DescriptionLoc(LocalizedStrings.Str3419Key)]
		[Editor(typeof(MicexInterfaceComboBoxEditor), typeof(MicexInterfaceComboBoxEditor))]
		[PropertyOrder(4)]
		public string Interface
		{
			get { return _interface; }
			set { _interface = value; }
		}

		/// <summary>
		/// Login.
		/// </summary>
		[CategoryLoc(LocalizedStrings.Str174Key)]
		[DisplayNameLoc(LocalizedStrings.LoginKey)]
		[DescriptionLoc(LocalizedStrings.Str3420Key)]
		[PropertyOrder(5)]
		public string Login
		{
			get { return _login; }
			set { _login = value; }
		}

		/// <summary>
		/// Password.
		/// </summary>
		[CategoryLoc(LocalizedStrings.Str174Key)]
		[DisplayNameLoc(LocalizedStrings.PasswordKey)]
		[DescriptionLoc(LocalizedStrings.Str3421Key)]
		[PropertyOrder(6)]
		public SecureString Password
		{
			get { return _password; }
			set { _password = value; }
		}

		/// <summary>
		/// Log level of the client library.
		/// </summary>
		[CategoryLoc(LocalizedStrings.GeneralKey)]
		[DisplayNameLoc(LocalizedStrings.LoggingKey)]
		[DescriptionLoc(LocalizedStrings.Str3422Key)]
		[PropertyOrder(7)]
		public string MicexLogLevel
		{
			get { return _logLevel; }
			set { _logLevel = value; }
		}

		/// <summary>
		/// Compression level.
		/// </summary>
		[CategoryLoc(LocalizedStrings.GeneralKey)]
		[DisplayNameLoc(LocalizedStrings.Str3423Key)]
		[DescriptionLoc(LocalizedStrings.Str3424Key)]
		[PropertyOrder(8)]
		public CompressionLevels CompressionLevel
		{
			get { return _compressionLevel; }
			set { _compressionLevel = value; }
		}

		/// <summary>
		/// Client code.
		/// </summary>
		[CategoryLoc(LocalizedStrings.GeneralKey)]
		[DisplayNameLoc(LocalizedStrings.ClientCodeKey)]
		[DescriptionLoc(LocalizedStrings.ClientCodeDescKey)]
		[PropertyOrder(9)]
		public string ClientCode
		{
			get { return _clientCode; }
			set { _clientCode = value; }
		}

		/// <summary>
		/// Boards.
		/// </summary>
		[Browsable(false)]
		public IEnumerable<string> Boards
		{
			get { return _boards; }
			set
			{
				// Same rule as Addresses: neither the list nor any of its items may be null.
				if (value == null)
					throw new ArgumentNullException(nameof(value));

				if (value.HasNullItem())
					throw new ArgumentException(nameof(value));

				_boards = value;
			}
		}

		/// <summary>
		/// Service.
		/// </summary>
		[CategoryLoc(LocalizedStrings.Str174Key)]
		[DisplayNameLoc(LocalizedStrings.Str3427Key)]
		[DescriptionLoc(LocalizedStrings.Str3428Key)]
		[PropertyOrder(9)]
		public string Service
		{
			get { return _service; }
			set { _service = value; }
		}

		/// <summary>
		/// Language.
		/// </summary>
		[CategoryLoc(LocalizedStrings.GeneralKey)]
		[DisplayNameLoc(LocalizedStrings.Str3429Key)]
		[DescriptionLoc(LocalizedStrings.Str3430Key)]
		[PropertyOrder(10)]
		public string Language
		{
			get { return _language; }
			set { _language = value; }
		}

		/// <summary>
		/// Preferred address.
		/// </summary>
		[CategoryLoc(LocalizedStrings.Str174Key)]
		[DisplayNameLoc(LocalizedStrings.Str3431Key)]
		[DescriptionLoc(LocalizedStrings.Str3432Key)]
		[PropertyOrder(11)]
		public EndPoint PreferredAddress
		{
			get { return _preferredAddress; }
			set { _preferredAddress = value; }
		}

		/// <summary>
		/// Field holding the order comment.
		/// </summary>
		[CategoryLoc(LocalizedStrings.GeneralKey)]
		[DisplayNameLoc(LocalizedStrings.Str135Key)]
		[DescriptionLoc(LocalizedStrings.Str3433Key)]
		[PropertyOrder(12)]
		public MicexCommentFields CommentField
		{
			get { return _commentField; }
			set { _commentField = value; }
		}

		/// <summary>
		/// Order book depth.
		/// </summary>
		[CategoryLoc(LocalizedStrings.GeneralKey)]
		[DisplayNameLoc(LocalizedStrings.Str1197Key)]
		[DescriptionLoc(LocalizedStrings.Str1197Key, true)]
		[PropertyOrder(13)]
		public int? OrderBookDepth
		{
			get { return _orderBookDepth; }
			set { _orderBookDepth = value; }
		}

		/// <summary>
		/// Request all order books with one table.
		/// </summary>
		[CategoryLoc(LocalizedStrings.GeneralKey)]
		[DisplayNameLoc(LocalizedStrings.AllDepthsKey)]
		[DescriptionLoc(LocalizedStrings.RequestAllDepthsKey)]
		[PropertyOrder(14)]
		public bool RequestAllDepths
		{
			get { return _requestAllDepths; }
			set { _requestAllDepths = value; }
		}

		/// <summary>
		/// Override the client library.
		/// </summary>
		[CategoryLoc(LocalizedStrings.GeneralKey)]
		[DisplayNameLoc(LocalizedStrings.OverrideKey)]
		[DescriptionLoc(LocalizedStrings.OverrideDllKey)]
		[PropertyOrder(15)]
		public bool OverrideDll
		{
			get { return _overrideDll; }
			set { _overrideDll = value; }
		}

		/// <inheritdoc />
		[Browsable(false)]
		public override bool IsValid => !Login.IsEmpty() && !Password.IsEmpty() && !Interface.IsEmpty();

		/// <summary>
		/// Проверить активно ли соединение.
		/// </summary>
		/// <returns><see langword="true" />, если соединение активно, <see langword="false" />, если соединение разорвано.</returns>
		public override bool IsConnectionAlive() => _trans != null && _trans.IsConnected;

		/// <summary>
		/// Создать параметры ордера с заполнением полей по-умолчанию.
		/// </summary>
		/// <returns>Параметры ордера.</returns>
		public override OrderCondition CreateOrderCondition()
		{
			// Orders registered through this adapter must carry this condition type or none,
			// because ProcessOrderRegisterMessage casts the condition to it.
			return new MicexOrderCondition();
		}

		/// <summary>
		/// Gives other code of the adapter access to the live client. It returns null when the
		/// adapter is not connected.
		/// </summary>
		internal MicexClient GetClient()
		{
			return _trans;
		}

		/// <summary>
		/// Closes one native table and clears its id through the ref parameter, so the field itself
		/// becomes null. A null id is a no-op, which makes repeated calls harmless.
		/// </summary>
		private void Close(ref int? tableId)
		{
			if (tableId == null)
				return;

			_trans.CloseTable(tableId.Value);
			tableId = null;
		}

		/// <summary>
		/// Closes every table the adapter may hold. The client must still exist, because Close
		/// calls into it for each open id.
		/// </summary>
		private void CloseTables()
		{
			Close(ref _ordersTableId);
			Close(ref _tradesTableId);

			Close(ref _oldPositionsTableId);
			Close(ref _positionsTableId);

			Close(ref _securitiesTableId);
			Close(ref _indexesTableId);

			Close(ref _allTradesTableId);
			Close(ref _bcmessagesTableId);

			Close(ref _marketsTableId);

			Close(ref _extOrderbookAllTableId);

			// In combined mode every _depths value is the shared id, already closed through
			// _extOrderbookAllTableId, so only per-security tables are closed here. The callers
			// clear _depths afterwards.
			if (!RequestAllDepths)
			{
				foreach (var id in _depths.Values)
					_trans.CloseTable(id);
			}
		}

		/// <summary>
		/// Process <see cref="MessageAdapter.InMessages"/> message.
		/// </summary>
		/// <param name="message">
		/// The message.
		/// </param>
		protected override void OnSendInMessage(Message message)
		{
			switch (message.Type)
			{
				case MessageTypes.Reset:
				{
					if (_trans != null)
					{
						// Each teardown step has its own try block. A failure while closing tables
						// still lets the disconnect and dispose run, errors go out as messages,
						// and the reset continues.
						try
						{
							CloseTables();
						}
						catch (Exception ex)
						{
							SendOutError(ex);
						}
						try
						{
							_trans.Disconnect();
						}
						catch (Exception ex)
						{
							SendOutError(ex);
						}

						try
						{
							_trans.Dispose();
						}
						catch (Exception ex)
						{
							SendOutError(ex);
						}

						// Cleared even if disposal failed, so a later Connect can create a new
						// client.
						_trans = null;
					}

					// Subscription bookkeeping is dropped together with the client, because its
					// table ids belong to that client.
					_depths.Clear();
					_allTradesSecurities.Clear();

					SendOutMessage(new ResetMessage());
					break;
				}

				case MessageTypes.Connect:
				{
					// Connecting twice without Reset or Disconnect in between is refused.
					if (_trans != null)
						throw new InvalidOperationException(LocalizedStrings.Str1619);

					// The license check runs before the client is created. A non-empty message
					// aborts the connect.
					var errorMsg = LicenseHelper.ValidateLicense(LocalizedStrings.Str1771);

					if (!errorMsg.IsEmpty())
						throw new InvalidOperationException(errorMsg);

					_trans = new MicexClient(DllPath, OverrideDll, ConnectionType, Addresses,
						PreferredAddress, Server, Login, Password, Interface, MicexLogLevel, CompressionLevel,
						Boards, Service, Language)
					{
						Parent = this
					};

					// ConnectMessage is sent only after the native Connect returns without
					// throwing.
					_trans.Connect();

					SendOutMessage(new ConnectMessage());
					break;
				}

				case MessageTypes.Disconnect:
				{
					// Unlike Reset, Disconnect requires a live client and lets any teardown
					// exception propagate. In that case no DisconnectMessage is sent.
					if (_trans == null)
						throw new InvalidOperationException(LocalizedStrings.Str1856);

					CloseTables();

					_trans.Disconnect();

					_trans.Dispose();
					_trans = null;

					_depths.Clear();
					_allTradesSecurities.Clear();

					SendOutMessage(new DisconnectMessage());
					break;
				}

				// Each Time message first registers row handlers again for every open trading and
				// market data table, then asks the client to refresh the tables. The handlers are
				// the same Process methods that handled the initial snapshots.
				case MessageTypes.Time:
					UpdateExistingSubscriptions();
					UpdateCallbacks();
					_trans.RefreshTables();
					break;

				case MessageTypes.OrderRegister:
					ProcessOrderRegisterMessage((OrderRegisterMessage)message);
					break;

				case MessageTypes.OrderReplace:
					ProcessOrderReplaceMessage((OrderReplaceMessage)message);
					break;

				case MessageTypes.OrderCancel:
					ProcessOrderCancelMessage((OrderCancelMessage)message);
					break;

				case MessageTypes.OrderGroupCancel:
					ProcessOrderGroupCancelMessage((OrderGroupCancelMessage)message);
					break;

				// RequestSecurities opens the securities and indexes tables. The markets table is
				// opened once per connection, and its snapshot is read before its id is stored.
				case MessageTypes.SecurityLookup:
					RequestSecurities((SecurityLookupMessage)message);

					if (_marketsTableId != null)
						break;

					// Open methods return a pair. Item1 is the table id kept for refresh and
					// closing, and Item2 is what the matching Read method turns into the initial
					// rows.
					var marketsResult = _trans.OpenMarketsTable();
					ProcessMarkets(_trans.ReadMarketsTable(marketsResult.Item2));
					_marketsTableId = marketsResult.Item1;
					break;

				case MessageTypes.PortfolioLookup:
					RequestPortfolios((PortfolioLookupMessage)message);
					break;

				case MessageTypes.OrderStatus:
					{
						// Each OrderStatus opens the orders and own-trades tables and sends their
						// current rows as order and trade executions. It keeps the ids so
						// UpdateExistingSubscriptions registers handlers for later changes.
						var result = _trans.OpenOrdersTable();
						ProcessOrders(_trans.ReadOrdersTable(result.Item2));
						_ordersTableId = result.Item1;

						result = _trans.OpenTradesTable();
						ProcessTrades(_trans.ReadTradesTable(result.Item2));
						_tradesTableId = result.Item1;
						break;
					}

				case MessageTypes.MarketData:
					ProcessMarketData((MarketDataMessage)message);
					break;
			}
		}

		/// <summary>
		/// Decimal count used when sending prices. A cached entry wins; otherwise the security's
		/// own Decimals are used, else the decimals of its PriceStep, else those of 0.01. For
		/// example, with no cache entry, Decimals null and PriceStep 0.05, the count comes from
		/// 0.05, which is 2.
		/// </summary>
		private int GetPriceDecimals(SecurityMessage security)
		{
			var info = _securityInfo.TryGetValue(security.SecurityId);
			if (info != null)
				return info.Item2;

			var decimals = security.Decimals ?? (security.PriceStep ?? 0.01m).GetCachedDecimals();
			return decimals;
		}

		/// <summary>
		/// Nullable form of the conversion. Null stays null, so callers can pass missing fields
		/// straight to TryAdd.
		/// </summary>
		private decimal? ApplyPriceMultiplier(SecurityId securityId, decimal? price)
		{
			return price == null ? null : ApplyPriceMultiplier(securityId, price.Value);
		}

		/// <summary>
		/// Converts a raw table price by multiplying it with the cached factor. Securities with no
		/// entry pass through unchanged. With a factor of 0.01, a raw 12345 becomes 123.45.
		/// </summary>
		private decimal ApplyPriceMultiplier(SecurityId securityId, decimal price)
		{
			var info = _securityInfo.TryGetValue(securityId);
			return price * (info == null ? 1 : info.Item1);
		}

		/// <summary>
		/// The securities and indexes tables are opened on the first lookup only, with empty board
		/// and code arguments, and their snapshots are tagged with the lookup's transaction id.
		/// Later lookups send only the result message, since further rows come from the refresh
		/// handlers with id 0.
		/// </summary>
		private void RequestSecurities(SecurityLookupMessage message)
		{
			if (_securitiesTableId == null)
			{
				var securitiesResult = _trans.OpenSecuritiesTable(string.Empty, string.Empty);
				ProcessSecurities(_trans.ReadSecuritiesTable(securitiesResult.Item2), message.TransactionId);

				_securitiesTableId = securitiesResult.Item1;
			}

			if (_indexesTableId == null)
			{
				var indexesResult = _trans.OpenIndexesTable();
				ProcessIndexes(_trans.ReadIndexesTable(indexesResult.Item2), message.TransactionId);

				_indexesTableId = indexesResult.Item1;
			}

			SendOutMessage(new SecurityLookupResultMessage { OriginalTransactionId = message.TransactionId });
		}

		/// <summary>
		/// Id of the combined order book table. It throws InvalidOperationException when that table
		/// is not open.
		/// </summary>
		private int GetCurrentDepth()
		{
			var id = _extOrderbookAllTableId;

			if (id == null)
				throw new InvalidOperationException();

			return id.Value;
		}

		/// <summary>
		/// Process <see cref="MarketDataMessage"/> message.
		/// </summary>
		/// <param name="message">
		/// The market data message.
		/// </param>
		private void ProcessMarketData(MarketDataMessage message)
		{
			// On subscribe, the security gets a factor from GetPriceStep of its decimals, together
			// with those decimals. TryAdd never replaces an entry, so a factor already stored from
			// the securities table stays in place.
			if (message.IsSubscribe && !message.SecurityId.IsDefault())
			{
				var decimals = GetPriceDecimals(message);
				_securityInfo.TryAdd(message.SecurityId, Tuple.Create(TraderHelper.GetPriceStep(decimals), decimals));
			}

			switch (message.DataType)
			{
				// Level1 opens no table here. The request is only acknowledged by the echo below.
				case MarketDataTypes.Level1:
					break;

				case MarketDataTypes.MarketDepth:
				{
					// subscribing
					if (message.IsSubscribe)
					{
						// Combined mode: the first subscription opens one order book table for all
						// securities, with null board and code, and later subscriptions just map
						// to its id. Subscribing the same security twice makes Dictionary.Add
						// throw.
						if (RequestAllDepths)
						{
							// create combined orderbook only first time
							if (_depths.Count == 0)
							{
								var result = _trans.OpenExtOrderbookTable(null, null, OrderBookDepth);
								_extOrderbookAllTableId = result.Item1;

								ProcessOrderLog(_trans.ReadExtOrderbookTable(result.Item2));
							}

							_depths.Add(message.SecurityId, GetCurrentDepth());
						}
						else
						{
							// Per-security mode: each subscription opens its own order book table,
							// limited to OrderBookDepth, and sends its first snapshot.
							var result = _trans.OpenExtOrderbookTable(message.SecurityId.BoardCode, message.SecurityId.SecurityCode, OrderBookDepth);
							_depths.Add(message.SecurityId, result.Item1);
							ProcessOrderLog(_trans.ReadExtOrderbookTable(result.Item2));
						}
					}
					else
					{
						if (RequestAllDepths)
						{
							// Remove returns false for a security that was never subscribed, so an
							// unknown unsubscribe changes nothing. The shared table closes when
							// the last mapped security leaves.
							if (_depths.Remove(message.SecurityId))
							{
								// no more subsribers
								if (_depths.Count == 0)
								{
									_trans.CloseTable(GetCurrentDepth());
									_extOrderbookAllTableId = null;
								}
							}
						}
						else
						{
							// Unknown securities are ignored. A known security has its table
							// closed before its map entry is removed.
							var id = _depths.TryGetValue2(message.SecurityId);
							if (id != null)
							{
								_trans.CloseTable(id.Value);
								_depths.Remove(message.SecurityId);
							}
						}
					}
					break;
				}

				// One table serves all trade subscribers. For example, subscribing A then B opens
				// it once; unsubscribing A keeps it open; unsubscribing B closes it. A repeated
				// subscribe for the same security stops at Add but is still acknowledged below.
				case MarketDataTypes.Trades:
				{
					// subscribing
					if (message.IsSubscribe)
					{
						// already has subscribers of AllTrades table
						if (!_allTradesSecurities.Add(message.SecurityId))
							break;

						// first subscriber
						if (_allTradesSecurities.Count == 1)
						{
							// The rows are not filtered by security. Every row of the table is
							// sent, whatever security it belongs to.
							var result = _trans.OpenAllTradesTable();
							ProcessTrades(_trans.ReadAllTradesTable(result.Item2));
							_allTradesTableId = result.Item1;
						}
					}
					else
					{
						// unsubscribing

						if (!_allTradesSecurities.Remove(message.SecurityId))
							break;

						// no more subscribers
						if (_allTradesSecurities.Count == 0)
							Close(ref _allTradesTableId);
					}
					break;
				}

				case MarketDataTypes.News:
				{
					// Each news subscribe opens the broadcast messages table and sends its current
					// rows. Unsubscribe closes it through Close.
					if (message.IsSubscribe)
					{
						var result = _trans.OpenBcmessagesTable();
						ProcessNews(_trans.ReadBcmessagesTable(result.Item2));
						_bcmessagesTableId = result.Item1;
					}
					else
						Close(ref _bcmessagesTableId);

					break;
				}

				// Other data types get a not-supported reply and return early, so no echo is sent.
				default:
					SendOutMarketDataNotSupported(message.TransactionId);
					return;
			}

			// Supported requests, subscribe or unsubscribe, are answered by echoing a clone whose
			// OriginalTransactionId is the request's own id.
			var response = (MarketDataMessage)message.Clone();
			response.OriginalTransactionId = response.TransactionId;
			SendOutMessage(response);
		}

		/// <summary>
		/// Turns securities table rows into one SecurityMessage and one Level1ChangeMessage each.
		/// The id ties snapshot rows to the lookup; refresh handlers pass 0.
		/// </summary>
		private void ProcessSecurities(IEnumerable<Securities> securities, long id)
		{
			foreach (var t in securities)
			{
				var secId = new SecurityId
				{
					SecurityCode = t.Seccode,
					BoardCode = t.Secboard,
					Isin = t.Isin
				};

				// The price step is the minimum step count times the step for the given decimals,
				// and stays null without decimals. With Minstep 5 and a step of 0.01 it is 0.05. A
				// missing Minstep counts as 1.
				var priceStep = t.Decimals == null
					? (decimal?)null : (t.Minstep ?? 1) * t.Decimals.Value.GetPriceStep();

				SendOutMessage(new SecurityMessage
				{
					SecurityId = secId,
					ShortName = t.Shortname,
					Name = t.Secname,
					PriceStep = priceStep,
					Decimals = t.Decimals,
					Multiplier = t.Lotsize,
					OriginalTransactionId = id,
					Currency = TraderHelper.FromMicexCurrencyName(t.Currencyid),
					SecurityType = t.Sectype == null ? (SecurityTypes?)null : t.Sectype.Value.ToStockSharp()
				});

				// Rows with decimals overwrite the cached factor before the prices below are
				// scaled, so this row's prices already use the new factor.
				if (t.Decimals != null)
				{
					var v = (int)t.Decimals;
					_securityInfo[secId] = Tuple.Create(v.GetPriceStep(), v);
				}

				// Prices go through the price factor. Bid and ask volumes are set to null when the
				// matching price is zero, so a zero price reports no depth.
				var level1Msg = new Level1ChangeMessage { SecurityId = secId, ServerTime = CurrentTime.Convert(TimeHelper.Moscow) }
					.TryAdd(Level1Fields.BestBidPrice, ApplyPriceMultiplier(secId, t.Bid))
					.TryAdd(Level1Fields.BestBidVolume, t.Bid == 0 ? (decimal?)null : t.Biddepth)
					.TryAdd(Level1Fields.BidsVolume, t.Biddeptht == null ? (decimal?)null : t.Biddeptht)
					.TryAdd(Level1Fields.BidsCount, t.Numbids)
					.TryAdd(Level1Fields.BestAskPrice, ApplyPriceMultiplier(secId, t.Offer))
					.TryAdd(Level1Fields.BestAskVolume, t.Offer == 0 ? (decimal?)null : t.Offerdepth)
					.TryAdd(Level1Fields.AsksVolume, t.Offerdeptht == null ? (decimal?)null : t.Offerdeptht)
					.TryAdd(Level1Fields.AsksCount, t.Numoffers)
					.TryAdd(Level1Fields.Yield, t.Yield)

					.TryAdd(Level1Fields.OpenPrice, ApplyPriceMultiplier(secId, t.Open))
					.TryAdd(Level1Fields.HighPrice, ApplyPriceMultiplier(secId, t.High))
					.TryAdd(Level1Fields.LowPrice, ApplyPriceMultiplier(secId, t.Low))
					.TryAdd(Level1Fields.Volume, t.Voltoday == null ? (decimal?)null : t.Voltoday.Value)
					.TryAdd(Level1Fields.ClosePrice, ApplyPriceMultiplier(secId, t.Closeprice))
					.TryAdd(Level1Fields.HighBidPrice, ApplyPriceMultiplier(secId, t.Highbid))
					.TryAdd(Level1Fields.LowAskPrice, ApplyPriceMultiplier(secId, t.Lowoffer))
					.TryAdd(Level1Fields.Change, t.Change);

				// The last trade time is added only when a time exists and the last price or
				// quantity is not zero.
				if (t.Time != null && (t.Last != 0 || t.Qty != 0))
					level1Msg.Add(Level1Fields.LastTradeTime, t.Time.Value.ApplyTimeZone(TimeHelper.Moscow));

				level1Msg
					.TryAdd(Level1Fields.LastTradePrice, ApplyPriceMultiplier(secId, t.Last))
					.TryAdd(Level1Fields.LastTradeVolume, t.Qty == null ? (decimal?)null : t.Qty.Value)

					.TryAdd(Level1Fields.VWAP, ApplyPriceMultiplier(secId, t.Waprice))
					.TryAdd(Level1Fields.TradesCount, t.Numtrades);

				// The trading state is added only when present, mapped through ToStockSharp.
				if (t.Origintradingstatus != null)
					level1Msg.Add(Level1Fields.State, t.Origintradingstatus.Value.ToStockSharp());

				SendOutMessage(level1Msg);
			}
		}

		/// <summary>
		/// Same pattern for the indexes table: a SecurityMessage of type Index, the cached factor,
		/// then level one values. A missing Decimals gives a price step of 0 and no cache entry.
		/// </summary>
		private void ProcessIndexes(IEnumerable<Indexes> indexes, long id)
		{
			foreach (var t in indexes)
			{
				var secId = new SecurityId
				{
					SecurityCode = t.Indexcode,
					BoardCode = t.Indexboard
				};

				var priceStep = t.Decimals == null ? 0 : t.Decimals.Value.GetPriceStep();

				SendOutMessage(new SecurityMessage
				{
					SecurityId = secId,
					ShortName = t.Shortname,
					Name = t.Name,
					PriceStep = priceStep,
					Decimals = t.Decimals,
					OriginalTransactionId = id,
					SecurityType = SecurityTypes.Index,
				});

				if (t.Decimals != null)
				{
					var v = (int)t.Decimals;
					_securityInfo[secId] = Tuple.Create(v.GetPriceStep(), v);
				}

				// ServerTime is the row's own time in the TimeHelper.Moscow zone, or the current
				// time when the row has none.
				SendOutMessage(new Level1ChangeMessage
				{
					SecurityId = secId,
					ServerTime = t.Time == null ? CurrentTime.Convert(TimeHelper.Moscow) : t.Time.Value.ApplyTimeZone(TimeHelper.Moscow),
				}
					.TryAdd(Level1Fields.ClosePrice, ApplyPriceMultiplier(secId, t.Lastvalue))
					.TryAdd(Level1Fields.LastTradePrice, ApplyPriceMultiplier(secId, t.Currentvalue))
					.TryAdd(Level1Fields.Volume, t.Valtoday == null ? (decimal?)null : t.Valtoday.Value)
					.TryAdd(Level1Fields.MinPrice, ApplyPriceMultiplier(secId, t.Min))
					.TryAdd(Level1Fields.MaxPrice, ApplyPriceMultiplier(secId, t.Max)));
			}
		}

		/// <summary>
		/// Groups order book rows by security into bid and ask lists and sends one
		/// QuoteChangeMessage per security found in this batch. Rows without a side are skipped,
		/// and a row without price or quantity throws.
		/// </summary>
		private void ProcessOrderLog(IEnumerable<ExtOrderbook> orderLog)
		{
			var books = new Dictionary<SecurityId, Tuple<List<QuoteChange>, List<QuoteChange>>>();

			foreach (var o in orderLog)
			{
				if (o.Buysell == null)
					continue;

				var id = new SecurityId { SecurityCode = o.Seccode, BoardCode = o.Secboard };

				var pair = books.SafeAdd(id, key => Tuple.Create(new List<QuoteChange>(), new List<QuoteChange>()));

				// The side picks the list: buy rows become bids, all others become asks.
				var quote = new QuoteChange(o.Buysell.Value.ToStockSharp(), ApplyPriceMultiplier(id, o.Price.ThrowIfNull("Price")), o.Quantity.ThrowIfNull("Quantity"));
				(quote.Side == Sides.Buy ? pair.Item1 : pair.Item2).Add(quote);
			}

			foreach (var pair in books)
			{
				SendOutMessage(new QuoteChangeMessage
				{
					SecurityId = pair.Key,
					Bids = pair.Value.Item1,
					Asks = pair.Value.Item2,
					ServerTime = CurrentTime.Convert(TimeHelper.Moscow)
				});
			}
		}

		/// <summary>
		/// Turns all-trades rows into tick executions. A row missing price, quantity or trade
		/// number throws.
		/// </summary>
		private void ProcessTrades(IEnumerable<AllTrades> trades)
		{
			foreach (var trade in trades)
			{
				// A missing trade time falls back to the current time. Otherwise microseconds
				// become ticks at 10 per microsecond. Multiplication binds tighter than ??, so a
				// null Microseconds yields null and then 0. For example, 250 microseconds add 2500
				// ticks.
				var time = trade.Tradetime == null
					? CurrentTime.Convert(TimeHelper.Moscow)
					: trade.Tradetime.Value.AddTicks(10L * trade.Microseconds ?? 0L).ApplyTimeZone(TimeHelper.Moscow);

				var secId = new SecurityId { SecurityCode = trade.Seccode, BoardCode = trade.Secboard };

				SendOutMessage(new ExecutionMessage
				{
					SecurityId = secId,
					OriginSide = trade.Buysell == null ? (Sides?)null : trade.Buysell.Value.ToStockSharp(),
					TradePrice = ApplyPriceMultiplier(secId, trade.Price.ThrowIfNull("Price")),
					ServerTime = time,
					Volume = trade.Quantity.ThrowIfNull("Quantity"),
					TradeId = trade.Tradeno.ThrowIfNull("Tradeno"),
					ExecutionType = ExecutionTypes.Tick,
				});
			}
		}

		/// <summary>
		/// Each broadcast message row becomes a news item. Msgtime is parsed with the format string
		/// from LocalizedStrings.Str1919.
		/// </summary>
		private void ProcessNews(IEnumerable<Bcmessages> news)
		{
			foreach (var n in news)
			{
				SendOutMessage(new NewsMessage
				{
					Source = n.Fromuser,
					ServerTime = n.Msgtime.ToDateTime(LocalizedStrings.Str1919).ApplyTimeZone(TimeHelper.Moscow),
					Headline = n.Msgtext
				});
			}
		}

		/// <summary>
		/// Each markets row yields a board description and that board's session state. A missing
		/// status is sent as Ended.
		/// </summary>
		private void ProcessMarkets(IEnumerable<Markets> placeStatuses)
		{
			foreach (var placeStatus in placeStatuses)
			{
				SendOutMessage(new BoardMessage
				{
					Code = placeStatus.Marketid,
					ExchangeCode = Exchange.Moex.Name,
					IsSupportAtomicReRegister = true,
					IsSupportMarketOrders = true,
				});

				SendOutMessage(new SessionMessage
				{
					BoardCode = placeStatus.Marketid,
					State = placeStatus.Status == null ? SessionStates.Ended : placeStatus.Status.Value.ToStockSharp()
				});
			}
		}

		/// <summary>
		/// Hands every open market data table back to the client together with its handler. In
		/// combined mode only the shared order book id is used; in per-security mode each _depths
		/// id is. The securities and indexes handlers pass 0 as the transaction id, so refresh rows
		/// answer no lookup.
		/// </summary>
		private void UpdateCallbacks()
		{
			if (RequestAllDepths)
			{
				var depthId = _extOrderbookAllTableId;

				if (depthId != null)
				{
					_trans.AddExtOrderbookTable(depthId.Value, ProcessOrderLog);
				}
			}
			else
			{
				foreach (var depthId in _depths.Values)
				{
					_trans.AddExtOrderbookTable(depthId, ProcessOrderLog);
				}
			}

			if (_securitiesTableId != null)
				_trans.AddSecuritiesTable(_securitiesTableId.Value, e => ProcessSecurities(e, 0));

			if (_indexesTableId != null)
				_trans.AddIndexesTable(_indexesTableId.Value, e => ProcessIndexes(e, 0));

			if (_allTradesTableId != null)
				_trans.AddAllTradesTable(_allTradesTableId.Value, ProcessTrades);

			if (_bcmessagesTableId != null)
				_trans.AddBcmessagesTable(_bcmessagesTableId.Value, ProcessNews);

			if (_marketsTableId != null)
				_trans.AddMarketsTable(_marketsTableId.Value, ProcessMarkets);
		}

		/// <summary>
		/// Counterpart for the trading tables: positions, account balances, orders and own trades,
		/// each only when its table is open.
		/// </summary>
		private void UpdateExistingSubscriptions()
		{
			if (_positionsTableId != null)
				_trans.AddPositionsTable(_positionsTableId.Value, ProcessPositions);

			if (_oldPositionsTableId != null)
				_trans.AddAccountBalanceTable(_oldPositionsTableId.Value, ProcessAccountBalance);

			if (_ordersTableId != null)
				_trans.AddOrdersTable(_ordersTableId.Value, ProcessOrders);

			if (_tradesTableId != null)
				_trans.AddTradesTable(_tradesTableId.Value, ProcessTrades);
		}

		/// <summary>
		/// Sends one PortfolioMessage per trading account, with the money and security account ids
		/// in ExtensionInfo.
		/// </summary>
		private void RequestPortfolios(PortfolioLookupMessage message)
		{
			var portfoliosResult = _trans.OpenTrdaccTable();

			// The accounts table is read once and closed in finally, even if sending a message
			// throws, so it is never refreshed.
			try
			{
				foreach (var portfolio in _trans.ReadTrdaccTable(portfoliosResult.Item2))
				{
					SendOutMessage(new PortfolioMessage
					{
						PortfolioName = portfolio.Trdaccid,
						ExtensionInfo = new Dictionary<object, object>
						{
							{ "MoneyAccount", portfolio.Bankaccid },
							{ "SecurityAccount", portfolio.Depaccid }
						}
					});
				}
			}
			finally
			{
				_trans.CloseTable(portfoliosResult.Item1);
			}

			// The account balance table is opened only for the FORTS interface and only once, and
			// the positions table also only once. Both stay open for UpdateExistingSubscriptions.
			if (_oldPositionsTableId == null && Interface.IsFullyEqual(MicexInterfaces.FORTS))
			{
				var result = _trans.OpenAccountBalanceTable(string.Empty, string.Empty);
				_oldPositionsTableId = result.Item1;
				ProcessAccountBalance(_trans.ReadAccountBalanceTable(result.Item2));
			}

			if (_positionsTableId == null)
			{
				var result = _trans.OpenPositionsTable();
				_positionsTableId = result.Item1;
				ProcessPositions(_trans.ReadPositionsTable(result.Item2));
			}

			SendOutMessage(new PortfolioLookupResultMessage { OriginalTransactionId = message.TransactionId });
		}

		/// <summary>
		/// Builds the native order from a register request and executes it with the security's
		/// price decimals.
		/// </summary>
		private void ProcessOrderRegisterMessage(OrderRegisterMessage message)
		{
			// Hidden is the part of the volume that is not shown: Volume 100 with VisibleVolume 30
			// gives 70, and no visible volume gives 0. Volumes are cast to long, so fractions are
			// truncated. The client code falls back to the adapter's ClientCode.
			var order = new Order
			{
				Account = message.PortfolioName,
				// buy - B, sell - S
				Buysell = message.Side.ToMicex(),
				// market - M, limit - L
				Mktlimit = message.OrderType == OrderTypes.Market ? MktLimits.M : MktLimits.L,
				Price = message.Price,
				Mmorder = null,
				Priceyieldentertype = PriceEntryTypes.P,
				Quantity = (long)message.Volume,
				Secboard = message.SecurityId.BoardCode,
				Seccode = message.SecurityId.SecurityCode,
				// hidden = OrderMessage.Volume - OrderMessage.VisibleVolume
				Splitflag = SplitFlags.S,
				Hidden = (long)(message.Volume - (message.VisibleVolume ?? message.Volume)),
				Clientcode = message.ClientCode ?? ClientCode,
				// да - Y, нет - N
				Immcancel = message.TimeInForce.ToMicex(),
			};

			// The comment goes into one reference field and the transaction id into the other, so
			// ProcessOrders can read the id back. With None the comment is dropped and Extref
			// carries the id. Example: BrokerRef mode with transaction 42 and comment "x" gives
			// Brokerref "x" and Extref "42".
			switch (CommentField)
			{
				case MicexCommentFields.BrokerRef:
					order.Brokerref = message.Comment;
					order.Extref = message.TransactionId.To<string>();
					break;
				case MicexCommentFields.ExtRef:
					order.Extref = message.Comment;
					order.Brokerref = message.TransactionId.To<string>();
					break;
				case MicexCommentFields.None:
					order.Extref = message.TransactionId.To<string>();
					break;
				default:
					throw new ArgumentOutOfRangeException();
			}
			
			// A condition of another type makes this cast throw. Null means no activation
			// settings.
			var orderCondition = (MicexOrderCondition)message.Condition;

			if (orderCondition != null)
			{
				order.Activationtime = orderCondition.ActivationTime;

				// An activation time wins over ActivateAtClose. A time sets type T; otherwise
				// ActivateAtClose true sets C; otherwise the type stays null.
				if (order.Activationtime != null)
					order.Activationtype = OrderActivationTypes.T;
				else
					order.Activationtype = orderCondition.ActivateAtClose == true ? OrderActivationTypes.C : (OrderActivationTypes?)null;
			}

			_trans.ExecuteTransaction(order, GetPriceDecimals(message));
		}

		/// <summary>
		/// Cancel needs the exchange order number; without it the request fails, naming its
		/// transaction id. The 0 passes no price decimals, since no price is sent.
		/// </summary>
		private void ProcessOrderCancelMessage(OrderCancelMessage message)
		{
			if (message.OrderId == null)
				throw new InvalidOperationException(LocalizedStrings.Str2252Params.Put(message.OrderTransactionId));

			_trans.ExecuteTransaction(new WdOrderByNumber
			{
				Orderno = message.OrderId.Value
			}, 0);
		}

		/// <summary>
		/// Cancels the orders that match the filter. A null side leaves Buysell null, and the
		/// client code falls back to ClientCode.
		/// </summary>
		private void ProcessOrderGroupCancelMessage(OrderGroupCancelMessage message)
		{
			_trans.ExecuteTransaction(new WdOrders
			{
				Buysell = message.Side == null ? (WBuySells?)null : message.Side == Sides.Buy ? WBuySells.B : WBuySells.S,
				Account = message.PortfolioName,
				Seccode = message.SecurityId.SecurityCode,
				Secboard = message.SecurityId.BoardCode,
				Clientcode = message.ClientCode ?? ClientCode,
			}, 0);
		}

		/// <summary>
		/// Replacement amends the existing order by its exchange number with the new price and
		/// volume, and sets Cancelorigonreject to N. The reference fields follow the same
		/// CommentField rules as registration.
		/// </summary>
		private void ProcessOrderReplaceMessage(OrderReplaceMessage message)
		{
			if (message.OldOrderId == null)
				throw new InvalidOperationException(LocalizedStrings.Str2252Params.Put(message.OldTransactionId));

			var order =  new OrderAmend
				{
					Orderno = message.OldOrderId.Value,
					Account = message.PortfolioName,
					Buysell = message.Side.ToMicex(),
					Secboard = message.SecurityId.BoardCode,
					Seccode = message.SecurityId.SecurityCode,
					Clientcode = message.ClientCode ?? ClientCode,
					Price = message.Price,
					Quantity = (long)message.Volume,
					Cancelorigonreject = YesNos.N,
				};

			switch (CommentField)
			{
				case MicexCommentFields.BrokerRef:
					order.Brokerref = message.Comment;
					order.Extref = message.TransactionId.To<string>();
					break;
				case MicexCommentFields.ExtRef:
					order.Extref = message.Comment;
					order.Brokerref = message.TransactionId.To<string>();
					break;
				case MicexCommentFields.None:
					order.Extref = message.TransactionId.To<string>();
					break;
				default:
					throw new ArgumentOutOfRangeException();
			}

			_trans.ExecuteTransaction(order, GetPriceDecimals(message));
		}

		/// <summary>
		/// Each account balance row is sent as a security on board RFUD, a position, and a change
		/// with opening and current values. Missing balances throw.
		/// </summary>
		private void ProcessAccountBalance(IEnumerable<AccountBalance> positions)
		{
			foreach (var pos in positions)
			{
				var secId = new SecurityId { SecurityCode = pos.Seccode, BoardCode = "RFUD" };

				SendOutMessage(new SecurityMessage { SecurityId = secId, SecurityType = SecurityTypes.Stock });

				SendOutMessage(new PositionMessage
				{
					SecurityId = secId,
					DepoName = pos.Depaccid,
					PortfolioName = pos.Account
				});

				SendOutMessage(this.CreatePositionChangeMessage(pos.Account, secId)
					.Add(PositionChangeTypes.BeginValue, (decimal)pos.Openbal.ThrowIfNull("Openbal"))
					.Add(PositionChangeTypes.CurrentValue, (decimal)pos.Currentpos.ThrowIfNull("Currentpos")));
			}
		}

		/// <summary>
		/// On FORTS, rows with both balances null or zero are skipped. The others become positions
		/// keyed by Tag on board RFUD under the Bankaccid portfolio. Other interfaces report the
		/// balances as portfolio changes for Firmid.
		/// </summary>
		private void ProcessPositions(IEnumerable<Positions> positions)
		{
			foreach (var pos in positions)
			{
				if (_trans.Interface.IsEqual(MicexInterfaces.FORTS))
				{
					if ((pos.Openbal == null || pos.Openbal == 0) && ((pos.Currentpos == null || pos.Currentpos == 0)))
						continue;

					var secId = new SecurityId { SecurityCode = pos.Tag, BoardCode = "RFUD" };

					SendOutMessage(new SecurityMessage { SecurityId = secId, SecurityType = SecurityTypes.Currency });

					SendOutMessage(new PositionMessage
					{
						SecurityId = secId,
						DepoName = pos.Firmid,
						PortfolioName = pos.Bankaccid,
						Description = pos.Description
					});

					SendOutMessage(this.CreatePositionChangeMessage(pos.Bankaccid, secId)
						.Add(PositionChangeTypes.BeginValue, pos.Openbal)
						.Add(PositionChangeTypes.CurrentValue, pos.Currentpos));
				}
				else
				{
					SendOutMessage(this.CreatePortfolioChangeMessage(pos.Firmid)
						.TryAdd(PositionChangeTypes.BeginValue, pos.Openbal)
						.TryAdd(PositionChangeTypes.CurrentValue, pos.Currentpos));
				}
			}
		}

		/// <summary>
		/// Turns orders table rows into order executions, restoring the transaction id, comment and
		/// condition.
		/// </summary>
		private void ProcessOrders(IEnumerable<Orders> orders)
		{
			foreach (var order in orders)
			{
				MicexOrderCondition condition = null;

				// The time is Updatetime plus UpdateMicroseconds, else Ordertime plus
				// Microseconds, else none. None is sent as default(DateTimeOffset).
				var updatetime = order.Updatetime;

				if (updatetime != null)
				{
					updatetime = updatetime.Value.AddTicks(10L * order.UpdateMicroseconds ?? 0L);
				}
				else if (order.Ordertime != null)
				{
					var time = order.Ordertime.Value;
					var msc = order.Microseconds;
					updatetime = time.AddTicks(10L * msc ?? 0L);
				}

				long transId;

				// The transaction id is read from Extref, then from Brokerref, matching where
				// registration stores it. Rows where neither is numeric get a fresh id from the
				// generator.
				if (!long.TryParse(order.Extref, out transId))
				{
					if (!long.TryParse(order.Brokerref, out transId))
						transId = TransactionIdGenerator.GetNextId();
				}

				// Any activation type rebuilds a condition with the activation time. Type C also
				// sets ActivateAtClose.
				if (order.Activationtype != null)
				{
					condition = new MicexOrderCondition
					{
						ActivationTime = order.Activationtime,
					};

					if (order.Activationtype == OrderActivationTypes.C)
						condition.ActivateAtClose = true;
				}

				var commentField = string.Empty;

				// The comment is read from the field that CommentField names. With None it stays
				// empty.
				switch (CommentField)
				{
					case MicexCommentFields.BrokerRef:
						commentField = order.Brokerref;
						break;
					case MicexCommentFields.ExtRef:
						commentField = order.Extref;
						break;
					case MicexCommentFields.None:
						break;
					default:
						throw new ArgumentOutOfRangeException();
				}
				
				var secId = new SecurityId { SecurityCode = order.Seccode, BoardCode = order.Secboard };

				// Visible volume is Quantity minus Hidden, the reverse of registration: 100 with
				// 70 hidden gives 30. Missing mandatory columns throw through ThrowIfNull.
				SendOutMessage(new ExecutionMessage
				{
					SecurityId = secId,
					OriginalTransactionId = transId,
					OrderId = order.Orderno.ThrowIfNull("Orderno"),
					ServerTime = updatetime == null ? default(DateTimeOffset) : updatetime.Value.ApplyTimeZone(TimeHelper.Moscow),
					Price = ApplyPriceMultiplier(secId, order.Price.ThrowIfNull("Price")),
					Volume = (decimal)order.Quantity.ThrowIfNull("Quantity"),
					VisibleVolume = (decimal)(order.Quantity.ThrowIfNull("Quantity") - order.Hidden.ThrowIfNull("Hidden")),
					Balance = (decimal)order.Balance.ThrowIfNull("Balance"),
					PortfolioName = order.Account,
					Side = order.Buysell.ThrowIfNull("Buysell").ToStockSharp(),
					Comment = commentField,
					TimeInForce = order.Immcancel.ToStockSharp(),
					OrderState = order.Status == null ? (OrderStates?)null : order.Status.Value.ToStockSharp(),
					OrderType = order.Mktlimit.ThrowIfNull("Mktlimit").ToStockSharp(),
					ExecutionType = ExecutionTypes.Order,
					Condition = condition
				});
			}
		}

		/// <summary>
		/// Turns own-trades table rows into trade executions.
		/// </summary>
		private void ProcessTrades(IEnumerable<Trades> trades)
		{
			foreach (var trade in trades)
			{
				// Server time is Tradedate plus the time of day of Tradetime, including its
				// microseconds. With no Tradetime only the date is used, and no date gives
				// default(DateTimeOffset). Example: a date plus 10:15:30 and 250 microseconds
				// gives that date at 10:15:30.00025.
				var time = trade.Tradedate;

				if (time != null)
				{
					var tt = trade.Tradetime;
					if (tt != null)
						time = time.Value + tt.Value.AddTicks(10L * trade.Microseconds ?? 0L).TimeOfDay;
				}

				long orderId;
				// A non-numeric Brokerref leaves orderId at 0. That value then also decides the
				// comment: Extref when it is positive, otherwise Brokerref itself.
				long.TryParse(trade.Brokerref, out orderId);

				var secId = new SecurityId { SecurityCode = trade.Seccode, BoardCode = trade.Secboard };

				SendOutMessage(new ExecutionMessage
				{
					SecurityId = secId,
					OriginalTransactionId = orderId,
					ExecutionType = ExecutionTypes.Trade,
					TradeId = trade.Tradeno.ThrowIfNull("Tradeno"),
					TradePrice = ApplyPriceMultiplier(secId, trade.Price.ThrowIfNull("Price")),
					OrderId = trade.Orderno.ThrowIfNull("Orderno"),
					ServerTime = time == null ? default(DateTimeOffset) : time.Value.ApplyTimeZone(TimeHelper.Moscow),
					OriginSide = trade.Buysell == null ? (Sides?)null : trade.Buysell.Value.ToStockSharp(),
					Comment = orderId > 0 ? trade.Extref : trade.Brokerref,
					PortfolioName = trade.Account,
					Volume = (decimal)trade.Quantity.ThrowIfNull("Quantity"),
					Commission = trade.Commission
				});
			}
		}

		/// <summary>
		/// Save settings.
		/// </summary>
		/// <param name="storage">Settings storage.</param>
		public override void Save(SettingsStorage storage)
		{
			// Enum settings are stored as strings, lists as comma-joined text, and
			// PreferredAddress only when it is set.
			base.Save(storage);

			storage.SetValue(nameof(Login), Login);
			storage.SetValue(nameof(Password), Password);
			storage.SetValue(nameof(DllPath), DllPath);
			storage.SetValue(nameof(ConnectionType), ConnectionType.To<string>());
			storage.SetValue(nameof(Server), Server);
			storage.SetValue(nameof(Interface), Interface);
			storage.SetValue(nameof(MicexLogLevel), MicexLogLevel);
			storage.SetValue(nameof(CompressionLevel), CompressionLevel.To<string>());
			storage.SetValue(nameof(Addresses), Addresses.Select(a => a.To<string>()).Join(","));

			if (PreferredAddress != null)
				storage.SetValue(nameof(PreferredAddress), PreferredAddress.To<string>());

			storage.SetValue(nameof(Boards), Boards.Join(","));
			storage.SetValue(nameof(Service), Service);
			storage.SetValue(nameof(Language), Language);
			storage.SetValue(nameof(ClientCode), ClientCode);
			storage.SetValue(nameof(CommentField), CommentField.To<string>());
			storage.SetValue(nameof(OrderBookDepth), OrderBookDepth);
			storage.SetValue(nameof(RequestAllDepths), RequestAllDepths);
			storage.SetValue(nameof(OverrideDll), OverrideDll);
		}

		/// <summary>
		/// Load settings.
		/// </summary>
		/// <param name="storage">Settings storage.</param>
		public override void Load(SettingsStorage storage)
		{
			// Missing Addresses or Boards load as empty lists, since a null value becomes an empty
			// string before splitting. The DllPath and Server setters reject empty values, so
			// loading storage without them throws.
			base.Load(storage);

			Login = storage.GetValue<string>(nameof(Login));
			Password = storage.GetValue<SecureString>(nameof(Password));
			DllPath = storage.GetValue<string>(nameof(DllPath));
			// These fallbacks (Bridge, no compression, CommentField None) apply when a key is
			// absent. They differ from the constructor's BrokerRef and the BZip field default.
			ConnectionType = storage.GetValue(nameof(ConnectionType), ConnectionTypes.Bridge);
			Server = storage.GetValue<string>(nameof(Server));
			Interface = storage.GetValue<string>(nameof(Interface));
			MicexLogLevel = storage.GetValue<string>(nameof(MicexLogLevel));
			CompressionLevel = storage.GetValue(nameof(CompressionLevel), CompressionLevels.None);
			Addresses = (storage.GetValue<string>(nameof(Addresses)) ?? string.Empty).Split(",", true).Select(s => s.To<EndPoint>()).ToArray();
			Boards = (storage.GetValue<string>(nameof(Boards)) ?? string.Empty).Split(",", true);
			PreferredAddress = storage.GetValue<EndPoint>(nameof(PreferredAddress));
			Service = storage.GetValue<string>(nameof(Service));
			Language = storage.GetValue<string>(nameof(Language));
			ClientCode = storage.GetValue<string>(nameof(ClientCode));
			CommentField = storage.GetValue(nameof(CommentField), MicexCommentFields.None);
			OrderBookDepth = storage.GetValue<int?>(nameof(OrderBookDepth));
			RequestAllDepths = storage.GetValue<bool>(nameof(RequestAllDepths));
			OverrideDll = storage.GetValue<bool>(nameof(OverrideDll));
		}

		/// <inheritdoc />
		public override string ToString()
		{
			return LocalizedStrings.Str3434Params.Put(Login, Server, Interface);
		}
	}
}
