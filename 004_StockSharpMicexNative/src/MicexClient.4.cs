using System;
using System.Collections.Generic;
using Ecng.Collections;
using StockSharp.Messages;
using StockSharp.Logging;
using StockSharp.Micex.Native.Tables;


namespace StockSharp.Micex.Native
{
	public partial class MicexClient : BaseLogReceiver
	{
		/// <summary>
		/// Open a Table from quote server.
		/// </summary>
		public Tuple<int, MicexPtrReader> OpenAccountBalanceTable(string account, string seccode)
		{
			// Both fields are 12 characters wide, so the argument string is 24 characters. The
			// account comes first, and reversing the two appends would swap their meaning at the
			// server.
			var args = "";
			args += account.FormatNativeString(12);
			args += seccode.FormatNativeString(12);
			return OpenTable(Names.AccountBalance, args);
		}

		/// <summary>
		/// Reads account balance records from the received table.
		/// </summary>
		public IEnumerable<AccountBalance> ReadAccountBalanceTable(MicexPtrReader tablePtr)
		{
			// Read gets this table's key columns, the parser for its record layout and
			// _accountbalanceDispose. Pairing the key or parser of one table with another table's
			// pointer would misread its records.
			return Read<AccountBalance>(tablePtr, TableKeys[Names.AccountBalance], AccountBalanceFormat.Parse, _accountbalanceDispose);
		}

		/// <summary>
		/// Adds a listener for account balance updates on the specified table.
		/// </summary>
		public void AddAccountBalanceTable(int tableHandle, Action<IEnumerable<AccountBalance>> handler)
		{
			// The handle must belong to an account balance table, because every update on it is
			// parsed with ReadAccountBalanceTable before the handler receives it.
			AddTableListener(tableHandle, ReadAccountBalanceTable, handler);
		}

		/// <summary>
		/// Open a Table from quote server.
		/// </summary>
		public Tuple<int, MicexPtrReader> OpenAllTradesTable()
		{
			// This table takes no filter, so OpenTable receives an empty argument string.
			var args = "";
			return OpenTable(Names.AllTrades, args);
		}

		/// <summary>
		/// Reads all trades records from the received table.
		/// </summary>
		public IEnumerable<AllTrades> ReadAllTradesTable(MicexPtrReader tablePtr)
		{
			return Read<AllTrades>(tablePtr, TableKeys[Names.AllTrades], AllTradesFormat.Parse, _alltradesDispose);
		}

		/// <summary>
		/// Adds a listener for all trades updates on the specified table.
		/// </summary>
		public void AddAllTradesTable(int tableHandle, Action<IEnumerable<AllTrades>> handler)
		{
			// The handle must belong to an all trades table, because its updates are parsed with
			// ReadAllTradesTable.
			AddTableListener(tableHandle, ReadAllTradesTable, handler);
		}

		/// <summary>
		/// Open a Table from quote server.
		/// </summary>
		public Tuple<int, MicexPtrReader> OpenAuctstatsTable()
		{
			// No filter fields: the argument string stays empty.
			var args = "";
			return OpenTable(Names.Auctstats, args);
		}

		/// <summary>
		/// Reads auction statistics records from the received table.
		/// </summary>
		public IEnumerable<Auctstats> ReadAuctstatsTable(MicexPtrReader tablePtr)
		{
			return Read<Auctstats>(tablePtr, TableKeys[Names.Auctstats], AuctstatsFormat.Parse, _auctstatsDispose);
		}

		/// <summary>
		/// Adds a listener for auction statistics updates on the specified table.
		/// </summary>
		public void AddAuctstatsTable(int tableHandle, Action<IEnumerable<Auctstats>> handler)
		{
			AddTableListener(tableHandle, ReadAuctstatsTable, handler);
		}

		/// <summary>
		/// Open a Table from quote server.
		/// </summary>
		public Tuple<int, MicexPtrReader> OpenBankaccTable()
		{
			// No filter fields: the argument string stays empty.
			var args = "";
			return OpenTable(Names.Bankacc, args);
		}

		/// <summary>
		/// Reads table of user's bank accounts from the received table.
		/// </summary>
		public IEnumerable<Bankacc> ReadBankaccTable(MicexPtrReader tablePtr)
		{
			return Read<Bankacc>(tablePtr, TableKeys[Names.Bankacc], BankaccFormat.Parse, _bankaccDispose);
		}

		/// <summary>
		/// Adds a listener for table of user's bank accounts updates on the specified table.
		/// </summary>
		public void AddBankaccTable(int tableHandle, Action<IEnumerable<Bankacc>> handler)
		{
			AddTableListener(tableHandle, ReadBankaccTable, handler);
		}

		/// <summary>
		/// Open a Table from quote server.
		/// </summary>
		public Tuple<int, MicexPtrReader> OpenBankuseTable()
		{
			// No filter fields: the argument string stays empty.
			var args = "";
			return OpenTable(Names.Bankuse, args);
		}

		/// <summary>
		/// Reads bank use records from the received table.
		/// </summary>
		public IEnumerable<Bankuse> ReadBankuseTable(MicexPtrReader tablePtr)
		{
			return Read<Bankuse>(tablePtr, TableKeys[Names.Bankuse], BankuseFormat.Parse, _bankuseDispose);
		}

		/// <summary>
		/// Adds a listener for bank use updates on the specified table.
		/// </summary>
		public void AddBankuseTable(int tableHandle, Action<IEnumerable<Bankuse>> handler)
		{
			AddTableListener(tableHandle, ReadBankuseTable, handler);
		}

		/// <summary>
		/// Open a Table from quote server.
		/// </summary>
		public Tuple<int, MicexPtrReader> OpenBcmessagesTable()
		{
			// No filter fields: the argument string stays empty.
			var args = "";
			return OpenTable(Names.Bcmessages, args);
		}

		/// <summary>
		/// Reads backup center messages from the received table.
		/// </summary>
		public IEnumerable<Bcmessages> ReadBcmessagesTable(MicexPtrReader tablePtr)
		{
			return Read<Bcmessages>(tablePtr, TableKeys[Names.Bcmessages], BcmessagesFormat.Parse, _bcmessagesDispose);
		}

		/// <summary>
		/// Adds a listener for backup center messages updates on the specified table.
		/// </summary>
		public void AddBcmessagesTable(int tableHandle, Action<IEnumerable<Bcmessages>> handler)
		{
			AddTableListener(tableHandle, ReadBcmessagesTable, handler);
		}

		/// <summary>
		/// Open a Table from quote server.
		/// </summary>
		public Tuple<int, MicexPtrReader> OpenBoardsTable()
		{
			// No filter fields: the argument string stays empty.
			var args = "";
			return OpenTable(Names.Boards, args);
		}

		/// <summary>
		/// Reads attributes of trading sessions from the received table.
		/// </summary>
		public IEnumerable<Boards> ReadBoardsTable(MicexPtrReader tablePtr)
		{
			return Read<Boards>(tablePtr, TableKeys[Names.Boards], BoardsFormat.Parse, _boardsDispose);
		}

		/// <summary>
		/// Adds a listener for attributes of trading sessions updates on the specified table.
		/// </summary>
		public void AddBoardsTable(int tableHandle, Action<IEnumerable<Boards>> handler)
		{
			AddTableListener(tableHandle, ReadBoardsTable, handler);
		}

		/// <summary>
		/// Open a Table from quote server.
		/// </summary>
		public Tuple<int, MicexPtrReader> OpenCcpHoldTable(string seccode)
		{
			var args = "";
			// The security code alone fills one 12-character field.
			args += seccode.FormatNativeString(12);
			return OpenTable(Names.CcpHold, args);
		}

		/// <summary>
		/// Reads the CCP holding capping limits from the received table.
		/// </summary>
		public IEnumerable<CcpHold> ReadCcpHoldTable(MicexPtrReader tablePtr)
		{
			return Read<CcpHold>(tablePtr, TableKeys[Names.CcpHold], CcpHoldFormat.Parse, _ccpholdDispose);
		}

		/// <summary>
		/// Adds a listener for the CCP holding capping limits updates on the specified table.
		/// </summary>
		public void AddCcpHoldTable(int tableHandle, Action<IEnumerable<CcpHold>> handler)
		{
			AddTableListener(tableHandle, ReadCcpHoldTable, handler);
		}

		/// <summary>
		/// Open a Table from quote server.
		/// </summary>
		public Tuple<int, MicexPtrReader> OpenCcpIndicativeTable(string seccode)
		{
			var args = "";
			// The security code alone fills one 12-character field, the same layout as the CCP
			// holding table.
			args += seccode.FormatNativeString(12);
			return OpenTable(Names.CcpIndicative, args);
		}

		/// <summary>
		/// Reads indicative prices from the received table.
		/// </summary>
		public IEnumerable<CcpIndicative> ReadCcpIndicativeTable(MicexPtrReader tablePtr)
		{
			return Read<CcpIndicative>(tablePtr, TableKeys[Names.CcpIndicative], CcpIndicativeFormat.Parse, _ccpindicativeDispose);
		}

		/// <summary>
		/// Adds a listener for indicative prices updates on the specified table.
		/// </summary>
		public void AddCcpIndicativeTable(int tableHandle, Action<IEnumerable<CcpIndicative>> handler)
		{
			AddTableListener(tableHandle, ReadCcpIndicativeTable, handler);
		}

		/// <summary>
		/// Open a Table from quote server.
		/// </summary>
		public Tuple<int, MicexPtrReader> OpenCcpPosnTable()
		{
			// No filter fields: the argument string stays empty.
			var args = "";
			return OpenTable(Names.CcpPosn, args);
		}

		/// <summary>
		/// Reads central counterparty position records from the received table.
		/// </summary>
		public IEnumerable<CcpPosn> ReadCcpPosnTable(MicexPtrReader tablePtr)
		{
			return Read<CcpPosn>(tablePtr, TableKeys[Names.CcpPosn], CcpPosnFormat.Parse, _ccpposnDispose);
		}

		/// <summary>
		/// Adds a listener for central counterparty position updates on the specified table.
		/// </summary>
		public void AddCcpPosnTable(int tableHandle, Action<IEnumerable<CcpPosn>> handler)
		{
			AddTableListener(tableHandle, ReadCcpPosnTable, handler);
		}

		/// <summary>
		/// Open a Table from quote server.
		/// </summary>
		public Tuple<int, MicexPtrReader> OpenCcpPricerangeTable(string seccode)
		{
			var args = "";
			// The security code alone fills one 12-character field.
			args += seccode.FormatNativeString(12);
			return OpenTable(Names.CcpPricerange, args);
		}

		/// <summary>
		/// Reads effective price ranges from the received table.
		/// </summary>
		public IEnumerable<CcpPricerange> ReadCcpPricerangeTable(MicexPtrReader tablePtr)
		{
			return Read<CcpPricerange>(tablePtr, TableKeys[Names.CcpPricerange], CcpPricerangeFormat.Parse, _ccppricerangeDispose);
		}

		/// <summary>
		/// Adds a listener for effective price ranges updates on the specified table.
		/// </summary>
		public void AddCcpPricerangeTable(int tableHandle, Action<IEnumerable<CcpPricerange>> handler)
		{
			AddTableListener(tableHandle, ReadCcpPricerangeTable, handler);
		}

		/// <summary>
		/// Open a Table from quote server.
		/// </summary>
		public Tuple<int, MicexPtrReader> OpenCcpSecTable(string seccode)
		{
			var args = "";
			// The security code alone fills one 12-character field.
			args += seccode.FormatNativeString(12);
			return OpenTable(Names.CcpSec, args);
		}

		/// <summary>
		/// Reads permitted instruments list from the received table.
		/// </summary>
		public IEnumerable<CcpSec> ReadCcpSecTable(MicexPtrReader tablePtr)
		{
			return Read<CcpSec>(tablePtr, TableKeys[Names.CcpSec], CcpSecFormat.Parse, _ccpsecDispose);
		}

		/// <summary>
		/// Adds a listener for permitted instruments list updates on the specified table.
		/// </summary>
		public void AddCcpSecTable(int tableHandle, Action<IEnumerable<CcpSec>> handler)
		{
			AddTableListener(tableHandle, ReadCcpSecTable, handler);
		}

		/// <summary>
		/// Open a Table from quote server.
		/// </summary>
		public Tuple<int, MicexPtrReader> OpenClientcodesTable()
		{
			// No filter fields: the argument string stays empty.
			var args = "";
			return OpenTable(Names.Clientcodes, args);
		}

		/// <summary>
		/// Reads table of user's client codes from the received table.
		/// </summary>
		public IEnumerable<Clientcodes> ReadClientcodesTable(MicexPtrReader tablePtr)
		{
			return Read<Clientcodes>(tablePtr, TableKeys[Names.Clientcodes], ClientcodesFormat.Parse, _clientcodesDispose);
		}

		/// <summary>
		/// Adds a listener for table of user's client codes updates on the specified table.
		/// </summary>
		public void AddClientcodesTable(int tableHandle, Action<IEnumerable<Clientcodes>> handler)
		{
			AddTableListener(tableHandle, ReadClientcodesTable, handler);
		}

		/// <summary>
		/// Open a Table from quote server.
		/// </summary>
		public Tuple<int, MicexPtrReader> OpenCurrencyTable()
		{
			// No filter fields: the argument string stays empty.
			var args = "";
			return OpenTable(Names.Currency, args);
		}

		/// <summary>
		/// Reads currency rates from the received table.
		/// </summary>
		public IEnumerable<Currency> ReadCurrencyTable(MicexPtrReader tablePtr)
		{
			return Read<Currency>(tablePtr, TableKeys[Names.Currency], CurrencyFormat.Parse, _currencyDispose);
		}

		/// <summary>
		/// Adds a listener for currency rates updates on the specified table.
		/// </summary>
		public void AddCurrencyTable(int tableHandle, Action<IEnumerable<Currency>> handler)
		{
			AddTableListener(tableHandle, ReadCurrencyTable, handler);
		}

		/// <summary>
		/// Open a Table from quote server.
		/// </summary>
		public Tuple<int, MicexPtrReader> OpenDpauctionsTable()
		{
			// No filter fields: the argument string stays empty.
			var args = "";
			return OpenTable(Names.Dpauctions, args);
		}

		/// <summary>
		/// Reads solver IR payment auctions from the received table.
		/// </summary>
		public IEnumerable<Dpauctions> ReadDpauctionsTable(MicexPtrReader tablePtr)
		{
			return Read<Dpauctions>(tablePtr, TableKeys[Names.Dpauctions], DpauctionsFormat.Parse, _dpauctionsDispose);
		}

		/// <summary>
		/// Adds a listener for solver IR payment auctions updates on the specified table.
		/// </summary>
		public void AddDpauctionsTable(int tableHandle, Action<IEnumerable<Dpauctions>> handler)
		{
			AddTableListener(tableHandle, ReadDpauctionsTable, handler);
		}

		/// <summary>
		/// Open a Table from quote server.
		/// </summary>
		public Tuple<int, MicexPtrReader> OpenExtOrderbookTable(string secboard, string seccode, int? depth)
		{
			// The arguments are appended in order board, code, depth. Because fields are matched
			// by position and not by name, the order must not change.
			var args = "";
			args += secboard.FormatNativeString(4);
			args += seccode.FormatNativeString(12);
			// depth is padded with spaces, while the deal number, order number and repo term are
			// zero-filled. It fills the last 2 characters after the 4-character board and
			// 12-character code, 18 characters in all.
			args += depth.FormatNativeInt(2, ' ');
			return OpenTable(Names.ExtOrderbook, args);
		}

		/// <summary>
		/// Reads extended order book from the received table.
		/// </summary>
		public IEnumerable<ExtOrderbook> ReadExtOrderbookTable(MicexPtrReader tablePtr)
		{
			// The key, the parser and _extorderbookDispose must all be those of the extended order
			// book. The reader does not check that the pointer came from that table.
			return Read<ExtOrderbook>(tablePtr, TableKeys[Names.ExtOrderbook], ExtOrderbookFormat.Parse, _extorderbookDispose);
		}

		/// <summary>
		/// Adds a listener for extended order book updates on the specified table.
		/// </summary>
		public void AddExtOrderbookTable(int tableHandle, Action<IEnumerable<ExtOrderbook>> handler)
		{
			// The handle must belong to an extended order book table, because its updates are
			// parsed with ReadExtOrderbookTable.
			AddTableListener(tableHandle, ReadExtOrderbookTable, handler);
		}

		/// <summary>
		/// Open a Table from quote server.
		/// </summary>
		public Tuple<int, MicexPtrReader> OpenExtTradesTable()
		{
			// No filter fields: the argument string stays empty.
			var args = "";
			return OpenTable(Names.ExtTrades, args);
		}

		/// <summary>
		/// Reads FOREX FIX extended trades records from the received table.
		/// </summary>
		public IEnumerable<ExtTrades> ReadExtTradesTable(MicexPtrReader tablePtr)
		{
			return Read<ExtTrades>(tablePtr, TableKeys[Names.ExtTrades], ExtTradesFormat.Parse, _exttradesDispose);
		}

		/// <summary>
		/// Adds a listener for FOREX FIX extended trades records updates on the specified table.
		/// </summary>
		public void AddExtTradesTable(int tableHandle, Action<IEnumerable<ExtTrades>> handler)
		{
			AddTableListener(tableHandle, ReadExtTradesTable, handler);
		}

		/// <summary>
		/// Open a Table from quote server.
		/// </summary>
		public Tuple<int, MicexPtrReader> OpenFirmsTable()
		{
			// No filter fields: the argument string stays empty.
			var args = "";
			return OpenTable(Names.Firms, args);
		}

		/// <summary>
		/// Reads attributes of trading participants from the received table.
		/// </summary>
		public IEnumerable<Firms> ReadFirmsTable(MicexPtrReader tablePtr)
		{
			return Read<Firms>(tablePtr, TableKeys[Names.Firms], FirmsFormat.Parse, _firmsDispose);
		}

		/// <summary>
		/// Adds a listener for attributes of trading participants updates on the specified table.
		/// </summary>
		public void AddFirmsTable(int tableHandle, Action<IEnumerable<Firms>> handler)
		{
			AddTableListener(tableHandle, ReadFirmsTable, handler);
		}

		/// <summary>
		/// Open a Table from quote server.
		/// </summary>
		public Tuple<int, MicexPtrReader> OpenFirmHoldingTotalTable(string seccode)
		{
			var args = "";
			// The security code alone fills one 12-character field.
			args += seccode.FormatNativeString(12);
			return OpenTable(Names.FirmHoldingTotal, args);
		}

		/// <summary>
		/// Reads aggregated CC capping holdings from the received table.
		/// </summary>
		public IEnumerable<FirmHoldingTotal> ReadFirmHoldingTotalTable(MicexPtrReader tablePtr)
		{
			return Read<FirmHoldingTotal>(tablePtr, TableKeys[Names.FirmHoldingTotal], FirmHoldingTotalFormat.Parse, _firmholdingtotalDispose);
		}

		/// <summary>
		/// Adds a listener for aggregated CC capping holdings updates on the specified table.
		/// </summary>
		public void AddFirmHoldingTotalTable(int tableHandle, Action<IEnumerable<FirmHoldingTotal>> handler)
		{
			AddTableListener(tableHandle, ReadFirmHoldingTotalTable, handler);
		}

		/// <summary>
		/// Open a Table from quote server.
		/// </summary>
		public Tuple<int, MicexPtrReader> OpenIndexesTable()
		{
			// No filter fields: the argument string stays empty.
			var args = "";
			return OpenTable(Names.Indexes, args);
		}

		/// <summary>
		/// Reads stock indexes records from the received table.
		/// </summary>
		public IEnumerable<Indexes> ReadIndexesTable(MicexPtrReader tablePtr)
		{
			return Read<Indexes>(tablePtr, TableKeys[Names.Indexes], IndexesFormat.Parse, _indexesDispose);
		}

		/// <summary>
		/// Adds a listener for stock indexes records updates on the specified table.
		/// </summary>
		public void AddIndexesTable(int tableHandle, Action<IEnumerable<Indexes>> handler)
		{
			AddTableListener(tableHandle, ReadIndexesTable, handler);
		}

		/// <summary>
		/// Open a Table from quote server.
		/// </summary>
		public Tuple<int, MicexPtrReader> OpenInstrumentsTable()
		{
			// No filter fields: the argument string stays empty.
			var args = "";
			return OpenTable(Names.Instruments, args);
		}

		/// <summary>
		/// Reads attributes of financial instruments from the received table.
		/// </summary>
		public IEnumerable<Instruments> ReadInstrumentsTable(MicexPtrReader tablePtr)
		{
			return Read<Instruments>(tablePtr, TableKeys[Names.Instruments], InstrumentsFormat.Parse, _instrumentsDispose);
		}

		/// <summary>
		/// Adds a listener for attributes of financial instruments updates on the specified table.
		/// </summary>
		public void AddInstrumentsTable(int tableHandle, Action<IEnumerable<Instruments>> handler)
		{
			AddTableListener(tableHandle, ReadInstrumentsTable, handler);
		}

		/// <summary>
		/// Open a Table from quote server.
		/// </summary>
		public Tuple<int, MicexPtrReader> OpenMarketsTable()
		{
			// No filter fields: the argument string stays empty.
			var args = "";
			return OpenTable(Names.Markets, args);
		}

		/// <summary>
		/// Reads attributes of markets from the received table.
		/// </summary>
		public IEnumerable<Markets> ReadMarketsTable(MicexPtrReader tablePtr)
		{
			return Read<Markets>(tablePtr, TableKeys[Names.Markets], MarketsFormat.Parse, _marketsDispose);
		}

		/// <summary>
		/// Adds a listener for attributes of markets updates on the specified table.
		/// </summary>
		public void AddMarketsTable(int tableHandle, Action<IEnumerable<Markets>> handler)
		{
			AddTableListener(tableHandle, ReadMarketsTable, handler);
		}

		/// <summary>
		/// Open a Table from quote server.
		/// </summary>
		public Tuple<int, MicexPtrReader> OpenMmStatsTable()
		{
			// No filter fields: the argument string stays empty.
			var args = "";
			return OpenTable(Names.MmStats, args);
		}

		/// <summary>
		/// Reads market-maker statistics records from the received table.
		/// </summary>
		public IEnumerable<MmStats> ReadMmStatsTable(MicexPtrReader tablePtr)
		{
			return Read<MmStats>(tablePtr, TableKeys[Names.MmStats], MmStatsFormat.Parse, _mmstatsDispose);
		}

		/// <summary>
		/// Adds a listener for market-maker statistics records updates on the specified table.
		/// </summary>
		public void AddMmStatsTable(int tableHandle, Action<IEnumerable<MmStats>> handler)
		{
			AddTableListener(tableHandle, ReadMmStatsTable, handler);
		}

		/// <summary>
		/// Open a Table from quote server.
		/// </summary>
		public Tuple<int, MicexPtrReader> OpenNegdealbookTable(string boardid, string secboard, string seccode, string settlecode, string firmid)
		{
			// The field widths add up to 4+4+12+12+12 = 44 characters. boardid and secboard are
			// both 4-character string fields, so swapping them at a call site still compiles but
			// filters on the wrong values.
			var args = "";
			args += boardid.FormatNativeString(4);
			args += secboard.FormatNativeString(4);
			args += seccode.FormatNativeString(12);
			args += settlecode.FormatNativeString(12);
			args += firmid.FormatNativeString(12);
			return OpenTable(Names.Negdealbook, args);
		}

		/// <summary>
		/// Reads negotiated trade book records from the received table.
		/// </summary>
		public IEnumerable<Negdealbook> ReadNegdealbookTable(MicexPtrReader tablePtr)
		{
			// The key, the parser and _negdealbookDispose must all be those of the negotiated
			// trade book.
			return Read<Negdealbook>(tablePtr, TableKeys[Names.Negdealbook], NegdealbookFormat.Parse, _negdealbookDispose);
		}

		/// <summary>
		/// Adds a listener for negotiated trade book records updates on the specified table.
		/// </summary>
		public void AddNegdealbookTable(int tableHandle, Action<IEnumerable<Negdealbook>> handler)
		{
			// The handle must belong to a negotiated trade book table, because its updates are
			// parsed with ReadNegdealbookTable.
			AddTableListener(tableHandle, ReadNegdealbookTable, handler);
		}

		/// <summary>
		/// Open a Table from quote server.
		/// </summary>
		public Tuple<int, MicexPtrReader> OpenNegdealsTable()
		{
			// No filter fields: the argument string stays empty.
			var args = "";
			return OpenTable(Names.Negdeals, args);
		}

		/// <summary>
		/// Reads negotiated trades records from the received table.
		/// </summary>
		public IEnumerable<Negdeals> ReadNegdealsTable(MicexPtrReader tablePtr)
		{
			return Read<Negdeals>(tablePtr, TableKeys[Names.Negdeals], NegdealsFormat.Parse, _negdealsDispose);
		}

		/// <summary>
		/// Adds a listener for negotiated trades records updates on the specified table.
		/// </summary>
		public void AddNegdealsTable(int tableHandle, Action<IEnumerable<Negdeals>> handler)
		{
			AddTableListener(tableHandle, ReadNegdealsTable, handler);
		}

		/// <summary>
		/// Open a Table from quote server.
		/// </summary>
		public Tuple<int, MicexPtrReader> OpenOnenegdealTable(long dealno)
		{
			var args = "";
			// The deal number is cast to long? so the nullable formatting helper can be called on
			// it. It is then zero-filled to 12 characters.
			args += ((long?)dealno).FormatNativeLong(12, '0');
			return OpenTable(Names.Onenegdeal, args);
		}

		/// <summary>
		/// Reads negotiated trade executions from the received table.
		/// </summary>
		public IEnumerable<Onenegdeal> ReadOnenegdealTable(MicexPtrReader tablePtr)
		{
			// The key, the parser and _onenegdealDispose must all be those of the single
			// negotiated deal table.
			return Read<Onenegdeal>(tablePtr, TableKeys[Names.Onenegdeal], OnenegdealFormat.Parse, _onenegdealDispose);
		}

		/// <summary>
		/// Adds a listener for negotiated trade executions updates on the specified table.
		/// </summary>
		public void AddOnenegdealTable(int tableHandle, Action<IEnumerable<Onenegdeal>> handler)
		{
			// The handle must belong to a single negotiated deal table, because its updates are
			// parsed with ReadOnenegdealTable.
			AddTableListener(tableHandle, ReadOnenegdealTable, handler);
		}

		/// <summary>
		/// Open a Table from quote server.
		/// </summary>
		public Tuple<int, MicexPtrReader> OpenOneorderTable(long orderno)
		{
			var args = "";
			// As in OpenOnenegdealTable, the order number is cast to long? for the nullable helper
			// and zero-filled to 12 characters.
			args += ((long?)orderno).FormatNativeLong(12, '0');
			return OpenTable(Names.Oneorder, args);
		}

		/// <summary>
		/// Reads individual order records from the received table.
		/// </summary>
		public IEnumerable<Oneorder> ReadOneorderTable(MicexPtrReader tablePtr)
		{
			// The key, the parser and _oneorderDispose must all be those of the single order
			// table.
			return Read<Oneorder>(tablePtr, TableKeys[Names.Oneorder], OneorderFormat.Parse, _oneorderDispose);
		}

		/// <summary>
		/// Adds a listener for individual order records updates on the specified table.
		/// </summary>
		public void AddOneorderTable(int tableHandle, Action<IEnumerable<Oneorder>> handler)
		{
			// The handle must belong to a single order table, because its updates are parsed with
			// ReadOneorderTable.
			AddTableListener(tableHandle, ReadOneorderTable, handler);
		}

		/// <summary>
		/// Open a Table from quote server.
		/// </summary>
		public Tuple<int, MicexPtrReader> OpenOrdersTable()
		{
			// No filter fields: the argument string stays empty.
			var args = "";
			return OpenTable(Names.Orders, args);
		}

		/// <summary>
		/// Reads orders records from the received table.
		/// </summary>
		public IEnumerable<Orders> ReadOrdersTable(MicexPtrReader tablePtr)
		{
			return Read<Orders>(tablePtr, TableKeys[Names.Orders], OrdersFormat.Parse, _ordersDispose);
		}

		/// <summary>
		/// Adds a listener for orders records updates on the specified table.
		/// </summary>
		public void AddOrdersTable(int tableHandle, Action<IEnumerable<Orders>> handler)
		{
			// The handle must belong to an orders table, because its updates are parsed with
			// ReadOrdersTable.
			AddTableListener(tableHandle, ReadOrdersTable, handler);
		}

		/// <summary>
		/// Open a Table from quote server.
		/// </summary>
		public Tuple<int, MicexPtrReader> OpenPositionsTable()
		{
			// No filter fields: the argument string stays empty.
			var args = "";
			return OpenTable(Names.Positions, args);
		}

		/// <summary>
		/// Reads held positions quantities from the received table.
		/// </summary>
		public IEnumerable<Positions> ReadPositionsTable(MicexPtrReader tablePtr)
		{
			return Read<Positions>(tablePtr, TableKeys[Names.Positions], PositionsFormat.Parse, _positionsDispose);
		}

		/// <summary>
		/// Adds a listener for held positions quantities updates on the specified table.
		/// </summary>
		public void AddPositionsTable(int tableHandle, Action<IEnumerable<Positions>> handler)
		{
			// The handle must belong to a positions table, because its updates are parsed with
			// ReadPositionsTable.
			AddTableListener(tableHandle, ReadPositionsTable, handler);
		}

		/// <summary>
		/// Open a Table from quote server.
		/// </summary>
		public Tuple<int, MicexPtrReader> OpenPricemovelimitTable(string secboard, string seccode, string settlecode)
		{
			// The field widths add up to 4+12+12 = 28 characters, with the settlement code last.
			var args = "";
			args += secboard.FormatNativeString(4);
			args += seccode.FormatNativeString(12);
			args += settlecode.FormatNativeString(12);
			return OpenTable(Names.Pricemovelimit, args);
		}

		/// <summary>
		/// Reads price movement bands from the received table.
		/// </summary>
		public IEnumerable<Pricemovelimit> ReadPricemovelimitTable(MicexPtrReader tablePtr)
		{
			return Read<Pricemovelimit>(tablePtr, TableKeys[Names.Pricemovelimit], PricemovelimitFormat.Parse, _pricemovelimitDispose);
		}

		/// <summary>
		/// Adds a listener for price movement bands updates on the specified table.
		/// </summary>
		public void AddPricemovelimitTable(int tableHandle, Action<IEnumerable<Pricemovelimit>> handler)
		{
			// The handle must belong to a price movement table, because its updates are parsed
			// with ReadPricemovelimitTable.
			AddTableListener(tableHandle, ReadPricemovelimitTable, handler);
		}

		/// <summary>
		/// Open a Table from quote server.
		/// </summary>
		public Tuple<int, MicexPtrReader> OpenQuotebookTable(string secboard, string seccode)
		{
			// The field widths add up to 4+12 = 16 characters, board first and then code.
			var args = "";
			args += secboard.FormatNativeString(4);
			args += seccode.FormatNativeString(12);
			return OpenTable(Names.Quotebook, args);
		}

		/// <summary>
		/// Reads aggregated quote queue from the received table.
		/// </summary>
		public IEnumerable<Quotebook> ReadQuotebookTable(MicexPtrReader tablePtr)
		{
			return Read<Quotebook>(tablePtr, TableKeys[Names.Quotebook], QuotebookFormat.Parse, _quotebookDispose);
		}

		/// <summary>
		/// Adds a listener for aggregated quote queue updates on the specified table.
		/// </summary>
		public void AddQuotebookTable(int tableHandle, Action<IEnumerable<Quotebook>> handler)
		{
			// The handle must belong to a quote book table, because its updates are parsed with
			// ReadQuotebookTable.
			AddTableListener(tableHandle, ReadQuotebookTable, handler);
		}

		/// <summary>
		/// Open a Table from quote server.
		/// </summary>
		public Tuple<int, MicexPtrReader> OpenQuotesTable()
		{
			// No filter fields: the argument string stays empty.
			var args = "";
			return OpenTable(Names.Quotes, args);
		}

		/// <summary>
		/// Reads quotes records from the received table.
		/// </summary>
		public IEnumerable<Quotes> ReadQuotesTable(MicexPtrReader tablePtr)
		{
			return Read<Quotes>(tablePtr, TableKeys[Names.Quotes], QuotesFormat.Parse, _quotesDispose);
		}

		/// <summary>
		/// Adds a listener for quotes records updates on the specified table.
		/// </summary>
		public void AddQuotesTable(int tableHandle, Action<IEnumerable<Quotes>> handler)
		{
			// The handle must belong to a quotes table, because its updates are parsed with
			// ReadQuotesTable.
			AddTableListener(tableHandle, ReadQuotesTable, handler);
		}

		/// <summary>
		/// Open a Table from quote server.
		/// </summary>
		public Tuple<int, MicexPtrReader> OpenReportsTable()
		{
			// No filter fields: the argument string stays empty.
			var args = "";
			return OpenTable(Names.Reports, args);
		}

		/// <summary>
		/// Reads trading reports records from the received table.
		/// </summary>
		public IEnumerable<Reports> ReadReportsTable(MicexPtrReader tablePtr)
		{
			return Read<Reports>(tablePtr, TableKeys[Names.Reports], ReportsFormat.Parse, _reportsDispose);
		}

		/// <summary>
		/// Adds a listener for trading reports records updates on the specified table.
		/// </summary>
		public void AddReportsTable(int tableHandle, Action<IEnumerable<Reports>> handler)
		{
			AddTableListener(tableHandle, ReadReportsTable, handler);
		}

		/// <summary>
		/// Open a Table from quote server.
		/// </summary>
		public Tuple<int, MicexPtrReader> OpenRepoNegdealbookTable(string boardid, string secboard, string seccode, string settlecode, int repoterm, string firmid)
		{
			// The field widths add up to 4+4+12+12+4+12 = 48 characters. The server reads the
			// fields by position, so the order of the appends below must match the table's
			// argument layout.
			var args = "";
			args += boardid.FormatNativeString(4);
			args += secboard.FormatNativeString(4);
			args += seccode.FormatNativeString(12);
			args += settlecode.FormatNativeString(12);
			// The repo term is zero-filled into a 4-character field between the settlement code
			// and the firm id. With each field at its stated width, it starts at offset 32
			// (4+4+12+12) and the firm id follows at offset 36.
			args += ((int?)repoterm).FormatNativeInt(4, '0');
			args += firmid.FormatNativeString(12);
			return OpenTable(Names.RepoNegdealbook, args);
		}
	}
}
