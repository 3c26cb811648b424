namespace PELTELOR.ElreVia.VisualElem
{
    /// <summary>An element of a visualisation with the list that holds it.</summary>
    public class FlatVisualElementEntry
    {
        public FlatVisualElementEntry(IVisualElem element, IVisualElemList owner)
        {
            Element = element;
            Owner = owner;
        }

        public IVisualElem Element { get; }

        public IVisualElemList Owner { get; }
    }
}
