using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace BradeRix
{
    public partial class MainWindow : System.Windows.Forms.Form
    {
        private System.Windows.Forms.ToolStrip m_mainToolStrip;
        private System.Windows.Forms.ToolStripTextBox m_tsDictionaryTextBox;
        private ElraTec.MessageStoreFIXLogWindow m_logWindow;
        private System.Windows.Forms.ToolStripButton m_tsUseStandardFIXDictionary;
        private System.Windows.Forms.ToolStripButton m_tsLoadCustomFIXDictionary;
        private ElraTec.ToolStripSearchCombo m_tsSearchCombo;
        private ElraTec.ToolStripDateTimePicker m_tsFilterStartTime;
        private ElraTec.ToolStripDateTimePicker m_tsFilterEndTime;
        private MenuStrip m_mainMenu;
        private ToolStripMenuItem m_tsFileExportRangeMenuItem;
        private ToolStripMenuItem m_fileMenuItem;
        private System.Windows.Forms.ToolStripSeparator m_tsMRUSeparator;
        private ToolStripMenuItem toolsToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton m_tsFilterReset;
        private System.Windows.Forms.ToolStripComboBox m_tsSearchModeCombo;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private ElraTec.ToolStripNumericUpDown m_minLatencyMS;

        // Required designer variable.
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainWindow));
            this.m_tsFileExportRangeMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_mainToolStrip = new System.Windows.Forms.ToolStrip();
            this.m_tsFilterStartTime = new ElraTec.ToolStripDateTimePicker();
            this.m_tsFilterEndTime = new ElraTec.ToolStripDateTimePicker();
            this.m_tsFilterReset = new System.Windows.Forms.ToolStripButton();
            this.m_minLatencyMS = new ElraTec.ToolStripNumericUpDown();
            this.m_tsSearchModeCombo = new System.Windows.Forms.ToolStripComboBox();
            this.m_tsSearchCombo = new ElraTec.ToolStripSearchCombo();
            this.m_tsLoadCustomFIXDictionary = new System.Windows.Forms.ToolStripButton();
            this.m_tsUseStandardFIXDictionary = new System.Windows.Forms.ToolStripButton();
            this.m_tsDictionaryTextBox = new System.Windows.Forms.ToolStripTextBox();
            this.m_logWindow = new ElraTec.MessageStoreFIXLogWindow();
            this.m_mainMenu = new System.Windows.Forms.MenuStrip();
            this.m_fileMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.m_tsMRUSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            var tsFilterSep = new System.Windows.Forms.ToolStripSeparator();
            var dictLbl = new System.Windows.Forms.ToolStripLabel();
            var toLbl = new System.Windows.Forms.ToolStripLabel();
            var timezoneLbl = new System.Windows.Forms.ToolStripLabel();
            var searchSep = new System.Windows.Forms.ToolStripSeparator();
            var loadLogMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            var convertMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            var mergeLogsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            var reloadLogMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            var minLatencyLabel = new System.Windows.Forms.ToolStripLabel();
            this.m_mainToolStrip.SuspendLayout();
            this.m_mainMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // tsFilterSep
            // 
            tsFilterSep.Margin = new System.Windows.Forms.Padding(30, 0, 3, 0);
            tsFilterSep.Name = "toolStripSeparator2";
            tsFilterSep.Size = new System.Drawing.Size(6, 26);
            // 
            // dictLbl
            // 
            dictLbl.Name = "toolStripLabel1";
            dictLbl.Size = new System.Drawing.Size(80, 23);
            dictLbl.Text = "FIX Dictionary";
            // 
            // toLbl
            // 
            toLbl.Name = "toolStripLabel2";
            toLbl.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            toLbl.Size = new System.Drawing.Size(23, 23);
            toLbl.Text = "to";
            // 
            // timezoneLbl
            // 
            timezoneLbl.Name = "toolStripLabel3";
            timezoneLbl.Size = new System.Drawing.Size(30, 23);
            timezoneLbl.Text = "UTC";
            // 
            // searchSep
            // 
            searchSep.Margin = new System.Windows.Forms.Padding(40, 0, 3, 0);
            searchSep.Name = "toolStripSeparator4";
            searchSep.Size = new System.Drawing.Size(6, 26);
            // 
            // loadLogMenuItem
            // 
            loadLogMenuItem.Name = "m_tsFileLoadMenuItem";
            loadLogMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
            loadLogMenuItem.Size = new System.Drawing.Size(152, 22);
            loadLogMenuItem.Text = "Load...";
            loadLogMenuItem.Click += new EventHandler(OnLoadLogClick);
            // 
            // convertMenuItem
            // 
            convertMenuItem.Name = "convertLogToolStripMenuItem";
            convertMenuItem.Size = new System.Drawing.Size(148, 22);
            convertMenuItem.Text = "Convert Log...";
            convertMenuItem.Click += new EventHandler(tsConvertLogMenuItem_Click);
            // 
            // mergeLogsMenuItem
            // 
            mergeLogsMenuItem.Name = "mergeLogsToolStripMenuItem";
            mergeLogsMenuItem.Size = new System.Drawing.Size(148, 22);
            mergeLogsMenuItem.Text = "Merge Logs...";
            mergeLogsMenuItem.Click += new EventHandler(tsMergeLogMenuItem_Click);
            // 
            // reloadLogMenuItem
            // 
            reloadLogMenuItem.Name = "m_tsFileReloadCurrentMenuItem";
            reloadLogMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F5;
            reloadLogMenuItem.Size = new System.Drawing.Size(152, 22);
            reloadLogMenuItem.Text = "Reload";
            reloadLogMenuItem.Click += new EventHandler(OnReloadLogClick);
            // 
            // minLatencyLabel
            // 
            minLatencyLabel.Name = "minLatencyMSLabel";
            minLatencyLabel.Size = new System.Drawing.Size(119, 23);
            minLatencyLabel.Text = "Search:  Min. Latency";
            minLatencyLabel.ToolTipText = "Filter out search results that have a latency lower than this amount, in millisec" +
    "onds. Set to -1 to search all entries regardless of latency.";
            // 
            // m_tsFileExportRangeMenuItem
            // 
            this.m_tsFileExportRangeMenuItem.Enabled = false;
            this.m_tsFileExportRangeMenuItem.Name = "m_tsFileExportRangeMenuItem";
            this.m_tsFileExportRangeMenuItem.Size = new System.Drawing.Size(152, 22);
            this.m_tsFileExportRangeMenuItem.Text = "Export Range...";
            this.m_tsFileExportRangeMenuItem.ToolTipText = "Export current time range to a text file";
            this.m_tsFileExportRangeMenuItem.Click += new System.EventHandler(this.ExportRange_Click);
            // 
            // m_mainToolStrip
            // 
            this.m_mainToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            timezoneLbl,
            this.m_tsFilterStartTime,
            toLbl,
            this.m_tsFilterEndTime,
            this.m_tsFilterReset,
            tsFilterSep,
            minLatencyLabel,
            this.m_minLatencyMS,
            this.m_tsSearchModeCombo,
            this.m_tsSearchCombo,
            searchSep,
            dictLbl,
            this.m_tsLoadCustomFIXDictionary,
            this.m_tsUseStandardFIXDictionary,
            this.m_tsDictionaryTextBox});
            this.m_mainToolStrip.Location = new System.Drawing.Point(0, 24);
            this.m_mainToolStrip.Name = "m_mainToolStrip";
            this.m_mainToolStrip.Padding = new System.Windows.Forms.Padding(6, 0, 1, 0);
            this.m_mainToolStrip.Size = new System.Drawing.Size(1384, 26);
            this.m_mainToolStrip.TabIndex = 0;
            this.m_mainToolStrip.Text = "Main Tool Strip";
            // 
            // m_tsFilterStartTime
            // 
            this.m_tsFilterStartTime.Name = "m_tsFilterStartTime";
            this.m_tsFilterStartTime.Size = new System.Drawing.Size(135, 23);
            this.m_tsFilterStartTime.ToolTipText = "Set start time of displayed range";
            // 
            // m_tsFilterEndTime
            // 
            this.m_tsFilterEndTime.Name = "m_tsFilterEndTime";
            this.m_tsFilterEndTime.Size = new System.Drawing.Size(135, 23);
            this.m_tsFilterEndTime.ToolTipText = "Set end time of displayed range";
            // 
            // m_tsFilterReset
            // 
            this.m_tsFilterReset.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_tsFilterReset.Image = global::BradeRix.Properties.Resources.action_Cancel_16xMD;
            this.m_tsFilterReset.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_tsFilterReset.Name = "m_tsFilterReset";
            this.m_tsFilterReset.Size = new System.Drawing.Size(23, 23);
            this.m_tsFilterReset.Text = "toolStripButton1";
            this.m_tsFilterReset.ToolTipText = "Reset displayed range to show entire log";
            // 
            // m_minLatencyMS
            // 
            this.m_minLatencyMS.Name = "m_minLatencyMS";
            this.m_minLatencyMS.UpDown.Maximum = new decimal(new int[] {
            3600000,
            0,
            0,
            0});
            this.m_minLatencyMS.Size = new System.Drawing.Size(80, 23);
            this.m_minLatencyMS.UpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            -2147483648});
            this.m_minLatencyMS.UpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            -2147483648});
            this.m_minLatencyMS.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // m_tsSearchModeCombo
            // 
            this.m_tsSearchModeCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_tsSearchModeCombo.Name = "m_tsSearchModeCombo";
            this.m_tsSearchModeCombo.Size = new System.Drawing.Size(100, 26);
            this.m_tsSearchModeCombo.ToolTipText = resources.GetString("m_tsSearchModeCombo.ToolTipText");
            // 
            // m_tsSearchCombo
            // 
            this.m_tsSearchCombo.Margin = new System.Windows.Forms.Padding(5, 1, 0, 1);
            this.m_tsSearchCombo.Name = "m_tsSearchCombo";
            this.m_tsSearchCombo.Size = new System.Drawing.Size(250, 24);
            this.m_tsSearchCombo.Text = "Enter Search Term(s) For Time Range";
            // 
            // m_tsLoadCustomFIXDictionary
            // 
            this.m_tsLoadCustomFIXDictionary.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_tsLoadCustomFIXDictionary.Image = ((System.Drawing.Image)(resources.GetObject("m_tsLoadCustomFIXDictionary.Image")));
            this.m_tsLoadCustomFIXDictionary.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_tsLoadCustomFIXDictionary.Name = "m_tsLoadCustomFIXDictionary";
            this.m_tsLoadCustomFIXDictionary.Size = new System.Drawing.Size(23, 23);
            this.m_tsLoadCustomFIXDictionary.ToolTipText = "Load Custom FIX Dictionary...";
            this.m_tsLoadCustomFIXDictionary.Click += new System.EventHandler(this.tsLoadCustomFIXDictionary_Click);
            // 
            // m_tsUseStandardFIXDictionary
            // 
            this.m_tsUseStandardFIXDictionary.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_tsUseStandardFIXDictionary.Image = global::BradeRix.Properties.Resources.action_Cancel_16xMD;
            this.m_tsUseStandardFIXDictionary.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_tsUseStandardFIXDictionary.Name = "m_tsUseStandardFIXDictionary";
            this.m_tsUseStandardFIXDictionary.Size = new System.Drawing.Size(23, 23);
            this.m_tsUseStandardFIXDictionary.ToolTipText = "Use Standard FIX Dictionary";
            this.m_tsUseStandardFIXDictionary.Click += new System.EventHandler(this.tsUseStandardFIXDictionary_Click);
            // 
            // m_tsDictionaryTextBox
            // 
            this.m_tsDictionaryTextBox.Name = "m_tsDictionaryTextBox";
            this.m_tsDictionaryTextBox.ReadOnly = true;
            this.m_tsDictionaryTextBox.Size = new System.Drawing.Size(300, 23);
            // 
            // m_logWindow
            // 
            this.m_logWindow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_logWindow.Location = new System.Drawing.Point(0, 50);
            this.m_logWindow.Name = "m_logWindow";
            this.m_logWindow.Size = new System.Drawing.Size(1384, 612);
            this.m_logWindow.TabIndex = 1;
            // 
            // m_mainMenu
            // 
            this.m_mainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_fileMenuItem,
            this.toolsToolStripMenuItem});
            this.m_mainMenu.Location = new System.Drawing.Point(0, 0);
            this.m_mainMenu.Name = "m_mainMenu";
            this.m_mainMenu.Size = new System.Drawing.Size(1384, 24);
            this.m_mainMenu.TabIndex = 2;
            this.m_mainMenu.Text = "menuStrip1";
            // 
            // m_fileMenuItem
            // 
            this.m_fileMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            loadLogMenuItem,
            reloadLogMenuItem,
            this.toolStripSeparator1,
            this.m_tsFileExportRangeMenuItem,
            this.m_tsMRUSeparator});
            this.m_fileMenuItem.Name = "m_fileMenuItem";
            this.m_fileMenuItem.Size = new System.Drawing.Size(37, 20);
            this.m_fileMenuItem.Text = "File";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(149, 6);
            // 
            // m_tsMRUSeparator
            // 
            this.m_tsMRUSeparator.Name = "m_tsMRUSeparator";
            this.m_tsMRUSeparator.Size = new System.Drawing.Size(149, 6);
            // 
            // toolsToolStripMenuItem
            // 
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            convertMenuItem,
            mergeLogsMenuItem});
            this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            this.toolsToolStripMenuItem.Size = new System.Drawing.Size(48, 20);
            this.toolsToolStripMenuItem.Text = "Tools";
            // 
            // MainWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1384, 662);
            this.Controls.Add(this.m_logWindow);
            this.Controls.Add(this.m_mainToolStrip);
            this.Controls.Add(this.m_mainMenu);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.m_mainMenu;
            this.Name = "MainWindow";
            this.Text = "FIX Log Viewer";
            this.m_mainToolStrip.ResumeLayout(false);
            this.m_mainToolStrip.PerformLayout();
            this.m_mainMenu.ResumeLayout(false);
            this.m_mainMenu.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
