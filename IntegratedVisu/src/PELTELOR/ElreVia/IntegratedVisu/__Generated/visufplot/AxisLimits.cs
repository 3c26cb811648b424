/*
 * Holds the limit settings of one axis: a minimum and a maximum, each a PenConfig, plus a float
 * padding and a logarithmic flag. The constructor runs Reset, and Reset runs __init, which builds
 * fresh defaults. __getDeepCopy first creates such a default instance, then lets __MOVE overwrite
 * it from the source. __MOVE copies both PenConfig members through their own __getDeepCopy instead
 * of sharing the references.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot
{
    using PELTELOR.ElreVia;
    using PELTELOR.ElreVia.ConvertedIECCode;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
    using PELTELOR.ElreVia.VisuGenerated;
    using PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot;
    
    
    public class AxisLimits
    {
        
        public PenConfig Minimum;
        
        public float Padding;
        
        public bool IsLogarithmic;
        
        public PenConfig Maximum;
        
        public AxisLimits(IGlobalContext GlobalContext) : 
                base()
        {
    // The cast throws InvalidCastException when the context is not a __GlobalContext.
    __GlobalContext __gCtx = ((__GlobalContext)(GlobalContext));
            this.Reset(false, false, GlobalContext);
        }
        
        #region TypeSpecificFunctions
        /// <summary>
        /// Replaces every member, so earlier limits are discarded. The defaults are zero padding, a
        /// linear scale and two new PenConfig objects.
        /// </summary>
        public virtual void __init(IGlobalContext GlobalContext)
        {
    __GlobalContext __gCtx = ((__GlobalContext)(GlobalContext));
            this.Minimum = new PenConfig(GlobalContext);
            this.Padding = ((float)(0));
            this.IsLogarithmic = false;
            this.Maximum = new PenConfig(GlobalContext);
        }
        
        public virtual object __getDeepCopy(IGlobalContext GlobalContext)
        {
    __GlobalContext __gCtx = ((__GlobalContext)(GlobalContext));
            AxisLimits thiscopy = new AxisLimits(GlobalContext);
            thiscopy.__MOVE(this, GlobalContext);
            return thiscopy;
        }
        
        /// <summary>
        /// obj must be an AxisLimits, or the cast throws. A null Minimum or Maximum on the source
        /// throws before the copy finishes.
        /// </summary>
        public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
        {
            AxisLimits source = ((AxisLimits)(obj));
            this.Minimum = ((PenConfig)(source.Minimum.__getDeepCopy(GlobalContext)));
            this.Padding = ((float)(source.Padding));
            this.IsLogarithmic = source.IsLogarithmic;
            this.Maximum = ((PenConfig)(source.Maximum.__getDeepCopy(GlobalContext)));
        }
        #endregion
        
        #region reserved VisuElemBase members
        /// <summary>
        /// Restores the defaults through __init and returns false.
        /// </summary>
        public virtual bool Reset(
                    bool initRetains, 
                    bool inCopyCode, 
                    IGlobalContext GlobalContext)
        {
            this.__init(GlobalContext);
            bool rtvalue = false;
            return rtvalue;
        }
        #endregion
    }
}
