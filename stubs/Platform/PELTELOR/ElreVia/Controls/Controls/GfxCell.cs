// Stand-in for the IDE platform: a cell of the graphics editor control, a rectangle (relative to its
// parent cell) that paints itself in three layers, holds child cells and can be selected and focused.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PELTELOR.ElreVia.Controls.Controls
{
    public class GfxCell : IGfxCell
    {
        private static readonly GfxCellAttributes s_defaultAttributes = CreateDefaultAttributes();

        private Rectangle _bounds;
        private string _stText = string.Empty;
        private bool _bLocalEnabled = true;
        private bool _bVisible = true;
        private bool _bSelected;
        private GfxCellAttributes _attributes;
        private GfxCell _parent;
        private GfxEdControl _control;

        public GfxCell()
        {
            Cells = new GfxCellCollection(this, null);
        }

        private static GfxCellAttributes CreateDefaultAttributes()
        {
            GfxCellAttributes attributes = new GfxCellAttributes();
            attributes.Define(StandardCellAttributes.FORE_COLOR, SystemColors.WindowText);
            attributes.Define(StandardCellAttributes.BACK_COLOR, SystemColors.Window);
            attributes.Define(StandardCellAttributes.FONT, SystemFonts.DefaultFont);
            return attributes;
        }

        public static GfxCellAttributes DefaultAttributes
        {
            get { return s_defaultAttributes; }
        }

        internal void SetParent(GfxCell parent, GfxEdControl control)
        {
            _parent = parent;
            _control = control;
        }

        public GfxCell Parent
        {
            get { return _parent; }
        }

        /// <summary>The control that shows the cell (through its top cell), or null.</summary>
        public GfxEdControl Control
        {
            get { return _parent != null ? _parent.Control : _control; }
        }

        public GfxCellCollection Cells { get; }

        public GfxCellAttributes Attributes
        {
            get { return _attributes ?? s_defaultAttributes; }
            set { _attributes = value; }
        }

        public Font Font
        {
            get { return Attributes.Get(StandardCellAttributes.FONT) as Font ?? Control?.Font ?? SystemFonts.DefaultFont; }
        }

        public Color ForeColor
        {
            get { return Attributes.Get(StandardCellAttributes.FORE_COLOR) as Color? ?? SystemColors.WindowText; }
        }

        public Color BackColor
        {
            get { return Attributes.Get(StandardCellAttributes.BACK_COLOR) as Color? ?? SystemColors.Window; }
        }

        /// <summary>The back color a shade darker, for frames and headers.</summary>
        public Color DarkBackColor
        {
            get { return ControlPaint.Dark(BackColor, 0.1f); }
        }

        public Color SelectedBackColor
        {
            get { return SystemColors.Highlight; }
        }

        public Color SelectedDarkBackColor
        {
            get { return ControlPaint.Dark(SystemColors.Highlight, 0.1f); }
        }

        public virtual Rectangle Bounds
        {
            get { return _bounds; }
            set
            {
                _bounds = value;
                Control?.OnCellChanged(this);
            }
        }

        public Point Location
        {
            get { return _bounds.Location; }
            set { Bounds = new Rectangle(value, _bounds.Size); }
        }

        public Size Size
        {
            get { return _bounds.Size; }
            set { Bounds = new Rectangle(_bounds.Location, value); }
        }

        public int Left
        {
            get { return _bounds.Left; }
        }

        public int Top
        {
            get { return _bounds.Top; }
        }

        public int Width
        {
            get { return _bounds.Width; }
        }

        public int Height
        {
            get { return _bounds.Height; }
        }

        public int Bottom
        {
            get { return _bounds.Bottom; }
        }

        /// <summary>The location on the canvas: the parents' locations added.</summary>
        public Point AbsoluteLocation
        {
            get
            {
                Point location = _bounds.Location;
                for (GfxCell parent = _parent; parent != null; parent = parent._parent)
                    location.Offset(parent._bounds.Location);
                return location;
            }
        }

        public Rectangle AbsoluteBounds
        {
            get { return new Rectangle(AbsoluteLocation, _bounds.Size); }
        }

        /// <summary>The part of the cell that it paints, in its own coordinates.</summary>
        public virtual Rectangle DisplayRectangle
        {
            get { return new Rectangle(Point.Empty, _bounds.Size); }
        }

        /// <summary>A rectangle in the cell's coordinates moved to the canvas.</summary>
        public Rectangle RectangleToCanvas(Rectangle rectangle)
        {
            rectangle.Offset(AbsoluteLocation);
            return rectangle;
        }

        public virtual Size PreferredSize
        {
            get { return _bounds.Size; }
        }

        public virtual Size GetPreferredSize(Graphics measurementGraphics)
        {
            Size text = Size.Ceiling(measurementGraphics.MeasureString(Text ?? string.Empty, Font));
            return new Size(Math.Max(text.Width, _bounds.Width), Math.Max(text.Height, _bounds.Height));
        }

        /// <summary>Told when the text of the cell changes.</summary>
        public event EventHandler<GfxCellTextChangedEventArgs> TextChanged;

        public virtual string Text
        {
            get { return _stText; }
            set
            {
                string stOld = _stText;
                _stText = value ?? string.Empty;
                if (stOld != _stText)
                    TextChanged?.Invoke(this, new GfxCellTextChangedEventArgs(this, stOld, _stText));
                Control?.OnCellChanged(this);
            }
        }

        /// <summary>Paints the cell anew.</summary>
        public void Invalidate()
        {
            GfxEdControl control = Control;
            if (control != null)
                control.Invalidate(control.RectangleToControl(AbsoluteBounds));
        }

        public bool LocalEnabled
        {
            get { return _bLocalEnabled; }
            set { _bLocalEnabled = value; }
        }

        public bool Enabled
        {
            get { return _bLocalEnabled && (_parent == null || _parent.Enabled); }
        }

        public bool Visible
        {
            get { return _bVisible; }
            set
            {
                _bVisible = value;
                Control?.Invalidate();
            }
        }

        public bool Selected
        {
            get { return _bSelected; }
            set
            {
                if (_bSelected == value)
                    return;
                _bSelected = value;
                OnSelectedChanged(EventArgs.Empty);
                Control?.OnCellSelectionChanged(this);
            }
        }

        public bool Focused
        {
            get { return Control != null && Control.FocusedCell == this; }
        }

        public void Focus()
        {
            if (Control != null)
                Control.FocusedCell = this;
        }

        public virtual bool UserCanMove
        {
            get { return false; }
        }

        public virtual bool UserCanResize
        {
            get { return false; }
        }

        public virtual bool UserCanSelect
        {
            get { return true; }
        }

        /// <summary>The cell that the arrow key in the direction goes to from here; null leaves it to the control.</summary>
        public virtual GfxCell GetNeighborCell(GfxDirection direction, bool bAlternative)
        {
            return null;
        }

        internal void RaiseClick()
        {
            OnClick(EventArgs.Empty);
        }

        internal void RaiseDoubleClick()
        {
            OnDoubleClick(EventArgs.Empty);
        }

        protected virtual void OnClick(EventArgs e)
        {
        }

        protected virtual void OnDoubleClick(EventArgs e)
        {
        }

        protected virtual void OnSelectedChanged(EventArgs e)
        {
        }

        protected virtual void OnPaintBelowCellLayer(PaintEventArgs e)
        {
        }

        /// <summary>Paints the cell's face (in canvas coordinates): its back color, its text and the selection.</summary>
        protected virtual void OnPaintCellLayer(PaintEventArgs e)
        {
            Rectangle rect = AbsoluteBounds;
            using (Brush back = new SolidBrush(_bSelected ? SelectedBackColor : BackColor))
                e.Graphics.FillRectangle(back, rect);
            if (!string.IsNullOrEmpty(Text))
            {
                using (Brush fore = new SolidBrush(_bSelected ? SystemColors.HighlightText : ForeColor))
                    e.Graphics.DrawString(Text, Font, fore, rect);
            }
        }

        protected virtual void OnPaintAboveCellLayer(PaintEventArgs e)
        {
        }

        /// <summary>Paints the cell and its children in canvas coordinates: below, the cell, the children, above.</summary>
        internal void Paint(Graphics g, Rectangle clipCanvas)
        {
            if (!_bVisible)
                return;
            PaintEventArgs e = new PaintEventArgs(g, clipCanvas);
            OnPaintBelowCellLayer(e);
            OnPaintCellLayer(e);
            foreach (GfxCell child in Cells)
                child.Paint(g, clipCanvas);
            OnPaintAboveCellLayer(e);
        }

        /// <summary>The deepest visible cell at the canvas point, this one or a child; null when the point is outside.</summary>
        internal GfxCell HitTest(Point pointCanvas)
        {
            if (!_bVisible)
                return null;
            for (int i = Cells.Count - 1; i >= 0; i--)
            {
                GfxCell hit = Cells[i].HitTest(pointCanvas);
                if (hit != null)
                    return hit;
            }
            return AbsoluteBounds.Contains(pointCanvas) ? this : null;
        }
    }
}
