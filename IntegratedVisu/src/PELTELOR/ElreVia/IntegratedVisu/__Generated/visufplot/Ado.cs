/*
 * Holds a pair of floats, had and hae. Acz casts intervals it passes on or returns to this type.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot
{
    using System;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
    using PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot;
    using PELTELOR.ElreVia.ConvertedIECCode; 


    public class Ado : IVisuStructInterval
    {
        public System.Single had = 0;
        public System.Single hae = 0;
        public Ado(IGlobalContext GlobalContext) 
        {
            __GlobalContext h = (__GlobalContext)GlobalContext;
            this.arm(false, false,GlobalContext);
        }

        /// <summary>
        /// Skips __init. Both fields still start at 0 from their initializers.
        /// </summary>
        public Ado() 
        {
        }

        public virtual void __init(IGlobalContext GlobalContext) 
        {
            __GlobalContext h = (__GlobalContext)GlobalContext;
            this.had = (System.Single)0;
            this.hae = (System.Single)0;
        }
        
        /// <summary>
        /// Uses the parameterless constructor, then copies both floats, so a copy never shares
        /// state with its source.
        /// </summary>
        public virtual object __getDeepCopy(IGlobalContext GlobalContext) 
        {
            __GlobalContext h = (__GlobalContext)GlobalContext;
            Ado __result = new Ado();
            __result.__MOVE(this,GlobalContext);
            return __result;
        }
        
        public virtual void __MOVE(object obj,IGlobalContext GlobalContext) 
        {
            Ado h = (Ado)obj;
            this.had = (System.Single)h.had;
            this.hae = (System.Single)h.hae;
        }
        /// <summary>
        /// Both flags are ignored. It zeroes had and hae and returns false.
        /// </summary>
        public virtual System.Boolean arm(System.Boolean bgo, System.Boolean baj, IGlobalContext GlobalContext) 
        {
            this.__init(GlobalContext);
            System.Boolean arm = (System.Boolean)false;
            return arm;
        }
    }
}
