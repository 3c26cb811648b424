/*
 * Wraps a slider element as a scroll bar, forwards update, input, paint and state calls to it, and
 * mirrors a ScrollVariable's enabled flag, maximum and style rectangle onto it. Initialize gives
 * the slider its defaults and ends by hiding it, and it sets the maximum to 10. SetClientData then
 * binds ScrollLink to the variable's "_curscrollvalue" and calls UpdateFromScroll, so calling
 * Initialize afterwards would overwrite what that sync set. ClientData is shared rather than
 * copied, and Render and ComputeOffset dereference it. GetChecksum folds the slider's update
 * counter, its enabled toggle and the link's checksum into one 32-bit value.
 */
using System;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{

public class ScrollBarElement : IActivatable
{
  public ElementBase2 Slider;
  public VariableLink ScrollLink;
  public ClientData2 ClientData;
  public ElementLayer2 Limits;
  public PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint Offset;
  public bool IsPaintEnabled;

  public ScrollBarElement(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    __GlobalContext __ctxt = (__GlobalContext)GlobalContext;
    Reset(false, false, GlobalContext);
  }

  public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    __GlobalContext __ctxt = (__GlobalContext)GlobalContext;
    this.Slider = new ElementBase2(GlobalContext);
    this.ScrollLink = new VariableLink(GlobalContext);
    // ClientData starts null and is set only by SetClientData, so Render and ComputeOffset throw
    // NullReferenceException before that call.
    this.ClientData = null;
    this.Limits = new ElementLayer2(GlobalContext);
    this.Offset = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
    this.IsPaintEnabled = false;
  }

  public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    __GlobalContext __ctxt = (__GlobalContext)GlobalContext;
    ScrollBarElement __instance = new ScrollBarElement(GlobalContext);
    __instance.__MOVE(this ,GlobalContext);
    return __instance;
  }

  public virtual void __MOVE(object obj ,PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    ScrollBarElement __obj = (ScrollBarElement)obj;
    this.Slider = (ElementBase2)__obj.Slider.__getDeepCopy(GlobalContext);
    this.ScrollLink = (VariableLink)__obj.ScrollLink.__getDeepCopy(GlobalContext);
    // ClientData is copied by reference, so a copy shares its client data with the source, while
    // every other member is deep-copied.
    this.ClientData = __obj.ClientData;
    this.Limits = (ElementLayer2)__obj.Limits.__getDeepCopy(GlobalContext);
    this.Offset = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)__obj.Offset.__getDeepCopy(GlobalContext);
    this.IsPaintEnabled = __obj.IsPaintEnabled;
  }

  public virtual bool Reset(bool retain ,bool persistent ,PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    // __init first replaces Slider and ScrollLink with new objects, and only then are those new
    // objects activated and reset with the flags; in the reverse order the calls would reach
    // objects that are about to be discarded.
    this.__init(GlobalContext);
    bool __result = false;
    Slider.Activate(retain ,persistent ,GlobalContext);
    ScrollLink.Reset(retain ,persistent ,GlobalContext);
    return __result;
  }

  public virtual long GetChecksum(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    __GlobalContext __ctxt = (__GlobalContext)GlobalContext;
    long __result = 0;
    long __functemp0 = 0;
    // Each step adds one value to the running checksum through VisuFctAddChecksum and masks it to
    // the low 32 bits, in this order: update counter, enabled toggle as 1 or 0, then the link
    // checksum.
    __functemp0 = __ctxt.Visuelembase.VisuFctAddChecksum(__functemp0 ,Slider.GetUpdateCounter(GlobalContext) ,GlobalContext)&0xFFFFFFFF;
    __functemp0 = __ctxt.Visuelembase.VisuFctAddChecksum(__functemp0 ,PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.BOOL_TO_UDINT(Slider.Toggle.IsEnabled) ,GlobalContext)&0xFFFFFFFF;
    __functemp0 = __ctxt.Visuelembase.VisuFctAddChecksum(__functemp0 ,ScrollLink.GetChecksum(GlobalContext) ,GlobalContext)&0xFFFFFFFF;
    __result = __functemp0;
    return __result;
  }

  public virtual bool Update(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    bool __result = false;
    // The result comes entirely from the slider's own update.
    __result = Slider.Update(GlobalContext);
    return __result;
  }

  public virtual bool ApplyState(bool persistent ,PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    bool __result = false;
    Slider.ProcessFlag(persistent ,GlobalContext);
    return __result;
  }

  public virtual void Refresh(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
  }

  /// <summary>
  /// The slider is drawn only after SetPaintEnabled(true); either way the method returns false.
  /// </summary>
  public virtual bool Paint(long paintHandle ,PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    bool __result = false;
    ZoomableElement tmp = new ZoomableElement(GlobalContext);
    if (IsPaintEnabled)
    {
      Slider.Paint(paintHandle ,GlobalContext);
    }
    else
    {
    }
    return __result;
  }

  /// <summary>
  /// Returns the slider's StartTicks masked to its low 32 bits.
  /// </summary>
  public virtual long GetTotalWidth(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    long __result = 0;
    long __functemp1 = 0;
    __functemp1 = (Slider.Times.StartTicks&0xFFFFFFFF)&0xFFFFFFFF;
    __result = __functemp1;
    return __result;
  }

  public virtual void UpdateFromScroll(ScrollVariable scroll ,PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle rectExtent = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
    ShapePoint rect = new ShapePoint(GlobalContext);
    ControlState state = new ControlState(GlobalContext);
    // Visibility follows the variable's enabled flag, not its IsVisible flag, and the integer
    // maximum becomes the slider's float MaxValue.
    Slider.SetVisible(scroll.GetEnabled(GlobalContext) ,GlobalContext);
    Slider.MaxValue = (float)scroll.GetMaxValue(GlobalContext);
    rectExtent = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)scroll.GetStyleCopy(GlobalContext).__getDeepCopy(GlobalContext);
    // The style rectangle's two corners become an origin plus extents; for example, TopLeft
    // (10,20) and BottomRight (110,45) give X 10, Y 20, Extra1 100, Extra2 25. If BottomRight lies
    // left of or above TopLeft, the extent is negative.
    rect.X = rectExtent.TopLeft.X;
    rect.Y = rectExtent.TopLeft.Y;
    rect.Extra1 = (short)(rectExtent.BottomRight.X-rectExtent.TopLeft.X);
    rect.Extra2 = (short)(rectExtent.BottomRight.Y-rectExtent.TopLeft.Y);
    // The slider gets its own copy of the shape, and UpdateLayout runs after the position is set
    // so that layout uses the new position.
    Slider.Position = (ShapePoint)rect.__getDeepCopy(GlobalContext);
    Slider.UpdateLayout(GlobalContext);
  }

  public virtual bool HandleInput(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent visuEvent ,PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    bool __result = false;
    ZoomableElement tmp = new ZoomableElement(GlobalContext);
    // Input goes entirely to the slider, and its answer is returned unchanged.
    __result = Slider.HandleInput(visuEvent ,GlobalContext);
    return __result;
  }

  public virtual bool IsActive(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    bool __result = false;
    bool __functemp2 = false;
    // Active means the slider reports that it is paging.
    __functemp2 = Slider.IsPaging(GlobalContext);
    __result = __functemp2;
    return __result;
  }

  public virtual void Initialize(PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC visualisation ,short elementId ,PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    __GlobalContext __ctxt = (__GlobalContext)GlobalContext;
    // Row takes the element id, and column and layer are 0. The slider's value variable is this
    // same ScrollLink object, so binding it later in SetClientData also reaches the slider.
    Slider.Inverted = true;
    Slider.Counters.Row = elementId;
    Slider.Counters.Column = (short)0;
    Slider.Counters.Layer = (short)0;
    Slider.ValueVariable = ScrollLink;
    ScrollLink.RawValue = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_DWORD((short)4)&0xFFFFFFFF)&0xFFFFFFFF;
    Slider.SetModified(true ,GlobalContext);
    // The high color mask comes from the style color stored under the element control color key,
    // masked to 32 bits.
    Slider.Masks.ColorMaskHigh = (__ctxt.Visuelembase.Commands.Style.GetColor(__ctxt.Visuelembase.StyleKeys.ElementControlColor.GetString() ,4292137160L ,(PELTELOR.ElreVia.ConvertedIECCode.LongWrapper)null ,(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext)&0xFFFFFFFF)&0xFFFFFFFF;
    // The range defaults to 0 to 10 until UpdateFromScroll replaces MaxValue with the variable's
    // maximum; MinValue stays 0.
    Slider.MinValue = 0.0f;
    Slider.MaxValue = 10.0f;
    Slider.Initialize(visualisation ,GlobalContext);
    Slider.SetVisible(false ,GlobalContext);
    Slider.SetForced(true ,GlobalContext);
  }

  public virtual void Render(ZoomableElement transform ,PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    // ClientData must be set first, or this line throws NullReferenceException.
    ClientData.GlobalData.ChartMath.CloneSummary(transform ,GlobalContext);
  }

  public virtual bool SetOffsetFromPosition(short position ,PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    bool __result = false;
    float range = 0.0f;
    // range is MaxValue minus MinValue, floored at 0, and the slider moves to position minus
    // range. For example, with a range of 0 to 10 and position 25 it moves to 15; if MaxValue is
    // below MinValue the range is 0 and it moves to 25 itself.
    range = (float)System.Math.Max(0.0, (double)(float)(Slider.MaxValue-Slider.MinValue));
    Slider.MoveToValue((float)(position-range) ,GlobalContext);
    return __result;
  }

  public virtual bool SetPaintEnabled(bool enabled ,PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    bool __result = false;
    IsPaintEnabled = enabled;
    return __result;
  }

  public virtual void SetClientData(ClientData2 clientData ,ScrollVariable scroll ,DualElement owner ,PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    // The reference is stored and handed to the slider, the link is bound before the owner is set,
    // and UpdateFromScroll runs last so the slider picks up the variable's current settings.
    this.ClientData = clientData;
    Slider.SetClientData(clientData ,GlobalContext);
    ScrollLink.SetVariable("_curscrollvalue" ,scroll ,GlobalContext);
    Slider.StateElement = owner;
    this.UpdateFromScroll(scroll ,GlobalContext);
  }

  public virtual bool IsScrollable(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    bool __result = false;
    bool __functemp3 = false;
    // The element is scrollable whenever the slider's interaction state is nonzero; GetSliderState
    // returns that raw state.
    __functemp3 = !(Slider.GetScrollBarInteraction(GlobalContext) == (short)0);
    __result = __functemp3;
    return __result;
  }

  public virtual void ComputeOffset(ZoomableElement result ,PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    ZoomableElement __functemp4 = new ZoomableElement(GlobalContext);
    // Offset X and Y are converted through ForwardIndex and ForwardCount and negated, then
    // combined with the matrix scale factors and unit divisors; CloneSummary's result is moved
    // into the caller's object, which is filled in place rather than replaced.
    __functemp4.SetWithDivisors(-ClientData.GlobalData.ChartMath.ForwardIndex(Offset.X ,GlobalContext) ,-ClientData.GlobalData.ChartMath.ForwardCount(Offset.Y ,GlobalContext) ,(float)ClientData.GlobalData.ChartMath.Matrix.ScaleX ,(float)ClientData.GlobalData.ChartMath.Matrix.ScaleY ,1.0f ,1.0f ,GlobalContext);
    result.__MOVE(ClientData.GlobalData.ChartMath.CloneSummary(__functemp4 ,GlobalContext) ,GlobalContext);
  }

  public virtual short GetSliderState(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    short __result = (short)0;
    short __functemp5 = (short)0;
    __functemp5 = Slider.GetScrollBarInteraction(GlobalContext);
    __result = __functemp5;
    return __result;
  }

  public virtual bool GetPaintEnabled(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    bool __result = false;
    bool __functemp6 = false;
    __functemp6 = IsPaintEnabled;
    __result = __functemp6;
    return __result;
  }

  public virtual IPaintable GetLimits(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    IPaintable __result = null;
    IPaintable __functemp7 = null;
    // Returns the Limits layer itself, not a copy, so changes made through the result affect this
    // element.
    __functemp7 = Limits;
    __result = __functemp7;
    return __result;
  }

}
}
