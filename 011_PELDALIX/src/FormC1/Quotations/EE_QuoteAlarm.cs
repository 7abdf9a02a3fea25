/*
 * Grid form listing EE_TmpFile.DT_Alert by stock code and message. When a quote report is passed
 * to EE_getFixData, it writes the stock from tag 55, the message type and the local time to the
 * status label.
 */
using System;
using PELDALIX.App_Code;
using PELDALIX.EE_Data;
using PELDALIX.iface;

namespace PELDALIX.FormC1.Quotations
{
    /// <summary>
    /// EE_QuoteAlarm
    /// 功能說明:訊息警示區, 列出報價量警示(EE_TmpFile.DT_Alert); EE_Quotation 轉來報價回報時更新
    /// </summary>
    public partial class EE_QuoteAlarm : EE_GridForm, EE_ifaceForm
    {
        public EE_QuoteAlarm()
        {
            InitializeComponent();
        }

        private void EE_QuoteAlarm_Load(object sender, EventArgs e)
        {
            EE_SetGrid(EE_TmpFile.DT_Alert, "stockID=股票代號", "cont=警示訊息");
        }

        public override void EE_getFixData(string MsgType, string SMsg)
        {
            // Only the label changes here; the grid is not rebound. Example: type X for stock 1101
            // at 09:30:05 reads 收到1101報價回報(X) [09:30:05].
            lb_Info1.Text = "收到" + EE_CommonFunction.EE_TagValue(SMsg, "55") + "報價回報(" + MsgType + ") [" + DateTime.Now.ToString("HH:mm:ss") + "]";
        }
    }
}
