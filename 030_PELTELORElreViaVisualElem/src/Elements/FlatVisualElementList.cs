using System.Collections;
using System.Collections.Generic;

namespace PELTELOR.ElreVia.VisualElem
{
    /// <summary>
    /// All elements of an element tree in one list, each element before the elements it holds
    /// (an element that holds others is itself an IVisualElemList). Taken when it is made, so the
    /// tree may be changed while the list is walked.
    /// </summary>
    public class FlatVisualElementList : IEnumerable<FlatVisualElementEntry>
    {
        private readonly List<FlatVisualElementEntry> _entries = new List<FlatVisualElementEntry>();

        public FlatVisualElementList(IVisualElemList tree)
        {
            Add(tree);
        }

        private void Add(IVisualElemList list)
        {
            foreach (IVisualElem elem in list)
            {
                _entries.Add(new FlatVisualElementEntry(elem, list));
                if (elem is IVisualElemList inner)
                    Add(inner);
            }
        }

        public int Count
        {
            get { return _entries.Count; }
        }

        public FlatVisualElementEntry this[int nIndex]
        {
            get { return _entries[nIndex]; }
        }

        public IEnumerator<FlatVisualElementEntry> GetEnumerator()
        {
            return _entries.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
