/*
 * Holds a low and a high long value, with no check that low stays at or below high. The context
 * constructor and Reset zero both values. __getDeepCopy builds an independent copy through the
 * parameterless constructor and __MOVE.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinterfaces
{
    using System;
    using PELTELOR.ElreVia.ConvertedIECCode;
    using PELTELOR.ElreVia.VisuGenerated;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
    public class LongRange
    {
        public long LowValue;
        public long HighValue;
        public LongRange(IGlobalContext GlobalContext)
        {
            __GlobalContext ocGlobalContext = (__GlobalContext) GlobalContext;
            this.Reset(false, false, GlobalContext);
        }
        /// <summary>
        /// Skips Reset, because __getDeepCopy sets both fields through __MOVE right after calling
        /// this.
        /// </summary>
        public LongRange()
        {
            return;
        }
        public virtual void __init(IGlobalContext GlobalContext)
        {
            __GlobalContext ocGlobalContext = (__GlobalContext) GlobalContext;
            this.LowValue = (long) 0;
            this.HighValue = (long) 0;
            return;
        }
        public virtual System.Object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext ocGlobalContext = (__GlobalContext) GlobalContext;
            LongRange retValue = new LongRange();
            retValue.__MOVE((LongRange) this, GlobalContext);
            return retValue;
        }
        public virtual void __MOVE(System.Object obj, IGlobalContext GlobalContext)
        {
            // A source that is not a LongRange makes the cast throw InvalidCastException before
            // any field changes.
            LongRange objSource = (LongRange) obj;
            this.LowValue = (long) objSource.LowValue;
            this.HighValue = (long) objSource.HighValue;
            return;
        }
        /// <summary>
        /// The flags have no effect. The method always zeroes both values and returns false.
        /// </summary>
        public virtual bool Reset(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext)
        {
            this.__init(GlobalContext);
            bool ogReturn = false;
            return ogReturn;
        }
    }
}
