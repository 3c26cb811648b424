using System.Collections.Generic;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.ProjectCompare
{
    /// <summary>A compare node whose children are the members of a list; a merge inserts and deletes members.</summary>
    public interface IDiffGenericListNode : IDiffGenericNode
    {
        void InsertAndDeleteFromList(IObject obj, IEnumerable<IDiffGenericListMemberNode> insertions, IEnumerable<IDiffGenericListMemberNode> deletions);
    }
}
