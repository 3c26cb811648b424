namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot {
    /// <summary>
    /// Marker that fills a four-point polygon around the given position. Initialize must run before
    /// gzw, because the corner offsets stay at their defaults until then.
    /// </summary>
    public class DiamondMarker : Adn {
        public PlotBrush brushObject;
        public PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IBrush brush;
        public Acu offsetTop;
        public Acu offsetLeft;
        public Acu offsetBottom;
        public Acu offsetRight;
        /// <summary>
        /// Holds exactly four entries, one per polygon corner, in the order top, left, bottom,
        /// right so the outline goes round without crossing itself.
        /// </summary>
        public Acu[] corners;
        public DiamondMarker(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            FbInit(false, false, GlobalContext);
        }
        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            brushObject = new PlotBrush(GlobalContext);
            brush = brushObject;
            offsetTop = new Acu(GlobalContext);
            offsetLeft = new Acu(GlobalContext);
            offsetBottom = new Acu(GlobalContext);
            offsetRight = new Acu(GlobalContext);
            DiamondMarker self = this;
            int[] dimensions = new int[1];
            dimensions[0] = 4;
            self.corners = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_28(dimensions, GlobalContext);
            corners[0] = new Acu(GlobalContext);
            corners[1] = new Acu(GlobalContext);
            corners[2] = new Acu(GlobalContext);
            corners[3] = new Acu(GlobalContext);
        }
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            DiamondMarker copy = new DiamondMarker(GlobalContext);
            copy.__MOVE(this, GlobalContext);
            return copy;
        }
        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            DiamondMarker source = (DiamondMarker)obj;
            brushObject = (PlotBrush)source.brushObject.__getDeepCopy(GlobalContext);
            brush = source.brush;
            offsetTop = (Acu)source.offsetTop.__getDeepCopy(GlobalContext);
            offsetLeft = (Acu)source.offsetLeft.__getDeepCopy(GlobalContext);
            offsetBottom = (Acu)source.offsetBottom.__getDeepCopy(GlobalContext);
            offsetRight = (Acu)source.offsetRight.__getDeepCopy(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE(source.corners, corners, GlobalContext);
        }
        public virtual bool FbInit(bool initRetains, bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __init(GlobalContext);
            bool result = false;
            return result;
        }
        public virtual void FbExit(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
        }
        public virtual void Initialize(Ada config, PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IDisplayDriver displayDriver, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            config = (Ada)config.__getDeepCopy(GlobalContext);
            // With size 3 the corners sit 3 units from the centre on each axis, so the diamond
            // spans 6 units across and 6 units high.
            float size = 3f;
            offsetTop.gxr = 0f;
            offsetTop.gxs = 0f - size;
            offsetLeft.gxr = 0f - size;
            offsetLeft.gxs = 0f;
            offsetBottom.gxr = 0f;
            offsetBottom.gxs = size;
            offsetRight.gxr = size;
            offsetRight.gxs = 0f;
            // Sets a starting color only. gzw overwrites it with the color passed in on every
            // call.
            brush.SetColor(config.gzb.gzc, GlobalContext);
        }
        public virtual void gzw(PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IDrawContext context, Acu position, long color, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext globals = (__GlobalContext)GlobalContext;
            // The corner Acu objects are replaced on every call, so the array always holds this
            // call's position and not the one from the previous call.
            corners[0] = globals.Visufplot.has(offsetTop, position, GlobalContext);
            corners[1] = globals.Visufplot.has(offsetLeft, position, GlobalContext);
            corners[2] = globals.Visufplot.has(offsetBottom, position, GlobalContext);
            corners[3] = globals.Visufplot.has(offsetRight, position, GlobalContext);
            brush.SetColor(color, GlobalContext);
            // The count of 4 must match the length of corners. A larger count would read past the
            // array.
            context.FillPolygon(brush, (PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructVector[])corners, 4, GlobalContext);
        }
    }
    /// <summary>
    /// Brush that stores one color. Every value is kept to its low 32 bits.
    /// </summary>
    public class PlotBrush : PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IBrush {
        public long color;
        public PlotBrush(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            FbInit(false, false, GlobalContext);
        }
        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            color = 0L;
        }
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PlotBrush copy = new PlotBrush(GlobalContext);
            copy.__MOVE(this, GlobalContext);
            return copy;
        }
        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PlotBrush source = (PlotBrush)obj;
            color = source.color;
        }
        public virtual bool FbInit(bool initRetains, bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __init(GlobalContext);
            bool result = false;
            return result;
        }
        public virtual void FbExit(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
        }
        public virtual void SetColor(long value, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            // The mask keeps only the low 32 bits. For example, -1 is stored as 4294967295, and
            // 4294967296 is stored as 0.
            color = value & 4294967295L;
        }
        public virtual long GetColor(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            long result = 0L;
            result = color & 4294967295L;
            return result;
        }
    }
    /// <summary>
    /// Marker that draws two crossing line segments through the given position. Initialize must run
    /// first to set the diagonals and the pen.
    /// </summary>
    public class CrossMarker : Adn {
        public Acu diagonalA;
        public Acu diagonalB;
        public PlotPen penObject;
        public PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPen pen;
        public CrossMarker(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            FbInit(false, false, GlobalContext);
        }
        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            diagonalA = new Acu(GlobalContext);
            diagonalB = new Acu(GlobalContext);
            penObject = new PlotPen(GlobalContext);
            pen = penObject;
        }
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            CrossMarker copy = new CrossMarker(GlobalContext);
            copy.__MOVE(this, GlobalContext);
            return copy;
        }
        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            CrossMarker source = (CrossMarker)obj;
            diagonalA = (Acu)source.diagonalA.__getDeepCopy(GlobalContext);
            diagonalB = (Acu)source.diagonalB.__getDeepCopy(GlobalContext);
            penObject = (PlotPen)source.penObject.__getDeepCopy(GlobalContext);
            pen = source.pen;
        }
        public virtual bool FbInit(bool initRetains, bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __init(GlobalContext);
            bool result = false;
            return result;
        }
        public virtual void FbExit(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
        }
        public virtual void Initialize(Ada config, PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IDisplayDriver displayDriver, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            config = (Ada)config.__getDeepCopy(GlobalContext);
            // The diagonals are (2, 2) and (2, -2). Each one is passed with the position to hbd
            // and to has to get the two ends of one stroke, so the two strokes cross at the
            // position.
            float halfSize = 2f;
            diagonalA.gxr = halfSize;
            diagonalA.gxs = halfSize;
            diagonalB.gxr = halfSize;
            diagonalB.gxs = 0f - halfSize;
            // Only the pen settings come from config. The color set here is replaced by gzw on
            // every draw.
            pen.ApplyConfig((PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructPenConfig)config.gzb, GlobalContext);
        }
        public virtual void gzw(PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IDrawContext context, Acu position, long color, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext globals = (__GlobalContext)GlobalContext;
            // The color is set before both DrawLine calls, so both strokes share the color passed
            // in.
            pen.SetColor(color, GlobalContext);
            context.DrawLine(pen, (PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructVector)globals.Visufplot.hbd(position, diagonalA, GlobalContext), (PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructVector)globals.Visufplot.has(position, diagonalA, GlobalContext), GlobalContext);
            context.DrawLine(pen, (PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructVector)globals.Visufplot.hbd(position, diagonalB, GlobalContext), (PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructVector)globals.Visufplot.has(position, diagonalB, GlobalContext), GlobalContext);
        }
    }
    /// <summary>
    /// Pen with a 32-bit color, a dashing value and its own brush. GetBrush copies the pen color
    /// into that brush.
    /// </summary>
    public class PlotPen : PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPen {
        public short dashing;
        public long color;
        public PlotBrush brush;
        public PlotPen(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            FbInit(false, false, GlobalContext);
        }
        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            dashing = 0;
            color = 0L;
            brush = new PlotBrush(GlobalContext);
        }
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PlotPen copy = new PlotPen(GlobalContext);
            copy.__MOVE(this, GlobalContext);
            return copy;
        }
        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PlotPen source = (PlotPen)obj;
            dashing = source.dashing;
            color = source.color;
            brush = (PlotBrush)source.brush.__getDeepCopy(GlobalContext);
        }
        public virtual bool FbInit(bool initRetains, bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __init(GlobalContext);
            bool result = false;
            return result;
        }
        public virtual long GetColor(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            long result = 0L;
            result = color & 4294967295L;
            return result;
        }
        public virtual void FbExit(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
        }
        public virtual PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IBrush GetBrush(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IBrush result = null;
            // The brush color is refreshed on each call, so callers always get a brush that
            // matches the pen's current color, even after a later SetColor.
            brush.SetColor(color, GlobalContext);
            result = brush;
            return result;
        }
        public virtual void SetDashing(short value, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            dashing = value;
        }
        public virtual void SetColor(long value, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            color = value & 4294967295L;
        }
        public virtual void ApplyConfig(PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructPenConfig config, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            // Works on a copy, so the caller's config object is never changed. Passing anything
            // that is not an Adb fails at this cast.
            config = (Adb)((Adb)config).__getDeepCopy(GlobalContext);
            SetColor(((Adb)config).gzc, GlobalContext);
            SetDashing(((Adb)config).gzd, GlobalContext);
        }
        public virtual short GetDashing(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            short result = 0;
            result = dashing;
            return result;
        }
    }
    /// <summary>
    /// Renderer that draws nothing. Draw only copies config and returns, whatever the data holds.
    /// </summary>
    public class NoLineRenderer : Adj {
        public NoLineRenderer(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            FbInit(false, false, GlobalContext);
        }
        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
        }
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            NoLineRenderer copy = new NoLineRenderer(GlobalContext);
            copy.__MOVE(this, GlobalContext);
            return copy;
        }
        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
        }
        public virtual bool FbInit(bool initRetains, bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __init(GlobalContext);
            bool result = false;
            return result;
        }
        public virtual void FbExit(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
        }
        public virtual void Initialize(Adn marker, PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IDisplayDriver displayDriver, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
        }
        public virtual void Draw(PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IDrawContext context, Adk transform, Ada config, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            config = (Ada)config.__getDeepCopy(GlobalContext);
        }
    }
    /// <summary>
    /// Renderer that draws only markers, with no connecting lines. Initialize must set a marker
    /// before Draw, because __init leaves it null.
    /// </summary>
    public class MarkerOnlyRenderer : Adj {
        public Adn marker;
        public MarkerOnlyRenderer(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            FbInit(false, false, GlobalContext);
        }
        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            marker = null;
        }
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            MarkerOnlyRenderer copy = new MarkerOnlyRenderer(GlobalContext);
            copy.__MOVE(this, GlobalContext);
            return copy;
        }
        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            MarkerOnlyRenderer source = (MarkerOnlyRenderer)obj;
            marker = source.marker;
        }
        public virtual bool FbInit(bool initRetains, bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __init(GlobalContext);
            bool result = false;
            return result;
        }
        public virtual void FbExit(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
        }
        public virtual void Initialize(Adn marker, PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IDisplayDriver displayDriver, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            this.marker = marker;
        }
        public virtual void Draw(PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IDrawContext context, Adk transform, Ada config, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext globals = (__GlobalContext)GlobalContext;
            config = (Ada)config.__getDeepCopy(GlobalContext);
            int count = 0;
            PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotData data = null;
            Acu lastDrawn = new Acu(GlobalContext);
            int index = 0;
            Acu point = new Acu(GlobalContext);
            Acu screenPoint = new Acu(GlobalContext);
            long color = 0L;
            // When count is 0 nothing is drawn. When count is 1 the loop never runs, so the single
            // point gets no marker.
            count = config.gza.GetCount(GlobalContext);
            if (!(0 == count)) {
                data = config.gza;
                // Point 0 is only used as the reference for spacing. It receives no marker itself.
                lastDrawn = globals.Visufplot.hbk(transform, (Acu)data.GetDataPoint(0, GlobalContext), GlobalContext);
                index = 1;
                for (; !(index > count - 1); index++) {
                    point = (Acu)data.GetDataPoint(index, GlobalContext);
                    screenPoint = globals.Visufplot.hbk(transform, point, GlobalContext);
                    // A marker is drawn once the distance from the last marked point reaches
                    // minPointDistance (4), or on the last point, so the final sample is always
                    // marked. The distance is measured from the last marked point and not from the
                    // previous sample, so dense runs are thinned instead of skipped entirely.
                    if (globals.Visufplot.hbm(globals.Visufplot.hbd(lastDrawn, screenPoint, GlobalContext), GlobalContext) >= globals.Visufplot.Ady.minPointDistance || index + 1 >= count) {
                        // The color is chosen from the sample's gxs value in data space, not from
                        // its screen position.
                        color = globals.Visufplot.hbo((float)point.gxs, config, GlobalContext) & 4294967295L;
                        marker.gzw(context, screenPoint, color, GlobalContext);
                        // Copied so that later reuse of screenPoint cannot move the reference
                        // point.
                        lastDrawn = (Acu)screenPoint.__getDeepCopy(GlobalContext);
                    }
                }
            }
        }
    }
    /// <summary>
    /// minPointDistance is compared against hbm of the difference between two screen points, so it
    /// is in the same units as those screen points.
    /// </summary>
    public class PlotConstants {
        public float minPointDistance;
        public float pi;
        public PlotConstants(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            minPointDistance = 4f;
            pi = 3.1415927f;
        }
        public void __Init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
        }
    }
    /// <summary>
    /// Zone numbers returned by hbs and used by hbq. The renderers compare against the literals 0,
    /// 1 and 2, so these values must not change.
    /// </summary>
    public class ValueZone {
        public const short First = 0;
        public const short Middle = 1;
        public const short Last = 2;
        public ValueZone() {
        }
    }
    /// <summary>
    /// Shared state for line renderers: the marker and a pen. Initialize resets the pen to a
    /// default Adb configuration.
    /// </summary>
    public class LineRendererBase {
        public Adn marker;
        public PlotPen penObject;
        public PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPen pen;
        public LineRendererBase(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            FbInit(false, false, GlobalContext);
        }
        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            marker = null;
            penObject = new PlotPen(GlobalContext);
            pen = penObject;
        }
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            LineRendererBase copy = new LineRendererBase(GlobalContext);
            copy.__MOVE(this, GlobalContext);
            return copy;
        }
        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            LineRendererBase source = (LineRendererBase)obj;
            marker = source.marker;
            penObject = (PlotPen)source.penObject.__getDeepCopy(GlobalContext);
            pen = source.pen;
        }
        public virtual bool FbInit(bool initRetains, bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __init(GlobalContext);
            bool result = false;
            return result;
        }
        public virtual void FbExit(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
        }
        public virtual void Initialize(Adn marker, PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IDisplayDriver displayDriver, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            Adb defaultPenConfig = new Adb(GlobalContext);
            this.marker = marker;
            pen.ApplyConfig((PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructPenConfig)defaultPenConfig, GlobalContext);
        }
    }
    /// <summary>
    /// Draws the data as connected lines and marks every drawn point. Wherever consecutive points
    /// fall in different zones, the segment is split at the limits gzg.ecc and gzi.ecc, and each
    /// piece gets its zone's color. Initialize must set a marker before Draw.
    /// </summary>
    public class LimitLineRenderer : LineRendererBase, Adj {
        public Acu[] points;
        /// <summary>
        /// Must not exceed the length of points, which is 100. The flush logic writes up to index
        /// maxPoints - 1.
        /// </summary>
        public short maxPoints;
        public LimitLineRenderer(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) : base(GlobalContext) {
            FbInit(false, false, GlobalContext);
        }
        public override void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            base.__init(GlobalContext);
            LimitLineRenderer self = this;
            int i;
            int[] dimensions = new int[1];
            dimensions[0] = 100;
            self.points = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_28(dimensions, GlobalContext);
            i = 0;
            for (; i < 100; i++) {
                points[i] = new Acu(GlobalContext);
            }
            maxPoints = 100;
        }
        public override object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            LimitLineRenderer copy = new LimitLineRenderer(GlobalContext);
            copy.__MOVE(this, GlobalContext);
            return copy;
        }
        public override void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            LimitLineRenderer source = (LimitLineRenderer)obj;
            marker = source.marker;
            penObject = (PlotPen)source.penObject.__getDeepCopy(GlobalContext);
            pen = source.pen;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE(source.points, points, GlobalContext);
            maxPoints = source.maxPoints;
        }
        public override bool FbInit(bool initRetains, bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __init(GlobalContext);
            bool result = false;
            return result;
        }
        /// <summary>
        /// Returns the point on the line from 'from' to 'to' whose gxs equals limitY. For example,
        /// with from.gxs = 10, to.gxs = 30 and limitY = 20, the factor is 0.5 and the result lies
        /// halfway. Draw calls it only for points in different zones, so their gxs values differ.
        /// </summary>
        public virtual Acu IntersectAtY(Acu from, Acu to, float limitY, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext globals = (__GlobalContext)GlobalContext;
            from = (Acu)from.__getDeepCopy(GlobalContext);
            to = (Acu)to.__getDeepCopy(GlobalContext);
            Acu result = new Acu(GlobalContext);
            Acu direction = new Acu(GlobalContext);
            float factor = 0f;
            direction = globals.Visufplot.hbd(to, from, GlobalContext);
            // The factor is not clamped. A limitY outside the span of the two points gives a point
            // beyond the segment.
            factor = (float)((limitY - from.gxs) / direction.gxs);
            result = globals.Visufplot.has(from, globals.Visufplot.hcm(factor, direction, GlobalContext), GlobalContext);
            return result;
        }
        public override void FbExit(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
        }
        public virtual void Draw(PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IDrawContext context, Adk transform, Ada config, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext globals = (__GlobalContext)GlobalContext;
            config = (Ada)config.__getDeepCopy(GlobalContext);
            Acu point = new Acu(GlobalContext);
            Acu screenPoint = new Acu(GlobalContext);
            Acu previousPoint = new Acu(GlobalContext);
            Acu previousScreenPoint = new Acu(GlobalContext);
            Acu firstLimitCrossing = new Acu(GlobalContext);
            Acu firstLimitScreenPoint = new Acu(GlobalContext);
            Acu secondLimitCrossing = new Acu(GlobalContext);
            Acu secondLimitScreenPoint = new Acu(GlobalContext);
            Acu segmentStart = new Acu(GlobalContext);
            short zone = 0;
            short previousZone = 0;
            int count = 0;
            int index = 0;
            PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotData data = null;
            short bufferCount = 0;
            count = config.gza.GetCount(GlobalContext);
            if (!(0 == count)) {
                // The pen is configured for each draw call, which replaces the default that
                // Initialize applied.
                pen.ApplyConfig((PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructPenConfig)config.gzb, GlobalContext);
                data = config.gza;
                previousPoint = (Acu)data.GetDataPoint(0, GlobalContext);
                previousScreenPoint = globals.Visufplot.hbk(transform, previousPoint, GlobalContext);
                previousZone = globals.Visufplot.hbs((float)previousPoint.gxs, config, GlobalContext);
                pen.SetColor(globals.Visufplot.hbq(previousZone, config, GlobalContext), GlobalContext);
                // The first point is always marked, in its own zone's color.
                marker.gzw(context, previousScreenPoint, pen.GetColor(GlobalContext), GlobalContext);
                bufferCount = 0;
                points[bufferCount] = (Acu)previousScreenPoint.__getDeepCopy(GlobalContext);
                bufferCount++;
                index = 1;
                // Invariant: points[0 .. bufferCount-1] holds a run of screen points that are all
                // in previousZone, so they can be drawn as one polyline in the current pen color.
                while (!(index > count - 1)) {
                    point = (Acu)data.GetDataPoint(index, GlobalContext);
                    screenPoint = globals.Visufplot.hbk(transform, point, GlobalContext);
                    // A point closer than minPointDistance to the last accepted point is skipped,
                    // except for the last sample. previous* values advance only on accepted
                    // points, so the distance builds up across skipped samples.
                    if (globals.Visufplot.hbm(globals.Visufplot.hbd(screenPoint, previousScreenPoint, GlobalContext), GlobalContext) < globals.Visufplot.Ady.minPointDistance && index + 1 < count) {
                    } else {
                        zone = globals.Visufplot.hbs((float)point.gxs, config, GlobalContext);
                        if (previousZone == zone) {
                            // The buffer is full. Flush it, then start again so the next run stays
                            // joined to the flushed one.
                            if (bufferCount == maxPoints) {
                                context.DrawPolygon(pen, (PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructVector[])points, maxPoints, GlobalContext);
                                bufferCount = 0;
                                // Slot 0 gets the last flushed point, so the next polyline starts
                                // where the previous one ended and no gap appears. For example,
                                // after 100 points are flushed, old slot 99 becomes slot 0 and
                                // bufferCount becomes 1.
                                points[bufferCount] = (Acu)points[maxPoints - 1].__getDeepCopy(GlobalContext);
                                bufferCount++;
                            }
                            points[bufferCount] = (Acu)screenPoint.__getDeepCopy(GlobalContext);
                            bufferCount++;
                        } else {
                            // The run so far is drawn before the pen color changes, so it keeps
                            // the old zone's color.
                            if (bufferCount > 0) {
                                context.DrawPolygon(pen, (PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructVector[])points, bufferCount, GlobalContext);
                                bufferCount = 0;
                            }
                            // Every zone pair that can reach this branch sets segmentStart below,
                            // because previousZone differs from zone. This reset only gives a
                            // defined start value.
                            segmentStart.gxr = 0f;
                            segmentStart.gxs = 0f;
                            if (0 == previousZone) {
                                // The crossing of limit gzg.ecc is found in data space and then
                                // transformed, so the split point lies exactly on the limit and
                                // not at a screen-interpolated position.
                                firstLimitCrossing = IntersectAtY(previousPoint, point, (float)config.gzg.ecc, GlobalContext);
                                firstLimitScreenPoint = globals.Visufplot.hbk(transform, firstLimitCrossing, GlobalContext);
                                // The piece up to the first limit is still drawn in previousZone's
                                // color, since the pen has not changed yet.
                                context.DrawLine(pen, (PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructVector)previousScreenPoint, (PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructVector)firstLimitScreenPoint, GlobalContext);
                                segmentStart = (Acu)firstLimitScreenPoint.__getDeepCopy(GlobalContext);
                                // A jump from zone 0 to zone 2 passes through zone 1. The middle
                                // piece between the two limit crossings is drawn in zone 1's
                                // color.
                                if (2 == zone) {
                                    // The search starts from the first crossing. That point lies
                                    // on the same line, so the result matches a search from
                                    // previousPoint.
                                    secondLimitCrossing = IntersectAtY(firstLimitCrossing, point, (float)config.gzi.ecc, GlobalContext);
                                    secondLimitScreenPoint = globals.Visufplot.hbk(transform, secondLimitCrossing, GlobalContext);
                                    pen.SetColor(globals.Visufplot.hbq(1, config, GlobalContext), GlobalContext);
                                    context.DrawLine(pen, (PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructVector)firstLimitScreenPoint, (PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructVector)secondLimitScreenPoint, GlobalContext);
                                    segmentStart = (Acu)secondLimitScreenPoint.__getDeepCopy(GlobalContext);
                                }
                            } else {
                                if (1 == previousZone) {
                                    if (0 == zone) {
                                        firstLimitCrossing = IntersectAtY(previousPoint, point, (float)config.gzg.ecc, GlobalContext);
                                        firstLimitScreenPoint = globals.Visufplot.hbk(transform, firstLimitCrossing, GlobalContext);
                                        context.DrawLine(pen, (PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructVector)previousScreenPoint, (PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructVector)firstLimitScreenPoint, GlobalContext);
                                        segmentStart = (Acu)firstLimitScreenPoint.__getDeepCopy(GlobalContext);
                                    } else {
                                        if (2 == zone) {
                                            secondLimitCrossing = IntersectAtY(previousPoint, point, (float)config.gzi.ecc, GlobalContext);
                                            secondLimitScreenPoint = globals.Visufplot.hbk(transform, secondLimitCrossing, GlobalContext);
                                            context.DrawLine(pen, (PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructVector)previousScreenPoint, (PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructVector)secondLimitScreenPoint, GlobalContext);
                                            segmentStart = (Acu)secondLimitScreenPoint.__getDeepCopy(GlobalContext);
                                        }
                                    }
                                } else {
                                    if (2 == previousZone) {
                                        // Coming from zone 2, the gzi.ecc limit is always crossed
                                        // first, whether the target is zone 0 or zone 1.
                                        secondLimitCrossing = IntersectAtY(previousPoint, point, (float)config.gzi.ecc, GlobalContext);
                                        secondLimitScreenPoint = globals.Visufplot.hbk(transform, secondLimitCrossing, GlobalContext);
                                        context.DrawLine(pen, (PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructVector)previousScreenPoint, (PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructVector)secondLimitScreenPoint, GlobalContext);
                                        segmentStart = (Acu)secondLimitScreenPoint.__getDeepCopy(GlobalContext);
                                        if (0 == zone) {
                                            firstLimitCrossing = IntersectAtY(secondLimitCrossing, point, (float)config.gzg.ecc, GlobalContext);
                                            firstLimitScreenPoint = globals.Visufplot.hbk(transform, firstLimitCrossing, GlobalContext);
                                            pen.SetColor(globals.Visufplot.hbq(1, config, GlobalContext), GlobalContext);
                                            context.DrawLine(pen, (PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructVector)secondLimitScreenPoint, (PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructVector)firstLimitScreenPoint, GlobalContext);
                                            segmentStart = (Acu)firstLimitScreenPoint.__getDeepCopy(GlobalContext);
                                        }
                                    }
                                }
                            }
                            // The last piece, from the final crossing to the point, uses the new
                            // zone's color. The pen keeps this color for the buffered run that
                            // follows.
                            pen.SetColor(globals.Visufplot.hbq(zone, config, GlobalContext), GlobalContext);
                            context.DrawLine(pen, (PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructVector)segmentStart, (PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructVector)screenPoint, GlobalContext);
                            // The new run starts at the point itself. The crossing pieces were
                            // already drawn as separate lines, so they are not buffered.
                            points[bufferCount] = (Acu)screenPoint.__getDeepCopy(GlobalContext);
                            bufferCount++;
                        }
                        // The marker uses the pen's current color, which is the color of this
                        // point's zone.
                        marker.gzw(context, screenPoint, pen.GetColor(GlobalContext), GlobalContext);
                        previousPoint = (Acu)point.__getDeepCopy(GlobalContext);
                        previousScreenPoint = (Acu)screenPoint.__getDeepCopy(GlobalContext);
                        previousZone = zone;
                    }
                    index++;
                }
                // Draws whatever is left of the last run. Without this, the tail of the curve
                // after the last flush or zone change would be missing.
                if (bufferCount > 0) {
                    context.DrawPolygon(pen, (PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructVector[])points, bufferCount, GlobalContext);
                }
            }
        }
    }
}
