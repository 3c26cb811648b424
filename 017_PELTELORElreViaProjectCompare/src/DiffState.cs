using System;
using System.Collections;
using System.Windows.Forms;

namespace PELTELOR.ElreVia.ProjectCompare
{
    /// <summary>
    /// How an item of the left (working) side compares with the right side. Several names stand
    /// for one state: an addition is only on the left, a deletion only on the right.
    /// </summary>
    public enum DiffState
    {
        Equal = 0,
        Same = Equal,
        LeftOnly = 1,
        Added = LeftOnly,
        RightOnly = 2,
        Deleted = RightOnly,
        Modified = 4,
        Changed = Modified
    }
}
