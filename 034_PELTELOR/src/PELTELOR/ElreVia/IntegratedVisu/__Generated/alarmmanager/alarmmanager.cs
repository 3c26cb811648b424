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

public partial class AlarmTextTable {
  public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString DateFormat;
  public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString TimeFormat;
  public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.Rno DateFormatter;
  public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.Rre TimeFormatter;
  public FormatSpecifiers FormatSet;
  public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString AlarmStatusTypeName;
  public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString AlarmManagerName;
  public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString AlarmIdColumnA;
  public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString AlarmIdColumnB;
  public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString AlarmIdColumnC;
  public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString AlarmIdColumnD;
  public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString TimeColumnA;
  public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString TimeColumnB;
  public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString TimeColumnC;
  public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString TimeColumnD;
  public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString TextColumnA;
  public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString TextColumnB;
  public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString TextColumnC;
  public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString TextColumnD;
  public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString StateColumnA;
  public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString StateColumnB;
  public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString StateColumnC;
  public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString StateColumnD;
  public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString GroupColumnA;
  public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString GroupColumnB;
  public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString GroupColumnC;
  public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString ClassColumnA;
  public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString ClassColumnB;
  public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString ClassColumnC;
  public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString AckTimeColumnA;
  public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString AckTimeColumnB;
  public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString AckTimeColumnC;
  public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString AckUserColumnA;
  public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString AckUserColumnB;
  public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString AckUserColumnC;
  public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString ValueColumnA;
  public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString ValueColumnB;
  public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString ValueColumnC;
  public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString ValueColumnD;
  public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString UnitColumnA;
  public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString UnitColumnB;
  public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString LimitColumnA;
  public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString LimitColumnB;
  public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString LimitColumnC;
  public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString LimitColumnD;
  public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString CommentColumnA;
  public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString CommentColumnB;
  public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString CommentColumnC;
  public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString ZoneColumnA;
  public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString ZoneColumnB;
  public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString ZoneColumnC;
  public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString[] SeverityColumns;
  public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString[] StateColumns;
  public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString[] TimeColumns;
  public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString[] TextColumns;
  public Ucu Tracker;
  public bool IsDirty;
  /// <summary>
  /// The constructor leaves every field null. __Init must run before any field is read.
  /// </summary>
  public AlarmTextTable(IGlobalContext GlobalContext) {}

  public void __Init( IGlobalContext GlobalContext)
  {
__GlobalContext _globalContext = (__GlobalContext)GlobalContext;
  DateFormat = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("dd.MM.yyyy");
  // HH is the 24-hour hour, so a time prints as 14:05:09, not 02:05:09.
  TimeFormat = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("HH:mm:ss");
  DateFormatter = new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.Rno(GlobalContext);
  TimeFormatter = new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.Rre(GlobalContext);
  FormatSet = new FormatSpecifiers(GlobalContext);
  AlarmStatusTypeName = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("AlarmManager.TL_AlarmStatus");
  AlarmManagerName = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("AlarmManager");
  // The second argument, 16 or 17, matches the one used for the plain and the Alt format buffers.
  AlarmIdColumnA = new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(5, 16L, GlobalContext);
  AlarmIdColumnB = new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(7, 16L, GlobalContext);
  AlarmIdColumnC = new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(11, 16L, GlobalContext);
  AlarmIdColumnD = new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(8, 16L, GlobalContext);
  TimeColumnA = new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(5, 16L, GlobalContext);
  TimeColumnB = new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(7, 16L, GlobalContext);
  TimeColumnC = new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(6, 16L, GlobalContext);
  TimeColumnD = new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(8, 16L, GlobalContext);
  TextColumnA = new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(11, 16L, GlobalContext);
  TextColumnB = new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(13, 16L, GlobalContext);
  TextColumnC = new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(9, 16L, GlobalContext);
  TextColumnD = new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(11, 16L, GlobalContext);
  StateColumnA = new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(6, 16L, GlobalContext);
  StateColumnB = new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(8, 16L, GlobalContext);
  StateColumnC = new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(8, 16L, GlobalContext);
  StateColumnD = new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(13, 16L, GlobalContext);
  GroupColumnA = new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(14, 16L, GlobalContext);
  GroupColumnB = new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(13, 16L, GlobalContext);
  GroupColumnC = new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(14, 16L, GlobalContext);
  ClassColumnA = new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(6, 16L, GlobalContext);
  ClassColumnB = new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(7, 16L, GlobalContext);
  ClassColumnC = new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(6, 16L, GlobalContext);
  AckTimeColumnA = new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(10, 17L, GlobalContext);
  AckTimeColumnB = new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(14, 17L, GlobalContext);
  AckTimeColumnC = new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(22, 17L, GlobalContext);
  AckUserColumnA = new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(16, 17L, GlobalContext);
  AckUserColumnB = new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(10, 17L, GlobalContext);
  AckUserColumnC = new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(14, 17L, GlobalContext);
  ValueColumnA = new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(12, 17L, GlobalContext);
  ValueColumnB = new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(16, 17L, GlobalContext);
  ValueColumnC = new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(22, 17L, GlobalContext);
  ValueColumnD = new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(26, 17L, GlobalContext);
  UnitColumnA = new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(18, 17L, GlobalContext);
  UnitColumnB = new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(22, 17L, GlobalContext);
  LimitColumnA = new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(12, 17L, GlobalContext);
  LimitColumnB = new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(16, 17L, GlobalContext);
  LimitColumnC = new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(16, 17L, GlobalContext);
  LimitColumnD = new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(26, 17L, GlobalContext);
  CommentColumnA = new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(28, 17L, GlobalContext);
  CommentColumnB = new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(26, 17L, GlobalContext);
  CommentColumnC = new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(28, 17L, GlobalContext);
  ZoneColumnA = new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(12, 17L, GlobalContext);
  ZoneColumnB = new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(14, 17L, GlobalContext);
  ZoneColumnC = new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(12, 17L, GlobalContext);
  // Each of the four column arrays is created with 13 entries.
  SeverityColumns = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_48(
    new int[] {13},

  GlobalContext);
  StateColumns = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_48(
    new int[] {13},

  GlobalContext);
  TimeColumns = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_48(
    new int[] {13},

  GlobalContext);
  TextColumns = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_48(
    new int[] {13},

  GlobalContext);
  Tracker = new Ucu(GlobalContext);
  IsDirty = (bool) false;
  }
}

public partial class FormatSpecifiers {
  /// <summary>
  /// Two parallel sets of five printf-style specs. The plain ones are built with 16 as second
  /// argument and the Alt ones with 17. IntFormats and AltFormats index them by the format indices
  /// read through Tvx.
  /// </summary>
  public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString DecimalFormat;
  public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString ShortDecimalFormat;
  public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString FloatFormat;
  public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString StringFormat;
  public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString WideStringFormat;
  public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString AltDecimalFormat;
  public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString AltShortDecimalFormat;
  public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString AltFloatFormat;
  public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString AltStringFormat;
  public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString AltWideStringFormat;
  public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString[] IntFormats;
  public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString[] AltFormats;
  /// <summary>
  /// Reinitialize is virtual, so an override runs here before any derived constructor body.
  /// </summary>
  public FormatSpecifiers(IGlobalContext GlobalContext)
  {
  __GlobalContext _globalContext = (__GlobalContext)GlobalContext;
  Reinitialize( false, false, GlobalContext);
  }
  
  public virtual void __init( IGlobalContext GlobalContext)
  {
  __GlobalContext _globalContext = (__GlobalContext)GlobalContext;
  DecimalFormat = new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(3, 16L, GlobalContext);
  ShortDecimalFormat = new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(5, 16L, GlobalContext);
  FloatFormat = new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(6, 16L, GlobalContext);
  StringFormat = new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(3, 16L, GlobalContext);
  WideStringFormat = new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(4, 16L, GlobalContext);
  AltDecimalFormat = new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(6, 17L, GlobalContext);
  AltShortDecimalFormat = new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(10, 17L, GlobalContext);
  AltFloatFormat = new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(12, 17L, GlobalContext);
  AltStringFormat = new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(6, 17L, GlobalContext);
  AltWideStringFormat = new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(8, 17L, GlobalContext);
  // Five entries, one per format index. Every index read through Tvx must stay within 0..4, or the
  // assignments below throw IndexOutOfRangeException.
  IntFormats = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_48(
    new int[] {5},

  GlobalContext);
  AltFormats = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_48(
    new int[] {5},

  GlobalContext);
  }
  
  /// <summary>
  /// __init runs first, so every call replaces all buffers with new ones before the specs are
  /// written. The arguments are not read and the result is always false.
  /// </summary>
  public virtual bool Reinitialize( bool resetAll, bool keepBuffers, IGlobalContext GlobalContext)
  {
  __GlobalContext _globalContext = (__GlobalContext)GlobalContext;
  __init(GlobalContext);
  bool result = false;
  // Each length matches its literal, e.g. 5 for "%5.2f" and 3 for "%ws".
  PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString decimalSpec = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(2, "%d");
  PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString shortDecimalSpec = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(2, "%d");
  PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString floatSpec = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(5, "%5.2f");
  PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString stringSpec = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(2, "%s");
  PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString wideStringSpec = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(3, "%ws");
  DecimalFormat.FromString(decimalSpec.GetString(), GlobalContext);
  ShortDecimalFormat.FromString(shortDecimalSpec.GetString(), GlobalContext);
  FloatFormat.FromString(floatSpec.GetString(), GlobalContext);
  StringFormat.FromString(stringSpec.GetString(), GlobalContext);
  WideStringFormat.FromString(wideStringSpec.GetString(), GlobalContext);
  AltDecimalFormat.FromString(decimalSpec.GetString(), GlobalContext);
  AltShortDecimalFormat.FromString(shortDecimalSpec.GetString(), GlobalContext);
  AltFloatFormat.FromString(floatSpec.GetString(), GlobalContext);
  AltStringFormat.FromString(stringSpec.GetString(), GlobalContext);
  AltWideStringFormat.FromString(stringSpec.GetString(), GlobalContext);
  IntFormats[(int)_globalContext.Alarmmanager.Tvx.IntFormatIndex] = DecimalFormat;
  IntFormats[(int)_globalContext.Alarmmanager.Tvx.SmallIntFormatIndex] = ShortDecimalFormat;
  IntFormats[(int)_globalContext.Alarmmanager.Tvx.FloatFormatIndex] = FloatFormat;
  IntFormats[(int)_globalContext.Alarmmanager.Tvx.StringFormatIndex] = StringFormat;
  IntFormats[(int)_globalContext.Alarmmanager.Tvx.WideStringFormatIndex] = WideStringFormat;
  AltFormats[(int)_globalContext.Alarmmanager.Tvx.IntFormatIndex] = AltDecimalFormat;
  AltFormats[(int)_globalContext.Alarmmanager.Tvx.SmallIntFormatIndex] = AltShortDecimalFormat;
  AltFormats[(int)_globalContext.Alarmmanager.Tvx.FloatFormatIndex] = AltFloatFormat;
  AltFormats[(int)_globalContext.Alarmmanager.Tvx.StringFormatIndex] = AltStringFormat;
  AltFormats[(int)_globalContext.Alarmmanager.Tvx.WideStringFormatIndex] = AltWideStringFormat;
  return  result;
  }  
  
  
  /// <summary>
  /// Buffers are handled only when keepBuffers is false, so the calls inside always receive false.
  /// The result is always false.
  /// </summary>
  public virtual bool ReleaseStrings( bool keepBuffers, IGlobalContext GlobalContext)
  {
  bool result = false;
  if ( !keepBuffers )
  {
  DecimalFormat.arn( (bool) keepBuffers, GlobalContext);
  ShortDecimalFormat.arn( (bool) keepBuffers, GlobalContext);
  FloatFormat.arn( (bool) keepBuffers, GlobalContext);
  StringFormat.arn( (bool) keepBuffers, GlobalContext);
  AltDecimalFormat.arn( (bool) keepBuffers, GlobalContext);
  AltShortDecimalFormat.arn( (bool) keepBuffers, GlobalContext);
  AltFloatFormat.arn( (bool) keepBuffers, GlobalContext);
  AltStringFormat.arn( (bool) keepBuffers, GlobalContext);
  }
    return  result;
  }
  public virtual void OnCleanup( IGlobalContext GlobalContext)
  {
  }

  /// <summary>
  /// Writes value into target using a printf-style format chosen by the value's type code, then
  /// returns target's text as a wide char array. It returns null and leaves target alone when value
  /// equals the empty value. For an unlisted type code it writes "???" and returns null.
  /// </summary>
  public virtual char[] FormatAlarmValue( PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.ITypedValue value, PELTELOR.ElreVia.VisuInterfaceExtensions.StringUtils.ICharBufferString target, IGlobalContext GlobalContext)
  {
__GlobalContext _globalContext = (__GlobalContext)GlobalContext;
  char[] result = null;
  PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString[] formats = null;
  PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString format = null;
  PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString placeholder = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("???");
  short useString = (short) 0;
  long valueType = 0L;
  
    result = null;
  // This is a reference comparison only. A value equal to the empty value skips everything, so the
  // result stays null.
  if ( !(value == _globalContext.Alarmmanager.Tvx.EmptyValue) )
  {
  // Type code 0 is not formatted, but target's current text is still returned below, so the caller
  // gets whatever target held before.
  if ( value.GetType(GlobalContext) != (long) 0L )
  {
  // A target reporting string type 17 gets the Alt formats, which are built as type-17 buffers.
  // Any other target gets the set built with 16.
  if ( target.__getStringType( GlobalContext ) == (long) 17L )
  {
    formats = AltFormats;
  }
  else
  {
    formats = IntFormats;
  }
   useString = (short) ( 0 );
   valueType = value.GetType(GlobalContext);
  // These ten codes share the format at IntFormatIndex ("%d"). A new type code must be added to
  // exactly one of these groups, or it ends up as "???".
  if ( ( ( ( ( ( ( ( ( ( ( valueType == (long) 1L ) || ( valueType == (long) 6L ) ) || ( valueType == (long) 7L ) ) || ( valueType == (long) 8L ) ) || ( valueType == (long) 2L ) ) || ( valueType == (long) 10L ) ) || ( valueType == (long) 3L ) ) || ( valueType == (long) 11L ) ) || ( valueType == (long) 4L ) ) || ( valueType == (long) 12L ) ) )
  {
    format = formats[(int)_globalContext.Alarmmanager.Tvx.IntFormatIndex];
  }
  else
  {
    // Codes 5, 9 and 13 use the format at SmallIntFormatIndex. That slot is also filled with "%d",
    // so the split only matters once the two specs differ.
    if ( ( ( valueType == (long) 5L ) || ( valueType == (long) 9L ) ) || ( valueType == (long) 13L ) )
    {
      format = formats[(int)_globalContext.Alarmmanager.Tvx.SmallIntFormatIndex];
    }
    else
    {
      // Codes 14 and 15 print with "%5.2f": width 5 and two decimals, so 3.14159 gives " 3.14".
      if ( ( valueType == (long) 14L ) || ( valueType == (long) 15L ) )
      {
        format = formats[(int)_globalContext.Alarmmanager.Tvx.FloatFormatIndex];
      }
      else
      {
        if ( valueType == (long) 16L )
        {
          format = formats[(int)_globalContext.Alarmmanager.Tvx.StringFormatIndex];
        }
        else
        {
          if ( valueType == (long) 17L )
          {
            format = formats[(int)_globalContext.Alarmmanager.Tvx.WideStringFormatIndex];
          }
          else
          {
            // These codes are not printed from their value. The "???" placeholder is printed as a
            // plain string instead.
            if ( ( ( ( ( valueType == (long) 18L ) || ( valueType == (long) 37L ) ) || ( valueType == (long) 19L ) ) || ( valueType == (long) 21L ) ) || ( valueType == (long) 20L ) )
            {
              useString = (short) ( 1 );
            }
            else
            {
              // Code 29 takes the same path as any unlisted code: target gets "???" and the method
              // returns null, not target's text.
              if ( valueType == (long) 29L )
              {
                target.FromString( "???", GlobalContext );
                return result;
              }
              target.FromString( "???", GlobalContext );
              return result;
            }
          }
        }
      }
    }
  }
  // A useString of 0 means format was set in one of the typed branches above. valueType is passed
  // on so Printf can read the value by its code.
  if ( (int) useString == (int) 0 )
  {
    _globalContext.Stringutils.Printf( (PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString) target, format, value.GetValue(GlobalContext), valueType, GlobalContext );
  }
  else
  {
    // format is set here because no branch that sets useString picks one. The code 16 tells Printf
    // the argument is a plain string, matching the "%s" format.
    _globalContext.Stringutils.fpg( placeholder.value, GlobalContext );
    format = formats[(int)_globalContext.Alarmmanager.Tvx.StringFormatIndex];
     _globalContext.Stringutils.Printf( (PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString) target, format, placeholder, (long) ( 16L ), GlobalContext );
  }
  }
  // Reached after either printed path and also for type code 0.
  result = target.AsWString(GlobalContext);
  }
  return  result;
  }
}
}
