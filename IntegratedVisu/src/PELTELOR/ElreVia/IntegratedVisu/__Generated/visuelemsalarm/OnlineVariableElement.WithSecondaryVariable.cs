/*
 * Connects a visual element to one online variable that is found by name, and optionally to a
 * second variable. Registration is lazy: ReadBool, ResetPrimary, ResetSecondary and ReadIsTrue
 * each call EnsureRegistered first, which registers the primary variable once and then marks the
 * element initialised. Reads and writes happen only while the variable reports IsGood; otherwise
 * they return false or do nothing. VariableName and VisualElement must be set before the first of
 * these calls, because later changes are not picked up until the next Reset.
 */
using System;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Drawing.Imaging;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.alarmmanager;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.VisuGenerated;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm {
using __Predefined;
using alarmmanager;
using visuelemsalarm;
using visuelembase;
using systimertc;
using alarmmanagerinternalinterfaces;
public  class OnlineVariableElement : BaseVisualElement {

  public IVisuOnlineVariable PrimaryVariable;

  public IVisuOnlineVariable SecondaryVariable;

  public IVisualElementIEC VisualElement;

  public bool IsRegistered;

  public bool HasSecondaryVariable;

  public bool IsInitialized;

  public string VariableName;

  public string SecondaryVariableName;

  public OnlineVariableElement(IGlobalContext GlobalContext)
    : base(GlobalContext) {
    __GlobalContext __gtemp = (__GlobalContext)GlobalContext;
    Reset(false,false, GlobalContext);
  }

  public override void __init( IGlobalContext GlobalContext) {
    base.__init(GlobalContext);
    __GlobalContext __gtemp = (__GlobalContext)GlobalContext;
    this.PrimaryVariable = null;
    this.SecondaryVariable = null;
    this.VisualElement = null;
    this.IsRegistered = false;
    this.HasSecondaryVariable = false;
    this.IsInitialized = false;
    this.VariableName = "";
    this.SecondaryVariableName = "";
  }

  public override object __getDeepCopy( IGlobalContext GlobalContext) {
    __GlobalContext __gtemp = (__GlobalContext)GlobalContext;
    OnlineVariableElement __deepcopy = new OnlineVariableElement(GlobalContext);__deepcopy.__MOVE(this, GlobalContext);return __deepcopy;}


  /// <summary>
  /// References are copied, so the copy shares the source's variable handles. IsInitialized is
  /// copied too, so a copy of a registered element does not register again.
  /// </summary>
  public override void __MOVE(object obj,  IGlobalContext GlobalContext) {
    OnlineVariableElement source  = (OnlineVariableElement)obj;
    this.ClientData = source.ClientData;
    this.SecondaryBinding = source.SecondaryBinding;
    this.PrimaryVariable = source.PrimaryVariable;
    this.SecondaryVariable = source.SecondaryVariable;
    this.VisualElement = source.VisualElement;
    this.IsRegistered = source.IsRegistered;
    this.HasSecondaryVariable = source.HasSecondaryVariable;
    this.IsInitialized = source.IsInitialized;
    this.VariableName = source.VariableName;
    this.SecondaryVariableName = source.SecondaryVariableName;  }


  /// <summary>
  /// Clearing IsInitialized through __init is what makes the next read register again by name.
  /// </summary>
  public override bool Reset( bool initRetains, bool inCopyCode,  IGlobalContext GlobalContext) {
    __init( GlobalContext);
    bool result = (bool)false;    return result;
  }





  public override void OnUpdate( IGlobalContext GlobalContext) {
  }


  public virtual void EnsureRegistered( IGlobalContext GlobalContext) {
    __GlobalContext __gtemp = (__GlobalContext)GlobalContext;
    // Runs at most once per Reset. An empty name or the NullObject name leaves IsRegistered false,
    // but the element is still marked initialised, so a name set afterwards is ignored.
    if (!this.IsInitialized) {
      this.IsRegistered = (!object.ReferenceEquals(this.VariableName, __gtemp.Visuelembase.Constants2.NullObject)) && (!this.VariableName.Equals(""));
      if (this.IsRegistered) {
        this.PrimaryVariable = __gtemp.Visuelembase.EventHub.OnlineManager.RegisterVariable(this.VisualElement, this.VariableName,(IGlobalContext)GlobalContext);
        // Resume is called on the returned variable before any read or write reaches it.
        this.PrimaryVariable.Resume((IGlobalContext)GlobalContext);
      }
      this.IsInitialized = true;
    }
  }


  public override bool ReadBool( IGlobalContext GlobalContext) {
    bool result = false;
    double value = 0;
    this.EnsureRegistered( GlobalContext);
    // The short-circuit keeps IsGood from being called on PrimaryVariable when nothing was
    // registered.
    if (this.IsRegistered && this.PrimaryVariable.IsGood((IGlobalContext)GlobalContext)) {
      value = this.PrimaryVariable.GetValueAsDouble((IGlobalContext)GlobalContext);
      // The value is read as a double and converted with LREAL_TO_BOOL. A bad or unregistered
      // variable yields false.
      result = (__ConversionFunctions.LREAL_TO_BOOL(value));
    }
    return result;
  }


  public override void ResetPrimary( IGlobalContext GlobalContext) {
    this.EnsureRegistered( GlobalContext);
    if (this.IsRegistered && this.PrimaryVariable.IsGood((IGlobalContext)GlobalContext)) {
      // Writes zero, and does so only for a registered variable in a good state.
      this.PrimaryVariable.WriteValueAsDouble(00.0,(IGlobalContext)GlobalContext);
    }
  }


  /// <summary>
  /// EnsureRegistered registers only the primary variable, so this method and ReadIsTrue act only
  /// when HasSecondaryVariable and SecondaryVariable were set beforehand. The returned flag is
  /// never set, so it is false whether or not the write happened.
  /// </summary>
  public override bool ResetSecondary( IGlobalContext GlobalContext) {
    bool result = false;
    this.EnsureRegistered( GlobalContext);
    if (this.HasSecondaryVariable && this.SecondaryVariable.IsGood((IGlobalContext)GlobalContext)) {
      this.SecondaryVariable.WriteValueAsDouble(00.0,(IGlobalContext)GlobalContext);
    }
    return result;
  }


  public override bool ReadIsTrue( IGlobalContext GlobalContext) {
    __GlobalContext __gtemp = (__GlobalContext)GlobalContext;
    bool result = false;
    __IecString text = new __IecString();
    this.EnsureRegistered( GlobalContext);
    if (this.HasSecondaryVariable && this.SecondaryVariable.IsGood((IGlobalContext)GlobalContext)) {
      text.__MOVE(this.SecondaryVariable.GetValueAsString((IGlobalContext)GlobalContext));
      // The string from the variable goes through ToUpperCase before the comparison, and only an exact
      // "TRUE" afterwards counts as true.
      text.__MOVE(__gtemp.Visuelembase.ToUpperCase(text, GlobalContext));
      // A value such as "1" or "yes" therefore gives false, because only text equal to "TRUE"
      // after upper-casing passes.
      result = (text.Equals((object)"TRUE"));
    }
    return result;
  }


}

}
