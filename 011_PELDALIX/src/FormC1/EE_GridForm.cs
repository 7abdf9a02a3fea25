/*
 * EE_GridForm gives derived screens a read-only grid and a status strip. EE_SetGrid binds any
 * table or view to columns named in "field=title" pairs. A subclass that sets FixTable, FixMsgType
 * and FixColumns gets one new row per matching FIX message from EE_getFixData.
 */
using System;
using System.Data;
using System.Windows.Forms;
using PELDALIX.App_Code;

namespace PELDALIX.FormC1
{
    /// <summary>
    /// EE_GridForm
    /// 功能說明:以表格列出資料的畫面共用的表格與狀態列
    /// </summary>
    public class EE_GridForm : Form
    {
        protected DataGridView dataGridView1 = new DataGridView { Name = "dataGridView1", Dock = DockStyle.Fill, AllowUserToAddRows = false, AllowUserToDeleteRows = false, ReadOnly = true, RowHeadersVisible = false };
        protected ToolStripStatusLabel lb_Info1 = new ToolStripStatusLabel { Name = "lb_Info1" };
        protected StatusStrip statusStrip1 = new StatusStrip { Name = "statusStrip1" };

        public EE_GridForm()
        {
            statusStrip1.Items.Add(lb_Info1);
            Controls.Add(dataGridView1);
            // The Fill grid is added before the strip, so the strip takes the bottom edge and the
            // grid fills the rest.
            Controls.Add(statusStrip1);
        }

        /// <summary>
        /// 表格顯示 DT(DataTable 或 DataView) 的欄位; Columns 為 "欄位=標題"
        /// </summary>
        protected void EE_SetGrid(object DT, params string[] Columns)
        {
            // Without this, every data column would be shown, not only the listed ones.
            dataGridView1.AutoGenerateColumns = false;
            dataGridView1.Columns.Clear();
            foreach (string Column in Columns)
            {
                string[] Part = Column.Split('=');
                dataGridView1.Columns.Add(new DataGridViewTextBoxColumn { Name = Part[0], DataPropertyName = Part[0], HeaderText = Part[1] });
            }
            dataGridView1.DataSource = DT;
        }

        /// <summary>
        /// 收到 FixMsgType 的 FIX 訊息時, 依 FixColumns("欄位=tag") 加一筆至 FixTable
        /// </summary>
        protected DataTable FixTable;
        protected string FixMsgType;
        protected string[] FixColumns;

        public virtual void EE_getFixData(string MsgType, string SMsg)
        {
            if (InvokeRequired)
            {
                // When called from another thread, the call is re-posted to the UI thread and
                // returns at once, without waiting for the row to be added.
                BeginInvoke(new Action<string, string>(EE_getFixData), MsgType, SMsg);
                return;
            }
            // Other message types are ignored.
            if (MsgType == FixMsgType)
            {
                DataRow NewRow = FixTable.NewRow();
                foreach (string ColumnTag in FixColumns)
                {
                    string[] Part = ColumnTag.Split('=');
                    NewRow[Part[0]] = EE_CommonFunction.EE_TagValue(SMsg, Part[1]);
                }
                FixTable.Rows.Add(NewRow);
            }
        }
    }
}
