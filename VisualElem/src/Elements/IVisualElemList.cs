using System.Collections.Generic;

namespace PELTELOR.ElreVia.VisualElem
{
    /// <summary>The elements of a visualisation, or the elements inside an element that holds others (a group).</summary>
    public interface IVisualElemList : IEnumerable<IVisualElem>
    {
        int Count { get; }

        void Add(IVisualElem elem);

        void Remove(IVisualElem elem);

        IVisualElem this[int nIndex] { get; }

        void Insert(int nIndex, IVisualElem elem);

        IVisualElem GetVisualElem(int nIndex);
    }
}
