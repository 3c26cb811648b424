/*
 * Holds a two-float vector value (gxr, gxs), filled either by the setters or by copying another
 * instance.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot
{
    using System;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
    using PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot;
    using PELTELOR.ElreVia.ConvertedIECCode; 


    public class Acu : IVisuStructVector
    {
        public System.Single gxr = 0;
        public System.Single gxs = 0;
        public Acu(IGlobalContext GlobalContext) 
        {
            __GlobalContext h = (__GlobalContext)GlobalContext;
            this.arm(false, false,GlobalContext);
        }

        /// <summary>
        /// Skips __init. Both fields still start at 0 from their initializers.
        /// </summary>
        public Acu() 
        {
        }

        public virtual void __init(IGlobalContext GlobalContext) 
        {
            __GlobalContext h = (__GlobalContext)GlobalContext;
            this.gxr = (System.Single)0;
            this.gxs = (System.Single)0;
        }
        
        /// <summary>
        /// Builds the copy with the parameterless constructor, then copies both fields with __MOVE.
        /// </summary>
        public virtual object __getDeepCopy(IGlobalContext GlobalContext) 
        {
            __GlobalContext h = (__GlobalContext)GlobalContext;
            Acu __result = new Acu();
            __result.__MOVE(this,GlobalContext);
            return __result;
        }
        
        public virtual void __MOVE(object obj,IGlobalContext GlobalContext) 
        {
            Acu h = (Acu)obj;
            this.gxr = (System.Single)h.gxr;
            this.gxs = (System.Single)h.gxs;
        }
        /// <summary>
        /// Both flags are ignored. It zeroes the fields and returns false.
        /// </summary>
        public virtual System.Boolean arm(System.Boolean bgo, System.Boolean baj, IGlobalContext GlobalContext) 
        {
            this.__init(GlobalContext);
            System.Boolean arm = (System.Boolean)false;
            return arm;
        }

             /// <summary>
             /// Writes gxr directly, with no range check.
             /// </summary>
             public void Set_m_rx(System.Single m_rx)
            {
              this.gxr = m_rx;
            }
            
            public void Set_m_ry(System.Single m_ry)
            {
              this.gxs = m_ry;
            }
    }
}
