/*
 * Sets up how MicexClient decodes gateway data and reads the interface description the gateway
 * returns. InitializeConverters fills the reader fields, two per table: a field reader and a row
 * reader. ReadStructure walks a MicexPtrReader forward through one description block and builds an
 * InterfaceDesc from it. It also records every table in the _nameToTable instance map, which other
 * client code can consult by table name.
 */
namespace StockSharp.Micex.Native
{
	using System.Collections.Generic;

	using StockSharp.Micex.Schema;

	partial class MicexClient
	{
		/// <summary>
		/// Picks the reader pair of each table: one field by its index, and the whole row. Each is the fullest copy the project builds.
		/// </summary>
		private void InitializeConverters(string srvInterface)
		{
			// One method-group name can fill fields of different delegate types. For each field
			// the compiler picks the overload whose signature matches, so Read here and the Read
			// bound for trades and trade time may be distinct methods.
			_readAccountBalanceList = Read;
			_readAccountBalance = Read;
			_readAllTradeList = UpdateAllTradesNoParent;
			_readAllTrade = UpdateAllTradesFullNoParent;
			_readAuctstatsList = UpdateAuctstatsNoParent;
			_readAuctstats = UpdateAuctstatsFullNoParent;
			_readBankAccountList = UpdateBankaccNoParent;
			_readBankAccount = UpdateBankaccFullNoParent;
			_readBankUseList = UpdateBankuseNoParent;
			_readBankUse = UpdateBankuseFullNoParent;
			_readBCMessagesList = ReadBcmessages;
			_readBCMessages = ReadBcmessages;
			_readBoardsList = UpdateBoardsNoParent;
			_readBoards = UpdateBoardsFullNoParent;
			_readCcpHoldList = ReadField;
			_readCcpHold = ReadRow;
			_readCcpIndicativeList = ReadField;
			_readCcpIndicative = ReadRow;
			_readCcpPosnList = ReadField;
			_readCcpPosn = ReadRow;
			_readCcpPricerangeList = ReadField;
			_readCcpPricerange = ReadRow;
			_readCcpSecList = ReadField;
			_readCcpSec = ReadRow;
			_readClientcodesList = UpdateClientcodesNoParent;
			_readClientcodes = UpdateClientcodesFullNoParent;
			_readCurrencyList = UpdateCurrencyNoParent;
			_readCurrency = UpdateCurrencyFullNoParent;
			_readDpauctionsList = UpdateDpauctionsNoParent;
			_readDpauctions = UpdateDpauctionsFullNoParent;
			_readExtOrderbookList = ReadField;
			_readExtOrderbook = ReadRow;
			_readExtTradesList = ReadField;
			_readExtTrades = ReadRow;
			_readFirmsList = WriteFirmsField;
			_readFirms = WriteFirmsMessage;
			_readFirmHoldingTotalList = WriteFirmHoldingTotalField;
			_readFirmHoldingTotal = WriteFirmHoldingTotalMessage;
			_readIndexesList = WriteIndexesField;
			_readIndexes = WriteIndexesMessage;
			_readInstrumentsList = WriteInstrumentsField;
			_readInstruments = WriteInstrumentsMessage;
			_readMarketsList = WriteMarketsField;
			_readMarkets = WriteMarketsMessage;
			_readMmStatsList = ReadMmStatsField;
			_readMmStats = ReadMmStats;
			_readNegdealbookList = WriteNegdealbookField;
			_readNegdealbook = WriteNegdealbookMessage;
			_readNegdealsList = FillOneEntity;
			_readNegdeals = FillOneEntity;
			_readOnenegdealList = FillOneEntity;
			_readOnenegdeal = FillOneEntity;
			_readOneorderList = FillOneEntity;
			_readOneorder = FillOneEntity;
			_readOrdersList = FillOneEntity;
			_readOrders = FillOneEntity;
			_readPositionsList = ReadPositionsField;
			_readPositions = ReadPositions;
			_readPricemovelimitList = ReadPricemovelimitFast;
			_readPricemovelimit = ReadPricemovelimitFast;
			_readQuotebookList = ReadQuotebookFast;
			_readQuotebook = ReadQuotebookFast;
			_readQuotesList = ReadQuotesFast;
			_readQuotes = ReadQuotesFast;
			_readReportsList = ReadReportsFast;
			_readReports = ReadReportsFast;
			_readRepoNegdealbookList = ReadRepoNegdealbookFast;
			_readRepoNegdealbook = ReadRepoNegdealbookFast;
			_readRepoQuotebookList = ReadRepoQuotebookFast;
			_readRepoQuotebook = ReadRepoQuotebookFast;
			_readSecaccintList = Fill;
			_readSecaccint = Fill;
			_readSectransfersList = Fill;
			_readSectransfers = Fill;
			_readSecuritiesList = Fill;
			_readSecurities = Fill;
			_readSecSettlecodeList = Fill;
			_readSecSettlecode = Fill;
			_readSettlecodesList = Fill;
			_readSettlecodes = Fill;
			_readStatsList = Fill;
			_readStats = Fill;
			_readTesystimeList = Fill;
			_readTesystime = Fill;
			_readTradesList = Read;
			_readTrades = Read;
			_readTradetimeList = Read;
			_readTradetime = ReadTradetime;
			_readTrdaccList = ReadTrdacc;
			_readTrdacc = ReadTrdacc;
			_readTrdtimetypesList = ReadTrdtimetypes;
			_readTrdtimetypes = ReadTrdtimetypes;
			_readUsersList = ReadUsers;
			_readUsers = ReadUsers;
			_readUserTrdaccList = ReadUserTrdacc;
			_readUserTrdacc = ReadUserTrdacc;
			_readUstradesList = ReadUstrades;
			_readUstrades = ReadUstrades;
			_readBankList = UpdateBankNoParent;
			_readBank = UpdateBankFullNoParent;
			_readRmsPricerangeList = ReadRmsPricerangeFast;
			_readRmsPricerange = FillRmsPriceRange;
			_readTrdtimegroupsList = ReadTrdtimegroups;
			_readTrdtimegroups = ReadTrdtimegroups;
			_readAssetsList = UpdateAssetsNoParent;
			_readAssets = UpdateAssetsFullNoParent;
			_readExtMmstatsList = UpdateExtMmstatsNoParent;
			_readExtMmstats = UpdateExtMmstatsFullNoParent;
			_readRmHoldList = ReadRmHoldFast;
			_readRmHold = ReadRmHoldFast;
			_readRmHoldDetlList = ReadRmHoldDetlFast;
			_readRmHoldDetl = ReadRmHoldDetlFast;
			_readRmIndicativeList = ReadRmIndicativeFast;
			_readRmIndicative = ReadRmIndicativeFast;
			_readRmPosnList = ReadRmPosnFast;
			_readRmPosn = ReadRmPosnFast;
			_readRmPricerangeList = ReadRmPricerangeFast;
			_readRmPricerange = ReadRmPricerangeFast;
			_readRmPricerangeFirmList = Fill;
			_readRmPricerangeFirm = Fill;
			_readCurrList = ReadCurr;
			_readCurr = ReadCurr;
			_readInstrsList = ReadInstrsField;
			_readInstrs = ReadInstrs;
			_readPostypeList = AddPosTypeField;
			_readPostype = FillPosType;
			_readRmsHold = FillRmsHold;
			_readRmsIndicative = FillRmsIndicative;
			_readSecSettlecodeStatsList = OnFieldRead;
			_readSecSettlecodeStats = OnFieldRead;
		}

		/// <summary>
		/// Reads the interface description in its order: name, description, title, then the enums (which the
		/// fields name), the tables and the transactions, each list after its count. The tables are kept by name.
		/// </summary>
		private InterfaceDesc ReadStructure(MicexPtrReader reader)
		{
			// Object initializers run in textual order, and each string is preceded by its length
			// as an int. Name, Description and Title must therefore stay in this order to consume
			// the stream as written.
			var desc = new InterfaceDesc
			{
				Name = reader.GetString(reader.GetInt()),
				Description = reader.GetString(reader.GetInt()),
				Title = reader.GetString(reader.GetInt()),
			};

			// A field without an enum names the empty one.
			var nameToEnum = new Dictionary<string, EnumDesc> { { string.Empty, null } };

			// Enums are read first because ReadTable and ReadTransaction receive nameToEnum and
			// resolve enum names against it. A zero or negative count skips the loop.
			var count = reader.GetInt();
			for (var i = 0; i < count; i++)
			{
				var ed = ReadEnum(reader);
				desc.Enums.Add(ed);
				// The indexer overwrites an earlier entry with the same name, so fields resolve to
				// the last such enum, while desc.Enums still keeps every one read.
				nameToEnum[ed.Name] = ed;
			}

			count = reader.GetInt();
			for (var i = 0; i < count; i++)
			{
				var td = ReadTable(reader, nameToEnum);
				desc.Tables.Add(td);
				// _nameToTable is not cleared here. Reading a second description adds to it and
				// replaces any table with the same name, while desc.Tables lists each table as
				// read.
				_nameToTable[td.Name] = td;
			}

			// Transactions are only collected in desc; no lookup map is filled for them.
			count = reader.GetInt();
			for (var i = 0; i < count; i++)
				desc.Transactions.Add(ReadTransaction(reader, nameToEnum));

			return desc;
		}
	}
}
