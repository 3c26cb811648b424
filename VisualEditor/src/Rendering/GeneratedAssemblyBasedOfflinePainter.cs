// Stand-in for the painter from the generated assembly (a renderer that the tree does not hold): the
// real one runs each element's generated visualisation code to get its paint commands. This one
// draws each element's place: its rectangle (or its points for a line or polygon) and its name.
using System;
using System.Drawing;
using PELTELOR.ElreVia.VisualElem;
using PELTELOR.ElreVia.VisualPaintCommands;

namespace PELTELOR.ElreVia.VisualEditor.OfflinePainting
{
    internal class GeneratedAssemblyBasedOfflinePainter : IVisualElementPainter5
    {
        public GeneratedAssemblyBasedOfflinePainter(int nProjectHandle, Guid gdVisu, IVisualElemTargetConstraint[] targetConstraints)
        {
        }

        public IOfflinePaintCommandStream DrawElement(string stTypeName, ITypeNodeTree descriptionTree)
        {
            return new OfflinePaintCommandStream(new IVisualPaintCommand[0]);
        }

        public IOfflinePaintCommandStream DrawElement(IVisualElem elem)
        {
            Rectangle rect = new Rectangle();
            elem.GetRect(ref rect, true, true);
            IVisualElem15 elem15 = elem as IVisualElem15;
            return new OfflinePaintCommandStream(new IVisualPaintCommand[] { new ElementPlaceCommand(rect, elem15 != null ? elem15.Points : new Point[0], elem.InstanceName) });
        }

        public IOfflinePaintCommandStream DrawElement(IVisualElem elem, SizeF scalingFactors)
        {
            return DrawElement(elem);
        }

        private class ElementPlaceCommand : IVisualPaintCommand
        {
            private readonly Rectangle _rect;
            private readonly Point[] _points;
            private readonly string _stName;

            public ElementPlaceCommand(Rectangle rect, Point[] points, string stName)
            {
                _rect = rect;
                _points = points;
                _stName = stName;
            }

            public void Execute(Graphics g, ITransformingRenderer renderer)
            {
                if (_points.Length > 1)
                {
                    g.DrawLines(Pens.Black, renderer.TransformPoints(_points));
                    return;
                }
                Rectangle r = renderer.TransformRectangle(_rect);
                g.DrawRectangle(Pens.Black, r.X, r.Y, Math.Max(r.Width - 1, 0), Math.Max(r.Height - 1, 0));
                using (Font font = new Font(FontFamily.GenericSansSerif, 8f))
                    g.DrawString(_stName, font, Brushes.Black, r, new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center });
            }
        }
    }
}
