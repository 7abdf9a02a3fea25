/*
 * Runs the main viewer window: it loads FIX log files into the log window, remembers recently used
 * ones, and lets the user switch between the standard FIX dictionary and a custom one. The
 * dictionary choice lives in two fields, a path and a loaded dictionary. Every log load hands that
 * dictionary to both the log window and the search handler, and records it alongside the log in
 * the recent-files list. After any load or reload, the range pickers and Export Range are pointed
 * at the log window's current data store. Settings changes are saved to the XML settings file
 * right away.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

using ElraTec;
using QuickFix.DataDictionary;

namespace BradeRix
{
    public partial class MainWindow : Form
    {
        #region Private Members
        /// <summary>
        /// Custom dictionary file path, or "" when the standard dictionary is in use; this value is
        /// what gets stored with each recent-file entry.
        /// </summary>
        private string m_dictionaryOverridePath;
        /// <summary>
        /// Parsed custom dictionary, or null for the standard one; it is passed as-is to the log
        /// window and the search handler.
        /// </summary>
        private FIXDictionary? m_dictionaryOverride;
        private SearchHandler m_searchHandler;
        private RangeHandler m_rangeHandler;
        #endregion

        #region Constructor
        public MainWindow()
        {
            // Has to run first, because every call below reads controls that this creates.
            InitializeComponent();

            UpdateMRUMenu();
            // Clears any custom dictionary, so a log loaded from the command line records "" as
            // its dictionary in the recent-files list.
            SetStandardDictionary();
            SetTitle("");

            // Hands the search box, search-mode list, minimum-latency spinner and log window to
            // one handler that runs searches over the displayed log.
            m_searchHandler = new SearchHandler(
                m_tsSearchCombo.Control as SearchCombo, 
                m_tsSearchModeCombo.ComboBox,
                m_minLatencyMS.UpDown,
                m_logWindow);

            // The handler only gets a data store to filter once TargetDataStore runs after a load.
            m_rangeHandler = new RangeHandler(m_tsFilterStartTime.Picker, m_tsFilterEndTime.Picker, m_tsFilterReset);
        }
        #endregion

        #region Public Methods
        protected override void OnShown(EventArgs in_args)
        {
            string licenseError;
            // The license is checked once the window is visible so the message box has an owner;
            // if the check fails the window closes and no log is loaded.
            if (!Licensing.VerifyLicense(@"licenses/BradeRixLicense.lic", "BradeRix", out licenseError))
            {
                MessageBox.Show(this, licenseError, "Licensing Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Close();
                return;
            }

            // Element 0 is the executable path, so only the first user argument is treated as a
            // log file; any further arguments are ignored.
            string[] args = Environment.GetCommandLineArgs();

            if (args.Length > 1)
            {
                // Reports failure both when the file is missing and when the load produces no data
                // store.
                if (!LoadLogFile(args[1]))
                {
                    string errorMsg = string.Format("Error: Could not load file {0}.", args[1]);
                    MessageBox.Show(errorMsg, "Error loading file", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        #endregion

        #region Private Helper Methods

        /// <summary>
        /// For example, a path ending in "run.fbl" gives the title "run.fbl - BradeRix"; an empty
        /// path leaves just "BradeRix".
        /// </summary>
        private void SetTitle(string in_loadedLogFilePath)
        {
            Text = "BradeRix";
            if (!string.IsNullOrEmpty(in_loadedLogFilePath))
            {
                Text = Path.GetFileName(in_loadedLogFilePath) + " - " + Text;
            }
        }

        private void OnLoadLogClick(object in_sender, EventArgs in_args)
        {
            SelectAndLoadLog();
        }

        private void OnReloadLogClick(object sender, EventArgs e)
        {
            ReloadLogFile();
        }

        /// <summary>
        /// The log window may hold a different data store after reloading, so the range handler is
        /// retargeted; the search handler is not.
        /// </summary>
        private void ReloadLogFile()
        {
            m_logWindow.ReloadCurrentLogFile();
            TargetDataStore();
        }

        /// <summary>
        /// Points the range pickers and Export Range at the displayed log's data store; Export needs one for the range
        /// indices and metadata.
        /// </summary>
        private void TargetDataStore()
        {
            m_rangeHandler.SetTargetDataStore(m_logWindow.MessageDataStore);
            m_tsFileExportRangeMenuItem.Enabled = m_logWindow.MessageDataStore != null;
        }

        private void SelectAndLoadLog()
        {
            OpenFileDialog dlg = new OpenFileDialog();

            dlg.Title = "Select Log File";
            // Starts in the folder of the last log loaded through LoadLogFile.
            dlg.InitialDirectory = XMLAppSettings<ViewerSettings>.Default.m_lastLogFileFolder;
            dlg.Filter = "dranoLio FIX Binary Logs (.fbl)|*.fbl|dranoLio FIX Text Logs (.log)|*.log|All Files (*.*)|*.*";

            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                LoadLogFile(dlg.FileName);
            }
        }

        /// <summary>
        /// The folder and recent-files entry are saved before the load is attempted, so an existing
        /// file is recorded even if it yields no data store. A missing file changes nothing and
        /// returns false.
        /// </summary>
        private bool LoadLogFile(string in_logPath)
        {
            if (!File.Exists(in_logPath))
            {
                return false;
            }

            XMLAppSettings<ViewerSettings>.Default.m_lastLogFileFolder = Path.GetDirectoryName(in_logPath);
            // Pairs the log with the current dictionary path so that reopening it from the
            // recent-files menu restores the same dictionary.
            XMLAppSettings<ViewerSettings>.Default.AddMRU(in_logPath, m_dictionaryOverridePath);
            XMLAppSettings<ViewerSettings>.Default.Save();

            UpdateMRUMenu();

            m_logWindow.LoadLogFile(in_logPath, m_dictionaryOverride);

            // Uses the path the log window reports, not the argument, so search always targets
            // what is actually displayed.
            m_searchHandler.SetSearchTarget(m_logWindow.DisplayedLogFilePath, m_dictionaryOverride);
            TargetDataStore();

            SetTitle(m_logWindow.DisplayedLogFilePath);

            return m_logWindow.MessageDataStore != null;
        }

        #region MRU Helpers
        // Handlers
        private void UpdateMRUMenu()
        {
            // cleanup last set
            int firstItemIndex = m_fileMenuItem.DropDown.Items.IndexOf(m_tsMRUSeparator) + 1;
            // Removes every entry after the recent-files separator, working from the end so the
            // indices still to be removed stay valid. For example, with the five fixed items at 0
            // to 4 and three old entries, the count is 8 and items 7, 6 and 5 are removed.
            for (int i = m_fileMenuItem.DropDown.Items.Count - 1; i >= firstItemIndex; --i)
            {
                m_fileMenuItem.DropDown.Items.RemoveAt(i);
            }

            // set menu text from settings
            ViewerSettings.LogFileInfo[] mru = XMLAppSettings<ViewerSettings>.Default.MRULogFiles.ToArray();

            // Each item's Tag keeps the whole settings entry, so a click knows both the log path
            // and its dictionary path.
            foreach (ViewerSettings.LogFileInfo info in mru)
            {
                ToolStripMenuItem site = new ToolStripMenuItem(
                    info.LogFilePath, null, OnMRUFileClick);
                site.Tag = info;
                m_fileMenuItem.DropDown.Items.Add(site);
            }
        }

        /// <summary>
        /// The dictionary is set before the log is loaded so the load uses it. A stored dictionary
        /// file that no longer exists falls back to the standard one. A missing log file is instead
        /// dropped from the settings, which are saved before the menu is rebuilt.
        /// </summary>
        private void OnMRUFileClick(object in_sender, EventArgs in_args)
        {
            // check if one of the menu options was clicked on
            if (in_sender is ToolStripMenuItem)
            {
                ToolStripMenuItem item = (ToolStripMenuItem)in_sender;
                ViewerSettings.LogFileInfo info = (ViewerSettings.LogFileInfo)item.Tag;

                if (File.Exists(info.LogFilePath))
                {
                    if (File.Exists(info.DictionaryPath))
                    {
                        LoadDictionaryOverride(info.DictionaryPath);
                    }
                    else
                    {
                        SetStandardDictionary();
                    }

                    LoadLogFile(info.LogFilePath);
                }
                else
                {
                    MessageBox.Show("Unable to locate file, removing from MRU list.");
                    XMLAppSettings<ViewerSettings>.Default.RemoveMRU(info.LogFilePath, info.DictionaryPath);
                    XMLAppSettings<ViewerSettings>.Default.Save();

                    UpdateMRUMenu();
                }
            }
        }
        #endregion

        // Keyboard and menu handlers
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // F5 and Ctrl+O are also the menu items' shortcut keys. Returning true before reaching
            // the base class means each key press is handled once, here. Ctrl+R reloads as well.
            if (keyData == Keys.F5 || keyData == (Keys.R | Keys.Control))
            {
                ReloadLogFile();
                return true;
            }
            if (keyData == (Keys.O | Keys.Control))
            {
                SelectAndLoadLog();
                return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// No filter is set, so any file can be picked; an unparsable one is reported by
        /// LoadDictionaryOverride.
        /// </summary>
        private void tsLoadCustomFIXDictionary_Click(object in_sender, EventArgs in_args)
        {
            OpenFileDialog dlg = new OpenFileDialog();

            dlg.Title = "Select FIX Dictionary XML";
            dlg.InitialDirectory = XMLAppSettings<ViewerSettings>.Default.m_lastDictionaryFolder;

            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                ChangeFIXDictionary(dlg.FileName);
            }
        }

        private void tsConvertLogMenuItem_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();

            dlg.Title = "Select Log File";
            dlg.Filter = "dranoLio FIX Binary Log Files (.fbl)|*.fbl";
            dlg.InitialDirectory = XMLAppSettings<ViewerSettings>.Default.m_lastLogFileFolder;

            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                // The output sits next to the input with its extension swapped, for example
                // "run.fbl" becomes "run.log".
                string outFile = Path.ChangeExtension(dlg.FileName, ".log");

                using (WorkerWindow window = new WorkerWindow())
                {
                    window.Text = "Converting " + dlg.FileName;
                    window.LabelText = "Output file " + outFile;
                    // The conversion runs inside a modal progress window, and the success message
                    // appears after Run returns.
                    window.Run(this, new ConvertLogWorker(dlg.FileName, outFile));
                    MessageBox.Show("Conversion OK. " + outFile);
                }
            }
        }

        /// <summary>
        /// Background job for the progress window that converts a binary log to text with no time
        /// offset, passing itself to the converter for progress reporting. It holds only two paths,
        /// so Dispose does nothing.
        /// </summary>
        private class ConvertLogWorker : WorkerWindow.Worker
        {
            private readonly string m_inputFilePath;
            private readonly string m_outputFilePath;

            public ConvertLogWorker(string in_inputFilePath, string in_outputFilePath)
            {
                m_inputFilePath = in_inputFilePath;
                m_outputFilePath = in_outputFilePath;
            }

            public override void Dispose()
            {
                return;
            }

            public override void Run()
            {
                TimeSpan windowsTicksTimeSpanOffset = FIXUtil.TIMESPAN_ZERO_MS;

                LogUtil.ConvertLog(m_inputFilePath, m_outputFilePath, windowsTicksTimeSpanOffset, this);
            }
        }

        private void tsMergeLogMenuItem_Click(object in_sender, EventArgs in_args)
        {
            MergeWindow mergeWnd = new MergeWindow();
            mergeWnd.ShowDialog(this);
        }

        private void tsUseStandardFIXDictionary_Click(object in_sender, EventArgs in_args)
        {
            // An empty path tells ChangeFIXDictionary to go back to the standard dictionary.
            ChangeFIXDictionary("");
        }

        private void ChangeFIXDictionary(string in_newDictionaryPath)
        {
            if (!string.IsNullOrEmpty(in_newDictionaryPath))
            {
                XMLAppSettings<ViewerSettings>.Default.m_lastDictionaryFolder = Path.GetDirectoryName(in_newDictionaryPath);
                LoadDictionaryOverride(in_newDictionaryPath);
            }
            else
            {
                SetStandardDictionary();
            }

            // With a log on screen, its recent-files entry is re-paired with the new dictionary
            // and the log is reloaded, so the display, search and range all use the new
            // dictionary. The closing Save also keeps the last dictionary folder when no log is
            // loaded.
            if (!string.IsNullOrEmpty(m_logWindow.DisplayedLogFilePath))
            {
                XMLAppSettings<ViewerSettings>.Default.UpdateMRU(m_logWindow.DisplayedLogFilePath, m_dictionaryOverridePath);
                UpdateMRUMenu();
                m_logWindow.LoadLogFile(m_logWindow.DisplayedLogFilePath, m_dictionaryOverride);
                m_searchHandler.SetSearchTarget(m_logWindow.DisplayedLogFilePath, m_dictionaryOverride);
                TargetDataStore();
            }

            XMLAppSettings<ViewerSettings>.Default.Save();
        }

        /// <summary>
        /// If the file cannot be parsed, the error is shown and the method returns before any field
        /// changes, so the previous dictionary stays in effect.
        /// </summary>
        private void LoadDictionaryOverride(string in_dictionaryPath)
        {
            DataDictionary QFDataDict;
            try
            {
                QFDataDict = new DataDictionary(in_dictionaryPath);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, "Error loading dictionary", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            m_dictionaryOverride = new FIXDictionary(QFDataDict);
            m_dictionaryOverridePath = in_dictionaryPath;
            m_tsDictionaryTextBox.Text = in_dictionaryPath;
            m_tsUseStandardFIXDictionary.Enabled = true;
        }

        /// <summary>
        /// The "Use Standard" button is disabled because there is nothing to reset to.
        /// </summary>
        private void SetStandardDictionary()
        {
            m_dictionaryOverridePath = "";
            m_dictionaryOverride = null;
            m_tsDictionaryTextBox.Text = "- Standard FIX Dictionary -";
            m_tsUseStandardFIXDictionary.Enabled = false;
        }

        /// <summary>
        /// Exports the messages in the current time range as text. A new stream is opened on the
        /// displayed file, positioned at the range's first message using the loaded store's
        /// metadata, and then read forward message by message. The suggested file name replaces
        /// colons in the timestamps with apostrophes, because Windows file names cannot contain
        /// colons.
        /// </summary>
        private void ExportRange_Click(object in_sender, EventArgs in_args)
        {
            var loadedDataStore = m_logWindow.MessageDataStore;

            if (loadedDataStore != null)
            {
                using (var dlg = new SaveFileDialog 
                    {
                        Title = "Save Range " + m_rangeHandler.StartTime + " to " + m_rangeHandler.EndTime,
                        Filter = "Text File (*.txt)|*.txt|Log File (*.log)|*.log",
                        InitialDirectory = Path.GetDirectoryName(m_logWindow.DisplayedLogFilePath),
                        FileName = (Path.GetFileNameWithoutExtension(m_logWindow.DisplayedLogFilePath) + "_" + 
                            FIXUtil.DateTimeToFIXTimestampUTCString(m_rangeHandler.StartTime) + "_to_" + 
                            FIXUtil.DateTimeToFIXTimestampUTCString(m_rangeHandler.EndTime) + ".txt").Replace(":", "'")
                    }
                )
                {
                    if (dlg.ShowDialog(this) == DialogResult.OK)
                    {
                        // The range is given as the index of its first message in the source file
                        // and a message count, both from the store's current filter.
                        int fileIndex = loadedDataStore.FilterRangeStartIndex;
                        int messageCount = loadedDataStore.FilterRangeLength;
                        
                        using (StreamWriter writer = new StreamWriter(dlg.FileName, false))
                        using (FIXSequentialMessageStream exportStream = FIXSequentialMessageStream.AllocateStream(m_logWindow.DisplayedLogFilePath))
                        {
                            exportStream.SeekToMessage(fileIndex, loadedDataStore.MessageStream.Metadata);

                            using (var window = new WorkerWindow 
                                { 
                                    Text = "Exporting " + m_rangeHandler.StartTime + " to " + m_rangeHandler.EndTime,
                                    LabelText = "Output file " + dlg.FileName
                                }
                            )
                            {
                                window.Run(this, (IProgress progress) =>
                                    {
                                        for (int i = 0; i < messageCount; i++)
                                        {
                                            LogUtil.WriteTextLogMessage(exportStream.ReadMessage(), exportStream.TimestampType, writer);
                                            // The multiply is done in long to avoid int overflow
                                            // on large logs. For example, i = 50 and a count of
                                            // 200 gives 25. The last pass reports just under 100.
                                            progress.Progress = (int)(((long)100 * i) / messageCount);
                                        }
                                    });
                                MessageBox.Show("Exported OK. " + dlg.FileName);
                            }
                        }
                    }
                }
            }
        }

        private void SearchHandler_JumpToMessage(object in_sender, JumpToMessageEventArgs in_args)
        {
            // Moves the log view to the message at the given index in the source file, as reported
            // by the search event.
            m_logWindow.JumpToMessage(in_args.SourceFileMessageIndex);
        }

        #endregion
    }
}
