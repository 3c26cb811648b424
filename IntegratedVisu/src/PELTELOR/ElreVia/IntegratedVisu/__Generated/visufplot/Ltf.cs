/*
 * Holds two float values that start at zero, can be reset to zero, copied field by field from
 * another instance, or cloned into a new one.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot
{
    using PELTELOR.ElreVia.ConvertedIECCode;
    using PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot;
    
    public class Ltf : IVisuStructInterval
    {
        
        public float ltg;
        
        public float lth;
        
        /// <summary>
        /// The cast throws if the context is not a __GlobalContext, and then arm resets both fields
        /// to zero.
        /// </summary>
        public Ltf(IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = ((__GlobalContext)(GlobalContext));
            this.arm(false, false, GlobalContext);
        }
        
        /// <summary>
        /// Leaves both fields at zero without needing a context, so __getDeepCopy can build an
        /// empty instance before filling it.
        /// </summary>
        public Ltf()
        {
        }
        
        public virtual void __init(IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = ((__GlobalContext)(GlobalContext));
            this.ltg = ((float)(0F));
            this.lth = ((float)(0F));
        }
        
        public virtual object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = ((__GlobalContext)(GlobalContext));
            Ltf ltf = new Ltf();
            ltf.__MOVE(this, GlobalContext);
            return ltf;
        }
        
        public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
        {
            // This cast throws if obj is not an Ltf.
            Ltf ltf = ((Ltf)(obj));
            this.ltg = ((float)(ltf.ltg));
            this.lth = ((float)(ltf.lth));
        }
        
        /// <summary>
        /// Ignores both flags, resets the fields through __init and always returns false.
        /// </summary>
        public virtual bool arm(bool ckh, bool baj, IGlobalContext GlobalContext)
        {
            this.__init(GlobalContext);
            bool arm = false;
            return arm;
        }
    }
}
