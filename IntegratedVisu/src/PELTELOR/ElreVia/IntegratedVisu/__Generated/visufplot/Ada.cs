/*
 * Holds one plot configuration, which Acz copies on Initialize and reads in hac when it chooses
 * its styles. The constructor resets every field through arm and __init, so gza starts null while
 * the pen settings and both limits start as fresh objects. Set_m_plotdata attaches the data source
 * after construction.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot
{
    using System;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
    using PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot;
    using PELTELOR.ElreVia.ConvertedIECCode; 


    /// <summary>
    /// Plot configuration: data source gza, pen settings gzb, selectors gze/gzf, and two Adh
    /// limits, gzg and gzi.
    /// </summary>
    public class Ada : IVisuStructPlotConfig
    {
        /// <summary>
        /// gza stays null until Set_m_plotdata or a copy sets it. Acz's GetErrorText,
        /// ComputeMinMaxY and SetXRange call through it, so they throw while it is null.
        /// </summary>
        public IPlotData gza = null;
        public PenConfig gzb = null;
        /// <summary>
        /// gze and gzf both default to 0. With both at 0, Acz.hac picks a single draw style and
        /// skips the helper.
        /// </summary>
        public System.Int16 gze = 0;
        public System.Int16 gzf = 0;
        public Adh gzg = null;
        public Adh gzi = null;
        public Ada(IGlobalContext GlobalContext) 
        {
            __GlobalContext h = (__GlobalContext)GlobalContext;
            this.arm(false, false,GlobalContext);
        }

        public virtual void __init(IGlobalContext GlobalContext) 
        {
            __GlobalContext h = (__GlobalContext)GlobalContext;
            this.gza = null;
            this.gzb = new PenConfig(GlobalContext);
            this.gze = (System.Int16)0;
            this.gzf = (System.Int16)0;
            this.gzg = new Adh(GlobalContext);
            this.gzi = new Adh(GlobalContext);
        }
        
        public virtual object __getDeepCopy(IGlobalContext GlobalContext) 
        {
            __GlobalContext h = (__GlobalContext)GlobalContext;
            // The constructor already builds fresh pen and limit objects, and __MOVE then replaces
            // them with copies of the source's.
            Ada __result = new Ada(GlobalContext);
            __result.__MOVE(this,GlobalContext);
            return __result;
        }
        
        /// <summary>
        /// The data source gza is shared by reference; the pen settings and both limits are
        /// deep-copied, so editing a copy's limits never affects the original.
        /// </summary>
        public virtual void __MOVE(object obj,IGlobalContext GlobalContext) 
        {
            Ada h = (Ada)obj;
            this.gza = h.gza;
            this.gzb = (PenConfig)h.gzb.__getDeepCopy(GlobalContext);
            this.gze = h.gze;
            this.gzf = h.gzf;
            this.gzg = (Adh)h.gzg.__getDeepCopy(GlobalContext);
            this.gzi = (Adh)h.gzi.__getDeepCopy(GlobalContext);
        }
        public virtual System.Boolean arm(System.Boolean bgo, System.Boolean baj, IGlobalContext GlobalContext) 
        {
            this.__init(GlobalContext);
            System.Boolean arm = (System.Boolean)false;
            return arm;
        }

             public void Set_m_plotdata(IPlotData m_plotdata)
            {
              // Assigned by reference, as in __MOVE, so the plot data stays shared with the
              // caller.
              this.gza = m_plotdata;
            }
    }
}
