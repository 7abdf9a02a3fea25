/*
 * Lets the user pick a saved window layout file from the current user's folder and reopens the
 * forms that file lists. On load, the grid is bound to a table of files, and clicking a row copies
 * its first cell into the file name box. The open button checks that name against the table's
 * FileName column and reads the matching .ini file line by line. Each colon-separated line becomes
 * a form instance through GetFormName, which is then placed, sized and opened through EE_OpenForm,
 * the main window's click-deal opener or a direct Show. EE_WD, FullPath and UserID are filled by
 * EE_initData during Load and read by the button handler, so Load must run first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using PELDALIX.App_Code;
using System.Drawing.Printing;
using System.IO;
using System.Security.Principal;
using PELDALIX.formC1.basic;
using PELDALIX.formC1.trustee;
using PELDALIX.EE_Data;
using PELDALIX.FormC1.MarketMaking;
using PELDALIX.FormC1.Quotations;
using PELDALIX.FormC1.ReportFile;
using PELDALIX.FormC1.SyatemMaintain;
using PELDALIX.FormC1.Bulletin;
using PELDALIX.FormC1.DealSearch;
using PELDALIX.FormC1.Trust;
using PELDALIX.Properties;

namespace PELDALIX.FormC1.WindowsF
{
    public class EE_GetWDGroup : Form
    {
        /// <summary>
        /// Table of layout files bound to the grid; the open button searches its FileName column to
        /// validate the typed name.
        /// </summary>
        private DataTable EE_WD;
        /// <summary>
        /// User folder that holds the .ini layout files; shown read-only in textBox1 and joined
        /// with the typed name to test that the file exists.
        /// </summary>
        private string FullPath = String.Empty;
        private string UserID = String.Empty;

        public PELDALIX.App_Code.EE_FixProtocal application;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button Btn_Get_Windows;
        private System.Windows.Forms.Button Btn_Cancel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.TextBox txt_FileName;
        private System.Windows.Forms.DataGridView dataGridView1;

        public EE_GetWDGroup()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Hooks the grid click before binding data; any exception from either step is reported
        /// instead of stopping the form.
        /// </summary>
        private void EE_GetWDGroup_Load(object sender, EventArgs e)
        {
            try
            {
                EE_initControl();
                EE_initData();

            }
            catch (Exception ex)
            {
                EE_CommonFunction.EE_ErrorMessage(this.Name, ex);
            }
        }

        private void EE_initData()
        {
            // The user ID comes from the first row of the cached user table, so that table must
            // hold at least one row when this form loads.
            UserID = EE_TmpFile.UsersInfo.Rows[0]["ID"].ToString();
            FullPath = EE_CommonFunction.EE_GetPath("Users\\" + UserID);
            textBox1.Text = FullPath;
            EE_WD = EE_CommonFunction.EE_GetFileINI("");
            // Binding replaces the grid's columns, so the header setup below must run after this
            // line.
            dataGridView1.DataSource = EE_WD;
            EE_DGV_ClumnsName();
        }

        private void EE_initControl()
        {
            dataGridView1.CellClick += new DataGridViewCellEventHandler(roomDataGridView_CellContentClick);
        }

        #region DataGridView
        private void EE_DGV_ClumnsName()
        {
            // Sets a 10.5-point font on the whole grid.
            Font dgvFont = new Font("", 10.5F);
            dataGridView1.Font = dgvFont;

            dataGridView1.EnableHeadersVisualStyles = false;
            dataGridView1.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridView1.RowHeadersVisible = false;
            dataGridView1.AllowUserToResizeColumns = false;
            dataGridView1.AllowUserToResizeRows = false;
            // Assumes the bound table has at least two columns: the first is titled as the file
            // name and the second as the date.
            dataGridView1.Columns[0].HeaderText = "檔名";
            dataGridView1.Columns[1].HeaderText = "日期";
            dataGridView1.Columns[1].Width = 165;
        
        }
        #endregion

        #region  判斷開啟視窗
        /// <summary>
        /// Maps a saved form name to a fresh instance; names not listed fall back to a new Form1,
        /// which the open button later refuses to show.
        /// </summary>
        private Form GetFormName(string FormName)
        {
            Form frm = new Form1();
            switch (FormName)
            {
                case "EE_Main":
                    frm = new EE_Main();
                    break;
                case "EE_Quotation":                    
                    frm = new PELDALIX.FormC1.MarketMaking.EE_Quotation();
                    break;
                case "EE_ClickDeal":
                    frm = new EE_ClickDeal();
                    break;
                case "EE_TradeDeclare":
                    frm = new EE_TradeDeclare();
                    break;
                case "EE_NetStatus":
                    frm = new EE_NetStatus();
                    break;
                case "EE_TransactionResult":
                    frm = new EE_TransactionResult();
                    break;
                case "EE_ReleasePermit":
                    frm = new EE_ReleasePermit();
                    break;
                case "EE_Order":
                    // The order form is built with the parent window's application object, so this
                    // form must be hosted by EE_Main.
                    frm = new EE_Order(((EE_Main)ParentForm).application);
                    break;
                case "EE_OrderB":
                    frm = new EE_OrderB();
                    break;
                case "EE_OrderH":
                    frm = new EE_OrderH();
                    break;
                case "EE_Market":
                    frm = new EE_Market();
                    break;
                case "EE_Reports":
                    frm = new EE_Reports();
                    break;
                case "EE_UserMaintain":
                    frm = new EE_UserMaintain();
                    break;
                case "EE_BrokerContact":
                    frm = new EE_BrokerContact();
                    break;
                case "EE_StockContact":
                    frm = new EE_StockContact();
                    break;
                case "EE_QuoteAlarmSetup":
                    frm = new EE_QuoteAlarmSetup();
                    break;
                case "EE_QuoteAlarm":
                    frm = new EE_QuoteAlarm();
                    break;
                case "EE_QuoteSetting":
                    frm = new EE_QuoteSetting();
                    break;
                case "EE_bulletin":
                    frm = new EE_bulletin();
                    break;

            }

            return frm;
        }
        #endregion

        /// <summary>
        /// If a form with the same Name is already open, it is restored from minimized and focused,
        /// and the passed instance is never shown; otherwise the instance becomes an MDI child of
        /// this form's parent.
        /// </summary>
        private void EE_OpenForm(Form OpenForm)
        {
            foreach (Form f1 in Application.OpenForms)
            {
                // EE_ClickDeal is excluded from the match, so several click-deal windows can be
                // open at once.
                if (f1.Name == OpenForm.Name && f1.Name != "EE_ClickDeal")
                {
                    if (f1.WindowState == FormWindowState.Minimized)
                    {
                        f1.WindowState = FormWindowState.Normal;
                    }
                    f1.Focus();
                    return;
                }
            }

            OpenForm.MdiParent = this.ParentForm;
            OpenForm.StartPosition = FormStartPosition.Manual;
            OpenForm.Show();
        }

        /// <summary>
        /// Only the exact strings Maximized, Minimized and Normal change the state; any other text
        /// leaves the form as it is, and Normal also moves the form back to the saved point.
        /// </summary>
        private void EE_GetFormWindowState(Form f1, string state, Point LoctionP)
        {
            switch (state)
            {
                case "Maximized":
                    f1.WindowState = FormWindowState.Maximized;
                    break;
                case "Minimized":
                    f1.WindowState = FormWindowState.Minimized;
                    break;
                case "Normal":
                    f1.WindowState = FormWindowState.Normal;
                    f1.Location = LoctionP;
                    break;

            }
        }

        #region 選擇檔名 開啟視窗
        private void Btn_Get_Windows_Click(object sender, EventArgs e)
        {
            try
            {
                // The comparison uses the trimmed text, and a name that is blank or absent from
                // the table stops with a warning before any file access.
                DataRow dr = EE_WD.AsEnumerable().Where(dt => dt.Field<string>("FileName") == txt_FileName.Text.Trim()).FirstOrDefault();
                if (string.IsNullOrWhiteSpace(txt_FileName.Text) || dr == null)
                {
                    EE_CommonFunction.EE_MessageBoxShow("請輸入存在的檔名!", false, "W");
                    return;
                }
                string AllPath = FullPath + "\\" + txt_FileName.Text + ".ini";
                // When the file is missing nothing happens and this dialog stays open; it only
                // closes after a found file has been processed.
                if (File.Exists(AllPath))
                {
                    IEnumerable<string> FileContet = EE_CommonFunction.EE_GetFileTOString("Users\\" + UserID, txt_FileName.Text + ".ini");
                    foreach (string s in FileContet)
                    {
                        // Each line has the form name:x:y:state followed by optional fields. For
                        // example, EE_Market:100:200:Normal:a:b:300:400 gives location (100,200),
                        // height 300 and width 400.
                        string[] Windows = s.Split(':');
                        // Lines with fewer than three fields are skipped.
                        if (Windows.Length > 2)
                        {
                            string FormName = Windows[0].Trim();
                            //判斷要開啟的視窗是否有被隱藏
                            List<ToolStripMenuItem> sa = ((EE_Main)MdiParent).menuEndList;
                            // This is a substring match against the names of the main window's
                            // menu item list, so a saved name such as EE_ClickDeal_N5 matches an
                            // item named EE_ClickDeal. EE_Main is let through without a menu
                            // entry.
                            bool EE_FormSta = sa.Exists(f =>
                            FormName.IndexOf(f.Name) > -1);
                            if (EE_FormSta || (FormName == "EE_Main"))
                            {
                                Form f1;
                                // Any saved name containing EE_ClickDeal maps to the single
                                // EE_ClickDeal case.
                                if (Windows[0].Trim().IndexOf("EE_ClickDeal") >= 0)
                                {
                                    f1 = GetFormName("EE_ClickDeal");
                                }
                                else if (Windows[0].Trim() == "EE_Order")
                                {
                                    f1 = GetFormName("EE_Order");
                                }
                                else
                                {
                                    f1 = GetFormName(Windows[0].Trim());
                                }
                                int xX = Convert.ToInt32(Windows[1].Trim());
                                int xY = Convert.ToInt32(Windows[2].Trim());
                                Point LoctionP = new Point(xX, xY);

                                if (f1.Name.IndexOf("EE_ClickDeal") >= 0)
                                {
                                    // Click-deal lines open a window only when the name lacks
                                    // EE_ClickDeal_N5 and the line has at least six fields. Field
                                    // 6 feeds both the setting string and the height.
                                    if (Windows[0].Trim().IndexOf("EE_ClickDeal_N5") < 0 && Windows.Length > 5)
                                    {

                                        string cA = "-1";
                                        if (Windows.Length > 6)
                                            cA = Windows[6];
                                        if (Windows[4].ToString() != "")
                                        {
                                            DataTable dr_F008 = EE_TmpFile.F008;
                                            // Keeps the line only if the first six characters of
                                            // field 4 appear in the F008 table's Value column;
                                            // single quotes are doubled so the text fits the
                                            // Select filter.
                                            DataRow[] rows = dr_F008.Select("Value='" + Windows[4].Substring(0, 6).Replace("'", "''") + "'");
                                            if (rows.Count() > 0)
                                            {
                                                // The setting string is fixed as
                                                // if2~x~y~field5~cA~state. For example, x=10, y=20,
                                                // field5=k, cA=300 and state Normal give
                                                // if2~10~20~k~300~Normal.
                                                string aa = "if2~" + xX + "~" + xY + "~" + Windows[5] + "~" + cA + "~" + Windows[3];

                                                EE_ClickDeal ee_ClickDeal = new EE_ClickDeal(Windows[4], aa);
                                                ((EE_Main)this.ParentForm).EE_EE_OpenFormClickDeal(ee_ClickDeal);

                                                ee_ClickDeal.Location = LoctionP;
                                                if (Windows.Length > 6 && Windows[6] != "")
                                                    ee_ClickDeal.Height = int.Parse(Windows[6]);
                                                if (Windows.Length > 7 && Windows[7] != "")
                                                    ee_ClickDeal.Width = int.Parse(Windows[7]);


                                            }
                                        }
                                        else
                                        {
                                            // An empty field 4 skips the F008 check and opens the
                                            // window with the same setting string.
                                            string aa = "if2~" + xX + "~" + xY + "~" + Windows[5] + "~" + cA + "~" + Windows[3];

                                            EE_ClickDeal ee_ClickDeal = new EE_ClickDeal(Windows[4], aa);
                                            ((EE_Main)this.ParentForm).EE_EE_OpenFormClickDeal(ee_ClickDeal);

                                            ee_ClickDeal.Location = LoctionP;
                                            if (Windows.Length > 6 && Windows[6] != "")
                                                ee_ClickDeal.Height = int.Parse(Windows[6]);
                                            if (Windows.Length > 7 && Windows[7] != "")
                                                ee_ClickDeal.Width = int.Parse(Windows[7]);

                                        }


                                    }
                                }
                                else
                                {
                                    // Finds an already open form with the same Name, or null if
                                    // there is none. A match is reused so that its position is
                                    // updated rather than a duplicate being created.
                                    Form CheckForm = Application.OpenForms[f1.Name];
                                    if (Windows[0].Trim() != "EE_Order")
                                    {
                                        if (CheckForm != null)
                                            f1 = CheckForm;
                                        f1.Location = LoctionP;
                                        // This branch indexes fields 6 and 7 directly, so these
                                        // lines expect at least eight fields; an empty field keeps
                                        // the current size.
                                        if (Windows[6] != "")
                                            f1.Height = int.Parse(Windows[6]);
                                        if (Windows[7] != "")
                                            f1.Width = int.Parse(Windows[7]);
                                    }

                                    // The Form1 fallback, order windows and click-deal windows are
                                    // not routed through EE_OpenForm.
                                    if (f1.Name.ToLower().IndexOf("form1") < 0 && Windows[0].Trim() != "EE_Order" && Windows[0].Trim().IndexOf("ClickDeal") < 0)
                                    {
                                        EE_OpenForm(f1);

                                    }
                                    if (Windows[0].Trim() == "EE_Order")
                                    {
                                        // The order window is shown only when none is open. It is
                                        // placed 150 pixels above the bottom of the primary
                                        // screen, kept on top, and not made an MDI child.
                                        EE_Order eeForm = Application.OpenForms.OfType<EE_Order>().FirstOrDefault();
                                        if (eeForm == null)
                                        {
                                            f1.StartPosition = FormStartPosition.Manual;
                                            f1.Top = Screen.PrimaryScreen.Bounds.Bottom - 150;
                                            f1.TopMost = true;
                                            f1.Show();
                                        }
                                    }

                                }
                                // Applies the saved state last; for Normal it sets the location
                                // again, after any sizing above.
                                EE_GetFormWindowState(f1, Windows[3], LoctionP);
                            }
                        }
                    }
                    // Closes only after every line of the file has been processed.
                    this.Close();
                }


            }
            catch (Exception ex)
            {
                EE_CommonFunction.EE_ErrorMessage(this.Name, ex);
            }

        }
        #endregion

        private void Btn_Cancel_Click(object sender, EventArgs e)
        {
            try
            {
                this.Close();
            }
            catch (Exception ex)
            {
                EE_CommonFunction.EE_ErrorMessage(this.Name, ex);
            }
        }

        #region Grid單行選取
        private void roomDataGridView_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

            try
            {
                // Header clicks report RowIndex -1 and are ignored.
                if (e.RowIndex > -1)
                {
                    // Copies the first cell, the file name column, into the box the open button
                    // reads.
                    this.txt_FileName.Text = dataGridView1.Rows[e.RowIndex].Cells[0].Value.ToString();
                }
            }
            catch (Exception ex)
            {
                EE_CommonFunction.EE_ErrorMessage(this.Name, ex);
            }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Control placement and text come from the form's resources; the grid is read-only with no
        /// adding or deleting of rows, and the path box is read-only.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EE_GetWDGroup));
            this.Btn_Get_Windows = new System.Windows.Forms.Button();
            this.Btn_Cancel = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.txt_FileName = new System.Windows.Forms.TextBox();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // Btn_Get_Windows
            // 
            resources.ApplyResources(this.Btn_Get_Windows, "Btn_Get_Windows");
            this.Btn_Get_Windows.Name = "Btn_Get_Windows";
            this.Btn_Get_Windows.UseVisualStyleBackColor = true;
            this.Btn_Get_Windows.Click += new System.EventHandler(this.Btn_Get_Windows_Click);
            // 
            // Btn_Cancel
            // 
            resources.ApplyResources(this.Btn_Cancel, "Btn_Cancel");
            this.Btn_Cancel.Name = "Btn_Cancel";
            this.Btn_Cancel.UseVisualStyleBackColor = true;
            this.Btn_Cancel.Click += new System.EventHandler(this.Btn_Cancel_Click);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // textBox1
            // 
            resources.ApplyResources(this.textBox1, "textBox1");
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            // 
            // txt_FileName
            // 
            resources.ApplyResources(this.txt_FileName, "txt_FileName");
            this.txt_FileName.Name = "txt_FileName";
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            resources.ApplyResources(this.dataGridView1, "dataGridView1");
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowTemplate.Height = 24;
            // 
            // EE_GetWDGroup
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.txt_FileName);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.Btn_Cancel);
            this.Controls.Add(this.Btn_Get_Windows);
            this.Name = "EE_GetWDGroup";
            this.Load += new System.EventHandler(this.EE_GetWDGroup_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }

}
