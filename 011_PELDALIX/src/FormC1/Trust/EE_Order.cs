/*
 * Order entry strip for the stocks in F008. Load records the form name and fills the stock list.
 * Send checks the input, builds a fixed-width text message, hands it to the EE_FixProtocal
 * instance given at construction and shows the order number. Replies come in through
 * EE_getFixData, which moves to the UI thread and acts on UO02 only.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using PELDALIX.App_Code;
using PELDALIX.EE_Data;
using PELDALIX.iface;

namespace PELDALIX.FormC1.Trust
{
    /// <summary>
    /// EE_Order
    /// 功能說明:下單, 推薦股票(F008)的集中市場委託(UO01), 主機回覆顯示於下方
    /// </summary>
    public partial class EE_Order : Form, EE_ifaceForm
    {
        /// <summary>
        /// Fills the eight-character source field that follows the resend flag.
        /// </summary>
        private const string ProgramID = "00009001";
        private readonly EE_FixProtocal application;

        public EE_Order(EE_FixProtocal application)
        {
            InitializeComponent();
            this.application = application;
        }

        private void EE_Order_Load(object sender, EventArgs e)
        {
            // It floats outside the main window (no MDI parent), so it records itself for the window group.
            EE_CommonFunction.EE_SaveFormName(Name);
            // As in the alert setup, entries whose value is the text "null" are skipped.
            foreach (DataRow dr in EE_TmpFile.F008.Rows)
            {
                if (dr["Value"].ToString() != "null")
                {
                    cbb_Stock.Items.Add(dr["Value"].ToString());
                }
            }
            // Defaults to 買, so SelectedIndex + 1 in the message is always 1 or 2.
            cbb_Side.SelectedIndex = 0;
        }

        private void Btn_Send_Click(object sender, EventArgs e)
        {
            decimal Price;
            int Volume;
            // & 而非 &&: 每個欄位都標示對錯
            if (!(EE_CheckBox(txt_Account, txt_Account.Text.Trim() != "") & EE_CheckBox(txt_Price, decimal.TryParse(txt_Price.Text, out Price) && Price > 0)
                & EE_CheckBox(txt_Volume, int.TryParse(txt_Volume.Text, out Volume) && Volume > 0)) || cbb_Stock.Text == "")
            {
                lb_Msg.Text = "請輸入完整委託資料";
                return;
            }
            // 重送旗標1 來源8 券商4 報價序號5 帳號7 股票6 委託別1 買賣1 價格10 數量8 委託序號5
            string ClOrdID = (EE_TmpFile.TempTicketNo++).ToString().PadLeft(5, '0');
            // The five spaces fill the quote number field, and "0" plus the side gives 01 for buy
            // or 02 for sell. Example: price 12.5 becomes 12.5000 before it is fitted to 10
            // characters with '0', and a volume of 1000 is fitted to 8.
            string SendMessage = "N" + ProgramID
                + EE_CommonFunction.EE_RightStringToSend(4, ' ', EE_TmpFile.UsersInfo.Rows[0]["BrokerID"].ToString())
                + "     "
                + EE_CommonFunction.EE_LeftStringToSend(7, '0', txt_Account.Text.Trim())
                + EE_CommonFunction.EE_RightStringToSend(6, ' ', cbb_Stock.Text)
                + "0" + (cbb_Side.SelectedIndex + 1)
                + EE_CommonFunction.EE_LeftStringToSend(10, '0', Price.ToString("F4"))
                + EE_CommonFunction.EE_LeftStringToSend(8, '0', Volume.ToString())
                + ClOrdID;
            application.EE_SendFixMessage(Name, "Sent", "O01", SendMessage);
            lb_Msg.Text = "委託送出 " + ClOrdID;
        }

        public void EE_getFixData(string MsgType, string SMsg)
        {
            // Replies can arrive on another thread. BeginInvoke reposts the call to the UI thread
            // and does not wait for it.
            if (InvokeRequired)
            {
                BeginInvoke(new Action<string, string>(EE_getFixData), MsgType, SMsg);
                return;
            }
            // 主機的其他通知(UC07 等)也會送到開啟的視窗: 只讀下單的回覆
            if (MsgType != "UO02")
            {
                return;
            }
            string Status = EE_CommonFunction.EE_TagValue(SMsg, "80004");
            // Status 0000 shows success with the tag 11 value; any other code shows the text from
            // EE_GetErrorString.
            lb_Msg.Text = Status == "0000" ? "委託成功 " + EE_CommonFunction.EE_TagValue(SMsg, "11") : EE_CommonFunction.EE_GetErrorString(MsgType, Status);
        }

        /// <summary>
        /// Colours the box by the result and returns that result unchanged, so it can be combined
        /// in the validation.
        /// </summary>
        private static bool EE_CheckBox(TextBox Box, bool Correct)
        {
            if (Correct)
            {
                EE_TextBoxCorrect(Box);
            }
            else
            {
                EE_TextBoxErrorStyle(Box);
            }
            return Correct;
        }

        /// <summary>
        /// 輸入正確的樣式
        /// </summary>
        public static void EE_TextBoxCorrect(TextBox Box)
        {
            Box.BackColor = SystemColors.Window;
        }

        /// <summary>
        /// 輸入錯誤的樣式
        /// </summary>
        public static void EE_TextBoxErrorStyle(TextBox Box)
        {
            Box.BackColor = Color.Pink;
        }
    }
}
