/*
 * Draws each visible diagram of the editor's record as a horizontal band, all bands sharing one
 * time axis, and then draws the editor's cursors over the full height. Mouse handling follows the
 * editor's interaction mode. In scroll mode a drag shifts the axis range. In cursor mode a press
 * either starts dragging the cursor under it or places cursor 0, or cursor 1 with Shift. Release
 * ends the drag, snaps the cursor and notifies the editor. _iLastMouseX keeps the previous X
 * between mouse events, so each move scrolls only by its own change.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using PELTELOR.ElreVia.FPlot;
using PELTELOR.ElreVia.Trace.Plotter;

namespace PELTELOR.ElreVia.Trace
{
    /// <summary>
    /// The plot of a trace: one band per visible diagram with the graphs of its signals over the time
    /// axis (µs), and the two cursors. A drag scrolls the time axis in scroll mode; in cursor mode a
    /// click sets the first cursor (with Shift the second), a drag on a cursor's arrow moves it.
    /// </summary>
    internal class PlotPane : Control
    {
        /// <summary>
        /// Pixels kept free on each side of the time axis.
        /// </summary>
        private const int Margin = 40;
        private readonly TraceEditor _editor;
        private FCursor _cursorDragged;
        private int _iLastMouseX;

        public PlotPane(TraceEditor editor)
        {
            _editor = editor;
            DoubleBuffered = true;
            BackColor = Color.White;
            // The axis starts 400 pixels long until the first resize calls LayoutAxis.
            XAxis = new PlotAxis(new Vector2(Margin, 0), 400, true);
        }

        /// <summary>The time axis; Minimum to Maximum is what is in view.</summary>
        public PlotAxis XAxis { get; }

        /// <summary>Lays the axis over the control's width.</summary>
        public void LayoutAxis()
        {
            XAxis.Pos = new Vector2(Margin, 0);
            // Keeps at least 100 pixels of axis on a narrow control: width 500 gives 420, and
            // width 150 gives 100.
            XAxis.Length = Math.Max(100, Width - 2 * Margin);
        }

        /// <summary>Moves the time axis by the pixels that the mouse was dragged (to the right: earlier times).</summary>
        public void ScrollBy(int iPixels)
        {
            // Turns pixels into axis units by the visible span per pixel. A span of 0 to 1000 over
            // 400 pixels with a 40-pixel drag shifts by 100, giving -100 to 900. Both ends shift
            // by the same amount, so the span stays the same.
            double dShift = iPixels * (XAxis.Maximum - XAxis.Minimum) / XAxis.Length;
            XAxis.Minimum -= dShift;
            XAxis.Maximum -= dShift;
            Invalidate();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            LayoutAxis();
            Invalidate();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // Recorded in every mode, so the first move in scroll mode scrolls only by the
            // distance since the press.
            _iLastMouseX = e.X;
            if (_editor.InteractionMode != EMode.Cursor)
                return;
            // The cursor list may hold null slots; only present cursors are hit-tested, and the
            // first hit wins.
            _cursorDragged = _editor.Cursors.FirstOrDefault(c => c != null && c.Contains(0, e.X, e.Y));
            // A press on no cursor places cursor 0, or cursor 1 with Shift held, at the time under
            // the mouse, and starts no drag.
            if (_cursorDragged != null)
                _cursorDragged.StartDrag();
            else
                _editor.SetCursor((ModifierKeys & Keys.Shift) != 0 ? 1 : 0, XAxis.GlobalToAxis(new Vector2(e.X, 0)));
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            // Only left-button drags act; moves without it change nothing, not even _iLastMouseX.
            if (e.Button != MouseButtons.Left)
                return;
            if (_editor.InteractionMode == EMode.Scroll)
                ScrollBy(e.X - _iLastMouseX);
            else if (_cursorDragged != null)
                _cursorDragged.MoveCursor(e.X);
            _iLastMouseX = e.X;
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            // Only a drag that started on a cursor ends here; a click that placed a cursor leaves
            // _cursorDragged null, so the editor is not notified here.
            if (_cursorDragged != null)
            {
                _cursorDragged.StopDrag();
                _cursorDragged.Snap();
                _cursorDragged = null;
                _editor.CursorsChanged();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // With no record or no visible diagram, only the background is drawn, and no cursors
            // either.
            TraceDiag[] diagrams = _editor.Record?.Diagrams.Where(d => d.Visible).ToArray() ?? new TraceDiag[0];
            if (diagrams.Length == 0)
                return;
            // Height minus 10 is split evenly among the bands. Each band starts 5 pixels down plus
            // its index times the band size and is 10 pixels shorter than the band. For example,
            // height 310 with 3 diagrams gives bands at 5, 105 and 205, each 90 high.
            int iBand = (Height - 10) / diagrams.Length;
            for (int i = 0; i < diagrams.Length; i++)
                DrawDiagram(e.Graphics, diagrams[i], 5 + i * iBand, iBand - 10);
            using (Pen pen = new Pen(Color.Black))
                foreach (FCursor cursor in _editor.Cursors.Where(c => c != null))
                    cursor.Draw(e.Graphics, pen, 0, Height);
        }

        private void DrawDiagram(Graphics g, TraceDiag diagram, int iTop, int iHeight)
        {
            PlotDiagramConfig config = diagram.PlotDiagramConfig;
            Rectangle rect = new Rectangle((int)XAxis.Pos.x, iTop, (int)XAxis.Length, iHeight);
            using (Brush back = new SolidBrush(config.BackgroundColor))
                g.FillRectangle(back, rect);
            using (Pen grid = new Pen(config.GridColor))
                g.DrawRectangle(grid, rect);
            g.DrawString(diagram.Diagram.Name, Font, Brushes.Black, 2, iTop);
            PlotAxisConfig yConfig = diagram.YAxisConfig;
            TraceSignal[] signals = diagram.Signals.ToArray();
            double dMin = yConfig.Minimum, dMax = yConfig.Maximum;
            // Without a fixed range, the Y range runs from the smallest to the largest sample of
            // all signals in the band; with no samples at all, the configured range is kept.
            if (!yConfig.FixedRange && signals.Any(s => s.Buffer.Samples.Count > 0))
            {
                dMin = signals.SelectMany(s => s.Buffer.Samples).Min(s => s.Value);
                dMax = signals.SelectMany(s => s.Buffer.Samples).Max(s => s.Value);
            }
            // A flat range is widened by 1 so the axis has a span that is not zero: samples that
            // are all 5 give 5 to 6.
            PlotAxis yAxis = new PlotAxis(new Vector2(XAxis.Pos.x, iTop), iHeight, false) { Minimum = dMin, Maximum = dMax == dMin ? dMin + 1 : dMax };
            foreach (TraceSignal signal in signals)
            {
                PointF[] points = signal.Buffer.Samples.Select(s => new PointF((float)XAxis.AxisToGlobal(s.TimeStamp), (float)yAxis.AxisToGlobal(s.Value))).ToArray();
                // DrawLines needs at least two points, so a signal with a single sample is not
                // drawn.
                if (points.Length > 1)
                    using (Pen pen = new Pen(Color.FromArgb(signal.nGraphColor)))
                    {
                        // Clipping to the band keeps values outside the Y range, and times
                        // scrolled out of view, from spilling into neighbouring bands or margins.
                        g.SetClip(rect);
                        g.DrawLines(pen, points);
                        g.ResetClip();
                    }
            }
        }
    }
}
