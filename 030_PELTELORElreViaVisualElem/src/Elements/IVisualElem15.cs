using System;
using System.Drawing;

namespace PELTELOR.ElreVia.VisualElem
{
    public interface IVisualElem15 : IVisualElem9, IVisualElem6
    {
        new Guid Identification { get; set; }

        /// <summary>The visualisation object that holds the element.</summary>
        Guid OwningObjectGuid { get; set; }

        Rectangle Rect { get; }

        /// <summary>The points of a line or polygon element (empty for the others).</summary>
        Point[] Points { get; set; }

        void SetRect(int nX, int nY, int nWidth, int nHeight);
    }
}
