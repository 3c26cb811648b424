// Stand-in for the IDE platform: the tree table view. A list view in details mode that shows the
// nodes of an ITreeTableModel as rows (children indented under expanded nodes, "+"/"-" before nodes
// with children; a click on it expands or collapses), follows the model's changes, and edits a cell
// with its column's editor on a double click or F2 when the node allows it. The cells of a renderer
// that draws them itself (not a label renderer) are drawn by its DrawCell.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using PELTELOR.ElreVia.Controls.Collections;

namespace PELTELOR.ElreVia.Controls.Controls
{
    public class TreeTableView : ListView
    {
        private ITreeTableModel _model;
        private readonly HashSet<ITreeTableNode> _expanded = new HashSet<ITreeTableNode>();
        private readonly List<TreeTableViewNode> _rows = new List<TreeTableViewNode>();
        private readonly HashSet<ITreeTableNode> _removed = new HashSet<ITreeTableNode>();
        private readonly Dictionary<Image, int> _imageIndexes = new Dictionary<Image, int>();
        private Control _editControl;
        private TreeTableViewNode _editNode;
        private int _nEditColumn;
        private int _nUpdating;
        private bool _bChangedWhileUpdating;
        private int _nLastWidth;

        public TreeTableView()
        {
            View = System.Windows.Forms.View.Details;
            FullRowSelect = true;
            ShowItemToolTips = true;
            SmallImageList = new ImageList();
            _nLastWidth = ClientSize.Width;
            // The real view holds its rows in an inner control (Controls[0]), whose hit test its
            // callers ask; here the list view is the rows, and the inner control an empty stand-in.
            Controls.Add(new Control { Size = Size.Empty, Visible = false });
        }

        public event EventHandler SelectionChanged;

        /// <summary>Raised before a node's children are shown, so that they can be filled.</summary>
        public event EventHandler<TreeTableViewNodeEventArgs> Expanding;

        /// <summary>Raised before a cell is edited; a handler may cancel the edit.</summary>
        public event TreeTableViewEditEventHandler BeforeEdit;

        /// <summary>Raised once, when the view is first created.</summary>
        public event EventHandler Load;

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            EventHandler load = Load;
            Load = null;
            load?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Raised after an edited cell's value was taken into the model.</summary>
        public event TreeTableViewEditEventHandler AfterEditAccepted;

        /// <summary>Raised before a row is collapsed; a handler that cancels keeps it expanded.</summary>
        public event TreeTableViewCancelEventHandler BeforeCollapse;

        private List<ITreeTableNode> _storedExpanded;
        private List<ITreeTableNode> _storedSelected;

        /// <summary>Remembers the expanded rows, which RestoreExpandedNodes expands again (while the model is rebuilt, for example).</summary>
        public void StoreExpandedNodes()
        {
            _storedExpanded = _expanded.ToList();
        }

        public void RestoreExpandedNodes()
        {
            if (_storedExpanded == null)
                return;
            foreach (ITreeTableNode node in _storedExpanded)
                _expanded.Add(node);
            _storedExpanded = null;
            Refill();
        }

        /// <summary>Remembers the selected rows by their model nodes, which RestoreSelectedNodes selects again.</summary>
        public void StoreSelectedNodes()
        {
            _storedSelected = SelectedNodes.Cast<TreeTableViewNode>().Select(n => n.ModelNode).ToList();
        }

        public void RestoreSelectedNodes()
        {
            if (_storedSelected == null)
                return;
            foreach (ITreeTableNode node in _storedSelected)
            {
                TreeTableViewNode row = GetViewNode(node);
                if (row != null)
                    row.Selected = true;
            }
            _storedSelected = null;
        }

        /// <summary>The rows of the node's children: the rows one level deeper that follow it up to its next sibling.</summary>
        internal IEnumerable<TreeTableViewNode> ChildRows(TreeTableViewNode node)
        {
            RefillIfChanged();
            int nIndex = _rows.IndexOf(node);
            for (int i = nIndex + 1; nIndex >= 0 && i < _rows.Count && _rows[i].Level > node.Level; i++)
            {
                if (_rows[i].Level == node.Level + 1)
                    yield return _rows[i];
            }
        }

        internal bool IsEditing(TreeTableViewNode row, int nColumn) => _editControl != null && _editNode == row && _nEditColumn == nColumn;

        public bool DoNotShrinkColumnsAutomatically { get; set; }

        public bool ForceFocusOnClick { get; set; }

        public bool ImmediateEdit { get; set; }

        public int Indent { get; set; } = 20;

        public bool KeepColumnWidthsAdjusted { get; set; }

        public bool OpenEditOnDblClk { get; set; }

        public bool ReadOnly { get; set; }

        public bool ShowLines { get; set; }

        public bool ShowPlusMinus { get; set; }

        public bool ShowRootLines { get; set; }

        private readonly HashSet<int> _readOnlyColumns = new HashSet<int>();

        /// <summary>Whether the cells of the column may be edited (where their nodes allow it).</summary>
        public void SetColumnEditable(int nColumnIndex, bool bEditable)
        {
            if (bEditable)
                _readOnlyColumns.Remove(nColumnIndex);
            else
                _readOnlyColumns.Add(nColumnIndex);
        }

        /// <summary>After the user changed the width of a column.</summary>
        public new event EventHandler ColumnWidthChanged;

        /// <summary>The column's renderer if it draws its cells itself (icons and marks), else null.</summary>
        private ITreeTableViewRenderer DrawingRenderer(int nColumn) =>
            _model == null || nColumn >= _model.Columns.Count || _model.Columns[nColumn].Renderer is LabelTreeTableViewRenderer ? null : _model.Columns[nColumn].Renderer as ITreeTableViewRenderer;

        protected override void OnDrawColumnHeader(DrawListViewColumnHeaderEventArgs e) => e.DrawDefault = true;

        protected override void OnDrawItem(DrawListViewItemEventArgs e)
        {
        }

        /// <summary>A cell of a renderer that draws itself: the row's indent and "+"/"-" first, then the renderer in the rest of the cell.</summary>
        protected override void OnDrawSubItem(DrawListViewSubItemEventArgs e)
        {
            ITreeTableViewRenderer renderer = DrawingRenderer(e.ColumnIndex);
            if (e.ItemIndex < 0 || e.ItemIndex >= _rows.Count || renderer == null)
            {
                e.DrawDefault = true;
                return;
            }
            TreeTableViewNode row = _rows[e.ItemIndex];
            e.Graphics.FillRectangle(e.Item.Selected ? SystemBrushes.Highlight : SystemBrushes.Window, e.Bounds);
            int nOffset = 0;
            if (e.ColumnIndex == 0)
            {
                string stPrefix = Prefix(row);
                TextRenderer.DrawText(e.Graphics, stPrefix, Font, e.Bounds, ForeColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
                nOffset = TextRenderer.MeasureText(e.Graphics, stPrefix.Length == 0 ? " " : stPrefix, Font).Width;
            }
            e.Graphics.TranslateTransform(nOffset, 0);
            renderer.DrawCell(row, e.ColumnIndex, e.Graphics);
            e.Graphics.ResetTransform();
        }

        protected override void OnColumnWidthChanged(ColumnWidthChangedEventArgs e)
        {
            base.OnColumnWidthChanged(e);
            ColumnWidthChanged?.Invoke(this, e);
        }

        public ITreeTableModel Model
        {
            get { return _model; }
            set
            {
                if (_model != null)
                    _model.Changed -= OnModelChanged;
                _model = value;
                _expanded.Clear();
                _removed.Clear();
                Columns.Clear();
                if (_model != null)
                {
                    foreach (TreeTableColumn column in _model.Columns)
                        Columns.Add(column.Text, 120, column.Alignment);
                    _model.Changed += OnModelChanged;
                }
                Refill();
            }
        }

        /// <summary>The rows of the root nodes.</summary>
        public TreeTableViewNodeCollection Nodes
        {
            get
            {
                RefillIfChanged();
                return new TreeTableViewNodeCollection(_rows.Where(r => r.Level == 0));
            }
        }

        public SelectedTreeTableViewNodeCollection SelectedNodes =>
            new SelectedTreeTableViewNodeCollection(SelectedIndices.Cast<int>().Where(i => i < _rows.Count).Select(i => _rows[i]));

        /// <summary>Raised when a row is dragged with the mouse.</summary>
        public event TreeTableViewDragEventHandler NodeDrag;

        /// <summary>The first row in view (the first row where the list is not shown yet).</summary>
        public TreeTableViewNode TopNode
        {
            get { RefillIfChanged(); return TopItem == null ? _rows.FirstOrDefault() : _rows.FirstOrDefault(r => r.Item == TopItem); }
            set { if (value?.Item != null) TopItem = value.Item; }
        }

        /// <summary>The count of the model's root nodes, with all their descendants where bIncludeSubTrees.</summary>
        public int GetNodeCount(bool bIncludeSubTrees)
        {
            int Count(ITreeTableNode node) => Enumerable.Range(0, node.ChildCount).Sum(i => 1 + (bIncludeSubTrees ? Count(node.GetChild(i)) : 0));
            return _model?.Sentinel == null ? 0 : Count(_model.Sentinel);
        }

        /// <summary>The count of the rows shown (root nodes and the children of expanded nodes).</summary>
        public int VisibleRowCount
        {
            get { RefillIfChanged(); return _rows.Count; }
        }

        /// <summary>Shows the children of every node.</summary>
        public void ExpandAll()
        {
            RefillIfChanged();
            for (int i = 0; i < _rows.Count; i++)
                if (_rows[i].ModelNode.HasChildren && !_rows[i].Expanded)
                    _rows[i].Expanded = true;
        }

        /// <summary>The row below (+1) or above (-1) the row; null at either end.</summary>
        internal TreeTableViewNode GetNeighbour(TreeTableViewNode node, int iOffset)
        {
            int i = _rows.IndexOf(node) + iOffset;
            return i >= 0 && i < _rows.Count && _rows.IndexOf(node) >= 0 ? _rows[i] : null;
        }

        protected override void OnItemDrag(ItemDragEventArgs e)
        {
            base.OnItemDrag(e);
            TreeTableViewNode node = _rows.FirstOrDefault(r => r.Item == e.Item);
            if (node != null)
                NodeDrag?.Invoke(this, new TreeTableViewDragEventArgs(node, e.Button));
        }

        public ITreeTableNode GetModelNode(TreeTableViewNode node) => node?.ModelNode;

        public TreeTableViewNode GetViewNode(ITreeTableNode node)
        {
            RefillIfChanged();
            ExpandParents(node);
            return _rows.FirstOrDefault(r => r.ModelNode == node);
        }

        /// <summary>Fits the column to its cells (and its header, when asked).</summary>
        public void AdjustColumnWidth(int nColumnIndex, bool bIncludeHeader)
        {
            if (nColumnIndex >= 0 && nColumnIndex < Columns.Count)
                Columns[nColumnIndex].Width = bIncludeHeader ? -2 : -1;
        }

        public void DeselectAll()
        {
            foreach (ListViewItem item in Items)
                item.Selected = false;
        }

        public new void BeginUpdate()
        {
            _nUpdating++;
            base.BeginUpdate();
        }

        public new void EndUpdate()
        {
            _nUpdating--;
            base.EndUpdate();
            if (_nUpdating == 0)
                Refill();
        }

        /// <summary>Takes the node's row, and the rows below it, out of the view; the model keeps the node.</summary>
        internal void Remove(TreeTableViewNode node)
        {
            _removed.Add(node.ModelNode);
            if (_nUpdating == 0)
                Refill();
        }

        internal bool IsExpanded(ITreeTableNode node) => _expanded.Contains(node);

        internal void SetExpanded(TreeTableViewNode node, bool bExpanded)
        {
            if (bExpanded == _expanded.Contains(node.ModelNode))
                return;
            if (bExpanded)
            {
                Expanding?.Invoke(this, new TreeTableViewNodeEventArgs(node));
                _expanded.Add(node.ModelNode);
            }
            else
            {
                TreeTableViewCancelEventArgs collapsing = new TreeTableViewCancelEventArgs();
                BeforeCollapse?.Invoke(this, collapsing);
                if (collapsing.Cancel)
                    return;
                _expanded.Remove(node.ModelNode);
            }
            Refill();
        }

        private void ExpandParents(ITreeTableNode node)
        {
            bool bChanged = false;
            for (ITreeTableNode parent = node?.Parent; parent != null; parent = parent.Parent)
                bChanged |= _expanded.Add(parent);
            if (bChanged)
                Refill();
        }

        private void OnModelChanged(object sender, TreeTableModelEventArgs e)
        {
            if (IsDisposed)
                return;
            if (InvokeRequired)
                BeginInvoke(new Action(() => OnModelChanged(sender, e)));
            else if (_nUpdating == 0)
                Refill();
            else
                _bChangedWhileUpdating = true;
        }

        /// <summary>Between BeginUpdate and EndUpdate the rows follow the model only when they are asked for.</summary>
        private void RefillIfChanged()
        {
            if (_bChangedWhileUpdating)
                Refill();
        }

        /// <summary>Builds the rows anew from the model, keeping the selected nodes selected.</summary>
        private void Refill()
        {
            if (IsDisposed || Disposing)
                return;
            CancelEdit();
            OwnerDraw = _model != null && Enumerable.Range(0, _model.Columns.Count).Any(i => DrawingRenderer(i) != null);
            _bChangedWhileUpdating = false;
            HashSet<ITreeTableNode> selected = new HashSet<ITreeTableNode>(SelectedNodes.Select(n => n.ModelNode));
            base.BeginUpdate();
            Items.Clear();
            _rows.Clear();
            if (_model != null)
                AddRows(_model.Sentinel, 0);
            foreach (TreeTableViewNode row in _rows)
            {
                object[] values = row.CellValues;
                ListViewItem item = new ListViewItem(Prefix(row) + CellText(row, values.Length > 0 ? values[0] : null, 0));
                if (values.Length > 0 && values[0] is IconLabelTreeTableViewCellData data && data.Image != null)
                    item.ImageIndex = ImageIndex(data.Image);
                for (int i = 1; i < values.Length; i++)
                    item.SubItems.Add(CellText(row, values[i], i));
                row.Item = item;
                ApplyRendererStyle(row, item);
                Items.Add(item);
                item.Selected = selected.Contains(row.ModelNode);
            }
            base.EndUpdate();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            // The columns keep their shares of the width when the view is resized.
            if (_nLastWidth > 0 && ClientSize.Width > 0 && ClientSize.Width != _nLastWidth)
            {
                foreach (ColumnHeader column in Columns)
                    column.Width = Math.Max(20, column.Width * ClientSize.Width / _nLastWidth);
            }
            if (ClientSize.Width > 0)
                _nLastWidth = ClientSize.Width;
        }

        private void AddRows(ITreeTableNode parent, int nLevel)
        {
            for (int i = 0; i < parent.ChildCount; i++)
            {
                ITreeTableNode child = parent.GetChild(i);
                if (child == null || _removed.Contains(child))
                    continue;
                _rows.Add(new TreeTableViewNode(this, child, nLevel));
                if (_expanded.Contains(child))
                    AddRows(child, nLevel + 1);
            }
        }

        private string Prefix(TreeTableViewNode row)
        {
            string stIndent = new string(' ', row.Level * 4);
            if (!row.ModelNode.HasChildren)
                return stIndent;
            return stIndent + (_expanded.Contains(row.ModelNode) ? "- " : "+ ");
        }

        /// <summary>Each cell takes the colour and font style that its column's renderer gives; the row
        /// shows the first tool tip that a cell of its node has.</summary>
        private void ApplyRendererStyle(TreeTableViewNode row, ListViewItem item)
        {
            item.UseItemStyleForSubItems = false;
            if (row.ModelNode is ITreeTableNode2 node)
                item.ToolTipText = Enumerable.Range(0, _model.Columns.Count).Select(node.GetToolTipText).FirstOrDefault(t => !string.IsNullOrEmpty(t)) ?? string.Empty;
            for (int i = 0; i < item.SubItems.Count && i < _model.Columns.Count; i++)
            {
                if (_model.Columns[i].Renderer is LabelTreeTableViewRenderer renderer)
                {
                    item.SubItems[i].ForeColor = renderer.ForeColorOf(row, i);
                    FontStyle style = renderer.FontStyleOf(row, i);
                    if (style != FontStyle.Regular)
                        item.SubItems[i].Font = new Font(Font, style);
                }
            }
        }

        /// <summary>The cell's text as the column's renderer gives it (a renderer that draws its cells itself: its GetStringRepresentation).</summary>
        private string CellText(TreeTableViewNode row, object value, int nColumn)
        {
            return _model.Columns[nColumn].Renderer is ITreeTableViewRenderer renderer ? renderer.GetStringRepresentation(row, nColumn) ?? string.Empty : value?.ToString() ?? string.Empty;
        }

        private int ImageIndex(Image image)
        {
            if (SmallImageList == null)
            {
                // The owner took the list away (SmallImageList = null): the cells' images get a new one.
                SmallImageList = new ImageList();
                _imageIndexes.Clear();
            }
            if (!_imageIndexes.TryGetValue(image, out int nIndex))
            {
                nIndex = SmallImageList.Images.Count;
                SmallImageList.Images.Add(image);
                _imageIndexes[image] = nIndex;
            }
            return nIndex;
        }

        /// <summary>The row at the point of the client area, or null.</summary>
        public TreeTableViewNode GetNodeAt(int x, int y)
        {
            return RowAt(new Point(x, y), out int nColumn);
        }

        private TreeTableViewNode RowAt(Point point, out int nColumn)
        {
            nColumn = -1;
            ListViewHitTestInfo hit = HitTest(point);
            if (hit.Item == null)
                return null;
            nColumn = hit.SubItem != null ? hit.Item.SubItems.IndexOf(hit.SubItem) : 0;
            return _rows[hit.Item.Index];
        }

        private int _nFocusedColumn;

        /// <summary>The row that has the focus and the column last clicked in; null when no row has it.</summary>
        public TreeTableViewNode GetFocusedNode(out int nColumnIndex)
        {
            nColumnIndex = _nFocusedColumn;
            return FocusedItem == null || FocusedItem.Index >= _rows.Count ? null : _rows[FocusedItem.Index];
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            RowAt(e.Location, out _nFocusedColumn);
            base.OnMouseDown(e);
        }

        /// <summary>Draws the column's cells with the renderer given.</summary>
        public void SetColumnRenderer(int nColumnIndex, ITreeTableViewRenderer renderer)
        {
            _model.Columns[nColumnIndex].Renderer = renderer;
            Refill();
        }

        /// <summary>Fits the columns to their contents.</summary>
        public void PerformAutoScale()
        {
            AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
        }

        /// <summary>Whether the view follows the size of its rows (the stand-in sizes it by Size only).</summary>
        public AutoSizeMode AutoSizeMode { get; set; }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            SelectionChanged?.Invoke(this, e);
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            TreeTableViewNode row = RowAt(e.Location, out int nColumn);
            if (row != null && nColumn == 0 && row.ModelNode.HasChildren && e.X < row.Item.Bounds.Left + 40 + row.Level * 12)
                row.Expanded = !row.Expanded;
            base.OnMouseClick(e);
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            TreeTableViewNode row = RowAt(e.Location, out int nColumn);
            if (row != null)
                BeginEdit(row, nColumn);
            base.OnMouseDoubleClick(e);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            TreeTableViewNode row = SelectedNodes.FirstOrDefault();
            if (e.KeyCode == Keys.F2 && row != null)
                BeginEdit(row, FirstEditableColumn(row));
            else if (e.KeyCode == Keys.Right && row != null && row.ModelNode.HasChildren)
                row.Expanded = true;
            else if (e.KeyCode == Keys.Left && row != null)
                row.Expanded = false;
            base.OnKeyDown(e);
        }

        private int FirstEditableColumn(TreeTableViewNode row)
        {
            for (int i = 0; i < Columns.Count; i++)
                if (row.ModelNode.IsEditable(i))
                    return i;
            return -1;
        }

        /// <summary>Edits the cell as a double click on it does.</summary>
        public void BeginEdit(TreeTableViewNode row, int nColumn)
        {
            if (ReadOnly || _readOnlyColumns.Contains(nColumn) || nColumn < 0 || nColumn >= _model.Columns.Count || !row.ModelNode.IsEditable(nColumn))
                return;
            ITreeTableViewEditor editor = _model.Columns[nColumn].Editor;
            if (editor == null)
                return;
            TreeTableViewEditEventArgs e = new TreeTableViewEditEventArgs(row, nColumn);
            BeforeEdit?.Invoke(this, e);
            if (e.Cancel)
                return;
            bool bComplete = false;
            Control control = editor.BeginEdit(row, nColumn, '\0', ref bComplete);
            if (control == null)
                return;
            control.Tag = nColumn;
            _editControl = control;
            _editNode = row;
            _nEditColumn = nColumn;
            control.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Enter)
                    AcceptEdit();
                else if (e.KeyCode == Keys.Escape)
                    CancelEdit();
            };
            control.Leave += (s, e) => AcceptEdit();
            Controls.Add(control);
            control.Focus();
        }

        internal void EndEdit(TreeTableViewNode row, int nColumn, bool bCancel)
        {
            if (_editControl == null || _editNode != row || _nEditColumn != nColumn)
                return;
            if (bCancel)
                CancelEdit();
            else
                AcceptEdit();
        }

        private void AcceptEdit()
        {
            Control control = _editControl;
            if (control == null)
                return;
            _editControl = null;
            object value = _model.Columns[_nEditColumn].Editor.AcceptEdit(_editNode, control);
            Controls.Remove(control);
            control.Dispose();
            TreeTableViewNode node = _editNode;
            node.ModelNode.SetValue(_nEditColumn, value);
            Refill();
            AfterEditAccepted?.Invoke(this, new TreeTableViewEditEventArgs(GetViewNode(node.ModelNode), _nEditColumn));
        }

        private void CancelEdit()
        {
            Control control = _editControl;
            if (control == null)
                return;
            _editControl = null;
            Controls.Remove(control);
            control.Dispose();
        }

        /// <summary>Whether a double click opens or closes a node; a double click of this view only edits.</summary>
        public bool ToggleOnDblClk { get; set; }

        /// <summary>Whether the selection is restored after the model changed; this view keeps none.</summary>
        public bool AutoRestoreSelection { get; set; }

        /// <summary>Whether typing selects a row by its text; this view does not search.</summary>
        public bool NoSearchStrings { get; set; }

        /// <summary>Whether the selection shows only while the view has the focus.</summary>
        public bool OnlyWhenFocused { get; set; }

        /// <summary>Marks the column's header with the sort order (an arrow after its text).</summary>
        public void SetColumnHeaderSortOrderIcon(int nColumnIndex, SortOrder order)
        {
            if (nColumnIndex < 0 || nColumnIndex >= Columns.Count)
                return;
            string stText = Columns[nColumnIndex].Text.TrimEnd(' ', '\u25B2', '\u25BC');
            Columns[nColumnIndex].Text = order == SortOrder.Ascending ? stText + " \u25B2" : order == SortOrder.Descending ? stText + " \u25BC" : stText;
        }

        /// <summary>Shares the client width among the columns by the percentages.</summary>
        public void DistributeColumnWidths(int[] percentages)
        {
            for (int i = 0; i < percentages.Length && i < Columns.Count; i++)
                Columns[i].Width = ClientSize.Width * percentages[i] / 100;
        }

        /// <summary>Widens or narrows the last column so that the columns fill the client width.</summary>
        public void FitToControl(bool bWiden, bool bNarrow)
        {
            if (Columns.Count == 0)
                return;
            int nOthers = 0;
            for (int i = 0; i < Columns.Count - 1; i++)
                nOthers += Columns[i].Width;
            int nWidth = ClientSize.Width - nOthers;
            ColumnHeader last = Columns[Columns.Count - 1];
            if ((nWidth > last.Width && bWiden) || (nWidth < last.Width && bNarrow))
                last.Width = System.Math.Max(nWidth, 0);
        }
    }
}
