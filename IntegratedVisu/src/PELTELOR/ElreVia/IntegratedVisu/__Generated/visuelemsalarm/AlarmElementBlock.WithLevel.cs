/*
 * Holds one alarm block's enable flag, priority, level, a header slot set and a fixed array of 11
 * element slot sets. Construction runs Reset, which runs __init, so every new instance starts with
 * fresh ChildSlots objects. __getDeepCopy builds such an instance and then overwrites its fields
 * through __MOVE.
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
public  class AlarmElementBlock  {
  public bool IsEnabled;
  public short Priority;
  public short Level;

  public ChildSlots Header;

  public ChildSlots[] Elements;

  public AlarmElementBlock(IGlobalContext GlobalContext) {
    // The cast throws InvalidCastException when the context is any other IGlobalContext
    // implementation, so callers must pass a __GlobalContext.
    __GlobalContext __gtemp = (__GlobalContext)GlobalContext;
    Reset(false,false, GlobalContext);
  }

  public virtual void __init( IGlobalContext GlobalContext) {
    __GlobalContext __gtemp = (__GlobalContext)GlobalContext;
    this.IsEnabled = false;
    this.Priority = (short)0;
    this.Level = (short)0;
    this.Header = new ChildSlots(GlobalContext);
    // Elements is rebuilt with 11 entries, and each index from 0 to 10 gets its own ChildSlots, so
    // no two slots share an object.
    this.Elements = __ArrayCopy.__CREATE_38(new int[]{11},GlobalContext);
    for (int index=0; index<11; index++)
      this.Elements[index] = new ChildSlots(GlobalContext);
  }

  public virtual object __getDeepCopy( IGlobalContext GlobalContext) {
    __GlobalContext __gtemp = (__GlobalContext)GlobalContext;
    AlarmElementBlock __deepcopy = new AlarmElementBlock(GlobalContext);__deepcopy.__MOVE(this, GlobalContext);return __deepcopy;}


  public virtual void __MOVE(object obj,  IGlobalContext GlobalContext) {
    AlarmElementBlock source  = (AlarmElementBlock)obj;
    this.IsEnabled = source.IsEnabled;
    this.Priority = source.Priority;
    this.Level = source.Level;
    // Header is copied deeply, so changing the copy's header leaves the source untouched.
    this.Header = (ChildSlots)source.Header.__getDeepCopy(GlobalContext);
    // The element slots are copied into the array this instance already holds from __init, and the
    // array itself is not replaced.
    __ArrayCopy.__MOVE(source.Elements, this.Elements ,GlobalContext);  }


  /// <summary>
  /// Both flags are ignored: every call reinitialises all fields and returns false.
  /// </summary>
  public virtual bool Reset( bool initRetains, bool inCopyCode,  IGlobalContext GlobalContext) {
    __init( GlobalContext);
    bool result = (bool)false;    return result;
  }

}

}
