/*
 * Holds two Qel objects, a float and a flag, and gives them a fixed life cycle: the constructor
 * runs arm, arm runs __init to create fresh Qel objects and zero the scalars, and __getDeepCopy
 * builds a new instance that way before __MOVE overwrites it with deep copies of the source's Qel
 * objects.
 */
using PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.VisuGenerated;
using System;
using PELTELOR.ElreVia.ConvertedIECCode;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot {
    
    public class Qtv
    {
        public Qel qek;
        public float qtw;
        public bool qtx;
        public Qel qty;
        public Qtv (IGlobalContext GlobalContext) {
            // The cast throws InvalidCastException for a non-null context of any other type, so
            // construction requires a __GlobalContext.
            __GlobalContext c = (__GlobalContext)GlobalContext;
            arm(false, false, GlobalContext);
        }
        
        public virtual void __init (IGlobalContext GlobalContext) {
            __GlobalContext c = (__GlobalContext)GlobalContext;
            this.qek = new Qel(GlobalContext);
            this.qtw = 0.0f;
            this.qtx = false;
            this.qty = new Qel(GlobalContext);
        }
        
        public virtual object __getDeepCopy (IGlobalContext GlobalContext) {
            __GlobalContext c = (__GlobalContext)GlobalContext;
            Qtv __instanceData = new Qtv(GlobalContext);
            __instanceData.__MOVE(this, GlobalContext);
            return __instanceData;
        }
        
        public virtual void __MOVE (System.Object obj, IGlobalContext GlobalContext) {
            Qtv __instanceData = (Qtv)obj;
            // Both Qel fields are cloned through __getDeepCopy, so the copy and the source never
            // share a Qel; a null Qel in the source throws here.
            this.qek = (Qel)__instanceData.qek.__getDeepCopy(GlobalContext);
            this.qtw = (float)__instanceData.qtw;
            this.qtx = (bool)__instanceData.qtx;
            this.qty = (Qel)__instanceData.qty.__getDeepCopy(GlobalContext);
        }
        
        /// <summary>
        /// Both flags are ignored; every call re-creates the two Qel objects, zeroes the scalars
        /// and returns false.
        /// </summary>
        public virtual bool arm (bool initRetains, bool inCopyCode, IGlobalContext GlobalContext) {
            __init(GlobalContext);
            Boolean __theResult = false;
            return __theResult;
        }
    }
}
