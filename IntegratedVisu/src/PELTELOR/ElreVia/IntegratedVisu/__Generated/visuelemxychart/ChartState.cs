/*
 * Keeps the run state of one XY chart: flags, counters, margins, ticks, clip edges, two fixed
 * short arrays, strings, rectangles, points, bounds and references to axis and curve data. The
 * constructor calls Reset, which calls __init to rebuild every field. __getDeepCopy creates an
 * instance that way and then runs __MOVE from the source. __MOVE mixes four copy styles: values
 * are assigned, strings and arrays are filled in place, rectangles, points and bounds are replaced
 * by their own deep copies, and the remaining object references are shared.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart {
    
    
    /// <summary>
    /// Per-chart run state. Reset through __init puts every field back to its default, which also
    /// makes RequiresRedraw run setup again.
    /// </summary>
    public class ChartState {
        
        #region [[Variablen (5002)]]
        public bool IsReady;
        public int SampleCount;
        public bool IsLocked;
        public bool IsActive;
        /// <summary>
        /// __init recreates this with an argument of 80, whereas Tooltip is created without one.
        /// __MOVE fills both in place, so each keeps the object __init gave it.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString Caption;
        public bool IsDirty;
        public int ChangeCount;
        /// <summary>
        /// Null after every reset and never created here. It only gets a value by direct assignment
        /// or by __MOVE taking the source's reference.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.ChartLabel Label;
        /// <summary>
        /// SeriesLength is a separate field that __init sets to 0 and __MOVE copies on its own.
        /// This class never reads either one to size or index the array.
        /// </summary>
        public short[] SeriesValues;
        public short SeriesLength;
        public short[] MarkerValues;
        public bool ShowGrid;
        public bool ShowLegend;
        public bool AutoScale;
        public bool IsFrozen;
        public bool IsVisible;
        /// <summary>
        /// Like CurrentBounds and PreviousBounds, this is a ChildSlots object that __init replaces
        /// with a new one and __MOVE replaces with a deep copy of the source's.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots ViewBounds;
        public bool IsEnabled;
        public short LeftMargin;
        public short TopMargin;
        /// <summary>
        /// Each of the six rectangles from here to ZoomHandle gets a new object on reset. On __MOVE
        /// it is replaced by whatever the source rectangle's __getDeepCopy returns, rather than
        /// keeping the source's own object.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle AxisHandleX;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle AxisHandleY;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle LegendHandle;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle TitleHandle;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle TooltipHandle;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle ZoomHandle;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint ZoomRange;
        public long Timestamp;
        public bool NeedsRedraw;
        public bool HasSelection;
        public bool IsDragging;
        public bool HasPendingChange;
        /// <summary>
        /// This array, SeriesSettings, WorkingAxes and WorkingCurves are set to null by __init and
        /// never allocated by this class. Callers must assign them, and after a reset they read
        /// null.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.XyChartAxis[] AxisSettings;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.XyChartCurve[] SeriesSettings;
        /// <summary>
        /// The four range points are rebuilt on reset and replaced with deep copies on __MOVE, the
        /// same as ZoomRange.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint MinX;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint MaxX;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint MinY;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint MaxY;
        public short OffsetX;
        public short OffsetY;
        public short DeltaX;
        public short DeltaY;
        public bool IsCustom;
        public short PaddingLeft;
        public short PaddingTop;
        public short PaddingRight;
        public short PaddingBottom;
        public bool ShowAxisLabels;
        public short LabelStep;
        public bool AllowZoom;
        public short MajorTickX;
        public short MajorTickY;
        public short MinorTickX;
        public short MinorTickY;
        public short LabelOffsetX;
        public short LabelOffsetY;
        public short GridStepX;
        public short GridStepY;
        public bool IsAnimated;
        public bool IsLogScale;
        public short ClipLeft;
        public short ClipTop;
        public short ClipRight;
        public short ClipBottom;
        public bool IsHidden;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots CurrentBounds;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots PreviousBounds;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString Tooltip;
        public bool HasTooltip;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.XyChartAxisWorkingData[] WorkingAxes;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.CurveWorkingData[] WorkingCurves;
        #endregion
        
        #region [[Constructor (5010)]]
        /// <summary>
        /// The constructor goes through Reset, so a new instance and a reset instance start out the
        /// same.
        /// </summary>
        public ChartState(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            // The cast throws InvalidCastException when the context is not a __GlobalContext.
            // Reset then fills every field, so every reference field is either a new object or an
            // explicit null before the constructor returns.
            __GlobalContext context = ((__GlobalContext)(GlobalContext));
            Reset(false, false, GlobalContext);
        }
        #endregion
        
        #region [[Methoden (5006)]]
        /// <summary>
        /// Runs on every reset, not only at construction. It assigns new objects instead of
        /// clearing old ones, so references that other code held to this instance's previous
        /// Caption, arrays, rectangles, points or bounds keep their old contents and stop tracking
        /// this instance.
        /// </summary>
        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext context = ((__GlobalContext)(GlobalContext));
            IsReady = false;
            SampleCount = 0;
            IsLocked = false;
            IsActive = false;
            Caption = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(80);
            IsDirty = false;
            ChangeCount = 0;
            Label = null;
            // SeriesValues is created with 83 elements and MarkerValues with 10. __MOVE copies
            // into these arrays in place, so both instances need them allocated.
            this.SeriesValues = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_1(new int[] {
                        83}, GlobalContext);
            SeriesLength = ((short)(0));
            // As with SeriesValues, the single entry of the int array passed to __CREATE_1 gives
            // the element count, here 10.
            this.MarkerValues = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_1(new int[] {
                        10}, GlobalContext);
            ShowGrid = false;
            ShowLegend = false;
            AutoScale = false;
            IsFrozen = false;
            IsVisible = false;
            ViewBounds = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
            IsEnabled = false;
            LeftMargin = ((short)(0));
            TopMargin = ((short)(0));
            AxisHandleX = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
            AxisHandleY = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
            LegendHandle = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
            TitleHandle = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
            TooltipHandle = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
            ZoomHandle = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
            ZoomRange = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            Timestamp = ((long)(0));
            NeedsRedraw = false;
            HasSelection = false;
            IsDragging = false;
            HasPendingChange = false;
            // Left null rather than emptied, so code reading AxisSettings or SeriesSettings after
            // a reset must check for null before indexing.
            AxisSettings = null;
            SeriesSettings = null;
            MinX = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            MaxX = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            MinY = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            MaxY = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            OffsetX = ((short)(0));
            OffsetY = ((short)(0));
            DeltaX = ((short)(0));
            DeltaY = ((short)(0));
            IsCustom = false;
            PaddingLeft = ((short)(0));
            PaddingTop = ((short)(0));
            PaddingRight = ((short)(0));
            PaddingBottom = ((short)(0));
            ShowAxisLabels = false;
            LabelStep = ((short)(0));
            AllowZoom = false;
            MajorTickX = ((short)(0));
            MajorTickY = ((short)(0));
            MinorTickX = ((short)(0));
            MinorTickY = ((short)(0));
            LabelOffsetX = ((short)(0));
            LabelOffsetY = ((short)(0));
            GridStepX = ((short)(0));
            GridStepY = ((short)(0));
            IsAnimated = false;
            IsLogScale = false;
            ClipLeft = ((short)(0));
            ClipTop = ((short)(0));
            ClipRight = ((short)(0));
            ClipBottom = ((short)(0));
            IsHidden = false;
            CurrentBounds = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
            PreviousBounds = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
            Tooltip = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
            HasTooltip = false;
            // Like the settings arrays, the working arrays are dropped to null. __MOVE later only
            // copies the source's references into them.
            WorkingAxes = null;
            WorkingCurves = null;
        }
        
        /// <summary>
        /// Builds a new instance and fills it with __MOVE, so the copy shares exactly what __MOVE
        /// shares.
        /// </summary>
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            // The new instance's constructor already runs a full __init, so the arrays and strings
            // exist for __MOVE to fill. The rectangles, points and bounds it creates are
            // immediately replaced by deep copies of the source's.
            __GlobalContext context = ((__GlobalContext)(GlobalContext));
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.ChartState copy = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.ChartState(GlobalContext);
            copy.__MOVE(this, GlobalContext);
            return copy;
        }
        
        /// <summary>
        /// Not a full deep copy. Label, AxisSettings, SeriesSettings, WorkingAxes and WorkingCurves
        /// are shared references, so changing them through the copy also changes the source.
        /// Strings and fixed arrays are copied into this instance's own storage, and the rectangles
        /// and points are replaced by deep copies.
        /// </summary>
        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            // The cast throws InvalidCastException when obj is another type, and a null obj throws
            // NullReferenceException at the first field read. The source's Caption, Tooltip,
            // arrays, rectangles, points and bounds must also be non-null.
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.ChartState source = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.ChartState)(obj));
            // Plain value fields such as flags, counters, margins and Timestamp are assigned
            // directly, so the copy is independent for them.
            IsReady = source.IsReady;
            SampleCount = source.SampleCount;
            IsLocked = source.IsLocked;
            IsActive = source.IsActive;
            // The string is copied into the existing Caption instead of being replaced, so Caption
            // keeps its 80-character capacity from __init.
            Caption.__MOVE(source.Caption);
            IsDirty = source.IsDirty;
            ChangeCount = source.ChangeCount;
            Label = source.Label;
            // The array copy writes into this.SeriesValues, so it depends on __init having
            // allocated that array. When both instances were built by __init, both arrays have 83
            // elements.
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE(source.SeriesValues, this.SeriesValues, GlobalContext);
            SeriesLength = source.SeriesLength;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE(source.MarkerValues, this.MarkerValues, GlobalContext);
            ShowGrid = source.ShowGrid;
            ShowLegend = source.ShowLegend;
            AutoScale = source.AutoScale;
            IsFrozen = source.IsFrozen;
            IsVisible = source.IsVisible;
            // Unlike Caption, ViewBounds is replaced rather than filled, so anyone holding this
            // instance's previous ViewBounds object no longer sees its updates.
            ViewBounds = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)(source.ViewBounds.__getDeepCopy(GlobalContext)));
            IsEnabled = source.IsEnabled;
            LeftMargin = source.LeftMargin;
            TopMargin = source.TopMargin;
            AxisHandleX = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)(source.AxisHandleX.__getDeepCopy(GlobalContext)));
            AxisHandleY = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)(source.AxisHandleY.__getDeepCopy(GlobalContext)));
            LegendHandle = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)(source.LegendHandle.__getDeepCopy(GlobalContext)));
            TitleHandle = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)(source.TitleHandle.__getDeepCopy(GlobalContext)));
            TooltipHandle = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)(source.TooltipHandle.__getDeepCopy(GlobalContext)));
            ZoomHandle = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)(source.ZoomHandle.__getDeepCopy(GlobalContext)));
            ZoomRange = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(source.ZoomRange.__getDeepCopy(GlobalContext)));
            Timestamp = source.Timestamp;
            NeedsRedraw = source.NeedsRedraw;
            HasSelection = source.HasSelection;
            IsDragging = source.IsDragging;
            HasPendingChange = source.HasPendingChange;
            // Assigning a new array to one instance later does not affect the other. Only edits to
            // elements of the shared array show in both.
            AxisSettings = source.AxisSettings;
            SeriesSettings = source.SeriesSettings;
            MinX = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(source.MinX.__getDeepCopy(GlobalContext)));
            MaxX = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(source.MaxX.__getDeepCopy(GlobalContext)));
            MinY = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(source.MinY.__getDeepCopy(GlobalContext)));
            MaxY = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(source.MaxY.__getDeepCopy(GlobalContext)));
            OffsetX = source.OffsetX;
            OffsetY = source.OffsetY;
            DeltaX = source.DeltaX;
            DeltaY = source.DeltaY;
            IsCustom = source.IsCustom;
            PaddingLeft = source.PaddingLeft;
            PaddingTop = source.PaddingTop;
            PaddingRight = source.PaddingRight;
            PaddingBottom = source.PaddingBottom;
            ShowAxisLabels = source.ShowAxisLabels;
            LabelStep = source.LabelStep;
            AllowZoom = source.AllowZoom;
            MajorTickX = source.MajorTickX;
            MajorTickY = source.MajorTickY;
            MinorTickX = source.MinorTickX;
            MinorTickY = source.MinorTickY;
            LabelOffsetX = source.LabelOffsetX;
            LabelOffsetY = source.LabelOffsetY;
            GridStepX = source.GridStepX;
            GridStepY = source.GridStepY;
            IsAnimated = source.IsAnimated;
            IsLogScale = source.IsLogScale;
            ClipLeft = source.ClipLeft;
            ClipTop = source.ClipTop;
            ClipRight = source.ClipRight;
            ClipBottom = source.ClipBottom;
            IsHidden = source.IsHidden;
            CurrentBounds = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)(source.CurrentBounds.__getDeepCopy(GlobalContext)));
            PreviousBounds = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)(source.PreviousBounds.__getDeepCopy(GlobalContext)));
            // Copied in place like Caption, so Tooltip keeps the object created in __init and only
            // its text changes.
            Tooltip.__MOVE(source.Tooltip);
            HasTooltip = source.HasTooltip;
            WorkingAxes = source.WorkingAxes;
            WorkingCurves = source.WorkingCurves;
        }
        
        /// <summary>
        /// Both flags are ignored. Every reset is a full __init, and the result is always false.
        /// </summary>
        public virtual bool Reset(bool initRetains, bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            // After a reset this instance no longer shares Label or the settings and working
            // arrays with copies made earlier, because it now holds null where those copies keep
            // the old references.
            __init(GlobalContext);
            bool result = false;
            return result;
        }
        #endregion
    }
}
