// Stand-in for the IDE platform: the buttons of a command bar menu.
using System;
using System.Windows.Forms;

namespace PELTELOR.ElreVia.Controls.CommandBar
{
    public class CommandBarItemCollection
    {
        private readonly ToolStrip _strip;

        public CommandBarItemCollection(ToolStrip strip)
        {
            _strip = strip;
        }

        public CommandBarButton AddButton(string stText, EventHandler onClick)
        {
            CommandBarButton button = new CommandBarButton(stText, onClick);
            _strip.Items.Add(button);
            return button;
        }
    }
}
