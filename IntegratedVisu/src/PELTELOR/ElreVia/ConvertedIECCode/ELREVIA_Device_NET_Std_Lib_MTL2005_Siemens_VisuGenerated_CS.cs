/*
 * Defines named integer codes as constant fields of holder classes that have no instance members,
 * so callers can store and compare plain Int16, Int32 or Int64 values by name instead of writing
 * literals. The classes do not refer to one another and share no state, and the same number means
 * different things in different classes, so a stored value only makes sense together with the
 * class it came from. Most classes list mutually exclusive codes, while several use powers of two
 * that can be combined with bitwise OR and tested with AND without overlapping. C# copies const
 * values into the calling code at compile time, so renumbering a const requires rebuilding every
 * assembly that uses it. The two static fields, PenStyle.Count and IecTypeCodeShort.ClassMask, are
 * instead read at run time, are set when their class is first initialised, and can be reassigned.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{

  /// <summary>
  /// Exclusive codes 0 to 2, with 0 as the default. CompareMode and ComparisonResult further down
  /// reuse the same numbers for other choices: 1 is Lower here, Equal in CompareMode and Less in
  /// ComparisonResult. A value taken from one of these classes must therefore not be tested against
  /// another class's constants.
  /// </summary>
  public class ComparisonKind
  { 

    public const System.Int16 Default = (System.Int16)0;

    public const System.Int16 Lower = (System.Int16)1;

    public const System.Int16 Greater = (System.Int16)2;

  }

  /// <summary>
  /// Forward and Backward occupy separate bits, and Both (3) equals Forward | Backward (1 | 2). A
  /// bit test such as (value &amp; Forward) != 0 is therefore true for both Forward and Both, while
  /// an equality test treats all four codes as distinct.
  /// </summary>
  public class DirectionKind
  { 

    public const System.Int16 Default = (System.Int16)0;

    public const System.Int16 Forward = (System.Int16)1;

    public const System.Int16 Backward = (System.Int16)2;

    public const System.Int16 Both = (System.Int16)3;

  }

  /// <summary>
  /// Exclusive codes 0 to 4. An Int16 field that was never assigned holds 0, so an unset sort
  /// setting reads as None. The numbers differ from SortDirection further down, where Ascending is
  /// 0 rather than 1.
  /// </summary>
  public class SortOrder
  { 

    public const System.Int16 None = (System.Int16)0;

    public const System.Int16 Ascending = (System.Int16)1;

    public const System.Int16 Descending = (System.Int16)2;

    public const System.Int16 Alphabetical = (System.Int16)3;

    public const System.Int16 Custom = (System.Int16)4;

  }

  /// <summary>
  /// Only 0 and 1 are named. A test value != Off also treats any other number as On, whereas value
  /// == On accepts exactly 1, so the two tests disagree for unnamed values.
  /// </summary>
  public class ToggleState
  { 

    public const System.Int16 Off = (System.Int16)0;

    public const System.Int16 On = (System.Int16)1;

  }

  /// <summary>
  /// Zero is Undefined, so a freshly zero-initialised Int16 reads as Undefined and not as either
  /// policy until 1 or 2 is stored.
  /// </summary>
  public class RetryPolicy
  { 

    public const System.Int16 Undefined = (System.Int16)0;

    public const System.Int16 Once = (System.Int16)1;

    public const System.Int16 Always = (System.Int16)2;

  }

  /// <summary>
  /// Zero is Undefined, so an unassigned field matches neither Update (1) nor Refresh (2).
  /// </summary>
  public class UpdateMode
  { 

    public const System.Int16 Undefined = (System.Int16)0;

    public const System.Int16 Update = (System.Int16)1;

    public const System.Int16 Refresh = (System.Int16)2;

  }

  /// <summary>
  /// Only two codes exist. A zero-initialised field reads as Undefined, never as Granted, until 1
  /// is stored explicitly.
  /// </summary>
  public class AccessLevel
  { 

    public const System.Int16 Undefined = (System.Int16)0;

    public const System.Int16 Granted = (System.Int16)1;

  }

  /// <summary>
  /// Exclusive states numbered 0 to 4, not bit flags. Disconnecting (3) equals Connecting |
  /// Connected numerically but is a separate state, so these values must be compared with == and
  /// never masked.
  /// </summary>
  public class ConnectionState
  { 

    public const System.Int16 Undefined = (System.Int16)0;

    public const System.Int16 Connecting = (System.Int16)1;

    public const System.Int16 Connected = (System.Int16)2;

    public const System.Int16 Disconnecting = (System.Int16)3;

    public const System.Int16 Failed = (System.Int16)4;

  }

  /// <summary>
  /// Severity numbers rise from Info (1) to Error (3), so a test such as value &gt;= Warning
  /// selects Warning and Error. ErrorLevel further down gives the same three names the same
  /// numbers, while MessageKind numbers them one lower (Info 0, Warning 1, Error 2).
  /// </summary>
  public class LogSeverity
  { 

    public const System.Int16 Undefined = (System.Int16)0;

    public const System.Int16 Info = (System.Int16)1;

    public const System.Int16 Warning = (System.Int16)2;

    public const System.Int16 Error = (System.Int16)3;

  }

  /// <summary>
  /// Nine codes, 0 to 8, in rising order. Abort (7) lies between Finish (6) and Done (8), so an
  /// ordered test such as phase &gt; Finish matches both Abort and Done, and phase &gt;= Init
  /// matches every phase except Undefined.
  /// </summary>
  public class TransferPhase
  { 

    public const System.Int16 Undefined = (System.Int16)0;

    public const System.Int16 Init = (System.Int16)1;

    public const System.Int16 Prepare = (System.Int16)2;

    public const System.Int16 Start = (System.Int16)3;

    public const System.Int16 Transfer = (System.Int16)4;

    public const System.Int16 Verify = (System.Int16)5;

    public const System.Int16 Finish = (System.Int16)6;

    public const System.Int16 Abort = (System.Int16)7;

    public const System.Int16 Done = (System.Int16)8;

  }

  /// <summary>
  /// Valid is 0, which is also the value of any Int16 field that has never been assigned. An unset
  /// result therefore reads as Valid rather than Unknown (2), so code must store a result
  /// explicitly before it is relied on.
  /// </summary>
  public class ValidationResult
  { 

    public const System.Int16 Valid = (System.Int16)0;

    public const System.Int16 Invalid = (System.Int16)1;

    public const System.Int16 Unknown = (System.Int16)2;

  }

  /// <summary>
  /// The names overlap with NumberFormat further down, but the numbers are shifted by one. Decimal
  /// is 1 here and 0 there, and Hex is 2 here and 1 there, so a value cannot be passed between the
  /// two classes without mapping it.
  /// </summary>
  public class OutputFormat
  { 

    public const System.Int16 Plain = (System.Int16)0;

    public const System.Int16 Decimal = (System.Int16)1;

    public const System.Int16 Hex = (System.Int16)2;

    public const System.Int16 Binary = (System.Int16)3;

  }

  /// <summary>
  /// Millisecond is 0 and so is the default for an unset field. DateTimePart further down numbers
  /// Second and Millisecond as 9 and 10, so the two classes are not interchangeable.
  /// </summary>
  public class TimeUnit
  { 

    public const System.Int16 Millisecond = (System.Int16)0;

    public const System.Int16 Second = (System.Int16)1;

  }

  /// <summary>
  /// These are exclusive codes, not bits. Read is 0, so it cannot be ORed in, and ReadWrite (3)
  /// equals Write | Append (1 | 2) numerically. In StorageFlags, by contrast, ReadWrite 3 does
  /// include the Readable bit.
  /// </summary>
  public class FileAccessMode
  { 

    public const System.Int16 Read = (System.Int16)0;

    public const System.Int16 Write = (System.Int16)1;

    public const System.Int16 Append = (System.Int16)2;

    public const System.Int16 ReadWrite = (System.Int16)3;

  }

  /// <summary>
  /// Seven exclusive states, 0 to 6. The numbers do not match ProcessState further down: Running is
  /// 3 here but 1 there, and Stopped is 5 here but 3 there.
  /// </summary>
  public class DeviceStatus
  { 

    public const System.Int16 Undefined = (System.Int16)0;

    public const System.Int16 Offline = (System.Int16)1;

    public const System.Int16 Starting = (System.Int16)2;

    public const System.Int16 Running = (System.Int16)3;

    public const System.Int16 Stopping = (System.Int16)4;

    public const System.Int16 Stopped = (System.Int16)5;

    public const System.Int16 Error = (System.Int16)6;

  }

  /// <summary>
  /// Zero is Undefined, so an unset mode reads as neither Single nor Continuous.
  /// </summary>
  public class ScanMode
  { 

    public const System.Int16 Undefined = (System.Int16)0;

    public const System.Int16 Single = (System.Int16)1;

    public const System.Int16 Continuous = (System.Int16)2;

  }

  /// <summary>
  /// Zero is Undefined, so an unset kind reads as neither Line nor Conditional.
  /// </summary>
  public class BreakpointKind
  { 

    public const System.Int16 Undefined = (System.Int16)0;

    public const System.Int16 Line = (System.Int16)1;

    public const System.Int16 Conditional = (System.Int16)2;

  }

  /// <summary>
  /// ParameterType and ParameterKind below use identical names and numbers, so an Int16 from one
  /// compares equal to the same-named constant of the other. ConnectorKind further down starts
  /// Input at 0 instead of 1.
  /// </summary>
  public class ParameterType
  { 

    public const System.Int16 None = (System.Int16)0;

    public const System.Int16 Input = (System.Int16)1;

    public const System.Int16 Output = (System.Int16)2;

    public const System.Int16 InOut = (System.Int16)3;

    public const System.Int16 Constant = (System.Int16)4;

  }

  /// <summary>
  /// Numbers match ParameterType one for one, from None 0 to Constant 4.
  /// </summary>
  public class ParameterKind
  { 

    public const System.Int16 None = (System.Int16)0;

    public const System.Int16 Input = (System.Int16)1;

    public const System.Int16 Output = (System.Int16)2;

    public const System.Int16 InOut = (System.Int16)3;

    public const System.Int16 Constant = (System.Int16)4;

  }

  /// <summary>
  /// Constant is 1 here but 4 in ParameterType and ParameterKind, so the two Constant names do not
  /// share a value.
  /// </summary>
  public class ValueSource
  { 

    public const System.Int16 None = (System.Int16)0;

    public const System.Int16 Constant = (System.Int16)1;

    public const System.Int16 Variable = (System.Int16)2;

  }

  /// <summary>
  /// Only two modes are named; Default is also the value of an unset field.
  /// </summary>
  public class ScrollMode
  { 

    public const System.Int16 Default = (System.Int16)0;

    public const System.Int16 Smooth = (System.Int16)1;

  }

  /// <summary>
  /// Default (0) is separate from Line (1) and Page (2), so an unset unit does not read as Line.
  /// </summary>
  public class ScrollUnit
  { 

    public const System.Int16 Default = (System.Int16)0;

    public const System.Int16 Line = (System.Int16)1;

    public const System.Int16 Page = (System.Int16)2;

  }

  /// <summary>
  /// Arrow is 0, so an unset cursor field reads as Arrow.
  /// </summary>
  public class CursorKind
  { 

    public const System.Int16 Arrow = (System.Int16)0;

    public const System.Int16 Hand = (System.Int16)1;

    public const System.Int16 Wait = (System.Int16)2;

  }

  /// <summary>
  /// Eight exclusive styles numbered 0 to 7 without gaps, so a style can index an array of eight
  /// entries.
  /// </summary>
  public class PenStyle
  { 

    public const System.Int16 Solid = (System.Int16)0;

    public const System.Int16 Dash = (System.Int16)1;

    public const System.Int16 Dot = (System.Int16)2;

    public const System.Int16 DashDot = (System.Int16)3;

    public const System.Int16 DashDotDot = (System.Int16)4;

    public const System.Int16 Null = (System.Int16)5;

    public const System.Int16 InsideFrame = (System.Int16)6;

    public const System.Int16 Custom = (System.Int16)7;

    /// <summary>
    /// Equals the number of styles 0 through 7. Unlike the consts above, it is a static field that
    /// is set at type initialisation, read at run time and assignable. Adding a style above Custom
    /// (7) leaves it at 8 unless it is changed as well.
    /// </summary>
    public static System.Int16 Count = (System.Int16)8;

  }

  /// <summary>
  /// Rising is 0, so an unset edge field reads as Rising.
  /// </summary>
  public class EdgeKind
  { 

    public const System.Int16 Rising = (System.Int16)0;

    public const System.Int16 Falling = (System.Int16)1;

  }

  /// <summary>
  /// Left, Right, Center, Top and Bottom each take one bit (1, 2, 4, 8, 16), so any subset can be
  /// ORed into one value and tested with AND. AnchorFlags further down uses exactly the same
  /// numbers.
  /// </summary>
  public class AlignmentFlags
  { 

    public const System.Int16 None = (System.Int16)0;

    public const System.Int16 Left = (System.Int16)1;

    public const System.Int16 Right = (System.Int16)2;

    public const System.Int16 Center = (System.Int16)4;

    public const System.Int16 Top = (System.Int16)8;

    public const System.Int16 Bottom = (System.Int16)16;

    /// <summary>
    /// 27 = 1 + 2 + 8 + 16, that is Left | Right | Top | Bottom with the Center bit (4) left out.
    /// (Stretch &amp; Center) is therefore 0, while (Stretch &amp; Left) is nonzero.
    /// </summary>
    public const System.Int16 Stretch = (System.Int16)27;

    /// <summary>
    /// 31 sets all five bits, i.e. Stretch | Center (27 | 4). Writing value == All requires every
    /// bit, while (value &amp; All) != 0 requires any one.
    /// </summary>
    public const System.Int16 All = (System.Int16)31;

  }

  /// <summary>
  /// Two "empty" codes exist: None is 0 and Undefined is 7, the highest. An unset field reads as
  /// None, so a check for Undefined does not catch it.
  /// </summary>
  public class DataKind
  { 

    public const System.Int16 None = (System.Int16)0;

    public const System.Int16 Bool = (System.Int16)1;

    public const System.Int16 Integer = (System.Int16)2;

    public const System.Int16 Real = (System.Int16)3;

    public const System.Int16 String = (System.Int16)4;

    public const System.Int16 Time = (System.Int16)5;

    public const System.Int16 Date = (System.Int16)6;

    public const System.Int16 Undefined = (System.Int16)7;

  }

  /// <summary>
  /// Tap is 0, so an unset field reads as Tap.
  /// </summary>
  public class ActivationKind
  { 

    public const System.Int16 Tap = (System.Int16)0;

    public const System.Int16 Toggle = (System.Int16)1;

  }

  /// <summary>
  /// Fifteen exclusive codes numbered 0 to 14 without gaps, with EndOfFile as the highest. They can
  /// index a 15-entry table, and a range check 0 &lt;= k &lt;= EndOfFile accepts every named kind.
  /// </summary>
  public class TokenKind
  { 

    public const System.Int16 Identifier = (System.Int16)0;

    public const System.Int16 Number = (System.Int16)1;

    public const System.Int16 String = (System.Int16)2;

    public const System.Int16 Operator = (System.Int16)3;

    public const System.Int16 LeftParen = (System.Int16)4;

    public const System.Int16 RightParen = (System.Int16)5;

    public const System.Int16 Comma = (System.Int16)6;

    public const System.Int16 Colon = (System.Int16)7;

    public const System.Int16 Semicolon = (System.Int16)8;

    public const System.Int16 Assign = (System.Int16)9;

    public const System.Int16 Keyword = (System.Int16)10;

    public const System.Int16 Comment = (System.Int16)11;

    public const System.Int16 Whitespace = (System.Int16)12;

    public const System.Int16 EndOfLine = (System.Int16)13;

    public const System.Int16 EndOfFile = (System.Int16)14;

  }

  /// <summary>
  /// Exclusive codes 0 to 2, not bits. Left is 0 here but 1 in AlignmentFlags, so the two classes
  /// must not be mixed.
  /// </summary>
  public class TextHorizontalAlign
  { 

    public const System.Int16 Left = (System.Int16)0;

    public const System.Int16 Center = (System.Int16)1;

    public const System.Int16 Right = (System.Int16)2;

  }

  /// <summary>
  /// Top, Middle and Bottom are 0, 1 and 2. TextVerticalPlacement further down keeps these three
  /// numbers and adds Baseline and Justify.
  /// </summary>
  public class TextVerticalAlign
  { 

    public const System.Int16 Top = (System.Int16)0;

    public const System.Int16 Middle = (System.Int16)1;

    public const System.Int16 Bottom = (System.Int16)2;

  }

  /// <summary>
  /// Six exclusive fill codes, 0 to 5. None is 0 and so is the default for an unset field.
  /// </summary>
  public class FillStyle
  { 

    public const System.Int16 None = (System.Int16)0;

    public const System.Int16 Solid = (System.Int16)1;

    public const System.Int16 Hatched = (System.Int16)2;

    public const System.Int16 Horizontal = (System.Int16)3;

    public const System.Int16 Vertical = (System.Int16)4;

    public const System.Int16 Gradient = (System.Int16)5;

  }

  /// <summary>
  /// Numbers differ from FrameKind further down, where 1 is Flat and 2 is Raised rather than Single
  /// and ThreeD.
  /// </summary>
  public class FrameBorderStyle
  { 

    public const System.Int16 None = (System.Int16)0;

    public const System.Int16 Single = (System.Int16)1;

    public const System.Int16 ThreeD = (System.Int16)2;

  }

  /// <summary>
  /// Fixed is 0 and therefore the unset default. ImageMode, ResizeMode and FitMode further down
  /// also use 0 for Fixed.
  /// </summary>
  public class ScaleMode
  { 

    public const System.Int16 Fixed = (System.Int16)0;

    public const System.Int16 Stretch = (System.Int16)1;

    public const System.Int16 Isotropic = (System.Int16)2;

  }

  /// <summary>
  /// Released is 0, so an unset field reads as Released.
  /// </summary>
  public class PressState
  { 

    public const System.Int16 Released = (System.Int16)0;

    public const System.Int16 Pressed = (System.Int16)1;

  }

  /// <summary>
  /// The values step by 4 rather than 1 (0, 4, 8), so code that counts 0, 1, 2 never reaches Middle
  /// or Bottom. Compare only against these named constants.
  /// </summary>
  public class VerticalPosition
  { 

    public const System.Int16 Top = (System.Int16)0;

    public const System.Int16 Middle = (System.Int16)4;

    public const System.Int16 Bottom = (System.Int16)8;

  }

  /// <summary>
  /// Int64 codes. Only the ends of some consecutive runs are named: Key0..Key9 covers 48 to 57 (10
  /// values) and KeyA..KeyZ covers 65 to 90 (26 values), so the codes in between are reached by
  /// offset, e.g. Key0 + 5 = 53. The largest plain code here is Special6 (141), below the Modifier
  /// bit.
  /// </summary>
  public class FileSizeLimit
  { 

    public const System.Int64 Backspace = (System.Int64)8;

    public const System.Int64 Tab = (System.Int64)9;

    public const System.Int64 Enter = (System.Int64)13;

    public const System.Int64 Pause = (System.Int64)19;

    public const System.Int64 Escape = (System.Int64)27;

    public const System.Int64 Space = (System.Int64)32;

    public const System.Int64 PageUp = (System.Int64)33;

    public const System.Int64 PageDown = (System.Int64)34;

    public const System.Int64 End = (System.Int64)35;

    public const System.Int64 Home = (System.Int64)36;

    public const System.Int64 Left = (System.Int64)37;

    public const System.Int64 Up = (System.Int64)38;

    public const System.Int64 Right = (System.Int64)39;

    public const System.Int64 Down = (System.Int64)40;

    public const System.Int64 Print = (System.Int64)42;

    public const System.Int64 Insert = (System.Int64)45;

    public const System.Int64 Delete = (System.Int64)46;

    public const System.Int64 Key0 = (System.Int64)48;

    public const System.Int64 Key9 = (System.Int64)57;

    public const System.Int64 KeyA = (System.Int64)65;

    public const System.Int64 KeyZ = (System.Int64)90;

    /// <summary>
    /// NumPad0 through NumPad9 run from 96 to 105 without gaps, so NumPad0 + n gives the code for
    /// digit n; NumPad7, for example, is 96 + 7 = 103.
    /// </summary>
    public const System.Int64 NumPad0 = (System.Int64)96;

    public const System.Int64 NumPad1 = (System.Int64)97;

    public const System.Int64 NumPad2 = (System.Int64)98;

    public const System.Int64 NumPad3 = (System.Int64)99;

    public const System.Int64 NumPad4 = (System.Int64)100;

    public const System.Int64 NumPad5 = (System.Int64)101;

    public const System.Int64 NumPad6 = (System.Int64)102;

    public const System.Int64 NumPad7 = (System.Int64)103;

    public const System.Int64 NumPad8 = (System.Int64)104;

    public const System.Int64 NumPad9 = (System.Int64)105;

    public const System.Int64 Multiply = (System.Int64)106;

    public const System.Int64 Add = (System.Int64)107;

    public const System.Int64 Separator = (System.Int64)108;

    public const System.Int64 Subtract = (System.Int64)109;

    public const System.Int64 DecimalPoint = (System.Int64)110;

    public const System.Int64 Divide = (System.Int64)111;

    /// <summary>
    /// F1 through F24 are consecutive from 112 to 135, so key Fn is F1 + (n - 1); F12, for example,
    /// is 112 + 11 = 123.
    /// </summary>
    public const System.Int64 F1 = (System.Int64)112;

    public const System.Int64 F2 = (System.Int64)113;

    public const System.Int64 F3 = (System.Int64)114;

    public const System.Int64 F4 = (System.Int64)115;

    public const System.Int64 F5 = (System.Int64)116;

    public const System.Int64 F6 = (System.Int64)117;

    public const System.Int64 F7 = (System.Int64)118;

    public const System.Int64 F8 = (System.Int64)119;

    public const System.Int64 F9 = (System.Int64)120;

    public const System.Int64 F10 = (System.Int64)121;

    public const System.Int64 F11 = (System.Int64)122;

    public const System.Int64 F12 = (System.Int64)123;

    public const System.Int64 F13 = (System.Int64)124;

    public const System.Int64 F14 = (System.Int64)125;

    public const System.Int64 F15 = (System.Int64)126;

    public const System.Int64 F16 = (System.Int64)127;

    public const System.Int64 F17 = (System.Int64)128;

    public const System.Int64 F18 = (System.Int64)129;

    public const System.Int64 F19 = (System.Int64)130;

    public const System.Int64 F20 = (System.Int64)131;

    public const System.Int64 F21 = (System.Int64)132;

    public const System.Int64 F22 = (System.Int64)133;

    public const System.Int64 F23 = (System.Int64)134;

    public const System.Int64 F24 = (System.Int64)135;

    public const System.Int64 Special1 = (System.Int64)136;

    public const System.Int64 Special2 = (System.Int64)137;

    public const System.Int64 Special3 = (System.Int64)138;

    public const System.Int64 Special4 = (System.Int64)139;

    public const System.Int64 Special5 = (System.Int64)140;

    public const System.Int64 Special6 = (System.Int64)141;

    /// <summary>
    /// 256 is bit 8, above every other code in this class, so it can be ORed onto any of them
    /// without collision: Modifier | KeyA = 256 | 65 = 321, and 321 &amp; ~Modifier recovers 65.
    /// </summary>
    public const System.Int64 Modifier = (System.Int64)256;

    /// <summary>
    /// 511 is 0x1FF, covering bits 0 to 8. value &amp; Mask keeps both the base code and the
    /// Modifier bit and clears everything above bit 8; for example, (512 | 321) &amp; 511 = 321.
    /// </summary>
    public const System.Int64 Mask = (System.Int64)511;

  }

  /// <summary>
  /// Direct is 0, so an unset field reads as Direct.
  /// </summary>
  public class InputMode
  { 

    public const System.Int16 Direct = (System.Int16)0;

    public const System.Int16 Dialog = (System.Int16)1;

  }

  /// <summary>
  /// Six exclusive format codes, 0 to 5. Decimal is 0 here but 1 in OutputFormat.
  /// </summary>
  public class NumberFormat
  { 

    public const System.Int16 Decimal = (System.Int16)0;

    public const System.Int16 Hex = (System.Int16)1;

    public const System.Int16 Binary = (System.Int16)2;

    public const System.Int16 Octal = (System.Int16)3;

    public const System.Int16 Float = (System.Int16)4;

    public const System.Int16 Exponential = (System.Int16)5;

  }

  /// <summary>
  /// Only Top (0) and Middle (1) are named. Middle is 4 in VerticalPosition, so values from that
  /// class do not match these.
  /// </summary>
  public class LabelPosition
  { 

    public const System.Int16 Top = (System.Int16)0;

    public const System.Int16 Middle = (System.Int16)1;

  }

  /// <summary>
  /// The two flags use bits 8 and 9 (256 and 512), which leaves the low byte free. In C#, | on two
  /// Int16 operands yields an Int32, so storing WordBreak | Ellipsis (768) back into an Int16 needs
  /// an explicit cast.
  /// </summary>
  public class TextFlags
  { 

    public const System.Int16 None = (System.Int16)0;

    public const System.Int16 WordBreak = (System.Int16)256;

    public const System.Int16 Ellipsis = (System.Int16)512;

  }

  /// <summary>
  /// A single Int64 flag in bit 0, tested with (value &amp; Enabled) != 0.
  /// </summary>
  public class ScaleFlags
  { 

    public const System.Int64 Enabled = (System.Int64)1;

  }

  /// <summary>
  /// Start and End occupy separate bits. 3 equals Start | End numerically but has no name, so an
  /// equality test against End alone misses it, while (value &amp; End) != 0 does not.
  /// </summary>
  public class ArrowStyle
  { 

    public const System.Int16 None = (System.Int16)0;

    public const System.Int16 Start = (System.Int16)1;

    public const System.Int16 End = (System.Int16)2;

  }

  /// <summary>
  /// Sixteen operator codes numbered 0 to 15 without gaps. The largest, Gt (15), fits in four bits
  /// (0xF), and Nop (0) is the value of an unset field.
  /// </summary>
  public class OperatorCode
  { 

    public const System.Int16 Nop = (System.Int16)0;

    public const System.Int16 Add = (System.Int16)1;

    public const System.Int16 Sub = (System.Int16)2;

    public const System.Int16 Mul = (System.Int16)3;

    public const System.Int16 Div = (System.Int16)4;

    public const System.Int16 Mod = (System.Int16)5;

    public const System.Int16 And = (System.Int16)6;

    public const System.Int16 Or = (System.Int16)7;

    public const System.Int16 Xor = (System.Int16)8;

    public const System.Int16 Not = (System.Int16)9;

    public const System.Int16 Shl = (System.Int16)10;

    public const System.Int16 Shr = (System.Int16)11;

    public const System.Int16 Eq = (System.Int16)12;

    public const System.Int16 Ne = (System.Int16)13;

    public const System.Int16 Lt = (System.Int16)14;

    public const System.Int16 Gt = (System.Int16)15;

  }

  /// <summary>
  /// Only None (0) and OpenDialog (1) are named.
  /// </summary>
  public class DialogKind
  { 

    public const System.Int16 None = (System.Int16)0;

    public const System.Int16 OpenDialog = (System.Int16)1;

  }

  /// <summary>
  /// Ok is 0 and the nine other codes run from 1 to 9, so result != Ok covers every failure-like
  /// code at once. An unset field, however, also reads as Ok.
  /// </summary>
  public class ResultKind
  { 

    public const System.Int16 Ok = (System.Int16)0;

    public const System.Int16 Failed = (System.Int16)1;

    public const System.Int16 Cancelled = (System.Int16)2;

    public const System.Int16 Timeout = (System.Int16)3;

    public const System.Int16 Busy = (System.Int16)4;

    public const System.Int16 NotSupported = (System.Int16)5;

    public const System.Int16 InvalidParameter = (System.Int16)6;

    public const System.Int16 NoMemory = (System.Int16)7;

    public const System.Int16 NotFound = (System.Int16)8;

    public const System.Int16 Aborted = (System.Int16)9;

  }

  /// <summary>
  /// Each name embeds its number, so a name and its value must change together. The numbers have
  /// gaps (30410 to 30430 are absent, for example) and must stay at or below Int16.MaxValue
  /// (32767); a larger literal would not compile as a const Int16 cast.
  /// </summary>
  public class ErrorCode
  { 

    public const System.Int16 Unspecified = (System.Int16)0;

    public const System.Int16 Error30400 = (System.Int16)30400;

    public const System.Int16 Error30401 = (System.Int16)30401;

    public const System.Int16 Error30402 = (System.Int16)30402;

    public const System.Int16 Error30403 = (System.Int16)30403;

    public const System.Int16 Error30404 = (System.Int16)30404;

    public const System.Int16 Error30405 = (System.Int16)30405;

    public const System.Int16 Error30406 = (System.Int16)30406;

    public const System.Int16 Error30407 = (System.Int16)30407;

    public const System.Int16 Error30408 = (System.Int16)30408;

    public const System.Int16 Error30409 = (System.Int16)30409;

    public const System.Int16 Error30431 = (System.Int16)30431;

    public const System.Int16 Error30432 = (System.Int16)30432;

    public const System.Int16 Error30433 = (System.Int16)30433;

    public const System.Int16 Error30434 = (System.Int16)30434;

    public const System.Int16 Error30435 = (System.Int16)30435;

    public const System.Int16 Error30436 = (System.Int16)30436;

    public const System.Int16 Error30437 = (System.Int16)30437;

    public const System.Int16 Error30438 = (System.Int16)30438;

    public const System.Int16 Error30439 = (System.Int16)30439;

    public const System.Int16 Error30440 = (System.Int16)30440;

    public const System.Int16 Error30441 = (System.Int16)30441;

    public const System.Int16 Error30442 = (System.Int16)30442;

    public const System.Int16 Error30443 = (System.Int16)30443;

    public const System.Int16 Error30444 = (System.Int16)30444;

    public const System.Int16 Error30445 = (System.Int16)30445;

    public const System.Int16 Error30446 = (System.Int16)30446;

    public const System.Int16 Error30447 = (System.Int16)30447;

    public const System.Int16 Error30448 = (System.Int16)30448;

    public const System.Int16 Error30449 = (System.Int16)30449;

    public const System.Int16 Error30450 = (System.Int16)30450;

    public const System.Int16 Error30451 = (System.Int16)30451;

    public const System.Int16 Error30452 = (System.Int16)30452;

    public const System.Int16 Error30453 = (System.Int16)30453;

    public const System.Int16 Error30454 = (System.Int16)30454;

    public const System.Int16 Error30455 = (System.Int16)30455;

    public const System.Int16 Error30456 = (System.Int16)30456;

    public const System.Int16 Error30530 = (System.Int16)30530;

    public const System.Int16 Error30531 = (System.Int16)30531;

    public const System.Int16 Error30535 = (System.Int16)30535;

    public const System.Int16 Error30549 = (System.Int16)30549;

  }

  /// <summary>
  /// Int32 bit flags in bits 0 to 3. Read | Write | Execute | Delete = 1 + 2 + 4 + 8 = 15, and None
  /// (0) grants no bit to a mask test.
  /// </summary>
  public class PermissionFlags
  { 

    public const System.Int32 None = (System.Int32)0;

    public const System.Int32 Read = (System.Int32)1;

    public const System.Int32 Write = (System.Int32)2;

    public const System.Int32 Execute = (System.Int32)4;

    public const System.Int32 Delete = (System.Int32)8;

  }

  /// <summary>
  /// Four exclusive states. RecordState further down also uses Paused = 2 but puts Stopped at 0
  /// instead of 3, so the two classes only agree on Paused.
  /// </summary>
  public class ProcessState
  { 

    public const System.Int16 Idle = (System.Int16)0;

    public const System.Int16 Running = (System.Int16)1;

    public const System.Int16 Paused = (System.Int16)2;

    public const System.Int16 Stopped = (System.Int16)3;

  }

  /// <summary>
  /// The numbers rise with the level, so ordered comparisons work: value &gt;= Normal matches
  /// Normal and High. Low is 0 and is therefore the unset default.
  /// </summary>
  public class PriorityLevel
  { 

    public const System.Int16 Low = (System.Int16)0;

    public const System.Int16 Normal = (System.Int16)1;

    public const System.Int16 High = (System.Int16)2;

  }

  /// <summary>
  /// Immediate is 0, so an unset field reads as Immediate.
  /// </summary>
  public class ConfirmMode
  { 

    public const System.Int16 Immediate = (System.Int16)0;

    public const System.Int16 Confirmed = (System.Int16)1;

  }

  /// <summary>
  /// Int64 flags in bits 0 to 10 and 16 to 18, with bits 11 to 15 unnamed. The declarations are not
  /// in numeric order (Execute 4 follows Remote 262144). For example, Read | Write | Local = 1 + 2
  /// + 65536 = 65539.
  /// </summary>
  public class MemoryFlags
  { 

    public const System.Int64 None = (System.Int64)0;

    public const System.Int64 Read = (System.Int64)1;

    public const System.Int64 Write = (System.Int64)2;

    public const System.Int64 Local = (System.Int64)65536;

    public const System.Int64 Global = (System.Int64)131072;

    public const System.Int64 Remote = (System.Int64)262144;

    public const System.Int64 Execute = (System.Int64)4;

    public const System.Int64 Shared = (System.Int64)8;

    public const System.Int64 Cached = (System.Int64)16;

    public const System.Int64 Volatile = (System.Int64)32;

    public const System.Int64 Persistent = (System.Int64)64;

    public const System.Int64 Retain = (System.Int64)128;

    public const System.Int64 Input = (System.Int64)256;

    public const System.Int64 Output = (System.Int64)512;

    public const System.Int64 Memory = (System.Int64)1024;

  }

  /// <summary>
  /// Forty-nine Int64 codes numbered 0 to 48 without gaps. IecTypeCodeShort below repeats every
  /// name with the same number as Int16, so a value converts between the two by a plain cast.
  /// ElementKind further down numbers the same type names differently (Int is 7 here but 1 there).
  /// </summary>
  public class IecTypeCode
  { 

    public const System.Int64 Bool = (System.Int64)0;

    public const System.Int64 Bit = (System.Int64)1;

    public const System.Int64 Byte = (System.Int64)2;

    public const System.Int64 Word = (System.Int64)3;

    public const System.Int64 DWord = (System.Int64)4;

    public const System.Int64 LWord = (System.Int64)5;

    public const System.Int64 SInt = (System.Int64)6;

    public const System.Int64 Int = (System.Int64)7;

    public const System.Int64 DInt = (System.Int64)8;

    public const System.Int64 LInt = (System.Int64)9;

    public const System.Int64 USInt = (System.Int64)10;

    public const System.Int64 UInt = (System.Int64)11;

    public const System.Int64 UDInt = (System.Int64)12;

    public const System.Int64 ULInt = (System.Int64)13;

    public const System.Int64 Real = (System.Int64)14;

    public const System.Int64 LReal = (System.Int64)15;

    public const System.Int64 String = (System.Int64)16;

    public const System.Int64 WString = (System.Int64)17;

    public const System.Int64 Time = (System.Int64)18;

    public const System.Int64 Date = (System.Int64)19;

    public const System.Int64 DateAndTime = (System.Int64)20;

    public const System.Int64 TimeOfDay = (System.Int64)21;

    public const System.Int64 Pointer = (System.Int64)22;

    public const System.Int64 Reference = (System.Int64)23;

    public const System.Int64 Subrange = (System.Int64)24;

    public const System.Int64 Enum = (System.Int64)25;

    public const System.Int64 Array = (System.Int64)26;

    public const System.Int64 Params = (System.Int64)27;

    public const System.Int64 UserDefined = (System.Int64)28;

    public const System.Int64 NoType = (System.Int64)29;

    public const System.Int64 Any = (System.Int64)30;

    public const System.Int64 AnyBit = (System.Int64)31;

    public const System.Int64 AnyDate = (System.Int64)32;

    public const System.Int64 AnyInt = (System.Int64)33;

    public const System.Int64 AnyNum = (System.Int64)34;

    public const System.Int64 AnyReal = (System.Int64)35;

    public const System.Int64 Lazy = (System.Int64)36;

    public const System.Int64 LTime = (System.Int64)37;

    public const System.Int64 Custom38 = (System.Int64)38;

    public const System.Int64 Custom39 = (System.Int64)39;

    public const System.Int64 Custom40 = (System.Int64)40;

    public const System.Int64 Custom41 = (System.Int64)41;

    public const System.Int64 Custom42 = (System.Int64)42;

    public const System.Int64 Custom43 = (System.Int64)43;

    public const System.Int64 Custom44 = (System.Int64)44;

    public const System.Int64 Custom45 = (System.Int64)45;

    public const System.Int64 Variant = (System.Int64)46;

    public const System.Int64 Custom47 = (System.Int64)47;

    public const System.Int64 Custom48 = (System.Int64)48;

  }

  /// <summary>
  /// The same 0 to 48 numbering as IecTypeCode, stored as Int16. All of these values fit easily
  /// within the Int16 range.
  /// </summary>
  public class IecTypeCodeShort
  { 

    public const System.Int16 Bool = (System.Int16)0;

    public const System.Int16 Bit = (System.Int16)1;

    public const System.Int16 Byte = (System.Int16)2;

    public const System.Int16 Word = (System.Int16)3;

    public const System.Int16 DWord = (System.Int16)4;

    public const System.Int16 LWord = (System.Int16)5;

    public const System.Int16 SInt = (System.Int16)6;

    public const System.Int16 Int = (System.Int16)7;

    public const System.Int16 DInt = (System.Int16)8;

    public const System.Int16 LInt = (System.Int16)9;

    public const System.Int16 USInt = (System.Int16)10;

    public const System.Int16 UInt = (System.Int16)11;

    public const System.Int16 UDInt = (System.Int16)12;

    public const System.Int16 ULInt = (System.Int16)13;

    public const System.Int16 Real = (System.Int16)14;

    public const System.Int16 LReal = (System.Int16)15;

    public const System.Int16 String = (System.Int16)16;

    public const System.Int16 WString = (System.Int16)17;

    public const System.Int16 Time = (System.Int16)18;

    public const System.Int16 Date = (System.Int16)19;

    public const System.Int16 DateAndTime = (System.Int16)20;

    public const System.Int16 TimeOfDay = (System.Int16)21;

    public const System.Int16 Pointer = (System.Int16)22;

    public const System.Int16 Reference = (System.Int16)23;

    public const System.Int16 Subrange = (System.Int16)24;

    public const System.Int16 Enum = (System.Int16)25;

    public const System.Int16 Array = (System.Int16)26;

    public const System.Int16 Params = (System.Int16)27;

    public const System.Int16 UserDefined = (System.Int16)28;

    public const System.Int16 NoType = (System.Int16)29;

    public const System.Int16 Any = (System.Int16)30;

    public const System.Int16 AnyBit = (System.Int16)31;

    public const System.Int16 AnyDate = (System.Int16)32;

    public const System.Int16 AnyInt = (System.Int16)33;

    public const System.Int16 AnyNum = (System.Int16)34;

    public const System.Int16 AnyReal = (System.Int16)35;

    public const System.Int16 Lazy = (System.Int16)36;

    public const System.Int16 LTime = (System.Int16)37;

    public const System.Int16 Custom38 = (System.Int16)38;

    public const System.Int16 Custom39 = (System.Int16)39;

    public const System.Int16 Custom40 = (System.Int16)40;

    public const System.Int16 Custom41 = (System.Int16)41;

    public const System.Int16 Custom42 = (System.Int16)42;

    public const System.Int16 Custom43 = (System.Int16)43;

    public const System.Int16 Custom44 = (System.Int16)44;

    public const System.Int16 Custom45 = (System.Int16)45;

    public const System.Int16 Variant = (System.Int16)46;

    public const System.Int16 Custom47 = (System.Int16)47;

    public const System.Int16 Custom48 = (System.Int16)48;

    /// <summary>
    /// 61440 is 0xF000, i.e. bits 12 to 15 of a 16-bit word, which no named code here reaches (the
    /// largest, 48, uses only bits 0 to 5), so code &amp; ClassMask isolates the upper bits.
    /// Because 61440 exceeds Int16.MaxValue (32767), it cannot be a const Int16 cast; the static
    /// field gets its value from the conversion call at type initialisation instead.
    /// </summary>
    public static System.Int16 ClassMask = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.UINT_TO_INT(61440);

  }

  /// <summary>
  /// Info, Warning and Error are 0, 1 and 2 here, one lower than in LogSeverity and ErrorLevel, so
  /// severity values must not be passed between these classes.
  /// </summary>
  public class MessageKind
  { 

    public const System.Int16 Info = (System.Int16)0;

    public const System.Int16 Warning = (System.Int16)1;

    public const System.Int16 Error = (System.Int16)2;

    public const System.Int16 Question = (System.Int16)3;

    public const System.Int16 Confirm = (System.Int16)4;

    public const System.Int16 Exception = (System.Int16)5;

  }

  /// <summary>
  /// Normal is 0, so an unset field reads as Normal.
  /// </summary>
  public class StartMode
  { 

    public const System.Int16 Normal = (System.Int16)0;

    public const System.Int16 Safe = (System.Int16)1;

  }

  /// <summary>
  /// Bit flags in bits 0 to 3. Right is 1 and Left is 2, the reverse of AlignmentFlags and
  /// AnchorFlags, and Top and Bottom are 4 and 8 here rather than 8 and 16. Masks built from those
  /// classes do not carry over.
  /// </summary>
  public class DockFlags
  { 

    public const System.Int16 None = (System.Int16)0;

    public const System.Int16 Right = (System.Int16)1;

    public const System.Int16 Left = (System.Int16)2;

    public const System.Int16 Top = (System.Int16)4;

    public const System.Int16 Bottom = (System.Int16)8;

  }

  /// <summary>
  /// Thirty-seven kinds numbered 0 to 36 without gaps. The numbering differs from IecTypeCode for
  /// the same names, e.g. Int 1 versus 7 and Real 6 versus 14.
  /// </summary>
  public class ElementKind
  { 

    public const System.Int16 Bool = (System.Int16)0;

    public const System.Int16 Int = (System.Int16)1;

    public const System.Int16 Byte = (System.Int16)2;

    public const System.Int16 Word = (System.Int16)3;

    public const System.Int16 DInt = (System.Int16)4;

    public const System.Int16 DWord = (System.Int16)5;

    public const System.Int16 Real = (System.Int16)6;

    public const System.Int16 Time = (System.Int16)7;

    public const System.Int16 String = (System.Int16)8;

    public const System.Int16 Array = (System.Int16)9;

    public const System.Int16 Enum = (System.Int16)10;

    public const System.Int16 UserDefined = (System.Int16)11;

    public const System.Int16 BitOrByte = (System.Int16)12;

    public const System.Int16 Pointer = (System.Int16)13;

    public const System.Int16 SInt = (System.Int16)14;

    public const System.Int16 USInt = (System.Int16)15;

    public const System.Int16 UInt = (System.Int16)16;

    public const System.Int16 UDInt = (System.Int16)17;

    public const System.Int16 Date = (System.Int16)18;

    public const System.Int16 TimeOfDay = (System.Int16)19;

    public const System.Int16 DateAndTime = (System.Int16)20;

    public const System.Int16 Void = (System.Int16)21;

    public const System.Int16 LReal = (System.Int16)22;

    public const System.Int16 Reference = (System.Int16)23;

    public const System.Int16 Subrange = (System.Int16)24;

    public const System.Int16 Interface = (System.Int16)25;

    public const System.Int16 LInt = (System.Int16)26;

    public const System.Int16 ULInt = (System.Int16)27;

    public const System.Int16 LWord = (System.Int16)28;

    public const System.Int16 NoType = (System.Int16)29;

    public const System.Int16 Bit = (System.Int16)30;

    public const System.Int16 WString = (System.Int16)31;

    public const System.Int16 LTime = (System.Int16)32;

    public const System.Int16 Variant = (System.Int16)33;

    public const System.Int16 Custom34 = (System.Int16)34;

    public const System.Int16 Custom35 = (System.Int16)35;

    /// <summary>
    /// One greater than the highest named kind, Custom35, so the check 0 &lt;= k &lt; Max accepts
    /// every kind above and rejects anything outside.
    /// </summary>
    public const System.Int16 Max = (System.Int16)36;

  }

  /// <summary>
  /// Exclusive codes with no "none" value, so an unset field reads as Horizontal.
  /// OptionalScrollBarKind below shifts each name up by one.
  /// </summary>
  public class ScrollBarKind
  { 

    public const System.Int16 Horizontal = (System.Int16)0;

    public const System.Int16 Vertical = (System.Int16)1;

    public const System.Int16 Both = (System.Int16)2;

  }

  /// <summary>
  /// Horizontal and Vertical take separate bits and Both (3) equals Horizontal | Vertical. By
  /// contrast, Both in ScrollBarKind is 2, the same number as Vertical here, so values need mapping
  /// between the two classes.
  /// </summary>
  public class OptionalScrollBarKind
  { 

    public const System.Int16 None = (System.Int16)0;

    public const System.Int16 Horizontal = (System.Int16)1;

    public const System.Int16 Vertical = (System.Int16)2;

    public const System.Int16 Both = (System.Int16)3;

  }

  /// <summary>
  /// Required is bit 0, so it can be tested with (value &amp; Required) != 0; None is the unset
  /// default.
  /// </summary>
  public class ValidationFlags
  { 

    public const System.Int16 None = (System.Int16)0;

    public const System.Int16 Required = (System.Int16)1;

  }

  /// <summary>
  /// Direct is 0, so an unset field reads as Direct.
  /// </summary>
  public class ConnectionKind
  { 

    public const System.Int16 Direct = (System.Int16)0;

    public const System.Int16 Local = (System.Int16)1;

    public const System.Int16 Gateway = (System.Int16)2;

    public const System.Int16 Remote = (System.Int16)3;

  }

  /// <summary>
  /// A single Int64 constant holding 0.
  /// </summary>
  public class InitialValues
  { 

    public const System.Int64 Zero = (System.Int64)0;

  }

  /// <summary>
  /// Upper is 0 and Both is 2. Both is an exclusive code here, not Upper | Lower, since Upper |
  /// Lower = 0 | 1 = 1.
  /// </summary>
  public class VerticalPlacement
  { 

    public const System.Int16 Upper = (System.Int16)0;

    public const System.Int16 Lower = (System.Int16)1;

    public const System.Int16 Both = (System.Int16)2;

  }

  /// <summary>
  /// Left, Center and Right are 0 to 2, the same numbers as TextHorizontalAlign.
  /// </summary>
  public class HorizontalPlacement
  { 

    public const System.Int16 Left = (System.Int16)0;

    public const System.Int16 Center = (System.Int16)1;

    public const System.Int16 Right = (System.Int16)2;

  }

  /// <summary>
  /// Int16 flags Bit0 to Bit14. Setting all fifteen gives 32767, which is exactly Int16.MaxValue. A
  /// Bit15 (32768) would not fit a positive Int16, which is why the list stops at Bit14, unlike the
  /// Int64 OptionFlags.
  /// </summary>
  public class ObjectFlags
  { 

    public const System.Int16 None = (System.Int16)0;

    public const System.Int16 Bit0 = (System.Int16)1;

    public const System.Int16 Bit1 = (System.Int16)2;

    public const System.Int16 Bit2 = (System.Int16)4;

    public const System.Int16 Bit3 = (System.Int16)8;

    public const System.Int16 Bit4 = (System.Int16)16;

    public const System.Int16 Bit5 = (System.Int16)32;

    public const System.Int16 Bit6 = (System.Int16)64;

    public const System.Int16 Bit7 = (System.Int16)128;

    public const System.Int16 Bit8 = (System.Int16)256;

    public const System.Int16 Bit9 = (System.Int16)512;

    public const System.Int16 Bit10 = (System.Int16)1024;

    public const System.Int16 Bit11 = (System.Int16)2048;

    public const System.Int16 Bit12 = (System.Int16)4096;

    public const System.Int16 Bit13 = (System.Int16)8192;

    public const System.Int16 Bit14 = (System.Int16)16384;

  }

  /// <summary>
  /// None is 0 and separate from Auto (1) and Fixed (2).
  /// </summary>
  public class SizeMode
  { 

    public const System.Int16 None = (System.Int16)0;

    public const System.Int16 Auto = (System.Int16)1;

    public const System.Int16 Fixed = (System.Int16)2;

  }

  /// <summary>
  /// Once is 0, so an unset field reads as Once.
  /// </summary>
  public class RepeatMode
  { 

    public const System.Int16 Once = (System.Int16)0;

    public const System.Int16 Repeat = (System.Int16)1;

  }

  /// <summary>
  /// Kind0 to Kind13 are consecutive from 0 to 13, and Invalid is 255, the largest byte value and
  /// far outside that run. The check k &lt;= Kind13 therefore accepts every valid kind and rejects
  /// Invalid.
  /// </summary>
  public class ByteKind
  { 

    public const System.Int16 Kind0 = (System.Int16)0;

    public const System.Int16 Kind1 = (System.Int16)1;

    public const System.Int16 Kind2 = (System.Int16)2;

    public const System.Int16 Kind3 = (System.Int16)3;

    public const System.Int16 Kind4 = (System.Int16)4;

    public const System.Int16 Kind5 = (System.Int16)5;

    public const System.Int16 Kind6 = (System.Int16)6;

    public const System.Int16 Kind7 = (System.Int16)7;

    public const System.Int16 Kind8 = (System.Int16)8;

    public const System.Int16 Kind9 = (System.Int16)9;

    public const System.Int16 Kind10 = (System.Int16)10;

    public const System.Int16 Kind11 = (System.Int16)11;

    public const System.Int16 Kind12 = (System.Int16)12;

    public const System.Int16 Kind13 = (System.Int16)13;

    public const System.Int16 Invalid = (System.Int16)255;

  }

  /// <summary>
  /// Century to Millisecond rise from 1 to 10 as the names go from coarse to fine, so an ordered
  /// comparison such as part &gt;= Hour selects Hour, Minute, Second and Millisecond. Part11 to
  /// Part28 continue the run without gaps.
  /// </summary>
  public class DateTimePart
  { 

    public const System.Int16 Default = (System.Int16)0;

    public const System.Int16 Century = (System.Int16)1;

    public const System.Int16 Decade = (System.Int16)2;

    public const System.Int16 Year = (System.Int16)3;

    public const System.Int16 Quarter = (System.Int16)4;

    public const System.Int16 Month = (System.Int16)5;

    public const System.Int16 Day = (System.Int16)6;

    public const System.Int16 Hour = (System.Int16)7;

    public const System.Int16 Minute = (System.Int16)8;

    public const System.Int16 Second = (System.Int16)9;

    public const System.Int16 Millisecond = (System.Int16)10;

    public const System.Int16 Part11 = (System.Int16)11;

    public const System.Int16 Part12 = (System.Int16)12;

    public const System.Int16 Part13 = (System.Int16)13;

    public const System.Int16 Part14 = (System.Int16)14;

    public const System.Int16 Part15 = (System.Int16)15;

    public const System.Int16 Part16 = (System.Int16)16;

    public const System.Int16 Part17 = (System.Int16)17;

    public const System.Int16 Part18 = (System.Int16)18;

    public const System.Int16 Part19 = (System.Int16)19;

    public const System.Int16 Part20 = (System.Int16)20;

    public const System.Int16 Part21 = (System.Int16)21;

    public const System.Int16 Part22 = (System.Int16)22;

    public const System.Int16 Part23 = (System.Int16)23;

    public const System.Int16 Part24 = (System.Int16)24;

    public const System.Int16 Part25 = (System.Int16)25;

    public const System.Int16 Part26 = (System.Int16)26;

    public const System.Int16 Part27 = (System.Int16)27;

    public const System.Int16 Part28 = (System.Int16)28;

    /// <summary>
    /// One past Part28, so 0 &lt;= part &lt; MaxValue accepts every named part.
    /// </summary>
    public const System.Int16 MaxValue = (System.Int16)29;

  }

  /// <summary>
  /// Eleven exclusive kinds, 0 to 10. Button is 0 and is therefore the unset default.
  /// </summary>
  public class ControlKind
  { 

    public const System.Int16 Button = (System.Int16)0;

    public const System.Int16 Label = (System.Int16)1;

    public const System.Int16 TextBox = (System.Int16)2;

    public const System.Int16 CheckBox = (System.Int16)3;

    public const System.Int16 RadioButton = (System.Int16)4;

    public const System.Int16 ComboBox = (System.Int16)5;

    public const System.Int16 ListBox = (System.Int16)6;

    public const System.Int16 Slider = (System.Int16)7;

    public const System.Int16 Bar = (System.Int16)8;

    public const System.Int16 Meter = (System.Int16)9;

    public const System.Int16 Trend = (System.Int16)10;

  }

  /// <summary>
  /// Press is 0, so an unset field reads as Press.
  /// </summary>
  public class InputAction
  { 

    public const System.Int16 Press = (System.Int16)0;

    public const System.Int16 Release = (System.Int16)1;

  }

  /// <summary>
  /// None is 0 and the shapes run from 1 to 6 without gaps.
  /// </summary>
  public class ShapeKind
  { 

    public const System.Int16 None = (System.Int16)0;

    public const System.Int16 Rectangle = (System.Int16)1;

    public const System.Int16 RoundRect = (System.Int16)2;

    public const System.Int16 Ellipse = (System.Int16)3;

    public const System.Int16 Line = (System.Int16)4;

    public const System.Int16 Polygon = (System.Int16)5;

    public const System.Int16 Polyline = (System.Int16)6;

  }

  /// <summary>
  /// Int64 flags. Record | Replay = 3 sets both bits, and None (0) fails every mask test.
  /// </summary>
  public class HistoryFlags
  { 

    public const System.Int64 None = (System.Int64)0;

    public const System.Int64 Record = (System.Int64)1;

    public const System.Int64 Replay = (System.Int64)2;

  }

  /// <summary>
  /// Ascending is 0 here but 1 in SortOrder, so a direction must not be compared against
  /// SortOrder's constants.
  /// </summary>
  public class SortDirection
  { 

    public const System.Int16 Ascending = (System.Int16)0;

    public const System.Int16 Descending = (System.Int16)1;

  }

  /// <summary>
  /// Cut is 0, so an unset field reads as Cut.
  /// </summary>
  public class ClipboardAction
  { 

    public const System.Int16 Cut = (System.Int16)0;

    public const System.Int16 Copy = (System.Int16)1;

  }

  /// <summary>
  /// Eight exclusive frame codes, 0 to 7. They differ from FrameBorderStyle, where 1 is Single
  /// rather than Flat.
  /// </summary>
  public class FrameKind
  { 

    public const System.Int16 None = (System.Int16)0;

    public const System.Int16 Flat = (System.Int16)1;

    public const System.Int16 Raised = (System.Int16)2;

    public const System.Int16 Sunken = (System.Int16)3;

    public const System.Int16 Etched = (System.Int16)4;

    public const System.Int16 Bump = (System.Int16)5;

    public const System.Int16 Double = (System.Int16)6;

    public const System.Int16 Custom = (System.Int16)7;

  }

  /// <summary>
  /// Int16 flags in bits 0 to 7. All eight ORed together give 255, and MouseDown | MouseUp = 3;
  /// mask tests such as (value &amp; KeyDown) != 0 pick out single events.
  /// </summary>
  public class EventFlags
  { 

    public const System.Int16 None = (System.Int16)0;

    public const System.Int16 MouseDown = (System.Int16)1;

    public const System.Int16 MouseUp = (System.Int16)2;

    public const System.Int16 MouseMove = (System.Int16)4;

    public const System.Int16 KeyDown = (System.Int16)8;

    public const System.Int16 KeyUp = (System.Int16)16;

    public const System.Int16 Focus = (System.Int16)32;

    public const System.Int16 Blur = (System.Int16)64;

    public const System.Int16 Timer = (System.Int16)128;

  }

  /// <summary>
  /// Fixed 0 and Scaled 1, the same numbers as ResizeMode and FitMode further down.
  /// </summary>
  public class ImageMode
  { 

    public const System.Int16 Fixed = (System.Int16)0;

    public const System.Int16 Scaled = (System.Int16)1;

  }

  /// <summary>
  /// Horizontal 0 and Vertical 1, the same numbers as BarOrientation.
  /// </summary>
  public class ElementOrientation
  { 

    public const System.Int16 Horizontal = (System.Int16)0;

    public const System.Int16 Vertical = (System.Int16)1;

  }

  /// <summary>
  /// Normal is 0 and Reverse is 1, the reverse of DisplayDirection further down, where Reverse is
  /// 0. The two classes must not be interchanged.
  /// </summary>
  public class ScaleDirection
  { 

    public const System.Int16 Normal = (System.Int16)0;

    public const System.Int16 Reverse = (System.Int16)1;

  }

  /// <summary>
  /// Up, Down, Left and Right are 0 to 3, the same order and numbers as Top, Bottom, Left and Right
  /// in EdgePosition.
  /// </summary>
  public class ArrowKey
  { 

    public const System.Int16 Up = (System.Int16)0;

    public const System.Int16 Down = (System.Int16)1;

    public const System.Int16 Left = (System.Int16)2;

    public const System.Int16 Right = (System.Int16)3;

  }

  /// <summary>
  /// CloseAll (2) is an exclusive code, not a combination of the other two.
  /// </summary>
  public class CloseMode
  { 

    public const System.Int16 None = (System.Int16)0;

    public const System.Int16 Close = (System.Int16)1;

    public const System.Int16 CloseAll = (System.Int16)2;

  }

  /// <summary>
  /// The same bit values as AlignmentFlags: Stretch (27) is Left | Right | Top | Bottom without
  /// Center, and All (31) sets all five bits.
  /// </summary>
  public class AnchorFlags
  { 

    public const System.Int16 None = (System.Int16)0;

    public const System.Int16 Left = (System.Int16)1;

    public const System.Int16 Right = (System.Int16)2;

    public const System.Int16 Center = (System.Int16)4;

    public const System.Int16 Top = (System.Int16)8;

    public const System.Int16 Bottom = (System.Int16)16;

    public const System.Int16 Stretch = (System.Int16)27;

    public const System.Int16 All = (System.Int16)31;

  }

  /// <summary>
  /// Each name embeds its number, so a name and its value must change together. Besides 0, the
  /// names cover 2 to 20.
  /// </summary>
  public class StatusCode
  { 

    public const System.Int16 Unspecified = (System.Int16)0;

    public const System.Int16 Status2 = (System.Int16)2;

    public const System.Int16 Status3 = (System.Int16)3;

    public const System.Int16 Status4 = (System.Int16)4;

    public const System.Int16 Status5 = (System.Int16)5;

    public const System.Int16 Status6 = (System.Int16)6;

    public const System.Int16 Status7 = (System.Int16)7;

    public const System.Int16 Status8 = (System.Int16)8;

    public const System.Int16 Status9 = (System.Int16)9;

    public const System.Int16 Status10 = (System.Int16)10;

    public const System.Int16 Status11 = (System.Int16)11;

    public const System.Int16 Status12 = (System.Int16)12;

    public const System.Int16 Status13 = (System.Int16)13;

    public const System.Int16 Status14 = (System.Int16)14;

    public const System.Int16 Status15 = (System.Int16)15;

    public const System.Int16 Status16 = (System.Int16)16;

    public const System.Int16 Status17 = (System.Int16)17;

    public const System.Int16 Status18 = (System.Int16)18;

    public const System.Int16 Status19 = (System.Int16)19;

    public const System.Int16 Status20 = (System.Int16)20;

  }

  /// <summary>
  /// LeftToRight is 0, so an unset field reads as LeftToRight.
  /// </summary>
  public class TextDirection
  { 

    public const System.Int16 LeftToRight = (System.Int16)0;

    public const System.Int16 RightToLeft = (System.Int16)1;

    public const System.Int16 TopToBottom = (System.Int16)2;

  }

  /// <summary>
  /// Int32 codes. Word is 1 here but 2 in TrimMode, and Character is 2 here but 1 there.
  /// </summary>
  public class WrapMode
  { 

    public const System.Int32 None = (System.Int32)0;

    public const System.Int32 Word = (System.Int32)1;

    public const System.Int32 Character = (System.Int32)2;

  }

  public class TrimMode
  { 

    public const System.Int32 None = (System.Int32)0;

    public const System.Int32 Character = (System.Int32)1;

    public const System.Int32 Word = (System.Int32)2;

    public const System.Int32 Ellipsis = (System.Int32)3;

  }

  /// <summary>
  /// Exclusive codes 0 to 4, unlike the bit values in DockFlags; Left is 2 in both classes, but
  /// Right is 3 here and 1 there.
  /// </summary>
  public class DockPosition
  { 

    public const System.Int16 None = (System.Int16)0;

    public const System.Int16 Upper = (System.Int16)1;

    public const System.Int16 Left = (System.Int16)2;

    public const System.Int16 Right = (System.Int16)3;

    public const System.Int16 Lower = (System.Int16)4;

  }

  /// <summary>
  /// Int32 flags. Visible, Enabled and Focused fill bits 0 to 2 (together 7), bit 3 is unused, and
  /// Upper, Lower, Left and Right fill bits 4 to 7 (together 240, 0xF0). value &amp; 0xF0 therefore
  /// isolates the four position flags.
  /// </summary>
  public class AttributeFlags
  { 

    public const System.Int32 None = (System.Int32)0;

    public const System.Int32 Visible = (System.Int32)1;

    public const System.Int32 Enabled = (System.Int32)2;

    public const System.Int32 Focused = (System.Int32)4;

    public const System.Int32 Upper = (System.Int32)16;

    public const System.Int32 Lower = (System.Int32)32;

    public const System.Int32 Left = (System.Int32)64;

    public const System.Int32 Right = (System.Int32)128;

  }

  /// <summary>
  /// Ascii is 0, so an unset field reads as Ascii.
  /// </summary>
  public class EncodingKind
  { 

    public const System.Int16 Ascii = (System.Int16)0;

    public const System.Int16 Unicode = (System.Int16)1;

  }

  /// <summary>
  /// Top, Middle and Bottom keep the 0 to 2 numbering of TextVerticalAlign, and Baseline and
  /// Justify extend it with 3 and 4.
  /// </summary>
  public class TextVerticalPlacement
  { 

    public const System.Int16 Top = (System.Int16)0;

    public const System.Int16 Middle = (System.Int16)1;

    public const System.Int16 Bottom = (System.Int16)2;

    public const System.Int16 Baseline = (System.Int16)3;

    public const System.Int16 Justify = (System.Int16)4;

  }

  /// <summary>
  /// Int64 flags in bits 0 to 2. Read | Write | Exclusive = 7.
  /// </summary>
  public class LockFlags
  { 

    public const System.Int64 None = (System.Int64)0;

    public const System.Int64 Read = (System.Int64)1;

    public const System.Int64 Write = (System.Int64)2;

    public const System.Int64 Exclusive = (System.Int64)4;

  }

  /// <summary>
  /// Fixed 0 and Scaled 1, matching ImageMode and FitMode.
  /// </summary>
  public class ResizeMode
  { 

    public const System.Int16 Fixed = (System.Int16)0;

    public const System.Int16 Scaled = (System.Int16)1;

  }

  /// <summary>
  /// Int64 flags. ReadWrite (3) includes Readable (1) plus bit 1, which has no name of its own, and
  /// bits 5 and 6 are unnamed.
  /// </summary>
  public class StorageFlags
  { 

    public const System.Int64 None = (System.Int64)0;

    public const System.Int64 Readable = (System.Int64)1;

    public const System.Int64 ReadWrite = (System.Int64)3;

    public const System.Int64 Create = (System.Int64)4;

    public const System.Int64 Append = (System.Int64)8;

    public const System.Int64 Truncate = (System.Int64)16;

    public const System.Int64 Hidden = (System.Int64)128;

    public const System.Int64 SystemFile = (System.Int64)256;

    public const System.Int64 Archive = (System.Int64)512;

    public const System.Int64 Temporary = (System.Int64)1024;

    public const System.Int64 Compressed = (System.Int64)2048;

    /// <summary>
    /// 2147483648 is 2^31, one above Int32.MaxValue, so this class needs Int64 storage. Narrowing
    /// this value to Int32 in an unchecked context yields -2147483648.
    /// </summary>
    public const System.Int64 Special = (System.Int64)2147483648;

  }

  /// <summary>
  /// A single Int16 constant with the value 1.
  /// </summary>
  public class ProtocolVersion
  { 

    public const System.Int16 Current = (System.Int16)1;

  }

  /// <summary>
  /// Int64 flags for bits 16 to 24. Bit24 lies outside the Bits16To23 mask.
  /// </summary>
  public class MaskFlags
  { 

    public const System.Int64 None = (System.Int64)0;

    public const System.Int64 Bit16 = (System.Int64)65536;

    public const System.Int64 Bit17 = (System.Int64)131072;

    public const System.Int64 Bit18 = (System.Int64)262144;

    public const System.Int64 Bit19 = (System.Int64)524288;

    public const System.Int64 Bit20 = (System.Int64)1048576;

    public const System.Int64 Bit21 = (System.Int64)2097152;

    public const System.Int64 Bit22 = (System.Int64)4194304;

    public const System.Int64 Bit23 = (System.Int64)8388608;

    /// <summary>
    /// 16711680 is 0xFF0000, the OR of Bit16 through Bit23. (value &amp; Bits16To23) &gt;&gt; 16
    /// extracts that byte, e.g. 0x12345678 gives 0x34.
    /// </summary>
    public const System.Int64 Bits16To23 = (System.Int64)16711680;

    public const System.Int64 Bit24 = (System.Int64)16777216;

  }

  /// <summary>
  /// None is 0 and Equal is 1. ComparisonResult further down uses 0 for Equal, so the two classes
  /// disagree on every shared name.
  /// </summary>
  public class CompareMode
  { 

    public const System.Int16 None = (System.Int16)0;

    public const System.Int16 Equal = (System.Int16)1;

    public const System.Int16 Less = (System.Int16)2;

    public const System.Int16 Greater = (System.Int16)3;

  }

  /// <summary>
  /// Int64 flags Bit0 to Bit16, one bit each. Because the type is Int64, Bit15 (32768) and Bit16
  /// (65536) fit here, unlike in the Int16 ObjectFlags; Bit16 has the same value as MaskFlags.Bit16
  /// and MemoryFlags.Local.
  /// </summary>
  public class OptionFlags
  { 

    public const System.Int64 None = (System.Int64)0;

    public const System.Int64 Bit0 = (System.Int64)1;

    public const System.Int64 Bit1 = (System.Int64)2;

    public const System.Int64 Bit2 = (System.Int64)4;

    public const System.Int64 Bit3 = (System.Int64)8;

    public const System.Int64 Bit4 = (System.Int64)16;

    public const System.Int64 Bit5 = (System.Int64)32;

    public const System.Int64 Bit6 = (System.Int64)64;

    public const System.Int64 Bit7 = (System.Int64)128;

    public const System.Int64 Bit8 = (System.Int64)256;

    public const System.Int64 Bit9 = (System.Int64)512;

    public const System.Int64 Bit10 = (System.Int64)1024;

    public const System.Int64 Bit11 = (System.Int64)2048;

    public const System.Int64 Bit12 = (System.Int64)4096;

    public const System.Int64 Bit13 = (System.Int64)8192;

    public const System.Int64 Bit14 = (System.Int64)16384;

    public const System.Int64 Bit15 = (System.Int64)32768;

    public const System.Int64 Bit16 = (System.Int64)65536;

  }

  /// <summary>
  /// Levels rise from None (0) to Fatal (5), so value &gt;= Error selects Error, Critical and
  /// Fatal. Info to Error match LogSeverity's numbers.
  /// </summary>
  public class ErrorLevel
  { 

    public const System.Int16 None = (System.Int16)0;

    public const System.Int16 Info = (System.Int16)1;

    public const System.Int16 Warning = (System.Int16)2;

    public const System.Int16 Error = (System.Int16)3;

    public const System.Int16 Critical = (System.Int16)4;

    public const System.Int16 Fatal = (System.Int16)5;

  }

  /// <summary>
  /// None is 0, so an unset field has no animation code.
  /// </summary>
  public class AnimationKind
  { 

    public const System.Int16 None = (System.Int16)0;

    public const System.Int16 Blink = (System.Int16)1;

    public const System.Int16 Move = (System.Int16)2;

  }

  /// <summary>
  /// Right and Bottom take separate bits, so Right | Bottom = 3 means both.
  /// </summary>
  public class EdgeFlags
  { 

    public const System.Int16 None = (System.Int16)0;

    public const System.Int16 Right = (System.Int16)1;

    public const System.Int16 Bottom = (System.Int16)2;

  }

  /// <summary>
  /// The codes rise in load order, so state == Loaded or state &gt;= Loading distinguishes the
  /// stages; NotLoaded is the unset default.
  /// </summary>
  public class LoadState
  { 

    public const System.Int16 NotLoaded = (System.Int16)0;

    public const System.Int16 Loading = (System.Int16)1;

    public const System.Int16 Loaded = (System.Int16)2;

  }

  /// <summary>
  /// Manual is 0, so an unset field reads as Manual.
  /// </summary>
  public class SaveMode
  { 

    public const System.Int16 Manual = (System.Int16)0;

    public const System.Int16 Auto = (System.Int16)1;

    public const System.Int16 OnExit = (System.Int16)2;

  }

  /// <summary>
  /// Single is 0, so an unset field reads as Single.
  /// </summary>
  public class ListMode
  { 

    public const System.Int16 Single = (System.Int16)0;

    public const System.Int16 Multi = (System.Int16)1;

    public const System.Int16 Extended = (System.Int16)2;

  }

  /// <summary>
  /// Int64 with Off 0 and On 1.
  /// </summary>
  public class EnableFlag
  { 

    public const System.Int64 Off = (System.Int64)0;

    public const System.Int64 On = (System.Int64)1;

  }

  /// <summary>
  /// Equal is 0 and therefore the unset default. Less is 1 here but 2 in CompareMode, and
  /// ComparisonKind uses 1 for Lower.
  /// </summary>
  public class ComparisonResult
  { 

    public const System.Int16 Equal = (System.Int16)0;

    public const System.Int16 Less = (System.Int16)1;

    public const System.Int16 Greater = (System.Int16)2;

  }

  /// <summary>
  /// Only Top (0) and Bottom (2) are named; 1 has no name in this class.
  /// </summary>
  public class VerticalEdge
  { 

    public const System.Int16 Top = (System.Int16)0;

    public const System.Int16 Bottom = (System.Int16)2;

  }

  /// <summary>
  /// Input is 0 here but 1 in ParameterType and ParameterKind, so values must not be passed between
  /// them unmapped.
  /// </summary>
  public class ConnectorKind
  { 

    public const System.Int16 Input = (System.Int16)0;

    public const System.Int16 Output = (System.Int16)1;

    public const System.Int16 InOut = (System.Int16)2;

    public const System.Int16 Label = (System.Int16)3;

  }

  /// <summary>
  /// Fixed 0 and Scaled 1, matching ImageMode and ResizeMode.
  /// </summary>
  public class FitMode
  { 

    public const System.Int16 Fixed = (System.Int16)0;

    public const System.Int16 Scaled = (System.Int16)1;

  }

  /// <summary>
  /// Horizontal 0 and Vertical 1, matching ElementOrientation.
  /// </summary>
  public class BarOrientation
  { 

    public const System.Int16 Horizontal = (System.Int16)0;

    public const System.Int16 Vertical = (System.Int16)1;

  }

  /// <summary>
  /// Reverse is 0 and Normal is 1, opposite to ScaleDirection. An unset field therefore reads as
  /// Reverse here but as Normal there.
  /// </summary>
  public class DisplayDirection
  { 

    public const System.Int16 Reverse = (System.Int16)0;

    public const System.Int16 Normal = (System.Int16)1;

  }

  /// <summary>
  /// Auto is 0, so an unset field reads as Auto.
  /// </summary>
  public class FocusMode
  { 

    public const System.Int16 Auto = (System.Int16)0;

    public const System.Int16 Manual = (System.Int16)1;

  }

  /// <summary>
  /// Stopped is 0 here but 3 in ProcessState; only Paused (2) has the same number in both.
  /// </summary>
  public class RecordState
  { 

    public const System.Int16 Stopped = (System.Int16)0;

    public const System.Int16 Recording = (System.Int16)1;

    public const System.Int16 Paused = (System.Int16)2;

  }

  /// <summary>
  /// Default (0) is separate from Read (1) and Write (2), and the values are exclusive codes rather
  /// than bits.
  /// </summary>
  public class RequestKind
  { 

    public const System.Int16 Default = (System.Int16)0;

    public const System.Int16 Read = (System.Int16)1;

    public const System.Int16 Write = (System.Int16)2;

  }

  /// <summary>
  /// Four exclusive channel codes, 0 to 3. Primary is the unset default.
  /// </summary>
  public class ChannelKind
  { 

    public const System.Int16 Primary = (System.Int16)0;

    public const System.Int16 Secondary = (System.Int16)1;

    public const System.Int16 Diagnostic = (System.Int16)2;

    public const System.Int16 Broadcast = (System.Int16)3;

  }

  /// <summary>
  /// None is 0, so acknowledgement is Required only when 1 is stored.
  /// </summary>
  public class AckMode
  { 

    public const System.Int16 None = (System.Int16)0;

    public const System.Int16 Required = (System.Int16)1;

  }

  /// <summary>
  /// Top, Bottom, Left and Right are 0 to 3, the same numbers as ArrowKey's Up, Down, Left and
  /// Right.
  /// </summary>
  public class EdgePosition
  { 

    public const System.Int16 Top = (System.Int16)0;

    public const System.Int16 Bottom = (System.Int16)1;

    public const System.Int16 Left = (System.Int16)2;

    public const System.Int16 Right = (System.Int16)3;

  }

  /// <summary>
  /// The only names are 6 and 7. An unset field holds 0, which matches neither, so it must be
  /// assigned before any comparison.
  /// </summary>
  public class BitOffsetKind
  { 

    public const System.Int16 Low = (System.Int16)6;

    public const System.Int16 High = (System.Int16)7;

  }

  /// <summary>
  /// None is 0 and Default is 1, so an unset field reads as None, not as Default.
  /// </summary>
  public class FilterKind
  { 

    public const System.Int16 None = (System.Int16)0;

    public const System.Int16 Default = (System.Int16)1;

    public const System.Int16 Custom = (System.Int16)2;

  }

  /// <summary>
  /// Async is 0, so an unset field reads as Async; only an explicit 1 selects Sync.
  /// </summary>
  public class SyncMode
  { 

    public const System.Int16 Async = (System.Int16)0;

    public const System.Int16 Sync = (System.Int16)1;

  }

}
