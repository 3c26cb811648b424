namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
    using System.Collections.Generic;
    using PELTELOR.ElreVia.ConvertedIECCode;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;

    /// <summary>
    /// The client's renderer (GlobalData.ChartMath):
    /// it holds the current view (a ZoomableElement: CloneSummary sets it and hands back the one
    /// before, GetDrawContext reads it) and maps element coordinates through it, keeps the clip that the callers open and
    /// close, and writes each drawing call as one result into the client's paint buffer (RenderTarget). The measuring
    /// handler MeterElement7 implements the same drawing calls and only widens a box.
    /// </summary>
    public class VisualElement : IExtendedElementHandler, IVisualElementHandler
    {
        // The paint command numbers that the host's painter reads (the renderer that draws the paint buffer is the
        // host's); this build's own numbers, set here once.
        // Each result is: the 4-byte size, the number, then the
        // arguments in the order of the call (points as two words, colours and flags as double words).
        public const long CommandRectangle = 1;
        public const long CommandFrame = 2;
        public const long CommandPolygon = 3;
        public const long CommandFilledPolygon = 4;
        public const long CommandText = 5;
        public const long CommandClippedText = 6;
        public const long CommandPushClip = 7;
        public const long CommandPopClip = 8;
        // The other calls that hand the paint buffer, under the names that their callers use: each writes its
        // arguments in order (see WriteCommand).
        public const long CommandClearIndexedSlot = 20;
        public const long CommandClearNamedSlot = 21;
        public const long CommandDrawFocusRect = 22;
        public const long CommandDrawHandleFrame = 23;
        public const long CommandDrawHandleOutline = 24;
        public const long CommandDrawLabel = 25;
        public const long CommandDrawStyledRegion = 26;
        public const long CommandDrawTextAligned = 27;
        public const long CommandDrawTextWithRange = 28;
        public const long CommandPopDialog = 29;
        public const long CommandPopScaledDialog = 30;
        public const long CommandPushDialog = 31;
        public const long CommandPushScaledDialog = 32;
        public const long CommandReadElementValue = 33;
        public const long CommandRenderDisplayed = 34;
        public const long CommandRenderFlagged = 35;
        public const long CommandRenderFlaggedCore = 36;
        public const long CommandRenderLayeredCore = 37;
        public const long CommandRenderPath = 38;
        public const long CommandRenderPolygonPath = 39;
        public const long CommandRenderShapeCore = 40;
        public const long CommandRenderWithClipping = 41;
        public const long CommandRenderWithOffset = 42;
        public const long CommandRenderWithPolygon = 43;
        public const long CommandSaveElementBounds = 44;
        public const long CommandSetElementState = 45;
        public const long CommandSetElementStateEnd = 46;
        public const long CommandSetElementStateIndexed = 47;
        public const long CommandAtz = 48;
        public const long CommandAur = 49;
        public const long CommandAzs = 50;
        public const long CommandBop = 51;
        public const long CommandBsq = 52;
        public const long CommandBzc = 53;
        public const long CommandBzk = 54;
        public const long CommandCki = 55;
        public const long CommandCoj = 56;
        public const long CommandCom = 57;
        public const long CommandCoo = 58;
        public const long CommandCtc = 59;
        public const long CommandDfz = 60;
        public const long CommandDgb = 61;
        public const long CommandDik = 62;
        public const long CommandDld = 63;
        public const long CommandDle = 64;
        public const long CommandDlf = 65;
        public const long CommandQr = 66;
        public const long CommandRf = 67;
        public const long CommandRy = 68;
        public const long CommandSc = 69;
        public const long CommandDrawText2 = 70;
        public const long CommandBcm = 71;
        public const long CommandDrawPolygonFill = 72;
        public const long CommandDrawArc = 73;
        // The text measuring requests and the text-block calls (MeasureText, AppendTextRecord, RenderPolyBounds,
        // RenderTextBlock): their numbers are this build's own, the next free after DrawArc's
        // (the paint buffer's own calls, RenderTarget.Command*, start at 78).
        public const long CommandMeasureText = 74;
        public const long CommandAppendTextRecord = 75;
        public const long CommandRenderPolyBounds = 76;
        public const long CommandRenderTextBlock = 77;
        /// <summary>This build's own number for the result of aun (the next free after RenderTarget.CommandApp).</summary>
        public const long CommandAun = 105;
        /// <summary>This build's own number for the result of DrawTable (the next free after RenderTarget.CommandAmb).</summary>
        public const long CommandDrawTable = 108;

        /// <summary>The current view: the transform from element to client coordinates.</summary>
        public ZoomableElement Matrix;
        /// <summary>The clip in client coordinates while one is open (HasClip), with the clips that it replaced.</summary>
        public VisuRectangle Clip;
        public bool HasClip;
        /// <summary>The layer state that cki sets.</summary>
        public bool Layered;
        /// <summary>
        /// Three states that the callers save, set around a paint and set back: the flag of bim/bil (the alarm table's
        /// "modified", a group's dimmed child), the flag that cgb swaps, and the value of DrawPixel/GetRenderLocation
        /// (1 or 0 around a frame's focus paint). They are kept and change nothing in the drawing.
        /// </summary>
        public bool PaintFlag;
        public bool SwapFlag;
        public short RenderLocation;
        /// <summary>The handle that the last MeasureText request received (1..32767, then again from 1).</summary>
        public short MeasureHandle;
        /// <summary>The byte offset in the batch's answer at which the next AppendTextRecord record's answer stands.</summary>
        public short RecordOffset;
        private List<VisuRectangle> savedClips = new List<VisuRectangle>();
        private List<bool> savedHasClip = new List<bool>();

        public VisualElement(IGlobalContext GlobalContext)
        {
            __init(GlobalContext);
        }

        public virtual void __init(IGlobalContext GlobalContext)
        {
            Matrix = new ZoomableElement(GlobalContext);
            Clip = new VisuRectangle(GlobalContext);
            HasClip = false;
            Layered = false;
            PaintFlag = false;
            SwapFlag = false;
            RenderLocation = 0;
            MeasureHandle = 0;
            RecordOffset = 0;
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
            Matrix = (ZoomableElement)source.Matrix.__getDeepCopy(GlobalContext);
            Clip = (VisuRectangle)source.Clip.__getDeepCopy(GlobalContext);
            HasClip = source.HasClip;
            Layered = source.Layered;
            PaintFlag = source.PaintFlag;
            SwapFlag = source.SwapFlag;
            RenderLocation = source.RenderLocation;
            MeasureHandle = source.MeasureHandle;
            RecordOffset = source.RecordOffset;
            PendingOutput = source.PendingOutput;
        }

        /// <summary>
        /// The object that the painter hands out under an id (VisuFbNativeElement asks for its binder under Constants2.bto;
        /// the painters MeterElement7 and ItemList4 hold the same member). This painter holds no binder and no other object
        /// under an id: null, as those painters answer, and the native element then draws only its frame.
        /// </summary>
        public virtual object GetObjectValue(long id, IGlobalContext GlobalContext)
        {
            return null;
        }

        /// <summary>Sets the view and returns the one that it replaces, which the callers set back afterwards.</summary>
        public virtual ZoomableElement CloneSummary(ZoomableElement view, IGlobalContext GlobalContext)
        {
            ZoomableElement previous = Matrix;
            Matrix = (ZoomableElement)view.__getDeepCopy(GlobalContext);
            return previous;
        }

        /// <summary>
        /// Readies the renderer for a client's paint into its buffer (WinControlElement2.PreparePaint
        /// calls it): it changes nothing and gives false, as
        /// its one caller returns.
        /// </summary>
        public virtual bool Prepare(ClientData2 clientData, RenderTarget target, IGlobalContext GlobalContext)
        {
            return false;
        }

        /// <summary>A copy of the current view, which the callers keep to set it back.</summary>
        public virtual ZoomableElement GetDrawContext(IGlobalContext GlobalContext)
        {
            return (ZoomableElement)Matrix.__getDeepCopy(GlobalContext);
        }

        /// <summary>A client point (an event's) mapped back into element coordinates (CloneVisual).</summary>
        public virtual cmpvisuhandler.VisuPoint ResolveVisuHandle(cmpvisuhandler.VisuPoint point, IGlobalContext GlobalContext)
        {
            return Matrix.CloneVisual(point, GlobalContext);
        }

        /// <summary>An element point mapped into client coordinates in place.</summary>
        public virtual void OnVisualChanged(cmpvisuhandler.VisuPoint point, IGlobalContext GlobalContext)
        {
            Matrix.OnVisualChanged(point, GlobalContext);
        }

        /// <summary>A height in client units.</summary>
        public virtual short ForwardCount(short value, IGlobalContext GlobalContext)
        {
            return Matrix.ForwardCount(value, GlobalContext);
        }

        /// <summary>A width in client units.</summary>
        public virtual short ForwardIndex(short value, IGlobalContext GlobalContext)
        {
            return Matrix.ForwardIndex(value, GlobalContext);
        }

        /// <summary>A client height back in element units.</summary>
        public virtual short ForwardCode(short value, IGlobalContext GlobalContext)
        {
            return Matrix.ForwardCode(value, GlobalContext);
        }

        /// <summary>A client width back in element units.</summary>
        public virtual short ForwardLimit(short value, IGlobalContext GlobalContext)
        {
            return Matrix.ForwardLimit(value, GlobalContext);
        }

        /// <summary>A y coordinate in client coordinates.</summary>
        public virtual short ForwardLevel(short value, IGlobalContext GlobalContext)
        {
            return Matrix.ForwardLevel(value, GlobalContext);
        }

        /// <summary>The point mapped in place through the view in the mode's way (1 scale, 2 unscale, 3 position).</summary>
        public virtual void ApplyTransformToPoint(short mode, Point2D point, IGlobalContext GlobalContext)
        {
            Matrix.TransformPointMode(mode, point, GlobalContext);
        }

        /// <summary>The same for a VisuPoint (integer mode of VisualElementsBase).</summary>
        public virtual void SetInnerValue(short mode, cmpvisuhandler.VisuPoint point, IGlobalContext GlobalContext)
        {
            Matrix.TransformVisuPointMode(mode, point, GlobalContext);
        }

        /// <summary>Maps a copy of the points (HandleEvent), as the view does; the caller's list is unchanged.</summary>
        public virtual bool DrawPolyline(PointList points, IGlobalContext GlobalContext)
        {
            return Matrix.HandleEvent(points, GlobalContext);
        }

        /// <summary>
        /// The region mapped into client coordinates: the callers hand the result to RegionToRect for the
        /// client's invalid areas and the host's native controls.
        /// </summary>
        public virtual ChildSlots GetRegionOffset(ChildSlots region, IGlobalContext GlobalContext)
        {
            return Matrix.CopySlots(region, GlobalContext);
        }

        /// <summary>Maps the region's four corners into client coordinates in place (the callers test the copy that they pass against the canvas next).</summary>
        public virtual void EnumerateElements(ChildSlots region, IGlobalContext GlobalContext)
        {
            Matrix.OnSlotsChanged(region, GlobalContext);
        }

        /// <summary>A copy of the rectangle mapped into client coordinates.</summary>
        public virtual VisuRectangle CloneBounds(VisuRectangle rect, IGlobalContext GlobalContext)
        {
            VisuRectangle result = (VisuRectangle)rect.__getDeepCopy(GlobalContext);
            TransformRect(result, GlobalContext);
            return result;
        }

        /// <summary>Maps the rectangle into client coordinates in place.</summary>
        public virtual void TransformRect(VisuRectangle rect, IGlobalContext GlobalContext)
        {
            Matrix.OnVisualChanged(rect.TopLeft, GlobalContext);
            Matrix.OnVisualChanged(rect.BottomRight, GlobalContext);
        }

        /// <summary>A size (a width and a height) in client units.</summary>
        public virtual cmpvisuhandler.VisuPoint TransformSize(cmpvisuhandler.VisuPoint size, IGlobalContext GlobalContext)
        {
            cmpvisuhandler.VisuPoint result = new cmpvisuhandler.VisuPoint(GlobalContext);
            result.X = Matrix.ForwardIndex(size.X, GlobalContext);
            result.Y = Matrix.ForwardCount(size.Y, GlobalContext);
            return result;
        }

        /// <summary>
        /// True when a clip is open; the rectangle then receives it, and the callers intersect their areas with it.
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
        /// True when the region, in client coordinates, meets the open clip; the callers paint only then.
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

        /// <summary>Sets the flag that bil reads.</summary>
        public virtual void bim(bool value, IGlobalContext GlobalContext)
        {
            PaintFlag = value;
        }

        public virtual bool bil(IGlobalContext GlobalContext)
        {
            return PaintFlag;
        }

        /// <summary>Sets the flag and returns the one before, which the callers pass back afterwards.</summary>
        public virtual bool cgb(bool value, IGlobalContext GlobalContext)
        {
            bool previous = SwapFlag;
            SwapFlag = value;
            return previous;
        }

        /// <summary>Sets the value that GetRenderLocation reads (the measuring handler only reports false).</summary>
        public virtual bool DrawPixel(short value, ClientData2 clientData, IGlobalContext GlobalContext)
        {
            RenderLocation = value;
            return false;
        }

        public virtual short GetRenderLocation(IGlobalContext GlobalContext)
        {
            return RenderLocation;
        }

        /// <summary>
        /// Opens a clip at the rectangle (its callers close it with CloseClip after painting): the clip becomes its
        /// part inside the open one, and the paint buffer receives it.
        /// </summary>
        public virtual void OpenClip(VisuRectangle rect, RenderTarget target, IGlobalContext GlobalContext)
        {
            OpenRendererClip(rect, GlobalContext);
            if (BeginCommand(target, CommandPushClip, GlobalContext))
            {
                WriteRect(target, Clip, GlobalContext);
                target.WriteLengthField(GlobalContext);
            }
        }

        /// <summary>
        /// Opens the renderer's clip at the rectangle without writing a result (its callers hand the paint buffer
        /// the same rectangle with of just before; OpenClip does both): the clip becomes its part inside the open one.
        /// </summary>
        public virtual void OpenRendererClip(VisuRectangle rect, IGlobalContext GlobalContext)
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
        }

        /// <summary>Closes the clip that OpenRendererClip opened and restores the one before (after the paint buffer's ps).</summary>
        public virtual void bzh(IGlobalContext GlobalContext)
        {
            if (savedClips.Count > 0)
            {
                Clip = savedClips[savedClips.Count - 1];
                HasClip = savedHasClip[savedHasClip.Count - 1];
                savedClips.RemoveAt(savedClips.Count - 1);
                savedHasClip.RemoveAt(savedHasClip.Count - 1);
            }
        }

        /// <summary>
        /// Drops the clips that the pass opened and did not close, so that none carries into the next (the callers clear
        /// after a child's or dialog's paint pass, when the shown visualisation changes, and when a cell switches between
        /// its off-screen buffer and the client: byg/byh).
        /// </summary>
        public virtual void ClearBuffers(IGlobalContext GlobalContext)
        {
            savedClips.Clear();
            savedHasClip.Clear();
            HasClip = false;
        }

        /// <summary>
        /// The output that a paint pass left pending (aut sets it, aus reports it):
        /// the element handler sets it to 0 before it paints the visualisation and the dialogs with the paint flag 4,
        /// and enters its runtime-click mode, skipping the rest of the cycle's painting, while aus reports more than 0.
        /// Nothing else sets it.
        /// </summary>
        public int PendingOutput;

        public virtual void aut(int value, IGlobalContext GlobalContext)
        {
            PendingOutput = value;
        }

        public virtual int aus(RenderTarget target, IGlobalContext GlobalContext)
        {
            return PendingOutput;
        }

        /// <summary>Closes the clip that OpenClip opened and restores the one before.</summary>
        public virtual void CloseClip(VisuRectangle rect, RenderTarget target, IGlobalContext GlobalContext)
        {
            bzh(GlobalContext);
            if (BeginCommand(target, CommandPopClip, GlobalContext))
            {
                target.WriteLengthField(GlobalContext);
            }
        }

        /// <summary>The region's outline, with the look's line and the colours; clip: drawn inside the open clip.</summary>
        public virtual bool DrawRegionEdges(ChildSlots region, short lineWidth, ElementLook look, FilledColorScheme colors, bool clip, ClientData2 clientData, RenderTarget target, IGlobalContext GlobalContext)
        {
            return WriteShape(CommandRectangle, GetRegionOffset(region, GlobalContext).Items, 4, lineWidth, look, colors, clip, true, target, GlobalContext);
        }

        /// <summary>The region as an element frame, always closed and clipped.</summary>
        public virtual bool DrawElementFrame(ChildSlots region, short lineWidth, ElementLook look, FilledColorScheme colors, ClientData2 clientData, RenderTarget target, IGlobalContext GlobalContext)
        {
            return WriteShape(CommandRectangle, GetRegionOffset(region, GlobalContext).Items, 4, lineWidth, look, colors, true, true, target, GlobalContext);
        }

        /// <summary>The polygon's first Count points; closed joins the last to the first.</summary>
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
        /// The text up to its terminating zero in the region, with the font; unicode writes it as UTF-16 (the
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

        public virtual bool ClearIndexedSlot(int value, RenderTarget target, IGlobalContext GlobalContext)
        {
            return WriteCommand(target, CommandClearIndexedSlot, GlobalContext, value);
        }

        public virtual bool ClearNamedSlot(long value, RenderTarget target, IGlobalContext GlobalContext)
        {
            return WriteCommand(target, CommandClearNamedSlot, GlobalContext, value);
        }

        public virtual bool DrawFocusRect(ChildSlots region, int value, ElementLook look, FilledColorScheme colors, bool flag, ClientData2 clientData, RenderTarget target, IGlobalContext GlobalContext)
        {
            return WriteCommand(target, CommandDrawFocusRect, GlobalContext, region, value, look, colors, flag);
        }

        /// <summary>Ends the surface that DrawHandleOutline opened: the view is moved back before the rectangle is written.</summary>
        public virtual bool DrawHandleFrame(cmpvisuhandler.VisuPoint point, cmpvisuhandler.VisuRectangle rect, bool flag1, bool flag2, bool flag3, RenderTarget target, IGlobalContext GlobalContext)
        {
            Matrix.FitInRect(point, rect, flag2, !flag1, 0, GlobalContext);
            return WriteCommand(target, CommandDrawHandleFrame, GlobalContext, point, rect, flag1, flag2, flag3);
        }

        /// <summary>
        /// Opens a surface of the size at the rectangle (the meters' own coordinates): after the rectangle is written the
        /// view takes the placement, so what follows, and the update areas that the bar display maps with CloneBounds
        /// between this and DrawHandleFrame, are in client coordinates.
        /// </summary>
        public virtual bool DrawHandleOutline(cmpvisuhandler.VisuPoint point, cmpvisuhandler.VisuRectangle rect, bool flag1, bool flag2, bool flag3, RenderTarget target, IGlobalContext GlobalContext)
        {
            bool ret = WriteCommand(target, CommandDrawHandleOutline, GlobalContext, point, rect, flag1, flag2, flag3);
            Matrix.UnfitInRect(point, rect, flag2, !flag1, 0, GlobalContext);
            return ret;
        }

        public virtual bool DrawLabel(__IecString text1, __IecString text2, RenderTarget target, IGlobalContext GlobalContext)
        {
            return WriteCommand(target, CommandDrawLabel, GlobalContext, text1, text2);
        }

        public virtual bool DrawStyledRegion(bool flag1, bool flag2, int value, ChildSlots region, bool flag3, ClientData2 clientData, RenderTarget target, TimeValues times, IGlobalContext GlobalContext)
        {
            return WriteCommand(target, CommandDrawStyledRegion, GlobalContext, flag1, flag2, value, region, flag3, times);
        }

        public virtual bool DrawTextAligned(ChildSlots region, FontSettings font, char[] text, bool flag1, int value, bool flag2, ClientData2 clientData, RenderTarget target, bool flag3, IGlobalContext GlobalContext)
        {
            return WriteCommand(target, CommandDrawTextAligned, GlobalContext, region, font, text, flag1, value, flag2, flag3);
        }

        public virtual bool DrawTextWithRange(__IecString text1, __IecString text2, ChildSlots region, long value1, ElementLayer layer, long value2, long value3, bool flag, ClientData2 clientData, RenderTarget target, IGlobalContext GlobalContext)
        {
            return WriteCommand(target, CommandDrawTextWithRange, GlobalContext, text1, text2, region, value1, layer, value2, value3, flag);
        }

        public virtual bool PopDialog(cmpvisuhandler.VisuPoint point, cmpvisuhandler.VisuRectangle rect, bool flag1, bool flag2, bool flag3, int value, RenderTarget target, IGlobalContext GlobalContext)
        {
            if (target == null)
            {
                Matrix.FitInRect(point, rect, flag2, !flag1, 0, GlobalContext);
            }
            return WriteCommand(target, CommandPopDialog, GlobalContext, point, rect, flag1, flag2, flag3, value);
        }

        public virtual bool PopScaledDialog(cmpvisuhandler.VisuPoint point, cmpvisuhandler.VisuRectangle rect, bool flag1, bool flag2, bool flag3, int value, RenderTarget target, IGlobalContext GlobalContext)
        {
            return WriteCommand(target, CommandPopScaledDialog, GlobalContext, point, rect, flag1, flag2, flag3, value);
        }

        /// <summary>
        /// Places a dialog (or a frame's or group's content) of the size in the rectangle, scaled with flag1, its
        /// proportions kept with flag2: the host does it for the commands that follow in the paint buffer. Without a
        /// paint buffer (the input pass and the dialogs' update areas, which call it "so the event coordinates map the
        /// same way") nothing is written and the view itself takes the placement, until PopDialog undoes it.
        /// </summary>
        public virtual bool PushDialog(cmpvisuhandler.VisuPoint point, cmpvisuhandler.VisuRectangle rect, bool flag1, bool flag2, bool flag3, int value, RenderTarget target, IGlobalContext GlobalContext)
        {
            if (target == null)
            {
                Matrix.UnfitInRect(point, rect, flag2, !flag1, 0, GlobalContext);
            }
            return WriteCommand(target, CommandPushDialog, GlobalContext, point, rect, flag1, flag2, flag3, value);
        }

        public virtual bool PushScaledDialog(cmpvisuhandler.VisuPoint point, cmpvisuhandler.VisuRectangle rect, bool flag1, bool flag2, bool flag3, int value, RenderTarget target, IGlobalContext GlobalContext)
        {
            return WriteCommand(target, CommandPushScaledDialog, GlobalContext, point, rect, flag1, flag2, flag3, value);
        }

        public virtual bool ReadElementValue(cmpvisuhandler.VisuRectangle rect, RenderTarget target, IGlobalContext GlobalContext)
        {
            return WriteCommand(target, CommandReadElementValue, GlobalContext, rect);
        }

        public virtual bool RenderDisplayed(PointQuad quad, int value, ElementLook look, FilledColorScheme colors, bool flag1, ClientData2 clientData, RenderTarget target, bool flag2, IGlobalContext GlobalContext)
        {
            return WriteCommand(target, CommandRenderDisplayed, GlobalContext, quad, value, look, colors, flag1, flag2);
        }

        public virtual bool RenderFlagged(ChildSlots region, int value, ElementLook look, FilledColorScheme colors, bool flag1, ClientData2 clientData, RenderTarget target, bool flag2, IGlobalContext GlobalContext)
        {
            return WriteCommand(target, CommandRenderFlagged, GlobalContext, region, value, look, colors, flag1, flag2);
        }

        public virtual bool RenderFlaggedCore(ChildSlots region, short value1, ElementLook look, FilledColorScheme colors, bool flag1, ClientData2 clientData, RenderTarget target, bool flag2, short value2, short value3, IGlobalContext GlobalContext)
        {
            return WriteCommand(target, CommandRenderFlaggedCore, GlobalContext, region, value1, look, colors, flag1, flag2, value2, value3);
        }

        public virtual bool RenderLayeredCore(cmpvisuhandler.VisuPoint point, cmpvisuhandler.VisuRectangle rect, bool flag1, bool flag2, bool flag3, int value, RenderTarget target, IGlobalContext GlobalContext)
        {
            return WriteCommand(target, CommandRenderLayeredCore, GlobalContext, point, rect, flag1, flag2, flag3, value);
        }

        public virtual bool RenderPath(ChildSlots region, short value1, short value2, short value3, ElementLook look, FilledColorScheme colors, ClientData2 clientData, RenderTarget target, IGlobalContext GlobalContext)
        {
            return WriteCommand(target, CommandRenderPath, GlobalContext, region, value1, value2, value3, look, colors);
        }

        public virtual bool RenderPolygonPath(PolygonShape shape, int value, ElementLook look, FilledColorScheme colors, bool flag1, bool flag2, ClientData2 clientData, RenderTarget target, IGlobalContext GlobalContext)
        {
            return WriteCommand(target, CommandRenderPolygonPath, GlobalContext, shape, value, look, colors, flag1, flag2);
        }

        public virtual bool RenderShapeCore(ChildSlots region, int value1, ElementLook look, FilledColorScheme colors, long value2, short value3, cmpvisuhandler.VisuPoint point, int value4, bool flag1, bool flag2, int value5, int value6, long value7, ClientData2 clientData, RenderTarget target, IGlobalContext GlobalContext)
        {
            return WriteCommand(target, CommandRenderShapeCore, GlobalContext, region, value1, look, colors, value2, value3, point, value4, flag1, flag2, value5, value6, value7);
        }

        public virtual bool RenderWithClipping(bool flag1, bool flag2, int value1, ChildSlots region, bool flag3, ClientData2 clientData, RenderTarget target, int value2, TimeValues times, IGlobalContext GlobalContext)
        {
            return WriteCommand(target, CommandRenderWithClipping, GlobalContext, flag1, flag2, value1, region, flag3, value2, times);
        }

        public virtual bool RenderWithOffset(PointList points, int value1, ElementLook look, FilledColorScheme colors, long value2, int value3, cmpvisuhandler.VisuPoint point, int value4, bool flag1, int value5, int value6, long value7, bool flag2, bool flag3, ClientData2 clientData, RenderTarget target, IGlobalContext GlobalContext)
        {
            return WriteCommand(target, CommandRenderWithOffset, GlobalContext, points, value1, look, colors, value2, value3, point, value4, flag1, value5, value6, value7, flag2, flag3);
        }

        public virtual bool RenderWithPolygon(bool flag1, bool flag2, int value1, ChildSlots region, long value2, long value3, short value4, cmpvisuhandler.VisuPoint point, int value5, int value6, int value7, long value8, bool flag3, ClientData2 clientData, RenderTarget target, IGlobalContext GlobalContext)
        {
            return WriteCommand(target, CommandRenderWithPolygon, GlobalContext, flag1, flag2, value1, region, value2, value3, value4, point, value5, value6, value7, value8, flag3);
        }

        public virtual bool SaveElementBounds(cmpvisuhandler.VisuRectangle rect, RenderTarget target, IGlobalContext GlobalContext)
        {
            return WriteCommand(target, CommandSaveElementBounds, GlobalContext, rect);
        }

        public virtual bool SetElementState(cmpvisuhandler.VisuPoint point, cmpvisuhandler.VisuRectangle rect, bool flag1, bool flag2, bool flag3, int value, RenderTarget target, IGlobalContext GlobalContext)
        {
            return WriteCommand(target, CommandSetElementState, GlobalContext, point, rect, flag1, flag2, flag3, value);
        }

        public virtual bool SetElementStateEnd(cmpvisuhandler.VisuPoint point, cmpvisuhandler.VisuRectangle rect, bool flag1, bool flag2, bool flag3, short value, RenderTarget target, IGlobalContext GlobalContext)
        {
            return WriteCommand(target, CommandSetElementStateEnd, GlobalContext, point, rect, flag1, flag2, flag3, value);
        }

        public virtual bool SetElementStateIndexed(cmpvisuhandler.VisuPoint point, cmpvisuhandler.VisuRectangle rect, bool flag1, bool flag2, bool flag3, short value, RenderTarget target, IGlobalContext GlobalContext)
        {
            return WriteCommand(target, CommandSetElementStateIndexed, GlobalContext, point, rect, flag1, flag2, flag3, value);
        }

        public virtual bool atz(ChildSlots region, int value1, ElementLook look, FilledColorScheme colors, long value2, int value3, cmpvisuhandler.VisuPoint point, int value4, bool flag1, bool flag2, int value5, int value6, long value7, ClientData2 clientData, RenderTarget target, IGlobalContext GlobalContext)
        {
            return WriteCommand(target, CommandAtz, GlobalContext, region, value1, look, colors, value2, value3, point, value4, flag1, flag2, value5, value6, value7);
        }

        public virtual bool aur(PointList points, int value1, ElementLook look, FilledColorScheme colors, long value2, short value3, cmpvisuhandler.VisuPoint point, short value4, bool flag1, short value5, short value6, long value7, bool flag2, bool flag3, ClientData2 clientData, RenderTarget target, IGlobalContext GlobalContext)
        {
            return WriteCommand(target, CommandAur, GlobalContext, points, value1, look, colors, value2, value3, point, value4, flag1, value5, value6, value7, flag2, flag3);
        }

        public virtual bool azs(__IecString text, RenderTarget target, IGlobalContext GlobalContext)
        {
            return WriteCommand(target, CommandAzs, GlobalContext, text);
        }

        public virtual bool bop(ChildSlots region, int value, ElementLook look, FilledColorScheme colors, bool flag1, ClientData2 clientData, RenderTarget target, bool flag2, IGlobalContext GlobalContext)
        {
            return WriteCommand(target, CommandBop, GlobalContext, region, value, look, colors, flag1, flag2);
        }

        public virtual bool bsq(__IecString text1, __IecString text2, ChildSlots region, long value1, ElementLayer layer, long value2, long value3, bool flag, ClientData2 clientData, RenderTarget target, float value4, float value5, IGlobalContext GlobalContext)
        {
            return WriteCommand(target, CommandBsq, GlobalContext, text1, text2, region, value1, layer, value2, value3, flag, value4, value5);
        }

        public virtual bool bzc(RenderTarget target, IGlobalContext GlobalContext)
        {
            return WriteCommand(target, CommandBzc, GlobalContext);
        }

        public virtual bool bzk(PolygonShape shape, short value, ElementLook look, OutlinedColorScheme colors, bool flag1, bool flag2, ClientData2 clientData, RenderTarget target, IGlobalContext GlobalContext)
        {
            return WriteCommand(target, CommandBzk, GlobalContext, shape, value, look, colors, flag1, flag2);
        }

        /// <summary>
        /// Sets the layer state around a child's paint and returns the one before (GroupElement calls it before the
        /// child's Paint and again with the returned state after it); the paint buffer receives the new state.
        /// </summary>
        public virtual bool cki(bool layered, RenderTarget target, IGlobalContext GlobalContext)
        {
            bool previous = Layered;
            Layered = layered;
            WriteCommand(target, CommandCki, GlobalContext, layered);
            return previous;
        }

        public virtual bool coj(ChildSlots region, int value1, ElementLook look, FilledColorScheme colors, bool flag1, ClientData2 clientData, RenderTarget target, bool flag2, int value2, int value3, IGlobalContext GlobalContext)
        {
            return WriteCommand(target, CommandCoj, GlobalContext, region, value1, look, colors, flag1, flag2, value2, value3);
        }

        public virtual bool com(cmpvisuhandler.VisuRectangle rect, ClientData2 clientData, RenderTarget target, IGlobalContext GlobalContext)
        {
            return WriteCommand(target, CommandCom, GlobalContext, rect);
        }

        public virtual bool coo(ChildSlots region, short value1, ElementLook look, FilledColorScheme colors, long value2, short value3, cmpvisuhandler.VisuPoint point, short value4, bool flag1, bool flag2, short value5, short value6, long value7, ClientData2 clientData, RenderTarget target, short value8, short value9, IGlobalContext GlobalContext)
        {
            return WriteCommand(target, CommandCoo, GlobalContext, region, value1, look, colors, value2, value3, point, value4, flag1, flag2, value5, value6, value7, value8, value9);
        }

        public virtual bool ctc(short value1, short value2, __IecString text, RenderTarget target, IGlobalContext GlobalContext)
        {
            return WriteCommand(target, CommandCtc, GlobalContext, value1, value2, text);
        }

        public virtual bool dfz(ChildSlots region, FontSettings font, char[] text, bool flag1, int value, bool flag2, ClientData2 clientData, RenderTarget target, bool flag3, IGlobalContext GlobalContext)
        {
            return WriteCommand(target, CommandDfz, GlobalContext, region, font, text, flag1, value, flag2, flag3);
        }

        public virtual bool dgb(ChildSlots region, FontSettings font, __IecString text1, char[] text2, char[] text3, bool flag1, int value, ClientData2 clientData, RenderTarget target, bool flag2, IGlobalContext GlobalContext)
        {
            return WriteCommand(target, CommandDgb, GlobalContext, region, font, text1, text2, text3, flag1, value, flag2);
        }

        public virtual bool dik(__IecString text1, __IecString text2, __IecString text3, ChildSlots region, long value1, ElementLayer layer, long value2, long value3, bool flag1, ClientData2 clientData, RenderTarget target, float value4, float value5, bool flag2, IGlobalContext GlobalContext)
        {
            return WriteCommand(target, CommandDik, GlobalContext, text1, text2, text3, region, value1, layer, value2, value3, flag1, value4, value5, flag2);
        }

        public virtual bool dld(int value, __IecString text1, __IecString text2, RenderTarget target, IGlobalContext GlobalContext)
        {
            return WriteCommand(target, CommandDld, GlobalContext, value, text1, text2);
        }

        public virtual bool dle(long value, RenderTarget target, IGlobalContext GlobalContext)
        {
            return WriteCommand(target, CommandDle, GlobalContext, value);
        }

        public virtual bool dlf(int value, RenderTarget target, IGlobalContext GlobalContext)
        {
            return WriteCommand(target, CommandDlf, GlobalContext, value);
        }

        public virtual bool qr(PointList points, int value, ElementLook look, FilledColorScheme colors, ClientData2 clientData, RenderTarget target, IGlobalContext GlobalContext)
        {
            return WriteCommand(target, CommandQr, GlobalContext, points, value, look, colors);
        }

        public virtual bool rf(ChildSlots region, FontSettings font, char[] text, bool flag, long value, ClientData2 clientData, RenderTarget target, IGlobalContext GlobalContext)
        {
            return WriteCommand(target, CommandRf, GlobalContext, region, font, text, flag, value);
        }

        public virtual bool ry(__IecString text1, __IecString text2, ChildSlots region, long value1, ElementLayer layer, long value2, long value3, bool flag, ClientData2 clientData, RenderTarget target, IGlobalContext GlobalContext)
        {
            return WriteCommand(target, CommandRy, GlobalContext, text1, text2, region, value1, layer, value2, value3, flag);
        }

        public virtual bool sc(int value, __IecString text1, __IecString text2, RenderTarget target, IGlobalContext GlobalContext)
        {
            return WriteCommand(target, CommandSc, GlobalContext, value, text1, text2);
        }

        public virtual bool DrawText2(ChildSlots region, FontSettings font, char[] text, bool flag1, long value, ClientData2 clientData, RenderTarget target, bool flag2, IGlobalContext GlobalContext)
        {
            return WriteCommand(target, CommandDrawText2, GlobalContext, region, font, text, flag1, value, flag2);
        }

        /// <summary>A text of a text list (its namespace and id, with the text that stands for it), in the region.</summary>
        public virtual bool bcm(ChildSlots region, FontSettings font, __IecString textList, char[] textId, char[] text, bool flag, long value, ClientData2 clientData, RenderTarget target, IGlobalContext GlobalContext)
        {
            return WriteCommand(target, CommandBcm, GlobalContext, region, font, textList, textId, text, flag, value);
        }

        /// <summary>The polygon filled in the given mode, into the client's paint buffer.</summary>
        public virtual bool DrawPolygonFill(PointList polygon, ClientData2 clientData, short mode, IGlobalContext GlobalContext)
        {
            return WriteCommand(clientData.PaintBuffer, CommandDrawPolygonFill, GlobalContext, polygon, mode);
        }

        /// <summary>
        /// An arc of the ellipse in the region, from startAngle over sweepAngle degrees (GroupBoxElement's rounded
        /// corners: starts 0/90/180/270, 90 each; LineElement's arc element), in the mode (0 or 1: LineElement's
        /// alternate and plain mode), with the look and colours; clip and closed as in DrawPolygonEdges.
        /// </summary>
        public virtual bool DrawArc(ChildSlots region, short startAngle, short sweepAngle, short mode, ElementLook look, FilledColorScheme colors, bool clip, bool closed, ClientData2 clientData, RenderTarget target, IGlobalContext GlobalContext)
        {
            return WriteCommand(target, CommandDrawArc, GlobalContext, region, startAngle, sweepAngle, mode, look, colors, clip, closed);
        }

        /// <summary>
        /// Asks the host for the size of the text in the font (the date/time picker, the time selector, GroupBoxElement and
        /// SliderElement call it):
        /// unicode is the visualisation's unicode setting (the callers'
        /// Commands.IsPaused). It returns the request's handle, which the element keeps until the host's answer arrives,
        /// or -1 when the paint buffer has no room for the request.
        /// The command (CommandMeasureText, 74), after the result's size and number: the handle (word); the font (its height
        /// in client units as a word, style, weight and colour as double words, the face as UTF-8 with its byte count as
        /// a double word); the unicode flag (word); the text up to its zero as UTF-8 with its byte count.
        /// The answer: one event of kind EventKind.MeasureResult, the handle in Flags and the text's width and height in
        /// client units in Sequence (width in the upper, height in the lower 16 bits, as GetEventPoint reads a point);
        /// the elements take it with Visuelembase.TryGetMeasureResult.
        /// </summary>
        public virtual short MeasureText(FontSettings font, char[] text, bool unicode, RenderTarget target, IGlobalContext GlobalContext)
        {
            short handle = (short)(MeasureHandle >= short.MaxValue ? 1 : MeasureHandle + 1);
            if (!WriteCommand(target, CommandMeasureText, GlobalContext, handle, font, unicode, text ?? new char[0]))
            {
                return -1;
            }
            MeasureHandle = handle;
            return handle;
        }

        /// <summary>
        /// Asks the host for the offsets of the text's characters in the font (the text field and the XY chart call it):
        /// the records of a pass form one batch, which the
        /// element handler closes with bzc at the end of the cycle (GlobalData.cdd 1, then 2), and which the host answers
        /// with one event of kind EventKind.bve. The first record of a batch starts it (cdd 0 to 1); while a batch waits
        /// for its answer (cdd 2) no record joins it and the result is -1, which the callers read from cdd (the text field
        /// leaves its layout, the chart marks its label -1). The result is the byte offset of the record's answer in the
        /// event's Data, which the elements hand to Visuelembase.ReadWordArray with the count (length + 1); the count of
        /// records that wait for their answer is GlobalData.exe, which ReadWordArray counts down.
        /// The command (CommandAppendTextRecord, 75), after the result's size and number: the offset (word); the count,
        /// the text's length in characters + 1 (word); the font, the unicode flag and the text as in MeasureText.
        /// The answer at the offset: the count (word), then one word per character, the right edge of the text up to and
        /// including that character, and last the text's height, all in client units.
        /// </summary>
        public virtual short AppendTextRecord(FontSettings font, char[] text, bool unicode, ClientData2 clientData, IGlobalContext GlobalContext)
        {
            if (clientData.GlobalData.cdd == 2)
            {
                return -1;
            }
            if (clientData.GlobalData.cdd == 0)
            {
                RecordOffset = 0;
                clientData.GlobalData.exe = 0;
            }
            short offset = RecordOffset;
            short count = (short)(TextLength(text) + 1);
            if (!WriteCommand(clientData.PaintBuffer, CommandAppendTextRecord, GlobalContext, offset, count, font, unicode, text))
            {
                return -1;
            }
            clientData.GlobalData.cdd = 1;
            clientData.GlobalData.exe = (short)(clientData.GlobalData.exe + 1);
            RecordOffset = (short)(RecordOffset + 2 + count * 2);
            return offset;
        }

        /// <summary>
        /// Closes the batch of AppendTextRecord's records once its answer is in:
        /// the input dispatcher calls it after each bve event, ReadWordArray when the last waiting record has read its
        /// answer. The client's phase goes back to idle (cdd 0), so the next pass starts a new batch.
        /// </summary>
        public virtual void CloseTextRecordBatch(ClientData2 clientData, IGlobalContext GlobalContext)
        {
            clientData.GlobalData.cdd = 0;
            clientData.GlobalData.exe = 0;
            RecordOffset = 0;
        }

        /// <summary>
        /// A block of width by height at the place where the text drawn last ends:
        /// the caret and the selection's highlight of the text
        /// editor and the text field, with three offsets that they pass (the caret offset, the padding), the text flags
        /// (Constants2.avq, the block at the text's place), the look and the colours.
        /// The command (CommandRenderPolyBounds, 76), after the result's size and number: width, height and the three
        /// values (words), the flags (double word), the look's line width, fill and frame flags and the two colours (double words).
        /// </summary>
        public virtual bool RenderPolyBounds(short width, short height, short value1, short value2, short value3, long textFlags, ElementLook look, FilledColorScheme colors, ClientData2 clientData, RenderTarget target, IGlobalContext GlobalContext)
        {
            return WriteCommand(target, CommandRenderPolyBounds, GlobalContext, width, height, value1, value2, value3, textFlags, look, colors);
        }

        /// <summary>
        /// A block as high as height and as wide as the text in the font, plus spacing, at the place where the text drawn
        /// last ends (TextFieldElement: the background of the selected or whole text before the text is drawn over it), with
        /// two values (1, 0 at every call), the block flags (Constants2.cbm), the look and colours, the text with its unicode
        /// flag, the region, the font and the text flags that the text itself is drawn with next.
        /// The command (CommandRenderTextBlock, 77), after the result's size and number: height, spacing and the two
        /// values (words), the block flags (double word), the look and colours (double words), the text as UTF-8 with its
        /// byte count, the unicode flag (word), the region's four corners in client coordinates, the font as in
        /// MeasureText and the text flags (double word).
        /// </summary>
        public virtual bool RenderTextBlock(short height, short spacing, short value1, short value2, long blockFlags, ElementLook look, FilledColorScheme colors, char[] text, bool unicode, ChildSlots region, FontSettings font, long textFlags, ClientData2 clientData, RenderTarget target, IGlobalContext GlobalContext)
        {
            return WriteCommand(target, CommandRenderTextBlock, GlobalContext, height, spacing, value1, value2, blockFlags, look, colors, text, unicode, region, font, textFlags);
        }

        /// <summary>
        /// An arc of the ellipse in the region with a gradient fill: LineElement's
        /// arc element in its multi-value mode, where its plain modes call DrawArc with the same region, angles and look; the
        /// fill colour, the gradient's angle, centre offset, mode and offsets and the frame colour as DrawStatusSymbol takes
        /// them, and three flags. Written as the other shapes, one result with its arguments.
        /// </summary>
        public virtual bool aun(ChildSlots region, short startAngle, short sweepAngle, short mode, ElementLook look, FilledColorScheme colors, long fillColor, short angle, cmpvisuhandler.VisuPoint offset, short gradientMode, short offsetX, short offsetY, long frameColor, bool flag1, bool flag2, bool flag3, ClientData2 clientData, RenderTarget target, IGlobalContext GlobalContext)
        {
            return WriteCommand(target, CommandAun, GlobalContext, region, startAngle, sweepAngle, mode, look, colors, fillColor, angle, offset, gradientMode, offsetX, offsetY, frameColor, flag1, flag2, flag3);
        }

        /// <summary>
        /// Asks the client to open its file dialog:
        /// EditboxInputState's file input, only at the client, hands the file name, the folder, the mode, the four filters,
        /// its option, its callback and a zero and sets its target only when the call succeeds. One result with its
        /// arguments, as the renderer's other calls; nothing of the caller's null is written.
        /// </summary>
        public virtual bool DrawTable(__Predefined.__IecString fileName, __Predefined.__IecString path, short mode, __Predefined.__IecString[] filters, bool option, long callback, long value, object data, RenderTarget target, IGlobalContext GlobalContext)
        {
            if (!BeginCommand(target, CommandDrawTable, GlobalContext))
            {
                return false;
            }
            WriteArgument(target, fileName, GlobalContext);
            WriteArgument(target, path, GlobalContext);
            WriteArgument(target, mode, GlobalContext);
            target.WriteWord((short)filters.Length, GlobalContext);
            foreach (__Predefined.__IecString filter in filters)
            {
                WriteArgument(target, filter, GlobalContext);
            }
            WriteArgument(target, option, GlobalContext);
            WriteArgument(target, callback, GlobalContext);
            WriteArgument(target, value, GlobalContext);
            return target.WriteLengthField(GlobalContext);
        }

        /// <summary>
        /// The text in the region, clipped (GroupBoxElement's caption): DrawCharText's result. The
        /// second flag, handed in true by the one caller, is read by no line.
        /// </summary>
        public virtual bool DrawTextInRect(ChildSlots region, FontSettings font, char[] text, bool unicode, long textFlags, bool clip, bool flag, ClientData2 clientData, RenderTarget target, IGlobalContext GlobalContext)
        {
            return DrawCharText(region, font, text, unicode, textFlags, clip, clientData, target, GlobalContext);
        }

        /// <summary>
        /// Whether this renderer draws a focus highlight (GroupBoxElement asks before it switches one on around its paint; no
        /// line gives the body): it does, through SetFocusHighlight.
        /// </summary>
        public virtual bool IsFocusHighlightSupported(IGlobalContext GlobalContext)
        {
            return true;
        }

        /// <summary>
        /// Switches the focus highlight on or off (GroupBoxElement: on around its base paint, off right after):
        /// kept in FocusHighlight, as bim keeps its flag, while the paint between runs.
        /// </summary>
        public virtual void SetFocusHighlight(bool enabled, IGlobalContext GlobalContext)
        {
            FocusHighlight = enabled;
        }

        /// <summary>The focus highlight that SetFocusHighlight switches (no line reads it in the drawing).</summary>
        public bool FocusHighlight;

        private PointList MapPoints(PointList polygon, IGlobalContext GlobalContext)
        {
            PointList mapped = (PointList)polygon.__getDeepCopy(GlobalContext);
            for (int index = 0; index < mapped.Count; index++)
            {
                Matrix.OnVisualChanged(mapped.Points[index], GlobalContext);
            }
            return mapped;
        }

        private bool WriteShape(long command, PointList points, short count, short lineWidth, ElementLook look, FilledColorScheme colors, bool clip, bool closed, RenderTarget target, IGlobalContext GlobalContext)
        {
            return WriteShape(command, points.Points, count, lineWidth, look, colors, clip, closed, target, GlobalContext);
        }

        /// <summary>One shape result: the point count and the points, the caller's short (a region's shape, 3 and 4 its
        /// diagonals as the line element hands them; a polygon's type), the look (width Version in client units, fill flags
        /// ValueA, frame flags ValueB), the two colours and the flags.</summary>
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
            target.WriteWord(lineWidth, GlobalContext);
            target.WriteWord(Matrix.ForwardValue(look.Version, GlobalContext), GlobalContext);
            target.WriteDWord(look.ValueA, GlobalContext);
            target.WriteDWord(look.ValueB, GlobalContext);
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
            target.WriteWord(Matrix.ForwardCount(font.Height, GlobalContext), GlobalContext);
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

        /// <summary>
        /// One result of a call whose arguments are written in order: a BOOL, INT as a word, DINT/LINT as a double
        /// word, REAL as a real; texts as UTF-8 with their byte count; points, rectangles, regions and point lists
        /// mapped into client coordinates; a look as its line width, fill and frame flags, colours as the two colours, a font as
        /// in WriteText, a layer as its layer and offset, times as their three tick counts.
        /// </summary>
        private bool WriteCommand(RenderTarget target, long command, IGlobalContext GlobalContext, params object[] args)
        {
            if (!BeginCommand(target, command, GlobalContext))
            {
                return false;
            }
            foreach (object arg in args)
            {
                WriteArgument(target, arg, GlobalContext);
            }
            return target.WriteLengthField(GlobalContext);
        }

        private void WriteArgument(RenderTarget target, object arg, IGlobalContext GlobalContext)
        {
            if (arg is bool)
            {
                target.WriteWord((bool)arg ? 1 : 0, GlobalContext);
            }
            else if (arg is short)
            {
                target.WriteWord((short)arg, GlobalContext);
            }
            else if (arg is int)
            {
                target.WriteDWord((int)arg, GlobalContext);
            }
            else if (arg is long)
            {
                target.WriteDWord((long)arg, GlobalContext);
            }
            else if (arg is float)
            {
                target.AddReal((float)arg, GlobalContext);
            }
            else if (arg is __Predefined.__IecString)
            {
                char[] chars = ((__Predefined.__IecString)arg).value;
                target.WriteUtf8String(TextLength(chars), chars, 0, GlobalContext);
            }
            else if (arg is char[])
            {
                target.WriteUtf8String(TextLength((char[])arg), (char[])arg, 0, GlobalContext);
            }
            else if (arg is cmpvisuhandler.VisuPoint)
            {
                WriteShapePoints(target, new cmpvisuhandler.VisuPoint[] { Matrix.CopyVisual((cmpvisuhandler.VisuPoint)arg, GlobalContext) }, GlobalContext);
            }
            else if (arg is VisuRectangle)
            {
                WriteRect(target, CloneBounds((VisuRectangle)arg, GlobalContext), GlobalContext);
            }
            else if (arg is ChildSlots)
            {
                WriteShapePoints(target, GetRegionOffset((ChildSlots)arg, GlobalContext).Items, GlobalContext);
            }
            else if (arg is PointList)
            {
                PointList points = MapPoints((PointList)arg, GlobalContext);
                target.WriteWord(points.Count, GlobalContext);
                for (int index = 0; index < points.Count; index++)
                {
                    WriteShapePoints(target, new cmpvisuhandler.VisuPoint[] { points.Points[index] }, GlobalContext);
                }
            }
            else if (arg is PointQuad)
            {
                WritePoints2D(target, ((PointQuad)arg).points, GlobalContext);
            }
            else if (arg is PolygonShape)
            {
                target.WriteWord(((PolygonShape)arg).kind, GlobalContext);
                WritePoints2D(target, ((PolygonShape)arg).vertices, GlobalContext);
            }
            else if (arg is ElementLook)
            {
                target.WriteDWord(Matrix.ForwardValue(((ElementLook)arg).Version, GlobalContext), GlobalContext);
                target.WriteDWord(((ElementLook)arg).ValueA, GlobalContext);
                target.WriteDWord(((ElementLook)arg).ValueB, GlobalContext);
            }
            else if (arg is FilledColorScheme)
            {
                target.WriteDWord(((FilledColorScheme)arg).PrimaryColor, GlobalContext);
                target.WriteDWord(((FilledColorScheme)arg).SecondaryColor, GlobalContext);
            }
            else if (arg is FontSettings)
            {
                FontSettings font = (FontSettings)arg;
                target.WriteWord(Matrix.ForwardCount(font.Height, GlobalContext), GlobalContext);
                target.WriteDWord(font.Style, GlobalContext);
                target.WriteDWord(font.Weight, GlobalContext);
                target.WriteDWord(font.Color, GlobalContext);
                target.WriteUtf8String(TextLength(font.FaceName.value), font.FaceName.value, 0, GlobalContext);
            }
            else if (arg is ElementLayer)
            {
                target.WriteWord(((ElementLayer)arg).Layer, GlobalContext);
                target.WriteDWord(((ElementLayer)arg).Offset, GlobalContext);
            }
            else if (arg is TimeValues)
            {
                target.WriteDWord(((TimeValues)arg).StartTicks, GlobalContext);
                target.WriteDWord(((TimeValues)arg).CurrentTicks, GlobalContext);
                target.WriteDWord(((TimeValues)arg).DurationTicks, GlobalContext);
            }
        }

        /// <summary>REAL points mapped into client coordinates, with their count.</summary>
        private void WritePoints2D(RenderTarget target, Point2D[] points, IGlobalContext GlobalContext)
        {
            target.WriteWord(points.Length, GlobalContext);
            foreach (Point2D point in points)
            {
                Point2D mapped = (Point2D)point.__getDeepCopy(GlobalContext);
                Matrix.OnAttach(mapped, GlobalContext);
                target.AddReal(mapped.X, GlobalContext);
                target.AddReal(mapped.Y, GlobalContext);
            }
        }

        /// <summary>Starts a result with the command's number; false when there is no buffer or it has overflowed.</summary>
        private static bool BeginCommand(RenderTarget target, long command, IGlobalContext GlobalContext)
        {
            return target != null && target.BeginCall(command, GlobalContext);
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
