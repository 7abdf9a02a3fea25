using System;
using System.Collections.Generic;

using StockSharp.Micex.Native.Tables;

namespace StockSharp.Micex.Native
{
	partial class MicexClient
	{
		#region REPO_NEGDEALBOOK
	
		/// <summary>
		/// Read rows from <see cref="RepoNegdealbook"/> table by part.
		/// </summary>
		/// <param name="tablePtr">Table pointer.</param>
		/// <returns>Rows.</returns>
		public IEnumerable<RepoNegdealbook> ReadRepoNegdealbookTable(MicexPtrReader tablePtr)
		{
			// The table description and the record readers all belong to REPO_NEGDEALBOOK and
			// must stay in step. ReadItems gets them together, so a description taken from another
			// table would pair this layout with the wrong fields.
			return ReadItems<RepoNegdealbook>(tablePtr, _nameToTable[TYPE_NAMES.REPO_NEGDEALBOOK], _readRepoNegdealbookList, _readRepoNegdealbook);
		}

		/// <summary>
		/// Add callback for asynchronous receive DB_info from table.
		/// </summary>
		/// <param name="tableHandle">Number returned by <see moref="micexConnectTableEx"/> Id of table which will be processillg callback.</param>
		/// <param name="handler">Callback.</param>
		public void AddRepoNegdealbookTable(int tableHandle, Action<IEnumerable<RepoNegdealbook>> handler)
		{
			// The handler gets rows decoded by ReadRepoNegdealbookTable, the same path as a direct
			// read. The handle should therefore come from a REPO_NEGDEALBOOK table, or its batches
			// would be parsed with this table's layout.
			Process(tableHandle, ReadRepoNegdealbookTable, handler);
		}
		#endregion

		#region REPO_QUOTEBOOK
	
		/// <summary>
		/// Open table to get info from.
		/// </summary>
		/// <param name="boardid">Trade system.</param>
		/// <param name="secboard">Trading board.</param>
		/// <param name="seccode">Securities code.</param>
		/// <param name="minrepoterm">Minimum repo term.</param>
		/// <param name="maxrepoterm">Maximum repo term.</param>
		/// <param name="minreporate">Minimal repo rate.</param>
		/// <param name="maxreporate">Maximum repo rate.</param>
		public Tuple<int, MicexPtrReader> OpenRepoQuotebookTable(string boardid, string secboard, string seccode, int minrepoterm, int maxrepoterm, decimal minreporate, decimal maxreporate)
		{
			// The request is positional: the exchange reads each field by its offset, not by name,
			// so the order of these terms is part of the protocol. The widths passed in are 4 + 4
			// + 12 + 4 + 4 + 9 + 9, which is 46 characters when each field fills exactly its
			// width. Text fields are padded on the right and the two terms on the left with '0'.
			// If Micex() renders a term of 7 as "7", its four-character field reads "0007". The
			// casts to int? and decimal? make each call bind to the nullable overload of Micex, so
			// plain values share the formatting used for optional ones.
			var requestBuilder = 
				boardid.Micex().PadRightEx(4) + 
				secboard.Micex().PadRightEx(4) + 
				seccode.Micex().PadRightEx(12) + 
				((int?)minrepoterm).Micex().PadLeftEx(4, '0') + 
				((int?)maxrepoterm).Micex().PadLeftEx(4, '0') + 
				((decimal?)minreporate).Micex(9) + 
				((decimal?)maxreporate).Micex(9);
		
			// requestBuilder is already a string, so ToString returns it unchanged. By type, the
			// int in the returned tuple is what AddRepoQuotebookTable takes as tableHandle, and
			// the reader is what ReadRepoQuotebookTable takes.
			return GetTableHandle(TYPE_NAMES.REPO_QUOTEBOOK, requestBuilder.ToString());
		}
		
		/// <summary>
		/// Read rows from <see cref="RepoQuotebook"/> table by part.
		/// </summary>
		/// <param name="tablePtr">Table pointer.</param>
		/// <returns>Rows.</returns>
		public IEnumerable<RepoQuotebook> ReadRepoQuotebookTable(MicexPtrReader tablePtr)
		{
			// REPO_QUOTEBOOK_STREAM_SIZE and RepoQuotebook.CreateMicexRecord must describe the
			// same row layout. This is independent of the 46-character request sent when the table
			// was opened.
			return ReadItems<RepoQuotebook>(tablePtr, _nameToTable[TYPE_NAMES.REPO_QUOTEBOOK], _readRepoQuotebookList, _readRepoQuotebook);
		}

		/// <summary>
		/// Add callback for asynchronous receive DB_info from table.
		/// </summary>
		/// <param name="tableHandle">Number returned by <see moref="micexConnectTableEx"/> Id of table which will be processillg callback.</param>
		/// <param name="handler">Callback.</param>
		public void AddRepoQuotebookTable(int tableHandle, Action<IEnumerable<RepoQuotebook>> handler)
		{
			// Callback batches for this handle go through ReadRepoQuotebookTable, so the handle
			// should be one returned by OpenRepoQuotebookTable.
			Process(tableHandle, ReadRepoQuotebookTable, handler);
		}
		#endregion

		#region SECACCINT
	
		/// <summary>
		/// Open table to get info from.
		/// </summary>
		/// <param name="seccode">Instrument code.</param>
		/// <param name="decimals">Price precision. The number of decimal places in a price.</param>
		/// <param name="startdate">Start date of the compared period.</param>
		/// <param name="enddate">End date of the compared period.</param>
		public Tuple<int, MicexPtrReader> OpenSecaccintTable(string seccode, int decimals, DateTime? startdate, DateTime? enddate)
		{
			// The positional layout is seccode (12), decimals (2, zero-padded on the left),
			// startdate (8), enddate (8), for 30 characters when each field fills its width. A
			// decimals value of 4 rendered as "4" becomes "04". The two dates may be null and are
			// passed straight to Micex(8), which then decides what the field holds.
			var requestBuilder = 
				seccode.Micex().PadRightEx(12) + 
				((int?)decimals).Micex().PadLeftEx(2, '0') + 
				startdate.Micex(8) + 
				enddate.Micex(8);
		
			// The string is handed over unchanged. Changing the order of the concatenation above
			// changes which field the exchange sees at each offset.
			return GetTableHandle(TYPE_NAMES.SECACCINT, requestBuilder.ToString());
		}
		
		/// <summary>
		/// Read rows from <see cref="Secaccint"/> table by part.
		/// </summary>
		/// <param name="tablePtr">Table pointer.</param>
		/// <returns>Rows.</returns>
		public IEnumerable<Secaccint> ReadSecaccintTable(MicexPtrReader tablePtr)
		{
			// SECACCINT_STREAM_SIZE must match the layout Secaccint.CreateMicexRecord reads.
			return ReadItems<Secaccint>(tablePtr, _nameToTable[TYPE_NAMES.SECACCINT], _readSecaccintList, _readSecaccint);
		}

		/// <summary>
		/// Add callback for asynchronous receive DB_info from table.
		/// </summary>
		/// <param name="tableHandle">Number returned by <see moref="micexConnectTableEx"/> Id of table which will be processillg callback.</param>
		/// <param name="handler">Callback.</param>
		public void AddSecaccintTable(int tableHandle, Action<IEnumerable<Secaccint>> handler)
		{
			// Rows for this handle are decoded with the SECACCINT layout, so the handle should
			// come from OpenSecaccintTable.
			Process(tableHandle, ReadSecaccintTable, handler);
		}
		#endregion

		#region SECTRANSFERS
	
		/// <summary>
		/// Open empty table without parameters (request contruction forbidden).
		/// </summary>
		/// <returns></returns>
		public Tuple<int, MicexPtrReader> OpenSectransfersTable()
		{
			// This table takes no parameters, so the request is empty. string.Empty.ToString()
			// returns the same empty string, which means GetTableHandle receives "" and never null.
			var requestBuilder = string.Empty;
		
			return GetTableHandle(TYPE_NAMES.SECTRANSFERS, requestBuilder.ToString());
		}

		/// <summary>
		/// Read rows from <see cref="Sectransfers"/> table by part.
		/// </summary>
		/// <param name="tablePtr">Table pointer.</param>
		/// <returns>Rows.</returns>
		public IEnumerable<Sectransfers> ReadSectransfersTable(MicexPtrReader tablePtr)
		{
			// SECTRANSFERS_STREAM_SIZE and Sectransfers.CreateMicexRecord must describe one and
			// the same row.
			return ReadItems<Sectransfers>(tablePtr, _nameToTable[TYPE_NAMES.SECTRANSFERS], _readSectransfersList, _readSectransfers);
		}

		/// <summary>
		/// Add callback for asynchronous receive DB_info from table.
		/// </summary>
		/// <param name="tableHandle">Number returned by <see moref="micexConnectTableEx"/> Id of table which will be processillg callback.</param>
		/// <param name="handler">Callback.</param>
		public void AddSectransfersTable(int tableHandle, Action<IEnumerable<Sectransfers>> handler)
		{
			// The handle should come from OpenSectransfersTable, since every batch is parsed as
			// Sectransfers.
			Process(tableHandle, ReadSectransfersTable, handler);
		}
		#endregion

		#region SECURITIES
	
		/// <summary>
		/// Open table to get info from.
		/// </summary>
		/// <param name="marketid">Market identifier.</param>
		/// <param name="boardid">Board identifier.</param>
		public Tuple<int, MicexPtrReader> OpenSecuritiesTable(string marketid, string boardid)
		{
			// This is 8 characters: marketid first, then boardid, each 4 wide. Both parameters are
			// strings of the same width, so swapping the arguments at a call site still compiles
			// but sends a different request.
			var requestBuilder = 
				marketid.Micex().PadRightEx(4) + 
				boardid.Micex().PadRightEx(4);
		
			// The tuple's int is the handle for AddSecuritiesTable, and its reader is the argument
			// for ReadSecuritiesTable.
			return GetTableHandle(TYPE_NAMES.SECURITIES, requestBuilder.ToString());
		}
		
		/// <summary>
		/// Read rows from <see cref="Securities"/> table by part.
		/// </summary>
		/// <param name="tablePtr">Table pointer.</param>
		/// <returns>Rows.</returns>
		public IEnumerable<Securities> ReadSecuritiesTable(MicexPtrReader tablePtr)
		{
			// SECURITIES_STREAM_SIZE is the per-row width that pairs with
			// Securities.CreateMicexRecord.
			return ReadItems<Securities>(tablePtr, _nameToTable[TYPE_NAMES.SECURITIES], _readSecuritiesList, _readSecurities);
		}

		/// <summary>
		/// Add callback for asynchronous receive DB_info from table.
		/// </summary>
		/// <param name="tableHandle">Number returned by <see moref="micexConnectTableEx"/> Id of table which will be processillg callback.</param>
		/// <param name="handler">Callback.</param>
		public void AddSecuritiesTable(int tableHandle, Action<IEnumerable<Securities>> handler)
		{
			// Batches for this handle are decoded as Securities rows.
			Process(tableHandle, ReadSecuritiesTable, handler);
		}
		#endregion

		#region SEC_SETTLECODE
	
		/// <summary>
		/// Open table to get info from.
		/// </summary>
		/// <param name="secboard">Trading board.</param>
		/// <param name="seccode">Securities code.</param>
		public Tuple<int, MicexPtrReader> OpenSecSettlecodeTable(string secboard, string seccode)
		{
			// This is 16 characters: secboard (4) then seccode (12). The same layout and widths
			// are used by OpenSecSettlecodeStatsTable, and the two should change together.
			var requestBuilder = 
				secboard.Micex().PadRightEx(4) + 
				seccode.Micex().PadRightEx(12);
		
			// The 16-character string goes to GetTableHandle as built.
			return GetTableHandle(TYPE_NAMES.SEC_SETTLECODE, requestBuilder.ToString());
		}
		
		/// <summary>
		/// Read rows from <see cref="SecSettlecode"/> table by part.
		/// </summary>
		/// <param name="tablePtr">Table pointer.</param>
		/// <returns>Rows.</returns>
		public IEnumerable<SecSettlecode> ReadSecSettlecodeTable(MicexPtrReader tablePtr)
		{
			// SEC_SETTLECODE_STREAM_SIZE must match SecSettlecode.CreateMicexRecord and not the
			// STATS variant, even though both tables take the same request.
			return ReadItems<SecSettlecode>(tablePtr, _nameToTable[TYPE_NAMES.SEC_SETTLECODE], _readSecSettlecodeList, _readSecSettlecode);
		}

		/// <summary>
		/// Add callback for asynchronous receive DB_info from table.
		/// </summary>
		/// <param name="tableHandle">Number returned by <see moref="micexConnectTableEx"/> Id of table which will be processillg callback.</param>
		/// <param name="handler">Callback.</param>
		public void AddSecSettlecodeTable(int tableHandle, Action<IEnumerable<SecSettlecode>> handler)
		{
			// The handle should come from OpenSecSettlecodeTable. A SEC_SETTLECODE_STATS handle
			// would be parsed with this table's layout.
			Process(tableHandle, ReadSecSettlecodeTable, handler);
		}
		#endregion

		#region SETTLECODES
	
		/// <summary>
		/// Open empty table without parameters (request contruction forbidden).
		/// </summary>
		/// <returns></returns>
		public Tuple<int, MicexPtrReader> OpenSettlecodesTable()
		{
			// No parameters are allowed, so the request stays empty.
			var requestBuilder = string.Empty;
		
			return GetTableHandle(TYPE_NAMES.SETTLECODES, requestBuilder.ToString());
		}

		/// <summary>
		/// Read rows from <see cref="Settlecodes"/> table by part.
		/// </summary>
		/// <param name="tablePtr">Table pointer.</param>
		/// <returns>Rows.</returns>
		public IEnumerable<Settlecodes> ReadSettlecodesTable(MicexPtrReader tablePtr)
		{
			// SETTLECODES_STREAM_SIZE pairs with Settlecodes.CreateMicexRecord.
			return ReadItems<Settlecodes>(tablePtr, _nameToTable[TYPE_NAMES.SETTLECODES], _readSettlecodesList, _readSettlecodes);
		}

		/// <summary>
		/// Add callback for asynchronous receive DB_info from table.
		/// </summary>
		/// <param name="tableHandle">Number returned by <see moref="micexConnectTableEx"/> Id of table which will be processillg callback.</param>
		/// <param name="handler">Callback.</param>
		public void AddSettlecodesTable(int tableHandle, Action<IEnumerable<Settlecodes>> handler)
		{
			Process(tableHandle, ReadSettlecodesTable, handler);
		}
		#endregion

		#region STATS
	
		/// <summary>
		/// Open empty table without parameters (request contruction forbidden).
		/// </summary>
		/// <returns></returns>
		public Tuple<int, MicexPtrReader> OpenStatsTable()
		{
			// The request is empty because this table is opened without parameters.
			var requestBuilder = string.Empty;
		
			return GetTableHandle(TYPE_NAMES.STATS, requestBuilder.ToString());
		}

		/// <summary>
		/// Read rows from <see cref="Stats"/> table by part.
		/// </summary>
		/// <param name="tablePtr">Table pointer.</param>
		/// <returns>Rows.</returns>
		public IEnumerable<Stats> ReadStatsTable(MicexPtrReader tablePtr)
		{
			// STATS_STREAM_SIZE pairs with Stats.CreateMicexRecord.
			return ReadItems<Stats>(tablePtr, _nameToTable[TYPE_NAMES.STATS], _readStatsList, _readStats);
		}

		/// <summary>
		/// Add callback for asynchronous receive DB_info from table.
		/// </summary>
		/// <param name="tableHandle">Number returned by <see moref="micexConnectTableEx"/> Id of table which will be processillg callback.</param>
		/// <param name="handler">Callback.</param>
		public void AddStatsTable(int tableHandle, Action<IEnumerable<Stats>> handler)
		{
			Process(tableHandle, ReadStatsTable, handler);
		}
		#endregion

		#region TESYSTIME
	
		/// <summary>
		/// Open empty table without parameters (request contruction forbidden).
		/// </summary>
		/// <returns></returns>
		public Tuple<int, MicexPtrReader> OpenTesystimeTable()
		{
			var requestBuilder = string.Empty;
		
			return GetTableHandle(TYPE_NAMES.TESYSTIME, requestBuilder.ToString());
		}

		/// <summary>
		/// Read rows from <see cref="Tesystime"/> table by part.
		/// </summary>
		/// <param name="tablePtr">Table pointer.</param>
		/// <returns>Rows.</returns>
		public IEnumerable<Tesystime> ReadTesystimeTable(MicexPtrReader tablePtr)
		{
			// TESYSTIME_STREAM_SIZE pairs with Tesystime.CreateMicexRecord.
			return ReadItems<Tesystime>(tablePtr, _nameToTable[TYPE_NAMES.TESYSTIME], _readTesystimeList, _readTesystime);
		}

		/// <summary>
		/// Add callback for asynchronous receive DB_info from table.
		/// </summary>
		/// <param name="tableHandle">Number returned by <see moref="micexConnectTableEx"/> Id of table which will be processillg callback.</param>
		/// <param name="handler">Callback.</param>
		public void AddTesystimeTable(int tableHandle, Action<IEnumerable<Tesystime>> handler)
		{
			Process(tableHandle, ReadTesystimeTable, handler);
		}
		#endregion

		#region TRADES
	
		/// <summary>
		/// Open empty table without parameters (request contruction forbidden).
		/// </summary>
		/// <returns></returns>
		public Tuple<int, MicexPtrReader> OpenTradesTable()
		{
			// TRADES is opened with an empty request, so no filter narrows which rows come back.
			var requestBuilder = string.Empty;
		
			return GetTableHandle(TYPE_NAMES.TRADES, requestBuilder.ToString());
		}

		/// <summary>
		/// Read rows from <see cref="Trades"/> table by part.
		/// </summary>
		/// <param name="tablePtr">Table pointer.</param>
		/// <returns>Rows.</returns>
		public IEnumerable<Trades> ReadTradesTable(MicexPtrReader tablePtr)
		{
			// TRADES_STREAM_SIZE and Trades.CreateMicexRecord must describe the same row.
			return ReadItems<Trades>(tablePtr, _nameToTable[TYPE_NAMES.TRADES], _readTradesList, _readTrades);
		}

		/// <summary>
		/// Add callback for asynchronous receive DB_info from table.
		/// </summary>
		/// <param name="tableHandle">Number returned by <see moref="micexConnectTableEx"/> Id of table which will be processillg callback.</param>
		/// <param name="handler">Callback.</param>
		public void AddTradesTable(int tableHandle, Action<IEnumerable<Trades>> handler)
		{
			// The handle should come from OpenTradesTable. The name USTRADES is similar, but it
			// uses its own layout and reader.
			Process(tableHandle, ReadTradesTable, handler);
		}
		#endregion

		#region TRADETIME
	
		/// <summary>
		/// Open empty table without parameters (request contruction forbidden).
		/// </summary>
		/// <returns></returns>
		public Tuple<int, MicexPtrReader> OpenTradetimeTable()
		{
			var requestBuilder = string.Empty;
		
			return GetTableHandle(TYPE_NAMES.TRADETIME, requestBuilder.ToString());
		}

		/// <summary>
		/// Read rows from <see cref="Tradetime"/> table by part.
		/// </summary>
		/// <param name="tablePtr">Table pointer.</param>
		/// <returns>Rows.</returns>
		public IEnumerable<Tradetime> ReadTradetimeTable(MicexPtrReader tablePtr)
		{
			return ReadItems<Tradetime>(tablePtr, _nameToTable[TYPE_NAMES.TRADETIME], _readTradetimeList, _readTradetime);
		}

		/// <summary>
		/// Add callback for asynchronous receive DB_info from table.
		/// </summary>
		/// <param name="tableHandle">Number returned by <see moref="micexConnectTableEx"/> Id of table which will be processillg callback.</param>
		/// <param name="handler">Callback.</param>
		public void AddTradetimeTable(int tableHandle, Action<IEnumerable<Tradetime>> handler)
		{
			Process(tableHandle, ReadTradetimeTable, handler);
		}
		#endregion

		#region TRDACC
	
		/// <summary>
		/// Open empty table without parameters (request contruction forbidden).
		/// </summary>
		/// <returns></returns>
		public Tuple<int, MicexPtrReader> OpenTrdaccTable()
		{
			var requestBuilder = string.Empty;
		
			return GetTableHandle(TYPE_NAMES.TRDACC, requestBuilder.ToString());
		}

		/// <summary>
		/// Read rows from <see cref="Trdacc"/> table by part.
		/// </summary>
		/// <param name="tablePtr">Table pointer.</param>
		/// <returns>Rows.</returns>
		public IEnumerable<Trdacc> ReadTrdaccTable(MicexPtrReader tablePtr)
		{
			// TRDACC_STREAM_SIZE pairs with Trdacc.CreateMicexRecord. USER_TRDACC is a separate
			// table with its own size.
			return ReadItems<Trdacc>(tablePtr, _nameToTable[TYPE_NAMES.TRDACC], _readTrdaccList, _readTrdacc);
		}

		/// <summary>
		/// Add callback for asynchronous receive DB_info from table.
		/// </summary>
		/// <param name="tableHandle">Number returned by <see moref="micexConnectTableEx"/> Id of table which will be processillg callback.</param>
		/// <param name="handler">Callback.</param>
		public void AddTrdaccTable(int tableHandle, Action<IEnumerable<Trdacc>> handler)
		{
			Process(tableHandle, ReadTrdaccTable, handler);
		}
		#endregion

		#region TRDTIMETYPES
	
		/// <summary>
		/// Open empty table without parameters (request contruction forbidden).
		/// </summary>
		/// <returns></returns>
		public Tuple<int, MicexPtrReader> OpenTrdtimetypesTable()
		{
			var requestBuilder = string.Empty;
		
			return GetTableHandle(TYPE_NAMES.TRDTIMETYPES, requestBuilder.ToString());
		}

		/// <summary>
		/// Read rows from <see cref="Trdtimetypes"/> table by part.
		/// </summary>
		/// <param name="tablePtr">Table pointer.</param>
		/// <returns>Rows.</returns>
		public IEnumerable<Trdtimetypes> ReadTrdtimetypesTable(MicexPtrReader tablePtr)
		{
			return ReadItems<Trdtimetypes>(tablePtr, _nameToTable[TYPE_NAMES.TRDTIMETYPES], _readTrdtimetypesList, _readTrdtimetypes);
		}

		/// <summary>
		/// Add callback for asynchronous receive DB_info from table.
		/// </summary>
		/// <param name="tableHandle">Number returned by <see moref="micexConnectTableEx"/> Id of table which will be processillg callback.</param>
		/// <param name="handler">Callback.</param>
		public void AddTrdtimetypesTable(int tableHandle, Action<IEnumerable<Trdtimetypes>> handler)
		{
			Process(tableHandle, ReadTrdtimetypesTable, handler);
		}
		#endregion

		#region USERS
	
		/// <summary>
		/// Open empty table without parameters (request contruction forbidden).
		/// </summary>
		/// <returns></returns>
		public Tuple<int, MicexPtrReader> OpenUsersTable()
		{
			var requestBuilder = string.Empty;
		
			return GetTableHandle(TYPE_NAMES.USERS, requestBuilder.ToString());
		}

		/// <summary>
		/// Read rows from <see cref="Users"/> table by part.
		/// </summary>
		/// <param name="tablePtr">Table pointer.</param>
		/// <returns>Rows.</returns>
		public IEnumerable<Users> ReadUsersTable(MicexPtrReader tablePtr)
		{
			// USERS_STREAM_SIZE pairs with Users.CreateMicexRecord.
			return ReadItems<Users>(tablePtr, _nameToTable[TYPE_NAMES.USERS], _readUsersList, _readUsers);
		}

		/// <summary>
		/// Add callback for asynchronous receive DB_info from table.
		/// </summary>
		/// <param name="tableHandle">Number returned by <see moref="micexConnectTableEx"/> Id of table which will be processillg callback.</param>
		/// <param name="handler">Callback.</param>
		public void AddUsersTable(int tableHandle, Action<IEnumerable<Users>> handler)
		{
			Process(tableHandle, ReadUsersTable, handler);
		}
		#endregion

		#region USER_TRDACC
	
		/// <summary>
		/// Open empty table without parameters (request contruction forbidden).
		/// </summary>
		/// <returns></returns>
		public Tuple<int, MicexPtrReader> OpenUserTrdaccTable()
		{
			var requestBuilder = string.Empty;
		
			return GetTableHandle(TYPE_NAMES.USER_TRDACC, requestBuilder.ToString());
		}

		/// <summary>
		/// Read rows from <see cref="UserTrdacc"/> table by part.
		/// </summary>
		/// <param name="tablePtr">Table pointer.</param>
		/// <returns>Rows.</returns>
		public IEnumerable<UserTrdacc> ReadUserTrdaccTable(MicexPtrReader tablePtr)
		{
			return ReadItems<UserTrdacc>(tablePtr, _nameToTable[TYPE_NAMES.USER_TRDACC], _readUserTrdaccList, _readUserTrdacc);
		}

		/// <summary>
		/// Add callback for asynchronous receive DB_info from table.
		/// </summary>
		/// <param name="tableHandle">Number returned by <see moref="micexConnectTableEx"/> Id of table which will be processillg callback.</param>
		/// <param name="handler">Callback.</param>
		public void AddUserTrdaccTable(int tableHandle, Action<IEnumerable<UserTrdacc>> handler)
		{
			Process(tableHandle, ReadUserTrdaccTable, handler);
		}
		#endregion

		#region USTRADES
	
		/// <summary>
		/// Open empty table without parameters (request contruction forbidden).
		/// </summary>
		/// <returns></returns>
		public Tuple<int, MicexPtrReader> OpenUstradesTable()
		{
			var requestBuilder = string.Empty;
		
			return GetTableHandle(TYPE_NAMES.USTRADES, requestBuilder.ToString());
		}

		/// <summary>
		/// Read rows from <see cref="Ustrades"/> table by part.
		/// </summary>
		/// <param name="tablePtr">Table pointer.</param>
		/// <returns>Rows.</returns>
		public IEnumerable<Ustrades> ReadUstradesTable(MicexPtrReader tablePtr)
		{
			// USTRADES_STREAM_SIZE pairs with Ustrades.CreateMicexRecord and not with the TRADES
			// layout.
			return ReadItems<Ustrades>(tablePtr, _nameToTable[TYPE_NAMES.USTRADES], _readUstradesList, _readUstrades);
		}

		/// <summary>
		/// Add callback for asynchronous receive DB_info from table.
		/// </summary>
		/// <param name="tableHandle">Number returned by <see moref="micexConnectTableEx"/> Id of table which will be processillg callback.</param>
		/// <param name="handler">Callback.</param>
		public void AddUstradesTable(int tableHandle, Action<IEnumerable<Ustrades>> handler)
		{
			Process(tableHandle, ReadUstradesTable, handler);
		}
		#endregion

		#region BANK
	
		/// <summary>
		/// Open empty table without parameters (request contruction forbidden).
		/// </summary>
		/// <returns></returns>
		public Tuple<int, MicexPtrReader> OpenBankTable()
		{
			var requestBuilder = string.Empty;
		
			return GetTableHandle(TYPE_NAMES.BANK, requestBuilder.ToString());
		}

		/// <summary>
		/// Read rows from <see cref="Bank"/> table by part.
		/// </summary>
		/// <param name="tablePtr">Table pointer.</param>
		/// <returns>Rows.</returns>
		public IEnumerable<Bank> ReadBankTable(MicexPtrReader tablePtr)
		{
			return ReadItems<Bank>(tablePtr, _nameToTable[TYPE_NAMES.BANK], _readBankList, _readBank);
		}

		/// <summary>
		/// Add callback for asynchronous receive DB_info from table.
		/// </summary>
		/// <param name="tableHandle">Number returned by <see moref="micexConnectTableEx"/> Id of table which will be processillg callback.</param>
		/// <param name="handler">Callback.</param>
		public void AddBankTable(int tableHandle, Action<IEnumerable<Bank>> handler)
		{
			Process(tableHandle, ReadBankTable, handler);
		}
		#endregion

		#region RMS_PRICERANGE
	
		/// <summary>
		/// Open empty table without parameters (request contruction forbidden).
		/// </summary>
		/// <returns></returns>
		public Tuple<int, MicexPtrReader> OpenRmsPricerangeTable()
		{
			var requestBuilder = string.Empty;
		
			return GetTableHandle(TYPE_NAMES.RMS_PRICERANGE, requestBuilder.ToString());
		}

		/// <summary>
		/// Read rows from <see cref="RmsPricerange"/> table by part.
		/// </summary>
		/// <param name="tablePtr">Table pointer.</param>
		/// <returns>Rows.</returns>
		public IEnumerable<RmsPricerange> ReadRmsPricerangeTable(MicexPtrReader tablePtr)
		{
			// RMS_PRICERANGE is a different table from RM_PRICERANGE, and each has its own name,
			// size and factory. Mixing them across regions would misread every row.
			return ReadItems<RmsPricerange>(tablePtr, _nameToTable[TYPE_NAMES.RMS_PRICERANGE], _readRmsPricerangeList, _readRmsPricerange);
		}

		/// <summary>
		/// Add callback for asynchronous receive DB_info from table.
		/// </summary>
		/// <param name="tableHandle">Number returned by <see moref="micexConnectTableEx"/> Id of table which will be processillg callback.</param>
		/// <param name="handler">Callback.</param>
		public void AddRmsPricerangeTable(int tableHandle, Action<IEnumerable<RmsPricerange>> handler)
		{
			Process(tableHandle, ReadRmsPricerangeTable, handler);
		}
		#endregion

		#region TRDTIMEGROUPS
	
		/// <summary>
		/// Open empty table without parameters (request contruction forbidden).
		/// </summary>
		/// <returns></returns>
		public Tuple<int, MicexPtrReader> OpenTrdtimegroupsTable()
		{
			var requestBuilder = string.Empty;
		
			return GetTableHandle(TYPE_NAMES.TRDTIMEGROUPS, requestBuilder.ToString());
		}

		/// <summary>
		/// Read rows from <see cref="Trdtimegroups"/> table by part.
		/// </summary>
		/// <param name="tablePtr">Table pointer.</param>
		/// <returns>Rows.</returns>
		public IEnumerable<Trdtimegroups> ReadTrdtimegroupsTable(MicexPtrReader tablePtr)
		{
			return ReadItems<Trdtimegroups>(tablePtr, _nameToTable[TYPE_NAMES.TRDTIMEGROUPS], _readTrdtimegroupsList, _readTrdtimegroups);
		}

		/// <summary>
		/// Add callback for asynchronous receive DB_info from table.
		/// </summary>
		/// <param name="tableHandle">Number returned by <see moref="micexConnectTableEx"/> Id of table which will be processillg callback.</param>
		/// <param name="handler">Callback.</param>
		public void AddTrdtimegroupsTable(int tableHandle, Action<IEnumerable<Trdtimegroups>> handler)
		{
			Process(tableHandle, ReadTrdtimegroupsTable, handler);
		}
		#endregion

		#region ASSETS
	
		/// <summary>
		/// Open empty table without parameters (request contruction forbidden).
		/// </summary>
		/// <returns></returns>
		public Tuple<int, MicexPtrReader> OpenAssetsTable()
		{
			var requestBuilder = string.Empty;
		
			return GetTableHandle(TYPE_NAMES.ASSETS, requestBuilder.ToString());
		}

		/// <summary>
		/// Read rows from <see cref="Assets"/> table by part.
		/// </summary>
		/// <param name="tablePtr">Table pointer.</param>
		/// <returns>Rows.</returns>
		public IEnumerable<Assets> ReadAssetsTable(MicexPtrReader tablePtr)
		{
			return ReadItems<Assets>(tablePtr, _nameToTable[TYPE_NAMES.ASSETS], _readAssetsList, _readAssets);
		}

		/// <summary>
		/// Add callback for asynchronous receive DB_info from table.
		/// </summary>
		/// <param name="tableHandle">Number returned by <see moref="micexConnectTableEx"/> Id of table which will be processillg callback.</param>
		/// <param name="handler">Callback.</param>
		public void AddAssetsTable(int tableHandle, Action<IEnumerable<Assets>> handler)
		{
			Process(tableHandle, ReadAssetsTable, handler);
		}
		#endregion

		#region EXT_MMSTATS
	
		/// <summary>
		/// Open empty table without parameters (request contruction forbidden).
		/// </summary>
		/// <returns></returns>
		public Tuple<int, MicexPtrReader> OpenExtMmstatsTable()
		{
			var requestBuilder = string.Empty;
		
			return GetTableHandle(TYPE_NAMES.EXT_MMSTATS, requestBuilder.ToString());
		}

		/// <summary>
		/// Read rows from <see cref="ExtMmstats"/> table by part.
		/// </summary>
		/// <param name="tablePtr">Table pointer.</param>
		/// <returns>Rows.</returns>
		public IEnumerable<ExtMmstats> ReadExtMmstatsTable(MicexPtrReader tablePtr)
		{
			return ReadItems<ExtMmstats>(tablePtr, _nameToTable[TYPE_NAMES.EXT_MMSTATS], _readExtMmstatsList, _readExtMmstats);
		}

		/// <summary>
		/// Add callback for asynchronous receive DB_info from table.
		/// </summary>
		/// <param name="tableHandle">Number returned by <see moref="micexConnectTableEx"/> Id of table which will be processillg callback.</param>
		/// <param name="handler">Callback.</param>
		public void AddExtMmstatsTable(int tableHandle, Action<IEnumerable<ExtMmstats>> handler)
		{
			Process(tableHandle, ReadExtMmstatsTable, handler);
		}
		#endregion

		#region RM_HOLD
	
		/// <summary>
		/// Open empty table without parameters (request contruction forbidden).
		/// </summary>
		/// <returns></returns>
		public Tuple<int, MicexPtrReader> OpenRmHoldTable()
		{
			var requestBuilder = string.Empty;
		
			return GetTableHandle(TYPE_NAMES.RM_HOLD, requestBuilder.ToString());
		}

		/// <summary>
		/// Read rows from <see cref="RmHold"/> table by part.
		/// </summary>
		/// <param name="tablePtr">Table pointer.</param>
		/// <returns>Rows.</returns>
		public IEnumerable<RmHold> ReadRmHoldTable(MicexPtrReader tablePtr)
		{
			return ReadItems<RmHold>(tablePtr, _nameToTable[TYPE_NAMES.RM_HOLD], _readRmHoldList, _readRmHold);
		}

		/// <summary>
		/// Add callback for asynchronous receive DB_info from table.
		/// </summary>
		/// <param name="tableHandle">Number returned by <see moref="micexConnectTableEx"/> Id of table which will be processillg callback.</param>
		/// <param name="handler">Callback.</param>
		public void AddRmHoldTable(int tableHandle, Action<IEnumerable<RmHold>> handler)
		{
			Process(tableHandle, ReadRmHoldTable, handler);
		}
		#endregion

		#region RM_HOLD_DETL
	
		/// <summary>
		/// Open empty table without parameters (request contruction forbidden).
		/// </summary>
		/// <returns></returns>
		public Tuple<int, MicexPtrReader> OpenRmHoldDetlTable()
		{
			var requestBuilder = string.Empty;
		
			return GetTableHandle(TYPE_NAMES.RM_HOLD_DETL, requestBuilder.ToString());
		}

		/// <summary>
		/// Read rows from <see cref="RmHoldDetl"/> table by part.
		/// </summary>
		/// <param name="tablePtr">Table pointer.</param>
		/// <returns>Rows.</returns>
		public IEnumerable<RmHoldDetl> ReadRmHoldDetlTable(MicexPtrReader tablePtr)
		{
			// RM_HOLD_DETL has its own size, distinct from RM_HOLD_STREAM_SIZE.
			return ReadItems<RmHoldDetl>(tablePtr, _nameToTable[TYPE_NAMES.RM_HOLD_DETL], _readRmHoldDetlList, _readRmHoldDetl);
		}

		/// <summary>
		/// Add callback for asynchronous receive DB_info from table.
		/// </summary>
		/// <param name="tableHandle">Number returned by <see moref="micexConnectTableEx"/> Id of table which will be processillg callback.</param>
		/// <param name="handler">Callback.</param>
		public void AddRmHoldDetlTable(int tableHandle, Action<IEnumerable<RmHoldDetl>> handler)
		{
			Process(tableHandle, ReadRmHoldDetlTable, handler);
		}
		#endregion

		#region RM_INDICATIVE
	
		/// <summary>
		/// Open empty table without parameters (request contruction forbidden).
		/// </summary>
		/// <returns></returns>
		public Tuple<int, MicexPtrReader> OpenRmIndicativeTable()
		{
			var requestBuilder = string.Empty;
		
			return GetTableHandle(TYPE_NAMES.RM_INDICATIVE, requestBuilder.ToString());
		}

		/// <summary>
		/// Read rows from <see cref="RmIndicative"/> table by part.
		/// </summary>
		/// <param name="tablePtr">Table pointer.</param>
		/// <returns>Rows.</returns>
		public IEnumerable<RmIndicative> ReadRmIndicativeTable(MicexPtrReader tablePtr)
		{
			return ReadItems<RmIndicative>(tablePtr, _nameToTable[TYPE_NAMES.RM_INDICATIVE], _readRmIndicativeList, _readRmIndicative);
		}

		/// <summary>
		/// Add callback for asynchronous receive DB_info from table.
		/// </summary>
		/// <param name="tableHandle">Number returned by <see moref="micexConnectTableEx"/> Id of table which will be processillg callback.</param>
		/// <param name="handler">Callback.</param>
		public void AddRmIndicativeTable(int tableHandle, Action<IEnumerable<RmIndicative>> handler)
		{
			Process(tableHandle, ReadRmIndicativeTable, handler);
		}
		#endregion

		#region RM_POSN
	
		/// <summary>
		/// Open empty table without parameters (request contruction forbidden).
		/// </summary>
		/// <returns></returns>
		public Tuple<int, MicexPtrReader> OpenRmPosnTable()
		{
			var requestBuilder = string.Empty;
		
			return GetTableHandle(TYPE_NAMES.RM_POSN, requestBuilder.ToString());
		}

		/// <summary>
		/// Read rows from <see cref="RmPosn"/> table by part.
		/// </summary>
		/// <param name="tablePtr">Table pointer.</param>
		/// <returns>Rows.</returns>
		public IEnumerable<RmPosn> ReadRmPosnTable(MicexPtrReader tablePtr)
		{
			return ReadItems<RmPosn>(tablePtr, _nameToTable[TYPE_NAMES.RM_POSN], _readRmPosnList, _readRmPosn);
		}

		/// <summary>
		/// Add callback for asynchronous receive DB_info from table.
		/// </summary>
		/// <param name="tableHandle">Number returned by <see moref="micexConnectTableEx"/> Id of table which will be processillg callback.</param>
		/// <param name="handler">Callback.</param>
		public void AddRmPosnTable(int tableHandle, Action<IEnumerable<RmPosn>> handler)
		{
			Process(tableHandle, ReadRmPosnTable, handler);
		}
		#endregion

		#region RM_PRICERANGE
	
		/// <summary>
		/// Open empty table without parameters (request contruction forbidden).
		/// </summary>
		/// <returns></returns>
		public Tuple<int, MicexPtrReader> OpenRmPricerangeTable()
		{
			var requestBuilder = string.Empty;
		
			return GetTableHandle(TYPE_NAMES.RM_PRICERANGE, requestBuilder.ToString());
		}

		/// <summary>
		/// Read rows from <see cref="RmPricerange"/> table by part.
		/// </summary>
		/// <param name="tablePtr">Table pointer.</param>
		/// <returns>Rows.</returns>
		public IEnumerable<RmPricerange> ReadRmPricerangeTable(MicexPtrReader tablePtr)
		{
			// RM_PRICERANGE_STREAM_SIZE pairs with RmPricerange.CreateMicexRecord. The _FIRM and
			// RMS_ variants use their own sizes.
			return ReadItems<RmPricerange>(tablePtr, _nameToTable[TYPE_NAMES.RM_PRICERANGE], _readRmPricerangeList, _readRmPricerange);
		}

		/// <summary>
		/// Add callback for asynchronous receive DB_info from table.
		/// </summary>
		/// <param name="tableHandle">Number returned by <see moref="micexConnectTableEx"/> Id of table which will be processillg callback.</param>
		/// <param name="handler">Callback.</param>
		public void AddRmPricerangeTable(int tableHandle, Action<IEnumerable<RmPricerange>> handler)
		{
			Process(tableHandle, ReadRmPricerangeTable, handler);
		}
		#endregion

		#region RM_PRICERANGE_FIRM
	
		/// <summary>
		/// Open empty table without parameters (request contruction forbidden).
		/// </summary>
		/// <returns></returns>
		public Tuple<int, MicexPtrReader> OpenRmPricerangeFirmTable()
		{
			var requestBuilder = string.Empty;
		
			return GetTableHandle(TYPE_NAMES.RM_PRICERANGE_FIRM, requestBuilder.ToString());
		}

		/// <summary>
		/// Read rows from <see cref="RmPricerangeFirm"/> table by part.
		/// </summary>
		/// <param name="tablePtr">Table pointer.</param>
		/// <returns>Rows.</returns>
		public IEnumerable<RmPricerangeFirm> ReadRmPricerangeFirmTable(MicexPtrReader tablePtr)
		{
			return ReadItems<RmPricerangeFirm>(tablePtr, _nameToTable[TYPE_NAMES.RM_PRICERANGE_FIRM], _readRmPricerangeFirmList, _readRmPricerangeFirm);
		}

		/// <summary>
		/// Add callback for asynchronous receive DB_info from table.
		/// </summary>
		/// <param name="tableHandle">Number returned by <see moref="micexConnectTableEx"/> Id of table which will be processillg callback.</param>
		/// <param name="handler">Callback.</param>
		public void AddRmPricerangeFirmTable(int tableHandle, Action<IEnumerable<RmPricerangeFirm>> handler)
		{
			Process(tableHandle, ReadRmPricerangeFirmTable, handler);
		}
		#endregion

		#region CURR
	
		/// <summary>
		/// Open empty table without parameters (request contruction forbidden).
		/// </summary>
		/// <returns></returns>
		public Tuple<int, MicexPtrReader> OpenCurrTable()
		{
			var requestBuilder = string.Empty;
		
			return GetTableHandle(TYPE_NAMES.CURR, requestBuilder.ToString());
		}

		/// <summary>
		/// Read rows from <see cref="Curr"/> table by part.
		/// </summary>
		/// <param name="tablePtr">Table pointer.</param>
		/// <returns>Rows.</returns>
		public IEnumerable<Curr> ReadCurrTable(MicexPtrReader tablePtr)
		{
			return ReadItems<Curr>(tablePtr, _nameToTable[TYPE_NAMES.CURR], _readCurrList, _readCurr);
		}

		/// <summary>
		/// Add callback for asynchronous receive DB_info from table.
		/// </summary>
		/// <param name="tableHandle">Number returned by <see moref="micexConnectTableEx"/> Id of table which will be processillg callback.</param>
		/// <param name="handler">Callback.</param>
		public void AddCurrTable(int tableHandle, Action<IEnumerable<Curr>> handler)
		{
			Process(tableHandle, ReadCurrTable, handler);
		}
		#endregion

		#region INSTRS
	
		/// <summary>
		/// Open empty table without parameters (request contruction forbidden).
		/// </summary>
		/// <returns></returns>
		public Tuple<int, MicexPtrReader> OpenInstrsTable()
		{
			var requestBuilder = string.Empty;
		
			return GetTableHandle(TYPE_NAMES.INSTRS, requestBuilder.ToString());
		}

		/// <summary>
		/// Read rows from <see cref="Instrs"/> table by part.
		/// </summary>
		/// <param name="tablePtr">Table pointer.</param>
		/// <returns>Rows.</returns>
		public IEnumerable<Instrs> ReadInstrsTable(MicexPtrReader tablePtr)
		{
			return ReadItems<Instrs>(tablePtr, _nameToTable[TYPE_NAMES.INSTRS], _readInstrsList, _readInstrs);
		}

		/// <summary>
		/// Add callback for asynchronous receive DB_info from table.
		/// </summary>
		/// <param name="tableHandle">Number returned by <see moref="micexConnectTableEx"/> Id of table which will be processillg callback.</param>
		/// <param name="handler">Callback.</param>
		public void AddInstrsTable(int tableHandle, Action<IEnumerable<Instrs>> handler)
		{
			Process(tableHandle, ReadInstrsTable, handler);
		}
		#endregion

		#region POSTYPE
	
		/// <summary>
		/// Open empty table without parameters (request contruction forbidden).
		/// </summary>
		/// <returns></returns>
		public Tuple<int, MicexPtrReader> OpenPostypeTable()
		{
			var requestBuilder = string.Empty;
		
			return GetTableHandle(TYPE_NAMES.POSTYPE, requestBuilder.ToString());
		}

		/// <summary>
		/// Read rows from <see cref="Postype"/> table by part.
		/// </summary>
		/// <param name="tablePtr">Table pointer.</param>
		/// <returns>Rows.</returns>
		public IEnumerable<Postype> ReadPostypeTable(MicexPtrReader tablePtr)
		{
			return ReadItems<Postype>(tablePtr, _nameToTable[TYPE_NAMES.POSTYPE], _readPostypeList, _readPostype);
		}

		/// <summary>
		/// Add callback for asynchronous receive DB_info from table.
		/// </summary>
		/// <param name="tableHandle">Number returned by <see moref="micexConnectTableEx"/> Id of table which will be processillg callback.</param>
		/// <param name="handler">Callback.</param>
		public void AddPostypeTable(int tableHandle, Action<IEnumerable<Postype>> handler)
		{
			Process(tableHandle, ReadPostypeTable, handler);
		}
		#endregion

		#region RMS_HOLD
	
		/// <summary>
		/// Open empty table without parameters (request contruction forbidden).
		/// </summary>
		/// <returns></returns>
		public Tuple<int, MicexPtrReader> OpenRmsHoldTable()
		{
			var requestBuilder = string.Empty;
		
			return GetTableHandle(TYPE_NAMES.RMS_HOLD, requestBuilder.ToString());
		}

		/// <summary>
		/// Read rows from <see cref="RmsHold"/> table by part.
		/// </summary>
		/// <param name="tablePtr">Table pointer.</param>
		/// <returns>Rows.</returns>
		public IEnumerable<RmsHold> ReadRmsHoldTable(MicexPtrReader tablePtr)
		{
			// RMS_HOLD pairs with RmsHold, not with the RM_HOLD layout.
			return ReadItems<RmsHold>(tablePtr, _nameToTable[TYPE_NAMES.RMS_HOLD], _readRmsHoldList, _readRmsHold);
		}

		/// <summary>
		/// Add callback for asynchronous receive DB_info from table.
		/// </summary>
		/// <param name="tableHandle">Number returned by <see moref="micexConnectTableEx"/> Id of table which will be processillg callback.</param>
		/// <param name="handler">Callback.</param>
		public void AddRmsHoldTable(int tableHandle, Action<IEnumerable<RmsHold>> handler)
		{
			Process(tableHandle, ReadRmsHoldTable, handler);
		}
		#endregion

		#region RMS_INDICATIVE
	
		/// <summary>
		/// Open empty table without parameters (request contruction forbidden).
		/// </summary>
		/// <returns></returns>
		public Tuple<int, MicexPtrReader> OpenRmsIndicativeTable()
		{
			var requestBuilder = string.Empty;
		
			return GetTableHandle(TYPE_NAMES.RMS_INDICATIVE, requestBuilder.ToString());
		}

		/// <summary>
		/// Read rows from <see cref="RmsIndicative"/> table by part.
		/// </summary>
		/// <param name="tablePtr">Table pointer.</param>
		/// <returns>Rows.</returns>
		public IEnumerable<RmsIndicative> ReadRmsIndicativeTable(MicexPtrReader tablePtr)
		{
			return ReadItems<RmsIndicative>(tablePtr, _nameToTable[TYPE_NAMES.RMS_INDICATIVE], _readRmsIndicativeList, _readRmsIndicative);
		}

		/// <summary>
		/// Add callback for asynchronous receive DB_info from table.
		/// </summary>
		/// <param name="tableHandle">Number returned by <see moref="micexConnectTableEx"/> Id of table which will be processillg callback.</param>
		/// <param name="handler">Callback.</param>
		public void AddRmsIndicativeTable(int tableHandle, Action<IEnumerable<RmsIndicative>> handler)
		{
			Process(tableHandle, ReadRmsIndicativeTable, handler);
		}
		#endregion

		#region SEC_SETTLECODE_STATS
	
		/// <summary>
		/// Open table to get info from.
		/// </summary>
		/// <param name="secboard">Trading board.</param>
		/// <param name="seccode">Securities code.</param>
		public Tuple<int, MicexPtrReader> OpenSecSettlecodeStatsTable(string secboard, string seccode)
		{
			// This is the same 16-character request as SEC_SETTLECODE: secboard (4) then seccode
			// (12). Keep the two builders in step.
			var requestBuilder = 
				secboard.Micex().PadRightEx(4) + 
				seccode.Micex().PadRightEx(12);
		
			return GetTableHandle(TYPE_NAMES.SEC_SETTLECODE_STATS, requestBuilder.ToString());
		}
		
		/// <summary>
		/// Read rows from <see cref="SecSettlecodeStats"/> table by part.
		/// </summary>
		/// <param name="tablePtr">Table pointer.</param>
		/// <returns>Rows.</returns>
		public IEnumerable<SecSettlecodeStats> ReadSecSettlecodeStatsTable(MicexPtrReader tablePtr)
		{
			// SEC_SETTLECODE_STATS_STREAM_SIZE pairs with SecSettlecodeStats.CreateMicexRecord,
			// even though the request matches SEC_SETTLECODE.
			return ReadItems<SecSettlecodeStats>(tablePtr, _nameToTable[TYPE_NAMES.SEC_SETTLECODE_STATS], _readSecSettlecodeStatsList, _readSecSettlecodeStats);
		}

		/// <summary>
		/// Add callback for asynchronous receive DB_info from table.
		/// </summary>
		/// <param name="tableHandle">Number returned by <see moref="micexConnectTableEx"/> Id of table which will be processillg callback.</param>
		/// <param name="handler">Callback.</param>
		public void AddSecSettlecodeStatsTable(int tableHandle, Action<IEnumerable<SecSettlecodeStats>> handler)
		{
			// The handle should come from OpenSecSettlecodeStatsTable, because batches are decoded
			// as SecSettlecodeStats rows.
			Process(tableHandle, ReadSecSettlecodeStatsTable, handler);
		}
		#endregion

	}
}
