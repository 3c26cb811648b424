using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.ProjectCompare
{
    /// <summary>The table of the modifications accepted in a generic compare, written to an object at the end.</summary>
    public interface IDiffGenericModificationsTable
    {
        /// <summary>The left node takes the right node's value.</summary>
        void AcceptValueModification(IDiffGenericNodePair nodes);
        void AcceptInsertionToList(IDiffGenericListNode listNode, IDiffGenericListMemberNode member);
        void AcceptDeletionFromList(IDiffGenericListNode listNode, IDiffGenericListMemberNode member);
        void AssignModifications(IObject modifiableObject);
        bool IsDirty();
    }
}
