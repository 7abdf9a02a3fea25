/*
 * Holds the compile-time string constants the connector uses for gateway interface names, table
 * names and type names, grouped into static classes by kind. Each one-member class carries a
 * DefaultInterface value. The transfer, amendment, repo, price-range and cash-transfer builders in
 * MicexClient use those values as case labels when they switch on Interface. Every value is a
 * const, so callers embed it at compile time and a string switch can use it; a changed value takes
 * effect only in code rebuilt after the change. No class holds state or runs code.
 */
namespace StockSharp.Micex.Native
{
	/// <summary>
	/// The interface names the transaction builders switch on. Their values are hidden in no file; each constant holds
	/// its own name (the Default ones the name of their market), so each stays distinct.
	/// </summary>
	internal static class InterfaceConstants
	{
		/// <summary>
		/// Each value spells its identifier exactly. A C# string switch, or a dictionary lookup
		/// with the default comparer, compares ordinally, so case and spelling must both match.
		/// </summary>
		public const string FortsCur = "FortsCur";
		public const string FortsDelayCur = "FortsDelayCur";
		public const string FortsDelayEquop = "FortsDelayEquop";
		public const string FortsDelayEquopt = "FortsDelayEquopt";
		public const string FortsDelayEquoptSpot = "FortsDelayEquoptSpot";
		public const string FortsDelayUx = "FortsDelayUx";
		public const string FortsEquop = "FortsEquop";
		public const string FortsEquopt = "FortsEquopt";
		public const string FortsEquoptSpot = "FortsEquoptSpot";
		public const string FortsUx = "FortsUx";
		public const string RegStock = "RegStock";
		public const string UxBonds = "UxBonds";
		public const string UxCetsBonds = "UxCetsBonds";
		public const string UxCore = "UxCore";
		public const string UxEmiss = "UxEmiss";
		public const string UxExt = "UxExt";
		public const string UxMia = "UxMia";
		public const string UxSauri = "UxSauri";
		public const string UxSpect = "UxSpect";
		public const string UxStock = "UxStock";
	}

	internal static class InterfaceNames
	{
		/// <summary>
		/// Each value is its own identifier in upper case, including the underscore in
		/// RESTRICTED_TO, so any comparison against other text must match it exactly.
		/// </summary>
		public const string ASTS = "ASTS";
		public const string EQTV = "EQTV";
		public const string FUTTRADE = "FUTTRADE";
		public const string INCON = "INCON";
		public const string RESTRICTED_TO = "RESTRICTED_TO";
		public const string SPECTRA = "SPECTRA";
		public const string STOCK = "STOCK";
	}

	internal static class MicexNativeConstants
	{
		/// <summary>
		/// The identifier carries an Interface_ prefix that the value drops: Interface_SM_LIMIT2
		/// holds SM_LIMIT2, so the text written or compared never includes the prefix.
		/// </summary>
		public const string Interface_LIME = "LIME";
		public const string Interface_LIMIT = "LIMIT";
		public const string Interface_LIMITC_USON = "LIMITC_USON";
		public const string Interface_LIMITNC = "LIMITNC";
		public const string Interface_SM_LIME = "SM_LIME";
		public const string Interface_SM_LIMIT = "SM_LIMIT";
		public const string Interface_SM_LIMIT2 = "SM_LIMIT2";
		public const string Interface_SM_LIMIT3 = "SM_LIMIT3";
		public const string Interface_SM_LIMITC_USON = "SM_LIMITC_USON";
		public const string Interface_SM_LIMITNC = "SM_LIMITNC";
	}

	/// <summary>
	/// This and the seven DefaultInterface classes after it each hold one value, and the
	/// FormatInput builders list several of them as cases in one switch. C# rejects two case labels
	/// with the same constant, so these values must stay distinct from one another.
	/// </summary>
	internal static class MicexSpot444Constants
	{
		/// <summary>
		/// Spot444 is a case in the amendment, repo, price-range and cash-transfer builders, but
		/// not in the transfer builder.
		/// </summary>
		public const string DefaultInterface = "Spot444";
	}

	internal static class MicexUnitedPartMarketConstants
	{
		public const string DefaultInterface = "UnitedPartMarket";
	}

	internal static class MicexStockMarketConstants
	{
		public const string DefaultInterface = "StockMarket";
	}

	internal static class MicexSpectraConstants
	{
		public const string DefaultInterface = "Spectra";
	}

	internal static class MicexAnalyticPortalConstants
	{
		public const string DefaultInterface = "AnalyticPortal";
	}

	internal static class MicexCurrencyConstants
	{
		public const string DefaultInterface = "Currency";
	}

	internal static class MicexFortsConstants
	{
		/// <summary>
		/// Forts is a case only in the amendment builder; every other builder throws for this
		/// interface.
		/// </summary>
		public const string DefaultInterface = "Forts";
	}

	internal static class MicexEquityConstants
	{
		/// <summary>
		/// Equity is a case only in the transfer builder.
		/// </summary>
		public const string DefaultInterface = "Equity";
	}

	/// <summary>
	/// The gateway's table names.
	/// </summary>
	internal static class Names
	{
		/// <summary>
		/// The identifiers are Pascal-cased, but the values are upper case with underscores, so
		/// Names.AccountBalance holds ACCOUNT_BALANCE. Only the value reaches any string
		/// comparison.
		/// </summary>
		public const string AccountBalance = "ACCOUNT_BALANCE";
		public const string AllTrades = "ALL_TRADES";
		public const string Auctstats = "AUCTSTATS";
		public const string Bankacc = "BANKACC";
		public const string Bankuse = "BANKUSE";
		public const string Bcmessages = "BCMESSAGES";
		public const string Boards = "BOARDS";
		public const string CcpHold = "CCP_HOLD";
		public const string CcpIndicative = "CCP_INDICATIVE";
		public const string CcpPosn = "CCP_POSN";
		public const string CcpPricerange = "CCP_PRICERANGE";
		public const string CcpSec = "CCP_SEC";
		public const string Clientcodes = "CLIENTCODES";
		public const string Currency = "CURRENCY";
		public const string Dpauctions = "DPAUCTIONS";
		public const string ExtOrderbook = "EXT_ORDERBOOK";
		public const string ExtTrades = "EXT_TRADES";
		public const string FirmHoldingTotal = "FIRM_HOLDING_TOTAL";
		public const string Firms = "FIRMS";
		public const string Indexes = "INDEXES";
		public const string Instruments = "INSTRUMENTS";
		public const string Markets = "MARKETS";
		public const string MmStats = "MM_STATS";
		public const string Negdealbook = "NEGDEALBOOK";
		public const string Negdeals = "NEGDEALS";
		public const string Onenegdeal = "ONENEGDEAL";
		public const string Oneorder = "ONEORDER";
		public const string Orders = "ORDERS";
		public const string Positions = "POSITIONS";
		public const string Pricemovelimit = "PRICEMOVELIMIT";
		public const string Quotebook = "QUOTEBOOK";
		public const string Quotes = "QUOTES";
		public const string RepoNegdealbook = "REPO_NEGDEALBOOK";
		public const string Reports = "REPORTS";
	}

	/// <summary>
	/// Each identifier equals its value, upper case and underscores included, unlike Names.
	/// Renaming an identifier here without changing its string leaves every comparison the same.
	/// </summary>
	internal static class TYPE_NAMES
	{
		public const string ASSETS = "ASSETS";
		public const string BANK = "BANK";
		public const string CURR = "CURR";
		public const string EXT_MMSTATS = "EXT_MMSTATS";
		public const string INSTRS = "INSTRS";
		public const string POSTYPE = "POSTYPE";
		/// <summary>
		/// This value equals Names.RepoNegdealbook. The two constants can coexist because they live
		/// in different classes, but they could not both label cases of one string switch.
		/// </summary>
		public const string REPO_NEGDEALBOOK = "REPO_NEGDEALBOOK";
		public const string REPO_QUOTEBOOK = "REPO_QUOTEBOOK";
		public const string RMS_HOLD = "RMS_HOLD";
		public const string RMS_INDICATIVE = "RMS_INDICATIVE";
		public const string RMS_PRICERANGE = "RMS_PRICERANGE";
		public const string RM_HOLD = "RM_HOLD";
		public const string RM_HOLD_DETL = "RM_HOLD_DETL";
		public const string RM_INDICATIVE = "RM_INDICATIVE";
		public const string RM_POSN = "RM_POSN";
		public const string RM_PRICERANGE = "RM_PRICERANGE";
		public const string RM_PRICERANGE_FIRM = "RM_PRICERANGE_FIRM";
		public const string SECACCINT = "SECACCINT";
		public const string SECTRANSFERS = "SECTRANSFERS";
		public const string SECURITIES = "SECURITIES";
		public const string SEC_SETTLECODE = "SEC_SETTLECODE";
		public const string SEC_SETTLECODE_STATS = "SEC_SETTLECODE_STATS";
		public const string SETTLECODES = "SETTLECODES";
		public const string STATS = "STATS";
		public const string TESYSTIME = "TESYSTIME";
		public const string TRADES = "TRADES";
		public const string TRADETIME = "TRADETIME";
		public const string TRDACC = "TRDACC";
		public const string TRDTIMEGROUPS = "TRDTIMEGROUPS";
		public const string TRDTIMETYPES = "TRDTIMETYPES";
		public const string USERS = "USERS";
		public const string USER_TRDACC = "USER_TRDACC";
		public const string USTRADES = "USTRADES";
	}
}
