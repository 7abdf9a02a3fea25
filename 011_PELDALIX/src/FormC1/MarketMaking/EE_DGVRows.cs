/*
 * Holds one pending two-sided quote and serialises it into the fixed-width P01 message text.
 */
using System.Windows.Forms;
using PELDALIX.App_Code;

namespace PELDALIX.FormC1.MarketMaking
{
    /// <summary>
    /// 一筆待送出的雙邊報價(買賣價、異動量、正負號), 送出時組成 P01 電文
    /// </summary>
    public class EE_DGVRows
    {
        /// <summary>
        /// Placed in the message unchanged; the layout expects six characters.
        /// </summary>
        public string Stockid;
        public decimal BuyPrice;
        public int BuyQty;
        /// <summary>
        /// Buy and Sell are stored here but never read by EE_GetP01.
        /// </summary>
        public int Buy;
        /// <summary>
        /// Sign character written after the buy price; null or empty becomes "+".
        /// </summary>
        public string BuyPriceStr;
        public decimal SellPrice;
        public int SellQty;
        public int Sell;
        public string SellPriceStr;
        public string QuoteTag;
        /// <summary>
        /// Placed in the message unchanged; the layout expects five characters.
        /// </summary>
        public string ClOrdID;

        public EE_DGVRows(string Stockid, decimal BuyPrice, int BuyQty, int Buy, string BuyPriceStr, decimal SellPrice, int SellQty,
            int Sell, string SellPriceStr, string QuoteTag, string ClOrdID)
        {
            this.Stockid = Stockid;
            this.BuyPrice = BuyPrice;
            this.BuyQty = BuyQty;
            this.Buy = Buy;
            this.BuyPriceStr = BuyPriceStr;
            this.SellPrice = SellPrice;
            this.SellQty = SellQty;
            this.Sell = Sell;
            this.SellPriceStr = SellPriceStr;
            this.QuoteTag = QuoteTag;
            this.ClOrdID = ClOrdID;
        }

        /// <summary>
        /// P01 電文(59 碼): 重送(Y/N) + FormID(8) + clOrdID(5) + 股票代號(6) + 買價(10) + 買正負號 + 買量(8)
        /// + 賣價(10) + 賣正負號 + 賣量(8) + 報價註記; 債券(03)的量以張計, 不含零股
        /// </summary>
        public string EE_GetP01(DataGridViewRow Row, string StockKind, string PossResend, string FormID)
        {
            // The price format gives at least five integer digits and exactly four decimals, so
            // 12.5 becomes "00012.5000", ten characters. Each quantity goes through
            // EE_LeftStringToSend with width 8 and fill '0'. The Row and StockKind arguments do
            // not affect the result.
            return PossResend
                + FormID
                + ClOrdID
                + Stockid
                + BuyPrice.ToString("#00000.0000") + (string.IsNullOrEmpty(BuyPriceStr) ? "+" : BuyPriceStr)
                + EE_CommonFunction.EE_LeftStringToSend(8, '0', BuyQty.ToString())
                + SellPrice.ToString("#00000.0000") + (string.IsNullOrEmpty(SellPriceStr) ? "+" : SellPriceStr)
                + EE_CommonFunction.EE_LeftStringToSend(8, '0', SellQty.ToString())
                + QuoteTag;
        }
    }
}
