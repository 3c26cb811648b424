/*
 * Draws a filled diamond marker around a given position. Construction runs FbInit, which runs
 * __init to create the brush, four offset vectors and a four-element corner array. Initialize sets
 * the offsets 3 units up, left, down and right and takes a first brush colour from the
 * configuration. gzw then moves the offsets to the position and fills the polygon in the colour
 * given for that call.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot
{
    public class DiamondMarker : Adn {
        public PlotBrush brushObject;
        public PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IBrush brush;
        public PlotVector offsetTop;
        public PlotVector offsetLeft;
        public PlotVector offsetBottom;
        public PlotVector offsetRight;
        /// <summary>
        /// Holds the four points passed to FillPolygon. Its length must stay 4 to match the count
        /// passed there.
        /// </summary>
        public PlotVector[] corners;
        public DiamondMarker(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            FbInit(false, false, GlobalContext);
        }
        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            brushObject = new PlotBrush(GlobalContext);
            brush = brushObject;
            offsetTop = new PlotVector(GlobalContext);
            offsetLeft = new PlotVector(GlobalContext);
            offsetBottom = new PlotVector(GlobalContext);
            offsetRight = new PlotVector(GlobalContext);
            DiamondMarker self = this;
            int[] dimensions = new int[1];
            dimensions[0] = 4;
            // __CREATE_44 makes the array from the dimensions, and each slot is then filled with a
            // new vector.
            self.corners = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_44(dimensions, GlobalContext);
            corners[0] = new PlotVector(GlobalContext);
            corners[1] = new PlotVector(GlobalContext);
            corners[2] = new PlotVector(GlobalContext);
            corners[3] = new PlotVector(GlobalContext);
        }
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            DiamondMarker copy = new DiamondMarker(GlobalContext);
            copy.__MOVE(this, GlobalContext);
            return copy;
        }
        /// <summary>
        /// brushObject is deep-copied, but brush takes the source's reference, so after a copy
        /// brush refers to the source's brush object. The corners are moved into this instance's
        /// own array.
        /// </summary>
        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            DiamondMarker source = (DiamondMarker)obj;
            brushObject = (PlotBrush)source.brushObject.__getDeepCopy(GlobalContext);
            brush = source.brush;
            offsetTop = (PlotVector)source.offsetTop.__getDeepCopy(GlobalContext);
            offsetLeft = (PlotVector)source.offsetLeft.__getDeepCopy(GlobalContext);
            offsetBottom = (PlotVector)source.offsetBottom.__getDeepCopy(GlobalContext);
            offsetRight = (PlotVector)source.offsetRight.__getDeepCopy(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE(source.corners, corners, GlobalContext);
        }
        public virtual bool FbInit(bool initRetains, bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __init(GlobalContext);
            bool result = false;
            return result;
        }
        public virtual void FbExit(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
        }
        /// <summary>
        /// The offsets run top (0, -3), left (-3, 0), bottom (0, 3), right (3, 0). Listed in that
        /// order, they go round the diamond so the polygon edges do not cross.
        /// </summary>
        public virtual void Initialize(Ada config, PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IDisplayDriver displayDriver, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            config = (Ada)config.__getDeepCopy(GlobalContext);
            float size = 3f;
            offsetTop.X = 0f;
            offsetTop.Y = 0f - size;
            offsetLeft.X = 0f - size;
            offsetLeft.Y = 0f;
            offsetBottom.X = 0f;
            offsetBottom.Y = size;
            offsetRight.X = size;
            offsetRight.Y = 0f;
            brush.SetColor(config.gzb.Color, GlobalContext);
        }
        /// <summary>
        /// Each call replaces the corner elements with new results and sets the brush to the given
        /// colour, so the colour from Initialize is overridden on every draw. If VectorAdd adds,
        /// position (10, 10) gives corners (10, 7), (7, 10), (10, 13) and (13, 10).
        /// </summary>
        public virtual void gzw(PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IDrawContext context, PlotVector position, long color, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext globals = (__GlobalContext)GlobalContext;
            corners[0] = globals.Visufplot.VectorAdd(offsetTop, position, GlobalContext);
            corners[1] = globals.Visufplot.VectorAdd(offsetLeft, position, GlobalContext);
            corners[2] = globals.Visufplot.VectorAdd(offsetBottom, position, GlobalContext);
            corners[3] = globals.Visufplot.VectorAdd(offsetRight, position, GlobalContext);
            brush.SetColor(color, GlobalContext);
            context.FillPolygon(brush, (PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructVector[])corners, 4, GlobalContext);
        }
    }
}
