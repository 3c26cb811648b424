/*
 * Holds the runtime record of one alarm: its text, four timers, status and time values, severity,
 * group and four handlers. Construction goes through Reset, which runs __init to allocate fresh
 * objects and zero every number. __getDeepCopy first builds a fully initialized instance that way,
 * then lets __MOVE overwrite it from the source. __MOVE copies the text into the target's own
 * string, replaces timers and handlers with deep copies, copies the numbers by value and shares
 * only Labels.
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
/// <summary>
/// Runtime state of one alarm: its text, four timers, time values and four handlers. __init
/// allocates all of these except Labels, which starts as null.
/// </summary>
public  class AlarmState  {


  public __IecString Text;

  public int Index;

  public SystemTimeDateValues RiseTimer;

  public SystemTimeDateValues FallTimer;

  public SystemTimeDateValues AckTimer;

  public SystemTimeDateValues ResetTimer;

  public short Status;

  public __IecString[] Labels;

  public long TimeStamp;

  public short Severity;

  public short Group;

  public long FirstTime;

  public long LastTime;

  public AlarmTextPair PrimaryHandler;

  public AlarmTextPair RiseHandler;

  public AlarmTextPair FallHandler;

  public AlarmTextPair ResetHandler;

  public AlarmState(IGlobalContext GlobalContext) {
    // The cast throws InvalidCastException when the context is not a __GlobalContext, so
    // constructing an AlarmState requires that concrete context type.
    __GlobalContext __gtemp = (__GlobalContext)GlobalContext;
    // Reset ignores both flags and only calls __init. Because __init is virtual, a subclass
    // override would run here before the subclass constructor body.
    Reset(false,false, GlobalContext);
  }

  public virtual void __init( IGlobalContext GlobalContext) {
    __GlobalContext __gtemp = (__GlobalContext)GlobalContext;
    this.Text = new __IecString();
    this.Index = 0;
    this.RiseTimer = new SystemTimeDateValues(GlobalContext);
    this.FallTimer = new SystemTimeDateValues(GlobalContext);
    this.AckTimer = new SystemTimeDateValues(GlobalContext);
    this.ResetTimer = new SystemTimeDateValues(GlobalContext);
    this.Status = (short)0;
    // Labels stays null until something assigns it, and __MOVE passes that null on to any copy.
    this.Labels = null;
    this.TimeStamp = (long)0L;
    this.Severity = (short)0;
    this.Group = (short)0;
    this.FirstTime = (long)0L;
    this.LastTime = (long)0L;
    this.PrimaryHandler = new AlarmTextPair(GlobalContext);
    this.RiseHandler = new AlarmTextPair(GlobalContext);
    this.FallHandler = new AlarmTextPair(GlobalContext);
    this.ResetHandler = new AlarmTextPair(GlobalContext);
  }

  public virtual object __getDeepCopy( IGlobalContext GlobalContext) {
    __GlobalContext __gtemp = (__GlobalContext)GlobalContext;
    // The constructor must run first: __MOVE copies into this.Text, so the target's string has to
    // exist already.
    AlarmState __deepcopy = new AlarmState(GlobalContext);__deepcopy.__MOVE(this, GlobalContext);return __deepcopy;}


  public virtual void __MOVE(object obj,  IGlobalContext GlobalContext) {
    AlarmState source  = (AlarmState)obj;
    // Text is copied into this instance's existing string rather than re-pointed at the source.
    this.Text.__MOVE(source.Text);

    this.Index = source.Index;
    // The timers allocated by the constructor are thrown away and replaced, so the copy never
    // shares timer state with the source.
    this.RiseTimer = (SystemTimeDateValues)source.RiseTimer.__getDeepCopy(GlobalContext);
    this.FallTimer = (SystemTimeDateValues)source.FallTimer.__getDeepCopy(GlobalContext);
    this.AckTimer = (SystemTimeDateValues)source.AckTimer.__getDeepCopy(GlobalContext);
    this.ResetTimer = (SystemTimeDateValues)source.ResetTimer.__getDeepCopy(GlobalContext);
    this.Status = source.Status;
    // Labels is the one reference that is shared instead of copied, so both states see changes to
    // the same array.
    this.Labels = source.Labels;
    this.TimeStamp = source.TimeStamp;
    this.Severity = source.Severity;
    this.Group = source.Group;
    this.FirstTime = source.FirstTime;
    this.LastTime = source.LastTime;
    // Each handler is deep-copied, so changing a copy's handlers leaves the source unchanged.
    this.PrimaryHandler = (AlarmTextPair)source.PrimaryHandler.__getDeepCopy(GlobalContext);
    this.RiseHandler = (AlarmTextPair)source.RiseHandler.__getDeepCopy(GlobalContext);
    this.FallHandler = (AlarmTextPair)source.FallHandler.__getDeepCopy(GlobalContext);
    this.ResetHandler = (AlarmTextPair)source.ResetHandler.__getDeepCopy(GlobalContext);  }


  /// <summary>
  /// The result is always false, whatever initRetains and inCopyCode are.
  /// </summary>
  public virtual bool Reset( bool initRetains, bool inCopyCode,  IGlobalContext GlobalContext) {
    __init( GlobalContext);
    bool result = (bool)false;    return result;
  }


}

}
