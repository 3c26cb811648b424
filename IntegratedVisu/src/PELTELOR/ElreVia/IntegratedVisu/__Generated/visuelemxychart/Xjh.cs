/*
 * Pairs a short value xbk with a ClientData2 reference abs. The constructor goes through arm to
 * __init, which zeroes xbk and clears abs. __getDeepCopy builds a fresh Xjh and fills it through
 * __MOVE. Nothing in this class allocates a ClientData2, so abs only ever holds an object that
 * some caller supplied.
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
    
    public class Xjh
    {
        public System.Int16 xbk;
        public ClientData2 abs;
        public Xjh(IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = (__GlobalContext) GlobalContext;
            arm(false, false, GlobalContext);
        }
        /// <summary>
        /// abs starts as null; callers must set it before using it.
        /// </summary>
        public virtual void __init(IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = (__GlobalContext) GlobalContext;
            xbk = 0;
            abs = null;
        }
        public virtual Object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = (__GlobalContext) GlobalContext;
            Xjh __result = new Xjh(GlobalContext);
            __result.__MOVE(this, GlobalContext);
            return __result;
        }
        /// <summary>
        /// abs is copied by reference, so the copy and the source share the same ClientData2 object.
        /// </summary>
        public virtual void __MOVE(Object obj, IGlobalContext GlobalContext)
        {
            // Throws InvalidCastException when obj is not an Xjh.
            Xjh copyVar = (Xjh) obj;
            // xbk is a value type, so the copy's xbk can change without affecting the source's.
            xbk = copyVar.xbk;
            abs = copyVar.abs;
        }
        public virtual bool arm(bool dfq, bool baj, IGlobalContext GlobalContext)
        {
            // Always returns false, and dfq and baj are not read.
            __init(GlobalContext);
            bool __functionresult = false;
            return __functionresult;
        }                    
        
    }
}
