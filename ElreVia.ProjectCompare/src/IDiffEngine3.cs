using System;
using System.Collections;
using System.Windows.Forms;

namespace PELTELOR.ElreVia.ProjectCompare
{
    /// <summary>Compares lists and single objects of two versions and makes the differences.</summary>
    public interface IDiffEngine3
    {
        IDiffItem[] Compare(IList left, IList right, IDiffComparer comparer, bool bIgnoreWhitespace, bool bIgnoreComments, bool bDeep, bool bOpposeChanges);

        IDiffItem CompareObject(object left, object right, IDiffComparer comparer, bool bIgnoreWhitespace, bool bIgnoreComments, bool bDeep, bool bOpposeChanges);

        object CreateDiffItem(object left, object right, DiffState diffState);
    }
}
