namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.alarmmanager {
using PELTELOR.ElreVia.ConvertedIECCode;

public partial class AlarmConstants {
  /// <summary>
  /// State codes run 0 to 4, with Inactive at 1 even though it is declared last. MaxAlarmLevel 255
  /// lies outside that range.
  /// </summary>
  public const short MaxAlarmLevel =  255;
  public const short NoAlarm =  0;
  public const short Acknowledged =  2;
  public const short Active =  3;
  public const short Cleared =  4;
  public const short Inactive =  1;
}

public partial class AlarmManagerState {
  
  public object EmptyValue = null;
  
  public short DefaultLimit;
  public int DefaultMask;
  public long ZeroTime;
  public long OneValue;
  public int DefaultDelay;
  public int DefaultBufferSize;
  public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString TabSeparator;
  public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString PipeSeparator;
  public long MaxRetries;
  public short DefaultPageSize;
  public int MaxUnsignedShort;
  public long FileTimeEpochTicks;
  public long TicksPerSecond;
  public short IntFormatIndex;
  public short SmallIntFormatIndex;
  public short FloatFormatIndex;
  public short StringFormatIndex;
  public short WideStringFormatIndex;
  public short NoneIndex;
  public short TextIndex;
  public short OneIndex;
  public short ThirteenIndex;
  public short TwentyTwoIndex;
  public long ZeroOffset;
  public short InvalidIndex;
  public short ZeroIndex;
  public short OneBasedIndex;
  public short MaxInt16;
  public short MaxInt16Minus1;
  public short TenValue;
  public short DefaultTimeout;
  /// <summary>
  /// Every setting is assigned here and __Init sets nothing further, so the values are ready as
  /// soon as the object exists.
  /// </summary>
  public AlarmManagerState(IGlobalContext GlobalContext) {
    DefaultLimit = (short) 25;
    // 255 keeps the low eight bits, e.g. 0x1234 & 255 = 0x34.
    DefaultMask = 255;  
    ZeroTime = 0L;  
    OneValue = (long) 1L;
    DefaultDelay = (int) 500;
    DefaultBufferSize = (int) 256;  
    // The length 1 matches the single tab character.
    TabSeparator = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(1, "\t");
    PipeSeparator = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(1, "|");
    MaxRetries = (long) 5L;
    DefaultPageSize = (short) 10;
    // 65535 is the largest UInt16. It is held in an int because a short tops out at 32767.
    MaxUnsignedShort = 65535;  
    // Number of 100-nanosecond ticks between the Windows FILETIME origin and the Unix epoch. With
    // TicksPerSecond, Unix seconds = (fileTime - 116444736000000000) / 10000000, so a fileTime of
    // 116444736050000000 gives 5.
    FileTimeEpochTicks = (long) 116444736000000000L;
    TicksPerSecond = (long) 10000000L;  
    IntFormatIndex = (short) 0;
    SmallIntFormatIndex = (short) 1;
    FloatFormatIndex = (short) 2;
    StringFormatIndex = (short) 3;
    WideStringFormatIndex = (short) 4;  
    NoneIndex = (short) 0;
    TextIndex = (short) 4;
    OneIndex = (short) 1;  
    ThirteenIndex = (short) 13;
    TwentyTwoIndex = (short) 22;
    ZeroOffset = (long) 0L;  
    // -1 stands for no valid index, distinct from ZeroIndex 0 and OneBasedIndex 1.
    InvalidIndex = (short) -1;
    ZeroIndex = (short) 0;
    OneBasedIndex = (short) 1;
    MaxInt16 = (short) 32767;  
    MaxInt16Minus1 = (short) 32766;  
    TenValue = (short) 10;  
    // The cast is needed because the field is a short and the literal is an int. 250 fits, so
    // nothing is lost.
    DefaultTimeout = (short) 250;  
  }
  
  public void __Init( IGlobalContext GlobalContext)
  {
__GlobalContext _globalContext = (__GlobalContext)GlobalContext;
  }
}

public partial class AlarmFilterMode {
  /// <summary>
  /// Filter codes are not contiguous, since 4 and 5 are unused, so they cannot serve as array
  /// indices.
  /// </summary>
  public const short ShowAll =  1;
  public const short ShowActive =  2;
  public const short ShowCleared =  3;
  public const short ShowAcknowledged =  6;
  public const short ShowUnacknowledged =  7;
}

public partial class AlarmSortMode {
  public const short Unsorted =  0;
  /// <summary>
  /// ReverseOrder is the only negative sort code, and Unsorted is 0.
  /// </summary>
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
  /// <summary>
  /// Reinitialize calls the virtual __init, so a derived override runs before the derived
  /// constructor body.
  /// </summary>
  public LabelStyle(IGlobalContext GlobalContext)
  {
  __GlobalContext _globalContext = (__GlobalContext)GlobalContext;
  Reinitialize( false, false, GlobalContext);
  }
  
  public virtual void __init( IGlobalContext GlobalContext)
  {
  __GlobalContext _globalContext = (__GlobalContext)GlobalContext;
  // 16777215 is 0xFFFFFF, with all 24 colour bits set.
  Font = new FontSettings(GlobalContext);    BackColor = 16777215L;
  Caption = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
  IsHidden = (bool) false;
  Offset = (long) 0L;
  }
  /// <summary>
  /// Builds a default instance and then overwrites it from this one, so the copy never shares Font
  /// with the source.
  /// </summary>
  public virtual object __getDeepCopy( IGlobalContext GlobalContext)
  {
  __GlobalContext _globalContext = (__GlobalContext)GlobalContext;
  LabelStyle copy = new LabelStyle(GlobalContext);
  copy.__MOVE(this, GlobalContext);
  return  copy;
  }

  public virtual void __MOVE( object obj, IGlobalContext GlobalContext)
  {
LabelStyle src = (LabelStyle)obj;
  // Font gets a new deep copy, while Caption is moved into the existing instance, so the two
  // styles keep separate Caption objects.
  Font = (FontSettings)src.Font.__getDeepCopy(GlobalContext);
  BackColor = src.BackColor;
  Caption.__MOVE(src.Caption);
  IsHidden = src.IsHidden;
  Offset = src.Offset;
  }
  /// <summary>
  /// The arguments are not read. Every call restores the defaults and returns false.
  /// </summary>
  public virtual bool Reinitialize( bool resetAll, bool keepBuffers, IGlobalContext GlobalContext)
  {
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
  // The default face is Arial at size 12, with weight, spacing and style all 0.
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
  // Moved into this object's own FaceName, so source and copy keep separate string objects.
  FaceName.__MOVE(src.FaceName);
  Size = src.Size;
  Weight = src.Weight;
  Spacing = src.Spacing;
  Style = src.Style;
  }
  /// <summary>
  /// The arguments are not read. Every call restores the defaults and returns false.
  /// </summary>
  public virtual bool Reinitialize( bool resetAll, bool keepBuffers, IGlobalContext GlobalContext)
  {
  bool result = false;
  __init(GlobalContext);
  return  result;
  }  
  
}
}
