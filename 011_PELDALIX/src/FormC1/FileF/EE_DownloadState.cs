/*
 * EE_DownloadState is a fixed dialog for update steps: EE_StartPgBar runs an endless marquee bar
 * and EE_FinPgBar fills the bar.
 */
using System.Windows.Forms;

namespace PELDALIX.FormC1.FileF
{
    /// <summary>
    /// EE_DownloadState
    /// 功能說明:更新檔下載狀態, 顯示目前步驟與進度
    /// </summary>
    public partial class EE_DownloadState : Form
    {
        public EE_DownloadState()
        {
            InitializeComponent();
        }

        public void EE_ChangeMsg(string Msg)
        {
            lb_Msg.Text = Msg;
            // Repaints at once, so the new step shows even while the UI thread stays busy.
            Refresh();
        }

        public void EE_StartPgBar()
        {
            progressBar1.Style = ProgressBarStyle.Marquee;
        }

        public void EE_FinPgBar()
        {
            progressBar1.Style = ProgressBarStyle.Blocks;
            progressBar1.Value = progressBar1.Maximum;
        }
    }
}
