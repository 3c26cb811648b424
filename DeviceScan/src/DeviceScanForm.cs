using System;
using System.Drawing;
using System.Windows.Forms;

namespace PELTELOR.ElreVia.DeviceScan
{
    /// <summary>
    /// The scan dialog: shows a bus plug-in's scan control, and copies what is selected there into
    /// the project ("Copy to project" for one device, enabled by the plug-in; "Copy all devices to
    /// project").
    /// </summary>
    public class DeviceScanForm : Form
    {
        private readonly Button _btCopy = new Button { Name = "_btCopy", Text = "Copy to project", AutoSize = true, Enabled = false };
        private readonly Button _btCopyAll = new Button { Name = "_btCopyAll", Text = "Copy all devices to project", AutoSize = true };
        private readonly Button _btClose = new Button { Name = "_btClose", Text = "Close", AutoSize = true };

        public DeviceScanForm(Control scanControl)
        {
            Name = "DeviceScanForm";
            Text = "Scan for devices";
            Size = new Size(640, 420);
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true };
            buttons.Controls.Add(_btClose);
            buttons.Controls.Add(_btCopy);
            buttons.Controls.Add(_btCopyAll);
            scanControl.Dock = DockStyle.Fill;
            Controls.Add(scanControl);
            Controls.Add(buttons);
            _btCopy.Click += (s, e) => CopyClicked?.Invoke(this, EventArgs.Empty);
            _btCopyAll.Click += (s, e) => CopyAllClicked?.Invoke(this, EventArgs.Empty);
            _btClose.Click += (s, e) => Close();
        }

        /// <summary>Raised by "Copy to project" (one device selected).</summary>
        public event EventHandler CopyClicked;

        /// <summary>Raised by "Copy all devices to project".</summary>
        public event EventHandler CopyAllClicked;

        public void EnableCopy(bool bEnable)
        {
            _btCopy.Enabled = bEnable;
        }
    }
}
