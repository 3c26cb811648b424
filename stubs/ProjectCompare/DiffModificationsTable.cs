// Stand-in for the IDE platform: the table of the modifications accepted in a generic compare;
// values are assigned through the left nodes that hold a value, list insertions and deletions through their list node.
using System.Collections.Generic;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.ProjectCompare.Contents.Impl
{
    [TypeGuid("{4F50D56B-3093-4C7B-840B-5A0F4C5AC66E}")]
    public class DiffModificationsTable : IDiffGenericModificationsTable
    {
        private readonly Dictionary<IDiffGenericNode, IDiffGenericNode> _values = new Dictionary<IDiffGenericNode, IDiffGenericNode>();
        private readonly Dictionary<IDiffGenericListNode, List<IDiffGenericListMemberNode>> _insertions = new Dictionary<IDiffGenericListNode, List<IDiffGenericListMemberNode>>();
        private readonly Dictionary<IDiffGenericListNode, List<IDiffGenericListMemberNode>> _deletions = new Dictionary<IDiffGenericListNode, List<IDiffGenericListMemberNode>>();

        public void AcceptValueModification(IDiffGenericNodePair nodes)
        {
            if (nodes.Left != null)
                _values[nodes.Left] = nodes.Right;
        }

        public void AcceptInsertionToList(IDiffGenericListNode listNode, IDiffGenericListMemberNode member) => Add(_insertions, listNode, member);

        public void AcceptDeletionFromList(IDiffGenericListNode listNode, IDiffGenericListMemberNode member) => Add(_deletions, listNode, member);

        private static void Add(Dictionary<IDiffGenericListNode, List<IDiffGenericListMemberNode>> table, IDiffGenericListNode listNode, IDiffGenericListMemberNode member)
        {
            if (!table.TryGetValue(listNode, out List<IDiffGenericListMemberNode> members))
                table[listNode] = members = new List<IDiffGenericListMemberNode>();
            if (!members.Contains(member))
                members.Add(member);
        }

        public void AssignModifications(IObject modifiableObject)
        {
            foreach (KeyValuePair<IDiffGenericNode, IDiffGenericNode> value in _values)
                (value.Key as IDiffGenericNodeWithSimpleValue)?.AssignValue(modifiableObject, (value.Value as IDiffGenericNodeWithSimpleValue)?.Value);
            HashSet<IDiffGenericListNode> lists = new HashSet<IDiffGenericListNode>(_insertions.Keys);
            lists.UnionWith(_deletions.Keys);
            foreach (IDiffGenericListNode list in lists)
                list.InsertAndDeleteFromList(modifiableObject, Get(_insertions, list), Get(_deletions, list));
        }

        private static List<IDiffGenericListMemberNode> Get(Dictionary<IDiffGenericListNode, List<IDiffGenericListMemberNode>> table, IDiffGenericListNode list)
        {
            return table.TryGetValue(list, out List<IDiffGenericListMemberNode> members) ? members : new List<IDiffGenericListMemberNode>();
        }

        public bool IsDirty() => _values.Count + _insertions.Count + _deletions.Count > 0;
    }
}
