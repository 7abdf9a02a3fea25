/*
 * Edits the settings in SystemData\PELDALIX.ini through a grid. Load reads the file into DT_Ini,
 * binds it and shows only Name, which is read-only, and Value. Save commits any open cell edit and
 * writes the whole table back to the same file.
 */
using System;
using System.Data;
using System.Windows.Forms;
using PELDALIX.App_Code;

namespace PELDALIX.FormC1.SyatemMaintain
{
    /// <summary>
    /// EE_QuoteSetting
    /// 功能說明:訊息設定, 編輯 SystemData\PELDALIX.ini 各項 (登入時 EE_Main 讀回)
    /// </summary>
    public partial class EE_QuoteSetting : Form
    {
        private DataTable DT_Ini;

        public EE_QuoteSetting()
        {
            InitializeComponent();
        }

        private void EE_QuoteSetting_Load(object sender, EventArgs e)
        {
            DT_Ini = EE_CommonFunction.EE_GetPeldalixIniDT();
            dataGridView1.DataSource = DT_Ini;
            // Hiding every column from index 2 onward assumes Name and Value are the first two
            // columns.
            for (int i = 2; i < dataGridView1.Columns.Count; i++)
            {
                dataGridView1.Columns[i].Visible = false;
            }
            dataGridView1.Columns["Name"].HeaderText = "項目";
            dataGridView1.Columns["Name"].ReadOnly = true;
            dataGridView1.Columns["Value"].HeaderText = "設定值";
        }

        private void Btn_Save_Click(object sender, EventArgs e)
        {
            // Without this, a value still being typed in a cell would be missing from the saved
            // table.
            dataGridView1.EndEdit();
            EE_CommonFunction.EE_FileWriteOTCini(DT_Ini, EE_CommonFunction.EE_GetPath("SystemData", "PELDALIX.ini"));
            Close();
        }
    }
}
