using System;

namespace PELTELOR.ElreVia.VisualElem
{
    /// <summary>What IVisualElem.Update brings up to date.</summary>
    [Flags]
    public enum VisualUpdateFlags
    {
        UpdateCustomParams = 1
    }
}
