/*
 * Keeps the log entries read from a device and decides which of them appear as rows. Subclasses
 * start, stop and poll the logger and pass new nodes to AddEntries. Any change of entries,
 * component, severity switches or sort order runs Refill, which rebuilds all root rows from the
 * full entry list. Because rows are always rebuilt from _entries, the row that ShowError puts up
 * lasts only until the next Refill. Listeners learn of each rebuild through the begin and end
 * update events, followed by Inserted.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using PELTELOR.ElreVia.Controls.Controls;
using PELTELOR.ElreVia.Core.Online;

namespace PELTELOR.ElreVia.DeviceCommunicationEditor
{
    /// <summary>
    /// The rows of the log page: every entry read is kept; the rows shown are those of the selected
    /// component whose severity is switched on (debug entries are off at first, as the page's button),
    /// in the order of the sorted column (else as read).
    /// </summary>
    internal abstract class AbstractLoggerModel : AbstractTreeTableModel
    {
        /// <summary>
        /// Every entry read, in read order. Filtering and sorting never remove anything from it.
        /// </summary>
        private readonly List<AbstractLoggerNode> _entries = new List<AbstractLoggerNode>();
        /// <summary>
        /// Severities switched off. Any severity absent from the set is shown.
        /// </summary>
        private readonly HashSet<LogSeverity> _hidden = new HashSet<LogSeverity> { LogSeverity.Debug };
        /// <summary>
        /// Null shows the entries of every component.
        /// </summary>
        private AbstractCategory _component;
        /// <summary>
        /// -1 means unsorted, which keeps the read order.
        /// </summary>
        private int _nSortColumn = -1;
        private SortOrder _sortOrder = SortOrder.None;

        protected AbstractLoggerModel()
        {
            UnderlyingModel.AddColumn(Strings.ColumnSeverity, HorizontalAlignment.Left, IconLabelTreeTableViewRenderer.NormalString, null, true);
            UnderlyingModel.AddColumn(Strings.ColumnTimeStamp, HorizontalAlignment.Left, LabelTreeTableViewRenderer.NormalString, null, false);
            UnderlyingModel.AddColumn(Strings.ColumnDescription, HorizontalAlignment.Left, LabelTreeTableViewRenderer.NormalString, null, false);
            UnderlyingModel.AddColumn(Strings.ColumnComponent, HorizontalAlignment.Left, LabelTreeTableViewRenderer.NormalString, null, false);
        }

        public event EventHandler BeginUpdateTreeNodes;
        public event EventHandler EndUpdateTreeNodes;
        public event LoggerNamesUpdatedHandler LoggerNamesUpdated;
        public event ComponentHandler ComponentInfoAdded;
        public event ComponentHandler ComponentInfoChanged;
        public event EventHandler SeverityCounterChanged;
        public event EventHandler Disconnected;
        public event RemoveCategoryItems RemoveItems;
        public event TreeTableModelEventHandler Inserted;
        public event EventHandler EnableTimer;
        public event EventHandler LoggerConnectionStarted;
        public event EventHandler LoggerConnectionStopped;

        public abstract void StartLogger();

        public abstract void StopLogger();

        /// <summary>Called by the page's timer while the logger runs: reads what is new.</summary>
        public abstract void Timer();

        public int SortColumn => _nSortColumn;

        public SortOrder SortOrder => _sortOrder;

        public void SetComponent(AbstractCategory component)
        {
            _component = component;
            Refill();
        }

        public void SetVisibility(LogSeverity severity, bool bVisible)
        {
            if (bVisible)
                _hidden.Remove(severity);
            else
                _hidden.Add(severity);
            Refill();
        }

        /// <summary>The entries of that severity read so far (of every component).</summary>
        public int GetMessageCount(LogSeverity severity)
        {
            // Counts over all entries read, whatever the severity switches and component are, and
            // skips nodes that carry no logger entry.
            return _entries.OfType<ILoggerPageDataNode>().Count(node => node.LoggerEntry.GetSeverity() == severity);
        }

        public void Sort(int nColumn, SortOrder order)
        {
            // With SortOrder.None the column is dropped, so Refill goes back to read order
            // whatever column was passed.
            _nSortColumn = order == SortOrder.None ? -1 : nColumn;
            _sortOrder = order;
            Refill();
        }

        public virtual void Clear()
        {
            // RemoveItems fires before the rows are rebuilt empty, and then listeners are told
            // that the counts changed.
            _entries.Clear();
            RemoveItems?.Invoke(this, EventArgs.Empty);
            Refill();
            SeverityCounterChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>The rows shown, in the export format.</summary>
        public LoggerEntries GetLoggerEntries()
        {
            List<LoggerEntriesLoggerEntry> entries = new List<LoggerEntriesLoggerEntry>();
            // Walks the rows shown, so the export follows the current filter and sort.
            for (int i = 0; i < Sentinel.ChildCount; i++)
            {
                AbstractLoggerNode node = Sentinel.GetChild(i) as AbstractLoggerNode;
                // Rows without a logger entry, such as an error row, are left out. The timestamp
                // is written in the round-trip "o" format. The value is the description followed
                // by one line per child row, and a child that is not a logger node adds an empty
                // line.
                if (node is ILoggerPageDataNode)
                    entries.Add(new LoggerEntriesLoggerEntry
                    {
                        severity = node.Severity,
                        component = node.ComponentName,
                        timestamp = node.TimeStamp.ToString("o"),
                        infoId = ((ILoggerPageDataNode)node).LoggerEntry.InfoID.ToString(),
                        Value = string.Join("\n", new[] { node.Description }.Concat(ChildDescriptions((ITreeTableNode)node)))
                    });
            }
            return new LoggerEntries { Logger = new LoggerEntriesLogger { name = LoggerName, Entry = entries.ToArray() } };
        }

        protected abstract string LoggerName { get; }

        protected void AddEntries(IEnumerable<AbstractLoggerNode> nodes)
        {
            // New nodes are appended after those already read, and then all rows are rebuilt.
            _entries.AddRange(nodes);
            Refill();
            SeverityCounterChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Shows only that row, in place of the entries (a connection error, for example).</summary>
        protected void ShowError(LoggerErrorNode errorNode)
        {
            BeginUpdateTreeNodes?.Invoke(this, EventArgs.Empty);
            // Only the shown rows are replaced, and _entries still keeps every entry read.
            UnderlyingModel.ClearRootNodes();
            UnderlyingModel.AddRootNode(errorNode);
            EndUpdateTreeNodes?.Invoke(this, EventArgs.Empty);
            Inserted?.Invoke(this, new TreeTableModelEventArgs(null, 0, errorNode));
        }

        protected void RaiseComponentInfoAdded(AbstractCategory component) => ComponentInfoAdded?.Invoke(this, new ComponentEventArgs(component));

        protected void RaiseComponentInfoChanged(AbstractCategory component) => ComponentInfoChanged?.Invoke(this, new ComponentEventArgs(component));

        protected void RaiseLoggerNamesUpdated(LoggerInfo[] loggers, LoggerInfo current) => LoggerNamesUpdated?.Invoke(this, new LoggerUpdatedEventArgs(loggers, current));

        protected void RaiseDisconnected() => Disconnected?.Invoke(this, EventArgs.Empty);

        protected void RaiseEnableTimer() => EnableTimer?.Invoke(this, EventArgs.Empty);

        protected void RaiseConnectionStarted() => LoggerConnectionStarted?.Invoke(this, EventArgs.Empty);

        protected void RaiseConnectionStopped() => LoggerConnectionStopped?.Invoke(this, EventArgs.Empty);

        /// <summary>Whether the row belongs to the view (severity and component), before the page's filter.</summary>
        protected virtual bool IsShown(AbstractLoggerNode node)
        {
            ILoggerPageDataNode dataNode = node as ILoggerPageDataNode;
            // Rows that carry no logger entry are always shown.
            if (dataNode == null)
                return true;
            // With Debug in the hidden set, a debug entry is dropped even for the selected
            // component. An entry of another severity is kept only when no component is selected
            // or the component contains its CmpID.
            return !_hidden.Contains(dataNode.LoggerEntry.GetSeverity()) && (_component == null || _component.Contains(dataNode.LoggerEntry.CmpID));
        }

        private void Refill()
        {
            IEnumerable<AbstractLoggerNode> shown = _entries.Where(IsShown);
            if (_nSortColumn >= 0)
            {
                Func<AbstractLoggerNode, object> key = SortKey(_nSortColumn);
                // OrderBy and OrderByDescending are stable, so entries with equal keys keep their
                // read order.
                shown = _sortOrder == SortOrder.Descending ? shown.OrderByDescending(key) : shown.OrderBy(key);
            }
            BeginUpdateTreeNodes?.Invoke(this, EventArgs.Empty);
            UnderlyingModel.ClearRootNodes();
            foreach (AbstractLoggerNode node in shown.ToList())
                UnderlyingModel.AddRootNode((ITreeTableNode)node);
            EndUpdateTreeNodes?.Invoke(this, EventArgs.Empty);
            // The index is that of the last row, and with no rows shown it is -1.
            Inserted?.Invoke(this, new TreeTableModelEventArgs(null, Sentinel.ChildCount - 1, null));
        }

        private static Func<AbstractLoggerNode, object> SortKey(int nColumn)
        {
            switch (nColumn)
            {
                case AbstractLoggerNode.COLUMNINDEX_SEVERITY: return node => node.Severity;
                case AbstractLoggerNode.COLUMNINDEX_TIMESTAMP: return node => node.TimeStamp;
                case AbstractLoggerNode.COLUMNINDEX_DESCRIPTION: return node => node.Description;
                // The component column, and any other index, sort by component name.
                default: return node => node.ComponentName;
            }
        }

        private static IEnumerable<string> ChildDescriptions(ITreeTableNode node)
        {
            for (int i = 0; i < node.ChildCount; i++)
                yield return (node.GetChild(i) as AbstractLoggerNode)?.Description;
        }
    }
}
