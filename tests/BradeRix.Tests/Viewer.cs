using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ElraTec;
using ElraTec.Tests;

namespace BradeRix.Tests
{
    /// <summary>A MainWindow (never shown, so its licence check does not run) and the logs it is given.</summary>
    public sealed class Viewer : IDisposable
    {
        public static readonly DateTime Start = LogFiles.Start;

        public readonly LogFiles Files = new LogFiles();
        public readonly MainWindow Window;

        public Viewer()
        {
            ViewerSettings settings = XMLAppSettings<ViewerSettings>.Default;
            settings.MRULogFiles.Clear();
            settings.MRUSearchTerms.Clear();
            // The file dialogs open here (a folder that is gone would make them ask first).
            settings.m_lastLogFileFolder = settings.m_lastDictionaryFolder = Files.Folder;
            Window = new MainWindow();
            Window.Size = new System.Drawing.Size(1200, 700);
            Window.CreateControl();
        }

        public void Dispose()
        {
            Window.Dispose();
            Files.Dispose();
        }

        /// <summary>The log's orders: stamped 3 ms after sending, finished 3 ms after the stamp (latency 6 ms).</summary>
        public static IEnumerable<LogFiles.Record> Orders(int in_count, int in_first = 0) { return LogFiles.Orders(in_count, 3, in_first); }

        public string Binary(string in_name, int in_count) { return Files.WriteBinary(in_name, 2, Orders(in_count)); }

        public string Text(string in_name, int in_count) { return Files.WriteText(in_name, Orders(in_count).Select(LogFiles.TextLine)); }

        public object Call(string in_method, params object[] in_args) { return Ui.Call(Window, in_method, in_args); }

        public T Field<T>(string in_name) { return (T)Ui.Field(Window, in_name); }

        public MessageStoreFIXLogWindow LogWindow { get { return Field<MessageStoreFIXLogWindow>("m_logWindow"); } }

        public DataGridView Grid { get { return (DataGridView)Ui.Field(LogWindow, "m_messageLog"); } }

        public bool Load(string in_path) { return (bool)Call("LoadLogFile", in_path); }

        /// <summary>The grid's cell of row in_row in the column bound to in_property.</summary>
        public string Cell(int in_row, string in_property)
        {
            DataGridViewColumn column = Grid.Columns.Cast<DataGridViewColumn>().First(c => c.DataPropertyName == in_property);
            return (string)Grid.Rows[in_row].Cells[column.Index].Value;
        }
    }
}
