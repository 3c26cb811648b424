using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace PELTELOR.ElreVia.DeviceEditor
{
    /// <summary>
    /// The status page of a connector: the controls that plug-ins add to it, one below the other.
    /// </summary>
    internal class StatusPage : UserControl, IEditorPage
    {
        internal StatusPage(string stPageName, IEnumerable<UserControl> controls)
        {
            PageName = stPageName;
            FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, AutoScroll = true };
            foreach (UserControl control in controls)
                panel.Controls.Add(control);
            Controls.Add(panel);
        }

        public string PageName { get; }

        public Icon Icon => null;

        public Control Control => this;
    }
}
