// Stand-in for the IDE platform: an element of the user interface (menu item, toolbar button).
using System.Drawing;

namespace PELTELOR.ElreVia.Core.Commands
{
    public interface IUIElement
    {
        string Name { get; }

        string Description { get; }

        string ToolTipText { get; }

        Icon SmallIcon { get; }

        Icon LargeIcon { get; }

        bool Enabled { get; }

        bool IsVisible(bool bContextMenu);

        void AddedToUI();

        void RemovedFromUI();
    }
}
