/*
 * Shows the configured host and port once, then refreshes the connection state every second from
 * EE_TmpFile until the form closes.
 */
using System;
using System.Windows.Forms;
using PELDALIX.App_Code;
using PELDALIX.EE_Data;

namespace PELDALIX.formC1.basic
{
    /// <summary>
    /// EE_NetStatus
    /// 功能說明:系統狀態, 每秒顯示 FIX 連線狀態(EE_TmpFile.ConnectState)與主機
    /// </summary>
    public partial class EE_NetStatus : Form
    {
        /// <summary>
        /// EE_TmpFile.ConnectState indexes this array, so it must stay between 0 and 3, or the tick
        /// throws.
        /// </summary>
        private static readonly string[] States = { "未連線", "連線中", "連線正常", "中斷中" };

        public EE_NetStatus()
        {
            InitializeComponent();
        }

        private void EE_NetStatus_Load(object sender, EventArgs e)
        {
            lb_Host.Text = "主機：" + EE_CommonFunction.EE_getConfig("SocketConnectHost").Trim() + ":" + EE_CommonFunction.EE_getConfig("SocketConnectPort").Trim();
            // Fills the state label at once instead of leaving it empty until the first 1000 ms
            // tick.
            timer1_Tick(sender, e);
            timer1.Start();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            lb_State.Text = "連線狀態：" + States[EE_TmpFile.ConnectState] + (EE_TmpFile.Internet ? " (網際網路)" : "");
        }
    }
}
