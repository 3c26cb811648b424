/*
 * Holds a pen setting made of a 64-bit value gzc and a 16-bit value gzd. Both are zeroed on
 * construction.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot
{
    using System;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
    using PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot;
    using PELTELOR.ElreVia.ConvertedIECCode; 


    public class Adb : IVisuStructPenConfig
    {
        public System.Int64 gzc = 0;
        public System.Int16 gzd = 0;
        public Adb(IGlobalContext GlobalContext) 
        {
            __GlobalContext h = (__GlobalContext)GlobalContext;
            this.arm(false, false,GlobalContext);
        }

        public virtual void __init(IGlobalContext GlobalContext) 
        {
            __GlobalContext h = (__GlobalContext)GlobalContext;
            this.gzc = (System.Int64)0;
            this.gzd = (System.Int16)0;
        }
        
        public virtual object __getDeepCopy(IGlobalContext GlobalContext) 
        {
            __GlobalContext h = (__GlobalContext)GlobalContext;
            // The copy is built with the context constructor, which zeroes both fields, and then
            // __MOVE overwrites them with this instance's values.
            Adb __result = new Adb(GlobalContext);
            __result.__MOVE(this,GlobalContext);
            return __result;
        }
        
        public virtual void __MOVE(object obj,IGlobalContext GlobalContext) 
        {
            Adb h = (Adb)obj;
            this.gzc = h.gzc;
            this.gzd = h.gzd;
        }
        /// <summary>
        /// Both flags are ignored. It zeroes gzc and gzd and returns false.
        /// </summary>
        public virtual System.Boolean arm(System.Boolean bgo, System.Boolean baj, IGlobalContext GlobalContext) 
        {
            this.__init(GlobalContext);
            System.Boolean arm = (System.Boolean)false;
            return arm;
        }
    }
}
