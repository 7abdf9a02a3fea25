using IXRIVO.Internal;

namespace IXRIVO
{
    /// <summary>
    /// Implicit values give MAIN 0, PLUSDI 1, MINUSDI 2, so member order is part of the contract
    /// with the terminal.
    /// </summary>
    public enum AdxMode
    {
        /// <summary>
        /// Base indicator line
        /// </summary>
        MAIN,
        /// <summary>
        /// +DI Indicator value
        /// </summary>
        PLUSDI,
        /// <summary>
        /// -DI Indicator Value 
        /// </summary>
        MINUSDI
    }

    /// <summary>
    /// Values 0 to 6 are explicit because they are passed to the terminal as plain integers;
    /// inserting a member or reordering would shift the price used by every indicator call.
    /// </summary>
    public enum AppliedPrice
    {
        /// <summary>
        /// Close price
        /// </summary>
        CLOSE = 0,
        /// <summary>
        /// Open price
        /// </summary>
        OPEN = 1,
        /// <summary>
        /// High price
        /// </summary>
        HIGH = 2,
        /// <summary>
        /// Low price
        /// </summary>
        LOW = 3,
        /// <summary>
        /// Median price, (high + low)/2
        /// </summary>
        MEDIAN = 4,
        /// <summary>
        /// Typical price, (high + low + close)/3
        /// </summary>
        TYPICAL = 5,
        /// <summary>
        /// Weighted close price, (high + low + close + close)/4
        /// </summary>
        WEIGHTED = 6,
    }

    /// <summary>
    /// Values are not contiguous: 3, 4 and 6 to 8 are skipped, so the numbers themselves are what
    /// the terminal receives and must not be renumbered.
    /// </summary>
    public enum InfoMode
    {
        /// <summary>
        /// Low day price.
        /// </summary>
        LOW = 1,
        /// <summary>
        /// High day price.
        /// </summary>
        HIGH = 2,
        /// <summary>
        /// Open time.
        /// </summary>
        TIME = 5,
        /// <summary>
        /// Current bid price.
        /// </summary>
        BID = 9,
        /// <summary>
        /// Current ask price.
        /// </summary>
        ASK = 10,
        /// <summary>
        /// Point size in the quote currency.
        /// </summary>
        POINT = 11,
        /// <summary>
        /// Digits after decimal point.
        /// </summary>
        DIGITS = 12,
        /// <summary>
        /// Spread value in points.
        /// </summary>
        SPREAD = 13,
        /// <summary>
        /// Stop level in points.
        /// </summary>
        STOPLEVEL = 14,
        /// <summary>
        /// Lot size in the base currency.
        /// </summary>
        LOTSIZE = 15,
        /// <summary>
        /// Tick value in the deposit currency.
        /// </summary>
        TICKVALUE = 16,
        /// <summary>
        /// Tick size in points.
        /// </summary>
        TICKSIZE = 17,
        /// <summary>
        /// Swap of the long position.
        /// </summary>
        SWAPLONG = 18,
        /// <summary>
        /// Swap of the short position.
        /// </summary>
        SWAPSHORT = 19,
        /// <summary>
        /// Market starting date (for futures).
        /// </summary>
        STARTING = 20,
        /// <summary>
        /// Market expiration date (for futures).
        /// </summary>
        EXPIRATION = 21,
        /// <summary>
        /// Trade is allowed for the symbol (or not: 1 - true; 0 - false).
        /// </summary>
        TRADEALLOWED = 22,
        /// <summary>
        /// Minimum permitted amount of a lot.
        /// </summary>
        MINLOT = 23,
        /// <summary>
        /// Step for changing lots.
        /// </summary>
        LOTSTEP = 24,
        /// <summary>
        /// Maximum permitted amount of a lot.
        /// </summary>
        MAXLOT = 25,
        /// <summary>
        /// Determines swap calculation method (0 - by points, 1 - by the symbol base currency, 2 - by interest, 3 - by the margin currency).
        /// </summary>
        SWAPTYPE = 26,
        /// <summary>
        /// Profit calculation mode (0 - Forex, 1 - CFD, 2 - Futures).
        /// </summary>
        PROFITCALCMODE = 27,
        /// <summary>
        /// Margin calculation mode (0 - Forex, 1 - CFD, 2 - Futures).
        /// </summary>
        MARGINCALCMODE = 28,
        /// <summary>
        /// Initial margin requirements for 1 lot.
        /// </summary>
        MARGININIT = 29,
        /// <summary>
        /// Margin to maintain open orders calculated for 1 lot.
        /// </summary>
        MARGINMAINTENANCE = 30,
        /// <summary>
        /// Hedged margin calculated for 1 lot.
        /// </summary>
        MARGINHEDGED = 31,
        /// <summary>
        /// Free margin required to open 1 lot for buying.
        /// </summary>
        MARGINREQUIRED = 32,
        /// <summary>
        /// Order freeze level in points.
        /// </summary>
        FREEZELEVEL = 33
    }

    /// <summary>
    /// Explicit 0 to 3 keep each averaging method bound to its number even if members are
    /// reordered.
    /// </summary>
    public enum MaMethod
    {
        SMA = 0,
        EMA = 1,
        SMMA = 2,
        LWMA = 3
    }

    /// <summary>
    /// MAIN is 0 and SIGNAL is 1 by position, so new lines must be added after SIGNAL.
    /// </summary>
    public enum MainSignal
    {
        /// <summary>
        /// Base indicator line.
        /// </summary>
        MAIN,
        /// <summary>
        /// Signal line.
        /// </summary>
        SIGNAL
    }

    /// <summary>
    /// Implicit numbering gives BUY 0 through SELLSTOP 5; inserting or reordering members changes
    /// the order type each number sends.
    /// </summary>
    public enum Op
    {
        /// <summary>
        /// Buy position
        /// </summary>
        BUY,
        /// <summary>
        /// Sell position
        /// </summary>
        SELL,
        /// <summary>
        /// Pending order of BUYLIMIT type.
        /// </summary>
        BUYLIMIT,
        /// <summary>
        /// Pending order of SELLLIMIT type.
        /// </summary>
        SELLLIMIT,
        /// <summary>
        /// Pending order of BUYSTOP type.
        /// </summary>
        BUYSTOP,
        /// <summary>
        /// Pending order of SELLSTOP
        /// </summary>
        SELLSTOP
    }

    /// <summary>
    /// Order pool selectors
    /// </summary>
    public enum PoolMode
    {
        /// <summary>
        /// Market and pending orders.
        /// </summary>
        TRADES,
        /// <summary>
        /// Closed and cancelled orders.
        /// </summary>
        HISTORY
    }

    /// <summary>
    /// Order view selectors
    /// </summary>
    public enum SelectMode
    {
        /// <summary>
        /// Select order based on the index in pool.
        /// </summary>
        BY_POS,
        /// <summary>
        /// Select order based on order ticket number.
        /// </summary>
        BY_TICKET
    }

    /// <summary>
    /// Values are implicit, counting from 0 (OPEN) to 5 (TIME), so a new member must go at the end
    /// or HIGH would stop meaning 2.
    /// </summary>
    public enum SeriesMode
    {
        /// <summary>
        /// Open price.
        /// </summary>
        OPEN,
        /// <summary>
        /// Low price.
        /// </summary>
        LOW,
        /// <summary>
        /// High price.
        /// </summary>
        HIGH,
        /// <summary>
        /// Close price.
        /// </summary>
        CLOSE,
        /// <summary>
        /// Volume, used in Lowest() and Highest() functions.
        /// </summary>
        VOLUME,
        /// <summary>
        /// Bar open time, used in Lowest() and Highest() functions.
        /// </summary>
        TIME
    }

    /// <summary>
    /// Numbering starts at 1, not 0, so a default-initialised value of this type matches neither
    /// line.
    /// </summary>
    public enum UpperLower
    {
        /// <summary>
        /// Upper line.
        /// </summary>
        UPPER = 1,
        /// <summary>
        /// Lower line.
        /// </summary>
        LOWER = 2
    }
}
