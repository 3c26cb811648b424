/*
 * Groups an Xnx and an Xod into one object. The constructor calls arm, arm calls __init, and
 * __init creates a new Xnx and a new Xod, so neither reference is null after construction.
 * __getDeepCopy builds a fresh Xnv and then lets __MOVE replace both parts with copies of the
 * source's parts.
 */
using System;

using PELTELOR.ElreVia.VisuInterfaceExtensions;
using PELTELOR.ElreVia.VisuInterfaceExtensions.XYChart;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart
{
    
    public class Xnv
    {
        public Xnx xnw;
        public Xod xoc;
        public Xnv(IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = (__GlobalContext) GlobalContext;
            arm(false, false, GlobalContext);
        }
        public virtual void __init(IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = (__GlobalContext) GlobalContext;
            xnw = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.Xnx(GlobalContext);
            xoc = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.Xod(GlobalContext);
        }
        public virtual Object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = (__GlobalContext) GlobalContext;
            // The Xnx and Xod created by this constructor are discarded when __MOVE assigns the
            // copies.
            Xnv __result = new Xnv(GlobalContext);
            __result.__MOVE(this, GlobalContext);
            return __result;
        }
        /// <summary>
        /// Both parts are deep-copied, although the Fj references inside them are still shared, as
        /// Xnx and Xod copy them by reference.
        /// </summary>
        public virtual void __MOVE(Object obj, IGlobalContext GlobalContext)
        {
            Xnv copyVar = (Xnv) obj;
            // The source's xnw and xoc must be non-null, because __getDeepCopy is called on each
            // of them.
            xnw = (Xnx) copyVar.xnw.__getDeepCopy(GlobalContext);
            xoc = (Xod) copyVar.xoc.__getDeepCopy(GlobalContext);
        }
        public virtual bool arm(bool dfq, bool baj, IGlobalContext GlobalContext)
        {
            __init(GlobalContext);
            // Always returns false, and dfq and baj are not read.
            bool __functionresult = false;
            return __functionresult;
        }                    
        
        public virtual void alb(IGlobalContext GlobalContext)
        {
        }
    }
}
