/*
 * Holds the alarm manager's fixed settings and index constants as public fields, each set once by
 * the constructor. __Init only casts the context to __GlobalContext, which throws
 * InvalidCastException for any other IGlobalContext.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.alarmmanager {
using PELTELOR.ElreVia.ConvertedIECCode;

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
  public AlarmManagerState(IGlobalContext GlobalContext) {
    DefaultLimit = (short) 25;
    DefaultMask = 255;  
    ZeroTime = 0L;  
    OneValue = (long) 1L;
    DefaultDelay = (int) 500;
    DefaultBufferSize = (int) 256;  
    TabSeparator = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(1, "\t");
    PipeSeparator = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(1, "|");
    MaxRetries = (long) 5L;
    DefaultPageSize = (short) 10;
    // 65535 is ushort.MaxValue, kept in an int because it does not fit a short.
    MaxUnsignedShort = 65535;  
    FileTimeEpochTicks = (long) 116444736000000000L;
    // At 10,000,000 ticks per second, one tick is 100 nanoseconds.
    TicksPerSecond = (long) 10000000L;  
    // The five format indexes run from 0 to 4 in order. TextIndex below reuses 4, and NoneIndex
    // and ZeroIndex both use 0.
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
    // -1 lies below every other index here, outside the 0-based range that the other index
    // constants use.
    InvalidIndex = (short) -1;
    ZeroIndex = (short) 0;
    OneBasedIndex = (short) 1;
    // 32767 is short.MaxValue and MaxInt16Minus1 is one below it; adding 1 to MaxInt16 in a short
    // wraps to -32768 in unchecked code.
    MaxInt16 = (short) 32767;  
    MaxInt16Minus1 = (short) 32766;  
    TenValue = (short) 10;  
    DefaultTimeout = (short) 250;  
  }
  
  public void __Init( IGlobalContext GlobalContext)
  {
__GlobalContext _globalContext = (__GlobalContext)GlobalContext;
  }
}
}
