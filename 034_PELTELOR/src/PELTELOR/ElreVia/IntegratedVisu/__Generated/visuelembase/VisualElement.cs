namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
    using System.Collections.Generic;
    using PELTELOR.ElreVia.ConvertedIECCode;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;

    /// <summary>
    /// The client's renderer (GlobalData.ChartMath, old ahg; the callers' old type name Bg). It stood nowhere and is
    /// written from its callers: it holds the current view (a ZoomableElement: CloneSummary sets it and hands back the one
    /// before, GetDrawContext reads it) and maps element coordinates through it, keeps the clip that the callers open and
    /// close, and writes each drawing call as one result into the client's paint buffer (RenderTarget). The measuring
    /// handler MeterElement7 (old visuelemmeter.Arc) implements the same drawing calls and only widens a box.
    /// </summary>
    public class VisualElement : IExtendedElementHandler, IVisualElementHandler
    {
        // The paint command numbers that the host's painter reads (the renderer that draws the paint buffer is the
        // host's). No line of the generated code, of its other version or of the host interfaces names which number a
        // drawing call writes, so they are set here, once. Each result is: the 4-byte size, the number, then the
        // arguments in the order of the call (points as two words, colours and flags as double words).
        public const long CommandRectangle = 1;
        public const long CommandFrame = 2;
        public const long CommandPolygon = 3;
        public const long CommandFilledPolygon = 4;
        public const long CommandText = 5;
        public const long CommandClippedText = 6;
        public const long CommandPushClip = 7;
        public const long CommandPopClip = 8;

        /// <summary>The current view: the transform from element to client coordinates.</summary>
        public ZoomableElement View;
        /// <summary>The clip in client coordinates while one is open (HasClip), with the clips that it replaced.</summary>
        public VisuRectangle Clip;
        public bool HasClip;
        private List<VisuRectangle> savedClips = new List<VisuRectangle>();
        private List<bool> savedHasClip = new List<bool>();

        public VisualElement(IGlobalContext GlobalContext)
        {
            __init(GlobalContext);
        }

        public virtual void __init(IGlobalContext GlobalContext)
        {
            View = new ZoomableElement(GlobalContext);
            Clip = new VisuRectangle(GlobalContext);
            HasClip = false;
            savedClips.Clear();
            savedHasClip.Clear();
        }

        public virtual object __getDeepCopy(IGlobalContext GlobalContext)
        {
            VisualElement copy = new VisualElement(GlobalContext);
            copy.__MOVE(this, GlobalContext);
            return copy;
        }

        public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
        {
            VisualElement source = (VisualElement)obj;
            View = (ZoomableElement)source.View.__getDeepCopy(GlobalContext);
            Clip = (VisuRectangle)source.Clip.__getDeepCopy(GlobalContext);
            HasClip = source.HasClip;
        }

        /// <summary>Sets the view (old ss) and returns the one that it replaces, which the callers set back afterwards.</summary>
        public virtual ZoomableElement CloneSummary(ZoomableElement view, IGlobalContext GlobalContext)
        {
            ZoomableElement previous = View;
            View = (ZoomableElement)view.__getDeepCopy(GlobalContext);
            return previous;
        }

        /// <summary>A copy of the current view (old rw), which the callers keep to set it back.</summary>
        public virtual ZoomableElement GetDrawContext(IGlobalContext GlobalContext)
        {
            return (ZoomableElement)View.__getDeepCopy(GlobalContext);
        }

        /// <summary>A client point (an event's) mapped back into element coordinates (old sy; CloneVisual).</summary>
        public virtual cmpvisuhandler.VisuPoint ResolveVisuHandle(cmpvisuhandler.VisuPoint point, IGlobalContext GlobalContext)
        {
            return View.CloneVisual(point, GlobalContext);
        }

        /// <summary>An element point mapped into client coordinates in place (old azu).</summary>
        public virtual void OnVisualChanged(cmpvisuhandler.VisuPoint point, IGlobalContext GlobalContext)
        {
            View.OnVisualChanged(point, GlobalContext);
        }

        /// <summary>A height in client units (old auu).</summary>
        public virtual short ForwardCount(short value, IGlobalContext GlobalContext)
        {
            return View.ForwardCount(value, GlobalContext);
        }

        /// <summary>A width in client units (old auv).</summary>
        public virtual short ForwardIndex(short value, IGlobalContext GlobalContext)
        {
            return View.ForwardIndex(value, GlobalContext);
        }

        /// <summary>A client height back in element units (old cgf).</summary>
        public virtual short ForwardCode(short value, IGlobalContext GlobalContext)
        {
            return View.ForwardCode(value, GlobalContext);
        }

        /// <summary>A client width back in element units (old bzj).</summary>
        public virtual short ForwardLimit(short value, IGlobalContext GlobalContext)
        {
            return View.ForwardLimit(value, GlobalContext);
        }

        /// <summary>A y coordinate in client coordinates (old cgd).</summary>
        public virtual short ForwardLevel(short value, IGlobalContext GlobalContext)
        {
            return View.ForwardLevel(value, GlobalContext);
        }

        /// <summary>Old su (HandleEvent): maps a copy of the points, as the view does; the caller's list is unchanged.</summary>
        public virtual bool DrawPolyline(PointList points, IGlobalContext GlobalContext)
        {
            return View.HandleEvent(points, GlobalContext);
        }

        /// <summary>
        /// The region mapped into client coordinates (old re): the callers hand the result to RegionToRect for the
        /// client's invalid areas and the host's native controls.
        /// </summary>
        public virtual ChildSlots GetRegionOffset(ChildSlots region, IGlobalContext GlobalContext)
        {
            return View.CopySlots(region, GlobalContext);
        }

        /// <summary>A copy of the rectangle mapped into client coordinates (old sw).</summary>
        public virtual VisuRectangle CloneBounds(VisuRectangle rect, IGlobalContext GlobalContext)
        {
            VisuRectangle result = (VisuRectangle)rect.__getDeepCopy(GlobalContext);
            TransformRect(result, GlobalContext);
            return result;
        }

        /// <summary>Maps the rectangle into client coordinates in place (old sx).</summary>
        public virtual void TransformRect(VisuRectangle rect, IGlobalContext GlobalContext)
        {
            View.OnVisualChanged(rect.TopLeft, GlobalContext);
            View.OnVisualChanged(rect.BottomRight, GlobalContext);
        }

        /// <summary>A size (a width and a height) in client units (old bzf).</summary>
        public virtual cmpvisuhandler.VisuPoint TransformSize(cmpvisuhandler.VisuPoint size, IGlobalContext GlobalContext)
        {
            cmpvisuhandler.VisuPoint result = new cmpvisuhandler.VisuPoint(GlobalContext);
            result.X = View.ForwardIndex(size.X, GlobalContext);
            result.Y = View.ForwardCount(size.Y, GlobalContext);
            return result;
        }

        /// <summary>
        /// True when a clip is open (old rt); the rectangle then receives it, and the callers intersect their areas with it.
        /// </summary>
        public virtual bool DrawElementHandle(VisuRectangle rect, IGlobalContext GlobalContext)
        {
            if (HasClip)
            {
                rect.__MOVE(Clip, GlobalContext);
            }
            return HasClip;
        }

        /// <summary>
        /// True when the region, in client coordinates, meets the open clip (old rb); the callers paint only then.
        /// </summary>
        public virtual bool DrawRegion(ChildSlots region, ClientData2 clientData, IGlobalContext GlobalContext)
        {
            if (!HasClip)
            {
                return true;
            }
            VisuRectangle area = ((__GlobalContext)GlobalContext).Visuelembase.RegionToRect(GetRegionOffset(region, GlobalContext), GlobalContext);
            return area.TopLeft.X <= Clip.BottomRight.X && area.BottomRight.X >= Clip.TopLeft.X
                && area.TopLeft.Y <= Clip.BottomRight.Y && area.BottomRight.Y >= Clip.TopLeft.Y;
        }

        /// <summary>
        /// Opens a clip at the rectangle (old auk; its callers close it with auw after painting): the clip becomes its
        /// part inside the open one, and the paint buffer receives it.
        /// </summary>
        public virtual void auk(VisuRectangle rect, RenderTarget target, IGlobalContext GlobalContext)
        {
            savedClips.Add(Clip);
            savedHasClip.Add(HasClip);
            VisuRectangle clip = CloneBounds(rect, GlobalContext);
            if (HasClip)
            {
                clip = ((__GlobalContext)GlobalContext).Visuelembase.IntersectRects(clip, Clip, GlobalContext);
            }
            Clip = clip;
            HasClip = true;
            if (BeginCommand(target, CommandPushClip, GlobalContext))
            {
                WriteRect(target, Clip, GlobalContext);
                target.WriteLengthField(GlobalContext);
            }
        }

        /// <summary>Closes the clip that auk opened (old auw) and restores the one before.</summary>
        public virtual void auw(VisuRectangle rect, RenderTarget target, IGlobalContext GlobalContext)
        {
            if (savedClips.Count > 0)
            {
                Clip = savedClips[savedClips.Count - 1];
                HasClip = savedHasClip[savedHasClip.Count - 1];
                savedClips.RemoveAt(savedClips.Count - 1);
                savedHasClip.RemoveAt(savedHasClip.Count - 1);
            }
            if (BeginCommand(target, CommandPopClip, GlobalContext))
            {
                target.WriteLengthField(GlobalContext);
            }
        }

        /// <summary>The region's outline (old qj), with the look's line and the colours; clip: drawn inside the open clip.</summary>
        public virtual bool DrawRegionEdges(ChildSlots region, short lineWidth, ElementLook look, FilledColorScheme colors, bool clip, ClientData2 clientData, RenderTarget target, IGlobalContext GlobalContext)
        {
            return WriteShape(CommandRectangle, GetRegionOffset(region, GlobalContext).Items, 4, lineWidth, look, colors, clip, true, target, GlobalContext);
        }

        /// <summary>The region as an element frame (old rv), always closed and clipped.</summary>
        public virtual bool DrawElementFrame(ChildSlots region, short lineWidth, ElementLook look, FilledColorScheme colors, ClientData2 clientData, RenderTarget target, IGlobalContext GlobalContext)
        {
            return WriteShape(CommandFrame, GetRegionOffset(region, GlobalContext).Items, 4, lineWidth, look, colors, true, true, target, GlobalContext);
        }

        /// <summary>The polygon's first Count points (old qx); closed joins the last to the first.</summary>
        public virtual bool DrawPolygonEdges(PointList polygon, short lineWidth, ElementLook look, FilledColorScheme colors, bool clip, bool closed, ClientData2 clientData, RenderTarget target, IGlobalContext GlobalContext)
        {
            return WriteShape(CommandPolygon, MapPoints(polygon, GlobalContext), polygon.Count, lineWidth, look, colors, clip, closed, target, GlobalContext);
        }

        /// <summary>The polygon filled with the colours (DrawPolygon of both versions).</summary>
        public virtual bool DrawPolygon(PointList polygon, short lineWidth, ElementLook look, FilledColorScheme colors, ClientData2 clientData, RenderTarget target, IGlobalContext GlobalContext)
        {
            return WriteShape(CommandFilledPolygon, MapPoints(polygon, GlobalContext), polygon.Count, lineWidth, look, colors, true, true, target, GlobalContext);
        }

        /// <summary>
        /// The text up to its terminating zero in the region (old rz), with the font; unicode writes it as UTF-16 (the
        /// callers pass the visualisation's unicode setting), textFlags are the alignment flags.
        /// </summary>
        public virtual bool DrawCharText(ChildSlots region, FontSettings font, char[] text, bool unicode, long textFlags, bool clip, ClientData2 clientData, RenderTarget target, IGlobalContext GlobalContext)
        {
            return WriteText(CommandClippedText, region, font, text, unicode, textFlags, clip, target, GlobalContext);
        }

        /// <summary>The text in the region, not clipped (DrawText of both versions).</summary>
        public virtual bool DrawText(ChildSlots region, FontSettings font, char[] text, bool unicode, long textFlags, ClientData2 clientData, RenderTarget target, IGlobalContext GlobalContext)
        {
            return WriteText(CommandText, region, font, text, unicode, textFlags, false, target, GlobalContext);
        }

        private PointList MapPoints(PointList polygon, IGlobalContext GlobalContext)
        {
            PointList mapped = (PointList)polygon.__getDeepCopy(GlobalContext);
            for (int index = 0; index < mapped.Count; index++)
            {
                View.OnVisualChanged(mapped.Points[index], GlobalContext);
            }
            return mapped;
        }

        private bool WriteShape(long command, PointList points, short count, short lineWidth, ElementLook look, FilledColorScheme colors, bool clip, bool closed, RenderTarget target, IGlobalContext GlobalContext)
        {
            return WriteShape(command, points.Points, count, lineWidth, look, colors, clip, closed, target, GlobalContext);
        }

        /// <summary>One shape result: the point count and the points, the line (width in client units, style), the two colours and the flags.</summary>
        private bool WriteShape(long command, cmpvisuhandler.VisuPoint[] points, short count, short lineWidth, ElementLook look, FilledColorScheme colors, bool clip, bool closed, RenderTarget target, IGlobalContext GlobalContext)
        {
            if (!BeginCommand(target, command, GlobalContext))
            {
                return false;
            }
            target.WriteWord(count, GlobalContext);
            for (int index = 0; index < count; index++)
            {
                target.WriteWord(points[index].X, GlobalContext);
                target.WriteWord(points[index].Y, GlobalContext);
            }
            target.WriteWord(View.ForwardValue(lineWidth, GlobalContext), GlobalContext);
            target.WriteDWord(look.LineStyle, GlobalContext);
            target.WriteDWord(colors.PrimaryColor, GlobalContext);
            target.WriteDWord(colors.SecondaryColor, GlobalContext);
            target.WriteWord((clip ? 1 : 0) | (closed ? 2 : 0), GlobalContext);
            return target.WriteLengthField(GlobalContext);
        }

        /// <summary>One text result: the region's corners, the font (height in client units, style, weight, colour, face), the flags and the text.</summary>
        private bool WriteText(long command, ChildSlots region, FontSettings font, char[] text, bool unicode, long textFlags, bool clip, RenderTarget target, IGlobalContext GlobalContext)
        {
            if (!BeginCommand(target, command, GlobalContext))
            {
                return false;
            }
            ChildSlots mapped = GetRegionOffset(region, GlobalContext);
            WriteShapePoints(target, mapped.Items, GlobalContext);
            target.WriteWord(View.ForwardCount(font.Height, GlobalContext), GlobalContext);
            target.WriteDWord(font.Style, GlobalContext);
            target.WriteDWord(font.Weight, GlobalContext);
            target.WriteDWord(font.Color, GlobalContext);
            char[] face = font.FaceName.value;
            target.WriteUtf8String(TextLength(face), face, 0, GlobalContext);
            target.WriteDWord(textFlags, GlobalContext);
            target.WriteWord(clip ? 1 : 0, GlobalContext);
            int length = TextLength(text);
            target.WriteWord(unicode ? 1 : 0, GlobalContext);
            target.WriteWord(length, GlobalContext);
            if (unicode)
            {
                target.WriteUnicodeString(length * 2, text, GlobalContext);
            }
            else
            {
                target.WriteAsciiChars(length, text, 0, GlobalContext);
            }
            return target.WriteLengthField(GlobalContext);
        }

        private void WriteShapePoints(RenderTarget target, cmpvisuhandler.VisuPoint[] points, IGlobalContext GlobalContext)
        {
            for (int index = 0; index < points.Length; index++)
            {
                target.WriteWord(points[index].X, GlobalContext);
                target.WriteWord(points[index].Y, GlobalContext);
            }
        }

        private void WriteRect(RenderTarget target, VisuRectangle rect, IGlobalContext GlobalContext)
        {
            WriteShapePoints(target, new cmpvisuhandler.VisuPoint[] { rect.TopLeft, rect.BottomRight }, GlobalContext);
        }

        /// <summary>Starts a result with the command's number; false when there is no buffer or it has overflowed.</summary>
        private static bool BeginCommand(RenderTarget target, long command, IGlobalContext GlobalContext)
        {
            if (target == null || target.Overflowed)
            {
                return false;
            }
            target.WriteDWordAligned(command, GlobalContext);
            return true;
        }

        /// <summary>The characters before the first zero (IEC strings are zero-terminated in their buffers).</summary>
        private static int TextLength(char[] text)
        {
            if (text == null)
            {
                return 0;
            }
            int length = System.Array.IndexOf(text, '\0');
            return length < 0 ? text.Length : length;
        }
    }
}
