/*
 * Stores a pair of short coordinates. The context constructor and Reset zero both, and __MOVE
 * copies them field by field. __getDeepCopy uses the parameterless constructor because __MOVE sets
 * both fields anyway.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinterfaces
{
    using System;
    using PELTELOR.ElreVia.ConvertedIECCode;
    using PELTELOR.ElreVia.VisuGenerated;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
    public class ShortPoint
    {
        public short X;
        public short Y;
        public ShortPoint(IGlobalContext GlobalContext)
        {
            __GlobalContext ocGlobalContext = (__GlobalContext) GlobalContext;
            this.Reset(false, false, GlobalContext);
        }
        public ShortPoint()
        {
            return;
        }
        public virtual void __init(IGlobalContext GlobalContext)
        {
            __GlobalContext ocGlobalContext = (__GlobalContext) GlobalContext;
            this.X = (short) 0;
            this.Y = (short) 0;
            return;
        }
        public virtual System.Object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext ocGlobalContext = (__GlobalContext) GlobalContext;
            // Skipping Reset here is harmless, because the next line overwrites X and Y.
            ShortPoint retValue = new ShortPoint();
            retValue.__MOVE((ShortPoint) this, GlobalContext);
            return retValue;
        }
        public virtual void __MOVE(System.Object obj, IGlobalContext GlobalContext)
        {
            // A source that is not a ShortPoint makes the cast throw InvalidCastException.
            ShortPoint objSource = (ShortPoint) obj;
            this.X = (short) objSource.X;
            this.Y = (short) objSource.Y;
            return;
        }
        /// <summary>
        /// initRetains and inCopyCode are ignored. Every call zeroes X and Y and returns false.
        /// </summary>
        public virtual bool Reset(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext)
        {
            this.__init(GlobalContext);
            bool ogReturn = false;
            return ogReturn;
        }
    }
}
