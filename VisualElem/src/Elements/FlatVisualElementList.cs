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
            int nRoot = 0;
            foreach (IVisualElem elem in tree)
                Add(elem, tree, IndexOrId(elem, nRoot++));
        }

        private void Add(IVisualElem elem, IVisualElemList owner, int nRoot)
        {
            _entries.Add(new FlatVisualElementEntry(elem, owner, nRoot, IndexOrId(elem, _entries.Count)));
            if (elem is IVisualElemList inner)
                foreach (IVisualElem child in inner)
                    Add(child, inner, nRoot);
        }

        /// <summary>An element that has an id is named by it, another by its index.</summary>
        private static int IndexOrId(IVisualElem elem, int nIndex)
        {
            IVisualElem6 elem6 = elem as IVisualElem6;
            return elem6 != null ? elem6.Id : nIndex;
        }

        public int Count
        {
            get { return _entries.Count; }
        }

        public FlatVisualElementEntry this[int nIndex]
        {
            get { return _entries[nIndex]; }
        }

        /// <summary>The elements in the list's order.</summary>
        public IEnumerable<IVisualElem> FlatElements => _entries.ConvertAll(e => e.Element);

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
