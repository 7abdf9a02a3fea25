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
			// The table name, the stream size and the record factory all belong to
			// REPO_NEGDEALBOOK and must stay in step. ReadRows gets the size and the factory
			// together, so a size taken from another table would pair this layout with the wrong
			// row width.
			return ReadRows(tablePtr, TABLE_NAMES[TYPE_NAMES.REPO_NEGDEALBOOK], MicexRecordInfo.REPO_NEGDEALBOOK_STREAM_SIZE, RepoNegdealbook.CreateMicexRecord);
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
			AddCallback(tableHandle, ReadRepoNegdealbookTable, handler);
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
			return OpenTable(TYPE_NAMES.REPO_QUOTEBOOK, requestBuilder.ToString());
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
			return ReadRows(tablePtr, TABLE_NAMES[TYPE_NAMES.REPO_QUOTEBOOK], MicexRecordInfo.REPO_QUOTEBOOK_STREAM_SIZE, RepoQuotebook.CreateMicexRecord);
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
			AddCallback(tableHandle, ReadRepoQuotebookTable, handler);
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
			return OpenTable(TYPE_NAMES.SECACCINT, requestBuilder.ToString());
		}
		
		/// <summary>
		/// Read rows from <see cref="Secaccint"/> table by part.
		/// </summary>
		/// <param name="tablePtr">Table pointer.</param>
		/// <returns>Rows.</returns>
		public IEnumerable<Secaccint> ReadSecaccintTable(MicexPtrReader tablePtr)
		{
			// SECACCINT_STREAM_SIZE must match the layout Secaccint.CreateMicexRecord reads.
			return ReadRows(tablePtr, TABLE_NAMES[TYPE_NAMES.SECACCINT], MicexRecordInfo.SECACCINT_STREAM_SIZE, Secaccint.CreateMicexRecord);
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
			AddCallback(tableHandle, ReadSecaccintTable, handler);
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
			// returns the same empty string, which means OpenTable receives "" and never null.
			var requestBuilder = string.Empty;
		
			return OpenTable(TYPE_NAMES.SECTRANSFERS, requestBuilder.ToString());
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
			return ReadRows(tablePtr, TABLE_NAMES[TYPE_NAMES.SECTRANSFERS], MicexRecordInfo.SECTRANSFERS_STREAM_SIZE, Sectransfers.CreateMicexRecord);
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
			AddCallback(tableHandle, ReadSectransfersTable, handler);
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
			return OpenTable(TYPE_NAMES.SECURITIES, requestBuilder.ToString());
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
			return ReadRows(tablePtr, TABLE_NAMES[TYPE_NAMES.SECURITIES], MicexRecordInfo.SECURITIES_STREAM_SIZE, Securities.CreateMicexRecord);
		}

		/// <summary>
		/// Add callback for asynchronous receive DB_info from table.
		/// </summary>
		/// <param name="tableHandle">Number returned by <see moref="micexConnectTableEx"/> Id of table which will be processillg callback.</param>
		/// <param name="handler">Callback.</param>
		public void AddSecuritiesTable(int tableHandle, Action<IEnumerable<Securities>> handler)
		{
			// Batches for this handle are decoded as Securities rows.
			AddCallback(tableHandle, ReadSecuritiesTable, handler);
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
		
			// The 16-character string goes to OpenTable as built.
			return OpenTable(TYPE_NAMES.SEC_SETTLECODE, requestBuilder.ToString());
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
			return ReadRows(tablePtr, TABLE_NAMES[TYPE_NAMES.SEC_SETTLECODE], MicexRecordInfo.SEC_SETTLECODE_STREAM_SIZE, SecSettlecode.CreateMicexRecord);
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
			AddCallback(tableHandle, ReadSecSettlecodeTable, handler);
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
		
			return OpenTable(TYPE_NAMES.SETTLECODES, requestBuilder.ToString());
		}

		/// <summary>
		/// Read rows from <see cref="Settlecodes"/> table by part.
		/// </summary>
		/// <param name="tablePtr">Table pointer.</param>
		/// <returns>Rows.</returns>
		public IEnumerable<Settlecodes> ReadSettlecodesTable(MicexPtrReader tablePtr)
		{
			// SETTLECODES_STREAM_SIZE pairs with Settlecodes.CreateMicexRecord.
			return ReadRows(tablePtr, TABLE_NAMES[TYPE_NAMES.SETTLECODES], MicexRecordInfo.SETTLECODES_STREAM_SIZE, Settlecodes.CreateMicexRecord);
		}

		/// <summary>
		/// Add callback for asynchronous receive DB_info from table.
		/// </summary>
		/// <param name="tableHandle">Number returned by <see moref="micexConnectTableEx"/> Id of table which will be processillg callback.</param>
		/// <param name="handler">Callback.</param>
		public void AddSettlecodesTable(int tableHandle, Action<IEnumerable<Settlecodes>> handler)
		{
			AddCallback(tableHandle, ReadSettlecodesTable, handler);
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
		
			return OpenTable(TYPE_NAMES.STATS, requestBuilder.ToString());
		}

		/// <summary>
		/// Read rows from <see cref="Stats"/> table by part.
		/// </summary>
		/// <param name="tablePtr">Table pointer.</param>
		/// <returns>Rows.</returns>
		public IEnumerable<Stats> ReadStatsTable(MicexPtrReader tablePtr)
		{
			// STATS_STREAM_SIZE pairs with Stats.CreateMicexRecord.
			return ReadRows(tablePtr, TABLE_NAMES[TYPE_NAMES.STATS], MicexRecordInfo.STATS_STREAM_SIZE, Stats.CreateMicexRecord);
		}

		/// <summary>
		/// Add callback for asynchronous receive DB_info from table.
		/// </summary>
		/// <param name="tableHandle">Number returned by <see moref="micexConnectTableEx"/> Id of table which will be processillg callback.</param>
		/// <param name="handler">Callback.</param>
		public void AddStatsTable(int tableHandle, Action<IEnumerable<Stats>> handler)
		{
			AddCallback(tableHandle, ReadStatsTable, handler);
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
		
			return OpenTable(TYPE_NAMES.TESYSTIME, requestBuilder.ToString());
		}

		/// <summary>
		/// Read rows from <see cref="Tesystime"/> table by part.
		/// </summary>
		/// <param name="tablePtr">Table pointer.</param>
		/// <returns>Rows.</returns>
		public IEnumerable<Tesystime> ReadTesystimeTable(MicexPtrReader tablePtr)
		{
			// TESYSTIME_STREAM_SIZE pairs with Tesystime.CreateMicexRecord.
			return ReadRows(tablePtr, TABLE_NAMES[TYPE_NAMES.TESYSTIME], MicexRecordInfo.TESYSTIME_STREAM_SIZE, Tesystime.CreateMicexRecord);
		}

		/// <summary>
		/// Add callback for asynchronous receive DB_info from table.
		/// </summary>
		/// <param name="tableHandle">Number returned by <see moref="micexConnectTableEx"/> Id of table which will be processillg callback.</param>
		/// <param name="handler">Callback.</param>
		public void AddTesystimeTable(int tableHandle, Action<IEnumerable<Tesystime>> handler)
		{
			AddCallback(tableHandle, ReadTesystimeTable, handler);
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
		
			return OpenTable(TYPE_NAMES.TRADES, requestBuilder.ToString());
		}

		/// <summary>
		/// Read rows from <see cref="Trades"/> table by part.
		/// </summary>
		/// <param name="tablePtr">Table pointer.</param>
		/// <returns>Rows.</returns>
		public IEnumerable<Trades> ReadTradesTable(MicexPtrReader tablePtr)
		{
			// TRADES_STREAM_SIZE and Trades.CreateMicexRecord must describe the same row.
			return ReadRows(tablePtr, TABLE_NAMES[TYPE_NAMES.TRADES], MicexRecordInfo.TRADES_STREAM_SIZE, Trades.CreateMicexRecord);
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
			AddCallback(tableHandle, ReadTradesTable, handler);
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
		
			return OpenTable(TYPE_NAMES.TRADETIME, requestBuilder.ToString());
		}

		/// <summary>
		/// Read rows from <see cref="Tradetime"/> table by part.
		/// </summary>
		/// <param name="tablePtr">Table pointer.</param>
		/// <returns>Rows.</returns>
		public IEnumerable<Tradetime> ReadTradetimeTable(MicexPtrReader tablePtr)
		{
			return ReadRows(tablePtr, TABLE_NAMES[TYPE_NAMES.TRADETIME], MicexRecordInfo.TRADETIME_STREAM_SIZE, Tradetime.CreateMicexRecord);
		}

		/// <summary>
		/// Add callback for asynchronous receive DB_info from table.
		/// </summary>
		/// <param name="tableHandle">Number returned by <see moref="micexConnectTableEx"/> Id of table which will be processillg callback.</param>
		/// <param name="handler">Callback.</param>
		public void AddTradetimeTable(int tableHandle, Action<IEnumerable<Tradetime>> handler)
		{
			AddCallback(tableHandle, ReadTradetimeTable, handler);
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
		
			return OpenTable(TYPE_NAMES.TRDACC, requestBuilder.ToString());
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
			return ReadRows(tablePtr, TABLE_NAMES[TYPE_NAMES.TRDACC], MicexRecordInfo.TRDACC_STREAM_SIZE, Trdacc.CreateMicexRecord);
		}

		/// <summary>
		/// Add callback for asynchronous receive DB_info from table.
		/// </summary>
		/// <param name="tableHandle">Number returned by <see moref="micexConnectTableEx"/> Id of table which will be processillg callback.</param>
		/// <param name="handler">Callback.</param>
		public void AddTrdaccTable(int tableHandle, Action<IEnumerable<Trdacc>> handler)
		{
			AddCallback(tableHandle, ReadTrdaccTable, handler);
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
		
			return OpenTable(TYPE_NAMES.TRDTIMETYPES, requestBuilder.ToString());
		}

		/// <summary>
		/// Read rows from <see cref="Trdtimetypes"/> table by part.
		/// </summary>
		/// <param name="tablePtr">Table pointer.</param>
		/// <returns>Rows.</returns>
		public IEnumerable<Trdtimetypes> ReadTrdtimetypesTable(MicexPtrReader tablePtr)
		{
			return ReadRows(tablePtr, TABLE_NAMES[TYPE_NAMES.TRDTIMETYPES], MicexRecordInfo.TRDTIMETYPES_STREAM_SIZE, Trdtimetypes.CreateMicexRecord);
		}

		/// <summary>
		/// Add callback for asynchronous receive DB_info from table.
		/// </summary>
		/// <param name="tableHandle">Number returned by <see moref="micexConnectTableEx"/> Id of table which will be processillg callback.</param>
		/// <param name="handler">Callback.</param>
		public void AddTrdtimetypesTable(int tableHandle, Action<IEnumerable<Trdtimetypes>> handler)
		{
			AddCallback(tableHandle, ReadTrdtimetypesTable, handler);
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
		
			return OpenTable(TYPE_NAMES.USERS, requestBuilder.ToString());
		}

		/// <summary>
		/// Read rows from <see cref="Users"/> table by part.
		/// </summary>
		/// <param name="tablePtr">Table pointer.</param>
		/// <returns>Rows.</returns>
		public IEnumerable<Users> ReadUsersTable(MicexPtrReader tablePtr)
		{
			// USERS_STREAM_SIZE pairs with Users.CreateMicexRecord.
			return ReadRows(tablePtr, TABLE_NAMES[TYPE_NAMES.USERS], MicexRecordInfo.USERS_STREAM_SIZE, Users.CreateMicexRecord);
		}

		/// <summary>
		/// Add callback for asynchronous receive DB_info from table.
		/// </summary>
		/// <param name="tableHandle">Number returned by <see moref="micexConnectTableEx"/> Id of table which will be processillg callback.</param>
		/// <param name="handler">Callback.</param>
		public void AddUsersTable(int tableHandle, Action<IEnumerable<Users>> handler)
		{
			AddCallback(tableHandle, ReadUsersTable, handler);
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
		
			return OpenTable(TYPE_NAMES.USER_TRDACC, requestBuilder.ToString());
		}

		/// <summary>
		/// Read rows from <see cref="UserTrdacc"/> table by part.
		/// </summary>
		/// <param name="tablePtr">Table pointer.</param>
		/// <returns>Rows.</returns>
		public IEnumerable<UserTrdacc> ReadUserTrdaccTable(MicexPtrReader tablePtr)
		{
			return ReadRows(tablePtr, TABLE_NAMES[TYPE_NAMES.USER_TRDACC], MicexRecordInfo.USER_TRDACC_STREAM_SIZE, UserTrdacc.CreateMicexRecord);
		}

		/// <summary>
		/// Add callback for asynchronous receive DB_info from table.
		/// </summary>
		/// <param name="tableHandle">Number returned by <see moref="micexConnectTableEx"/> Id of table which will be processillg callback.</param>
		/// <param name="handler">Callback.</param>
		public void AddUserTrdaccTable(int tableHandle, Action<IEnumerable<UserTrdacc>> handler)
		{
			AddCallback(tableHandle, ReadUserTrdaccTable, handler);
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
		
			return OpenTable(TYPE_NAMES.USTRADES, requestBuilder.ToString());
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
			return ReadRows(tablePtr, TABLE_NAMES[TYPE_NAMES.USTRADES], MicexRecordInfo.USTRADES_STREAM_SIZE, Ustrades.CreateMicexRecord);
		}

		/// <summary>
		/// Add callback for asynchronous receive DB_info from table.
		/// </summary>
		/// <param name="tableHandle">Number returned by <see moref="micexConnectTableEx"/> Id of table which will be processillg callback.</param>
		/// <param name="handler">Callback.</param>
		public void AddUstradesTable(int tableHandle, Action<IEnumerable<Ustrades>> handler)
		{
			AddCallback(tableHandle, ReadUstradesTable, handler);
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
		
			return OpenTable(TYPE_NAMES.BANK, requestBuilder.ToString());
		}

		/// <summary>
		/// Read rows from <see cref="Bank"/> table by part.
		/// </summary>
		/// <param name="tablePtr">Table pointer.</param>
		/// <returns>Rows.</returns>
		public IEnumerable<Bank> ReadBankTable(MicexPtrReader tablePtr)
		{
			return ReadRows(tablePtr, TABLE_NAMES[TYPE_NAMES.BANK], MicexRecordInfo.BANK_STREAM_SIZE, Bank.CreateMicexRecord);
		}

		/// <summary>
		/// Add callback for asynchronous receive DB_info from table.
		/// </summary>
		/// <param name="tableHandle">Number returned by <see moref="micexConnectTableEx"/> Id of table which will be processillg callback.</param>
		/// <param name="handler">Callback.</param>
		public void AddBankTable(int tableHandle, Action<IEnumerable<Bank>> handler)
		{
			AddCallback(tableHandle, ReadBankTable, handler);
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
		
			return OpenTable(TYPE_NAMES.RMS_PRICERANGE, requestBuilder.ToString());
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
			return ReadRows(tablePtr, TABLE_NAMES[TYPE_NAMES.RMS_PRICERANGE], MicexRecordInfo.RMS_PRICERANGE_STREAM_SIZE, RmsPricerange.CreateMicexRecord);
		}

		/// <summary>
		/// Add callback for asynchronous receive DB_info from table.
		/// </summary>
		/// <param name="tableHandle">Number returned by <see moref="micexConnectTableEx"/> Id of table which will be processillg callback.</param>
		/// <param name="handler">Callback.</param>
		public void AddRmsPricerangeTable(int tableHandle, Action<IEnumerable<RmsPricerange>> handler)
		{
			AddCallback(tableHandle, ReadRmsPricerangeTable, handler);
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
		
			return OpenTable(TYPE_NAMES.TRDTIMEGROUPS, requestBuilder.ToString());
		}

		/// <summary>
		/// Read rows from <see cref="Trdtimegroups"/> table by part.
		/// </summary>
		/// <param name="tablePtr">Table pointer.</param>
		/// <returns>Rows.</returns>
		public IEnumerable<Trdtimegroups> ReadTrdtimegroupsTable(MicexPtrReader tablePtr)
		{
			return ReadRows(tablePtr, TABLE_NAMES[TYPE_NAMES.TRDTIMEGROUPS], MicexRecordInfo.TRDTIMEGROUPS_STREAM_SIZE, Trdtimegroups.CreateMicexRecord);
		}

		/// <summary>
		/// Add callback for asynchronous receive DB_info from table.
		/// </summary>
		/// <param name="tableHandle">Number returned by <see moref="micexConnectTableEx"/> Id of table which will be processillg callback.</param>
		/// <param name="handler">Callback.</param>
		public void AddTrdtimegroupsTable(int tableHandle, Action<IEnumerable<Trdtimegroups>> handler)
		{
			AddCallback(tableHandle, ReadTrdtimegroupsTable, handler);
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
		
			return OpenTable(TYPE_NAMES.ASSETS, requestBuilder.ToString());
		}

		/// <summary>
		/// Read rows from <see cref="Assets"/> table by part.
		/// </summary>
		/// <param name="tablePtr">Table pointer.</param>
		/// <returns>Rows.</returns>
		public IEnumerable<Assets> ReadAssetsTable(MicexPtrReader tablePtr)
		{
			return ReadRows(tablePtr, TABLE_NAMES[TYPE_NAMES.ASSETS], MicexRecordInfo.ASSETS_STREAM_SIZE, Assets.CreateMicexRecord);
		}

		/// <summary>
		/// Add callback for asynchronous receive DB_info from table.
		/// </summary>
		/// <param name="tableHandle">Number returned by <see moref="micexConnectTableEx"/> Id of table which will be processillg callback.</param>
		/// <param name="handler">Callback.</param>
		public void AddAssetsTable(int tableHandle, Action<IEnumerable<Assets>> handler)
		{
			AddCallback(tableHandle, ReadAssetsTable, handler);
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
		
			return OpenTable(TYPE_NAMES.EXT_MMSTATS, requestBuilder.ToString());
		}

		/// <summary>
		/// Read rows from <see cref="ExtMmstats"/> table by part.
		/// </summary>
		/// <param name="tablePtr">Table pointer.</param>
		/// <returns>Rows.</returns>
		public IEnumerable<ExtMmstats> ReadExtMmstatsTable(MicexPtrReader tablePtr)
		{
			return ReadRows(tablePtr, TABLE_NAMES[TYPE_NAMES.EXT_MMSTATS], MicexRecordInfo.EXT_MMSTATS_STREAM_SIZE, ExtMmstats.CreateMicexRecord);
		}

		/// <summary>
		/// Add callback for asynchronous receive DB_info from table.
		/// </summary>
		/// <param name="tableHandle">Number returned by <see moref="micexConnectTableEx"/> Id of table which will be processillg callback.</param>
		/// <param name="handler">Callback.</param>
		public void AddExtMmstatsTable(int tableHandle, Action<IEnumerable<ExtMmstats>> handler)
		{
			AddCallback(tableHandle, ReadExtMmstatsTable, handler);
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
		
			return OpenTable(TYPE_NAMES.RM_HOLD, requestBuilder.ToString());
		}

		/// <summary>
		/// Read rows from <see cref="RmHold"/> table by part.
		/// </summary>
		/// <param name="tablePtr">Table pointer.</param>
		/// <returns>Rows.</returns>
		public IEnumerable<RmHold> ReadRmHoldTable(MicexPtrReader tablePtr)
		{
			return ReadRows(tablePtr, TABLE_NAMES[TYPE_NAMES.RM_HOLD], MicexRecordInfo.RM_HOLD_STREAM_SIZE, RmHold.CreateMicexRecord);
		}

		/// <summary>
		/// Add callback for asynchronous receive DB_info from table.
		/// </summary>
		/// <param name="tableHandle">Number returned by <see moref="micexConnectTableEx"/> Id of table which will be processillg callback.</param>
		/// <param name="handler">Callback.</param>
		public void AddRmHoldTable(int tableHandle, Action<IEnumerable<RmHold>> handler)
		{
			AddCallback(tableHandle, ReadRmHoldTable, handler);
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
		
			return OpenTable(TYPE_NAMES.RM_HOLD_DETL, requestBuilder.ToString());
		}

		/// <summary>
		/// Read rows from <see cref="RmHoldDetl"/> table by part.
		/// </summary>
		/// <param name="tablePtr">Table pointer.</param>
		/// <returns>Rows.</returns>
		public IEnumerable<RmHoldDetl> ReadRmHoldDetlTable(MicexPtrReader tablePtr)
		{
			// RM_HOLD_DETL has its own size, distinct from RM_HOLD_STREAM_SIZE.
			return ReadRows(tablePtr, TABLE_NAMES[TYPE_NAMES.RM_HOLD_DETL], MicexRecordInfo.RM_HOLD_DETL_STREAM_SIZE, RmHoldDetl.CreateMicexRecord);
		}

		/// <summary>
		/// Add callback for asynchronous receive DB_info from table.
		/// </summary>
		/// <param name="tableHandle">Number returned by <see moref="micexConnectTableEx"/> Id of table which will be processillg callback.</param>
		/// <param name="handler">Callback.</param>
		public void AddRmHoldDetlTable(int tableHandle, Action<IEnumerable<RmHoldDetl>> handler)
		{
			AddCallback(tableHandle, ReadRmHoldDetlTable, handler);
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
		
			return OpenTable(TYPE_NAMES.RM_INDICATIVE, requestBuilder.ToString());
		}

		/// <summary>
		/// Read rows from <see cref="RmIndicative"/> table by part.
		/// </summary>
		/// <param name="tablePtr">Table pointer.</param>
		/// <returns>Rows.</returns>
		public IEnumerable<RmIndicative> ReadRmIndicativeTable(MicexPtrReader tablePtr)
		{
			return ReadRows(tablePtr, TABLE_NAMES[TYPE_NAMES.RM_INDICATIVE], MicexRecordInfo.RM_INDICATIVE_STREAM_SIZE, RmIndicative.CreateMicexRecord);
		}

		/// <summary>
		/// Add callback for asynchronous receive DB_info from table.
		/// </summary>
		/// <param name="tableHandle">Number returned by <see moref="micexConnectTableEx"/> Id of table which will be processillg callback.</param>
		/// <param name="handler">Callback.</param>
		public void AddRmIndicativeTable(int tableHandle, Action<IEnumerable<RmIndicative>> handler)
		{
			AddCallback(tableHandle, ReadRmIndicativeTable, handler);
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
		
			return OpenTable(TYPE_NAMES.RM_POSN, requestBuilder.ToString());
		}

		/// <summary>
		/// Read rows from <see cref="RmPosn"/> table by part.
		/// </summary>
		/// <param name="tablePtr">Table pointer.</param>
		/// <returns>Rows.</returns>
		public IEnumerable<RmPosn> ReadRmPosnTable(MicexPtrReader tablePtr)
		{
			return ReadRows(tablePtr, TABLE_NAMES[TYPE_NAMES.RM_POSN], MicexRecordInfo.RM_POSN_STREAM_SIZE, RmPosn.CreateMicexRecord);
		}

		/// <summary>
		/// Add callback for asynchronous receive DB_info from table.
		/// </summary>
		/// <param name="tableHandle">Number returned by <see moref="micexConnectTableEx"/> Id of table which will be processillg callback.</param>
		/// <param name="handler">Callback.</param>
		public void AddRmPosnTable(int tableHandle, Action<IEnumerable<RmPosn>> handler)
		{
			AddCallback(tableHandle, ReadRmPosnTable, handler);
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
		
			return OpenTable(TYPE_NAMES.RM_PRICERANGE, requestBuilder.ToString());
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
			return ReadRows(tablePtr, TABLE_NAMES[TYPE_NAMES.RM_PRICERANGE], MicexRecordInfo.RM_PRICERANGE_STREAM_SIZE, RmPricerange.CreateMicexRecord);
		}

		/// <summary>
		/// Add callback for asynchronous receive DB_info from table.
		/// </summary>
		/// <param name="tableHandle">Number returned by <see moref="micexConnectTableEx"/> Id of table which will be processillg callback.</param>
		/// <param name="handler">Callback.</param>
		public void AddRmPricerangeTable(int tableHandle, Action<IEnumerable<RmPricerange>> handler)
		{
			AddCallback(tableHandle, ReadRmPricerangeTable, handler);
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
		
			return OpenTable(TYPE_NAMES.RM_PRICERANGE_FIRM, requestBuilder.ToString());
		}

		/// <summary>
		/// Read rows from <see cref="RmPricerangeFirm"/> table by part.
		/// </summary>
		/// <param name="tablePtr">Table pointer.</param>
		/// <returns>Rows.</returns>
		public IEnumerable<RmPricerangeFirm> ReadRmPricerangeFirmTable(MicexPtrReader tablePtr)
		{
			return ReadRows(tablePtr, TABLE_NAMES[TYPE_NAMES.RM_PRICERANGE_FIRM], MicexRecordInfo.RM_PRICERANGE_FIRM_STREAM_SIZE, RmPricerangeFirm.CreateMicexRecord);
		}

		/// <summary>
		/// Add callback for asynchronous receive DB_info from table.
		/// </summary>
		/// <param name="tableHandle">Number returned by <see moref="micexConnectTableEx"/> Id of table which will be processillg callback.</param>
		/// <param name="handler">Callback.</param>
		public void AddRmPricerangeFirmTable(int tableHandle, Action<IEnumerable<RmPricerangeFirm>> handler)
		{
			AddCallback(tableHandle, ReadRmPricerangeFirmTable, handler);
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
		
			return OpenTable(TYPE_NAMES.CURR, requestBuilder.ToString());
		}

		/// <summary>
		/// Read rows from <see cref="Curr"/> table by part.
		/// </summary>
		/// <param name="tablePtr">Table pointer.</param>
		/// <returns>Rows.</returns>
		public IEnumerable<Curr> ReadCurrTable(MicexPtrReader tablePtr)
		{
			return ReadRows(tablePtr, TABLE_NAMES[TYPE_NAMES.CURR], MicexRecordInfo.CURR_STREAM_SIZE, Curr.CreateMicexRecord);
		}

		/// <summary>
		/// Add callback for asynchronous receive DB_info from table.
		/// </summary>
		/// <param name="tableHandle">Number returned by <see moref="micexConnectTableEx"/> Id of table which will be processillg callback.</param>
		/// <param name="handler">Callback.</param>
		public void AddCurrTable(int tableHandle, Action<IEnumerable<Curr>> handler)
		{
			AddCallback(tableHandle, ReadCurrTable, handler);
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
		
			return OpenTable(TYPE_NAMES.INSTRS, requestBuilder.ToString());
		}

		/// <summary>
		/// Read rows from <see cref="Instrs"/> table by part.
		/// </summary>
		/// <param name="tablePtr">Table pointer.</param>
		/// <returns>Rows.</returns>
		public IEnumerable<Instrs> ReadInstrsTable(MicexPtrReader tablePtr)
		{
			return ReadRows(tablePtr, TABLE_NAMES[TYPE_NAMES.INSTRS], MicexRecordInfo.INSTRS_STREAM_SIZE, Instrs.CreateMicexRecord);
		}

		/// <summary>
		/// Add callback for asynchronous receive DB_info from table.
		/// </summary>
		/// <param name="tableHandle">Number returned by <see moref="micexConnectTableEx"/> Id of table which will be processillg callback.</param>
		/// <param name="handler">Callback.</param>
		public void AddInstrsTable(int tableHandle, Action<IEnumerable<Instrs>> handler)
		{
			AddCallback(tableHandle, ReadInstrsTable, handler);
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
		
			return OpenTable(TYPE_NAMES.POSTYPE, requestBuilder.ToString());
		}

		/// <summary>
		/// Read rows from <see cref="Postype"/> table by part.
		/// </summary>
		/// <param name="tablePtr">Table pointer.</param>
		/// <returns>Rows.</returns>
		public IEnumerable<Postype> ReadPostypeTable(MicexPtrReader tablePtr)
		{
			return ReadRows(tablePtr, TABLE_NAMES[TYPE_NAMES.POSTYPE], MicexRecordInfo.POSTYPE_STREAM_SIZE, Postype.CreateMicexRecord);
		}

		/// <summary>
		/// Add callback for asynchronous receive DB_info from table.
		/// </summary>
		/// <param name="tableHandle">Number returned by <see moref="micexConnectTableEx"/> Id of table which will be processillg callback.</param>
		/// <param name="handler">Callback.</param>
		public void AddPostypeTable(int tableHandle, Action<IEnumerable<Postype>> handler)
		{
			AddCallback(tableHandle, ReadPostypeTable, handler);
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
		
			return OpenTable(TYPE_NAMES.RMS_HOLD, requestBuilder.ToString());
		}

		/// <summary>
		/// Read rows from <see cref="RmsHold"/> table by part.
		/// </summary>
		/// <param name="tablePtr">Table pointer.</param>
		/// <returns>Rows.</returns>
		public IEnumerable<RmsHold> ReadRmsHoldTable(MicexPtrReader tablePtr)
		{
			// RMS_HOLD pairs with RmsHold, not with the RM_HOLD layout.
			return ReadRows(tablePtr, TABLE_NAMES[TYPE_NAMES.RMS_HOLD], MicexRecordInfo.RMS_HOLD_STREAM_SIZE, RmsHold.CreateMicexRecord);
		}

		/// <summary>
		/// Add callback for asynchronous receive DB_info from table.
		/// </summary>
		/// <param name="tableHandle">Number returned by <see moref="micexConnectTableEx"/> Id of table which will be processillg callback.</param>
		/// <param name="handler">Callback.</param>
		public void AddRmsHoldTable(int tableHandle, Action<IEnumerable<RmsHold>> handler)
		{
			AddCallback(tableHandle, ReadRmsHoldTable, handler);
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
		
			return OpenTable(TYPE_NAMES.RMS_INDICATIVE, requestBuilder.ToString());
		}

		/// <summary>
		/// Read rows from <see cref="RmsIndicative"/> table by part.
		/// </summary>
		/// <param name="tablePtr">Table pointer.</param>
		/// <returns>Rows.</returns>
		public IEnumerable<RmsIndicative> ReadRmsIndicativeTable(MicexPtrReader tablePtr)
		{
			return ReadRows(tablePtr, TABLE_NAMES[TYPE_NAMES.RMS_INDICATIVE], MicexRecordInfo.RMS_INDICATIVE_STREAM_SIZE, RmsIndicative.CreateMicexRecord);
		}

		/// <summary>
		/// Add callback for asynchronous receive DB_info from table.
		/// </summary>
		/// <param name="tableHandle">Number returned by <see moref="micexConnectTableEx"/> Id of table which will be processillg callback.</param>
		/// <param name="handler">Callback.</param>
		public void AddRmsIndicativeTable(int tableHandle, Action<IEnumerable<RmsIndicative>> handler)
		{
			AddCallback(tableHandle, ReadRmsIndicativeTable, handler);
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
		
			return OpenTable(TYPE_NAMES.SEC_SETTLECODE_STATS, requestBuilder.ToString());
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
			return ReadRows(tablePtr, TABLE_NAMES[TYPE_NAMES.SEC_SETTLECODE_STATS], MicexRecordInfo.SEC_SETTLECODE_STATS_STREAM_SIZE, SecSettlecodeStats.CreateMicexRecord);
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
			AddCallback(tableHandle, ReadSecSettlecodeStatsTable, handler);
		}
		#endregion

	}
}
