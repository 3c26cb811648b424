using System;

namespace PELTELOR.ElreVia.VisualObject
{
    /// <summary>How the visualisations of an application are shown: at their fixed size, or scaled to the client.</summary>
    [Flags]
    public enum EDisplayVariant
    {
        None = 0,
        Fixed = 1,
        Scalable = 2
    }
}
