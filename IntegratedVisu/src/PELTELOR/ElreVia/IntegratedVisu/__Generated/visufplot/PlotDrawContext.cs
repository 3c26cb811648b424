/*
 * Turns plot drawing requests into calls on a renderer element, passing along the resources and
 * clip stack that PlotDisplayDriver copies in at each BeginDrawing. Lines, outlines and polygon
 * fills all go through RenderPolygon, which converts the float vectors into integer points in the
 * reused Points buffer, optionally clips them, and then chooses between gradient and edge drawing.
 * The text overloads forward down the chain DrawText, DrawText2, DrawText3 and DrawText4, each
 * adding one default. Clear goes through FillRect, and DrawCircle builds its own bounding square.
 * Renderer and ClipStack are used directly, with no null check, so they must be assigned before
 * any drawing call.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot {
    
    
    /// <summary>
    /// Draw context that turns plot drawing requests into renderer calls, with points staged in a
    /// fixed buffer of 101 entries of which at most MaxPoints are used per shape.
    /// </summary>
    public class PlotDrawContext : global::PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IDrawContext2, global::PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IDrawContext3, global::PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IDrawContext4, global::PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IDrawContext5, global::PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IDrawContext {
        
        /// <summary>
        /// Staging buffer shared by every RenderPolygon call: each call overwrites entries 0 to
        /// count - 1, and entries beyond count keep whatever an earlier call left there.
        /// </summary>
        public global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint[] Points;
        
        /// <summary>
        /// Clamp limit for the point count in RenderPolygon. It must stay below the length of
        /// Points, which is 101 from __init, or the fill loop and the clip writes index past the
        /// buffer.
        /// </summary>
        public short MaxPoints;
        
        /// <summary>
        /// Receives every drawing call. It is null after __init until BeginDrawing copies the
        /// driver's renderer in, so any draw before that throws a NullReferenceException.
        /// </summary>
        public global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElement Renderer;
        
        /// <summary>
        /// Never read here, only forwarded to each renderer call.
        /// </summary>
        public global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 Resources;
        
        /// <summary>
        /// Forwarded to renderer calls, and also pushed and popped directly by AddClipRect and
        /// AddUnclipRect.
        /// </summary>
        public global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget ClipStack;
        
        /// <summary>
        /// The four Rect fields hold the draw rectangle set by BeginDrawing. Clear uses them, and
        /// so does the right-aligned text branch of DrawText4, which reads RectLeft.
        /// </summary>
        public int RectLeft;
        
        public int RectTop;
        
        public int RectRight;
        
        public int RectBottom;
        
        /// <summary>
        /// The constructor does all its setup through Configure, which runs __init, so a new
        /// instance starts with its own 101-point buffer and null renderer, resources and clip
        /// stack.
        /// </summary>
        public PlotDrawContext(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext _GlobalContext = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            this.Configure(false, false, GlobalContext);
        }
        
        /// <summary>
        /// Resets every field. Because it allocates a new Points array each time, calling Configure
        /// again on a live instance drops the old buffer.
        /// </summary>
        public virtual void __init(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext _GlobalContext = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            PlotDrawContext this_ = this;
            int _temp_2;
            // One-element array holding the buffer length, which the array helper reads as its
            // dimension.
            int[] _temp_1 = new int[1];
            // The buffer gets 101 slots against a MaxPoints of 100, so the clamp in RenderPolygon
            // never indexes past the array.
            _temp_1[0] = 101;
            this_.Points = global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_0(_temp_1, (global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            _temp_2 = 0;
            // Each slot gets its own VisuPoint, so writing X or Y through one index never changes
            // another slot.
            for (; (_temp_2 < 101); _temp_2 = (_temp_2 + 1)) {
                this.Points[_temp_2] = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            }
            this.MaxPoints = ((short)(100));
            this.Renderer = null;
            this.Resources = null;
            this.ClipStack = null;
            this.RectLeft = 0;
            this.RectTop = 0;
            this.RectRight = 0;
            this.RectBottom = 0;
        }
        
        /// <summary>
        /// The constructor gives the copy its own buffer first, and __MOVE then fills it from this
        /// instance.
        /// </summary>
        public virtual object __getDeepCopy(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext _GlobalContext = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            PlotDrawContext copy = new PlotDrawContext(GlobalContext);
            copy.__MOVE(this, GlobalContext);
            return copy;
        }
        
        public virtual void __MOVE(object obj, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PlotDrawContext source = ((PlotDrawContext)(obj));
            // Point values go into the buffer this instance already has, so this.Points keeps its
            // own array reference and is never taken from the source.
            global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE(source.Points, this.Points, (global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            this.MaxPoints = source.MaxPoints;
            // The renderer, resources and clip stack are shared by reference, while MaxPoints and
            // the rectangle values are copied.
            this.Renderer = source.Renderer;
            this.Resources = source.Resources;
            this.ClipStack = source.ClipStack;
            this.RectLeft = source.RectLeft;
            this.RectTop = source.RectTop;
            this.RectRight = source.RectRight;
            this.RectBottom = source.RectBottom;
        }
        
        /// <summary>
        /// Ignores both flags and returns false after re-running __init.
        /// </summary>
        public virtual bool Configure(bool initRetains, bool inCopyCode, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            this.__init(GlobalContext);
            bool Configure = false;
            return Configure;
        }

        /// <summary>
        /// Shared path for lines, outlines and fills. fillMode 2 with a gradient goes to gradient
        /// rendering; anything else is drawn as polygon edges with shapeType. Coordinates are
        /// rounded to short integers.
        /// </summary>
        public virtual void RenderPolygon(short fillMode, long color, long lineWidth, long lineStyle, GradientColor gradient, PlotVector[] vectors, short count, short shapeType, short version, bool clipToBounds, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext _GlobalContext = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            // Per-call working state. Only Points lives beyond the call, and only through the
            // shared buffer.
            short index = 0;
            global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList pointList = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList(GlobalContext);
            global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook look = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook(GlobalContext);
            global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme colors = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(GlobalContext);
            // Filled and pushed only on the clipToBounds path with shapeType 0. Otherwise it is
            // created and not used.
            global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle clipRect = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
            short minY = 0;
            short maxY = 0;
            bool clipped = false;
            short inset = 0;
            // Excess points are logged and dropped rather than rejected, so an oversized shape is
            // drawn truncated to its first MaxPoints points.
            if ((count > this.MaxPoints)) {
                _GlobalContext.Visuelembase.LogMessage(new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(59, "VisuFbDrawContext.prvDrawPolygon: Too many points specified"), _GlobalContext.Cmplog.EventFlags.FlagC, ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext)));
                // count is a by-value parameter, so clamping it here does not affect the caller's
                // count.
                count = this.MaxPoints;
            }
            // minY starts high and maxY at zero, so the vertical clip range ends up as the actual
            // Y span of the points; negative Y values raise only minY, never maxY.
            minY = 30000;
            maxY = 0;
            index = 0;
            // A count of zero or less skips the loop, which leaves minY at 30000 and maxY at 0.
            // vectors must have at least count entries, or indexing throws.
            for (; (index <= (count - 1)); index = ((short)((index + 1)))) {
                // X is cast to float and then rounded by REAL_TO_INT into the short field of the
                // shared point.
                this.Points[index].X = global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT(((float)(vectors[index].X)));
                // A Y value this check accepts is drawn at zero instead of being converted.
                if (_GlobalContext.Visufplot.PlotElements.Legend.IsNullValue(((float)(vectors[index].Y)), GlobalContext)) {
                    this.Points[index].Y = ((short)(0));
                }
                else {
                    this.Points[index].Y = global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT(((float)(vectors[index].Y)));
                }
                // Tracks the Y span for the clip. For example, Y values 5, -3 and 12 give minY -3
                // and maxY 12. Values that pass the null-value check count here as 0.
                if ((this.Points[index].Y < minY)) {
                    minY = this.Points[index].Y;
                }
                if ((this.Points[index].Y > maxY)) {
                    maxY = this.Points[index].Y;
                }
            }
            // Clipping assumes the fill outline is a curve closed by two extra points at each end,
            // so it needs at least three points. With fewer, the count - 3 index is negative.
            if ((clipToBounds
                        && (shapeType == 0))) {
                // The clip spans from one pixel right of the first X to the X of the
                // second-to-last point, vertically over minY..maxY. For example, points starting
                // at X 10 and with 50 at count - 2 clip to 11..50.
                clipRect.TopLeft.X = ((short)((this.Points[0].X + 1)));
                clipRect.TopLeft.Y = minY;
                clipRect.BottomRight.X = this.Points[(count - 2)].X;
                clipRect.BottomRight.Y = maxY;
                inset = 1;
                if (((fillMode == 2)
                            && (gradient != _GlobalContext.Visuelembase.Constants2.NullObject))) {
                    inset = 1;
                }
                // The outer closing points are pushed one pixel beyond the clip on each side, so
                // the polygon edges at the ends fall outside the clip and are not drawn. With the
                // example above, the left pair moves to 10 and the right pair to 51.
                this.Points[0].X = ((short)((clipRect.TopLeft.X - inset)));
                this.Points[(count - 1)].X = ((short)((clipRect.TopLeft.X - inset)));
                this.Points[(count - 3)].X = ((short)((clipRect.BottomRight.X + inset)));
                this.Points[(count - 2)].X = ((short)((clipRect.BottomRight.X + inset)));
                // The clip must be pushed before drawing and popped after, and only when it was
                // pushed, so the clip stack stays balanced.
                this.AddClipRect(clipRect, GlobalContext);
                // Records that a clip was pushed, so the matching pop at the end runs only in that
                // case.
                clipped = true;
            }
            // The list is given the shared buffer and the clamped count, so the renderer is told
            // to use only the first count entries.
            pointList.Points = this.Points;
            pointList.Count = count;
            // Outline and fill use the same color.
            colors.SecondaryColor = ((uint)(color));
            colors.PrimaryColor = colors.SecondaryColor;
            // Width and style are narrowed to unsigned fields on the look, and version is passed
            // through unchanged.
            look.ValueA = ((uint)(lineWidth));
            look.ValueB = ((uint)(lineStyle));
            look.Version = version;
            // The raw polyline is drawn first in every case, and the gradient or edge pass draws
            // over it.
            this.Renderer.DrawPolyline(pointList, GlobalContext);
            if (((fillMode == 2)
                        && (gradient != _GlobalContext.Visuelembase.Constants2.NullObject))) {
                // These look values apply only to the gradient pass; the edge pass keeps the
                // caller's line width and style.
                look.ValueA = ((uint)(0));
                look.ValueB = ((uint)(5));
                // Every gradient setting is read from the caller's gradient object. The fill uses
                // pointList and the look values set just above.
                this.Renderer.RenderWithOffset(pointList, 0, look, gradient.Source, gradient.StartColor, gradient.Steps, gradient.Handler, gradient.Offset, true, gradient.Angle, gradient.Direction, gradient.EndColor, true, true, this.Resources, this.ClipStack, GlobalContext);
            }
            else {
                // shapeType comes from the caller: FillPolygon and FillPolygon2 pass 0, while
                // DrawPolygon2 and DrawLine3 pass 1. Only shapeType 0 can reach the clip path.
                this.Renderer.DrawPolygonEdges(pointList, shapeType, look, colors, true, true, this.Resources, this.ClipStack, GlobalContext);
            }
            if (clipped) {
                // Pops the same clipRect object that AddClipRect pushed, which keeps the push and
                // pop pair on one rectangle.
                this.AddUnclipRect(clipRect, GlobalContext);
            }
        }
        
        /// <summary>
        /// Always reports rotation support, which matches the rotate path in DrawText4.
        /// </summary>
        public virtual bool IsTextRotationSupported(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            bool IsTextRotationSupported = false;
            IsTextRotationSupported = true;
            return IsTextRotationSupported;
        }
        
        /// <summary>
        /// Rect is read as an origin plus a size: the far corner is origin + extent, and the other
        /// two corners are built from these.
        /// </summary>
        public virtual void FillRect(global::PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IBrush brush, global::PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructRect rect, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            // Takes the brush color and the rect, builds four integer corners, and draws them as a
            // filled region with zero look values.
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext _GlobalContext = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            // Inputs are deep-copied first, so the caller's structure is never changed by this
            // call.
            rect = ((VisuStructRect)(((VisuStructRect)(rect)).__getDeepCopy(GlobalContext)));
            // Four-corner set indexed by the Constants2 corner constants. Only the two read from
            // rect are computed; the other two are copied from them.
            global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots bounds = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
            global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme colors = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(GlobalContext);
            global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook look = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook(GlobalContext);
            bounds.Items[_GlobalContext.Visuelembase.Constants2.CornerTopLeft].X = global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT(((float)(((VisuStructRect)(rect)).topLeft.X)));
            bounds.Items[_GlobalContext.Visuelembase.Constants2.CornerTopLeft].Y = global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT(((float)(((VisuStructRect)(rect)).topLeft.Y)));
            // For example, topLeft (10, 20) with bottomRight (30, 40) gives the far corner (40,
            // 60), so the region spans 10..40 by 20..60.
            bounds.Items[_GlobalContext.Visuelembase.Constants2.CornerBottomRight].X = global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT(((float)((((VisuStructRect)(rect)).topLeft.X + ((VisuStructRect)(rect)).bottomRight.X))));
            bounds.Items[_GlobalContext.Visuelembase.Constants2.CornerBottomRight].Y = global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT(((float)((((VisuStructRect)(rect)).topLeft.Y + ((VisuStructRect)(rect)).bottomRight.Y))));
            bounds.Items[_GlobalContext.Visuelembase.Constants2.CornerTopRight].X = bounds.Items[_GlobalContext.Visuelembase.Constants2.CornerBottomRight].X;
            bounds.Items[_GlobalContext.Visuelembase.Constants2.CornerTopRight].Y = bounds.Items[_GlobalContext.Visuelembase.Constants2.CornerTopLeft].Y;
            bounds.Items[_GlobalContext.Visuelembase.Constants2.CornerBottomLeft].X = bounds.Items[_GlobalContext.Visuelembase.Constants2.CornerTopLeft].X;
            bounds.Items[_GlobalContext.Visuelembase.Constants2.CornerBottomLeft].Y = bounds.Items[_GlobalContext.Visuelembase.Constants2.CornerBottomRight].Y;
            // The brush color fills both color slots, so outline and fill match.
            colors.SecondaryColor = ((uint)(brush.GetColor(((global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)))));
            colors.PrimaryColor = colors.SecondaryColor;
            look.ValueA = ((uint)(0));
            look.ValueB = ((uint)(0));
            // The region mode 0 and the look values of zero are fixed here; only the corners and
            // the color depend on the caller.
            this.Renderer.DrawRegionEdges(bounds, 0, look, colors, true, this.Resources, this.ClipStack, GlobalContext);
        }
        
        public virtual void DrawText(string text, global::PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructVector position, global::PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IFont font, global::PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IBrush brush, short horizontalAlign, short verticalAlign, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            // The position is copied before it is forwarded, so nothing down the text chain can
            // change the caller's vector.
            position = ((PlotVector)(((PlotVector)(position)).__getDeepCopy(GlobalContext)));
            // The string is turned into a char array and sent as not wide, so DrawText4 measures
            // it with the narrow-length helper.
            this.DrawText2(global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__toCharArray(text), false, ((PlotVector)(position)), font, brush, horizontalAlign, verticalAlign, GlobalContext);
        }
        
        public virtual void DrawLine(global::PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPen pen, global::PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructVector from, global::PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructVector to, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            // Both endpoints are copied, then forwarded with version 1 through DrawLine2 and
            // DrawPolygon2 into RenderPolygon.
            from = ((PlotVector)(((PlotVector)(from)).__getDeepCopy(GlobalContext)));
            to = ((PlotVector)(((PlotVector)(to)).__getDeepCopy(GlobalContext)));
            this.DrawLine2(pen, ((PlotVector)(from)), ((PlotVector)(to)), 1, GlobalContext);
        }
        
        /// <summary>
        /// The clip is applied to the renderer and also pushed on the clip stack. AddUnclipRect
        /// pops only the stack, so calls must be paired in that order.
        /// </summary>
        public virtual void AddClipRect(global::PELTELOR.ElreVia.VisuGenerated.IVisuStructSimpleRectangle rect, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            // The cast succeeds only for a VisuRectangle; any other implementation throws
            // InvalidCastException. bounds and rect name the same object.
            global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle bounds = ((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)(rect));
            this.Renderer.TransformRect(bounds, GlobalContext);
            this.ClipStack.of(((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)(rect)), GlobalContext);
        }
        
        public virtual void FillPolygon(global::PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IBrush brush, global::PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructVector[] vectors, short count, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            // The array cast works only when the runtime array is PlotVector[] or a subtype;
            // otherwise it throws InvalidCastException. The polygon uses shapeType 0 and version
            // 1.
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext _GlobalContext = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            // Fills never clip and always use fill mode 1, so no gradient is applied here.
            this.RenderPolygon(1, brush.GetColor(((global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext))), 0, 0, null, ((PlotVector[])(vectors)), count, 0, 1, false, GlobalContext);
        }
        
        /// <summary>
        /// Text bounds are estimated, not measured: the width is the character count times the font
        /// height, and each line is twice the font height tall. For example, 5 characters at height
        /// 12 on one line give a box of 60 by 24.
        /// </summary>
        public virtual void DrawText4(char[] text, bool isWide, global::PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructVector position, global::PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IFont font, global::PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IBrush brush, short horizontalAlign, short verticalAlign, short lineCount, bool rotate, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            // Builds an estimated text box from the position and font size, applies alignment and
            // optional rotation, and hands box, font settings and flags to the renderer.
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext _GlobalContext = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            position = ((PlotVector)(((PlotVector)(position)).__getDeepCopy(GlobalContext)));
            global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots bounds = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
            global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings fontSettings = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings(GlobalContext);
            short fontHeight = 0;
            short textLength = 0;
            global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint center = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            short size = 0;
            long rotationFlag = 0;
            // The font size is rounded to a short and serves as the per-character width and as
            // half of each line's height.
            fontHeight = global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT(((float)(font.GetSize(((global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext))))));
            if (isWide) {
                // isWide selects which of the two string-length helpers measures the text. The
                // result is narrowed from DINT to INT.
                textLength = global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(_GlobalContext.Stringutils.esg(text, GlobalContext));
            }
            else {
                textLength = global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(_GlobalContext.Stringutils.eba(text, GlobalContext));
            }
            // The box starts at the rounded position, and the alignment steps below then move its
            // corners.
            bounds.Items[_GlobalContext.Visuelembase.Constants2.CornerTopLeft].X = global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT(((float)(((PlotVector)(position)).X)));
            bounds.Items[_GlobalContext.Visuelembase.Constants2.CornerTopLeft].Y = global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT(((float)(((PlotVector)(position)).Y)));
            // Alignment 2 makes the position the right edge, with the box stretched left to the
            // draw rectangle's left edge.
            if ((2 == horizontalAlign)) {
                bounds.Items[_GlobalContext.Visuelembase.Constants2.CornerBottomRight].X = bounds.Items[_GlobalContext.Visuelembase.Constants2.CornerTopLeft].X;
                bounds.Items[_GlobalContext.Visuelembase.Constants2.CornerTopLeft].X = global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(this.RectLeft);
            }
            else {
                // Any horizontal alignment other than 2 extends the box right from the position by
                // textLength * fontHeight.
                bounds.Items[_GlobalContext.Visuelembase.Constants2.CornerBottomRight].X = ((short)((bounds.Items[_GlobalContext.Visuelembase.Constants2.CornerTopLeft].X + (textLength * fontHeight))));
            }
            // Height is 2 * fontHeight per line. For example, height 12 with 3 lines gives 72, so
            // a top at 20 puts the bottom at 92.
            bounds.Items[_GlobalContext.Visuelembase.Constants2.CornerBottomRight].Y = ((short)((bounds.Items[_GlobalContext.Visuelembase.Constants2.CornerTopLeft].Y + ((2 * fontHeight) 
                            * lineCount))));
            // Alignment 1 moves the box left by the estimated width, so the position becomes its
            // right edge.
            if ((1 == horizontalAlign)) {
                // For example, position X 100 with 5 characters at height 12 moves the left edge
                // to 40, leaving the right edge at 160 as set above, so the box is 120 wide.
                bounds.Items[_GlobalContext.Visuelembase.Constants2.CornerTopLeft].X = ((short)((bounds.Items[_GlobalContext.Visuelembase.Constants2.CornerTopLeft].X - (textLength * fontHeight))));
            }
            // Vertical alignment 4 lifts the box by one line height, so the position becomes its
            // bottom for single-line text.
            if ((4 == verticalAlign)) {
                bounds.Items[_GlobalContext.Visuelembase.Constants2.CornerTopLeft].Y = ((short)((bounds.Items[_GlobalContext.Visuelembase.Constants2.CornerTopLeft].Y - (2 * fontHeight))));
            }
            // The top-right and bottom-left corners are derived only after all alignment shifts,
            // so they follow the final box.
            bounds.Items[_GlobalContext.Visuelembase.Constants2.CornerTopRight].X = bounds.Items[_GlobalContext.Visuelembase.Constants2.CornerBottomRight].X;
            bounds.Items[_GlobalContext.Visuelembase.Constants2.CornerTopRight].Y = bounds.Items[_GlobalContext.Visuelembase.Constants2.CornerTopLeft].Y;
            bounds.Items[_GlobalContext.Visuelembase.Constants2.CornerBottomLeft].X = bounds.Items[_GlobalContext.Visuelembase.Constants2.CornerTopLeft].X;
            bounds.Items[_GlobalContext.Visuelembase.Constants2.CornerBottomLeft].Y = bounds.Items[_GlobalContext.Visuelembase.Constants2.CornerBottomRight].Y;
            // Face name, height, color and style for the renderer all come from the font and brush
            // passed in.
            fontSettings.FaceName.__MOVE(font.GetName(((global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext))));
            fontSettings.Height = fontHeight;
            // Color and style are masked to 32 bits before they reach the font settings.
            fontSettings.Color = (brush.GetColor(((global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext))) & 4294967295L);
            fontSettings.Style = (font.GetFlags(((global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext))) & 4294967295L);
            // The box is rotated by 90 about a point half its height in from the top-left corner,
            // and vertical alignment is forced to 8 once the rotation flag is set.
            if (rotate) {
                // size is the box height. For example, a top-left of (10, 20) and a height of 24
                // give the rotation center (22, 32).
                size = ((short)((bounds.Items[_GlobalContext.Visuelembase.Constants2.CornerBottomLeft].Y - bounds.Items[_GlobalContext.Visuelembase.Constants2.CornerTopLeft].Y)));
                center.X = ((short)((bounds.Items[_GlobalContext.Visuelembase.Constants2.CornerTopLeft].X + (size / 2))));
                center.Y = ((short)((bounds.Items[_GlobalContext.Visuelembase.Constants2.CornerTopLeft].Y + (size / 2))));
                _GlobalContext.Visuelembase.RotateRegion(bounds, 90, center, GlobalContext);
                // The flag value comes from the Constants2 member as it stands, masked to 32 bits,
                // and stays 0 when rotate is false.
                rotationFlag = (_GlobalContext.Visuelembase.Constants2.biy & 4294967295L);
                verticalAlign = ((short)(8));
            }
            // Alignment values and the rotation flag are combined with a bitwise OR into one flags
            // word, so they must occupy separate bits.
            this.Renderer.DrawCharText(bounds, fontSettings, text, isWide, (((long)(horizontalAlign)) 
                            | (((long)(verticalAlign)) | rotationFlag)), true, this.Resources, this.ClipStack, GlobalContext);
        }

        public virtual void DrawText3(char[] text, bool isWide, global::PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructVector position, global::PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IFont font, global::PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IBrush brush, short horizontalAlign, short verticalAlign, short lineCount, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            // Forwards with rotate set to false, so text from this overload is never rotated.
            position = ((PlotVector)(((PlotVector)(position)).__getDeepCopy(GlobalContext)));
            this.DrawText4(text, isWide, ((PlotVector)(position)), font, brush, horizontalAlign, verticalAlign, lineCount, false, GlobalContext);
        }
        
        public virtual void DrawText2(char[] text, bool isWide, global::PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructVector position, global::PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IFont font, global::PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IBrush brush, short horizontalAlign, short verticalAlign, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            // Forwards with a line count of 1, so the estimated box is one line tall.
            position = ((PlotVector)(((PlotVector)(position)).__getDeepCopy(GlobalContext)));
            this.DrawText3(text, isWide, ((PlotVector)(position)), font, brush, horizontalAlign, verticalAlign, 1, GlobalContext);
        }
        
        /// <summary>
        /// The draw rectangle's right and bottom go into the extent, which FillRect adds to left
        /// and top, so the filled area runs past the rectangle unless left and top are zero.
        /// </summary>
        public virtual void Clear(long color, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            // A temporary brush carries the color into FillRect, which reads it back through
            // GetColor.
            VisuStructRect rect = new VisuStructRect(GlobalContext);
            global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotBrush brush = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotBrush(GlobalContext);
            brush.SetColor(color, GlobalContext);
            // For example, a draw rectangle of left 10, top 20, right 110, bottom 70 fills 10..120
            // by 20..90.
            rect.topLeft.X = ((float)(((float)(this.RectLeft))));
            rect.topLeft.Y = ((float)(((float)(this.RectTop))));
            rect.bottomRight.X = ((float)(((float)(this.RectRight))));
            rect.bottomRight.Y = ((float)(((float)(this.RectBottom))));
            this.FillRect(brush, rect, GlobalContext);
        }
        
        public virtual void DrawLine3(global::PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPen pen, global::PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructVector from, global::PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructVector to, short version, short lineStyle, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            // Draws a two-point open line with fill mode 0, width 1, shapeType 1 and no clipping.
            // Unlike DrawLine2, the caller's lineStyle is used directly and the pen's dashing is
            // not read.
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext _GlobalContext = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            from = ((PlotVector)(((PlotVector)(from)).__getDeepCopy(GlobalContext)));
            to = ((PlotVector)(((PlotVector)(to)).__getDeepCopy(GlobalContext)));
            PlotVector[] _temp_1;
            int[] _temp_2 = new int[1];
            // Length of the temporary two-element vector array.
            _temp_2[0] = 2;
            _temp_1 = global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_44(_temp_2, (global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            _temp_1[0] = new PlotVector(GlobalContext);
            _temp_1[1] = new PlotVector(GlobalContext);
            _temp_1[0] = ((PlotVector)(((PlotVector)(from)).__getDeepCopy(GlobalContext)));
            _temp_1[1] = ((PlotVector)(((PlotVector)(to)).__getDeepCopy(GlobalContext)));
            // The color comes from the pen, and every other look value comes from this call's
            // arguments.
            this.RenderPolygon(0, pen.GetColor(((global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext))), 1, lineStyle, null, _temp_1, 2, 1, version, false, GlobalContext);
        }
        
        /// <summary>
        /// A radius of zero or less draws nothing.
        /// </summary>
        public virtual void DrawCircle(short centerX, short centerY, short radius, long color, short version, short lineStyle, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            // Builds the square around the center and draws it with renderer mode 2, with line
            // width fixed at 1 and the caller's color, style and version.
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext _GlobalContext = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook look = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook(GlobalContext);
            global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme colors = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(GlobalContext);
            global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots bounds = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
            global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint center = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint radiusPoint = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            if ((radius > 0)) {
                // For example, center (50, 40) with radius 10 gives corners (40, 30), (60, 30),
                // (60, 50) and (40, 50).
                center.X = centerX;
                center.Y = centerY;
                global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint point = center;
                // The renderer is given the center point before the bounds are built.
                this.Renderer.OnVisualChanged(point, GlobalContext);
                radiusPoint.X = radius;
                radiusPoint.Y = 0;
                // The radius is read back through a point, which has no effect on its value.
                radius = radiusPoint.X;
                // The four corners of the bounding square are offset by the radius in short
                // arithmetic; a large center plus radius wraps around.
                bounds.Items[_GlobalContext.Visuelembase.Constants2.CornerTopLeft].X = ((short)((center.X - radius)));
                bounds.Items[_GlobalContext.Visuelembase.Constants2.CornerTopLeft].Y = ((short)((center.Y - radius)));
                bounds.Items[_GlobalContext.Visuelembase.Constants2.CornerTopRight].X = ((short)((center.X + radius)));
                bounds.Items[_GlobalContext.Visuelembase.Constants2.CornerTopRight].Y = ((short)((center.Y - radius)));
                bounds.Items[_GlobalContext.Visuelembase.Constants2.CornerBottomRight].X = ((short)((center.X + radius)));
                bounds.Items[_GlobalContext.Visuelembase.Constants2.CornerBottomRight].Y = ((short)((center.Y + radius)));
                bounds.Items[_GlobalContext.Visuelembase.Constants2.CornerBottomLeft].X = ((short)((center.X - radius)));
                bounds.Items[_GlobalContext.Visuelembase.Constants2.CornerBottomLeft].Y = ((short)((center.Y + radius)));
                // The one color is used for both slots, as in RenderPolygon and FillRect.
                colors.SecondaryColor = ((uint)(color));
                colors.PrimaryColor = colors.SecondaryColor;
                look.ValueB = ((uint)(lineStyle));
                look.Version = version;
                look.ValueA = ((uint)(1));
                // The trailing false and mode 2 are fixed for every circle.
                this.Renderer.RenderFlagged(bounds, 2, look, colors, true, this.Resources, this.ClipStack, false, GlobalContext);
            }
        }
        
        public virtual void AddUnclipRect(global::PELTELOR.ElreVia.VisuGenerated.IVisuStructSimpleRectangle rect, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            // Pops only the clip stack and leaves the renderer alone. rect must be a
            // VisuRectangle, or the cast throws.
            this.ClipStack.ps(((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)(rect)), GlobalContext);
        }
        
        public virtual void DrawLine2(global::PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPen pen, global::PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructVector from, global::PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructVector to, short version, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            // Unlike DrawLine3, this path goes through DrawPolygon2, so the pen's dashing picks
            // the line style.
            from = ((PlotVector)(((PlotVector)(from)).__getDeepCopy(GlobalContext)));
            to = ((PlotVector)(((PlotVector)(to)).__getDeepCopy(GlobalContext)));
            PlotVector[] _temp_1;
            int[] _temp_2 = new int[1];
            _temp_2[0] = 2;
            _temp_1 = global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_44(_temp_2, (global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            _temp_1[0] = new PlotVector(GlobalContext);
            _temp_1[1] = new PlotVector(GlobalContext);
            _temp_1[0] = ((PlotVector)(((PlotVector)(from)).__getDeepCopy(GlobalContext)));
            _temp_1[1] = ((PlotVector)(((PlotVector)(to)).__getDeepCopy(GlobalContext)));
            // The count of 2 matches the two-element array built above.
            this.DrawPolygon2(pen, ((global::PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructVector[])(_temp_1)), 2, version, GlobalContext);
        }
        
        public virtual void FillPolygon2(short fillMode, global::PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IBrush brush, long lineWidth, long lineStyle, global::PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructGradientColor gradient, global::PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructVector[] vectors, short count, short version, bool clipToBounds, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            // Passes the caller's fill mode, gradient and clip flag with shapeType 0, so this is
            // the only entry point that can reach the gradient or clip paths.
            this.RenderPolygon(fillMode, brush.GetColor(((global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext))), lineWidth, lineStyle, ((GradientColor)(gradient)), ((PlotVector[])(vectors)), count, 0, version, clipToBounds, GlobalContext);
        }
        
        public virtual void DrawPolygon2(global::PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPen pen, global::PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructVector[] vectors, short count, short version, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            // Maps the pen's dashing to a line style and draws an open shape with fill mode 0,
            // width 1, shapeType 1 and no clipping.
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext _GlobalContext = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            long dashing = 0;
            // Only dashing values 0, 1 and 2 are passed through; any other value falls back to
            // solid (0).
            if ((pen.GetDashing(((global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext))) == 0)) {
                dashing = 0;
            }
            else {
                if ((pen.GetDashing(((global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext))) == 1)) {
                    dashing = 1;
                }
                else {
                    if ((pen.GetDashing(((global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext))) == 2)) {
                        dashing = 2;
                    }
                }
            }
            this.RenderPolygon(0, pen.GetColor(((global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext))), 1, dashing, null, ((PlotVector[])(vectors)), count, 1, version, false, GlobalContext);
        }
        
        public virtual void DrawPolygon(global::PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPen pen, global::PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructVector[] vectors, short count, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            // Same as DrawPolygon2 with version fixed at 1.
            this.DrawPolygon2(pen, vectors, count, 1, GlobalContext);
        }
        
        /// <summary>
        /// Does nothing: the point buffer and the references stay in place until the object itself
        /// is dropped.
        /// </summary>
        public virtual void Release(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
        }
    }
}
