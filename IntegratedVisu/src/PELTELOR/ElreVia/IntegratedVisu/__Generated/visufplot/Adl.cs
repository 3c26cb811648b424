/*
 * Holds four floats in gzm, which gzn applies to a vector as a 2x2 matrix in row order. Initialize
 * sets all four values, and __init allocates the array.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot
{
    using System;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
    using PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot;
    using PELTELOR.ElreVia.ConvertedIECCode; 


    public class Adl
    {
        public System.Single[] gzm = null;
        public Adl(IGlobalContext GlobalContext) 
        {
            __GlobalContext h = (__GlobalContext)GlobalContext;
            this.arm(false, false,GlobalContext);
        }

        public virtual void __init(IGlobalContext GlobalContext) 
        {
            __GlobalContext h = (__GlobalContext)GlobalContext;
            
            Adl ln_this = (Adl)this;
            // The array is allocated here, so it exists before Initialize or __MOVE index into it.
            ln_this.gzm = __ArrayCopy.__CREATE_12(new System.Int32[]{4},GlobalContext);
        }
        
        public virtual object __getDeepCopy(IGlobalContext GlobalContext) 
        {
            __GlobalContext h = (__GlobalContext)GlobalContext;
            Adl __result = new Adl(GlobalContext);
            __result.__MOVE(this,GlobalContext);
            return __result;
        }
        
        public virtual void __MOVE(object obj,IGlobalContext GlobalContext) 
        {
            Adl h = (Adl)obj;
            // The source array and this instance's own array, which __init allocated, are both
            // handed to __ArrayCopy.__MOVE, so this instance keeps its own array object.
            __ArrayCopy.__MOVE(h.gzm,this.gzm,GlobalContext);
        }
        public virtual System.Boolean arm(System.Boolean bgo, System.Boolean baj, IGlobalContext GlobalContext) 
        {
            this.__init(GlobalContext);
            System.Boolean arm = (System.Boolean)false;
            return arm;
        }

        /// <summary>
        /// The input is copied and a new vector is returned, so the caller's vector is never
        /// changed.
        /// </summary>
        public virtual PlotVector gzn(PlotVector gzo, IGlobalContext GlobalContext) 
        {
            gzo = (PlotVector)gzo.__getDeepCopy(GlobalContext);
            
            PlotVector lp_temp = new PlotVector(GlobalContext);
            
            // The result is (m0*x + m1*y, m2*x + m3*y). With gzm {2,0,0,-1}, the vector (3,4) maps
            // to (6,-4).
            lp_temp.X = (System.Single)(this.gzm[(System.Int32)0]*gzo.X+this.gzm[(System.Int32)1]*gzo.Y);
            
            lp_temp.Y = (System.Single)(this.gzm[(System.Int32)2]*gzo.X+this.gzm[(System.Int32)3]*gzo.Y);
            return lp_temp;
        }

        public virtual void alb(IGlobalContext GlobalContext) 
        {
        }

        /// <summary>
        /// The values are written in order m0 to m3, matching the row order used by gzn.
        /// </summary>
        public virtual void Initialize(System.Single gzp, System.Single gzq, System.Single gzr, System.Single gzs, IGlobalContext GlobalContext) 
        {
            this.gzm[(System.Int32)0] = (System.Single)gzp;
            
            this.gzm[(System.Int32)1] = (System.Single)gzq;
            
            this.gzm[(System.Int32)2] = (System.Single)gzr;
            
            this.gzm[(System.Int32)3] = (System.Single)gzs;
        }
    }
}
