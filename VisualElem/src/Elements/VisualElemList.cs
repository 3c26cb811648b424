/*
 * Holds a visualization's elements in an untyped list and hands them out typed as IVisualElem. The
 * platform's serialization stores the list under "Elements" and duplicates it deeply.
 */
using System.Collections;
using System.Collections.Generic;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.VisualElem
{
    /// <summary>The elements of a visualisation, in their drawing order; stored with it.</summary>
    [TypeGuid("{F285C9A3-7019-446b-B98C-CCEC3A0AF8FA}")]
    [StorageVersion("3.3.0.0")]
    public class VisualElemList : GenericObject2, IVisualElemList
    {
        [DefaultSerialization("Elements")]
        [DefaultDuplication(DuplicationMethod.Deep)]
        [StorageVersion("3.3.0.0")]
        private ArrayList _elements = new ArrayList();

        public int Count
        {
            get { return _elements.Count; }
        }

        public void Add(IVisualElem elem)
        {
            _elements.Add(elem);
        }

        public void Remove(IVisualElem elem)
        {
            // Removes only the first occurrence, and does nothing when the element isn't in the
            // list.
            _elements.Remove(elem);
        }

        public IVisualElem this[int nIndex]
        {
            // An index outside 0 to Count - 1 throws ArgumentOutOfRangeException.
            get { return (IVisualElem)_elements[nIndex]; }
        }

        public IVisualElem GetVisualElem(int nIndex)
        {
            return this[nIndex];
        }

        public void Insert(int nIndex, IVisualElem elem)
        {
            // An index equal to Count appends; a larger index throws.
            _elements.Insert(nIndex, elem);
        }

        public IEnumerator<IVisualElem> GetEnumerator()
        {
            // Enumerates a snapshot copy, so elements can be added or removed during a loop
            // without breaking it. Those changes show only in the next enumeration.
            foreach (IVisualElem elem in new ArrayList(_elements))
                yield return elem;
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
