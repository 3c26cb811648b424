using System;
using System.Collections.Generic;
using System.Drawing;

namespace PELTELOR.ElreVia.CFCObject
{
    /// <summary>The set/reset/reference mark of an input pin; the first three values are those of <see cref="SetReset"/>.</summary>
    public enum SetResetRef
    {
        None,
        Set,
        Reset,
        Ref,
        NotSupported
    }
}
