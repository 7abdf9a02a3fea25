/*
 * Reports the trading account's figures by forwarding each call to a shared ServerMethods instance
 * and returning its answer unchanged. The class keeps no state besides that reference, so every
 * call is a fresh query and two calls in a row may return different numbers. The constructor is
 * internal, so instances come only from inside the assembly.
 */
using IXRIVO.Internal;

namespace IXRIVO
{
    class AccountGroup
    {
        private readonly ServerMethods MtServer;

        internal AccountGroup(ServerMethods mtServer)
        {
            MtServer = mtServer;
        }


        public double Balance()
        {
            return MtServer.AccountBalance();
        }

        public double Credit()
        {
            return MtServer.AccountCredit();
        }

        public string Company()
        {
            return MtServer.AccountCompany();
        }

        public string Currency()
        {
            return MtServer.AccountCurrency();
        }

        public double Equity()
        {
            return MtServer.AccountEquity();
        }

        public double FreeMargin()
        {
            return MtServer.AccountFreeMargin();
        }

        /// <summary>
        /// The Op value reaches the server as its underlying int, not as a name, and symbol is
        /// passed through without the null check that MarketInfo and Send apply.
        /// </summary>
        public double FreeMarginCheck(string symbol, Op cmd, double volume)
        {
            return MtServer.AccountFreeMarginCheck(symbol, (int)cmd, volume);
        }

        public double FreeMarginMode()
        {
            return MtServer.AccountFreeMarginMode();
        }

        public int Leverage()
        {
            return MtServer.AccountLeverage();
        }

        public double Margin()
        {
            return MtServer.AccountMargin();
        }

        public string Name()
        {
            return MtServer.AccountName();
        }

        public int Number()
        {
            return MtServer.AccountNumber();
        }

        public double Profit()
        {
            return MtServer.AccountProfit();
        }

        public string Server()
        {
            return MtServer.AccountServer();
        }

        public int StopoutLevel()
        {
            return MtServer.AccountStopoutLevel();
        }
        
        public int StopoutMode()
        {
            return MtServer.AccountStopoutMode();
        }

    }
}
