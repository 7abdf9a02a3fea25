/*
 * Shows a stock name and a warning text in a fixed dialog and records the trader's answer in
 * MyProperty. The Yes button sets it true and the No button sets it false, and each then closes
 * the form, so callers read MyProperty after the dialog closes.
 */
using System;
using System.Windows.Forms;

namespace PELDALIX.FormC1.MarketMaking
{
    /// <summary>
    /// EE_Quotation_Massage
    /// 功能說明:報價警告訊息, 交易員確認(MyProperty = true)或取消(false)
    /// </summary>
    public partial class EE_Quotation_Massage : Form
    {
        /// <summary>
        /// 交易員是否確認
        /// </summary>
        public bool MyProperty { get; set; }

        public EE_Quotation_Massage(string StockName, string Msg)
        {
            InitializeComponent();
            lb_StockName.Text = StockName;
            lb_Msg.Text = Msg;
        }

        /// <summary>
        /// Closing the window any other way skips both handlers and leaves MyProperty at whatever
        /// value it already held.
        /// </summary>
        private void Btn_Yes_Click(object sender, EventArgs e)
        {
            MyProperty = true;
            Close();
        }

        private void Btn_No_Click(object sender, EventArgs e)
        {
            MyProperty = false;
            Close();
        }
    }
}
