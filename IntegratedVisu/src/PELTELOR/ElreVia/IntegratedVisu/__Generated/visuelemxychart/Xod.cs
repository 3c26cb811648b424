/*
 * Keeps three BoolVariable references, xoe, xof and xog, which start out null. The constructor
 * clears them by way of arm and __init. __getDeepCopy makes a new instance and hands it to __MOVE,
 * which copies the three references across.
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
    
    public class Xod
    {
        public BoolVariable xoe;
        public BoolVariable xof;
        public BoolVariable xog;
        public Xod(IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = (__GlobalContext) GlobalContext;
            // arm always runs __init and returns false whatever its two flags are, so a new Xod
            // always has all three references null.
            arm(false, false, GlobalContext);
        }
        public virtual void __init(IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = (__GlobalContext) GlobalContext;
            xoe = null;
            xof = null;
            xog = null;
        }
        public virtual Object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = (__GlobalContext) GlobalContext;
            // The constructor clears the new instance first, and __MOVE then overwrites all three
            // fields, so nothing from that clearing remains.
            Xod __result = new Xod(GlobalContext);
            __result.__MOVE(this, GlobalContext);
            return __result;
        }
        /// <summary>
        /// Shares the Fj objects with the source instead of copying them.
        /// </summary>
        public virtual void __MOVE(Object obj, IGlobalContext GlobalContext)
        {
            Xod copyVar = (Xod) obj;
            xoe = copyVar.xoe;
            xof = copyVar.xof;
            xog = copyVar.xog;
        }
        /// <summary>
        /// dfq and baj are never read, and the result is always false.
        /// </summary>
        public virtual bool arm(bool dfq, bool baj, IGlobalContext GlobalContext)
        {
            __init(GlobalContext);
            bool __functionresult = false;
            return __functionresult;
        }                    
        
        public virtual void alb(IGlobalContext GlobalContext)
        {
        }
    }
}
