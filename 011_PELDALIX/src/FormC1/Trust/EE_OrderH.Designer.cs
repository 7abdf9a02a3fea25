using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PELDALIX.FormC1.Trust
{
    partial class EE_OrderH
    {
        /// <summary>
        /// 設計工具所需的變數。
        /// </summary>
        private IContainer components;

        /// <summary>
        /// 清除任何使用中的資源。
        /// </summary>
        /// <param name="disposing">如果應該處置 Managed 資源則為 true，否則為 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows
        /// <summary>
        /// 設計工具產生的程式碼
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EE_OrderH));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.label14 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.Btn_Print = new System.Windows.Forms.Button();
            this.Btn_Search = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lblStarTime = new System.Windows.Forms.Label();
            this.lblEndTime = new System.Windows.Forms.Label();
            this.cbbBroker = new System.Windows.Forms.ComboBox();
            this.cbbUser = new System.Windows.Forms.ComboBox();
            this.cbbDealCodeNo = new System.Windows.Forms.ComboBox();
            this.txtInvestmentAccount = new System.Windows.Forms.TextBox();
            this.txtStarTime = new System.Windows.Forms.TextBox();
            this.txtEndTime = new System.Windows.Forms.TextBox();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.lb_Info1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.timer3 = new System.Windows.Forms.Timer(this.components);
            this.timer4 = new System.Windows.Forms.Timer(this.components);
            this.statusStrip1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // Btn_Print
            // 
            resources.ApplyResources(this.Btn_Print, "Btn_Print");
            this.Btn_Print.FlatAppearance.BorderSize = 0;
            this.Btn_Print.Name = "Btn_Print";
            this.Btn_Print.UseVisualStyleBackColor = true;
            this.Btn_Print.Click += new System.EventHandler(this.Btn_Print_Click);
            // 
            // Btn_Search
            // 
            resources.ApplyResources(this.Btn_Search, "Btn_Search");
            this.Btn_Search.FlatAppearance.BorderSize = 0;
            this.Btn_Search.Name = "Btn_Search";
            this.Btn_Search.UseVisualStyleBackColor = true;
            this.Btn_Search.Click += new System.EventHandler(this.Btn_Search_Click);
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
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // lblStarTime
            // 
            resources.ApplyResources(this.lblStarTime, "lblStarTime");
            this.lblStarTime.Name = "lblStarTime";
            // 
            // lblEndTime
            // 
            resources.ApplyResources(this.lblEndTime, "lblEndTime");
            this.lblEndTime.Name = "lblEndTime";
            // 
            // cbbBroker
            // 
            this.cbbBroker.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.cbbBroker.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cbbBroker.DropDownHeight = 138;
            resources.ApplyResources(this.cbbBroker, "cbbBroker");
            this.cbbBroker.FormattingEnabled = true;
            this.cbbBroker.Name = "cbbBroker";
            this.cbbBroker.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbbBroker_KeyDown);
            this.cbbBroker.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbbBroker_KeyPress_1);
            // 
            // cbbUser
            // 
            this.cbbUser.DropDownHeight = 138;
            this.cbbUser.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbbUser, "cbbUser");
            this.cbbUser.FormattingEnabled = true;
            this.cbbUser.Name = "cbbUser";
            this.cbbUser.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbbUser_KeyDown);
            this.cbbUser.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbbUser_KeyPress);
            // 
            // cbbDealCodeNo
            // 
            this.cbbDealCodeNo.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.cbbDealCodeNo.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cbbDealCodeNo.DropDownHeight = 138;
            this.cbbDealCodeNo.DropDownWidth = 124;
            resources.ApplyResources(this.cbbDealCodeNo, "cbbDealCodeNo");
            this.cbbDealCodeNo.FormattingEnabled = true;
            this.cbbDealCodeNo.Name = "cbbDealCodeNo";
            // 
            // txtInvestmentAccount
            // 
            resources.ApplyResources(this.txtInvestmentAccount, "txtInvestmentAccount");
            this.txtInvestmentAccount.Name = "txtInvestmentAccount";
            this.txtInvestmentAccount.Leave += new System.EventHandler(this.txtInvestmentAccount_Leave);
            // 
            // txtStarTime
            // 
            resources.ApplyResources(this.txtStarTime, "txtStarTime");
            this.txtStarTime.Name = "txtStarTime";
            this.txtStarTime.Tag = "";
            this.txtStarTime.Enter += new System.EventHandler(this.txtStarTime_Enter);
            this.txtStarTime.Leave += new System.EventHandler(this.txtStarTime_Leave);
            // 
            // txtEndTime
            // 
            resources.ApplyResources(this.txtEndTime, "txtEndTime");
            this.txtEndTime.Name = "txtEndTime";
            this.txtEndTime.Enter += new System.EventHandler(this.txtEndTime_Enter);
            this.txtEndTime.Leave += new System.EventHandler(this.txtEndTime_Leave);
            // 
            // statusStrip1
            // 
            this.statusStrip1.BackColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.statusStrip1, "statusStrip1");
            this.statusStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lb_Info1});
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.SizingGrip = false;
            // 
            // lb_Info1
            // 
            this.lb_Info1.BackColor = System.Drawing.Color.Transparent;
            this.lb_Info1.ForeColor = System.Drawing.Color.Yellow;
            this.lb_Info1.Name = "lb_Info1";
            resources.ApplyResources(this.lb_Info1, "lb_Info1");
            this.lb_Info1.Spring = true;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.cbbUser);
            this.panel2.Controls.Add(this.cbbBroker);
            this.panel2.Controls.Add(this.label12);
            this.panel2.Controls.Add(this.label9);
            this.panel2.Controls.Add(this.label10);
            this.panel2.Controls.Add(this.txtEndTime);
            this.panel2.Controls.Add(this.label11);
            this.panel2.Controls.Add(this.txtStarTime);
            this.panel2.Controls.Add(this.label14);
            this.panel2.Controls.Add(this.txtInvestmentAccount);
            this.panel2.Controls.Add(this.Btn_Search);
            this.panel2.Controls.Add(this.cbbDealCodeNo);
            this.panel2.Controls.Add(this.Btn_Print);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.lblEndTime);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.lblStarTime);
            this.panel2.Controls.Add(this.label4);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.dataGridView1);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("新細明體", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            resources.ApplyResources(this.dataGridView1, "dataGridView1");
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowTemplate.Height = 27;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dataGridView1_CellFormatting);
            this.dataGridView1.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView1_ColumnHeaderMouseClick);
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // timer2
            // 
            this.timer2.Interval = 1000;
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // timer3
            // 
            this.timer3.Interval = 5;
            this.timer3.Tick += new System.EventHandler(this.timer3_Tick);
            // 
            // timer4
            // 
            this.timer4.Interval = 5;
            this.timer4.Tick += new System.EventHandler(this.timer4_Tick);
            // 
            // EE_OrderH
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.statusStrip1);
            this.MaximizeBox = false;
            this.Name = "EE_OrderH";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.EE_OrderH_FormClosing);
            this.Load += new System.EventHandler(this.EE_OrderH_Load);
            this.FontChanged += new System.EventHandler(this.EE_OrderH_FontChanged);
            this.SizeChanged += new System.EventHandler(this.EE_OrderH_SizeChanged);
            this.Enter += new System.EventHandler(this.EE_OrderH_Enter);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Button Btn_Search;
        private Label lblStarTime;
        private Label lblEndTime;
        private ComboBox cbbBroker;
        private ComboBox cbbUser;
        private ComboBox cbbDealCodeNo;
        private TextBox txtInvestmentAccount;
        private TextBox txtStarTime;
        private TextBox txtEndTime;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel lb_Info1;
        private ToolTip toolTip1;
        private Panel panel2;
        private Panel panel1;
        private DataGridView dataGridView1;
        private Button Btn_Print;
        private Label label9;
        private Label label10;
        private Label label11;
        private Label label14;
        private Label label12;
        private Timer timer1;
        private Timer timer2;
        private Timer timer3;
        private Timer timer4;

     
    }
}
