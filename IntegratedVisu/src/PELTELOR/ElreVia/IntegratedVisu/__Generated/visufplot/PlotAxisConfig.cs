/*
 * Holds the settings of one plot axis: its kind, current and default limits, spacing, step,
 * precision, visibility, title, offset and text, plus index sources and a value formatter supplied
 * from outside. PlotSheet reads AxisKind from here: Draw handles kind 1 before kind 0, and
 * MeasureTextWidth measures the first kind-1 axis. __getDeepCopy builds a default instance and
 * then runs __MOVE, which deep-copies the owned parts but shares the supplied interfaces and the
 * buffer.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot
{
    using PELTELOR.ElreVia;
    using PELTELOR.ElreVia.ConvertedIECCode;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
    using PELTELOR.ElreVia.VisuGenerated;
    using PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot;
    
    
    public class PlotAxisConfig : IVisuStructPlotAxisConfig
    {
        
        /// <summary>
        /// Compared by PlotSheet against 1 and 0. Axes of any other kind get no tick marks or grid
        /// in PlotSheet.Draw.
        /// </summary>
        public short AxisKind;
        
        public AxisLimits Limits;
        
        public AxisLimits DefaultLimits;
        
        public float Spacing;
        
        public IUDINTEnumerable LabelIndices;
        
        public IUDINTEnumerable TickIndices;
        
        public float Step;
        
        public int Precision;
        
        public bool IsVisible;
        
        public IAxisValueFormatter ValueFormatter;
        
        public AxisTitle Title;
        
        public long Offset;
        
        public __IecString Text;
        
        public char[] TextBuffer;
        
        public bool IsDirty;
        
        public PlotAxisConfig(IGlobalContext GlobalContext) : 
                base()
        {
    __GlobalContext __gCtx = ((__GlobalContext)(GlobalContext));
            this.Reset(false, false, GlobalContext);
        }
        
        #region TypeSpecificFunctions
        /// <summary>
        /// Sets everything to zero, false or null and builds new Limits, DefaultLimits, Title and
        /// Text objects. LabelIndices, TickIndices and ValueFormatter stay null until a caller
        /// supplies them.
        /// </summary>
        public virtual void __init(IGlobalContext GlobalContext)
        {
    __GlobalContext __gCtx = ((__GlobalContext)(GlobalContext));
            this.AxisKind = ((short)(0));
            this.Limits = new AxisLimits(GlobalContext);
            this.DefaultLimits = new AxisLimits(GlobalContext);
            this.Spacing = ((float)(0));
            this.LabelIndices = null;
            this.TickIndices = null;
            this.Step = ((float)(0));
            this.Precision = 0;
            this.IsVisible = false;
            this.ValueFormatter = null;
            this.Title = new AxisTitle(GlobalContext);
            this.Offset = 0;
            this.Text = new __IecString();
            this.IsDirty = false;
        }
        
        public virtual object __getDeepCopy(IGlobalContext GlobalContext)
        {
    __GlobalContext __gCtx = ((__GlobalContext)(GlobalContext));
            PlotAxisConfig thiscopy = new PlotAxisConfig(GlobalContext);
            thiscopy.__MOVE(this, GlobalContext);
            return thiscopy;
        }
        
        /// <summary>
        /// obj must be a PlotAxisConfig, or the cast throws.
        /// </summary>
        public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
        {
            PlotAxisConfig source = ((PlotAxisConfig)(obj));
            this.AxisKind = source.AxisKind;
            // Limits, DefaultLimits and Title are deep-copied, so editing the copy's limits or
            // title leaves the source unchanged.
            this.Limits = ((AxisLimits)(source.Limits.__getDeepCopy(GlobalContext)));
            this.DefaultLimits = ((AxisLimits)(source.DefaultLimits.__getDeepCopy(GlobalContext)));
            this.Spacing = ((float)(source.Spacing));
            // These reference assignments make copy and source share the same index sources,
            // formatter and TextBuffer array. A change through one is seen by the other.
            this.LabelIndices = source.LabelIndices;
            this.TickIndices = source.TickIndices;
            this.Step = ((float)(source.Step));
            this.Precision = source.Precision;
            this.IsVisible = source.IsVisible;
            this.ValueFormatter = source.ValueFormatter;
            this.Title = ((AxisTitle)(source.Title.__getDeepCopy(GlobalContext)));
            this.Offset = source.Offset;
            // Text is moved into the copy's existing __IecString instead of the reference being
            // taken over.
            this.Text.__MOVE(source.Text);
            this.TextBuffer = source.TextBuffer;
            this.IsDirty = source.IsDirty;
        }
        #endregion
        
        #region reserved VisuElemBase members
        public virtual bool Reset(
                    bool initRetains, 
                    bool inCopyCode, 
                    IGlobalContext GlobalContext)
        {
            // Rebuilds every field through __init and returns false.
            this.__init(GlobalContext);
            bool rtvalue = false;
            return rtvalue;
        }
        #endregion
    }
}
