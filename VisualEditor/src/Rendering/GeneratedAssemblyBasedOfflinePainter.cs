// Stand-in for the painter from the generated assembly (a renderer that the tree does not hold): the
// real one runs each element's generated visualisation code to get its paint commands. This one runs
// it in the host's visualisation runtime stand-in: it makes the element as "visu run" does (a page of
// the element, RunVisualizationCommand.RegisterPage of the visual editor commands, reached by name as
// that assembly references this one), runs one cycle in a VisualizationHost and paints what the
// element drew there, the element's rectangle of the host's picture, at the element's rectangle. An
// element that the generated element factory does not make (or that lies outside the host's picture)
// is drawn as its place: its rectangle (or its points for a line or polygon) and its name.
using System;
using System.Drawing;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Visualization;
using PELTELOR.ElreVia.VisualElem;
using PELTELOR.ElreVia.VisualObject;
using PELTELOR.ElreVia.VisualPaintCommands;

namespace PELTELOR.ElreVia.VisualEditor.OfflinePainting
{
    internal class GeneratedAssemblyBasedOfflinePainter : IVisualElementPainter5
    {
        private const string PAGE_CLASS = "ElreVia.VisualEditorCommands.RunVisualizationCommand, ElreVia.VisualEditorCommands";
        private readonly int _nProjectHandle;
        private readonly Guid _gdVisu;

        public GeneratedAssemblyBasedOfflinePainter(int nProjectHandle, Guid gdVisu, IVisualElemTargetConstraint[] targetConstraints)
        {
            _nProjectHandle = nProjectHandle;
            _gdVisu = gdVisu;
        }

        public IOfflinePaintCommandStream DrawElement(string stTypeName, ITypeNodeTree descriptionTree)
        {
            return new OfflinePaintCommandStream(new IVisualPaintCommand[0]);
        }

        public IOfflinePaintCommandStream DrawElement(IVisualElem elem)
        {
            Rectangle rect = new Rectangle();
            elem.GetRect(ref rect, true, true);
            GenericVisualElem generic = elem as GenericVisualElem;
            VisualizationHost host = generic != null ? new VisualizationHost() : null;
            Rectangle area = host != null ? Rectangle.Intersect(rect, new Rectangle(Point.Empty, host.Picture.Size)) : Rectangle.Empty;
            if (area.Width > 0 && area.Height > 0 && (bool)Type.GetType(PAGE_CLASS, true).GetMethod("RegisterPage").Invoke(null, new object[] {
                SystemInstances.ObjectMgr.GetObjectToRead(_nProjectHandle, _gdVisu).Object as IVisualObject, elem.InstanceName, host.GlobalContext, host.Variables, generic }))
            {
                // What the element draws over a clear picture, so that the elements under it show through where it draws nothing.
                using (Graphics g = Graphics.FromImage(host.Picture))
                    g.Clear(Color.Transparent);
                host.RunCycle();
                Bitmap picture = host.Picture.Clone(area, host.Picture.PixelFormat);
                host.Picture.Dispose();
                return new OfflinePaintCommandStream(new IVisualPaintCommand[] { new ElementPictureCommand(area, picture) });
            }
            IVisualElem15 elem15 = elem as IVisualElem15;
            return new OfflinePaintCommandStream(new IVisualPaintCommand[] { new ElementPlaceCommand(rect, elem15 != null ? elem15.Points : new Point[0], elem.InstanceName) });
        }

        public IOfflinePaintCommandStream DrawElement(IVisualElem elem, SizeF scalingFactors)
        {
            return DrawElement(elem);
        }

        private class ElementPictureCommand : IVisualPaintCommand
        {
            private readonly Rectangle _rect;
            private readonly Bitmap _picture;

            public ElementPictureCommand(Rectangle rect, Bitmap picture)
            {
                _rect = rect;
                _picture = picture;
            }

            public void Execute(Graphics g, ITransformingRenderer renderer)
            {
                g.DrawImage(_picture, renderer.TransformRectangle(_rect));
            }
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
