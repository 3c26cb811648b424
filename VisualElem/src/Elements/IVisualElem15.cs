using System;
using System.Drawing;

namespace PELTELOR.ElreVia.VisualElem
{
    public interface IVisualElem15 : IVisualElem9, IVisualElem6, IVisualElem8
    {
        new Guid Identification { get; set; }

        Rectangle Rect { get; }

        /// <summary>The points of a line or polygon element (empty for the others).</summary>
        Point[] Points { get; set; }

        void SetRect(int nX, int nY, int nWidth, int nHeight);

        /// <summary>Makes the element what the data says: its type, name, id and visualisation.</summary>
        void Init(IVisualElemInitData4 initData);
    }
}
