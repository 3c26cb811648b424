using System;
using System.Collections;
using System.Windows.Forms;

namespace PELTELOR.ElreVia.ProjectCompare
{
    /// <summary>One difference: the item on each side (null where it is missing) and how they compare.</summary>
    public interface IDiffItem
    {
        object LeftItem { get; }

        object RightItem { get; }

        DiffState DiffState { get; }
    }
}
