/*
 * Defines two small value holders, a checksum base class and a visual element that draws a frame
 * and forwards input to a handler object. ElementSettings and ElementPair share one lifecycle: the
 * constructor calls Reset, Reset calls __init to set defaults, and __getDeepCopy builds a fresh
 * instance and fills it with __MOVE. VisualElement is set up from a Hashtable keyed by numeric
 * ids. CreateAnimationInstances must run before SetValuesGeneric, because the first five ids write
 * into the Animation object that it creates; without it those writes fail and are silently
 * dropped. Afterwards RefreshContent pushes Toggle through Animation, PaintContent stores Bounds
 * and draws the frame, and HandleInput and ShouldRedraw consult InputHandler.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols {
#region Generated types

/// <summary>
/// Holds only value-type fields plus the inherited cs, so __MOVE gives a copy that shares nothing
/// with its source.
/// </summary>
public class ElementSettings : ChecksumBase
{
  public System.Boolean IsActive;
  public System.Boolean IsLocked;
  public System.Int16 Priority;
  public System.Int16 Index;
  public System.Boolean IsVisible;

  /// <summary>
  /// constructor
  /// </summary>
  /// <param name="GlobalContext"></param>
  public ElementSettings       (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) : base(GlobalContext) {
    #pragma warning disable 219	// disable `is assigned but never used'
    // The cast throws InvalidCastException unless GlobalContext is a __GlobalContext or null, so
    // every constructor and method with this line requires such a context.
    __GlobalContext GlobalDeviceContext = (__GlobalContext)GlobalContext;
    #pragma warning restore 219
    // Reset runs the virtual __init, so a new instance already holds the defaults below, including
    // cs = 0 from the base.
    Reset(false, false, GlobalContext);
  }
  
  /// <summary>
  /// Init instance
  /// </summary>
  /// <param name="GlobalContext"></param>
  public override void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
    // The base runs first so cs is cleared together with this class's fields.
    base.__init(GlobalContext);
    #pragma warning disable 219	// disable `is assigned but never used'
    __GlobalContext GlobalDeviceContext = (__GlobalContext)GlobalContext;
    #pragma warning restore 219
    IsActive = false;
    IsLocked = false;
    Priority = 0;
    // Index is the only field whose default is not zero or false: it starts at -1.
    Index = -1;
    IsVisible = false;
  }

  
  /// <summary>
  /// Creates a full deep copy of an existing instance of the FB
  /// </summary>
  /// <param name="GlobalContext"></param>
  /// <returns></returns>
  public override object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    #pragma warning disable 219	// disable `is assigned but never used'
    __GlobalContext GlobalDeviceContext = (__GlobalContext)GlobalContext;
    #pragma warning restore 219
    // The constructor has already reset the target; __MOVE then overwrites every field, so the
    // defaults never survive into the copy.
    ElementSettings target = new ElementSettings(GlobalContext);
    target.__MOVE(this, GlobalContext);
    return target;
  }
  
  /// <summary>
  /// Copies the public members of an existing instance of the FB
  /// </summary>
  /// <param name="obj"></param>
  /// <param name="GlobalContext"></param>
  public override void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
    ElementSettings __obj = (ElementSettings)obj;
    // cs is copied here directly rather than through base.__MOVE, so this method alone carries
    // every field.
    this.cs = __obj.cs;
    this.IsActive = __obj.IsActive;
    this.IsLocked = __obj.IsLocked;
    this.Priority = __obj.Priority;
    this.Index = __obj.Index;
    this.IsVisible = __obj.IsVisible;
  }

  /// <summary>
  /// initRetains and inCopyCode are not read; the only effect is __init, and the result is always
  /// false.
  /// </summary>
  public virtual System.Boolean Reset   (System.Boolean initRetains, System.Boolean inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
    __init(GlobalContext);
    System.Boolean result = false;
    return result;
  }



}

/// <summary>
/// The base of ElementSettings: its one field
/// is the checksum cs (long, as in Mad and Xoi), the one base field that ElementSettings' __MOVE copies; the
/// hooks that ElementSettings overrides.
/// </summary>
public class ChecksumBase
{
  public long cs;

  /// <summary>
  /// Sets nothing; cs still starts at 0 because that is the default of a long field.
  /// </summary>
  public ChecksumBase(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
  }

  public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
    cs = 0;
  }

  /// <summary>
  /// Builds a plain ChecksumBase, so only cs is carried over; ElementSettings overrides this to
  /// keep its own type.
  /// </summary>
  public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
    ChecksumBase target = new ChecksumBase(GlobalContext);
    target.__MOVE(this, GlobalContext);
    return target;
  }

  public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
    cs = ((ChecksumBase)obj).cs;
  }
}

/// <summary>
/// Holds two references to FloatValueBase objects, both null after construction.
/// </summary>
public class ElementPair
{
  public visuelembase.FloatValueBase FirstElement;
  public visuelembase.FloatValueBase SecondElement;

  /// <summary>
  /// constructor
  /// </summary>
  /// <param name="GlobalContext"></param>
  public ElementPair       (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
    #pragma warning disable 219	// disable `is assigned but never used'
    __GlobalContext GlobalDeviceContext = (__GlobalContext)GlobalContext;
    #pragma warning restore 219
    // As in ElementSettings, the constructor's Reset leaves both references null.
    Reset(false, false, GlobalContext);
  }
  
  /// <summary>
  /// Init instance
  /// </summary>
  /// <param name="GlobalContext"></param>
  public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    #pragma warning disable 219	// disable `is assigned but never used'
    __GlobalContext GlobalDeviceContext = (__GlobalContext)GlobalContext;
    #pragma warning restore 219
    FirstElement = null;
    SecondElement = null;
  }
  
  /// <summary>
  /// Creates a full deep copy of an existing instance of the FB
  /// </summary>
  /// <param name="GlobalContext"></param>
  /// <returns></returns>
  public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    #pragma warning disable 219	// disable `is assigned but never used'
    __GlobalContext GlobalDeviceContext = (__GlobalContext)GlobalContext;
    #pragma warning restore 219
    // The copy is deep only at this level: __MOVE below copies references, so the copy and the
    // original point to the same two FloatValueBase objects.
    ElementPair target = new ElementPair(GlobalContext);
    target.__MOVE(this, GlobalContext);
    return target;
  }
  
  /// <summary>
  /// Copies the public members of an existing instance of the FB
  /// </summary>
  /// <param name="obj"></param>
  /// <param name="GlobalContext"></param>
  public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    ElementPair __obj = (ElementPair)obj;
    // Reference assignment: changes made through FirstElement or SecondElement of either instance
    // are seen by the other.
    FirstElement = __obj.FirstElement;
    SecondElement = __obj.SecondElement;
  }

  public virtual System.Boolean Reset   (System.Boolean initRetains, System.Boolean inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    __init(GlobalContext);
    System.Boolean result = false;
    return result;
  }


}

/// <summary>
/// Element whose state comes from an id-keyed Hashtable, whose painting draws a frame from
/// Position, and whose input goes to InputHandler when one is set.
/// </summary>
public class VisualElement : visuelembase.PositionedVisualElement, visuelembase.IElementLayoutHandler, PELTELOR.ElreVia.VisuGenerated.IVisualElementIECGenericAccess
{
  public visuelembase.DualElement Animation; /*Function block instance for animations*/
  public visuinputs.VisuFbInputBase InputHandler;
  public System.Boolean IsToggled;
  /// <summary>
  /// Folded into GetUpdateCounter; neither __init nor __MOVE touches errorCode or errorText, so
  /// both keep their values across Activate and are not carried into copies.
  /// </summary>
  protected System.Int64 errorCode = 0;
  protected System.String errorText = "???";

  /// <summary>
  /// constructor
  /// </summary>
  /// <param name="GlobalContext"></param>
  public VisualElement       (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) : base(GlobalContext) {
    #pragma warning disable 219	// disable `is assigned but never used'
    __GlobalContext GlobalDeviceContext = (__GlobalContext)GlobalContext;
    #pragma warning restore 219
    // Activate runs the overriding __init, which clears Animation, InputHandler and IsToggled
    // after the base class has done its own reset.
    Activate(false, false, GlobalContext);
  }
  
  /// <summary>
  /// Init instance
  /// </summary>
  /// <param name="GlobalContext"></param>
  public override void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
    // The base runs first and the fields of this class are cleared afterwards.
    base.__init(GlobalContext);
    #pragma warning disable 219	// disable `is assigned but never used'
    __GlobalContext GlobalDeviceContext = (__GlobalContext)GlobalContext;
    #pragma warning restore 219
    Animation = null;
    InputHandler = null;
    IsToggled = false;
  }

  
  /// <summary>
  /// Creates a full deep copy of an existing instance of the FB
  /// </summary>
  /// <param name="GlobalContext"></param>
  /// <returns></returns>
  public override object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    #pragma warning disable 219	// disable `is assigned but never used'
    __GlobalContext GlobalDeviceContext = (__GlobalContext)GlobalContext;
    #pragma warning restore 219
    VisualElement target = new VisualElement(GlobalContext);
    target.__MOVE(this, GlobalContext);
    return target;
  }
  
  /// <summary>
  /// Copies the public members of an existing instance of the FB
  /// </summary>
  /// <param name="obj"></param>
  /// <param name="GlobalContext"></param>
  public override void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
    // obj must be a VisualElement; any other type throws InvalidCastException.
    VisualElement __obj = (VisualElement)obj;
    this.Data = __obj.Data;
    this.Visualisation = __obj.Visualisation;
    this.Owner = __obj.Owner;
    // Toggle, Position and Bounds are deep-copied, so the source's objects must be non-null or a
    // NullReferenceException follows.
    this.Toggle = (visuelembase.ElementFlags2)__obj.Toggle.__getDeepCopy(GlobalContext);
    this.StaticStateSet = __obj.StaticStateSet;
    this.IsEnabled = __obj.IsEnabled;
    this.LineWidth = __obj.LineWidth;
    this.LastIndex = __obj.LastIndex;
    this.Position = (visuelembase.ShapePoint)__obj.Position.__getDeepCopy(GlobalContext);
    this.Bounds = (visuelembase.ChildSlots)__obj.Bounds.__getDeepCopy(GlobalContext);
    // Data, Visualisation, Owner, Animation and InputHandler are copied as references and so are
    // shared with the source.
    this.Animation = __obj.Animation;
    this.InputHandler = __obj.InputHandler;
    this.IsToggled = __obj.IsToggled;
  }

  /// <summary>
  /// Applies each id that is present in values to one member; each id has its own try, so one bad
  /// value does not stop the later ones.
  /// </summary>
  public virtual void SetValuesGeneric(System.Collections.Hashtable values) 
  { 
    // Ids are boxed Int64 values, and Hashtable compares keys with Equals, so callers must use
    // long keys; a boxed int with the same numeric value is not found.
    System.Object __id = (System.Int64)0;
    System.Object __val = null;
    try
    {
      // The first four ids write into Animation.Source; if Animation is still null, the
      // NullReferenceException is caught by the inner catch and the value is dropped.
      __id = 2880254039L;
      if (values.ContainsKey(__id))
      { 
       try {
         __val = values[__id];
         // Only a real System.Boolean is taken; a string such as "true" is ignored and the
         // property keeps its old value.
         if (__val is System.Boolean)
         Animation.Source.IsEnabled = 
           (System.Boolean)__val;
       } catch { }
     }
      __id = 2496894244L;
      if (values.ContainsKey(__id))
      { 
       try {
         __val = values[__id];
         if (__val is System.Boolean)
         Animation.Source.IsFocused = 
           (System.Boolean)__val;
       } catch { }
     }
      __id = 2032199554L;
      if (values.ContainsKey(__id))
      { 
       try {
         __val = values[__id];
         if (__val is System.Boolean)
         Animation.Source.IsVisible = 
           (System.Boolean)__val;
       } catch { }
     }
      __id = 684573748L;
      if (values.ContainsKey(__id))
      { 
       try {
         __val = values[__id];
         if (__val is System.Boolean)
         Animation.Source.IsLocked = 
           (System.Boolean)__val;
       } catch { }
     }
      __id = 1992176533L;
      if (values.ContainsKey(__id))
      { 
       System.Int32 __target;
       
       try {
         __val = values[__id];
         // A string that fails TryParse matches neither branch and leaves ChangeMask unchanged; a
         // non-string goes through Convert.ToInt32, where for example 3000000000L overflows and
         // the exception is swallowed.
         if (__val is System.String && System.Int32.TryParse((System.String) __val, out __target))
         Animation.ChangeMask = 
           __target;
         else if (!(__val is System.String))
           Animation.ChangeMask = 
             System.Convert.ToInt32(__val);
       } catch { }
     }
      __id = 2831247615L;
      if (values.ContainsKey(__id))
      { 
       try {
         __val = values[__id];
         // A null value clears InputHandler; a value of another type throws InvalidCastException,
         // which is caught, so the old handler stays.
         InputHandler = (visuinputs.VisuFbInputBase)__val;
       } catch { }
     }
      __id = 3456751679L;
      if (values.ContainsKey(__id))
      { 
       try {
         __val = values[__id];
         if (__val is System.Boolean)
         IsToggled = 
           (System.Boolean)__val;
       } catch { }
     }
      // The Position ids write into the existing Position object, which must be non-null.
      __id = 1649127785L;
      if (values.ContainsKey(__id))
      { 
       System.Int16 __target;
       
       try {
         __val = values[__id];
         // Example: "123" sets 123 and "abc" changes nothing; the int 40000 exceeds Int16 and is
         // dropped; the double 2.5 becomes 2 because Convert rounds half to even.
         if (__val is System.String && System.Int16.TryParse((System.String) __val, out __target))
         Position.X = 
           __target;
         else if (!(__val is System.String))
           Position.X = 
             System.Convert.ToInt16(__val);
       } catch { }
     }
      __id = 357335551L;
      if (values.ContainsKey(__id))
      { 
       System.Int16 __target;
       
       try {
         __val = values[__id];
         if (__val is System.String && System.Int16.TryParse((System.String) __val, out __target))
         Position.Y = 
           __target;
         else if (!(__val is System.String))
           Position.Y = 
             System.Convert.ToInt16(__val);
       } catch { }
     }
      __id = 2422045748L;
      if (values.ContainsKey(__id))
      { 
       System.Int16 __target;
       
       try {
         __val = values[__id];
         if (__val is System.String && System.Int16.TryParse((System.String) __val, out __target))
         Position.Extra1 = 
           __target;
         else if (!(__val is System.String))
           Position.Extra1 = 
             System.Convert.ToInt16(__val);
       } catch { }
     }
      __id = 2134141914L;
      if (values.ContainsKey(__id))
      { 
       System.Int16 __target;
       
       try {
         __val = values[__id];
         if (__val is System.String && System.Int16.TryParse((System.String) __val, out __target))
         Position.Extra2 = 
           __target;
         else if (!(__val is System.String))
           Position.Extra2 = 
             System.Convert.ToInt16(__val);
       } catch { }
     }
      __id = 3719097617L;
      if (values.ContainsKey(__id))
      { 
       System.Int16 __target;
       
       try {
         __val = values[__id];
         if (__val is System.String && System.Int16.TryParse((System.String) __val, out __target))
         Position.Extra3 = 
           __target;
         else if (!(__val is System.String))
           Position.Extra3 = 
             System.Convert.ToInt16(__val);
       } catch { }
     }
      // A second id that also sets InputHandler; it is handled last, so when both ids are present
      // this value wins.
      __id = 9223372036854775793L;
      if (values.ContainsKey(__id))
      { 
       try {
         __val = values[__id];
         InputHandler = (visuinputs.VisuFbInputBase)__val;
       } catch { }
     }
    }
    catch(System.Exception ex)
    {
      // Reached only by failures outside the inner tries, such as values being null at
      // ContainsKey; __id holds the id being handled at that moment.
      System.Console.WriteLine("Invalid assignment: id = " + __id + ", value = " + __val);
      System.Console.WriteLine(ex.StackTrace);
    }
  }
  
  /// <summary>
  /// Creates the Animation object whenever any of the five Animation-related ids used by
  /// SetValuesGeneric is present in values.
  /// </summary>
  public virtual void CreateAnimationInstances(System.Collections.Hashtable values, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) 
  { 
    System.Object __id = (System.Int64)0;
    try
    {
      __id = 2880254039L;
      if (values.ContainsKey(__id))
      { 
       // Each matching id replaces Animation with a new DualElement, so with several ids present
       // only the last one is kept; calling this after SetValuesGeneric would discard the Source
       // values already set.
       Animation = new visuelembase.DualElement(GlobalContext); 
     }
      __id = 2496894244L;
      if (values.ContainsKey(__id))
      { 
       Animation = new visuelembase.DualElement(GlobalContext); 
     }
      __id = 2032199554L;
      if (values.ContainsKey(__id))
      { 
       Animation = new visuelembase.DualElement(GlobalContext); 
     }
      __id = 684573748L;
      if (values.ContainsKey(__id))
      { 
       Animation = new visuelembase.DualElement(GlobalContext); 
     }
      __id = 1992176533L;
      if (values.ContainsKey(__id))
      { 
       Animation = new visuelembase.DualElement(GlobalContext); 
     }
    }
    catch(System.Exception ex)
    {
      System.Console.WriteLine(ex.StackTrace);
    }
  }
  
  public virtual void CreateMultipleUsageInstances(System.Collections.Hashtable values, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) 
  { 
    System.Object __id = (System.Int64)0;
    try
    {
    }
    catch(System.Exception ex)
    {
      System.Console.WriteLine(ex.StackTrace);
    }
  }
  
  
  
  /// <summary>
  /// Errorhandler-control setzen
  /// </summary>
  /// <param name="dwError"></param>
  public void SetErrorState(System.Int64 dwError) { errorCode = dwError; }

  /// <summary>
  /// Errortext-control setzen
  /// </summary>
  /// <param name="stError"></param>
  public void SetErrorText(System.String stError) { errorText = stError; }




  /// <summary>
  /// Like Reset in the other types: only __init runs, and the result is always false.
  /// </summary>
  public override System.Boolean Activate   (System.Boolean initRetains, System.Boolean inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    __init(GlobalContext);
    System.Boolean result = false;
    return result;
  }


  public override System.Int64 GetUpdateCounter(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) 
  {
    #pragma warning disable 219	// disable `is assigned but never used'
    __GlobalContext GlobalDeviceContext = (__GlobalContext)GlobalContext;
    #pragma warning restore 219
    System.Int64 result = 0;
    // Starts from 0 and folds in errorCode only, so SetErrorState is the one shown way to change
    // the counter.
    result = GlobalDeviceContext.Visuelembase.VisuFctAddChecksum(result, errorCode, GlobalContext);
    return result;
  }
  
  

  public override System.Boolean PaintContent(System.Int64 mode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    #pragma warning disable 219	// disable `is assigned but never used'
    __GlobalContext GlobalDeviceContext = (__GlobalContext)GlobalContext;
    #pragma warning restore 219
    System.Boolean result = false;
    visuelembase.ElementLook EvtInfo = new visuelembase.ElementLook(GlobalContext);
    visuelembase.FilledColorScheme LC_Data = new visuelembase.FilledColorScheme(GlobalContext);
    visuelembase.ChildSlots LightSourceDir = new visuelembase.ChildSlots(GlobalContext);
    visuelembase.RenderTarget ParentProj = null;
    // While Commands.IsRunning is true, nothing is painted and Bounds is left unchanged.
    if (!GlobalDeviceContext.Visuelembase.Commands.IsRunning) 
    { 
      ParentProj = Data.PaintBuffer; 
      // Fills the local LightSourceDir with the rectangle computed from Position.
      GlobalDeviceContext.Visuelembase.ShapeToRectangle(Position, LightSourceDir, GlobalContext); 
      // The copy is taken before InflateRegion, and because it is a separate object, later changes
      // to LightSourceDir do not reach Bounds.
      Bounds = (visuelembase.ChildSlots)LightSourceDir.__getDeepCopy(GlobalContext); 
      EvtInfo.ValueB = 1; 
      GlobalDeviceContext.Visuelembase.InflateRegion(LightSourceDir, EvtInfo.Version, GlobalContext); 
      // The frame is drawn from Bounds onto Data.PaintBuffer, captured a few lines above.
      Data.GlobalData.ChartMath.DrawElementFrame(Bounds, ((System.Int16)(0)), EvtInfo, LC_Data, Data, ParentProj, GlobalContext); 
    }
    
    // Always false, whether or not anything was drawn.
    return result;
  }

  public override System.Boolean RefreshContent(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) 
  {
    #pragma warning disable 219	// disable `is assigned but never used'
    __GlobalContext GlobalDeviceContext = (__GlobalContext)GlobalContext;
    #pragma warning restore 219
    System.Boolean result = false;
    // Skipped once StaticStateSet is true; SetStaticState in this class sets it to false, so the
    // update runs on every call.
    if (!StaticStateSet) 
    { 
      if (!(Animation == GlobalDeviceContext.Visuelembase.Constants2.NullObject)) 
      { 
        // Animation.Target shares the Toggle object during Commit; the deep copy afterwards makes
        // Toggle independent of Animation.Target again.
        Animation.Target = Toggle; 
        Animation.Commit(GlobalContext); 
        Toggle = (visuelembase.ElementFlags2)Animation.Target.__getDeepCopy(GlobalContext); 
      }
    }
    
    return result;
  }
  

  /// <summary>
  /// Returns InfoCodeSet.aqd unless a InfoCodeSet.dez request asks about Param1 0 or 1. For 0, Param2 is 1 when
  /// IsToggled is true; for 1, Param2 is 1 when an input handler is set. Otherwise Param2 is 0, and
  /// in both of these cases the result is InfoCodeSet.AccessRead.
  /// </summary>
  public override System.Int16 GetElementStatus(visuelembase.ElementInfo info, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) 
  {
    #pragma warning disable 219	// disable `is assigned but never used'
    __GlobalContext GlobalDeviceContext = (__GlobalContext)GlobalContext;
    #pragma warning restore 219
    System.Int16 result = 0;
    // Default answer for any request other than InfoCodeSet.dez with Param1 0 or 1.
    result = GlobalDeviceContext.Visuelembase.InfoCodeSet.aqd;
    if (info.RequestedInfo == GlobalDeviceContext.Visuelembase.InfoCodeSet.dez) 
    { 
      // The two checks are independent, but Param1 can equal only one of them, so at most one
      // branch runs.
      if (info.Param1 == __Predefined.__ConversionFunctions.INT_TO_DWORD(0)) 
      { 
        result = GlobalDeviceContext.Visuelembase.InfoCodeSet.AccessRead;
        info.Param2 = 0; 
        if (IsToggled) 
        { 
          info.Param2 = 1; 
        } 
      }
      if (info.Param1 == __Predefined.__ConversionFunctions.INT_TO_DWORD(1)) 
      { 
        result = GlobalDeviceContext.Visuelembase.InfoCodeSet.AccessRead;
        info.Param2 = 0; 
        if (!(InputHandler == GlobalDeviceContext.Visuelembase.Constants2.NullObject)) 
        { 
          info.Param2 = 1; 
        } 
      }
    }
    return result;
  }
  
  /// <summary>
  /// Process events
  /// </summary>
  /// <param name="visuEvent"></param>
  /// <param name="GlobalContext"></param>
  /// <returns></returns>
  public override System.Boolean HandleInput(PELTELOR.ElreVia.VisuGenerated.IVisuStructEvent visuEvent, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) 
  {
    #pragma warning disable 219	// disable `is assigned but never used'
    __GlobalContext GlobalDeviceContext = (__GlobalContext)GlobalContext;
    #pragma warning restore 219
    System.Boolean result = false;
    // X is the same reference as InputHandler; the two names are used interchangeably below.
    visuinputs.VisuFbInputBase X = InputHandler;
    // Because of short-circuiting, visuEvent is cast only when a handler is set; it must then be a
    // VisuEvent or the cast throws.
    if (!(InputHandler == GlobalDeviceContext.Visuelembase.Constants2.NullObject) && (
  ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)visuEvent)).Source == GlobalDeviceContext.Visuelembase.Constants2.InputSource ||
    ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)visuEvent)).Source == GlobalDeviceContext.Cmpvisuhandler.EventKind.DialogClosed)
      ) 
    { 
      result = InputHandler.DispatchMouseEvent((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent) visuEvent), Data, this, LastIndex, GlobalContext);
      // This early return skips the focus and LastIndex checks used by the path below.
      return result;
    }
    // Fallback path: dispatch only when the element is not focused.
    if (!(Toggle.IsFocused)) 
    { 
      if (!(InputHandler == GlobalDeviceContext.Visuelembase.Constants2.NullObject)) 
      { 
        // Example: with LastIndex -1 and an event from any other source, nothing is dispatched and
        // the method returns false.
        if (!(LastIndex < 0)) 
        { 
          result = X.DispatchMouseEvent((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)visuEvent), Data, this, LastIndex, GlobalContext);
        } 
      }
    }
    return result;
  }
  
  /// <summary>
  /// Answers true only when the element is not focused, a handler is set, LastIndex is 0 or more,
  /// and the handler reports something other than Fg.ali.
  /// </summary>
  public virtual System.Boolean ShouldRedraw   (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) 
  {
    #pragma warning disable 219	// disable `is assigned but never used'
    __GlobalContext GlobalDeviceContext = (__GlobalContext)GlobalContext;
    #pragma warning restore 219
    System.Boolean result = false;
    visuinputs.VisuFbInputBase X = InputHandler;
    if (!(Toggle.IsFocused)) 
    { 
      if (!(InputHandler == GlobalDeviceContext.Visuelembase.Constants2.NullObject)) 
      { 
        if (!(X == GlobalDeviceContext.Visuelembase.Constants2.NullObject)  && LastIndex >= 0) 
        { 
          // The handler's GetElementInfo is called with the same Data, element and LastIndex that
          // HandleInput dispatches with.
          result = !(X.GetElementInfo(Data, this, LastIndex, GlobalContext) == GlobalDeviceContext.Visuinputs.Fg.ali);
        } 
      }
      else 
      { 
        result = false; 
      }
    }
    return result;
  }
  
  
  

  /// <summary>
  /// Returns false and does not keep the visualisation it is given.
  /// </summary>
  public override System.Boolean AttachVisualisation(PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC visualisation, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) 
  { 
    System.Boolean result = false;
    return result;
  }

  public override System.Boolean SetStaticState(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) 
  { 
    System.Boolean result = false;
    // Clears the flag, so RefreshContent keeps running its animation update.
    StaticStateSet = false;
    return result;
  }
  
  

  /// <summary>
  /// Has no steps, so deactivating leaves every field as it was.
  /// </summary>
  public override void Deactivate(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) { }
  
  

  
  public virtual System.Boolean ProcessText(visuelembase.VisualElementState state, visuelembase.FilledColorScheme colorScheme, visuelembase.ElementLook look, System.Int16 arg1, System.Int16 arg2, System.Int64 mode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    #pragma warning disable 219	// disable `is assigned but never used'
    __GlobalContext GlobalDeviceContext = (__GlobalContext)GlobalContext;
    #pragma warning restore 219
    // The color scheme and look are deep-copied first, so PaintRectangleElement works on copies and cannot change
    // the caller's objects.
    colorScheme = (visuelembase.FilledColorScheme)colorScheme.__getDeepCopy(GlobalContext);
    look = (visuelembase.ElementLook)look.__getDeepCopy(GlobalContext);
    System.Boolean result = false;
    // Unlike colorScheme and look, bounds and flags are the element's own Bounds and Toggle
    // objects, not copies.
    visuelembase.ChildSlots bounds = Bounds;
    visuelembase.ElementFlags2 flags = Toggle;
    // The two Int16 zeros and the three null arguments are fixed here; only state, colorScheme,
    // look, arg1, arg2 and mode come from the caller.
    result = GlobalDeviceContext.Visuelembase.PaintRectangleElement(state, ((visuelembase.FilledColorScheme)colorScheme), ((visuelembase.ElementLook)look), ((System.Int16)(arg1)), ((System.Int16)(arg2)), ((System.Int64)(mode)), ((System.Int16)(0)), ((System.Int16)(0)), null, null, null, Data, bounds, flags, GlobalContext);
    return result;
  }
  
  

  /// <summary>
  /// Forwards to LeafFocusSearchStep with this element added and keeps only the low 32 bits of its
  /// answer.
  /// </summary>
  public virtual System.Int64 ComputeHitMask(visuelembase.ClientData2 clientData, visuelembase.VisualElementState oldState, visuelembase.VisualElementState newState, System.Int64 mask1, System.Int64 mask2, System.Int16[] values, PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC element, System.Int16 arg1, System.Int16 arg2, System.Int16 arg3, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    #pragma warning disable 219	// disable `is assigned but never used'
    __GlobalContext GlobalDeviceContext = (__GlobalContext)GlobalContext;
    #pragma warning restore 219
    System.Int64 result = 0;
    // The mask 4294967295 keeps the low 32 bits: a step result of -1 becomes 4294967295, and
    // 4294967301 (2^32 + 5) becomes 5.
    result = GlobalDeviceContext.Visuelembase.LeafFocusSearchStep(clientData, oldState, newState, mask1, values, element, arg1, arg2, arg3, this, GlobalContext) & ((System.Int64)(4294967295));
    return result;
  }
  
}
#endregion
}
