/*
 * Holds an axis title made of IEC text, a float rotation and a colour value. Construction goes
 * through Reset to __init, which sets an empty __IecString, zero rotation and colour 0.
 * __getDeepCopy creates such a default instance and fills it from the source with __MOVE.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot
{
    using PELTELOR.ElreVia;
    using PELTELOR.ElreVia.ConvertedIECCode;
    using System.Drawing;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
    using PELTELOR.ElreVia.VisuGenerated;
    using PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot;
    
    
    public class AxisTitle
    {
        
        public __IecString Text;
        
        public float Rotation;
        
        public long Color;
        
        public AxisTitle(IGlobalContext GlobalContext) : 
                base()
        {
    // The cast throws InvalidCastException when the context is not a __GlobalContext.
    __GlobalContext __gCtx = ((__GlobalContext)(GlobalContext));
            this.Reset(false, false, GlobalContext);
        }
        
        #region TypeSpecificFunctions
        public virtual void __init(IGlobalContext GlobalContext)
        {
    __GlobalContext __gCtx = ((__GlobalContext)(GlobalContext));
            this.Text = new __IecString();
            this.Rotation = ((float)(0));
            this.Color = 0;
        }
        
        public virtual object __getDeepCopy(IGlobalContext GlobalContext)
        {
    __GlobalContext __gCtx = ((__GlobalContext)(GlobalContext));
            AxisTitle thiscopy = new AxisTitle(GlobalContext);
            thiscopy.__MOVE(this, GlobalContext);
            return thiscopy;
        }
        
        /// <summary>
        /// The copy keeps its own Text object and receives the source text through
        /// __IecString.__MOVE, rather than taking the source's reference. Rotation and colour are
        /// plain value copies.
        /// </summary>
        public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
        {
            AxisTitle source = ((AxisTitle)(obj));
            this.Text.__MOVE(source.Text);
            this.Rotation = ((float)(source.Rotation));
            this.Color = source.Color;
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
