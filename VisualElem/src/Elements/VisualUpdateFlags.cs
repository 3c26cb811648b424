using System;

namespace PELTELOR.ElreVia.VisualElem
{
    /// <summary>What IVisualElem.Update brings up to date.</summary>
    [Flags]
    public enum VisualUpdateFlags
    {
        UpdateCustomParams = 1,
        /// <summary>The description tree was taken apart (its nodes are read anew).</summary>
        StatTreeChanged = 2
    }
}
