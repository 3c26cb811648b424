/*
 * Holds a flag gzh, a float ecc and a 64-bit value gzc. All three start as false or 0, and copies
 * are made field by field.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot
{
    using System;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
    using PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot;
    using PELTELOR.ElreVia.ConvertedIECCode; 


    public class Adh
    {
        public System.Boolean gzh = false;
        public System.Single ecc = 0;
        public System.Int64 gzc = 0;
        public Adh(IGlobalContext GlobalContext) 
        {
            __GlobalContext h = (__GlobalContext)GlobalContext;
            this.arm(false, false,GlobalContext);
        }

        /// <summary>
        /// Skips __init. The field initializers already give false, 0 and 0.
        /// </summary>
        public Adh() 
        {
        }

        public virtual void __init(IGlobalContext GlobalContext) 
        {
            __GlobalContext h = (__GlobalContext)GlobalContext;
            this.gzh = (System.Boolean)false;
            this.ecc = (System.Single)0;
            this.gzc = (System.Int64)0;
        }
        
        public virtual object __getDeepCopy(IGlobalContext GlobalContext) 
        {
            __GlobalContext h = (__GlobalContext)GlobalContext;
            // Uses the parameterless constructor, so copying does not call __init before __MOVE
            // overwrites all three fields.
            Adh __result = new Adh();
            __result.__MOVE(this,GlobalContext);
            return __result;
        }
        
        public virtual void __MOVE(object obj,IGlobalContext GlobalContext) 
        {
            Adh h = (Adh)obj;
            this.gzh = (System.Boolean)h.gzh;
            this.ecc = (System.Single)h.ecc;
            this.gzc = (System.Int64)h.gzc;
        }
        /// <summary>
        /// Both flags are ignored. It resets the three fields and returns false.
        /// </summary>
        public virtual System.Boolean arm(System.Boolean bgo, System.Boolean baj, IGlobalContext GlobalContext) 
        {
            this.__init(GlobalContext);
            System.Boolean arm = (System.Boolean)false;
            return arm;
        }
    }
}
