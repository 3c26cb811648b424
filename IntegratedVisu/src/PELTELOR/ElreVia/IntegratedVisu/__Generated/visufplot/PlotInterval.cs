/*
 * Holds a float interval as Start and End, both 0 after either constructor, with copy support for
 * the IVisuStructInterval interface.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot {
	using System;
	using PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot;
	using PELTELOR.ElreVia.VisuInterfaceExtensions;
	using PELTELOR.ElreVia.ConvertedIECCode;
    public class PlotInterval : IVisuStructInterval {
        public float Start = 0;
        public float End = 0;
        public PlotInterval(IGlobalContext GlobalContext) {
            __GlobalContext g = (__GlobalContext)GlobalContext;
            FB_Init(false, false, GlobalContext);
        }
        /// <summary>
        /// Skips FB_Init, but the field initializers already leave Start and End at 0, so the
        /// result matches the context constructor; __getDeepCopy uses this constructor and then
        /// overwrites both fields through __MOVE.
        /// </summary>
        public PlotInterval() {
        }
        public virtual void __init(IGlobalContext GlobalContext) {
            __GlobalContext g = (__GlobalContext)GlobalContext;
            Start = 0;
            End = 0;
        }
        public virtual Object __getDeepCopy(IGlobalContext GlobalContext) {
            __GlobalContext g = (__GlobalContext)GlobalContext;
            PlotInterval deepCopyObject = new PlotInterval();
            deepCopyObject.__MOVE(this, GlobalContext);
            return deepCopyObject;
        }
        public virtual void __MOVE(Object obj, IGlobalContext GlobalContext) {
            PlotInterval __valueObject = (PlotInterval)obj;
            this.Start = ((float)(__valueObject.Start));
            this.End = ((float)(__valueObject.End));
        }
        /// <summary>
        /// Resets both bounds through __init and always returns false; neither flag is read.
        /// </summary>
        public virtual bool FB_Init(bool bInitRetains, bool bInCopyCode, IGlobalContext GlobalContext) {
            this.__init(GlobalContext);
            bool result = false;
            return result;
        }
    }
}
