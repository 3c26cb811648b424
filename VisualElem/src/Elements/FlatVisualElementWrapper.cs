/*
 * Adapts FlatVisualElementList to IFlatVisualElementList by yielding each entry's Element.
 * Initialize must run before enumeration, because the list is null until then. Calling Initialize
 * again replaces the list.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace PELTELOR.ElreVia.VisualElem
{
    /// <summary>The elements of a FlatVisualElementList, as IFlatVisualElementList.</summary>
    public class FlatVisualElementWrapper : IFlatVisualElementList
    {
        private FlatVisualElementList _list;

        public void Initialize(IVisualElemList elements)
        {
            _list = new FlatVisualElementList(elements);
        }

        public IEnumerator<IVisualElem> GetEnumerator() => _list.Select(e => e.Element).GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
