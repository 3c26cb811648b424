/*
 * Renders an editable chart of one point series as three plots over PosX: PosY, its slope (Width)
 * and its second derivative (Height). Each span between points is drawn from a fifth-order
 * polynomial that matches all three values at both ends. CreateAnimationInstances must run before
 * SetValuesGeneric, so that binding objects exist when their names and other values arrive from
 * hashtables. GetUpdateRects compares a 32-bit checksum counter per screen and invalidates the
 * element when the counter or a one-shot refresh flag changes. PaintContent lays out three
 * CoordinateMapper areas and draws frame, axes, labels, curves and markers, while HandleInput
 * writes dragged values back into dataSeries.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemcamdisplayer
{
		using System;
	using PELTELOR.ElreVia.ConvertedIECCode;
/// <summary>
/// Inherits Position, Bounds, Toggle, Data, IsEnabled, StaticStateSet and LastIndex from its base
/// classes, and the methods below read and write those alongside their own fields. Constructing an
/// instance runs __init through Activate, so arrays, mappers and binding holders exist at once,
/// while dataSeries and animator stay null until configured.
/// </summary>
public class CamDisplayerElement : PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PositionedVisualElement, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementLayoutHandler,  PELTELOR.ElreVia.VisuGenerated.IVisualElementIECGenericAccess,  PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC,  PELTELOR.ElreVia.VisuGenerated.IGenericAccess,  PELTELOR.ElreVia.ConvertedIECCode.IDeeplyCloneable
{
    /// <summary>
    /// Value-to-pixel mapper for the PosY plot over PosX. DrawCurves, DrawAxes, the label methods,
    /// FindNearestPointIndex and HandleInput all move its cursor, so each caller sets both cursor
    /// values and calls UpdatePixelPosition before reading PixelX or PixelY.
    /// </summary>
    public CoordinateMapper mainCurve;
    /// <summary>
    /// Mapper for the Width plot: each point's Width and the sampled first derivative, over PosX.
    /// </summary>
    public CoordinateMapper secondCurve;
    /// <summary>
    /// Mapper for the Height plot: each point's Height and the sampled second derivative, over
    /// PosX.
    /// </summary>
    public CoordinateMapper thirdCurve;
    /// <summary>
    /// Pixel polyline for the PosY plot. __init allocates its 101 VisuPoint entries, DrawCurves
    /// rewrites them on each paint, and DrawCurves then draws as many entries as
    /// VisuCamDisplayerFrame.Scale gives.
    /// </summary>
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint[] curve1Points;
    /// <summary>
    /// Pixel polyline for the Width plot, filled by DrawCurves in step with curve1Points.
    /// </summary>
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint[] curve2Points;
    /// <summary>
    /// Pixel polyline for the Height plot, filled by DrawCurves in step with curve1Points.
    /// </summary>
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint[] curve3Points;
    /// <summary>
    /// Frame primary color handed to DrawElementFrame in PaintContent; Initialize replaces the
    /// __init value with the style color, kept to the low 32 bits.
    /// </summary>
    public long lineColor;
    /// <summary>
    /// Frame secondary color. It is also the color of the small crosses in DrawCurveMarkers, and
    /// the grid in DrawAxes uses it lightened.
    /// </summary>
    public long labelColor;
    /// <summary>
    /// Font for every axis and tick label; Initialize replaces it with the style font, falling back
    /// to a default FontSettings.
    /// </summary>
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings labelFont;
    /// <summary>
    /// Reference time for the 500 ms input pause in HandleInput, compared with
    /// Environment.TickCount modulo 2^32; it starts at 0, and __MOVE copies it.
    /// </summary>
    public long lastInputTime;
    /// <summary>
    /// Chooses which point field a drag edits and which mapper reads the pointer: 0 edits PosY
    /// through mainCurve, 1 edits Width through secondCurve and 2 edits Height through thirdCurve;
    /// other values edit nothing. DrawCurveMarkers pulses the selected marker only on the plot
    /// matching this index.
    /// </summary>
    public short activeCurveIndex;
    /// <summary>
    /// Index into dataSeries.Points that HandleInput writes during a drag. PosX is clamped and
    /// moved only for interior indices, while index 0 and the last index keep their PosX.
    /// </summary>
    public short selectedPointIndex;
    /// <summary>
    /// Pulse counter kept in 0..19 by DrawCurveMarkers. That method advances it once per call, so a
    /// paint with all plots on advances it up to three steps.
    /// </summary>
    public sbyte blinkPhase;
    /// <summary>
    /// While set, HandleInput maps pointer moves into dataSeries, PaintContent keeps the plot areas
    /// from the last layout, and ConsumeRefreshFlag reports a change on every call.
    /// </summary>
    public bool isDragging;
    /// <summary>
    /// Holds the value isDragging had at the previous ConsumeRefreshFlag call, so the first check
    /// after a drag ends still reports one change.
    /// </summary>
    public bool wasDragging;
    /// <summary>
    /// Gates HandleInput and ShouldRedraw; whenever an animator exists, RefreshContent sets it to
    /// the inverse of Toggle.IsFocused.
    /// </summary>
    public bool isVisible;
    /// <summary>
    /// Width in pixels of the label bands beside the plots and of each X label; __init sets it to
    /// 85.
    /// </summary>
    public short tickWidth;
    /// <summary>
    /// Height in pixels of each Y and tick label band and of the X label band; __init sets it to
    /// 25.
    /// </summary>
    public short tickHeight;
    /// <summary>
    /// The series being shown and edited, shared by reference. Nothing curve-related is drawn or
    /// handled while it equals Constants2.NullObject.
    /// </summary>
    public CamCurve dataSeries;
    /// <summary>
    /// Holds six optional bindings. Owner gives the point index drawn as selected; Header, Body and
    /// Footer switch the PosY, Width and Height plots; LeftPart switches segment markers; RightPart
    /// is a one-shot redraw request.
    /// </summary>
    public ElementGroup bindings;
    /// <summary>
    /// Its Target binding is set true when a drag ends, provided the last input is more than 500 ms
    /// old.
    /// </summary>
    public ElementRef refreshSignal;
    /// <summary>
    /// Supplies the frame look in PaintContent: IsEnabled selects ValueA, Mode becomes look.Version
    /// and the inflate amount, and Level becomes ValueB.
    /// </summary>
    public DisplayOptions cursor;
    /// <summary>
    /// Curve styling: BackColor for the PosY curve, FrameColor for Width, GridColor for Height,
    /// TextColor for segment markers and LineWidth for curve lines. DrawAxes darkens the first
    /// three for each plot's axes.
    /// </summary>
    public ColorPalette scale;
    /// <summary>
    /// Optional state source. When present, RefreshContent pushes Toggle into it, commits, and
    /// takes the result back into Toggle, isVisible and IsEnabled.
    /// </summary>
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement animator;
    /// <summary>
    /// Folded into the update counter last, so any change made through SetErrorState gives the next
    /// repaint check a new counter.
    /// </summary>
    protected long errorCode = 0L;
    protected string errorText = "???";
    /// <summary>
    /// Construction ends in Activate, which calls __init, so a new instance is fully set up. The
    /// __GlobalContext cast throws InvalidCastException if the context is of another type.
    /// </summary>
    public CamDisplayerElement(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) : base( GlobalContext )
    {
    __GlobalContext __GlobalContext=(__GlobalContext) GlobalContext;
        Activate( false, false, GlobalContext );
    }

    /// <summary>
    /// Runs the base __init first, then allocates every member this class owns. Activate calls it
    /// again each time, so it resets all configuration and drag state.
    /// </summary>
    public override void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
    base.__init( GlobalContext );
    __GlobalContext __GlobalContext=(__GlobalContext) GlobalContext;
    mainCurve=new  CoordinateMapper(GlobalContext);
    secondCurve=new  CoordinateMapper(GlobalContext);
    thirdCurve=new  CoordinateMapper(GlobalContext);
    CamDisplayerElement element=this;
    int __ii;
    // Creates a one-dimensional array of 101 entries through __CREATE_0, then fills every slot
    // with its own VisuPoint, so DrawCurves can assign X and Y in place.
    element.curve1Points = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_0(new int[]{    (int)(101)},GlobalContext);
    __ii=0;

    while(__ii<101)    {
    curve1Points[(int)(__ii)]=new  PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
    __ii=__ii+1;
    }
    CamDisplayerElement element2=this;
    element2.curve2Points = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_0(new int[]{    (int)(101)},GlobalContext);
    __ii=0;

    while(__ii<101)    {
    curve2Points[(int)(__ii)]=new  PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
    __ii=__ii+1;
    }
    CamDisplayerElement element3=this;
    element3.curve3Points = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_0(new int[]{    (int)(101)},GlobalContext);
    __ii=0;

    while(__ii<101)    {
    curve3Points[(int)(__ii)]=new  PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
    __ii=__ii+1;
    }
    lineColor=((long)(0));
    // Same value Initialize passes as the style default for labelColor, so an element whose style
    // lacks that key ends up with this color again.
    labelColor=((long)(4291875071L));
    labelFont=new  PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings(GlobalContext);
    lastInputTime=((long)(0));
    activeCurveIndex=((short)(0));
    selectedPointIndex=((short)(0));
    blinkPhase=((sbyte)(0));
    isDragging=((bool)(false));
    wasDragging=((bool)(false));
    isVisible=((bool)(true));
    // Label band sizes in pixels. PaintContent insets plot areas by them, and labels centre on
    // ticks with tickWidth / 2 = 42 and tickHeight / 2 = 12 under integer division.
    tickWidth=((short)(85));
    tickHeight=((short)(25));
    // dataSeries and animator start null; SetValuesGeneric supplies the first and
    // CreateAnimationInstances the second.
    dataSeries=(CamCurve)null;
    bindings=new  ElementGroup(GlobalContext);
    refreshSignal=new  ElementRef(GlobalContext);
    // cursor and scale are created here, so SetValuesGeneric can set their fields without
    // CreateAnimationInstances having run.
    cursor=new  DisplayOptions(GlobalContext);
    scale=new  ColorPalette(GlobalContext);
    animator=(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement)null;
    }


        // COPY and CLONE

        public override object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)        {
        __GlobalContext __GlobalContext=(__GlobalContext) GlobalContext;
        // The new instance has already run __init in its constructor, so __MOVE below copies array
        // contents into its own freshly allocated curve point arrays instead of sharing them.
        CamDisplayerElement copy=new  CamDisplayerElement(GlobalContext);
        copy.__MOVE(this, GlobalContext);
        return (copy);}

        /// <summary>
        /// Returns the same result as __getDeepCopy.
        /// </summary>
        public object Clone(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)        {
        return __getDeepCopy(GlobalContext);}

    /// <summary>
    /// Copies another element's state into this one. Value fields are assigned, fields marked CLONE
    /// get deep copies, and the three curve arrays are copied into this instance's arrays.
    /// dataSeries, animator and Owner are reference assignments, so both elements then edit the
    /// same series and animator.
    /// </summary>
    public override void __MOVE(System.Object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)    {
        // Throws InvalidCastException when obj is not a CamDisplayerElement, before any field is
        // touched.
        CamDisplayerElement source=(CamDisplayerElement)obj;
            Data=source.Data; //COPY
            Visualisation=source.Visualisation; //COPY
            Owner=((PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC)(source.Owner)); //COPY
            Toggle=((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementFlags2)(source.Toggle.__getDeepCopy(GlobalContext))); //CLONE
            StaticStateSet=((bool)(source.StaticStateSet)); //COPY
            IsEnabled=((bool)(source.IsEnabled)); //COPY
            LineWidth=source.LineWidth; //COPY
            LastIndex=((int)(source.LastIndex)); //COPY
            Position=((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint)(source.Position.__getDeepCopy(GlobalContext))); //CLONE
            Bounds=((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)(source.Bounds.__getDeepCopy(GlobalContext))); //CLONE
            mainCurve=((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemcamdisplayer.CoordinateMapper)(source.mainCurve.__getDeepCopy(GlobalContext))); //CLONE
            secondCurve=((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemcamdisplayer.CoordinateMapper)(source.secondCurve.__getDeepCopy(GlobalContext))); //CLONE
            thirdCurve=((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemcamdisplayer.CoordinateMapper)(source.thirdCurve.__getDeepCopy(GlobalContext))); //CLONE
            // curve1Points is passed by value, so the field keeps referring to this instance's
            // array; only the entries within it can change.
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE( source.curve1Points, curve1Points, GlobalContext );
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE( source.curve2Points, curve2Points, GlobalContext );
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE( source.curve3Points, curve3Points, GlobalContext );
            lineColor=((long)(source.lineColor)); //COPY
            labelColor=((long)(source.labelColor)); //COPY
            labelFont=((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings)(source.labelFont.__getDeepCopy(GlobalContext))); //CLONE
            lastInputTime=((long)(source.lastInputTime)); //COPY
            activeCurveIndex=((short)(source.activeCurveIndex)); //COPY
            selectedPointIndex=((short)(source.selectedPointIndex)); //COPY
            blinkPhase=((sbyte)(source.blinkPhase)); //COPY
            isDragging=((bool)(source.isDragging)); //COPY
            wasDragging=((bool)(source.wasDragging)); //COPY
            isVisible=((bool)(source.isVisible)); //COPY
            tickWidth=((short)(source.tickWidth)); //COPY
            tickHeight=((short)(source.tickHeight)); //COPY
            // Shared, not cloned: a drag in either element moves points that the other one draws.
            dataSeries=((CamCurve)(source.dataSeries)); //COPY
            bindings=((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemcamdisplayer.ElementGroup)(source.bindings.__getDeepCopy(GlobalContext))); //CLONE
            refreshSignal=((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemcamdisplayer.ElementRef)(source.refreshSignal.__getDeepCopy(GlobalContext))); //CLONE
            cursor=((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemcamdisplayer.DisplayOptions)(source.cursor.__getDeepCopy(GlobalContext))); //CLONE
            scale=((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemcamdisplayer.ColorPalette)(source.scale.__getDeepCopy(GlobalContext))); //CLONE
            animator=((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement)(source.animator)); //COPY
    }

    //!
    public virtual void SetValuesGeneric(System.Collections.Hashtable values)
    {
        //! Set value paths
        object key = null;
        // key and val are declared outside the try, so the outer catch can print the entry that
        // was being handled when it failed.
        object val = null;
        try
        {
        	// Keys are boxed long values and Hashtable matches them through Equals, so a caller
        	// must store each key as a long. An int key with the same digits is a different key
        	// and is ignored.
        	key = 326472851L;
            if (values.ContainsKey(key))
            {
                try
                {
                    val = values[key];
                    // A value that is not a CamCurve throws InvalidCastException, which the inner
                    // catch drops, leaving dataSeries unchanged. A null value is accepted and
                    // clears it.
                    dataSeries = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemcamdisplayer.CamCurve)(val));
                }
                catch { }
            }
        	key = 2339450760L;
            if (values.ContainsKey(key))
            {
                try
                {
                    val = values[key];
                    // Needs the Owner instance that CreateAnimationInstances makes for this same
                    // key. If bindings.Owner is null, the access throws, the inner catch drops the
                    // value, and the binding stays unnamed.
                    bindings.Owner.VariableName = ((System.String)(val));
                    // Element = this ties the binding back to this element. It is reached only
                    // after VariableName succeeded, since a failed cast skips the rest of the
                    // block.
                    bindings.Owner.Element = this;
                }
                catch { }
            }
        	key = 2892448828L;
            if (values.ContainsKey(key))
            {
                try
                {
                    val = values[key];
                    // Header names the switch for the PosY plot; as with Owner, the instance must
                    // already exist.
                    bindings.Header.VariableName = ((System.String)(val));
                    bindings.Header.Element = this;
                }
                catch { }
            }
        	key = 1431422131L;
            if (values.ContainsKey(key))
            {
                try
                {
                    val = values[key];
                    // Body names the switch for the Width plot.
                    bindings.Body.VariableName = ((System.String)(val));
                    bindings.Body.Element = this;
                }
                catch { }
            }
        	key = 2802197367L;
            if (values.ContainsKey(key))
            {
                try
                {
                    val = values[key];
                    // Footer names the switch for the Height plot.
                    bindings.Footer.VariableName = ((System.String)(val));
                    bindings.Footer.Element = this;
                }
                catch { }
            }
        	key = 148701909L;
            if (values.ContainsKey(key))
            {
                try
                {
                    val = values[key];
                    // LeftPart names the switch for the segment markers drawn by DrawPointMarkers.
                    bindings.LeftPart.VariableName = ((System.String)(val));
                    bindings.LeftPart.Element = this;
                }
                catch { }
            }
        	key = 742526067L;
            if (values.ContainsKey(key))
            {
                try
                {
                    val = values[key];
                    // RightPart names the one-shot redraw request that ConsumeRefreshFlag reads
                    // and resets.
                    bindings.RightPart.VariableName = ((System.String)(val));
                    bindings.RightPart.Element = this;
                }
                catch { }
            }
        	key = 3923068234L;
            if (values.ContainsKey(key))
            {
                try
                {
                    val = values[key];
                    // Target names the variable that is set true when a drag ends.
                    refreshSignal.Target.VariableName = ((System.String)(val));
                    refreshSignal.Target.Element = this;
                }
                catch { }
            }
        	key = 1011852618L;
            if (values.ContainsKey(key))
            {
                try
                {
                    val = values[key];
                    // Strings go through short.TryParse and other values through Convert.ToInt16.
                    // For example, "12" sets Mode to 12, and "abc" fails and leaves Mode as it
                    // was. A boxed int 40000 makes Convert.ToInt16 throw OverflowException, which
                    // the inner catch drops.
                    if (val is string) { short resval; if(short.TryParse((string)val, out resval)) { cursor.Mode = resval; } } 
                        else { cursor.Mode = System.Convert.ToInt16(val); }
                }
                catch { }
            }
        	key = 2984454966L;
            if (values.ContainsKey(key))
            {
                try
                {
                    val = values[key];
                    // Same parsing as Mode; Level ends up as look.ValueB in PaintContent.
                    if (val is string) { short resval; if(short.TryParse((string)val, out resval)) { cursor.Level = resval; } } 
                        else { cursor.Level = System.Convert.ToInt16(val); }
                }
                catch { }
            }
        	key = 1703415282L;
            if (values.ContainsKey(key))
            {
                try
                {
                    val = values[key];
                    // Only a boxed bool is accepted; a string "true" or a number 1 is ignored
                    // without error.
                    if (val is bool) { cursor.IsEnabled = ((bool)val); }
                }
                catch { }
            }
        	key = 458568153L;
            if (values.ContainsKey(key))
            {
                try
                {
                    val = values[key];
                    // Colors parse as long. Convert.ToInt64 rounds a double to the nearest
                    // integer, with halves going to even, so 2.5 gives 2 and 3.5 gives 4.
                    if (val is string) { long resval; if(long.TryParse((string)val, out resval)) { scale.BackColor = resval; } } 
                        else { scale.BackColor = System.Convert.ToInt64(val); }
                }
                catch { }
            }
        	key = 3527185280L;
            if (values.ContainsKey(key))
            {
                try
                {
                    val = values[key];
                    // FrameColor colours the Width curve and, darkened by 30, its axes.
                    if (val is string) { long resval; if(long.TryParse((string)val, out resval)) { scale.FrameColor = resval; } } 
                        else { scale.FrameColor = System.Convert.ToInt64(val); }
                }
                catch { }
            }
        	key = 2685529421L;
            if (values.ContainsKey(key))
            {
                try
                {
                    val = values[key];
                    // GridColor colours the Height curve and, darkened by 30, its axes.
                    if (val is string) { long resval; if(long.TryParse((string)val, out resval)) { scale.GridColor = resval; } } 
                        else { scale.GridColor = System.Convert.ToInt64(val); }
                }
                catch { }
            }
        	key = 3490522851L;
            if (values.ContainsKey(key))
            {
                try
                {
                    val = values[key];
                    // TextColor fills the segment markers drawn by DrawPointMarkers.
                    if (val is string) { long resval; if(long.TryParse((string)val, out resval)) { scale.TextColor = resval; } } 
                        else { scale.TextColor = System.Convert.ToInt64(val); }
                }
                catch { }
            }
        	key = 4010602077L;
            if (values.ContainsKey(key))
            {
                try
                {
                    val = values[key];
                    // LineWidth becomes look.Version for all three curve polylines in DrawCurves.
                    if (val is string) { short resval; if(short.TryParse((string)val, out resval)) { scale.LineWidth = resval; } } 
                        else { scale.LineWidth = System.Convert.ToInt16(val); }
                }
                catch { }
            }
        	key = 2880254039L;
            if (values.ContainsKey(key))
            {
                try
                {
                    val = values[key];
                    // animator is null until CreateAnimationInstances has seen one of its keys.
                    // Until then this access throws NullReferenceException, and the inner catch
                    // drops the value.
                    if (val is bool) { animator.Source.IsEnabled = ((bool)val); }
                }
                catch { }
            }
        	key = 2496894244L;
            if (values.ContainsKey(key))
            {
                try
                {
                    val = values[key];
                    if (val is bool) { animator.Source.IsFocused = ((bool)val); }
                }
                catch { }
            }
        	key = 2032199554L;
            if (values.ContainsKey(key))
            {
                try
                {
                    val = values[key];
                    if (val is bool) { animator.Source.IsVisible = ((bool)val); }
                }
                catch { }
            }
        	key = 684573748L;
            if (values.ContainsKey(key))
            {
                try
                {
                    val = values[key];
                    if (val is bool) { animator.Source.IsLocked = ((bool)val); }
                }
                catch { }
            }
        	key = 1992176533L;
            if (values.ContainsKey(key))
            {
                try
                {
                    val = values[key];
                    // ChangeMask parses as int; a string that overflows int fails TryParse and is
                    // ignored.
                    if (val is string) { int resval; if(int.TryParse((string)val, out resval)) { animator.ChangeMask = resval; } } 
                        else { animator.ChangeMask = System.Convert.ToInt32(val); }
                }
                catch { }
            }
        	key = 1649127785L;
            if (values.ContainsKey(key))
            {
                try
                {
                    val = values[key];
                    // Position.X and Position.Y become the top-left corner in ComputeClipRect.
                    if (val is string) { short resval; if(short.TryParse((string)val, out resval)) { Position.X = resval; } } 
                        else { Position.X = System.Convert.ToInt16(val); }
                }
                catch { }
            }
        	key = 357335551L;
            if (values.ContainsKey(key))
            {
                try
                {
                    val = values[key];
                    if (val is string) { short resval; if(short.TryParse((string)val, out resval)) { Position.Y = resval; } } 
                        else { Position.Y = System.Convert.ToInt16(val); }
                }
                catch { }
            }
        	key = 2422045748L;
            if (values.ContainsKey(key))
            {
                try
                {
                    val = values[key];
                    // ComputeClipRect adds Extra1 to X and Extra2 to Y, each less one, to get the
                    // bottom-right corner.
                    if (val is string) { short resval; if(short.TryParse((string)val, out resval)) { Position.Extra1 = resval; } } 
                        else { Position.Extra1 = System.Convert.ToInt16(val); }
                }
                catch { }
            }
        	key = 2134141914L;
            if (values.ContainsKey(key))
            {
                try
                {
                    val = values[key];
                    if (val is string) { short resval; if(short.TryParse((string)val, out resval)) { Position.Extra2 = resval; } } 
                        else { Position.Extra2 = System.Convert.ToInt16(val); }
                }
                catch { }
            }
        	key = 3719097617L;
            if (values.ContainsKey(key))
            {
                try
                {
                    val = values[key];
                    if (val is string) { short resval; if(short.TryParse((string)val, out resval)) { Position.Extra3 = resval; } } 
                        else { Position.Extra3 = System.Convert.ToInt16(val); }
                }
                catch { }
            }
        }
        catch (System.Exception ex)
        {
            // Reached only through exceptions raised outside the inner try blocks, for example a
            // null values table making ContainsKey throw. It prints the key and value being
            // handled and returns, so later keys are not applied.
            System.Console.WriteLine("Invalid assignment: id = " + key + ", value = " + val);
            System.Console.WriteLine(ex.StackTrace);
            return;
        }    
    }

    //!
    public virtual void CreateAnimationInstances(System.Collections.Hashtable values, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
        //! Create animation instances
        object key = null;
        // Each binding has two trigger keys, and the first of each pair is also the key
        // SetValuesGeneric reads for its name. Any present key replaces the binding with a new
        // instance, so this must run before SetValuesGeneric; otherwise the names already assigned
        // are lost with the replaced objects.
        try
        {
        	key = 2339450760L;
            if (values.ContainsKey(key))
            {
                // Owner is an OnlineVariableValue. It is read through GetValue as the selected
                // point index and through GetChecksum for the update counter; the other five
                // bindings here are BoolVariable.
                bindings.Owner = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue(GlobalContext);
            }
        	key = 2228063712L;
            if (values.ContainsKey(key))
            {
                // When both keys of a pair are present, this second instance replaces the first;
                // either way, one binding of the same type remains.
                bindings.Owner = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue(GlobalContext);
            }
        	key = 2892448828L;
            if (values.ContainsKey(key))
            {
                // Header instance; once it exists, IsMainCurveEnabled reads it instead of
                // defaulting to true.
                bindings.Header = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolVariable(GlobalContext);
            }
        	key = 2798674348L;
            if (values.ContainsKey(key))
            {
                bindings.Header = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolVariable(GlobalContext);
            }
        	key = 1431422131L;
            if (values.ContainsKey(key))
            {
                // Body instance, read by IsSecondCurveEnabled.
                bindings.Body = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolVariable(GlobalContext);
            }
        	key = 1608966435L;
            if (values.ContainsKey(key))
            {
                bindings.Body = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolVariable(GlobalContext);
            }
        	key = 2802197367L;
            if (values.ContainsKey(key))
            {
                // Footer instance, read by IsThirdCurveEnabled.
                bindings.Footer = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolVariable(GlobalContext);
            }
        	key = 2914060007L;
            if (values.ContainsKey(key))
            {
                bindings.Footer = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolVariable(GlobalContext);
            }
        	key = 148701909L;
            if (values.ContainsKey(key))
            {
                // LeftPart instance, read by IsMarkerEnabled.
                bindings.LeftPart = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolVariable(GlobalContext);
            }
        	key = 40511301L;
            if (values.ContainsKey(key))
            {
                bindings.LeftPart = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolVariable(GlobalContext);
            }
        	key = 742526067L;
            if (values.ContainsKey(key))
            {
                // RightPart instance, read and reset by ConsumeRefreshFlag.
                bindings.RightPart = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolVariable(GlobalContext);
            }
        	key = 653601251L;
            if (values.ContainsKey(key))
            {
                bindings.RightPart = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolVariable(GlobalContext);
            }
        	key = 3923068234L;
            if (values.ContainsKey(key))
            {
                // Instance for refreshSignal.Target; HandleInput writes true to it when a drag
                // ends.
                refreshSignal.Target = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolVariable(GlobalContext);
            }
        	key = 3814875354L;
            if (values.ContainsKey(key))
            {
                refreshSignal.Target = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolVariable(GlobalContext);
            }
        	key = 2880254039L;
            if (values.ContainsKey(key))
            {
                // Any of five keys creates a DualElement, and each present key makes a fresh one,
                // so when several are present only the last survives. These keys match the
                // animator fields that SetValuesGeneric reads.
                animator = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(GlobalContext);
            }
        	key = 2496894244L;
            if (values.ContainsKey(key))
            {
                animator = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(GlobalContext);
            }
        	key = 2032199554L;
            if (values.ContainsKey(key))
            {
                animator = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(GlobalContext);
            }
        	key = 684573748L;
            if (values.ContainsKey(key))
            {
                animator = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(GlobalContext);
            }
        	key = 1992176533L;
            if (values.ContainsKey(key))
            {
                animator = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(GlobalContext);
            }
        }
        catch (System.Exception ex )
        {
            // An exception here leaves the bindings created so far in place and skips the rest.
            System.Console.WriteLine(ex.StackTrace);
            return;
        }    
    }

    //!
    public virtual void CreateMultipleUsageInstances(System.Collections.Hashtable values, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
   }

    //!
    public void SetErrorState(long dwError)
    {
        // errorCode is folded into GetUpdateCounter's checksum, so a new value changes the
        // counter, and GetUpdateRects invalidates the element on its next pass.
        errorCode = dwError;
    }

    //!
    public void SetErrorText(string stError)
    {
        errorText = stError;
    }

    //! 
    public override bool Activate(bool initRetains, bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
    // Ignores initRetains and inCopyCode and reruns __init, so activating a configured element
    // discards its bindings, series and drag state; always returns false.
    __init(GlobalContext);
        bool __retVal=((bool)(false));
        return __retVal;}

    /// <summary>
    /// Invalidates the element's area on screen screenIndex when its state has changed since the
    /// last check for that screen; always returns false.
    /// </summary>
    public override bool GetUpdateRects(short screenIndex, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)    {
        __GlobalContext __GlobalContext=(__GlobalContext) GlobalContext;
        bool __retVal=((bool)(false));
        //! Integral elements of visualization
        PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisuElement2 screen = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisuElement2)(null));
        PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle rect = new  PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
        long counter = ((long)(0));
        bool changed = ((bool)(false));
        //! initialize
        if (!StaticStateSet)
        {
            // Nothing is checked while the shared command counter reports no pending update for
            // this screen.
            if (!(__GlobalContext.Visuelembase.IsUpdateRequired( screenIndex, __GlobalContext.Visuelembase.Commands.Counter, GlobalContext)))
            {
                return __retVal;
            }
            // Kept to 32 bits to match what screen.Flags stores.
            counter=(long)  ((((long)(GetUpdateCounter(GlobalContext))))) & ((long)(4294967295L));
            //! get pointer to instance record of screen
            screen=Data.Info.Items[(int)screenIndex];
            // Each screen keeps the last counter it saw. For example, Flags 17 and counter 18 mark
            // a change and store 18; the next call with unchanged state finds 18 = 18 and reports
            // no change from the counter.
            if (!(counter==((long)(screen.Flags))))
            {
                changed = true;
                screen.Flags = ((long)(counter)) & ((long)(4294967295L));
            }
            // The single | evaluates ConsumeRefreshFlag even when the counter already changed, so
            // the RightPart flag is always reset and wasDragging keeps in step.
            changed = changed | ConsumeRefreshFlag(GlobalContext);
            if (changed)
            {
                //! get surrounding rectangle
                rect=(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)  ((BuildHitRect(screenIndex, GlobalContext)));
                // BuildHitRect gives the element's region, clipped to the handle rectangle when
                // there is one; InflateRect is called on it with 0 before Canvas.Invalidate
                // receives it.
                __GlobalContext.Visuelembase.InflateRect( rect, 0, GlobalContext); 
                //! pass rectangle to handler
                Data.GlobalData.Canvas.Invalidate(rect, GlobalContext);
            }
        }
        return __retVal;}

    /// <summary>
    /// Builds the change counter from the base counter, then folds in Owner's checksum and the
    /// values of Footer, Header, LeftPart and Body when bound, then the animator's checksum and
    /// errorCode. RightPart and refreshSignal are not folded in; a RightPart request reaches
    /// GetUpdateRects through ConsumeRefreshFlag instead.
    /// </summary>
    public override long GetUpdateCounter(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)    {
        __GlobalContext __GlobalContext=(__GlobalContext) GlobalContext;
        long __retVal=((long)(0));
        // Each intermediate fold is masked to its low 32 bits, matching the 32-bit value
        // GetUpdateRects stores per screen.
        __retVal=(long)  ((((long)(base.GetUpdateCounter(GlobalContext))))) & ((long)(4294967295L));
        //! Include optional animations
        if (!(bindings.Owner==((object)__GlobalContext.Visuelembase.Constants2.NullObject)))
        {
            __retVal=(long)(((long)( __GlobalContext.Visuelembase.VisuFctAddChecksum( bindings.Owner.GetChecksum(GlobalContext), __retVal, GlobalContext )))) & ((long)(4294967295L));
        }
        //! Include optional animations
        if (!(bindings.Footer==((object)__GlobalContext.Visuelembase.Constants2.NullObject)))
        {
            __retVal=(long)(((long)( __GlobalContext.Visuelembase.VisuFctAddChecksum( bindings.Footer.ReadValue(GlobalContext), __retVal, GlobalContext )))) & ((long)(4294967295L));
        }
        //! Include optional animations
        if (!(bindings.Header==((object)__GlobalContext.Visuelembase.Constants2.NullObject)))
        {
            __retVal=(long)(((long)( __GlobalContext.Visuelembase.VisuFctAddChecksum( bindings.Header.ReadValue(GlobalContext), __retVal, GlobalContext )))) & ((long)(4294967295L));
        }
        //! Include optional animations
        if (!(bindings.LeftPart==((object)__GlobalContext.Visuelembase.Constants2.NullObject)))
        {
            __retVal=(long)(((long)( __GlobalContext.Visuelembase.VisuFctAddChecksum( bindings.LeftPart.ReadValue(GlobalContext), __retVal, GlobalContext )))) & ((long)(4294967295L));
        }
        //! Include optional animations
        if (!(bindings.Body==((object)__GlobalContext.Visuelembase.Constants2.NullObject)))
        {
            __retVal=(long)(((long)( __GlobalContext.Visuelembase.VisuFctAddChecksum( bindings.Body.ReadValue(GlobalContext), __retVal, GlobalContext )))) & ((long)(4294967295L));
        }
        //! Include optional animations
        if (!(animator==((object)__GlobalContext.Visuelembase.Constants2.NullObject)))
        {
            __retVal=(long)(((long)( __GlobalContext.Visuelembase.VisuFctAddChecksum( animator.GetChecksum(GlobalContext), __retVal, GlobalContext )))) & ((long)(4294967295L));
        }
        //! return error/valid state in check bit sum
        __retVal=(long)(((long)( __GlobalContext.Visuelembase.VisuFctAddChecksum( __retVal, errorCode, GlobalContext ))));
        return __retVal;}

    /// <summary>
    /// Clearing StaticStateSet keeps GetUpdateRects on its checking path; returns false.
    /// </summary>
    public override bool SetStaticState(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)    {
        bool __retVal=((bool)(false));
        StaticStateSet = false;
        return __retVal;}

    //!
    public override bool PaintContent(long flags, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
        // Draws the frame whenever Toggle.IsEnabled is clear, and the plots only while the runtime
        // is running and dataSeries has a point array; always returns false.
        __GlobalContext __GlobalContext=(__GlobalContext) GlobalContext;
        bool __retVal=((bool)(false));
        //! Integral elements of visualization
        PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget renderTarget = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget)(null));
        PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElement renderer = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElement)(null));
        PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots clipSlots = new  PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
        //! static classes
        PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook look = new  PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook(GlobalContext);
        // look starts at Version 1 and ValueB 0, but both are overwritten from cursor before the
        // frame is drawn.
        look.Version=((short)(1));
        look.ValueB =  ((((long)(0))))    & ((long)(4294967295L)) ;
        PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme colors = new  PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(GlobalContext);
        PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle clipRect = new  PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
        PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle thirdRect = new  PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
        PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle frameRect = new  PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
        PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle mainRect = new  PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
        PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle secondRect = new  PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
        //! elements of visu adjust
        PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots bounds = new  PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
        //! 
        if (!(Toggle.IsEnabled))
        {
            //! instance and body
            renderTarget=(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget)  ((Data.PaintBuffer));
            // ChartMath serves as the renderer for every drawing call here and in the helper
            // methods.
            renderer=Data.GlobalData.ChartMath;
            //! calculate body frame (including frame clip) rectangle
            ComputeClipRect(Position, clipSlots, GlobalContext);
            clipRect=(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)  ((__GlobalContext.Visuelembase.RegionToRect(Data.GlobalData.ChartMath.GetRegionOffset(clipSlots, GlobalContext), GlobalContext)));
            // A deep copy, so the inflate and deflate below leave the element's own Bounds
            // untouched for BuildHitRect and HandleInput.
            bounds=(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)Bounds.__getDeepCopy(GlobalContext);
            //! 
            //! Draw
            //! 
            colors.PrimaryColor =  ((((long)(lineColor))))    & ((long)(4294967295L)) ;
            colors.SecondaryColor =  ((((long)(labelColor))))    & ((long)(4294967295L)) ;
            // cursor.IsEnabled gives ValueA 1 or 0 for the frame look.
            if (cursor.IsEnabled)
            {
                look.ValueA =  ((((long)(1))))    & ((long)(4294967295L)) ;
            }
else
            {
                look.ValueA =  ((((long)(0))))    & ((long)(4294967295L)) ;
            }
            //! 
            //! fill style
            look.Version=((short)(cursor.Mode));
            look.ValueB =  ((((long)(cursor.Level))))    & ((long)(4294967295L)) ;
            // The region goes through InflateRegion by cursor.Mode, as copied into look.Version,
            // and through DeflateRegion by 1 on each side before DrawElementFrame draws it.
            __GlobalContext.Visuelembase.InflateRegion( bounds, look.Version, GlobalContext); 
            __GlobalContext.Visuelembase.DeflateRegion( bounds, ((short)(1)), ((short)(1)), ((short)(1)), ((short)(1)), GlobalContext); 
            renderer.DrawElementFrame( bounds, ((short)(0)), look, colors, Data, renderTarget, GlobalContext);
            //! 
            //! draw the curves only when data is present
            if ((__GlobalContext.Visuelembase.Commands.IsRunning) && (!(dataSeries==((object)__GlobalContext.Visuelembase.Constants2.NullObject))))
            {
                // Without a point array only the frame is painted; every curve helper below
                // indexes Points directly.
                if (!(dataSeries.Points==((object)__GlobalContext.Visuelembase.Constants2.NullObject)))
                {
                    // Items[0] and Items[2] of the adjusted region become the frame rectangle's
                    // corners, deep-copied so that later edits of frameRect leave bounds intact.
                    frameRect.TopLeft=(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)  ((bounds.Items[(int)(0)].__getDeepCopy(GlobalContext)));
                    frameRect.BottomRight=(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)  ((bounds.Items[(int)(2)].__getDeepCopy(GlobalContext)));
                    renderer.ReadElementValue( frameRect, renderTarget, GlobalContext);
                    //! lay out the three curve areas
                    if (!(isDragging))
                    {
                        // Plot areas are laid out only while no drag is active, so during a drag
                        // the mappers keep the pixel bounds from the last paint before it, and
                        // pointer positions keep mapping to the same values.
                        mainRect=(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)  ((frameRect.__getDeepCopy(GlobalContext)));
                        if (IsMainCurveEnabled(GlobalContext))
                        {
                            // The left inset for Y labels depends on IsMainCurveEnabled for all
                            // three areas, so the three plots share one left edge.
                            mainRect.TopLeft.X=((short)(((int)(mainRect.TopLeft.X)) + ((int)(tickWidth))));
                        }
                        // Example with frame (0,0)-(500,400), tickWidth 85, tickHeight 25 and the
                        // main plot on: left 0+85=85, top 0+12=12, right 500-85=415, bottom
                        // 400-25=375.
                        mainRect.TopLeft.Y=((short)(((int)(mainRect.TopLeft.Y)) + ((int)(((int)(((int)(tickHeight)) / ((int)(2))))))));
                        mainRect.BottomRight.X=((short)(((int)(mainRect.BottomRight.X)) - ((int)(tickWidth))));
                        mainRect.BottomRight.Y=((short)(((int)(mainRect.BottomRight.Y)) - ((int)(tickHeight))));
                        mainCurve.LoadPixelBounds( mainRect, GlobalContext);
                        // ClearPendingState has an empty body, so this call changes nothing.
                        ClearPendingState(GlobalContext);
                        secondRect=(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)  ((frameRect.__getDeepCopy(GlobalContext)));
                        if (IsMainCurveEnabled(GlobalContext))
                        {
                            secondRect.TopLeft.X=((short)(((int)(secondRect.TopLeft.X)) + ((int)(tickWidth))));
                        }
                        // Same frame: top 0+75/2=37, bottom 400-100/2=350, left 85, right 415.
                        secondRect.TopLeft.Y=((short)(((int)(secondRect.TopLeft.Y)) + ((int)(((int)(((int)(tickHeight)) * ((int)(3)))) / ((int)(2))))));
                        secondRect.BottomRight.X=((short)(((int)(secondRect.BottomRight.X)) - ((int)(tickWidth))));
                        secondRect.BottomRight.Y=((short)(((int)(secondRect.BottomRight.Y)) - ((int)(((int)(((int)(tickHeight)) * ((int)(4)))) / ((int)(2))))));
                        secondCurve.LoadPixelBounds( secondRect, GlobalContext); 
                        //!
                        thirdRect=(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)  ((frameRect.__getDeepCopy(GlobalContext)));
                        if (IsMainCurveEnabled(GlobalContext))
                        {
                            thirdRect.TopLeft.X=((short)(((int)(thirdRect.TopLeft.X)) + ((int)(tickWidth))));
                        }
                        // Same frame: top 0+125/2=62, bottom 400-150/2=325, so top and bottom move
                        // 25 pixels further in with each area.
                        thirdRect.TopLeft.Y=((short)(((int)(thirdRect.TopLeft.Y)) + ((int)(((int)(((int)(tickHeight)) * ((int)(5)))) / ((int)(2))))));
                        thirdRect.BottomRight.X=((short)(((int)(thirdRect.BottomRight.X)) - ((int)(tickWidth))));
                        thirdRect.BottomRight.Y=((short)(((int)(thirdRect.BottomRight.Y)) - ((int)(((int)(((int)(tickHeight)) * ((int)(6)))) / ((int)(2))))));
                        thirdCurve.LoadPixelBounds( thirdRect, GlobalContext); 
                    }
                    //! axis labels of the main curve
                    if (IsMainCurveEnabled(GlobalContext))
                    {
                        // Y label band left of the main area. With frame (0,0)-(500,400): right
                        // edge 0+85-10=75, bottom 400-12=388, top and left as the frame.
                        mainRect=(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)  ((frameRect.__getDeepCopy(GlobalContext)));
                        mainRect.BottomRight.X=((short)(((int)(((int)(mainRect.TopLeft.X)) + ((int)(tickWidth)))) - ((int)(((int)(10))))));
                        mainRect.BottomRight.Y=((short)(((int)(mainRect.BottomRight.Y)) - ((int)(((int)(((int)(tickHeight)) / ((int)(2))))))));
                        DrawYAxisLabels(mainRect, GlobalContext);
                        mainRect=(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)  ((frameRect.__getDeepCopy(GlobalContext)));
                        // X label band below the main area: left 85, top 400-25=375, right 415,
                        // bottom 400.
                        mainRect.TopLeft.X=((short)(((int)(mainRect.TopLeft.X)) + ((int)(tickWidth))));
                        mainRect.TopLeft.Y=((short)(((int)(mainRect.BottomRight.Y)) - ((int)(tickHeight))));
                        mainRect.BottomRight.X=((short)(((int)(mainRect.BottomRight.X)) - ((int)(tickWidth))));
                        DrawXAxisLabels(mainRect, GlobalContext);
                    }
                    //! tick labels of the second curve
                    if (IsSecondCurveEnabled(GlobalContext))
                    {
                        secondRect=(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)  ((frameRect.__getDeepCopy(GlobalContext)));
                        // Tick band right of the Width area: left 500-85+10=425, top 0+25=25,
                        // bottom 400-37=363, right as the frame.
                        secondRect.TopLeft.X=((short)(((int)(((int)(secondRect.BottomRight.X)) - ((int)(tickWidth)))) + ((int)(((int)(10))))));
                        secondRect.TopLeft.Y=((short)(((int)(secondRect.TopLeft.Y)) + ((int)(tickHeight))));
                        secondRect.BottomRight.Y=((short)(((int)(secondRect.BottomRight.Y)) - ((int)(((int)(((int)(tickHeight)) * ((int)(3)))) / ((int)(2))))));
                        DrawTickLabel(secondRect,  secondCurve.GetStartY(GlobalContext), secondCurve.GetEndY(GlobalContext), GlobalContext);
                    }
                    //! tick labels of the third curve
                    if (IsThirdCurveEnabled(GlobalContext))
                    {
                        thirdRect=(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)  ((frameRect.__getDeepCopy(GlobalContext)));
                        // Tick band for the Height area: left 425, top 0+50=50, bottom 400-62=338.
                        thirdRect.TopLeft.X=((short)(((int)(((int)(thirdRect.BottomRight.X)) - ((int)(tickWidth)))) + ((int)(((int)(10))))));
                        thirdRect.TopLeft.Y=((short)(((int)(thirdRect.TopLeft.Y)) + ((int)(((int)(((int)(tickHeight)) * ((int)(2))))))));
                        thirdRect.BottomRight.Y=((short)(((int)(thirdRect.BottomRight.Y)) - ((int)(((int)(((int)(tickHeight)) * ((int)(5)))) / ((int)(2))))));
                        DrawTickLabel(thirdRect,  thirdCurve.GetStartY(GlobalContext), thirdCurve.GetEndY(GlobalContext), GlobalContext);
                    }
                    // Axes and grid are drawn before the curves, so the curves paint over them.
                    DrawAxes(GlobalContext);
                    DrawCurves(GlobalContext);
                    // Passes frameRect and the render target to SaveElementBounds after all
                    // drawing for the element is done.
                    Data.GlobalData.ChartMath.SaveElementBounds(frameRect, renderTarget, GlobalContext);
                }
            }
        }
        return __retVal;}

    //! 
    public override bool ComputeVisibility(long flags, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
        bool __retVal=((bool)(false));
        //! core
        __retVal=((bool)(base.ComputeVisibility(flags, GlobalContext)));
        return __retVal;}

    /// <summary>
    /// Draws a marker and a small cross at each point of dataSeries on plot curveIndex. While a
    /// drag on this plot is active, the marker of the bound selected point pulses between
    /// half-sizes 3 and 13 pixels.
    /// </summary>
    public virtual void DrawCurveMarkers(short curveIndex, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme markerColors, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)    {
        // Works on a deep copy of markerColors, so the scheme that DrawCurves keeps reusing is not
        // changed here.
        markerColors = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)(markerColors.__getDeepCopy( GlobalContext));
		//! visu specific objects
		PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget renderTarget = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget)(null));
		PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElement renderer = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElement)(null));
		//! static classes
		PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook look= new  PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook(GlobalContext);
		look.ValueB =  ((((long)(0))))    & ((long)(4294967295L)) ;
		PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme lineColors =  new  PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(GlobalContext);
		PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme selectedColors =  new  PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(GlobalContext);
		//! drawing objects
		PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots markerSlots = new  PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
		//! external arrays
		PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint[] linePoints = null;
		PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList line = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList( GlobalContext);
		//! local variables
		CoordinateMapper mapper = null;
		short markerSize = 0;
		//! arrays
		{
		// Four points are allocated, but line.Count is 2, so each DrawPolygon call uses only the
		// first two.
		int t1=(int)4;
	    linePoints = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_0(new int[]{t1},GlobalContext);
	    }
	    {
	    int __ii=0;

		while(__ii<((int)(4)))	    {
		    linePoints[(int)(__ii)]=new  PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
		    __ii=__ii+1;
		}
		}
		line.Points = linePoints;
		//! 
		//! Draw
		//! 
		//! instances and body
		renderTarget=(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget)  ((Data.PaintBuffer));
		renderer=Data.GlobalData.ChartMath;
		//! Draw lines
		look.Version=((short)(2));
		lineColors.PrimaryColor = ((long)(labelColor)) & ((long)(4294967295L));
		// Selected markers use this fixed color for both fill and outline; all other markers use
		// markerColors, the curve's own colors.
		selectedColors.PrimaryColor = ((long)(4294901760L)) & ((long)(4294967295L));
		selectedColors.SecondaryColor = ((long)(selectedColors.PrimaryColor)) & ((long)(4294967295L));
		line.Count =  ((((short)(2))))   ;
		// Only 0, 1 and 2 pick a mapper; DrawCurves calls this method with exactly those values.
		if(curveIndex  ==  ((short)(0)))		{
			mapper = mainCurve;
		}
		else if(curveIndex  ==  ((short)(1)))		{
			mapper = secondCurve;
		}
		else if(curveIndex  ==  ((short)(2)))		{
			mapper = thirdCurve;
		}
		else		{
		}
		// Advances once per call and wraps at 20, so the pulse completes one cycle every 20 calls;
		// for example, 19 becomes 0.
		blinkPhase = (sbyte)(((int)(((int)(blinkPhase)) + ((int)(((int)(1)))))) % ((int)(((int)(20)))));
		{
		short t1=(short)0;
		// The loop runs from 0 to PointCount - 1; with PointCount 0 the bound is -1 and nothing is
		// drawn.
		short t2=(short)(((int)(dataSeries.PointCount)) - ((int)(((int)(1)))));
		short t3=(short)1;

		for( short pointIndex = t1; pointIndex <= t2; pointIndex =(short) ( pointIndex + t3)){
			// The Y value per plot matches DrawCurves: PosY, Width or Height, always over PosX.
			if(curveIndex  ==  ((short)(0)))			{
				mapper.CursorY = dataSeries.Points[(int)(pointIndex)].PosY;
			}
			else if(curveIndex  ==  ((short)(1)))			{
				mapper.CursorY = dataSeries.Points[(int)(pointIndex)].Width;
			}
			else if(curveIndex  ==  ((short)(2)))			{
				mapper.CursorY = dataSeries.Points[(int)(pointIndex)].Height;
			}
			else			{
			}
			mapper.CursorX = dataSeries.Points[(int)(pointIndex)].PosX;
			mapper.UpdatePixelPosition(GlobalContext);
			//! mark selected point
			if ( (((int)(activeCurveIndex))  ==  ((int)(curveIndex)))&&(isDragging)&&( (((int)(pointIndex))  ==  ( bindings.Owner.GetValue(GlobalContext)))))
			{
				// Pulsing half-size: blinkPhase 0 gives 8+(0-5)=3, 9 gives 12, 10 gives
				// 8+(15-10)=13 and 19 gives 4, so the marker grows for ten calls and then shrinks.
				if((((int)((int)(blinkPhase))) < ((int)(((short)(10))))))
				{
					markerSize = (short)(((int)(((short)(8)))) + ((int)(((int)(((int)(blinkPhase)) - ((int)(((short)(5)))))))));
				}else{
					markerSize = (short)(((int)(((short)(8)))) + ((int)(((int)(((int)(((short)(15)))) - ((int)(blinkPhase)))))));
				}

			}
else
			{
				// Every other marker has half-size 3.
				markerSize = (short)(((short)(3)));
			}
			// Square corners around the point; for example, pixel (100,50) with size 3 gives
			// (97,47), (103,47), (103,53) and (97,53).
			markerSlots.Items[(int)(((short)(0)))].X = ((short)(((int)(mapper.PixelX)) - ((int)(markerSize))));
			markerSlots.Items[(int)(((short)(0)))].Y = ((short)(((int)(mapper.PixelY)) - ((int)(markerSize))));
			markerSlots.Items[(int)(((short)(1)))].X = ((short)(((int)(mapper.PixelX)) + ((int)(markerSize))));
			markerSlots.Items[(int)(((short)(1)))].Y = ((short)(((int)(mapper.PixelY)) - ((int)(markerSize))));
			markerSlots.Items[(int)(((short)(2)))].X = ((short)(((int)(mapper.PixelX)) + ((int)(markerSize))));
			markerSlots.Items[(int)(((short)(2)))].Y = ((short)(((int)(mapper.PixelY)) + ((int)(markerSize))));
			markerSlots.Items[(int)(((short)(3)))].X = ((short)(((int)(mapper.PixelX)) - ((int)(markerSize))));
			markerSlots.Items[(int)(((short)(3)))].Y = ((short)(((int)(mapper.PixelY)) + ((int)(markerSize))));
			// The selected color depends only on the point index matching Owner, not on curveIndex
			// or isDragging, so that index is highlighted on every plot even when it is not
			// pulsing.
			renderer.RenderPath( markerSlots,  ((short)(0)),  ((short)(360)),  ((short)(1)), look,  ( (((int)(pointIndex))  ==  ( bindings.Owner.GetValue(GlobalContext))))   ? selectedColors : markerColors, Data, renderTarget, GlobalContext);
			//! draw x-axis
			line.Points[(int)(0)].X = ((short)(((int)(mapper.PixelX)) - ((int)(markerSize))));
			line.Points[(int)(0)].Y = mapper.PixelY;
			line.Points[(int)(1)].X = ((short)(((int)(mapper.PixelX)) + ((int)(markerSize))));
			line.Points[(int)(1)].Y = mapper.PixelY;
			// A horizontal stroke 2 * markerSize long through the point, in labelColor.
			renderer.DrawPolygon( line, ((short)(1)), look, lineColors, Data, renderTarget, GlobalContext);
			//! draw y-axis
			line.Points[(int)(0)].X = mapper.PixelX;
			line.Points[(int)(0)].Y = ((short)(((int)(mapper.PixelY)) - ((int)(markerSize))));
			line.Points[(int)(1)].X = mapper.PixelX;
			line.Points[(int)(1)].Y = ((short)(((int)(mapper.PixelY)) + ((int)(markerSize))));
			// A vertical stroke of the same length, completing the cross.
			renderer.DrawPolygon( line, ((short)(1)), look, lineColors, Data, renderTarget, GlobalContext);
		}
		}
	}

    /// <summary>
    /// Header switches the PosY plot, and with no Header binding the plot is always on. Besides the
    /// drawing, PaintContent uses this to decide whether all three plot areas leave tickWidth free
    /// on the left.
    /// </summary>
    public virtual bool IsMainCurveEnabled(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
        __GlobalContext __GlobalContext=(__GlobalContext) GlobalContext;
        bool enabled = false;
        if (!(bindings.Header==((object)__GlobalContext.Visuelembase.Constants2.NullObject)))
        {
            enabled = bindings.Header.GetValue(GlobalContext);
        }
        else
        {
            enabled = true;
        }
        return enabled;
    }

    /// <summary>
    /// Returns false without using any of its arguments.
    /// </summary>
    public virtual bool ProcessText(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementState state, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme colors, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook look, short flags, short index, long textId, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
        bool __retVal=((bool)(false));
        return __retVal;
    }

    /// <summary>
    /// Turns pointer input into edits of dataSeries while isDragging is set, and ends the drag on
    /// mouse-up or when the pointer leaves the active plot. Returns true when the event was taken
    /// as part of a drag.
    /// </summary>
    public override bool HandleInput(PELTELOR.ElreVia.VisuGenerated.IVisuStructEvent visuEvent, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
        __GlobalContext __GlobalContext=(__GlobalContext) GlobalContext;
        // The cast through object requires the event to be a VisuEvent; any other type throws
        // InvalidCastException.
        PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent inputEvent = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)(object)visuEvent;
        bool handled = false;
        PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots slots = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
        PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint point = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
        double tolerance = 0d;
        bool leftArea = false;
        bool notified = false;
        // The single & evaluates all three tests; input needs an event, a series and isVisible
        // set.
        if (!((object)inputEvent == (object)__GlobalContext.Visuelembase.Constants2.NullObject) & !((object)dataSeries == (object)__GlobalContext.Visuelembase.Constants2.NullObject) & isVisible)
        {
            if (!(dataSeries.Points == __GlobalContext.Visuelembase.Constants2.NullObject))
            {
                if (isDragging & !(dataSeries.Points == __GlobalContext.Visuelembase.Constants2.NullObject))
                {
                    // After an input, further drag moves are ignored for 500 ms. This is measured
                    // against lastInputTime using Environment.TickCount, taken as 32 bits without
                    // sign, so the count keeps counting after it turns negative at about 24.9 days.
                    if (((System.Environment.TickCount - lastInputTime) & 4294967295L) > 500L)
                    {
                        // Moves within 500 ms of lastInputTime are dropped, but the event still
                        // counts as handled below.
                        point = __GlobalContext.Visuelembase.GetEventPoint(inputEvent, GlobalContext);
                        if (activeCurveIndex == 0)
                        {
                            point = Data.GlobalData.ChartMath.ResolveVisuHandle(point, GlobalContext);
                            // leftArea becomes true when the resolved point lies outside
                            // mainCurve's area, which ends the drag at the release check below.
                            leftArea = !mainCurve.ContainsPoint(point.X, point.Y, GlobalContext);
                            // PosX is clamped between its neighbours, and only for interior
                            // points. For example, neighbours at 10 and 30 with ValueX 35 give
                            // Min(30, Max(10, 35)) = 30, while index 0 and the last index keep
                            // their PosX.
                            if (selectedPointIndex > 0 & selectedPointIndex < dataSeries.PointCount - 1)
                            {
                                dataSeries.Points[(int)selectedPointIndex].PosX = System.Math.Min(dataSeries.Points[selectedPointIndex + 1].PosX, System.Math.Max(dataSeries.Points[selectedPointIndex - 1].PosX, mainCurve.ValueX));
                            }
                            // PosY takes mainCurve.ValueY as it stands after ContainsPoint, for
                            // every index including the ends.
                            dataSeries.Points[(int)selectedPointIndex].PosY = mainCurve.ValueY;
                        }
                        else if (activeCurveIndex == 1)
                        {
                            point = Data.GlobalData.ChartMath.ResolveVisuHandle(point, GlobalContext);
                            // Here the result of ContainsPoint is not used; the area test below
                            // checks value limits with a Y margin instead.
                            secondCurve.ContainsPoint(point.X, point.Y, GlobalContext);
                            // The Y margin is one twentieth of the Y range, at least 1/20. For
                            // example, StartY -50 and EndY 150 give 200/20 = 10, so ValueY up to
                            // 160 stays inside; X has no margin.
                            tolerance = System.Math.Max(1d, secondCurve.GetEndY(GlobalContext) - secondCurve.GetStartY(GlobalContext)) / 20d;
                            leftArea = secondCurve.ValueX < secondCurve.GetStartX(GlobalContext) | secondCurve.ValueX > secondCurve.GetEndX(GlobalContext) | secondCurve.ValueY < secondCurve.GetStartY(GlobalContext) - tolerance | secondCurve.ValueY > secondCurve.GetEndY(GlobalContext) + tolerance;
                            // Only Width changes on this plot; PosX stays fixed.
                            dataSeries.Points[(int)selectedPointIndex].Width = secondCurve.ValueY;
                        }
                        else if (activeCurveIndex == 2)
                        {
                            point = Data.GlobalData.ChartMath.ResolveVisuHandle(point, GlobalContext);
                            thirdCurve.ContainsPoint(point.X, point.Y, GlobalContext);
                            tolerance = System.Math.Max(1d, thirdCurve.GetEndY(GlobalContext) - thirdCurve.GetStartY(GlobalContext)) / 20d;
                            leftArea = thirdCurve.ValueX < thirdCurve.GetStartX(GlobalContext) | thirdCurve.ValueX > thirdCurve.GetEndX(GlobalContext) | thirdCurve.ValueY < thirdCurve.GetStartY(GlobalContext) - tolerance | thirdCurve.ValueY > thirdCurve.GetEndY(GlobalContext) + tolerance;
                            // Only Height changes on this plot; PosX stays fixed.
                            dataSeries.Points[(int)selectedPointIndex].Height = thirdCurve.ValueY;
                        }
                    }
                    // Set even when the move was dropped inside the 500 ms window, so the event is
                    // still consumed.
                    handled = true;
                    // notified ensures EndInputHandling receives true at most once per event;
                    // later calls in this method pass false.
                    __GlobalContext.Visuelembase.EndInputHandling(handled & !notified, inputEvent, Data, this, GlobalContext);
                    notified = true;
                }
                else
                {
                    // Outside a drag, only a mouse-down is looked at.
                    if (inputEvent.Source == __GlobalContext.Cmpvisuhandler.EventKind.MouseDown)
                    {
                        point = __GlobalContext.Visuelembase.GetEventPoint(inputEvent, GlobalContext);
                        point = Data.GlobalData.ChartMath.ResolveVisuHandle(point, GlobalContext);
                        slots = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)Bounds.__getDeepCopy(GlobalContext);
                        __GlobalContext.Visuelembase.IsPointInRegion(point, slots, GlobalContext);
                        // handled is still false here, so EndInputHandling receives false, and
                        // HandleInput returns false for a mouse-down.
                        __GlobalContext.Visuelembase.EndInputHandling(handled & !notified, inputEvent, Data, this, GlobalContext);
                        notified = true;
                    }
                }
                // & binds tighter than |, so this reads as (mouse-up and dragging) or leftArea;
                // leaving the plot ends a drag with no button change.
                if (inputEvent.Source == __GlobalContext.Cmpvisuhandler.EventKind.MouseUp & isDragging | leftArea)
                {
                    // The series Timestamp is cleared when the drag ends.
                    dataSeries.Timestamp = 0L;
                    isDragging = false;
                    handled = true;
                    // Same 500 ms rule, computed on 32 bits. Across the wrap, TickCount
                    // -2147483000 and lastInputTime 2147483000 differ by -4294966000, which masks
                    // to 1296, over 500.
                    if (((System.Environment.TickCount - lastInputTime) & 4294967295L) > 500L)
                    {
                        // Signals the bound variable that a drag finished; this needs
                        // refreshSignal.Target to exist.
                        refreshSignal.Target.SetValue(true, GlobalContext);
                    }
                    // Both triggers of this branch require the drag branch above to have run, so
                    // notified is already true and this call passes false.
                    __GlobalContext.Visuelembase.EndInputHandling(handled & !notified, inputEvent, Data, this, GlobalContext);
                    notified = true;
                }
            }
        }
        // True only when the drag branch or the release branch ran.
        return handled;
    }

    /// <summary>
    /// Hands the client data to the base class after casting it to ClientData2; always returns
    /// false.
    /// </summary>
    public override bool SetClientData(PELTELOR.ElreVia.VisuGenerated.IVisuStructClientData clientData, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
        bool __retVal = false;
        base.SetClientData((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2)(object)clientData, GlobalContext);
        return __retVal;
    }

    /// <summary>
    /// Returns LevelOne unless the element is hit under the given mode and ShouldRedraw holds. In
    /// that case it registers itself through SetFocusedElement and returns that result, masked to
    /// 32 bits.
    /// </summary>
    public virtual long ComputeHitMask(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 clientData, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementState oldState, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementState newState, long mode, long flags, short[] ids, PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC element, short first, short id, short index, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
        __GlobalContext __GlobalContext=(__GlobalContext) GlobalContext;
        long result = __GlobalContext.Visuelembase.Constants.LevelOne & 4294967295L;
        bool hit = false;
        if (mode == __GlobalContext.Visuelembase.Constants.StatusNine)
        {
            // In StatusNine mode the hit test is an id match at ids[index], with visibility
            // checked only at the end.
            if (ids[(int)index] == id)
            {
                hit = true;
            }
        }
        else if (mode == __GlobalContext.Visuelembase.Constants.StatusSixteen)
        {
            // In StatusSixteen mode the element is hit only when element is the same object as
            // Owner.
            if ((object)element == (object)Owner)
            {
                if (ShouldRedraw(GlobalContext))
                {
                    hit = true;
                }
            }
        }
        else
        {
            // In every other mode, any difference between oldState and newState counts as a hit.
            if (!__GlobalContext.Visuelembase.StatesEqual(oldState, newState, first, id, index, GlobalContext))
            {
                if (ShouldRedraw(GlobalContext))
                {
                    hit = true;
                }
            }
        }
        // ShouldRedraw is required again here, so a hit on a hidden or disabled element still
        // returns LevelOne.
        if (ShouldRedraw(GlobalContext) & hit)
        {
            // GetSurroundingRect's result is cast through object to VisuRectangle before being
            // passed on.
            result = __GlobalContext.Visuelembase.SetFocusedElement(Data, newState, (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)(object)GetSurroundingRect(GlobalContext), first, id, index, this, GlobalContext) & 4294967295L;
        }
        return result;
    }

    /// <summary>
    /// Samples each plot at evenly spaced PosX values across the series, evaluating the fifth-order
    /// polynomial of the segment that contains each value. It then draws the Height, Width and PosY
    /// polylines in that order, so PosY ends on top. Needs at least two points, since Points[1] is
    /// read before sampling.
    /// </summary>
    public virtual void DrawCurves(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
        __GlobalContext __GlobalContext=(__GlobalContext) GlobalContext;
        PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget renderTarget = null;
        PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElement renderer = null;
        PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook look = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook(GlobalContext);
        look.ValueB = 0L;
        PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme colors = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(GlobalContext);
        // The PointList wrappers hold the same arrays as the fields, so the values written below
        // are what DrawPolygon draws.
        PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList curve1 = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList(GlobalContext);
        curve1.Points = curve1Points;
        PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList curve2 = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList(GlobalContext);
        curve2.Points = curve2Points;
        PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList curve3 = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList(GlobalContext);
        curve3.Points = curve3Points;
        double startX = 0d;
        double endX = 0d;
        double span = 0d;
        double v0 = 0d;
        double v1 = 0d;
        double a0 = 0d;
        double a1 = 0d;
        double c5 = 0d;
        double c4 = 0d;
        double c3 = 0d;
        double c2 = 0d;
        double c1 = 0d;
        double c0 = 0d;
        double tau = 0d;
        double position = 0d;
        double velocity = 0d;
        double acceleration = 0d;
        short index = 0;
        short segment = 0;
        PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemcamdisplayer.Bounds left = null;
        PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemcamdisplayer.Bounds right = null;
        //! first point of every curve
        mainCurve.CursorX = dataSeries.Points[0].PosX;
        mainCurve.CursorY = dataSeries.Points[0].PosY;
        mainCurve.UpdatePixelPosition(GlobalContext);
        curve1Points[0].X = mainCurve.PixelX;
        curve1Points[0].Y = mainCurve.PixelY;
        secondCurve.CursorX = dataSeries.Points[0].PosX;
        secondCurve.CursorY = dataSeries.Points[0].Width;
        secondCurve.UpdatePixelPosition(GlobalContext);
        curve2Points[0].X = secondCurve.PixelX;
        curve2Points[0].Y = secondCurve.PixelY;
        thirdCurve.CursorX = dataSeries.Points[0].PosX;
        thirdCurve.CursorY = dataSeries.Points[0].Height;
        thirdCurve.UpdatePixelPosition(GlobalContext);
        curve3Points[0].X = thirdCurve.PixelX;
        curve3Points[0].Y = thirdCurve.PixelY;
        // left and right bracket the current segment and only move forward, because the sample
        // PosX only grows.
        left = dataSeries.Points[0];
        index = 1;
        right = dataSeries.Points[(int)index];
        segment = 0;
        startX = dataSeries.Points[0].PosX;
        // The sampled range runs from the first point's PosX to the last point's PosX.
        endX = dataSeries.Points[dataSeries.PointCount - 1].PosX;
        //! sample the fifth-order polynomial of each segment
        for (index = 1; !(index > __GlobalContext.Visuelemcamdisplayer.VisuCamDisplayerFrame.Scale - 1); index++)
        {
            // Samples are evenly spaced; for example, startX 0, endX 360 and Scale 101 put index
            // 50 at 50 * 360 / 100 = 180.
            mainCurve.CursorX = startX + index * (endX - startX) / (__GlobalContext.Visuelemcamdisplayer.VisuCamDisplayerFrame.Scale - 1);
            secondCurve.CursorX = mainCurve.CursorX;
            thirdCurve.CursorX = mainCurve.CursorX;
            // Advances to the segment whose right end reaches the sample, but never past the last
            // segment, index PointCount - 2.
            while (right.PosX < mainCurve.CursorX & segment < dataSeries.PointCount - 2)
            {
                segment++;
                left = right;
                right = dataSeries.Points[segment + 1];
            }
            span = right.PosX - left.PosX;
            // A span below 1e-06 ends the loop, which also keeps the divisions by span below away
            // from a near-zero width.
            if (span < 1e-06)
            {
                break;
            }
            // Slopes and second derivatives are scaled into the segment's unit parameter: v =
            // Width * span and a = Height * span^2.
            v0 = left.Width * span;
            v1 = right.Width * span;
            a0 = left.Height * System.Math.Pow(span, 2d);
            a1 = right.Height * System.Math.Pow(span, 2d);
            // c0, c1 and c2 fix position, first derivative and second derivative at tau 0.
            c0 = left.PosY;
            c1 = v0;
            c2 = a0 / 2d;
            // c3, c4 and c5 make the polynomial meet right.PosY, v1 and a1 at tau 1, giving a
            // quintic that matches position, slope and curvature at both ends.
            c5 = (0d - a0) / 2d + a1 / 2d - 3d * v0 - 3d * v1 - 6d * left.PosY + 6d * right.PosY;
            c4 = 1.5 * a0 - a1 + 8d * v0 + 7d * v1 + 15d * left.PosY - 15d * right.PosY;
            c3 = -1.5 * a0 + a1 / 2d - 6d * v0 - 4d * v1 - 10d * left.PosY + 10d * right.PosY;
            // tau runs from 0 to 1 across the segment.
            tau = (mainCurve.CursorX - left.PosX) / span;
            // Horner form of c0 + c1 tau + ... + c5 tau^5. For example, left (0,0) and right (2,1)
            // with zero Width and Height give span 2, c3 10, c4 -15, c5 6 and the rest 0; at tau
            // 0.5 the position is 0.5.
            position = ((((c5 * tau + c4) * tau + c3) * tau + c2) * tau + c1) * tau + c0;
            // The derivative in tau divided by span gives the slope over PosX; in the example
            // above it is 1.875 / 2 = 0.9375 at tau 0.5.
            velocity = ((((5d * c5 * tau + 4d * c4) * tau + 3d * c3) * tau + 2d * c2) * tau + c1) / span;
            // The second derivative in tau divided by span squared; in the example it is 0 at tau
            // 0.5.
            acceleration = 1d / span * ((((10d * c5 * tau + 6d * c4) * tau + 3d * c3) * tau + c2) * 2d / span);
            mainCurve.CursorY = position;
            mainCurve.UpdatePixelPosition(GlobalContext);
            secondCurve.CursorY = velocity;
            secondCurve.UpdatePixelPosition(GlobalContext);
            thirdCurve.CursorY = acceleration;
            thirdCurve.UpdatePixelPosition(GlobalContext);
            curve1Points[(int)index].X = mainCurve.PixelX;
            curve1Points[(int)index].Y = mainCurve.PixelY;
            curve2Points[(int)index].X = secondCurve.PixelX;
            curve2Points[(int)index].Y = secondCurve.PixelY;
            curve3Points[(int)index].X = thirdCurve.PixelX;
            curve3Points[(int)index].Y = thirdCurve.PixelY;
        }
        // Every polyline is drawn with Scale points, entries 0 to Scale - 1.
        curve1.Count = __GlobalContext.Visuelemcamdisplayer.VisuCamDisplayerFrame.Scale;
        curve2.Count = __GlobalContext.Visuelemcamdisplayer.VisuCamDisplayerFrame.Scale;
        curve3.Count = __GlobalContext.Visuelemcamdisplayer.VisuCamDisplayerFrame.Scale;
        renderTarget = Data.PaintBuffer;
        renderer = Data.GlobalData.ChartMath;
        // scale.LineWidth sets the line look for all three curves.
        look.Version = scale.LineWidth;
        colors.PrimaryColor = scale.GridColor & 4294967295L;
        colors.SecondaryColor = scale.GridColor & 4294967295L;
        // The Height plot is drawn first in GridColor, then its markers with the same colors.
        if (IsThirdCurveEnabled(GlobalContext))
        {
            renderer.DrawPolygon(curve3, 1, look, colors, Data, renderTarget, GlobalContext);
            DrawCurveMarkers(2, colors, GlobalContext);
        }
        colors.PrimaryColor = scale.FrameColor & 4294967295L;
        colors.SecondaryColor = scale.FrameColor & 4294967295L;
        if (IsSecondCurveEnabled(GlobalContext))
        {
            renderer.DrawPolygon(curve2, 1, look, colors, Data, renderTarget, GlobalContext);
            DrawCurveMarkers(1, colors, GlobalContext);
        }
        // Only PrimaryColor changes, so SecondaryColor keeps the FrameColor set for the Width
        // plot.
        colors.PrimaryColor = scale.BackColor & 4294967295L;
        if (IsMainCurveEnabled(GlobalContext))
        {
            renderer.DrawPolygon(curve1, 1, look, colors, Data, renderTarget, GlobalContext);
            // Segment markers come after the PosY line and before the point markers, so point
            // markers end on top.
            if (IsMarkerEnabled(GlobalContext))
            {
                DrawPointMarkers(GlobalContext);
            }
            // The PosY point markers are the last thing drawn, above every curve.
            DrawCurveMarkers(0, colors, GlobalContext);
        }
    }

    /// <summary>
    /// Draws labels for a tick band: one band tickHeight tall at the top, one at the bottom, and a
    /// zero label placed proportionally between them when startValue and endValue have opposite
    /// signs.
    /// </summary>
    public virtual void DrawTickLabel(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle rect, double startValue, double endValue, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
        __GlobalContext __GlobalContext=(__GlobalContext) GlobalContext;
        // Works on a deep copy, so the caller's rectangle is unchanged.
        rect = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)rect.__getDeepCopy(GlobalContext);
        PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle labelRect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
        PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString text = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
        PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget renderTarget = null;
        PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots slots = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
        renderTarget = Data.PaintBuffer;
        //! top label
        labelRect = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)rect.__getDeepCopy(GlobalContext);
        // Top band: tickHeight tall, starting at the rectangle's top.
        labelRect.BottomRight.Y = (short)(labelRect.TopLeft.Y + tickHeight);
        __GlobalContext.Visuelemcamdisplayer.SetRegionFromRect(slots, labelRect, GlobalContext);
        Data.GlobalData.ChartMath.DrawCharText(slots, labelFont, text.value, false, 4L, true, Data, renderTarget, GlobalContext);
        //! bottom label
        labelRect = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)rect.__getDeepCopy(GlobalContext);
        // Bottom band: tickHeight tall, ending at the rectangle's bottom.
        labelRect.TopLeft.Y = (short)(labelRect.BottomRight.Y - tickHeight);
        __GlobalContext.Visuelemcamdisplayer.SetRegionFromRect(slots, labelRect, GlobalContext);
        Data.GlobalData.ChartMath.DrawCharText(slots, labelFont, text.value, false, 4L, true, Data, renderTarget, GlobalContext);
        //! zero label when the range crosses zero
        if (startValue * endValue < 0d)
        {
            labelRect = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)rect.__getDeepCopy(GlobalContext);
            labelRect.TopLeft.Y = (short)(labelRect.TopLeft.Y + tickHeight / 2);
            labelRect.BottomRight.Y = (short)(labelRect.BottomRight.Y - tickHeight / 2);
            // Places the zero label by the fraction endValue / (endValue - startValue). For
            // example, rect Y 25..363, tickHeight 25 and range -100..100 give a shrunk span of
            // 37..351 and an offset of 0.5 * (37 - 351) = -157. The top becomes 37 + 157 - 12 =
            // 182 and the bottom 207, around the midpoint 194.
            labelRect.TopLeft.Y = (short)(labelRect.TopLeft.Y - PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.LREAL_TO_INT(endValue / (endValue - startValue) * (labelRect.TopLeft.Y - labelRect.BottomRight.Y)) - tickHeight / 2);
            labelRect.BottomRight.Y = (short)(labelRect.TopLeft.Y + tickHeight);
            // The label is drawn only when it lies strictly inside the shrunk span; in the
            // example, 37 < 182 and 351 > 207, so it is drawn.
            if (rect.TopLeft.Y + tickHeight / 2 < labelRect.TopLeft.Y & rect.BottomRight.Y - tickHeight / 2 > labelRect.BottomRight.Y)
            {
                text.__MOVE(__GlobalContext.ZeroDecimalText);
                __GlobalContext.Visuelemcamdisplayer.SetRegionFromRect(slots, labelRect, GlobalContext);
                Data.GlobalData.ChartMath.DrawCharText(slots, labelFont, text.value, false, 4L, true, Data, renderTarget, GlobalContext);
            }
        }
    }

    /// <summary>
    /// Reports whether a repaint is needed apart from the counter: a RightPart request, an active
    /// drag, or the first check after a drag ended. Reading RightPart also resets it, so each
    /// request counts once.
    /// </summary>
    public virtual bool ConsumeRefreshFlag(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
        __GlobalContext __GlobalContext=(__GlobalContext) GlobalContext;
        bool changed = false;
        if (!(bindings.RightPart==((object)__GlobalContext.Visuelembase.Constants2.NullObject)))
        {
            changed |= bindings.RightPart.GetValue(GlobalContext);
            bindings.RightPart.SetValue(false, GlobalContext);
        }
        // Example: if a drag ended since the last call, isDragging is false and wasDragging true,
        // so this call reports a change and clears wasDragging, and the next call reports none.
        changed = changed | wasDragging | isDragging;
        wasDragging = isDragging;
        return changed;
    }

    /// <summary>
    /// Returns a copy of the element's region, narrowed to its intersection with the handle
    /// rectangle when DrawElementHandle reports one.
    /// </summary>
    public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle BuildHitRect(short screenIndex, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
        __GlobalContext __GlobalContext=(__GlobalContext) GlobalContext;
        PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle result = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
        PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle region = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
        PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle handleRect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
        bool hasHandle = false;
        // DrawElementHandle fills handleRect and reports whether it applies.
        if (Data.GlobalData.ChartMath.DrawElementHandle(handleRect, GlobalContext))
        {
            hasHandle = true;
        }
        region = __GlobalContext.Visuelembase.RegionToRect(Data.GlobalData.ChartMath.GetRegionOffset(Bounds, GlobalContext), GlobalContext);
        if (hasHandle)
        {
            region = __GlobalContext.Visuelembase.IntersectRects(region, handleRect, GlobalContext);
        }
        result = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)region.__getDeepCopy(GlobalContext);
        return result;
    }

    /// <summary>
    /// Runs the base initialisation, then takes lineColor, labelColor and labelFont from the style,
    /// with fixed fallbacks; always returns false.
    /// </summary>
    public override bool Initialize(PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC visualisation, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
        __GlobalContext __GlobalContext=(__GlobalContext) GlobalContext;
        bool __retVal = false;
        long status = 0L;
        PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings defaultFont = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings(GlobalContext);
        base.Initialize(visualisation, GlobalContext);
        //! colors and font from the style
        PELTELOR.ElreVia.ConvertedIECCode.LongWrapper lineStatus = new PELTELOR.ElreVia.ConvertedIECCode.LongWrapper();
        // The status value is threaded through a LongWrapper for each style call, so each call can
        // write it back as if it were passed by reference.
        lineStatus.value = status;
        long styleLineColor = __GlobalContext.Visuelembase.Commands.Style.GetColor(__GlobalContext.Visuelemcamdisplayer.ThemeStrings.FrameColorKey.GetString(), __GlobalContext.Visuelembase.Constants2.ColorArgbGray, lineStatus, GlobalContext);
        status = lineStatus.value;
        // Masked to 32 bits, like every color in this class.
        lineColor = styleLineColor & 4294967295L;
        PELTELOR.ElreVia.ConvertedIECCode.LongWrapper labelStatus = new PELTELOR.ElreVia.ConvertedIECCode.LongWrapper();
        labelStatus.value = status;
        long styleLabelColor = __GlobalContext.Visuelembase.Commands.Style.GetColor(__GlobalContext.Visuelemcamdisplayer.ThemeStrings.BackgroundColorKey.GetString(), 4291875071L, labelStatus, GlobalContext);
        status = labelStatus.value;
        labelColor = styleLabelColor & 4294967295L;
        PELTELOR.ElreVia.ConvertedIECCode.LongWrapper fontStatus = new PELTELOR.ElreVia.ConvertedIECCode.LongWrapper();
        fontStatus.value = status;
        PELTELOR.ElreVia.VisuGenerated.IVisuStructFont styleFont = __GlobalContext.Visuelembase.Commands.Style.GetFont(__GlobalContext.Visuelemcamdisplayer.ThemeStrings.FontStandard.GetString(), (PELTELOR.ElreVia.VisuGenerated.IVisuStructFont)defaultFont, fontStatus, GlobalContext);
        status = fontStatus.value;
        // The style's font object becomes labelFont through a cast via object; a result of another
        // type throws InvalidCastException.
        labelFont = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings)(object)styleFont;
        return __retVal;
    }

    /// <summary>
    /// Marks each entry of dataSeries.Segments on the PosY plot. Its Weight is taken as the PosX,
    /// the PosY there comes from the containing segment's polynomial, and a small square is drawn
    /// around that pixel.
    /// </summary>
    public virtual void DrawPointMarkers(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
        PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget renderTarget = null;
        PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElement renderer = null;
        PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook look = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook(GlobalContext);
        look.ValueB = 0L;
        PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme colors = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(GlobalContext);
        PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots markerSlots = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
        short segmentIndex = 0;
        short pointIndex = 0;
        double span = 0d, v0 = 0d, v1 = 0d, a0 = 0d, a1 = 0d, c5 = 0d, c4 = 0d, c3 = 0d, c2 = 0d, c1 = 0d, c0 = 0d, tau = 0d, position = 0d;
        PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemcamdisplayer.Bounds left = null;
        PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemcamdisplayer.Bounds right = null;
        renderTarget = Data.PaintBuffer;
        renderer = Data.GlobalData.ChartMath;
        look.Version = 1;
        // Markers use scale.TextColor for both colors.
        colors.PrimaryColor = scale.TextColor & 4294967295L;
        colors.SecondaryColor = scale.TextColor & 4294967295L;
        // Segment indices run from 0 to SegmentCount - 1; with none, nothing is drawn.
        for (segmentIndex = 0; !(segmentIndex > dataSeries.SegmentCount - 1); segmentIndex++)
        {
            mainCurve.CursorX = dataSeries.Segments[(int)segmentIndex].Weight;
            pointIndex = 0;
            // The search restarts from the first segment for every marker, so the Segments entries
            // need not be ordered.
            left = dataSeries.Points[0];
            right = dataSeries.Points[1];
            while (right.PosX < mainCurve.CursorX & pointIndex < dataSeries.PointCount - 2)
            {
                pointIndex++;
                left = right;
                right = dataSeries.Points[pointIndex + 1];
            }
            span = right.PosX - left.PosX;
            // A segment narrower than 1e-06 returns from the method, so later markers are not
            // drawn in that paint.
            if (span < 1e-06)
            {
                return;
            }
            v0 = left.Width * span;
            v1 = right.Width * span;
            a0 = left.Height * System.Math.Pow(span, 2d);
            a1 = right.Height * System.Math.Pow(span, 2d);
            c0 = left.PosY;
            c1 = v0;
            c2 = a0 / 2d;
            c5 = (0d - a0) / 2d + a1 / 2d - 3d * v0 - 3d * v1 - 6d * left.PosY + 6d * right.PosY;
            c4 = 1.5 * a0 - a1 + 8d * v0 + 7d * v1 + 15d * left.PosY - 15d * right.PosY;
            c3 = -1.5 * a0 + a1 / 2d - 6d * v0 - 4d * v1 - 10d * left.PosY + 10d * right.PosY;
            // Same coefficients as DrawCurves; only the position is needed here.
            tau = (mainCurve.CursorX - left.PosX) / span;
            position = ((((c5 * tau + c4) * tau + c3) * tau + c2) * tau + c1) * tau + c0;
            mainCurve.CursorY = position;
            mainCurve.UpdatePixelPosition(GlobalContext);
            // Corners sit 2 pixels from the point; for example, pixel (40,60) gives (38,58),
            // (38,62), (42,62) and (42,58).
            markerSlots.Items[0].X = (short)(mainCurve.PixelX - 2);
            markerSlots.Items[0].Y = (short)(mainCurve.PixelY - 2);
            markerSlots.Items[1].X = (short)(mainCurve.PixelX - 2);
            markerSlots.Items[1].Y = (short)(mainCurve.PixelY + 2);
            markerSlots.Items[2].X = (short)(mainCurve.PixelX + 2);
            markerSlots.Items[2].Y = (short)(mainCurve.PixelY + 2);
            markerSlots.Items[3].X = (short)(mainCurve.PixelX + 2);
            markerSlots.Items[3].Y = (short)(mainCurve.PixelY - 2);
            renderer.DrawElementFrame(markerSlots, 0, look, colors, Data, renderTarget, GlobalContext);
        }
    }

    /// <summary>
    /// Returns the index of the first point whose pixel position on plot curveIndex lies within a
    /// Manhattan distance below 4 of location, or -1 when none does. Moves the chosen mapper's
    /// cursor as a side effect.
    /// </summary>
    public virtual short FindNearestPointIndex(short curveIndex, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint location, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
        // Deep copy, so the caller's point is left alone.
        location = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)location.__getDeepCopy(GlobalContext);
        short found = -1;
        CoordinateMapper mapper = null;
        short pointIndex = 0;
        if (curveIndex == 0)
        {
            mapper = mainCurve;
        }
        else if (curveIndex == 1)
        {
            mapper = secondCurve;
        }
        else if (curveIndex == 2)
        {
            mapper = thirdCurve;
        }
        for (pointIndex = 0; !(pointIndex > dataSeries.PointCount - 1); pointIndex++)
        {
            if (curveIndex == 0)
            {
                mapper.CursorY = dataSeries.Points[(int)pointIndex].PosY;
            }
            else if (curveIndex == 1)
            {
                mapper.CursorY = dataSeries.Points[(int)pointIndex].Width;
            }
            else if (curveIndex == 2)
            {
                mapper.CursorY = dataSeries.Points[(int)pointIndex].Height;
            }
            mapper.CursorX = dataSeries.Points[(int)pointIndex].PosX;
            mapper.UpdatePixelPosition(GlobalContext);
            // Example: a point at (100,50) and location (102,51) give 2 + 1 = 3, a match, while
            // (102,52) gives 4, no match.
            if ((short)System.Math.Abs(mapper.PixelX - location.X) + (short)System.Math.Abs(mapper.PixelY - location.Y) < 4)
            {
                found = pointIndex;
                break;
            }
        }
        // Earlier indices win when several points are within range.
        return found;
    }

    /// <summary>
    /// LeftPart switches segment markers; with no binding they are on.
    /// </summary>
    public virtual bool IsMarkerEnabled(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
        __GlobalContext __GlobalContext=(__GlobalContext) GlobalContext;
        bool enabled = false;
        if (!(bindings.LeftPart==((object)__GlobalContext.Visuelembase.Constants2.NullObject)))
        {
            enabled = bindings.LeftPart.GetValue(GlobalContext);
        }
        else
        {
            enabled = true;
        }
        return enabled;
    }

    /// <summary>
    /// Empty; PaintContent calls it after loading mainCurve's pixel bounds.
    /// </summary>
    public virtual void ClearPendingState(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
    }

    /// <summary>
    /// Body switches the Width plot; with no binding it is on.
    /// </summary>
    public virtual bool IsSecondCurveEnabled(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
        __GlobalContext __GlobalContext=(__GlobalContext) GlobalContext;
        bool enabled = false;
        if (!(bindings.Body==((object)__GlobalContext.Visuelembase.Constants2.NullObject)))
        {
            enabled = bindings.Body.GetValue(GlobalContext);
        }
        else
        {
            enabled = true;
        }
        return enabled;
    }

    /// <summary>
    /// Writes a rectangle into slots from origin's corner values, working on a copy of origin;
    /// always returns false.
    /// </summary>
    public virtual bool ComputeClipRect(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint origin, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots slots, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
        __GlobalContext __GlobalContext=(__GlobalContext) GlobalContext;
        origin = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint)origin.__getDeepCopy(GlobalContext);
        bool __retVal = false;
        PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint bottomRight = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
        PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint topLeft = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
        topLeft.X = origin.X;
        topLeft.Y = origin.Y;
        // Example: X 10, Y 20, Extra1 100 and Extra2 50 give corners (10,20) and (109,69).
        bottomRight.X = (short)(origin.X + origin.Extra1 - 1);
        bottomRight.Y = (short)(origin.Y + origin.Extra2 - 1);
        __GlobalContext.Visuelembase.SetRectangleCorners(topLeft, bottomRight, slots, GlobalContext);
        return __retVal;
    }

    /// <summary>
    /// True only when both the inherited IsEnabled and isVisible are set.
    /// </summary>
    public virtual bool ShouldRedraw(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
        bool __retVal = false;
        if (IsEnabled & isVisible)
        {
            __retVal = true;
        }
        return __retVal;
    }

    /// <summary>
    /// Draws the PosY plot's grid, then axis lines for the Height, Width and PosY plots in darkened
    /// curve colors, with ticks and a zero line on the PosY plot.
    /// </summary>
    public virtual void DrawAxes(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
        __GlobalContext __GlobalContext=(__GlobalContext) GlobalContext;
        PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget renderTarget = null;
        PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElement renderer = null;
        PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint[] linePoints;
        PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList line;
        PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook look;
        PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme axisColors, gridColors;
        double value;
        // Only the first two of the four points are drawn, since line.Count stays 2.
        linePoints = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_0(new int[]{4}, GlobalContext);
        linePoints[0] = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
        linePoints[1] = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
        linePoints[2] = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
        linePoints[3] = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
        line = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList(GlobalContext);
        line.Points = linePoints;
        look = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook(GlobalContext);
        look.ValueB = 0L;
        axisColors = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(GlobalContext);
        gridColors = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(GlobalContext);
        value = 0d;
        renderTarget = Data.PaintBuffer;
        renderer = Data.GlobalData.ChartMath;
        // The grid color is labelColor lightened by 10.
        gridColors.PrimaryColor = __GlobalContext.Visuelemcamdisplayer.LightenColor(labelColor, 10, GlobalContext) & 4294967295L;
        look.Version = 1;
        line.Count = 2;
        if (IsMainCurveEnabled(GlobalContext))
        {
            //! horizontal grid lines
            value = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.LREAL_TO_INT(mainCurve.GetStartY(GlobalContext) / mainCurve.GetStepY(GlobalContext)) * mainCurve.GetStepY(GlobalContext);
            // Grid values start at StartY rounded to a multiple of StepY and step up, and only
            // values strictly between StartY and EndY get a line. For example, StartY 0, EndY 100
            // and StepY 25 give lines at 25, 50 and 75.
            while (value < mainCurve.GetEndY(GlobalContext))
            {
                value += mainCurve.GetStepY(GlobalContext);
                if (value > mainCurve.GetStartY(GlobalContext) & value < mainCurve.GetEndY(GlobalContext))
                {
                    mainCurve.CursorX = mainCurve.GetEndX(GlobalContext);
                    mainCurve.CursorY = value;
                    mainCurve.UpdatePixelPosition(GlobalContext);
                    // Grid lines stop two pixels inside the right edge and one pixel inside the
                    // left edge.
                    line.Points[0].X = (short)(mainCurve.GetRightPixel(GlobalContext) - 2);
                    line.Points[0].Y = mainCurve.PixelY;
                    line.Points[1].X = (short)(mainCurve.GetLeftPixel(GlobalContext) + 1);
                    line.Points[1].Y = mainCurve.PixelY;
                    line.Count = 2;
                    renderer.DrawPolygon(line, 1, look, gridColors, Data, renderTarget, GlobalContext);
                }
            }
            //! vertical grid lines
            value = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.LREAL_TO_INT(mainCurve.GetStartX(GlobalContext) / mainCurve.GetStepX(GlobalContext)) * mainCurve.GetStepX(GlobalContext);
            // Vertical grid lines follow the same stepping along X; for example, StartX 0, EndX
            // 360 and StepX 90 give lines at 90, 180 and 270.
            while (value < mainCurve.GetEndX(GlobalContext))
            {
                value += mainCurve.GetStepX(GlobalContext);
                if (value > mainCurve.GetStartX(GlobalContext) & value < mainCurve.GetEndX(GlobalContext))
                {
                    mainCurve.CursorX = value;
                    mainCurve.CursorY = mainCurve.GetEndY(GlobalContext);
                    mainCurve.UpdatePixelPosition(GlobalContext);
                    line.Points[0].X = mainCurve.PixelX;
                    // Vertical grid lines run one pixel inside the top and bottom edges.
                    line.Points[0].Y = (short)(mainCurve.GetTopPixel(GlobalContext) + 1);
                    line.Points[1].X = mainCurve.PixelX;
                    line.Points[1].Y = (short)(mainCurve.GetBottomPixel(GlobalContext) - 1);
                    line.Count = 2;
                    renderer.DrawPolygon(line, 1, look, gridColors, Data, renderTarget, GlobalContext);
                }
            }
        }
        //! axes of the third curve
        axisColors.PrimaryColor = __GlobalContext.Visuelemcamdisplayer.DarkenColor(scale.GridColor, 30, GlobalContext) & 4294967295L;
        // Height plot: a vertical line at its right edge, and horizontal lines along its top and
        // bottom that run 10 pixels past the right edge, in GridColor darkened by 30.
        if (IsThirdCurveEnabled(GlobalContext))
        {
            line.Points[0].X = thirdCurve.GetRightPixel(GlobalContext);
            line.Points[0].Y = thirdCurve.GetTopPixel(GlobalContext);
            line.Points[1].X = thirdCurve.GetRightPixel(GlobalContext);
            line.Points[1].Y = thirdCurve.GetBottomPixel(GlobalContext);
            renderer.DrawPolygon(line, 1, look, axisColors, Data, renderTarget, GlobalContext);
            line.Points[0].X = thirdCurve.GetLeftPixel(GlobalContext);
            line.Points[0].Y = thirdCurve.GetTopPixel(GlobalContext);
            line.Points[1].X = (short)(thirdCurve.GetRightPixel(GlobalContext) + 10);
            line.Points[1].Y = thirdCurve.GetTopPixel(GlobalContext);
            renderer.DrawPolygon(line, 1, look, axisColors, Data, renderTarget, GlobalContext);
            line.Points[0].X = thirdCurve.GetLeftPixel(GlobalContext);
            line.Points[0].Y = thirdCurve.GetBottomPixel(GlobalContext);
            line.Points[1].X = (short)(thirdCurve.GetRightPixel(GlobalContext) + 10);
            line.Points[1].Y = thirdCurve.GetBottomPixel(GlobalContext);
            renderer.DrawPolygon(line, 1, look, axisColors, Data, renderTarget, GlobalContext);
            // When the Width plot is off, its middle line and right stub are still drawn here, in
            // the Height axis color.
            if (!IsSecondCurveEnabled(GlobalContext))
            {
                line.Points[0].X = secondCurve.GetLeftPixel(GlobalContext);
                line.Points[0].Y = (short)((secondCurve.GetTopPixel(GlobalContext) + secondCurve.GetBottomPixel(GlobalContext)) / 2);
                line.Points[1].X = secondCurve.GetRightPixel(GlobalContext);
                line.Points[1].Y = line.Points[0].Y;
                renderer.DrawPolygon(line, 1, look, axisColors, Data, renderTarget, GlobalContext);
                line.Points[0].X = secondCurve.GetRightPixel(GlobalContext);
                line.Points[0].Y = (short)((secondCurve.GetTopPixel(GlobalContext) + secondCurve.GetBottomPixel(GlobalContext)) / 2);
                line.Points[1].X = (short)(secondCurve.GetRightPixel(GlobalContext) + 10);
                line.Points[1].Y = line.Points[0].Y;
                renderer.DrawPolygon(line, 1, look, axisColors, Data, renderTarget, GlobalContext);
            }
        }
        //! axes of the second curve
        axisColors.PrimaryColor = __GlobalContext.Visuelemcamdisplayer.DarkenColor(scale.FrameColor, 30, GlobalContext) & 4294967295L;
        if (IsSecondCurveEnabled(GlobalContext))
        {
            // Width plot: its right axis sits one pixel left of its right edge, unlike the Height
            // plot's right axis.
            line.Points[0].X = (short)(secondCurve.GetRightPixel(GlobalContext) - 1);
            line.Points[0].Y = secondCurve.GetTopPixel(GlobalContext);
            line.Points[1].X = (short)(secondCurve.GetRightPixel(GlobalContext) - 1);
            line.Points[1].Y = secondCurve.GetBottomPixel(GlobalContext);
            line.Count = 2;
            renderer.DrawPolygon(line, 1, look, axisColors, Data, renderTarget, GlobalContext);
            line.Points[0].X = secondCurve.GetLeftPixel(GlobalContext);
            line.Points[0].Y = secondCurve.GetTopPixel(GlobalContext);
            line.Points[1].X = (short)(secondCurve.GetRightPixel(GlobalContext) + 10);
            line.Points[1].Y = secondCurve.GetTopPixel(GlobalContext);
            renderer.DrawPolygon(line, 1, look, axisColors, Data, renderTarget, GlobalContext);
            line.Points[0].X = secondCurve.GetLeftPixel(GlobalContext);
            line.Points[0].Y = secondCurve.GetBottomPixel(GlobalContext);
            line.Points[1].X = (short)(secondCurve.GetRightPixel(GlobalContext) + 10);
            line.Points[1].Y = secondCurve.GetBottomPixel(GlobalContext);
            renderer.DrawPolygon(line, 1, look, axisColors, Data, renderTarget, GlobalContext);
            // A middle line across the Width area, then the same line again extended 10 pixels
            // past the right edge.
            line.Points[0].X = secondCurve.GetLeftPixel(GlobalContext);
            line.Points[0].Y = (short)((secondCurve.GetTopPixel(GlobalContext) + secondCurve.GetBottomPixel(GlobalContext)) / 2);
            line.Points[1].X = secondCurve.GetRightPixel(GlobalContext);
            line.Points[1].Y = line.Points[0].Y;
            renderer.DrawPolygon(line, 1, look, axisColors, Data, renderTarget, GlobalContext);
            line.Points[0].X = secondCurve.GetLeftPixel(GlobalContext);
            line.Points[0].Y = (short)((secondCurve.GetTopPixel(GlobalContext) + secondCurve.GetBottomPixel(GlobalContext)) / 2);
            line.Points[1].X = (short)(secondCurve.GetRightPixel(GlobalContext) + 10);
            line.Points[1].Y = line.Points[0].Y;
            renderer.DrawPolygon(line, 1, look, axisColors, Data, renderTarget, GlobalContext);
        }
        //! axes of the main curve
        axisColors.PrimaryColor = __GlobalContext.Visuelemcamdisplayer.DarkenColor(scale.BackColor, 20, GlobalContext) & 4294967295L;
        // PosY plot: left, top and bottom axis lines, then 10-pixel stubs at the top-left and
        // bottom-left corners, in BackColor darkened by 20.
        if (IsMainCurveEnabled(GlobalContext))
        {
            line.Points[0].X = mainCurve.GetLeftPixel(GlobalContext);
            line.Points[0].Y = mainCurve.GetTopPixel(GlobalContext);
            line.Points[1].X = mainCurve.GetLeftPixel(GlobalContext);
            line.Points[1].Y = mainCurve.GetBottomPixel(GlobalContext);
            renderer.DrawPolygon(line, 1, look, axisColors, Data, renderTarget, GlobalContext);
            line.Points[0].X = mainCurve.GetLeftPixel(GlobalContext);
            line.Points[0].Y = mainCurve.GetTopPixel(GlobalContext);
            line.Points[1].X = mainCurve.GetRightPixel(GlobalContext);
            line.Points[1].Y = mainCurve.GetTopPixel(GlobalContext);
            renderer.DrawPolygon(line, 1, look, axisColors, Data, renderTarget, GlobalContext);
            line.Points[0].X = mainCurve.GetLeftPixel(GlobalContext);
            line.Points[0].Y = mainCurve.GetBottomPixel(GlobalContext);
            line.Points[1].X = mainCurve.GetRightPixel(GlobalContext);
            line.Points[1].Y = mainCurve.GetBottomPixel(GlobalContext);
            renderer.DrawPolygon(line, 1, look, axisColors, Data, renderTarget, GlobalContext);
            line.Points[0].X = mainCurve.GetLeftPixel(GlobalContext);
            line.Points[0].Y = mainCurve.GetTopPixel(GlobalContext);
            line.Points[1].X = (short)(mainCurve.GetLeftPixel(GlobalContext) + 10);
            line.Points[1].Y = mainCurve.GetTopPixel(GlobalContext);
            renderer.DrawPolygon(line, 1, look, axisColors, Data, renderTarget, GlobalContext);
            line.Points[0].X = mainCurve.GetLeftPixel(GlobalContext);
            line.Points[0].Y = mainCurve.GetBottomPixel(GlobalContext);
            line.Points[1].X = (short)(mainCurve.GetLeftPixel(GlobalContext) + 10);
            line.Points[1].Y = mainCurve.GetBottomPixel(GlobalContext);
            renderer.DrawPolygon(line, 1, look, axisColors, Data, renderTarget, GlobalContext);
            //! y ticks
            value = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.LREAL_TO_INT(mainCurve.GetStartY(GlobalContext) / mainCurve.GetStepY(GlobalContext)) * mainCurve.GetStepY(GlobalContext);
            // Y ticks: 10 pixels left of the StartX pixel at each grid value, with the same
            // stepping and strict bounds as the grid.
            while (value < mainCurve.GetEndY(GlobalContext))
            {
                value += mainCurve.GetStepY(GlobalContext);
                if (value > mainCurve.GetStartY(GlobalContext) & value < mainCurve.GetEndY(GlobalContext))
                {
                    mainCurve.CursorX = mainCurve.GetStartX(GlobalContext);
                    mainCurve.CursorY = value;
                    mainCurve.UpdatePixelPosition(GlobalContext);
                    line.Points[0].X = (short)(mainCurve.PixelX - 10);
                    line.Points[0].Y = mainCurve.PixelY;
                    line.Points[1].X = mainCurve.PixelX;
                    line.Points[1].Y = mainCurve.PixelY;
                    line.Count = 2;
                    renderer.DrawPolygon(line, 1, look, axisColors, Data, renderTarget, GlobalContext);
                }
            }
            //! zero line
            if (mainCurve.GetEndY(GlobalContext) * mainCurve.GetStartY(GlobalContext) < 0d)
            {
                // The zero line spans the plot when StartY and EndY have opposite signs.
                mainCurve.CursorX = mainCurve.GetStartX(GlobalContext);
                mainCurve.CursorY = 0d;
                mainCurve.UpdatePixelPosition(GlobalContext);
                line.Points[0].X = mainCurve.GetLeftPixel(GlobalContext);
                line.Points[0].Y = mainCurve.PixelY;
                line.Points[1].X = mainCurve.GetRightPixel(GlobalContext);
                line.Points[1].Y = mainCurve.PixelY;
                line.Count = 2;
                renderer.DrawPolygon(line, 1, look, axisColors, Data, renderTarget, GlobalContext);
            }
            //! x ticks
            value = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.LREAL_TO_INT(mainCurve.GetStartX(GlobalContext) / mainCurve.GetStepX(GlobalContext)) * mainCurve.GetStepX(GlobalContext);
            // X ticks: from the StartY pixel row to 10 pixels further in Y at each X grid value.
            while (value < mainCurve.GetEndX(GlobalContext))
            {
                value += mainCurve.GetStepX(GlobalContext);
                if (value > mainCurve.GetStartX(GlobalContext) & value < mainCurve.GetEndX(GlobalContext))
                {
                    mainCurve.CursorX = value;
                    mainCurve.CursorY = mainCurve.GetStartY(GlobalContext);
                    mainCurve.UpdatePixelPosition(GlobalContext);
                    line.Points[0].X = mainCurve.PixelX;
                    line.Points[0].Y = (short)(mainCurve.PixelY + 10);
                    line.Points[1].X = mainCurve.PixelX;
                    line.Points[1].Y = mainCurve.PixelY;
                    line.Count = 2;
                    renderer.DrawPolygon(line, 1, look, axisColors, Data, renderTarget, GlobalContext);
                }
            }
        }
    }

    /// <summary>
    /// Empty; deactivation does nothing in this class.
    /// </summary>
    public override void Deactivate(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
    }

    /// <summary>
    /// Footer switches the Height plot; with no binding it is on.
    /// </summary>
    public virtual bool IsThirdCurveEnabled(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
        __GlobalContext __GlobalContext=(__GlobalContext) GlobalContext;
        bool enabled = false;
        if (!(bindings.Footer==((object)__GlobalContext.Visuelembase.Constants2.NullObject)))
        {
            enabled = bindings.Footer.GetValue(GlobalContext);
        }
        else
        {
            enabled = true;
        }
        return enabled;
    }

    /// <summary>
    /// Draws X labels in rect: end labels when StartX or EndX is a whole multiple of StepX, then
    /// labels at grid values in between. It skips any label that would overlap the previous one and
    /// stops before one would reach the end label.
    /// </summary>
    public virtual void DrawXAxisLabels(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle rect, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
        __GlobalContext __GlobalContext=(__GlobalContext) GlobalContext;
        rect = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)rect.__getDeepCopy(GlobalContext);
        PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle labelRect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
        PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString text = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
        PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget renderTarget = null;
        PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots slots = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
        short firstRight = 0;
        short lastLeft = 0;
        double value = 0d;
        renderTarget = Data.PaintBuffer;
        //! label at the start of the axis
        value = mainCurve.GetStartX(GlobalContext) / mainCurve.GetStepX(GlobalContext);
        if (System.Math.Abs(value - PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.LREAL_TO_INT(value)) < 1e-08)
        {
            labelRect = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)rect.__getDeepCopy(GlobalContext);
            // Centred on the rectangle's left edge: from left - 42 to left + 43 with tickWidth 85.
            labelRect.TopLeft.X = (short)(labelRect.TopLeft.X - tickWidth / 2);
            labelRect.BottomRight.X = (short)(labelRect.TopLeft.X + tickWidth);
            text.__MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.LREAL_TO_STRING(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.LREAL_TO_INT(value) * mainCurve.GetStepX(GlobalContext)));
            __GlobalContext.Visuelemcamdisplayer.SetRegionFromRect(slots, labelRect, GlobalContext);
            Data.GlobalData.ChartMath.DrawCharText(slots, labelFont, text.value, false, 5L, true, Data, renderTarget, GlobalContext);
            // firstRight records the start label's right edge, or the rectangle's left edge if
            // there is none, for the overlap test below.
            firstRight = labelRect.BottomRight.X;
        }
        else
        {
            firstRight = rect.TopLeft.X;
        }
        //! label at the end of the axis
        value = mainCurve.GetEndX(GlobalContext) / mainCurve.GetStepX(GlobalContext);
        if (System.Math.Abs(value - PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.LREAL_TO_INT(value)) < 1e-08)
        {
            labelRect = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)rect.__getDeepCopy(GlobalContext);
            // Centred on the rectangle's right edge; lastLeft records its left edge, or the
            // rectangle's right edge when there is no end label.
            labelRect.TopLeft.X = (short)(labelRect.BottomRight.X - tickWidth / 2);
            labelRect.BottomRight.X = (short)(labelRect.TopLeft.X + tickWidth);
            text.__MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.LREAL_TO_STRING(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.LREAL_TO_INT(value) * mainCurve.GetStepX(GlobalContext)));
            __GlobalContext.Visuelemcamdisplayer.SetRegionFromRect(slots, labelRect, GlobalContext);
            Data.GlobalData.ChartMath.DrawCharText(slots, labelFont, text.value, false, 5L, true, Data, renderTarget, GlobalContext);
            lastLeft = labelRect.TopLeft.X;
        }
        else
        {
            lastLeft = rect.BottomRight.X;
        }
        //! labels in between, skipping overlapping ones
        labelRect = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)rect.__getDeepCopy(GlobalContext);
        // labelRect.BottomRight.X tracks the right edge of the last label drawn.
        labelRect.BottomRight.X = firstRight;
        value = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.LREAL_TO_INT(mainCurve.GetStartX(GlobalContext) / mainCurve.GetStepX(GlobalContext)) * mainCurve.GetStepX(GlobalContext);
        while (value < mainCurve.GetEndX(GlobalContext))
        {
            value += mainCurve.GetStepX(GlobalContext);
            // Inclusive bounds here, unlike the strict bounds of the grid lines.
            if (value >= mainCurve.GetStartX(GlobalContext) & value <= mainCurve.GetEndX(GlobalContext))
            {
                mainCurve.CursorX = value;
                mainCurve.CursorY = mainCurve.GetStartY(GlobalContext);
                mainCurve.UpdatePixelPosition(GlobalContext);
                labelRect.TopLeft.X = (short)(mainCurve.PixelX - tickWidth / 2);
                // Stops all remaining labels once one would extend past lastLeft.
                if (labelRect.TopLeft.X + tickWidth > lastLeft)
                {
                    return;
                }
                // Draws only when the label starts right of the previous label's right edge.
                // Example: with tickWidth 85, ticks 60 pixels apart and a start label at 0 (right
                // edge 43), tick 60 starts at 18 and is skipped; 120 starts at 78 and is drawn to
                // 162; 180 starts at 138 and is skipped; 240 starts at 198 and is drawn.
                if (labelRect.BottomRight.X < labelRect.TopLeft.X)
                {
                    labelRect.BottomRight.X = (short)(mainCurve.PixelX + tickWidth / 2);
                    text.__MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.LREAL_TO_STRING(value));
                    __GlobalContext.Visuelemcamdisplayer.SetRegionFromRect(slots, labelRect, GlobalContext);
                    Data.GlobalData.ChartMath.DrawCharText(slots, labelFont, text.value, false, 5L, true, Data, renderTarget, GlobalContext);
                }
            }
        }
    }

    /// <summary>
    /// Draws Y labels in rect: a bottom label when StartY is a whole multiple of StepY, a top label
    /// when EndY is, then a label centred on each grid value in between, stopping at the first one
    /// whose bottom edge falls above topLimit.
    /// </summary>
    public virtual void DrawYAxisLabels(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle rect, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
        __GlobalContext __GlobalContext=(__GlobalContext) GlobalContext;
        rect = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)rect.__getDeepCopy(GlobalContext);
        PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle labelRect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
        PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString text = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
        PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget renderTarget = null;
        PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots slots = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
        short topLimit = 0;
        short bottomLimit = 0;
        double value = 0d;
        renderTarget = Data.PaintBuffer;
        //! label at the bottom of the axis
        value = mainCurve.GetStartY(GlobalContext) / mainCurve.GetStepY(GlobalContext);
        // Same 1e-08 test as the X labels, applied to StartY / StepY.
        if (System.Math.Abs(value - PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.LREAL_TO_INT(value)) < 1e-08)
        {
            labelRect = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)rect.__getDeepCopy(GlobalContext);
            // Bottom label: the last tickHeight pixels of rect; bottomLimit records its top edge.
            labelRect.TopLeft.Y = (short)(labelRect.BottomRight.Y - tickHeight);
            text.__MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.LREAL_TO_STRING(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.LREAL_TO_INT(value) * mainCurve.GetStepY(GlobalContext)));
            __GlobalContext.Visuelemcamdisplayer.SetRegionFromRect(slots, labelRect, GlobalContext);
            Data.GlobalData.ChartMath.DrawCharText(slots, labelFont, text.value, false, 6L, true, Data, renderTarget, GlobalContext);
            bottomLimit = labelRect.TopLeft.Y;
        }
        else
        {
            bottomLimit = rect.BottomRight.Y;
        }
        //! label at the top of the axis
        value = mainCurve.GetEndY(GlobalContext) / mainCurve.GetStepY(GlobalContext);
        if (System.Math.Abs(value - PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.LREAL_TO_INT(value)) < 1e-08)
        {
            labelRect = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)rect.__getDeepCopy(GlobalContext);
            // Top label: the first tickHeight pixels; topLimit records its bottom edge, or rect's
            // top when there is no top label.
            labelRect.BottomRight.Y = (short)(labelRect.TopLeft.Y + tickHeight);
            text.__MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.LREAL_TO_STRING(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.LREAL_TO_INT(value) * mainCurve.GetStepY(GlobalContext)));
            __GlobalContext.Visuelemcamdisplayer.SetRegionFromRect(slots, labelRect, GlobalContext);
            Data.GlobalData.ChartMath.DrawCharText(slots, labelFont, text.value, false, 6L, true, Data, renderTarget, GlobalContext);
            topLimit = labelRect.BottomRight.Y;
        }
        else
        {
            topLimit = rect.TopLeft.Y;
        }
        //! labels in between, skipping overlapping ones
        labelRect = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)rect.__getDeepCopy(GlobalContext);
        labelRect.TopLeft.Y = bottomLimit;
        value = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.LREAL_TO_INT(mainCurve.GetStartY(GlobalContext) / mainCurve.GetStepY(GlobalContext)) * mainCurve.GetStepY(GlobalContext);
        while (value < mainCurve.GetEndY(GlobalContext))
        {
            value += mainCurve.GetStepY(GlobalContext);
            if (value >= mainCurve.GetStartY(GlobalContext) & value <= mainCurve.GetEndY(GlobalContext))
            {
                mainCurve.CursorX = mainCurve.GetStartX(GlobalContext);
                mainCurve.CursorY = value;
                mainCurve.UpdatePixelPosition(GlobalContext);
                // Each label is tickHeight tall and centred on its pixel row; for example, row 100
                // with tickHeight 25 spans 88 to 112.
                labelRect.BottomRight.Y = (short)(mainCurve.PixelY + tickHeight / 2);
                // Stops at the first label whose bottom edge has a smaller Y than topLimit.
                if (labelRect.BottomRight.Y < topLimit)
                {
                    return;
                }
                labelRect.TopLeft.Y = (short)(mainCurve.PixelY - tickHeight / 2);
                __GlobalContext.Visuelemcamdisplayer.SetRegionFromRect(slots, labelRect, GlobalContext);
                text.__MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.LREAL_TO_STRING(value));
                Data.GlobalData.ChartMath.DrawCharText(slots, labelFont, text.value, false, 6L, true, Data, renderTarget, GlobalContext);
            }
        }
    }

    /// <summary>
    /// When an animator exists, runs Toggle through it and derives visibility and enablement from
    /// the result; returns false.
    /// </summary>
    public override bool RefreshContent(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
        __GlobalContext __GlobalContext=(__GlobalContext) GlobalContext;
        bool __retVal = false;
        if (!(animator==((object)__GlobalContext.Visuelembase.Constants2.NullObject)))
        {
            // Toggle goes in as Target, Commit updates it, and a deep copy of the result replaces
            // Toggle, so this element does not hold the animator's own object.
            animator.Target = Toggle;
            animator.Commit(GlobalContext);
            Toggle = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementFlags2)animator.Target.__getDeepCopy(GlobalContext);
            // Both values are inverted: isVisible is the opposite of Toggle.IsFocused, and
            // IsEnabled the opposite of Toggle.IsEnabled. PaintContent also draws only while
            // Toggle.IsEnabled is clear.
            isVisible = !Toggle.IsFocused;
            IsEnabled = !Toggle.IsEnabled;
        }
        return __retVal;
    }


 /// <summary>
 /// Fills info through the base class and then through HandleElementInfo, passing Toggle's two
 /// flags, Position and LastIndex.
 /// </summary>
 public override short  ElementInfo(PELTELOR.ElreVia.VisuGenerated.IVisu_StructElementInfo info, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)    {
        __GlobalContext __GlobalContext=(__GlobalContext) GlobalContext;
        short __retVal=((short)(0));
        base.ElementInfo((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo)(info), GlobalContext);
        // LastIndex is wrapped so HandleElementInfo can change it, and the result is written back
        // after the call.
        PELTELOR.ElreVia.ConvertedIECCode.IntWrapper lastIndex = new PELTELOR.ElreVia.ConvertedIECCode.IntWrapper(LastIndex) ;
        PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint position = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint)Position;
        __retVal =   ((__GlobalContext.Visuelembase.HandleElementInfo((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo)(info), Toggle.IsEnabled, Toggle.IsFocused, null, this, lastIndex, position, GlobalContext)));
        LastIndex = lastIndex.value;
        return __retVal;
    }



}
}
