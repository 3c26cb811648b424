/*
 * Draws a marker at thinned-out samples of a plot's data, with no connecting lines. The
 * constructor's FbInit call clears marker through __init, and only Initialize sets it, so
 * Initialize must run before Draw, which calls gzw on it. Draw maps each sample to screen space
 * with hbk and places a marker once the screen distance from the last marker reaches Poe.pof, or
 * at the final sample.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot
{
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
        /// <summary>
        /// The copy shares the source's marker object instead of cloning it, since marker is a
        /// reference that __MOVE assigns directly.
        /// </summary>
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
            PlotVector lastDrawn = new PlotVector(GlobalContext);
            int index = 0;
            PlotVector point = new PlotVector(GlobalContext);
            PlotVector screenPoint = new PlotVector(GlobalContext);
            long color = 0L;
            count = config.gza.GetCount(GlobalContext);
            if (!(0 == count)) {
                data = config.gza;
                // The first sample only seeds lastDrawn; it gets no marker, so a single-sample
                // series draws nothing.
                lastDrawn = globals.Visufplot.hbk(transform, (PlotVector)data.GetDataPoint(0, GlobalContext), GlobalContext);
                index = 1;
                for (; !(index > count - 1); index++) {
                    point = (PlotVector)data.GetDataPoint(index, GlobalContext);
                    screenPoint = globals.Visufplot.hbk(transform, point, GlobalContext);
                    // If Poe.pof were 4 and samples fell at screen X 0, 2, 5 and 6, sample 1
                    // (distance 2) is skipped, sample 2 (distance 5) gets a marker, and sample 3
                    // (distance 1) gets one only because it is the last.
                    if (globals.Visufplot.VectorLength(globals.Visufplot.VectorSub(lastDrawn, screenPoint, GlobalContext), GlobalContext) >= globals.Visufplot.Poe.pof || index + 1 >= count) {
                        // The color is chosen from the sample's Y value in data space, not from
                        // its screen position.
                        color = globals.Visufplot.hbo((float)point.Y, config, GlobalContext) & 4294967295L;
                        // color keeps only the low 32 bits of hbo's result, so a result of -1
                        // arrives here as 4294967295.
                        marker.gzw(context, screenPoint, color, GlobalContext);
                        // Distances are measured from the last marker, not the last sample, so a
                        // slow drift still gets a marker once it has moved far enough.
                        lastDrawn = (PlotVector)screenPoint.__getDeepCopy(GlobalContext);
                    }
                }
            }
        }
    }
}
