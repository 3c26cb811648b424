namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot
{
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
}
