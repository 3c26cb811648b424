/*
 * Combines an Adl (gzl), which carries four factors applied by its gzn method, with a PlotVector
 * (gzt).
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot
{
    using System;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
    using PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot;
    using PELTELOR.ElreVia.ConvertedIECCode; 


    public class Adk : IVisuStructCSTransform2D
    {
        public Adl gzl = null;
        public PlotVector gzt = null;
        public Adk(IGlobalContext GlobalContext) 
        {
            __GlobalContext h = (__GlobalContext)GlobalContext;
            this.arm(false, false,GlobalContext);
        }

        public virtual void __init(IGlobalContext GlobalContext) 
        {
            __GlobalContext h = (__GlobalContext)GlobalContext;
            // Both members are created here, so a new instance never has null members.
            this.gzl = new Adl(GlobalContext);
            this.gzt = new PlotVector(GlobalContext);
        }
        
        public virtual object __getDeepCopy(IGlobalContext GlobalContext) 
        {
            __GlobalContext h = (__GlobalContext)GlobalContext;
            Adk __result = new Adk(GlobalContext);
            __result.__MOVE(this,GlobalContext);
            return __result;
        }
        
        public virtual void __MOVE(object obj,IGlobalContext GlobalContext) 
        {
            Adk h = (Adk)obj;
            // Both members are deep-copied, so changing a copy's matrix or vector leaves the
            // source unchanged. Acz.Draw relies on this when it copies the transform before use.
            this.gzl = (Adl)h.gzl.__getDeepCopy(GlobalContext);
            this.gzt = (PlotVector)h.gzt.__getDeepCopy(GlobalContext);
        }
        public virtual System.Boolean arm(System.Boolean bgo, System.Boolean baj, IGlobalContext GlobalContext) 
        {
            this.__init(GlobalContext);
            System.Boolean arm = (System.Boolean)false;
            return arm;
        }
    }
}
