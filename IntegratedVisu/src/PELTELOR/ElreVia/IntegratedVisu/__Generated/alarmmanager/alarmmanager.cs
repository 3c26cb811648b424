/*
 * Defines short-valued codes for alarm states, filter modes and sort modes, plus two style records
 * in which LabelStyle holds a FontSettings. Each record's constructor calls Reinitialize, which
 * runs __init to assign default values. __getDeepCopy builds a freshly initialized instance and
 * then __MOVE overwrites its fields from the source. Nested FontSettings objects are deep-copied,
 * and the string fields are copied through the string type's own __MOVE.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.alarmmanager {
using PELTELOR.ElreVia.ConvertedIECCode;

public partial class AlarmConstants {
  public const short MaxAlarmLevel =  255;
  public const short NoAlarm =  0;
  public const short Acknowledged =  2;
  public const short Active =  3;
  public const short Cleared =  4;
  public const short Inactive =  1;
}

public partial class AlarmFilterMode {
  public const short ShowAll =  1;
  public const short ShowActive =  2;
  public const short ShowCleared =  3;
  public const short ShowAcknowledged =  6;
  public const short ShowUnacknowledged =  7;
}

public partial class AlarmSortMode {
  public const short Unsorted =  0;
  public const short ReverseOrder =  -1;
  public const short SortByTime =  1;
  public const short SortBySeverity =  2;
  public const short SortByName =  3;
  public const short SortByState =  4;
}

public partial class LabelStyle {
  public FontSettings Font;
  public long BackColor;
  public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString Caption;
  public bool IsHidden;
  public long Offset;
  public LabelStyle(IGlobalContext GlobalContext)
  {
  __GlobalContext _globalContext = (__GlobalContext)GlobalContext;
  // The flags passed here have no effect, because Reinitialize only calls __init. Since __init is
  // virtual, a subclass override runs during construction.
  Reinitialize( false, false, GlobalContext);
  }
  
  public virtual void __init( IGlobalContext GlobalContext)
  {
  __GlobalContext _globalContext = (__GlobalContext)GlobalContext;
  Font = new FontSettings(GlobalContext);    BackColor = 16777215L;
  Caption = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
  IsHidden = (bool) false;
  Offset = (long) 0L;
  }
  public virtual object __getDeepCopy( IGlobalContext GlobalContext)
  {
  __GlobalContext _globalContext = (__GlobalContext)GlobalContext;
  LabelStyle copy = new LabelStyle(GlobalContext);
  // The copy starts out with default values, and this call then replaces every field with the
  // source's values.
  copy.__MOVE(this, GlobalContext);
  return  copy;
  }

  public virtual void __MOVE( object obj, IGlobalContext GlobalContext)
  {
// If obj is not a LabelStyle, this cast throws. If obj is null, the failure comes at the next
// line, when src.Font is read.
LabelStyle src = (LabelStyle)obj;
  // Font receives a new deep copy, so the source and the target never share one FontSettings
  // instance.
  Font = (FontSettings)src.Font.__getDeepCopy(GlobalContext);
  BackColor = src.BackColor;
  // This relies on Caption already existing, which __init guarantees.
  Caption.__MOVE(src.Caption);
  IsHidden = src.IsHidden;
  Offset = src.Offset;
  }
  public virtual bool Reinitialize( bool resetAll, bool keepBuffers, IGlobalContext GlobalContext)
  {
  // The result is false on every path, whatever arguments are passed.
  bool result = false;
  __init(GlobalContext);
  return  result;
  }  
  
}

public partial class FontSettings {
  public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString FaceName;
  public short Size;
  public long Weight;
  public long Spacing;
  public long Style;
  public FontSettings(IGlobalContext GlobalContext)
  {
  __GlobalContext _globalContext = (__GlobalContext)GlobalContext;
  Reinitialize( false, false, GlobalContext);
  }
  
  public virtual void __init( IGlobalContext GlobalContext)
  {
  __GlobalContext _globalContext = (__GlobalContext)GlobalContext;
  FaceName = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Arial");
  Size = (short) 12;
  Weight = (long) 0L;
  Spacing = (long) 0L;
  Style = (long) 0L;
  }
  public virtual object __getDeepCopy( IGlobalContext GlobalContext)
  {
  __GlobalContext _globalContext = (__GlobalContext)GlobalContext;
  FontSettings copy = new FontSettings(GlobalContext);
  copy.__MOVE(this, GlobalContext);
  return  copy;
  }

  public virtual void __MOVE( object obj, IGlobalContext GlobalContext)
  {
FontSettings src = (FontSettings)obj;
  // FaceName is updated in place, so it must already have been created by __init.
  FaceName.__MOVE(src.FaceName);
  Size = src.Size;
  Weight = src.Weight;
  Spacing = src.Spacing;
  Style = src.Style;
  }
  public virtual bool Reinitialize( bool resetAll, bool keepBuffers, IGlobalContext GlobalContext)
  {
  bool result = false;
  __init(GlobalContext);
  return  result;
  }  
  
}
}
