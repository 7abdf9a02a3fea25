/*
 * Declares enumerations for COM interop; all but enumServerIndex carry a fixed Guid attribute.
 * Most of the sequential enums follow one pattern: a -1 member ending in ILG sits below the range,
 * real members count up from 0, and a trailing MAX member equals the number of real members.
 * enumBookShowFlags and enumVerInfoFlags use single bits so members can be combined. enumCtrlIndex
 * instead starts at 6000 and ends with an inclusive ciLast.
 */
using System.Runtime.InteropServices;

namespace TelleRo
{
	[Guid("949B6BA3-B6CB-4B53-99D3-CC2BDAAA60DB")]
	public enum enumAutoCompleteType
	{
		/// <summary>
		/// The -1 member lies below the zero-based range, so it cannot collide with any real
		/// member's value.
		/// </summary>
		acILG = -1,
		acSymbols = 0,
		acFXSymbols = acSymbols + 1,
		/// <summary>
		/// acMAX is one past the last real member, so it equals their count: acFXSymbols is 1, so
		/// acMAX is 2.
		/// </summary>
		acMAX = acFXSymbols + 1,
	}

	[Guid("30525DB0-F222-44BC-AD63-38BD5E4BEB21")]
	public enum enumBookShowFlags
	{
		/// <summary>
		/// Each member is a distinct single bit, so members can be combined with bitwise OR and
		/// tested with AND.
		/// </summary>
		bsfLiveEnter = 0x1,
		bsfExecutions = 0x2,
		bsfCancels = 0x4,
		bsfRejects = 0x8,
		/// <summary>
		/// Because the bits do not overlap, this sum equals their OR: 1 + 2 + 4 + 8 = 15, with
		/// every flag set.
		/// </summary>
		bsfALL = (((bsfLiveEnter + bsfExecutions) + bsfCancels) + bsfRejects),
	}
	[Guid("6E70142C-EE66-486F-B533-680312F4A6BC")]
	public enum enumBookViewOption
	{
		/// <summary>
		/// These are sequential values rather than bits, so combining them with OR lands on another
		/// member, for example 1 | 2 = 3, which is bvoSummary.
		/// </summary>
		bvoNormal = 0,
		bvoLiveOnly = 1,
		bvoLiveExecuted = 2,
		bvoSummary = 3,
	}
	[Guid("B434C5D6-042E-4C99-A755-71D83EF78742")]
	public enum enumColors
	{
		/// <summary>
		/// Explicit numbers pin each color to a fixed slot from 0 to 142, so inserting a member
		/// would shift nothing only if it is added before colorMAX with the next free number.
		/// </summary>
		colorILG = -1,
		colorTickerTradeAboveAsk = 0,
		colorTickerTradeFormT = 1,
		colorTickerTradeAtAsk = 2,
		colorTickerTradeAtBid = 3,
		colorTickerTradeBelowBid = 4,
		colorTickerTradeFavorBuy = 5,
		colorTickerTradeFavorSell = 6,
		colorBuyOrder = 7,
		colorL2EcnText = 8,
		colorDowntick = 9,
		colorOpenEven = 10,
		colorOpenBkgnd = 11,
		colorOpenGridText = 12,
		/// <summary>
		/// Slot 13 keeps a member so the numbering stays contiguous and every later color keeps its
		/// value.
		/// </summary>
		colorDeprecated13 = 13,
		colorL2Text = 14,
		colorOpenOdd = 15,
		colorSellOrder = 16,
		colorShortSellOrder = 17,
		colorTickerBackground = 18,
		colorUptick = 19,
		colorTickerVolume = 20,
		colorOrderCxl = 21,
		colorOrderEntered = 22,
		colorOrderExecuted = 23,
		colorOrderLive = 24,
		colorOrderText = 25,
		colorOrderReject = 26,
		colorL2Row1 = 27,
		colorL2Row2 = 28,
		colorL2Row3 = 29,
		colorL2Row4 = 30,
		colorL2Row5 = 31,
		colorL2Row6 = 32,
		colorBookOdd = 33,
		colorBookEven = 34,
		colorBookBkgnd = 35,
		colorBookText = 36,
		colorPositionsOdd = 37,
		colorPositionsEven = 38,
		colorPositionsBkgnd = 39,
		colorPositionsText = 40,
		colorWatchOdd = 41,
		colorWatchEven = 42,
		colorWatchBkgnd = 43,
		colorWatchText = 44,
		colorAlertsNormal = 45,
		colorAlertsCritical = 46,
		colorAlertsText = 47,
		colorAlertsOdd = 48,
		colorAlertsEven = 49,
		colorAlertsBkgnd = 50,
		colorOpenGrid = 51,
		colorBookGrid = 52,
		colorPositionsGrid = 53,
		colorWatchGrid = 54,
		colorAlertsGrid = 55,
		colorTradeFlowBuy = 56,
		colorTradeFlowSell = 57,
		colorBuyButton = 58,
		colorSellButton = 59,
		colorCancelButton = 60,
		colorOptChainOdd = 61,
		colorOptChainEven = 62,
		colorOptChainBkgnd = 63,
		colorOptChainText = 64,
		colorSubmitButton = 65,
		colorStatusPositive = 66,
		colorStatusNegative = 67,
		colorL2MonitoredMMID = 68,
		colorL2MonitoredPrice = 69,
		colorBasketOdd = 70,
		colorBasketEven = 71,
		colorBasketBkgnd = 72,
		colorBasketText = 73,
		colorOrderAccepted = 74,
		colorFXSymbol = 75,
		colorFXBidAsk = 76,
		colorFXHandle = 77,
		colorFXPips = 78,
		colorFXCell = 79,
		colorFXSMNarrow = 80,
		colorFXSMMedium = 81,
		colorFXSMOther = 82,
		colorFXBackground = 83,
		colorFXPosition = 84,
		colorBasketGrid = 85,
		colorMatOdd = 86,
		colorMatEven = 87,
		colorMatText = 88,
		colorMatBkgnd = 89,
		colorMatGrid = 90,
		colorMatInactive = 91,
		colorMatError = 92,
		colorBasketInactive = 93,
		colorMatRootText = 94,
		colorMatGroupText = 95,
		colorMatRootBkgnd = 96,
		colorMatGroupBkgnd = 97,
		colorFXSMWide = 98,
		colorTickerBid = 99,
		colorTickerAsk = 100,
		colorTickerTimestamp = 101,
		colorTickerTradeIrg = 102,
		colorDOMTier1 = 103,
		colorDOMTier2 = 104,
		colorDOMTier3 = 105,
		colorDOMTier4 = 106,
		colorDOMTier5 = 107,
		colorDOMText = 108,
		colorDOMHighLight = 109,
		colorDOMBid = 110,
		colorDOMBidText = 111,
		colorDOMBidOrder = 112,
		colorDOMBidOrderText = 113,
		colorDOMAsk = 114,
		colorDOMAskText = 115,
		colorDOMAskOrder = 116,
		colorDOMAskOrderText = 117,
		colorDOMVPBk = 118,
		colorDOMVPBars = 119,
		colorDOMVPText = 120,
		colorDOMOpenOrder = 121,
		colorDOMOpenOrderText = 122,
		colorFXSpreadBarText = 123,
		colorDOMPosition = 124,
		colorDOMPositionText = 125,
		colorDOMBackground = 126,
		colorDOMBackgroundText = 127,
		colorDOMTier6 = 128,
		colorDOMTier7 = 129,
		colorDOMOpenOrderAsk = 130,
		colorDOMOpenOrderAskText = 131,
		colorDOMPositionShort = 132,
		colorDOMPositionShortText = 133,
		colorDOMPositionProfit = 134,
		colorDOMPositionLoss = 135,
		colorOrderPendCxl = 136,
		colorDOMBidSize = 137,
		colorDOMBidSizeText = 138,
		colorDOMAskSize = 139,
		colorDOMAskSizeText = 140,
		colorDOMBidClose = 141,
		colorDOMAskClose = 142,
		/// <summary>
		/// colorMAX is one past colorDOMAskClose (142), so it equals the 143 slots from 0 to 142.
		/// </summary>
		colorMAX = 143,
	}
    //<summary>
	// Control identifier.
    //</summary>
	[Guid("4A86A893-31C7-4CAC-AE46-6645615A2A76")]
	public enum enumCtrlIndex
	{
		/// <summary>
		/// Control IDs start at 6000, so the index of a control in a zero-based table is its value
		/// minus ciFirst, for example ciMiroliaDOM maps to 15.
		/// </summary>
		ciFirst = 6000,
		/// <summary>
		/// Each control is ciFirst plus its position, so the last one, ciMiroliaSpeedOECtrl, is
		/// 6016.
		/// </summary>
		ciMiroliaWatch = ciFirst,
		ciMiroliaPositionsCtrl = ciFirst + 1,
		ciMiroliaL2 = ciFirst + 2,
		ciMiroliaSmOE = ciFirst + 3,
		ciMiroliaAlertsCtrl = ciFirst + 4,
		ciMiroliaOpenOrdersCtrl = ciFirst + 5,
		ciMiroliaOrderBook = ciFirst + 6,
		ciMiroliaOptChain = ciFirst + 7,
		ciMiroliaBalances = ciFirst + 8,
		ciMiroliaQQ = ciFirst + 9,
		ciMiroliaBasket = ciFirst + 10,
		ciMiroliaForex = ciFirst + 11,
		ciMiroliaMatCtrl = ciFirst + 12,
		ciMiroliaChart = ciFirst + 13,
		ciMiroliaOptStratCtrl = ciFirst + 14,
		ciMiroliaDOM = ciFirst + 15,
		ciMiroliaSpeedOECtrl = ciFirst + 16,
		/// <summary>
		/// Unlike the MAX members elsewhere, ciLast is inclusive: it names the final control, so
		/// the range holds ciLast - ciFirst + 1 = 17 controls.
		/// </summary>
		ciLast = ciMiroliaSpeedOECtrl,
	}
    //<summary>
	// Emphasises available fonts.
    //</summary>
	[Guid("21D412FD-B093-47A5-86BA-F4B600FFBCD0")]
	public enum enumFonts
	{
		fontILG = -1,
		fontL2BidAsk = 0,
		fontTicker = fontL2BidAsk + 1,
		fontWatchlist = fontTicker + 1,
		fontOpenOrders = fontWatchlist + 1,
		fontOrderbook = fontOpenOrders + 1,
		fontAlerts = fontOrderbook + 1,
		fontPositions = fontAlerts + 1,
		fontOptChain = fontPositions + 1,
		fontBasket = fontOptChain + 1,
		fontFXSymbol = fontBasket + 1,
		fontFXBidAsk = fontFXSymbol + 1,
		fontFXHandle = fontFXBidAsk + 1,
		fontFXPips = fontFXHandle + 1,
		fontFXPosition = fontFXPips + 1,
		fontMat = fontFXPosition + 1,
		fontDOM = fontMat + 1,
		fontFXSpreadBarText = fontDOM + 1,
		fontSpeedOE = fontFXSpreadBarText + 1,
		/// <summary>
		/// The chained +1 definitions make fontSpeedOE 17, so fontMAX is 18, the count of fonts
		/// from 0.
		/// </summary>
		fontMAX = fontSpeedOE + 1,
	}
    //<summary>
	// Emphasises order entry methods.
    //</summary>
	[Guid("728526A7-5524-4D6F-A733-765D31ECFBEF")]
	public enum enumOneClickTradeMethod
	{
		octmILG = -1,
		octmOneClick = 0,
		/// <summary>
		/// Only the values 0 and 1 are real methods, and this enum has no MAX member.
		/// </summary>
		octmDoubleClick = octmOneClick + 1,
	}
	[Guid("40C99A7B-ED91-4DDE-9BC8-D65AB6BFCFE4")]
	public enum enumOneClickTradeType
	{
		octtILG = -1,
		octtMarket = 0,
		octtLimit = octtMarket + 1,
		/// <summary>
		/// Resolves to 2; like the method enum, this one has no MAX member.
		/// </summary>
		octtMarketOrLimt = octtLimit + 1,
	}
	[Guid("D2515CFE-4210-492F-BFBE-C5BB20F65FD2")]
	public enum enumPrefsPage
	{
		prefsILG = -1,
		prefsGeneral = 0,
		prefsL2 = prefsGeneral + 1,
		prefsOrderEntry = prefsL2 + 1,
		prefsOpenOrders = prefsOrderEntry + 1,
		prefsOrderBook = prefsOpenOrders + 1,
		prefsPositions = prefsOrderBook + 1,
		prefsWatchlist = prefsPositions + 1,
		prefsAlerts = prefsWatchlist + 1,
		prefsOptChain = prefsAlerts + 1,
		prefsHotKeys = prefsOptChain + 1,
		prefsSounds = prefsHotKeys + 1,
		prefsBasket = prefsSounds + 1,
		prefsForex = prefsBasket + 1,
		prefsMat = prefsForex + 1,
		prefsDOM = prefsMat + 1,
		prefsSpeedOE = prefsDOM + 1,
		/// <summary>
		/// prefsSpeedOE resolves to 15, so prefsMAX is 16, the number of preference pages.
		/// </summary>
		prefsMAX = prefsSpeedOE + 1,
	}

	[Guid("8F6EA0D3-79AF-4513-AA8D-98150D4EC7BD")]
	public enum enumSecurityType {
		stILG = -1,
		stEquity = 0,
		stFuture = stEquity + 1,
		stOption = stFuture + 1,
		stForex = stOption + 1,
		/// <summary>
		/// stForex is 3, so stMAX is 4, one per security type.
		/// </summary>
		stMAX = stForex + 1,
	}
	public enum enumServerIndex
	{
		siILG = -1,
		siQuotes = 0,
		siPerms = siQuotes + 1,
		siOrders = siPerms + 1,
		/// <summary>
		/// siOrders is 2, so siMAX is 3.
		/// </summary>
		siMAX = siOrders + 1,
	}
    //<summary>
	// Emphasises Stop Limit unit.
    //</summary>
	[Guid("24FCA134-9C5F-4E8D-9233-6A6225EC39E4")]
	public enum enumStopLimitUnit
	{
		sluILG = -1,
		sluPrice = 0,
		sluOffset = sluPrice + 1,
		sluPipOffset = sluOffset + 1,
		/// <summary>
		/// sluPipOffset is 2, so sluMAX is 3.
		/// </summary>
		sluMAX = sluPipOffset + 1,
	}
	[Guid("A419FD16-FA02-4AB4-9A65-B3942008880A")]
	public enum enumStopMethod
	{
		smILG = -1,
		smDefault = 0,
		smTradeThrough = smDefault + 1,
		/// <summary>
		/// smTradeThrough is 1, so smMAX is 2.
		/// </summary>
		smMAX = smTradeThrough + 1,
	}
	[Guid("A419FD16-FA02-4AB4-9A65-B3942008880B")]
	public enum enumTimeZone
	{
		/// <summary>
		/// Starts at 0 with neither a -1 member nor a MAX member, so tzLocal is 1 and no member
		/// marks the end.
		/// </summary>
		tzEastern = 0,
		tzLocal = tzEastern + 1,
	}
	[Guid("670D724F-DA8C-4366-A39B-82F662340C62")]
	public enum enumVerInfoFlags
	{
		/// <summary>
		/// These are single bits like enumBookShowFlags, so several parts can be requested
		/// together, for example vifName | vifDate = 5; no member covers all bits.
		/// </summary>
		vifName = 0x1,
		vifVersion = 0x2,
		vifDate = 0x4,
		vifPath = 0x8,
	}
}
