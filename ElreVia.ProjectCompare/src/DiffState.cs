using System;
using System.Collections;
using System.Windows.Forms;

namespace PELTELOR.ElreVia.ProjectCompare
{
    /// <summary>
    /// How an item of the left (working) side compares with the right side. Several names stand
    /// for one state: an item only on the right is added to the left when it is accepted, one only
    /// on the left is deleted. Each difference is a bit of its own from 4 on, which a compare view
    /// can pick out with a mask.
    /// </summary>
    public enum DiffState
    {
        Equal = 0,
        Same = Equal,
        LeftOnly = 4,
        Deleted = LeftOnly,
        RightOnly = 8,
        Added = RightOnly,
        Modified = 16,
        Changed = Modified
    }
}
