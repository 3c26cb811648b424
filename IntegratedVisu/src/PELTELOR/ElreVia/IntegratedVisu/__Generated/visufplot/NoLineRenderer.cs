/*
 * Supplies a renderer derived from Adj whose construction, initialization, copy, exit and draw
 * steps hold no state and produce no output. The constructor runs FbInit, which runs the empty
 * __init, so every instance is identical and __getDeepCopy just returns a fresh one.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot
{
    /// <summary>
    /// Renderer that draws nothing. Draw only copies config and returns, whatever the data holds.
    /// </summary>
    public class NoLineRenderer : Adj {
        public NoLineRenderer(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            // Both flags are passed as false, and FbInit never reads them.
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
        /// <summary>
        /// The flags are never read and the result is always false.
        /// </summary>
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
            // Only the local parameter is rebound to the copy, so the caller's config object is
            // never altered. A null config still throws here because __getDeepCopy is called on
            // it.
            config = (Ada)config.__getDeepCopy(GlobalContext);
        }
    }
}
