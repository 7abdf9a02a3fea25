/*
 * EE_bulletin lists the announcement file SystemData\030. EE_SetData fills a fresh table through
 * the static EE_SetDatatableAndGetMarqueeStrign and binds four of its columns. Selecting a row
 * shows that row's content column in the text box below the grid.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using PELDALIX.App_Code;
using PELDALIX.EE_Data;

namespace PELDALIX.FormC1.Bulletin
{
    /// <summary>
    /// EE_bulletin
    /// 功能說明:最新消息, 列出登入時下載的公告檔 SystemData\030
    /// </summary>
    public partial class EE_bulletin : EE_GridForm
    {
        private DataTable DT_030;

        public EE_bulletin()
        {
            InitializeComponent();
        }

        private void EE_bulletin_Load(object sender, EventArgs e)
        {
            EE_SetData();
        }

        /// <summary>
        /// 重新讀取公告檔
        /// </summary>
        public void EE_SetData()
        {
            // A new table is made each time, so reloading does not add the rows twice.
            DT_030 = new EE_DT().DT030();
            EE_SetDatatableAndGetMarqueeStrign(DT_030);
            EE_SetGrid(DT_030, "startDate=日期", "type=類別", "stockID=股票代號", "title=標題");
        }

        /// <summary>
        /// 公告檔讀入 DT_030, 回傳跑馬燈字串。030 每行: 日期|序號|類別|股票代號|參考序號|標題|內容
        /// </summary>
        public static string EE_SetDatatableAndGetMarqueeStrign(DataTable DT_030)
        {
            StringBuilder Marquee = new StringBuilder();
            if (!EE_CommonFunction.EE_FileExists("SystemData", "030"))
            {
                return string.Empty;
            }
            foreach (string Line in EE_CommonFunction.EE_GetFileTOString("SystemData", "030"))
            {
                string[] Part = Line.Split('|');
                // Lines with fewer than seven parts are skipped; with more, only the first seven
                // are kept, so "a|b|c|d|e|f|g|h" stores content "g".
                if (Part.Length >= 7)
                {
                    DT_030.Rows.Add(Part.Take(7).ToArray<object>());
                    // Type "X" with title "Y" adds "【X】Y" plus four spaces.
                    Marquee.Append("【" + Part[2] + "】" + Part[5] + "    ");
                }
            }
            return Marquee.ToString();
        }

        private void dataGridView1_SelectionChanged(object sender, EventArgs e)
        {
            txt_Content.Text = dataGridView1.CurrentRow == null ? "" : ((DataRowView)dataGridView1.CurrentRow.DataBoundItem)["content"].ToString();
        }
    }
}
