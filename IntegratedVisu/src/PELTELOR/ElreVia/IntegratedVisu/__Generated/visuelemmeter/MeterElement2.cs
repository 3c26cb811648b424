/*
 * Draws a bar meter: a value bar inside a scale with major and minor ticks, formatted tick labels,
 * coloured value ranges, range boundary markers, a caption and an optional raised frame, laid out
 * either along X (MeterConfig.LeftMargin 0) or along Y (any other value). Initialize reads the
 * element and look settings. RecalculateLayout then fills the shared pixel fields (Scale*, Box*,
 * Pointer*, Inner*, Content*, ScaleSpacing*) that every drawing method reads, and InitializeColors
 * derives the colours. Update fetches and clamps CurrentValue, GetUpdateRects turns it into
 * ProgressSteps and CurrentBounds through UpdateLayout and picks the rectangle to invalidate, and
 * Paint draws through DrawCursorLayer or DrawElementParts. A layout checksum kept in
 * DataConnection.Timestamp rebuilds layout and colours whenever ranges or scale settings change,
 * and tick drawing writes through a point buffer held in the global context.
 */
using System;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
using PELTELOR.ElreVia.IntegratedVisu.__Generated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.VisuGenerated; 
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter
{
    public class MeterElement2 : PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.StatefulVisualElement, PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC3, PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ISubscriber
    {
        /// <summary>
        /// Drawing variant read from GetVisuMode in Initialize. Kinds 8, 9 and 10 change insets,
        /// frames, tick length and fills throughout the class, and any other value takes the
        /// default path.
        /// </summary>
        public short ElementKind;
        /// <summary>
        /// Tick and tick-line colour, copied from ScaleRange.MaxValue by InitializeColors.
        /// </summary>
        public long NeedleColor;
        /// <summary>
        /// Colour of the wider backing tick line that is drawn first when IsReversed is set.
        /// </summary>
        public long NeedleShadowColor;
        /// <summary>
        /// Tick line width taken from ScaleRange.Precision and never below 1 after
        /// RecalculateLayout. The tick drawers pass it as look.Version.
        /// </summary>
        public short LineWidth;
        /// <summary>
        /// Format text assigned to TextRenderer.PrintfText for tick labels while Commands.IsPaused
        /// is false. ValueFormatAlt takes its place while that flag is true.
        /// </summary>
        public __IecString ValueFormat;
        public __IecString ValueFormatAlt;
        /// <summary>
        /// Translated caption from StyleSettings.Label, refreshed in every Update and drawn by
        /// DrawCenterLabel or DrawHeader.
        /// </summary>
        public ElementTexts MinLabel;
        /// <summary>
        /// Translated text from StyleSettings.Caption, refreshed in Update and passed to Printf or
        /// Measure when each tick label is formatted.
        /// </summary>
        public ElementTexts MaxLabel;
        /// <summary>
        /// Value shown by the bar, kept between ScaleRange.Value and ScaleRange.ScaleMax by Update.
        /// ValueToSteps turns it into ProgressSteps.
        /// </summary>
        public float CurrentValue;
        /// <summary>
        /// Set by Update when the raw value was below the scale minimum. GetVisibilityFlags then
        /// hides the bar for that paint.
        /// </summary>
        public bool IsBelowRange;
        /// <summary>
        /// Top and left frame colour for DrawRangeBorders, while FrameColorB paints the bottom and
        /// right. In kinds 8 and 10 both equal DataSet.FillColor.
        /// </summary>
        public long FrameColorA;
        public long FrameColorB;
        /// <summary>
        /// Face, border, highlight and shadow colours fill and outline the frame around the bar
        /// band in DrawElementParts and DrawCursorLayer. Only kind 10 uses the highlight and shadow
        /// pair.
        /// </summary>
        public long FaceColor;
        public long BorderColor;
        public long HighlightColor;
        public long ShadowColor;
        /// <summary>
        /// Number of major ticks with both ends included, set by RecalculateLayout. The layout and
        /// tick code divide by TickCount - 1.
        /// </summary>
        public short TickCount;
        /// <summary>
        /// Minor subdivisions per major interval. A value of 0 turns minor ticks off.
        /// </summary>
        public short SubTickCount;
        /// <summary>
        /// Value difference between adjacent major tick labels.
        /// </summary>
        public float TickSpacing;
        /// <summary>
        /// Set when StyleSettings.Label has a text reference. The layout then reserves two label
        /// widths beside the ticks instead of one.
        /// </summary>
        public bool HasCustomLabel;
        /// <summary>
        /// Scale rectangle in pixels relative to the element's own origin, set by RecalculateLayout
        /// and ApplyInsets. The layout routines measure ticks, band and axis from these four
        /// values.
        /// </summary>
        public short ScaleStartX;
        public short ScaleStartY;
        public short ScaleEndX;
        public short ScaleEndY;
        /// <summary>
        /// Width of the raised frame that DrawRangeBorders paints when ScaleRange.IsReadOnly is
        /// set. It is 1/50 of the shorter element side and at least 1.
        /// </summary>
        public short FrameThickness;
        /// <summary>
        /// The Box fields hold tick extents across the bar axis, not box edges. BoxTop and BoxRight
        /// are the major tick start and end, and BoxLeft and BoxBottom the minor tick start and
        /// end, in both orientations.
        /// </summary>
        public short BoxLeft;
        public short BoxTop;
        public short BoxRight;
        public short BoxBottom;
        /// <summary>
        /// Laid-out major tick step in pixels, which ValueToPixelOffset snaps values onto.
        /// ScaleSpacingY holds the minor tick step.
        /// </summary>
        public float ScaleSpacingX;
        public float ScaleSpacingY;
        /// <summary>
        /// Axis ends from the layout: ContentLeft is axisStart and ContentTop is axisEnd. Along X
        /// they are the left and right ends. Along Y, ContentLeft is the bottom, which is the
        /// larger coordinate.
        /// </summary>
        public short ContentLeft;
        public short ContentTop;
        /// <summary>
        /// Bar band across its axis for the X layout (LeftMargin 0). PointerLeft and PointerRight
        /// hold the same band for the Y layout.
        /// </summary>
        public short InnerLeft;
        public short InnerBottom;
        public short PointerLeft;
        public short PointerRight;
        /// <summary>
        /// Turns on the two-pass tick drawing with a shadow line. The direction of the scale comes
        /// from IsReversedScale, not from this flag.
        /// </summary>
        public bool IsReversed;
        /// <summary>
        /// Draws a frame around the bar band and shrinks the band by one pixel at each side. It
        /// starts from DataSet.ShowBorder, and the look setting read in Initialize can override it.
        /// </summary>
        public bool ShowsLabels;
        /// <summary>
        /// Two-point list whose Points the tick drawers aim at the shared MeterBuffers.Handlers
        /// array before each draw.
        /// </summary>
        public PointList TickLine;
        /// <summary>
        /// Element rectangle in absolute coordinates, set by RecalculateLayout. GetVisibilityFlags
        /// tests it for overlap with the dirty region.
        /// </summary>
        public ChildSlots ScaleFrame;
        /// <summary>
        /// Formats one tick label at a time. SetVariable takes the value and PrintfText the format,
        /// and the formatted result is read back from PrintfText.
        /// </summary>
        public RealVariable TextRenderer;
        /// <summary>
        /// Index assigned through HandleElementInfo, and -1 until then.
        /// </summary>
        public int ElementIndex;
        /// <summary>
        /// Rectangle the bar covers now, from UpdateTextBounds or UpdateAltTextBounds. Unless a
        /// full redraw is due, the tick drawers redraw only ticks near it.
        /// </summary>
        public VisuRectangle CurrentBounds;
        /// <summary>
        /// Rectangle GetUpdateRects hands to the canvas for invalidation: the current bar, or the
        /// old larger rectangle after a shrink.
        /// </summary>
        public VisuRectangle PreviousBounds;
        /// <summary>
        /// Element rectangle stored by GetUpdateRects and passed to PartNeedsRepaint by
        /// IsRedrawNeeded.
        /// </summary>
        public VisuRectangle SurroundingBounds;
        public short ProgressSteps;
        /// <summary>
        /// Text drawn over the element by Paint when it is not empty. Initialize empties it.
        /// </summary>
        public __IecString ValueText;
        /// <summary>
        /// Paints bars and range fills with a gradient in DrawLine. It starts from DataSet.Visible,
        /// and a look setting can override it.
        /// </summary>
        public bool UseSpecialColor;
        /// <summary>
        /// Per-client state. Timestamp keeps the last layout checksum, IsActive is set by
        /// ElementInfo and cleared by Paint, and Enabled records the toggle state that
        /// IsDataInvalid compares against.
        /// </summary>
        public ExtendedMeterSample DataConnection;
        /// <summary>
        /// Client data slot, where -1 means none is registered.
        /// </summary>
        public int ClientDataSlot;
        /// <summary>
        /// Each pointer layer is paired with a view field that __init aims at the same object.
        /// </summary>
        public ElementLayer2 LowerPointer;
        public IPaintable LowerPointerView;
        public ElementLayer2 UpperPointer;
        public IPaintable UpperPointerView;
        public ElementLayer2 MarkerPointer;
        public IPaintable MarkerPointerView;
        public ElementLayer2 CursorPointer;
        public IPaintable CursorPointerView;
        /// <summary>
        /// Single observer stored by Subscribe. A later call replaces it.
        /// </summary>
        public IObserver TextHandler;
        /// <summary>
        /// Four-entry array created in __init and filled from the source in __MOVE.
        /// </summary>
        public IPaintable[] PointerArray;
        /// <summary>
        /// Live value source. When it is null, or while Commands.IsRunning is false, Update shows a
        /// placeholder value instead.
        /// </summary>
        public MeterReading ValueSource;
        public short SpareSelector;
        /// <summary>
        /// Element position and size. X and Y locate it, and Extra1 and Extra2 serve as width and
        /// height throughout the layout code.
        /// </summary>
        public ShapePoint ElementBounds;
        public cmpvisuhandler.VisuPoint AnchorPoint;
        /// <summary>
        /// Layout settings. Alignment picks the tick arrangement (0 to 3), IsVisible the
        /// fixed-pixel layout, LeftMargin the orientation, and TopMargin or RightMargin the scale
        /// direction.
        /// </summary>
        public MeterMargins MeterConfig;
        /// <summary>
        /// Scale settings. Value is the minimum and ScaleMax the maximum, and MajorTick and
        /// MinorTick are the value intervals. MaxValue supplies the tick colour, Precision the line
        /// width, IsLocked the shadow ticks and IsReadOnly the raised frame.
        /// </summary>
        public MeterScale ScaleRange;
        /// <summary>
        /// Label sizes (Width, Height), caption and label texts, and the font (Element) used for
        /// tick labels and the caption.
        /// </summary>
        public MeterElement3 StyleSettings;
        /// <summary>
        /// Pixel margins that ApplyInsets adds to the scale rectangle.
        /// </summary>
        public MeterBounds Margins;
        /// <summary>
        /// Range data: Scale.Index ranges in Scale.Segments, each with RangeBegin, RangeEnd and
        /// Color. BorderColor is the bar colour and FillColor the frame base colour. Blink,
        /// Thickness, ShowBorder and Visible switch range colouring, boundary markers, the band
        /// frame and the gradient.
        /// </summary>
        public MeterStyle DataSet;
        /// <summary>
        /// Optional element whose checksum joins the update counter. In Update it receives the
        /// toggle flags and hands back its committed result.
        /// </summary>
        public DualElement LinkedElement;

        public MeterElement2(IGlobalContext GlobalContext) : base(GlobalContext)
        {
            // Activate runs __init, so every field starts at its default once the element is
            // constructed.
            Activate(false, false, GlobalContext);
        }

        /// <summary>
        /// Resets every field to its start state: numbers to zero, sub-objects to new instances,
        /// references to null, and both slot fields to -1. The constructor and Activate both run
        /// it, so either one discards the previous state.
        /// </summary>
        public  override  void __init(IGlobalContext GlobalContext)
        {
            base.__init(GlobalContext);
            __GlobalContext f = (__GlobalContext)GlobalContext;
            this.ElementKind = 0; 
            this.NeedleColor = (long)(0);
            this.NeedleShadowColor = (long)(0);
            this.LineWidth = (short)(0);
            this.ValueFormat = new __IecString(f.Visuelemmeter.MeterThresholds.LowLimit);
            this.ValueFormatAlt = new __IecString(f.Visuelemmeter.MeterThresholds.LowLimit);
            this.MinLabel = new ElementTexts(GlobalContext);
            this.MaxLabel = new ElementTexts(GlobalContext);
            this.CurrentValue = (float)(0.0);
            this.IsBelowRange = (bool)(false);
            this.FrameColorA = (long)(0);
            this.FrameColorB = (long)(0);
            this.FaceColor = (long)(0);
            this.BorderColor = (long)(0);
            this.HighlightColor = (long)(0);
            this.ShadowColor = (long)(0);
            this.TickCount = (short)(0);
            this.SubTickCount = (short)(0);
            this.TickSpacing = (float)(0.0);
            this.HasCustomLabel = (bool)(false);
            this.ScaleStartX = (short)(0);
            this.ScaleStartY = (short)(0);
            this.ScaleEndX = (short)(0);
            this.ScaleEndY = (short)(0);
            this.FrameThickness = (short)(0);
            this.BoxLeft = (short)(0);
            this.BoxTop = (short)(0);
            this.BoxRight = (short)(0);
            this.BoxBottom = (short)(0);
            this.ScaleSpacingX = (float)(0.0);
            this.ScaleSpacingY = (float)(0.0);
            this.ContentLeft = (short)(0);
            this.ContentTop = (short)(0);
            this.InnerLeft = (short)(0);
            this.InnerBottom = (short)(0);
            this.PointerLeft = (short)(0);
            this.PointerRight = (short)(0);
            this.IsReversed = (bool)(false);
            this.ShowsLabels = (bool)(false);
            this.TickLine = new PointList(GlobalContext);
            this.ScaleFrame = new ChildSlots(GlobalContext);
            this.TextRenderer = new RealVariable(GlobalContext);
            this.ElementIndex = (int)(-1);
            this.CurrentBounds = new VisuRectangle(GlobalContext);
            this.PreviousBounds = new VisuRectangle(GlobalContext);
            this.SurroundingBounds = new VisuRectangle(GlobalContext);
            this.ProgressSteps = (short)(0);
            this.ValueText = new __IecString();
            this.UseSpecialColor = (bool)(false);
            this.DataConnection = new ExtendedMeterSample(GlobalContext);
            this.ClientDataSlot = (int)(-1);
            this.LowerPointer = new ElementLayer2(GlobalContext);
            // Each view shares its layer's object here, so drawing through the view and changing
            // the layer reach the same instance.
            this.LowerPointerView = this.LowerPointer;
            this.UpperPointer = new ElementLayer2(GlobalContext);
            this.UpperPointerView = this.UpperPointer;
            this.MarkerPointer = new ElementLayer2(GlobalContext);
            this.MarkerPointerView = this.MarkerPointer;
            this.CursorPointer = new ElementLayer2(GlobalContext);
            this.CursorPointerView = this.CursorPointer;
            this.TextHandler = (IObserver)null;
            this.PointerArray = __ArrayCopy.__CREATE_34(new int[]{4}, GlobalContext);
            this.ValueSource = (MeterReading)null;
            this.SpareSelector = (short)(0); 
            this.ElementBounds = new ShapePoint(GlobalContext);
            this.AnchorPoint = new cmpvisuhandler.VisuPoint(GlobalContext);
            this.MeterConfig = new MeterMargins(GlobalContext);
            this.ScaleRange = new MeterScale(GlobalContext);
            this.StyleSettings = new MeterElement3(GlobalContext);
            this.Margins = new MeterBounds(GlobalContext);
            this.DataSet = new MeterStyle(GlobalContext);
            this.LinkedElement = (DualElement)null;
        }

        /// <summary>
        /// Builds a fresh element, whose constructor has already run __init, and copies this one
        /// into it with __MOVE. Base fields that __MOVE does not touch keep their start values.
        /// </summary>
        public override object __getDeepCopy(IGlobalContext GlobalContext)
        {
            MeterElement2 copy = new MeterElement2(GlobalContext);
            copy.__MOVE(this, GlobalContext);
            return copy;
        }

        /// <summary>
        /// Value fields and sub-structures are copied. Data, Visualisation, Owner, DataConnection,
        /// the view interfaces, ValueSource, TextHandler and LinkedElement keep shared references.
        /// </summary>
        public override void __MOVE(object obj, IGlobalContext GlobalContext)
        {
            MeterElement2 source = (MeterElement2)obj;
            this.Data = source.Data;
            this.Visualisation = source.Visualisation;
            this.Owner = source.Owner;
            // Toggle is deep-copied, so flags changed on the copy do not reach the source.
            this.Toggle = (ElementFlags2)source.Toggle.__getDeepCopy(GlobalContext);
            this.ElementKind = source.ElementKind;
            this.NeedleColor = source.NeedleColor;
            this.NeedleShadowColor = source.NeedleShadowColor;
            this.LineWidth = source.LineWidth;
            // The format strings are copied into the string objects this element already owns, and
            // the fields are not reassigned.
            this.ValueFormat.__MOVE(source.ValueFormat);
            this.ValueFormatAlt.__MOVE(source.ValueFormatAlt);
            this.MinLabel = (ElementTexts)source.MinLabel.__getDeepCopy(GlobalContext);
            this.MaxLabel = (ElementTexts)source.MaxLabel.__getDeepCopy(GlobalContext);
            this.CurrentValue = (float)source.CurrentValue;
            this.IsBelowRange = source.IsBelowRange;
            this.FrameColorA = source.FrameColorA;
            this.FrameColorB = source.FrameColorB;
            this.FaceColor = source.FaceColor;
            this.BorderColor = source.BorderColor;
            this.HighlightColor = source.HighlightColor;
            this.ShadowColor = source.ShadowColor;
            this.TickCount = source.TickCount;
            this.SubTickCount = source.SubTickCount;
            this.TickSpacing = (float)source.TickSpacing;
            this.HasCustomLabel = source.HasCustomLabel;
            this.ScaleStartX = source.ScaleStartX;
            this.ScaleStartY = source.ScaleStartY;
            this.ScaleEndX = source.ScaleEndX;
            this.ScaleEndY = source.ScaleEndY;
            this.FrameThickness = source.FrameThickness;
            this.BoxLeft = source.BoxLeft;
            this.BoxTop = source.BoxTop;
            this.BoxRight = source.BoxRight;
            this.BoxBottom = source.BoxBottom;
            this.ScaleSpacingX = (float)source.ScaleSpacingX;
            this.ScaleSpacingY = (float)source.ScaleSpacingY;
            this.ContentLeft = source.ContentLeft;
            this.ContentTop = source.ContentTop;
            this.InnerLeft = source.InnerLeft;
            this.InnerBottom = source.InnerBottom;
            this.PointerLeft = source.PointerLeft;
            this.PointerRight = source.PointerRight;
            this.IsReversed = source.IsReversed;
            this.ShowsLabels = source.ShowsLabels;
            this.TickLine = (PointList)source.TickLine.__getDeepCopy(GlobalContext);
            this.ScaleFrame = (ChildSlots)source.ScaleFrame.__getDeepCopy(GlobalContext);
            this.TextRenderer = (RealVariable)source.TextRenderer.__getDeepCopy(GlobalContext);
            this.ElementIndex = source.ElementIndex;
            this.CurrentBounds = (VisuRectangle)source.CurrentBounds.__getDeepCopy(GlobalContext);
            this.PreviousBounds = (VisuRectangle)source.PreviousBounds.__getDeepCopy(GlobalContext);
            this.SurroundingBounds = (VisuRectangle)source.SurroundingBounds.__getDeepCopy(GlobalContext);
            this.ProgressSteps = source.ProgressSteps;
            this.ValueText.__MOVE(source.ValueText);
            this.UseSpecialColor = source.UseSpecialColor;
            this.DataConnection = source.DataConnection;
            this.ClientDataSlot = source.ClientDataSlot;
            this.LowerPointer = (ElementLayer2)source.LowerPointer.__getDeepCopy(GlobalContext);
            this.LowerPointerView = source.LowerPointerView;
            this.UpperPointer = (ElementLayer2)source.UpperPointer.__getDeepCopy(GlobalContext);
            this.UpperPointerView = source.UpperPointerView;
            this.MarkerPointer = (ElementLayer2)source.MarkerPointer.__getDeepCopy(GlobalContext);
            this.MarkerPointerView = source.MarkerPointerView;
            this.CursorPointer = (ElementLayer2)source.CursorPointer.__getDeepCopy(GlobalContext);
            this.CursorPointerView = source.CursorPointerView;
            this.TextHandler = source.TextHandler;
            // PointerArray is not reassigned: __ArrayCopy.__MOVE works on this element's own array
            // object with the source's array as input.
            __ArrayCopy.__MOVE(source.PointerArray, this.PointerArray, GlobalContext);
            this.ValueSource = source.ValueSource;
            this.SpareSelector = source.SpareSelector;
            this.ElementBounds = (ShapePoint)source.ElementBounds.__getDeepCopy(GlobalContext);
            this.AnchorPoint = (cmpvisuhandler.VisuPoint)source.AnchorPoint.__getDeepCopy(GlobalContext);
            this.MeterConfig = (MeterMargins)source.MeterConfig.__getDeepCopy(GlobalContext);
            this.ScaleRange = (MeterScale)source.ScaleRange.__getDeepCopy(GlobalContext);
            this.StyleSettings = (MeterElement3)source.StyleSettings.__getDeepCopy(GlobalContext);
            this.Margins = (MeterBounds)source.Margins.__getDeepCopy(GlobalContext);
            this.DataSet = (MeterStyle)source.DataSet.__getDeepCopy(GlobalContext);
            this.LinkedElement = source.LinkedElement;
        }
        
        /// <summary>
        /// Ignores both flags. Every call reruns __init, which wipes layout, colours and the client
        /// slot, and then returns false.
        /// </summary>
        public  override   bool Activate(bool initial, bool retain, IGlobalContext GlobalContext)
        {
            __init(GlobalContext);
            bool ret = false;
            return ret;
        }
        
        /// <summary>
        /// Fills each coloured range along the X bar axis (LeftMargin 0 layout). rangeStart and
        /// rangeEnd are the axis ends ContentLeft and ContentTop, and bandStart and bandEnd the
        /// band across it. Each range the value reaches becomes a rectangle from its begin to
        /// GetCurrentValueInRange, placed with ValueToPixelOffset and clipped with ClampRangeEnds.
        /// </summary>
        public virtual bool DrawRangeMarkers(VisualElement painter, RenderTarget target, short rangeStart, short rangeEnd, short bandStart, short bandEnd, IGlobalContext GlobalContext)
        {
            bool  ret = default(bool);  
            short markerIndex = (short)(0);
            short startPos = (short)(0);
            short endPos = (short)(0);
            short endMark = (short)(0);
            float markerValue = (float)(0.0);
            
            // Kind 10 pulls the band in by two pixels on each side, matching the inset
            // DrawTickRange gives the bar itself.
            if((this.ElementKind == (short)(10)))
            {
                bandStart = (short)(bandStart + (short)(2));
                bandEnd = (short)(bandEnd - (short)(2));
            }
            markerIndex = (short)(0);
            // Scale.Index is the range count. With 0 the test fails at once and nothing is drawn.
            for(;!(markerIndex > (short)(this.DataSet.Scale.Index - (short)(1)));markerIndex = (short)(markerIndex + (short)(1)))
            {
                // Ranges outside the scale, or (with a live value) starting above the current
                // value, are skipped.
                if(this.IsItemInRange((short)(markerIndex), GlobalContext))
                {
                    // The range is filled only up to the current value when that value lies inside
                    // it, and otherwise to the range's end.
                    markerValue = (float)(this.GetCurrentValueInRange((short)(markerIndex), GlobalContext));
                    if(this.IsReversedScale(GlobalContext))
                    {
                        // A reversed scale measures back from rangeEnd. The + 1 matches the
                        // one-pixel offset added in ValueToPixelOffset.
                        endPos = (short)(((short)(1) + rangeEnd) - this.ValueToPixelOffset((short)(rangeStart), (short)(rangeEnd), (float)(this.DataSet.Scale.Segments[(int)(markerIndex)].RangeBegin), GlobalContext));
                        startPos = (short)(((short)(1) + rangeEnd) - this.ValueToPixelOffset((short)(rangeStart), (short)(rangeEnd), (float)(markerValue), GlobalContext));
                    }
                    else
                    {
                        // ValueToPixelOffset yields 1 for a value equal to the scale minimum, so
                        // the - 1 puts a range that starts at the minimum exactly on rangeStart.
                        // Example: rangeStart 10 and an offset of 41 give startPos 50.
                        startPos = (short)((rangeStart + this.ValueToPixelOffset((short)(rangeStart), (short)(rangeEnd), (float)(this.DataSet.Scale.Segments[(int)(markerIndex)].RangeBegin), GlobalContext)) - (short)(1));
                        endPos = (short)((rangeStart + this.ValueToPixelOffset((short)(rangeStart), (short)(rangeEnd), (float)(markerValue), GlobalContext)) - (short)(1));
                        // A segment of one pixel or less collapses to a single position, so
                        // adjacent ranges don't leave one-pixel slivers.
                        if(!((short)(System.Math.Abs((int)(startPos - endPos))) > (short)(1)))
                        {
                            endPos = startPos; 
                        }
                    }
                    // Kind 10 shortens every segment longer than one pixel by one more pixel at
                    // its far end.
                    if((this.ElementKind == (short)(10)))
                    {
                        if((short)(System.Math.Abs((int)(startPos - endPos))) > (short)(1))
                            endPos = (short)(endPos - (short)(1)); 
                    }
                    // DrawLine takes an inclusive right edge. Adding one here is balanced by the
                    // clamp and by the kind-10 adjustment above.
                    endPos = (short)(endPos + (short)(1));
                    // endMark keeps the end before clamping, because the skip test below compares
                    // the unclamped end with rangeEnd.
                    endMark = endPos;
                    ShortWrapper startRef = new ShortWrapper(startPos);
                    ShortWrapper endRef = new ShortWrapper(endPos);
                    // The wrappers let ClampRangeEnds change both ends, and the results are copied
                    // back before drawing.
                    this.ClampRangeEnds(startRef, endRef, GlobalContext);
                    startPos = startRef.value;
                    endPos = endRef.value;
                    // The segment is skipped when it would start at the far end, or when its end
                    // equals the end of the range.
                    if(!(startPos == rangeEnd) & !(rangeEnd == endMark))
                        this.DrawLine(painter, target, (short)(startPos), (short)(bandStart), (short)(endPos), (short)(bandEnd - (short)(1)), this.DataSet.Scale.Segments[(int)(markerIndex)].Color, this.DataSet.Scale.Segments[(int)(markerIndex)].Color, (bool)(true), GlobalContext);
                }; 
            }; 
            // The result is always false, and the caller in this class does not read it.
            return ret;
        }
        
        /// <summary>
        /// Draws a boundary marker for each range on the Y bar axis (LeftMargin other than 0): a
        /// line across the band at the range's begin, or at its end when DataSet.Thickness is 2,
        /// with a small arrowhead at each end. rangeStart is the bottom axis end ContentLeft and
        /// rangeEnd the top end ContentTop. ValueToPixelOffset therefore runs with pixelEnd below
        /// pixelStart and returns negative offsets.
        /// </summary>
        public virtual bool DrawTickMarks(VisualElement painter, RenderTarget target, short rangeStart, short rangeEnd, short lineStart, short lineEnd, IGlobalContext GlobalContext)
        {
            bool  ret = default(bool);  
            short markerIndex = (short)(0);
            short offset = (short)(0);
            cmpvisuhandler.VisuPoint[] points;
            PointList polyline;
            ElementLook look;
            FilledColorScheme colors;
            short position = (short)(0);
            short arrowSize = (short)(0);
            bool drawMarker = false;
            // One three-point array serves the line and both arrowheads. polyline.Points refers to
            // it, so each rewrite of points changes what the next DrawPolygonEdges call draws.
            points = __ArrayCopy.__CREATE_0(new int[]{3}, GlobalContext);
            points[0] = new cmpvisuhandler.VisuPoint(GlobalContext);
            points[1] = new cmpvisuhandler.VisuPoint(GlobalContext);
            points[2] = new cmpvisuhandler.VisuPoint(GlobalContext);
            polyline = new PointList(GlobalContext);
            look = new ElementLook(GlobalContext);
            colors = new FilledColorScheme(GlobalContext);
            // The marker line stops one pixel short of the band end, and two pixels short with a
            // label frame in alignment 3, so it stays inside the frame.
            lineEnd = (short)(lineEnd - (short)(1));
            if(!(this.ElementKind == (short)(10)))
            {
                if((this.MeterConfig.Alignment == (short)(3)) & this.ShowsLabels)
                {
                    lineEnd = (short)(lineEnd - (short)(1));
                }
            }
            markerIndex = (short)(0);
            while(!(markerIndex > (short)(this.DataSet.Scale.Index - (short)(1))))
            {
                // Equal axis ends give offset 0, which is the same result ValueToPixelOffset gives
                // for equal ends.
                if(rangeEnd == rangeStart)
                {
                    offset = (short)(0);
                }
                else
                {
                    // Thickness 2 marks the upper bound of each range, and every other non-zero
                    // value marks its lower bound.
                    if(this.DataSet.Thickness == (short)(2))
                    {
                        offset = this.ValueToPixelOffset((short)(rangeStart), (short)(rangeEnd), (float)(this.DataSet.Scale.Segments[(int)(markerIndex)].RangeEnd), GlobalContext);
                    }
                    else
                    {
                        offset = this.ValueToPixelOffset((short)(rangeStart), (short)(rangeEnd), (float)(this.DataSet.Scale.Segments[(int)(markerIndex)].RangeBegin), GlobalContext);
                    }
                }
                if(this.IsReversedScale(GlobalContext))
                {
                    position = (short)((rangeEnd - offset) - (short)(1));
                    // drawMarker is named for its use, but it is true only when the position falls
                    // outside the range ends. As written, markers are drawn just past the scale
                    // ends.
                    drawMarker = position < rangeStart;
                }
                else
                {
                    // Example in the usual Y layout: rangeStart 190, rangeEnd 10 and an offset of
                    // -90 give position 101. Because 101 > 10, drawMarker is true and the marker
                    // is drawn.
                    position = (short)((rangeStart + offset) + (short)(1));
                    drawMarker = position > rangeEnd;
                }
                if(drawMarker)
                {
                    // With a label frame in alignment 3, a marker that lands exactly on
                    // ContentLeft is moved one pixel further out. Kinds 8 and 10 keep it in place.
                    if((this.MeterConfig.Alignment == (short)(3)) & this.ShowsLabels)
                    {
                        if(!((this.ElementKind == (short)(10)) | (this.ElementKind == (short)(8))))
                        {
                            if(position == this.ContentLeft)
                                position = (short)(this.ContentLeft - (short)(1)); 
                        }
                    }
                    // Primary and secondary colours both come from the range, so line and
                    // arrowheads are drawn in one colour.
                    colors.PrimaryColor = this.DataSet.Scale.Segments[(int)(markerIndex)].Color & 4294967295L;
                    colors.SecondaryColor = colors.PrimaryColor & 4294967295L;
                    points[0].Y = (short)(position);
                    points[0].X = (short)(lineStart);
                    points[1].Y = (short)(position);
                    points[1].X = (short)(lineEnd);
                    polyline.Points = points;
                    // Count 2 makes DrawPolygonEdges use only the first two points, which form the
                    // marker line across the band.
                    polyline.Count = 2;
                    painter.DrawPolygonEdges(polyline, 0, look, colors, (bool)(true), (bool)(false), this.Data, target, GlobalContext);
                    // Small two-pixel arrowheads are drawn at both ends of the marker line,
                    // pointing inward.
                    arrowSize = (short)(2);
                    // First arrowhead: a three-point chevron at lineStart whose tip sits two
                    // pixels inside the band at the marker position.
                    points[0].Y = (short)(position - arrowSize);
                    points[0].X = (short)(lineStart);
                    points[1].Y = (short)(position);
                    points[1].X = (short)(lineStart + arrowSize);
                    points[2].Y = (short)(position + arrowSize);
                    points[2].X = (short)(lineStart);
                    // polyline stays at three points for both arrowheads.
                    polyline.Count = 3;
                    painter.DrawPolygonEdges(polyline, 0, look, colors, (bool)(true), (bool)(false), this.Data, target, GlobalContext);
                    // The second arrowhead mirrors the first at lineEnd, with its tip pointing
                    // back into the band.
                    points[0].Y = (short)(position - arrowSize);
                    points[0].X = (short)(lineEnd);
                    points[1].Y = (short)(position);
                    points[1].X = (short)(lineEnd - arrowSize);
                    points[2].Y = (short)(position + arrowSize);
                    points[2].X = (short)(lineEnd);
                    painter.DrawPolygonEdges(polyline, 0, look, colors, (bool)(true), (bool)(false), this.Data, target, GlobalContext);
                }
                markerIndex = (short)(markerIndex + (short)(1));
            }; 
            return ret;
        }
        
        /// <summary>
        /// Fills bounds with the element rectangle from ElementBounds (top-left at X, Y and
        /// bottom-right at X + Extra1, Y + Extra2) and fills size with Extra1 and Extra2, then
        /// draws the handle outline into target. SetFrameRects does the same with the top-left one
        /// pixel further out.
        /// </summary>
        public virtual bool ApplyFrameBounds(RenderTarget target, VisuRectangle bounds, cmpvisuhandler.VisuPoint size, IGlobalContext GlobalContext)
        {
            bool  ret = default(bool);  
            bounds.TopLeft.X = (short)(this.ElementBounds.X);
            bounds.TopLeft.Y = (short)(this.ElementBounds.Y);
            bounds.BottomRight.X = (short)(this.ElementBounds.X + this.ElementBounds.Extra1);
            bounds.BottomRight.Y = (short)(this.ElementBounds.Y + this.ElementBounds.Extra2);
            size.X = (short)(this.ElementBounds.Extra1);
            size.Y = (short)(this.ElementBounds.Extra2);
            this.Data.GlobalData.ChartMath.DrawHandleOutline(size, bounds, (bool)(false), (bool)(true), (bool)(false), target, GlobalContext);
            return ret;
        }
        
        /// <summary>
        /// Folds every range bound, the linked element's checksum and four scale settings into one
        /// value. GetUpdateRects compares it with DataConnection.Timestamp, and a difference
        /// triggers RecalculateLayout and InitializeColors. Each fold is masked with 4294967295L,
        /// which keeps the low 32 bits, so the sum stays an unsigned 32-bit value held in a long.
        /// </summary>
        public virtual long ComputeChecksum(IGlobalContext GlobalContext)
        {
            __GlobalContext f = (__GlobalContext)GlobalContext;
            long  ret = default(long);  
            short rangeIndex = (short)(0);
            ret = (long)(0);
            // With no ranges the loop is skipped, and only the linked element and the scale
            // settings contribute.
            if((this.DataSet.Scale.Index > (short)(0)))
            {
                rangeIndex = (short)(0);
                for(;!(rangeIndex > (short)(this.DataSet.Scale.Index - (short)(1)));rangeIndex = (short)(rangeIndex + (short)(1)))
                {
                    // Range bounds are scaled by 1e6 before conversion, so fractional changes down
                    // to a millionth still change the checksum. Negative values depend on how
                    // LREAL_TO_UDINT converts them.
                    ret = f.Visuelembase.VisuFctAddChecksum(__ConversionFunctions.LREAL_TO_UDINT(this.DataSet.Scale.Segments[(int)(rangeIndex)].RangeBegin * 1e+06f), ret, GlobalContext) & 4294967295L;
                    ret = f.Visuelembase.VisuFctAddChecksum(__ConversionFunctions.LREAL_TO_UDINT(this.DataSet.Scale.Segments[(int)(rangeIndex)].RangeEnd * 1e+06f), ret, GlobalContext) & 4294967295L;
                }; 
            }
            // The linked element's checksum is folded in only when it is set.
            if(!((object)this.LinkedElement == f.Visuelembase.Constants2.NullObject))
            {
                ret = f.Visuelembase.VisuFctAddChecksum(ret, this.LinkedElement.GetChecksum(GlobalContext), GlobalContext) & 4294967295L;
            }
            // The scale minimum, maximum and both tick intervals go through the same 1e6 scaling
            // as the range bounds.
            ret = f.Visuelembase.VisuFctAddChecksum(__ConversionFunctions.LREAL_TO_UDINT(this.ScaleRange.Value * 1e+06f), ret, GlobalContext) & 4294967295L;
            ret = f.Visuelembase.VisuFctAddChecksum(__ConversionFunctions.LREAL_TO_UDINT(this.ScaleRange.ScaleMax * 1e+06f), ret, GlobalContext) & 4294967295L;
            ret = f.Visuelembase.VisuFctAddChecksum(__ConversionFunctions.LREAL_TO_UDINT(this.ScaleRange.MajorTick * 1e+06f), ret, GlobalContext) & 4294967295L;
            ret = f.Visuelembase.VisuFctAddChecksum(__ConversionFunctions.LREAL_TO_UDINT(this.ScaleRange.MinorTick * 1e+06f), ret, GlobalContext) & 4294967295L;
            return ret;
        }
        
        /// <summary>
        /// Nothing is released when the element is deactivated.
        /// </summary>
        public  override   void Deactivate(IGlobalContext GlobalContext)
        {
        }
        
        /// <summary>
        /// Releases nothing and returns false.
        /// </summary>
        public  override   bool  Destruct(IGlobalContext GlobalContext){
            bool  ret = default(bool);  
            return ret;
        }
        
        /// <summary>
        /// Returns a new empty IEC string. Moving an empty string into it leaves it empty, which
        /// Initialize relies on to clear ValueText.
        /// </summary>
        public virtual __IecString CreateEmptyText(IGlobalContext GlobalContext)
        {
            __IecString ret = new __IecString();
            __IecString emptyText = new __IecString();
            ret.__MOVE(emptyText);
            return ret;
        }
        
        /// <summary>
        /// Returns the element rectangle widened by the Version of a new ElementLook, the value the
        /// tick drawers use as line width. GetSurroundingRect returns the same rectangle without
        /// the widening.
        /// </summary>
        public  override    IVisuStructSimpleRectangle GetCompleteSurroundingRect(IGlobalContext GlobalContext)
        {
            __GlobalContext f = (__GlobalContext)GlobalContext;
            IVisuStructSimpleRectangle  ret = default(IVisuStructSimpleRectangle);  
            ChildSlots region = new ChildSlots(GlobalContext);
            ElementLook look = new ElementLook(GlobalContext);
            this.GetElementRect(this.ElementBounds, region, GlobalContext);
            f.Visuelembase.InflateRegion(region, look.Version, GlobalContext);
            ret = f.Visuelembase.RegionToRect(region, GlobalContext);
            return ret;
        }
        
        /// <summary>
        /// Keeps only the latest observer. There is no list and no removal.
        /// </summary>
        public virtual void Subscribe(IObserver observer, IGlobalContext GlobalContext)
        {
            this.TextHandler = observer;
        }
        
        /// <summary>
        /// Used by Paint and GetUpdateRects before DrawHandleFrame. It fills the caller's rectangle
        /// and size from ElementBounds and draws the outline into the paint target.
        /// </summary>
        public virtual bool SetFrameRects(RenderTarget target, VisuRectangle bounds, cmpvisuhandler.VisuPoint size, IGlobalContext GlobalContext)
        {
            bool  ret = default(bool);  
            // The outline starts one pixel outside the element's top-left, unlike
            // ApplyFrameBounds.
            bounds.TopLeft.X = ((short)(this.ElementBounds.X - (short)(1)));
            bounds.TopLeft.Y = ((short)(this.ElementBounds.Y - (short)(1)));
            bounds.BottomRight.X = (short)(this.ElementBounds.X + this.ElementBounds.Extra1);
            bounds.BottomRight.Y = (short)(this.ElementBounds.Y + this.ElementBounds.Extra2);
            size.X = (short)(this.ElementBounds.Extra1);
            size.Y = (short)(this.ElementBounds.Extra2);
            this.Data.GlobalData.ChartMath.DrawHandleOutline(size, bounds, (bool)(false), (bool)(true), (bool)(false), target, GlobalContext);
            return ret;
        }
        
        /// <summary>
        /// Decides whether this paint pass draws at all, which is the return value. Through the
        /// wrappers it also decides whether the bar and the scale with its labels are drawn.
        /// paintFlags is not read here.
        /// </summary>
        public virtual bool GetVisibilityFlags(long paintFlags, BoolWrapper showPointer, BoolWrapper showScale, IGlobalContext GlobalContext)
        {
            __GlobalContext f = (__GlobalContext)GlobalContext;
            bool  ret = default(bool);  
            ChildSlots region;
            ElementLook look = new ElementLook(GlobalContext);
            // A copy is inflated, so the stored ScaleFrame stays the un-inflated element
            // rectangle.
            region = (ChildSlots)this.ScaleFrame.__getDeepCopy(GlobalContext);
            f.Visuelembase.InflateRegion(region, look.Version, GlobalContext);
            // A repaint is needed when the dirty region overlaps the element. The scale and labels
            // are redrawn only on a full redraw or after invalid data.
            ret = this.IsRedrawNeeded(GlobalContext) || this.Data.GlobalData.ChartMath.DrawRegion(region, this.Data, GlobalContext);
            showScale.value = this.IsRedrawNeeded(GlobalContext) | this.IsDataInvalid(GlobalContext);
            showPointer.value = !this.IsBelowRange;
            return ret;
        }
        
        /// <summary>
        /// Stores the client data through an explicit cast to ClientData2. An object of another
        /// type throws InvalidCastException here, and null is stored as null.
        /// </summary>
        public  override    bool SetClientData(IVisuStructClientData clientData, IGlobalContext GlobalContext)
        {
            bool  ret = default(bool);  
            this.Data = (ClientData2)(object)clientData;
            return ret;
        }
        
        /// <summary>
        /// Derives every colour from the element properties and look settings, then puts each
        /// range's bounds in order. Initialize calls it after RecalculateLayout, and GetUpdateRects
        /// calls it again whenever the layout checksum changes.
        /// </summary>
        public virtual bool InitializeColors(IGlobalContext GlobalContext)
        {
            __GlobalContext f = (__GlobalContext)GlobalContext;
            bool  ret = default(bool);  
            CounterSample counter = new CounterSample(GlobalContext);
            short rangeIndex = (short)(0);
            float swapValue = (float)(0.0);
            long status = (long)(0);
            __IecString setting = null;
            __IecString defaultText = new __IecString();
            if(((this.ElementKind == (short)(8)) | (this.ElementKind == (short)(10))))
            {
                // Kinds 8 and 10 use one flat frame colour, and the other kinds derive a
                // light/dark pair from the fill colour.
                this.FrameColorA = this.DataSet.FillColor & 4294967295L;
                this.FrameColorB = this.DataSet.FillColor & 4294967295L;
            }
            else
            {
                // Other kinds feed the fill colour through a CounterSample. After Update,
                // ResultHigh becomes the top-left frame colour and ResultLow the bottom-right one.
                counter.BaseValue = this.DataSet.FillColor & 4294967295L;
                counter.Update(GlobalContext);
                this.FrameColorA = counter.ResultHigh & 4294967295L;
                this.FrameColorB = counter.ResultLow & 4294967295L;
            }
            if(this.ElementKind == (short)(8))
            {
                // Kind 8 takes its face colour from the look under the ElementBackgroundColor key,
                // with a fixed colour as the second argument and no status wrapper.
                this.FaceColor = f.Visuelembase.Commands.Style.GetColor(f.Visuelembase.StyleKeys.ElementBackgroundColor.GetString(), 4293322470L, (LongWrapper)(null), GlobalContext) & 4294967295L;
            }
            else 
            {
                // All other kinds start with black, and the border takes the same colour on the
                // next line.
                this.FaceColor = f.Visuelemmeter.MeterPalette.Black & 4294967295L;
            }
            this.BorderColor = this.FaceColor & 4294967295L;
            // Kind 10 then replaces face and border and sets highlight and shadow from four look
            // keys. Its frame code draws two nested rectangles with these colours.
            if(this.ElementKind == (short)(10))
            {
                this.FaceColor = f.Visuelembase.Commands.Style.GetColor(f.Visuelembase.StyleKeys.ElementBarBackgroundFillColor.GetString(), 4294967295L, (LongWrapper)(null), GlobalContext) & 4294967295L;
                this.BorderColor = f.Visuelembase.Commands.Style.GetColor(f.Visuelembase.StyleKeys.ElementBarBackgroundFrameColor.GetString(), 4288256409L, (LongWrapper)(null), GlobalContext) & 4294967295L;
                this.HighlightColor = f.Visuelembase.Commands.Style.GetColor(f.Visuelembase.StyleKeys.ElementBarBackgroundMainAreaFillColor.GetString(), 4294967295L, (LongWrapper)(null), GlobalContext) & 4294967295L;
                this.ShadowColor = f.Visuelembase.Commands.Style.GetColor(f.Visuelembase.StyleKeys.ElementBarBackgroundMainAreaFrameColor.GetString(), 4289967027L, (LongWrapper)(null), GlobalContext) & 4294967295L;
            }
            // Tick colour from ScaleRange.MaxValue, masked to 32 bits like every colour here.
            this.NeedleColor = this.ScaleRange.MaxValue & 4294967295L;
            // The shadow colour is derived from the needle colour with parameter 80. It is used as
            // the wider backing line under the ticks when IsReversed.
            this.NeedleShadowColor = f.Visuelembase.AdjustBrightness(this.NeedleColor, 80, GlobalContext) & 4294967295L;
            // IsReversed starts from the element's IsLocked property before the look setting is
            // read.
            this.IsReversed = (bool)(this.ScaleRange.IsLocked);
            defaultText.__MOVE(__GlobalContext.FalseText);
            // The status travels through a LongWrapper so GetString can report it. It is copied
            // back to status for the comparison below.
            LongWrapper reversedStatus = new LongWrapper(){value=status};
            string reversedSetting = (string)(f.Visuelembase.Commands.Style.GetString(f.Visuelembase.StyleKeys.ElementBar3DScale.GetString(), defaultText.GetString(), reversedStatus, GlobalContext));
            status=reversedStatus.value;
            setting = new __IecString(reversedSetting);
            // The look setting overrides the element property only when it reads exactly TRUE or
            // FALSE and the lookup reports the status compared here. Any other text keeps the
            // property value.
            if(status == f.Cmperrors2interfaces.CompileErrorCodes.ErrorCode0)
            {
                if(setting.Equals((object)("TRUE")))
                {
                    this.IsReversed = true; 
                }
                else 
                {
                    if(setting.Equals((object)("FALSE")))
                    {
                        this.IsReversed = false; 
                    }
                }
            }
            // The gradient switch follows the same pattern: DataSet.Visible first, then the look
            // key can force it on or off.
            this.UseSpecialColor = (bool)(this.DataSet.Visible);
            defaultText.__MOVE(__GlobalContext.FalseText);
            LongWrapper colorStatus = new LongWrapper(){value=status};
            string colorSetting = (string)(f.Visuelembase.Commands.Style.GetString(f.Visuelembase.StyleKeys.ElementBarPaintBarWithGradient.GetString(), defaultText.GetString(), colorStatus, GlobalContext));
            status=colorStatus.value;
            setting = new __IecString(colorSetting);
            if(status == f.Cmperrors2interfaces.CompileErrorCodes.ErrorCode0)
            {
                if(setting.Equals((object)("TRUE")))
                {
                    this.UseSpecialColor = true; 
                }
                else 
                {
                    if(setting.Equals((object)("FALSE")))
                    {
                        this.UseSpecialColor = false; 
                    }
                }
            }
            rangeIndex = (short)(0);
            for(;!(rangeIndex > (short)(this.DataSet.Scale.Index - (short)(1)));rangeIndex = (short)(rangeIndex + (short)(1)))
            {
                // Range bounds are normalised so that lxb <= lxc. Every range test in this class
                // assumes that order.
                if(this.DataSet.Scale.Segments[(int)(rangeIndex)].RangeBegin > this.DataSet.Scale.Segments[(int)(rangeIndex)].RangeEnd)
                {
                    // The swap writes into DataSet itself, so the reordered bounds are also what
                    // ComputeChecksum reads afterwards.
                    swapValue = (float)(this.DataSet.Scale.Segments[(int)(rangeIndex)].RangeBegin);
                    this.DataSet.Scale.Segments[(int)(rangeIndex)].RangeBegin = (float)(this.DataSet.Scale.Segments[(int)(rangeIndex)].RangeEnd);
                    this.DataSet.Scale.Segments[(int)(rangeIndex)].RangeEnd = (float)(swapValue);
                }; 
            }; 
            return ret;
        }
        
        /// <summary>
        /// When the request matches InfoCodeSet.yy and client data is registered, the connection is
        /// marked active. GetUpdateRects then stores the current bounds for the client and skips
        /// shrink handling. All other work goes to HandleElementInfo, which may assign ElementIndex
        /// through the wrapper.
        /// </summary>
        public  override    short ElementInfo(IVisu_StructElementInfo info, IGlobalContext GlobalContext)
        {
            __GlobalContext f = (__GlobalContext)GlobalContext;
            short  ret = default(short);  
            if(f.Visuelembase.InfoCodeSet.yy == ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo)(object)info).RequestedInfo)
            {
                if(this.HasSelectedClient(GlobalContext))
                {
                    this.DataConnection.IsActive = (bool)(true); 
                }
            }
            IntWrapper indexRef = new IntWrapper(this.ElementIndex);
            ShapePoint bounds = this.ElementBounds;
            short result = f.Visuelembase.HandleElementInfo((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo)(object)info, (bool)(false), (bool)(false), (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementInfoProvider2)null, this, indexRef, bounds, GlobalContext);
            this.ElementIndex=indexRef.value;
            ret = result;
            return ret;
        }
        
        /// <summary>
        /// Returns the value up to which a range is filled. Example: range 20..60 with a live value
        /// of 45 gives 45. A value of 70, a missing source or a stopped runtime gives 60.
        /// </summary>
        public virtual float GetCurrentValueInRange(short rangeIndex, IGlobalContext GlobalContext)
        {
            __GlobalContext f = (__GlobalContext)GlobalContext;
            float  ret = default(float);  
            // A live value inside the range limits the fill to the current value. In every other
            // case the range is filled to its upper bound.
            if(!((object)this.ValueSource == f.Visuelembase.Constants2.NullObject) & f.Visuelembase.Commands.IsRunning & this.DataSet.Scale.Segments[(int)(rangeIndex)].RangeBegin <= this.CurrentValue & this.CurrentValue <= this.DataSet.Scale.Segments[(int)(rangeIndex)].RangeEnd)
            {
                ret = (float)(this.CurrentValue);
            }
            else 
            {
                ret = (float)(this.DataSet.Scale.Segments[(int)(rangeIndex)].RangeEnd);
            }
            return ret;
        }
        
        /// <summary>
        /// Lays out ticks, bar band and axis for a scale along Y, used when LeftMargin is not 0.
        /// All outputs go through wrappers. Tick ends and the bar band are X positions across the
        /// axis, the two steps are pixel distances along it, and axisStart and axisEnd are the
        /// bottom and top of the axis. RecalculateLayout stores the results, and
        /// UpdateAltTextBounds recomputes them for the bar rectangle.
        /// </summary>
        public virtual bool ComputeScaleLayout(ShortWrapper majorStart, ShortWrapper majorEnd, ShortWrapper minorStart, ShortWrapper minorEnd, ShortWrapper barStart, ShortWrapper barEnd, FloatWrapper majorStep, FloatWrapper minorStep, ShortWrapper axisStart, ShortWrapper axisEnd, IGlobalContext GlobalContext)
        {
            __GlobalContext f = (__GlobalContext)GlobalContext;
            bool  ret = default(bool);  
            // Label width reserved beside the ticks.
            short labelSize = (short)(this.StyleSettings.Width);
            short gap = (short)(0);
            short scaleFrom = (short)(0);
            short scaleTo = (short)(0);
            float savedStep = (float)(0.0);
            
            scaleFrom = this.ScaleStartY;
            scaleTo = this.ScaleEndY;
            // Kind 10 first narrows the Y range by two pixels on each side. The note further down
            // explains how this pairs with the widening.
            if(this.ElementKind == (short)(10))
            {
                scaleFrom = (short)(scaleFrom + (short)(2));
                scaleTo = (short)(scaleTo - (short)(2));
            }
            // Pixel distance between major ticks along Y. It assumes TickCount >= 2. Example: Y
            // 10..190 with 6 ticks gives 36.
            majorStep.value = (float)(((float)(scaleTo) - (float)(scaleFrom)) / (this.TickCount - 1));
            // The step before kind-10 widening is kept and restored at the end, so callers get the
            // plain step. axisEnd, however, is computed from the widened step.
            savedStep = (float)(majorStep.value);
            // Without subdivisions the minor step is 0, and no minor ticks are drawn.
            if(this.SubTickCount == (short)(0))
            {
                minorStep.value = (float)(0.0);
            }
            else 
            {
                // Example: a major step of 36 with SubTickCount 4 gives a minor step of 9.
                minorStep.value = (float)(majorStep.value / this.SubTickCount);
            }
            if(this.ElementKind == (short)(10))
            {
                // Kind 10 first narrows the range by 2 on each side to derive the minor step, then
                // widens it back by 2 to extend the axis.
                scaleFrom = (short)(scaleFrom - (short)(2));
                scaleTo = (short)(scaleTo + (short)(2));
                // Example: Y 10..190 with 6 ticks gives a narrowed step (188 - 12) / 5 = 35.2,
                // kept in savedStep, and a widened step of 36 here. The axis below ends at 190 - 5
                // * 36 + 0.5, which truncates to 10, and after the kind-10 adjustment it runs
                // 188..12. That is exactly where DrawScaleTicks puts the first and last ticks with
                // origin 188 and step 35.2.
                majorStep.value = (float)(((float)(scaleTo) - (float)(scaleFrom)) / (this.TickCount - 1));
            }
            // Kinds 8 and 10, or MeterConfig.IsVisible, take the fixed-pixel layout that leaves
            // room for labels. The else branch below scales everything by the MeterFactors values.
            if(((this.ElementKind == (short)(8)) | (this.ElementKind == (short)(10))) | this.MeterConfig.IsVisible)
            {
                // Alignment 3 has no ticks. The band spans the framed scale when IsReadOnly is
                // set, and the whole element width otherwise.
                if((this.MeterConfig.Alignment == (short)(3)))
                {
                    if(this.ScaleRange.IsReadOnly)
                    {
                        barStart.value = this.ScaleStartX;
                        barEnd.value = this.ScaleEndX;
                    }
                    else 
                    {
                        barStart.value = (short)(0);
                        barEnd.value = (short)(this.ElementBounds.Extra1);
                    }
                }
                else if((this.MeterConfig.Alignment == (short)(0)))
                {
                    // Alignment 0 puts the ticks on the label side. Major ticks 8 pixels long end
                    // one label width before ScaleEndX, minor ticks run 4 pixels from the same
                    // start, and the bar stops two pixels before the ticks. Example: ScaleStartX
                    // 0, ScaleEndX 100 and labelSize 20 give major 72..80, minor 72..76 and a bar
                    // 0..70.
                    if(!(this.HasCustomLabel))
                    {
                        majorEnd.value = (short)((this.ScaleEndX - labelSize));
                    }
                    else 
                    {
                        // A custom label takes two label widths of room instead of one at the
                        // scale end.
                        majorEnd.value = (short)((this.ScaleEndX - 2 * labelSize));
                    }
                    majorStart.value = (short)((majorEnd.value - (short)(8)));
                    minorStart.value = (short)(majorStart.value);
                    minorEnd.value = (short)((minorStart.value + (short)(4)));
                    barStart.value = (short)(this.ScaleStartX);
                    barEnd.value = (short)((majorStart.value - (short)(2)));
                    if(this.ElementKind == (short)(10))
                    {
                        // Kind 10 moves the minor ticks to the outer end instead, which is 76..80
                        // in the example above.
                        minorStart.value = (short)((majorStart.value + (short)(4)));
                        minorEnd.value = (short)(majorEnd.value);
                    }
                }
                else if((this.MeterConfig.Alignment == (short)(1)))
                {
                    // Alignment 1 draws the ticks across the bar itself. The bar and the major
                    // ticks share one span, and the minor ticks are inset by a quarter of it on
                    // each side.
                    barStart.value = (short)(this.ScaleStartX);
                    if(!(this.HasCustomLabel))
                    {
                        barEnd.value = (short)(this.ScaleEndX - labelSize);
                    }
                    else 
                    {
                        barEnd.value = (short)(this.ScaleEndX - 2 * labelSize);
                    }
                    majorStart.value = (short)(barStart.value);
                    majorEnd.value = (short)(barEnd.value);
                    gap = (short)((barEnd.value - barStart.value));
                    // Minor ticks are centred at half the major tick length, leaving a quarter at
                    // each end. Example: a span of 40 gives gap 10.
                    gap = (short)(gap / (short)(4));
                    minorStart.value = (short)((majorStart.value + gap));
                    minorEnd.value = (short)((majorEnd.value - gap));
                    if(this.ElementKind == (short)(10))
                    {
                        // Kind 10 insets the major ticks by 3 pixels at both ends and leaves the
                        // bar unchanged.
                        majorStart.value = (short)((majorStart.value + (short)(3)));
                        majorEnd.value = (short)((majorEnd.value - (short)(3)));
                    }
                }
                else if((this.MeterConfig.Alignment == (short)(2)))
                {
                    // Alignment 2 lets the major ticks run to the label edge, while the minor
                    // ticks and the bar take the first half. Example: a span of 0..80 gives gap
                    // 40, minor ticks 0..40 and a bar 0..40.
                    majorStart.value = (short)(this.ScaleStartX);
                    if(!(this.HasCustomLabel))
                    {
                        majorEnd.value = (short)((this.ScaleEndX - labelSize));
                    }
                    else 
                    {
                        majorEnd.value = (short)((this.ScaleEndX - 2 * labelSize));
                    }
                    if(this.ElementKind == (short)(10))
                    {
                        majorStart.value = (short)((majorStart.value + (short)(3)));
                    }
                    gap = (short)((majorEnd.value - majorStart.value));
                    gap = (short)(gap / (short)(2));
                    minorStart.value = (short)(majorStart.value);
                    minorEnd.value = (short)((majorStart.value + gap));
                    barStart.value = (short)(this.ScaleStartX);
                    barEnd.value = (short)(minorEnd.value);
                    if(this.ElementKind == (short)(10))
                    {
                        // The bar end was copied from minorEnd before this, so kind 10 shortens
                        // only the minor ticks by 3 pixels.
                        minorEnd.value = (short)((minorEnd.value - (short)(3)));
                    }
                }
            }
            else 
            {
                // Alignment 3 behaves as in the fixed-pixel branch.
                if((this.MeterConfig.Alignment == (short)(3)))
                {
                    if(this.ScaleRange.IsReadOnly)
                    {
                        barStart.value = this.ScaleStartX;
                        barEnd.value = this.ScaleEndX;
                    }
                    else 
                    {
                        barStart.value = (short)(0);
                        barEnd.value = (short)(this.ElementBounds.Extra1);
                    }
                }
                else if((this.MeterConfig.Alignment == (short)(0)))
                {
                    // Proportional layout for alignment 0. Major ticks start at the Damping
                    // fraction of the scale width and run for the Ratio fraction, minor ticks
                    // cover the Smoothing fraction of the major length, and the bar ends one pixel
                    // past the tick start. The (int) casts truncate toward zero before
                    // DINT_TO_INT.
                    majorStart.value = __ConversionFunctions.DINT_TO_INT((int)(this.ScaleStartX + f.Visuelemmeter.MeterFactors.Damping * (this.ScaleEndX - this.ScaleStartX)));
                    minorStart.value = majorStart.value;
                    majorEnd.value = __ConversionFunctions.DINT_TO_INT((int)(majorStart.value + (this.ScaleEndX - this.ScaleStartX) * f.Visuelemmeter.MeterFactors.Ratio));
                    minorEnd.value = __ConversionFunctions.DINT_TO_INT((int)(majorStart.value + (majorEnd.value - majorStart.value) * f.Visuelemmeter.MeterFactors.Smoothing));
                    barStart.value = this.ScaleStartX;
                    barEnd.value = (short)((majorStart.value + (short)(1)));
                }
                else if((this.MeterConfig.Alignment == (short)(1)))
                {
                    majorStart.value = this.ScaleStartX;
                    majorEnd.value = __ConversionFunctions.DINT_TO_INT((int)(majorStart.value + (this.ScaleEndX - this.ScaleStartX) * f.Visuelemmeter.MeterFactors.Ratio));
                    // Alignment 1 centres the minor ticks inside the major ticks, leaving (1 -
                    // Smoothing) / 2 of the major length at each side. The bar covers the major
                    // ticks plus one pixel.
                    minorStart.value = __ConversionFunctions.DINT_TO_INT((int)(majorStart.value + (1d - f.Visuelemmeter.MeterFactors.Smoothing) * (majorEnd.value - majorStart.value) / 2d));
                    minorEnd.value = __ConversionFunctions.DINT_TO_INT((int)(majorEnd.value - (1d - f.Visuelemmeter.MeterFactors.Smoothing) * (majorEnd.value - majorStart.value) / 2d));
                    barStart.value = majorStart.value;
                    barEnd.value = (short)(majorEnd.value + (short)(1));
                }
                else if((this.MeterConfig.Alignment == (short)(2)))
                {
                    majorStart.value = this.ScaleStartX;
                    minorStart.value = majorStart.value;
                    // Alignment 2 starts both tick kinds at ScaleStartX and ends the bar at the
                    // Damping fraction of the width plus one pixel.
                    majorEnd.value = __ConversionFunctions.DINT_TO_INT((int)(majorStart.value + (this.ScaleEndX - this.ScaleStartX) * f.Visuelemmeter.MeterFactors.Ratio));
                    minorEnd.value = __ConversionFunctions.DINT_TO_INT((int)(minorStart.value + (majorEnd.value - majorStart.value) * f.Visuelemmeter.MeterFactors.Smoothing));
                    barStart.value = majorStart.value;
                    barEnd.value = __ConversionFunctions.DINT_TO_INT((int)(majorStart.value + f.Visuelemmeter.MeterFactors.Damping * (this.ScaleEndX - this.ScaleStartX) + 1d));
                }
            }
            // Axis ends along Y. With IsReadOnly the axis runs over the framed scale from
            // ScaleEndY up to ScaleStartY, and otherwise over the full element height down to 0,
            // pulled in by one pixel for kind 10.
            if((this.MeterConfig.Alignment == (short)(3)))
            {
                if(this.ScaleRange.IsReadOnly)
                {
                    axisStart.value = this.ScaleEndY;
                    axisEnd.value = this.ScaleStartY;
                }
                else 
                {
                    axisStart.value = (short)(this.ElementBounds.Extra2);
                    axisEnd.value = (short)(0);
                    if(this.ElementKind == (short)(10))
                    {
                        axisStart.value = (short)(axisStart.value - (short)(1));
                        axisEnd.value = (short)(axisEnd.value + (short)(1));
                    }
                }
            }
            else 
            {
                axisStart.value = this.ScaleEndY;
                // Y grows downward, so the axis runs from the bottom (ScaleEndY) up by (TickCount
                // - 1) steps. The + 0.5 rounds to the nearest pixel.
                axisEnd.value = __ConversionFunctions.DINT_TO_INT((int)(axisStart.value - (this.TickCount - 1) * majorStep.value + 0.5f));
            }
            // Kind 10 then narrows the axis by two more pixels at each end. Example for alignment
            // 3 without a frame and Extra2 100: 100 - 1 - 2 = 97 and 0 + 1 + 2 = 3.
            if(this.ElementKind == (short)(10))
            {
                axisStart.value = (short)(axisStart.value - (short)(2));
                axisEnd.value = (short)(axisEnd.value + (short)(2));
            }
            majorStep.value = (float)(savedStep);
            return ret;
        }
        
        /// <summary>
        /// Gives the client slot back to Commands.Pump only when retain is false and the runtime is
        /// running. Otherwise the slot is kept. The result is always false.
        /// </summary>
        public virtual bool ReleaseClientData(bool retain, IGlobalContext GlobalContext)
        {
            __GlobalContext f = (__GlobalContext)GlobalContext;
            bool  ret = default(bool);  
            if(!retain & f.Visuelembase.Commands.IsRunning)
            {
                // After release the slot becomes -1 again, so HasSelectedClient no longer
                // treats it as registered.
                if(!(this.ClientDataSlot == -(int)(1)))
                {
                    f.Visuelembase.Commands.Pump.Release((int)(this.ClientDataSlot), GlobalContext);
                    this.ClientDataSlot = (int)(-1); 
                }
            }
            return ret;
        }
        
        /// <summary>
        /// Draws the Y-axis variant (LeftMargin other than 0) in layers: band frame, bar, range
        /// fills, ticks and labels, caption, then range markers, so later layers are drawn over
        /// earlier ones. It reads the fields RecalculateLayout stored for this orientation:
        /// ContentLeft and ContentTop as bottom and top of the axis, and PointerLeft and
        /// PointerRight as the band.
        /// </summary>
        public virtual bool DrawElementParts(VisualElement painter, RenderTarget target, bool showPointer, bool showScale, IGlobalContext GlobalContext)
        {
            bool  ret = default(bool);  
            short bandStart = (short)(0);
            short bandEnd = (short)(0);
            short frameEdge = (short)(0);
            bool drawFrame = default(bool);
            bool showHeader = default(bool);
            bandStart = (short)(this.PointerLeft);
            bandEnd = (short)(this.PointerRight);
            drawFrame = (bool)(this.ShowsLabels);
            if(drawFrame)
            {
                // Kind 8 frames the band with one flat rectangle in the face colour, one pixel
                // inside the band on the left and two on the right.
                if(this.ElementKind == (short)(8))
                {
                    this.DrawLine(painter, target, (short)(bandStart + (short)(1)), (short)(this.ContentTop), (short)(bandEnd - (short)(2)), (short)(this.ContentLeft), (long)(this.FaceColor), (long)(this.FaceColor), (bool)(false), GlobalContext);
                }
                else if(this.ElementKind == (short)(10))
                {
                    // Kind 10 draws two nested rectangles. The outer one reaches three pixels and
                    // the inner one one pixel beyond the axis ends.
                    this.DrawLine(painter, target, bandStart, (short)(this.ContentTop - (short)(3)), (short)(bandEnd - (short)(1)), (short)(this.ContentLeft + (short)(3)), (long)(this.BorderColor), (long)(this.FaceColor), (bool)(false), GlobalContext);
                    this.DrawLine(painter, target, (short)(bandStart + (short)(2)), (short)(this.ContentTop - (short)(1)), (short)(bandEnd - (short)(3)), (short)(this.ContentLeft + (short)(1)), (long)(this.ShadowColor), (long)(this.HighlightColor), (bool)(false), GlobalContext);
                }
                else
                {
                    // Other kinds draw one rectangle whose bottom edge sits one pixel below
                    // ContentLeft, or two pixels below outside alignment 3.
                    frameEdge = (short)(this.ContentLeft + (short)(1));
                    if(!(this.MeterConfig.Alignment == (short)(3)))
                    {
                        frameEdge = (short)(frameEdge + (short)(1));
                    }
                    this.DrawLine(painter, target, bandStart, (short)(this.ContentTop - (short)(1)), (short)(bandEnd - (short)(1)), frameEdge, (long)(this.BorderColor), (long)(this.FaceColor), (bool)(false), GlobalContext);
                }
            }
            // With a frame, the bar band shrinks by one pixel at each side so the bar stays inside
            // the frame.
            if(this.ShowsLabels)
            {
                bandStart = (short)(this.PointerLeft + (short)(1));
                bandEnd = (short)(this.PointerRight - (short)(1));
            }
            if(showPointer)
            {
                // The bar is drawn first and the range fills over it, both placed by the same axis
                // ends.
                this.DrawPointerBand(painter, target, (short)(this.ContentLeft), (short)(this.ContentTop), (short)(bandStart), (short)(bandEnd), GlobalContext);
                // In Blink mode the ranges colour the bar itself, so separate range fills are
                // drawn only without Blink.
                if(this.DataSet.Scale.Index > (short)(0) & !this.DataSet.Blink)
                {
                    this.DrawRangeMarkersAlt(painter, target, (short)(this.ContentLeft), (short)(this.ContentTop), (short)(bandStart), (short)(bandEnd), GlobalContext);
                }
            }
            // Alignment 3 has no ticks and no caption.
            if(!(this.MeterConfig.Alignment == (short)(3)))
            {
                // Alignment 0 redraws ticks and labels only when the scale is due. In alignments 1
                // and 2 the ticks overlap the bar band and are drawn on every paint.
                if(!(this.MeterConfig.Alignment == (short)(0)) | showScale)
                {
                    this.DrawScaleTicks(painter, target, (float)(this.ScaleSpacingX), (float)(this.ScaleSpacingY), (short)(this.BoxTop), (short)(this.BoxRight), (short)(this.BoxLeft), (short)(this.BoxBottom), GlobalContext);
                }
                if(showScale | showHeader)
                {
                    // The caption is placed under the bottom end of the axis.
                    this.DrawCenterLabel(painter, target, (short)(this.ContentLeft), GlobalContext);
                }
            }
            // The Thickness setting enables the range boundary markers, which DrawTickMarks reads
            // again.
            if(this.DataSet.Thickness != (short)(0))
            {
                if(this.ElementKind == (short)(10))
                {
                    bandStart = (short)(bandStart + (short)(2));
                    bandEnd = (short)(bandEnd - (short)(2));
                }
                // The markers span the band and use the axis ends for their positions.
                this.DrawTickMarks(painter, target, (short)(this.ContentLeft), (short)(this.ContentTop), (short)(bandStart), (short)(bandEnd), GlobalContext);
            }
            return ret;
        }
        
        /// <summary>
        /// Works out CurrentBounds, the rectangle the bar covers, for the X layout (LeftMargin 0),
        /// and stores ProgressSteps on the way. It reruns ComputeAltScaleLayout into locals instead
        /// of reading the stored fields, so band and axis equal what RecalculateLayout stored as
        /// long as the inputs have not changed since.
        /// </summary>
        public virtual bool UpdateTextBounds(IGlobalContext GlobalContext)
        {
            bool  ret = default(bool);  
            short minorStart = (short)(0);
            short majorStart = (short)(0);
            short majorEnd = (short)(0);
            short minorEnd = (short)(0);
            short barStart = (short)(0);
            short barEnd = (short)(0);
            float majorStep = (float)(0.0);
            float minorStep = (float)(0.0);
            short axisStart = (short)(0);
            short axisEnd = (short)(0);
            short boundStart = (short)(0);
            short boundEnd = (short)(0);
            short steps = (short)(0);
            if(this.IsDataInvalid(GlobalContext))
            {
                // While the data is invalid the whole element plus a one-pixel margin is marked,
                // so everything is repainted.
                this.CurrentBounds.TopLeft.X = (short)(-(int)((short)(1)));
                this.CurrentBounds.TopLeft.Y = (short)(-(int)((short)(1)));
                this.CurrentBounds.BottomRight.X = (short)(this.ElementBounds.Extra1 + (short)(1));
                this.CurrentBounds.BottomRight.Y = (short)(this.ElementBounds.Extra2 + (short)(1));
                return ret;
            }
            ShortWrapper minorStartRef = new ShortWrapper(minorStart);
            ShortWrapper majorStartRef = new ShortWrapper(majorStart);
            ShortWrapper majorEndRef = new ShortWrapper(majorEnd);
            ShortWrapper minorEndRef = new ShortWrapper(minorEnd);
            ShortWrapper barStartRef = new ShortWrapper(barStart);
            ShortWrapper barEndRef = new ShortWrapper(barEnd);
            FloatWrapper majorStepRef = new FloatWrapper(majorStep);
            FloatWrapper minorStepRef = new FloatWrapper(minorStep);
            ShortWrapper axisStartRef = new ShortWrapper(axisStart);
            ShortWrapper axisEndRef = new ShortWrapper(axisEnd);
            this.ComputeAltScaleLayout(minorStartRef, majorStartRef, majorEndRef, minorEndRef, barStartRef, barEndRef, majorStepRef, minorStepRef, axisStartRef, axisEndRef, GlobalContext);
            minorStart = minorStartRef.value;
            majorStart = majorStartRef.value;
            majorEnd = majorEndRef.value;
            minorEnd = minorEndRef.value;
            barStart = barStartRef.value;
            barEnd = barEndRef.value;
            majorStep = majorStepRef.value;
            minorStep = minorStepRef.value;
            axisStart = axisStartRef.value;
            axisEnd = axisEndRef.value;
            // This is the same one-pixel band shrink the drawing code applies under a frame.
            if(this.ShowsLabels)
            {
                barStart = (short)(barStart + (short)(1));
                barEnd = (short)(barEnd - (short)(1));
            }
            // ProgressSteps is the bar length in pixels for CurrentValue. It is signed by the axis
            // direction and is also read by the kind-10 zero-length checks.
            this.ProgressSteps = this.ValueToSteps((short)(axisStart), (short)(axisEnd), GlobalContext);
            steps = (short)(this.ProgressSteps);
            if(this.IsReversedScale(GlobalContext))
            {
                // On a reversed scale the bar grows back from axisEnd, so the dirty rectangle ends
                // one pixel before it.
                boundStart = (short)(axisEnd - steps);
                boundEnd = (short)(axisEnd - (short)(1));
            }
            else 
            {
                // Example: axisStart 10 and 50 steps give X 10..59 here and BottomRight.X 60
                // below. Reversed with axisEnd 210, the same steps give 160..209.
                boundStart = (short)(axisStart);
                boundEnd = (short)((axisStart + steps) - (short)(1));
            }
            this.CurrentBounds.TopLeft.X = boundStart;
            this.CurrentBounds.TopLeft.Y = barStart;
            this.CurrentBounds.BottomRight.X = (short)((boundEnd + (short)(1)));
            // Across the axis the rectangle stops one pixel short of barEnd.
            this.CurrentBounds.BottomRight.Y = (short)((barEnd - (short)(1)));
            return ret;
        }
        
        /// <summary>
        /// Converts a value to a pixel offset from pixelStart along an axis. Whole major ticks are
        /// placed by the laid-out spacing and only the rest is linear, so bar ends, range fills and
        /// markers line up with the drawn ticks. Callers pass the axis ends in the order that gives
        /// the sign they need.
        /// </summary>
        public virtual short ValueToPixelOffset(short pixelStart, short pixelEnd, float value, IGlobalContext GlobalContext)
        {
            short  ret = default(short);  
            float valuePerPixel = (float)(0.0);
            short majorIndex = (short)(0);
            float remainder = (float)(0.0);
            short majorPixels = (short)(0);
            short minorPixels = (short)(0);
            short direction = (short)(0);
            if(pixelEnd == pixelStart)
            {
                ret = (short)(0);
            }
            else 
            {
                // Value units per pixel over the whole span. Example: a scale of 0..100 across
                // pixels 10..210 gives 0.5 per pixel. When pixelEnd < pixelStart the divisor is
                // negative, so this is negative too.
                valuePerPixel = (float)((this.ScaleRange.ScaleMax - this.ScaleRange.Value) / (pixelEnd - pixelStart));
                // direction is +1 when the pixel axis grows with the value and -1 when it runs
                // backwards. Callers that pass the ends swapped get a result signed with the axis.
                direction = (short)(pixelEnd > pixelStart?(short)(1):(short)(-(int)((short)(1))));
                // Only values strictly below the minimum give 0. A value equal to the minimum goes
                // through the last branch: majorIndex 0 and remainder 0 leave majorPixels at 0 +
                // 1, so the result is 1, or -1 on a backward axis.
                if(value < this.ScaleRange.Value)
                {
                    ret = (short)(0);
                }
                else if(value > this.ScaleRange.ScaleMax)
                {
                    // direction * (pixelEnd - pixelStart) is always non-negative, so a value above
                    // the maximum clamps to the full pixel length in either direction.
                    ret = (short)(direction * (pixelEnd - pixelStart));
                }
                else 
                {
                    // Alignment 3 has no major ticks to snap to, so the whole offset comes from
                    // the linear remainder.
                    if(this.MeterConfig.Alignment == (short)(3))
                    {
                        majorIndex = (short)(0);
                    }
                    else 
                    {
                        // Whole number of major ticks below the value. The next lines place them
                        // with ScaleSpacingX, which is the laid-out major step in pixels.
                        majorIndex = __ConversionFunctions.DINT_TO_INT((int)((value - this.ScaleRange.Value) / this.ScaleRange.MajorTick));
                    }
                    // Value left over above the last whole major tick. Example: a scale of 0..100
                    // with MajorTick 20 and value 47 gives majorIndex 2 and remainder 7.
                    remainder = (float)(value - this.ScaleRange.Value - majorIndex * this.ScaleRange.MajorTick);
                    // Major ticks are placed by their rounded laid-out spacing plus one pixel, so
                    // a value on a tick lines up with the drawn tick rather than a purely linear
                    // position. Example: majorIndex 2 with ScaleSpacingX 19.6 gives (int)(39.7) +
                    // 1 = 40 pixels.
                    majorPixels = (short)(__ConversionFunctions.DINT_TO_INT((int)(majorIndex * this.ScaleSpacingX + 0.5f)) + 1);
                    // The remainder inside the current major interval is converted linearly.
                    // direction cancels the sign of a negative valuePerPixel, so minorPixels is
                    // non-negative.
                    minorPixels = (short)(direction * __ConversionFunctions.REAL_TO_INT((float)(remainder / valuePerPixel)));
                    // Multiplying by direction again gives the offset the sign of the axis, which
                    // callers add to pixelStart.
                    ret = (short)(direction * (majorPixels + minorPixels));
                }
            }
            return ret;
        }
        
        /// <summary>
        /// True when the canvas reports that the area around this element needs repainting. The
        /// tick drawers then redraw every tick and label, and GetVisibilityFlags enables the scale.
        /// SurroundingBounds and PreviousBounds come from the last GetUpdateRects.
        /// </summary>
        public virtual bool IsRedrawNeeded(IGlobalContext GlobalContext)
        {
            bool  ret = default(bool);  
            ret = (bool)(this.Data.GlobalData.Canvas.PartNeedsRepaint(this.SurroundingBounds, this.PreviousBounds, this.PreviousBounds, GlobalContext));
            return ret;
        }
        
        /// <summary>
        /// Returns false. IsPaintBlocked forwards to it.
        /// </summary>
        public virtual bool IsPaintSuppressed(IGlobalContext GlobalContext)
        {
            bool  ret = default(bool);  
            bool suppressed = default(bool);
            suppressed = (bool)(false);
            ret = (bool)(suppressed);
            return ret;
        }
        
        public virtual bool IsReversedScale(IGlobalContext GlobalContext)
        {
            bool  ret = default(bool);  
            // The direction flag sits in TopMargin when LeftMargin is 0, and in RightMargin
            // otherwise. A value of 1 means reversed.
            if(this.MeterConfig.LeftMargin == (short)(0))
            {
                ret = (bool)(this.MeterConfig.TopMargin == (short)(1));
            }
            else 
            {
                ret = (bool)(this.MeterConfig.RightMargin == (short)(1));
            }
            return ret;
        }
        
        /// <summary>
        /// A range is filled only when it lies entirely inside the scale and, with a live value,
        /// begins at or below the current value. Example on a 0..100 scale: range 20..60 passes
        /// with value 30 and fails with value 10, and a range of 90..120 fails whatever the value.
        /// </summary>
        public virtual bool IsItemInRange(short rangeIndex, IGlobalContext GlobalContext)
        {
            __GlobalContext f = (__GlobalContext)GlobalContext;
            bool  ret = default(bool);  
            bool inRange = (bool)(true);
            if(this.ElementKind == (short)(10))
            {
                // A kind-10 bar of zero length draws no range fills.
                if(this.ProgressSteps == (short)(0))
                {
                    ret = (bool)(false);
                    return ret;
                }
            }
            if(inRange)
            {
                inRange = (bool)(this.ScaleRange.Value <= this.DataSet.Scale.Segments[(int)(rangeIndex)].RangeBegin & this.DataSet.Scale.Segments[(int)(rangeIndex)].RangeEnd <= this.ScaleRange.ScaleMax);
            }
            if(inRange)
            {
                if(!((object)this.ValueSource == f.Visuelembase.Constants2.NullObject) & f.Visuelembase.Commands.IsRunning)
                {
                    inRange = (bool)(this.DataSet.Scale.Segments[(int)(rangeIndex)].RangeBegin <= this.CurrentValue);
                }
            }
            ret = (bool)(inRange);
            return ret;
        }
        
        /// <summary>
        /// X-axis counterpart of ComputeScaleLayout, used when LeftMargin is 0. Tick and band
        /// outputs are Y positions across the axis, the label height replaces the label width, and
        /// axisStart and axisEnd are the left and right ends of the axis. RecalculateLayout stores
        /// the results, and UpdateTextBounds recomputes them.
        /// </summary>
        public virtual bool ComputeAltScaleLayout(ShortWrapper minorStart, ShortWrapper majorStart, ShortWrapper majorEnd, ShortWrapper minorEnd, ShortWrapper barStart, ShortWrapper barEnd, FloatWrapper majorStep, FloatWrapper minorStep, ShortWrapper axisStart, ShortWrapper axisEnd, IGlobalContext GlobalContext)
        {
            __GlobalContext f = (__GlobalContext)GlobalContext;
            bool  ret = default(bool);  
            short labelSize = (short)(this.StyleSettings.Height);
            short gap = (short)(0);
            short scaleFrom = (short)(0);
            short scaleTo = (short)(0);
            float savedStep = (float)(0.0);
            
            scaleFrom = this.ScaleStartX;
            scaleTo = this.ScaleEndX;
            if(this.ElementKind == (short)(10))
            {
                scaleFrom = (short)(scaleFrom - (short)(2));
                scaleTo = (short)(scaleTo + (short)(2));
            }
            // Mirror of ComputeScaleLayout on the X axis. Note that kind 10 widens first and
            // narrows afterwards here, which is the opposite order.
            majorStep.value = (float)(((float)(scaleTo) - (float)(scaleFrom)) / (this.TickCount - 1));
            savedStep = (float)(majorStep.value);
            if(this.SubTickCount == (short)(0))
            {
                minorStep.value = (float)(0.0);
            }
            else 
            {
                minorStep.value = (float)(majorStep.value / this.SubTickCount);
            }
            if(this.ElementKind == (short)(10))
            {
                scaleFrom = (short)(scaleFrom + (short)(2));
                scaleTo = (short)(scaleTo - (short)(2));
                // Example: X 10..210 with 6 ticks gives a widened step (212 - 8) / 5 = 40.8, kept
                // in savedStep, and 40 here. The axis end below becomes 10 + 5 * 40 + 0.5, which
                // truncates to 210, then 212 after the kind-10 widening. DrawScaleTicksVertical
                // puts the last tick there too: origin 8 plus 5 * 40.8 plus 0.5.
                majorStep.value = (float)(((float)(scaleTo) - (float)(scaleFrom)) / (this.TickCount - 1));
            }
            // The branch structure is the same as in ComputeScaleLayout, with Y in place of X.
            if(((this.ElementKind == (short)(8)) | (this.ElementKind == (short)(10))) | this.MeterConfig.IsVisible)
            {
                if((this.MeterConfig.Alignment == (short)(3)))
                {
                    if(this.ScaleRange.IsReadOnly)
                    {
                        barStart.value = this.ScaleStartY;
                        barEnd.value = this.ScaleEndY;
                    }
                    else 
                    {
                        barStart.value = (short)(0);
                        barEnd.value = (short)(this.ElementBounds.Extra2);
                    }
                }
                else if((this.MeterConfig.Alignment == (short)(0)))
                {
                    if(!(this.HasCustomLabel))
                    {
                        majorEnd.value = (short)((this.ScaleEndY - labelSize));
                    }
                    else 
                    {
                        majorEnd.value = (short)((this.ScaleEndY - 2 * labelSize));
                    }
                    majorStart.value = (short)((majorEnd.value - (short)(8)));
                    minorStart.value = (short)(majorStart.value);
                    minorEnd.value = (short)((minorStart.value + (short)(4)));
                    barStart.value = (short)(this.ScaleStartY);
                    barEnd.value = (short)((majorStart.value - (short)(2)));
                    if(this.ElementKind == (short)(10))
                    {
                        minorStart.value = (short)((majorStart.value + (short)(4)));
                        minorEnd.value = (short)(majorEnd.value);
                    }
                }
                else if((this.MeterConfig.Alignment == (short)(1)))
                {
                    barStart.value = (short)(this.ScaleStartY);
                    if(!(this.HasCustomLabel))
                    {
                        barEnd.value = (short)(this.ScaleEndY - labelSize);
                    }
                    else 
                    {
                        barEnd.value = (short)(this.ScaleEndY - 2 * labelSize);
                    }
                    majorStart.value = (short)(barStart.value);
                    majorEnd.value = (short)(barEnd.value);
                    gap = (short)((barEnd.value - barStart.value));
                    gap = (short)(gap / (short)(4));
                    minorStart.value = (short)((majorStart.value + gap));
                    minorEnd.value = (short)((majorEnd.value - gap));
                    if(this.ElementKind == (short)(10))
                    {
                        majorStart.value = (short)((majorStart.value + (short)(3)));
                        majorEnd.value = (short)((majorEnd.value - (short)(3)));
                    }
                }
                else if((this.MeterConfig.Alignment == (short)(2)))
                {
                    majorStart.value = (short)(this.ScaleStartY);
                    if(!(this.HasCustomLabel))
                    {
                        majorEnd.value = (short)((this.ScaleEndY - labelSize));
                    }
                    else 
                    {
                        majorEnd.value = (short)((this.ScaleEndY - 2 * labelSize));
                    }
                    if(this.ElementKind == (short)(10))
                    {
                        majorStart.value = (short)((majorStart.value + (short)(3)));
                    }
                    gap = (short)((majorEnd.value - majorStart.value));
                    gap = (short)(gap / (short)(2));
                    minorStart.value = (short)(majorStart.value);
                    minorEnd.value = (short)((majorStart.value + gap));
                    barStart.value = (short)(this.ScaleStartY);
                    barEnd.value = (short)(minorEnd.value);
                    if(this.ElementKind == (short)(10))
                    {
                        minorEnd.value = (short)((minorEnd.value - (short)(3)));
                    }
                }
            }
            else 
            {
                if((this.MeterConfig.Alignment == (short)(3)))
                {
                    if(this.ScaleRange.IsReadOnly)
                    {
                        barStart.value = this.ScaleStartY;
                        barEnd.value = this.ScaleEndY;
                    }
                    else 
                    {
                        barStart.value = (short)(0);
                        barEnd.value = (short)(this.ElementBounds.Extra2);
                    }
                }
                else if((this.MeterConfig.Alignment == (short)(0)))
                {
                    majorStart.value = __ConversionFunctions.DINT_TO_INT((int)(this.ScaleStartY + f.Visuelemmeter.MeterFactors.Damping * (this.ScaleEndY - this.ScaleStartY)));
                    minorStart.value = majorStart.value;
                    majorEnd.value = __ConversionFunctions.DINT_TO_INT((int)(majorStart.value + (this.ScaleEndY - this.ScaleStartY) * f.Visuelemmeter.MeterFactors.Ratio));
                    minorEnd.value = __ConversionFunctions.DINT_TO_INT((int)(majorStart.value + (majorEnd.value - majorStart.value) * f.Visuelemmeter.MeterFactors.Smoothing));
                    barStart.value = this.ScaleStartY;
                    barEnd.value = (short)((majorStart.value + (short)(1)));
                }
                else if((this.MeterConfig.Alignment == (short)(1)))
                {
                    majorStart.value = this.ScaleStartY;
                    majorEnd.value = __ConversionFunctions.DINT_TO_INT((int)(majorStart.value + (this.ScaleEndY - this.ScaleStartY) * f.Visuelemmeter.MeterFactors.Ratio));
                    minorStart.value = __ConversionFunctions.DINT_TO_INT((int)(majorStart.value + (1d - f.Visuelemmeter.MeterFactors.Smoothing) * (majorEnd.value - majorStart.value) / 2d));
                    minorEnd.value = __ConversionFunctions.DINT_TO_INT((int)(majorEnd.value - (1d - f.Visuelemmeter.MeterFactors.Smoothing) * (majorEnd.value - majorStart.value) / 2d));
                    barStart.value = majorStart.value;
                    barEnd.value = (short)(majorEnd.value + (short)(1));
                }
                else if((this.MeterConfig.Alignment == (short)(2)))
                {
                    majorStart.value = this.ScaleStartY;
                    minorStart.value = majorStart.value;
                    majorEnd.value = __ConversionFunctions.DINT_TO_INT((int)(majorStart.value + (this.ScaleEndY - this.ScaleStartY) * f.Visuelemmeter.MeterFactors.Ratio));
                    minorEnd.value = __ConversionFunctions.DINT_TO_INT((int)(minorStart.value + (majorEnd.value - majorStart.value) * f.Visuelemmeter.MeterFactors.Smoothing));
                    barStart.value = majorStart.value;
                    barEnd.value = __ConversionFunctions.DINT_TO_INT((int)(majorStart.value + f.Visuelemmeter.MeterFactors.Damping * (this.ScaleEndY - this.ScaleStartY) + 1d));
                }
            }
            if((this.MeterConfig.Alignment == (short)(3)))
            {
                if(this.ScaleRange.IsReadOnly)
                {
                    axisStart.value = this.ScaleStartX;
                    axisEnd.value = this.ScaleEndX;
                }
                else 
                {
                    // With a frame the axis starts one pixel in, clear of the frame line. Kind 10
                    // insets four and five pixels, which the widening below reduces to two and
                    // three. Example: Extra1 200 with a frame gives 1 + 4 - 2 = 3 and 200 - 5 + 2
                    // = 197.
                    if(this.ShowsLabels)
                    {
                        axisStart.value = (short)(1);
                    }
                    else 
                    {
                        axisStart.value = (short)(0);
                    }
                    axisEnd.value = (short)(this.ElementBounds.Extra1);
                    if(this.ElementKind == (short)(10))
                    {
                        axisStart.value = (short)(axisStart.value + (short)(4));
                        axisEnd.value = (short)(axisEnd.value - (short)(5));
                    }
                }
            }
            else 
            {
                axisStart.value = this.ScaleStartX;
                // The axis end is rounded to the nearest pixel after the last major tick.
                axisEnd.value = __ConversionFunctions.DINT_TO_INT((int)(this.ScaleStartX + (this.TickCount - 1) * majorStep.value + 0.5f));
            }
            if(this.ElementKind == (short)(10))
            {
                axisStart.value = (short)(axisStart.value - (short)(2));
                axisEnd.value = (short)(axisEnd.value + (short)(2));
            }
            majorStep.value = (float)(savedStep);
            return ret;
        }
        
        /// <summary>
        /// Binds the element to its visualisation and sets up what drawing needs, in this order:
        /// ElementKind, the label and frame switches, layout, colours, the cleared value text, and
        /// finally a client slot while the runtime is running. Update and GetUpdateRects rely on
        /// the fields this leaves behind.
        /// </summary>
        public  override    bool Initialize(IVisualisationIEC visualisation, IGlobalContext GlobalContext)
        {
            __GlobalContext f = (__GlobalContext)GlobalContext;
            bool  ret = default(bool);  
            long status = (long)(0);
            __IecString setting = null;
            __IecString defaultText = new __IecString();
            this.Visualisation = visualisation;
            // GetVisuMode depends only on the global context, not on this element's properties.
            this.ElementKind = f.Visuelembase.GetVisuMode(GlobalContext);
            // A caption counts as custom whenever the label reference is set. That reserves double
            // label space in the layout.
            if(!(this.StyleSettings.Label.Chars == f.Visuelembase.Constants2.NullObject))
            {
                this.HasCustomLabel = (bool)(true); 
            }
            else 
            {
                this.HasCustomLabel = (bool)(false);
            }
            // The look setting read below can override the border property with exactly TRUE or
            // FALSE.
            this.ShowsLabels = this.DataSet.ShowBorder;
            // FalseText is passed as the default text for the lookup below.
            defaultText.__MOVE(__GlobalContext.FalseText);
            LongWrapper statusRef = new LongWrapper(){value=status};
            string labelSetting = (string)(f.Visuelembase.Commands.Style.GetString(f.Visuelembase.StyleKeys.ElementBarUseBackgroundColor.GetString(), defaultText.GetString(), statusRef, GlobalContext));
            status=statusRef.value;
            setting = new __IecString(labelSetting);
            if(status == f.Cmperrors2interfaces.CompileErrorCodes.ErrorCode0)
            {
                if(setting.Equals((object)("TRUE")))
                {
                    this.ShowsLabels = true; 
                }
                else 
                {
                    if(setting.Equals((object)("FALSE")))
                    {
                        this.ShowsLabels = false; 
                    }
                }
            }
            // The layout must come before the colours and before any paint, because drawing reads
            // the Scale*, Box* and Content* fields it sets.
            this.RecalculateLayout(GlobalContext);
            this.InitializeColors(GlobalContext);
            // ValueText starts empty. Paint skips drawing the value text while it is empty.
            this.ValueText.__MOVE(this.CreateEmptyText(GlobalContext));
            // The slot is set to 0 directly, so the failure check below never fires.
            if((this.ClientDataSlot == -(int)(1)) & f.Visuelembase.Commands.IsRunning)
            {
                this.ClientDataSlot = (int)(0);
                if(this.ClientDataSlot == -(int)(1))
                {
                    f.Visuelembase.LogMessage(new __IecString(75,"Visu.VisuFbElemMeterBase.Initialize: Registering clientspecific data failed"), f.Cmplog.EventFlags.FlagC, GlobalContext);
                }
            }
            return ret;
        }
        
        /// <summary>
        /// Returns 0 when neither a value source nor a linked element is set. Otherwise it returns
        /// the value source's scaled checksum with the linked element's checksum folded in.
        /// </summary>
        public  override    long GetUpdateCounter(IGlobalContext GlobalContext)
        {
            __GlobalContext f = (__GlobalContext)GlobalContext;
            long  ret = default(long);  
            ret = (long)(0);
            if(!((object)this.ValueSource == f.Visuelembase.Constants2.NullObject))
            {
                // The update counter reflects the value source and the linked element, not the
                // layout. Layout changes are tracked separately by ComputeChecksum.
                ret = this.ValueSource.GetScaledChecksum(GlobalContext) & 4294967295L;
            }
            if(!((object)this.LinkedElement == f.Visuelembase.Constants2.NullObject))
            {
                ret = f.Visuelembase.VisuFctAddChecksum(ret, this.LinkedElement.GetChecksum(GlobalContext), GlobalContext) & 4294967295L;
            }
            return ret;
        }
        
        /// <summary>
        /// Draws the X-axis variant (LeftMargin 0) in the same layer order as DrawElementParts:
        /// band frame, bar, range fills, ticks and labels, caption, markers. Here ContentLeft and
        /// ContentTop are the left and right axis ends, and InnerLeft and InnerBottom the band.
        /// </summary>
        public virtual bool DrawCursorLayer(VisualElement painter, RenderTarget target, bool showPointer, bool showScale, IGlobalContext GlobalContext)
        {
            bool  ret = default(bool);  
            short bandStart = (short)(0);
            short bandEnd = (short)(0);
            short frameEdge = (short)(0);
            bool drawFrame = default(bool);
            bool showHeader = default(bool);
            bandStart = (short)(this.InnerLeft);
            bandEnd = (short)(this.InnerBottom);
            drawFrame = (bool)(this.ShowsLabels);
            if((drawFrame | this.ShowsLabels))
            {
                if(this.ElementKind == (short)(8))
                {
                    if(drawFrame)
                    {
                        // Kind 8 draws one flat rectangle along the axis, one pixel inside the
                        // band at the top and two at the bottom.
                        this.DrawLine(painter, target, (short)(this.ContentLeft), (short)(this.InnerLeft + (short)(1)), (short)(this.ContentTop), (short)(this.InnerBottom - (short)(2)), (long)(this.FaceColor), (long)(this.FaceColor), (bool)(false), GlobalContext);
                    }
                }
                else if(this.ElementKind == (short)(10))
                {
                    if(drawFrame)
                    {
                        // Kind 10 draws outer and inner rectangles three and one pixels beyond the
                        // axis ends, as in the Y variant.
                        this.DrawLine(painter, target, (short)(this.ContentLeft - (short)(3)), (short)(this.InnerLeft), (short)(this.ContentTop + (short)(3)), (short)(this.InnerBottom - (short)(1)), (long)(this.BorderColor), (long)(this.FaceColor), (bool)(false), GlobalContext);
                        this.DrawLine(painter, target, (short)(this.ContentLeft - (short)(1)), (short)(this.InnerLeft + (short)(2)), (short)(this.ContentTop + (short)(1)), (short)(this.InnerBottom - (short)(3)), (long)(this.ShadowColor), (long)(this.HighlightColor), (bool)(false), GlobalContext);
                    }
                }
                else
                {
                    // For other kinds the right edge sits one pixel beyond ContentTop, or two
                    // pixels beyond outside alignment 3.
                    frameEdge = (short)(this.ContentTop + (short)(1));
                    if(!(this.MeterConfig.Alignment == (short)(3)))
                    {
                        frameEdge = (short)(frameEdge + (short)(1));
                    }
                    if(drawFrame)
                    {
                        this.DrawLine(painter, target, (short)(this.ContentLeft - (short)(1)), (short)(this.InnerLeft), (short)(frameEdge), (short)(this.InnerBottom - (short)(1)), (long)(this.BorderColor), (long)(this.FaceColor), (bool)(false), GlobalContext);
                    }
                }
                // Unlike in DrawElementParts, the band shrink happens inside the frame branch.
                bandStart = (short)(this.InnerLeft + (short)(1));
                bandEnd = (short)(this.InnerBottom - (short)(1));
            }
            if(showPointer)
            {
                this.DrawTickRange(painter, target, (short)(this.ContentLeft), (short)(this.ContentTop), (short)(bandStart), (short)(bandEnd), GlobalContext);
                if(this.DataSet.Scale.Index > (short)(0) & !this.DataSet.Blink)
                {
                    this.DrawRangeMarkers(painter, target, (short)(this.ContentLeft), (short)(this.ContentTop), (short)(bandStart), (short)(bandEnd), GlobalContext);
                }
            }
            if(!(this.MeterConfig.Alignment == (short)(3)))
            {
                if(!(this.MeterConfig.Alignment == (short)(0)) | showScale)
                {
                    // Ticks and labels are drawn along X, and the caption follows at BoxRight, the
                    // major tick end.
                    this.DrawScaleTicksVertical(painter, target, (float)(this.ScaleSpacingX), (float)(this.ScaleSpacingY), (short)(this.BoxTop), (short)(this.BoxRight), (short)(this.BoxLeft), (short)(this.BoxBottom), GlobalContext);
                }
                if(showScale | showHeader)
                {
                    this.DrawHeader(painter, target, (short)(this.BoxRight), GlobalContext);
                }
            }
            if(this.DataSet.Thickness != (short)(0))
            {
                if(this.ElementKind == (short)(10))
                {
                    bandStart = (short)(bandStart + (short)(2));
                    bandEnd = (short)(bandEnd - (short)(2));
                }
                // The argument order differs from DrawTickMarks: the band ends come before the
                // axis ends.
                this.DrawTickMarksAlt(painter, target, (short)(bandStart), (short)(bandEnd), (short)(this.ContentLeft), (short)(this.ContentTop), GlobalContext);
            }
            return ret;
        }
        
        /// <summary>
        /// The meter has no text of its own, so null is returned.
        /// </summary>
        public  override    char[] GetText(IGlobalContext GlobalContext)
        {
            char[] ret = default(char[]);  
            ret = (char[])null;
            return ret;
        }
        
        /// <summary>
        /// Paints the raised frame only when ScaleRange.IsReadOnly is set. Example for 200x100 with
        /// thickness 2: top strip 0..199 by 0..2, left 0..2 by 0..99, bottom 0..199 by 97..99,
        /// right 197..199 by 2..97.
        /// </summary>
        public virtual bool DrawRangeBorders(VisualElement painter, RenderTarget target, IGlobalContext GlobalContext)
        {
            bool  ret = default(bool);  
            short right = (short)(0);
            short bottom = (short)(0);
            if(this.ScaleRange.IsReadOnly)
            {
                right = (short)(this.ElementBounds.Extra1 - (short)(1));
                bottom = (short)(this.ElementBounds.Extra2 - (short)(1));
                // Light colour on the top and left edges, dark on the bottom and right, each
                // FrameThickness wide. This gives a raised look.
                this.DrawLine(painter, target, (short)(0), (short)(0), right, (short)(this.FrameThickness), (long)(this.FrameColorA), (long)(this.FrameColorA), (bool)(false), GlobalContext);
                this.DrawLine(painter, target, (short)(0), (short)(0), (short)(this.FrameThickness), bottom, (long)(this.FrameColorA), (long)(this.FrameColorA), (bool)(false), GlobalContext);
                this.DrawLine(painter, target, (short)(0), (short)(bottom - this.FrameThickness), right, bottom, (long)(this.FrameColorB), (long)(this.FrameColorB), (bool)(false), GlobalContext);
                this.DrawLine(painter, target, (short)(right - this.FrameThickness), (short)(this.FrameThickness), right, (short)(bottom - this.FrameThickness), (long)(this.FrameColorB), (long)(this.FrameColorB), (bool)(false), GlobalContext);
            }
            return ret;
        }
        
        /// <summary>
        /// Y-axis counterpart of UpdateTextBounds, used when LeftMargin is not 0. It reruns
        /// ComputeScaleLayout, stores ProgressSteps and orders the two Y ends so TopLeft holds the
        /// smaller one.
        /// </summary>
        public virtual bool UpdateAltTextBounds(IGlobalContext GlobalContext)
        {
            bool  ret = default(bool);  
            short majorStart = (short)(0);
            short majorEnd = (short)(0);
            short minorStart = (short)(0);
            short minorEnd = (short)(0);
            short barStart = (short)(0);
            short barEnd = (short)(0);
            float majorStep = (float)(0.0);
            float minorStep = (float)(0.0);
            short axisStart = (short)(0);
            short axisEnd = (short)(0);
            short boundStart = (short)(0);
            short boundEnd = (short)(0);
            short swapValue = (short)(0);
            short steps = (short)(0);
            if(this.IsDataInvalid(GlobalContext))
            {
                this.CurrentBounds.TopLeft.X = (short)(-(int)((short)(1)));
                this.CurrentBounds.TopLeft.Y = (short)(-(int)((short)(1)));
                this.CurrentBounds.BottomRight.X = (short)(this.ElementBounds.Extra1 + (short)(1));
                this.CurrentBounds.BottomRight.Y = (short)(this.ElementBounds.Extra2 + (short)(1));
                return ret;
            }
            ShortWrapper majorStartRef = new ShortWrapper(majorStart);
            ShortWrapper majorEndRef = new ShortWrapper(majorEnd);
            ShortWrapper minorStartRef = new ShortWrapper(minorStart);
            ShortWrapper minorEndRef = new ShortWrapper(minorEnd);
            ShortWrapper barStartRef = new ShortWrapper(barStart);
            ShortWrapper barEndRef = new ShortWrapper(barEnd);
            FloatWrapper majorStepRef = new FloatWrapper(majorStep);
            FloatWrapper minorStepRef = new FloatWrapper(minorStep);
            ShortWrapper axisStartRef = new ShortWrapper(axisStart);
            ShortWrapper axisEndRef = new ShortWrapper(axisEnd);
            this.ComputeScaleLayout(majorStartRef, majorEndRef, minorStartRef, minorEndRef, barStartRef, barEndRef, majorStepRef, minorStepRef, axisStartRef, axisEndRef, GlobalContext);
            majorStart = majorStartRef.value;
            majorEnd = majorEndRef.value;
            minorStart = minorStartRef.value;
            minorEnd = minorEndRef.value;
            barStart = barStartRef.value;
            barEnd = barEndRef.value;
            majorStep = majorStepRef.value;
            minorStep = minorStepRef.value;
            axisStart = axisStartRef.value;
            axisEnd = axisEndRef.value;
            if(this.ShowsLabels)
            {
                barStart = (short)(barStart + (short)(1));
                barEnd = (short)(barEnd - (short)(1));
            }
            this.ProgressSteps = this.ValueToSteps((short)(axisStart), (short)(axisEnd), GlobalContext);
            steps = (short)(this.ProgressSteps);
            if(this.IsReversedScale(GlobalContext))
            {
                // In this orientation steps can be negative, because the axis passed in runs from
                // high to low Y. The swap below orders the ends so that TopLeft.Y is filled from
                // the former end.
                boundStart = (short)(axisEnd - steps);
                boundEnd = (short)(axisEnd);
            }
            else 
            {
                boundStart = (short)(axisStart);
                // Example: axisStart 190, axisEnd 10 and -90 steps give 190 and 100, so after the
                // swap TopLeft.Y is 100 and BottomRight.Y is 190. Reversed, the same steps give
                // 100 and 10, so the rectangle runs 10..100.
                boundEnd = (short)(axisStart + steps);
            }
            swapValue = (short)(boundStart);
            boundStart = (short)(boundEnd);
            boundEnd = (short)(swapValue);
            this.CurrentBounds.TopLeft.X = barStart;
            this.CurrentBounds.TopLeft.Y = boundStart;
            // Across the axis the rectangle stops one pixel short of barEnd.
            this.CurrentBounds.BottomRight.X = (short)((barEnd - (short)(1)));
            this.CurrentBounds.BottomRight.Y = boundEnd;
            return ret;
        }
        
        public virtual bool IsDataInvalid(IGlobalContext GlobalContext)
        {
            __GlobalContext f = (__GlobalContext)GlobalContext;
            bool  ret = default(bool);  
            bool invalid = default(bool);
            invalid = (bool)(false);
            // Data is invalid when the enabled state stored for the client differs from the
            // current toggle. That forces a full repaint.
            if(!((object)this.LinkedElement == f.Visuelembase.Constants2.NullObject) & this.HasSelectedClient(GlobalContext)){
                // DataConnection.Enabled is recorded by Update before the linked element commits.
                // A commit that flips Toggle.IsEnabled therefore makes the two differ.
                if(!(this.DataConnection.Enabled == this.Toggle.IsEnabled))
                {
                    invalid = (bool)(true); 
                }
            }
            ret = (bool)(invalid);
            return ret;
        }
        
        public virtual bool HasSelectedClient(IGlobalContext GlobalContext)
        {
            __GlobalContext f = (__GlobalContext)GlobalContext;
            bool  ret = default(bool);  
            ret = (bool)(false);
            // A slot of -1 means no client data was registered.
            if(!(this.ClientDataSlot == -(int)(1)))
            {
                ret = (bool)(!((object)this.DataConnection == f.Visuelembase.Constants2.NullObject));
            }
            return ret;
        }
        
        /// <summary>
        /// Converts an X, Y, width, height shape into a four-corner region. Example: X 20 and
        /// Extra1 100 give corners at 20 and 119.
        /// </summary>
        public virtual bool GetElementRect(ShapePoint bounds, ChildSlots region, IGlobalContext GlobalContext)
        {
            __GlobalContext f = (__GlobalContext)GlobalContext;
            // bounds is copied, so the caller's shape stays unchanged.
            bounds = (ShapePoint)(bounds.__getDeepCopy(GlobalContext));
            bool  ret = default(bool);  
            cmpvisuhandler.VisuPoint bottomRight = new cmpvisuhandler.VisuPoint(GlobalContext);
            cmpvisuhandler.VisuPoint topLeft = new cmpvisuhandler.VisuPoint(GlobalContext);
            topLeft.X = (short)(bounds.X);
            topLeft.Y = (short)(bounds.Y);
            // The bottom-right corner is inclusive, hence the -1.
            bottomRight.X = (short)(bounds.X + bounds.Extra1 - (short)(1));
            bottomRight.Y = (short)(bounds.Y + bounds.Extra2 - (short)(1));
            f.Visuelembase.SetRectangleCorners(topLeft, bottomRight, region, GlobalContext);
            return ret;
        }
        
        /// <summary>
        /// Returns the client data stored by SetClientData.
        /// </summary>
        public  override    IVisuStructClientData GetClientData(IGlobalContext GlobalContext)
        {
            IVisuStructClientData  ret = default(IVisuStructClientData);  
            ret = this.Data;
            return ret;
        }
        
        /// <summary>
        /// The meter has no tooltip, so null is returned.
        /// </summary>
        public  override    char[] GetTooltip(IGlobalContext GlobalContext)
        {
            char[] ret = default(char[]);  
            ret = (char[])null;
            return ret;
        }
        
        /// <summary>
        /// Clips a bar or range span on the Y axis for DrawPointerBand and DrawRangeMarkersAlt,
        /// where first is the upper end and second the lower one. Example for a kind other than 8
        /// or 10, with ContentTop 10 and ContentLeft 190: 5..195 becomes 10..190, and the one-pixel
        /// span 190..191 becomes 190..189. Kind 10 turns that span into 191..190.
        /// </summary>
        public virtual void ClampToBoundary(ShortWrapper first, ShortWrapper second, IGlobalContext GlobalContext)
        {
            // Only alignment 3 with a label frame needs clamping. A bar of one pixel sitting on
            // the frame line is moved off it, and longer bars are clipped to the content edges.
            if((this.MeterConfig.Alignment == (short)(3)) & this.ShowsLabels)
            {
                if(this.ElementKind == (short)(10))
                {
                    if((first.value + (short)(1)) == second.value & first.value == this.ContentLeft)
                    {
                        first.value = (short)((this.ContentLeft + (short)(1)));
                        second.value = (short)(this.ContentLeft);
                    }
                    else 
                    {
                        if(this.ContentLeft < second.value)
                        {
                            second.value = (short)(this.ContentLeft); 
                        }
                        if(first.value < this.ContentTop)
                        {
                            first.value = (short)(this.ContentTop); 
                        }
                    }
                }
                else if(!(this.ElementKind == (short)(8)))
                {
                    if((first.value + (short)(1)) == second.value & first.value == this.ContentLeft)
                    {
                        first.value = (short)(this.ContentLeft);
                        second.value = (short)((this.ContentLeft - (short)(1)));
                    }
                    else 
                    {
                        if(this.ContentLeft < second.value)
                        {
                            second.value = (short)(this.ContentLeft); 
                        }
                        if(first.value < this.ContentTop)
                        {
                            first.value = (short)(this.ContentTop); 
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Per-client update step that runs before Paint. It returns early when IsUpdateRequired
        /// says this client needs no update. Otherwise it rebuilds layout and colours if the layout
        /// checksum changed, recomputes CurrentBounds, compares the bar length with the one stored
        /// for the client, and chooses the rectangle to invalidate. The client's stored counter
        /// (Flags) and rectangle (Bounds) are updated last.
        /// </summary>
        public  override    bool GetUpdateRects(short clientIndex, IGlobalContext GlobalContext)
        {
            __GlobalContext f = (__GlobalContext)GlobalContext;
            bool  ret = default(bool);  
            VisuElement2 clientElement = default(VisuElement2);
            VisuRectangle handleBounds = new VisuRectangle(GlobalContext);
            VisuRectangle frameRect = new VisuRectangle(GlobalContext);
            cmpvisuhandler.VisuPoint frameSize = new cmpvisuhandler.VisuPoint(GlobalContext);
            RenderTarget target = (RenderTarget)null;
            long checksum = (long)(0);
            long layoutChecksum = (long)(0);
            short oldLength = (short)(0);
            short newLength = (short)(0);
            short oldWidth = (short)(0);
            short newWidth = (short)(0);
            VisuRectangle invalidRect = new VisuRectangle(GlobalContext);
            if(!f.Visuelembase.IsUpdateRequired(clientIndex, f.Visuelembase.Commands.Counter, GlobalContext))
            {
                return ret;
            }
            // When any range, the linked element or the scale settings change, the checksum no
            // longer matches the stored timestamp. Layout and colours are then rebuilt and the
            // element is flagged for a full repaint.
            if(this.HasSelectedClient(GlobalContext))
            {
                layoutChecksum = this.ComputeChecksum(GlobalContext) & 4294967295L;
                if(!(layoutChecksum == this.DataConnection.Timestamp))
                {
                    this.DataConnection.Timestamp = layoutChecksum & 4294967295L;
                    this.RecalculateLayout(GlobalContext);
                    this.InitializeColors(GlobalContext);
                    // Bit 2 of Data.Flags is set through a ShortWrapper and copied back, and
                    // SetClientRedraw requests a full redraw of this client.
                    ShortWrapper flagsRef = new ShortWrapper(){value = this.Data.Flags};
                    f.Visuelembase.Visu_FctSetByteFlag(flagsRef, 2, GlobalContext);
                    this.Data.Flags=flagsRef.value;
                    f.Visuelembase.SetClientRedraw(this.Data, (bool)(true), GlobalContext);
                    // The buffers held by ChartMath are cleared after the rebuild.
                    this.Data.GlobalData.ChartMath.ClearBuffers(GlobalContext);
                }
            }
            // The update counter is read after any rebuild. It changes with the value source and
            // the linked element.
            checksum = this.GetUpdateCounter(GlobalContext) & 4294967295L;
            // clientIndex selects this element's record in Data.Info, which keeps the counter and
            // bar rectangle from the previous update.
            clientElement = (VisuElement2)(this.Data.Info.Items[(int)(clientIndex)]);
            this.Data.GlobalData.ChartMath.DrawElementHandle(handleBounds, GlobalContext);
            // CurrentBounds is recomputed here, after a possible layout rebuild, so the length
            // comparison uses the new layout.
            this.UpdateLayout(GlobalContext);
            // Length is measured along the bar axis and width across it. The axis is X when
            // LeftMargin is 0, and Y otherwise.
            if(this.MeterConfig.LeftMargin == 0)
            {
                oldLength = (short)(System.Math.Abs((int)(clientElement.Bounds.TopLeft.X - clientElement.Bounds.BottomRight.X)));
                newLength = (short)(System.Math.Abs((int)(this.CurrentBounds.TopLeft.X - this.CurrentBounds.BottomRight.X)));
                oldWidth = (short)(System.Math.Abs((int)(clientElement.Bounds.TopLeft.Y - clientElement.Bounds.BottomRight.Y)));
                newWidth = (short)(System.Math.Abs((int)(this.CurrentBounds.TopLeft.Y - this.CurrentBounds.BottomRight.Y)));
            }
            else 
            {
                oldLength = (short)(System.Math.Abs((int)(clientElement.Bounds.TopLeft.Y - clientElement.Bounds.BottomRight.Y)));
                newLength = (short)(System.Math.Abs((int)(this.CurrentBounds.TopLeft.Y - this.CurrentBounds.BottomRight.Y)));
                oldWidth = (short)(System.Math.Abs((int)(clientElement.Bounds.TopLeft.X - clientElement.Bounds.BottomRight.X)));
                newWidth = (short)(System.Math.Abs((int)(this.CurrentBounds.TopLeft.X - this.CurrentBounds.BottomRight.X)));
            }
            // An unchanged update counter means no value change, so the old length is treated as
            // equal to the new one and no shrink handling happens.
            if(checksum == clientElement.Flags)
            {
                oldLength = (short)(newLength);
            }
            if(!((object)this.DataConnection == f.Visuelembase.Constants2.NullObject))
            {
                if(this.DataConnection.IsActive)
                {
                    clientElement.Bounds = (VisuRectangle)(this.CurrentBounds.__getDeepCopy(GlobalContext));
                    // An active connection forces the stored rectangle to the current bounds. A
                    // zero old length then skips the shrink branch.
                    oldLength = (short)(0);
                }
            }
            target = (RenderTarget)(this.Data.PaintBuffer);
            this.SetFrameRects(target, frameRect, frameSize, GlobalContext);
            invalidRect = (VisuRectangle)(clientElement.Bounds.__getDeepCopy(GlobalContext));
            // When the bar grew or stayed the same, only its current extent has to be redrawn.
            // When it shrank, the previous larger rectangle is invalidated so the uncovered part
            // gets erased.
            if(!(newLength < oldLength))
            {
                // Example: with old length 50 and new length 80, PreviousBounds becomes the
                // current 80-pixel bar.
                this.PreviousBounds = this.Data.GlobalData.ChartMath.CloneBounds(this.CurrentBounds, GlobalContext);
            }
            else 
            {
                if(newWidth < oldWidth)
                {
                    if(this.MeterConfig.LeftMargin == 0)
                    {
                        // If the bar also narrowed, the invalid rectangle is cut to the new width.
                        invalidRect.BottomRight.Y = (short)(invalidRect.TopLeft.Y + newWidth);
                    }
                    else 
                    {
                        invalidRect.BottomRight.X = (short)(invalidRect.TopLeft.X + newWidth);
                    }
                }
                // Example: with old length 80 and new length 50, PreviousBounds becomes the old
                // 80-pixel rectangle, so the 30 uncovered pixels are repainted.
                this.PreviousBounds = this.Data.GlobalData.ChartMath.CloneBounds(invalidRect, GlobalContext);
            }
            this.Data.GlobalData.ChartMath.DrawHandleFrame(frameSize, frameRect, (bool)(false), (bool)(true), (bool)(false), target, GlobalContext);
            // SurroundingBounds is refreshed for IsRedrawNeeded on the next paint.
            this.SurroundingBounds = this.Data.GlobalData.ChartMath.CloneBounds((VisuRectangle)(object)(this.GetSurroundingRect(GlobalContext)), GlobalContext);
            // The stored checksum and rectangle are updated only after invalidation is queued, so
            // the next call compares against this frame.
            if(!(checksum == clientElement.Flags))
            {
                this.Data.GlobalData.Canvas.Invalidate(this.PreviousBounds, GlobalContext);
                clientElement.Flags = checksum & 4294967295L;
                clientElement.Bounds = (VisuRectangle)(this.CurrentBounds.__getDeepCopy(GlobalContext));
                if(newLength < oldLength)
                {
                    // After a shrink, CurrentBounds takes the larger old rectangle, so tick and
                    // label redraws in DrawScaleTicks cover the erased area.
                    this.CurrentBounds = (VisuRectangle)(invalidRect.__getDeepCopy(GlobalContext));
                }
            }
            return ret;
        }
        
        /// <summary>
        /// Turns scale values and element size into pixel layout. Tick counts and spacing come
        /// first, then the scale rectangle by alignment, orientation and frame, then insets and
        /// margins, and last the tick, band and axis fields through ComputeScaleLayout or
        /// ComputeAltScaleLayout. Initialize runs it once, GetUpdateRects again when the layout
        /// checksum changes, and InitializeColors follows it both times.
        /// </summary>
        public virtual bool RecalculateLayout(IGlobalContext GlobalContext)
        {
            __GlobalContext f = (__GlobalContext)GlobalContext;
            bool  ret = default(bool);  
            cmpvisuhandler.VisuPoint bottomRight = new cmpvisuhandler.VisuPoint(GlobalContext);
            cmpvisuhandler.VisuPoint topLeft = new cmpvisuhandler.VisuPoint(GlobalContext);
            // The major tick interval is limited to the scale span, so at least two ticks result.
            // A MajorTick of zero is left alone and makes the next division non-finite.
            this.ScaleRange.MajorTick = (float)(System.Math.Min((float)(this.ScaleRange.ScaleMax - this.ScaleRange.Value), (float)(this.ScaleRange.MajorTick)));
            // Number of major ticks including both ends. Example: 0..100 with MajorTick 20 gives 1
            // + 100/20 = 6. TickCount must stay at least 2, because the layout code divides by
            // TickCount - 1.
            this.TickCount = __ConversionFunctions.REAL_TO_INT((float)(1d + (this.ScaleRange.ScaleMax - this.ScaleRange.Value) / this.ScaleRange.MajorTick));
            // Line width comes from the scale precision and is at least 1.
            this.LineWidth = this.ScaleRange.Precision;
            if(this.LineWidth < (short)(1))
            {
                this.LineWidth = (short)(1); 
            }
            // A near-zero minor interval turns minor ticks off, which avoids dividing by it below.
            if((float)(System.Math.Abs(this.ScaleRange.MinorTick)) < 1e-05f)
            {
                this.SubTickCount = (short)(0);
            }
            else 
            {
                // Minor subdivisions per major interval. Example: major 20 with minor 5 gives 4,
                // so the tick loops draw 3 minor ticks between each pair of majors.
                this.SubTickCount = __ConversionFunctions.REAL_TO_INT((float)(this.ScaleRange.MajorTick / this.ScaleRange.MinorTick));
            }
            // Value step between adjacent major tick labels. Label text is ScaleRange.Value +
            // index * TickSpacing.
            this.TickSpacing = (float)((this.ScaleRange.ScaleMax - this.ScaleRange.Value) / (this.TickCount - 1));
            // Alignment 3 takes the whole element as the scale.
            if((this.MeterConfig.Alignment == (short)(3)))
            {
                this.ScaleStartX = (short)(0);
                this.ScaleEndX = (short)(this.ElementBounds.Extra1);
                this.ScaleStartY = (short)(0);
                this.ScaleEndY = (short)(this.ElementBounds.Extra2);
            }
            else if(((this.ElementKind == (short)(8)) | (this.ElementKind == (short)(10))) | this.MeterConfig.IsVisible)
            {
                // Kinds 8 and 10, or a visible tick area, inset the scale by 1/20 at both ends of
                // its axis and use the full size across it. Example along X: Extra1 200 gives
                // 10..190.
                if((this.MeterConfig.LeftMargin == (short)(1)))
                {
                    this.ScaleStartX = (short)(0);
                    this.ScaleEndX = (short)(this.ElementBounds.Extra1);
                    // In this orientation the scale uses the middle 90% of the height. Example:
                    // Extra2 200 gives Y 10..190.
                    this.ScaleStartY = __ConversionFunctions.DINT_TO_INT(this.ElementBounds.Extra2 / 20);
                    this.ScaleEndY = __ConversionFunctions.DINT_TO_INT(19 * this.ElementBounds.Extra2 / 20);
                }
                else 
                {
                    this.ScaleStartX = __ConversionFunctions.DINT_TO_INT(this.ElementBounds.Extra1 / 20);
                    this.ScaleEndX = __ConversionFunctions.DINT_TO_INT(19 * this.ElementBounds.Extra1 / 20);
                    this.ScaleStartY = (short)(0);
                    this.ScaleEndY = (short)(this.ElementBounds.Extra2);
                }
            }
            else 
            {
                if((this.MeterConfig.LeftMargin == (short)(1)))
                {
                    // Without those, the start inset is 1/15 of the size along the bar axis and
                    // 1/6 across it.
                    this.ScaleStartX = __ConversionFunctions.DINT_TO_INT(this.ElementBounds.Extra1 / 6);
                    this.ScaleStartY = __ConversionFunctions.DINT_TO_INT(this.ElementBounds.Extra2 / 15);
                }
                else 
                {
                    this.ScaleStartX = __ConversionFunctions.DINT_TO_INT(this.ElementBounds.Extra1 / 15);
                    this.ScaleStartY = __ConversionFunctions.DINT_TO_INT(this.ElementBounds.Extra2 / 6);
                }
                // Without a visible tick area the scale keeps a smaller inset on one side and 1/15
                // at the far end. Example: Extra1 150 gives an end X of 140.
                this.ScaleEndX = __ConversionFunctions.DINT_TO_INT(14 * this.ElementBounds.Extra1 / 15);
                this.ScaleEndY = __ConversionFunctions.DINT_TO_INT(14 * this.ElementBounds.Extra2 / 15);
            }
            if(this.ScaleRange.IsReadOnly)
            {
                if(this.ElementBounds.Extra1 > this.ElementBounds.Extra2)
                {
                    // The frame thickness is 1/50 of the shorter element side, and at least 1
                    // pixel. Example: 300x120 gives 2.
                    this.FrameThickness = __ConversionFunctions.DINT_TO_INT(this.ElementBounds.Extra2 / 50);
                }
                else 
                {
                    this.FrameThickness = __ConversionFunctions.DINT_TO_INT(this.ElementBounds.Extra1 / 50);
                }
                if(this.FrameThickness < (short)(1))
                {
                    this.FrameThickness = (short)(1); 
                }
                // The scale is pushed inside the frame by its thickness plus one pixel on every
                // side, so ticks never overlap the border that DrawRangeBorders paints.
                this.ScaleStartX = (short)((this.ScaleStartX + this.FrameThickness) + (short)(1));
                this.ScaleStartY = (short)((this.ScaleStartY + this.FrameThickness) + (short)(1));
                this.ScaleEndX = (short)((this.ScaleEndX - this.FrameThickness) - (short)(1));
                this.ScaleEndY = (short)((this.ScaleEndY - this.FrameThickness) - (short)(1));
            }
            // Kind 10 in alignment 3 with the X layout insets the scale by five pixels on the left
            // and six on the right.
            if(this.ElementKind == (short)(10))
            {
                if(this.MeterConfig.Alignment == (short)(3))
                {
                    if(this.MeterConfig.LeftMargin == (short)(0))
                    {
                        this.ScaleStartX = (short)(this.ScaleStartX + (short)(5));
                        this.ScaleEndX = (short)(this.ScaleEndX - (short)(6));
                    }
                }
            }
            if(this.ScaleRange.IsReadOnly & this.MeterConfig.LeftMargin == (short)(1))
            {
                // Reserves room at the bottom for the frame and the label font height (ahb), less
                // a fixed 10 pixels.
                this.ScaleEndY = (short)(this.ScaleEndY - (this.FrameThickness + (this.StyleSettings.Element.Height - 10)));
            }
            // Insets and margins are applied after all orientation-specific starts and ends are
            // settled. The layout calls below read the final Scale* values.
            this.ApplyInsets(GlobalContext);
            // ScaleFrame gets the element rectangle in absolute coordinates, offset by X and Y,
            // unlike the Scale* fields.
            topLeft.X = (short)(this.ElementBounds.X);
            topLeft.Y = (short)(this.ElementBounds.Y);
            bottomRight.X = (short)(this.ElementBounds.X + this.ElementBounds.Extra1);
            bottomRight.Y = (short)(this.ElementBounds.Y + this.ElementBounds.Extra2);
            f.Visuelembase.SetRectangleCorners(topLeft, bottomRight, this.ScaleFrame, GlobalContext);
            if(this.MeterConfig.LeftMargin == (short)(1))
            {
                ShortWrapper boxTopRef = new ShortWrapper(this.BoxTop);
                ShortWrapper boxRightRef = new ShortWrapper(this.BoxRight);
                ShortWrapper boxLeftRef = new ShortWrapper(this.BoxLeft);
                ShortWrapper boxBottomRef = new ShortWrapper(this.BoxBottom);
                ShortWrapper pointerLeftRef = new ShortWrapper(this.PointerLeft);
                ShortWrapper pointerRightRef = new ShortWrapper(this.PointerRight);
                FloatWrapper spacingXRef = new FloatWrapper(this.ScaleSpacingX);
                FloatWrapper spacingYRef = new FloatWrapper(this.ScaleSpacingY);
                ShortWrapper contentLeftRef = new ShortWrapper(this.ContentLeft);
                ShortWrapper contentTopRef = new ShortWrapper(this.ContentTop);
                // The two layout routines take their outputs in a different order. The fields
                // bound here (Box*, Pointer*, Content*) are read later by DrawElementParts in this
                // orientation, and by DrawCursorLayer in the other.
                this.ComputeScaleLayout(boxTopRef, boxRightRef, boxLeftRef, boxBottomRef, pointerLeftRef, pointerRightRef, spacingXRef, spacingYRef, contentLeftRef, contentTopRef, GlobalContext);
                this.BoxTop = boxTopRef.value;
                this.BoxRight = boxRightRef.value;
                this.BoxLeft = boxLeftRef.value;
                this.BoxBottom = boxBottomRef.value;
                this.PointerLeft = pointerLeftRef.value;
                this.PointerRight = pointerRightRef.value;
                this.ScaleSpacingX = spacingXRef.value;
                this.ScaleSpacingY = spacingYRef.value;
                this.ContentLeft = contentLeftRef.value;
                this.ContentTop = contentTopRef.value;
            }
            else 
            {
                ShortWrapper boxLeftRef = new ShortWrapper(this.BoxLeft);
                ShortWrapper boxTopRef = new ShortWrapper(this.BoxTop);
                ShortWrapper boxRightRef = new ShortWrapper(this.BoxRight);
                ShortWrapper boxBottomRef = new ShortWrapper(this.BoxBottom);
                ShortWrapper innerLeftRef = new ShortWrapper(this.InnerLeft);
                ShortWrapper innerBottomRef = new ShortWrapper(this.InnerBottom);
                FloatWrapper spacingXRef = new FloatWrapper(this.ScaleSpacingX);
                FloatWrapper spacingYRef = new FloatWrapper(this.ScaleSpacingY);
                ShortWrapper contentLeftRef = new ShortWrapper(this.ContentLeft);
                ShortWrapper contentTopRef = new ShortWrapper(this.ContentTop);
                this.ComputeAltScaleLayout(boxLeftRef, boxTopRef, boxRightRef, boxBottomRef, innerLeftRef, innerBottomRef, spacingXRef, spacingYRef, contentLeftRef, contentTopRef, GlobalContext);
                this.BoxLeft = boxLeftRef.value;
                this.BoxTop = boxTopRef.value;
                this.BoxRight = boxRightRef.value;
                this.BoxBottom = boxBottomRef.value;
                this.InnerLeft = innerLeftRef.value;
                this.InnerBottom = innerBottomRef.value;
                this.ScaleSpacingX = spacingXRef.value;
                this.ScaleSpacingY = spacingYRef.value;
                this.ContentLeft = contentLeftRef.value;
                this.ContentTop = contentTopRef.value;
            }
            return ret;
        }
        
        /// <summary>
        /// Clips a bar or range span on the X axis for DrawTickRange and DrawRangeMarkers. start is
        /// kept at or after ContentLeft and end at or before ContentTop. Example with ContentTop
        /// 190: for kinds other than 8 and 10 the one-pixel span 190..191 becomes 189..190, while
        /// kind 10 keeps 190..191.
        /// </summary>
        public virtual void ClampRangeEnds(ShortWrapper start, ShortWrapper end, IGlobalContext GlobalContext)
        {
            // Same clamping as ClampToBoundary, for the other axis, using ContentTop and
            // ContentLeft in swapped roles.
            if((this.MeterConfig.Alignment == (short)(3)) & this.ShowsLabels)
            {
                if(this.ElementKind == (short)(10))
                {
                    if((start.value + (short)(1)) == end.value & start.value == this.ContentTop)
                    {
                        end.value = (short)((this.ContentTop + (short)(1)));
                        start.value = (short)(this.ContentTop);
                    }
                    else 
                    {
                        if(this.ContentTop < end.value)
                        {
                            end.value = (short)(this.ContentTop); 
                        }
                        if(start.value < this.ContentLeft)
                        {
                            start.value = (short)(this.ContentLeft); 
                        }
                    }
                }
                else if(!(this.ElementKind == (short)(8)))
                {
                    if((start.value + (short)(1)) == end.value & start.value == this.ContentTop)
                    {
                        end.value = (short)(this.ContentTop);
                        start.value = (short)((this.ContentTop - (short)(1)));
                    }
                    else 
                    {
                        if(this.ContentTop < end.value)
                        {
                            end.value = (short)(this.ContentTop); 
                        }
                        if(start.value < this.ContentLeft)
                        {
                            start.value = (short)(this.ContentLeft); 
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Draws the bar itself for the X layout in the colour GetCurrentColor picks. It runs from
        /// the axis start over ProgressSteps pixels, or back from the axis end on a reversed scale.
        /// The end is made exclusive with + 1 and clipped by ClampRangeEnds before DrawLine.
        /// </summary>
        public virtual bool DrawTickRange(VisualElement painter, RenderTarget target, short rangeStart, short rangeEnd, short bandStart, short bandEnd, IGlobalContext GlobalContext)
        {
            bool  ret = default(bool);  
            short startPos = (short)(0);
            short endPos = (short)(0);
            short steps = (short)(0);
            long color = (long)(0);
            steps = (short)(this.ProgressSteps);
            if(this.ElementKind == (short)(10))
            {
                // A zero-length kind-10 bar is not drawn at all.
                if(steps == (short)(0))
                {
                    return ret;
                }
            }
            if(this.IsReversedScale(GlobalContext))
            {
                // A one-pixel reversed bar sits on rangeEnd itself.
                if(steps == (short)(1))
                {
                    startPos = (short)(rangeEnd);
                    endPos = (short)(rangeEnd);
                }
                else 
                {
                    startPos = (short)((rangeEnd - steps) + (short)(1));
                    endPos = (short)(rangeEnd - (short)(1));
                }
            }
            else 
            {
                // Example: rangeStart 10 and 50 steps give 10..59, which becomes 10..60 after the
                // + 1 below.
                startPos = (short)(rangeStart);
                endPos = (short)((rangeStart + steps) - (short)(1));
            }
            if(this.ElementKind == (short)(10))
            {
                bandStart = (short)(bandStart + (short)(2));
                bandEnd = (short)(bandEnd - (short)(2));
                if(!this.IsReversedScale(GlobalContext))
                {
                    // In the forward direction, kind 10 pins a one-pixel bar to rangeStart and
                    // shortens longer bars by one pixel.
                    if(steps == (short)(1))
                    {
                        startPos = (short)(rangeStart);
                        endPos = (short)(rangeStart);
                    }
                    else 
                    {
                        endPos = (short)(endPos - (short)(1));
                    }
                }
            }
            color = this.GetCurrentColor(GlobalContext) & 4294967295L;
            endPos = (short)(endPos + (short)(1));
            ShortWrapper startRef = new ShortWrapper(startPos);
            ShortWrapper endRef = new ShortWrapper(endPos);
            this.ClampRangeEnds(startRef, endRef, GlobalContext);
            startPos = startRef.value;
            endPos = endRef.value;
            this.DrawLine(painter, target, startPos, bandStart, endPos, (short)(bandEnd - (short)(1)), (long)(color), (long)(color), (bool)(true), GlobalContext);
            return ret;
        }
        
        /// <summary>
        /// Draws ticks and labels for the Y layout, counting up from the bottom of the scale. The
        /// arguments are layout fields: the pixel steps (ScaleSpacingX, ScaleSpacingY) and the X
        /// ranges of the major and minor ticks. Unless a full redraw is due, only ticks near
        /// CurrentBounds are redrawn, which keeps updates to the area the bar changed.
        /// </summary>
        public virtual bool DrawScaleTicks(VisualElement painter, RenderTarget target, float majorStep, float minorStep, short majorStart, short majorEnd, short minorStart, short minorEnd, IGlobalContext GlobalContext)
        {
            __GlobalContext f = (__GlobalContext)GlobalContext;
            bool  ret = default(bool);  
            short tickIndex = (short)(0);
            short subIndex = (short)(0);
            short valueIndex = (short)(0);
            short tickPos = (short)(0);
            cmpvisuhandler.VisuPoint point = new cmpvisuhandler.VisuPoint(GlobalContext);
            ChildSlots labelRect = new ChildSlots(GlobalContext);
            float labelValue = (float)(0.0);
            char[] labelText;
            // Half the label height, so each label is centred on its tick.
            short labelHalfSize = (short)(this.StyleSettings.Height);
            short visiblePos = (short)(0);
            bool firstVisible = (bool)(true);
            ElementLook look = new ElementLook(GlobalContext);
            FilledColorScheme colors = new FilledColorScheme(GlobalContext);
            short labelGap = (short)(0);
            bool shortenTicks = default(bool);
            short scaleOrigin = (short)(0);
            float exactPos = (float)(0.0);
            bool redrawAll = default(bool);
            this.TickLine.Count = 2;
            // TickLine points at a shared point buffer that is overwritten before every draw. The
            // tick drawing is therefore not reentrant.
            this.TickLine.Points = f.Visuelemmeter.MeterBuffers.Handlers;
            // With IsReversed set, every tick is drawn twice. First a line two pixels wider in the
            // shadow colour, then a normal-width line in the needle colour on top.
            if(this.IsReversed)
            {
                look.Version = (short)(this.LineWidth + (short)(2));
                colors.SecondaryColor = this.NeedleShadowColor & 4294967295L;
                colors.PrimaryColor = this.NeedleShadowColor & 4294967295L;
            }
            else 
            {
                look.Version = (short)(this.LineWidth);
                colors.SecondaryColor = this.NeedleColor & 4294967295L;
                colors.PrimaryColor = this.NeedleColor & 4294967295L;
            }
            // Labels start two pixels after the tick ends, or right after them in kinds 8 and 10.
            if(((this.ElementKind == (short)(8)) | (this.ElementKind == (short)(10))))
            {
                labelGap = (short)(0);
            }
            else 
            {
                labelGap = (short)(2);
            }
            // The vertical scale counts ticks upward from the bottom edge.
            scaleOrigin = (short)(this.ScaleEndY);
            if(this.ElementKind == (short)(10))
            {
                scaleOrigin = (short)(scaleOrigin - (short)(2));
            }
            if(this.ElementKind == (short)(10))
            {
                // Kind 10 in alignment 0 adds a line along majorEnd from the bottom to the top
                // tick, drawn in the same one- or two-pass style as the ticks.
                if(this.MeterConfig.Alignment == (short)(0))
                {
                    point.X = (short)(majorEnd);
                    point.Y = __ConversionFunctions.DINT_TO_INT((int)(scaleOrigin - 0.5));
                    f.Visuelemmeter.MeterBuffers.Handlers[0] = (cmpvisuhandler.VisuPoint)(point.__getDeepCopy(GlobalContext));
                    // Example: origin 188, 6 ticks and a step of 35.2 give a line from Y 187 to Y
                    // 12.
                    point.Y = __ConversionFunctions.DINT_TO_INT((int)(scaleOrigin - (this.TickCount - 1) * majorStep + 0.5f));
                    f.Visuelemmeter.MeterBuffers.Handlers[1] = (cmpvisuhandler.VisuPoint)(point.__getDeepCopy(GlobalContext));
                    painter.DrawPolygonEdges(this.TickLine, 1, look, colors, (bool)(true), (bool)(false), this.Data, target, GlobalContext);
                    if(this.IsReversed)
                    {
                        point.X = (short)(majorEnd);
                        point.Y = __ConversionFunctions.DINT_TO_INT((int)(scaleOrigin - 0.5));
                        f.Visuelemmeter.MeterBuffers.Handlers[0] = (cmpvisuhandler.VisuPoint)(point.__getDeepCopy(GlobalContext));
                        point.Y = __ConversionFunctions.DINT_TO_INT((int)(scaleOrigin - (this.TickCount - 1) * majorStep + 0.5f));
                        f.Visuelemmeter.MeterBuffers.Handlers[1] = (cmpvisuhandler.VisuPoint)(point.__getDeepCopy(GlobalContext));
                        // The second pass switches to the normal width and colour, then restores
                        // the shadow settings for the next line.
                        look.Version = (short)(this.LineWidth);
                        colors.SecondaryColor = this.NeedleColor & 4294967295L;
                        colors.PrimaryColor = this.NeedleColor & 4294967295L;
                        painter.DrawPolygonEdges(this.TickLine, 1, look, colors, (bool)(true), (bool)(false), this.Data, target, GlobalContext);
                        look.Version = (short)(this.LineWidth + (short)(2));
                        colors.SecondaryColor = this.NeedleShadowColor & 4294967295L;
                        colors.PrimaryColor = this.NeedleShadowColor & 4294967295L;
                    }
                }
                else 
                {
                    shortenTicks = (bool)(true);
                }
            }
            if(this.ElementKind == (short)(9))
            {
                shortenTicks = (bool)(true);
            }
            // A full redraw draws every tick and label. Otherwise only ticks inside the dirty
            // CurrentBounds (±1 pixel) are redrawn, and labels are skipped.
            redrawAll = (bool)(this.IsRedrawNeeded(GlobalContext) | this.IsDataInvalid(GlobalContext));
            tickIndex = (short)(0);
            for(;!(tickIndex > (short)(this.TickCount - (short)(1)));tickIndex = (short)(tickIndex + (short)(1)))
            {
                if(this.IsReversedScale(GlobalContext))
                {
                    valueIndex = (short)(this.TickCount - tickIndex - (short)(1));
                }
                else 
                {
                    valueIndex = (short)(tickIndex);
                }
                // The + 0.5 rounds to the nearest pixel when truncated. Example: origin 190, tick
                // 2, step 36 gives 118.5, so 118.
                exactPos = (float)(scaleOrigin - tickIndex * majorStep + 0.5f);
                tickPos = __ConversionFunctions.DINT_TO_INT((int)(exactPos));
                visiblePos = (short)(tickPos);
                if(this.IsReversedScale(GlobalContext) & firstVisible)
                {
                    // On a reversed scale the first candidate tick is tested one step further on,
                    // so the tick bordering the bar's moving end is also redrawn.
                    visiblePos = __ConversionFunctions.DINT_TO_INT((int)(scaleOrigin - (tickIndex + 1) * majorStep + 0.5f));
                }
                if(((visiblePos <= this.CurrentBounds.BottomRight.Y + (short)(1)) & (visiblePos >= this.CurrentBounds.TopLeft.Y - (short)(1))) | redrawAll)
                {
                    firstVisible = (bool)(false);
                    point.X = (short)(majorStart);
                    point.Y = (short)(tickPos);
                    f.Visuelemmeter.MeterBuffers.Handlers[0] = (cmpvisuhandler.VisuPoint)(point.__getDeepCopy(GlobalContext));
                    point.X = (short)(majorEnd);
                    // In kinds 9 and 10 the tick is shortened by one pixel. With IsReversed it is
                    // shortened only in the second pass, so the shadow line stays full length.
                    if(shortenTicks & !this.IsReversed)
                    {
                        point.X = (short)((point.X - (short)(1)));
                    }
                    f.Visuelemmeter.MeterBuffers.Handlers[1] = (cmpvisuhandler.VisuPoint)(point.__getDeepCopy(GlobalContext));
                    painter.DrawPolygonEdges(this.TickLine, 1, look, colors, (bool)(true), (bool)(false), this.Data, target, GlobalContext);
                    if(this.IsReversed)
                    {
                        point.X = (short)(majorStart);
                        point.Y = (short)(tickPos);
                        f.Visuelemmeter.MeterBuffers.Handlers[0] = (cmpvisuhandler.VisuPoint)(point.__getDeepCopy(GlobalContext));
                        point.X = (short)(majorEnd);
                        if(shortenTicks)
                        {
                            point.X = (short)((point.X - (short)(1)));
                        }
                        f.Visuelemmeter.MeterBuffers.Handlers[1] = (cmpvisuhandler.VisuPoint)(point.__getDeepCopy(GlobalContext));
                        look.Version = (short)(this.LineWidth);
                        colors.SecondaryColor = this.NeedleColor & 4294967295L;
                        colors.PrimaryColor = this.NeedleColor & 4294967295L;
                        painter.DrawPolygonEdges(this.TickLine, 1, look, colors, (bool)(true), (bool)(false), this.Data, target, GlobalContext);
                        // The shadow settings are restored so the next tick again starts with the
                        // wide pass.
                        look.Version = (short)(this.LineWidth + (short)(2));
                        colors.SecondaryColor = this.NeedleShadowColor & 4294967295L;
                        colors.PrimaryColor = this.NeedleShadowColor & 4294967295L;
                    }
                    // valueIndex runs backwards on a reversed scale, so the labels read from the
                    // other end while positions stay the same.
                    labelValue = (float)(this.ScaleRange.Value + valueIndex * this.TickSpacing);
                    FloatWrapper labelValueRef = new FloatWrapper(){value = labelValue};
                    this.TextRenderer.SetVariable(labelValueRef, GlobalContext);
                    labelValue=labelValueRef.value;
                    // One global flag chooses between the alternate format with Measure and the
                    // normal format with Printf. Both leave the result in PrintfText.
                    if(f.Visuelembase.Commands.IsPaused)
                    {
                        this.TextRenderer.PrintfText = this.ValueFormatAlt.value;
                        this.TextRenderer.TextFlags = f.Visuelemmeter.MeterThresholds.HighLimit & 4294967295L;
                        this.TextRenderer.Measure(this.MaxLabel.Caption, GlobalContext);
                    }
                    else 
                    {
                        this.TextRenderer.PrintfText = this.ValueFormat.value;
                        this.TextRenderer.TextFlags = f.Visuelemmeter.MeterThresholds.LowLimit & 4294967295L;
                        this.TextRenderer.Printf(this.MaxLabel.Caption, GlobalContext);
                    }
                    // In this variant the label is formatted for every visible tick, but it is
                    // drawn below only on a full redraw.
                    labelText = this.TextRenderer.PrintfText;
                    if(redrawAll)
                    {
                        // Label box corners: First and Second along the top and Third and Fourth
                        // along the bottom, spanning from majorEnd plus the gap to ScaleEndX.
                        labelRect.Items[(int)(f.Visuelemmeter.MeterIndexes.First)].X = (short)(majorEnd + labelGap);
                        labelRect.Items[(int)(f.Visuelemmeter.MeterIndexes.First)].Y = (short)(tickPos - labelHalfSize);
                        labelRect.Items[(int)(f.Visuelemmeter.MeterIndexes.Third)].X = this.ScaleEndX;
                        labelRect.Items[(int)(f.Visuelemmeter.MeterIndexes.Third)].Y = (short)(tickPos + labelHalfSize);
                        labelRect.Items[(int)(f.Visuelemmeter.MeterIndexes.Fourth)].X = (short)(majorEnd + labelGap);
                        labelRect.Items[(int)(f.Visuelemmeter.MeterIndexes.Fourth)].Y = (short)(tickPos + labelHalfSize);
                        labelRect.Items[(int)(f.Visuelemmeter.MeterIndexes.Second)].X = this.ScaleEndX;
                        labelRect.Items[(int)(f.Visuelemmeter.MeterIndexes.Second)].Y = (short)(tickPos - labelHalfSize);
                        painter.DrawCharText(labelRect, this.StyleSettings.Element, labelText, f.Visuelembase.Commands.IsPaused, 4L, (bool)(true), this.Data, target, GlobalContext);
                    }
                    // There are no minor ticks after the last major tick. With SubTickCount 0 or 1
                    // the inner loop does not run.
                    if(!(tickIndex == this.TickCount - (short)(1)))
                    {
                        subIndex = (short)(1);
                        // Example: exactPos 190.5, a minor step of 9 and SubTickCount 4 put minor
                        // ticks at 181, 172 and 163.
                        for(;!(subIndex > this.SubTickCount - (short)(1));subIndex = (short)(subIndex + (short)(1)))
                        {
                            point.X = (short)(minorStart);
                            point.Y = __ConversionFunctions.DINT_TO_INT((int)(exactPos - subIndex * minorStep));
                            f.Visuelemmeter.MeterBuffers.Handlers[0] = (cmpvisuhandler.VisuPoint)(point.__getDeepCopy(GlobalContext));
                            point.X = (short)(minorEnd);
                            if(shortenTicks & !this.IsReversed)
                            {
                                point.X = (short)((point.X - (short)(1)));
                            }
                            f.Visuelemmeter.MeterBuffers.Handlers[1] = (cmpvisuhandler.VisuPoint)(point.__getDeepCopy(GlobalContext));
                            painter.DrawPolygonEdges(this.TickLine, 1, look, colors, (bool)(true), (bool)(false), this.Data, target, GlobalContext);
                            if(this.IsReversed)
                            {
                                point.X = (short)(minorStart);
                                point.Y = __ConversionFunctions.DINT_TO_INT((int)(exactPos - subIndex * minorStep));
                                f.Visuelemmeter.MeterBuffers.Handlers[0] = (cmpvisuhandler.VisuPoint)(point.__getDeepCopy(GlobalContext));
                                point.X = (short)(minorEnd);
                                if(shortenTicks)
                                {
                                    point.X = (short)((point.X - (short)(1)));
                                }
                                f.Visuelemmeter.MeterBuffers.Handlers[1] = (cmpvisuhandler.VisuPoint)(point.__getDeepCopy(GlobalContext));
                                look.Version = (short)(this.LineWidth);
                                colors.SecondaryColor = this.NeedleColor & 4294967295L;
                                colors.PrimaryColor = this.NeedleColor & 4294967295L;
                                painter.DrawPolygonEdges(this.TickLine, 1, look, colors, (bool)(true), (bool)(false), this.Data, target, GlobalContext);
                                look.Version = (short)(this.LineWidth + (short)(2));
                                colors.SecondaryColor = this.NeedleShadowColor & 4294967295L;
                                colors.PrimaryColor = this.NeedleShadowColor & 4294967295L;
                            }
                        }
                    }
                }
            }
            return ret;
        }
        
        /// <summary>
        /// Draws MinLabel below the given position, centred between ScaleStartX and ScaleEndX.
        /// Example: a scale of X 10..190 gives a box from 0 to 200, running from top + 1 to top +
        /// 10 plus the font height.
        /// </summary>
        public virtual bool DrawCenterLabel(VisualElement painter, RenderTarget target, short top, IGlobalContext GlobalContext)
        {
            __GlobalContext f = (__GlobalContext)GlobalContext;
            bool  ret = default(bool);  
            short center = (short)(0);
            short halfWidth = (short)(100);
            ChildSlots labelRect = new ChildSlots(GlobalContext);
            // The caption is centred on the scale in a fixed band 200 pixels wide, below the top
            // position.
            center = (short)((this.ScaleEndX + this.ScaleStartX) / 2);
            labelRect.Items[(int)(f.Visuelemmeter.MeterIndexes.First)].X = (short)(center - halfWidth);
            labelRect.Items[(int)(f.Visuelemmeter.MeterIndexes.First)].Y = (short)(top + 1);
            labelRect.Items[(int)(f.Visuelemmeter.MeterIndexes.Third)].X = (short)(center + halfWidth);
            labelRect.Items[(int)(f.Visuelemmeter.MeterIndexes.Third)].Y = (short)(top + 10 + this.StyleSettings.Element.Height);
            labelRect.Items[(int)(f.Visuelemmeter.MeterIndexes.Fourth)].X = (short)(center - halfWidth);
            labelRect.Items[(int)(f.Visuelemmeter.MeterIndexes.Fourth)].Y = (short)(top + 10 + this.StyleSettings.Element.Height);
            labelRect.Items[(int)(f.Visuelemmeter.MeterIndexes.Second)].X = (short)(center + halfWidth);
            labelRect.Items[(int)(f.Visuelemmeter.MeterIndexes.Second)].Y = (short)(top + 1);
            painter.DrawCharText(labelRect, this.StyleSettings.Element, this.MinLabel.Caption, f.Visuelembase.Commands.IsPaused, 5L, (bool)(true), this.Data, target, GlobalContext);
            return ret;
        }
        
        /// <summary>
        /// There is no static state to set, and false is returned.
        /// </summary>
        public  override    bool SetStaticState(IGlobalContext GlobalContext)
        {
            bool  ret = default(bool);  
            return ret;
        }
        
        /// <summary>
        /// Hit test. The point is copied, so the caller's point is left as it is, and it is checked
        /// against the element rectangle after ChartMath.GetRegionOffset.
        /// </summary>
        public  override    bool  ContainsPoint(IVisuStructPoint point, IGlobalContext GlobalContext)
        {
            __GlobalContext f = (__GlobalContext)GlobalContext;
            point = (cmpvisuhandler.VisuPoint)((cmpvisuhandler.VisuPoint)(object)(point)).__getDeepCopy(GlobalContext);
            bool  ret = default(bool);  
            ChildSlots offsetRegion = new ChildSlots(GlobalContext);
            ChildSlots region = new ChildSlots(GlobalContext);
            this.GetElementRect(this.ElementBounds, region, GlobalContext);
            offsetRegion = this.Data.GlobalData.ChartMath.GetRegionOffset(region, GlobalContext);
            ret = (bool)(f.Visuelembase.IsPointInRegion((cmpvisuhandler.VisuPoint)(object)(point), offsetRegion, GlobalContext));
            return ret;
        }
        
        /// <summary>
        /// Returns false, so Paint draws the value text in the visualisation's namespace instead of
        /// MeterBuffers.Text.
        /// </summary>
        public virtual bool IsDefaultTextDisabled(IGlobalContext GlobalContext)
        {
            bool  ret = default(bool);  
            bool disabled = default(bool);
            disabled = (bool)(false);
            ret = (bool)(disabled);
            return ret;
        }
        
        /// <summary>
        /// Returns 0, so the inset step in ApplyInsets leaves the scale where it is. GetTickInsetY
        /// behaves the same way.
        /// </summary>
        public virtual short GetTickInsetX(IGlobalContext GlobalContext)
        {
            short  ret = default(short);  
            short inset = (short)(0);
            inset = (short)(0);
            ret = (short)(inset);
            return ret;
        }
        
        public virtual short GetTickInsetY(IGlobalContext GlobalContext)
        {
            short  ret = default(short);  
            short inset = (short)(0);
            inset = (short)(0);
            ret = (short)(inset);
            return ret;
        }
        
        /// <summary>
        /// Paints only while Toggle.IsEnabled is false and the paint flags select this pass.
        /// GetVisibilityFlags then decides whether anything is drawn and which parts. The drawing
        /// order is value text, content by orientation, raised frame, then handle frame.
        /// </summary>
        public  override    bool Paint(long paintFlags, IGlobalContext GlobalContext)
        {
            __GlobalContext f = (__GlobalContext)GlobalContext;
            bool  ret = default(bool);  
            VisualElement painter = null;
            ChildSlots region = new ChildSlots(GlobalContext);
            ElementLook look = new ElementLook(GlobalContext);
            VisuRectangle frameRect = new VisuRectangle(GlobalContext);
            cmpvisuhandler.VisuPoint frameSize = new cmpvisuhandler.VisuPoint(GlobalContext);
            RenderTarget target = null;
            ElementLayer layer = new ElementLayer(GlobalContext);
            __IecString textNamespace = null;
            bool showValueText = (bool)(true);
            bool forceRepaint = (bool)(false);
            bool showPointer = (bool)(false);
            bool showScale = (bool)(false);
            if(!this.Toggle.IsEnabled)
            {
                // forceRepaint is always false here, so only the paint-flags test can trigger a
                // paint.
                if(f.Visuelembase.PaintsInThisPass(paintFlags, (bool)(false), GlobalContext) | (forceRepaint & this.IsPaintBlocked(GlobalContext)))
                {
                    // Drawing goes into the client's paint buffer, with ChartMath serving as the
                    // painter.
                    target = (RenderTarget)(this.Data.PaintBuffer);
                    this.GetElementRect(this.ElementBounds, region, GlobalContext);
                    f.Visuelembase.InflateRegion(region, look.Version, GlobalContext);
                    painter = (VisualElement)(this.Data.GlobalData.ChartMath);
                    if(this.HasSelectedClient(GlobalContext))
                    {
                        // IsActive is cleared on each paint, and ElementInfo sets it again.
                        this.DataConnection.IsActive = (bool)(false);
                    }
                    BoolWrapper showPointerRef = new BoolWrapper(false);
                    BoolWrapper showScaleRef = new BoolWrapper(false);
                    bool needsPaint = (bool)(this.GetVisibilityFlags(paintFlags, showPointerRef, showScaleRef, GlobalContext));
                    showPointer=showPointerRef.value;
                    showScale=showScaleRef.value;
                    if(needsPaint)
                    {
                        // The value text is drawn in the element rectangle widened by the default
                        // line width.
                        if(showValueText & !f.Stringutils.IsTextEmpty(this.ValueText.value, GlobalContext))
                        {
                            textNamespace = f.Visuelemmeter.MeterBuffers.Text;
                            if(!this.IsDefaultTextDisabled(GlobalContext))
                            {
                                textNamespace = new __IecString(this.Visualisation.GetNamespace(GlobalContext));
                            }
                            this.Data.GlobalData.ChartMath.DrawTextWithRange(textNamespace, this.ValueText, region, f.Visuelembase.Constants2.Mask8192, layer, (long)(0), (long)(0), (bool)(true), this.Data, target, GlobalContext);
                        }
                        this.SetFrameRects(target, frameRect, frameSize, GlobalContext);
                        // LeftMargin selects the orientation. 0 uses the horizontal-bar drawing
                        // path and any other value uses the vertical one.
                        if(this.MeterConfig.LeftMargin == 0)
                        {
                            this.DrawCursorLayer(painter, target, showPointer, showScale, GlobalContext);
                        }
                        else 
                        {
                            this.DrawElementParts(painter, target, showPointer, showScale, GlobalContext);
                        }
                        // The frame is drawn after the content so it overlays bar ends that touch
                        // the edge.
                        this.DrawRangeBorders(painter, target, GlobalContext);
                        this.Data.GlobalData.ChartMath.DrawHandleFrame(frameSize, frameRect, (bool)(false), (bool)(true), (bool)(false), target, GlobalContext);
                    }
                }
            }
            return ret;
        }
        
        /// <summary>
        /// Draws ticks and labels for the X layout, left to right from ScaleStartX. The major and
        /// minor tick arguments are Y ranges across the axis. It follows DrawScaleTicks step for
        /// step with the axes swapped, centres labels by the label width, and places them between
        /// majorEnd plus the gap and ScaleEndY.
        /// </summary>
        public virtual bool DrawScaleTicksVertical(VisualElement painter, RenderTarget target, float majorStep, float minorStep, short majorStart, short majorEnd, short minorStart, short minorEnd, IGlobalContext GlobalContext)
        {
            __GlobalContext f = (__GlobalContext)GlobalContext;
            bool  ret = default(bool);  
            short tickIndex = (short)(0);
            short subIndex = (short)(0);
            short valueIndex = (short)(0);
            short tickPos = (short)(0);
            cmpvisuhandler.VisuPoint point = new cmpvisuhandler.VisuPoint(GlobalContext);
            ChildSlots labelRect = new ChildSlots(GlobalContext);
            float labelValue = (float)(0.0);
            char[] labelText;
            short labelHalfSize = (short)(this.StyleSettings.Width);
            short visiblePos = (short)(0);
            bool firstVisible = (bool)(true);
            ElementLook look = new ElementLook(GlobalContext);
            FilledColorScheme colors = new FilledColorScheme(GlobalContext);
            short labelGap = (short)(0);
            bool shortenTicks = default(bool);
            short scaleOrigin = (short)(0);
            float exactPos = (float)(0.0);
            bool redrawAll = default(bool);
            this.TickLine.Count = 2;
            this.TickLine.Points = f.Visuelemmeter.MeterBuffers.Handlers;
            if(this.IsReversed)
            {
                look.Version = (short)(this.LineWidth + (short)(2));
                colors.SecondaryColor = this.NeedleShadowColor & 4294967295L;
                colors.PrimaryColor = this.NeedleShadowColor & 4294967295L;
            }
            else 
            {
                look.Version = (short)(this.LineWidth);
                colors.SecondaryColor = this.NeedleColor & 4294967295L;
                colors.PrimaryColor = this.NeedleColor & 4294967295L;
            }
            if(((this.ElementKind == (short)(8)) | (this.ElementKind == (short)(10))))
            {
                labelGap = (short)(0);
            }
            else 
            {
                labelGap = (short)(2);
            }
            scaleOrigin = (short)(this.ScaleStartX);
            if(this.ElementKind == (short)(10))
            {
                scaleOrigin = (short)(scaleOrigin - (short)(2));
            }
            if(this.ElementKind == (short)(10))
            {
                // Kind 10 in alignment 0 adds a line along majorEnd from the first to the last
                // tick.
                if(this.MeterConfig.Alignment == (short)(0))
                {
                    // Example: origin 8, 6 ticks and a step of 40.8 give a line from X 8 to X 212.
                    point.X = __ConversionFunctions.DINT_TO_INT((int)(scaleOrigin + 0.5));
                    point.Y = (short)(majorEnd);
                    f.Visuelemmeter.MeterBuffers.Handlers[0] = (cmpvisuhandler.VisuPoint)(point.__getDeepCopy(GlobalContext));
                    point.X = __ConversionFunctions.DINT_TO_INT((int)(scaleOrigin + (this.TickCount - 1) * majorStep + 0.5f));
                    f.Visuelemmeter.MeterBuffers.Handlers[1] = (cmpvisuhandler.VisuPoint)(point.__getDeepCopy(GlobalContext));
                    painter.DrawPolygonEdges(this.TickLine, 1, look, colors, (bool)(true), (bool)(false), this.Data, target, GlobalContext);
                    if(this.IsReversed)
                    {
                        point.X = __ConversionFunctions.DINT_TO_INT((int)(scaleOrigin + 0.5));
                        point.Y = (short)(majorEnd);
                        f.Visuelemmeter.MeterBuffers.Handlers[0] = (cmpvisuhandler.VisuPoint)(point.__getDeepCopy(GlobalContext));
                        point.X = __ConversionFunctions.DINT_TO_INT((int)(scaleOrigin + (this.TickCount - 1) * majorStep + 0.5f));
                        f.Visuelemmeter.MeterBuffers.Handlers[1] = (cmpvisuhandler.VisuPoint)(point.__getDeepCopy(GlobalContext));
                        look.Version = (short)(this.LineWidth);
                        colors.SecondaryColor = this.NeedleColor & 4294967295L;
                        colors.PrimaryColor = this.NeedleColor & 4294967295L;
                        painter.DrawPolygonEdges(this.TickLine, 1, look, colors, (bool)(true), (bool)(false), this.Data, target, GlobalContext);
                        look.Version = (short)(this.LineWidth + (short)(2));
                        colors.SecondaryColor = this.NeedleShadowColor & 4294967295L;
                        colors.PrimaryColor = this.NeedleShadowColor & 4294967295L;
                    }
                }
                else 
                {
                    shortenTicks = (bool)(true);
                }
            }
            if(this.ElementKind == (short)(9))
            {
                shortenTicks = (bool)(true);
            }
            redrawAll = (bool)(this.IsRedrawNeeded(GlobalContext) | this.IsDataInvalid(GlobalContext));
            tickIndex = (short)(0);
            for(;!(tickIndex > (short)(this.TickCount - (short)(1)));tickIndex = (short)(tickIndex + (short)(1)))
            {
                if(this.IsReversedScale(GlobalContext))
                {
                    valueIndex = (short)(this.TickCount - tickIndex - (short)(1));
                }
                else 
                {
                    valueIndex = (short)(tickIndex);
                }
                // Horizontal counterpart: ticks advance rightward from ScaleStartX, rounded with +
                // 0.5.
                exactPos = (float)(scaleOrigin + tickIndex * majorStep + 0.5f);
                tickPos = __ConversionFunctions.DINT_TO_INT((int)(exactPos));
                visiblePos = (short)(tickPos);
                if(this.IsReversedScale(GlobalContext) & firstVisible)
                {
                    visiblePos = __ConversionFunctions.DINT_TO_INT((int)(scaleOrigin + (tickIndex + 1) * majorStep + 0.5f));
                }
                if(((visiblePos <= this.CurrentBounds.BottomRight.X + (short)(1)) & (visiblePos >= this.CurrentBounds.TopLeft.X - (short)(1))) | redrawAll)
                {
                    firstVisible = (bool)(false);
                    point.X = (short)(tickPos);
                    point.Y = (short)(majorStart);
                    f.Visuelemmeter.MeterBuffers.Handlers[0] = (cmpvisuhandler.VisuPoint)(point.__getDeepCopy(GlobalContext));
                    point.Y = (short)(majorEnd);
                    if(shortenTicks & !this.IsReversed)
                    {
                        point.Y = (short)((point.Y - (short)(1)));
                    }
                    f.Visuelemmeter.MeterBuffers.Handlers[1] = (cmpvisuhandler.VisuPoint)(point.__getDeepCopy(GlobalContext));
                    painter.DrawPolygonEdges(this.TickLine, 1, look, colors, (bool)(true), (bool)(false), this.Data, target, GlobalContext);
                    if(this.IsReversed)
                    {
                        point.X = (short)(tickPos);
                        point.Y = (short)(majorStart);
                        f.Visuelemmeter.MeterBuffers.Handlers[0] = (cmpvisuhandler.VisuPoint)(point.__getDeepCopy(GlobalContext));
                        point.Y = (short)(majorEnd);
                        if(shortenTicks)
                        {
                            point.Y = (short)((point.Y - (short)(1)));
                        }
                        f.Visuelemmeter.MeterBuffers.Handlers[1] = (cmpvisuhandler.VisuPoint)(point.__getDeepCopy(GlobalContext));
                        look.Version = (short)(this.LineWidth);
                        colors.SecondaryColor = this.NeedleColor & 4294967295L;
                        colors.PrimaryColor = this.NeedleColor & 4294967295L;
                        painter.DrawPolygonEdges(this.TickLine, 1, look, colors, (bool)(true), (bool)(false), this.Data, target, GlobalContext);
                        look.Version = (short)(this.LineWidth + (short)(2));
                        colors.SecondaryColor = this.NeedleShadowColor & 4294967295L;
                        colors.PrimaryColor = this.NeedleShadowColor & 4294967295L;
                    }
                    // In this orientation the label is both formatted and drawn only on a full
                    // redraw.
                    if(redrawAll)
                    {
                        labelValue = (float)(this.ScaleRange.Value + valueIndex * this.TickSpacing);
                        FloatWrapper labelValueRef = new FloatWrapper(){value = labelValue};
                        this.TextRenderer.SetVariable(labelValueRef, GlobalContext);
                        labelValue=labelValueRef.value;
                        if(f.Visuelembase.Commands.IsPaused)
                        {
                            this.TextRenderer.PrintfText = this.ValueFormatAlt.value;
                            this.TextRenderer.TextFlags = f.Visuelemmeter.MeterThresholds.HighLimit & 4294967295L;
                            this.TextRenderer.Measure(this.MaxLabel.Caption, GlobalContext);
                        }
                        else 
                        {
                            this.TextRenderer.PrintfText = this.ValueFormat.value;
                            this.TextRenderer.TextFlags = f.Visuelemmeter.MeterThresholds.LowLimit & 4294967295L;
                            this.TextRenderer.Printf(this.MaxLabel.Caption, GlobalContext);
                        }
                        labelText = this.TextRenderer.PrintfText;
                        labelRect.Items[(int)(f.Visuelemmeter.MeterIndexes.First)].X = (short)(tickPos - labelHalfSize);
                        labelRect.Items[(int)(f.Visuelemmeter.MeterIndexes.First)].Y = (short)(majorEnd + labelGap);
                        labelRect.Items[(int)(f.Visuelemmeter.MeterIndexes.Third)].X = (short)(tickPos + labelHalfSize);
                        labelRect.Items[(int)(f.Visuelemmeter.MeterIndexes.Third)].Y = this.ScaleEndY;
                        labelRect.Items[(int)(f.Visuelemmeter.MeterIndexes.Fourth)].X = (short)(tickPos - labelHalfSize);
                        labelRect.Items[(int)(f.Visuelemmeter.MeterIndexes.Fourth)].Y = this.ScaleEndY;
                        labelRect.Items[(int)(f.Visuelemmeter.MeterIndexes.Second)].X = (short)(tickPos + labelHalfSize);
                        labelRect.Items[(int)(f.Visuelemmeter.MeterIndexes.Second)].Y = (short)(majorEnd + labelGap);
                        painter.DrawCharText(labelRect, this.StyleSettings.Element, labelText, f.Visuelembase.Commands.IsPaused, 1L, (bool)(true), this.Data, target, GlobalContext);
                    }
                    if(!(tickIndex == this.TickCount - (short)(1)))
                    {
                        subIndex = (short)(1);
                        for(;!(subIndex > this.SubTickCount - (short)(1));subIndex = (short)(subIndex + (short)(1)))
                        {
                            // Minor ticks step right from the unrounded major position. Example:
                            // exactPos 8.5, a step of 10.2 and SubTickCount 4 give 18, 28 and 39.
                            point.X = __ConversionFunctions.DINT_TO_INT((int)(exactPos + subIndex * minorStep));
                            point.Y = (short)(minorStart);
                            f.Visuelemmeter.MeterBuffers.Handlers[0] = (cmpvisuhandler.VisuPoint)(point.__getDeepCopy(GlobalContext));
                            point.Y = (short)(minorEnd);
                            if(shortenTicks & !this.IsReversed)
                            {
                                point.Y = (short)((point.Y - (short)(1)));
                            }
                            f.Visuelemmeter.MeterBuffers.Handlers[1] = (cmpvisuhandler.VisuPoint)(point.__getDeepCopy(GlobalContext));
                            painter.DrawPolygonEdges(this.TickLine, 1, look, colors, (bool)(true), (bool)(false), this.Data, target, GlobalContext);
                            if(this.IsReversed)
                            {
                                point.X = __ConversionFunctions.DINT_TO_INT((int)(exactPos + subIndex * minorStep));
                                point.Y = (short)(minorStart);
                                f.Visuelemmeter.MeterBuffers.Handlers[0] = (cmpvisuhandler.VisuPoint)(point.__getDeepCopy(GlobalContext));
                                point.Y = (short)(minorEnd);
                                if(shortenTicks)
                                {
                                    point.Y = (short)((point.Y - (short)(1)));
                                }
                                f.Visuelemmeter.MeterBuffers.Handlers[1] = (cmpvisuhandler.VisuPoint)(point.__getDeepCopy(GlobalContext));
                                look.Version = (short)(this.LineWidth);
                                colors.SecondaryColor = this.NeedleColor & 4294967295L;
                                colors.PrimaryColor = this.NeedleColor & 4294967295L;
                                painter.DrawPolygonEdges(this.TickLine, 1, look, colors, (bool)(true), (bool)(false), this.Data, target, GlobalContext);
                                look.Version = (short)(this.LineWidth + (short)(2));
                                colors.SecondaryColor = this.NeedleShadowColor & 4294967295L;
                                colors.PrimaryColor = this.NeedleShadowColor & 4294967295L;
                            }
                        }
                    }
                }
            }
            return ret;
        }
        
        /// <summary>
        /// Recomputes CurrentBounds and ProgressSteps for the current value. It picks the routine
        /// by orientation the same way Paint picks its drawing path.
        /// </summary>
        public virtual void UpdateLayout(IGlobalContext GlobalContext)
        {
            if(this.MeterConfig.LeftMargin == 0)
            {
                this.UpdateTextBounds(GlobalContext);
            }
            else 
            {
                this.UpdateAltTextBounds(GlobalContext);
            }
        }
        
        /// <summary>
        /// Fills each coloured range for the Y layout, as the counterpart of DrawRangeMarkers.
        /// rangeStart is the bottom axis end and rangeEnd the top. Example: rangeStart 190 and an
        /// offset of 40 for the range begin give startPos 152.
        /// </summary>
        public virtual bool DrawRangeMarkersAlt(VisualElement painter, RenderTarget target, short rangeStart, short rangeEnd, short bandStart, short bandEnd, IGlobalContext GlobalContext)
        {
            bool  ret = default(bool);  
            short markerIndex = (short)(0);
            short startPos = (short)(0);
            short endPos = (short)(0);
            float markerValue = (float)(0.0);
            
            if(this.ElementKind == (short)(10))
            {
                bandStart = (short)(bandStart + (short)(2));
                bandEnd = (short)(bandEnd - (short)(2));
            }
            markerIndex = (short)(0);
            for(;!(markerIndex > (short)(this.DataSet.Scale.Index - (short)(1)));markerIndex = (short)(markerIndex + (short)(1)))
            {
                if(this.IsItemInRange((short)(markerIndex), GlobalContext))
                {
                    markerValue = (float)(this.GetCurrentValueInRange((short)(markerIndex), GlobalContext));
                    if(this.IsReversedScale(GlobalContext))
                    {
                        endPos = (short)(rangeEnd + this.ValueToPixelOffset((short)(rangeEnd), (short)(rangeStart), (float)(this.DataSet.Scale.Segments[(int)(markerIndex)].RangeBegin), GlobalContext) - (short)(1));
                        startPos = (short)(rangeEnd + this.ValueToPixelOffset((short)(rangeEnd), (short)(rangeStart), (float)(markerValue), GlobalContext));
                    }
                    else 
                    {
                        // The axis ends are passed swapped here, so the offsets are negative and
                        // are subtracted to move upward from rangeStart.
                        startPos = (short)(rangeStart - this.ValueToPixelOffset((short)(rangeEnd), (short)(rangeStart), (float)(this.DataSet.Scale.Segments[(int)(markerIndex)].RangeBegin), GlobalContext) + (short)(2));
                        endPos = (short)(rangeStart - this.ValueToPixelOffset((short)(rangeEnd), (short)(rangeStart), (float)(markerValue), GlobalContext) + (short)(1));
                    }
                    // Kind 10 moves the lower end up by one pixel on segments longer than one
                    // pixel.
                    if(this.ElementKind == (short)(10))
                    {
                        if((short)(System.Math.Abs((int)(startPos - endPos))) > (short)(1))
                            startPos = (short)(startPos - (short)(1)); 
                    }
                    ShortWrapper endRef = new ShortWrapper(endPos);
                    ShortWrapper startRef = new ShortWrapper(startPos);
                    // The arguments are passed as end-then-start, matching the first/second roles
                    // in ClampToBoundary.
                    this.ClampToBoundary(endRef, startRef, GlobalContext);
                    endPos = endRef.value;
                    startPos = startRef.value;
                    this.DrawLine(painter, target, bandStart, startPos, (short)(bandEnd - (short)(1)), endPos, this.DataSet.Scale.Segments[(int)(markerIndex)].Color, this.DataSet.Scale.Segments[(int)(markerIndex)].Color, (bool)(true), GlobalContext);
                }; 
            }; 
            return ret;
        }
        
        /// <summary>
        /// Refreshes the per-cycle state in order: translated captions, a usable scale span,
        /// CurrentValue from the source or a placeholder, the toggle exchange with the linked
        /// element, and the final clamp.
        /// </summary>
        public  override    bool Update(IGlobalContext GlobalContext)
        {
            __GlobalContext f = (__GlobalContext)GlobalContext;
            bool  ret = default(bool);  
            IVisuTextTranslator translator = null;
            char[] fallbackText = null;
            translator = this.Visualisation.GetTranslator(GlobalContext);
            // Each caption is first set to the raw text and then passed through the
            // visualisation's translator with its namespace.
            this.MinLabel.Caption = this.StyleSettings.Label.Chars;
            translator.GetLanguageText((IVisuStructElementTexts)(this.MinLabel), (IVisuStructDynamicTexts)(null), this.Visualisation.GetNamespace(GlobalContext), this.StyleSettings.Label.Text.value, fallbackText, GlobalContext);
            this.MaxLabel.Caption = this.StyleSettings.Caption.Chars;
            translator.GetLanguageText((IVisuStructElementTexts)(this.MaxLabel), (IVisuStructDynamicTexts)(null), this.Visualisation.GetNamespace(GlobalContext), this.StyleSettings.Caption.Text.value, fallbackText, GlobalContext);
            // A degenerate scale (min ≈ max) is replaced by 0..100, which keeps divisions by the
            // span finite.
            if((float)(System.Math.Abs(this.ScaleRange.ScaleMax - this.ScaleRange.Value)) < 1e-05f)
            {
                this.ScaleRange.ScaleMax = (float)(100.0);
                this.ScaleRange.Value = (float)(0.0);
            }
            // Without a live value source (editor preview) a placeholder value is shown. It is the
            // scale maximum when static ranges are drawn, and the midpoint otherwise.
            if(((object)this.ValueSource == f.Visuelembase.Constants2.NullObject) | !f.Visuelembase.Commands.IsRunning)
            {
                if(this.DataSet.Scale.Index > (short)(0) & !this.DataSet.Blink)
                {
                    this.CurrentValue = (float)(this.ScaleRange.ScaleMax);
                }
                else 
                {
                    // Example: a scale of 0..100 shows 100 when static ranges are drawn and 50
                    // otherwise.
                    this.CurrentValue = (float)((this.ScaleRange.ScaleMax + this.ScaleRange.Value) / 2d);
                }
                // In the placeholder case the bar rectangle is recomputed here. With a live value
                // only GetUpdateRects recomputes it.
                this.UpdateLayout(GlobalContext);
            }
            else 
            {
                this.CurrentValue = (float)(this.ValueSource.Reading);
            }
            // With a linked element and a registered client, the current enabled state is recorded
            // and the toggle is handed to the linked element to commit. A copy of its result
            // becomes the new Toggle.
            if(!((object)this.LinkedElement == f.Visuelembase.Constants2.NullObject) & this.HasSelectedClient(GlobalContext))
            {
                this.DataConnection.Enabled = this.Toggle.IsEnabled;
                this.LinkedElement.Target = this.Toggle;
                this.LinkedElement.Commit(GlobalContext);
                this.Toggle = (ElementFlags2)(this.LinkedElement.Target.__getDeepCopy(GlobalContext));
            }
            // Values below range set IsBelowRange, which hides the bar (showPointer is false), and
            // are clamped to the minimum. Values above range are only clamped.
            this.IsBelowRange = (bool)(this.CurrentValue < this.ScaleRange.Value);
            if(this.IsBelowRange)
            {
                this.CurrentValue = (float)(this.ScaleRange.Value); 
            }
            else 
            {
                if(this.CurrentValue > this.ScaleRange.ScaleMax)
                {
                    this.CurrentValue = (float)(this.ScaleRange.ScaleMax); 
                }
            }
            return ret;
        }
        
        /// <summary>
        /// Draws the bar for the Y layout. rangeStart is the bottom axis end and rangeEnd the top,
        /// and ProgressSteps is negative here because the axis runs toward smaller Y. After the
        /// swap and the one-pixel shift, the span runs from its upper to its lower Y.
        /// </summary>
        public virtual bool DrawPointerBand(VisualElement painter, RenderTarget target, short rangeStart, short rangeEnd, short bandStart, short bandEnd, IGlobalContext GlobalContext)
        {
            bool  ret = default(bool);  
            short startPos = (short)(0);
            short endPos = (short)(0);
            short steps = (short)(0);
            long color = (long)(0);
            short swapValue = (short)(0);
            steps = (short)(this.ProgressSteps);
            if(this.ElementKind == (short)(10))
            {
                if(steps == (short)(0))
                {
                    return ret;
                }
            }
            // In this orientation a single-pixel reversed bar shows up as steps -1, because the
            // axis runs high-to-low.
            if(this.IsReversedScale(GlobalContext))
            {
                if(steps == (short)(-(short)(1)))
                {
                    startPos = (short)(rangeEnd - (short)(1));
                    endPos = (short)(rangeEnd);
                }
                else 
                {
                    startPos = (short)((rangeEnd - steps) - (short)(1));
                    endPos = (short)(rangeEnd - (short)(1));
                }
            }
            else 
            {
                // Example: rangeStart 190 and -90 steps give 190 and 100, then 101..191 after the
                // swap and shift. Reversed from rangeEnd 10, the same steps give 99 and 9, then
                // 10..100.
                startPos = (short)(rangeStart);
                endPos = (short)((rangeStart + steps));
            }
            // The ends are swapped and both moved down one pixel, so startPos <= endPos for
            // DrawLine on the inverted Y axis.
            swapValue = (short)(startPos);
            startPos = (short)(endPos);
            endPos = (short)(swapValue);
            startPos = (short)(startPos + (short)(1));
            endPos = (short)(endPos + (short)(1));
            color = this.GetCurrentColor(GlobalContext) & 4294967295L;
            if(this.ElementKind == (short)(10))
            {
                bandStart = (short)(bandStart + (short)(2));
                bandEnd = (short)(bandEnd - (short)(2));
                if(steps == (short)(-(short)(1)))
                {
                    // A one-pixel kind-10 bar in the forward direction is pinned to
                    // rangeStart..rangeStart + 1.
                    if(!this.IsReversedScale(GlobalContext))
                    {
                        startPos = (short)(rangeStart);
                        endPos = (short)(rangeStart + (short)(1));
                    }
                }
                else 
                {
                    // Kind 10 trims two pixels so the bar stays inside the bevelled frame.
                    endPos = (short)(endPos - (short)(2));
                }
            }
            ShortWrapper startRef = new ShortWrapper(startPos);
            ShortWrapper endRef = new ShortWrapper(endPos);
            this.ClampToBoundary(startRef, endRef, GlobalContext);
            startPos = startRef.value;
            endPos = endRef.value;
            this.DrawLine(painter, target, bandStart, startPos, (short)((bandEnd - (short)(1))), endPos, (long)(color), (long)(color), (bool)(true), GlobalContext);
            return ret;
        }
        
        /// <summary>
        /// Draws range boundary markers for the X layout: a vertical line across the band at each
        /// range's begin, or at its end when Thickness is 2, with arrowheads at top and bottom.
        /// lineStart and lineEnd are the band, and rangeStart and rangeEnd the left and right axis
        /// ends.
        /// </summary>
        public virtual bool DrawTickMarksAlt(VisualElement painter, RenderTarget target, short lineStart, short lineEnd, short rangeStart, short rangeEnd, IGlobalContext GlobalContext)
        {
            bool  ret = default(bool);  
            short markerIndex = (short)(0);
            short offset = (short)(0);
            cmpvisuhandler.VisuPoint[] points;
            PointList polyline;
            ElementLook look;
            FilledColorScheme colors;
            short position = (short)(0);
            short arrowSize = (short)(0);
            bool drawMarker = false;
            points = __ArrayCopy.__CREATE_0(new int[]{3}, GlobalContext);
            points[0] = new cmpvisuhandler.VisuPoint(GlobalContext);
            points[1] = new cmpvisuhandler.VisuPoint(GlobalContext);
            points[2] = new cmpvisuhandler.VisuPoint(GlobalContext);
            polyline = new PointList(GlobalContext);
            look = new ElementLook(GlobalContext);
            colors = new FilledColorScheme(GlobalContext);
            // The line end is shortened the same way as in DrawTickMarks.
            lineEnd = (short)(lineEnd - (short)(1));
            if(!(this.ElementKind == (short)(10)))
            {
                if((this.MeterConfig.Alignment == (short)(3)) & this.ShowsLabels)
                {
                    lineEnd = (short)(lineEnd - (short)(1));
                }
            }
            markerIndex = (short)(0);
            while(!(markerIndex > (short)(this.DataSet.Scale.Index - (short)(1))))
            {
                if(rangeEnd == rangeStart)
                {
                    offset = (short)(0);
                }
                else 
                {
                    if(this.DataSet.Thickness == (short)(2))
                    {
                        offset = this.ValueToPixelOffset((short)(rangeStart), (short)(rangeEnd), (float)(this.DataSet.Scale.Segments[(int)(markerIndex)].RangeEnd), GlobalContext);
                    }
                    else 
                    {
                        offset = this.ValueToPixelOffset((short)(rangeStart), (short)(rangeEnd), (float)(this.DataSet.Scale.Segments[(int)(markerIndex)].RangeBegin), GlobalContext);
                    }
                }
                if(this.IsReversedScale(GlobalContext))
                {
                    // Horizontal counterpart of DrawTickMarks, with the opposite ±1 and test
                    // direction.
                    position = (short)((rangeEnd - offset) + (short)(1));
                    drawMarker = position > rangeStart;
                }
                else 
                {
                    // Example: rangeStart 10, rangeEnd 210 and an offset of 41 give position 50.
                    // Because 50 < 210, the marker is drawn.
                    position = (short)((rangeStart + offset) - (short)(1));
                    drawMarker = position < rangeEnd;
                }
                if(drawMarker)
                {
                    if((this.MeterConfig.Alignment == (short)(3)) & this.ShowsLabels)
                    {
                        if(!((this.ElementKind == (short)(10)) | (this.ElementKind == (short)(8))))
                        {
                            // With a label frame in alignment 3, a marker on the right axis end is
                            // moved one pixel left of ContentTop. Kinds 8 and 10 keep it in place.
                            if((position == rangeEnd) & (rangeEnd == this.ContentTop))
                                position = (short)(this.ContentTop - (short)(1)); 
                        }
                    }
                    colors.PrimaryColor = this.DataSet.Scale.Segments[(int)(markerIndex)].Color & 4294967295L;
                    colors.SecondaryColor = colors.PrimaryColor & 4294967295L;
                    points[0].X = (short)(position);
                    points[0].Y = (short)(lineStart);
                    points[1].X = (short)(position);
                    points[1].Y = (short)(lineEnd);
                    polyline.Points = points;
                    polyline.Count = 2;
                    painter.DrawPolygonEdges(polyline, 0, look, colors, (bool)(true), (bool)(false), this.Data, target, GlobalContext);
                    arrowSize = (short)(2);
                    points[0].X = (short)(position - arrowSize);
                    points[0].Y = (short)(lineStart);
                    points[1].X = (short)(position);
                    points[1].Y = (short)(lineStart + arrowSize);
                    points[2].X = (short)(position + arrowSize);
                    points[2].Y = (short)(lineStart);
                    polyline.Count = 3;
                    painter.DrawPolygonEdges(polyline, 0, look, colors, (bool)(true), (bool)(false), this.Data, target, GlobalContext);
                    points[0].X = (short)(position - arrowSize);
                    points[0].Y = (short)(lineEnd);
                    points[1].X = (short)(position);
                    points[1].Y = (short)(lineEnd - arrowSize);
                    points[2].X = (short)(position + arrowSize);
                    points[2].Y = (short)(lineEnd);
                    painter.DrawPolygonEdges(polyline, 0, look, colors, (bool)(true), (bool)(false), this.Data, target, GlobalContext);
                }
                markerIndex = (short)(markerIndex + (short)(1));
            }; 
            return ret;
        }
        
        /// <summary>
        /// Element rectangle without widening. GetUpdateRects stores it in SurroundingBounds.
        /// </summary>
        public  override    IVisuStructSimpleRectangle GetSurroundingRect(IGlobalContext GlobalContext)
        {
            __GlobalContext f = (__GlobalContext)GlobalContext;
            IVisuStructSimpleRectangle  ret = default(IVisuStructSimpleRectangle);  
            ChildSlots region = new ChildSlots(GlobalContext);
            this.GetElementRect(this.ElementBounds, region, GlobalContext);
            ret = f.Visuelembase.RegionToRect(region, GlobalContext);
            return ret;
        }
        
        /// <summary>
        /// Example: ranges 0..50 and 40..100 with value 45 in Blink mode give the first range's
        /// colour. With Blink off, DataSet.BorderColor is used whatever the value.
        /// </summary>
        public virtual long GetCurrentColor(IGlobalContext GlobalContext)
        {
            long  ret = default(long);  
            long color = (long)(0);
            short rangeIndex = (short)(0);
            bool found = default(bool);
            
            // Range colours apply to the bar only in Blink mode. The first matching range wins,
            // and otherwise the base colour is used.
            color = this.DataSet.BorderColor & 4294967295L;
            if((this.DataSet.Scale.Index > (short)(0) & this.DataSet.Blink))
            {
                rangeIndex = (short)(0);
                for(;!(rangeIndex > (short)(this.DataSet.Scale.Index - (short)(1)));rangeIndex = (short)(rangeIndex + (short)(1)))
                {
                    if((this.DataSet.Scale.Segments[(int)(rangeIndex)].RangeBegin <= this.CurrentValue) & (this.CurrentValue <= this.DataSet.Scale.Segments[(int)(rangeIndex)].RangeEnd) & !found)
                    {
                        color = this.DataSet.Scale.Segments[(int)(rangeIndex)].Color & 4294967295L;
                        found = (bool)(true);
                    }
                }; 
            }
            ret = color & 4294967295L;
            return ret;
        }
        
        /// <summary>
        /// The meter supplies no text properties. The outputs are left as they are, and false is
        /// returned.
        /// </summary>
        public  override    bool GetTextProperties(IVisuStructFont font, LongWrapper color, LongWrapper flags, IGlobalContext GlobalContext)
        {
            bool  ret = default(bool);  
            return ret;
        }
        
        /// <summary>
        /// Draws MinLabel centred between ScaleStartX and ScaleEndX, below the tick ends in the X
        /// layout. Example: top 150 and font height 12 give a box from Y 163 to Y 250, spanning 100
        /// pixels either side of the centre.
        /// </summary>
        public virtual bool DrawHeader(VisualElement painter, RenderTarget target, short top, IGlobalContext GlobalContext)
        {
            __GlobalContext f = (__GlobalContext)GlobalContext;
            bool  ret = default(bool);  
            short center = (short)(0);
            short halfWidth = (short)(100);
            short height = (short)(100);
            ChildSlots labelRect = new ChildSlots(GlobalContext);
            // Here the caption sits below the font height, in a band 100 pixels tall.
            center = (short)((this.ScaleEndX + this.ScaleStartX) / 2);
            labelRect.Items[(int)(f.Visuelemmeter.MeterIndexes.First)].X = (short)(center - halfWidth);
            labelRect.Items[(int)(f.Visuelemmeter.MeterIndexes.First)].Y = (short)(top + this.StyleSettings.Element.Height + 1);
            labelRect.Items[(int)(f.Visuelemmeter.MeterIndexes.Third)].X = (short)(center + halfWidth);
            labelRect.Items[(int)(f.Visuelemmeter.MeterIndexes.Third)].Y = (short)(top + height);
            labelRect.Items[(int)(f.Visuelemmeter.MeterIndexes.Fourth)].X = (short)(center - halfWidth);
            labelRect.Items[(int)(f.Visuelemmeter.MeterIndexes.Fourth)].Y = (short)(top + height);
            labelRect.Items[(int)(f.Visuelemmeter.MeterIndexes.Second)].X = (short)(center + halfWidth);
            labelRect.Items[(int)(f.Visuelemmeter.MeterIndexes.Second)].Y = (short)(top + this.StyleSettings.Element.Height + 1);
            painter.DrawCharText(labelRect, this.StyleSettings.Element, this.MinLabel.Caption, f.Visuelembase.Commands.IsPaused, 1L, (bool)(true), this.Data, target, GlobalContext);
            return ret;
        }
        
        /// <summary>
        /// Pixel length of the bar: the offset of CurrentValue along the given axis, signed like
        /// the result of ValueToPixelOffset.
        /// </summary>
        public virtual short ValueToSteps(short pixelStart, short pixelEnd, IGlobalContext GlobalContext)
        {
            short  ret = default(short);  
            ret = (short)(this.ValueToPixelOffset((short)(pixelStart), (short)(pixelEnd), (float)(this.CurrentValue), GlobalContext));
            return ret;
        }
        
        /// <summary>
        /// There is no meter-specific input. Events go to DefaultHandleInput with this element's
        /// client data and owner.
        /// </summary>
        public  override    bool HandleInput(IVisuStructEvent visuEvent, IGlobalContext GlobalContext)
        {
            __GlobalContext f = (__GlobalContext)GlobalContext;
            bool  ret = default(bool);  
            ret = (bool)(f.Visuelembase.DefaultHandleInput((VisuEvent)(object)visuEvent, this.Data, this.Owner, GlobalContext));
            return ret;
        }
        
        /// <summary>
        /// Returns what IsPaintSuppressed returns. Paint combines it with forceRepaint.
        /// </summary>
        public virtual bool IsPaintBlocked(IGlobalContext GlobalContext)
        {
            bool  ret = default(bool);  
            bool blocked = default(bool);
            blocked = (bool)(this.IsPaintSuppressed(GlobalContext));
            ret = (bool)(blocked);
            return ret;
        }
        
        /// <summary>
        /// Every rectangle of the meter goes through here: bars, range fills and frames. The
        /// corners become a region (First top-left, Second top-right, Third bottom-right, Fourth
        /// bottom-left). The shape is drawn as an outline, as a filled kind-10 box, or as a
        /// gradient when useGradient and UseSpecialColor are both set.
        /// </summary>
        public virtual bool DrawLine(VisualElement painter, RenderTarget target, short left, short top, short right, short bottom, long fillColor, long lineColor, bool useGradient, IGlobalContext GlobalContext)
        {
            __GlobalContext f = (__GlobalContext)GlobalContext;
            bool  ret = default(bool);  
            ChildSlots region = new ChildSlots(GlobalContext);
            FilledColorScheme colors = new FilledColorScheme(GlobalContext);
            ElementLook look = new ElementLook(GlobalContext);
            long gradientColor = (long)(0);
            cmpvisuhandler.VisuPoint center = new cmpvisuhandler.VisuPoint(GlobalContext);
            short angle = (short)(0);
            short style = (short)(2);
            
            // In kind 10, segments of two pixels or less are widened by one pixel so they still
            // render.
            if(this.ElementKind == (short)(10))
            {
                // Example: left 10 and right 12 differ by 2, so bottom grows by one.
                if(!((short)(System.Math.Abs((int)(left - right))) > (short)(2)))
                {
                    bottom = (short)(bottom + (short)(1));
                }
                if(!((short)(System.Math.Abs((int)(top - bottom))) > (short)(2)))
                {
                    right = (short)(right + (short)(1));
                }
            }
            region.Items[(int)(f.Visuelemmeter.MeterIndexes.First)].X = (short)(left);
            region.Items[(int)(f.Visuelemmeter.MeterIndexes.First)].Y = (short)(top);
            region.Items[(int)(f.Visuelemmeter.MeterIndexes.Third)].X = (short)(right);
            region.Items[(int)(f.Visuelemmeter.MeterIndexes.Third)].Y = (short)(bottom);
            region.Items[(int)(f.Visuelemmeter.MeterIndexes.Fourth)].X = (short)(left);
            region.Items[(int)(f.Visuelemmeter.MeterIndexes.Fourth)].Y = (short)(bottom);
            region.Items[(int)(f.Visuelemmeter.MeterIndexes.Second)].X = (short)(right);
            region.Items[(int)(f.Visuelemmeter.MeterIndexes.Second)].Y = (short)(top);
            colors.SecondaryColor = lineColor & 4294967295L;
            look.ValueB = (long)(5);
            if(this.ElementKind == (short)(10))
            {
                // Only kind-10 shapes larger than two pixels in both directions are filled with
                // fillColor. Everything else is drawn as an outline with style 5.
                if((((short)(System.Math.Abs((int)(left - right))) > (short)(2)) & ((short)(System.Math.Abs((int)(top - bottom))) > (short)(2))))
                {
                    look.ValueB = (long)(0);
                    colors.PrimaryColor = fillColor & 4294967295L;
                }
            }
            // useGradient is passed true for bars and range fills and false for frames.
            if(useGradient)
            {
                if(this.UseSpecialColor)
                {
                    // The gradient runs from the line colour toward a lightened shade (parameter
                    // 220). Its angle follows the bar axis.
                    gradientColor = f.Visuelembase.AdjustBrightness(colors.SecondaryColor, 220, GlobalContext) & 4294967295L;
                    if((this.MeterConfig.LeftMargin == (short)(0)))
                    {
                        angle = (short)(90);
                    }
                    else 
                    {
                        angle = (short)(0);
                    }
                    // Kind 10 uses a lightened line colour (parameter 210) for both colours, runs
                    // the gradient toward fillColor with style 0, and turns the angle to 180 for
                    // the Y layout.
                    if(this.ElementKind == (short)(10))
                    {
                        colors.SecondaryColor = f.Visuelembase.AdjustBrightness(colors.SecondaryColor, 210, GlobalContext) & 4294967295L;
                        colors.PrimaryColor = colors.SecondaryColor & 4294967295L;
                        gradientColor = fillColor & 4294967295L;
                        style = (short)(0);
                        if((this.MeterConfig.LeftMargin == (short)(1)))
                        {
                            angle = (short)(180);
                        }
                    }
                    painter.RenderShapeCore(region, 0, look, colors, gradientColor, angle, center, style, (bool)(true), (bool)(true), 0, 0, gradientColor, this.Data, target, GlobalContext);
                }
                else 
                {
                    painter.DrawRegionEdges(region, 0, look, colors, (bool)(true), this.Data, target, GlobalContext);
                }
            }
            else 
            {
                painter.DrawRegionEdges(region, 0, look, colors, (bool)(true), this.Data, target, GlobalContext);
            }
            return ret;
        }
        
        /// <summary>
        /// Applies tick insets and element margins to the scale rectangle RecalculateLayout has
        /// just set, then keeps it inside the element. Example: X 10..190 with Margins.Left 5 and
        /// Margins.Right 3 gives 18..192.
        /// </summary>
        public virtual bool ApplyInsets(IGlobalContext GlobalContext)
        {
            bool  ret = default(bool);  
            if(!this.MeterConfig.IsVisible)
            {
                this.ScaleStartX = (short)(this.ScaleStartX + this.GetTickInsetX(GlobalContext));
                this.ScaleStartY = (short)(this.ScaleStartY + this.GetTickInsetY(GlobalContext));
                if((this.MeterConfig.LeftMargin == (short)(1)))
                {
                    this.ScaleEndX = (short)(this.ScaleEndX + this.GetTickInsetX(GlobalContext));
                    this.ScaleEndY = (short)(this.ScaleEndY - this.GetTickInsetY(GlobalContext));
                }
                else 
                {
                    this.ScaleEndX = (short)(this.ScaleEndX - this.GetTickInsetX(GlobalContext));
                    this.ScaleEndY = (short)(this.ScaleEndY + this.GetTickInsetY(GlobalContext));
                }
            }
            // Left and Top margins shift both ends, while Right and Bottom shrink the span from
            // each side. After this the scale is clamped to the element's own size.
            this.ScaleStartX = (short)((this.ScaleStartX + this.Margins.Left) + this.Margins.Right);
            this.ScaleStartY = (short)((this.ScaleStartY + this.Margins.Top) + this.Margins.Bottom);
            this.ScaleEndX = (short)((this.ScaleEndX + this.Margins.Left) - this.Margins.Right);
            this.ScaleEndY = (short)((this.ScaleEndY + this.Margins.Top) - this.Margins.Bottom);
            // The start is kept at 0 or more, and the end within Extra1 and Extra2.
            this.ScaleStartX = System.Math.Max(this.ScaleStartX, (short)0);
            this.ScaleEndX = System.Math.Min(this.ScaleEndX, this.ElementBounds.Extra1);
            this.ScaleStartY = System.Math.Max(this.ScaleStartY, (short)0);
            this.ScaleEndY = System.Math.Min(this.ScaleEndY, this.ElementBounds.Extra2);
            return ret;
        }
    }
}
