using System.Collections.Generic;
using System.Drawing;

namespace PELTELOR.ElreVia.ProjectCompare
{
    /// <summary>
    /// A node of the generic compare tree: its children, its text and icon, and whether it equals
    /// the node on the other side by itself (without its children).
    /// </summary>
    public interface IDiffGenericNode
    {
        IList<IDiffGenericNode> ChildNodes { get; }
        bool EqualsFlat(IDiffGenericNode other);
        Icon Icon { get; }
        string GetString();
    }
}
