using System;
using System.Drawing;
using System.Linq;

namespace PELTELOR.ElreVia.VisualEditor
{
    /// <summary>Maps the coordinates of a visualisation to those of the view: scaled, then moved by the offset.</summary>
    internal class TransformationHelper
    {
        internal float HorizontalScaleFactor { get; set; } = 1f;

        internal float VerticalScaleFactor { get; set; } = 1f;

        internal Point Offset { get; set; }

        public Rectangle TransformRectangle(Rectangle rectOrg)
        {
            return Rectangle.Round(TransformRectangle((RectangleF)rectOrg));
        }

        /// <summary>The corners are mapped one by one, so that neighbouring rectangles stay joined.</summary>
        public Rectangle TransformRectangleExact(Rectangle rectOrg)
        {
            Point[] corners = TransformPoints(new[] { rectOrg.Location, new Point(rectOrg.Right, rectOrg.Bottom) });
            return Rectangle.FromLTRB(corners[0].X, corners[0].Y, corners[1].X, corners[1].Y);
        }

        public RectangleF TransformRectangle(RectangleF rectOrg)
        {
            return new RectangleF(rectOrg.X * HorizontalScaleFactor + Offset.X, rectOrg.Y * VerticalScaleFactor + Offset.Y,
                rectOrg.Width * HorizontalScaleFactor, rectOrg.Height * VerticalScaleFactor);
        }

        public Point[] TransformPoints(Point[] pointsOrg)
        {
            return TransformPoints(pointsOrg.Select(p => (PointF)p).ToArray()).Select(Point.Round).ToArray();
        }

        public PointF[] TransformPoints(PointF[] pointsOrg)
        {
            return pointsOrg.Select(p => new PointF(p.X * HorizontalScaleFactor + Offset.X, p.Y * VerticalScaleFactor + Offset.Y)).ToArray();
        }

        /// <summary>A length (a line width, a radius): scaled by the smaller factor.</summary>
        public int TransformInt(int iOrg)
        {
            return (int)Math.Round(TransformDouble(iOrg));
        }

        public double TransformDouble(double dOrg)
        {
            return dOrg * Math.Min(HorizontalScaleFactor, VerticalScaleFactor);
        }
    }
}
