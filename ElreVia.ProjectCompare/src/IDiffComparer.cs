using System;
using System.Collections;
using System.Windows.Forms;

namespace PELTELOR.ElreVia.ProjectCompare
{
    /// <summary>Compares the items of two versions of an object; 0 means the same item.</summary>
    public interface IDiffComparer : IComparer
    {
    }
}
