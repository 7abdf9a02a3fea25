namespace IXRIVO
{
    /// <summary>
    /// Chart periods in minutes, as the terminal numbers them; CURRENT (0) means the chart's own
    /// period. The value is sent to the terminal as a plain int.
    /// </summary>
    public enum Timeframe
    {
        CURRENT = 0,
        M1 = 1,
        M5 = 5,
        M15 = 15,
        M30 = 30,
        H1 = 60,
        H4 = 240,
        D1 = 1440,
        W1 = 10080,
        MN1 = 43200
    }
}
