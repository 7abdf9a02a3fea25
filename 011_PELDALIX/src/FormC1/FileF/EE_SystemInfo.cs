/*
 * Keeps a running log of messages passed in by EE_Main, one list item per call, scrolled so the
 * newest is in view.
 */
using System.Windows.Forms;

namespace PELDALIX.FormC1.FileF
{
    /// <summary>
    /// EE_SystemInfo
    /// 功能說明:系統訊息, 依序列出 EE_Main 轉來的訊息
    /// </summary>
    public partial class EE_SystemInfo : Form
    {
        public EE_SystemInfo()
        {
            InitializeComponent();
        }

        public void EE_GETMsg(string Tlog)
        {
            // Items are only ever appended, in call order.
            listBox1.Items.Add(Tlog);
            // Making the last index the top row scrolls the list so the newest message is visible.
            listBox1.TopIndex = listBox1.Items.Count - 1;
        }
    }
}
