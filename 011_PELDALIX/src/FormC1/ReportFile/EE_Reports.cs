/*
 * Lists every file directly inside the Reports folder. Each file adds one row with its name and
 * last write time to an empty table from Reports_DL, and that table is then bound to the grid.
 */
using System;
using System.Data;
using System.IO;
using PELDALIX.App_Code;
using PELDALIX.EE_Data;

namespace PELDALIX.FormC1.ReportFile
{
    /// <summary>
    /// EE_Reports
    /// 功能說明:營業日備查報告書, 列出 Reports 資料夾內已下載的報表檔
    /// </summary>
    public partial class EE_Reports : EE_GridForm
    {
        public EE_Reports()
        {
            InitializeComponent();
        }

        private void EE_Reports_Load(object sender, EventArgs e)
        {
            DataTable DT_Reports = new EE_DT().Reports_DL();
            // GetFiles does not search subfolders, and it throws DirectoryNotFoundException if the
            // folder does not exist.
            foreach (FileInfo File in new DirectoryInfo(EE_CommonFunction.EE_GetPath("Reports")).GetFiles())
            {
                // Values are given by position, file name first and then the time in the
                // yyyy/MM/dd HH:mm:ss format.
                DT_Reports.Rows.Add(File.Name, File.LastWriteTime.ToString("yyyy/MM/dd HH:mm:ss"));
            }
            EE_SetGrid(DT_Reports, "Name=報表檔名", "stat=下載時間");
        }
    }
}
