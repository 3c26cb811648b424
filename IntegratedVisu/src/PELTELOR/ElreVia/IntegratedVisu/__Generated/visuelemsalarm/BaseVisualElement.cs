/*
 * Base visual element that holds a client-data reference and a secondary online variable binding,
 * and provides virtual hooks that derived elements can override. The constructor calls Reset, and
 * Reset calls __init, which nulls both fields, so every new instance starts empty. __getDeepCopy
 * builds a fresh instance by that same path and then uses __MOVE to copy the two references
 * across. Every member that casts GlobalContext needs it to be a __GlobalContext.
 */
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
/// <summary>
/// Base whose read and reset members do nothing or return defaults; GetStringValue returns null
/// instead of an empty string.
/// </summary>
public  class BaseVisualElement  {
  public ClientData2 ClientData;
  public OnlineVariableBinding SecondaryBinding;

  /// <summary>
  /// Reset is virtual, so a subclass override runs from this constructor before the subclass's own
  /// constructor body has executed.
  /// </summary>
  public BaseVisualElement(IGlobalContext GlobalContext) {
    // The cast throws InvalidCastException unless GlobalContext is a __GlobalContext or null.
    __GlobalContext __gtemp = (__GlobalContext)GlobalContext;
    Reset(false,false, GlobalContext);
  }

  public virtual void __init( IGlobalContext GlobalContext) {
    __GlobalContext __gtemp = (__GlobalContext)GlobalContext;
    this.ClientData = null;
    this.SecondaryBinding = null;
  }

  public virtual object __getDeepCopy( IGlobalContext GlobalContext) {
    __GlobalContext __gtemp = (__GlobalContext)GlobalContext;
    // The copy is always a plain BaseVisualElement. A subclass that calls this inherited method
    // gets back an object without its own type or fields.
    BaseVisualElement __deepcopy = new BaseVisualElement(GlobalContext);__deepcopy.__MOVE(this, GlobalContext);return __deepcopy;}


  /// <summary>
  /// Reference copy: both instances share ClientData and SecondaryBinding.
  /// </summary>
  public virtual void __MOVE(object obj,  IGlobalContext GlobalContext) {
    BaseVisualElement source  = (BaseVisualElement)obj;
    this.ClientData = source.ClientData;
    this.SecondaryBinding = source.SecondaryBinding;  }


  /// <summary>
  /// Both flags are ignored here, and the result is false whatever they hold.
  /// </summary>
  public virtual bool Reset( bool initRetains, bool inCopyCode,  IGlobalContext GlobalContext) {
    __init( GlobalContext);
    bool result = (bool)false;    return result;
  }





  public virtual void OnUpdate( IGlobalContext GlobalContext) {
  }



  public virtual bool ReadBool( IGlobalContext GlobalContext) {
    bool result = false;
    return result;
  }



  public virtual void ResetPrimary( IGlobalContext GlobalContext) {
    bool done = false;
  }



  public virtual bool ResetSecondary( IGlobalContext GlobalContext) {
    bool result = false;
    bool done = false;
    return result;
  }



  public virtual __IecString GetStringValue( IGlobalContext GlobalContext) {
    __IecString result = null;
    return result;
  }



  public virtual bool ReadIsTrue( IGlobalContext GlobalContext) {
    bool result = false;
    return result;
  }

  /// <summary>
  /// Always returns false; it only stores the client data.
  /// </summary>
  public virtual bool SetClientData(ClientData2 clientData, IGlobalContext GlobalContext) {
    bool result = (bool) false;
    // Any earlier client data is overwritten. Passing null clears it.
    this.ClientData = clientData;
    return result;
  }


}

}
