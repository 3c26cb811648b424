/*
 * Draws a cross marker as two line strokes through a given position, each stroke spanning one
 * diagonal on both sides of the point. Construction runs FbInit, which runs __init to create the
 * vectors and the pen. Initialize then sets the diagonals and applies the pen configuration, and
 * gzw draws with a colour given per call.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot
{
    public class CrossMarker : Adn {
        public PlotVector diagonalA;
        public PlotVector diagonalB;
        public PlotPen penObject;
        public PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPen pen;
        public CrossMarker(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            FbInit(false, false, GlobalContext);
        }
        /// <summary>
        /// pen is set to refer to penObject, so calls through the interface change that PlotPen.
        /// </summary>
        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            diagonalA = new PlotVector(GlobalContext);
            diagonalB = new PlotVector(GlobalContext);
            penObject = new PlotPen(GlobalContext);
            pen = penObject;
        }
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            CrossMarker copy = new CrossMarker(GlobalContext);
            copy.__MOVE(this, GlobalContext);
            return copy;
        }
        /// <summary>
        /// penObject is deep-copied, but pen takes the source's reference. After a copy, pen
        /// therefore refers to the source's pen object, not to the copy's penObject.
        /// </summary>
        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            CrossMarker source = (CrossMarker)obj;
            diagonalA = (PlotVector)source.diagonalA.__getDeepCopy(GlobalContext);
            diagonalB = (PlotVector)source.diagonalB.__getDeepCopy(GlobalContext);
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
        /// <summary>
        /// config is copied first, so ApplyConfig reads a separate copy of the caller's
        /// configuration.
        /// </summary>
        public virtual void Initialize(Ada config, PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IDisplayDriver displayDriver, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            config = (Ada)config.__getDeepCopy(GlobalContext);
            // The diagonals are (2, 2) and (2, -2). Each one is passed with the position to VectorSub
            // and to VectorAdd to get the two ends of one stroke, so the two strokes cross at the
            // position.
            float halfSize = 2f;
            diagonalA.X = halfSize;
            diagonalA.Y = halfSize;
            diagonalB.X = halfSize;
            diagonalB.Y = 0f - halfSize;
            pen.ApplyConfig((PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructPenConfig)config.gzb, GlobalContext);
        }
        /// <summary>
        /// The colour given here is set on the pen before each draw, so it replaces any colour from
        /// the pen configuration. If VectorSub and VectorAdd subtract and add, position (10, 10)
        /// gives strokes from (8, 8) to (12, 12) and from (8, 12) to (12, 8).
        /// </summary>
        public virtual void gzw(PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IDrawContext context, PlotVector position, long color, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext globals = (__GlobalContext)GlobalContext;
            pen.SetColor(color, GlobalContext);
            context.DrawLine(pen, (PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructVector)globals.Visufplot.VectorSub(position, diagonalA, GlobalContext), (PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructVector)globals.Visufplot.VectorAdd(position, diagonalA, GlobalContext), GlobalContext);
            context.DrawLine(pen, (PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructVector)globals.Visufplot.VectorSub(position, diagonalB, GlobalContext), (PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructVector)globals.Visufplot.VectorAdd(position, diagonalB, GlobalContext), GlobalContext);
        }
    }
}
