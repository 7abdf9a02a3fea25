/*
 * Shows the downloaded user file DownLoad\Users.dat. If the file is missing, only a notice is
 * shown and no grid is bound. When EE_TmpFile.usermain is set, the view is filtered to the
 * logged-in user's ID and a prompt asks for a password change before the grid is bound.
 */
using System;
using System.Data;
using PELDALIX.App_Code;
using PELDALIX.EE_Data;

namespace PELDALIX.FormC1.SyatemMaintain
{
    /// <summary>
    /// EE_UserMaintain
    /// 功能說明:使用者維護, 列出下載的使用者檔 DownLoad\Users.dat; 首次登入(EE_TmpFile.usermain)只列本人
    /// </summary>
    public partial class EE_UserMaintain : EE_GridForm
    {
        public EE_UserMaintain()
        {
            InitializeComponent();
        }

        private void EE_UserMaintain_Load(object sender, EventArgs e)
        {
            if (!EE_CommonFunction.EE_FileExists("DownLoad", "Users.dat"))
            {
                lb_Info1.Text = "尚未下載使用者檔";
                return;
            }
            DataTable DT_Users = EE_CommonFunction.EE_GetUsersdat();
            if (EE_TmpFile.usermain)
            {
                // Single quotes are doubled so the ID fits inside the RowFilter string literal.
                // Example: A'B becomes 'A''B'.
                DT_Users.DefaultView.RowFilter = "ID = '" + EE_TmpFile.UsersInfo.Rows[0]["ID"].ToString().Replace("'", "''") + "'";
                lb_Info1.Text = "首次登入，請先變更密碼";
            }
            EE_SetGrid(DT_Users, "BrokerIDName=證券商", "ID=使用者代號", "Cname=中文名稱", "Tel_Number=電話", "User_Type=權限", "Current_User_Status=今日狀態", "Nextday_User_Status=次日狀態");
        }
    }
}
