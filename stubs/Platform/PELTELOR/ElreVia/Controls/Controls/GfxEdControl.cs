// Stand-in for the IDE platform: the graphics editor control. A scrolled, zoomed canvas of cells that
// it paints (below the cells, the cells, above them, an overlay), selects and focuses with the mouse
// and the arrow keys, and sizes to its cells.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace PELTELOR.ElreVia.Controls.Controls
{
    public class GfxEdControl : ScrollableControl
    {
        private readonly List<GfxCell> _selectedCells = new List<GfxCell>();
        private float _fZoomFactor = 1f;
        private Size _canvasSize = new Size(32, 32);
        private Size _minimumCanvasSize;
        private bool _bAutoUpdateCanvasSize = true;
        private GfxCell _focusedCell;
        private int _nUpdateCount;
        private int _nMultiSelectionCount;
        private bool _bSelectionChangedPending;
        private GfxCell[] _danglingCells;
        private Point _danglingOffset;
        private Point? _rubberbandStart;
        private Point _rubberbandEnd;

        public GfxEdControl()
        {
            Cells = new GfxCellCollection(null, this);
            AutoScroll = true;
            DoubleBuffered = true;
            SetStyle(ControlStyles.Selectable | ControlStyles.ResizeRedraw, true);
        }

        public GfxCellCollection Cells { get; }

        public IEnumerable<GfxCell> SelectedCells
        {
            get { return _selectedCells.ToArray(); }
        }

        public GfxCell FocusedCell
        {
            get { return _focusedCell; }
            set
            {
                if (_focusedCell == value)
                    return;
                _focusedCell = value;
                FocusChanged?.Invoke(this, EventArgs.Empty);
                Invalidate();
            }
        }

        public float ZoomFactor
        {
            get { return _fZoomFactor; }
            set
            {
                if (value <= 0 || value == _fZoomFactor)
                    return;
                _fZoomFactor = value;
                UpdateScrollSize();
                ZoomFactorChanged?.Invoke(this, EventArgs.Empty);
                Invalidate();
            }
        }

        public bool ZoomButtonVisible { get; set; }

        public Point CenterPoint { get; set; }

        public MouseTool MouseTool { get; set; }

        /// <summary>Decides whether a cell may be selected; null lets every cell that allows it be selected.</summary>
        public Predicate<GfxCell> CellSelectionHandler { get; set; }

        public NeighborCellHandler NeighborCellHandler { get; set; }

        /// <summary>When set, no rubber band line is drawn.</summary>
        public bool OppressRubberline { get; set; }

        /// <summary>A part of the control (in control coordinates) whose mouse clicks select no cell.</summary>
        public Rectangle? FilterRect { get; set; }

        public DanglingCellsArea DanglingCellsArea { get; set; }

        public bool AutoUpdateCanvasSize
        {
            get { return _bAutoUpdateCanvasSize; }
            set
            {
                _bAutoUpdateCanvasSize = value;
                UpdateCanvasSize();
            }
        }

        public Size CanvasSize
        {
            get { return _canvasSize; }
            set
            {
                _canvasSize = value;
                UpdateScrollSize();
            }
        }

        public Size MinimumCanvasSize
        {
            get { return _minimumCanvasSize; }
            set
            {
                _minimumCanvasSize = value;
                UpdateCanvasSize();
            }
        }

        public event PaintEventHandler AdditionalPaintBelow;

        public event PaintEventHandler AdditionalPaint;

        public event PaintEventHandler PaintOverlay;

        public event EventHandler SelectionChanged;

        public event EventHandler FocusChanged;

        public event EventHandler ZoomFactorChanged;

        public event EventHandler<GfxCellEventArgs> CellAdded;

        public event EventHandler<GfxCellEventArgs> CellChanged;

        public event EventHandler<GfxCellEventArgs> CellRemoved;

        #region Coordinates

        public Point PointToCanvas(Point pointControl)
        {
            return new Point((int)((pointControl.X - AutoScrollPosition.X) / _fZoomFactor), (int)((pointControl.Y - AutoScrollPosition.Y) / _fZoomFactor));
        }

        public Point PointToControl(Point pointCanvas)
        {
            return new Point((int)(pointCanvas.X * _fZoomFactor) + AutoScrollPosition.X, (int)(pointCanvas.Y * _fZoomFactor) + AutoScrollPosition.Y);
        }

        public Rectangle RectangleToCanvas(Rectangle rectControl)
        {
            Point location = PointToCanvas(rectControl.Location);
            return new Rectangle(location, new Size((int)(rectControl.Width / _fZoomFactor), (int)(rectControl.Height / _fZoomFactor)));
        }

        public Rectangle RectangleToControl(Rectangle rectCanvas)
        {
            Point location = PointToControl(rectCanvas.Location);
            return new Rectangle(location, new Size((int)(rectCanvas.Width * _fZoomFactor), (int)(rectCanvas.Height * _fZoomFactor)));
        }

        #endregion

        #region Cells

        /// <summary>The deepest cell at the canvas point, or null.</summary>
        public GfxCell GetCellAt(Point pointCanvas)
        {
            for (int i = Cells.Count - 1; i >= 0; i--)
            {
                GfxCell hit = Cells[i].HitTest(pointCanvas);
                if (hit != null)
                    return hit;
            }
            return null;
        }

        internal void OnCellAdded(GfxCell cell)
        {
            CellAdded?.Invoke(this, new GfxCellEventArgs(cell));
            UpdateCanvasSize();
        }

        internal void OnCellRemoved(GfxCell cell)
        {
            foreach (GfxCell removed in Descendants(cell).Where(c => _selectedCells.Contains(c)).ToList())
                removed.Selected = false;
            if (_focusedCell != null && Descendants(cell).Contains(_focusedCell))
                FocusedCell = null;
            CellRemoved?.Invoke(this, new GfxCellEventArgs(cell));
            UpdateCanvasSize();
        }

        internal void OnCellChanged(GfxCell cell)
        {
            CellChanged?.Invoke(this, new GfxCellEventArgs(cell));
            if (_nUpdateCount == 0)
            {
                UpdateCanvasSize();
                Invalidate();
            }
        }

        internal void OnCellSelectionChanged(GfxCell cell)
        {
            if (cell.Selected)
            {
                if (!_selectedCells.Contains(cell))
                    _selectedCells.Add(cell);
            }
            else
                _selectedCells.Remove(cell);
            if (_nMultiSelectionCount > 0)
                _bSelectionChangedPending = true;
            else
                SelectionChanged?.Invoke(this, EventArgs.Empty);
            Invalidate();
        }

        private static IEnumerable<GfxCell> Descendants(GfxCell cell)
        {
            yield return cell;
            foreach (GfxCell child in cell.Cells)
                foreach (GfxCell d in Descendants(child))
                    yield return d;
        }

        public void DeselectAll()
        {
            BeginMultiSelection();
            foreach (GfxCell cell in _selectedCells.ToList())
                cell.Selected = false;
            EndMultiSelection();
        }

        /// <summary>Selection changes until the matching end are reported as one.</summary>
        public void BeginMultiSelection()
        {
            _nMultiSelectionCount++;
        }

        public void EndMultiSelection()
        {
            if (_nMultiSelectionCount > 0 && --_nMultiSelectionCount == 0 && _bSelectionChangedPending)
            {
                _bSelectionChangedPending = false;
                SelectionChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public void BeginUpdate()
        {
            _nUpdateCount++;
        }

        public void EndUpdate()
        {
            if (_nUpdateCount > 0 && --_nUpdateCount == 0)
            {
                UpdateCanvasSize();
                Invalidate();
            }
        }

        public void Repaint()
        {
            Invalidate();
            Update();
        }

        /// <summary>Scrolls so that the cell is in view.</summary>
        public void EnsureVisible(GfxCell cell)
        {
            if (cell != null)
                EnsureVisible(cell.AbsoluteBounds);
        }

        /// <summary>Scrolls so that the cells are in view (as far as they fit).</summary>
        public void EnsureVisible(GfxCell[] cells)
        {
            if (cells != null && cells.Length > 0)
                EnsureVisible(cells.Select(c => c.AbsoluteBounds).Aggregate(Rectangle.Union));
        }

        private void EnsureVisible(Rectangle rectCanvas)
        {
            Rectangle rect = RectangleToControl(rectCanvas);
            if (ClientRectangle.Contains(rect))
                return;
            Point scroll = new Point(-AutoScrollPosition.X, -AutoScrollPosition.Y);
            if (rect.Left < 0 || rect.Right > ClientSize.Width)
                scroll.X += rect.Left - Math.Max(0, (ClientSize.Width - rect.Width) / 2);
            if (rect.Top < 0 || rect.Bottom > ClientSize.Height)
                scroll.Y += rect.Top - Math.Max(0, (ClientSize.Height - rect.Height) / 2);
            AutoScrollPosition = new Point(Math.Max(0, scroll.X), Math.Max(0, scroll.Y));
        }

        /// <summary>
        /// Shows the cells following the mouse at the canvas point (they are dropped there); null
        /// ends it. False when the cells would leave a confining dangling cells area.
        /// </summary>
        public bool SetDanglingCells(GfxCell[] cells, Point pointCanvas)
        {
            if (cells != null && DanglingCellsArea != null && DanglingCellsArea.Confine)
            {
                foreach (GfxCell cell in cells)
                {
                    Rectangle rect = cell.Bounds;
                    rect.Offset(pointCanvas);
                    if (!DanglingCellsArea.Rectangle.Contains(rect))
                        return false;
                }
            }
            _danglingCells = cells;
            _danglingOffset = pointCanvas;
            Invalidate();
            return true;
        }

        /// <summary>Draws a line from the start to the end (canvas points) above the cells, until the next call.</summary>
        public void DrawRubberbandLine(Point start, Point end)
        {
            _rubberbandStart = start;
            _rubberbandEnd = end;
            Invalidate();
        }

        private void UpdateCanvasSize()
        {
            if (!_bAutoUpdateCanvasSize || _nUpdateCount > 0)
                return;
            Size size = _minimumCanvasSize;
            foreach (GfxCell cell in Cells)
            {
                Rectangle rect = cell.AbsoluteBounds;
                size = new Size(Math.Max(size.Width, rect.Right + 32), Math.Max(size.Height, rect.Bottom + 32));
            }
            CanvasSize = size;
        }

        private void UpdateScrollSize()
        {
            AutoScrollMinSize = new Size((int)(_canvasSize.Width * _fZoomFactor), (int)(_canvasSize.Height * _fZoomFactor));
        }

        #endregion

        #region Painting

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            GraphicsState state = g.Save();
            g.TranslateTransform(AutoScrollPosition.X, AutoScrollPosition.Y);
            g.ScaleTransform(_fZoomFactor, _fZoomFactor);
            Rectangle clip = RectangleToCanvas(e.ClipRectangle);
            PaintCanvas(g, clip);
            if (_danglingCells != null)
            {
                g.TranslateTransform(_danglingOffset.X, _danglingOffset.Y);
                foreach (GfxCell cell in _danglingCells)
                    cell.Paint(g, clip);
                g.TranslateTransform(-_danglingOffset.X, -_danglingOffset.Y);
            }
            if (_rubberbandStart != null && !OppressRubberline)
            {
                using (Pen pen = new Pen(SystemColors.WindowText) { DashStyle = DashStyle.Dot })
                    g.DrawLine(pen, _rubberbandStart.Value, _rubberbandEnd);
            }
            PaintOverlay?.Invoke(this, new PaintEventArgs(g, clip));
            g.Restore(state);
        }

        private void PaintCanvas(Graphics g, Rectangle clipCanvas)
        {
            AdditionalPaintBelow?.Invoke(this, new PaintEventArgs(g, clipCanvas));
            foreach (GfxCell cell in Cells)
                cell.Paint(g, clipCanvas);
            if (_focusedCell != null && _focusedCell.Visible)
                ControlPaint.DrawFocusRectangle(g, _focusedCell.AbsoluteBounds);
            AdditionalPaint?.Invoke(this, new PaintEventArgs(g, clipCanvas));
        }

        /// <summary>Paints the whole canvas, unscrolled and unzoomed, for printing.</summary>
        public void Print(PaintEventArgs e)
        {
            PaintCanvas(e.Graphics, new Rectangle(Point.Empty, _canvasSize));
        }

        #endregion

        #region Mouse and keys

        protected override void OnMouseDown(MouseEventArgs e)
        {
            Focus();
            if (e.Button == MouseButtons.Left && !(FilterRect != null && FilterRect.Value.Contains(e.Location)))
            {
                GfxCell cell = GetCellAt(PointToCanvas(e.Location));
                while (cell != null && !cell.UserCanSelect)
                    cell = cell.Parent;
                bool bAdd = (ModifierKeys & Keys.Control) != 0;
                BeginMultiSelection();
                if (!bAdd && (cell == null || !cell.Selected))
                    DeselectAll();
                if (cell != null && (CellSelectionHandler == null || CellSelectionHandler(cell)))
                {
                    cell.Selected = !bAdd || !cell.Selected;
                    FocusedCell = cell;
                }
                EndMultiSelection();
            }
            base.OnMouseDown(e);
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            GetCellAt(PointToCanvas(e.Location))?.RaiseClick();
            base.OnMouseClick(e);
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            GetCellAt(PointToCanvas(e.Location))?.RaiseDoubleClick();
            base.OnMouseDoubleClick(e);
        }

        protected override bool IsInputKey(Keys keyData)
        {
            switch (keyData & Keys.KeyCode)
            {
                case Keys.Left:
                case Keys.Right:
                case Keys.Up:
                case Keys.Down:
                    return true;
            }
            return base.IsInputKey(keyData);
        }

        /// <summary>The arrow keys move the focus to the neighbor cell (the handler's, else the cell's own).</summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.Handled || _focusedCell == null)
                return;
            GfxDirection direction;
            switch (e.KeyCode)
            {
                case Keys.Left: direction = GfxDirection.Left; break;
                case Keys.Right: direction = GfxDirection.Right; break;
                case Keys.Up: direction = GfxDirection.Up; break;
                case Keys.Down: direction = GfxDirection.Down; break;
                default: return;
            }
            bool bAlternative = e.Control;
            GfxCell next = NeighborCellHandler != null ? NeighborCellHandler(_focusedCell, direction, bAlternative) : null;
            next = next ?? _focusedCell.GetNeighborCell(direction, bAlternative);
            if (next != null)
            {
                BeginMultiSelection();
                DeselectAll();
                next.Selected = true;
                EndMultiSelection();
                FocusedCell = next;
                EnsureVisible(next);
                e.Handled = true;
            }
        }

        #endregion
    }
}
