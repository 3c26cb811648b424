/*
 * Holds the values of a gradient fill: start and end colours, step count, offset, angle,
 * direction, a FilledColorScheme and a VisuPoint. Construction runs Reset, which runs __init to
 * zero every number and create new nested objects. __getDeepCopy builds such a default instance
 * and then lets __MOVE overwrite every field. The nested objects are copied through their own
 * __getDeepCopy, so a copy shares no mutable part with its source.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot {
	using System;
    
    public class GradientColor : PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructGradientColor
    {
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme Source;

        public long StartColor;

        public System.Int16 Steps;

        public PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint Handler;

        public System.Int16 Offset;

        public System.Int16 Angle;

        public System.Int16 Direction;

        public long EndColor;

        public GradientColor(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = ((__GlobalContext)(GlobalContext));
            this.Reset(false, false, GlobalContext);
        }

        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = ((__GlobalContext)(GlobalContext));
            // New nested objects replace the old ones rather than clearing them. Any reference to
            // the previous Source or Handler taken earlier keeps its old values.
            this.Source = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(GlobalContext);
            this.StartColor = 0L;
            this.Steps = 0;
            this.Handler = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            this.Offset = 0;
            this.Angle = 0;
            this.Direction = 0;
            this.EndColor = 0L;
        }

        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = ((__GlobalContext)(GlobalContext));
            GradientColor __deepcopyobject = new GradientColor(GlobalContext);
            __deepcopyobject.__MOVE(this, GlobalContext);
            return __deepcopyobject;
        }

        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            GradientColor __src = ((GradientColor)(obj));
            // Deep copying Source and Handler means edits to the copy's nested objects never reach
            // the source. A source with a null Source or Handler throws NullReferenceException
            // here.
            this.Source = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)(__src.Source.__getDeepCopy(GlobalContext)));
            this.StartColor = __src.StartColor;
            this.Steps = __src.Steps;
            this.Handler = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(__src.Handler.__getDeepCopy(GlobalContext)));
            this.Offset = __src.Offset;
            this.Angle = __src.Angle;
            this.Direction = __src.Direction;
            this.EndColor = __src.EndColor;
        }

        /// <summary>
        /// Both flags are ignored and the result is always false; every field set before the call
        /// is lost.
        /// </summary>
        public virtual bool Reset(bool initRetains, bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            this.__init(GlobalContext);
            bool result = false;
            return result;
        }
    }
}
