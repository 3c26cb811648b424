using PELTELOR.ElreVia.VisualObject;

namespace PELTELOR.ElreVia.VisualElem
{
    /// <summary>An element of a visualisation with the list that holds it.</summary>
    public class FlatVisualElementEntry
    {
        public FlatVisualElementEntry(IVisualElem element, IVisualElemList owner, int nRootIndex = 0, int nFlatIndex = 0)
        {
            Element = element;
            Owner = owner;
            RootElementListIndex = new VisualElemIndexOrID(nRootIndex);
            ElementIndexOrID = new VisualElemIndexOrID(nFlatIndex);
        }

        public IVisualElem Element { get; }

        public IVisualElemList Owner { get; }

        /// <summary>The element of the visualisation's own list that this one is (or lies in).</summary>
        public VisualElemIndexOrID RootElementListIndex { get; }

        /// <summary>The place of this element in the flat list.</summary>
        public VisualElemIndexOrID ElementIndexOrID { get; }
    }
}
