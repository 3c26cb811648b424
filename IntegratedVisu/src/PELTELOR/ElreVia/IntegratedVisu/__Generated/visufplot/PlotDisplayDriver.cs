/*
 * Supplies the FPlot display interface with a single reusable drawing context. A caller sets
 * Renderer, Resources and ClipStack on the driver, and BeginDrawing then copies them and the
 * target rectangle into the held PlotDrawContext and returns that object. Construction runs
 * Configure, which calls __init to create a fresh context and set the three references to null.
 * __getDeepCopy builds a new driver and fills it through __MOVE.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot {
    
    
    public class PlotDisplayDriver : global::PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IDisplayDriver {
        
        public PlotDrawContext DrawContext;
        
        public global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElement Renderer;
        
        public global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 Resources;
        
        public global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget ClipStack;
        
        public PlotDisplayDriver(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext _GlobalContext = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            // Both flags are ignored by Configure, which only runs __init and always returns
            // false.
            this.Configure(false, false, GlobalContext);
        }
        
        public virtual void __init(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext _GlobalContext = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            this.DrawContext = new PlotDrawContext(GlobalContext);
            this.Renderer = null;
            this.Resources = null;
            this.ClipStack = null;
        }
        
        public virtual object __getDeepCopy(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext _GlobalContext = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            PlotDisplayDriver copy = new PlotDisplayDriver(GlobalContext);
            copy.__MOVE(this, GlobalContext);
            return copy;
        }
        
        public virtual void __MOVE(object obj, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PlotDisplayDriver source = ((PlotDisplayDriver)(obj));
            // The context is deep-copied because BeginDrawing overwrites its fields, and a shared
            // context would let one driver change the other's drawing state. The three references
            // that follow are shared with the source driver.
            this.DrawContext = ((PlotDrawContext)(source.DrawContext.__getDeepCopy(GlobalContext)));
            this.Renderer = source.Renderer;
            this.Resources = source.Resources;
            this.ClipStack = source.ClipStack;
        }
        
        public virtual bool Configure(bool initRetains, bool inCopyCode, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            this.__init(GlobalContext);
            bool Configure = false;
            return Configure;
        }
        
        /// <summary>
        /// Has no effect; no resources are freed here.
        /// </summary>
        public virtual void Release(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
        }
        
        /// <summary>
        /// Every call returns the same DrawContext object, so a context returned earlier also shows
        /// the new rectangle and references. Null references are passed through as they are.
        /// Coordinates are stored without any ordering check.
        /// </summary>
        public virtual global::PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IDrawContext BeginDrawing(int left, int top, int right, int bottom, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            global::PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IDrawContext BeginDrawing = null;
            this.DrawContext.Renderer = this.Renderer;
            this.DrawContext.Resources = this.Resources;
            this.DrawContext.ClipStack = this.ClipStack;
            this.DrawContext.RectLeft = left;
            this.DrawContext.RectTop = top;
            this.DrawContext.RectRight = right;
            this.DrawContext.RectBottom = bottom;
            BeginDrawing = this.DrawContext;
            return BeginDrawing;
        }
    }
}
