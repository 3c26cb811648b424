/*
 * Defines three plain data types for a scroll bar: a block of five element slots and two scroll
 * variables, a slot that holds hit flags and geometry, and a scroll variable that holds a value, a
 * maximum, flags and a style rectangle. All three follow the same lifecycle. The constructor calls
 * Reset, which reruns __init so that every field gets a default and every nested object is new.
 * __getDeepCopy builds a fresh instance and fills it through __MOVE, which copies scalars and
 * deep-copies the nested points, rectangles and scroll variables. ScrollVariable also exposes its
 * current value under the name "_curscrollvalue" through its IVariableOwner read and write
 * methods, so a link can reach it by string.
 */
using System;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{

/// <summary>
/// Groups five element slots and a primary and a secondary scroll variable with enabled, dirty and
/// locked flags; nothing in this type reads those flags.
/// </summary>
public class ScrollBlock
{
  public bool Enabled;
  public int Index;
  public bool IsDirty;
  public ElementSlot2[] Slots;
  public ScrollVariable PrimaryScroll;
  public ScrollVariable SecondaryScroll;
  public bool IsLocked;

  public ScrollBlock(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    // The cast throws InvalidCastException when the context is not a __GlobalContext, so
    // construction fails for any other IGlobalContext implementation.
    __GlobalContext __ctxt = (__GlobalContext)GlobalContext;
    // Reset ignores its retain and persistent flags and only reruns __init, so a new object and a
    // reset one end in the same state.
    Reset(false, false, GlobalContext);
  }

  public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    __GlobalContext __ctxt = (__GlobalContext)GlobalContext;
    this.Enabled = false;
    this.Index = 0;
    this.IsDirty = false;
    // The array is created with a single dimension of five, and indices 0 to 4 then each get their
    // own new slot, so no two slots share an instance.
    this.Slots = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_32(new int[] { 5 } ,GlobalContext);
    this.Slots[0] = new ElementSlot2(GlobalContext);
    this.Slots[1] = new ElementSlot2(GlobalContext);
    this.Slots[2] = new ElementSlot2(GlobalContext);
    this.Slots[3] = new ElementSlot2(GlobalContext);
    this.Slots[4] = new ElementSlot2(GlobalContext);
    this.PrimaryScroll = new ScrollVariable(GlobalContext);
    this.SecondaryScroll = new ScrollVariable(GlobalContext);
    this.IsLocked = false;
  }

  public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    __GlobalContext __ctxt = (__GlobalContext)GlobalContext;
    ScrollBlock __instance = new ScrollBlock(GlobalContext);
    // The copy is fully initialized first, so its freshly built five-slot array is the target that
    // __MOVE fills.
    __instance.__MOVE(this ,GlobalContext);
    return __instance;
  }

  public virtual void __MOVE(object obj ,PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    ScrollBlock __obj = (ScrollBlock)obj;
    this.Enabled = __obj.Enabled;
    this.Index = __obj.Index;
    this.IsDirty = __obj.IsDirty;
    // Slots is not replaced: the source's entries are moved into this object's existing array, so
    // the array reference held here stays the same.
    PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE(__obj.Slots ,this.Slots ,GlobalContext);
    // Both scroll variables are replaced by deep copies, so later changes to the source's values
    // or style do not show up in this block.
    this.PrimaryScroll = (ScrollVariable)__obj.PrimaryScroll.__getDeepCopy(GlobalContext);
    this.SecondaryScroll = (ScrollVariable)__obj.SecondaryScroll.__getDeepCopy(GlobalContext);
    this.IsLocked = __obj.IsLocked;
  }

  public virtual bool Reset(bool retain ,bool persistent ,PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    // The retain and persistent flags have no effect here, and the result is always false.
    this.__init(GlobalContext);
    bool __result = false;
    return __result;
  }

}
/// <summary>
/// Holds one slot's selected, hovered and pressed flags, a level, and position, size and bounds
/// geometry.
/// </summary>
public class ElementSlot2
{
  public bool IsSelected;
  public bool IsHovered;
  public bool IsPressed;
  public short Level;
  public PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint Position;
  public PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint size;
  public PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle Bounds;

  public ElementSlot2(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    __GlobalContext __ctxt = (__GlobalContext)GlobalContext;
    Reset(false, false, GlobalContext);
  }

  public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    __GlobalContext __ctxt = (__GlobalContext)GlobalContext;
    this.IsSelected = false;
    this.IsHovered = false;
    this.IsPressed = false;
    this.Level = (short)0;
    this.Position = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
    this.size = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
    this.Bounds = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
  }

  public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    __GlobalContext __ctxt = (__GlobalContext)GlobalContext;
    ElementSlot2 __instance = new ElementSlot2(GlobalContext);
    __instance.__MOVE(this ,GlobalContext);
    return __instance;
  }

  public virtual void __MOVE(object obj ,PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    ElementSlot2 __obj = (ElementSlot2)obj;
    this.IsSelected = __obj.IsSelected;
    this.IsHovered = __obj.IsHovered;
    this.IsPressed = __obj.IsPressed;
    this.Level = __obj.Level;
    // Each geometry object is replaced by its own deep copy instead of being shared with the
    // source slot.
    this.Position = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)__obj.Position.__getDeepCopy(GlobalContext);
    this.size = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)__obj.size.__getDeepCopy(GlobalContext);
    this.Bounds = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)__obj.Bounds.__getDeepCopy(GlobalContext);
  }

  public virtual bool Reset(bool retain ,bool persistent ,PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    this.__init(GlobalContext);
    bool __result = false;
    return __result;
  }

}
/// <summary>
/// Holds a scroll value with its maximum, enabled and visible flags and a style rectangle, and
/// serves the current value to name-based readers and writers.
/// </summary>
public class ScrollVariable : PELTELOR.ElreVia.ConvertedIECCode.IVariableOwner
{
  public int MaxValue;
  public int CurrentValue;
  public bool IsEnabled;
  public bool IsVisible;
  public PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle Style;

  public ScrollVariable(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    __GlobalContext __ctxt = (__GlobalContext)GlobalContext;
    Reset(false, false, GlobalContext);
  }

  public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    __GlobalContext __ctxt = (__GlobalContext)GlobalContext;
    this.MaxValue = 0;
    this.CurrentValue = 0;
    this.IsEnabled = false;
    this.IsVisible = false;
    this.Style = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
  }

  public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    __GlobalContext __ctxt = (__GlobalContext)GlobalContext;
    ScrollVariable __instance = new ScrollVariable(GlobalContext);
    __instance.__MOVE(this ,GlobalContext);
    return __instance;
  }

  public virtual void __MOVE(object obj ,PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    ScrollVariable __obj = (ScrollVariable)obj;
    this.MaxValue = __obj.MaxValue;
    this.CurrentValue = __obj.CurrentValue;
    this.IsEnabled = __obj.IsEnabled;
    this.IsVisible = __obj.IsVisible;
    this.Style = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)__obj.Style.__getDeepCopy(GlobalContext);
  }

  public virtual bool Reset(bool retain ,bool persistent ,PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    this.__init(GlobalContext);
    bool __result = false;
    return __result;
  }

  /// <summary>
  /// Only the exact, case-sensitive name "_curscrollvalue" is recognized, and any other name yields
  /// 0; for example, CurrentValue 7 reads as 7.0. A null name throws NullReferenceException because
  /// Equals is called on it.
  /// </summary>
  public double GetValueAsDouble(string stVariable, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    double __result = 0;
    if (stVariable.Equals("_curscrollvalue"))
    {
      __result = (double)CurrentValue;
    }
    return __result;
  }

  /// <summary>
  /// No boolean or string variables are exposed, so these readers return false and null for every
  /// name.
  /// </summary>
  public bool GetValueAsBoolean(string stVariable, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    bool __result = false;
    return __result;
  }

  public string GetValueAsString(string stVariable, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    string __result = null;
    return __result;
  }

  /// <summary>
  /// The write truncates toward zero through the int cast, so 3.9 stores 3 and -2.7 stores -2;
  /// names other than "_curscrollvalue" are ignored.
  /// </summary>
  public void WriteValueAsDouble(string stVariable, double value, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    if (stVariable.Equals("_curscrollvalue"))
    {
      CurrentValue = (int)value;
    }
  }

  /// <summary>
  /// Boolean and string writes are accepted and ignored for every name.
  /// </summary>
  public void WriteValueAsBoolean(string stVariable, bool value, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
  }

  public void WriteValueAsString(string stVariable, string value, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
  }

  public virtual bool GetEnabled(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    bool __result = false;
    bool __functemp0 = false;
    __functemp0 = IsEnabled;
    __result = __functemp0;
    return __result;
  }

  /// <summary>
  /// The setters store the value as given, with no range check, and always return false; for
  /// example, SetMaxValue(-5) stores -5, which GetClampedValue then handles.
  /// </summary>
  public virtual bool SetMaxValue(int maxValue ,PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    bool __result = false;
    MaxValue = maxValue;
    return __result;
  }

  public virtual bool SetStyle(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle style ,PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    // The argument is deep-copied, and that copy is copied again into Style, so the caller's
    // rectangle and the stored one stay separate and later edits to the argument leave Style
    // unchanged.
    style = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)style.__getDeepCopy(GlobalContext);
    bool __result = false;
    Style = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)style.__getDeepCopy(GlobalContext);
    return __result;
  }

  public virtual int GetCurrentValue(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    int __result = 0;
    int __functemp1 = 0;
    __functemp1 = CurrentValue;
    __result = __functemp1;
    return __result;
  }

  /// <summary>
  /// The rectangles created up front are replaced by a copy of a copy of Style, so changing the
  /// returned rectangle never changes the stored style.
  /// </summary>
  public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle GetStyleCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle __result = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
    PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle __functemp2 = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
    __functemp2 = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)Style.__getDeepCopy(GlobalContext);
    __result = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)__functemp2.__getDeepCopy(GlobalContext);
    return __result;
  }

  public virtual bool SetVisible(bool visible ,PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    bool __result = false;
    IsVisible = visible;
    return __result;
  }

  public virtual bool GetVisible(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    bool __result = false;
    bool __functemp3 = false;
    __functemp3 = IsVisible;
    __result = __functemp3;
    return __result;
  }

  public virtual int GetMaxValue(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    int __result = 0;
    int __functemp4 = 0;
    __functemp4 = MaxValue;
    __result = __functemp4;
    return __result;
  }

  /// <summary>
  /// ApplyState and Refresh have no effect in this type; ApplyState always returns false.
  /// </summary>
  public virtual bool ApplyState(bool persistent ,PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    bool __result = false;
    return __result;
  }

  public virtual bool SetCurrentValue(int value ,PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    bool __result = false;
    CurrentValue = value;
    return __result;
  }

  public virtual bool SetEnabled(bool enabled ,PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    bool __result = false;
    IsEnabled = enabled;
    return __result;
  }

  public virtual void Refresh(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
  }

  /// <summary>
  /// Min caps the value at MaxValue, and Max then lifts it to at least 0. For example, current 12
  /// with maximum 10 gives 10, current -3 gives 0, and current 4 gives 4. With a negative maximum
  /// such as -5, Min yields -5 or less and Max returns 0.
  /// </summary>
  public virtual int GetClampedValue(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    int __result = 0;
    int __functemp5 = 0;
    __functemp5 = System.Math.Max(0, System.Math.Min(CurrentValue, MaxValue));
    __result = __functemp5;
    return __result;
  }

}
}
