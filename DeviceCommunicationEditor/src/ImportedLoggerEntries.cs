/*
 * Holds log entries read back from an exported file and shows them in a list dialog.
 * ImportedLoggerEntries carries the text fields as read and maps the severity word to LogSeverity.
 * The dialog takes the entries through the read-only interface and adds one row per entry.
 */
using System;
using System.Windows.Forms;
using PELTELOR.ElreVia.Core.Online;

namespace PELTELOR.ElreVia.DeviceCommunicationEditor
{
    /// <summary>A log entry read back from an exported file.</summary>
    internal interface IImportedLoggerEntries
    {
        string Component { get; }
        string Info { get; }
        string TimeStamp { get; }
        LogSeverity Severity { get; }
    }

    internal class ImportedLoggerEntries : IImportedLoggerEntries
    {
        public string Component { get; set; }

        public string Info { get; set; }

        public string TimeStamp { get; set; }

        public LogSeverity Severity { get; private set; }

        /// <summary>The severity as the export writes it ("error", "warning", ...); another word is an information.</summary>
        internal void SetSeverity(string stSeverity)
        {
            LogSeverity severity;
            // Matching ignores case, so "error" and "Error" both parse; null, empty and unknown
            // words give Information, while a numeric string parses to that number.
            Severity = Enum.TryParse(stSeverity, true, out severity) ? severity : LogSeverity.Information;
        }
    }

    /// <summary>Shows the entries of an imported log file.</summary>
    internal class ImportedLoggerEntriesDialog : Form
    {
        private readonly ListView _list = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true };

        internal ImportedLoggerEntriesDialog(string stLoggerName, IImportedLoggerEntries[] entries, Guid plcGuid)
        {
            Text = stLoggerName;
            Width = 700;
            Height = 400;
            StartPosition = FormStartPosition.CenterParent;
            _list.Columns.Add(Strings.ColumnSeverity, 90);
            _list.Columns.Add(Strings.ColumnTimeStamp, 180);
            _list.Columns.Add(Strings.ColumnDescription, 300);
            _list.Columns.Add(Strings.ColumnComponent, 110);
            // The cells follow the column order: severity, time stamp, description, component.
            foreach (IImportedLoggerEntries entry in entries)
                _list.Items.Add(new ListViewItem(new[] { entry.Severity.ToString(), entry.TimeStamp, entry.Info, entry.Component }));
            Controls.Add(_list);
        }

        internal ListView List => _list;
    }
}
