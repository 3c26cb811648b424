using System;
using System.Collections.Generic;
using System.Drawing;

namespace PELTELOR.ElreVia.CFCObject
{
    /// <summary>The set/reset mark of an input pin of an older pin kind.</summary>
    public enum SetReset
    {
        None,
        Set,
        Reset
    }
}
