/*
 * Holds four BoolVariable references: xny, xnz, xoa and xob. The constructor calls arm, which runs
 * __init to clear all four. __getDeepCopy makes a new Xnx and fills it from the source through
 * __MOVE. Nothing in this class creates a BoolVariable, so every non-null value comes from a
 * caller.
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
    
    public class Xnx
    {
        /// <summary>
        /// After __MOVE, assigning a different BoolVariable to a field of the copy leaves the
        /// source's field as it was, even though the objects already referenced are the same.
        /// </summary>
        public BoolVariable xny;
        public BoolVariable xnz;
        public BoolVariable xoa;
        public BoolVariable xob;
        public Xnx(IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = (__GlobalContext) GlobalContext;
            arm(false, false, GlobalContext);
        }
        /// <summary>
        /// All four references start as null and must be assigned before use.
        /// </summary>
        public virtual void __init(IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = (__GlobalContext) GlobalContext;
            xny = null;
            xnz = null;
            xoa = null;
            xob = null;
        }
        public virtual Object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = (__GlobalContext) GlobalContext;
            // The new Xnx starts with four nulls from its constructor. __MOVE then overwrites them
            // with the source's references, which may also be null.
            Xnx __result = new Xnx(GlobalContext);
            __result.__MOVE(this, GlobalContext);
            return __result;
        }
        /// <summary>
        /// Shares the Fj objects with the source instead of copying them.
        /// </summary>
        public virtual void __MOVE(Object obj, IGlobalContext GlobalContext)
        {
            Xnx copyVar = (Xnx) obj;
            xny = copyVar.xny;
            xnz = copyVar.xnz;
            xoa = copyVar.xoa;
            xob = copyVar.xob;
        }
        public virtual bool arm(bool dfq, bool baj, IGlobalContext GlobalContext)
        {
            // Always returns false, and dfq and baj are not read.
            __init(GlobalContext);
            bool __functionresult = false;
            return __functionresult;
        }                    
        
        public virtual void alb(IGlobalContext GlobalContext)
        {
        }
    }
}
