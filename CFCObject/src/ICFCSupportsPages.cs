using System;
using System.Collections.Generic;
using System.Drawing;

namespace PELTELOR.ElreVia.CFCObject
{
    /// <summary>Marks an implementation object whose chart is split into pages.</summary>
    public interface ICFCSupportsPages
    {
    }
}
