// Stand-in for the IDE platform: an entry of the toolbox view that an editor offers.
using System.Drawing;

namespace PELTELOR.ElreVia.ToolBox
{
    public interface IToolBoxItem
    {
        string Name { get; }

        string Description { get; }

        IToolBoxCategory Category { get; }

        Icon SmallIcon { get; }

        Icon LargeIcon { get; }

        bool Enabled { get; }

        /// <summary>Whether the entry can be dragged onto the editor.</summary>
        bool Draggable { get; }
    }
}
