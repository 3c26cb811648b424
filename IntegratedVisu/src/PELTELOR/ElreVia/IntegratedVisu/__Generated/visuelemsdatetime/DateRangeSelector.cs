/*
 * Implements a date-range selector: a horizontal time axis with a selection window, draggable edge
 * handles, step, page and jump buttons, and a reset button. Time state lives in
 * rangeModel.LowerBound as outer limits (rangeStart, rangeEnd), the visible span (defaultStart,
 * defaultEnd) and the selection (firstValue, secondValue). rangeModel.UpperBound keeps the values
 * of the last refresh. Initialize runs once; each Update lays out the parts, normalizes the range,
 * converts it to pixels and notifies linkedElement. HandleInput edits the time values,
 * GetUpdateRects and UpdateDirtyState compare them with the snapshots, and Paint draws everything.
 */
using System;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime {
    /// <summary>
    /// Date-range selector element. Time values live in rangeModel.LowerBound: yes/yet are the
    /// outer limits, thu/thv the visible span on the axis, and yeu/yev the selected window.
    /// rangeModel.UpperBound holds the values from the last refresh, so the code can tell what
    /// moved.
    /// </summary>
    public class DateRangeSelector : PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RectangleElement, PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotAxisConfigurationProvider, PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.IPlotGraphicsExtended, PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.IPlotGraphics, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetimeinterfaces.IDateTimeView, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinterfaces.IVisuDataProvider, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementLayout, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetimeinterfaces.ITimeSetter, PELTELOR.ElreVia.VisuGenerated.IVisualElementIECGenericAccess, PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC, PELTELOR.ElreVia.VisuGenerated.IGenericAccess {
        /// <summary>
        /// Shared by input, layout, change tracking and painting. ydu holds the current button
        /// flags, handle drag states and handle rectangles. yeq and ovu hold the snapshots taken at
        /// the last refresh, and ovl the current copy of the range. stq and yfb are the measuring
        /// flags, kca is the last press point, and tnd and tne are the translated format texts.
        /// </summary>
        public RangeSelectorState state;
        public int clientDataHandle;
        /// <summary>
        /// Source of every style and color scheme used for drawing, through its Clone…, Get… and
        /// Create… calls. Initialize passes it visuMode, so its schemes are set up for the current
        /// visualisation mode before the first layout or paint.
        /// </summary>
        public DateTimeElement2 valueProvider;
        /// <summary>
        /// Holds the laid-out rectangles ValueElement01 to ValueElement18, LeftElement and
        /// RightElement, the pixel metrics ShortValue1 to ShortValue5 and DoubleValue, the axis
        /// configuration PlotData and the overlay look (IsVisible, Layout, Dock, Anchor).
        /// UpdateLayoutRects and SetTimeMode fill it; drawing, hit tests, zooming and the
        /// pixel-to-time conversions read it.
        /// </summary>
        public DateTimeDisplay plotModel;
        /// <summary>
        /// LowerBound is the live time state that input, Update and the public setters change.
        /// UpperBound is written only by the refresh snapshot in GetUpdateRects and
        /// UpdateDirtyState. SetRangeBounds, SetViewRange and Update compare the two to tell which
        /// end of the selection moved.
        /// </summary>
        public DateTimeRange rangeModel;
        /// <summary>
        /// Draws the axis twice per paint: first to measure labels into paintInfo, then for real
        /// with MinLabelSpacing set from that measurement. SetAbsolute sets its millisecond mode,
        /// and Initialize sets its maximum number of divisions.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotAxis2 axisPlotter;
        /// <summary>
        /// Formats tick labels. UpdateLayoutRects installs it as PlotData.ValueFormatter, and
        /// SetAbsolute, SetAbsoluteTimestamps and ApplyDateFormat configure its unit, timestamp
        /// mode and format texts.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.TrendTimeFormatter timeFormatter;
        /// <summary>
        /// Change tracker whose Has…Changed queries decide which parts GetUpdateRects invalidates
        /// and whether UpdateDirtyState reports a change. Initialize binds its Range to rangeModel,
        /// and SetClientData binds its Current to state once a client handle exists.
        /// </summary>
        public DateTimeChangeTracker syncedSelector;
        /// <summary>
        /// Tells, from the current LowerBound, whether each step or jump move is possible. Paint
        /// uses the answers to choose accent or text colors for each button and to allow the
        /// pressed look only when the move is possible.
        /// </summary>
        public DateTimeComparer scaleCalculator;
        public bool allowScroll;
        /// <summary>
        /// Both refer to this element after __init. The second DrawAxis call in Paint passes them
        /// as the configuration provider and graphics arguments, which is why this class implements
        /// both plot interfaces.
        /// </summary>
        public PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotAxisConfigurationProvider axisProvider;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.IPlotGraphicsExtended axisOwner;
        /// <summary>
        /// Read from the visualisation in Initialize. Modes 8, 9 and 10 change colors, frames,
        /// grips, arrow shapes and insets throughout drawing and layout; every other value takes
        /// the default path in each of those checks.
        /// </summary>
        public short visuMode;
        /// <summary>
        /// Released in UnregisterClientData. Initialize sets it only while the visualisation
        /// reports IsRunning, so outside that state it stays -1 and nothing is released for it.
        /// </summary>
        public int zoneHandle;
        /// <summary>
        /// Prepared with the current label font in Initialize. HandleInput asks it whether
        /// measuring the representative characters has finished, and that is the moment state.stq
        /// turns true and snapshots start to be taken.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextMeasurer characterMeasure;
        /// <summary>
        /// One-slot font array handed to characterMeasure.PrepareFonts with a count of 1.
        /// Initialize replaces slot 0 with a copy of textStyle.Font, so later font changes reach
        /// the measurer only through another Initialize.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings[] valueHolders;
        /// <summary>
        /// Input and output record of the measuring DrawAxis call in Paint. After that call, its
        /// TotalExtent becomes axisPlotter.MinLabelSpacing for the drawing pass and the label width
        /// in DrawText.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.AxisTicks paintInfo;
        public int pointCount;
        /// <summary>
        /// Set from the property table. When no element is linked, UpdateLayoutRects passes it to
        /// SetTimeMode as the overlay visibility, which DrawSelection, DrawDateLabel and
        /// RefreshElementRect then read through plotModel.IsVisible.
        /// </summary>
        public bool isInteractive;
        /// <summary>
        /// 0 selects the coarse time unit and 1 the fine one. UpdateLayoutRects turns it into a
        /// SetAbsolute call, SetAbsolute writes it back, and Initialize scales the visible span by
        /// 1000 once when it is 1.
        /// </summary>
        public short timeScale;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString textValue;
        /// <summary>
        /// IsActive doubles the axis divisions in Initialize. IsActive, IsLocked and the Caption
        /// and Label texts reach the formatter through ApplyDateFormat, which translates the texts
        /// first.
        /// </summary>
        public LabelSettings formatSettings;
        /// <summary>
        /// Font and text flags for the axis labels. Style picks the label clip box in DrawText, and
        /// Style combined with Size becomes the text flags in DrawCharText and GetTextProperties.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle textStyle;
        /// <summary>
        /// Visibility of the month, year and day sections. Each flag moves the layout in
        /// UpdateLayoutRects, enables its button's hit test in HandleInput and enables its drawing
        /// in Paint.
        /// </summary>
        public VisibilityFlags sectionFlags;
        /// <summary>
        /// When set, NotifyRangeChanged pushes the selection to it, and UpdateLayoutRects leaves
        /// the overlay settings alone instead of calling SetTimeMode. When null, range changes stay
        /// inside this element.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetimeinterfaces.ITimeRangeSetter linkedElement;
        /// <summary>
        /// Zero means no error. Paint and GetTooltip read this code.
        /// </summary>
        protected long lastErrorCode = 0L;
        /// <summary>
        /// Text drawn by the error frame in Paint. The tooltip is built from lastErrorCode instead
        /// and does not use this text.
        /// </summary>
        protected string lastErrorText = "???";
        /// <summary>
        /// The base constructor runs first. Activate then runs __init, which allocates every member
        /// of this class and sets all defaults.
        /// </summary>
        public DateRangeSelector(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) : base(GlobalContext) {
            __GlobalContext globals = (__GlobalContext)(object)GlobalContext;
            Activate(false, false, GlobalContext);
        }
        /// <summary>
        /// Called through Activate, so it must allocate every member: __MOVE and the drawing,
        /// layout and input code dereference these objects without null checks. base.__init runs
        /// first so the base fields are ready before the element's own members are built.
        /// </summary>
        public override void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            base.__init(GlobalContext);
            __GlobalContext globals = (__GlobalContext)(object)GlobalContext;
            state = new RangeSelectorState(GlobalContext);
            // -1 means nothing is registered. Initialize, SetClientData and UnregisterClientData
            // all test for this value.
            clientDataHandle = -1;
            valueProvider = new DateTimeElement2(GlobalContext);
            plotModel = new DateTimeDisplay(GlobalContext);
            rangeModel = new DateTimeRange(GlobalContext);
            axisPlotter = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotAxis2(GlobalContext);
            timeFormatter = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.TrendTimeFormatter(GlobalContext);
            syncedSelector = new DateTimeChangeTracker(GlobalContext);
            scaleCalculator = new DateTimeComparer(GlobalContext);
            // When false, dragging a pointer toward the other pointer is turned off (see
            // HandleInput).
            allowScroll = true;
            axisProvider = this;
            axisOwner = this;
            visuMode = 0;
            zoneHandle = -1;
            characterMeasure = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextMeasurer(GlobalContext);
            // A one-element font array is created and slot 0 is filled, matching the count of 1
            // that Initialize passes to PrepareFonts.
            DateRangeSelector self = this;
            int[] dimensions = new int[1];
            dimensions[0] = 1;
            self.valueHolders = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_58(dimensions, GlobalContext);
            valueHolders[0] = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings(GlobalContext);
            paintInfo = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.AxisTicks(GlobalContext);
            // Passed as the tick level in DrawGridLine and DrawAxisLine.
            pointCount = -1;
            isInteractive = false;
            timeScale = 0;
            textValue = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
            formatSettings = new LabelSettings(GlobalContext);
            textStyle = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
            sectionFlags = new VisibilityFlags(GlobalContext);
            linkedElement = null;
        }
        public override object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext globals = (__GlobalContext)(object)GlobalContext;
            // The constructor runs Activate, so the copy starts from full defaults and freshly
            // allocated members before __MOVE overwrites them field by field.
            DateRangeSelector copy = new DateRangeSelector(GlobalContext);
            copy.__MOVE(this, GlobalContext);
            return copy;
        }
        /// <summary>
        /// Copies the base fields first, then this class's members. Records such as Toggle, Bounds,
        /// rangeModel, plotModel and the styles go through __getDeepCopy. Data, Owner, the two
        /// links, state, linkedElement, axisProvider and axisOwner are assigned directly.
        /// </summary>
        public override void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            DateRangeSelector source = (DateRangeSelector)obj;
            Data = source.Data;
            Visualisation = source.Visualisation;
            Owner = source.Owner;
            Toggle = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementFlags2)source.Toggle.__getDeepCopy(GlobalContext);
            IsStaticState = source.IsStaticState;
            IsPaintEnabled = source.IsPaintEnabled;
            Priority = source.Priority;
            InfoIndex = source.InfoIndex;
            Offset = source.Offset;
            ClientDataHandle = source.ClientDataHandle;
            Bounds = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint)source.Bounds.__getDeepCopy(GlobalContext);
            ReferencePoint = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)source.ReferencePoint.__getDeepCopy(GlobalContext);
            PrimaryLink = source.PrimaryLink;
            SecondaryLink = source.SecondaryLink;
            WorkingRect = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)source.WorkingRect.__getDeepCopy(GlobalContext);
            state = source.state;
            clientDataHandle = source.clientDataHandle;
            valueProvider = (DateTimeElement2)source.valueProvider.__getDeepCopy(GlobalContext);
            plotModel = (DateTimeDisplay)source.plotModel.__getDeepCopy(GlobalContext);
            rangeModel = (DateTimeRange)source.rangeModel.__getDeepCopy(GlobalContext);
            axisPlotter = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotAxis2)source.axisPlotter.__getDeepCopy(GlobalContext);
            timeFormatter = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.TrendTimeFormatter)source.timeFormatter.__getDeepCopy(GlobalContext);
            syncedSelector = (DateTimeChangeTracker)source.syncedSelector.__getDeepCopy(GlobalContext);
            scaleCalculator = (DateTimeComparer)source.scaleCalculator.__getDeepCopy(GlobalContext);
            allowScroll = source.allowScroll;
            axisProvider = source.axisProvider;
            axisOwner = source.axisOwner;
            visuMode = source.visuMode;
            zoneHandle = source.zoneHandle;
            characterMeasure = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextMeasurer)source.characterMeasure.__getDeepCopy(GlobalContext);
            // The font array is filled through __ArrayCopy.__MOVE instead of being replaced, and
            // textValue below receives the source text through its own __MOVE.
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE(source.valueHolders, valueHolders, GlobalContext);
            paintInfo = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.AxisTicks)source.paintInfo.__getDeepCopy(GlobalContext);
            pointCount = source.pointCount;
            isInteractive = source.isInteractive;
            timeScale = source.timeScale;
            textValue.__MOVE(source.textValue);
            formatSettings = (LabelSettings)source.formatSettings.__getDeepCopy(GlobalContext);
            textStyle = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle)source.textStyle.__getDeepCopy(GlobalContext);
            sectionFlags = (VisibilityFlags)source.sectionFlags.__getDeepCopy(GlobalContext);
            linkedElement = source.linkedElement;
        }
        /// <summary>
        /// Each key is applied in its own try block. A bad value for one property skips only that
        /// property; the rest are still set. A numeric string that fails TryParse leaves the field
        /// unchanged. Any other type goes through Convert; if that throws, the exception is
        /// swallowed by the inner catch.
        /// </summary>
        public virtual void SetValuesGeneric(System.Collections.Hashtable values) {
            // key and value live outside the per-key blocks so that the outer catch can report the
            // last pair that was attempted.
            object key = null;
            object value = null;
            try {
                // Every block follows one pattern: look up the key, read the value, then convert
                // it according to its type. For bool targets, a value of any other type is skipped
                // without an error, and the field keeps its old value.
                key = 1390634011L;
                if (values.ContainsKey(key)) {
                    try {
                        value = values[key];
                        if (value is bool) isInteractive = (bool)value;
                    } catch {
                    }
                }
                key = 3625735954L;
                // One out variable is shared by every short field below. A failed TryParse only
                // affects the field whose block is running, because each block assigns the field
                // only after a successful parse.
                short shortValue;
                if (values.ContainsKey(key)) {
                    try {
                        value = values[key];
                        // timeScale 1 switches the element to the finer time unit (see SetAbsolute
                        // and Initialize).
                        if (value is string && short.TryParse((string)value, out shortValue)) timeScale = shortValue; else if (!(value is string)) timeScale = System.Convert.ToInt16(value);
                    } catch {
                    }
                }
                key = 1661464551L;
                if (values.ContainsKey(key)) {
                    try {
                        value = values[key];
                        // A value that is not a string makes the cast throw, and the inner catch
                        // keeps the old text.
                        textValue = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((string)value);
                    } catch {
                    }
                }
                key = 381367344L;
                if (values.ContainsKey(key)) {
                    try {
                        value = values[key];
                        // IsActive is read in Initialize to double the axis divisions and in
                        // ApplyDateFormat, so a change here takes effect only after one of those
                        // runs again.
                        if (value is bool) formatSettings.IsActive = (bool)value;
                    } catch {
                    }
                }
                key = 1973930811L;
                if (values.ContainsKey(key)) {
                    try {
                        value = values[key];
                        if (value is bool) formatSettings.IsLocked = (bool)value;
                    } catch {
                    }
                }
                key = 758368661L;
                if (values.ContainsKey(key)) {
                    try {
                        value = values[key];
                        // Caption is translated and passed to the formatter as the date text, and
                        // Label below as the time text; see ApplyDateFormat.
                        formatSettings.Text.Caption = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((string)value);
                    } catch {
                    }
                }
                key = 2423372160L;
                if (values.ContainsKey(key)) {
                    try {
                        value = values[key];
                        formatSettings.Text.Label = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((string)value);
                    } catch {
                    }
                }
                key = 1234480705L;
                if (values.ContainsKey(key)) {
                    try {
                        value = values[key];
                        // Example: the string "40000" fails short.TryParse and leaves Style
                        // unchanged. The int 40000 makes Convert.ToInt16 throw OverflowException,
                        // which the inner catch swallows, with the same result.
                        if (value is string && short.TryParse((string)value, out shortValue)) textStyle.Style = shortValue; else if (!(value is string)) textStyle.Style = System.Convert.ToInt16(value);
                    } catch {
                    }
                }
                key = 3002010267L;
                if (values.ContainsKey(key)) {
                    try {
                        value = values[key];
                        if (value is string && short.TryParse((string)value, out shortValue)) textStyle.Size = shortValue; else if (!(value is string)) textStyle.Size = System.Convert.ToInt16(value);
                    } catch {
                    }
                }
                key = 596313541L;
                if (values.ContainsKey(key)) {
                    try {
                        value = values[key];
                        if (value is string && short.TryParse((string)value, out shortValue)) textStyle.Alignment = shortValue; else if (!(value is string)) textStyle.Alignment = System.Convert.ToInt16(value);
                    } catch {
                    }
                }
                key = 1251584792L;
                if (values.ContainsKey(key)) {
                    try {
                        value = values[key];
                        textStyle.Font.FaceName = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((string)value);
                    } catch {
                    }
                }
                key = 3619022897L;
                if (values.ContainsKey(key)) {
                    try {
                        value = values[key];
                        // Font.Height is also copied into paintInfo.FontId for the measuring axis
                        // pass and into the axis title rotation in UpdateLayoutRects.
                        if (value is string && short.TryParse((string)value, out shortValue)) textStyle.Font.Height = shortValue; else if (!(value is string)) textStyle.Font.Height = System.Convert.ToInt16(value);
                    } catch {
                    }
                }
                key = 4045325836L;
                long longValue;
                if (values.ContainsKey(key)) {
                    try {
                        value = values[key];
                        // Font.Style is masked to its low 32 bits when copied into paintInfo.Flags
                        // for measuring and into the axis title color.
                        if (value is string && long.TryParse((string)value, out longValue)) textStyle.Font.Style = longValue; else if (!(value is string)) textStyle.Font.Style = System.Convert.ToInt64(value);
                    } catch {
                    }
                }
                key = 1185574227L;
                if (values.ContainsKey(key)) {
                    try {
                        value = values[key];
                        if (value is string && long.TryParse((string)value, out longValue)) textStyle.Font.Weight = longValue; else if (!(value is string)) textStyle.Font.Weight = System.Convert.ToInt64(value);
                    } catch {
                    }
                }
                key = 2622345055L;
                if (values.ContainsKey(key)) {
                    try {
                        value = values[key];
                        if (value is string && long.TryParse((string)value, out longValue)) textStyle.Font.Color = longValue; else if (!(value is string)) textStyle.Font.Color = System.Convert.ToInt64(value);
                    } catch {
                    }
                }
                key = 1948301239L;
                if (values.ContainsKey(key)) {
                    try {
                        value = values[key];
                        if (value is string && long.TryParse((string)value, out longValue)) textStyle.Color = longValue; else if (!(value is string)) textStyle.Color = System.Convert.ToInt64(value);
                    } catch {
                    }
                }
                key = 1756437860L;
                if (values.ContainsKey(key)) {
                    try {
                        value = values[key];
                        // The three section flags only take effect at the next UpdateLayoutRects,
                        // which Update runs, because the button rectangles are computed there.
                        if (value is bool) sectionFlags.IsYearVisible = (bool)value;
                    } catch {
                    }
                }
                key = 1799552299L;
                if (values.ContainsKey(key)) {
                    try {
                        value = values[key];
                        if (value is bool) sectionFlags.IsMonthVisible = (bool)value;
                    } catch {
                    }
                }
                key = 3359969013L;
                if (values.ContainsKey(key)) {
                    try {
                        value = values[key];
                        if (value is bool) sectionFlags.IsDayVisible = (bool)value;
                    } catch {
                    }
                }
                key = 533630894L;
                if (values.ContainsKey(key)) {
                    try {
                        value = values[key];
                        // The direct cast throws on a value of the wrong type. The inner catch
                        // keeps the old link in that case.
                        linkedElement = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetimeinterfaces.ITimeRangeSetter)value;
                    } catch {
                    }
                }
                key = 1649127785L;
                if (values.ContainsKey(key)) {
                    try {
                        value = values[key];
                        // Bounds.Extra1 and Extra2 act as width and height: GetDataSource and
                        // DrawText add them to X and Y to get the far edges.
                        if (value is string && short.TryParse((string)value, out shortValue)) Bounds.X = shortValue; else if (!(value is string)) Bounds.X = System.Convert.ToInt16(value);
                    } catch {
                    }
                }
                key = 357335551L;
                if (values.ContainsKey(key)) {
                    try {
                        value = values[key];
                        if (value is string && short.TryParse((string)value, out shortValue)) Bounds.Y = shortValue; else if (!(value is string)) Bounds.Y = System.Convert.ToInt16(value);
                    } catch {
                    }
                }
                key = 2422045748L;
                if (values.ContainsKey(key)) {
                    try {
                        value = values[key];
                        if (value is string && short.TryParse((string)value, out shortValue)) Bounds.Extra1 = shortValue; else if (!(value is string)) Bounds.Extra1 = System.Convert.ToInt16(value);
                    } catch {
                    }
                }
                key = 2134141914L;
                if (values.ContainsKey(key)) {
                    try {
                        value = values[key];
                        if (value is string && short.TryParse((string)value, out shortValue)) Bounds.Extra2 = shortValue; else if (!(value is string)) Bounds.Extra2 = System.Convert.ToInt16(value);
                    } catch {
                    }
                }
                key = 3719097617L;
                if (values.ContainsKey(key)) {
                    try {
                        value = values[key];
                        if (value is string && short.TryParse((string)value, out shortValue)) Bounds.Extra3 = shortValue; else if (!(value is string)) Bounds.Extra3 = System.Convert.ToInt16(value);
                    } catch {
                    }
                }
                key = 550940142L;
                if (values.ContainsKey(key)) {
                    try {
                        value = values[key];
                        if (value is string && short.TryParse((string)value, out shortValue)) ReferencePoint.X = shortValue; else if (!(value is string)) ReferencePoint.X = System.Convert.ToInt16(value);
                    } catch {
                    }
                }
                key = 1473355128L;
                if (values.ContainsKey(key)) {
                    try {
                        value = values[key];
                        if (value is string && short.TryParse((string)value, out shortValue)) ReferencePoint.Y = shortValue; else if (!(value is string)) ReferencePoint.Y = System.Convert.ToInt16(value);
                    } catch {
                    }
                }
                // These PrimaryLink and SecondaryLink fields are written through the existing link
                // objects. CreateAnimationInstances must run first with the same table, or there
                // is nothing to write into.
                key = 3560616238L;
                if (values.ContainsKey(key)) {
                    try {
                        value = values[key];
                        // If PrimaryLink is null, the dereference throws inside this block, and
                        // the value is dropped with no message.
                        if (value is string && short.TryParse((string)value, out shortValue)) PrimaryLink.Effect.Movement.X = shortValue; else if (!(value is string)) PrimaryLink.Effect.Movement.X = System.Convert.ToInt16(value);
                    } catch {
                    }
                }
                key = 2738717112L;
                if (values.ContainsKey(key)) {
                    try {
                        value = values[key];
                        if (value is string && short.TryParse((string)value, out shortValue)) PrimaryLink.Effect.Movement.Y = shortValue; else if (!(value is string)) PrimaryLink.Effect.Movement.Y = System.Convert.ToInt16(value);
                    } catch {
                    }
                }
                key = 2277200375L;
                if (values.ContainsKey(key)) {
                    try {
                        value = values[key];
                        if (value is string && short.TryParse((string)value, out shortValue)) PrimaryLink.Effect.Rotation = shortValue; else if (!(value is string)) PrimaryLink.Effect.Rotation = System.Convert.ToInt16(value);
                    } catch {
                    }
                }
                key = 1097714728L;
                if (values.ContainsKey(key)) {
                    try {
                        value = values[key];
                        if (value is string && short.TryParse((string)value, out shortValue)) PrimaryLink.Effect.Scale = shortValue; else if (!(value is string)) PrimaryLink.Effect.Scale = System.Convert.ToInt16(value);
                    } catch {
                    }
                }
                key = 2858320360L;
                if (values.ContainsKey(key)) {
                    try {
                        value = values[key];
                        if (value is string && short.TryParse((string)value, out shortValue)) PrimaryLink.Effect.InteriorRotation = shortValue; else if (!(value is string)) PrimaryLink.Effect.InteriorRotation = System.Convert.ToInt16(value);
                    } catch {
                    }
                }
                key = 3528305787L;
                if (values.ContainsKey(key)) {
                    try {
                        value = values[key];
                        // SecondaryLink works the same way: without a RotationHandles object from
                        // CreateAnimationInstances, each of these four values is dropped silently.
                        if (value is string && short.TryParse((string)value, out shortValue)) SecondaryLink.StartHandle.X = shortValue; else if (!(value is string)) SecondaryLink.StartHandle.X = System.Convert.ToInt16(value);
                    } catch {
                    }
                }
                key = 2773130477L;
                if (values.ContainsKey(key)) {
                    try {
                        value = values[key];
                        if (value is string && short.TryParse((string)value, out shortValue)) SecondaryLink.StartHandle.Y = shortValue; else if (!(value is string)) SecondaryLink.StartHandle.Y = System.Convert.ToInt16(value);
                    } catch {
                    }
                }
                key = 874137650L;
                if (values.ContainsKey(key)) {
                    try {
                        value = values[key];
                        if (value is string && short.TryParse((string)value, out shortValue)) SecondaryLink.EndHandle.X = shortValue; else if (!(value is string)) SecondaryLink.EndHandle.X = System.Convert.ToInt16(value);
                    } catch {
                    }
                }
                key = 1126004900L;
                if (values.ContainsKey(key)) {
                    try {
                        value = values[key];
                        if (value is string && short.TryParse((string)value, out shortValue)) SecondaryLink.EndHandle.Y = shortValue; else if (!(value is string)) SecondaryLink.EndHandle.Y = System.Convert.ToInt16(value);
                    } catch {
                    }
                }
            } catch (System.Exception ex) {
                // This outer catch only sees failures outside the per-key blocks, such as a null
                // table.
                object[] message = new object[4];
                message[0] = "Invalid assignment: id = ";
                message[1] = key;
                message[2] = ", value = ";
                message[3] = value;
                System.Console.WriteLine(string.Concat(message));
                System.Console.WriteLine(ex.StackTrace);
            }
        }
        /// <summary>
        /// Allocates a fresh link object when any of its keys is present. A present key therefore
        /// replaces an earlier PrimaryLink or SecondaryLink before SetValuesGeneric fills it.
        /// </summary>
        public virtual void CreateAnimationInstances(System.Collections.Hashtable values, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            object key = null;
            try {
                // Five keys share PrimaryLink and four share SecondaryLink. Each present key
                // allocates again, so with several keys the last allocation stays, still empty
                // until SetValuesGeneric fills it.
                key = 3560616238L;
                if (values.ContainsKey(key)) {
                    PrimaryLink = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTransform(GlobalContext);
                }
                key = 2738717112L;
                if (values.ContainsKey(key)) {
                    PrimaryLink = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTransform(GlobalContext);
                }
                key = 2277200375L;
                if (values.ContainsKey(key)) {
                    PrimaryLink = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTransform(GlobalContext);
                }
                key = 1097714728L;
                if (values.ContainsKey(key)) {
                    PrimaryLink = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTransform(GlobalContext);
                }
                key = 2858320360L;
                if (values.ContainsKey(key)) {
                    PrimaryLink = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTransform(GlobalContext);
                }
                key = 3528305787L;
                if (values.ContainsKey(key)) {
                    SecondaryLink = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RotationHandles(GlobalContext);
                }
                key = 2773130477L;
                if (values.ContainsKey(key)) {
                    SecondaryLink = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RotationHandles(GlobalContext);
                }
                key = 874137650L;
                if (values.ContainsKey(key)) {
                    SecondaryLink = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RotationHandles(GlobalContext);
                }
                key = 1126004900L;
                if (values.ContainsKey(key)) {
                    SecondaryLink = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RotationHandles(GlobalContext);
                }
            } catch (System.Exception ex) {
                // Only a failure outside the key checks, such as a null table, reaches here. It
                // prints the stack trace and keeps any links allocated so far.
                System.Console.WriteLine(ex.StackTrace);
            }
        }
        /// <summary>
        /// The body is empty, so calling it changes nothing.
        /// </summary>
        public virtual void CreateMultipleUsageInstances(System.Collections.Hashtable values, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
        }
        /// <summary>
        /// Any nonzero code makes GetTooltip return an error text. Paint draws the error frame only
        /// for codes with bit 31 clear. Zero clears both.
        /// </summary>
        public void SetErrorState(long dwError) {
            lastErrorCode = dwError;
        }
        /// <summary>
        /// Only stores the text for the error frame; it is not checked against the current code.
        /// </summary>
        public void SetErrorText(string stError) {
            lastErrorText = stError;
        }
        /// <summary>
        /// Always re-runs __init, so activating an element resets every field to its defaults.
        /// </summary>
        public override bool Activate(bool initRetains, bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __init(GlobalContext);
            bool result = false;
            return result;
        }
        /// <summary>
        /// The body is empty: the source is not stored. In the code shown, linkedElement changes
        /// only through SetValuesGeneric.
        /// </summary>
        public virtual void SetSource(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetimeinterfaces.ITimeRangeSetter source, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
        }
        /// <summary>
        /// Draws the whole selector. The order is: frame regions, step buttons, axis, reset button,
        /// selection window with date labels and grips, and finally the error text.
        /// </summary>
        public override bool Paint(long flags, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext globals = (__GlobalContext)(object)GlobalContext;
            bool result = false;
            // These objects are new on each paint. DrawPointer copies timeValues before use, so
            // the same instance serves every pointer unchanged.
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TimeValues timeValues = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TimeValues(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme colors = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme monthColors = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(GlobalContext);
            bool pressed = false;
            bool inRange = false;
            short frameStyle = 0;
            bool noClip = false;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ZoomableElement zoom = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ZoomableElement(GlobalContext);
            bool measured = false;
            // The draw context supplies the horizontal zoom factor that scales label widths in the
            // measuring pass.
            zoom = Data.GlobalData.ChartMath.GetDrawContext(GlobalContext);
            // These flag bits clear the measurement state. The next lines set stq again right
            // away, so the axis is measured on every paint.
            if (globals.Visuelembase.gwr(Data.Flags, 2, GlobalContext) || globals.Visuelembase.gwr(Data.Flags, 32, GlobalContext)) {
                state.stq = false;
                state.yfb = false;
                state.str = false;
            }
            state.stq = true;
            measured = true;
            if (!(!state.stq || !measured)) {
                // The first DrawAxis call passes true and paintInfo. It only measures the labels
                // into paintInfo.TotalExtent, and the second DrawAxis call below uses that value
                // as MinLabelSpacing.
                paintInfo.SimpleMeasurer = characterMeasure;
                // Feeds the measuring pass: character widths from state.stp, the zoom factor, the
                // label font face, height and style flags. TotalExtent starts at 0 so that only
                // this pass contributes to it.
                paintInfo.Widths = state.stp;
                paintInfo.Scale = (float)zoom.GetScaleX(GlobalContext);
                paintInfo.TotalExtent = 0;
                paintInfo.Text = textStyle.Font.FaceName.GetString();
                paintInfo.FontId = textStyle.Font.Height;
                // Masking with 4294967295 keeps the low 32 bits, so the value stays in the
                // unsigned 32-bit range the drawing side uses. The same mask appears on every
                // color and flag copy.
                paintInfo.Flags = textStyle.Font.Style & 4294967295L;
                axisPlotter.DrawAxis(axisProvider, paintInfo, true, GlobalContext);
            }
            // In the measuring-init pass yfb copies stq. GetUpdateRects and UpdateDirtyState treat
            // any difference between the two as a reason to refresh every part.
            if (globals.Visuelembase.IsPaintInitMeasureString(flags, GlobalContext)) {
                state.yfb = state.stq;
            }
            // Parts are drawn only in the pass that paints this element and only once measuring is
            // done. CheckRegion must also report the element's rectangle as inside the draw
            // region.
            if (globals.Visuelembase.PaintsInThisPass(flags, false, GlobalContext) && state.stq) {
                if (CheckRegion(flags, GlobalContext)) {
                    // LeftElement is the band above the axis, and ValueElement18 is the axis
                    // background. Mode 10 draws the background and the side areas with frameStyle
                    // 1; every other mode uses 0.
                    Data.GlobalData.ChartMath.DrawRegionEdges(plotModel.LeftElement, 0, valueProvider.CloneMinuteStyle(GlobalContext), valueProvider.CloneShadowColors(GlobalContext), noClip, Data, Data.PaintBuffer, GlobalContext);
                    frameStyle = 0;
                    if (visuMode == 10) {
                        frameStyle = 1;
                    }
                    Data.GlobalData.ChartMath.DrawRegionEdges(plotModel.ValueElement18, frameStyle, valueProvider.CloneHourStyle(GlobalContext), valueProvider.CloneTopColors(GlobalContext), noClip, Data, Data.PaintBuffer, GlobalContext);
                    // The areas left and right of the window (element2 and element3) act as large
                    // step buttons, so they are drawn only while pressed.
                    if (state.ydu.yec) {
                        Data.GlobalData.ChartMath.DrawRegionEdges(rangeModel.LowerBound.element2, frameStyle, valueProvider.CloneHourStyle(GlobalContext), valueProvider.CloneBottomColors(GlobalContext), noClip, Data, Data.PaintBuffer, GlobalContext);
                    }
                    if (state.ydu.yed) {
                        Data.GlobalData.ChartMath.DrawRegionEdges(rangeModel.LowerBound.element3, frameStyle, valueProvider.CloneHourStyle(GlobalContext), valueProvider.CloneBottomColors(GlobalContext), noClip, Data, Data.PaintBuffer, GlobalContext);
                    }
                    // Month button: ValueElement01 is the button and ValueElement02 its arrow box,
                    // and direction 2 shifts the marker to the left. A release on it jumps span
                    // and selection to the lower limit.
                    if (sectionFlags.IsMonthVisible) {
                        // Each button is drawn in accent colors when scaleCalculator reports that
                        // its move is possible, and in plain text colors otherwise. It only looks
                        // pressed when it was hit and the move is possible.
                        inRange = scaleCalculator.HasUnequalLower(rangeModel.LowerBound, GlobalContext);
                        pressed = state.ydu.ydw & inRange;
                        colors = GetPointerElement(inRange, pressed, GlobalContext);
                        DrawPointer(plotModel.ValueElement01, pressed, true, true, noClip, Data, timeValues, true, true, GlobalContext);
                        DrawValueMarkers(plotModel.ValueElement02, pressed, colors, 2, Data, false, GlobalContext);
                        DrawMarkerShape(plotModel.ValueElement01, pressed, colors, 2, GlobalContext);
                    }
                    // Page-back button ValueElement03 with its two arrow boxes ValueElement04 and
                    // ValueElement05. A release on it moves both span and selection back by at
                    // most one span.
                    inRange = scaleCalculator.IsAfterEnd(rangeModel.LowerBound, GlobalContext);
                    pressed = state.ydu.ydx & inRange;
                    colors = GetPointerElement(inRange, pressed, GlobalContext);
                    DrawPointer(plotModel.ValueElement03, pressed, true, true, noClip, Data, timeValues, true, true, GlobalContext);
                    DrawValueMarkers(plotModel.ValueElement04, pressed, colors, 2, Data, false, GlobalContext);
                    DrawValueMarkers(plotModel.ValueElement05, pressed, colors, 2, Data, false, GlobalContext);
                    // Small step back, ValueElement06. A release moves the selection back by at
                    // most firstOffset without leaving the visible span.
                    inRange = scaleCalculator.IsAfterStart(rangeModel.LowerBound, GlobalContext);
                    pressed = state.ydu.ydy & inRange;
                    colors = GetPointerElement(inRange, pressed, GlobalContext);
                    DrawPointer(plotModel.ValueElement06, pressed, true, true, noClip, Data, timeValues, true, true, GlobalContext);
                    DrawValueMarkers(plotModel.ValueElement06, pressed, colors, 2, Data, false, GlobalContext);
                    // Small step forward, ValueElement07, with direction 3 for its right-side
                    // marker. A release moves the selection forward by at most firstOffset.
                    inRange = scaleCalculator.IsBeforeStart(rangeModel.LowerBound, GlobalContext);
                    pressed = state.ydu.ydz & inRange;
                    colors = GetPointerElement(inRange, pressed, GlobalContext);
                    DrawPointer(plotModel.ValueElement07, pressed, true, true, noClip, Data, timeValues, true, true, GlobalContext);
                    DrawValueMarkers(plotModel.ValueElement07, pressed, colors, 3, Data, false, GlobalContext);
                    // Page-forward button ValueElement08, with arrow boxes ValueElement09 and
                    // ValueElement10, using direction 3.
                    inRange = scaleCalculator.IsBeforeEnd(rangeModel.LowerBound, GlobalContext);
                    pressed = state.ydu.yea & inRange;
                    colors = GetPointerElement(inRange, pressed, GlobalContext);
                    DrawPointer(plotModel.ValueElement08, pressed, true, true, noClip, Data, timeValues, true, true, GlobalContext);
                    DrawValueMarkers(plotModel.ValueElement09, pressed, colors, 3, Data, false, GlobalContext);
                    DrawValueMarkers(plotModel.ValueElement10, pressed, colors, 3, Data, false, GlobalContext);
                    // Year button ValueElement11 with its arrow box ValueElement12. A release
                    // jumps span and selection to the upper limit and keeps both widths.
                    if (sectionFlags.IsYearVisible) {
                        inRange = scaleCalculator.HasUnequalBounds(rangeModel.LowerBound, GlobalContext);
                        pressed = state.ydu.yeb & inRange;
                        colors = GetPointerElement(inRange, pressed, GlobalContext);
                        DrawPointer(plotModel.ValueElement11, pressed, true, true, noClip, Data, timeValues, true, true, GlobalContext);
                        DrawValueMarkers(plotModel.ValueElement12, pressed, colors, 3, Data, false, GlobalContext);
                        DrawMarkerShape(plotModel.ValueElement11, pressed, colors, 3, GlobalContext);
                    }
                    // Must follow the first DrawAxis, which filled TotalExtent, and come before
                    // the second DrawAxis, which reads MinLabelSpacing.
                    axisPlotter.MinLabelSpacing = paintInfo.TotalExtent;
                    // The axis is drawn after the buttons and before the window, so the window,
                    // its date lines, the grips and the overlay paint over it.
                    axisPlotter.DrawAxis(axisProvider, axisOwner, false, GlobalContext);
                    // Reset button ValueElement13: a release shows the full limits. Its inner box
                    // ValueElement16 is filled with monthColors, and the two solid markers follow.
                    if (sectionFlags.IsDayVisible) {
                        inRange = scaleCalculator.HasUnequalMixed(rangeModel.LowerBound, GlobalContext);
                        pressed = state.ydu.yee & inRange;
                        colors = GetPointerElement(inRange, pressed, GlobalContext);
                        DrawPointer(plotModel.ValueElement13, pressed, true, true, noClip, Data, timeValues, true, true, GlobalContext);
                        // Default modes use the weekday colors. Modes 8 and 9 use the button
                        // scheme unchanged. Example for mode 10: a scheme with secondary color S
                        // also gets primary S, so the inner box is a single color.
                        monthColors = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)valueProvider.CloneWeekdayColors(GlobalContext).__getDeepCopy(GlobalContext);
                        if (visuMode == 8 | visuMode == 9) {
                            monthColors = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)colors.__getDeepCopy(GlobalContext);
                        }
                        if (visuMode == 10) {
                            monthColors = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)colors.__getDeepCopy(GlobalContext);
                            monthColors.PrimaryColor = colors.SecondaryColor & 4294967295L;
                        }
                        Data.GlobalData.ChartMath.DrawRegionEdges(plotModel.ValueElement16, 0, valueProvider.CloneMonthStyle(GlobalContext), monthColors, noClip, Data, Data.PaintBuffer, GlobalContext);
                        DrawValueMarkers(plotModel.ValueElement14, false, colors, 3, Data, true, GlobalContext);
                        DrawValueMarkers(plotModel.ValueElement15, false, colors, 2, Data, true, GlobalContext);
                    }
                    // The window counts as pressed while it is being dragged (yeh) or was grabbed
                    // (yei).
                    pressed = state.ydu.yef.yeh | state.ydu.yef.yei;
                    // element1 is the selection window rectangle from UpdateAxisRects. primary
                    // false keeps mode 8 from drawing it as the unfilled outline that mode uses
                    // for buttons.
                    DrawPointer(rangeModel.LowerBound.element1, pressed, true, true, noClip, Data, timeValues, true, false, GlobalContext);
                    // The start edge uses the window's left x with the start handle's drag state
                    // yel and rectangle yeo. The end edge below uses the right x with yem and yep.
                    DrawDateLabel(rangeModel.LowerBound.element1.Items[(int)globals.Visuelembase.Constants2.CornerTopLeft].X, state.ydu.yel, state.ydu.yeo, GlobalContext);
                    DrawDateLabel(rangeModel.LowerBound.element1.Items[(int)globals.Visuelembase.Constants2.CornerTopRight].X, state.ydu.yem, state.ydu.yep, GlobalContext);
                    DrawRangeBars(pressed, GlobalContext);
                    // The highlighted span rectangle yen is drawn only while one of the two date
                    // pointers is being dragged.
                    if (globals.Visuelemsdatetime.IsHandleDragged(state.ydu.yel, GlobalContext) | globals.Visuelemsdatetime.IsHandleDragged(state.ydu.yem, GlobalContext)) {
                        Data.GlobalData.ChartMath.DrawRegionEdges(state.ydu.yen, 0, valueProvider.CloneDayStyle(GlobalContext), valueProvider.CloneHeaderColors(GlobalContext), noClip, Data, Data.PaintBuffer, GlobalContext);
                    }
                    // The overlay is drawn last among the parts, over the window, its date lines
                    // and the grips.
                    DrawSelection(GlobalContext);
                }
            }
            // The error text is drawn only for a nonzero code with bit 31 clear, and only when bit
            // 2 is set in the paint flags.
            if (lastErrorCode != 0L && (lastErrorCode & 2147483648L) == 0L && (flags & 2L) == 2L) {
                globals.Visuelembase.DrawErrorFrame(Data, WorkingRect, lastErrorText, GlobalContext);
            }
            return result;
        }
        /// <summary>
        /// Draws the small arrow on a step button. direction 2 shifts it left by one arrow width
        /// and 3 shifts it right. When pressed, every corner is offset by one pixel so it looks
        /// pushed in. Example: for a 60×30 rect the arrow is 6 wide and ±5 high.
        /// </summary>
        public virtual void DrawMarkerShape(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots rect, bool pressed, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme colors, short direction, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext globals = (__GlobalContext)(object)GlobalContext;
            // Parameters are copied first, a pattern used throughout this class, so changes made
            // here never reach the caller's objects.
            colors = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)colors.__getDeepCopy(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint corner = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint center = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint[] points;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList polygon;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook look;
            short height, width, arrowHeight, arrowWidth, index;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme fillColors;
            bool noClip;
            int[] dimensions = new int[1];
            dimensions[0] = 4;
            points = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_0(dimensions, GlobalContext);
            points[0] = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            points[1] = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            points[2] = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            points[3] = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            polygon = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList(GlobalContext);
            look = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook(GlobalContext);
            height = 0;
            width = 0;
            arrowHeight = 0;
            arrowWidth = 0;
            index = 0;
            fillColors = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(GlobalContext);
            noClip = false;
            polygon.Count = 4;
            // Height and width are the bottom-right corner minus the top-left corner. Integer
            // division then sizes the box: for example, width 25 gives arrowWidth 2 and height 20
            // gives arrowHeight 3.
            height = (short)(rect.Items[(int)globals.Visuelembase.Constants2.CornerBottomRight].Y - rect.Items[(int)globals.Visuelembase.Constants2.CornerTopLeft].Y);
            width = (short)(rect.Items[(int)globals.Visuelembase.Constants2.CornerBottomRight].X - rect.Items[(int)globals.Visuelembase.Constants2.CornerTopLeft].X);
            arrowWidth = (short)(width / 10);
            arrowHeight = (short)(height / 6);
            fillColors = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)colors.__getDeepCopy(GlobalContext);
            // Mode 10 uses a taller arrow at 35% of the button height, fills it in one color, and
            // never draws it pressed.
            if (visuMode == 10) {
                // Example: height 40 gives arrowHeight 14 here, against 6 from height / 6 in the
                // other modes.
                arrowHeight = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT((float)(height * 0.35f));
                fillColors.SecondaryColor = colors.PrimaryColor & 4294967295L;
                pressed = false;
            }
            // The centre uses the top edge for its x range and the left edge for its y range.
            center.X = (short)(rect.Items[(int)globals.Visuelembase.Constants2.CornerTopLeft].X + (rect.Items[(int)globals.Visuelembase.Constants2.CornerTopRight].X - rect.Items[(int)globals.Visuelembase.Constants2.CornerTopLeft].X) / 2);
            center.Y = (short)(rect.Items[(int)globals.Visuelembase.Constants2.CornerTopLeft].Y + (rect.Items[(int)globals.Visuelembase.Constants2.CornerBottomLeft].Y - rect.Items[(int)globals.Visuelembase.Constants2.CornerTopLeft].Y) / 2);
            if (2 == direction) {
                center.X = (short)(center.X - arrowWidth);
            } else {
                if (3 == direction) {
                    center.X = (short)(center.X + arrowWidth);
                }
            }
            // The four points trace a box arrowWidth wide and 2 × arrowHeight tall around center.
            // arrowWidth / 2 truncates, so an odd width such as 5 gives ±2 and a box 4 px wide.
            corner.X = (short)(center.X - arrowWidth / 2);
            corner.Y = (short)(center.Y - arrowHeight);
            // Each point is a deep copy because corner is reused and changed between points;
            // storing corner itself would make all four entries the same object.
            points[0] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)corner.__getDeepCopy(GlobalContext);
            corner.X = (short)(center.X + arrowWidth / 2);
            points[1] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)corner.__getDeepCopy(GlobalContext);
            corner.Y = (short)(center.Y + arrowHeight);
            points[2] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)corner.__getDeepCopy(GlobalContext);
            corner.X = (short)(center.X - arrowWidth / 2);
            points[3] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)corner.__getDeepCopy(GlobalContext);
            if (pressed) {
                index = 0;
                // Shifts all four corners, indices 0 to 3.
                for (; !(index > 3); index++) {
                    points[(int)index].X = (short)(points[(int)index].X + 1);
                    points[(int)index].Y = (short)(points[(int)index].Y + 1);
                }
            }
            polygon.Points = points;
            // Drawn with a blank look and fillColors. In mode 10 the fill's secondary color equals
            // the primary, so the box is drawn in one color.
            Data.GlobalData.ChartMath.DrawPolygonEdges(polygon, 0, look, fillColors, noClip, false, Data, Data.PaintBuffer, GlobalContext);
        }
        public virtual void BeginDraw(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
        }
        /// <summary>
        /// The body is empty; handles are released only in UnregisterClientData.
        /// </summary>
        public override void Deactivate(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
        }
        /// <summary>
        /// Invalidates rect grown by the frame width in look. When the selection overlay is
        /// visible, the year style frame is added as well.
        /// </summary>
        public virtual void RefreshElementRect(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots rect, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook look, bool includeFrame, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext globals = (__GlobalContext)(object)GlobalContext;
            look = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook)look.__getDeepCopy(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle area = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
            short border = 0;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook extraLook = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook(GlobalContext);
            // The region offset is applied before the region becomes a rectangle, so the
            // invalidated area uses the same shifted coordinates that ContainsPoint tests.
            area = globals.Visuelembase.RegionToRect(Data.GlobalData.ChartMath.GetRegionOffset(rect, GlobalContext), GlobalContext);
            // Example: a look with Version 1 while the overlay is visible and its year style has
            // Version 2 makes InflateRect receive 3.
            border = look.Version;
            if (plotModel.IsVisible) {
                extraLook = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook)valueProvider.CloneYearStyle(GlobalContext).__getDeepCopy(GlobalContext);
                border += extraLook.Version;
            }
            globals.Visuelembase.InflateRect(area, border, GlobalContext);
            // Only marks the area for repainting; drawing happens in the next Paint.
            Data.GlobalData.Canvas.Invalidate(area, GlobalContext);
        }
        /// <summary>
        /// Only copies its arguments; no line is drawn.
        /// </summary>
        public virtual void DrawLine(float from, float to, int style, PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector origin, PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector size, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            origin = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector)origin.__getDeepCopy(GlobalContext);
            size = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector)size.__getDeepCopy(GlobalContext);
        }
        /// <summary>
        /// Switches between the coarse and fine time units. The axis, the formatter and the plot's
        /// scale data must all change together, or tick values and labels disagree.
        /// </summary>
        public virtual void SetAbsolute(bool enabled, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext globals = (__GlobalContext)(object)GlobalContext;
            plotModel.IsEnabled = enabled;
            if (enabled) {
                timeScale = 1;
            } else {
                timeScale = 0;
            }
            // Both the axis and the formatter read plotModel.IsEnabled, which was just set, so
            // they always agree with timeScale after this call.
            axisPlotter.UseMilliseconds = plotModel.IsEnabled;
            timeFormatter.SetMicroseconds(plotModel.IsEnabled, GlobalContext);
            // The set of label indices also depends on the unit: the fine unit uses the Legend
            // enumerable, the coarse unit FirstTest.
            if (plotModel.IsEnabled) {
                plotModel.PlotData.LabelIndices = globals.Visufplot.ChartComponents.Legend.GetPrimaryEnumerable(GlobalContext);
            } else {
                plotModel.PlotData.LabelIndices = globals.Visufplot.ChartComponents.FirstTest.GetPrimaryEnumerable(GlobalContext);
            }
        }
        /// <summary>
        /// Returns false and releases nothing; handle release happens in UnregisterClientData.
        /// </summary>
        public override bool Destruct(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            bool result = false;
            return result;
        }
        /// <summary>
        /// Copies the selection overlay colors and layout into plotModel. DrawSelection and
        /// DrawDateLabel use them.
        /// </summary>
        public virtual void SetTimeMode(bool visible, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinterfaces.LongRange colors, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinterfaces.LayoutRecord layout, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            colors = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinterfaces.LongRange)colors.__getDeepCopy(GlobalContext);
            layout = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinterfaces.LayoutRecord)layout.__getDeepCopy(GlobalContext);
            plotModel.IsVisible = visible;
            // LowValue becomes the overlay's primary color and HighValue its secondary one, both
            // masked to 32 bits.
            plotModel.Anchor.PrimaryColor = colors.LowValue & 4294967295L;
            plotModel.Anchor.SecondaryColor = colors.HighValue & 4294967295L;
            // KindCode, OffsetX and SizeX become Dock.Version, ValueA and ValueB. DrawSelection
            // and DrawDateLabel use Dock as the overlay line look and Anchor as its colors.
            plotModel.Dock.Version = layout.KindCode;
            plotModel.Dock.ValueA = layout.OffsetX & 4294967295L;
            plotModel.Dock.ValueB = layout.SizeX & 4294967295L;
        }
        public override PELTELOR.ElreVia.VisuGenerated.IVisuStructSimpleRectangle GetCompleteSurroundingRect(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.VisuGenerated.IVisuStructSimpleRectangle rect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
            // The earlier allocation is discarded. The base rectangle is returned after a cast to
            // VisuRectangle, which throws InvalidCastException if the base returns another type.
            rect = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)(object)base.GetCompleteSurroundingRect(GlobalContext);
            return rect;
        }
        public virtual void DrawFrame(PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector size, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            size = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector)size.__getDeepCopy(GlobalContext);
        }
        /// <summary>
        /// WorkingRect is copied so that DrawRegion works on its own rectangle. Paint draws the
        /// parts only when this returns true.
        /// </summary>
        public override bool CheckRegion(long flags, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            bool result = false;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots rect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
            rect = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)WorkingRect.__getDeepCopy(GlobalContext);
            result = Data.GlobalData.ChartMath.DrawRegion(rect, Data, GlobalContext);
            return result;
        }
        public override bool SetClientData(PELTELOR.ElreVia.VisuGenerated.IVisuStructClientData clientData, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            bool result = false;
            // The base call runs first, and this override always returns false.
            base.SetClientData((PELTELOR.ElreVia.VisuGenerated.IVisuStructClientData)(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2)(object)clientData, GlobalContext);
            // The change tracker is bound to state only after a client handle exists.
            if (!(clientDataHandle == -1)) {
                syncedSelector.Current = state;
            }
            return result;
        }
        /// <summary>
        /// Returns null. HandleInput passes the result to FinishMeasureRepresentativeCharacters.
        /// </summary>
        public virtual short[] GetCharWidths(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            short[] result = null;
            return result;
        }
        /// <summary>
        /// Start of the visible span. GetMaxVal2 and GetRange2 give its end and its width.
        /// </summary>
        public virtual long GetMinVal2(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            long result = 0L;
            result = rangeModel.LowerBound.defaultStart;
            return result;
        }
        /// <summary>
        /// Delegates to HandleElementInfo with this element and its Bounds. The status it returns
        /// becomes the result.
        /// </summary>
        public override short ElementInfo(PELTELOR.ElreVia.VisuGenerated.IVisu_StructElementInfo info, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext globals = (__GlobalContext)(object)GlobalContext;
            short result = 0;
            int index = -1;
            PELTELOR.ElreVia.ConvertedIECCode.IntWrapper indexWrapper = new PELTELOR.ElreVia.ConvertedIECCode.IntWrapper(index);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint bounds = Bounds;
            short status = globals.Visuelembase.HandleElementInfo((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo)(object)info, false, false, null, this, indexWrapper, bounds, GlobalContext);
            index = indexWrapper.value;
            result = status;
            return result;
        }
        /// <summary>
        /// True when the visible span equals the default bounds held in
        /// globals.Visuelemsdatetime.You. DrawText skips labels in that case when
        /// globals.Visuelembase.Commands.zl is set.
        /// </summary>
        public virtual bool IsDefaultRange(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext globals = (__GlobalContext)(object)GlobalContext;
            bool result = false;
            // Uses & rather than &&, so both comparisons always run. The result is true only when
            // start and end both match.
            result = rangeModel.LowerBound.defaultStart == globals.Visuelemsdatetime.DefaultRange.StartTicks & rangeModel.LowerBound.defaultEnd == globals.Visuelemsdatetime.DefaultRange.EndTicks;
            return result;
        }
        /// <summary>
        /// Puts the range back in order. The limits get yes &lt; yet; if they were swapped or
        /// equal, the visible span is reset to the full limits. Each end of the selection is
        /// clamped into the visible span. Finally the selection gets yeu &lt; yev.
        /// </summary>
        public virtual void NormalizeRange(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            long swap = 0L;
            // Equal limits also take this path; after the swap they stay equal.
            if (!(rangeModel.LowerBound.rangeEnd > rangeModel.LowerBound.rangeStart)) {
                swap = rangeModel.LowerBound.rangeEnd;
                rangeModel.LowerBound.rangeEnd = rangeModel.LowerBound.rangeStart;
                rangeModel.LowerBound.rangeStart = swap;
                rangeModel.LowerBound.defaultStart = rangeModel.LowerBound.rangeStart;
                rangeModel.LowerBound.defaultEnd = rangeModel.LowerBound.rangeEnd;
            }
            // A start outside the span goes to the span start and an end outside goes to the span
            // end, not to the nearer edge. Example: with span 100 to 500, a start of 600 becomes
            // 100 and an end of 50 becomes 500.
            if (rangeModel.LowerBound.firstValue < rangeModel.LowerBound.defaultStart | rangeModel.LowerBound.defaultEnd < rangeModel.LowerBound.firstValue) {
                rangeModel.LowerBound.firstValue = rangeModel.LowerBound.defaultStart;
            }
            if (rangeModel.LowerBound.secondValue < rangeModel.LowerBound.defaultStart | rangeModel.LowerBound.defaultEnd < rangeModel.LowerBound.secondValue) {
                rangeModel.LowerBound.secondValue = rangeModel.LowerBound.defaultEnd;
            }
            // Equal ends are swapped too, which leaves them equal. The selection can therefore
            // still have zero width.
            if (!(rangeModel.LowerBound.secondValue > rangeModel.LowerBound.firstValue)) {
                // Example: a selection of 300 to 200 becomes 200 to 300.
                swap = rangeModel.LowerBound.secondValue;
                rangeModel.LowerBound.secondValue = rangeModel.LowerBound.firstValue;
                rangeModel.LowerBound.firstValue = swap;
            }
        }
        /// <summary>
        /// Keeps the selection readable by rescaling the visible span. When the selection is at
        /// most ShortValue4 pixels wide, the span shrinks by the factor DoubleValue. When it is at
        /// least ShortValue5 pixels wide, the span grows to four times the selection. Anywhere
        /// between these two, nothing changes.
        /// </summary>
        public virtual void ZoomRange(bool fromStart, bool fromEnd, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            long span = 0L;
            short pixelWidth = 0;
            long delta = 0L;
            long startShift = 0L;
            long endGrow = 0L;
            long startGrow = 0L;
            long endShift = 0L;
            long center = 0L;
            long newSpan = 0L;
            double ratio = 0d;
            span = rangeModel.LowerBound.defaultEnd - rangeModel.LowerBound.defaultStart;
            // ValueToPixel uses the current span, so this width is measured before any change.
            pixelWidth = (short)(ValueToPixel(rangeModel.LowerBound.secondValue, GlobalContext) - ValueToPixel(rangeModel.LowerBound.firstValue, GlobalContext));
            if (!(pixelWidth > plotModel.ShortValue4)) {
                // Example: ShortValue3 = 500 px gives ShortValue4 = 50 and DoubleValue = 0.4. A
                // span of 1000 then becomes 400, and delta = 600 is the amount to cut off.
                newSpan = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.LREAL_TO_LINT(span * plotModel.DoubleValue);
                delta = span - newSpan;
                // The both-ends case sets thu and thv directly around the selection centre.
                // startShift and endShift stay 0 there, so the lines after this branch leave the
                // result as it is.
                if (fromStart & fromEnd) {
                    center = rangeModel.LowerBound.firstValue + (rangeModel.LowerBound.secondValue - rangeModel.LowerBound.firstValue) / 2L;
                    rangeModel.LowerBound.defaultStart = center - newSpan / 2L;
                    rangeModel.LowerBound.defaultEnd = center + newSpan / 2L;
                } else {
                    // Example: span 0 to 1000, selection 400 to 430, newSpan 400 and delta 600.
                    // ratio is 0.43, startShift = min(258, 400) = 258 and endShift = min(342, 570)
                    // = 342, so the span becomes 258 to 658.
                    if (fromStart) {
                        // The cut is split in proportion to where the selection sits. Each side is
                        // capped so the visible span never passes the selection on that side.
                        ratio = (float)(rangeModel.LowerBound.secondValue - rangeModel.LowerBound.defaultStart) / (float)span;
                        startShift = System.Math.Min(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.LREAL_TO_LINT(ratio * delta), rangeModel.LowerBound.firstValue - rangeModel.LowerBound.defaultStart);
                        endShift = System.Math.Min(delta - startShift, rangeModel.LowerBound.defaultEnd - rangeModel.LowerBound.secondValue);
                    } else {
                        if (fromEnd) {
                            // Example with the same values from the end: ratio 0.4, endShift =
                            // min(360, 570) = 360 and startShift = min(240, 400) = 240, so the
                            // span becomes 240 to 640.
                            ratio = (float)(rangeModel.LowerBound.firstValue - rangeModel.LowerBound.defaultStart) / (float)span;
                            endShift = System.Math.Min(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.LREAL_TO_LINT((1d - ratio) * (float)delta), rangeModel.LowerBound.defaultEnd - rangeModel.LowerBound.secondValue);
                            startShift = System.Math.Min(delta - endShift, rangeModel.LowerBound.firstValue - rangeModel.LowerBound.defaultStart);
                        }
                    }
                }
                // When neither flag is set, both shifts stay 0, so the span is unchanged even
                // though newSpan was computed.
                rangeModel.LowerBound.defaultStart = rangeModel.LowerBound.defaultStart + startShift;
                rangeModel.LowerBound.defaultEnd = rangeModel.LowerBound.defaultEnd - endShift;
            } else {
                // Growth is capped by the outer limits yes and yet. The span therefore never
                // leaves the limits, even if that means it grows by less than asked.
                if (!(pixelWidth < plotModel.ShortValue5)) {
                    delta = rangeModel.LowerBound.secondValue - rangeModel.LowerBound.firstValue;
                    // Example: a selection of 300 gives newSpan 1200. With a span of 1000, delta
                    // is 200 to add.
                    newSpan = 4L * delta;
                    delta = newSpan - span;
                    // Example: limits 0 to 2000, span 0 to 1000, selection 0 to 800 on a 500 px
                    // axis (400 px wide). newSpan is 3200, delta 2200 and ratio 0.8. startGrow is
                    // capped at 0 by the lower limit and endGrow at 1000, so the span becomes 0 to
                    // 2000.
                    if (fromStart) {
                        ratio = (float)(rangeModel.LowerBound.secondValue - rangeModel.LowerBound.defaultStart) / (float)span;
                        startGrow = System.Math.Min(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.LREAL_TO_LINT(ratio * delta), rangeModel.LowerBound.defaultStart - rangeModel.LowerBound.rangeStart);
                        endGrow = System.Math.Min(delta - startGrow, rangeModel.LowerBound.rangeEnd - rangeModel.LowerBound.defaultEnd);
                    } else {
                        if (fromEnd) {
                            ratio = (float)(rangeModel.LowerBound.firstValue - rangeModel.LowerBound.defaultStart) / (float)span;
                            endGrow = System.Math.Min(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.LREAL_TO_LINT((1d - ratio) * (float)delta), rangeModel.LowerBound.rangeEnd - rangeModel.LowerBound.defaultEnd);
                            startGrow = System.Math.Min(delta - endGrow, rangeModel.LowerBound.defaultStart - rangeModel.LowerBound.rangeStart);
                        }
                    }
                    // The side computed second receives whatever the first side could not take, up
                    // to its own limit. With neither flag set, both amounts stay 0 and the span
                    // does not grow.
                    rangeModel.LowerBound.defaultStart = rangeModel.LowerBound.defaultStart - startGrow;
                    rangeModel.LowerBound.defaultEnd = rangeModel.LowerBound.defaultEnd + endGrow;
                }
            }
        }
        /// <summary>
        /// Releases the registered handles. The client handle is kept when called from copy code.
        /// After release a handle is set back to -1.
        /// </summary>
        public override bool UnregisterClientData(bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext globals = (__GlobalContext)(object)GlobalContext;
            bool result = false;
            if (!inCopyCode) {
                if (!(clientDataHandle == -1)) {
                    globals.Visuelembase.Commands.Pump.Release(clientDataHandle, GlobalContext);
                    clientDataHandle = -1;
                }
            }
            // zoneHandle is released even from copy code. -1 means nothing is held, so a second
            // call does nothing for either handle.
            if (!(zoneHandle == -1)) {
                globals.Visuelembase.Commands.Pump.Release(zoneHandle, GlobalContext);
                zoneHandle = -1;
            }
            return result;
        }
        /// <summary>
        /// Only acts while drag.yei (grabbed) is set. It returns the x movement since the last call
        /// and stores the new x, so repeated calls give incremental deltas.
        /// </summary>
        public virtual bool TryDragPointer(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint position, DragState drag, PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper delta, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            bool result = false;
            // Example: yej 100 and position.X 112 give delta 12 and store 112; a next call at 108
            // gives -4. While not grabbed, delta is not written, so the caller's wrapper keeps its
            // value.
            if (drag.yei) {
                result = true;
                // yeh records that movement was handled. HandleInput checks it to keep taking move
                // and release events while a drag lasts.
                drag.yeh = true;
                delta.value = (short)(position.X - drag.yej);
                drag.yej = position.X;
            }
            return result;
        }
        /// <summary>
        /// Rebuilds the pixel rectangles from the time values. These are the selection window yey,
        /// the areas left of it (yez) and right of it (yfa), and the pointer handles yeo and yep
        /// centred on the window edges. Call it after any change to yeu, yev, thu or thv.
        /// </summary>
        public virtual void UpdateAxisRects(bool showStart, bool showEnd, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext globals = (__GlobalContext)(object)GlobalContext;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint bottomRight = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint topLeft = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            short startX = 0;
            short endX = 0;
            short middle = 0;
            // The window spans the selection in x and the axis ValueElement17 in y.
            topLeft.X = ValueToPixel(rangeModel.LowerBound.firstValue, GlobalContext);
            topLeft.Y = plotModel.ValueElement17.Items[(int)globals.Visuelembase.Constants2.CornerTopLeft].Y;
            bottomRight.X = ValueToPixel(rangeModel.LowerBound.secondValue, GlobalContext);
            bottomRight.Y = plotModel.ValueElement17.Items[(int)globals.Visuelembase.Constants2.CornerBottomRight].Y;
            globals.Visuelembase.SetRectangleCorners(topLeft, bottomRight, rangeModel.LowerBound.element1, GlobalContext);
            // Mode 10 shrinks each of the three rectangles by per-side amounts through
            // DeflateRegion.
            if (visuMode == 10) {
                globals.Visuelembase.DeflateRegion(rangeModel.LowerBound.element1, 2, 0, 1, 0, GlobalContext);
            }
            // The window's pixel edges are saved before topLeft and bottomRight are reused for the
            // two side areas.
            startX = topLeft.X;
            endX = bottomRight.X;
            topLeft.X = plotModel.ValueElement17.Items[(int)globals.Visuelembase.Constants2.CornerTopLeft].X;
            // The left area runs from the axis start to the selection start.
            bottomRight.X = startX;
            globals.Visuelembase.SetRectangleCorners(topLeft, bottomRight, rangeModel.LowerBound.element2, GlobalContext);
            if (visuMode == 10) {
                globals.Visuelembase.DeflateRegion(rangeModel.LowerBound.element2, 2, 1, 2, 1, GlobalContext);
            }
            // The right area runs from the selection end to the axis end.
            topLeft.X = endX;
            bottomRight.X = plotModel.ValueElement17.Items[(int)globals.Visuelembase.Constants2.CornerBottomRight].X;
            globals.Visuelembase.SetRectangleCorners(topLeft, bottomRight, rangeModel.LowerBound.element3, GlobalContext);
            if (visuMode == 10) {
                globals.Visuelembase.DeflateRegion(rangeModel.LowerBound.element3, 2, 1, 2, 1, GlobalContext);
            }
            // middle is the vertical centre of WorkingRect: top plus half the height.
            middle = (short)(WorkingRect.Items[(int)globals.Visuelembase.Constants2.CornerTopLeft].Y + (WorkingRect.Items[(int)globals.Visuelembase.Constants2.CornerBottomRight].Y - WorkingRect.Items[(int)globals.Visuelembase.Constants2.CornerTopLeft].Y) / 2);
            // The handles are ShortValue1 tall and centred vertically in the element.
            topLeft.Y = (short)(middle - plotModel.ShortValue1 / 2);
            bottomRight.Y = (short)(middle + plotModel.ShortValue1 / 2);
            // The handle rectangles live in state, so they are set only when state is not the null
            // object.
            if (!((object)state == globals.Visuelembase.Constants2.NullObject)) {
                if (showStart) {
                    // Example: a window starting at x 145 with ShortValue2 5 gives a handle from
                    // 143 to 147, since 5 / 2 is 2.
                    topLeft.X = (short)(rangeModel.LowerBound.element1.Items[(int)globals.Visuelembase.Constants2.CornerTopLeft].X - plotModel.ShortValue2 / 2);
                    bottomRight.X = (short)(rangeModel.LowerBound.element1.Items[(int)globals.Visuelembase.Constants2.CornerTopLeft].X + plotModel.ShortValue2 / 2);
                    globals.Visuelembase.SetRectangleCorners(topLeft, bottomRight, state.ydu.yeo, GlobalContext);
                }
                if (showEnd) {
                    topLeft.X = (short)(rangeModel.LowerBound.element1.Items[(int)globals.Visuelembase.Constants2.CornerTopRight].X - plotModel.ShortValue2 / 2);
                    bottomRight.X = (short)(rangeModel.LowerBound.element1.Items[(int)globals.Visuelembase.Constants2.CornerTopRight].X + plotModel.ShortValue2 / 2);
                    globals.Visuelembase.SetRectangleCorners(topLeft, bottomRight, state.ydu.yep, GlobalContext);
                }
            }
        }
        /// <summary>
        /// Picks the button colors: accent when the action is possible, text colors when not. Only
        /// modes 8, 9 and 10 switch to highlight colors while the button is pressed.
        /// </summary>
        public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme GetPointerElement(bool inRange, bool pressed, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme colors = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(GlobalContext);
            // Each branch returns a fresh copy, so callers can change the scheme without affecting
            // valueProvider.
            if (inRange) {
                colors = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)valueProvider.CloneAccentColors(GlobalContext).__getDeepCopy(GlobalContext);
            } else {
                colors = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)valueProvider.CloneTextColors(GlobalContext).__getDeepCopy(GlobalContext);
            }
            // In other modes a pressed button keeps the accent or text colors, and the pressed
            // look comes only from DrawPointer's pressed argument.
            if (visuMode == 8 | visuMode == 9 | visuMode == 10) {
                if (pressed) {
                    colors = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)valueProvider.CloneHighlightColors(GlobalContext).__getDeepCopy(GlobalContext);
                }
            }
            return colors;
        }
        /// <summary>
        /// Invalidates only the parts whose tracked values changed, or all parts when forced.
        /// Forced means the measurement state changed or the base update counter moved. The
        /// snapshots are then copied so the next call compares against this frame.
        /// </summary>
        public override bool GetUpdateRects(short index, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            bool result = false;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook secondStyle = null;
            bool forceUpdate = false;
            long counter = 0L;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisuElement2 element = null;
            // The current range must be snapshotted into ovl before the tracker checks below
            // compare it with ovu.
            state.ovl = (TimeRangeData)rangeModel.LowerBound.__getDeepCopy(GlobalContext);
            // A difference between the measuring flags, for example after stq turns true once
            // HandleInput finishes measuring, forces a full refresh.
            forceUpdate = !(state.yfb == state.stq);
            // element.Flags stores the last update counter seen for this element, so a new counter
            // forces one full refresh and is then remembered.
            counter = base.GetUpdateCounter(GlobalContext) & 4294967295L;
            element = Data.Info.Items[(int)index];
            if (!(counter == element.Flags)) {
                forceUpdate = true;
                element.Flags = counter & 4294967295L;
            }
            // Each tracker query below guards one part. Button rectangles come from plotModel and
            // use a blank style for the frame width.
            if (syncedSelector.HasMinuteChanged(GlobalContext) || forceUpdate) {
                RefreshElementRect(plotModel.ValueElement01, valueProvider.CreateBlankStyle(GlobalContext), false, GlobalContext);
            }
            if (syncedSelector.HasHourChanged(GlobalContext) || forceUpdate) {
                RefreshElementRect(plotModel.ValueElement03, valueProvider.CreateBlankStyle(GlobalContext), false, GlobalContext);
            }
            if (syncedSelector.HasYearChanged(GlobalContext) || forceUpdate) {
                RefreshElementRect(plotModel.ValueElement06, valueProvider.CreateBlankStyle(GlobalContext), false, GlobalContext);
            }
            if (syncedSelector.HasDateChanged(GlobalContext) || forceUpdate) {
                RefreshElementRect(plotModel.ValueElement07, valueProvider.CreateBlankStyle(GlobalContext), false, GlobalContext);
            }
            if (syncedSelector.HasSecondChanged(GlobalContext) || forceUpdate) {
                RefreshElementRect(plotModel.ValueElement08, valueProvider.CreateBlankStyle(GlobalContext), false, GlobalContext);
            }
            if (syncedSelector.HasDayChanged(GlobalContext) || forceUpdate) {
                RefreshElementRect(plotModel.ValueElement11, valueProvider.CreateBlankStyle(GlobalContext), false, GlobalContext);
            }
            if (syncedSelector.HasMonthChanged(GlobalContext) || forceUpdate) {
                RefreshElementRect(plotModel.ValueElement16, valueProvider.CreateBlankStyle(GlobalContext), false, GlobalContext);
            }
            if (syncedSelector.HasEndChanged(GlobalContext) || forceUpdate) {
                // Both the old (ovu) and the new (ovl) window rectangles are invalidated, so the
                // place the window moved away from is repainted too.
                RefreshElementRect(state.ovu.element1, valueProvider.CreateBlankStyle(GlobalContext), true, GlobalContext);
                RefreshElementRect(state.ovl.element1, valueProvider.CreateBlankStyle(GlobalContext), true, GlobalContext);
            }
            if (syncedSelector.HasTimeChanged(GlobalContext) || forceUpdate) {
                // Both side areas are refreshed with the hour style, the same style Paint uses to
                // draw them.
                RefreshElementRect(state.ovl.element2, valueProvider.CloneHourStyle(GlobalContext), true, GlobalContext);
                RefreshElementRect(state.ovl.element3, valueProvider.CloneHourStyle(GlobalContext), true, GlobalContext);
            }
            if (syncedSelector.HasDisplayChanged(GlobalContext) || forceUpdate) {
                // RightElement is the full-width band above the axis and covers LeftElement, which
                // Paint draws with the minute style used here.
                RefreshElementRect(plotModel.RightElement, valueProvider.CloneMinuteStyle(GlobalContext), true, GlobalContext);
            }
            secondStyle = valueProvider.GetSecondStyle(GlobalContext);
            if (syncedSelector.HasStartChanged(GlobalContext) || forceUpdate) {
                // Old and new handle rectangles are both refreshed, so a handle that moved leaves
                // no trace behind.
                RefreshElementRect(state.yeq.yeo, secondStyle, false, GlobalContext);
                RefreshElementRect(state.ydu.yeo, secondStyle, false, GlobalContext);
            }
            if (syncedSelector.HasRangeChanged(GlobalContext) || forceUpdate) {
                RefreshElementRect(state.yeq.yep, secondStyle, false, GlobalContext);
                RefreshElementRect(state.ydu.yep, secondStyle, false, GlobalContext);
            }
            if (syncedSelector.HasAnyChange(GlobalContext) || forceUpdate) {
                // The same applies to the span rectangle yen, which Paint shows only while a
                // handle is being dragged.
                RefreshElementRect(state.yeq.yen, valueProvider.CloneDayStyle(GlobalContext), false, GlobalContext);
                RefreshElementRect(state.ydu.yen, valueProvider.CloneDayStyle(GlobalContext), false, GlobalContext);
            }
            // Snapshots are taken only after measurement is done. Until then every call keeps
            // reporting the same changes.
            if (state.stq) {
                rangeModel.UpperBound = (TimeRangeData)rangeModel.LowerBound.__getDeepCopy(GlobalContext);
                state.yeq = (SelectionSnapshot)state.ydu.__getDeepCopy(GlobalContext);
                state.ovu = (TimeRangeData)state.ovl.__getDeepCopy(GlobalContext);
            }
            return result;
        }
        /// <summary>
        /// Draws one axis label. The clip box around position.X is widened by margin on the side
        /// the text extends to, chosen by textStyle.Style: 0 left aligned, 2 right aligned, 1
        /// centred. Any other style leaves left and right at 0.
        /// </summary>
        public virtual void DrawText(char[] text, bool wrap, PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector position, PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector size, PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector anchor, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext globals = (__GlobalContext)(object)GlobalContext;
            position = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector)position.__getDeepCopy(GlobalContext);
            size = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector)size.__getDeepCopy(GlobalContext);
            anchor = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector)anchor.__getDeepCopy(GlobalContext);
            short left = 0;
            short right = 0;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots rect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
            // labelWidth is the label extent measured in the first axis pass (see Paint).
            short labelWidth = axisPlotter.MinLabelSpacing;
            bool noClip = false;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint bounds = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint(GlobalContext);
            short margin = 50;
            short halfMargin = (short)(margin / 2);
            if (globals.Visuelembase.Commands.IsRunning && IsDefaultRange(GlobalContext)) {
            } else {
                bounds = globals.Visuelembase.GetRectangleFromPoints(WorkingRect, GlobalContext);
                if (textStyle.Style == 0) {
                    left = System.Math.Max((short)(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT((float)position.X) + 1), bounds.X);
                    // Example: position.X 100, labelWidth 40, element spanning 0 to 400 with Style
                    // 0. left = 101 and right = min(140, 400) + 50 = 190.
                    right = (short)(System.Math.Min((short)(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT((float)position.X) + labelWidth), (short)(bounds.X + bounds.Extra1)) + margin);
                } else if (textStyle.Style == 2) {
                    // Example for Style 2: position.X 300, labelWidth 40, element 0 to 400. right
                    // = max(299, 0) = 299 and left = max(260, 0) − 50 = 210.
                    right = System.Math.Max((short)(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT((float)position.X) - 1), bounds.X);
                    left = (short)(System.Math.Max((short)(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT((float)position.X) - labelWidth), bounds.X) - margin);
                } else if (textStyle.Style == 1) {
                    // Example for Style 1: position.X 200 gives left = max(180, 0) − 25 = 155 and
                    // right = min(220, 400) + 25 = 245.
                    left = (short)(System.Math.Max((short)(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT((float)position.X) - labelWidth / 2), bounds.X) - halfMargin);
                    right = (short)(System.Math.Min((short)(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT((float)position.X) + labelWidth / 2), (short)(bounds.X + bounds.Extra1)) + halfMargin);
                } else {
                }
                rect.Items[(int)globals.Visuelembase.Constants2.CornerTopLeft].X = left;
                // The box reaches from the element top down to position.Y, so labels sit above the
                // given point.
                rect.Items[(int)globals.Visuelembase.Constants2.CornerTopLeft].Y = bounds.Y;
                rect.Items[(int)globals.Visuelembase.Constants2.CornerTopRight].X = right;
                rect.Items[(int)globals.Visuelembase.Constants2.CornerTopRight].Y = bounds.Y;
                rect.Items[(int)globals.Visuelembase.Constants2.CornerBottomLeft].X = left;
                rect.Items[(int)globals.Visuelembase.Constants2.CornerBottomLeft].Y = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT((float)position.Y);
                rect.Items[(int)globals.Visuelembase.Constants2.CornerBottomRight].X = right;
                rect.Items[(int)globals.Visuelembase.Constants2.CornerBottomRight].Y = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT((float)position.Y);
                // Style and Size are combined with | into one flag value for DrawCharText.
                Data.GlobalData.ChartMath.DrawCharText(rect, textStyle.Font, text, wrap, textStyle.Style | textStyle.Size, noClip, Data, Data.PaintBuffer, GlobalContext);
            }
        }
        public virtual float GetLength(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext globals = (__GlobalContext)(object)GlobalContext;
            float length = 0f;
            // LeftElement spans the same x range as the axis ValueElement17, so this length
            // matches the axis width.
            length = (float)(float)(plotModel.LeftElement.Items[(int)globals.Visuelembase.Constants2.CornerTopRight].X - plotModel.LeftElement.Items[(int)globals.Visuelembase.Constants2.CornerTopLeft].X);
            return length;
        }
        public virtual void DrawTicks(int count, short kind, int level, PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.IPlotAxisScale scale, PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector origin, PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector size, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext globals = (__GlobalContext)(object)GlobalContext;
            origin = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector)origin.__getDeepCopy(GlobalContext);
            size = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector)size.__getDeepCopy(GlobalContext);
            int index = 0;
            long tickValue = 0L;
            long relative = 0L;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint bottom = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint top = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector position = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector(GlobalContext);
            // Nothing is drawn when count is 0 or less, or when origin is outside the scale.
            if (0 < count & scale.IsInside(origin, GlobalContext)) {
                index = 0;
                // Ticks are numbered 0 to count − 1. kind and level are used only by
                // ComputeOffset.
                for (; !(index > count - 1); index++) {
                    tickValue = scale.ComputeOffset(kind, level, index, GlobalContext);
                    // Tick values are absolute times. Subtracting the visible start gives the
                    // offset along the axis.
                    relative = tickValue - rangeModel.LowerBound.defaultStart;
                    // position = PlotOptions + relative × origin, where PlotOptions is the
                    // bottom-left corner of the band above the axis. Example: relative 250 and
                    // origin (0.5, 0) put the tick 125 px to the right of that corner.
                    position = globals.Visufplot.VectorAdd(plotModel.PlotOptions, globals.Visufplot.VectorMultiply((float)(float)relative, origin, GlobalContext), GlobalContext);
                    bottom.X = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT((float)position.X);
                    bottom.Y = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT((float)position.Y);
                    top.X = bottom.X;
                    // Every tick is drawn upward from the axis with the fixed length taken from
                    // rwu.rwr, a third of the axis band height (see UpdateLayoutRects).
                    top.Y = (short)(bottom.Y - PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT((float)plotModel.PlotData.DefaultLimits.Padding));
                    // Drawn as a vertical line because bottom and top share x (see DrawRectangle).
                    DrawRectangle(Data.PaintBuffer, valueProvider.GetButtonStyle(GlobalContext), valueProvider.GetRightColors(GlobalContext), bottom, top, GlobalContext);
                }
            }
        }
        public virtual PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructVector GetDelta(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            // The axis is horizontal: the vector is the axis length along x and 0 along y.
            PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructVector delta = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector(GlobalContext);
            float length = 0f;
            length = (float)GetLength(GlobalContext);
            ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector)(object)delta).X = (float)length;
            ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector)(object)delta).Y = 0f;
            return delta;
        }
        public virtual void ResetDragFlags(DragState drag, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            // Clears grabbed and dragging. The stored x positions yej and yek are kept.
            drag.yei = false;
            drag.yeh = false;
        }
        /// <summary>
        /// Maps a time value to an x pixel inside ValueElement17. Example: with the axis starting
        /// at x = 20, ShortValue3 = 500 px and span 0 to 1000, the value 250 maps to x = 20 + 125 =
        /// 145. Values outside the span give pixels outside the axis.
        /// </summary>
        public virtual short ValueToPixel(long value, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext globals = (__GlobalContext)(object)GlobalContext;
            short result = 0;
            long span = 0L;
            short offset = 0;
            span = rangeModel.LowerBound.defaultEnd - rangeModel.LowerBound.defaultStart;
            // The division is done in double, so fractions are kept until LREAL_TO_INT turns the
            // offset into a whole pixel.
            offset = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.LREAL_TO_INT(plotModel.ShortValue3 * ((double)(value - rangeModel.LowerBound.defaultStart) / (double)span));
            result = (short)(plotModel.ValueElement17.Items[(int)globals.Visuelembase.Constants2.CornerTopLeft].X + offset);
            return result;
        }
        public override bool Initialize(PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC visualisation, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext globals = (__GlobalContext)(object)GlobalContext;
            bool result = false;
            short divisions = 0;
            // Base initialisation comes first, so Data and the visualisation are ready for the
            // calls below.
            base.Initialize(visualisation, GlobalContext);
            if (clientDataHandle == -1) {
                // The handle is set to 0 directly, so the failure messages below never fire here.
                clientDataHandle = 0;
                if (clientDataHandle == -1) {
                    globals.Visuelembase.LogMessage(new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(70, "Registering clientspecific data of VisuFbElemDateRangeSelector failed "), globals.Cmplog.EventFlags.FlagC, GlobalContext);
                }
            }
            // The zone handle is taken only while IsRunning is true. Otherwise it stays -1, and
            // UnregisterClientData skips it.
            if (zoneHandle == -1 & globals.Visuelembase.Commands.IsRunning) {
                zoneHandle = 0;
                if (zoneHandle == -1) {
                    globals.Visuelembase.LogMessage(new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(83, "Visu.VisuFbElemDateRangeSelector.Initialize: Registering clientspecific data failed"), globals.Cmplog.EventFlags.FlagC, GlobalContext);
                }
            }
            // visuMode must be known before valueProvider.Initialize, which receives it.
            visuMode = globals.Visuelembase.GetVisuMode(GlobalContext);
            valueProvider.Initialize(visuMode, GlobalContext);
            // Binds the change tracker to the range. SetClientData binds the state side later.
            syncedSelector.Range = rangeModel;
            if (!globals.Visuelembase.Commands.IsRunning) {
                // With timeScale 1 the visible span is scaled by 1000 once here, matching the
                // finer unit that SetAbsolute selects.
                if (timeScale == 1) {
                    // Example: a visible span of 0 to 60 becomes 0 to 60 000.
                    rangeModel.LowerBound.defaultStart = rangeModel.LowerBound.defaultStart * 1000L;
                    rangeModel.LowerBound.defaultEnd = rangeModel.LowerBound.defaultEnd * 1000L;
                }
            }
            // With initial set, the translated texts go straight to the formatter and are not
            // stored in state.
            ApplyDateFormat(true, GlobalContext);
            // Four axis divisions, or eight when the date/time format option is active.
            divisions = 4;
            if (formatSettings.IsActive) {
                divisions *= 2;
            }
            axisPlotter.SetMaxDivisions(divisions, GlobalContext);
            // The text measurer must know the current font before the first paint measures label
            // widths.
            valueHolders[0] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings)textStyle.Font.__getDeepCopy(GlobalContext);
            characterMeasure.PrepareFonts(valueHolders, 1, GlobalContext);
            return result;
        }
        public virtual long GetMaxVal2(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            long result = 0L;
            result = rangeModel.LowerBound.defaultEnd;
            return result;
        }
        public virtual long GetOffset(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            long result = 0L;
            // Returns the upper outer limit, rangeEnd.
            result = rangeModel.LowerBound.rangeEnd;
            return result;
        }
        public override char[] GetText(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext globals = (__GlobalContext)(object)GlobalContext;
            // Always null: this element supplies no text of its own.
            char[] text = null;
            text = null;
            return text;
        }
        public virtual void DrawGridLine(PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.IPlotAxisScale scale, PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector origin, PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector size, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            origin = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector)origin.__getDeepCopy(GlobalContext);
            size = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector)size.__getDeepCopy(GlobalContext);
            int count = 0;
            // The count comes from GetPixelCount and the kind is 2. The level passed is
            // pointCount, which __init sets to -1.
            count = scale.GetPixelCount(GlobalContext);
            DrawTicks(count, 2, pointCount, scale, origin, size, GlobalContext);
        }
        public virtual long GetRange2(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            long result = 0L;
            result = rangeModel.LowerBound.defaultEnd - rangeModel.LowerBound.defaultStart;
            return result;
        }
        /// <summary>
        /// Checks whether the last press point state.kca hits rect, grown by margin on each side
        /// and 2×margin above and below. Edges that would go below 0 are clamped to 0. On a hit it
        /// arms drag, records the start x, and sets the span rectangle yen to the selection columns
        /// over the full element height.
        /// </summary>
        public virtual bool TryMoveSelection(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint position, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots rect, DragState drag, short margin, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext globals = (__GlobalContext)(object)GlobalContext;
            bool result = false;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots hitRect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint bottomRight = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint topLeft = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            short marginX = 0;
            short marginY = 0;
            // Works on a copy, so the caller's rectangle keeps its size.
            hitRect = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)rect.__getDeepCopy(GlobalContext);
            marginX = margin;
            marginY = (short)(2 * margin);
            // Items[0] here is the same corner that apr names.
            if (hitRect.Items[(int)globals.Visuelembase.Constants2.CornerTopLeft].X > marginX) {
                // Example: a rect 100 to 140 wide and 30 to 50 high with margin 10 is tested as 90
                // to 150 and 10 to 70. A left edge of 8 is not above 10, so it becomes 0.
                hitRect.Items[(int)globals.Visuelembase.Constants2.CornerTopLeft].X = (short)(hitRect.Items[0].X - marginX);
                hitRect.Items[(int)globals.Visuelembase.Constants2.CornerBottomLeft].X = hitRect.Items[(int)globals.Visuelembase.Constants2.CornerTopLeft].X;
            } else {
                hitRect.Items[(int)globals.Visuelembase.Constants2.CornerTopLeft].X = 0;
                hitRect.Items[(int)globals.Visuelembase.Constants2.CornerBottomLeft].X = 0;
            }
            if (hitRect.Items[(int)globals.Visuelembase.Constants2.CornerTopLeft].Y > marginY) {
                hitRect.Items[(int)globals.Visuelembase.Constants2.CornerTopLeft].Y = (short)(hitRect.Items[(int)globals.Visuelembase.Constants2.CornerTopLeft].Y - marginY);
                hitRect.Items[(int)globals.Visuelembase.Constants2.CornerTopRight].Y = hitRect.Items[(int)globals.Visuelembase.Constants2.CornerTopLeft].Y;
            } else {
                hitRect.Items[(int)globals.Visuelembase.Constants2.CornerTopLeft].Y = 0;
                hitRect.Items[(int)globals.Visuelembase.Constants2.CornerTopRight].Y = 0;
            }
            // The right and bottom edges grow with no upper clamp.
            hitRect.Items[(int)globals.Visuelembase.Constants2.CornerBottomRight].X = (short)(hitRect.Items[(int)globals.Visuelembase.Constants2.CornerBottomRight].X + marginX);
            hitRect.Items[(int)globals.Visuelembase.Constants2.CornerTopRight].X = hitRect.Items[(int)globals.Visuelembase.Constants2.CornerBottomRight].X;
            hitRect.Items[(int)globals.Visuelembase.Constants2.CornerBottomRight].Y = (short)(hitRect.Items[(int)globals.Visuelembase.Constants2.CornerBottomRight].Y + marginY);
            hitRect.Items[(int)globals.Visuelembase.Constants2.CornerBottomLeft].Y = hitRect.Items[(int)globals.Visuelembase.Constants2.CornerBottomRight].Y;
            drag.yei = globals.Visuelembase.IsPointInRegion(state.kca, hitRect, GlobalContext);
            if (drag.yei) {
                // yek keeps the press x for the whole drag, while yej is the moving reference that
                // TryDragPointer updates.
                drag.yek = state.kca.X;
                drag.yej = drag.yek;
                topLeft.X = rangeModel.LowerBound.element1.Items[(int)globals.Visuelembase.Constants2.CornerBottomLeft].X;
                topLeft.Y = WorkingRect.Items[(int)globals.Visuelembase.Constants2.CornerTopLeft].Y;
                bottomRight.X = rangeModel.LowerBound.element1.Items[(int)globals.Visuelembase.Constants2.CornerBottomRight].X;
                // This sum is simply the WorkingRect bottom, so yen covers the full element
                // height.
                bottomRight.Y = (short)(WorkingRect.Items[(int)globals.Visuelembase.Constants2.CornerTopLeft].Y + (WorkingRect.Items[(int)globals.Visuelembase.Constants2.CornerBottomRight].Y - WorkingRect.Items[(int)globals.Visuelembase.Constants2.CornerTopLeft].Y));
                globals.Visuelembase.SetRectangleCorners(topLeft, bottomRight, state.ydu.yen, GlobalContext);
            } else {
                // A miss also clears the dragging flag so a stale drag cannot continue.
                drag.yeh = false;
            }
            result = drag.yei;
            return result;
        }
        public override PELTELOR.ElreVia.VisuGenerated.IVisuStructClientData GetClientData(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.VisuGenerated.IVisuStructClientData clientData = null;
            clientData = Data;
            return clientData;
        }
        public virtual void SetAbsoluteTimestamps(bool absolute, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            // Only forwards to the formatter. The axis and plot settings stay as SetAbsolute left
            // them.
            timeFormatter.SetAbsoluteTimestamps(absolute, GlobalContext);
        }
        /// <summary>
        /// Sets the step sizes for the step buttons: yex is the large step and yew the small step,
        /// in milliseconds. Example: unit 5 gives yex = 15 000 and yew = 3 000; unit 13 gives one
        /// day and one week. Months count as 30 days. Unknown units derive the steps from the span:
        /// one pixel of range, and ten pixels.
        /// </summary>
        public virtual void DrawMarker(short unit, long minValue, long range, bool flag, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            long millisPerSecond = 1000L;
            long secondsPerMinute = 60L;
            long minutesPerHour = 60L;
            long hoursPerDay = 24L;
            long daysPerWeek = 7L;
            if (unit == 1) {
            } else if (unit == 2) {
                // unit 1 leaves both steps as they were, except in the fine unit below.
                rangeModel.LowerBound.secondOffset = 1L;
                rangeModel.LowerBound.firstOffset = 1L;
            } else if (unit == 3) {
                rangeModel.LowerBound.secondOffset = 500L;
                rangeModel.LowerBound.firstOffset = 100L;
            } else if (unit == 4) {
                rangeModel.LowerBound.secondOffset = millisPerSecond;
                rangeModel.LowerBound.firstOffset = rangeModel.LowerBound.secondOffset / 10L;
            } else if (unit == 5) {
                rangeModel.LowerBound.secondOffset = millisPerSecond * 15L;
                rangeModel.LowerBound.firstOffset = rangeModel.LowerBound.secondOffset / 5L;
            } else if (unit == 6) {
                rangeModel.LowerBound.secondOffset = millisPerSecond * 30L;
                rangeModel.LowerBound.firstOffset = rangeModel.LowerBound.secondOffset / 6L;
            } else if (unit == 7) {
                rangeModel.LowerBound.secondOffset = millisPerSecond * secondsPerMinute;
                rangeModel.LowerBound.firstOffset = rangeModel.LowerBound.secondOffset / 10L;
            } else if (unit == 8) {
                rangeModel.LowerBound.secondOffset = millisPerSecond * secondsPerMinute * 15L;
                rangeModel.LowerBound.firstOffset = rangeModel.LowerBound.secondOffset / 5L;
            } else if (unit == 9) {
                rangeModel.LowerBound.secondOffset = millisPerSecond * secondsPerMinute * 30L;
                rangeModel.LowerBound.firstOffset = rangeModel.LowerBound.secondOffset / 6L;
            } else if (unit == 10) {
                rangeModel.LowerBound.secondOffset = millisPerSecond * secondsPerMinute * minutesPerHour;
                rangeModel.LowerBound.firstOffset = rangeModel.LowerBound.secondOffset / 4L;
            } else if (unit == 11) {
                // Unit 11 sets the small step to one hour and the large step to six hours. From
                // here on the small step is computed first.
                rangeModel.LowerBound.firstOffset = millisPerSecond * secondsPerMinute * minutesPerHour;
                rangeModel.LowerBound.secondOffset = rangeModel.LowerBound.firstOffset * 6L;
            } else if (unit == 12) {
                rangeModel.LowerBound.secondOffset = millisPerSecond * secondsPerMinute * minutesPerHour * hoursPerDay;
                rangeModel.LowerBound.firstOffset = rangeModel.LowerBound.secondOffset / 4L;
            } else if (unit == 13) {
                rangeModel.LowerBound.firstOffset = millisPerSecond * secondsPerMinute * minutesPerHour * hoursPerDay;
                rangeModel.LowerBound.secondOffset = rangeModel.LowerBound.firstOffset * daysPerWeek;
            } else if (unit == 14) {
                // Unit 14: the large step is 30 days and the small step one week.
                rangeModel.LowerBound.secondOffset = millisPerSecond * secondsPerMinute * minutesPerHour * hoursPerDay * 30L;
                rangeModel.LowerBound.firstOffset = millisPerSecond * secondsPerMinute * minutesPerHour * hoursPerDay * daysPerWeek;
            } else if (unit == 15) {
                // Units 15, 16 and 17 keep a 30-day small step and use 3, 6 and 12 times that as
                // the large step.
                rangeModel.LowerBound.firstOffset = millisPerSecond * secondsPerMinute * minutesPerHour * hoursPerDay * 30L;
                rangeModel.LowerBound.secondOffset = rangeModel.LowerBound.firstOffset * 3L;
            } else if (unit == 16) {
                rangeModel.LowerBound.firstOffset = millisPerSecond * secondsPerMinute * minutesPerHour * hoursPerDay * 30L;
                rangeModel.LowerBound.secondOffset = rangeModel.LowerBound.firstOffset * 6L;
            } else if (unit == 17) {
                rangeModel.LowerBound.firstOffset = millisPerSecond * secondsPerMinute * minutesPerHour * hoursPerDay * 30L;
                rangeModel.LowerBound.secondOffset = rangeModel.LowerBound.firstOffset * 12L;
            } else {
                // Integer division by the axis width in pixels. Example: range 50 000 over 500 px
                // gives yew = 100 and yex = 1000.
                rangeModel.LowerBound.firstOffset = range / plotModel.ShortValue3;
                rangeModel.LowerBound.secondOffset = 10L * rangeModel.LowerBound.firstOffset;
            }
            // In the fine unit every step is scaled by 1000, so each button moves the same real
            // time. Units 1 and 2 get fixed fine steps instead.
            if (plotModel.IsEnabled) {
                if (unit == 1) {
                    rangeModel.LowerBound.secondOffset = 1000L;
                    rangeModel.LowerBound.firstOffset = 50L;
                } else if (unit == 2) {
                    rangeModel.LowerBound.secondOffset = 1000L;
                    rangeModel.LowerBound.firstOffset = 100L;
                } else {
                    // Example: unit 7 gives steps of 60 000 and 6 000 in the coarse unit, and 60
                    // 000 000 and 6 000 000 in the fine unit.
                    rangeModel.LowerBound.secondOffset = rangeModel.LowerBound.secondOffset * 1000L;
                    rangeModel.LowerBound.firstOffset = rangeModel.LowerBound.firstOffset * 1000L;
                }
            }
        }
        public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinterfaces.PointRange GetDataSource(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinterfaces.PointRange range = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinterfaces.PointRange(GlobalContext);
            // Example: X 10, Y 20, Extra1 300 and Extra2 40 give a range from 10,20 to 310,60.
            range.StartPoint.X = Bounds.X;
            range.StartPoint.Y = Bounds.Y;
            range.EndPoint.X = (short)(Bounds.X + Bounds.Extra1);
            range.EndPoint.Y = (short)(Bounds.Y + Bounds.Extra2);
            return range;
        }
        public virtual PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructPlotAxisConfig GetConfiguration(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructPlotAxisConfig configuration = null;
            // Returns plotModel.PlotData as last filled by UpdateLayoutRects.
            configuration = plotModel.PlotData;
            return configuration;
        }
        public override char[] GetTooltip(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext globals = (__GlobalContext)(object)GlobalContext;
            char[] tooltip = null;
            // Any nonzero code gives a tooltip, including codes with bit 31 set, which Paint does
            // not draw.
            if (lastErrorCode != 0L) {
                tooltip = globals.Visuelembase.Visu_FctGetErrorTextConverted(lastErrorCode, GlobalContext);
            }
            return tooltip;
        }
        /// <summary>
        /// Lays out every part from bounds. The month and year jump buttons sit at the outer ends
        /// when visible. Then come the large and small step buttons on both sides, with the axis
        /// ValueElement17 in between and the reset button at top right. It also fills the plot axis
        /// configuration. Everything depends on cellSize, so any size change must rerun this.
        /// </summary>
        public virtual void UpdateLayoutRects(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint bounds, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext globals = (__GlobalContext)(object)GlobalContext;
            bounds = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint)bounds.__getDeepCopy(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint bottomRight = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint topLeft = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            short cellSize = 0;
            short inset = 0;
            short savedRight = 0;
            short savedLeft = 0;
            // Must run first; the axis configuration built below depends on the time unit.
            SetAbsolute(timeScale == 1, GlobalContext);
            // When an element is linked, the overlay settings are left as they were.
            if ((object)linkedElement == globals.Visuelembase.Constants2.NullObject) {
                SetTimeMode(isInteractive, globals.Visuelembase.umg(valueProvider.CloneBaseColors(GlobalContext), GlobalContext), globals.Visuelembase.umh(valueProvider.CloneYearStyle(GlobalContext), GlobalContext), GlobalContext);
            }
            topLeft.X = bounds.X;
            topLeft.Y = bounds.Y;
            bottomRight.X = (short)(bounds.X + bounds.Extra1);
            bottomRight.Y = (short)(bounds.Y + bounds.Extra2);
            // Half the height, rounded up. Example: height 40 gives cellSize 20 and inset 3.
            cellSize = (short)((bounds.Extra2 + 1) / 2);
            inset = (short)(cellSize / 6);
            // Example used below: WorkingRect x 0 to 400 and y 0 to 40, cellSize 20, inset 3,
            // month and year visible. The month button then spans x 1 to 21 and y 20 to 40, the
            // lower half.
            if (sectionFlags.IsMonthVisible) {
                topLeft.X = (short)(WorkingRect.Items[(int)globals.Visuelembase.Constants2.CornerTopLeft].X + 1);
                topLeft.Y = (short)(WorkingRect.Items[(int)globals.Visuelembase.Constants2.CornerTopLeft].Y + cellSize);
                bottomRight.X = (short)(topLeft.X + cellSize);
                bottomRight.Y = WorkingRect.Items[(int)globals.Visuelembase.Constants2.CornerBottomLeft].Y;
                globals.Visuelembase.SetRectangleCorners(topLeft, bottomRight, plotModel.ValueElement01, GlobalContext);
                if (visuMode == 10) {
                    globals.Visuelembase.DeflateRegion(plotModel.ValueElement01, 2, 2, 1, 0, GlobalContext);
                }
                // ValueElement02 is the arrow box, shifted right by inset inside the button.
                topLeft.X = (short)(topLeft.X + inset);
                bottomRight.X = (short)(bottomRight.X + inset);
                globals.Visuelembase.SetRectangleCorners(topLeft, bottomRight, plotModel.ValueElement02, GlobalContext);
            }
            // The page-back button ValueElement03 follows the month button: x 21 to 41 in the
            // example, or 1 to 21 without the month section.
            topLeft.X = (short)(WorkingRect.Items[(int)globals.Visuelembase.Constants2.CornerTopLeft].X + 1);
            topLeft.Y = (short)(WorkingRect.Items[(int)globals.Visuelembase.Constants2.CornerTopLeft].Y + cellSize);
            if (sectionFlags.IsMonthVisible) {
                topLeft.X = (short)(topLeft.X + cellSize);
            }
            bottomRight.X = (short)(topLeft.X + cellSize);
            bottomRight.Y = WorkingRect.Items[(int)globals.Visuelembase.Constants2.CornerBottomLeft].Y;
            globals.Visuelembase.SetRectangleCorners(topLeft, bottomRight, plotModel.ValueElement03, GlobalContext);
            if (visuMode == 10) {
                if (sectionFlags.IsMonthVisible) {
                    globals.Visuelembase.DeflateRegion(plotModel.ValueElement03, 2, 1, 1, 0, GlobalContext);
                } else {
                    globals.Visuelembase.DeflateRegion(plotModel.ValueElement03, 2, 2, 1, 0, GlobalContext);
                }
            }
            // The two arrows of a step button are placed one inset to the left and one inset to
            // the right of centre.
            topLeft.X = (short)(topLeft.X - inset);
            bottomRight.X = (short)(bottomRight.X - inset);
            // Example: arrow boxes ValueElement04 at 18 to 38 and ValueElement05 at 24 to 44.
            globals.Visuelembase.SetRectangleCorners(topLeft, bottomRight, plotModel.ValueElement04, GlobalContext);
            topLeft.X = (short)(topLeft.X + 2 * inset);
            bottomRight.X = (short)(bottomRight.X + 2 * inset);
            globals.Visuelembase.SetRectangleCorners(topLeft, bottomRight, plotModel.ValueElement05, GlobalContext);
            // The small step back ValueElement06 is the next cell, 41 to 61 in the example, and
            // reuses the y range of ValueElement03.
            topLeft.X = (short)(WorkingRect.Items[(int)globals.Visuelembase.Constants2.CornerTopLeft].X + 1 + cellSize);
            if (sectionFlags.IsMonthVisible) {
                topLeft.X = (short)(topLeft.X + cellSize);
            }
            bottomRight.X = (short)(topLeft.X + cellSize);
            globals.Visuelembase.SetRectangleCorners(topLeft, bottomRight, plotModel.ValueElement06, GlobalContext);
            if (visuMode == 10) {
                globals.Visuelembase.DeflateRegion(plotModel.ValueElement06, 2, 1, 1, 0, GlobalContext);
            }
            // The year button ValueElement11 takes the last cell on the right, 379 to 399 in the
            // example, with its arrow box ValueElement12 one inset to the left.
            if (sectionFlags.IsYearVisible) {
                bottomRight.X = (short)(WorkingRect.Items[(int)globals.Visuelembase.Constants2.CornerTopRight].X - 1);
                topLeft.X = (short)(bottomRight.X - cellSize);
                globals.Visuelembase.SetRectangleCorners(topLeft, bottomRight, plotModel.ValueElement11, GlobalContext);
                if (visuMode == 10) {
                    globals.Visuelembase.DeflateRegion(plotModel.ValueElement11, 2, 0, 1, 2, GlobalContext);
                }
                topLeft.X = (short)(topLeft.X - inset);
                bottomRight.X = (short)(bottomRight.X - inset);
                globals.Visuelembase.SetRectangleCorners(topLeft, bottomRight, plotModel.ValueElement12, GlobalContext);
            }
            // Page-forward ValueElement08 sits left of the year button: 359 to 379 in the example.
            bottomRight.X = (short)(WorkingRect.Items[(int)globals.Visuelembase.Constants2.CornerTopRight].X - 1);
            if (sectionFlags.IsYearVisible) {
                bottomRight.X = (short)(bottomRight.X - cellSize);
            }
            topLeft.X = (short)(bottomRight.X - cellSize);
            globals.Visuelembase.SetRectangleCorners(topLeft, bottomRight, plotModel.ValueElement08, GlobalContext);
            if (visuMode == 10) {
                if (sectionFlags.IsYearVisible) {
                    globals.Visuelembase.DeflateRegion(plotModel.ValueElement08, 2, 0, 1, 1, GlobalContext);
                } else {
                    globals.Visuelembase.DeflateRegion(plotModel.ValueElement08, 2, 0, 1, 2, GlobalContext);
                }
            }
            topLeft.X = (short)(topLeft.X + inset);
            bottomRight.X = (short)(bottomRight.X + inset);
            globals.Visuelembase.SetRectangleCorners(topLeft, bottomRight, plotModel.ValueElement09, GlobalContext);
            topLeft.X = (short)(topLeft.X - 2 * inset);
            bottomRight.X = (short)(bottomRight.X - 2 * inset);
            globals.Visuelembase.SetRectangleCorners(topLeft, bottomRight, plotModel.ValueElement10, GlobalContext);
            // The small step forward ValueElement07 is the next cell inward: 339 to 359 in the
            // example.
            bottomRight.X = (short)(WorkingRect.Items[(int)globals.Visuelembase.Constants2.CornerTopRight].X - 1 - cellSize);
            if (sectionFlags.IsYearVisible) {
                bottomRight.X = (short)(bottomRight.X - cellSize);
            }
            topLeft.X = (short)(bottomRight.X - cellSize);
            globals.Visuelembase.SetRectangleCorners(topLeft, bottomRight, plotModel.ValueElement07, GlobalContext);
            if (visuMode == 10) {
                globals.Visuelembase.DeflateRegion(plotModel.ValueElement07, 2, 0, 1, 1, GlobalContext);
            }
            // The axis starts after two cells, plus one more when the month button is shown. It
            // ends the same way on the right, depending on the year button.
            topLeft.X = (short)(WorkingRect.Items[(int)globals.Visuelembase.Constants2.CornerTopLeft].X + 1 + 2 * cellSize);
            if (sectionFlags.IsMonthVisible) {
                topLeft.X = (short)(topLeft.X + cellSize);
            }
            // Example: the axis ValueElement17 spans 61 to 339, between the two small step
            // buttons.
            bottomRight.X = (short)(WorkingRect.Items[(int)globals.Visuelembase.Constants2.CornerTopRight].X - 1 - 2 * cellSize);
            if (sectionFlags.IsYearVisible) {
                bottomRight.X = (short)(bottomRight.X - cellSize);
            }
            globals.Visuelembase.SetRectangleCorners(topLeft, bottomRight, plotModel.ValueElement17, GlobalContext);
            // ValueElement18 is the axis background. Mode 10 widens it to the whole element width.
            plotModel.ValueElement18 = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)plotModel.ValueElement17.__getDeepCopy(GlobalContext);
            if (visuMode == 10) {
                savedRight = bottomRight.X;
                savedLeft = topLeft.X;
                topLeft.X = (short)(WorkingRect.Items[(int)globals.Visuelembase.Constants2.CornerTopLeft].X + 1);
                bottomRight.X = (short)(WorkingRect.Items[(int)globals.Visuelembase.Constants2.CornerTopRight].X - 1);
                globals.Visuelembase.SetRectangleCorners(topLeft, bottomRight, plotModel.ValueElement18, GlobalContext);
                bottomRight.X = savedRight;
                topLeft.X = savedLeft;
            }
            // LeftElement covers only the upper half above the axis. RightElement below spans the
            // whole width of that half.
            topLeft.Y = WorkingRect.Items[(int)globals.Visuelembase.Constants2.CornerTopLeft].Y;
            bottomRight.Y = (short)(WorkingRect.Items[(int)globals.Visuelembase.Constants2.CornerTopLeft].Y + cellSize);
            globals.Visuelembase.SetRectangleCorners(topLeft, bottomRight, plotModel.LeftElement, GlobalContext);
            topLeft.X = WorkingRect.Items[(int)globals.Visuelembase.Constants2.CornerTopLeft].X;
            bottomRight.X = WorkingRect.Items[(int)globals.Visuelembase.Constants2.CornerTopRight].X;
            globals.Visuelembase.SetRectangleCorners(topLeft, bottomRight, plotModel.RightElement, GlobalContext);
            // The reset button ValueElement13 is the top-right cell: 379 to 399 and 0 to 20 in the
            // example.
            topLeft.X = (short)(WorkingRect.Items[(int)globals.Visuelembase.Constants2.CornerTopRight].X - 1 - cellSize);
            topLeft.Y = WorkingRect.Items[(int)globals.Visuelembase.Constants2.CornerTopLeft].Y;
            bottomRight.X = (short)(WorkingRect.Items[(int)globals.Visuelembase.Constants2.CornerTopRight].X - 1);
            bottomRight.Y = (short)(topLeft.Y + cellSize);
            globals.Visuelembase.SetRectangleCorners(topLeft, bottomRight, plotModel.ValueElement13, GlobalContext);
            if (visuMode == 10) {
                globals.Visuelembase.DeflateRegion(plotModel.ValueElement13, 2, -1, 1, 2, GlobalContext);
            }
            // Its markers sit 2 × inset to the right and left of the button: ValueElement14 at 385
            // to 405 and ValueElement15 at 373 to 393.
            topLeft.X = (short)(topLeft.X + inset * 2);
            bottomRight.X = (short)(bottomRight.X + inset * 2);
            globals.Visuelembase.SetRectangleCorners(topLeft, bottomRight, plotModel.ValueElement14, GlobalContext);
            topLeft.X = (short)(topLeft.X - 2 * inset * 2);
            bottomRight.X = (short)(bottomRight.X - 2 * inset * 2);
            globals.Visuelembase.SetRectangleCorners(topLeft, bottomRight, plotModel.ValueElement15, GlobalContext);
            topLeft.X = (short)(WorkingRect.Items[(int)globals.Visuelembase.Constants2.CornerTopRight].X - 1 - cellSize);
            topLeft.Y = WorkingRect.Items[(int)globals.Visuelembase.Constants2.CornerTopLeft].Y;
            bottomRight.X = (short)(WorkingRect.Items[(int)globals.Visuelembase.Constants2.CornerTopRight].X - 1);
            bottomRight.Y = (short)(topLeft.Y + cellSize);
            // ValueElement16 is the button shrunk by 2 × inset on each side and by one more pixel
            // on the right: 385 to 392 and 6 to 14.
            topLeft.X = (short)(topLeft.X + inset * 2);
            topLeft.Y = (short)(topLeft.Y + inset * 2);
            bottomRight.X = (short)(bottomRight.X - 1 - inset * 2);
            bottomRight.Y = (short)(bottomRight.Y - inset * 2);
            globals.Visuelembase.SetRectangleCorners(topLeft, bottomRight, plotModel.ValueElement16, GlobalContext);
            plotModel.PlotData.AxisKind = 0;
            plotModel.PlotData.Limits.Minimum.Color = valueProvider.GetLeftColorValue(GlobalContext) & 4294967295L;
            plotModel.PlotData.Limits.Minimum.Width = 0;
            // Limits.Padding is the height of the band above the axis, 20 in the example.
            // FillRectangle uses it as the bar height.
            plotModel.PlotData.Limits.Padding = plotModel.LeftElement.Items[(int)globals.Visuelembase.Constants2.CornerBottomLeft].Y - plotModel.LeftElement.Items[(int)globals.Visuelembase.Constants2.CornerTopLeft].Y;
            plotModel.PlotData.Limits.IsLogarithmic = false;
            plotModel.PlotData.DefaultLimits.Minimum.Color = valueProvider.GetRightColorValue(GlobalContext) & 4294967295L;
            plotModel.PlotData.DefaultLimits.Minimum.Width = 0;
            // Ticks are a third of the axis band height.
            plotModel.PlotData.DefaultLimits.Padding = (float)(plotModel.PlotData.Limits.Padding / 3d);
            plotModel.PlotData.DefaultLimits.IsLogarithmic = false;
            plotModel.PlotData.Spacing = 1f;
            // The remaining axis settings are fixed: spacing, step and precision are 1, the axis
            // is visible, timeFormatter formats it, and the title uses the label font.
            plotModel.PlotData.TickIndices = globals.Visufplot.ChartComponents.Tooltip.GetEnumerable(GlobalContext);
            plotModel.PlotData.Step = 1f;
            plotModel.PlotData.Precision = 1;
            plotModel.PlotData.IsVisible = true;
            plotModel.PlotData.ValueFormatter = timeFormatter;
            plotModel.PlotData.Title.Text.__MOVE(textStyle.Font.FaceName);
            plotModel.PlotData.Title.Rotation = (float)(float)textStyle.Font.Height;
            plotModel.PlotData.Title.Color = textStyle.Font.Style & 4294967295L;
            plotModel.PlotData.Offset = valueProvider.GetFrameColorValue(GlobalContext) & 4294967295L;
            plotModel.PlotData.IsDirty = false;
            // Example: height 40 gives handles 10 px tall and 5 px wide.
            plotModel.ShortValue1 = (short)((bounds.Extra2 + 1) / 4);
            plotModel.ShortValue2 = (short)(plotModel.ShortValue1 / 2);
            // ShortValue3 is the axis width in pixels, 278 in the example. ValueToPixel,
            // DrawMarker and the drag conversions divide by it.
            plotModel.ShortValue3 = (short)(plotModel.ValueElement17.Items[(int)globals.Visuelembase.Constants2.CornerTopRight].X - plotModel.ValueElement17.Items[(int)globals.Visuelembase.Constants2.CornerTopLeft].X);
            // Zoom thresholds: the view grows when the selection is at least 2/3 of the axis
            // width, and shrinks when it is at most 1/10. Example: 500 px gives 333 and 50.
            plotModel.ShortValue5 = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT((float)(plotModel.ShortValue3 * 2 / 3f));
            plotModel.ShortValue4 = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT((float)(plotModel.ShortValue3 / 10f));
            // Shrink factor, about 0.4. After shrinking, a selection at the 1/10 limit fills about
            // a quarter of the axis.
            plotModel.DoubleValue = (double)(4 * plotModel.ShortValue4) / (double)plotModel.ShortValue3;
            // PlotOptions is the bottom-left corner of the band above the axis; DrawTicks measures
            // tick positions from it.
            plotModel.PlotOptions.X = (float)(float)plotModel.LeftElement.Items[(int)globals.Visuelembase.Constants2.CornerBottomLeft].X;
            plotModel.PlotOptions.Y = (float)(float)plotModel.LeftElement.Items[(int)globals.Visuelembase.Constants2.CornerBottomLeft].Y;
        }
        public virtual void DrawSelection(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext globals = (__GlobalContext)(object)GlobalContext;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint start = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint end = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            bool noClip = false;
            // With bkp set, only a line at the selection edges is drawn; bkq 1 places it at the
            // bottom and bkq 4 at the top. Otherwise the whole element frame is drawn in the
            // overlay style.
            if (plotModel.IsVisible) {
                if (plotModel.Layout.isEnabled) {
                    // The line spans the window from its left x to its right x.
                    start.X = rangeModel.LowerBound.element1.Items[(int)globals.Visuelembase.Constants2.CornerTopLeft].X;
                    end.X = rangeModel.LowerBound.element1.Items[(int)globals.Visuelembase.Constants2.CornerTopRight].X;
                    if (plotModel.Layout.order == 1) {
                        // top + (bottom − top) is simply the WorkingRect bottom.
                        start.Y = (short)(WorkingRect.Items[(int)globals.Visuelembase.Constants2.CornerTopLeft].Y + (WorkingRect.Items[(int)globals.Visuelembase.Constants2.CornerBottomRight].Y - WorkingRect.Items[(int)globals.Visuelembase.Constants2.CornerTopLeft].Y));
                        end.Y = (short)(WorkingRect.Items[(int)globals.Visuelembase.Constants2.CornerTopLeft].Y + (WorkingRect.Items[(int)globals.Visuelembase.Constants2.CornerBottomRight].Y - WorkingRect.Items[(int)globals.Visuelembase.Constants2.CornerTopLeft].Y));
                    } else if (plotModel.Layout.order == 4) {
                        start.Y = WorkingRect.Items[(int)globals.Visuelembase.Constants2.CornerTopLeft].Y;
                        end.Y = WorkingRect.Items[(int)globals.Visuelembase.Constants2.CornerTopLeft].Y;
                    } else {
                    }
                    DrawRectangle(Data.PaintBuffer, plotModel.Dock, plotModel.Anchor, start, end, GlobalContext);
                } else {
                    // Without the line layout, the whole WorkingRect is framed in the overlay look
                    // Dock with the colors Anchor.
                    Data.GlobalData.ChartMath.DrawRegionEdges(WorkingRect, 0, plotModel.Dock, plotModel.Anchor, noClip, Data, Data.PaintBuffer, GlobalContext);
                }
            }
        }
        /// <summary>
        /// Draws the grip marks in the middle of the selection window, in a style chosen by
        /// visuMode. Windows narrower than 15 px get no grip.
        /// </summary>
        public virtual void DrawRangeBars(bool pressed, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext globals = (__GlobalContext)(object)GlobalContext;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElement renderer = null;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook look = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme colors = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.LineShape line = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.LineShape(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint from = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint to = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            long color = 0L;
            long baseColor = 0L;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots rect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots bar = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme accent = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(GlobalContext);
            short inset = 0;
            renderer = Data.GlobalData.ChartMath;
            rect = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)rangeModel.LowerBound.element1.__getDeepCopy(GlobalContext);
            // Example: a window 14 px wide gets no grip; one 15 px wide does.
            if (!(rect.Items[(int)globals.Visuelembase.Constants2.CornerTopRight].X - rect.Items[(int)globals.Visuelembase.Constants2.CornerTopLeft].X < 15)) {
                if (visuMode == 8) {
                    // Mode 8 bar: 6 px wide around the window centre, covering the middle third in
                    // height. Example: a window 60 to 120 wide and 20 to 50 high gives 87 to 93
                    // and 30 to 40.
                    bar.Items[(int)globals.Visuelembase.Constants2.CornerTopLeft].X = (short)(rect.Items[(int)globals.Visuelembase.Constants2.CornerTopLeft].X + (rect.Items[(int)globals.Visuelembase.Constants2.CornerTopRight].X - rect.Items[(int)globals.Visuelembase.Constants2.CornerTopLeft].X) / 2 - 3);
                    bar.Items[(int)globals.Visuelembase.Constants2.CornerTopLeft].Y = (short)(rect.Items[(int)globals.Visuelembase.Constants2.CornerTopLeft].Y + (rect.Items[(int)globals.Visuelembase.Constants2.CornerBottomLeft].Y - rect.Items[(int)globals.Visuelembase.Constants2.CornerTopLeft].Y) / 3);
                    bar.Items[(int)globals.Visuelembase.Constants2.CornerBottomLeft].X = bar.Items[(int)globals.Visuelembase.Constants2.CornerTopLeft].X;
                    bar.Items[(int)globals.Visuelembase.Constants2.CornerBottomLeft].Y = (short)(rect.Items[(int)globals.Visuelembase.Constants2.CornerTopLeft].Y + (rect.Items[(int)globals.Visuelembase.Constants2.CornerBottomLeft].Y - rect.Items[(int)globals.Visuelembase.Constants2.CornerTopLeft].Y) / 3 * 2);
                    bar.Items[(int)globals.Visuelembase.Constants2.CornerTopRight].X = (short)(rect.Items[(int)globals.Visuelembase.Constants2.CornerTopLeft].X + (rect.Items[(int)globals.Visuelembase.Constants2.CornerTopRight].X - rect.Items[(int)globals.Visuelembase.Constants2.CornerTopLeft].X) / 2 + 3);
                    bar.Items[(int)globals.Visuelembase.Constants2.CornerTopRight].Y = bar.Items[(int)globals.Visuelembase.Constants2.CornerTopLeft].Y;
                    bar.Items[(int)globals.Visuelembase.Constants2.CornerBottomRight].X = bar.Items[(int)globals.Visuelembase.Constants2.CornerTopRight].X;
                    bar.Items[(int)globals.Visuelembase.Constants2.CornerBottomRight].Y = bar.Items[(int)globals.Visuelembase.Constants2.CornerBottomLeft].Y;
                    if (pressed) {
                        // Pressed uses the shadow color, otherwise the border color, for both fill
                        // and edge.
                        colors.SecondaryColor = valueProvider.GetShadowColorValue(GlobalContext) & 4294967295L;
                        colors.PrimaryColor = valueProvider.GetShadowColorValue(GlobalContext) & 4294967295L;
                    } else {
                        colors.SecondaryColor = valueProvider.GetBorderColorValue(GlobalContext) & 4294967295L;
                        colors.PrimaryColor = valueProvider.GetBorderColorValue(GlobalContext) & 4294967295L;
                    }
                    Data.GlobalData.ChartMath.DrawRegionEdges(bar, 0, look, colors, true, Data, Data.PaintBuffer, GlobalContext);
                    // Mode 8 draws one filled bar and returns; the line styles below are skipped.
                    return;
                }
                // Mode 10 draws three vertical lines, at the centre and 3 px to either side, inset
                // one seventh of the height from top and bottom, all in one color.
                if (visuMode == 10) {
                    if (pressed) {
                        colors = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)valueProvider.CloneHighlightColors(GlobalContext).__getDeepCopy(GlobalContext);
                    } else {
                        colors = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)valueProvider.CloneAccentColors(GlobalContext).__getDeepCopy(GlobalContext);
                    }
                    colors.PrimaryColor = colors.SecondaryColor & 4294967295L;
                    PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots barSlots = rect;
                    Data.GlobalData.ChartMath.EnumerateElements(barSlots, GlobalContext);
                    inset = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT((float)((rect.Items[3].Y - rect.Items[0].Y) / 7f));
                    from.X = (short)(rect.Items[0].X + (rect.Items[1].X - rect.Items[0].X) / 2 - 3);
                    from.Y = (short)(rect.Items[0].Y + inset);
                    to.X = from.X;
                    to.Y = (short)(rect.Items[3].Y - inset);
                    line.DrawLine(from, to, colors, look, renderer, Data, GlobalContext);
                    from.X = (short)(rect.Items[0].X + (rect.Items[1].X - rect.Items[0].X) / 2);
                    to.X = from.X;
                    line.DrawLine(from, to, colors, look, renderer, Data, GlobalContext);
                    from.X = (short)(rect.Items[0].X + (rect.Items[1].X - rect.Items[0].X) / 2 + 3);
                    to.X = from.X;
                    line.DrawLine(from, to, colors, look, renderer, Data, GlobalContext);
                } else {
                    // Other modes draw three grips at centre − 3, centre and centre + 3. Each grip
                    // is a line over the middle third, a one-pixel stub at its top, and a second
                    // line one pixel right and down, in a color derived by AdjustBrightness with
                    // 163.
                    if (visuMode == 9) {
                        if (pressed) {
                            accent = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)valueProvider.CloneHighlightColors(GlobalContext).__getDeepCopy(GlobalContext);
                        } else {
                            accent = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)valueProvider.CloneAccentColors(GlobalContext).__getDeepCopy(GlobalContext);
                        }
                        color = accent.SecondaryColor & 4294967295L;
                    } else {
                        // Non-9 modes start from gray adjusted with 85. Mode 9 uses the secondary
                        // color of the highlight scheme when pressed, and of the accent scheme
                        // otherwise.
                        baseColor = globals.Visuelembase.Constants2.ColorArgbGray & 4294967295L;
                        color = baseColor & 4294967295L;
                        color = globals.Visuelembase.AdjustBrightness(color, 85, GlobalContext) & 4294967295L;
                    }
                    PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots gripSlots = rect;
                    Data.GlobalData.ChartMath.EnumerateElements(gripSlots, GlobalContext);
                    colors.SecondaryColor = color & 4294967295L;
                    colors.PrimaryColor = color & 4294967295L;
                    from.X = (short)(rect.Items[(int)globals.Visuelembase.Constants2.CornerTopLeft].X + (rect.Items[(int)globals.Visuelembase.Constants2.CornerTopRight].X - rect.Items[(int)globals.Visuelembase.Constants2.CornerTopLeft].X) / 2 - 3);
                    from.Y = (short)(rect.Items[(int)globals.Visuelembase.Constants2.CornerTopLeft].Y + (rect.Items[(int)globals.Visuelembase.Constants2.CornerBottomLeft].Y - rect.Items[(int)globals.Visuelembase.Constants2.CornerTopLeft].Y) / 3);
                    to.X = from.X;
                    to.Y = (short)(rect.Items[(int)globals.Visuelembase.Constants2.CornerTopLeft].Y + (rect.Items[(int)globals.Visuelembase.Constants2.CornerBottomLeft].Y - rect.Items[(int)globals.Visuelembase.Constants2.CornerTopLeft].Y) / 3 * 2);
                    line.DrawLine(from, to, colors, look, renderer, Data, GlobalContext);
                    to.Y = from.Y;
                    to.X = (short)(to.X + 1);
                    line.DrawLine(from, to, colors, look, renderer, Data, GlobalContext);
                    // Each grip line is followed by a second line, offset by one pixel, drawn in a
                    // color derived from the first by Fq.
                    color = globals.Visuelembase.AdjustBrightness(color, 163, GlobalContext) & 4294967295L;
                    colors.SecondaryColor = color & 4294967295L;
                    colors.PrimaryColor = color & 4294967295L;
                    from.X = (short)(from.X + 1);
                    from.Y = (short)(from.Y + 1);
                    to.Y = (short)(rect.Items[(int)globals.Visuelembase.Constants2.CornerTopLeft].Y + (rect.Items[(int)globals.Visuelembase.Constants2.CornerBottomLeft].Y - rect.Items[(int)globals.Visuelembase.Constants2.CornerTopLeft].Y) / 3 * 2);
                    line.DrawLine(from, to, colors, look, renderer, Data, GlobalContext);
                    // The base color is restored before each grip, so all three grips look the
                    // same.
                    if (visuMode == 9) {
                        color = accent.SecondaryColor & 4294967295L;
                    } else {
                        color = baseColor & 4294967295L;
                        color = globals.Visuelembase.AdjustBrightness(color, 85, GlobalContext) & 4294967295L;
                    }
                    colors.SecondaryColor = color & 4294967295L;
                    colors.PrimaryColor = color & 4294967295L;
                    from.X = (short)(rect.Items[(int)globals.Visuelembase.Constants2.CornerTopLeft].X + (rect.Items[(int)globals.Visuelembase.Constants2.CornerTopRight].X - rect.Items[(int)globals.Visuelembase.Constants2.CornerTopLeft].X) / 2);
                    from.Y = (short)(rect.Items[(int)globals.Visuelembase.Constants2.CornerTopLeft].Y + (rect.Items[(int)globals.Visuelembase.Constants2.CornerBottomLeft].Y - rect.Items[(int)globals.Visuelembase.Constants2.CornerTopLeft].Y) / 3);
                    to.X = from.X;
                    to.Y = (short)(rect.Items[(int)globals.Visuelembase.Constants2.CornerTopLeft].Y + (rect.Items[(int)globals.Visuelembase.Constants2.CornerBottomLeft].Y - rect.Items[(int)globals.Visuelembase.Constants2.CornerTopLeft].Y) / 3 * 2);
                    line.DrawLine(from, to, colors, look, renderer, Data, GlobalContext);
                    to.Y = from.Y;
                    to.X = (short)(to.X + 1);
                    line.DrawLine(from, to, colors, look, renderer, Data, GlobalContext);
                    color = globals.Visuelembase.AdjustBrightness(color, 163, GlobalContext) & 4294967295L;
                    colors.SecondaryColor = color & 4294967295L;
                    colors.PrimaryColor = color & 4294967295L;
                    from.X = (short)(from.X + 1);
                    from.Y = (short)(from.Y + 1);
                    to.Y = (short)(rect.Items[(int)globals.Visuelembase.Constants2.CornerTopLeft].Y + (rect.Items[(int)globals.Visuelembase.Constants2.CornerBottomLeft].Y - rect.Items[(int)globals.Visuelembase.Constants2.CornerTopLeft].Y) / 3 * 2);
                    line.DrawLine(from, to, colors, look, renderer, Data, GlobalContext);
                    if (visuMode == 9) {
                        color = accent.SecondaryColor & 4294967295L;
                    } else {
                        color = baseColor & 4294967295L;
                        color = globals.Visuelembase.AdjustBrightness(color, 85, GlobalContext) & 4294967295L;
                    }
                    colors.SecondaryColor = color & 4294967295L;
                    colors.PrimaryColor = color & 4294967295L;
                    from.X = (short)(rect.Items[(int)globals.Visuelembase.Constants2.CornerTopLeft].X + (rect.Items[(int)globals.Visuelembase.Constants2.CornerTopRight].X - rect.Items[(int)globals.Visuelembase.Constants2.CornerTopLeft].X) / 2 + 3);
                    from.Y = (short)(rect.Items[(int)globals.Visuelembase.Constants2.CornerTopLeft].Y + (rect.Items[(int)globals.Visuelembase.Constants2.CornerBottomLeft].Y - rect.Items[(int)globals.Visuelembase.Constants2.CornerTopLeft].Y) / 3);
                    to.X = from.X;
                    to.Y = (short)(rect.Items[(int)globals.Visuelembase.Constants2.CornerTopLeft].Y + (rect.Items[(int)globals.Visuelembase.Constants2.CornerBottomLeft].Y - rect.Items[(int)globals.Visuelembase.Constants2.CornerTopLeft].Y) / 3 * 2);
                    line.DrawLine(from, to, colors, look, renderer, Data, GlobalContext);
                    to.Y = from.Y;
                    to.X = (short)(to.X + 1);
                    line.DrawLine(from, to, colors, look, renderer, Data, GlobalContext);
                    color = globals.Visuelembase.AdjustBrightness(color, 163, GlobalContext) & 4294967295L;
                    colors.SecondaryColor = color & 4294967295L;
                    colors.PrimaryColor = color & 4294967295L;
                    from.X = (short)(from.X + 1);
                    from.Y = (short)(from.Y + 1);
                    to.Y = (short)(rect.Items[(int)globals.Visuelembase.Constants2.CornerTopLeft].Y + (rect.Items[(int)globals.Visuelembase.Constants2.CornerBottomLeft].Y - rect.Items[(int)globals.Visuelembase.Constants2.CornerTopLeft].Y) / 3 * 2);
                    line.DrawLine(from, to, colors, look, renderer, Data, GlobalContext);
                }
            }
        }
        /// <summary>
        /// Sets the selection to from/to in either order, clamped to the limits. The visible span
        /// then moves to keep it in view: if only the start moved, the span starts three widths
        /// before it; if only the end moved, it ends three widths after it. If both moved, the span
        /// is pinned to the upper limit when keepEnd is set and the selection fits there; otherwise
        /// the selection is centred with one width of margin on each side. Returns true when
        /// clamping changed the requested values.
        /// </summary>
        public virtual bool SetRangeBounds(long from, long to, bool keepEnd, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            bool changed = false;
            bool startMoved = false;
            bool endMoved = false;
            long width = 0L;
            long span = 0L;
            long newStart = 0L;
            long newEnd = 0L;
            bool centre = false;
            if (from < to) {
                rangeModel.LowerBound.firstValue = from;
                rangeModel.LowerBound.secondValue = to;
            } else {
                rangeModel.LowerBound.firstValue = to;
                rangeModel.LowerBound.secondValue = from;
            }
            // Example: limits 100 to 1000 and a request of 50 to 2000 give a selection of 100 to
            // 1000 and a true result.
            rangeModel.LowerBound.firstValue = System.Math.Max(rangeModel.LowerBound.firstValue, rangeModel.LowerBound.rangeStart);
            rangeModel.LowerBound.secondValue = System.Math.Min(rangeModel.LowerBound.secondValue, rangeModel.LowerBound.rangeEnd);
            // Compared against the snapshot from the last refresh, not against the arguments.
            startMoved = !(rangeModel.LowerBound.firstValue == rangeModel.UpperBound.firstValue);
            endMoved = !(rangeModel.LowerBound.secondValue == rangeModel.UpperBound.secondValue);
            width = rangeModel.LowerBound.secondValue - rangeModel.LowerBound.firstValue;
            if (startMoved & !endMoved) {
                // Example: a selection of 100 starting at 1000 gives a span start of 700, or yes
                // if that is larger.
                rangeModel.LowerBound.defaultStart = System.Math.Max(rangeModel.LowerBound.firstValue - 3L * width, rangeModel.LowerBound.rangeStart);
            } else {
                if (!startMoved & endMoved) {
                    // Example: a selection of 100 ending at 1100 gives a span end of 1400, or
                    // rangeEnd if that is smaller.
                    rangeModel.LowerBound.defaultEnd = System.Math.Min(rangeModel.LowerBound.secondValue + 3L * width, rangeModel.LowerBound.rangeEnd);
                } else {
                    // If neither end moved compared with the snapshot, no branch runs and the span
                    // stays as it is.
                    if (startMoved & endMoved) {
                        centre = true;
                        if (keepEnd) {
                            // Example: span width 500 and rangeEnd 10 000 give a candidate span of
                            // 9 500 to 10 000.
                            span = rangeModel.LowerBound.defaultEnd - rangeModel.LowerBound.defaultStart;
                            newEnd = rangeModel.LowerBound.rangeEnd;
                            newStart = newEnd - span;
                            if (newStart <= rangeModel.LowerBound.firstValue & rangeModel.LowerBound.firstValue <= newEnd & newStart <= rangeModel.LowerBound.secondValue & rangeModel.LowerBound.firstValue <= newEnd) {
                                rangeModel.LowerBound.defaultEnd = newEnd;
                                rangeModel.LowerBound.defaultStart = newStart;
                                centre = false;
                            }
                        }
                        if (centre) {
                            // Example: a selection of 1000 to 1100 gives a span of 900 to 1200,
                            // clamped to the limits.
                            rangeModel.LowerBound.defaultStart = System.Math.Max(rangeModel.LowerBound.firstValue - width, rangeModel.LowerBound.rangeStart);
                            rangeModel.LowerBound.defaultEnd = System.Math.Min(rangeModel.LowerBound.secondValue + width, rangeModel.LowerBound.rangeEnd);
                        }
                    }
                }
            }
            // Rebuilds the pixel rectangles for the new values before the change is reported.
            UpdateAxisRects(true, true, GlobalContext);
            changed = !(from == rangeModel.LowerBound.firstValue) | !(to == rangeModel.LowerBound.secondValue);
            return changed;
        }
        public virtual bool DrawPointer(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots rect, bool pressed, bool drawFrame, bool fill, bool noClip, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 clientData, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TimeValues times, bool highlight, bool primary, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext globals = (__GlobalContext)(object)GlobalContext;
            rect = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)rect.__getDeepCopy(GlobalContext);
            times = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TimeValues)times.__getDeepCopy(GlobalContext);
            bool result = false;
            bool filled = false;
            filled = fill;
            // Mode 8 draws pointers unpressed and with its own colors. The primary pointer gets an
            // unfilled outline with a shaded second color.
            if (visuMode == 8) {
                if (primary) {
                    // In mode 8 the times record carries colors: StartTicks gets the digit color,
                    // and CurrentTicks the same color adjusted with 60.
                    times.StartTicks = valueProvider.GetDigitColorValue(GlobalContext) & 4294967295L;
                    times.CurrentTicks = globals.Visuelembase.AdjustBrightness(times.StartTicks, 60, GlobalContext) & 4294967295L;
                    filled = false;
                } else {
                    // The other pointers in mode 8 are filled with the background color.
                    times.StartTicks = valueProvider.GetBackColorValue(GlobalContext) & 4294967295L;
                    filled = true;
                }
                globals.Visuelembase.Commands.Drawer.DrawWithDefaultColorsSimple(rect, false, drawFrame, filled, noClip, clientData, times, false, GlobalContext);
            } else {
                // Other modes pass pressed and highlight through unchanged.
                globals.Visuelembase.Commands.Drawer.DrawWithDefaultColorsSimple(rect, pressed, drawFrame, filled, noClip, clientData, times, highlight, GlobalContext);
            }
            return result;
        }
        public virtual void FillRectangle(PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector start, PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector end, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            start = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector)start.__getDeepCopy(GlobalContext);
            end = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector)end.__getDeepCopy(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint topLeft = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint bottomRight = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            // start becomes the first corner. The end point sits Limits.Padding above start, and
            // end supplies only its x.
            topLeft.X = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT((float)start.X);
            topLeft.Y = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT((float)start.Y);
            bottomRight.X = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT((float)end.X);
            bottomRight.Y = (short)(topLeft.Y - PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT((float)plotModel.PlotData.Limits.Padding));
            DrawRectangle(Data.PaintBuffer, valueProvider.GetArrowStyle(GlobalContext), valueProvider.GetLeftColors(GlobalContext), topLeft, bottomRight, GlobalContext);
        }
        /// <summary>
        /// A selection changed by user input since the last refresh has priority, and the arguments
        /// are ignored in that case. Otherwise the given range is applied, and the linked view is
        /// notified only if clamping changed it.
        /// </summary>
        public virtual void SetViewRange(long from, long to, bool keepEnd, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            if (!(rangeModel.LowerBound.firstValue == rangeModel.UpperBound.firstValue) | !(rangeModel.LowerBound.secondValue == rangeModel.UpperBound.secondValue)) {
                SetRangeBounds(rangeModel.LowerBound.firstValue, rangeModel.LowerBound.secondValue, keepEnd, GlobalContext);
                NotifyRangeChanged(GlobalContext);
            } else {
                // SetRangeBounds also rebuilds the pixel rectangles, in both branches.
                if (SetRangeBounds(from, to, keepEnd, GlobalContext)) {
                    NotifyRangeChanged(GlobalContext);
                }
            }
        }
        public override bool SetStaticState(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            bool result = false;
            return result;
        }
        /// <summary>
        /// Same change check as GetUpdateRects but without invalidating anything. It runs only when
        /// bit 2 is set in flags.
        /// </summary>
        public virtual bool UpdateDirtyState(long flags, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            bool dirty = false;
            if ((flags & 2L) != 0L) {
                state.ovl = (TimeRangeData)rangeModel.LowerBound.__getDeepCopy(GlobalContext);
                // The queries are joined with |, so every tracker query runs even after one has
                // reported a change.
                dirty = syncedSelector.HasMinuteChanged(GlobalContext) | syncedSelector.HasHourChanged(GlobalContext) | syncedSelector.HasYearChanged(GlobalContext) | syncedSelector.HasDateChanged(GlobalContext) | syncedSelector.HasSecondChanged(GlobalContext) | syncedSelector.HasDayChanged(GlobalContext) | syncedSelector.HasMonthChanged(GlobalContext) | syncedSelector.HasEndChanged(GlobalContext) | syncedSelector.HasTimeChanged(GlobalContext) | syncedSelector.HasDisplayChanged(GlobalContext) | syncedSelector.HasStartChanged(GlobalContext) | syncedSelector.HasRangeChanged(GlobalContext) | syncedSelector.HasAnyChange(GlobalContext) | !(state.yfb == state.stq);
                if (state.stq) {
                    rangeModel.UpperBound = (TimeRangeData)rangeModel.LowerBound.__getDeepCopy(GlobalContext);
                    state.yeq = (SelectionSnapshot)state.ydu.__getDeepCopy(GlobalContext);
                    state.ovu = (TimeRangeData)state.ovl.__getDeepCopy(GlobalContext);
                }
            }
            return dirty;
        }
        public override bool ContainsPoint(PELTELOR.ElreVia.VisuGenerated.IVisuStructPoint point, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext globals = (__GlobalContext)(object)GlobalContext;
            point = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(object)point).__getDeepCopy(GlobalContext);
            bool contains = false;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots rect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
            // The point is tested against WorkingRect with the region offset applied, the same
            // shifted area RefreshElementRect invalidates.
            rect = Data.GlobalData.ChartMath.GetRegionOffset(WorkingRect, GlobalContext);
            contains = globals.Visuelembase.IsPointInRegion((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(object)point, rect, GlobalContext);
            return contains;
        }
        public virtual void DrawTickLabel(int level, PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.IPlotAxisScale scale, PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector origin, PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector size, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            origin = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector)origin.__getDeepCopy(GlobalContext);
            size = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector)size.__getDeepCopy(GlobalContext);
            int count = 0;
            // Draws tick marks through DrawTicks with kind 1; the count for level comes from
            // GetTickPosition.
            count = scale.GetTickPosition(level, GlobalContext);
            DrawTicks(count, 1, level, scale, origin, size, GlobalContext);
        }
        public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinterfaces.PointRange GetScale(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext globals = (__GlobalContext)(object)GlobalContext;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinterfaces.PointRange range = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinterfaces.PointRange(GlobalContext);
            // Returns the selection window's top-left and bottom-right corners in pixels.
            range.StartPoint.X = rangeModel.LowerBound.element1.Items[(int)globals.Visuelembase.Constants2.CornerTopLeft].X;
            range.StartPoint.Y = rangeModel.LowerBound.element1.Items[(int)globals.Visuelembase.Constants2.CornerTopLeft].Y;
            range.EndPoint.X = rangeModel.LowerBound.element1.Items[(int)globals.Visuelembase.Constants2.CornerBottomRight].X;
            range.EndPoint.Y = rangeModel.LowerBound.element1.Items[(int)globals.Visuelembase.Constants2.CornerBottomRight].Y;
            return range;
        }
        /// <summary>
        /// Sets the outer limits in either order. If the visible span is not fully inside the new
        /// limits, it is reset to the limits even when reset is false.
        /// </summary>
        public virtual void SetRangeLimits(long min, long max, bool reset, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            bool startInside = false;
            bool endInside = false;
            if (min < max) {
                rangeModel.LowerBound.rangeStart = min;
                rangeModel.LowerBound.rangeEnd = max;
            } else {
                rangeModel.LowerBound.rangeStart = max;
                rangeModel.LowerBound.rangeEnd = min;
            }
            // Example: new limits 0 to 1000 with a span of 200 to 1300 put the end outside, so the
            // span becomes 0 to 1000.
            startInside = rangeModel.LowerBound.rangeStart <= rangeModel.LowerBound.defaultStart & rangeModel.LowerBound.defaultStart <= rangeModel.LowerBound.rangeEnd;
            endInside = rangeModel.LowerBound.rangeStart <= rangeModel.LowerBound.defaultEnd & rangeModel.LowerBound.defaultEnd <= rangeModel.LowerBound.rangeEnd;
            if (!(startInside & endInside)) {
                reset = true;
            }
            // The selection is not clamped here. NormalizeRange in the next Update pulls it into
            // the span.
            if (reset) {
                rangeModel.LowerBound.defaultStart = rangeModel.LowerBound.rangeStart;
                rangeModel.LowerBound.defaultEnd = rangeModel.LowerBound.rangeEnd;
            }
        }
        /// <summary>
        /// A vertical line gets all four corners on the from/to points. For any other from/to, apr
        /// and apu share the from point and aps and apt share the to point, so the rectangle is
        /// drawn as a horizontal line.
        /// </summary>
        public virtual void DrawRectangle(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget target, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook look, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme colors, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint from, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint to, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext globals = (__GlobalContext)(object)GlobalContext;
            from = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)from.__getDeepCopy(GlobalContext);
            to = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)to.__getDeepCopy(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots rect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
            bool noClip = false;
            rect.Items[(int)globals.Visuelembase.Constants2.CornerTopLeft] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)from.__getDeepCopy(GlobalContext);
            if (from.X == to.X) {
                rect.Items[(int)globals.Visuelembase.Constants2.CornerTopRight] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)from.__getDeepCopy(GlobalContext);
                rect.Items[(int)globals.Visuelembase.Constants2.CornerBottomLeft] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)to.__getDeepCopy(GlobalContext);
                rect.Items[(int)globals.Visuelembase.Constants2.CornerBottomRight] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)to.__getDeepCopy(GlobalContext);
            } else {
                rect.Items[(int)globals.Visuelembase.Constants2.CornerBottomLeft] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)from.__getDeepCopy(GlobalContext);
                rect.Items[(int)globals.Visuelembase.Constants2.CornerTopRight] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)to.__getDeepCopy(GlobalContext);
                rect.Items[(int)globals.Visuelembase.Constants2.CornerBottomRight] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)to.__getDeepCopy(GlobalContext);
            }
            // DefaultRange.Interval is passed as the edge-drawing argument, and the caller's
            // target is used instead of Data.PaintBuffer.
            Data.GlobalData.ChartMath.DrawRegionEdges(rect, globals.Visuelemsdatetime.DefaultRange.Interval, look, colors, noClip, Data, target, GlobalContext);
        }
        public virtual bool IsTickMarkFixedDistance(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            bool result = false;
            result = false;
            return result;
        }
        public virtual PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructVector GetPos(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext globals = (__GlobalContext)(object)GlobalContext;
            // The same point as plotModel.PlotOptions: the bottom-left corner of the band above
            // the axis.
            PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructVector position = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector(GlobalContext);
            ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector)(object)position).X = (float)(float)plotModel.LeftElement.Items[(int)globals.Visuelembase.Constants2.CornerBottomLeft].X;
            ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector)(object)position).Y = (float)(float)plotModel.LeftElement.Items[(int)globals.Visuelembase.Constants2.CornerBottomLeft].Y;
            return position;
        }
        /// <summary>
        /// Sets the selection without checking it. It then adjusts the visible span twice, once
        /// weighted from the start and once from the end.
        /// </summary>
        public virtual void SetSpan(long from, long to, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            // Reversed arguments are stored as given; NormalizeRange in the next Update puts them
            // in order.
            rangeModel.LowerBound.firstValue = from;
            rangeModel.LowerBound.secondValue = to;
            // The second ZoomRange measures the pixel width against the span the first one left,
            // so the result can differ from a single zoom.
            ZoomRange(true, false, GlobalContext);
            ZoomRange(false, true, GlobalContext);
        }
        /// <summary>
        /// Base update runs with Data.GlobalData.ProtocolVersion set to a fixed value. The old value is
        /// restored afterwards so code after this call sees it unchanged.
        /// </summary>
        public override bool Update(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext globals = (__GlobalContext)(object)GlobalContext;
            bool result = false;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint bounds = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint(GlobalContext);
            long savedFlags = 0L;
            savedFlags = Data.GlobalData.ProtocolVersion & 4294967295L;
            Data.GlobalData.ProtocolVersion = globals.Cmpvisuhandler.EventKind.akz & 4294967295L;
            base.Update(GlobalContext);
            Data.GlobalData.ProtocolVersion = savedFlags & 4294967295L;
            // Bounds are read from WorkingRect after the base update, so the layout follows the
            // current size.
            bounds = globals.Visuelembase.GetRectangleFromPoints(WorkingRect, GlobalContext);
            UpdateLayoutRects(bounds, GlobalContext);
            globals.Visuelembase.Hw(linkedElement, bounds, plotModel.Layout, 51, GlobalContext);
            // The format texts are translated and stored again on every update.
            ApplyDateFormat(false, GlobalContext);
            // Normalising must come before UpdateAxisRects, which converts these values to pixels.
            NormalizeRange(GlobalContext);
            // A pointer being dragged keeps the handle position set by HandleInput and is not
            // recomputed here.
            UpdateAxisRects(!globals.Visuelemsdatetime.IsHandleDragged(state.ydu.yel, GlobalContext), !globals.Visuelemsdatetime.IsHandleDragged(state.ydu.yem, GlobalContext), GlobalContext);
            // UpperBound changes only when a refresh snapshot is taken, so until then every Update
            // notifies the linked element again.
            if (!(rangeModel.LowerBound.firstValue == rangeModel.UpperBound.firstValue) | !(rangeModel.LowerBound.secondValue == rangeModel.UpperBound.secondValue)) {
                NotifyRangeChanged(GlobalContext);
            }
            return result;
        }
        public virtual void NotifyRangeChanged(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext globals = (__GlobalContext)(object)GlobalContext;
            // Without a linked element the change stays local.
            if (!((object)linkedElement == globals.Visuelembase.Constants2.NullObject)) {
                linkedElement.SetRange(rangeModel.LowerBound.firstValue, rangeModel.LowerBound.secondValue, GlobalContext);
            }
        }
        public virtual bool DrawValueMarkers(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots rect, bool pressed, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme colors, short direction, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 clientData, bool solid, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext globals = (__GlobalContext)(object)GlobalContext;
            rect = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)rect.__getDeepCopy(GlobalContext);
            colors = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)colors.__getDeepCopy(GlobalContext);
            bool result = false;
            short mode = 0;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme fillColors = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(GlobalContext);
            bool noClip = false;
            // A local copy of visuMode is changed, never the field itself.
            mode = visuMode;
            fillColors = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)colors.__getDeepCopy(GlobalContext);
            // Mode 8 draws markers flat and never pressed. Mode 10 fills solid markers in a single
            // color.
            if (mode == 8) {
                mode = 0;
                if (pressed) {
                    pressed = false;
                }
            }
            // In mode 10, markers that are not solid keep mode 10 and both of their colors.
            if (mode == 10) {
                if (solid) {
                    mode = 0;
                    fillColors.PrimaryColor = colors.SecondaryColor & 4294967295L;
                }
            }
            globals.Visuelembase.Commands.Drawer.DispatchDraw(rect, pressed, fillColors, direction, clientData, mode, noClip, GlobalContext);
            return result;
        }
        public override PELTELOR.ElreVia.VisuGenerated.IVisuStructSimpleRectangle GetSurroundingRect(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext globals = (__GlobalContext)(object)GlobalContext;
            PELTELOR.ElreVia.VisuGenerated.IVisuStructSimpleRectangle rect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
            // Uses WorkingRect without the region offset that ContainsPoint and RefreshElementRect
            // apply.
            rect = globals.Visuelembase.RegionToRect(WorkingRect, GlobalContext);
            return rect;
        }
        /// <summary>
        /// Draws the vertical line at x for one selection edge, then the pointer handle rect, in
        /// caption colors while dragging. Two grip lines are added when the handle is at least 6 px
        /// wide.
        /// </summary>
        public virtual void DrawDateLabel(short x, DragState drag, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots rect, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext globals = (__GlobalContext)(object)GlobalContext;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook look = null;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme colors = null;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint top = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint bottom = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            short middle = 0;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme gripColors = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(GlobalContext);
            bool noClip = false;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint bounds = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint(GlobalContext);
            // With the overlay visible and its line layout on, the edge line uses the overlay look
            // and colors. Otherwise it uses the second style and the frame colors.
            if (plotModel.IsVisible & plotModel.Layout.isEnabled) {
                look = plotModel.Dock;
                colors = plotModel.Anchor;
            } else {
                look = valueProvider.GetSecondStyle(GlobalContext);
                colors = valueProvider.GetFrameColors(GlobalContext);
            }
            bounds = globals.Visuelembase.GetRectangleFromPoints(WorkingRect, GlobalContext);
            top.X = x;
            // The line runs from one pixel below the element top to one pixel above its bottom.
            top.Y = (short)(bounds.Y + 1);
            bottom.X = top.X;
            bottom.Y = (short)(bounds.Y + bounds.Extra2 - 1);
            if (visuMode == 10) {
                // Mode 10 shortens the line by 3 px at the bottom.
                bottom.Y = (short)(bottom.Y - 3);
            }
            DrawRectangle(Data.PaintBuffer, look, colors, top, bottom, GlobalContext);
            look = valueProvider.GetSecondStyle(GlobalContext);
            if (globals.Visuelemsdatetime.IsHandleDragged(drag, GlobalContext)) {
                colors = valueProvider.GetCaptionColors(GlobalContext);
            } else {
                colors = valueProvider.GetDigitColors(GlobalContext);
            }
            Data.GlobalData.ChartMath.DrawRegionEdges(rect, 1, look, colors, noClip, Data, Data.PaintBuffer, GlobalContext);
            // Mode 8 draws no grip. Other modes use the separator colors, unless the handle is
            // being dragged in mode 9 or 10.
            if (visuMode == 8) {
            } else {
                gripColors = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)valueProvider.GetSeparatorColors(GlobalContext).__getDeepCopy(GlobalContext);
                if (globals.Visuelemsdatetime.IsHandleDragged(drag, GlobalContext)) {
                    if (visuMode == 9) {
                        gripColors = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)valueProvider.CloneHighlightColors(GlobalContext).__getDeepCopy(GlobalContext);
                    } else {
                        if (visuMode == 10) {
                            gripColors = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)valueProvider.CloneHighlightColors(GlobalContext).__getDeepCopy(GlobalContext);
                            gripColors.PrimaryColor = gripColors.SecondaryColor & 4294967295L;
                        }
                    }
                }
                colors = gripColors;
                // Example: ShortValue2 8 with the handle starting at x 200 gives x 204 and grip
                // lines at 202 and 206, each reaching ShortValue1 / 3 above and below the middle.
                // Height 40 gives ShortValue2 5, so no grip is drawn.
                if (!(plotModel.ShortValue2 < 6)) {
                    middle = (short)(bounds.Y + bounds.Extra2 / 2);
                    x = (short)(rect.Items[(int)globals.Visuelembase.Constants2.CornerTopLeft].X + plotModel.ShortValue2 / 2);
                    top.X = (short)(x - plotModel.ShortValue2 / 4);
                    top.Y = (short)(middle - plotModel.ShortValue1 / 3);
                    bottom.X = top.X;
                    bottom.Y = (short)(middle + plotModel.ShortValue1 / 3);
                    DrawRectangle(Data.PaintBuffer, valueProvider.GetWeekStyle(GlobalContext), colors, top, bottom, GlobalContext);
                    top.X = (short)(x + plotModel.ShortValue2 / 4);
                    bottom.X = top.X;
                    DrawRectangle(Data.PaintBuffer, valueProvider.GetWeekStyle(GlobalContext), colors, top, bottom, GlobalContext);
                }
            }
        }
        /// <summary>
        /// On the first call the format strings go straight to the formatter. Later calls first
        /// store them in state.tnd and state.tne, then pass those.
        /// </summary>
        public virtual bool ApplyDateFormat(bool initial, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext globals = (__GlobalContext)(object)GlobalContext;
            bool result = false;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString timeText = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString dateText = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
            // Caption becomes the date text and Label the time text, both translated first.
            dateText.__MOVE(globals.Visuelembase.Translate(formatSettings.Text.Caption, GlobalContext));
            timeText.__MOVE(globals.Visuelembase.Translate(formatSettings.Text.Label, GlobalContext));
            if (initial) {
                timeFormatter.SetDateTimeFormattingOptions(formatSettings.IsActive, formatSettings.IsLocked, dateText.GetString(), timeText.GetString(), GlobalContext);
            } else {
                state.tnd.__MOVE(dateText);
                state.tne.__MOVE(timeText);
                // Later calls pass the stored copies, so state.tnd and state.tne always hold the
                // texts last sent to the formatter.
                timeFormatter.SetDateTimeFormattingOptions(formatSettings.IsActive, formatSettings.IsLocked, state.tnd.GetString(), state.tne.GetString(), GlobalContext);
            }
            return result;
        }
        /// <summary>
        /// Copies the label font into the caller's font object and reports Style | Size, masked to
        /// 32 bits, as the text flags. Always returns false.
        /// </summary>
        public override bool GetTextProperties(PELTELOR.ElreVia.VisuGenerated.IVisuStructFont font, PELTELOR.ElreVia.ConvertedIECCode.LongWrapper textFlags, PELTELOR.ElreVia.ConvertedIECCode.LongWrapper flags, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            bool result = false;
            ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings)(object)font).__MOVE(textStyle.Font, GlobalContext);
            textFlags.value = (textStyle.Style | textStyle.Size) & 4294967295L;
            return result;
        }
        /// <summary>
        /// Handles press, move and release. A press records the point and picks what was hit, in
        /// this order: start handle, end handle, selection window, then the step and jump buttons.
        /// A release performs the button action or finishes a drag. A move updates the dragged
        /// handle or window live.
        /// </summary>
        public override bool HandleInput(PELTELOR.ElreVia.VisuGenerated.IVisuStructEvent visuEvent, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext globals = (__GlobalContext)(object)GlobalContext;
            bool handled = false;
            bool hit = false;
            PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC self = null;
            long shift = 0L;
            long span = 0L;
            long startDelta = 0L;
            long endDelta = 0L;
            short delta = 0;
            short selectionWidth = 0;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint bottomRight = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint topLeft = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            short middle = 0;
            short pointerX = 0;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint position = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC capturedElement = null;
            bool measured = false;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint bounds = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint(GlobalContext);
            // margin 10 grows each hit box by 10 px left and right and by 20 px above and below
            // (see TryMoveSelection).
            short margin = 10;
            handled = false;
            bounds = globals.Visuelembase.GetRectangleFromPoints(WorkingRect, GlobalContext);
            measured = false;
            // Label measurement finishes on the first input after painting. Until then state.stq
            // stays false.
            if (!state.stq) {
                measured = characterMeasure.FinishMeasureRepresentativeCharacters(GetCharWidths(GlobalContext), (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)(object)visuEvent, GlobalContext);
            }
            if (measured) {
                state.stq = true;
                state.str = false;
            }
            // Move events are ignored unless something is being dragged.
            if (((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)(object)visuEvent).Source == globals.Cmpvisuhandler.EventKind.MouseMove & !(globals.Visuelemsdatetime.IsHandleDragged(state.ydu.yef, GlobalContext) | globals.Visuelemsdatetime.IsHandleDragged(state.ydu.yel, GlobalContext) | globals.Visuelemsdatetime.IsHandleDragged(state.ydu.yem, GlobalContext))) {
                return handled;
            } else {
                position = Data.GlobalData.ChartMath.ResolveVisuHandle(globals.Visuelembase.GetEventPoint((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)(object)visuEvent, GlobalContext), GlobalContext);
                hit = false;
                // During a drag, moves and releases count as hits even outside the element, so a
                // drag that leaves the element still ends correctly.
                if ((((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)(object)visuEvent).Source == globals.Cmpvisuhandler.EventKind.MouseMove | ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)(object)visuEvent).Source == globals.Cmpvisuhandler.EventKind.MouseUp) & (state.ydu.yef.yeh | state.ydu.yel.yeh | state.ydu.yem.yeh)) {
                    hit = true;
                } else {
                    hit = globals.Visuelembase.IsPointInRegion(position, WorkingRect, GlobalContext);
                }
                self = this;
                if (!hit) {
                    PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent inputEvent = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)(object)visuEvent;
                    PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__GenericWrapper captured = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__GenericWrapper();
                    bool hasCapture = Data.InputData.Palette.TryLookupElement(inputEvent, captured, GlobalContext);
                    capturedElement = (PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC)captured.value;
                    if (hasCapture) {
                        // Outside the element, an event is taken only if this element holds the
                        // input capture.
                        hit = (object)self == (object)capturedElement;
                    }
                }
                if (hit) {
                    // Hits of the event source awi are processed but not reported as handled.
                    handled = !(((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)(object)visuEvent).Source == globals.Cmpvisuhandler.EventKind.MeasureResult);
                    // Every hit stores the point in state.kca. TryMoveSelection and the drag code
                    // read it from there, not from position.
                    state.kca = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)position.__getDeepCopy(GlobalContext);
                    if (((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)(object)visuEvent).Source == globals.Cmpvisuhandler.EventKind.MouseDown) {
                        if (globals.Visuelembase.jhq((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)(object)visuEvent, GlobalContext)) {
                            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent captureEvent = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)(object)visuEvent;
                            // Takes the input capture so the release arrives here even outside the
                            // element.
                            Data.InputData.Palette.RegisterInputEvent(self, captureEvent, GlobalContext);
                        }
                        // Hit tests run in a fixed order and stop at the first match, so each
                        // press sets only one flag. Where the start handle overlaps the end
                        // handle, as on a narrow window, the start handle wins.
                        if (!TryMoveSelection(state.kca, state.ydu.yeo, state.ydu.yel, margin, GlobalContext)) {
                            if (!TryMoveSelection(state.kca, state.ydu.yep, state.ydu.yem, margin, GlobalContext)) {
                                if (!TryMoveSelection(state.kca, rangeModel.LowerBound.element1, state.ydu.yef, margin, GlobalContext)) {
                                    state.ydu.ydy = globals.Visuelembase.IsPointInRegion(state.kca, plotModel.ValueElement06, GlobalContext);
                                    if (!state.ydu.ydy) {
                                        state.ydu.ydz = globals.Visuelembase.IsPointInRegion(state.kca, plotModel.ValueElement07, GlobalContext);
                                        if (!state.ydu.ydz) {
                                            state.ydu.ydx = globals.Visuelembase.IsPointInRegion(state.kca, plotModel.ValueElement03, GlobalContext);
                                            if (!state.ydu.ydx) {
                                                state.ydu.yea = globals.Visuelembase.IsPointInRegion(state.kca, plotModel.ValueElement08, GlobalContext);
                                                if (!state.ydu.yea) {
                                                    // element2 and element3, the areas left and right of
                                                    // the window, become the large step buttons: the
                                                    // left one steps back and the right one forward by
                                                    // secondOffset.
                                                    state.ydu.yec = globals.Visuelembase.IsPointInRegion(state.kca, rangeModel.LowerBound.element2, GlobalContext);
                                                    if (!state.ydu.yec) {
                                                        state.ydu.yed = globals.Visuelembase.IsPointInRegion(state.kca, rangeModel.LowerBound.element3, GlobalContext);
                                                        if (!state.ydu.yed) {
                                                            // The reset, year and month buttons only react when
                                                            // their section is visible.
                                                            state.ydu.yee = globals.Visuelembase.IsPointInRegion(state.kca, plotModel.ValueElement13, GlobalContext) & sectionFlags.IsDayVisible;
                                                            if (!state.ydu.yee) {
                                                                state.ydu.yeb = globals.Visuelembase.IsPointInRegion(state.kca, plotModel.ValueElement11, GlobalContext) & sectionFlags.IsYearVisible;
                                                                if (!state.ydu.yeb) {
                                                                    state.ydu.ydw = globals.Visuelembase.IsPointInRegion(state.kca, plotModel.ValueElement01, GlobalContext) & sectionFlags.IsMonthVisible;
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        globals.Visuelembase.EndInputHandling(handled, (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)(object)visuEvent, Data, this, GlobalContext);
                    } else {
                        if (((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)(object)visuEvent).Source == globals.Cmpvisuhandler.EventKind.MouseUp) {
                            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent releaseEvent = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)(object)visuEvent;
                            // Releases the input slot taken on press.
                            Data.InputData.Palette.ReleaseSlot(releaseEvent, GlobalContext);
                            if (state.ydu.ydx) {
                                // Pages the visible span and the selection back by one span, or
                                // less if the lower limit is closer. Example: span 100 with 40
                                // left to yes shifts by 40.
                                shift = System.Math.Min(rangeModel.LowerBound.defaultStart - rangeModel.LowerBound.rangeStart, rangeModel.LowerBound.defaultEnd - rangeModel.LowerBound.defaultStart);
                                rangeModel.LowerBound.defaultStart = rangeModel.LowerBound.defaultStart - shift;
                                rangeModel.LowerBound.defaultEnd = rangeModel.LowerBound.defaultEnd - shift;
                                rangeModel.LowerBound.firstValue = rangeModel.LowerBound.firstValue - shift;
                                rangeModel.LowerBound.secondValue = rangeModel.LowerBound.secondValue - shift;
                            } else {
                                if (state.ydu.yea) {
                                    // Example for page forward: a span of 100 with 30 left to
                                    // rangeEnd moves span and selection forward by 30.
                                    shift = System.Math.Min(rangeModel.LowerBound.rangeEnd - rangeModel.LowerBound.defaultEnd, rangeModel.LowerBound.defaultEnd - rangeModel.LowerBound.defaultStart);
                                    rangeModel.LowerBound.defaultStart = rangeModel.LowerBound.defaultStart + shift;
                                    rangeModel.LowerBound.defaultEnd = rangeModel.LowerBound.defaultEnd + shift;
                                    rangeModel.LowerBound.firstValue = rangeModel.LowerBound.firstValue + shift;
                                    rangeModel.LowerBound.secondValue = rangeModel.LowerBound.secondValue + shift;
                                } else {
                                    if (state.ydu.ydz) {
                                        // Small step: moves the selection by yew at most, without
                                        // leaving the visible span.
                                        shift = System.Math.Min(rangeModel.LowerBound.firstOffset, rangeModel.LowerBound.defaultEnd - rangeModel.LowerBound.secondValue);
                                        rangeModel.LowerBound.firstValue = rangeModel.LowerBound.firstValue + shift;
                                        rangeModel.LowerBound.secondValue = rangeModel.LowerBound.secondValue + shift;
                                    } else {
                                        if (state.ydu.ydy) {
                                            // Example: firstOffset 50 with the selection 20 after
                                            // the span start moves the selection back by 20.
                                            shift = System.Math.Min(rangeModel.LowerBound.firstOffset, rangeModel.LowerBound.firstValue - rangeModel.LowerBound.defaultStart);
                                            rangeModel.LowerBound.firstValue = rangeModel.LowerBound.firstValue - shift;
                                            rangeModel.LowerBound.secondValue = rangeModel.LowerBound.secondValue - shift;
                                        } else {
                                            if (state.ydu.yec) {
                                                // Large step: moves the selection by yex at most,
                                                // without leaving the visible span.
                                                shift = System.Math.Min(rangeModel.LowerBound.secondOffset, rangeModel.LowerBound.firstValue - rangeModel.LowerBound.defaultStart);
                                                rangeModel.LowerBound.firstValue = rangeModel.LowerBound.firstValue - shift;
                                                rangeModel.LowerBound.secondValue = rangeModel.LowerBound.secondValue - shift;
                                            } else {
                                                if (state.ydu.yed) {
                                                    shift = System.Math.Min(rangeModel.LowerBound.secondOffset, rangeModel.LowerBound.defaultEnd - rangeModel.LowerBound.secondValue);
                                                    rangeModel.LowerBound.firstValue = rangeModel.LowerBound.firstValue + shift;
                                                    rangeModel.LowerBound.secondValue = rangeModel.LowerBound.secondValue + shift;
                                                } else {
                                                    if (state.ydu.yee) {
                                                        // Reset shows the full limits and leaves the
                                                        // selection unchanged.
                                                        rangeModel.LowerBound.defaultStart = rangeModel.LowerBound.rangeStart;
                                                        rangeModel.LowerBound.defaultEnd = rangeModel.LowerBound.rangeEnd;
                                                    } else {
                                                        if (state.ydu.ydw) {
                                                            // Jumps to the lower limit, keeping the widths of
                                                            // the span and the selection. The selection is
                                                            // placed at the span start.
                                                            shift = rangeModel.LowerBound.defaultEnd - rangeModel.LowerBound.defaultStart;
                                                            rangeModel.LowerBound.defaultStart = rangeModel.LowerBound.rangeStart;
                                                            rangeModel.LowerBound.defaultEnd = rangeModel.LowerBound.rangeStart + shift;
                                                            shift = rangeModel.LowerBound.secondValue - rangeModel.LowerBound.firstValue;
                                                            rangeModel.LowerBound.firstValue = rangeModel.LowerBound.defaultStart;
                                                            rangeModel.LowerBound.secondValue = rangeModel.LowerBound.defaultStart + shift;
                                                        } else {
                                                            if (state.ydu.yeb) {
                                                                // Example: span width 200, selection width 50 and
                                                                // rangeEnd 1000 give span 800 to 1000 and selection
                                                                // 950 to 1000.
                                                                shift = rangeModel.LowerBound.defaultEnd - rangeModel.LowerBound.defaultStart;
                                                                rangeModel.LowerBound.defaultEnd = rangeModel.LowerBound.rangeEnd;
                                                                rangeModel.LowerBound.defaultStart = rangeModel.LowerBound.rangeEnd - shift;
                                                                shift = rangeModel.LowerBound.secondValue - rangeModel.LowerBound.firstValue;
                                                                rangeModel.LowerBound.secondValue = rangeModel.LowerBound.defaultEnd;
                                                                rangeModel.LowerBound.firstValue = rangeModel.LowerBound.defaultEnd - shift;
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            // All button flags are cleared on release, so one press performs one
                            // action only.
                            state.ydu.ydw = false;
                            state.ydu.ydx = false;
                            state.ydu.ydy = false;
                            state.ydu.ydz = false;
                            state.ydu.yea = false;
                            state.ydu.yeb = false;
                            state.ydu.yec = false;
                            state.ydu.yed = false;
                            state.ydu.yee = false;
                            // span and selectionWidth are read after the button action, in time
                            // units and pixels respectively.
                            span = rangeModel.LowerBound.defaultEnd - rangeModel.LowerBound.defaultStart;
                            selectionWidth = (short)(rangeModel.LowerBound.element1.Items[(int)globals.Visuelembase.Constants2.CornerTopRight].X - rangeModel.LowerBound.element1.Items[(int)globals.Visuelembase.Constants2.CornerTopLeft].X);
                            PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper startShift = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper((short)0);
                            // During a handle drag the move branch does not call TryDragPointer,
                            // so yej still holds the press x and this delta is the whole drag.
                            // Example: press at 200 and release at 230 give 30 px.
                            bool startDragged = TryDragPointer(state.kca, state.ydu.yel, startShift, GlobalContext);
                            delta = startShift.value;
                            if (startDragged) {
                                // Example: a window 100 px wide with ShortValue4 50 allows at most
                                // 50 px to the right.
                                if (delta > 0) {
                                    // The start handle may move right only until the window is
                                    // ShortValue4 px wide; with scrolling off it may not move
                                    // right at all. It may move left only until it reaches the
                                    // axis start.
                                    delta = System.Math.Min(delta, (short)(selectionWidth - plotModel.ShortValue4));
                                    if (!allowScroll) {
                                        delta = 0;
                                    }
                                } else {
                                    if (delta < 0) {
                                        // Example: window start at 80 and axis start at 61 allow
                                        // at most 19 px to the left.
                                        delta = (short)(-System.Math.Min((short)(-delta), (short)(rangeModel.LowerBound.element1.Items[(int)globals.Visuelembase.Constants2.CornerTopLeft].X - plotModel.ValueElement17.Items[(int)globals.Visuelembase.Constants2.CornerTopLeft].X)));
                                    }
                                }
                                // Pixel to time: span × delta / axis width. Example: span 60 000,
                                // delta 10 px, width 500 gives 1 200.
                                startDelta = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.LREAL_TO_LINT((double)(span * PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_LINT(delta)) / (double)plotModel.ShortValue3);
                            } else {
                                PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper endShift = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper((short)0);
                                bool endDragged = TryDragPointer(state.kca, state.ydu.yem, endShift, GlobalContext);
                                delta = endShift.value;
                                if (endDragged) {
                                    if (delta > 0) {
                                        // The end handle may move right only up to the axis end.
                                        delta = System.Math.Min(delta, (short)(plotModel.ValueElement17.Items[(int)globals.Visuelembase.Constants2.CornerTopRight].X - rangeModel.LowerBound.element1.Items[(int)globals.Visuelembase.Constants2.CornerTopRight].X));
                                    } else {
                                        if (delta < 0) {
                                            // Moving left stops when the window is ShortValue4 px
                                            // wide, and is blocked entirely when scrolling is off.
                                            delta = (short)(-System.Math.Min((short)(-delta), (short)(selectionWidth - plotModel.ShortValue4)));
                                            if (!allowScroll) {
                                                delta = 0;
                                            }
                                        }
                                    }
                                    endDelta = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.LREAL_TO_LINT((double)(span * PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_LINT(delta)) / (double)plotModel.ShortValue3);
                                }
                            }
                            // Without a drag both deltas stay 0, so a button release alone never
                            // shifts the selection here.
                            rangeModel.LowerBound.firstValue = rangeModel.LowerBound.firstValue + startDelta;
                            rangeModel.LowerBound.secondValue = rangeModel.LowerBound.secondValue + endDelta;
                            // After a handle drag the visible span is rescaled around the new
                            // selection, weighted from the side that was dragged.
                            if (globals.Visuelemsdatetime.IsHandleDragged(state.ydu.yel, GlobalContext)) {
                                ZoomRange(true, false, GlobalContext);
                            } else {
                                if (globals.Visuelemsdatetime.IsHandleDragged(state.ydu.yem, GlobalContext)) {
                                    ZoomRange(false, true, GlobalContext);
                                }
                            }
                            // All three drag states are cleared on release, whether or not a drag
                            // happened.
                            ResetDragFlags(state.ydu.yef, GlobalContext);
                            ResetDragFlags(state.ydu.yel, GlobalContext);
                            ResetDragFlags(state.ydu.yem, GlobalContext);
                            globals.Visuelembase.EndInputHandling(handled, (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)(object)visuEvent, Data, this, GlobalContext);
                        } else {
                            if (((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)(object)visuEvent).Source == globals.Cmpvisuhandler.EventKind.MouseMove) {
                                span = rangeModel.LowerBound.defaultEnd - rangeModel.LowerBound.defaultStart;
                                // While dragging, handle rectangles are ShortValue1 tall around
                                // the element's vertical middle, as in UpdateAxisRects.
                                middle = (short)(bounds.Y + bounds.Extra2 / 2);
                                topLeft.Y = (short)(middle - plotModel.ShortValue1 / 2);
                                bottomRight.Y = (short)(middle + plotModel.ShortValue1 / 2);
                                // While a handle is dragged, only the handle and the span
                                // rectangle follow the pointer. The time values change on release.
                                // The start handle stays between the axis start and ShortValue4 px
                                // before the window end.
                                if (globals.Visuelemsdatetime.IsHandleDragged(state.ydu.yel, GlobalContext)) {
                                    // Example: axis starting at 61, window end at 339 and
                                    // ShortValue4 50. A pointer at 40 gives 61, and one at 300
                                    // gives 289.
                                    pointerX = System.Math.Max(plotModel.ValueElement17.Items[(int)globals.Visuelembase.Constants2.CornerBottomLeft].X, state.kca.X);
                                    pointerX = System.Math.Min(pointerX, (short)(rangeModel.LowerBound.element1.Items[(int)globals.Visuelembase.Constants2.CornerBottomRight].X - plotModel.ShortValue4));
                                    topLeft.X = (short)(pointerX - plotModel.ShortValue2 / 2);
                                    bottomRight.X = (short)(pointerX + plotModel.ShortValue2 / 2);
                                    globals.Visuelembase.SetRectangleCorners(topLeft, bottomRight, state.ydu.yeo, GlobalContext);
                                    // The span rectangle yen runs from the pointer to the window
                                    // end, one pixel below the top and two above the bottom.
                                    topLeft.Y = (short)(bounds.Y + 1);
                                    bottomRight.Y = (short)(bounds.Y + bounds.Extra2 - 2);
                                    topLeft.X = pointerX;
                                    bottomRight.X = rangeModel.LowerBound.element1.Items[(int)globals.Visuelembase.Constants2.CornerBottomRight].X;
                                    globals.Visuelembase.SetRectangleCorners(topLeft, bottomRight, state.ydu.yen, GlobalContext);
                                } else {
                                    if (globals.Visuelemsdatetime.IsHandleDragged(state.ydu.yem, GlobalContext)) {
                                        // The end handle mirrors this: it stays between
                                        // ShortValue4 px after the window start and the axis end.
                                        pointerX = System.Math.Min(state.kca.X, plotModel.ValueElement17.Items[(int)globals.Visuelembase.Constants2.CornerBottomRight].X);
                                        pointerX = System.Math.Max(pointerX, (short)(rangeModel.LowerBound.element1.Items[(int)globals.Visuelembase.Constants2.CornerBottomLeft].X + plotModel.ShortValue4));
                                        topLeft.X = (short)(pointerX - plotModel.ShortValue2 / 2);
                                        bottomRight.X = (short)(pointerX + plotModel.ShortValue2 / 2);
                                        globals.Visuelembase.SetRectangleCorners(topLeft, bottomRight, state.ydu.yep, GlobalContext);
                                        topLeft.Y = (short)(bounds.Y + 1);
                                        bottomRight.Y = (short)(bounds.Y + bounds.Extra2 - 2);
                                        topLeft.X = rangeModel.LowerBound.element1.Items[(int)globals.Visuelembase.Constants2.CornerBottomLeft].X;
                                        bottomRight.X = pointerX;
                                        globals.Visuelembase.SetRectangleCorners(topLeft, bottomRight, state.ydu.yen, GlobalContext);
                                    } else {
                                        PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper moveShift = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper((short)0);
                                        // The window drag uses incremental deltas, so each move
                                        // shifts the time values at once, unlike the handles.
                                        bool moved = TryDragPointer(state.kca, state.ydu.yef, moveShift, GlobalContext);
                                        delta = moveShift.value;
                                        if (moved) {
                                            if (delta > 0) {
                                                // Moving the whole window keeps both ends inside the
                                                // axis. Both ends shift by the same time, so the
                                                // width does not change.
                                                delta = System.Math.Min(delta, (short)(plotModel.ValueElement17.Items[(int)globals.Visuelembase.Constants2.CornerTopRight].X - rangeModel.LowerBound.element1.Items[(int)globals.Visuelembase.Constants2.CornerTopRight].X));
                                            } else {
                                                if (delta < 0) {
                                                    delta = (short)(-System.Math.Min((short)(-delta), (short)(rangeModel.LowerBound.element1.Items[(int)globals.Visuelembase.Constants2.CornerTopLeft].X - plotModel.ValueElement17.Items[(int)globals.Visuelembase.Constants2.CornerTopLeft].X)));
                                                }
                                            }
                                            // Each move converts its own pixel delta to time, so
                                            // many small moves can add up to a slightly different
                                            // total than one large move.
                                            startDelta = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.LREAL_TO_LINT((double)(span * PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_LINT(delta)) / (double)plotModel.ShortValue3);
                                            endDelta = startDelta;
                                            rangeModel.LowerBound.firstValue = rangeModel.LowerBound.firstValue + startDelta;
                                            rangeModel.LowerBound.secondValue = rangeModel.LowerBound.secondValue + endDelta;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                return handled;
            }
        }
        public virtual void EndDraw(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
        }
        public virtual void DrawAxisLine(PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.IPlotAxisScale scale, PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector origin, PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector size, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            origin = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector)origin.__getDeepCopy(GlobalContext);
            size = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector)size.__getDeepCopy(GlobalContext);
            int count = 0;
            // Uses the division count with kind 0 and pointCount as the level.
            count = scale.GetDivisionCount(GlobalContext);
            DrawTicks(count, 0, pointCount, scale, origin, size, GlobalContext);
        }
        public virtual void SetEnabled(bool enabled, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            // HandleInput reads allowScroll only when a handle is released.
            allowScroll = enabled;
        }
        public virtual long GetTimestamp(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            long result = 0L;
            // Returns the lower outer limit, rangeStart.
            result = rangeModel.LowerBound.rangeStart;
            return result;
        }
    }
}
