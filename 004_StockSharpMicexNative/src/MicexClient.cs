/*
 * Wraps a native MICEX library in a logging client. The constructor validates and stores the
 * connection settings. Connect writes the native binary out of embedded resources if needed, loads
 * it, opens a session from a generated key=value configuration text, and then reads the server's
 * table, transaction and enum descriptions into Structure. The handle returned on open is kept in
 * _sessionId and passed to every later native call, so Connect must come before ServerInfo,
 * ExecuteTransaction, IsConnected and Disconnect. ReadTable, ReadTransaction, ReadEnum and
 * ReadField walk a native memory block strictly in sequence, so the order of their reads must
 * match the layout the library writes.
 */
namespace StockSharp.Micex.Native
{
	using System;
	using System.Linq;
	using System.Text;
	using System.Net;
	using System.Net.Sockets;
	using System.IO;
	using System.Collections.Generic;
	using System.Runtime.InteropServices;
	using System.Security;

	using Ecng.Collections;
	using Ecng.Common;
	using Ecng.Localization;
	using Ecng.Interop;
	using Ecng.Serialization;

	using MoreLinq;

	using StockSharp.Logging;
	using StockSharp.Localization;
	using StockSharp.Micex.Schema;
	using StockSharp.Micex.Native.Tables;
	using StockSharp.Micex.Native.Transactions;

	/// <summary>
	/// Client for MICEX connection.
	/// </summary>
	public partial class MicexClient : BaseLogReceiver
	{
		/// <summary>
		/// Created by InitializeApi on each Connect; until then it is null, and any member that
		/// calls the native library would fail.
		/// </summary>
		private MicexApi _native;
		/// <summary>
		/// Holds -1 until MicexOpen returns a handle in Connect; that handle is passed to every
		/// later native call.
		/// </summary>
		private int _sessionId = -1;
		/// <summary>
		/// Kept in secure form and turned into plain text only when Password is read, which Connect
		/// does while building the configuration.
		/// </summary>
		private readonly SecureString _securePassword;

		/// <summary>
		/// Lookup of table descriptions by name, for use by other parts of this partial class.
		/// </summary>
		private readonly Dictionary<string, TableDesc> _nameToTable = new Dictionary<string, TableDesc>();
		/// <summary>
		/// Maps an integer message type to a pair: a function that turns a native reader into
		/// objects, and an action that receives those objects.
		/// </summary>
		private readonly Dictionary<int, Tuple<Func<MicexPtrReader, IEnumerable<object>>, Action<IEnumerable<object>>>> _messageTypeToConverter = new Dictionary<int, Tuple<Func<MicexPtrReader, IEnumerable<object>>, Action<IEnumerable<object>>>>();
		/// <summary>
		/// Ids of tables still open; Disconnect closes each one before it closes the session.
		/// </summary>
		private readonly List<int> _openedTables = new List<int>();
		private bool _isFirstRequest = true;

		/// <summary>
		/// Each table row type has two reader delegates, one of which takes an extra int argument
		/// alongside the reader.
		/// </summary>
		private Action<AccountBalance, int, MicexPtrReader> _readAccountBalanceList;
		private Action<AccountBalance, MicexPtrReader> _readAccountBalance;
		private Action<AllTrades, int, MicexPtrReader> _readAllTradeList;
		private Action<AllTrades, MicexPtrReader> _readAllTrade;
		private Action<Auctstats, int, MicexPtrReader> _readAuctstatsList;
		private Action<Auctstats, MicexPtrReader> _readAuctstats;
		private Action<Bankacc, int, MicexPtrReader> _readBankAccountList;
		private Action<Bankacc, MicexPtrReader> _readBankAccount;
		private Action<Bankuse, int, MicexPtrReader> _readBankUseList;
		private Action<Bankuse, MicexPtrReader> _readBankUse;
		private Action<Bcmessages, int, MicexPtrReader> _readBCMessagesList;
		private Action<Bcmessages, MicexPtrReader> _readBCMessages;
		private Action<Boards, int, MicexPtrReader> _readBoardsList;
		private Action<Boards, MicexPtrReader> _readBoards;
		private Action<CcpHold, int, MicexPtrReader> _readCcpHoldList;
		private Action<CcpHold, MicexPtrReader> _readCcpHold;
		private Action<CcpIndicative, int, MicexPtrReader> _readCcpIndicativeList;
		private Action<CcpIndicative, MicexPtrReader> _readCcpIndicative;
		private Action<CcpPosn, int, MicexPtrReader> _readCcpPosnList;
		private Action<CcpPosn, MicexPtrReader> _readCcpPosn;
		private Action<CcpPricerange, int, MicexPtrReader> _readCcpPricerangeList;
		private Action<CcpPricerange, MicexPtrReader> _readCcpPricerange;
		private Action<CcpSec, int, MicexPtrReader> _readCcpSecList;
		private Action<CcpSec, MicexPtrReader> _readCcpSec;
		private Action<Clientcodes, int, MicexPtrReader> _readClientcodesList;
		private Action<Clientcodes, MicexPtrReader> _readClientcodes;
		private Action<Currency, int, MicexPtrReader> _readCurrencyList;
		private Action<Currency, MicexPtrReader> _readCurrency;
		private Action<Dpauctions, int, MicexPtrReader> _readDpauctionsList;
		private Action<Dpauctions, MicexPtrReader> _readDpauctions;
		private Action<ExtOrderbook, int, MicexPtrReader> _readExtOrderbookList;
		private Action<ExtOrderbook, MicexPtrReader> _readExtOrderbook;
		private Action<ExtTrades, int, MicexPtrReader> _readExtTradesList;
		private Action<ExtTrades, MicexPtrReader> _readExtTrades;
		private Action<Firms, int, MicexPtrReader> _readFirmsList;
		private Action<Firms, MicexPtrReader> _readFirms;
		private Action<FirmHoldingTotal, int, MicexPtrReader> _readFirmHoldingTotalList;
		private Action<FirmHoldingTotal, MicexPtrReader> _readFirmHoldingTotal;
		private Action<Indexes, int, MicexPtrReader> _readIndexesList;
		private Action<Indexes, MicexPtrReader> _readIndexes;
		private Action<Instruments, int, MicexPtrReader> _readInstrumentsList;
		private Action<Instruments, MicexPtrReader> _readInstruments;
		private Action<Markets, int, MicexPtrReader> _readMarketsList;
		private Action<Markets, MicexPtrReader> _readMarkets;
		private Action<MmStats, int, MicexPtrReader> _readMmStatsList;
		private Action<MmStats, MicexPtrReader> _readMmStats;
		private Action<Negdealbook, int, MicexPtrReader> _readNegdealbookList;
		private Action<Negdealbook, MicexPtrReader> _readNegdealbook;
		private Action<Negdeals, int, MicexPtrReader> _readNegdealsList;
		private Action<Negdeals, MicexPtrReader> _readNegdeals;
		private Action<Onenegdeal, int, MicexPtrReader> _readOnenegdealList;
		private Action<Onenegdeal, MicexPtrReader> _readOnenegdeal;
		private Action<Oneorder, int, MicexPtrReader> _readOneorderList;
		private Action<Oneorder, MicexPtrReader> _readOneorder;
		private Action<Orders, int, MicexPtrReader> _readOrdersList;
		private Action<Orders, MicexPtrReader> _readOrders;
		private Action<Positions, int, MicexPtrReader> _readPositionsList;
		private Action<Positions, MicexPtrReader> _readPositions;
		private Action<Pricemovelimit, int, MicexPtrReader> _readPricemovelimitList;
		private Action<Pricemovelimit, MicexPtrReader> _readPricemovelimit;
		private Action<Quotebook, int, MicexPtrReader> _readQuotebookList;
		private Action<Quotebook, MicexPtrReader> _readQuotebook;
		private Action<Quotes, int, MicexPtrReader> _readQuotesList;
		private Action<Quotes, MicexPtrReader> _readQuotes;
		private Action<Reports, int, MicexPtrReader> _readReportsList;
		private Action<Reports, MicexPtrReader> _readReports;
		private Action<RepoNegdealbook, int, MicexPtrReader> _readRepoNegdealbookList;
		private Action<RepoNegdealbook, MicexPtrReader> _readRepoNegdealbook;
		private Action<RepoQuotebook, int, MicexPtrReader> _readRepoQuotebookList;
		private Action<RepoQuotebook, MicexPtrReader> _readRepoQuotebook;
		private Action<Secaccint, int, MicexPtrReader> _readSecaccintList;
		private Action<Secaccint, MicexPtrReader> _readSecaccint;
		private Action<Sectransfers, int, MicexPtrReader> _readSectransfersList;
		private Action<Sectransfers, MicexPtrReader> _readSectransfers;
		private Action<Securities, int, MicexPtrReader> _readSecuritiesList;
		private Action<Securities, MicexPtrReader> _readSecurities;
		private Action<SecSettlecode, int, MicexPtrReader> _readSecSettlecodeList;
		private Action<SecSettlecode, MicexPtrReader> _readSecSettlecode;
		private Action<Settlecodes, int, MicexPtrReader> _readSettlecodesList;
		private Action<Settlecodes, MicexPtrReader> _readSettlecodes;
		private Action<Stats, int, MicexPtrReader> _readStatsList;
		private Action<Stats, MicexPtrReader> _readStats;
		private Action<Tesystime, int, MicexPtrReader> _readTesystimeList;
		private Action<Tesystime, MicexPtrReader> _readTesystime;
		private Action<Trades, int, MicexPtrReader> _readTradesList;
		private Action<Trades, MicexPtrReader> _readTrades;
		private Action<Tradetime, int, MicexPtrReader> _readTradetimeList;
		private Action<Tradetime, MicexPtrReader> _readTradetime;
		private Action<Trdacc, int, MicexPtrReader> _readTrdaccList;
		private Action<Trdacc, MicexPtrReader> _readTrdacc;
		private Action<Trdtimetypes, int, MicexPtrReader> _readTrdtimetypesList;
		private Action<Trdtimetypes, MicexPtrReader> _readTrdtimetypes;
		private Action<Users, int, MicexPtrReader> _readUsersList;
		private Action<Users, MicexPtrReader> _readUsers;
		private Action<UserTrdacc, int, MicexPtrReader> _readUserTrdaccList;
		private Action<UserTrdacc, MicexPtrReader> _readUserTrdacc;
		private Action<Ustrades, int, MicexPtrReader> _readUstradesList;
		private Action<Ustrades, MicexPtrReader> _readUstrades;
		private Action<Bank, int, MicexPtrReader> _readBankList;
		private Action<Bank, MicexPtrReader> _readBank;
		private Action<RmsPricerange, int, MicexPtrReader> _readRmsPricerangeList;
		private Action<RmsPricerange, MicexPtrReader> _readRmsPricerange;
		private Action<Trdtimegroups, int, MicexPtrReader> _readTrdtimegroupsList;
		private Action<Trdtimegroups, MicexPtrReader> _readTrdtimegroups;
		private Action<Assets, int, MicexPtrReader> _readAssetsList;
		private Action<Assets, MicexPtrReader> _readAssets;
		private Action<ExtMmstats, int, MicexPtrReader> _readExtMmstatsList;
		private Action<ExtMmstats, MicexPtrReader> _readExtMmstats;
		private Action<RmHold, int, MicexPtrReader> _readRmHoldList;
		private Action<RmHold, MicexPtrReader> _readRmHold;
		private Action<RmHoldDetl, int, MicexPtrReader> _readRmHoldDetlList;
		private Action<RmHoldDetl, MicexPtrReader> _readRmHoldDetl;
		private Action<RmIndicative, int, MicexPtrReader> _readRmIndicativeList;
		private Action<RmIndicative, MicexPtrReader> _readRmIndicative;
		private Action<RmPosn, int, MicexPtrReader> _readRmPosnList;
		private Action<RmPosn, MicexPtrReader> _readRmPosn;
		private Action<RmPricerange, int, MicexPtrReader> _readRmPricerangeList;
		private Action<RmPricerange, MicexPtrReader> _readRmPricerange;
		private Action<RmPricerangeFirm, int, MicexPtrReader> _readRmPricerangeFirmList;
		private Action<RmPricerangeFirm, MicexPtrReader> _readRmPricerangeFirm;
		private Action<Curr, int, MicexPtrReader> _readCurrList;
		private Action<Curr, MicexPtrReader> _readCurr;
		private Action<Instrs, int, MicexPtrReader> _readInstrsList;
		private Action<Instrs, MicexPtrReader> _readInstrs;
		private Action<Postype, int, MicexPtrReader> _readPostypeList;
		private Action<Postype, MicexPtrReader> _readPostype;
		private Action<RmsHold, int, MicexPtrReader> _readRmsHoldList;
		private Action<RmsHold, MicexPtrReader> _readRmsHold;
		private Action<RmsIndicative, int, MicexPtrReader> _readRmsIndicativeList;
		private Action<RmsIndicative, MicexPtrReader> _readRmsIndicative;
		private Action<SecSettlecodeStats, int, MicexPtrReader> _readSecSettlecodeStatsList;
		private Action<SecSettlecodeStats, MicexPtrReader> _readSecSettlecodeStats;
		private string _dllPath;
		private bool _overrideDll;
		private ConnectionTypes _connectionType;
		private IEnumerable<EndPoint> _addresses;
		private EndPoint _preferredAddress;
		private string _server;
		private IEnumerable<string> _boards;
		private string _service;
		private string _login;
		private string _interface;
		private string _micexLogLevel;
		private CompressionLevels _compressionLevel;
		private string _language;
		private InterfaceDesc _structure;

		/// <summary>
		/// Initializes a new instance of the <see cref="MicexClient"/>.
		/// </summary>
		/// <param name="dllPath">Path to files.</param>
		/// <param name="overrideDll">Override dll if already exist in dirrectory.</param>
		/// <param name="connectionType">MICEX connection type.</param>
		/// <param name="addresses">List of possible MICEX's uri.</param>
		/// <param name="preferredAddress">Preferred uri. If not specified, we switch MICEX session always to the first address from the addresses list.</param>
		/// <param name="server">Server name.</param>
		/// <param name="login">User login.</param>
		/// <param name="password">User password.</param>
		/// <param name="srvInterface">Interface info.</param>
		/// <param name="micexLogLevel">MICEX log level.</param>
		/// <param name="compressionLevel">Traffic compression level.</param>
		/// <param name="boards">Boards to subscribe.</param>
		/// <param name="service">Embedded service URI, <see cref="ConnectionTypes.Embedded"/>.</param>
		/// <param name="language">Language.</param>
		public MicexClient(string dllPath, bool overrideDll, ConnectionTypes connectionType,	IEnumerable<EndPoint> addresses,
			EndPoint preferredAddress, string server, string login, SecureString password, string srvInterface, string micexLogLevel,
			CompressionLevels compressionLevel, IEnumerable<string> boards, string service, string language)
		{
			// Only dllPath, addresses, login, server, boards, srvInterface and language are
			// checked; preferredAddress, password, micexLogLevel and service may be null or empty.
			if (dllPath.IsEmpty())
				throw new ArgumentNullException("dllPath");

			if (addresses == null)
				throw new ArgumentNullException("addresses");

			// A non-null but empty address list gets a different exception from a null one, since
			// Connect needs at least one address to join.
			if (addresses.IsEmpty())
				throw new ArgumentOutOfRangeException("addresses");

			if (login.IsEmpty())
				throw new ArgumentNullException("login");

			if (server.IsEmpty())
				throw new ArgumentNullException("server");

			// Boards may be empty but not null; Connect leaves out the main.boards line when it is
			// empty.
			if (boards == null)
				throw new ArgumentNullException("boards");

			if (srvInterface.IsEmpty())
				throw new ArgumentNullException("srvInterface");

			if (language.IsEmpty())
				throw new ArgumentNullException("language");

			// All settings are stored before InitializeConverters runs, so the converters see the
			// final Interface value.
			DllPath = dllPath;
			ConnectionType = connectionType;
			Addresses = addresses;
			PreferredAddress = preferredAddress;
			Server = server;
			Login = login;
			OverrideDll = overrideDll;

			_securePassword = password;

			Interface = srvInterface;
			MicexLogLevel = micexLogLevel;
			CompressionLevel = compressionLevel;
			Service = service;
			Boards = boards;
			Language = language;

			// инициализация методов конвертации
			InitializeConverters(Interface);
		}

		/// <summary>
		/// Path to files.
		/// </summary>
		public string DllPath
		{
			get { return _dllPath; }
			private set { _dllPath = value; }
		}

		/// <summary>
		/// Does it override dll.
		/// </summary>
		public bool OverrideDll
		{
			get { return _overrideDll; }
			private set { _overrideDll = value; }
		}

		/// <summary>
		/// Connection type.
		/// </summary>
		public ConnectionTypes ConnectionType
		{
			get { return _connectionType; }
			private set { _connectionType = value; }
		}

		/// <summary>
		/// Available server addresses.
		/// </summary>
		public IEnumerable<EndPoint> Addresses
		{
			get { return _addresses; }
			private set { _addresses = value; }
		}

		/// <summary>
		/// The preferred MICEX server address. If not specified, we switch MICEX session always to the first address from the <see cref="Addresses"/> list.
		/// </summary>
		public EndPoint PreferredAddress
		{
			get { return _preferredAddress; }
			private set { _preferredAddress = value; }
		}

		public string Server
		{
			get { return _server; }
			private set { _server = value; }
		}

		/// <summary>
		/// Boards to subscribe.
		/// </summary>
		public IEnumerable<string> Boards
		{
			get { return _boards; }
			private set { _boards = value; }
		}

		/// <summary>
		/// Embedded service URI, see <see cref="ConnectionTypes.Embedded"/>.
		/// </summary>
		public string Service
		{
			get { return _service; }
			private set { _service = value; }
		}

		public string Login
		{
			get { return _login; }
			private set { _login = value; }
		}

		/// <summary>
		/// Converts the secure password to a plain string on every read, so each call produces a
		/// new readable copy.
		/// </summary>
		public string Password
		{
			get { return _securePassword.To<string>(); }
		}

		/// <summary>
		/// Interface info.
		/// </summary>
		public string Interface
		{
			get { return _interface; }
			private set { _interface = value; }
		}

		/// <summary>
		/// MICEX log level.
		/// </summary>
		public string MicexLogLevel
		{
			get { return _micexLogLevel; }
			private set { _micexLogLevel = value; }
		}

		/// <summary>
		/// Traffic compression level.
		/// </summary>
		public CompressionLevels CompressionLevel
		{
			get { return _compressionLevel; }
			private set { _compressionLevel = value; }
		}

		/// <summary>
		/// Transaction processing time language.
		/// </summary>
		public string Language
		{
			get { return _language; }
			private set { _language = value; }
		}

		private void InitializeApi()
		{
			// The binary is written when OverrideDll is set or the file is missing; otherwise the
			// existing file at DllPath is loaded as is.
			if (OverrideDll || !File.Exists(DllPath))
			{
				InteropHelper.CreateDirIfNotExists(DllPath);

				// Every connection type other than Embedded uses the same library, so those cases
				// share the default branch.
				switch (ConnectionType)
				{
					default:
					{
						// The 64-bit or 32-bit resource is chosen by the bitness of the current
						// process, because a native library must match the process that loads it.
						BinaryHelper.Save(Environment.Is64BitProcess ? Resources.InetD_x64 : Resources.InetD_x32, DllPath);
						break;
					}
					case ConnectionTypes.Embedded:
					{
						// The helper library goes into the same directory as DllPath, so a
						// relative DllPath is first turned into a full path to find that
						// directory.
						var fullPath = DllPath.ToFullPath();
						var svlName = Environment.Is64BitProcess ? "svl.ddl.x64" : "svl.ddl.x32";
						var svlPath = Path.Combine(Path.GetDirectoryName(fullPath), svlName);

						// Unlike the main library, the helper is written only when it is missing,
						// even if OverrideDll is set.
						if (!File.Exists(svlPath))
							BinaryHelper.Save(Environment.Is64BitProcess ? Resources.svl_x64 : Resources.svl_x32, svlPath);

						BinaryHelper.Save(Environment.Is64BitProcess ? Resources.QuikD_svl_x64 : Resources.QuikD_svl_x32, DllPath);
						break;
					}
				}
			}

			// Loading happens after any files are written, so a new binary takes effect on this
			// same Connect.
			_native = new MicexApi(DllPath);
		}

		/// <summary>
		/// Server info.
		/// </summary>
		public ServerInfo ServerInfo
		{
			get
			{
				IntPtr ptr;
				IntPtr len;

				// Fails before the session is opened, because _native is created only by Connect.
				CheckError(_native.MicexGetServerInfo(_sessionId, out ptr, out len), null);

				// Fields are read one after another from the returned block, so the property order
				// in the initializer below is the layout order.
				var reader = new MicexPtrReader(ptr);

				// ServerInfo itself reads two ints through ReadTime for StopTime, and single-byte
				// ints for the version parts and flags.
				var info = new ServerInfo
				{
					ConnectedToMicex = reader.GetInt(),
					SessionId = reader.GetInt(),
					MicexServerName = reader.GetString(33),
					Version = new Version(reader.GetInt(1), reader.GetInt(1), reader.GetInt(1)),
					BetaVersion = reader.GetInt(1),
					DebugFlag = reader.GetInt(1),
					TestFlag = reader.GetInt(1),
					StartTime = StringExtensions.ToTime(reader.GetInt()),
					StopTime = StringExtensions.ToTime(ReadTime(reader)),
					NextEvent = reader.GetInt(),
					EventDate = StringExtensions.ToDate(reader.GetInt()),
					BoardsSelected = Marshaler.ToAnsi(reader.Ptr),
				};

				// BoardsSelected and UserId are zero-terminated ANSI strings, so the pointer is
				// moved past the text plus its terminator; for example, "TQBR" moves it by 5.
				reader.Ptr += info.BoardsSelected.Length + 1;
				info.UserId = Marshaler.ToAnsi(reader.Ptr);
				reader.Ptr += info.UserId.Length + 1;
				// SystemId is read only after the pointer has passed UserId's terminator, since it
				// lies directly behind that string.
				info.SystemId = reader.GetString(1);
				// The last string is converted to an IPAddress; text that is not an address makes
				// this conversion fail.
				info.ServerIp = Marshaler.ToAnsi(reader.Ptr).To<IPAddress>();

				return info;
			}
		}

		/// <summary>
		/// API version.
		/// </summary>
		public string Version
		{
			get
			{
				// Reads the version text as a zero-terminated ANSI string from the pointer the
				// library returns.
				return Marshaler.ToAnsi(_native.MicexGetVersion());
			}
		}

		/// <summary>
		/// Tables and transactions description.
		/// </summary>
		public InterfaceDesc Structure
		{
			get { return _structure; }
			private set { _structure = value; }
		}

		/// <summary>
		/// Execute transaction.
		/// </summary>
		/// <param name="transaction">Transaction.</param>
		/// <param name="decimals">Price decimals.</param>
		/// <returns>Transaction information.</returns>
		public string ExecuteTransaction(BaseTransaction transaction, int decimals = 0)
		{
			// The native call writes its reply text into this 1024-character buffer, which is both
			// logged and returned.
			var errorBuilder = new StringBuilder(1024);

			var transBuilder = TransToString(transaction, decimals);

			this.AddDebugLog(LocalizedStrings.Str3374, transaction.Name, transBuilder);

			// The buffer is passed to CheckError, so a failure can carry the library's message.
			CheckError(_native.MicexMakeTransaction(_sessionId, transaction.Name, transBuilder, errorBuilder), errorBuilder);

			this.AddDebugLog(LocalizedStrings.Str2616, errorBuilder);

			// After a successful call, the text the library wrote is returned instead of a parsed
			// result.
			return errorBuilder.ToString();
		}

		/// <summary>
		/// Connect to MICEX.
		/// </summary>
		public void Connect()
		{
			// The library is loaded on every Connect, so a changed file or connection type takes
			// effect on the next call.
			InitializeApi();

			var builder = new StringBuilder();

			var isEmbedded = ConnectionType == ConnectionTypes.Embedded;

			// Address keys use the micexd prefix for Embedded and the inetd prefix for every other
			// type; for example, two endpoints give one line of two comma-separated values.
			builder
				.Append(isEmbedded ? "micexd.ddl.network.address=" : "inetd.ddl.network.address=")
				.Append(Addresses.Select(e => e.To<string>()).Join(","))
				.Append(Environment.NewLine)
				.Append("main.server=").Append(Server).Append(Environment.NewLine)
				.Append("main.login=").Append(Login).Append(Environment.NewLine)
				.Append("main.passwd=").Append(Password).Append(Environment.NewLine) // пароль конфиденциальная информация - в лог не пишем
				.Append("main.interface=").Append(Interface).Append(Environment.NewLine)
				.Append("network.compression_level=").Append((int)CompressionLevel).Append(Environment.NewLine);

			// The optional lines are added only when their values are set, so the library keeps
			// its own defaults for anything left out.
			if (!MicexLogLevel.IsEmpty())
			{
				builder.Append("debug.log_level=").Append(MicexLogLevel).Append(Environment.NewLine);
			}

			// With no preferred address, no preferred_address line is written.
			if (PreferredAddress != null)
			{
				builder
					.Append(isEmbedded
						        ? "micexd.ddl.network.preferred_address="
						        : "inetd.ddl.network.preferred_address=")
					.Append(PreferredAddress.To<string>())
					.Append(Environment.NewLine);
			}

			// IsEmpty on a null sequence is not reached here, because the constructor rejects null
			// boards.
			if (!Boards.IsEmpty())
			{
				builder.Append("main.boards=").Append(Boards.Join(",")).Append(Environment.NewLine);
			}

			// main.svcs_list is written only for Embedded, and it holds the Service value even if
			// that value is empty.
			if (isEmbedded)
			{
				builder.Append("main.svcs_list=").Append(Service).Append(Environment.NewLine);
			}

			var errorBuilder = new StringBuilder(1024);

			// Read once so the same plain text is used for both the check and the masking.
			var password = Password;
			// The empty case skips Replace because String.Replace throws when asked to replace an
			// empty string.
			var logText = password.IsEmpty() ? builder.ToString() : builder.ToString().Replace(password, "*****");

			this.AddDebugLog(LocalizedStrings.Str3375, logText);

			// The handle returned by MicexOpen serves both as the session id for every later call
			// and as the result code checked by CheckError.
			_sessionId = _native.MicexOpen(Marshal.StringToHGlobalAnsi(builder.ToString()), errorBuilder);

			// The handle doubles as the result code, so a failed open is reported here before
			// ParseInterface reads anything.
			CheckError(_sessionId, errorBuilder);

			// Must come after a successful open, since reading the interface description needs the
			// session handle.
			ParseInterface();
		}

		/// <summary>
		/// Does it connected.
		/// </summary>
		public bool IsConnected
		{
			// A status of 0 is treated as connected; any other value counts as disconnected.
			get { return _native.MicexGetStatus(_sessionId) == 0; }
		}

		/// <summary>
		/// Disconnect from MICEX.
		/// </summary>
		public void Disconnect()
		{
			// Disconnect does not check IsConnected; it always tries to close tables and then the
			// session.
			this.AddDebugLog(LocalizedStrings.Str3376);

			// лишние могут мешать закрытию сессии
			_openedTables.ToArray().ForEach(CloseTable);

			// The session is closed only after the loop above has worked through the open tables.
			CheckError(_native.MicexClose(_sessionId), null);
		}

		private void ParseInterface()
		{
			IntPtr ptr;

			// The native call returns a pointer to the description block, which is valid only if
			// CheckError accepts the result code.
			CheckError(_native.MicexGetInterfaceInfo(_sessionId, 3, out ptr), null);

			// Structure is replaced on each Connect, so it always matches the most recent session.
			var structure = ReadStructure(new MicexPtrReader(ptr));
			Structure = structure;

			// для трансперантности
			structure.Interface = Interface;
		}

		/// <summary>
		/// Moves the reader past two ints and returns the first, so the fields that come after
		/// StopTime stay aligned.
		/// </summary>
		private static int ReadTime(PtrReader reader)
		{
			var ms1 = reader.GetInt();
			var ms2 = reader.GetInt();
			return ms1;
		}

		private static TableDesc ReadTable(MicexPtrReader reader, IDictionary<string, EnumDesc> nameToEnum)
		{
			// Each string is stored as an int length followed by its text, and C# evaluates
			// initializer members left to right, so this order must match the native layout.
			var td = new TableDesc
			{
				Name = reader.GetString(reader.GetInt()),
				Description = reader.GetString(reader.GetInt()),
				Title = reader.GetString(reader.GetInt()),
				Index = reader.GetInt(),
				Attributes = (TableDescAttributes)reader.GetInt(),
			};

			// The input field list comes first, preceded by its count; with a count of 0 the loop
			// is skipped and FieldsIn stays empty.
			var count = reader.GetInt();

			for (int i = 0; i < count; i++)
			{
				// Input fields carry a default value in the block, so ReadField is told to read
				// one.
				var fld = ReadField(reader, nameToEnum, true);
				fld.Order = i;
				td.FieldsIn.Add(fld);
			}

			// The output list has its own count, and Order restarts at 0 for it, so an output
			// field's Order is its position among output fields only.
			count = reader.GetInt();

			for (int i = 0; i < count; i++)
			{
				var fld = ReadField(reader, nameToEnum, false);
				// Output fields carry no default value, so ReadField reads none and sets Default
				// to an empty string.
				fld.Order = i;

				td.FieldsOut.Add(fld);
			}

			return td;
		}

		private static TransactionDesc ReadTransaction(MicexPtrReader reader, IDictionary<string, EnumDesc> nameToEnum)
		{
			// Same layout as a table header but with no attributes int, so reading one would shift
			// every later field.
			var td = new TransactionDesc
			{
				Name = reader.GetString(reader.GetInt()),
				Description = reader.GetString(reader.GetInt()),
				Title = reader.GetString(reader.GetInt()),
				Index = reader.GetInt(),
			};

			// Transactions have only input fields; each one's position is stored in OrderNumber
			// rather than Order.
			var count = reader.GetInt();

			for (int i = 0; i < count; i++)
			{
				var fld = ReadField(reader, nameToEnum, true);
				fld.OrderNumber = i;
				td.MapFieldsIn.Add(fld);
			}

			return td;
		}

		private static EnumDesc ReadEnum(MicexPtrReader reader)
		{
			var ed = new EnumDesc
			{
				Name = reader.GetString(reader.GetInt()),
				Description = reader.GetString(reader.GetInt()),
				Title = reader.GetString(reader.GetInt()),
				Size = reader.GetInt(),
				Type = reader.GetInt()
			};

			var count = reader.GetInt();

			for (int i = 0; i < count; i++)
			{
				// The description is read even though it is not stored, so the pointer moves on to
				// the next constant.
				var constName = reader.GetString(reader.GetInt());
				var constValue = reader.GetString(reader.GetInt());
				var constDesc = reader.GetString(reader.GetInt());

				// Constants are keyed by name; the special cases below use TryAdd, so they never
				// replace a name the library already sent.
				ed.Constants.Add(constName, constValue);
			}

			// HACK: sometimes api has strings without values
			if (ed.Name == "ReTableConstant")
				ed.Constants.TryAdd("", "And");

			// Both added names get an empty value, which lets them appear in the table even though
			// the library sent no value for them.
			if (ed.Name == "ZB")
			{
				ed.Constants.TryAdd("allWeekDays", string.Empty);
				ed.Constants.TryAdd("workWeekDays", string.Empty);
			}

			return ed;
		}

		private static FieldDesc ReadField(MicexPtrReader reader, IDictionary<string, EnumDesc> nameToEnum, bool isDefault)
		{
			// Here Title comes before Description, the opposite of the table and transaction
			// headers, following the native field layout.
			var fld = new FieldDesc
			{
				Name = reader.GetString(reader.GetInt()),
				Title = reader.GetString(reader.GetInt()),
				Description = reader.GetString(reader.GetInt()),
				Size = reader.GetInt(),
				Type = (FieldTypes)reader.GetInt(),
				Decimals = reader.GetInt(),
				Attributes = reader.GetInt(),
				Enum = nameToEnum[reader.GetString(reader.GetInt())],
				Default = isDefault ? reader.GetString(reader.GetInt()) : string.Empty,
			};

			// An empty description falls back to the title, so every field has readable text when
			// either one is present.
			if (fld.Description.IsEmpty())
				fld.Description = fld.Title;

			return fld;
		}
	}
}
