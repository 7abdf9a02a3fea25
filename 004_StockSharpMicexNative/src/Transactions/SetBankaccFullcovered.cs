namespace StockSharp.Micex.Native.Transactions
{
    using Ecng.Common;

    /// <summary>
    /// Транзакция установления признака полной обеспеченности.
    /// </summary>
    /// <remarks>
    /// Назначением данной транзакции является установление индивидуального признака для расчетного кода/расчетного счета 
    /// клиента полной обеспеченности его позиций поручением на покупку.
    /// </remarks>
    public class SetBankaccFullcovered : BaseTransaction
    {
        /// <summary>
        /// One transaction sets the flag for exactly one settlement code or account identifier.
        /// </summary>
        private string _bankaccid;

        /// <summary>
        /// Идентификатор расчетного кода/счета.
        /// </summary>
        public string Bankaccid
        {
            get { return _bankaccid; }
            set { _bankaccid = value; }
        }

        /// <summary>
        /// Null leaves the flag unset. Yes and No are the values sent to set it.
        /// </summary>
        private YesNos? _fullcoveredbuy;
        
        /// <summary>
        /// Признак полной обеспеченности. 
        /// </summary>
        public YesNos? Fullcoveredbuy
        {
            get { return _fullcoveredbuy; }
            set { _fullcoveredbuy = value; }
        }

        /// <summary>
        /// Название транзакции.
        /// </summary>
        public override string Name
        {
            // The fixed transaction name does not change if the class is renamed.
            get { return "SetBankaccFullcovered"; }
        }
    }
}
