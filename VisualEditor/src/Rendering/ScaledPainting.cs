/*
 * Paints a frame's contained visualization scaled into the frame's rectangle. The factory hands
 * out a painter only for frames that list at least one visualization. The painter resolves the
 * first of them to a project object. It then points the shared renderer and transformation at that
 * object, clips to the frame and paints through the renderer, restoring every changed setting
 * afterwards. A false result leaves the element to its own paint commands.
 */
using System;
using System.Drawing;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.VisualElem;
using PELTELOR.ElreVia.VisualObject;

namespace PELTELOR.ElreVia.VisualEditor
{
    /// <summary>Paints an element whose content is scaled into its rectangle instead of drawn by its paint commands.</summary>
    internal abstract class ScaledPainter
    {
        /// <summary>False when the element could not be painted scaled (then its paint commands are drawn).</summary>
        internal abstract bool PaintElement(Graphics g);
    }

    internal static class ScaledElementPainterFactory
    {
        /// <summary>A painter for a frame that shows a visualisation; null for the other elements.</summary>
        internal static ScaledPainter Create(OfflineRenderer renderer, TransformationHelper transformation, IVisualElem elem, bool bToplevelScaledPainting, Rectangle displayRect)
        {
            // Non-frames and frames that list no visualization get null, so callers must check for
            // null before calling PaintElement.
            if (!elem.IsFrame || elem.FrameInformation.ContainedVisualizations.Length == 0)
                return null;
            return new FrameContentPainter(renderer, transformation, elem, bToplevelScaledPainting, displayRect);
        }
    }

    /// <summary>Paints the first visualisation that a frame shows, scaled into the frame.</summary>
    internal class FrameContentPainter : ScaledPainter
    {
        private readonly OfflineRenderer _renderer;
        private readonly TransformationHelper _transformation;
        private readonly IVisualElem _frame;
        private readonly Rectangle _displayRect;

        internal FrameContentPainter(OfflineRenderer renderer, TransformationHelper transformation, IVisualElem frame, bool bToplevelScaledPainting, Rectangle displayRect)
        {
            _renderer = renderer;
            _transformation = transformation;
            _frame = frame;
            ToplevelScaledPainting = bToplevelScaledPainting;
            _displayRect = displayRect;
        }

        /// <summary>The frame fills the display of a scaled paint: nothing beside it is painted.</summary>
        internal bool ToplevelScaledPainting { get; }

        internal override bool PaintElement(Graphics g)
        {
            IVisualObjectSearchAlgorithms search = (IVisualObjectSearchAlgorithms)ComponentManager.Singleton.CreateInstance(VisualEditor.Guids.VisualObjectSearchAlgorithms);
            int nProject;
            Guid visuGuid;
            // Only the first contained visualization is used. When it can't be found in any
            // project, nothing is painted and false is returned.
            if (!search.FindVisualization(_frame.FrameInformation.ContainedVisualizations[0], out nProject, out visuGuid))
                return false;
            IVisualObject visu = (IVisualObject)SystemInstances.ObjectMgr.GetObjectToRead(nProject, visuGuid).Object;
            Size size = visu.Size;
            // A zero or negative size would give infinite or flipped scale factors below, so such
            // a visualization is refused.
            if (size.Width <= 0 || size.Height <= 0)
                return false;

            Rectangle rectFrame = new Rectangle();
            _frame.GetRect(ref rectFrame, true, true);
            // For a top-level paint with a known display rectangle, the frame fills that rectangle
            // as it is. Otherwise the frame's own rectangle is mapped through the current
            // transformation into display coordinates.
            if (ToplevelScaledPainting && !_displayRect.IsEmpty)
                rectFrame = _displayRect;
            else
                rectFrame = _transformation.TransformRectangle(rectFrame);

            IVisualObject overrideBefore = _renderer.OverrideVisualObjectToPaint;
            float fX = _transformation.HorizontalScaleFactor, fY = _transformation.VerticalScaleFactor;
            Point offset = _transformation.Offset;
            Region clip = g.Clip;
            try
            {
                // Each axis is scaled separately, so the aspect ratio is not kept. A 400×200
                // visualization in a 200×200 frame gets 0.5 horizontally and 1.0 vertically.
                _transformation.HorizontalScaleFactor = (float)rectFrame.Width / size.Width;
                _transformation.VerticalScaleFactor = (float)rectFrame.Height / size.Height;
                _transformation.Offset = rectFrame.Location;
                // The renderer is pointed at the contained visualization for the nested Paint2
                // call, which uses the scale and offset just set.
                _renderer.OverrideVisualObjectToPaint = visu;
                // Intersects with the clip that is already set, so the nested content stays inside
                // both the frame and the caller's clip.
                g.SetClip(rectFrame, System.Drawing.Drawing2D.CombineMode.Intersect);
                _renderer.Paint2(g, true);
            }
            finally
            {
                // Graphics.Clip returns a copy, so the saved region is put back and then disposed.
                // The renderer override and the transformation are restored even when painting
                // throws, because the caller goes on using both objects.
                g.Clip = clip;
                clip.Dispose();
                _renderer.OverrideVisualObjectToPaint = overrideBefore;
                _transformation.HorizontalScaleFactor = fX;
                _transformation.VerticalScaleFactor = fY;
                _transformation.Offset = offset;
            }
            return true;
        }
    }
}
