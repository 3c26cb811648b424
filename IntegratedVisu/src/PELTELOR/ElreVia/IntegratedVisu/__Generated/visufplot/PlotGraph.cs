/*
 * Holds the state of one plot axis element and draws it. SetScaleRange (usually called through
 * SetMinMax) turns a numeric range into major and minor tick values. Those values are mapped to
 * pixel positions inside DataArea, and DrawPlot paints the ticks, an axis line, a caption and
 * value labels through an IVisuPaintContext. OptionFlags picks the orientation: FlagBit0 places
 * the axis along the top of DataArea, and FlagBit13 places it along a vertical side. OptionFlags
 * also chooses which parts are drawn. Each DrawPlot pass, started by Paint or by BindContext in
 * measure-only mode, refills SampleBuffer with major-tick positions and SampleBufferAlt with
 * minor-tick positions, which ComputeValue later reads back in order. The same pass refreshes the
 * label extents that GetElementHandle reports.
 */
using System;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot
{
    /// <summary>
    /// All axis settings live in public fields. Methods that need the shared constants in
    /// f.Visufplot and f.Visuelembase cast the global context to __GlobalContext. The constructor
    /// resets every field through Reset and __init, so a new object already owns its pens, sample
    /// buffers, rectangles and font before any setter runs.
    /// </summary>
    public class PlotGraph: IVisuElementState, IVisuValueElement, IVisuElement
    {
        /// <summary>
        /// Each pen is held twice: the concrete PlotPen sits in the Data field, and the same object
        /// is seen through the IPen field that the drawing code calls. __init points both fields at
        /// one object. SecondaryPen draws the axis line and ticks, TertiaryPen colours label
        /// backgrounds or label text, and PrimaryPen supplies the frame colour and the text colour
        /// on filled labels.
        /// </summary>
        public PlotPen PrimaryPenData;
        public VisuInterfaceExtensions.FPlot.IPen PrimaryPen;
        public PlotPen SecondaryPenData;
        public VisuInterfaceExtensions.FPlot.IPen SecondaryPen;
        public PlotPen TertiaryPenData;
        public VisuInterfaceExtensions.FPlot.IPen TertiaryPen;
        /// <summary>
        /// Same pairing as the pens. FormatValueText calls FormatValue only through the interface
        /// field, so whatever object ValueFormatter names decides how tick values become text.
        /// </summary>
        public ValueFormatter ValueFormatterData;
        public IVisuTextFormatter ValueFormatter;
        /// <summary>
        /// Set together with CurrentStyle by SetStyle, and passed on by DrawPlot to DrawPlotGraphic
        /// when the frame is drawn.
        /// </summary>
        public short StyleIndex;
        public long Ticks;
        public GradientColor CurrentStyle;
        public short TickLengthOuter;
        public short TickLengthInner;
        /// <summary>
        /// The last range handed to SetMinMax. ResetState feeds these values back in to recompute
        /// the scale after the size of DataArea has changed.
        /// </summary>
        public double RangeStart;
        public double RangeEnd;
        /// <summary>
        /// SetScaleRange derives the fields from here down to ValueFactor. ScaleOrigin is the value
        /// at the start of the axis. StepSize is the value per position step: the range divided by
        /// the extent that SetMinMax passes, minus one. Offset is a pixel shift that every
        /// value-to-position mapping adds. ValueFactor scales tick values before they are turned
        /// into label text.
        /// </summary>
        public double ScaleOrigin;
        public double ScaleEnd;
        public double StepSize;
        public double FirstMajorTick;
        public double MajorStep;
        public double FirstMinorTick;
        public double MinorStep;
        public double ValueFactor;
        /// <summary>
        /// DrawPlot resets both values to 0 and then records the first and the latest major tick
        /// value it reached, multiplied by ValueFactor. GetElementHandle exposes them as CursorX
        /// and CursorY, and the end-label check compares ZeroLineEnd against the last minor value.
        /// </summary>
        public double ZeroLineStart;
        public double ZeroLineEnd;
        public double Offset;
        /// <summary>
        /// SetState keeps this at 2 or more, and Initialize sets it to 20. SetScaleRange multiplies
        /// StepSize by it before choosing the tick decade, so a larger gap gives coarser ticks.
        /// </summary>
        public double MinLabelGap;
        /// <summary>
        /// The widest label text that DrawPlot measured while FlagBit3 was set. On a vertical axis
        /// the label padding is added at the end of the pass. GetElementHandle reports it rounded,
        /// as SampleCount.
        /// </summary>
        public float MaxLabelWidth;
        /// <summary>
        /// Pixel positions of major ticks (SampleBuffer) and minor ticks (SampleBufferAlt). Each is
        /// filled by AddSample up to MaxSamples entries, and the count is set back to 0 at the
        /// start of each axis branch in DrawPlot. ReadIndex is one read cursor shared by
        /// ComputeValue for both buffers.
        /// </summary>
        public float[] SampleBuffer;
        public short SampleCount;
        public float[] SampleBufferAlt;
        public short SampleCountAlt;
        public short ReadIndex;
        /// <summary>
        /// The caption text, its alignment code and its number, as set by SetText. DrawPlot draws
        /// the caption inside ClipArea only when the text is not empty. A CaptionNumber of -1 means
        /// no number is passed to the text drawer.
        /// </summary>
        public __Predefined.__IecString Caption;
        public short CaptionAlignment;
        public int CaptionNumber;
        public bool ShowLabels;
        public bool IsVisible;
        /// <summary>
        /// The label rotation in degrees. Any nonzero value switches DrawPlot and DrawLabel to the
        /// rotated label layout, which computes corner points and tracks the extents below.
        /// </summary>
        public float RotationAngle;
        public bool RotateLabels;
        /// <summary>
        /// When not empty, FormatValueText uses Title with the formatted number to look up dynamic
        /// text for each label. GetStringValue returns a copy of it.
        /// </summary>
        public __Predefined.__IecString Title;
        /// <summary>
        /// Label extents from the latest DrawPlot pass. DrawPlot sets them to UnsetSentinel first.
        /// When the labels are rotated, it sets the widths and maxima to 0 and the minima to 32767
        /// instead, so that DrawLabel can grow them from the rotated corner points.
        /// </summary>
        public short MaxTextWidth;
        public short MaxTextHeight;
        public short MinBoundY;
        public short MaxBoundY;
        public short MinBoundX;
        public short MaxBoundX;
        /// <summary>
        /// A caller-supplied table of label titles with precomputed widths. FormatValueText
        /// searches the first LegendCount entries for the formatted text and uses the Index of the
        /// matching entry as the width, instead of measuring.
        /// </summary>
        public PlotLabel[] Legend;
        public short LegendCount;
        /// <summary>
        /// A code that UsesCustomStep checks against a fixed set. When it matches, SetScaleRange
        /// takes the tick steps from CustomStep, and DrawPlot starts major ticks at ScaleOrigin.
        /// </summary>
        public short PlotType;
        public bool CompactLayout;
        public double CustomStep;
        /// <summary>
        /// Set by SetLocked. On the horizontal axis, a true value stops every major label except
        /// the last one from being drawn. The vertical branch ignores it.
        /// </summary>
        public bool SuppressOverlap;
        /// <summary>
        /// The upper bound for both sample counts. It must not exceed the length of the buffers
        /// (200 from __init), because AddSample writes at index SampleCount without any further
        /// check.
        /// </summary>
        public short MaxSamples;
        /// <summary>
        /// Time-unit sizes in nanoseconds, set in __init. ChooseTimeStep compares a span against
        /// multiples of them and returns one of them, or a multiple, as the step.
        /// </summary>
        public long MillisecondNanos;
        public long MicrosecondNanos;
        public long SecondNanos;
        public long MinuteNanos;
        public long HourNanos;
        public long DayNanos;
        public long WeekNanos;
        public long MonthNanos;
        public long YearNanos;
        /// <summary>
        /// ClipArea is the whole element rectangle. It holds the caption and the frame, bounds
        /// label clamping and the continuation loops, and holds the room left for the origin label.
        /// DataArea is the inner rectangle in which ticks are placed and value positions are
        /// mapped. SetHandler moves both together.
        /// </summary>
        public cmpvisuhandler.VisuRectangle ClipArea;
        public cmpvisuhandler.VisuRectangle DataArea;
        /// <summary>
        /// Bit options, kept within 32 bits. SetTimestamp only adds bits, while __init and
        /// Initialize set the value back to 0. DrawPlot works on a masked copy so that the rotated
        /// layout can change bits for one pass.
        /// </summary>
        public long OptionFlags;
        /// <summary>
        /// The font for label text. MeasureTextWidth passes its face name, height and style to the
        /// measurer, and GetState derives label heights from its Height.
        /// </summary>
        public visuelembase.FontSettings LabelStyle;
        /// <summary>
        /// The two flags given to Reset are not read by it. The call simply runs __init, so every
        /// field holds its default when the constructor returns.
        /// </summary>
        public PlotGraph(ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext f = (__GlobalContext)GlobalContext;
            Reset(false, false, GlobalContext);
        }

        /// <summary>
        /// Sets every field to its default and creates fresh nested objects. Reset and the
        /// constructor run it, so anything a caller stored earlier, including pens and buffers, is
        /// replaced.
        /// </summary>
        public virtual void __init(ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext f = (__GlobalContext)GlobalContext;
            PrimaryPenData = new PlotPen(GlobalContext);
            // The interface field is pointed at the same PlotPen just created, so configuring
            // either name affects one pen.
            PrimaryPen = PrimaryPenData;
            SecondaryPenData = new PlotPen(GlobalContext);
            SecondaryPen = SecondaryPenData;
            TertiaryPenData = new PlotPen(GlobalContext);
            TertiaryPen = TertiaryPenData;
            ValueFormatterData = new ValueFormatter(GlobalContext);
            ValueFormatter = ValueFormatterData;
            StyleIndex = (short)(1);
            Ticks = (long)(0L);
            CurrentStyle = new GradientColor(GlobalContext);
            TickLengthOuter = (short)(0);
            TickLengthInner = (short)(0);
            RangeStart = (double)(0.0);
            RangeEnd = (double)(0.0);
            ScaleOrigin = (double)(0.0);
            ScaleEnd = (double)(0.0);
            StepSize = (double)(0.0);
            FirstMajorTick = (double)(0.0);
            MajorStep = (double)(0.0);
            FirstMinorTick = (double)(0.0);
            MinorStep = (double)(0.0);
            ValueFactor = (double)(0.0);
            ZeroLineStart = (double)(0.0);
            ZeroLineEnd = (double)(0.0);
            Offset = (double)(0.0);
            MinLabelGap = (double)(0.0);
            MaxLabelWidth = (float)(float)(0.0);
            PlotGraph _t = this;
            // Each buffer gets a single dimension of 200 through __CREATE_12. MaxSamples is set to
            // the same 200 further down, which keeps AddSample inside the array.
            int[] _d = new int[1];
            _d[0] = 200;
            _t.SampleBuffer = __Predefined.__ArrayCopy.__CREATE_12(_d, GlobalContext);
            SampleCount = (short)(0);
            PlotGraph _t2 = this;
            int[] _d2 = new int[1];
            _d2[0] = 200;
            _t2.SampleBufferAlt = __Predefined.__ArrayCopy.__CREATE_12(_d2, GlobalContext);
            SampleCountAlt = (short)(0);
            ReadIndex = (short)(0);
            Caption = new __Predefined.__IecString();
            CaptionAlignment = (short)(0);
            CaptionNumber = 0;
            ShowLabels = (bool)(false);
            IsVisible = (bool)(false);
            RotationAngle = (float)(float)(0.0);
            RotateLabels = (bool)(false);
            Title = new __Predefined.__IecString(300);
            MaxTextWidth = (short)(0);
            MaxTextHeight = (short)(0);
            MinBoundY = (short)(0);
            MaxBoundY = (short)(0);
            MinBoundX = (short)(0);
            MaxBoundX = (short)(0);
            Legend = null;
            LegendCount = (short)(0);
            // The default type 29 is not among the codes UsesCustomStep accepts, so a new element
            // uses the computed decade steps.
            PlotType = (short)(29);
            CompactLayout = (bool)(false);
            CustomStep = (double)(0.0);
            SuppressOverlap = (bool)(false);
            MaxSamples = (short)(200);
            // These values form the ladder that ChooseTimeStep walks. Each is the size of its unit
            // in nanoseconds as used there, for example SecondNanos is 1000000000.
            MillisecondNanos = (long)(1000L);
            MicrosecondNanos = (long)(1000000L);
            SecondNanos = (long)(1000000000L);
            MinuteNanos = (long)(60000000000L);
            HourNanos = (long)(3600000000000L);
            DayNanos = (long)(86400000000000L);
            WeekNanos = (long)(604800000000000L);
            MonthNanos = (long)(2592000000000000L);
            YearNanos = (long)(31536000000000000L);
            ClipArea = new cmpvisuhandler.VisuRectangle(GlobalContext);
            DataArea = new cmpvisuhandler.VisuRectangle(GlobalContext);
            OptionFlags = (long)(0L);
            LabelStyle = new visuelembase.FontSettings(GlobalContext);
        }

        /// <summary>
        /// The new instance is already fully initialised by its constructor. __MOVE then overwrites
        /// its fields from this object.
        /// </summary>
        public virtual object __getDeepCopy(ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext f = (__GlobalContext)GlobalContext;
            PlotGraph returnVal = new PlotGraph(GlobalContext);
            returnVal.__MOVE(this, GlobalContext);
            return returnVal;
        }

        /// <summary>
        /// Copies another PlotGraph into this one. Nested objects (pen data, formatter data, style,
        /// rectangles, font) receive deep copies, and strings are moved through their own __MOVE.
        /// The interface pen and formatter fields take the source's references rather than the new
        /// copies, so after a copy they no longer name the same objects as the Data fields. Legend
        /// is shared with the source.
        /// </summary>
        public virtual void __MOVE(object obj, ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PlotGraph _casted = (PlotGraph)obj;
            PrimaryPenData = (PlotPen)_casted.PrimaryPenData.__getDeepCopy(GlobalContext);
            PrimaryPen = _casted.PrimaryPen;
            SecondaryPenData = (PlotPen)_casted.SecondaryPenData.__getDeepCopy(GlobalContext);
            SecondaryPen = _casted.SecondaryPen;
            TertiaryPenData = (PlotPen)_casted.TertiaryPenData.__getDeepCopy(GlobalContext);
            TertiaryPen = _casted.TertiaryPen;
            ValueFormatterData = (ValueFormatter)_casted.ValueFormatterData.__getDeepCopy(GlobalContext);
            ValueFormatter = _casted.ValueFormatter;
            StyleIndex = (short)_casted.StyleIndex;
            Ticks = (long)_casted.Ticks;
            CurrentStyle = (GradientColor)_casted.CurrentStyle.__getDeepCopy(GlobalContext);
            TickLengthOuter = (short)_casted.TickLengthOuter;
            TickLengthInner = (short)_casted.TickLengthInner;
            RangeStart = (double)_casted.RangeStart;
            RangeEnd = (double)_casted.RangeEnd;
            ScaleOrigin = (double)_casted.ScaleOrigin;
            ScaleEnd = (double)_casted.ScaleEnd;
            StepSize = (double)_casted.StepSize;
            FirstMajorTick = (double)_casted.FirstMajorTick;
            MajorStep = (double)_casted.MajorStep;
            FirstMinorTick = (double)_casted.FirstMinorTick;
            MinorStep = (double)_casted.MinorStep;
            ValueFactor = (double)_casted.ValueFactor;
            ZeroLineStart = (double)_casted.ZeroLineStart;
            ZeroLineEnd = (double)_casted.ZeroLineEnd;
            Offset = (double)_casted.Offset;
            MinLabelGap = (double)_casted.MinLabelGap;
            MaxLabelWidth = (float)_casted.MaxLabelWidth;
            __Predefined.__ArrayCopy.__MOVE(_casted.SampleBuffer, SampleBuffer, GlobalContext);
            SampleCount = (short)_casted.SampleCount;
            __Predefined.__ArrayCopy.__MOVE(_casted.SampleBufferAlt, SampleBufferAlt, GlobalContext);
            SampleCountAlt = (short)_casted.SampleCountAlt;
            ReadIndex = (short)_casted.ReadIndex;
            Caption.__MOVE(_casted.Caption);
            CaptionAlignment = (short)_casted.CaptionAlignment;
            CaptionNumber = (int)_casted.CaptionNumber;
            ShowLabels = (bool)_casted.ShowLabels;
            IsVisible = (bool)_casted.IsVisible;
            RotationAngle = (float)_casted.RotationAngle;
            RotateLabels = (bool)_casted.RotateLabels;
            Title.__MOVE(_casted.Title);
            MaxTextWidth = (short)_casted.MaxTextWidth;
            MaxTextHeight = (short)_casted.MaxTextHeight;
            MinBoundY = (short)_casted.MinBoundY;
            MaxBoundY = (short)_casted.MaxBoundY;
            MinBoundX = (short)_casted.MinBoundX;
            MaxBoundX = (short)_casted.MaxBoundX;
            Legend = _casted.Legend;
            LegendCount = (short)_casted.LegendCount;
            PlotType = (short)_casted.PlotType;
            CompactLayout = (bool)_casted.CompactLayout;
            CustomStep = (double)_casted.CustomStep;
            SuppressOverlap = (bool)_casted.SuppressOverlap;
            MaxSamples = (short)_casted.MaxSamples;
            MillisecondNanos = (long)_casted.MillisecondNanos;
            MicrosecondNanos = (long)_casted.MicrosecondNanos;
            SecondNanos = (long)_casted.SecondNanos;
            MinuteNanos = (long)_casted.MinuteNanos;
            HourNanos = (long)_casted.HourNanos;
            DayNanos = (long)_casted.DayNanos;
            WeekNanos = (long)_casted.WeekNanos;
            MonthNanos = (long)_casted.MonthNanos;
            YearNanos = (long)_casted.YearNanos;
            ClipArea = (cmpvisuhandler.VisuRectangle)_casted.ClipArea.__getDeepCopy(GlobalContext);
            DataArea = (cmpvisuhandler.VisuRectangle)_casted.DataArea.__getDeepCopy(GlobalContext);
            OptionFlags = (long)_casted.OptionFlags;
            LabelStyle = (visuelembase.FontSettings)_casted.LabelStyle.__getDeepCopy(GlobalContext);
        }

        /// <summary>
        /// Both flags go unused. The method re-runs __init, discarding every setting, and returns
        /// false.
        /// </summary>
        public virtual bool Reset(bool dtl, bool baj, ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool returnVal = false;
            this.__init(GlobalContext);
            return returnVal;
        }

        /// <summary>
        /// Sets RotateLabels and returns false. DrawLabel reads the flag to add a half-width
        /// correction to rotated labels, and IsValid returns it.
        /// </summary>
        public virtual bool TrySetFlag(bool value, ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool returnVal = false;
            RotateLabels = (bool)value;
            return returnVal;
        }

        /// <summary>
        /// Id 0 replaces ClipArea and id 1 replaces DataArea, each with a copy of the given
        /// rectangle. Any other id changes nothing. Unlike SetHandler, replacing ClipArea here
        /// leaves DataArea where it is.
        /// </summary>
        public virtual void SetEventHandler(short id, cmpvisuhandler.VisuRectangle rect, ConvertedIECCode.IGlobalContext GlobalContext)
        {
            rect = (cmpvisuhandler.VisuRectangle)rect.__getDeepCopy(GlobalContext);
            if ((int)id == 0)
            {
                ClipArea = (cmpvisuhandler.VisuRectangle)rect.__getDeepCopy(GlobalContext);
            }
            else
            {
                if ((int)id == 1)
                {
                    DataArea = (cmpvisuhandler.VisuRectangle)rect.__getDeepCopy(GlobalContext);
                }
                else
                {

                }

            }
;
        }

        /// <summary>
        /// Returns a copy of ClipArea for id 0 or of DataArea for id 1, so the caller cannot change
        /// the stored rectangle through the result. Any other id yields a newly constructed
        /// rectangle.
        /// </summary>
        public virtual cmpvisuhandler.VisuRectangle GetEventHandler(short id, ConvertedIECCode.IGlobalContext GlobalContext)
        {
            cmpvisuhandler.VisuRectangle returnVal = new cmpvisuhandler.VisuRectangle(GlobalContext);
            if ((int)id == 0)
            {
                returnVal = (cmpvisuhandler.VisuRectangle)ClipArea.__getDeepCopy(GlobalContext);
            }
            else
            {
                if ((int)id == 1)
                {
                    returnVal = (cmpvisuhandler.VisuRectangle)DataArea.__getDeepCopy(GlobalContext);
                }
                else
                {

                }

            }
;
            return returnVal;
        }

        /// <summary>
        /// Loads the derived scale and label extents from a viewport, using the exact field pairing
        /// that GetElementHandle writes, so a handle taken from one element can be applied to
        /// another.
        /// </summary>
        public virtual void SetElementHandle(PlotViewport viewport, ConvertedIECCode.IGlobalContext GlobalContext)
        {
            viewport = (PlotViewport)viewport.__getDeepCopy(GlobalContext);
            ScaleOrigin = (double)viewport.MinX;
            ScaleEnd = (double)viewport.MinY;
            StepSize = (double)viewport.MaxX;
            FirstMajorTick = (double)viewport.MaxY;
            MajorStep = (double)viewport.ScaleX;
            FirstMinorTick = (double)viewport.ScaleY;
            MinorStep = (double)viewport.OffsetX;
            ValueFactor = (double)viewport.OffsetY;
            ZeroLineStart = (double)viewport.CursorX;
            ZeroLineEnd = (double)viewport.CursorY;
            // SampleCount from the viewport lands in MaxLabelWidth, matching the rounding in
            // GetElementHandle.
            MaxLabelWidth = (float)(float)(float)viewport.SampleCount;
            MaxTextWidth = (short)viewport.SelectedIndex;
            MaxTextHeight = (short)viewport.GridStep;
            MinBoundY = (short)viewport.LineWidth;
            MaxBoundY = (short)viewport.ViewFlags;
            MinBoundX = (short)viewport.ViewMode;
            MaxBoundX = (short)viewport.Priority;
            // ScaleValue, GetValue and the tick loops in DrawPlot divide by StepSize or multiply
            // by it, so a zero step from the viewport is replaced with 1.
            if ((double)StepSize == (double)0.0)
            {
                StepSize = (double)1.0;
            }

        }

        /// <summary>
        /// Places one value label. It builds a rectangle from the position and size, rotates its
        /// corners when RotationAngle is nonzero, grows the label extents, and then, unless only
        /// measuring, fills the background and draws the text if ShouldEmitLabel accepts the label.
        /// DrawPlot calls it for the origin label, for major tick labels and for the end label.
        /// </summary>
        public virtual void DrawLabel(IVisuPaintContext paintContext, char[] text, bool isWide, PlotVector position, short width, short height, bool filled, bool direct, bool measureOnly, cmpvisuhandler.VisuPoint lastLabel, ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext f = (__GlobalContext)GlobalContext;
            position = (PlotVector)position.__getDeepCopy(GlobalContext);
            visuelembase.ChildSlots region = new visuelembase.ChildSlots(GlobalContext);
            VisuStructRect fillRect = new VisuStructRect(GlobalContext);
            cmpvisuhandler.VisuPoint topLeft = new cmpvisuhandler.VisuPoint(GlobalContext);
            cmpvisuhandler.VisuPoint bottomRight = new cmpvisuhandler.VisuPoint(GlobalContext);
            visuelembase.FontSettings font = new visuelembase.FontSettings(GlobalContext);
            visuelembase.VisualElement element = null;
            VisuInterfaceExtensions.FPlot.IDrawContext drawContext = null;
            PlotBrush brush = new PlotBrush(GlobalContext);
            PointSeries points = new PointSeries(GlobalContext);
            long textFlags = (long)0L;
            short centerX = (short)0;
            short centerY = (short)0;
            float halfWidth = (float)(float)0.0;
            short anchorIndex = (short)0;
            short edgeIndex = (short)0;
            float angle = (float)(float)0.0;
            short offsetX = (short)0;
            short offsetY = (short)0;
            short index = (short)0;
            short minX = (short)0;
            short maxX = (short)0;
            short minY = (short)0;
            short maxY = (short)0;
            visuelembase.ElementLook look = new visuelembase.ElementLook(GlobalContext);
            visuelembase.FilledColorScheme colors = new visuelembase.FilledColorScheme(GlobalContext);
            long wideFlag = (long)0L;
            short margin = (short)5;
            // A null text draws nothing and leaves the extents unchanged.
            if (text != f.Visuelembase.Constants2.NullObject)
            {
                // In compact layout, the value 1 is OR-ed into every text flag set built below.
                if (CompactLayout)
                {
                    wideFlag = (long)(long)__Predefined.__ConversionFunctions.INT_TO_DWORD((short)1) & (long)4294967295;
                }
                // The base text flags carry only the compact bit. The branches below switch to the
                // set that also holds 2 when the label is rotated or sits at a particular side.
                textFlags = (long)(long)((long)(__Predefined.__ConversionFunctions.INT_TO_DWORD((short)0) | (long)__Predefined.__ConversionFunctions.INT_TO_DWORD((short)0) | (long)wideFlag)) & (long)4294967295;
                topLeft.X = (short)(short)__Predefined.__ConversionFunctions.REAL_TO_INT((float)((float)position.X));
                topLeft.Y = (short)(short)__Predefined.__ConversionFunctions.REAL_TO_INT((float)((float)position.Y));
                // The rectangle spans the padded width and one pixel more than the label height.
                bottomRight.X = (short)((short)(topLeft.X + width));
                bottomRight.Y = (short)((short)(topLeft.Y + height + 1));
                // With compact layout on a FlagBit0 axis, the rectangle is made three
                // label-heights tall. On other axes with rotation, it is moved down by height/2 -
                // 5, so a height of 16 moves it down by 3 pixels.
                if (CompactLayout)
                {
                    if ((OptionFlags & f.Visufplot.PlotConstants.FlagBit0) != 0L)
                    {
                        bottomRight.Y = (short)((short)(bottomRight.Y + height * 2));
                    }
                    else if (!((double)RotationAngle == 0.0) && (OptionFlags & f.Visufplot.PlotConstants.FlagBit0) == 0L)
                    {
                        topLeft.Y = (short)((short)(topLeft.Y + __Predefined.__ConversionFunctions.INT_TO_INT((short)(height / 2)) - margin));
                        bottomRight.Y = (short)((short)(bottomRight.Y + __Predefined.__ConversionFunctions.INT_TO_INT((short)(height / 2)) - margin));
                    }
                }
                // Turns the two corners into the four-point region used for rotation and drawing.
                f.Visuelembase.SetRectangleCorners(topLeft, bottomRight, region, GlobalContext);
                if ((double)RotationAngle != 0.0)
                {
                    angle = (float)(float)RotationAngle;
                    if (angle > 360f || angle < -360f)
                    {
                        angle = (float)(RotationAngle / 360f);
                        angle = (float)(RotationAngle - angle * 360f);
                    }
                    if ((double)angle != 0.0)
                    {
                        // Negative angles are mapped into 0..360, so -30 becomes 330. The quadrant
                        // tests below rely on this range.
                        if ((double)angle < 0.0)
                        {
                            angle = (float)(360f + angle);
                        }
                        // The corner points come from the unrotated region. halfWidth is half the
                        // distance between point 0 and point 1, which the RotateLabels correction
                        // scales later.
                        points.LoadScaledPoints(region, GlobalContext);
                        halfWidth = (float)(float)((points.Points[(int)1].X - points.Points[(int)0].X) / (float)2.0);
                        // The quadrant picks an anchor corner and an edge corner: 0 and 1 below 90
                        // degrees, 3 and 0 below 180, 2 and 3 below 270, and 1 and 2 otherwise.
                        // FlagBit16 swaps the edge corner for the one opposite it (3, 2, 1 and 0
                        // in the same order), since the label then sits on the other side of its
                        // anchor.
                        if ((double)angle < 90.0)
                        {
                            anchorIndex = (short)0;
                            edgeIndex = (short)1;
                            if ((OptionFlags & f.Visufplot.PlotConstants.FlagBit16) != 0L)
                            {
                                edgeIndex = (short)3;
                            }
                        }
                        else if ((double)angle < 180.0)
                        {
                            anchorIndex = (short)3;
                            edgeIndex = (short)0;
                            if ((OptionFlags & f.Visufplot.PlotConstants.FlagBit16) != 0L)
                            {
                                edgeIndex = (short)2;
                            }
                        }
                        else if ((double)angle < 270.0)
                        {
                            anchorIndex = (short)2;
                            edgeIndex = (short)3;
                            if ((OptionFlags & f.Visufplot.PlotConstants.FlagBit16) != 0L)
                            {
                                edgeIndex = (short)1;
                            }
                        }
                        else
                        {
                            anchorIndex = (short)1;
                            edgeIndex = (short)2;
                            if ((OptionFlags & f.Visufplot.PlotConstants.FlagBit16) != 0L)
                            {
                                edgeIndex = (short)0;
                            }
                        }
                        // The centre passed to BlendToPoint is the middle of the rectangle, moved
                        // one pixel left, and moved one pixel up on a FlagBit0 axis or one pixel
                        // down otherwise.
                        centerX = (short)((short)(topLeft.X + width / 2 - 1));
                        centerY = (short)((short)(topLeft.Y + height / 2));
                        if ((OptionFlags & f.Visufplot.PlotConstants.FlagBit0) != 0L)
                        {
                            --centerY;
                        }
                        else
                        {
                            ++centerY;
                        }
                        points.BlendToPoint(centerX, centerY, (float)angle, GlobalContext);
                        // On a FlagBit0 axis, the vertical shift brings the anchor corner back to
                        // position.Y, so rotated labels hang from the line where the ticks end.
                        // With RotateLabels, and at any angle other than 180, the horizontal shift
                        // is halfWidth times the sine of (90 - angle), taken through
                        // RadiansToDegrees, and its sign flips above 180 degrees.
                        if ((OptionFlags & f.Visufplot.PlotConstants.FlagBit0) != 0L)
                        {
                            offsetX = (short)0;
                            offsetY = (short)__Predefined.__ConversionFunctions.REAL_TO_INT((float)(position.Y - points.Points[(int)anchorIndex].Y));
                            if (RotateLabels && (double)angle != 180.0)
                            {
                                halfWidth = (float)(halfWidth * (float)Math.Sin((90.0 - angle) / f.Visufplot.PlotConstants.RadiansToDegrees));
                                offsetX = (short)__Predefined.__ConversionFunctions.REAL_TO_INT((float)halfWidth);
                                if ((double)angle > 180.0)
                                {
                                    offsetX = (short)(short)(offsetX * (short)-1);
                                }
                            }
                            // Above 180 degrees on a horizontal axis, the text flag set including
                            // 2 is used.
                            if ((double)angle > 180.0)
                            {
                                textFlags = (long)(long)((long)(__Predefined.__ConversionFunctions.INT_TO_DWORD((short)2) | (long)__Predefined.__ConversionFunctions.INT_TO_DWORD((short)0) | (long)wideFlag)) & (long)4294967295;
                            }
                        }
                        else
                        {
                            // On other axes with FlagBit16, the edge corner is moved onto
                            // position.X, and angles strictly between 90 and 270 use the flag set
                            // including 2. Without FlagBit16, the edge corner is moved onto
                            // position.X + width. For example, X 100, width 40 and an edge corner
                            // at 120 give an offset of 20. Angles below 90 or above 270 then use
                            // the flag set including 2.
                            if ((OptionFlags & f.Visufplot.PlotConstants.FlagBit16) != 0L)
                            {
                                offsetX = (short)__Predefined.__ConversionFunctions.REAL_TO_INT((float)(position.X - points.Points[(int)edgeIndex].X));
                                if ((double)angle > 90.0 && (double)angle < 270.0)
                                {
                                    textFlags = (long)(long)((long)(__Predefined.__ConversionFunctions.INT_TO_DWORD((short)2) | (long)__Predefined.__ConversionFunctions.INT_TO_DWORD((short)0) | (long)wideFlag)) & (long)4294967295;
                                }
                            }
                            else
                            {
                                offsetX = (short)((short)((short)__Predefined.__ConversionFunctions.REAL_TO_INT((float)((float)position.X)) + width));
                                offsetX = (short)((short)(offsetX - __Predefined.__ConversionFunctions.REAL_TO_INT((float)((float)points.Points[(int)edgeIndex].X))));
                                if ((double)angle < 90.0 || (double)angle > 270.0)
                                {
                                    textFlags = (long)(long)((long)(__Predefined.__ConversionFunctions.INT_TO_DWORD((short)2) | (long)__Predefined.__ConversionFunctions.INT_TO_DWORD((short)0) | (long)wideFlag)) & (long)4294967295;
                                }
                            }
                            offsetY = (short)0;
                            // With RotateLabels, and at angles other than 90 and 270, the vertical
                            // shift is halfWidth times the sine of the angle. Its sign is negated
                            // below 90 or above 270, and negated again when FlagBit16 is set.
                            if (RotateLabels && (double)angle != 90.0 && (double)angle != 270.0)
                            {
                                halfWidth = (float)(halfWidth * (float)Math.Sin((double)(angle / f.Visufplot.PlotConstants.RadiansToDegrees)));
                                offsetY = (short)__Predefined.__ConversionFunctions.REAL_TO_INT((float)halfWidth);
                                if ((double)angle < 90.0 || (double)angle > 270.0)
                                {
                                    offsetY = (short)(short)(offsetY * (short)-1);
                                }
                                if ((OptionFlags & f.Visufplot.PlotConstants.FlagBit16) != 0L)
                                {
                                    offsetY = (short)(short)(offsetY * (short)-1);
                                }
                            }
                        }
                        // Shifts the rotated corners and turns them back into the region that is
                        // filled and drawn. The biy flag is always added for rotated text.
                        points.OffsetPoints(offsetX, offsetY, GlobalContext);
                        region = points.ToScaledPoints(GlobalContext);
                        textFlags = (long)(textFlags | (long)f.Visuelembase.Constants2.biy) & (long)4294967295;
                        // The four rotated corners give this label's bounding box, and they also
                        // widen the pass-wide MinBoundX, MaxBoundX, MinBoundY and MaxBoundY. For
                        // example, corner x values 10, 40, 50 and 20 give a box width of 40.
                        minX = (short)32767;
                        minY = (short)32767;
                        maxX = (short)0;
                        maxY = (short)0;
                        index = (short)0;
                        while (!((int)index > 3))
                        {
                            if ((int)region.Items[(int)index].X < (int)minX)
                            {
                                minX = (short)region.Items[(int)index].X;
                            }
                            if ((int)region.Items[(int)index].X > (int)maxX)
                            {
                                maxX = (short)region.Items[(int)index].X;
                            }
                            if ((int)region.Items[(int)index].Y < (int)minY)
                            {
                                minY = (short)region.Items[(int)index].Y;
                            }
                            if ((int)region.Items[(int)index].Y > (int)maxY)
                            {
                                maxY = (short)region.Items[(int)index].Y;
                            }
                            if ((int)region.Items[(int)index].X < (int)MinBoundX)
                            {
                                MinBoundX = (short)region.Items[(int)index].X;
                            }
                            if ((int)region.Items[(int)index].X > (int)MaxBoundX)
                            {
                                MaxBoundX = (short)region.Items[(int)index].X;
                            }
                            if ((int)region.Items[(int)index].Y < (int)MinBoundY)
                            {
                                MinBoundY = (short)region.Items[(int)index].Y;
                            }
                            if ((int)region.Items[(int)index].Y > (int)MaxBoundY)
                            {
                                MaxBoundY = (short)region.Items[(int)index].Y;
                            }
                            ++index;
                        }
                        // MaxTextWidth and MaxTextHeight only ever grow within a pass, so they end
                        // up holding the largest rotated label box.
                        if ((int)maxX - (int)minX > (int)MaxTextWidth)
                        {
                            MaxTextWidth = (short)((int)maxX - (int)minX);
                        }
                        if ((int)maxY - (int)minY > (int)MaxTextHeight)
                        {
                            MaxTextHeight = (short)((int)maxY - (int)minY);
                        }
                    }
                }
                // Compact, rotated labels on a FlagBit0 axis report two thirds of the tallest
                // height, so 30 becomes 20.
                if (CompactLayout && !((double)RotationAngle == 0.0) && !((OptionFlags & f.Visufplot.PlotConstants.FlagBit0) == 0L))
                {
                    MaxTextHeight = (short)__Predefined.__ConversionFunctions.LREAL_TO_INT((double)MaxTextHeight / 1.5);
                }
                // Unrotated wide text on an axis with neither FlagBit0 nor FlagBit16 uses the flag
                // set including 2.
                if ((double)RotationAngle == 0.0 && isWide)
                {
                    if ((OptionFlags & f.Visufplot.PlotConstants.FlagBit0) == 0L)
                    {
                        if ((OptionFlags & f.Visufplot.PlotConstants.FlagBit16) == 0L)
                        {
                            textFlags = (long)(long)((long)(__Predefined.__ConversionFunctions.INT_TO_DWORD((short)2) | (long)__Predefined.__ConversionFunctions.INT_TO_DWORD((short)0) | (long)wideFlag)) & (long)4294967295;
                        }
                    }
                }
                // In measure-only mode the method ends here, after the extents are updated, so
                // BindContext can size labels without drawing.
                if (!measureOnly)
                {
                    font = (visuelembase.FontSettings)LabelStyle.__getDeepCopy(GlobalContext);
                    element = paintContext.GetPen(GlobalContext);
                    if ((object)element != f.Visuelembase.Constants2.NullObject)
                    {
                        // Filled labels get a background in the TertiaryPen colour and text in the
                        // PrimaryPen colour. Unfilled labels draw only their text, in the
                        // TertiaryPen colour. DrawPlot passes ShowLabels as this flag.
                        if (filled)
                        {
                            brush.SetColor((long)TertiaryPen.GetColor((ConvertedIECCode.IGlobalContext)GlobalContext), GlobalContext);
                            if ((double)angle == 0.0)
                            {
                                fillRect.topLeft.X = (float)(float)position.X;
                                fillRect.topLeft.Y = (float)(float)position.Y;
                                // For FillRect, bottomRight carries the width and height of the
                                // label, not a second corner.
                                fillRect.bottomRight.X = width;
                                fillRect.bottomRight.Y = height;
                                drawContext = paintContext.GetDrawContext(GlobalContext);
                                drawContext.FillRect((VisuInterfaceExtensions.FPlot.IBrush)brush, (VisuInterfaceExtensions.FPlot.IVisuStructRect)fillRect, (ConvertedIECCode.IGlobalContext)GlobalContext);
                            }
                            else
                            {
                                // A rotated background is drawn over the rotated region, with both
                                // scheme colours set to the brush colour.
                                colors.SecondaryColor = (long)(long)brush.GetColor(GlobalContext) & (long)4294967295;
                                colors.PrimaryColor = (long)(long)colors.SecondaryColor & (long)4294967295;
                                look.ValueA = (long)0L;
                                look.ValueB = (long)0L;
                                element.DrawRegionEdges(region, (short)0, look, colors, (bool)direct, paintContext.GetSurface(GlobalContext), paintContext.GetBrush(GlobalContext), GlobalContext);
                            }
                            font.Color = (long)(long)(PrimaryPen.GetColor((ConvertedIECCode.IGlobalContext)GlobalContext)) & (long)4294967295;
                        }
                        else
                        {
                            font.Color = (long)(long)(TertiaryPen.GetColor((ConvertedIECCode.IGlobalContext)GlobalContext)) & (long)4294967295;
                        }
                        // ShouldEmitLabel compares the bottom-right corner with the previous
                        // accepted label and may record this corner. It receives the lastLabel
                        // point that DrawPlot created with X = -1.
                        cmpvisuhandler.VisuPoint previous = lastLabel;
                        bool emit = ShouldEmitLabel(bottomRight, height, width, OptionFlags, previous, GlobalContext);
                        if (emit)
                        {
                            element.DrawCharText(region, font, text, isWide, textFlags, (bool)direct, paintContext.GetSurface(GlobalContext), paintContext.GetBrush(GlobalContext), GlobalContext);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Stores the pixel shift added by ScaleValue and the tick loops, and subtracted by
        /// GetValue. With Offset 5, every tick moves 5 pixels along the axis.
        /// </summary>
        public virtual void SetNumericValue(double value, ConvertedIECCode.IGlobalContext GlobalContext)
        {
            Offset = (double)value;
        }

        /// <summary>
        /// Stores the minimum label gap, raising any value below 2 to 2, so 1 becomes 2.
        /// SetScaleRange reads the gap the next time the scale is computed.
        /// </summary>
        public virtual void SetState(short value, ConvertedIECCode.IGlobalContext GlobalContext)
        {
            MinLabelGap = (double)value;
            if ((double)MinLabelGap < 2.0)
            {
                MinLabelGap = (double)2.0;
            }

        }

        public virtual void SetCaption(char[] caption, ConvertedIECCode.IGlobalContext GlobalContext)
        {
        }

        /// <summary>
        /// True stops non-final major labels on the horizontal axis. IsLocked reads it back.
        /// </summary>
        public virtual void SetLocked(bool locked, ConvertedIECCode.IGlobalContext GlobalContext)
        {
            SuppressOverlap = (bool)locked;
        }

        /// <summary>
        /// Keeps the caller's array itself and the count to search, so later changes the caller
        /// makes to the array are seen by FormatValueText.
        /// </summary>
        public virtual void SetPoints(PlotLabel[] labels, short count, ConvertedIECCode.IGlobalContext GlobalContext)
        {
            Legend = labels;
            LegendCount = (short)count;
        }

        /// <summary>
        /// Draws the full axis only while IsVisible is true. Initialize sets it to true; __init and
        /// SetVisible can turn it off.
        /// </summary>
        public virtual void Paint(IVisuPaintContext paintContext, bool direct, ConvertedIECCode.IGlobalContext GlobalContext)
        {
            if (IsVisible)
            {
                DrawPlot(paintContext, (bool)false, (bool)direct, GlobalContext);
            }

        }

        /// <summary>
        /// Asks the paint context's text measurer for the approximate width of the text in the
        /// LabelStyle font and returns the first out value. Without a measurer the result is 0,
        /// which callers treat as a zero-width label.
        /// </summary>
        public virtual short MeasureTextWidth(IVisuPaintContext paintContext, char[] text, bool isWide, ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext f = (__GlobalContext)GlobalContext;
            short returnVal = (short)0;
            short width = (short)0;
            VisuGenerated.IStringApproxMeasurer2 stringApproxMeasurer = null;
            short[] indexes = null;
            bool noError = false;
            stringApproxMeasurer = paintContext.GetTextMeasurer(GlobalContext);
            if ((object)stringApproxMeasurer != f.Visuelembase.Constants2.NullObject)
            {
                indexes = paintContext.GetIndexes(GlobalContext);
                noError = true;
                if (noError)
                {
                    ConvertedIECCode.ShortWrapper x = new ConvertedIECCode.ShortWrapper((short)0);
                    ConvertedIECCode.ShortWrapper x2 = new ConvertedIECCode.ShortWrapper((short)0);
                    stringApproxMeasurer.MeasureStringApproximately2(indexes, text, isWide, (short)0, LabelStyle.FaceName.GetString(), LabelStyle.Height, LabelStyle.Style, (short)0, (ConvertedIECCode.ShortWrapper)x, (ConvertedIECCode.ShortWrapper)x2, (ConvertedIECCode.IGlobalContext)GlobalContext);
                    width = (short)x.value;
                }
            }
            returnVal = (short)width;
            return returnVal;
        }

        /// <summary>
        /// Copies the caption text before moving it in, so the caller's string stays separate, and
        /// stores the alignment and number that DrawPlot uses to build caption flags.
        /// </summary>
        public virtual void SetText(__Predefined.__IecString text, short alignment, int number, ConvertedIECCode.IGlobalContext GlobalContext)
        {
            text = (__Predefined.__IecString)text.__getDeepCopy();
            Caption.__MOVE(text);
            CaptionAlignment = (short)alignment;
            CaptionNumber = (int)number;
        }

        /// <summary>
        /// Runs DrawPlot in measure-only mode. It refills the sample buffers and label extents
        /// without drawing the frame, caption, lines or any label text.
        /// </summary>
        public virtual void BindContext(IVisuPaintContext paintContext, ConvertedIECCode.IGlobalContext GlobalContext)
        {
            DrawPlot(paintContext, true, (bool)false, GlobalContext);
        }

        /// <summary>
        /// Returns true only when PlotType is one of a fixed set of codes. That switches
        /// SetScaleRange to CustomStep and makes DrawPlot start major ticks at ScaleOrigin.
        /// </summary>
        public virtual bool UsesCustomStep(ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool returnVal = (bool)false;
            if ((int)PlotType == 18 || (int)PlotType == 21 || (int)PlotType == 48 || (int)PlotType == 37 || (int)PlotType == 47 || (int)PlotType == 20 || (int)PlotType == 46 || (int)PlotType == 19)
            {
                returnVal = (bool)true;
            }
            else
            {
                return returnVal;
            }

            return returnVal;
        }

        /// <summary>
        /// Appends a position to the major buffer, or to the minor buffer when alternate is true.
        /// Once the buffer holds MaxSamples entries, further values are dropped.
        /// </summary>
        public virtual void AddSample(float value, bool alternate, ConvertedIECCode.IGlobalContext GlobalContext)
        {
            if (!alternate)
            {
                if ((int)SampleCount < (int)MaxSamples)
                {
                    SampleBuffer[(int)SampleCount] = (float)value;
                    ++SampleCount;
                }
            }
            else if ((int)SampleCountAlt < (int)MaxSamples)
            {
                SampleBufferAlt[(int)SampleCountAlt] = (float)value;
                ++SampleCountAlt;
            }
            
        }

        /// <summary>
        /// Re-applies the default pens, tick lengths, label gap and visibility through Initialize.
        /// OptionFlags becomes 0 again, so bits set earlier must be set anew.
        /// </summary>
        public virtual void Refresh(ConvertedIECCode.IGlobalContext GlobalContext)
        {
            Initialize(GlobalContext);
        }

        /// <summary>
        /// Returns the RotateLabels setting.
        /// </summary>
        public virtual bool IsValid(ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool returnVal = (bool)false;
            bool rotate = false;
            rotate = (bool)RotateLabels;
            returnVal = (bool)rotate;
            return returnVal;
        }

        /// <summary>
        /// Reads the buffers in order. Passing restart sets ReadIndex to 0, and primary selects the
        /// major buffer over the minor one. Past the end the result is -1, and ReadIndex still
        /// advances. With SampleCount 2, three calls after a restart return entry 0, entry 1, then
        /// -1.
        /// </summary>
        public virtual float ComputeValue(bool restart, bool primary, ConvertedIECCode.IGlobalContext GlobalContext)
        {
            float returnVal = (float)(float)0.0;
            float sample = (float)(float)(-1.0);
            if (restart)
            {
                ReadIndex = (short)0;
            }
            if (primary)
            {
                if ((int)ReadIndex < (int)SampleCount)
                {
                    sample = (float)SampleBuffer[(int)ReadIndex];
                }
            }
            else if ((int)ReadIndex < (int)SampleCountAlt)
            {
                sample = (float)SampleBufferAlt[(int)ReadIndex];
            }
            
            ++ReadIndex;
            returnVal = (float)sample;
            return returnVal;
        }

        /// <summary>
        /// The result is the ScaleValue pixel position converted to a whole number.
        /// </summary>
        public virtual short GetIndexAt(float value, ConvertedIECCode.IGlobalContext GlobalContext)
        {
            short returnVal = (short)0;
            returnVal = (short)__Predefined.__ConversionFunctions.REAL_TO_INT((float)ScaleValue((float)value, GlobalContext));
            return returnVal;
        }

        /// <summary>
        /// Maps a value to a pixel position. On a FlagBit0 axis the position is DataArea.TopLeft.X
        /// plus the index, where the index is (value - ScaleOrigin) / StepSize + Offset. On a
        /// FlagBit13 axis it is DataArea.BottomRight.Y minus the same index, and FlagBit13 wins
        /// when both are set. For example, with origin 0, step 2, Offset 5 and a left edge at 50, a
        /// value of 10 maps to 60. With neither bit set the result is 0.
        /// </summary>
        public virtual float ScaleValue(float value, ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext f = (__GlobalContext)GlobalContext;
            float returnVal = (float)(float)0.0;
            double index = (double)0.0;
            float position = (float)(float)0.0;
            if ((OptionFlags & f.Visufplot.PlotConstants.FlagBit0) != 0L)
            {
                index = (double)((value - ScaleOrigin) / StepSize + Offset);
                position = (float)(float)((float)DataArea.TopLeft.X + (float)index);
            }
            if ((OptionFlags & f.Visufplot.PlotConstants.FlagBit13) != 0L)
            {
                index = (double)((value - ScaleOrigin) / StepSize + Offset);
                position = (float)(float)((float)DataArea.BottomRight.Y - (float)index);
            }
            returnVal = (float)position;
            return returnVal;
        }

        /// <summary>
        /// Stores the style index, sets the PrimaryPen colour and keeps a copy of the style.
        /// DrawPlot passes all three on to DrawPlotGraphic.
        /// </summary>
        public virtual void SetStyle(short styleIndex, long color, GradientColor style, ConvertedIECCode.IGlobalContext GlobalContext)
        {
            style = (GradientColor)style.__getDeepCopy(GlobalContext);
            StyleIndex = (short)styleIndex;
            PrimaryPen.SetColor((long)color, GlobalContext);
            CurrentStyle = (GradientColor)style.__getDeepCopy(GlobalContext);
        }

        /// <summary>
        /// Draws one of three fixed test squares, each 90 pixels wide. Marker 0 starts at 10,10,
        /// marker 1 at 20,20 and marker 2 at 30,30. The edge colour is the red constant and each
        /// marker has its own fill colour. Any other marker number leaves the region in its default
        /// state.
        /// </summary>
        public virtual void DrawMarker(IVisuPaintContext paintContext, short marker, ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext f = (__GlobalContext)GlobalContext;
            visuelembase.FilledColorScheme colors = new visuelembase.FilledColorScheme(GlobalContext);
            visuelembase.ElementLook look = new visuelembase.ElementLook(GlobalContext);
            visuelembase.ChildSlots region = new visuelembase.ChildSlots(GlobalContext);
            visuelembase.VisualElement element = null;
            look.ValueA = (long)0L;
            look.ValueB = (long)0L;
            look.Version = (short)1;
            colors.PrimaryColor = (long)(long)f.Visuelembase.Constants2.ColorArgbRed & (long)4294967295;
            if ((int)marker == 0)
            {
                colors.SecondaryColor = (long)4290773184L;
                region.Items[(int)0].X = (short)10;
                region.Items[(int)0].Y = (short)10;
                region.Items[(int)1].X = (short)100;
                region.Items[(int)1].Y = (short)10;
                region.Items[(int)2].X = (short)100;
                region.Items[(int)2].Y = (short)100;
                region.Items[(int)3].X = (short)10;
                region.Items[(int)3].Y = (short)100;
            }
            if ((int)marker == 1)
            {
                colors.SecondaryColor = (long)4290822144L;
                region.Items[(int)0].X = (short)20;
                region.Items[(int)0].Y = (short)20;
                region.Items[(int)1].X = (short)120;
                region.Items[(int)1].Y = (short)20;
                region.Items[(int)2].X = (short)120;
                region.Items[(int)2].Y = (short)120;
                region.Items[(int)3].X = (short)20;
                region.Items[(int)3].Y = (short)120;
            }
            if ((int)marker == 2)
            {
                colors.SecondaryColor = (long)4290772992L;
                region.Items[(int)0].X = (short)30;
                region.Items[(int)0].Y = (short)30;
                region.Items[(int)1].X = (short)130;
                region.Items[(int)1].Y = (short)30;
                region.Items[(int)2].X = (short)130;
                region.Items[(int)2].Y = (short)130;
                region.Items[(int)3].X = (short)30;
                region.Items[(int)3].Y = (short)130;
            }
            element = paintContext.GetPen(GlobalContext);
            element.DrawRegionEdges(region, (short)0, look, colors, (bool)true, paintContext.GetSurface(GlobalContext), paintContext.GetBrush(GlobalContext), GlobalContext);
        }

        /// <summary>
        /// Stores ShowLabels, which DrawPlot passes to DrawLabel as its filled flag, choosing a
        /// background plus text over text alone.
        /// </summary>
        public virtual void SetEnabledState(bool enabled, ConvertedIECCode.IGlobalContext GlobalContext)
        {
            ShowLabels = (bool)enabled;
        }

        /// <summary>
        /// Scales a font height by 1.33333, doubles it in compact layout, and truncates to a whole
        /// number. A height of 12 gives 15.99996, which becomes 15, or 31 in compact layout.
        /// </summary>
        public virtual short GetState(short height, ConvertedIECCode.IGlobalContext GlobalContext)
        {
            short returnVal = (short)0;
            float scaledHeight = (float)(float)0.0;
            scaledHeight = (float)(height * 1.33333f);
            if (CompactLayout)
            {
                scaledHeight = (float)((double)scaledHeight * 2.0);
            }
            returnVal = (short)__Predefined.__ConversionFunctions.DINT_TO_INT((int)scaledHeight);
            return returnVal;
        }

        /// <summary>
        /// Returns the current RotationAngle.
        /// </summary>
        public virtual float GetFloatValue(ConvertedIECCode.IGlobalContext GlobalContext)
        {
            float returnVal = (float)(float)0.0;
            float angle = (float)(float)0.0;
            angle = (float)RotationAngle;
            returnVal = (float)angle;
            return returnVal;
        }

        /// <summary>
        /// The inverse of ScaleValue. A pixel position becomes a distance from DataArea.TopLeft.X
        /// on a FlagBit0 axis, or from DataArea.BottomRight.Y on a FlagBit13 axis. Offset is
        /// removed and the result is scaled by StepSize. With origin 0, step 2, Offset 5 and a left
        /// edge at 50, position 60 gives back 10.
        /// </summary>
        public virtual float GetValue(short position, ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext f = (__GlobalContext)GlobalContext;
            float returnVal = (float)(float)0.0;
            short distance = (short)0;
            double steps = (double)0.0;
            if ((OptionFlags & f.Visufplot.PlotConstants.FlagBit0) != 0L)
            {
                distance = (short)(short)(position - DataArea.TopLeft.X);
            }
            if ((OptionFlags & f.Visufplot.PlotConstants.FlagBit13) != 0L)
            {
                distance = (short)((short)(DataArea.BottomRight.Y - position));
            }
            steps = (double)((double)distance - Offset);
            returnVal = (float)(float)(ScaleOrigin + StepSize * steps);
            return returnVal;
        }

        /// <summary>
        /// Draws the connector frame over a copy of ClipArea, using the same colour for both colour
        /// arguments.
        /// </summary>
        public virtual void DrawPlotGraphic(IVisuPaintContext paintContext, short styleIndex, long color, GradientColor style, bool direct, ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext f = (__GlobalContext)GlobalContext;
            cmpvisuhandler.VisuRectangle area = new cmpvisuhandler.VisuRectangle(GlobalContext);
            PlotBrush brush = new PlotBrush(GlobalContext);
            area = (cmpvisuhandler.VisuRectangle)ClipArea.__getDeepCopy(GlobalContext);
            f.Visufplot.DrawConnectorLine(paintContext, area, styleIndex, color, color, style, direct, GlobalContext);
        }

        public virtual short MeasureTextBounds(ConvertedIECCode.ShortWrapper width, ConvertedIECCode.ShortWrapper height, ConvertedIECCode.IGlobalContext GlobalContext)
        {
            short returnVal = (short)0;
            short start = (short)0;
            short length = (short)0;
            short digitZero = (short)48;
            short digitNine = (short)57;
            short minDigits = (short)2;
            return returnVal;
        }

        /// <summary>
        /// Sets white for PrimaryPen and red for SecondaryPen and TertiaryPen, all with width 0. It
        /// also clears OptionFlags, sets outer and inner tick lengths to 8 and 4, sets the label
        /// gap to 20 and makes the element visible. SetTimestamp must come after this call, because
        /// OptionFlags is cleared here.
        /// </summary>
        public virtual void Initialize(ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext f = (__GlobalContext)GlobalContext;
            PenConfig penConfig = new PenConfig(GlobalContext);
            penConfig.Width = (short)0;
            penConfig.Color = (long)(long)f.Visuelembase.Constants2.ColorWhite & (long)4294967295;
            PrimaryPen.ApplyConfig((VisuInterfaceExtensions.FPlot.IVisuStructPenConfig)penConfig, (ConvertedIECCode.IGlobalContext)GlobalContext);
            penConfig.Color = (long)(long)f.Visuelembase.Constants2.ColorArgbRed & (long)4294967295;
            SecondaryPen.ApplyConfig((VisuInterfaceExtensions.FPlot.IVisuStructPenConfig)penConfig, (ConvertedIECCode.IGlobalContext)GlobalContext);
            TertiaryPen.ApplyConfig((VisuInterfaceExtensions.FPlot.IVisuStructPenConfig)penConfig, (ConvertedIECCode.IGlobalContext)GlobalContext);
            OptionFlags = (long)0L;
            TickLengthOuter = (short)8;
            TickLengthInner = (short)4;
            MinLabelGap = (double)20.0;
            IsVisible = (bool)true;
        }

        /// <summary>
        /// Lays out and, unless measureOnly is set, paints the axis. It first works out label
        /// height and padding, then draws the frame, caption and axis line. Next it runs the
        /// horizontal branch (FlagBit0) and then the vertical branch (FlagBit13). Each branch walks
        /// major ticks, then minor ticks, storing positions through AddSample and placing labels
        /// through DrawLabel, which keeps them apart by the labelLimit and lastLabelEnd
        /// bookkeeping.
        /// </summary>
        public virtual void DrawPlot(IVisuPaintContext paintContext, bool measureOnly, bool direct, ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext f = (__GlobalContext)GlobalContext;
            cmpvisuhandler.VisuPoint axisStart = new cmpvisuhandler.VisuPoint(GlobalContext);
            cmpvisuhandler.VisuPoint axisEnd = new cmpvisuhandler.VisuPoint(GlobalContext);
            PlotVector labelPos = new PlotVector(GlobalContext);
            float posX = (float)(float)0.0;
            float tickLength = (float)(float)0.0;
            float majorTickEnd = (float)(float)0.0;
            float posY = (float)(float)0.0;
            float tickEndY = (float)(float)0.0;
            float labelBaseY = (float)(float)0.0;
            float adjust = (float)(float)0.0;
            float lastLabelEnd = (float)(float)0.0;
            float firstLabelEnd = (float)(float)0.0;
            float labelLimit = (float)(float)0.0;
            double tickValue = (double)0.0;
            double scaled = (double)0.0;
            double rangeEnd = (double)0.0;
            double minorValue = (double)0.0;
            bool drawLabel = false;
            float textWidth = (float)(float)0.0;
            float halfHeight = (float)(float)0.0;
            float padding = (float)(float)0.0;
            __Predefined.__IecString sampleText = new __Predefined.__IecString();
            char[] labelText;
            short labelHeight = 0;
            short measured = 0;
            bool isWide = false;
            cmpvisuhandler.VisuRectangle captionRect = new cmpvisuhandler.VisuRectangle(GlobalContext);
            long captionFlags = (long)0L;
            long captionId = (long)0L;
            long flags = (long)0L;
            cmpvisuhandler.VisuPoint lastLabel = new cmpvisuhandler.VisuPoint(GlobalContext);
            double shift = (double)0.0;
            double epsilon = 1E-06;
            // A masked copy of OptionFlags, so that the rotated layout can change bits for this
            // pass only.
            flags = (long)(long)((long)OptionFlags & 4294967295L);
            // X = -1 tells ShouldEmitLabel that no label has been accepted yet, so the first label
            // is always drawn.
            lastLabel.X = (short)-1;
            lastLabel.Y = (short)-1;
            MaxTextWidth = (short)f.Visufplot.PlotConstants.UnsetSentinel;
            MaxTextHeight = (short)f.Visufplot.PlotConstants.UnsetSentinel;
            MinBoundY = (short)f.Visufplot.PlotConstants.UnsetSentinel;
            MaxBoundY = (short)f.Visufplot.PlotConstants.UnsetSentinel;
            MinBoundX = (short)f.Visufplot.PlotConstants.UnsetSentinel;
            MaxBoundX = (short)f.Visufplot.PlotConstants.UnsetSentinel;
            // Rotated labels clear FlagBit4, which turns off the labelLimit spacing, and set
            // FlagBit5, which skips the check that a label fits inside DataArea. The rotated
            // extents are tracked through DrawLabel instead.
            if ((double)RotationAngle != 0.0)
            {
                MaxTextWidth = (short)0;
                MaxTextHeight = (short)0;
                MinBoundY = (short)32767;
                MaxBoundY = (short)0;
                MinBoundX = (short)32767;
                MaxBoundX = (short)0;
                flags = (long)(flags & ~f.Visufplot.PlotConstants.FlagBit4 & 4294967295L);
                flags = (long)(flags | f.Visufplot.PlotConstants.FlagBit5) & (long)4294967295;
            }
            labelHeight = (short)GetState(LabelStyle.Height, GlobalContext);
            ZeroLineStart = (double)0.0;
            ZeroLineEnd = (double)0.0;
            MaxLabelWidth = (float)(float)0.0;
            // rangeEnd is pushed out to at least one major step past FirstMajorTick, in the
            // direction of the scale. With origin 0, ScaleEnd 50, first tick 0 and step 100,
            // rangeEnd becomes 100, so at least the first major tick and one step are walked.
            rangeEnd = (double)ScaleEnd;
            if ((double)ScaleOrigin < (double)ScaleEnd)
            {
                if ((double)FirstMajorTick + (double)MajorStep > rangeEnd)
                {
                    rangeEnd = (double)FirstMajorTick + (double)MajorStep;
                }
            }
            else if ((double)FirstMajorTick + (double)MajorStep < rangeEnd)
            {
                rangeEnd = (double)FirstMajorTick + (double)MajorStep;
            }
            // The EightText sample is measured to give label padding of a quarter of its width, at
            // least 3 pixels. A width of 20 gives 5. For rotated labels this is doubled when
            // adjust lies within ±45 degrees, and tripled otherwise.
            sampleText.__MOVE(__GlobalContext.EightText);
            measured = (short)MeasureTextWidth(paintContext, sampleText.value, false, GlobalContext);
            padding = (float)(float)0.0;
            if ((int)measured > 0)
            {
                padding = (float)(float)((int)measured);
                padding = (float)(padding / 4f);
                if ((double)padding < 3.0)
                {
                    padding = (float)3.0;
                }
                if ((double)RotationAngle != 0.0)
                {
                    adjust = (float)RotationAngle;
                    if (adjust > 90f || adjust < -90f)
                    {
                        adjust = (float)(RotationAngle / 90f);
                        adjust = (float)(RotationAngle - adjust * 90f);
                    }
                    if ((double)adjust <= 45.0 && (double)adjust >= -45.0)
                    {
                        padding = (float)((double)padding * 2.0);
                    }
                    else
                    {
                        padding = (float)((double)padding * 3.0);
                    }
                }
            }
            // Frame, caption and axis line are painted only in a real paint pass.
            if (!measureOnly)
            {
                DrawPlotGraphic(paintContext, (short)StyleIndex, (long)PrimaryPen.GetColor((ConvertedIECCode.IGlobalContext)GlobalContext), CurrentStyle, (bool)direct, GlobalContext);
                // Alignments 0, 1 and 2 add different mask flags to the base btf flag. Any other
                // code keeps only btf. A CaptionNumber other than -1 is passed as the text id
                // together with the FourLong flag.
                if (!Caption.Equals((object)""))
                {
                    captionFlags = (long)(long)((long)f.Visuelembase.Constants2.btf & 4294967295L);
                    if ((int)CaptionAlignment == 0)
                    {
                        captionFlags = (long)(captionFlags | (long)f.Visuelembase.Constants2.Mask8192) & (long)4294967295;
                    }
                    else if ((int)CaptionAlignment == 1)
                    {
                        captionFlags = (long)(captionFlags | (long)f.Visuelembase.Constants2.Mask4096) & (long)4294967295;
                    }
                    else if ((int)CaptionAlignment == 2)
                    {
                        captionFlags = (long)(captionFlags | (long)f.Visuelembase.Constants2.NoneLong | (long)f.Visuelembase.Constants2.TwoLong | (long)f.Visuelembase.Constants2.baz | (long)f.Visuelembase.Constants2.bbc) & (long)4294967295;
                    }
                    if ((int)CaptionNumber != -1)
                    {
                        captionId = (long)(long)((long)__Predefined.__ConversionFunctions.DINT_TO_DWORD(CaptionNumber)) & (long)4294967295;
                        captionFlags = (long)(captionFlags | (long)f.Visuelembase.Constants2.FourLong) & (long)4294967295;
                    }
                    captionRect = (cmpvisuhandler.VisuRectangle)ClipArea.__getDeepCopy(GlobalContext);
                    // The caption rectangle is ClipArea widened by one pixel to the right and at
                    // the bottom.
                    captionRect.BottomRight.X = (short)((short)(captionRect.BottomRight.X + 1));
                    captionRect.BottomRight.Y = (short)((short)(captionRect.BottomRight.Y + 1));
                    f.Visufplot.DrawTextInSegment(paintContext, Caption, captionRect, captionFlags, captionId, direct, GlobalContext);
                }
                // The axis line runs along the top edge of DataArea for FlagBit0, or down its left
                // edge for FlagBit16. Otherwise it runs down the right edge. It is drawn only when
                // FlagBit12 is set.
                if ((flags & f.Visufplot.PlotConstants.FlagBit0) != 0L)
                {
                    axisStart = (cmpvisuhandler.VisuPoint)DataArea.TopLeft.__getDeepCopy(GlobalContext);
                    axisEnd.X = (short)DataArea.BottomRight.X;
                    axisEnd.Y = (short)DataArea.TopLeft.Y;
                }
                else if ((flags & f.Visufplot.PlotConstants.FlagBit16) != 0L)
                {
                    axisStart = (cmpvisuhandler.VisuPoint)DataArea.TopLeft.__getDeepCopy(GlobalContext);
                    axisEnd.X = (short)DataArea.TopLeft.X;
                    axisEnd.Y = (short)DataArea.BottomRight.Y;
                }
                else
                {
                    axisStart.X = (short)DataArea.BottomRight.X;
                    axisStart.Y = (short)DataArea.TopLeft.Y;
                    axisEnd = (cmpvisuhandler.VisuPoint)DataArea.BottomRight.__getDeepCopy(GlobalContext);
                }
                if ((flags & f.Visufplot.PlotConstants.FlagBit12) != 0L)
                {
                    DrawLine(paintContext, (float)(float)axisStart.X, (float)(float)axisStart.Y, (float)(float)axisEnd.X, (float)(float)axisEnd.Y, SecondaryPen, (bool)direct, GlobalContext);
                }
            }
            // Major ticks use the outer length when FlagBit2 is set, and the inner length
            // otherwise.
            if ((flags & f.Visufplot.PlotConstants.FlagBit2) != 0L)
            {
                tickLength = (float)(float)TickLengthOuter;
            }
            else
            {
                tickLength = (float)(float)TickLengthInner;
            }
            tickEndY = (float)tickLength;
            // Horizontal branch. The sample counts are reset so that both buffers are refilled
            // from index 0. Ticks hang down from the top of DataArea, and labels start 2 pixels
            // below the end of the ticks.
            if ((flags & f.Visufplot.PlotConstants.FlagBit0) != 0L)
            {
                lastLabelEnd = (float)0.0;
                SampleCount = (short)0;
                SampleCountAlt = (short)0;
                labelLimit = (float)(float)DataArea.TopLeft.X;
                firstLabelEnd = (float)(float)DataArea.TopLeft.X;
                posY = (float)(float)DataArea.TopLeft.Y;
                tickEndY = (float)(posY + tickEndY);
                labelBaseY = (float)tickEndY;
                scaled = (double)ScaleOrigin;
                // Values within 1e-6 of zero are shown as exactly 0, so rounding residue never
                // reaches the label text.
                if ((double)Math.Abs(scaled) < epsilon)
                {
                    scaled = (double)0.0;
                }
                ConvertedIECCode.ShortWrapper originWidth = new ConvertedIECCode.ShortWrapper((short)0);
                ConvertedIECCode.BoolWrapper originWide = new ConvertedIECCode.BoolWrapper(false);
                labelText = FormatValueText(scaled, paintContext, originWidth, originWide, GlobalContext);
                measured = (short)originWidth.value;
                isWide = (bool)originWide.value;
                textWidth = (float)(float)0.0;
                if ((int)measured > 0)
                {
                    textWidth = (float)(float)((int)measured);
                }
                if ((flags & f.Visufplot.PlotConstants.FlagBit3) != 0L)
                {
                    if (textWidth > MaxLabelWidth)
                    {
                        MaxLabelWidth = (float)textWidth;
                    }
                }
                // The origin tick always takes the first major sample slot. Its line is drawn only
                // when FlagBit2 and FlagBit12 are both set.
                posX = (float)(DataArea.TopLeft.X + (float)Offset);
                AddSample((float)posX, (bool)false, GlobalContext);
                if (!measureOnly && (flags & f.Visufplot.PlotConstants.FlagBit2) != 0L && (flags & f.Visufplot.PlotConstants.FlagBit12) != 0L)
                {
                    DrawLine(paintContext, (float)posX, (float)posY, (float)posX, (float)tickEndY, SecondaryPen, (bool)direct, GlobalContext);
                }
                labelPos.X = (float)(posX - textWidth / 2f);
                labelPos.Y = (float)(tickEndY + 2f);
                // The origin label is centred on its tick and is drawn only when FlagBit6 and
                // FlagBit3 are both set. An unrotated origin label is pulled right so it never
                // starts left of ClipArea.
                if ((flags & f.Visufplot.PlotConstants.FlagBit6) != 0L && (flags & f.Visufplot.PlotConstants.FlagBit3) != 0L)
                {
                    if ((double)RotationAngle == 0.0 && (int)__Predefined.__ConversionFunctions.REAL_TO_INT((float)labelPos.X) < (int)ClipArea.TopLeft.X)
                    {
                        labelPos.X = ClipArea.TopLeft.X;
                    }
                    DrawLabel(paintContext, labelText, isWide, labelPos, (short)__Predefined.__ConversionFunctions.REAL_TO_INT((float)(textWidth + padding)), labelHeight, (bool)ShowLabels, direct, measureOnly, lastLabel, GlobalContext);
                    firstLabelEnd = (float)(labelPos.X + textWidth);
                }
                // With FlagBit4 set, the next label's left edge must pass labelLimit, which lets
                // labels overlap by up to the padding.
                if ((flags & f.Visufplot.PlotConstants.FlagBit4) != 0L)
                {
                    labelLimit = (float)(labelPos.X + textWidth - padding);
                }
                tickValue = (double)FirstMajorTick;
                // For custom-step types, tickValue minus its own offset from ScaleOrigin is
                // ScaleOrigin, so major ticks start at the origin.
                if (UsesCustomStep(GlobalContext))
                {
                    shift = tickValue - ScaleOrigin;
                    tickValue -= shift;
                }
                // Walks major ticks up to rangeEnd, within 1e-6, in the direction MajorStep
                // points. A MajorStep of 0 fails both tests, so no major ticks are walked.
                while ((tickValue - rangeEnd < epsilon && MajorStep > 0.0) || (rangeEnd - tickValue < epsilon && MajorStep < 0.0))
                {
                    // The same mapping as ScaleValue. With origin 0, step 1, Offset 0 and a left
                    // edge at 50, tick value 100 lands at x = 150. Ticks past the right edge of
                    // DataArea end this loop.
                    scaled = (tickValue - ScaleOrigin) / StepSize + Offset;
                    posX = (float)(DataArea.TopLeft.X + (float)scaled);
                    if ((int)__Predefined.__ConversionFunctions.REAL_TO_INT((float)posX) > (int)DataArea.BottomRight.X)
                    {
                        break;
                    }
                    AddSample((float)posX, (bool)false, GlobalContext);
                    if (((flags & f.Visufplot.PlotConstants.FlagBit2) != 0L || (flags & f.Visufplot.PlotConstants.FlagBit1) != 0L) && !measureOnly && (flags & f.Visufplot.PlotConstants.FlagBit12) != 0L)
                    {
                        DrawLine(paintContext, (float)posX, (float)posY, (float)posX, (float)tickEndY, SecondaryPen, (bool)direct, GlobalContext);
                    }
                    // A tick value closer to zero than one StepSize is set to 0. Because tickValue
                    // itself is overwritten, later ticks continue from 0 rather than from the
                    // original value.
                    if (tickValue < StepSize && tickValue > 0.0 - StepSize)
                    {
                        tickValue = 0.0;
                    }
                    // The label shows the tick value scaled by ValueFactor, that is, with the
                    // engineering exponent removed.
                    scaled = tickValue * ValueFactor;
                    if ((double)Math.Abs(scaled) < epsilon)
                    {
                        scaled = (double)0.0;
                    }
                    ConvertedIECCode.ShortWrapper tickWidth = new ConvertedIECCode.ShortWrapper((short)0);
                    ConvertedIECCode.BoolWrapper tickWide = new ConvertedIECCode.BoolWrapper(false);
                    labelText = FormatValueText(scaled, paintContext, tickWidth, tickWide, GlobalContext);
                    measured = (short)tickWidth.value;
                    isWide = (bool)tickWide.value;
                    textWidth = (float)(float)0.0;
                    if ((int)measured > 0)
                    {
                        textWidth = (float)(float)((int)measured);
                    }
                    // A label is considered only when its left edge lies past labelLimit. Labels
                    // that would crowd the previous one are skipped, but their tick stays drawn
                    // and sampled.
                    if (posX - textWidth / 2.0 > labelLimit)
                    {
                        if ((flags & f.Visufplot.PlotConstants.FlagBit3) != 0L && textWidth > MaxLabelWidth)
                        {
                            MaxLabelWidth = (float)textWidth;
                        }
                        if ((flags & f.Visufplot.PlotConstants.FlagBit4) != 0L)
                        {
                            labelLimit = (float)(posX + textWidth / 2f - padding);
                        }
                        drawLabel = false;
                        // Without FlagBit5, the centred label must lie fully between the left and
                        // right edges of DataArea.
                        if ((flags & f.Visufplot.PlotConstants.FlagBit5) == 0L)
                        {
                            if ((int)__Predefined.__ConversionFunctions.REAL_TO_INT((float)(posX - textWidth / 2f)) > (int)DataArea.TopLeft.X && (int)__Predefined.__ConversionFunctions.REAL_TO_INT((float)(posX + textWidth / 2f)) <= (int)DataArea.BottomRight.X)
                            {
                                drawLabel = (bool)true;
                            }
                        }
                        else
                        {
                            drawLabel = (bool)true;
                        }
                        if (drawLabel)
                        {
                            labelPos.X = (float)(posX - textWidth / 2f);
                            labelPos.Y = (float)(tickEndY + 2f);
                            // When the next tick would pass rangeEnd, this is the last major
                            // label, and it is drawn only with FlagBit8. Other major labels need
                            // FlagBit7 with SuppressOverlap false.
                            scaled = tickValue + MajorStep;
                            drawLabel = false;
                            if ((scaled - rangeEnd < epsilon && MajorStep > 0.0) || (rangeEnd - scaled < epsilon && MajorStep < 0.0))
                            {
                                if ((flags & f.Visufplot.PlotConstants.FlagBit8) != 0L)
                                {
                                    drawLabel = (bool)true;
                                }
                            }
                            else if ((flags & f.Visufplot.PlotConstants.FlagBit7) != 0L && !SuppressOverlap)
                            {
                                drawLabel = (bool)true;
                                // An unrotated label crossing the right edge of ClipArea is
                                // shifted left so that it ends exactly on that edge. With FlagBit4
                                // set, it is dropped if the shift would make it start before the
                                // previous label's end.
                                if ((double)RotationAngle == 0.0 && (int)__Predefined.__ConversionFunctions.REAL_TO_INT((float)(labelPos.X + textWidth)) > (int)ClipArea.BottomRight.X)
                                {
                                    labelPos.X = (float)(labelPos.X - (labelPos.X + textWidth - ClipArea.BottomRight.X));
                                    if (labelPos.X < lastLabelEnd && (flags & f.Visufplot.PlotConstants.FlagBit4) != 0L)
                                    {
                                        drawLabel = (bool)false;
                                    }
                                }
                            }
                            // Labels need FlagBit3 too. Ticks whose scaled value equals
                            // ScaleOrigin are skipped, since the origin label covers them.
                            if (drawLabel && (flags & f.Visufplot.PlotConstants.FlagBit3) != 0L && tickValue * ValueFactor != ScaleOrigin)
                            {
                                // A label starting at or before the end of the origin label is
                                // drawn only when FlagBit4 is clear.
                                if (labelPos.X <= firstLabelEnd)
                                {
                                    if ((flags & f.Visufplot.PlotConstants.FlagBit4) == 0L)
                                    {
                                        DrawLabel(paintContext, labelText, isWide, labelPos, (short)__Predefined.__ConversionFunctions.REAL_TO_INT((float)(textWidth + padding)), labelHeight, (bool)ShowLabels, direct, (bool)measureOnly, lastLabel, GlobalContext);
                                    }
                                }
                                else
                                {
                                    DrawLabel(paintContext, labelText, isWide, labelPos, (short)__Predefined.__ConversionFunctions.REAL_TO_INT((float)(textWidth + padding)), labelHeight, (bool)ShowLabels, direct, (bool)measureOnly, lastLabel, GlobalContext);
                                }
                                lastLabelEnd = (float)(labelPos.X + textWidth);
                            }
                            // ZeroLineStart keeps the scaled value of the first major tick, and
                            // ZeroLineEnd follows the latest tick that reached this point.
                            if (tickValue == FirstMajorTick)
                            {
                                ZeroLineStart = (double)(tickValue * ValueFactor);
                            }
                            ZeroLineEnd = tickValue * ValueFactor;
                        }
                    }
                    tickValue += MajorStep;
                }
                // Positions past DataArea, up to the right edge of ClipArea, are still sampled so
                // that later readers see ticks across the whole element. Nothing is drawn in this
                // loop.
                while (true)
                {
                    scaled = (tickValue - ScaleOrigin) / StepSize + Offset;
                    posX = (float)(DataArea.TopLeft.X + (float)scaled);
                    if ((int)__Predefined.__ConversionFunctions.REAL_TO_INT((float)posX) > (int)ClipArea.BottomRight.X)
                    {
                        break;
                    }
                    AddSample((float)posX, (bool)false, GlobalContext);
                    tickValue += MajorStep;
                }
                // Minor ticks use the inner length, go into the minor buffer and are drawn only
                // with FlagBit1 and FlagBit12. labelPos.X ends at the last minor tick inside
                // DataArea, or at its left edge if there is none.
                tickEndY = (float)(posY + TickLengthInner);
                tickValue = FirstMinorTick;
                minorValue = tickValue * ValueFactor;
                labelPos.X = DataArea.TopLeft.X;
                while ((tickValue - rangeEnd < epsilon && MinorStep > 0.0) || (rangeEnd - tickValue < epsilon && MinorStep < 0.0))
                {
                    scaled = (tickValue - ScaleOrigin) / StepSize + Offset;
                    posX = (float)(DataArea.TopLeft.X + (float)scaled);
                    if ((int)__Predefined.__ConversionFunctions.REAL_TO_INT((float)posX) > (int)DataArea.BottomRight.X)
                    {
                        break;
                    }
                    minorValue = tickValue * ValueFactor;
                    labelPos.X = (float)posX;
                    AddSample((float)posX, (bool)true, GlobalContext);
                    if ((flags & f.Visufplot.PlotConstants.FlagBit1) != 0L && (flags & f.Visufplot.PlotConstants.FlagBit12) != 0L && !measureOnly)
                    {
                        DrawLine(paintContext, (float)posX, (float)posY, (float)posX, (float)tickEndY, SecondaryPen, (bool)direct, GlobalContext);
                    }
                    tickValue += MinorStep;
                }
                while (true)
                {
                    scaled = (tickValue - ScaleOrigin) / StepSize + Offset;
                    posX = (float)(DataArea.TopLeft.X + (float)scaled);
                    if ((int)__Predefined.__ConversionFunctions.REAL_TO_INT((float)posX) > (int)ClipArea.BottomRight.X)
                    {
                        break;
                    }
                    AddSample((float)posX, (bool)true, GlobalContext);
                    tickValue += MinorStep;
                }
                // When the last minor value inside DataArea differs from the last major value
                // reached, and FlagBit3 and FlagBit7 are set, that minor value gets an end label.
                // The label is centred on its tick, kept inside ClipArea, and dropped under
                // FlagBit4 if it would start before the last label's end.
                if (Math.Abs(ZeroLineEnd - minorValue) > epsilon && (flags & f.Visufplot.PlotConstants.FlagBit3) != 0L && (flags & f.Visufplot.PlotConstants.FlagBit7) != 0L)
                {
                    ConvertedIECCode.ShortWrapper endWidth = new ConvertedIECCode.ShortWrapper((short)0);
                    ConvertedIECCode.BoolWrapper endWide = new ConvertedIECCode.BoolWrapper(false);
                    labelText = FormatValueText(minorValue, paintContext, endWidth, endWide, GlobalContext);
                    measured = (short)endWidth.value;
                    isWide = (bool)endWide.value;
                    textWidth = (float)(float)0.0;
                    if ((int)measured > 0)
                    {
                        textWidth = (float)(float)((int)measured);
                    }
                    labelPos.X = (float)(labelPos.X - textWidth / 2f);
                    labelPos.Y = (float)(labelBaseY + 2f);
                    if ((int)__Predefined.__ConversionFunctions.REAL_TO_INT((float)(labelPos.X + textWidth)) > (int)ClipArea.BottomRight.X)
                    {
                        labelPos.X = (float)(labelPos.X - (labelPos.X + textWidth - ClipArea.BottomRight.X));
                    }
                    if (labelPos.X < lastLabelEnd)
                    {
                        if ((flags & f.Visufplot.PlotConstants.FlagBit4) == 0L)
                        {
                            DrawLabel(paintContext, labelText, isWide, labelPos, (short)__Predefined.__ConversionFunctions.REAL_TO_INT((float)(textWidth + padding)), labelHeight, (bool)ShowLabels, direct, (bool)measureOnly, lastLabel, GlobalContext);
                        }
                    }
                    else
                    {
                        DrawLabel(paintContext, labelText, isWide, labelPos, (short)__Predefined.__ConversionFunctions.REAL_TO_INT((float)(textWidth + padding)), labelHeight, (bool)ShowLabels, direct, (bool)measureOnly, lastLabel, GlobalContext);
                    }
                }
            }
            // Vertical branch. Values grow upward from the bottom of DataArea. labelLimit starts
            // 200 pixels below the bottom so that the first label always passes the spacing test.
            if ((flags & f.Visufplot.PlotConstants.FlagBit13) != 0L)
            {
                SampleCount = (short)0;
                SampleCountAlt = (short)0;
                labelLimit = (float)(float)((int)DataArea.BottomRight.Y + 200);
                // Without FlagBit16, the axis sits one pixel inside the right edge of DataArea and
                // ticks point left. With FlagBit16, it sits one pixel inside the left edge and
                // ticks point right. From here on tickLength holds the x where a tick ends, not a
                // length.
                if ((flags & f.Visufplot.PlotConstants.FlagBit16) == 0L)
                {
                    posX = (float)(float)((int)DataArea.BottomRight.X - 1);
                    tickLength = (float)(posX - tickLength);
                }
                else
                {
                    posX = (float)(float)((int)DataArea.TopLeft.X + 1);
                    tickLength = (float)(posX + tickLength);
                }
                majorTickEnd = (float)tickLength;
                // halfHeight, the GetState height of half the font, centres labels vertically on
                // their ticks.
                halfHeight = (float)GetState((short)((int)LabelStyle.Height / 2), GlobalContext);
                scaled = (double)ScaleOrigin;
                if ((double)Math.Abs(scaled) < epsilon)
                {
                    scaled = (double)0.0;
                }
                ConvertedIECCode.ShortWrapper originWidth = new ConvertedIECCode.ShortWrapper((short)0);
                ConvertedIECCode.BoolWrapper originWide = new ConvertedIECCode.BoolWrapper(false);
                labelText = FormatValueText(scaled, paintContext, originWidth, originWide, GlobalContext);
                measured = (short)originWidth.value;
                isWide = (bool)originWide.value;
                textWidth = (float)(float)0.0;
                if ((int)measured > 0)
                {
                    textWidth = (float)(float)((int)measured);
                }
                if ((flags & f.Visufplot.PlotConstants.FlagBit3) != 0L && textWidth > MaxLabelWidth)
                {
                    MaxLabelWidth = (float)textWidth;
                }
                posY = (float)(DataArea.BottomRight.Y - (float)Offset);
                AddSample((float)posY, (bool)false, GlobalContext);
                if (!measureOnly && (flags & f.Visufplot.PlotConstants.FlagBit2) != 0L && (flags & f.Visufplot.PlotConstants.FlagBit12) != 0L)
                {
                    DrawLine(paintContext, (float)posX, (float)posY, (float)tickLength, (float)posY, SecondaryPen, (bool)direct, GlobalContext);
                }
                // When the room below DataArea inside ClipArea is smaller than halfHeight, the
                // origin label is lifted by twice halfHeight rather than once, so it stays inside
                // ClipArea.
                if ((int)ClipArea.BottomRight.Y - (int)DataArea.BottomRight.Y < (int)__Predefined.__ConversionFunctions.REAL_TO_INT((float)halfHeight))
                {
                    adjust = (float)(halfHeight * 2f);
                }
                else
                {
                    adjust = (float)halfHeight;
                }
                // Labels sit left of the ticks, with padding, or 2 pixels right of them under
                // FlagBit16.
                if ((flags & f.Visufplot.PlotConstants.FlagBit16) == 0L)
                {
                    labelPos.X = (float)(tickLength - textWidth - padding);
                }
                else
                {
                    labelPos.X = (float)(tickLength + 2f);
                }
                labelPos.Y = (float)(posY - adjust);
                if ((flags & f.Visufplot.PlotConstants.FlagBit6) != 0L && (flags & f.Visufplot.PlotConstants.FlagBit3) != 0L)
                {
                    DrawLabel(paintContext, labelText, isWide, labelPos, (short)__Predefined.__ConversionFunctions.REAL_TO_INT((float)(textWidth + padding)), labelHeight, (bool)ShowLabels, direct, (bool)measureOnly, lastLabel, GlobalContext);
                }
                // With FlagBit4 set, the next label's bottom (posY + halfHeight) must lie above
                // the top of this label.
                if ((flags & f.Visufplot.PlotConstants.FlagBit4) != 0L)
                {
                    labelLimit = (float)(posY - halfHeight);
                }
                tickValue = (double)FirstMajorTick;
                if (UsesCustomStep(GlobalContext))
                {
                    shift = tickValue - ScaleOrigin;
                    tickValue -= shift;
                }
                // Same walk as the horizontal branch, but a tick above the top of DataArea ends
                // it, and these tick values are not set to zero near the origin.
                while ((tickValue - rangeEnd < epsilon && MajorStep > 0.0) || (rangeEnd - tickValue < epsilon && MajorStep < 0.0))
                {
                    scaled = (tickValue - ScaleOrigin) / StepSize + Offset;
                    posY = (float)(DataArea.BottomRight.Y - (float)scaled);
                    if ((int)__Predefined.__ConversionFunctions.REAL_TO_INT((float)posY) < (int)DataArea.TopLeft.Y)
                    {
                        break;
                    }
                    AddSample((float)posY, (bool)false, GlobalContext);
                    if (((flags & f.Visufplot.PlotConstants.FlagBit2) != 0L || (flags & f.Visufplot.PlotConstants.FlagBit1) != 0L) && !measureOnly && (flags & f.Visufplot.PlotConstants.FlagBit12) != 0L)
                    {
                        DrawLine(paintContext, (float)posX, (float)posY, (float)tickLength, (float)posY, SecondaryPen, (bool)direct, GlobalContext);
                    }
                    scaled = tickValue * ValueFactor;
                    if ((double)Math.Abs(scaled) < epsilon)
                    {
                        scaled = (double)0.0;
                    }
                    ConvertedIECCode.ShortWrapper tickWidth = new ConvertedIECCode.ShortWrapper((short)0);
                    ConvertedIECCode.BoolWrapper tickWide = new ConvertedIECCode.BoolWrapper(false);
                    labelText = FormatValueText(scaled, paintContext, tickWidth, tickWide, GlobalContext);
                    measured = (short)tickWidth.value;
                    isWide = (bool)tickWide.value;
                    textWidth = (float)(float)0.0;
                    if ((int)measured > 0)
                    {
                        textWidth = (float)(float)((int)measured);
                    }
                    if ((flags & f.Visufplot.PlotConstants.FlagBit3) != 0L && textWidth > MaxLabelWidth)
                    {
                        MaxLabelWidth = (float)textWidth;
                    }
                    if (posY + halfHeight < labelLimit)
                    {
                        if ((flags & f.Visufplot.PlotConstants.FlagBit4) != 0L)
                        {
                            labelLimit = (float)(posY - halfHeight);
                        }
                        drawLabel = false;
                        // Without FlagBit5, the label's bottom must lie above the bottom edge of
                        // DataArea.
                        if ((flags & f.Visufplot.PlotConstants.FlagBit5) == 0L)
                        {
                            if ((int)__Predefined.__ConversionFunctions.REAL_TO_INT((float)(posY + halfHeight)) < (int)DataArea.BottomRight.Y)
                            {
                                drawLabel = (bool)true;
                            }
                        }
                        else
                        {
                            drawLabel = (bool)true;
                        }
                        if (drawLabel)
                        {
                            if ((flags & f.Visufplot.PlotConstants.FlagBit16) == 0L)
                            {
                                labelPos.X = (float)(tickLength - textWidth - padding);
                            }
                            else
                            {
                                labelPos.X = (float)(tickLength + 2f);
                            }
                            labelPos.Y = (float)(posY - halfHeight - 1f);
                            // As on the horizontal axis, the last major label needs FlagBit8 and
                            // the others need FlagBit7. SuppressOverlap is not consulted here.
                            scaled = tickValue + MajorStep;
                            drawLabel = false;
                            if ((scaled - rangeEnd < epsilon && MajorStep > 0.0) || (rangeEnd - scaled < epsilon && MajorStep < 0.0))
                            {
                                if ((flags & f.Visufplot.PlotConstants.FlagBit8) != 0L)
                                {
                                    drawLabel = (bool)true;
                                }
                            }
                            else if ((flags & f.Visufplot.PlotConstants.FlagBit7) != 0L)
                            {
                                drawLabel = (bool)true;
                            }
                            if (drawLabel && (flags & f.Visufplot.PlotConstants.FlagBit3) != 0L && tickValue * ValueFactor != ScaleOrigin)
                            {
                                DrawLabel(paintContext, labelText, isWide, labelPos, (short)__Predefined.__ConversionFunctions.REAL_TO_INT((float)(textWidth + padding)), labelHeight, (bool)ShowLabels, direct, (bool)measureOnly, lastLabel, GlobalContext);
                                // Here lastLabelEnd records the y of the drawn label's tick, which
                                // the end-label test below compares against.
                                lastLabelEnd = (float)posY;
                            }
                        }
                    }
                    // Unlike the horizontal branch, both values are updated for every major tick
                    // walked, labelled or not.
                    if (tickValue == FirstMajorTick)
                    {
                        ZeroLineStart = (double)(tickValue * ValueFactor);
                    }
                    ZeroLineEnd = tickValue * ValueFactor;
                    tickValue += MajorStep;
                }
                // Samples continue above DataArea up to the top edge of ClipArea, without drawing.
                while (true)
                {
                    scaled = (tickValue - ScaleOrigin) / StepSize + Offset;
                    posY = (float)(DataArea.BottomRight.Y - (float)scaled);
                    // This loop compares against ClipArea's top edge.
                    if ((int)__Predefined.__ConversionFunctions.REAL_TO_INT((float)posY) < (int)ClipArea.TopLeft.Y)
                    {
                        break;
                    }
                    AddSample((float)posY, (bool)false, GlobalContext);
                    tickValue += MajorStep;
                }
                // Minor ticks end TickLengthInner pixels from the axis, on the same side as the
                // major ticks.
                tickLength = (flags & f.Visufplot.PlotConstants.FlagBit16) == 0L ? (float)(posX - TickLengthInner) : (float)(posX + TickLengthInner);
                tickValue = FirstMinorTick;
                minorValue = tickValue * ValueFactor;
                labelPos.Y = DataArea.BottomRight.Y;
                while ((tickValue - rangeEnd < epsilon && MinorStep > 0.0) || (rangeEnd - tickValue < epsilon && MinorStep < 0.0))
                {
                    scaled = (tickValue - ScaleOrigin) / StepSize + Offset;
                    posY = (float)(DataArea.BottomRight.Y - (float)scaled);
                    if ((int)__Predefined.__ConversionFunctions.REAL_TO_INT((float)posY) < (int)DataArea.TopLeft.Y)
                    {
                        break;
                    }
                    AddSample((float)posY, (bool)true, GlobalContext);
                    minorValue = tickValue * ValueFactor;
                    labelPos.Y = (float)posY;
                    if ((flags & f.Visufplot.PlotConstants.FlagBit1) != 0L && (flags & f.Visufplot.PlotConstants.FlagBit12) != 0L && !measureOnly)
                    {
                        DrawLine(paintContext, (float)posX, (float)posY, (float)tickLength, (float)posY, SecondaryPen, (bool)direct, GlobalContext);
                    }
                    tickValue += MinorStep;
                }
                while (true)
                {
                    scaled = (tickValue - ScaleOrigin) / StepSize + Offset;
                    posY = (float)(DataArea.BottomRight.Y - (float)scaled);
                    if ((int)__Predefined.__ConversionFunctions.REAL_TO_INT((float)posY) < (int)ClipArea.TopLeft.Y)
                    {
                        break;
                    }
                    AddSample((float)posY, (bool)true, GlobalContext);
                    tickValue += MinorStep;
                }
                // The end label for the last minor value inside DataArea follows the same FlagBit5
                // fit rule. Under FlagBit4 it is dropped when its bottom lies below the last drawn
                // major label's tick.
                if (Math.Abs(ZeroLineEnd - minorValue) > epsilon && (flags & f.Visufplot.PlotConstants.FlagBit3) != 0L && (flags & f.Visufplot.PlotConstants.FlagBit7) != 0L)
                {
                    ConvertedIECCode.ShortWrapper endWidth = new ConvertedIECCode.ShortWrapper((short)0);
                    ConvertedIECCode.BoolWrapper endWide = new ConvertedIECCode.BoolWrapper(false);
                    labelText = FormatValueText(minorValue, paintContext, endWidth, endWide, GlobalContext);
                    measured = (short)endWidth.value;
                    isWide = (bool)endWide.value;
                    textWidth = (float)(float)0.0;
                    if ((int)measured > 0)
                    {
                        textWidth = (float)(float)((int)measured);
                    }
                    drawLabel = false;
                    if ((flags & f.Visufplot.PlotConstants.FlagBit5) == 0L)
                    {
                        if ((int)__Predefined.__ConversionFunctions.REAL_TO_INT((float)(labelPos.Y + halfHeight)) < (int)DataArea.BottomRight.Y)
                        {
                            drawLabel = (bool)true;
                        }
                    }
                    else
                    {
                        drawLabel = (bool)true;
                    }
                    if (labelPos.Y + halfHeight > lastLabelEnd)
                    {
                        if ((flags & f.Visufplot.PlotConstants.FlagBit4) != 0L)
                        {
                            drawLabel = (bool)false;
                        }
                    }
                    if (drawLabel)
                    {
                        if ((flags & f.Visufplot.PlotConstants.FlagBit16) == 0L)
                        {
                            labelPos.X = (float)(tickLength - textWidth - padding);
                        }
                        else
                        {
                            // Under FlagBit16 the end label is placed 2 pixels right of the major
                            // tick end, not the minor one, so it lines up with the other labels.
                            labelPos.X = (float)(majorTickEnd + 2f);
                        }
                        labelPos.Y = (float)(labelPos.Y - halfHeight - 1f);
                        DrawLabel(paintContext, labelText, isWide, labelPos, (short)__Predefined.__ConversionFunctions.REAL_TO_INT((float)(textWidth + padding)), labelHeight, (bool)ShowLabels, direct, (bool)measureOnly, lastLabel, GlobalContext);
                    }
                }
            }
            // On a vertical axis the padding is added to the reported label width, giving the
            // horizontal room the labels need.
            if ((flags & f.Visufplot.PlotConstants.FlagBit13) != 0L)
            {
                MaxLabelWidth = (float)(MaxLabelWidth + padding);
            }
        }

        /// <summary>
        /// Id 0 sets the SecondaryPen colour, used for the axis line and ticks. Id 1 sets the
        /// TertiaryPen colour, used for label backgrounds or unfilled label text. Other ids are
        /// ignored.
        /// </summary>
        public virtual void SetColor(short id, long color, ConvertedIECCode.IGlobalContext GlobalContext)
        {
            if ((int)id == 0)
            {
                SecondaryPen.SetColor((long)color, GlobalContext);
            }
            else
            {
                if ((int)id == 1)
                {
                    TertiaryPen.SetColor((long)color, GlobalContext);
                }
                else
                {

                }

            }
;
        }

        /// <summary>
        /// OR-s the given bits into OptionFlags, keeping 32 bits. Bits can only be added here, so
        /// clearing them takes Initialize or Reset.
        /// </summary>
        public virtual void SetTimestamp(long flags, ConvertedIECCode.IGlobalContext GlobalContext)
        {
            OptionFlags = (long)(OptionFlags | (long)flags) & (long)4294967295;
        }

        /// <summary>
        /// Recomputes the scale from the stored range, for example after DataArea has been resized
        /// through SetHandler.
        /// </summary>
        public virtual void ResetState(ConvertedIECCode.IGlobalContext GlobalContext)
        {
            SetMinMax((double)RangeStart, (double)RangeEnd, GlobalContext);
        }

        /// <summary>
        /// Moves each edge of DataArea by the same amount the matching edge of ClipArea moves,
        /// keeping the margins between them. If the left edge of ClipArea goes from 0 to 10, a
        /// DataArea left edge at 30 becomes 40.
        /// </summary>
        public virtual void SetHandler(cmpvisuhandler.VisuRectangle area, ConvertedIECCode.IGlobalContext GlobalContext)
        {
            area = (cmpvisuhandler.VisuRectangle)area.__getDeepCopy(GlobalContext);
            short deltaLeft = (short)0;
            short deltaRight = (short)0;
            short deltaTop = (short)0;
            short deltaBottom = (short)0;
            deltaLeft = (short)(area.TopLeft.X - ClipArea.TopLeft.X);
            deltaRight = (short)(area.BottomRight.X - ClipArea.BottomRight.X);
            deltaTop = (short)(area.TopLeft.Y - ClipArea.TopLeft.Y);
            deltaBottom = (short)(area.BottomRight.Y - ClipArea.BottomRight.Y);
            DataArea.TopLeft.X = (short)((int)DataArea.TopLeft.X + (int)deltaLeft);
            DataArea.BottomRight.X = (short)((int)DataArea.BottomRight.X + (int)deltaRight);
            DataArea.TopLeft.Y = (short)((int)DataArea.TopLeft.Y + (int)deltaTop);
            DataArea.BottomRight.Y = (short)((int)DataArea.BottomRight.Y + (int)deltaBottom);
            ClipArea = (cmpvisuhandler.VisuRectangle)area.__getDeepCopy(GlobalContext);
        }

        public virtual bool CalculateNiceRange(ConvertedIECCode.DoubleWrapper value, ConvertedIECCode.ShortWrapper width, ConvertedIECCode.ShortWrapper height, ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool result = false;
            short digits = 0;
            long valueA = 0;
            long valueB = 0;
            long valueC = 0;
            long valueD = 0;
            long valueE = 0;
            long valueF = 0;
            long valueG = 0;
            long valueH = 0;
            visuelembase.TypedValue typedValue = new visuelembase.TypedValue(GlobalContext);
            visuelembase.PrintfFormatElement format = new visuelembase.PrintfFormatElement(GlobalContext);
            visuelembase.ElementBase3 element = new visuelembase.ElementBase3(GlobalContext);
            bool first = true;
            long total = 0;
            return result;
        }

        /// <summary>
        /// Stores the outer and inner tick lengths. DrawPlot picks the outer length for major ticks
        /// under FlagBit2 and always uses the inner length for minor ticks.
        /// </summary>
        public virtual void SetRange(short outer, short inner, ConvertedIECCode.IGlobalContext GlobalContext)
        {
            TickLengthOuter = (short)outer;
            TickLengthInner = (short)inner;
        }

        /// <summary>
        /// Decides whether a label at the given bottom-right corner is far enough from the previous
        /// accepted one, and records accepted corners in previous through __MOVE.
        /// </summary>
        public virtual bool ShouldEmitLabel(cmpvisuhandler.VisuPoint current, short height, short width, long optionFlags, cmpvisuhandler.VisuPoint previous, ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext f = (__GlobalContext)GlobalContext;
            current = (cmpvisuhandler.VisuPoint)current.__getDeepCopy(GlobalContext);
            bool returnVal = (bool)false;
            short distance = (short)0;
            short margin = (short)5;
            float heightFactor = (float)1.2f;
            // X = -1 marks no previous label, so the first label is accepted and recorded.
            if ((int)previous.X == -1)
            {
                previous.__MOVE(current, GlobalContext);
                returnVal = (bool)true;
            }
            else
            {
                // On the same column, or on an axis without FlagBit0, the vertical distance must
                // exceed the label height, multiplied by 1.2 for rotated compact labels. Previous
                // y 200 and current y 180 give 20, which passes a height of 16.
                if ((int)previous.X == (int)current.X || (optionFlags & f.Visufplot.PlotConstants.FlagBit0) == 0L)
                {
                    distance = (short)((short)((int)previous.Y - (int)current.Y));
                    if ((double)RotationAngle != 0.0 && CompactLayout)
                    {
                        height = (short)__Predefined.__ConversionFunctions.REAL_TO_INT((float)((float)((float)height * heightFactor)));
                    }
                    if ((int)distance > (int)height)
                    {
                        returnVal = (bool)true;
                        previous.__MOVE(current, GlobalContext);
                    }
                }
                else
                {
                    distance = (short)((short)((int)current.X - (int)previous.X));
                    // On a horizontal axis, labels at or past the right edge of ClipArea are
                    // rejected.
                    if ((int)current.X >= (int)ClipArea.BottomRight.X)
                    {
                        returnVal = (bool)false;
                        return returnVal;
                    }
                    // Rotated labels within 5 pixels of the right edge are rejected, and otherwise
                    // accepted even without enough spacing. previous is updated only when the
                    // spacing test below also passes.
                    if ((double)RotationAngle != 0.0)
                    {
                        if ((int)current.X + (int)margin >= (int)ClipArea.BottomRight.X)
                        {
                            returnVal = (bool)false;
                            return returnVal;
                        }
                        returnVal = (bool)true;
                    }
                    // The horizontal gap must exceed the width plus 5. With width 30, previous x
                    // 100 and current x 140, the gap of 40 passes.
                    if ((int)distance > (int)width + (int)margin)
                    {
                        returnVal = (bool)true;
                        previous.__MOVE(current, GlobalContext);
                    }
                }

            }

            return returnVal;
        }

        /// <summary>
        /// Returns a copy of Title, so callers cannot change the stored title through the result.
        /// </summary>
        public virtual __Predefined.__IecString GetStringValue(ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __Predefined.__IecString returnVal = new __Predefined.__IecString(300);
            __Predefined.__IecString s = new __Predefined.__IecString(300);
            s.__MOVE(Title);
            returnVal.__MOVE(s);
            return returnVal;
        }

        /// <summary>
        /// Picks a tick step for a time span given as two values in nanoseconds. The span is
        /// compared, from the largest unit down, against multiples of the unit fields, and the step
        /// for the first band reached is returned. For example, a span of 30 times HourNanos passes
        /// the 24 times HourNanos test and yields 3 times HourNanos.
        /// </summary>
        public virtual long ChooseTimeStep(long start, long end, ConvertedIECCode.IGlobalContext GlobalContext)
        {
            long returnVal = (long)0L;
            long difference = (long)0L;
            long span = (long)0L;
            long stepTime = (long)0L;
            long step = (long)0L;
            long years = (long)0L;
            double tenths = (double)0.0;
            difference = (long)((long)end - start);
            span = (long)(long)__Predefined.__ConversionFunctions.LTIME_TO_ULINT(difference);
            // For spans of two YearNanos or more, the whole number of years is rounded up to an
            // even count, and a tenth of it, converted to a whole number, becomes the step in
            // YearNanos. Forty years gives a step of 4 times YearNanos.
            if ((long)span >= 2L * YearNanos)
            {
                years = (long)span / YearNanos;
                if ((long)years % 2L != 0L)
                {
                    ++years;
                }
                tenths = (double)((double)years / 10.0);
                step = (long)(__Predefined.__ConversionFunctions.LREAL_TO_ULINT((double)tenths) * YearNanos);
            }
            else if ((long)span >= YearNanos)
            {
                step = (long)MonthNanos;
            }
            else if ((long)span >= 6L * MonthNanos)
            {
                step = (long)(4L * WeekNanos);
            }
            else if ((long)span >= MonthNanos)
            {
                step = (long)WeekNanos;
            }
            else if ((long)span >= 96L * HourNanos)
            {
                step = (long)(24L * HourNanos);
            }
            else if ((long)span >= 72L * HourNanos)
            {
                step = (long)(12L * HourNanos);
            }
            else if ((long)span >= 48L * HourNanos)
            {
                step = (long)(6L * HourNanos);
            }
            else if ((long)span >= 24L * HourNanos)
            {
                step = (long)(3L * HourNanos);
            }
            else if ((long)span >= 12L * HourNanos)
            {
                step = (long)(2L * HourNanos);
            }
            else if ((long)span >= 6L * HourNanos)
            {
                step = (long)HourNanos;
            }
            else if ((long)span >= HourNanos)
            {
                step = (long)(30L * MinuteNanos);
            }
            else if ((long)span >= 30L * MinuteNanos)
            {
                step = (long)(5L * MinuteNanos);
            }
            else if ((long)span >= 5L * MinuteNanos)
            {
                step = (long)(30L * SecondNanos);
            }
            else if ((long)span >= MinuteNanos)
            {
                step = (long)(5L * SecondNanos);
            }
            else if ((long)span >= 10L * SecondNanos)
            {
                step = (long)SecondNanos;
            }
            else if ((long)span >= 500L * MicrosecondNanos)
            {
                step = (long)(50L * MicrosecondNanos);
            }
            else if ((long)span >= 100L * MicrosecondNanos)
            {
                step = (long)(10L * MicrosecondNanos);
            }
            else if ((long)span >= 50L * MicrosecondNanos)
            {
                step = (long)(5L * MicrosecondNanos);
            }
            else if ((long)span >= 10L * MicrosecondNanos)
            {
                step = (long)MicrosecondNanos;
            }
            else if ((long)span >= 100L * MillisecondNanos)
            {
                step = (long)(50L * MillisecondNanos);
            }
            else if ((long)span >= 50L * MillisecondNanos)
            {
                step = (long)(5L * MillisecondNanos);
            }
            else if ((long)span >= 10L * MillisecondNanos)
            {
                step = (long)MillisecondNanos;
            }
            else if ((long)span >= 500L)
            {
                step = (long)50L;
            }
            else if ((long)span >= 100L)
            {
                step = (long)10L;
            }
            else
            {
                step = (long)1L;
            }

            stepTime = (long)__Predefined.__ConversionFunctions.ULINT_TO_LTIME(step);
            returnVal = (long)stepTime;
            return returnVal;
        }

        /// <summary>
        /// Stores IsVisible, which decides whether Paint draws anything.
        /// </summary>
        public virtual void SetVisible(bool visible, ConvertedIECCode.IGlobalContext GlobalContext)
        {
            IsVisible = (bool)visible;
        }

        /// <summary>
        /// Derives the scale from a range and an extent. It clamps the inputs, sets StepSize, picks
        /// minor and major steps from the decade of StepSize times MinLabelGap, moves the first
        /// ticks onto or past ScaleOrigin, and sets ValueFactor from an engineering exponent.
        /// </summary>
        public virtual void SetScaleRange(double start, double end, short steps, ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext f = (__GlobalContext)GlobalContext;
            double mantissa = (double)0.0;
            double exponent = (double)0.0;
            double power = (double)0.0;
            double factor = (double)0.0;
            double absStart = (double)0.0;
            double absEnd = (double)0.0;
            short engineeringExponent = (short)0;
            short tickCount = (short)0;
            double tolerance = 9.5999999999999997E-07;
            // Both ends are kept within ±1e300, and magnitudes below 1e-300 become 0, which keeps
            // the decade search below finite.
            if ((double)start > 1E+300)
            {
                start = (double)1E+300;
            }
            if ((double)start < -1E+300)
            {
                start = (double)-1E+300;
            }
            if ((double)start < 1E-300 && (double)start > -1E-300)
            {
                start = (double)0.0;
            }
            if ((double)end > 1E+300)
            {
                end = (double)1E+300;
            }
            if ((double)end < -1E+300)
            {
                end = (double)-1E+300;
            }
            if ((double)end < 1E-300 && (double)end > -1E-300)
            {
                end = (double)0.0;
            }
            // Fewer than 10 steps are raised to 10, so an extent of 5 is treated as 10.
            if ((int)steps < 10)
            {
                steps = (short)10;
            }
            ScaleOrigin = (double)start;
            ScaleEnd = (double)end;
            // An empty range is widened to one unit, so StepSize cannot be zero.
            if ((double)ScaleOrigin == (double)ScaleEnd)
            {
                ScaleEnd = (double)((double)ScaleOrigin + 1.0);
            }
            if ((double)ScaleOrigin < 0.0 && (double)ScaleEnd < 0.0 && (double)ScaleEnd > (double)ScaleOrigin && Math.Abs(ScaleOrigin - ScaleEnd) < tolerance)
            {
                ScaleEnd = (double)((double)ScaleEnd - 1.0 - tolerance);
            }
            // With 0..100 over 101 steps, StepSize is 100 / 100 = 1.
            StepSize = (double)(((double)ScaleEnd - (double)ScaleOrigin) / (double)((int)steps - 1));
            // The product is normalised into ±1..10, and exponent counts the shifts, growing when
            // multiplying and shrinking when dividing. With step 1 and gap 20, 20 becomes 2.0 with
            // exponent -1.
            mantissa = (double)((double)StepSize * (double)MinLabelGap);
            exponent = (double)0.0;
            while (mantissa > (double)-1.0 && mantissa < (double)1.0)
            {
                mantissa *= 10.0;
                exponent = (double)((double)exponent + 1.0);
            }
            while (mantissa <= -10.0 || mantissa >= 10.0)
            {
                mantissa /= 10.0;
                exponent = (double)((double)exponent - 1.0);
            }
            // The minor factor is 1, 2 or 5 after the sign of the mantissa, with -1 for anything
            // below 1. Mantissa 2.0 picks 2.
            factor = (double)1.0;
            if ((double)mantissa < 1.0)
            {
                factor = (double)-1.0;
            }
            if ((double)mantissa <= -2.0)
            {
                factor = (double)-2.0;
            }
            if ((double)mantissa >= 2.0)
            {
                factor = (double)2.0;
            }
            if ((double)mantissa <= -5.0)
            {
                factor = (double)-5.0;
            }
            if ((double)mantissa >= 5.0)
            {
                factor = (double)5.0;
            }
            // With power 0.1 and factor 2, MinorStep is 2 / 0.1 = 20. FirstMinorTick is the
            // rounded multiple nearest ScaleOrigin, here 0.
            power = (double)Math.Pow(10.0, (double)exponent);
            tickCount = (short)__Predefined.__ConversionFunctions.LREAL_TO_INT(ScaleOrigin * power / factor);
            FirstMinorTick = (double)(tickCount / power * factor);
            MinorStep = (double)((double)factor / (double)power);
            // The first minor tick is stepped forward until it is at or past ScaleOrigin, in the
            // direction of the step.
            if ((double)MinorStep > 0.0)
            {
                while ((double)FirstMinorTick < (double)ScaleOrigin)
                {
                    FirstMinorTick += MinorStep;
                }
            }
            else
            {
                while ((double)FirstMinorTick > (double)ScaleOrigin)
                {
                    FirstMinorTick += MinorStep;
                }
            }
            // Major ticks use 5, or 10 for a mantissa of 2 and above, so the example gives
            // MajorStep 10 / 0.1 = 100, five minor ticks per major.
            factor = (double)5.0;
            if ((double)mantissa < 0.0)
            {
                factor = (double)-5.0;
            }
            if ((double)mantissa <= -2.0)
            {
                factor = (double)-10.0;
            }
            if ((double)mantissa >= 2.0)
            {
                factor = (double)10.0;
            }
            tickCount = (short)__Predefined.__ConversionFunctions.LREAL_TO_INT(ScaleOrigin * power / factor);
            FirstMajorTick = (double)(tickCount / power * factor);
            MajorStep = (double)((double)factor / (double)power);
            // Custom-step types replace both steps: the major step becomes CustomStep and the
            // minor step a fifth of it.
            if (UsesCustomStep(GlobalContext))
            {
                MajorStep = (double)CustomStep;
                MinorStep = (double)((double)CustomStep / 5.0);
            }
            if ((double)MajorStep > 0.0)
            {
                while ((double)FirstMajorTick < (double)ScaleOrigin)
                {
                    FirstMajorTick += MajorStep;
                }
            }
            else
            {
                while ((double)FirstMajorTick > (double)ScaleOrigin)
                {
                    FirstMajorTick += MajorStep;
                }
            }
            // Without FlagBit17, the larger absolute end is brought into 1..1000 in steps of 1000,
            // and the exponent moves by 3 each time. An end of 1000000 gives exponent 3, so
            // ValueFactor is 0.001 and labels read 1000 instead of 1000000.
            engineeringExponent = (short)0;
            if ((OptionFlags & f.Visufplot.PlotConstants.FlagBit17) == 0L)
            {
                absStart = (double)start;
                if ((double)absStart < 0.0)
                {
                    absStart = (double)0.0 - (double)absStart;
                }
                absEnd = (double)end;
                if ((double)absEnd < 0.0)
                {
                    absEnd = (double)0.0 - (double)absEnd;
                }
                if ((double)absStart > (double)absEnd)
                {
                    absEnd = (double)absStart;
                }
                while ((double)absEnd > 1000.0)
                {
                    engineeringExponent = (short)((int)engineeringExponent + 3);
                    absEnd /= 1000.0;
                }
                while ((double)absEnd < 1.0 && (double)absEnd != 0.0)
                {
                    engineeringExponent = (short)((int)engineeringExponent - 3);
                    absEnd = (double)((double)absEnd * 1000.0);
                }
            }
            ValueFactor = (double)Math.Pow(10.0, (double)-engineeringExponent);
        }

        /// <summary>
        /// Stores RotationAngle in degrees and returns false. DrawPlot and DrawLabel read it on the
        /// next pass.
        /// </summary>
        public virtual bool TrySetValue(float angle, ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool returnVal = (bool)false;
            RotationAngle = (float)angle;
            return returnVal;
        }

        /// <summary>
        /// Copies the title before moving it into Title, which FormatValueText then uses for
        /// dynamic-text lookups. Returns false.
        /// </summary>
        public virtual bool TrySetString(__Predefined.__IecString title, ConvertedIECCode.IGlobalContext GlobalContext)
        {
            title = (__Predefined.__IecString)title.__getDeepCopy();
            bool returnVal = (bool)false;
            Title.__MOVE(title);
            return returnVal;
        }

        /// <summary>
        /// Packs the derived scale and label extents into a new viewport, with the same field
        /// pairing that SetElementHandle reads back.
        /// </summary>
        public virtual PlotViewport GetElementHandle(ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PlotViewport returnVal = new PlotViewport(GlobalContext);
            returnVal.MinX = (double)ScaleOrigin;
            returnVal.MinY = (double)ScaleEnd;
            returnVal.MaxX = (double)StepSize;
            returnVal.MaxY = (double)FirstMajorTick;
            returnVal.ScaleX = (double)MajorStep;
            returnVal.ScaleY = (double)FirstMinorTick;
            returnVal.OffsetX = (double)MinorStep;
            returnVal.OffsetY = (double)ValueFactor;
            returnVal.CursorX = (double)ZeroLineStart;
            returnVal.CursorY = (double)ZeroLineEnd;
            // MaxLabelWidth is rounded to a whole number to fit the short field.
            returnVal.SampleCount = (short)__Predefined.__ConversionFunctions.REAL_TO_INT((float)MaxLabelWidth);
            returnVal.SelectedIndex = (short)MaxTextWidth;
            returnVal.GridStep = (short)MaxTextHeight;
            returnVal.LineWidth = (short)MinBoundY;
            returnVal.ViewFlags = (short)MaxBoundY;
            returnVal.ViewMode = (short)MinBoundX;
            returnVal.Priority = (short)MaxBoundX;
            return returnVal;
        }

        /// <summary>
        /// Sets PlotType, which decides through UsesCustomStep whether CustomStep drives the tick
        /// steps.
        /// </summary>
        public virtual void SetPriority(short type, ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PlotType = (short)type;
        }

        /// <summary>
        /// Keeps its own copy of the font, so later changes to the caller's object do not affect
        /// labels.
        /// </summary>
        public virtual void SetCanvas(visuelembase.FontSettings font, ConvertedIECCode.IGlobalContext GlobalContext)
        {
            font = (visuelembase.FontSettings)font.__getDeepCopy(GlobalContext);
            LabelStyle = (visuelembase.FontSettings)font.__getDeepCopy(GlobalContext);
        }

        /// <summary>
        /// Sets CompactLayout, which doubles GetState heights and changes label placement, spacing
        /// and text flags in DrawLabel and ShouldEmitLabel.
        /// </summary>
        public virtual void SetVisibleFlag(bool compact, ConvertedIECCode.IGlobalContext GlobalContext)
        {
            CompactLayout = (bool)compact;
        }

        /// <summary>
        /// Rounds the endpoints to whole pixels and draws a one-pixel line in the pen's colour.
        /// </summary>
        public virtual void DrawLine(IVisuPaintContext paintContext, float x1, float y1, float x2, float y2, VisuInterfaceExtensions.FPlot.IPen pen, bool direct, ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext f = (__GlobalContext)GlobalContext;
            cmpvisuhandler.VisuPoint start = new cmpvisuhandler.VisuPoint(GlobalContext);
            cmpvisuhandler.VisuPoint end = new cmpvisuhandler.VisuPoint(GlobalContext);
            short dashing = (short)0;
            start.X = (short)__Predefined.__ConversionFunctions.REAL_TO_INT((float)((float)x1));
            start.Y = (short)__Predefined.__ConversionFunctions.REAL_TO_INT((float)((float)y1));
            end.X = (short)__Predefined.__ConversionFunctions.REAL_TO_INT((float)((float)x2));
            end.Y = (short)__Predefined.__ConversionFunctions.REAL_TO_INT((float)((float)y2));
            // Dashing codes 0, 1 and 2 are passed through unchanged. Any other code is drawn as 0.
            if (pen.GetDashing((ConvertedIECCode.IGlobalContext)GlobalContext) == 0)
            {
                dashing = (short)0;
            }
            else if (pen.GetDashing((ConvertedIECCode.IGlobalContext)GlobalContext) == 1)
            {
                dashing = (short)1;
            }
            else if (pen.GetDashing((ConvertedIECCode.IGlobalContext)GlobalContext) == 2)
            {
                dashing = (short)2;
            }
            
            f.Visufplot.DrawLine(paintContext, start, end, (long)pen.GetColor((ConvertedIECCode.IGlobalContext)GlobalContext), (short)1, (short)dashing, (bool)direct, GlobalContext);
        }

        /// <summary>
        /// Turns a value into label text and reports its width and whether it is wide text. The
        /// number is formatted first. A non-empty Title then selects dynamic text, and a Legend
        /// entry with the same title supplies a stored width in place of a measurement.
        /// </summary>
        public virtual char[] FormatValueText(double value, IVisuPaintContext paintContext, ConvertedIECCode.ShortWrapper width, ConvertedIECCode.BoolWrapper isWide, ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext f = (__GlobalContext)GlobalContext;
            char[] text = null;
            char[] formatted;
            bool measure = false;
            short index = 0;
            text = ValueFormatter.FormatValue(value, (short)8, true, GlobalContext).value;
            formatted = ValueFormatter.FormatValue(value, (short)8, true, GlobalContext).value;
            // The formatted number is used to look up text under Title, falling back to the
            // default text when the lookup reports nothing. A positive length from
            // f.Stringutils.esg marks the result as wide. isWide is only ever set to true here, so
            // callers pass a wrapper that starts false.
            if (__Predefined.__IecString.__LEN(Title) > 0)
            {
                text = f.Cmpdynamictext.DynamicTextGetTextW(Title, new __Predefined.__IecString(formatted), GlobalContext).value;
                if (f.Stringutils.esg(text, GlobalContext) <= 0)
                {
                    text = f.Cmpdynamictext.DynamicTextGetDefaultTextW(Title, new __Predefined.__IecString(formatted), GlobalContext).value;
                }
                if (f.Stringutils.esg(text, GlobalContext) > 0)
                {
                    isWide.value = (bool)true;
                }
            }
            measure = true;
            // Narrow results fall back to the plain formatted number.
            if (!isWide.value)
            {
                text = formatted;
            }
            else if (Legend != f.Visuelembase.Constants2.NullObject && (int)LegendCount > 0)
            {
                index = (short)0;
                while (!((int)index > (int)LegendCount - 1))
                {
                    if (f.Stringutils.CompareChars(Legend[(int)index].Title.value, formatted, GlobalContext) == 0)
                    {
                        width.value = (short)Legend[(int)index].Index;
                        measure = (bool)false;
                        break;
                    }
                    ++index;
                }
            }
            // Otherwise the text is measured with the label font, and a missing measurer yields
            // width 0.
            if (measure)
            {
                width.value = (short)MeasureTextWidth(paintContext, text, isWide.value, GlobalContext);
            }
            return text;
        }

        public virtual bool CalculateTimeRange(ConvertedIECCode.DoubleWrapper start, ConvertedIECCode.DoubleWrapper end, ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool result = false;
            long valueA = 0;
            long valueB = 0;
            long valueC = 0;
            long valueD = 0;
            long valueE = 0;
            long valueF = 0;
            long valueG = 0;
            long valueH = 0;
            long valueI = 0;
            double ratio = (double)0.0;
            long step = 0;
            return result;
        }

        /// <summary>
        /// Stores the range for ResetState and uses the DataArea extent along the axis as the step
        /// count: the horizontal extent when the FlagBit0 bits are set, the vertical one otherwise.
        /// </summary>
        public virtual void SetMinMax(double start, double end, ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext f = (__GlobalContext)GlobalContext;
            RangeStart = (double)start;
            RangeEnd = (double)end;
            if ((OptionFlags & f.Visufplot.PlotConstants.FlagBit0) == f.Visufplot.PlotConstants.FlagBit0)
            {
                SetScaleRange(RangeStart, RangeEnd, (short)f.Visufplot.GetHorizontalExtent(DataArea, GlobalContext), GlobalContext);
            }
            else
            {
                SetScaleRange(RangeStart, RangeEnd, (short)f.Visufplot.GetVerticalExtent(DataArea, GlobalContext), GlobalContext);
            }
        }

        /// <summary>
        /// Returns SuppressOverlap as set by SetLocked.
        /// </summary>
        public virtual bool IsLocked(ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool returnVal = (bool)false;
            returnVal = (bool)SuppressOverlap;
            return returnVal;
        }
    }

}
