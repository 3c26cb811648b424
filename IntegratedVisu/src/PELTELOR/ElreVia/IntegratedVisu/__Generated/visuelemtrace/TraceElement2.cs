/*
 * Implements a rectangle-based trace element that paints an FPlotBlock graph inside its
 * chart-offset working rectangle, overlays error lines read from an attached error source, and
 * appends named line values to a caller-supplied text buffer. The constructor runs Activate, which
 * runs __init, so every instance starts with fresh sub-objects and handles at -1. Initialize then
 * binds the visualisation, gives the graph a copy of Bounds and resolves two colors. Paint and
 * HandleInput share measureState: Paint starts measuring representative characters during an init
 * pass, and a later input event finishes it. Many virtual hooks here return null, empty or fixed
 * values, so text, measurer, complex-call and tooltip paths stay inactive unless those hooks are
 * overridden.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace
{
  using System;
  using System.Text;
  using PELTELOR.ElreVia.VisuGenerated;
  using PELTELOR.ElreVia.ConvertedIECCode;
  using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
  using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
  using PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot;
  using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinputs;
  using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
  using PELTELOR.ElreVia.VisuInterfaceExtensions.Trace;
  public class TraceElement2 : RectangleElement, IErrorChecker
  {
    /// <summary>
    /// Drawn in Paint only while ShowGraph is true; Initialize gives it a copy of Bounds as its
    /// base, and __MOVE deep-copies it.
    /// </summary>
    public FPlotBlock Graph;
    /// <summary>
    /// Upper bound of the line loop in AppendMessage; __init sets it to 0, so that loop then emits
    /// only the header lines.
    /// </summary>
    public int LineCount;
    /// <summary>
    /// Its Hint is what GetTooltip returns; Initialize clears it to null.
    /// </summary>
    public ElementTexts tooltip;
    public PlotCursor marker;
    public VisuFbInputBase inputHandler;
    /// <summary>
    /// Replaced on each mouse move that lands inside the element, with a point produced by the
    /// chart's draw context.
    /// </summary>
    public cmpvisuhandler.VisuPoint hoverPoint;
    public cmpvisuhandler.VisuPoint defaultPoint;
    public bool ShowGraph;
    /// <summary>
    /// While null, ShowErrors draws nothing; __MOVE assigns it directly instead of deep-copying it.
    /// </summary>
    public IErrorContainer errorSource;
    /// <summary>
    /// Holds the two flags of the measuring handshake between Paint and HandleInput: both false
    /// means not started, IsEnabled alone means pending, IsArmed alone means finished.
    /// </summary>
    public TraceElementState measureState;
    /// <summary>
    /// -1 means no handle; Initialize turns -1 into 0, and UnregisterClientData releases any other
    /// value and sets it back to -1.
    /// </summary>
    public int ClientDataHandle2;
    public short ElementFlags;
    /// <summary>
    /// Follows the same -1 convention as ClientDataHandle2; EnsureErrorHandle sets it,
    /// UnregisterClientData releases it.
    /// </summary>
    public int ErrorHandle;
    public short LineWidth;
    /// <summary>
    /// Resolved in Initialize from the name returned by GetBackColorName, masked to 32 bits.
    /// </summary>
    public long FillColor;
    /// <summary>
    /// Resolved in Initialize from the name returned by GetForeColorName, masked to 32 bits.
    /// </summary>
    public long BackColor;
    public bool IsEnabled;
    public bool IsDirty;
    public TraceElement2(IGlobalContext GlobalContext) : 
        base(GlobalContext)
    {
      // Activate runs __init, so a newly constructed element has every field at its __init value;
      // the two flags passed here are not read.
      this.Activate(false, false, GlobalContext);
    }
    public override void __init(IGlobalContext GlobalContext)
    {
      base.__init(GlobalContext);
      __GlobalContext context = ((__GlobalContext)(GlobalContext));
      this.Graph = new FPlotBlock(GlobalContext);
      this.LineCount = 0;
      this.tooltip = new ElementTexts(GlobalContext);
      this.marker = new PlotCursor(GlobalContext);
      // Taken from the context's ToggleInputDefinition rather than created here; HandleInput
      // dispatches events only while this is non-null.
      this.inputHandler = context.Visuinputs.ToggleInputDefinition.ToggleElement;
      this.hoverPoint = new cmpvisuhandler.VisuPoint(GlobalContext);
      this.defaultPoint = new cmpvisuhandler.VisuPoint(GlobalContext);
      this.ShowGraph = false;
      this.errorSource = null;
      this.measureState = new TraceElementState(GlobalContext);
      // -1 marks an unregistered handle; Initialize and UnregisterClientData both test for that
      // value.
      this.ClientDataHandle2 = -(1);
      this.ElementFlags = 0;
      this.ErrorHandle = -(1);
      this.LineWidth = 0;
      this.FillColor = 0;
      this.BackColor = 0;
      this.IsEnabled = true;
      this.IsDirty = false;
    }
    public override System.Object __getDeepCopy(IGlobalContext GlobalContext)
    {
      // The constructor has already reset the new instance through Activate, and __MOVE then
      // overwrites each field from this element.
      TraceElement2 copy = new TraceElement2(GlobalContext);
      copy.__MOVE(this, GlobalContext);
      return copy;
    }
    public override void __MOVE(System.Object obj, IGlobalContext GlobalContext)
    {
      // The cast throws InvalidCastException when obj is not a TraceElement2.
      TraceElement2 source = ((TraceElement2)(obj));
      // Data, Visualisation, Owner, the two links and the plain values are assigned directly,
      // while Toggle, Bounds, ReferencePoint and WorkingRect go through __getDeepCopy.
      this.Data = source.Data;
      this.Visualisation = source.Visualisation;
      this.Owner = source.Owner;
      this.Toggle = ((ElementFlags2)(source.Toggle.__getDeepCopy(GlobalContext)));
      this.IsStaticState = source.IsStaticState;
      this.IsPaintEnabled = source.IsPaintEnabled;
      this.Priority = source.Priority;
      this.InfoIndex = source.InfoIndex;
      this.Offset = source.Offset;
      this.ClientDataHandle = source.ClientDataHandle;
      this.Bounds = ((ShapePoint)(source.Bounds.__getDeepCopy(GlobalContext)));
      this.ReferencePoint = ((cmpvisuhandler.VisuPoint)(source.ReferencePoint.__getDeepCopy(GlobalContext)));
      this.PrimaryLink = source.PrimaryLink;
      this.SecondaryLink = source.SecondaryLink;
      this.WorkingRect = ((ChildSlots)(source.WorkingRect.__getDeepCopy(GlobalContext)));
      this.Graph = ((FPlotBlock)(source.Graph.__getDeepCopy(GlobalContext)));
      this.LineCount = source.LineCount;
      this.tooltip = ((ElementTexts)(source.tooltip.__getDeepCopy(GlobalContext)));
      this.marker = ((PlotCursor)(source.marker.__getDeepCopy(GlobalContext)));
      // inputHandler, errorSource and measureState are assigned directly, unlike the plot,
      // tooltip, cursor and points around them, which go through __getDeepCopy.
      this.inputHandler = source.inputHandler;
      this.hoverPoint = ((cmpvisuhandler.VisuPoint)(source.hoverPoint.__getDeepCopy(GlobalContext)));
      this.defaultPoint = ((cmpvisuhandler.VisuPoint)(source.defaultPoint.__getDeepCopy(GlobalContext)));
      this.ShowGraph = source.ShowGraph;
      this.errorSource = source.errorSource;
      this.measureState = source.measureState;
      this.ClientDataHandle2 = source.ClientDataHandle2;
      this.ElementFlags = source.ElementFlags;
      this.ErrorHandle = source.ErrorHandle;
      this.LineWidth = source.LineWidth;
      this.FillColor = source.FillColor;
      this.BackColor = source.BackColor;
      this.IsEnabled = source.IsEnabled;
      this.IsDirty = source.IsDirty;
    }
    public override bool Activate(bool isInit, bool isRetain, IGlobalContext GlobalContext)
    {
      // Re-running __init replaces the sub-objects and resets handles, colors and flags to their
      // __init values, so calling Activate on a live element starts it over; the result is always
      // false.
      this.__init(GlobalContext);
      bool result = false;
      return result;
    }
    public override bool GetUpdateRects(short flags, IGlobalContext GlobalContext)
    {
      bool result = false;
      return result;
    }
    public override long GetUpdateCounter(IGlobalContext GlobalContext)
    {
      long result = 0;
      // Keeps only the low 32 bits of the base counter; for example 0x1_0000_0005 becomes 5.
      result = (base.GetUpdateCounter(GlobalContext) & 4294967295);
      return result;
    }
    public override bool ContainsPoint(IVisuStructPoint point, IGlobalContext GlobalContext)
    {
      __GlobalContext context = ((__GlobalContext)(GlobalContext));
      // Works on a deep copy, so the caller's point is not modified; the cast throws if point is
      // not a cmpvisuhandler.VisuPoint.
      point = ((cmpvisuhandler.VisuPoint)(((cmpvisuhandler.VisuPoint)(point)).__getDeepCopy(GlobalContext)));
      bool result = false;
      ChildSlots rect = new ChildSlots(GlobalContext);
      // The hit test uses WorkingRect after ChartMath applies its region offset, the same region
      // Paint clips to.
      rect = this.Data.GlobalData.ChartMath.GetRegionOffset(this.WorkingRect, GlobalContext);
      result = context.Visuelembase.IsPointInRegion(((cmpvisuhandler.VisuPoint)(point)), rect, GlobalContext);
      return result;
    }
    public override bool SetStaticState(IGlobalContext GlobalContext)
    {
      bool result = false;
      return result;
    }
    public virtual void ShowErrors(IGlobalContext GlobalContext)
    {
      __GlobalContext context = ((__GlobalContext)(GlobalContext));
      short errorCount = 0;
      __IecString error = new __IecString();
      short line = 0;
      IErrorContainer2 container = null;
      if ((this.errorSource != context.Visuelembase.Constants2.NullObject))
      {
        line = 0;
        // An IErrorContainer2 source is asked for a count specific to this element; any other
        // source supplies its own overall count.
        if ((container = this.errorSource as IErrorContainer2) != null)
        {
          errorCount = container.GetErrorCount2(this, GlobalContext);
        }
        else
        {
          errorCount = this.errorSource.GetErrorCount(GlobalContext);
        }
        // The count only decides whether errors are read and, passed to DrawLine as lineCount, how
        // the block is centred; reading goes on until an empty string, not until the count is
        // reached.
        if ((0 < errorCount))
        {
          // An empty first error is skipped rather than ending the read, so GetNextError is still
          // called; line advances only for drawn errors, keeping the rows packed.
          error.__MOVE(this.errorSource.GetFirstError(GlobalContext));
          if ((!error.Equals("")))
          {
            this.DrawLine(error, line, errorCount, GlobalContext);
            line = ((short)((line + 1)));
          }
          error.__MOVE(this.errorSource.GetNextError(GlobalContext));
          while ((!error.Equals("")))
          {
            this.DrawLine(error, line, errorCount, GlobalContext);
            line = ((short)((line + 1)));
            error.__MOVE(this.errorSource.GetNextError(GlobalContext));
          }
        }
      }
    }
    public override char[] GetTooltip(IGlobalContext GlobalContext)
    {
      __GlobalContext context = ((__GlobalContext)(GlobalContext));
      char[] result = null;
      // The single & evaluates HasTooltip even when Hint is null; because HasTooltip returns false
      // in this class, the result stays null unless that method is overridden.
      if (((this.tooltip.Hint != context.Visuelembase.Constants2.NullObject) & this.HasTooltip(GlobalContext)))
      {
        result = this.tooltip.Hint;
      }
      return result;
    }
    /// <summary>
    /// Read by EnsureErrorHandle; with 0 returned here, that method leaves ErrorHandle at -1.
    /// </summary>
    public virtual short GetRegisterCount(IGlobalContext GlobalContext)
    {
      short result = 0;
      return result;
    }
    public virtual bool IsReady(IGlobalContext GlobalContext)
    {
      bool result = false;
      return result;
    }
    /// <summary>
    /// Makes local copies of header, subHeader and complexElement, does not write to buffer, and
    /// returns false.
    /// </summary>
    public virtual bool BuildTextLayout(__IecString header, __IecString subHeader, __IecString buffer, bool hasTriggerTimestamp, short bufferSize, VisuTraceComplexElement complexElement, bool isComplex, IGlobalContext GlobalContext)
    {
      header = header.__getDeepCopy();
      subHeader = subHeader.__getDeepCopy();
      complexElement = ((VisuTraceComplexElement)(complexElement.__getDeepCopy(GlobalContext)));
      bool result = false;
      return result;
    }
    /// <summary>
    /// Gate for GetTooltip; returning false keeps the tooltip hidden.
    /// </summary>
    public virtual bool HasTooltip(IGlobalContext GlobalContext)
    {
      bool result = false;
      return result;
    }
    public override bool Paint(long paintFlags, IGlobalContext GlobalContext)
    {
      __GlobalContext context = ((__GlobalContext)(GlobalContext));
      bool result = false;
      VisuRectangle clipRect = new VisuRectangle(GlobalContext);
      RenderTarget target = null;
      IStringApproxMeasurer measurer = null;
      IComplexElementCall complexCall = null;
      measurer = this.GetTextMeasurer(GlobalContext);
      // Bits 2 and 32 of Data.Flags reset the measuring handshake to not started, so measuring
      // restarts on the next init pass.
      if ((context.Visuelembase.gwr(this.Data.Flags, 2, GlobalContext) || context.Visuelembase.gwr(this.Data.Flags, 32, GlobalContext)))
      {
        this.measureState.IsArmed = false;
        this.measureState.IsEnabled = false;
      }
      // Measuring starts only in a pass that asks for measure-string initialisation, with a
      // measurer present and the handshake not started; IsEnabled then marks it pending until
      // HandleInput finishes it. GetTextMeasurer returns null in this class, so the branch needs
      // an override to run.
      if ((context.Visuelembase.IsPaintInitMeasureString(paintFlags, GlobalContext) && (measurer != context.Visuelembase.Constants2.NullObject)))
      {
        if ((!this.measureState.IsArmed && !this.measureState.IsEnabled))
        {
          context.Visuelembase.MeasureRepresentativeCharacters(measurer, false, this.GetMeasureChars(GlobalContext), this.Data, GlobalContext);
          this.measureState.IsEnabled = true;
        }
      }
      // Drawing needs Toggle.IsEnabled to be false and this pass to include the element, and then
      // CheckRegion to report the region as drawable.
      if ((!this.Toggle.IsEnabled & context.Visuelembase.PaintsInThisPass(paintFlags, false, GlobalContext)))
      {
        target = this.Data.PaintBuffer;
        if (this.CheckRegion(paintFlags, GlobalContext))
        {
          this.BeginPaint(GlobalContext);
          // The clip rectangle is the chart-offset WorkingRect, matching ContainsPoint.
          clipRect = context.Visuelembase.RegionToRect(this.Data.GlobalData.ChartMath.GetRegionOffset(this.WorkingRect, GlobalContext), GlobalContext);
          complexCall = this.GetComplexCall(GlobalContext);
          // With a complex call present, the graph drawing sits between target.of and target.ps,
          // both given the same clip rectangle.
          if ((complexCall != context.Visuelembase.Constants2.NullObject))
          {
            target.of(clipRect, GlobalContext);
          }
          // BeginPaint runs for every drawn region, but EndPaint only when the graph is drawn.
          if (this.ShowGraph)
          {
            // The graph receives the current chart math, element data and paint buffer on every
            // pass, so changes to them show at the next paint.
            this.Graph.SetDisplayDriverConfig(this.Data.GlobalData.ChartMath, this.Data, this.Data.PaintBuffer, GlobalContext);
            this.Graph.Paint(GlobalContext);
            this.EndPaint(GlobalContext);
          }
          if ((complexCall != context.Visuelembase.Constants2.NullObject))
          {
            target.ps(clipRect, GlobalContext);
          }
          // Errors are drawn last, over the graph, and still appear when ShowGraph is false.
          this.ShowErrors(GlobalContext);
        }
      }
      return result;
    }
    public virtual IComplexElementCall GetComplexCall(IGlobalContext GlobalContext)
    {
      IComplexElementCall result = null;
      return result;
    }
    public virtual __IecString GetForeColorName(IGlobalContext GlobalContext)
    {
      __IecString result = new __IecString();
      return result;
    }
    public virtual __IecString GetBackColorName(IGlobalContext GlobalContext)
    {
      __IecString result = new __IecString();
      return result;
    }
    public override bool Update(IGlobalContext GlobalContext)
    {
      __GlobalContext context = ((__GlobalContext)(GlobalContext));
      bool result = false;
      long savedState = 0;
      savedState = (this.Data.GlobalData.ProtocolVersion & 4294967295);
      // base.Update sees ProtocolVersion replaced by EventKind.akz for the duration of the call,
      // and the saved value is put back once it returns; the masks keep each value to 32 bits.
      this.Data.GlobalData.ProtocolVersion = (context.Cmpvisuhandler.EventKind.akz & 4294967295);
      base.Update(GlobalContext);
      this.Data.GlobalData.ProtocolVersion = (savedState & 4294967295);
      return result;
    }
    public override bool SetClientData(IVisuStructClientData clientData, IGlobalContext GlobalContext)
    {
      bool result = false;
      // The cast throws InvalidCastException when clientData is not a ClientData2; the base result
      // is discarded and false is returned.
      base.SetClientData(((ClientData2)(clientData)), GlobalContext);
      return result;
    }
    /// <summary>
    /// skipLine is an output that AppendMessage reads after this call to drop the line; this
    /// version returns an empty string and leaves the flag false.
    /// </summary>
    public virtual __IecString GetLineText(long index, bool hasTriggerTimestamp, ElreVia.ConvertedIECCode.BoolWrapper skipLine, IGlobalContext GlobalContext)
    {
      __IecString result = new __IecString();
      return result;
    }
    public override IVisuStructClientData GetClientData(IGlobalContext GlobalContext)
    {
      // Returns the element's own Data object rather than a copy.
      IVisuStructClientData result = null;
      result = this.Data;
      return result;
    }
    public virtual bool DrawLine(__IecString text, short lineIndex, short lineCount, IGlobalContext GlobalContext)
    {
      __GlobalContext context = ((__GlobalContext)(GlobalContext));
      bool result = false;
      FontSettings font = new FontSettings(GlobalContext);
      ChildSlots rect = new ChildSlots(GlobalContext);
      // Each line is 20 units tall and the block of lineCount lines is centred vertically. With
      // top-left Y 100, bottom-left Y 200 and 3 lines, height is 100 and top is 100 + (100 - 40) /
      // 2 = 130, so the lines start at 130, 150 and 170.
      short lineHeight = 20;
      short height = 0;
      short top = 0;
      if (!("".Equals(text)))
      {
        font.Color = (context.Visuelembase.Constants2.ColorArgbMagenta & 4294967295);
        // Works on a deep copy, so the element's own WorkingRect keeps its corners; only the two
        // top corners move down and the bottom corners stay.
        rect = ((ChildSlots)(this.WorkingRect.__getDeepCopy(GlobalContext)));
        height = ((short)((rect.Items[((int)(context.Visuelembase.Constants2.CornerBottomLeft))].Y - rect.Items[((int)(context.Visuelembase.Constants2.CornerTopLeft))].Y)));
        // Integer division truncates, and once (lineCount - 1) * 20 exceeds the height the offset
        // turns negative, so the first line starts above the rectangle's top.
        top = ((short)((rect.Items[((int)(context.Visuelembase.Constants2.CornerTopLeft))].Y + ((height - ((lineCount - 1) * lineHeight)) / 2))));
        rect.Items[((int)(context.Visuelembase.Constants2.CornerTopLeft))].Y = ((short)((top + (lineIndex * lineHeight))));
        rect.Items[((int)(context.Visuelembase.Constants2.CornerTopRight))].Y = rect.Items[((int)(context.Visuelembase.Constants2.CornerTopLeft))].Y;
        // The text is drawn in magenta through ChartMath into the paint buffer, inside the shifted
        // rect.
        this.Data.GlobalData.ChartMath.DrawText(rect, font, text.value, false, 1, this.Data, this.Data.PaintBuffer, GlobalContext);
      }
      return result;
    }
    public virtual short[] GetMeasureChars(IGlobalContext GlobalContext)
    {
      short[] result = null;
      return result;
    }
    public override char[] GetText(IGlobalContext GlobalContext)
    {
      char[] result = null;
      result = null;
      return result;
    }
    public override bool GetTextProperties(IVisuStructFont font, ElreVia.ConvertedIECCode.LongWrapper alignment, ElreVia.ConvertedIECCode.LongWrapper flags, IGlobalContext GlobalContext)
    {
      bool result = false;
      return result;
    }
    public virtual IVisualElementIEC GetVisualElement(IGlobalContext GlobalContext)
    {
      IVisualElementIEC result = null;
      return result;
    }
    public override bool Initialize(IVisualisationIEC visualisation, IGlobalContext GlobalContext)
    {
      __GlobalContext context = ((__GlobalContext)(GlobalContext));
      bool result = false;
      __IecString colorName = new __IecString();
      long colorError = 0;
      base.Initialize(visualisation, GlobalContext);
      this.Visualisation = visualisation;
      // The graph's base is a copy of Bounds taken at this point, so later changes to Bounds reach
      // the graph only when Initialize runs again.
      this.Graph.ElementBase = ((ShapePoint)(this.Bounds.__getDeepCopy(GlobalContext)));
      this.Graph.Initialize(GlobalContext);
      // With Hint null, GetTooltip returns null and ApplyTooltip leaves the hint alone until some
      // other code sets it.
      this.tooltip.Hint = null;
      // Only an unregistered handle of -1 is changed, to 0; a handle already set is kept.
      if ((this.ClientDataHandle2 == -(1)))
      {
        this.ClientDataHandle2 = 0;
        if ((this.ClientDataHandle2 == -(1)))
        {
          context.Visuelembase.LogMessage(new __IecString(88, "Visu.VisuFbAbstractCmpTraceMgrElement.Initialize: Registering clientspecific data failed"), context.Cmplog.EventFlags.FlagC, GlobalContext);
        }
      }
      this.LineWidth = context.Visuelembase.GetVisuMode(GlobalContext);
      colorName.__MOVE(this.GetBackColorName(GlobalContext));
      // The error output of the first GetColor call becomes the input of the second, so colorError
      // ends up holding the result of the fore-color lookup; both calls pass 4294967295 as the
      // second argument.
      ElreVia.ConvertedIECCode.LongWrapper fillResult = new ElreVia.ConvertedIECCode.LongWrapper();
      fillResult.value = colorError;
      long fillColor = context.Visuelembase.Commands.Style.GetColor(colorName.GetString(), 4294967295, fillResult, GlobalContext);
      colorError = fillResult.value;
      // The back color name fills FillColor, and further down the fore color name fills BackColor.
      this.FillColor = (fillColor & 4294967295);
      colorName.__MOVE(this.GetForeColorName(GlobalContext));
      ElreVia.ConvertedIECCode.LongWrapper colorResult = new ElreVia.ConvertedIECCode.LongWrapper();
      colorResult.value = colorError;
      long color = context.Visuelembase.Commands.Style.GetColor(colorName.GetString(), 4294967295, colorResult, GlobalContext);
      colorError = colorResult.value;
      this.BackColor = (color & 4294967295);
      return result;
    }
    public virtual __IecString GetVariableText(long index, ITraceMgrVariable variable, IGlobalContext GlobalContext)
    {
      // Returns an empty string with capacity 255.
      __IecString result = new __IecString(255);
      return result;
    }
    public virtual bool IsErrorToVisualize(long errorCode, IGlobalContext GlobalContext)
    {
      bool result = false;
      // Every error code is accepted.
      result = true;
      return result;
    }
    public override IVisuStructSimpleRectangle GetSurroundingRect(IGlobalContext GlobalContext)
    {
      __GlobalContext context = ((__GlobalContext)(GlobalContext));
      IVisuStructSimpleRectangle result = new VisuRectangle(GlobalContext);
      // Converts WorkingRect without the ChartMath offset that ContainsPoint and Paint apply.
      result = context.Visuelembase.RegionToRect(this.WorkingRect, GlobalContext);
      return result;
    }
    public virtual void EnsureErrorHandle(IGlobalContext GlobalContext)
    {
      __GlobalContext context = ((__GlobalContext)(GlobalContext));
      short registerCount = 0;
      // A handle is taken only once, when none is held and GetRegisterCount is positive; with the
      // count of 0 returned in this class, ErrorHandle stays -1.
      if ((this.ErrorHandle == -(1)))
      {
        registerCount = this.GetRegisterCount(GlobalContext);
        if ((registerCount > 0))
        {
          this.ErrorHandle = 0;
          if ((this.ErrorHandle == -(1)))
          {
            context.Visuelembase.LogMessage(new __IecString(88, "Visu.VisuFbAbstractCmpTraceMgrElement.Initialize: Registering clientspecific data failed"), context.Cmplog.EventFlags.FlagC, GlobalContext);
          }
        }
      }
    }
    public virtual bool ApplyTooltip(VisuTraceElement traceElement, IGlobalContext GlobalContext)
    {
      __GlobalContext context = ((__GlobalContext)(GlobalContext));
      // Works on a copy, so the caller's traceElement keeps its text.
      traceElement = ((VisuTraceElement)(traceElement.__getDeepCopy(GlobalContext)));
      bool result = false;
      // Only an existing hint is replaced, by the copy's text after it is cleared to an empty
      // string of capacity 4096; right after Initialize, Hint is null and nothing changes.
      if ((this.tooltip.Hint != context.Visuelembase.Constants2.NullObject))
      {
        traceElement.Text.__MOVE(new __IecString(4096, ""));
        this.tooltip.Hint = traceElement.Text.value;
      }
      return result;
    }
    public virtual IStringApproxMeasurer GetTextMeasurer(IGlobalContext GlobalContext)
    {
      IStringApproxMeasurer result = null;
      return result;
    }
    /// <summary>
    /// Receives from HandleInput the X of a clicked point in chart coordinates; it does nothing in
    /// this class.
    /// </summary>
    public virtual void OnIndexChanged(short x, IGlobalContext GlobalContext)
    {
    }
    public override bool Destruct(IGlobalContext GlobalContext)
    {
      bool result = false;
      return result;
    }
    public override bool UnregisterClientData(bool retain, IGlobalContext GlobalContext)
    {
      __GlobalContext context = ((__GlobalContext)(GlobalContext));
      bool result = false;
      // Handles are released only when the data is not retained. After release they are set back
      // to -1.
      if ((!retain))
      {
        if ((this.ClientDataHandle2 != -(1)))
        {
          context.Visuelembase.Commands.Pump.Release(this.ClientDataHandle2, GlobalContext);
          this.ClientDataHandle2 = -1;
        }
        if ((this.ErrorHandle != -(1)))
        {
          context.Visuelembase.Commands.Pump.Release(this.ErrorHandle, GlobalContext);
          this.ErrorHandle = -1;
        }
      }
      return result;
    }
    /// <summary>
    /// Supplies the name part for AppendMessage; an empty result makes that line be skipped, which
    /// is what happens for every index here.
    /// </summary>
    public virtual __IecString GetErrorLine(long index, IGlobalContext GlobalContext)
    {
      __IecString result = new __IecString(255);
      return result;
    }
    public override IVisuStructSimpleRectangle GetCompleteSurroundingRect(IGlobalContext GlobalContext)
    {
      IVisuStructSimpleRectangle result = new VisuRectangle(GlobalContext);
      // The cast throws if the base returns anything other than a VisuRectangle.
      result = ((VisuRectangle)(base.GetCompleteSurroundingRect(GlobalContext)));
      return result;
    }
    public virtual void BeginPaint(IGlobalContext GlobalContext)
    {
    }
    public override void Deactivate(IGlobalContext GlobalContext)
    {
    }
    /// <summary>
    /// Returning false makes AppendMessage skip every line.
    /// </summary>
    public virtual bool ShouldDrawLine(short index, IGlobalContext GlobalContext)
    {
      bool result = false;
      return result;
    }
    public override bool HandleInput(IVisuStructEvent inputEvent, IGlobalContext GlobalContext)
    {
      __GlobalContext context = ((__GlobalContext)(GlobalContext));
      bool result = false;
      cmpvisuhandler.VisuPoint point = new cmpvisuhandler.VisuPoint(GlobalContext);
      IStringApproxMeasurer measurer = null;
      IVisualElementIEC element = null;
      cmpvisuhandler.VisuPoint eventPoint = new cmpvisuhandler.VisuPoint(GlobalContext);
      cmpvisuhandler.VisuPoint chartPoint = new cmpvisuhandler.VisuPoint(GlobalContext);
      ZoomableElement zoom = new ZoomableElement(GlobalContext);
      // Input is processed only when Toggle.IsEnabled is false, the same gate Paint uses.
      if ((!this.Toggle.IsEnabled))
      {
        measurer = this.GetTextMeasurer(GlobalContext);
        if ((measurer != context.Visuelembase.Constants2.NullObject))
        {
          // Finishing is attempted on any event while the handshake is not finished, even before
          // Paint has started it; on success the state becomes finished and Paint starts no new
          // round until Data.Flags bit 2 or 32 resets it.
          if ((!this.measureState.IsArmed))
          {
            if (measurer.FinishMeasureRepresentativeCharacters(this.GetMeasureChars(GlobalContext), ((VisuEvent)(inputEvent)), GlobalContext))
            {
              this.measureState.IsArmed = true;
              this.measureState.IsEnabled = false;
            }
          }
        }
        if ((this.inputHandler != context.Visuelembase.Constants2.NullObject))
        {
          // A negative InfoIndex skips the dispatch, but the mouse move and mouse down handling
          // below still runs.
          if ((this.InfoIndex >= 0))
          {
            element = this.GetVisualElement(GlobalContext);
            // The dispatcher's result becomes this method's return value and is also passed on to
            // EndInputHandling.
            result = this.inputHandler.DispatchMouseEvent(((VisuEvent)(inputEvent)), this.Data, element, this.InfoIndex, GlobalContext);
          }
          // hoverPoint changes only for moves inside the chart-offset working region; a move
          // outside keeps the last value.
          if ((((VisuEvent)(inputEvent)).Source == context.Cmpvisuhandler.EventKind.MouseMove))
          {
            point = context.Visuelembase.GetEventPoint(((VisuEvent)(inputEvent)), GlobalContext);
            if (this.ContainsPoint(point, GlobalContext))
            {
              zoom = this.Data.GlobalData.ChartMath.GetDrawContext(GlobalContext);
              this.hoverPoint = zoom.CloneVisual(point, GlobalContext);
            }
          }
          else if ((((VisuEvent)(inputEvent)).Source == context.Cmpvisuhandler.EventKind.MouseDown))
          {
            eventPoint = context.Visuelembase.GetEventPoint(((VisuEvent)(inputEvent)), GlobalContext);
            // The click point is converted to chart coordinates, and its X is handed to
            // OnIndexChanged.
            chartPoint = this.Data.GlobalData.ChartMath.ResolveVisuHandle(eventPoint, GlobalContext);
            this.OnIndexChanged(chartPoint.X, GlobalContext);
            // EndInputHandling is called only for mouse down, not for mouse moves.
            context.Visuelembase.EndInputHandling(result, ((VisuEvent)(inputEvent)), this.Data, this, GlobalContext);
          }
        }
      }
      return result;
    }
    public override bool CheckRegion(long paintFlags, IGlobalContext GlobalContext)
    {
      bool result = false;
      // The drawable test is left to ChartMath.DrawRegion, which receives WorkingRect without an
      // offset.
      result = this.Data.GlobalData.ChartMath.DrawRegion(this.WorkingRect, this.Data, GlobalContext);
      return result;
    }
    public override short ElementInfo(IVisu_StructElementInfo info, IGlobalContext GlobalContext)
    {
      __GlobalContext context = ((__GlobalContext)(GlobalContext));
      short result = 0;
      // InfoIndex goes in through a wrapper so HandleElementInfo can change it, and the value that
      // comes back is written to InfoIndex.
      ElreVia.ConvertedIECCode.IntWrapper index = new ElreVia.ConvertedIECCode.IntWrapper(this.InfoIndex);
      ShapePoint bounds = this.Bounds;
      short status = context.Visuelembase.HandleElementInfo(((visuelembase.ElementInfo)(info)), this.Toggle.IsEnabled, this.Toggle.IsFocused, null, this, index, bounds, GlobalContext);
      this.InfoIndex = index.value;
      result = status;
      return result;
    }
    public virtual bool AppendMessage(__IecString header, __IecString subHeader, __IecString buffer, bool hasTriggerTimestamp, short bufferSize, ElreVia.ConvertedIECCode.LongWrapper length, IGlobalContext GlobalContext)
    {
      __GlobalContext context = ((__GlobalContext)(GlobalContext));
      header = header.__getDeepCopy();
      subHeader = subHeader.__getDeepCopy();
      bool result = false;
      short lineIndex = 0;
      __IecString lineName = new __IecString(255);
      __IecString lineValue = new __IecString();
      bool skipLine = false;
      short nameLength = 0;
      short valueLength = 0;
      bool hasSpace = false;
      // length is both input and output: it starts at the caller's current offset, each
      // CopyIntoBuffer returns the new end, and the caller reads the final value. Header,
      // subheader and a line break come first without the space test used for the lines.
      length.value = context.Visuelembase.CopyIntoBuffer(buffer, header, length.value, __ConversionFunctions.INT_TO_DWORD(bufferSize), GlobalContext);
      length.value = context.Visuelembase.CopyIntoBuffer(buffer, subHeader, length.value, __ConversionFunctions.INT_TO_DWORD(bufferSize), GlobalContext);
      length.value = context.Visuelembase.CopyIntoBuffer(buffer, new __IecString(2, "\r\n"), length.value, __ConversionFunctions.INT_TO_DWORD(bufferSize), GlobalContext);
      hasSpace = true;
      // The loop ends after LineCount lines or as soon as a line no longer fits.
      for (lineIndex = 0; (hasSpace && (lineIndex < __ConversionFunctions.UINT_TO_INT(this.LineCount))); )
      {
        if (this.ShouldDrawLine(lineIndex, GlobalContext))
        {
          lineName.__MOVE(this.GetErrorLine(__ConversionFunctions.INT_TO_DWORD(lineIndex), GlobalContext));
          ElreVia.ConvertedIECCode.BoolWrapper skipResult = new ElreVia.ConvertedIECCode.BoolWrapper(false);
          __IecString text = this.GetLineText(__ConversionFunctions.INT_TO_DWORD(lineIndex), hasTriggerTimestamp, skipResult, GlobalContext);
          skipLine = skipResult.value;
          lineValue.__MOVE(text);
          nameLength = ((short)(__IecString.__LEN(lineName)));
          valueLength = ((short)(__IecString.__LEN(lineValue)));
          // A line with an empty name or with skipLine set adds nothing and does not stop the
          // loop.
          if ((!lineName.Equals("") && !skipLine))
          {
            // A full line needs its name and value plus 7 more characters, covering " : " and
            // "\r\n" with two to spare, and the total must stay below bufferSize. With bufferSize
            // 100, length 80, name 6 and value 8, 101 is not below 100, so the next test applies.
            if ((((__ConversionFunctions.DWORD_TO_DINT(length.value) + nameLength) + valueLength) + 7) < bufferSize)
            {
              length.value = context.Visuelembase.CopyIntoBuffer(buffer, lineName, length.value, __ConversionFunctions.INT_TO_DWORD(bufferSize), GlobalContext);
              length.value = context.Visuelembase.CopyIntoBuffer(buffer, new __IecString(3, " : "), length.value, __ConversionFunctions.INT_TO_DWORD(bufferSize), GlobalContext);
              length.value = context.Visuelembase.CopyIntoBuffer(buffer, lineValue, length.value, __ConversionFunctions.INT_TO_DWORD(bufferSize), GlobalContext);
              length.value = context.Visuelembase.CopyIntoBuffer(buffer, new __IecString(2, "\r\n"), length.value, __ConversionFunctions.INT_TO_DWORD(bufferSize), GlobalContext);
            }
            else if (((__ConversionFunctions.DWORD_TO_DINT(length.value) + 5) < bufferSize))
            {
              // When the line does not fit but 5 more characters do, "...\r\n" marks the cut; in
              // the example 80 + 5 = 85 is below 100. No further line is tried after this.
              length.value = context.Visuelembase.CopyIntoBuffer(buffer, new __IecString(5, "...\r\n"), length.value, __ConversionFunctions.INT_TO_DWORD(bufferSize), GlobalContext);
              hasSpace = false;
            }
            else
            {
              // Not even the marker fits, so the loop ends with nothing added.
              hasSpace = false;
            }
          }
        }
        // lineIndex advances for every line, drawn or not, because the for header has no increment
        // step.
        lineIndex = ((short)((lineIndex + 1)));
      }
      return result;
    }
    public virtual void EndPaint(IGlobalContext GlobalContext)
    {
    }
}
}
