using System;
using System.Drawing;
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.VisualPaintCommands
{
    /// <summary>The renderer that a paint command draws for: it maps the visualisation's coordinates to the view's.</summary>
    public interface ITransformingRenderer
    {
        Rectangle TransformRectangle(Rectangle rectOrg);

        Point[] TransformPoints(Point[] pointsOrg);

        int TransformInt(int iOrg);

        double TransformDouble(double dOrg);
    }

    public interface ITransformingRenderer2 : ITransformingRenderer
    {
        RectangleF TransformRectangle(RectangleF rectOrg);

        PointF[] TransformPoints(PointF[] pointsOrg);
    }

    /// <summary>One drawing step of an element.</summary>
    public interface IVisualPaintCommand
    {
        void Execute(Graphics g, ITransformingRenderer renderer);
    }

    /// <summary>The drawing steps of an element, executed in their order.</summary>
    public interface IOfflinePaintCommandStream
    {
        void Execute(Graphics g, ITransformingRenderer renderer);
    }

    /// <summary>A painted stream that can be moved and scaled without being painted again.</summary>
    public interface IOfflinePositionablePaintCommand
    {
        Rectangle SurroundingRectangle { get; }

        void Offset(int nX, int nY);

        void Scale(Point origin, double dScaleX, double dScaleY);
    }

    [TypeGuid("{B0CD9AB3-DC28-4A8A-852B-38666E5E9D7F}")]
    public class OfflinePaintCommandStream : IOfflinePaintCommandStream
    {
        private readonly IVisualPaintCommand[] _commands;

        public OfflinePaintCommandStream(IVisualPaintCommand[] commands)
        {
            _commands = commands ?? new IVisualPaintCommand[0];
        }

        public void Execute(Graphics g, ITransformingRenderer renderer)
        {
            foreach (IVisualPaintCommand command in _commands)
                command.Execute(g, renderer);
        }
    }

    public interface IVisualPaintCommandFactoryEx2
    {
        /// <summary>Draws the image of the id into the rectangle (its size when empty); scale factors as the bytes of floats.</summary>
        IVisualPaintCommand CreateDrawBitmap(string stImageId, Rectangle rect, uint dwFlags, uint dwFrameColor, byte[] scaleX, byte[] scaleY);
    }

    public interface IVisualPaintCommandFactoryEx3 : IVisualPaintCommandFactoryEx2
    {
        /// <summary>Marks the place of an HTML5 control, which only a browser draws.</summary>
        IVisualPaintCommand CreateDrawHTML5Control(Rectangle rect, string stScript);
    }

    [TypeGuid("{5E2C8B14-7A3D-4F61-9C0B-D84E1F6A2B37}")]
    public class VisualPaintCommandFactory : IVisualPaintCommandFactoryEx3
    {
        public IVisualPaintCommand CreateDrawBitmap(string stImageId, Rectangle rect, uint dwFlags, uint dwFrameColor, byte[] scaleX, byte[] scaleY)
        {
            return new DrawBitmapCommand(rect, dwFrameColor);
        }

        public IVisualPaintCommand CreateDrawHTML5Control(Rectangle rect, string stScript)
        {
            return new DrawBitmapCommand(rect, (uint)Color.Gray.ToArgb());
        }

        /// <summary>
        /// The place of an image: a frame in the frame colour, crossed. The image itself is not drawn
        /// (no image pool search reaches the command).
        /// </summary>
        private class DrawBitmapCommand : IVisualPaintCommand
        {
            private readonly Rectangle _rect;
            private readonly Color _color;

            public DrawBitmapCommand(Rectangle rect, uint dwFrameColor)
            {
                _rect = rect;
                _color = Color.FromArgb(unchecked((int)(dwFrameColor | 0xFF000000)));
            }

            public void Execute(Graphics g, ITransformingRenderer renderer)
            {
                Rectangle r = renderer.TransformRectangle(_rect);
                if (r.Width <= 0 || r.Height <= 0)
                    return;
                using (Pen pen = new Pen(_color))
                {
                    g.DrawRectangle(pen, r.X, r.Y, r.Width - 1, r.Height - 1);
                    g.DrawLine(pen, r.Left, r.Top, r.Right - 1, r.Bottom - 1);
                    g.DrawLine(pen, r.Left, r.Bottom - 1, r.Right - 1, r.Top);
                }
            }
        }
    }
}
