// Stand-in for the IDE platform: a button of a command bar menu.
using System;
using System.Windows.Forms;

namespace PELTELOR.ElreVia.Controls.CommandBar
{
    public class CommandBarButton : ToolStripMenuItem
    {
        public CommandBarButton(string stText, EventHandler onClick)
            : base(stText, null, onClick)
        {
        }

        public bool IsEnabled
        {
            get { return Enabled; }
            set { Enabled = value; }
        }
    }
}
