using System.Collections.Generic;

namespace PELTELOR.ElreVia.VisualElem
{
    /// <summary>The elements of an element tree in one list, each before the elements it holds.</summary>
    public interface IFlatVisualElementList : IEnumerable<IVisualElem>
    {
        void Initialize(IVisualElemList elements);
    }
}
