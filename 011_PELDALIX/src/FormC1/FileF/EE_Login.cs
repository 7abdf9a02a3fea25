/*
 * Collects a user ID and password, stores them as the single row of EE_TmpFile.UsersInfo, and
 * hands control to the MDI parent EE_Main, which gets a new EE_FixProtocal. The input controls
 * stay disabled from the click until EE_ComReturntime reports the host's reply. EE_AutoLogin
 * repeats the click with whatever is still in the boxes. Closing by the user is turned into
 * minimizing, so the same instance stays alive for later calls.
 */
using System;
using System.Data;
using System.Windows.Forms;
using PELDALIX.App_Code;
using PELDALIX.EE_Data;

namespace PELDALIX.FormC1.FileF
{
    /// <summary>
    /// EE_Login
    /// 功能說明:登入, 使用者代號與密碼記入 EE_TmpFile.UsersInfo 後開始 FIX 連線; 主程式只建立一次, 之後重複使用
    /// </summary>
    public partial class EE_Login : Form
    {
        public EE_Login()
        {
            InitializeComponent();
        }

        private void Btn_Login_Click(object sender, EventArgs e)
        {
            // The ID is trimmed before the empty check but the password is not, so a password of
            // only spaces passes and is stored as typed.
            if (txt_ID.Text.Trim() == "" || txt_Pwd.Text == "")
            {
                EE_CommonFunction.EE_MessageBoxShow("請輸入使用者代號及密碼", false, "W");
                return;
            }
            EE_ButtonCtrl(false);
            // Clearing first keeps UsersInfo at exactly one row, so readers of Rows[0] always see
            // the latest login.
            EE_TmpFile.UsersInfo.Clear();
            DataRow NewRow = EE_TmpFile.UsersInfo.NewRow();
            // 證券商代號為 SenderCompID 的前四碼
            string SenderCompID = EE_CommonFunction.EE_getConfig("SenderCompID").Trim();
            // Example: a SenderCompID of six characters keeps only its first four; one of four or
            // fewer is stored whole.
            NewRow["BrokerID"] = SenderCompID.Length > 4 ? SenderCompID.Substring(0, 4) : SenderCompID;
            NewRow["ID"] = txt_ID.Text.Trim();
            NewRow["Pwd"] = txt_Pwd.Text;
            EE_TmpFile.UsersInfo.Rows.Add(NewRow);
            // Set before the connection object is built, so anything checking ConnectState during
            // the connect already sees state 1.
            EE_TmpFile.ConnectState = 1; // 連線中
            lb_Msg.Text = "登入中...";
            // Assumes this form is an MDI child of EE_Main. Another parent throws
            // InvalidCastException; no parent gives a null and then a NullReferenceException on
            // the next line.
            EE_Main Main = (EE_Main)MdiParent;
            Main.EE_MarqueeRun("登入中...");
            Main.application = new EE_FixProtocal();
        }

        /// <summary>
        /// 換版後以同一組代號密碼重新登入
        /// </summary>
        public void EE_AutoLogin()
        {
            // Passes the current text boxes through the same validation, so empty boxes only raise
            // the warning and no login is sent.
            Btn_Login_Click(this, EventArgs.Empty);
        }

        /// <summary>
        /// 開啟/關閉登入按鈕
        /// </summary>
        public void EE_ButtonCtrl(bool Enabled)
        {
            Btn_Login.Enabled = Enabled;
            txt_ID.Enabled = Enabled;
            txt_Pwd.Enabled = Enabled;
        }

        /// <summary>
        /// 主機已回應登入(UL02)
        /// </summary>
        public void EE_ComReturntime(string Code, string Time)
        {
            // Re-enabling here ends the lock set by the click, whatever code the host returned.
            lb_Msg.Text = "主機回應(" + Code + ") " + Time;
            EE_ButtonCtrl(true);
            // Only state 2 minimizes the window; in any other state it stays open so the message
            // remains visible.
            if (EE_TmpFile.ConnectState == 2)
            {
                WindowState = FormWindowState.Minimized;
            }
        }

        private void EE_Login_FormClosing(object sender, FormClosingEventArgs e)
        {
            // EE_Main 重複使用同一個登入視窗, 使用者關閉時只縮小
            if (e.CloseReason == CloseReason.UserClosing)
            {
                // Other close reasons, such as an application exit or the MDI parent closing, are
                // not cancelled, so shutdown is not blocked.
                e.Cancel = true;
                WindowState = FormWindowState.Minimized;
            }
        }
    }
}
