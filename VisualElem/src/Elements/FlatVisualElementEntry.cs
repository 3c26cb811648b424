using PELTELOR.ElreVia.VisualObject;

namespace PELTELOR.ElreVia.VisualElem
{
    /// <summary>An element of a visualisation with the list that holds it.</summary>
    public class FlatVisualElementEntry
    {
        public FlatVisualElementEntry(IVisualElem element, IVisualElemList owner, int nRootIndexOrId = 0, int nIndexOrId = 0)
        {
            Element = element;
            Owner = owner;
            RootElementListIndex = new VisualElemIndexOrID(nRootIndexOrId);
            ElementIndexOrID = new VisualElemIndexOrID(nIndexOrId);
        }

        public IVisualElem Element { get; }

        public IVisualElemList Owner { get; }

        /// <summary>The element of the visualisation's own list that this one is (or lies in): its id, or without one its index.</summary>
        public VisualElemIndexOrID RootElementListIndex { get; }

        /// <summary>This element: its id, or without one its place in the flat list.</summary>
        public VisualElemIndexOrID ElementIndexOrID { get; }
    }
}
