// Stand-in for the SandBar toolbar library: a menu of a menu bar; Show pops it up.
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace TD.SandBar
{
    public class MenuBarItem
    {
        public List<MenuButtonItem> Items { get; } = new List<MenuButtonItem>();

        /// <summary>Pops the menu up at the point of the control; a chosen item is activated.</summary>
        public void Show(Control control, Point point)
        {
            ContextMenuStrip menu = new ContextMenuStrip();
            foreach (MenuButtonItem item in Items)
            {
                if (item.BeginGroup && menu.Items.Count > 0)
                    menu.Items.Add(new ToolStripSeparator());
                ToolStripMenuItem menuItem = new ToolStripMenuItem(item.Text, item.Icon?.ToBitmap(), (s, e) => item.PerformActivate()) { Checked = item.Checked, Enabled = item.Enabled };
                menu.Items.Add(menuItem);
            }
            menu.Show(control, point);
        }
    }
}
