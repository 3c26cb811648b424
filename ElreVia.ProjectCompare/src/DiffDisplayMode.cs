using System;
using System.Collections;
using System.Windows.Forms;

namespace PELTELOR.ElreVia.ProjectCompare
{
    /// <summary>Which sides a compare view shows.</summary>
    [Flags]
    public enum DiffDisplayMode
    {
        OnlyWorkingCopy = 1,
        OnlySource = 2,
        Both = OnlyWorkingCopy | OnlySource
    }
}
