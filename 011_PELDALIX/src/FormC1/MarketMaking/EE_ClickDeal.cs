/*
 * Lists the F008 stocks in a combo box and, when one is picked, binds the buy and sell grids to
 * the parent window's tables for that stock. The template constructor sets the stock that Load
 * puts into the combo text.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using PELDALIX.EE_Data;

namespace PELDALIX.FormC1.MarketMaking
{
    /// <summary>
    /// EE_ClickDeal
    /// 功能說明:點選成交, 選一檔推薦股票(F008), 列出主視窗依 UC04/UC07 維護的該檔買賣委託
    /// </summary>
    public partial class EE_ClickDeal : Form
    {
        /// <summary>
        /// 開啟視窗時由報價視窗設定, 1 表示開啟後回復一般大小
        /// </summary>
        public static int quoscr = -1;
        public static string ReadDollar = string.Empty;
        /// <summary>
        /// 選取的股票(視窗範本存檔/開啟)
        /// </summary>
        public string itemTxt_sub = string.Empty;
        public string menusel = string.Empty;

        public EE_ClickDeal()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 由視窗範本開啟: itemTxt_sub 為股票, Args 為 "if2~X~Y~menusel~..."
        /// </summary>
        public EE_ClickDeal(string itemTxt_sub, string Args) : this()
        {
            this.itemTxt_sub = itemTxt_sub;
            // The fourth '~' field becomes menusel, so "if2~10~20~A" gives "A"; fewer than four
            // fields throws.
            menusel = Args.Split('~')[3];
        }

        private void EE_ClickDeal_Load(object sender, EventArgs e)
        {
            foreach (DataRow dr in EE_TmpFile.F008.Rows)
            {
                // Rows whose Value is the text "null" are left out of the list.
                if (dr["Value"].ToString() != "null")
                {
                    cbb_Stock.Items.Add(dr["Value"] + " " + dr["ContName"].ToString().Trim());
                }
            }
            cbb_Stock.Text = itemTxt_sub;
        }

        private void cbb_Stock_SelectedIndexChanged(object sender, EventArgs e)
        {
            itemTxt_sub = cbb_Stock.Text;
            string StockID = itemTxt_sub.Split(' ')[0].PadRight(6); // the tables are named by the 6-character F008 ID and the side
            // This form must be an MDI child of EE_Main for the cast to work.
            EE_Main Main = (EE_Main)MdiParent;
            // For example "2330 ABC" gives "2330  1" and "2330  2"; a missing table gives null,
            // which leaves that grid empty.
            dgv_Buy.DataSource = Main.MyTable.FirstOrDefault(x => x.TableName == StockID + "1");
            dgv_Sell.DataSource = Main.MyTable.FirstOrDefault(x => x.TableName == StockID + "2");
        }
    }
}
