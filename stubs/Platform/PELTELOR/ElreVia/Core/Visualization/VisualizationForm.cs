// Stand-in for the host's visualisation runtime: the window of a running generated visualisation. It runs the
// visualisation's cycle on a timer, shows what it draws and hands the mouse and the keys to it as client events.
using System;
using System.Windows.Forms;

namespace PELTELOR.ElreVia.Core.Visualization
{
    public class VisualizationForm : Form
    {
        private const int CYCLE_MILLISECONDS = 100;

        private readonly VisualizationHost _host;
        private readonly Timer _timer = new Timer();

        public VisualizationForm(VisualizationHost host)
        {
            _host = host;
            Text = "Visualisation";
            ClientSize = host.Picture.Size;
            DoubleBuffered = true;
            _timer.Interval = CYCLE_MILLISECONDS;
            _timer.Tick += (sender, e) =>
            {
                if (_host.RunCycle() > 0 || _host.EditBoxText != null)
                    Invalidate();
            };
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            _timer.Start();
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            _timer.Dispose();
            base.OnFormClosed(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.DrawImageUnscaled(_host.Picture, 0, 0);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            _host.PostPointer(VisualizationHost.EventMouseDown, e.X, e.Y);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            _host.PostPointer(VisualizationHost.EventMouseUp, e.X, e.Y);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            _host.PostPointer(VisualizationHost.EventMouseMove, e.X, e.Y);
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            _host.PostPointer(VisualizationHost.EventMouseDoubleClick, e.X, e.Y);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            _host.PostKey(true, (int)e.KeyCode, e.Shift, e.Control);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            // The character typed; Enter, Escape and Backspace go as keys (OnKeyDown).
            if (!char.IsControl(e.KeyChar))
                _host.PostKeyText(e.KeyChar);
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            base.OnKeyUp(e);
            _host.PostKey(false, (int)e.KeyCode, e.Shift, e.Control);
        }
    }
}
