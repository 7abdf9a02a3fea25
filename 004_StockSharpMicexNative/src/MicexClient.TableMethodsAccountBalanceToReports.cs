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
			return GetTableHandle(Names.AccountBalance, args);
		}

		/// <summary>
		/// Reads account balance records from the received table.
		/// </summary>
		public IEnumerable<AccountBalance> ReadAccountBalanceTable(MicexPtrReader tablePtr)
		{
			// ReadItems gets this table's description and the readers for its record layout.
			// Pairing the description or readers of one table with another table's pointer would
			// misread its records.
			return ReadItems<AccountBalance>(tablePtr, _nameToTable[Names.AccountBalance], _readAccountBalanceList, _readAccountBalance);
		}

		/// <summary>
		/// Adds a listener for account balance updates on the specified table.
		/// </summary>
		public void AddAccountBalanceTable(int tableHandle, Action<IEnumerable<AccountBalance>> handler)
		{
			// The handle must belong to an account balance table, because every update on it is
			// parsed with ReadAccountBalanceTable before the handler receives it.
			Process(tableHandle, ReadAccountBalanceTable, handler);
		}

		/// <summary>
		/// Open a Table from quote server.
		/// </summary>
		public Tuple<int, MicexPtrReader> OpenAllTradesTable()
		{
			// This table takes no filter, so GetTableHandle receives an empty argument string.
			var args = "";
			return GetTableHandle(Names.AllTrades, args);
		}

		/// <summary>
		/// Reads all trades records from the received table.
		/// </summary>
		public IEnumerable<AllTrades> ReadAllTradesTable(MicexPtrReader tablePtr)
		{
			return ReadItems<AllTrades>(tablePtr, _nameToTable[Names.AllTrades], _readAllTradeList, _readAllTrade);
		}

		/// <summary>
		/// Adds a listener for all trades updates on the specified table.
		/// </summary>
		public void AddAllTradesTable(int tableHandle, Action<IEnumerable<AllTrades>> handler)
		{
			// The handle must belong to an all trades table, because its updates are parsed with
			// ReadAllTradesTable.
			Process(tableHandle, ReadAllTradesTable, handler);
		}

		/// <summary>
		/// Open a Table from quote server.
		/// </summary>
		public Tuple<int, MicexPtrReader> OpenAuctstatsTable()
		{
			// No filter fields: the argument string stays empty.
			var args = "";
			return GetTableHandle(Names.Auctstats, args);
		}

		/// <summary>
		/// Reads auction statistics records from the received table.
		/// </summary>
		public IEnumerable<Auctstats> ReadAuctstatsTable(MicexPtrReader tablePtr)
		{
			return ReadItems<Auctstats>(tablePtr, _nameToTable[Names.Auctstats], _readAuctstatsList, _readAuctstats);
		}

		/// <summary>
		/// Adds a listener for auction statistics updates on the specified table.
		/// </summary>
		public void AddAuctstatsTable(int tableHandle, Action<IEnumerable<Auctstats>> handler)
		{
			Process(tableHandle, ReadAuctstatsTable, handler);
		}

		/// <summary>
		/// Open a Table from quote server.
		/// </summary>
		public Tuple<int, MicexPtrReader> OpenBankaccTable()
		{
			// No filter fields: the argument string stays empty.
			var args = "";
			return GetTableHandle(Names.Bankacc, args);
		}

		/// <summary>
		/// Reads table of user's bank accounts from the received table.
		/// </summary>
		public IEnumerable<Bankacc> ReadBankaccTable(MicexPtrReader tablePtr)
		{
			return ReadItems<Bankacc>(tablePtr, _nameToTable[Names.Bankacc], _readBankAccountList, _readBankAccount);
		}

		/// <summary>
		/// Adds a listener for table of user's bank accounts updates on the specified table.
		/// </summary>
		public void AddBankaccTable(int tableHandle, Action<IEnumerable<Bankacc>> handler)
		{
			Process(tableHandle, ReadBankaccTable, handler);
		}

		/// <summary>
		/// Open a Table from quote server.
		/// </summary>
		public Tuple<int, MicexPtrReader> OpenBankuseTable()
		{
			// No filter fields: the argument string stays empty.
			var args = "";
			return GetTableHandle(Names.Bankuse, args);
		}

		/// <summary>
		/// Reads bank use records from the received table.
		/// </summary>
		public IEnumerable<Bankuse> ReadBankuseTable(MicexPtrReader tablePtr)
		{
			return ReadItems<Bankuse>(tablePtr, _nameToTable[Names.Bankuse], _readBankUseList, _readBankUse);
		}

		/// <summary>
		/// Adds a listener for bank use updates on the specified table.
		/// </summary>
		public void AddBankuseTable(int tableHandle, Action<IEnumerable<Bankuse>> handler)
		{
			Process(tableHandle, ReadBankuseTable, handler);
		}

		/// <summary>
		/// Open a Table from quote server.
		/// </summary>
		public Tuple<int, MicexPtrReader> OpenBcmessagesTable()
		{
			// No filter fields: the argument string stays empty.
			var args = "";
			return GetTableHandle(Names.Bcmessages, args);
		}

		/// <summary>
		/// Reads backup center messages from the received table.
		/// </summary>
		public IEnumerable<Bcmessages> ReadBcmessagesTable(MicexPtrReader tablePtr)
		{
			return ReadItems<Bcmessages>(tablePtr, _nameToTable[Names.Bcmessages], _readBCMessagesList, _readBCMessages);
		}

		/// <summary>
		/// Adds a listener for backup center messages updates on the specified table.
		/// </summary>
		public void AddBcmessagesTable(int tableHandle, Action<IEnumerable<Bcmessages>> handler)
		{
			Process(tableHandle, ReadBcmessagesTable, handler);
		}

		/// <summary>
		/// Open a Table from quote server.
		/// </summary>
		public Tuple<int, MicexPtrReader> OpenBoardsTable()
		{
			// No filter fields: the argument string stays empty.
			var args = "";
			return GetTableHandle(Names.Boards, args);
		}

		/// <summary>
		/// Reads attributes of trading sessions from the received table.
		/// </summary>
		public IEnumerable<Boards> ReadBoardsTable(MicexPtrReader tablePtr)
		{
			return ReadItems<Boards>(tablePtr, _nameToTable[Names.Boards], _readBoardsList, _readBoards);
		}

		/// <summary>
		/// Adds a listener for attributes of trading sessions updates on the specified table.
		/// </summary>
		public void AddBoardsTable(int tableHandle, Action<IEnumerable<Boards>> handler)
		{
			Process(tableHandle, ReadBoardsTable, handler);
		}

		/// <summary>
		/// Open a Table from quote server.
		/// </summary>
		public Tuple<int, MicexPtrReader> OpenCcpHoldTable(string seccode)
		{
			var args = "";
			// The security code alone fills one 12-character field.
			args += seccode.FormatNativeString(12);
			return GetTableHandle(Names.CcpHold, args);
		}

		/// <summary>
		/// Reads the CCP holding capping limits from the received table.
		/// </summary>
		public IEnumerable<CcpHold> ReadCcpHoldTable(MicexPtrReader tablePtr)
		{
			return ReadItems<CcpHold>(tablePtr, _nameToTable[Names.CcpHold], _readCcpHoldList, _readCcpHold);
		}

		/// <summary>
		/// Adds a listener for the CCP holding capping limits updates on the specified table.
		/// </summary>
		public void AddCcpHoldTable(int tableHandle, Action<IEnumerable<CcpHold>> handler)
		{
			Process(tableHandle, ReadCcpHoldTable, handler);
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
			return GetTableHandle(Names.CcpIndicative, args);
		}

		/// <summary>
		/// Reads indicative prices from the received table.
		/// </summary>
		public IEnumerable<CcpIndicative> ReadCcpIndicativeTable(MicexPtrReader tablePtr)
		{
			return ReadItems<CcpIndicative>(tablePtr, _nameToTable[Names.CcpIndicative], _readCcpIndicativeList, _readCcpIndicative);
		}

		/// <summary>
		/// Adds a listener for indicative prices updates on the specified table.
		/// </summary>
		public void AddCcpIndicativeTable(int tableHandle, Action<IEnumerable<CcpIndicative>> handler)
		{
			Process(tableHandle, ReadCcpIndicativeTable, handler);
		}

		/// <summary>
		/// Open a Table from quote server.
		/// </summary>
		public Tuple<int, MicexPtrReader> OpenCcpPosnTable()
		{
			// No filter fields: the argument string stays empty.
			var args = "";
			return GetTableHandle(Names.CcpPosn, args);
		}

		/// <summary>
		/// Reads central counterparty position records from the received table.
		/// </summary>
		public IEnumerable<CcpPosn> ReadCcpPosnTable(MicexPtrReader tablePtr)
		{
			return ReadItems<CcpPosn>(tablePtr, _nameToTable[Names.CcpPosn], _readCcpPosnList, _readCcpPosn);
		}

		/// <summary>
		/// Adds a listener for central counterparty position updates on the specified table.
		/// </summary>
		public void AddCcpPosnTable(int tableHandle, Action<IEnumerable<CcpPosn>> handler)
		{
			Process(tableHandle, ReadCcpPosnTable, handler);
		}

		/// <summary>
		/// Open a Table from quote server.
		/// </summary>
		public Tuple<int, MicexPtrReader> OpenCcpPricerangeTable(string seccode)
		{
			var args = "";
			// The security code alone fills one 12-character field.
			args += seccode.FormatNativeString(12);
			return GetTableHandle(Names.CcpPricerange, args);
		}

		/// <summary>
		/// Reads effective price ranges from the received table.
		/// </summary>
		public IEnumerable<CcpPricerange> ReadCcpPricerangeTable(MicexPtrReader tablePtr)
		{
			return ReadItems<CcpPricerange>(tablePtr, _nameToTable[Names.CcpPricerange], _readCcpPricerangeList, _readCcpPricerange);
		}

		/// <summary>
		/// Adds a listener for effective price ranges updates on the specified table.
		/// </summary>
		public void AddCcpPricerangeTable(int tableHandle, Action<IEnumerable<CcpPricerange>> handler)
		{
			Process(tableHandle, ReadCcpPricerangeTable, handler);
		}

		/// <summary>
		/// Open a Table from quote server.
		/// </summary>
		public Tuple<int, MicexPtrReader> OpenCcpSecTable(string seccode)
		{
			var args = "";
			// The security code alone fills one 12-character field.
			args += seccode.FormatNativeString(12);
			return GetTableHandle(Names.CcpSec, args);
		}

		/// <summary>
		/// Reads permitted instruments list from the received table.
		/// </summary>
		public IEnumerable<CcpSec> ReadCcpSecTable(MicexPtrReader tablePtr)
		{
			return ReadItems<CcpSec>(tablePtr, _nameToTable[Names.CcpSec], _readCcpSecList, _readCcpSec);
		}

		/// <summary>
		/// Adds a listener for permitted instruments list updates on the specified table.
		/// </summary>
		public void AddCcpSecTable(int tableHandle, Action<IEnumerable<CcpSec>> handler)
		{
			Process(tableHandle, ReadCcpSecTable, handler);
		}

		/// <summary>
		/// Open a Table from quote server.
		/// </summary>
		public Tuple<int, MicexPtrReader> OpenClientcodesTable()
		{
			// No filter fields: the argument string stays empty.
			var args = "";
			return GetTableHandle(Names.Clientcodes, args);
		}

		/// <summary>
		/// Reads table of user's client codes from the received table.
		/// </summary>
		public IEnumerable<Clientcodes> ReadClientcodesTable(MicexPtrReader tablePtr)
		{
			return ReadItems<Clientcodes>(tablePtr, _nameToTable[Names.Clientcodes], _readClientcodesList, _readClientcodes);
		}

		/// <summary>
		/// Adds a listener for table of user's client codes updates on the specified table.
		/// </summary>
		public void AddClientcodesTable(int tableHandle, Action<IEnumerable<Clientcodes>> handler)
		{
			Process(tableHandle, ReadClientcodesTable, handler);
		}

		/// <summary>
		/// Open a Table from quote server.
		/// </summary>
		public Tuple<int, MicexPtrReader> OpenCurrencyTable()
		{
			// No filter fields: the argument string stays empty.
			var args = "";
			return GetTableHandle(Names.Currency, args);
		}

		/// <summary>
		/// Reads currency rates from the received table.
		/// </summary>
		public IEnumerable<Currency> ReadCurrencyTable(MicexPtrReader tablePtr)
		{
			return ReadItems<Currency>(tablePtr, _nameToTable[Names.Currency], _readCurrencyList, _readCurrency);
		}

		/// <summary>
		/// Adds a listener for currency rates updates on the specified table.
		/// </summary>
		public void AddCurrencyTable(int tableHandle, Action<IEnumerable<Currency>> handler)
		{
			Process(tableHandle, ReadCurrencyTable, handler);
		}

		/// <summary>
		/// Open a Table from quote server.
		/// </summary>
		public Tuple<int, MicexPtrReader> OpenDpauctionsTable()
		{
			// No filter fields: the argument string stays empty.
			var args = "";
			return GetTableHandle(Names.Dpauctions, args);
		}

		/// <summary>
		/// Reads solver IR payment auctions from the received table.
		/// </summary>
		public IEnumerable<Dpauctions> ReadDpauctionsTable(MicexPtrReader tablePtr)
		{
			return ReadItems<Dpauctions>(tablePtr, _nameToTable[Names.Dpauctions], _readDpauctionsList, _readDpauctions);
		}

		/// <summary>
		/// Adds a listener for solver IR payment auctions updates on the specified table.
		/// </summary>
		public void AddDpauctionsTable(int tableHandle, Action<IEnumerable<Dpauctions>> handler)
		{
			Process(tableHandle, ReadDpauctionsTable, handler);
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
			return GetTableHandle(Names.ExtOrderbook, args);
		}

		/// <summary>
		/// Reads extended order book from the received table.
		/// </summary>
		public IEnumerable<ExtOrderbook> ReadExtOrderbookTable(MicexPtrReader tablePtr)
		{
			// The key, the parser and _extorderbookDispose must all be those of the extended order
			// book. The reader does not check that the pointer came from that table.
			return ReadItems<ExtOrderbook>(tablePtr, _nameToTable[Names.ExtOrderbook], _readExtOrderbookList, _readExtOrderbook);
		}

		/// <summary>
		/// Adds a listener for extended order book updates on the specified table.
		/// </summary>
		public void AddExtOrderbookTable(int tableHandle, Action<IEnumerable<ExtOrderbook>> handler)
		{
			// The handle must belong to an extended order book table, because its updates are
			// parsed with ReadExtOrderbookTable.
			Process(tableHandle, ReadExtOrderbookTable, handler);
		}

		/// <summary>
		/// Open a Table from quote server.
		/// </summary>
		public Tuple<int, MicexPtrReader> OpenExtTradesTable()
		{
			// No filter fields: the argument string stays empty.
			var args = "";
			return GetTableHandle(Names.ExtTrades, args);
		}

		/// <summary>
		/// Reads FOREX FIX extended trades records from the received table.
		/// </summary>
		public IEnumerable<ExtTrades> ReadExtTradesTable(MicexPtrReader tablePtr)
		{
			return ReadItems<ExtTrades>(tablePtr, _nameToTable[Names.ExtTrades], _readExtTradesList, _readExtTrades);
		}

		/// <summary>
		/// Adds a listener for FOREX FIX extended trades records updates on the specified table.
		/// </summary>
		public void AddExtTradesTable(int tableHandle, Action<IEnumerable<ExtTrades>> handler)
		{
			Process(tableHandle, ReadExtTradesTable, handler);
		}

		/// <summary>
		/// Open a Table from quote server.
		/// </summary>
		public Tuple<int, MicexPtrReader> OpenFirmsTable()
		{
			// No filter fields: the argument string stays empty.
			var args = "";
			return GetTableHandle(Names.Firms, args);
		}

		/// <summary>
		/// Reads attributes of trading participants from the received table.
		/// </summary>
		public IEnumerable<Firms> ReadFirmsTable(MicexPtrReader tablePtr)
		{
			return ReadItems<Firms>(tablePtr, _nameToTable[Names.Firms], _readFirmsList, _readFirms);
		}

		/// <summary>
		/// Adds a listener for attributes of trading participants updates on the specified table.
		/// </summary>
		public void AddFirmsTable(int tableHandle, Action<IEnumerable<Firms>> handler)
		{
			Process(tableHandle, ReadFirmsTable, handler);
		}

		/// <summary>
		/// Open a Table from quote server.
		/// </summary>
		public Tuple<int, MicexPtrReader> OpenFirmHoldingTotalTable(string seccode)
		{
			var args = "";
			// The security code alone fills one 12-character field.
			args += seccode.FormatNativeString(12);
			return GetTableHandle(Names.FirmHoldingTotal, args);
		}

		/// <summary>
		/// Reads aggregated CC capping holdings from the received table.
		/// </summary>
		public IEnumerable<FirmHoldingTotal> ReadFirmHoldingTotalTable(MicexPtrReader tablePtr)
		{
			return ReadItems<FirmHoldingTotal>(tablePtr, _nameToTable[Names.FirmHoldingTotal], _readFirmHoldingTotalList, _readFirmHoldingTotal);
		}

		/// <summary>
		/// Adds a listener for aggregated CC capping holdings updates on the specified table.
		/// </summary>
		public void AddFirmHoldingTotalTable(int tableHandle, Action<IEnumerable<FirmHoldingTotal>> handler)
		{
			Process(tableHandle, ReadFirmHoldingTotalTable, handler);
		}

		/// <summary>
		/// Open a Table from quote server.
		/// </summary>
		public Tuple<int, MicexPtrReader> OpenIndexesTable()
		{
			// No filter fields: the argument string stays empty.
			var args = "";
			return GetTableHandle(Names.Indexes, args);
		}

		/// <summary>
		/// Reads stock indexes records from the received table.
		/// </summary>
		public IEnumerable<Indexes> ReadIndexesTable(MicexPtrReader tablePtr)
		{
			return ReadItems<Indexes>(tablePtr, _nameToTable[Names.Indexes], _readIndexesList, _readIndexes);
		}

		/// <summary>
		/// Adds a listener for stock indexes records updates on the specified table.
		/// </summary>
		public void AddIndexesTable(int tableHandle, Action<IEnumerable<Indexes>> handler)
		{
			Process(tableHandle, ReadIndexesTable, handler);
		}

		/// <summary>
		/// Open a Table from quote server.
		/// </summary>
		public Tuple<int, MicexPtrReader> OpenInstrumentsTable()
		{
			// No filter fields: the argument string stays empty.
			var args = "";
			return GetTableHandle(Names.Instruments, args);
		}

		/// <summary>
		/// Reads attributes of financial instruments from the received table.
		/// </summary>
		public IEnumerable<Instruments> ReadInstrumentsTable(MicexPtrReader tablePtr)
		{
			return ReadItems<Instruments>(tablePtr, _nameToTable[Names.Instruments], _readInstrumentsList, _readInstruments);
		}

		/// <summary>
		/// Adds a listener for attributes of financial instruments updates on the specified table.
		/// </summary>
		public void AddInstrumentsTable(int tableHandle, Action<IEnumerable<Instruments>> handler)
		{
			Process(tableHandle, ReadInstrumentsTable, handler);
		}

		/// <summary>
		/// Open a Table from quote server.
		/// </summary>
		public Tuple<int, MicexPtrReader> OpenMarketsTable()
		{
			// No filter fields: the argument string stays empty.
			var args = "";
			return GetTableHandle(Names.Markets, args);
		}

		/// <summary>
		/// Reads attributes of markets from the received table.
		/// </summary>
		public IEnumerable<Markets> ReadMarketsTable(MicexPtrReader tablePtr)
		{
			return ReadItems<Markets>(tablePtr, _nameToTable[Names.Markets], _readMarketsList, _readMarkets);
		}

		/// <summary>
		/// Adds a listener for attributes of markets updates on the specified table.
		/// </summary>
		public void AddMarketsTable(int tableHandle, Action<IEnumerable<Markets>> handler)
		{
			Process(tableHandle, ReadMarketsTable, handler);
		}

		/// <summary>
		/// Open a Table from quote server.
		/// </summary>
		public Tuple<int, MicexPtrReader> OpenMmStatsTable()
		{
			// No filter fields: the argument string stays empty.
			var args = "";
			return GetTableHandle(Names.MmStats, args);
		}

		/// <summary>
		/// Reads market-maker statistics records from the received table.
		/// </summary>
		public IEnumerable<MmStats> ReadMmStatsTable(MicexPtrReader tablePtr)
		{
			return ReadItems<MmStats>(tablePtr, _nameToTable[Names.MmStats], _readMmStatsList, _readMmStats);
		}

		/// <summary>
		/// Adds a listener for market-maker statistics records updates on the specified table.
		/// </summary>
		public void AddMmStatsTable(int tableHandle, Action<IEnumerable<MmStats>> handler)
		{
			Process(tableHandle, ReadMmStatsTable, handler);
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
			return GetTableHandle(Names.Negdealbook, args);
		}

		/// <summary>
		/// Reads negotiated trade book records from the received table.
		/// </summary>
		public IEnumerable<Negdealbook> ReadNegdealbookTable(MicexPtrReader tablePtr)
		{
			// The key, the parser and _negdealbookDispose must all be those of the negotiated
			// trade book.
			return ReadItems<Negdealbook>(tablePtr, _nameToTable[Names.Negdealbook], _readNegdealbookList, _readNegdealbook);
		}

		/// <summary>
		/// Adds a listener for negotiated trade book records updates on the specified table.
		/// </summary>
		public void AddNegdealbookTable(int tableHandle, Action<IEnumerable<Negdealbook>> handler)
		{
			// The handle must belong to a negotiated trade book table, because its updates are
			// parsed with ReadNegdealbookTable.
			Process(tableHandle, ReadNegdealbookTable, handler);
		}

		/// <summary>
		/// Open a Table from quote server.
		/// </summary>
		public Tuple<int, MicexPtrReader> OpenNegdealsTable()
		{
			// No filter fields: the argument string stays empty.
			var args = "";
			return GetTableHandle(Names.Negdeals, args);
		}

		/// <summary>
		/// Reads negotiated trades records from the received table.
		/// </summary>
		public IEnumerable<Negdeals> ReadNegdealsTable(MicexPtrReader tablePtr)
		{
			return ReadItems<Negdeals>(tablePtr, _nameToTable[Names.Negdeals], _readNegdealsList, _readNegdeals);
		}

		/// <summary>
		/// Adds a listener for negotiated trades records updates on the specified table.
		/// </summary>
		public void AddNegdealsTable(int tableHandle, Action<IEnumerable<Negdeals>> handler)
		{
			Process(tableHandle, ReadNegdealsTable, handler);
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
			return GetTableHandle(Names.Onenegdeal, args);
		}

		/// <summary>
		/// Reads negotiated trade executions from the received table.
		/// </summary>
		public IEnumerable<Onenegdeal> ReadOnenegdealTable(MicexPtrReader tablePtr)
		{
			// The key, the parser and _onenegdealDispose must all be those of the single
			// negotiated deal table.
			return ReadItems<Onenegdeal>(tablePtr, _nameToTable[Names.Onenegdeal], _readOnenegdealList, _readOnenegdeal);
		}

		/// <summary>
		/// Adds a listener for negotiated trade executions updates on the specified table.
		/// </summary>
		public void AddOnenegdealTable(int tableHandle, Action<IEnumerable<Onenegdeal>> handler)
		{
			// The handle must belong to a single negotiated deal table, because its updates are
			// parsed with ReadOnenegdealTable.
			Process(tableHandle, ReadOnenegdealTable, handler);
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
			return GetTableHandle(Names.Oneorder, args);
		}

		/// <summary>
		/// Reads individual order records from the received table.
		/// </summary>
		public IEnumerable<Oneorder> ReadOneorderTable(MicexPtrReader tablePtr)
		{
			// The key, the parser and _oneorderDispose must all be those of the single order
			// table.
			return ReadItems<Oneorder>(tablePtr, _nameToTable[Names.Oneorder], _readOneorderList, _readOneorder);
		}

		/// <summary>
		/// Adds a listener for individual order records updates on the specified table.
		/// </summary>
		public void AddOneorderTable(int tableHandle, Action<IEnumerable<Oneorder>> handler)
		{
			// The handle must belong to a single order table, because its updates are parsed with
			// ReadOneorderTable.
			Process(tableHandle, ReadOneorderTable, handler);
		}

		/// <summary>
		/// Open a Table from quote server.
		/// </summary>
		public Tuple<int, MicexPtrReader> OpenOrdersTable()
		{
			// No filter fields: the argument string stays empty.
			var args = "";
			return GetTableHandle(Names.Orders, args);
		}

		/// <summary>
		/// Reads orders records from the received table.
		/// </summary>
		public IEnumerable<Orders> ReadOrdersTable(MicexPtrReader tablePtr)
		{
			return ReadItems<Orders>(tablePtr, _nameToTable[Names.Orders], _readOrdersList, _readOrders);
		}

		/// <summary>
		/// Adds a listener for orders records updates on the specified table.
		/// </summary>
		public void AddOrdersTable(int tableHandle, Action<IEnumerable<Orders>> handler)
		{
			// The handle must belong to an orders table, because its updates are parsed with
			// ReadOrdersTable.
			Process(tableHandle, ReadOrdersTable, handler);
		}

		/// <summary>
		/// Open a Table from quote server.
		/// </summary>
		public Tuple<int, MicexPtrReader> OpenPositionsTable()
		{
			// No filter fields: the argument string stays empty.
			var args = "";
			return GetTableHandle(Names.Positions, args);
		}

		/// <summary>
		/// Reads held positions quantities from the received table.
		/// </summary>
		public IEnumerable<Positions> ReadPositionsTable(MicexPtrReader tablePtr)
		{
			return ReadItems<Positions>(tablePtr, _nameToTable[Names.Positions], _readPositionsList, _readPositions);
		}

		/// <summary>
		/// Adds a listener for held positions quantities updates on the specified table.
		/// </summary>
		public void AddPositionsTable(int tableHandle, Action<IEnumerable<Positions>> handler)
		{
			// The handle must belong to a positions table, because its updates are parsed with
			// ReadPositionsTable.
			Process(tableHandle, ReadPositionsTable, handler);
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
			return GetTableHandle(Names.Pricemovelimit, args);
		}

		/// <summary>
		/// Reads price movement bands from the received table.
		/// </summary>
		public IEnumerable<Pricemovelimit> ReadPricemovelimitTable(MicexPtrReader tablePtr)
		{
			return ReadItems<Pricemovelimit>(tablePtr, _nameToTable[Names.Pricemovelimit], _readPricemovelimitList, _readPricemovelimit);
		}

		/// <summary>
		/// Adds a listener for price movement bands updates on the specified table.
		/// </summary>
		public void AddPricemovelimitTable(int tableHandle, Action<IEnumerable<Pricemovelimit>> handler)
		{
			// The handle must belong to a price movement table, because its updates are parsed
			// with ReadPricemovelimitTable.
			Process(tableHandle, ReadPricemovelimitTable, handler);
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
			return GetTableHandle(Names.Quotebook, args);
		}

		/// <summary>
		/// Reads aggregated quote queue from the received table.
		/// </summary>
		public IEnumerable<Quotebook> ReadQuotebookTable(MicexPtrReader tablePtr)
		{
			return ReadItems<Quotebook>(tablePtr, _nameToTable[Names.Quotebook], _readQuotebookList, _readQuotebook);
		}

		/// <summary>
		/// Adds a listener for aggregated quote queue updates on the specified table.
		/// </summary>
		public void AddQuotebookTable(int tableHandle, Action<IEnumerable<Quotebook>> handler)
		{
			// The handle must belong to a quote book table, because its updates are parsed with
			// ReadQuotebookTable.
			Process(tableHandle, ReadQuotebookTable, handler);
		}

		/// <summary>
		/// Open a Table from quote server.
		/// </summary>
		public Tuple<int, MicexPtrReader> OpenQuotesTable()
		{
			// No filter fields: the argument string stays empty.
			var args = "";
			return GetTableHandle(Names.Quotes, args);
		}

		/// <summary>
		/// Reads quotes records from the received table.
		/// </summary>
		public IEnumerable<Quotes> ReadQuotesTable(MicexPtrReader tablePtr)
		{
			return ReadItems<Quotes>(tablePtr, _nameToTable[Names.Quotes], _readQuotesList, _readQuotes);
		}

		/// <summary>
		/// Adds a listener for quotes records updates on the specified table.
		/// </summary>
		public void AddQuotesTable(int tableHandle, Action<IEnumerable<Quotes>> handler)
		{
			// The handle must belong to a quotes table, because its updates are parsed with
			// ReadQuotesTable.
			Process(tableHandle, ReadQuotesTable, handler);
		}

		/// <summary>
		/// Open a Table from quote server.
		/// </summary>
		public Tuple<int, MicexPtrReader> OpenReportsTable()
		{
			// No filter fields: the argument string stays empty.
			var args = "";
			return GetTableHandle(Names.Reports, args);
		}

		/// <summary>
		/// Reads trading reports records from the received table.
		/// </summary>
		public IEnumerable<Reports> ReadReportsTable(MicexPtrReader tablePtr)
		{
			return ReadItems<Reports>(tablePtr, _nameToTable[Names.Reports], _readReportsList, _readReports);
		}

		/// <summary>
		/// Adds a listener for trading reports records updates on the specified table.
		/// </summary>
		public void AddReportsTable(int tableHandle, Action<IEnumerable<Reports>> handler)
		{
			Process(tableHandle, ReadReportsTable, handler);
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
			return GetTableHandle(Names.RepoNegdealbook, args);
		}
	}
}
