/*
 * Numbers each kind of client request by its place in the list. The members have no explicit
 * values, so the first is 0 and each one after it is one higher, and that number is the int passed
 * between the two sides. Inserting, removing or reordering a member shifts every member after it
 * and breaks any build that still uses the old order.
 */
namespace IXRIVO.Internal
{
    /// <summary>
    /// Kind of a client request as ServerData publishes it and the terminal reads it back through
    /// Server.requestType() as an int. Overloads of one call get their own member (iBarShift1, ...),
    /// so both sides must be built from this one list.
    /// </summary>
    public enum RequestType
    {
        /// <summary>
        /// GetQuote is 0, iBars 1, iBarShift 2 and iBarShift1 3. Each overload member here comes
        /// right after the member it overloads, so its number is one higher.
        /// </summary>
        GetQuote, iBars, iBarShift, iBarShift1, iClose, iHigh, iHighest, iHighest1, iHighest2, iLow,
        iLowest, iLowest1, iLowest2, iOpen, iTime, iVolume, Ask, Bars, Bid, Close, Digits, High,
        Low, Open, Point, Time, Volume, HideTestIndicators, Period, RefreshRates, Symbol,
        WindowBarsPerChart, WindowExpertName, WindowFind, WindowFirstVisibleBar, WindowHandle,
        WindowIsVisible, WindowOnDropped, WindowPriceMax, WindowPriceMin, WindowPriceOnDropped,
        WindowRedraw, WindowScreenShot, WindowScreenShot1, WindowScreenShot2, WindowScreenShot3,
        WindowTimeOnDropped, WindowsTotal, WindowXOnDropped, WindowYOnDropped, iAC, iAD, iAlligator,
        /// <summary>
        /// iCustom through iCustom14 are fifteen consecutive members, one for each overload, so
        /// iCustom14 is 14 above iCustom.
        /// </summary>
        iADX, iATR, iAO, iBearsPower, iBands, iBullsPower, iCCI, iCustom, iCustom1, iCustom2,
        iCustom3, iCustom4, iCustom5, iCustom6, iCustom7, iCustom8, iCustom9, iCustom10, iCustom11,
        iCustom12, iCustom13, iCustom14, iDeMarker, iEnvelopes, iForce, iFractals, iGator,
        iIchimoku, iBWMFI, iMomentum, iMFI, iMA, iOsMA, iMACD, iOBV, iSAR, iRSI, iRVI, iStdDev,
        /// <summary>
        /// The number of Alert depends on how many indicator members come before it, and every
        /// iCustom overload counts toward that.
        /// </summary>
        iStochastic, iWPR, Alert, Comment, GetTickCount, MarketInfo, MessageBox, MessageBox1,
        MessageBox2, PlaySound, Print, SendNotification, SendFTP, SendFTP1, SendMail, Sleep,
        OrderClose, OrderClose1, OrderCloseBy, OrderCloseBy1, OrderClosePrice, OrderCloseTime,
        OrderComment, OrderCommission, OrderDelete, OrderDelete1, OrderExpiration, OrderLots,
        OrderMagicNumber, OrderModify, OrderModify1, OrderOpenPrice, OrderOpenTime, OrderPrint,
        OrderProfit, OrderSelect, OrderSelect1, OrderSend, OrderSend1, OrderSend2, OrderSend3,
        OrderSend4, OrdersHistoryTotal, OrderStopLoss, OrdersTotal, OrderSwap, OrderSymbol,
        OrderTakeProfit, OrderTicket, OrderType, GetLastErrorDescription, ErrorDescription,
        GetLastError, IsConnected, IsDemo, IsDllsAllowed, IsExpertEnabled, IsLibrariesAllowed,
        IsOptimization, IsStopped, IsTesting, IsTradeAllowed, IsTradeContextBusy, IsVisualMode,
        UninitializeReason, AccountBalance, AccountCredit, AccountCompany, AccountCurrency,
        AccountEquity, AccountFreeMargin, AccountFreeMarginCheck, AccountFreeMarginMode,
        AccountLeverage, AccountMargin, AccountName, AccountNumber, AccountProfit, AccountServer,
        AccountStopoutLevel, AccountStopoutMode, MathAbs, MathArccos, MathArcsin, MathArctan,
        MathCeil, MathCos, MathExp, MathFloor, MathLog, MathMax, MathMin, MathMod, MathPow,
        MathRand, MathRound, MathSin, MathSqrt, MathSrand, MathTan, GlobalVariableCheck,
        GlobalVariableDel, GlobalVariableGet, GlobalVariableName, GlobalVariableSet,
        GlobalVariableSetOnCondition, GlobalVariablesDeleteAll, GlobalVariablesTotal, ObjectCreate,
        /// <summary>
        /// ObjectCreate2 and ObjectCreate4 take the two numbers directly after ObjectCreate. The
        /// digit is only part of the name and does not set the value.
        /// </summary>
        ObjectCreate2, ObjectCreate4, ObjectDelete, ObjectDescription, ObjectFind, ObjectGet,
        ObjectGetFiboDescription, ObjectGetShiftByValue, ObjectGetValueByShift, ObjectMove,
        ObjectName, ObjectsDeleteAll, ObjectsDeleteAll1, ObjectSet, ObjectSetFiboDescription,
        ObjectSetText, ObjectSetText1, ObjectSetText2, ObjectsTotal, ObjectType, Day, DayOfWeek,
        DayOfYear, Hour, Minute, Month, Seconds, TimeCurrent, TimeDay, TimeDayOfWeek, TimeDayOfYear,
        TimeHour, TimeLocal, TimeMinute, TimeMonth, TimeSeconds, TimeYear, Year, TerminalCompany,
        TerminalName, TerminalPath, CharToStr, DoubleToStr, NormalizeDouble, StrToDouble,
        /// <summary>
        /// GetSeries has the highest value, so a new kind added after it leaves every existing
        /// number unchanged.
        /// </summary>
        StrToInteger, StrToTime, TimeToStr, TimeToStr1, GetSeries
    }
}
