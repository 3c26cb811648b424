/*
 * Wraps a copy of the given members as an indexable list. After construction the only change it
 * allows is removal.
 */
using System.Collections;

namespace PELTELOR.ElreVia.VisualElem
{
    /// <summary>The property values of an element, in the order they were added.</summary>
    public class VisualElemMemberList : IVisualElemMemberList
    {
        private readonly ArrayList _members = new ArrayList();

        public VisualElemMemberList(IEnumerable members)
        {
            // Every item must be an IVisualElemMember; any other object makes the constructor
            // throw InvalidCastException.
            foreach (IVisualElemMember member in members)
                _members.Add(member);
        }

        public int Count => _members.Count;

        public IVisualElemMember this[int nIndex] => (IVisualElemMember)_members[nIndex];

        public void Remove(IVisualElemMember member)
        {
            _members.Remove(member);
        }

        /// <summary>
        /// Returns a live enumerator, so calling Remove during the loop makes it throw.
        /// </summary>
        public IEnumerator GetEnumerator() => _members.GetEnumerator();
    }
}
