/*
 * Pairs a start ShortPoint and an end ShortPoint. __init gives each a fresh zeroed point. __MOVE
 * deep-copies both, so a copy never shares point objects with its source.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinterfaces
{
    using System;
    using PELTELOR.ElreVia.ConvertedIECCode;
    using PELTELOR.ElreVia.VisuGenerated;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
    public class PointRange
    {
        public ShortPoint StartPoint;
        public ShortPoint EndPoint;
        public PointRange(IGlobalContext GlobalContext)
        {
            __GlobalContext ocGlobalContext = (__GlobalContext) GlobalContext;
            this.Reset(false, false, GlobalContext);
        }
        public virtual void __init(IGlobalContext GlobalContext)
        {
            __GlobalContext ocGlobalContext = (__GlobalContext) GlobalContext;
            this.StartPoint = new ShortPoint(GlobalContext);
            this.EndPoint = new ShortPoint(GlobalContext);
            return;
        }
        public virtual System.Object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext ocGlobalContext = (__GlobalContext) GlobalContext;
            // The context constructor first allocates two zeroed points, and __MOVE then replaces
            // them with copies of this range's points.
            PointRange retValue = new PointRange(GlobalContext);
            retValue.__MOVE((PointRange) this, GlobalContext);
            return retValue;
        }
        public virtual void __MOVE(System.Object obj, IGlobalContext GlobalContext)
        {
            PointRange objSource = (PointRange) obj;
            // Both source points must be non-null, or the __getDeepCopy call throws
            // NullReferenceException. Afterwards, changing the source's X or Y leaves this range
            // untouched.
            this.StartPoint = (ShortPoint)objSource.StartPoint.__getDeepCopy(GlobalContext);
            this.EndPoint = (ShortPoint)objSource.EndPoint.__getDeepCopy(GlobalContext);
            return;
        }
        public virtual bool Reset(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext)
        {
            // Replaces both points with new objects, so code still holding the old points no
            // longer sees them change along with this range.
            this.__init(GlobalContext);
            bool ogReturn = false;
            return ogReturn;
        }
    }
}
