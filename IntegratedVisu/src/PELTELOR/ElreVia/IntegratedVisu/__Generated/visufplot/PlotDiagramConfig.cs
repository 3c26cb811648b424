/*
 * Holds one diagram's background settings: a normal colour, a selected colour, and a flag saying
 * whether a background is used. The Set_ methods write single fields. PlotSheet.Draw reads the
 * flag: if any diagram has it set, the whole sheet is cleared and every diagram draws its
 * background. Construction with a context applies the defaults from __init. The parameterless
 * constructor leaves CLR defaults, so the flag starts false there.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot
{
    using PELTELOR.ElreVia;
    using PELTELOR.ElreVia.ConvertedIECCode;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
    using PELTELOR.ElreVia.VisuGenerated;
    using PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot;
    
    
    public class PlotDiagramConfig : IVisuStructPlotDiagramConfig
    {
        
        public long BackgroundColor;
        
        public long SelectedBackgroundColor;
        
        public bool UseBackgroundColor;
        
        public PlotDiagramConfig(IGlobalContext GlobalContext) : 
                base()
        {
    // The cast throws InvalidCastException when the context is not a __GlobalContext.
    __GlobalContext __gCtx = ((__GlobalContext)(GlobalContext));
            this.Reset(false, false, GlobalContext);
        }
        
        /// <summary>
        /// Skips Reset, so the colours are 0 and UseBackgroundColor is false. __getDeepCopy relies
        /// on __MOVE to overwrite all three fields afterwards.
        /// </summary>
        public PlotDiagramConfig() : 
                base()
        {
        }
        
        #region TypeSpecificFunctions
        public virtual void __init(IGlobalContext GlobalContext)
        {
    __GlobalContext __gCtx = ((__GlobalContext)(GlobalContext));
            this.BackgroundColor = 0;
            this.SelectedBackgroundColor = 0;
            // Backgrounds are on by default, so a default diagram makes PlotSheet.Draw clear the
            // sheet.
            this.UseBackgroundColor = true;
        }
        
        public virtual object __getDeepCopy(IGlobalContext GlobalContext)
        {
    __GlobalContext __gCtx = ((__GlobalContext)(GlobalContext));
            // The parameterless constructor avoids running __init for values that __MOVE replaces
            // in full.
            PlotDiagramConfig thiscopy = new PlotDiagramConfig();
            thiscopy.__MOVE(this, GlobalContext);
            return thiscopy;
        }
        
        public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
        {
            PlotDiagramConfig source = ((PlotDiagramConfig)(obj));
            this.BackgroundColor = source.BackgroundColor;
            this.SelectedBackgroundColor = source.SelectedBackgroundColor;
            this.UseBackgroundColor = source.UseBackgroundColor;
        }
        #endregion
        
        #region reserved VisuElemBase members
        public virtual bool Reset(
                    bool initRetains, 
                    bool inCopyCode, 
                    IGlobalContext GlobalContext)
        {
            // Restores colour 0 for both states and turns the background flag back on. Returns
            // false.
            this.__init(GlobalContext);
            bool rtvalue = false;
            return rtvalue;
        }
        #endregion
        /// <summary>
        /// Sets the normal background colour. No range check is made.
        /// </summary>
        public void Set_m_dwcolorbg(long m_dwcolorbg)
        {
            this.BackgroundColor = m_dwcolorbg;
        }
        /// <summary>
        /// Sets the colour used when the diagram is selected.
        /// </summary>
        public void Set_m_dwcolorbgsel(long m_dwcolorbgsel)
        {
            this.SelectedBackgroundColor = m_dwcolorbgsel;
        }
        /// <summary>
        /// Turning this off on every diagram of a sheet stops PlotSheet.Draw from clearing it to
        /// white.
        /// </summary>
        public void Set_m_xusebgcolor(bool m_xusebgcolor)
        {
            this.UseBackgroundColor = m_xusebgcolor;
        }
    }
}
