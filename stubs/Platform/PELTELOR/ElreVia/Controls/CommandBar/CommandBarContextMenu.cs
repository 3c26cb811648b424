// Stand-in for the IDE platform: a context menu of command bar buttons.
using System.Windows.Forms;

namespace PELTELOR.ElreVia.Controls.CommandBar
{
    public class CommandBarContextMenu : ContextMenuStrip
    {
        public CommandBarContextMenu()
        {
            Items = new CommandBarItemCollection(this);
        }

        public new CommandBarItemCollection Items { get; private set; }
    }
}
