using System;
using System.Text;
using System.Globalization;
using PELTELOR.ElreVia;

#if INTEGRATED_VISU
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined
#else
namespace PELTELOR.ElreVia.IECCodeConverter.__Generated.__Predefined
#endif
{
/// <summary>
/// Static conversions between controller data types. Each type is held in a .NET type that is at
/// least as wide: BYTE and USINT as short, WORD and UINT as int, DWORD, UDINT, LWORD, ULINT and
/// every date and time type as long. Where a method masks, the result is cut to the target width,
/// so an out-of-range value wraps the way it does on the controller instead of throwing.
/// </summary>
public sealed class __ConversionFunctions
{
	/// <summary>The IEC literals FALSE and TRUE, as the generated code names them.</summary>
	public const bool FALSE = false;
	public const bool TRUE = true;
  
	//-------------------------------------------------------------------------
	// Conversion Functions
	public static bool BYTE_TO_BOOL(short value) { return (value != 0);}
	/// <summary>
	/// A zero value gives false and every other value gives true. The same holds for all integer
	/// and time sources in this group.
	/// </summary>
	public static bool DINT_TO_BOOL(int value) { return (value != 0);}
	public static bool DWORD_TO_BOOL(long value) { return (value != 0);}
	public static bool INT_TO_BOOL(short value) { return (value != 0);}
	public static bool LINT_TO_BOOL(long value) { return (value != 0);}
	/// <summary>
	/// NaN compares unequal to 0, so it gives true. Both 0.0 and -0.0 give false.
	/// </summary>
	public static bool LREAL_TO_BOOL(double value) { return !(0==value);}
	public static bool LWORD_TO_BOOL(long value) { return (value != 0);}
	public static bool REAL_TO_BOOL(float value) { return !(0==value);}
	public static bool SINT_TO_BOOL(sbyte value) { return (value != 0);}
	public static bool UDINT_TO_BOOL(long value) { return (value != 0);}
	public static bool UINT_TO_BOOL(int value) { return (value != 0);}
	public static bool ULINT_TO_BOOL(long value) { return (value != 0);}
	public static bool USINT_TO_BOOL(short value) { return (value != 0);}
	public static bool WORD_TO_BOOL(int value) { return (value != 0);}
	public static bool DATE_TO_BOOL(long value) { return (value != 0);}
	public static bool TIME_TO_BOOL(long value) { return (value != 0);}
	public static bool LTIME_TO_BOOL(long value) { return (value != 0);}
	public static bool DATEANDTIME_TO_BOOL(long value) { return (value != 0);}
	public static bool TIMEOFDAY_TO_BOOL(long value) { return (value != 0);}


	/// <summary>
	/// true maps to 1 and false to 0 for every target type in this group.
	/// </summary>
	public static short BOOL_TO_BYTE(bool value) { return (short)(value?1:0);}
	public static int BOOL_TO_DINT(bool value) { return (value?1:0);}
	public static long BOOL_TO_DWORD(bool value) { return (value?1:0);}
	public static short BOOL_TO_INT(bool value) { return (short)(value?1:0);}
	public static long BOOL_TO_LINT(bool value) { return (value?1:0);}
	public static double BOOL_TO_LREAL(bool value) { return (value?1:0);}
	public static long BOOL_TO_LWORD(bool value) { return (value?1:0);}
	public static float BOOL_TO_REAL(bool value) { return (value?1:0);}
	public static sbyte BOOL_TO_SINT(bool value) { return (sbyte)(value?1:0);}
	public static long BOOL_TO_UDINT(bool value) { return (value?1:0);}
	public static int BOOL_TO_UINT(bool value) { return (value?1:0);}
	public static long BOOL_TO_ULINT(bool value) { return (value?1:0);}
	public static short BOOL_TO_USINT(bool value) { return (short)(value?1:0);}
	public static int BOOL_TO_WORD(bool value) { return (value?1:0);}
	public static long BOOL_TO_DATE(bool value) { return (value?1:0);}
	public static long BOOL_TO_TIME(bool value) { return (value?1:0);}
	public static long BOOL_TO_LTIME(bool value) { return (value?1:0);}
	public static long BOOL_TO_DATEANDTIME(bool value) { return (value?1:0);}
	public static long BOOL_TO_TIMEOFDAY(bool value) { return (value?1:0);}



	/// <summary>
	/// Convert.ToString uses the current culture. Integers carry only a leading '-' sign, and no
	/// hex or type prefix is added.
	/// </summary>
	public static __IecString BYTE_TO_STRING(short value) { return new __IecString(System.Convert.ToString(value));}
	public static __IecString DINT_TO_STRING(int value) { return new __IecString(System.Convert.ToString(value));}
	public static __IecString DWORD_TO_STRING(long value) { return new __IecString(System.Convert.ToString(value));}
	public static __IecString INT_TO_STRING(short value) { return new __IecString(System.Convert.ToString(value));}
	public static __IecString LINT_TO_STRING(long value) { return new __IecString(System.Convert.ToString(value));}
	/// <summary>
	/// The current culture decides the decimal separator, so the output can read "1,5" on some
	/// machines. STRING_TO_LREAL would then fail on that text and give 0.
	/// </summary>
	public static __IecString LREAL_TO_STRING(double value) { return new __IecString(System.Convert.ToString(value));}
	public static __IecString LWORD_TO_STRING(long value) { return new __IecString(System.Convert.ToString(value));}
	public static __IecString REAL_TO_STRING(float value) { return new __IecString(System.Convert.ToString(value));}
	public static __IecString SINT_TO_STRING(sbyte value) { return new __IecString(System.Convert.ToString(value));}
	public static __IecString UDINT_TO_STRING(long value) { return new __IecString(System.Convert.ToString(value));}
	public static __IecString UINT_TO_STRING(int value) { return new __IecString(System.Convert.ToString(value));}
	public static __IecString ULINT_TO_STRING(long value) { return new __IecString(System.Convert.ToString(value));}
	public static __IecString USINT_TO_STRING(short value) { return new __IecString(System.Convert.ToString(value));}
	public static __IecString WORD_TO_STRING(int value) { return new __IecString(System.Convert.ToString(value));}
	/// <summary>
	/// The long is only cast to short here, with no 0xFF mask, so "300" gives 300 rather than 44.
	/// The same holds for STRING_TO_USINT.
	/// </summary>
	public static short STRING_TO_BYTE(__IecString value) { return (short)STRING_TO__long(value);}
	public static int STRING_TO_DINT(__IecString value) { return (int)STRING_TO__long(value);}
	public static long STRING_TO_DWORD(__IecString value) { return STRING_TO__long(value);}
	public static short STRING_TO_INT(__IecString value) { return (short)STRING_TO__long(value);}
	public static long STRING_TO_LINT(__IecString value) { return STRING_TO__long(value);}
	public static long STRING_TO_LWORD(__IecString value) { return STRING_TO__long(value);}
	public static sbyte STRING_TO_SINT(__IecString value) { return (sbyte)STRING_TO__long(value);}
	public static long STRING_TO_UDINT(__IecString value) { return STRING_TO__long(value);}
	/// <summary>
	/// The cast keeps 32 bits and is not masked to 0xFFFF, so "70000" stays 70000. STRING_TO_WORD
	/// behaves the same way.
	/// </summary>
	public static int STRING_TO_UINT(__IecString value) { return (int)STRING_TO__long(value);}
	public static long STRING_TO_ULINT(__IecString value) { return STRING_TO__long(value);}
	public static short STRING_TO_USINT(__IecString value) { return (short)STRING_TO__long(value);}
	public static int STRING_TO_WORD(__IecString value) { return (int)STRING_TO__long(value);}


	/// <summary>
	/// Rounds half away from zero, then keeps the low 8 bits, so the result is always 0..255. For
	/// example, 2.5f gives 3, and -2.5f gives -3, which is 253 after the mask.
	/// </summary>
	public static short REAL_TO_BYTE(float value) { return (short)((short)Math.Round(value,MidpointRounding.AwayFromZero) & 0xFF);}
	/// <summary>
	/// Rounds half away from zero, not to even, so 0.5 gives 1 and -1.5 gives -2. The cast that
	/// follows has no mask.
	/// </summary>
	public static int REAL_TO_DINT(float value) { return (int)Math.Round(value,MidpointRounding.AwayFromZero);}
	/// <summary>
	/// Rounds, then keeps the low 32 bits as an unsigned value. For example, -1.0f gives
	/// 4294967295.
	/// </summary>
	public static long REAL_TO_DWORD(float value) { return (long)Math.Round(value,MidpointRounding.AwayFromZero) & 0xFFFFFFFF; }
	public static short REAL_TO_INT(float value) { return (short)Math.Round(value,MidpointRounding.AwayFromZero);}
	public static long REAL_TO_LINT(float value) { return (long)Math.Round(value,MidpointRounding.AwayFromZero);}
	public static long REAL_TO_LWORD(float value) { return (long)Math.Round(value,MidpointRounding.AwayFromZero);}
	public static sbyte REAL_TO_SINT(float value) { return (sbyte)Math.Round(value,MidpointRounding.AwayFromZero);}
	public static long REAL_TO_UDINT(float value) { return (long)Math.Round(value,MidpointRounding.AwayFromZero) & 0xFFFFFFFF;}
	/// <summary>
	/// Rounds, then keeps the low 16 bits, so -1.0f gives 65535 and 65536.4f gives 0.
	/// </summary>
	public static int REAL_TO_UINT(float value) { return (int)Math.Round(value,MidpointRounding.AwayFromZero) & 0xFFFF;}
	public static long REAL_TO_ULINT(float value) { return (long)Math.Round(value,MidpointRounding.AwayFromZero);}
	public static short REAL_TO_USINT(float value) { return (short)((short)Math.Round(value,MidpointRounding.AwayFromZero) & 0xFF);}
	public static int REAL_TO_WORD(float value) { return (int)Math.Round(value,MidpointRounding.AwayFromZero) & 0xFFFF;}
	public static long REAL_TO_LTIME(float value) { return (long)Math.Round(value,MidpointRounding.AwayFromZero);}

	/// <summary>
	/// Uses the same rounding and 0..255 wrap as REAL_TO_BYTE, applied to double.
	/// </summary>
	public static short LREAL_TO_BYTE(double value) { return (short)((short)Math.Round(value,MidpointRounding.AwayFromZero) & 0xFF);}
	public static int LREAL_TO_DINT(double value) { return (int)Math.Round(value,MidpointRounding.AwayFromZero);}
	/// <summary>
	/// Same as REAL_TO_DWORD: -1.0 gives 4294967295.
	/// </summary>
	public static long LREAL_TO_DWORD(double value) { return (long)Math.Round(value,MidpointRounding.AwayFromZero) & 0xFFFFFFFF; }
	public static short LREAL_TO_INT(double value) { return (short)Math.Round(value,MidpointRounding.AwayFromZero);}
	public static long LREAL_TO_LINT(double value) { return (long)Math.Round(value,MidpointRounding.AwayFromZero);}
	public static long LREAL_TO_LWORD(double value) { return (long)Math.Round(value,MidpointRounding.AwayFromZero);}
	public static sbyte LREAL_TO_SINT(double value) { return (sbyte)Math.Round(value,MidpointRounding.AwayFromZero);}
	public static long LREAL_TO_UDINT(double value) { return (long)Math.Round(value,MidpointRounding.AwayFromZero) & 0xFFFFFFFF;}
	public static int LREAL_TO_UINT(double value) { return (int)Math.Round(value,MidpointRounding.AwayFromZero) & 0xFFFF;}
	public static long LREAL_TO_ULINT(double value) { return (long)Math.Round(value,MidpointRounding.AwayFromZero);}
	public static short LREAL_TO_USINT(double value) { return (short)((short)Math.Round(value,MidpointRounding.AwayFromZero) & 0xFF);}
	public static int LREAL_TO_WORD(double value) { return (int)Math.Round(value,MidpointRounding.AwayFromZero) & 0xFFFF;}
	public static long LREAL_TO_LTIME(double value) { return (long)Math.Round(value,MidpointRounding.AwayFromZero);}


	/// <summary>
	/// A plain cast keeps the low 16 bits with no 0xFF mask. The DATE, TIME, DATEANDTIME and
	/// TIMEOFDAY conversions to integers below all cast the same way without masking.
	/// </summary>
	public static short DATE_TO_BYTE(long value) { return (short)value;}
	public static int DATE_TO_DINT(long value) { return (int)value;}
	public static long DATE_TO_DWORD(long value) { return (long)value;}
	public static short DATE_TO_INT(long value) { return (short)value;}
	public static long DATE_TO_LINT(long value) { return (long)value;}
	public static long DATE_TO_LWORD(long value) { return (long)value;}
	public static sbyte DATE_TO_SINT(long value) { return (sbyte)value;}
	public static long DATE_TO_UDINT(long value) { return (long)value;}
	public static int DATE_TO_UINT(long value) { return (int)value;}
	public static long DATE_TO_ULINT(long value) { return (long)value;}
	public static short DATE_TO_USINT(long value) { return (short)value;}
	public static int DATE_TO_WORD(long value) { return (int)value;}
	public static long BYTE_TO_DATE(short value) { return (long)value;}
	public static long DINT_TO_DATE(int value) { return (long)value;}
	public static long DWORD_TO_DATE(long value) { return (long)value;}
	public static long INT_TO_DATE(short value) { return (long)value;}
	public static long LINT_TO_DATE(long value) { return (long)value;}
	public static long LWORD_TO_DATE(long value) { return (long)value;}
	public static long SINT_TO_DATE(sbyte value) { return (long)value;}
	public static long UDINT_TO_DATE(long value) { return (long)value;}
	public static long UINT_TO_DATE(int value) { return (long)value;}
	public static long ULINT_TO_DATE(long value) { return (long)value;}
	public static long USINT_TO_DATE(short value) { return (long)value;}
	public static long WORD_TO_DATE(int value) { return (long)value;}
	public static short TIME_TO_BYTE(long value) { return (short)value;}
	public static int TIME_TO_DINT(long value) { return (int)value;}
	public static long TIME_TO_DWORD(long value) { return (long)value;}
	public static short TIME_TO_INT(long value) { return (short)value;}
	public static long TIME_TO_LINT(long value) { return (long)value;}
	public static long TIME_TO_LWORD(long value) { return (long)value;}
	public static sbyte TIME_TO_SINT(long value) { return (sbyte)value;}
	public static long TIME_TO_UDINT(long value) { return (long)value;}
	public static int TIME_TO_UINT(long value) { return (int)value;}
	public static long TIME_TO_ULINT(long value) { return (long)value;}
	public static short TIME_TO_USINT(long value) { return (short)value;}
	public static int TIME_TO_WORD(long value) { return (int)value;}
	public static long BYTE_TO_TIME(short value) { return (long)value;}
	public static long DINT_TO_TIME(int value) { return (long)value;}
	public static long DWORD_TO_TIME(long value) { return (long)value;}
	public static long INT_TO_TIME(short value) { return (long)value;}
	public static long LINT_TO_TIME(long value) { return (long)value;}
	public static long LWORD_TO_TIME(long value) { return (long)value;}
	public static long SINT_TO_TIME(sbyte value) { return (long)value;}
	public static long UDINT_TO_TIME(long value) { return (long)value;}
	public static long UINT_TO_TIME(int value) { return (long)value;}
	public static long ULINT_TO_TIME(long value) { return (long)value;}
	public static long USINT_TO_TIME(short value) { return (long)value;}
	public static long WORD_TO_TIME(int value) { return (long)value;}
	/// <summary>
	/// Unlike the TIME casts above, LTIME is masked to the target width. For example, 256 gives 0.
	/// </summary>
	public static short LTIME_TO_BYTE(long value) { return (short)((short)value & 0xFF);}
	public static int LTIME_TO_DINT(long value) { return (int)value;}
	public static long LTIME_TO_DWORD(long value) { return (long)value & 0xFFFFFFFF; }
	public static short LTIME_TO_INT(long value) { return (short)value;}
	public static long LTIME_TO_LINT(long value) { return (long)value;}
	public static long LTIME_TO_LWORD(long value) { return (long)value;}
	public static sbyte LTIME_TO_SINT(long value) { return (sbyte)value;}
	public static long LTIME_TO_UDINT(long value) { return (long)value & 0xFFFFFFFF;}
	/// <summary>
	/// Keeps the low 16 bits, so -1 gives 65535.
	/// </summary>
	public static int LTIME_TO_UINT(long value) { return (int)value & 0xFFFF;}
	public static long LTIME_TO_ULINT(long value) { return (long)value;}
	public static short LTIME_TO_USINT(long value) { return (short)((short)value & 0xFF);}
	public static int LTIME_TO_WORD(long value) { return (int)value & 0xFFFF;}
	public static long LDATE_TO_DWORD(long value) { return (long)value & 0xFFFFFFFF; }
	public static long LDATE_TO_LINT(long value) { return (long)value;}
	public static long LDATE_TO_LWORD(long value) { return (long)value;}
	public static long LDATEANDTIME_TO_DWORD(long value) { return (long)value & 0xFFFFFFFF; }
	public static long LDATEANDTIME_TO_LINT(long value) { return (long)value;}
	public static long LDATEANDTIME_TO_LWORD(long value) { return (long)value;}
	public static long LTIMEOFDAY_TO_DWORD(long value) { return (long)value & 0xFFFFFFFF; }
	public static long LTIMEOFDAY_TO_LINT(long value) { return (long)value;}
	public static long LTIMEOFDAY_TO_LWORD(long value) { return (long)value;}
	public static long BYTE_TO_LTIME(short value) { return (long)value;}
	public static long DINT_TO_LTIME(int value) { return (long)value;}
	public static long DWORD_TO_LTIME(long value) { return (long)value;}
	public static long INT_TO_LTIME(short value) { return (long)value;}
	public static long LINT_TO_LTIME(long value) { return (long)value;}
	public static long LWORD_TO_LTIME(long value) { return (long)value;}
	public static long LWORD_TO_LDATE(long value) { return (long)value;}
	public static long LINT_TO_LDATE(long value) { return (long)value;}
	public static long LINT_TO_LDATEANDTIME(long value) { return (long)value;}
	public static long LINT_TO_LTIMEOFDAY(long value) { return (long)value;}
	public static long SINT_TO_LTIME(sbyte value) { return (long)value;}
	public static long UDINT_TO_LTIME(long value) { return (long)value;}
	public static long UINT_TO_LTIME(int value) { return (long)value;}
	public static long ULINT_TO_LTIME(long value) { return (long)value;}
	public static long USINT_TO_LTIME(short value) { return (long)value;}
	public static long WORD_TO_LTIME(int value) { return (long)value;}
	public static short DATEANDTIME_TO_BYTE(long value) { return (short)value;}
	public static int DATEANDTIME_TO_DINT(long value) { return (int)value;}
	public static long DATEANDTIME_TO_DWORD(long value) { return (long)value;}
	public static short DATEANDTIME_TO_INT(long value) { return (short)value;}
	public static long DATEANDTIME_TO_LINT(long value) { return (long)value;}
	public static long DATEANDTIME_TO_LWORD(long value) { return (long)value;}
	public static sbyte DATEANDTIME_TO_SINT(long value) { return (sbyte)value;}
	public static long DATEANDTIME_TO_UDINT(long value) { return (long)value;}
	public static int DATEANDTIME_TO_UINT(long value) { return (int)value;}
	public static long DATEANDTIME_TO_ULINT(long value) { return (long)value;}
	public static short DATEANDTIME_TO_USINT(long value) { return (short)value;}
	public static int DATEANDTIME_TO_WORD(long value) { return (int)value;}
	public static long BYTE_TO_DATEANDTIME(short value) { return (long)value;}
	public static long DINT_TO_DATEANDTIME(int value) { return (long)value;}
	public static long DWORD_TO_DATEANDTIME(long value) { return (long)value;}
	public static long INT_TO_DATEANDTIME(short value) { return (long)value;}
	public static long LINT_TO_DATEANDTIME(long value) { return (long)value;}
	public static long LWORD_TO_DATEANDTIME(long value) { return (long)value;}
	public static long SINT_TO_DATEANDTIME(sbyte value) { return (long)value;}
	public static long UDINT_TO_DATEANDTIME(long value) { return (long)value;}
	public static long UINT_TO_DATEANDTIME(int value) { return (long)value;}
	public static long ULINT_TO_DATEANDTIME(long value) { return (long)value;}
	public static long USINT_TO_DATEANDTIME(short value) { return (long)value;}
	public static long WORD_TO_DATEANDTIME(int value) { return (long)value;}
	public static short TIMEOFDAY_TO_BYTE(long value) { return (short)value;}
	public static int TIMEOFDAY_TO_DINT(long value) { return (int)value;}
	public static long TIMEOFDAY_TO_DWORD(long value) { return (long)value;}
	public static short TIMEOFDAY_TO_INT(long value) { return (short)value;}
	public static long TIMEOFDAY_TO_LINT(long value) { return (long)value;}
	public static long TIMEOFDAY_TO_LWORD(long value) { return (long)value;}
	public static sbyte TIMEOFDAY_TO_SINT(long value) { return (sbyte)value;}
	public static long TIMEOFDAY_TO_UDINT(long value) { return (long)value;}
	public static int TIMEOFDAY_TO_UINT(long value) { return (int)value;}
	public static long TIMEOFDAY_TO_ULINT(long value) { return (long)value;}
	public static short TIMEOFDAY_TO_USINT(long value) { return (short)value;}
	public static int TIMEOFDAY_TO_WORD(long value) { return (int)value;}
	public static long BYTE_TO_TIMEOFDAY(short value) { return (long)value;}
	public static long DINT_TO_TIMEOFDAY(int value) { return (long)value;}
	public static long DWORD_TO_TIMEOFDAY(long value) { return (long)value;}
	public static long INT_TO_TIMEOFDAY(short value) { return (long)value;}
	public static long LINT_TO_TIMEOFDAY(long value) { return (long)value;}
	public static long LWORD_TO_TIMEOFDAY(long value) { return (long)value;}
	public static long SINT_TO_TIMEOFDAY(sbyte value) { return (long)value;}
	public static long UDINT_TO_TIMEOFDAY(long value) { return (long)value;}
	public static long UINT_TO_TIMEOFDAY(int value) { return (long)value;}
	public static long ULINT_TO_TIMEOFDAY(long value) { return (long)value;}
	public static long USINT_TO_TIMEOFDAY(short value) { return (long)value;}
	public static long WORD_TO_TIMEOFDAY(int value) { return (long)value;}
	/// <summary>
	/// The mask keeps a value in 0..255 even if it arrived out of range. For example, -1 gives 255.
	/// </summary>
	public static short BYTE_TO_BYTE(short value) { return (short)(value & 0xFF);}
	public static int BYTE_TO_DINT(short value) { return (int)value;}
	/// <summary>
	/// A negative short is sign-extended first, then cut to 32 bits. For example, -1 gives
	/// 4294967295.
	/// </summary>
	public static long BYTE_TO_DWORD(short value) { return (long)value & 0xFFFFFFFF; }
	public static short BYTE_TO_INT(short value) { return (short)value;}
	public static long BYTE_TO_LINT(short value) { return (long)value;}
	public static long BYTE_TO_LWORD(short value) { return (long)value;}
	/// <summary>
	/// The sbyte cast keeps the low 8 bits and reads them as signed, so 200 gives -56.
	/// </summary>
	public static sbyte BYTE_TO_SINT(short value) { return (sbyte)value;}
	public static long BYTE_TO_UDINT(short value) { return (long)value & 0xFFFFFFFF;}
	public static int BYTE_TO_UINT(short value) { return (int)value & 0xFFFF;}
	public static long BYTE_TO_ULINT(short value) { return (long)value;}
	public static short BYTE_TO_USINT(short value) { return (short)(value & 0xFF);}
	public static int BYTE_TO_WORD(short value) { return (int)value & 0xFFFF;}
	/// <summary>
	/// Casting to short first and then masking keeps only the low 8 bits. For example, 300 gives
	/// 44, and -1 gives 255.
	/// </summary>
	public static short DINT_TO_BYTE(int value) { return (short)((short)value & 0xFF);}
	public static int DINT_TO_DINT(int value) { return (int)value;}
	/// <summary>
	/// Reinterprets a negative DINT as unsigned 32 bits. For example, -1 gives 4294967295.
	/// </summary>
	public static long DINT_TO_DWORD(int value) { return (long)value & 0xFFFFFFFF; }
	/// <summary>
	/// Truncates to 16 signed bits, so 40000 gives -25536.
	/// </summary>
	public static short DINT_TO_INT(int value) { return (short)value;}
	public static long DINT_TO_LINT(int value) { return (long)value;}
	public static long DINT_TO_LWORD(int value) { return (long)value;}
	public static sbyte DINT_TO_SINT(int value) { return (sbyte)value;}
	public static long DINT_TO_UDINT(int value) { return (long)value & 0xFFFFFFFF;}
	/// <summary>
	/// Keeps the low 16 bits, so -1 gives 65535 and 70000 gives 4464.
	/// </summary>
	public static int DINT_TO_UINT(int value) { return (int)value & 0xFFFF;}
	/// <summary>
	/// This is only a widening. A negative DINT stays negative, since no unsigned mask is applied.
	/// </summary>
	public static long DINT_TO_ULINT(int value) { return (long)value;}
	public static short DINT_TO_USINT(int value) { return (short)((short)value & 0xFF);}
	public static int DINT_TO_WORD(int value) { return (int)value & 0xFFFF;}
	public static short DWORD_TO_BYTE(long value) { return (short)((short)value & 0xFF);}
	public static int DWORD_TO_DINT(long value) { return (int)value;}
	/// <summary>
	/// Masking re-establishes the 0..4294967295 range even for identity.
	/// </summary>
	public static long DWORD_TO_DWORD(long value) { return (long)value & 0xFFFFFFFF; }
	public static short DWORD_TO_INT(long value) { return (short)value;}
	public static long DWORD_TO_LINT(long value) { return (long)value;}
	public static long DWORD_TO_LWORD(long value) { return (long)value;}
	public static sbyte DWORD_TO_SINT(long value) { return (sbyte)value;}
	public static long DWORD_TO_UDINT(long value) { return (long)value & 0xFFFFFFFF;}
	public static int DWORD_TO_UINT(long value) { return (int)value & 0xFFFF;}
	public static long DWORD_TO_ULINT(long value) { return (long)value;}
	public static short DWORD_TO_USINT(long value) { return (short)((short)value & 0xFF);}
	public static int DWORD_TO_WORD(long value) { return (int)value & 0xFFFF;}
	public static short INT_TO_BYTE(short value) { return (short)(value & 0xFF);}
	public static int INT_TO_DINT(short value) { return (int)value;}
	public static long INT_TO_DWORD(short value) { return (long)value & 0xFFFFFFFF; }
	public static short INT_TO_INT(short value) { return (short)value;}
	public static long INT_TO_LINT(short value) { return (long)value;}
	public static long INT_TO_LWORD(short value) { return (long)value;}
	public static sbyte INT_TO_SINT(short value) { return (sbyte)value;}
	public static long INT_TO_UDINT(short value) { return (long)value & 0xFFFFFFFF;}
	public static int INT_TO_UINT(short value) { return (int)value & 0xFFFF;}
	public static long INT_TO_ULINT(short value) { return (long)value;}
	public static short INT_TO_USINT(short value) { return (short)(value & 0xFF);}
	public static int INT_TO_WORD(short value) { return (int)value & 0xFFFF;}
	/// <summary>
	/// The low 8 bits survive, so 0x1234 gives 0x34.
	/// </summary>
	public static short LINT_TO_BYTE(long value) { return (short)((short)value & 0xFF);}
	public static int LINT_TO_DINT(long value) { return (int)value;}
	public static long LINT_TO_DWORD(long value) { return (long)value & 0xFFFFFFFF; }
	public static short LINT_TO_INT(long value) { return (short)value;}
	public static long LINT_TO_LINT(long value) { return (long)value;}
	public static long LINT_TO_LWORD(long value) { return (long)value;}
	public static sbyte LINT_TO_SINT(long value) { return (sbyte)value;}
	public static long LINT_TO_UDINT(long value) { return (long)value & 0xFFFFFFFF;}
	public static int LINT_TO_UINT(long value) { return (int)value & 0xFFFF;}
	public static long LINT_TO_ULINT(long value) { return (long)value;}
	public static short LINT_TO_USINT(long value) { return (short)((short)value & 0xFF);}
	public static int LINT_TO_WORD(long value) { return (int)value & 0xFFFF;}
	public static short LWORD_TO_BYTE(long value) { return (short)((short)value & 0xFF);}
	public static int LWORD_TO_DINT(long value) { return (int)value;}
	public static long LWORD_TO_DWORD(long value) { return (long)value & 0xFFFFFFFF; }
	public static short LWORD_TO_INT(long value) { return (short)value;}
	public static long LWORD_TO_LINT(long value) { return (long)value;}
	public static long LWORD_TO_LWORD(long value) { return (long)value;}
	public static sbyte LWORD_TO_SINT(long value) { return (sbyte)value;}
	public static long LWORD_TO_UDINT(long value) { return (long)value & 0xFFFFFFFF;}
	public static int LWORD_TO_UINT(long value) { return (int)value & 0xFFFF;}
	public static long LWORD_TO_ULINT(long value) { return (long)value;}
	public static short LWORD_TO_USINT(long value) { return (short)((short)value & 0xFF);}
	public static int LWORD_TO_WORD(long value) { return (int)value & 0xFFFF;}
	/// <summary>
	/// The sbyte is sign-extended before the mask, so -1 gives 255 and -128 gives 128.
	/// </summary>
	public static short SINT_TO_BYTE(sbyte value) { return (short)(value & 0xFF);}
	public static int SINT_TO_DINT(sbyte value) { return (int)value;}
	/// <summary>
	/// The sign extension and mask turn -1 into 4294967295.
	/// </summary>
	public static long SINT_TO_DWORD(sbyte value) { return (long)value & 0xFFFFFFFF; }
	public static short SINT_TO_INT(sbyte value) { return (short)value;}
	public static long SINT_TO_LINT(sbyte value) { return (long)value;}
	public static long SINT_TO_LWORD(sbyte value) { return (long)value;}
	public static sbyte SINT_TO_SINT(sbyte value) { return (sbyte)value;}
	public static long SINT_TO_UDINT(sbyte value) { return (long)value & 0xFFFFFFFF;}
	/// <summary>
	/// The sign extension and mask turn -1 into 65535.
	/// </summary>
	public static int SINT_TO_UINT(sbyte value) { return (int)value & 0xFFFF;}
	public static long SINT_TO_ULINT(sbyte value) { return (long)value;}
	public static short SINT_TO_USINT(sbyte value) { return (short)(value & 0xFF);}
	public static int SINT_TO_WORD(sbyte value) { return (int)value & 0xFFFF;}
	public static short UDINT_TO_BYTE(long value) { return (short)((short)value & 0xFF);}
	public static int UDINT_TO_DINT(long value) { return (int)value;}
	public static long UDINT_TO_DWORD(long value) { return (long)value & 0xFFFFFFFF; }
	public static short UDINT_TO_INT(long value) { return (short)value;}
	public static long UDINT_TO_LINT(long value) { return (long)value;}
	public static long UDINT_TO_LWORD(long value) { return (long)value;}
	public static sbyte UDINT_TO_SINT(long value) { return (sbyte)value;}
	public static long UDINT_TO_UDINT(long value) { return (long)value & 0xFFFFFFFF;}
	public static int UDINT_TO_UINT(long value) { return (int)value & 0xFFFF;}
	public static long UDINT_TO_ULINT(long value) { return (long)value;}
	public static short UDINT_TO_USINT(long value) { return (short)((short)value & 0xFF);}
	public static int UDINT_TO_WORD(long value) { return (int)value & 0xFFFF;}
	public static short UINT_TO_BYTE(int value) { return (short)((short)value & 0xFF);}
	public static int UINT_TO_DINT(int value) { return (int)value;}
	public static long UINT_TO_DWORD(int value) { return (long)value & 0xFFFFFFFF; }
	/// <summary>
	/// Values 32768..65535 wrap to negative. For example, 65535 gives -1.
	/// </summary>
	public static short UINT_TO_INT(int value) { return (short)value;}
	public static long UINT_TO_LINT(int value) { return (long)value;}
	public static long UINT_TO_LWORD(int value) { return (long)value;}
	public static sbyte UINT_TO_SINT(int value) { return (sbyte)value;}
	public static long UINT_TO_UDINT(int value) { return (long)value & 0xFFFFFFFF;}
	public static int UINT_TO_UINT(int value) { return (int)value & 0xFFFF;}
	public static long UINT_TO_ULINT(int value) { return (long)value;}
	public static short UINT_TO_USINT(int value) { return (short)((short)value & 0xFF);}
	public static int UINT_TO_WORD(int value) { return (int)value & 0xFFFF;}
	public static short ULINT_TO_BYTE(long value) { return (short)((short)value & 0xFF);}
	public static int ULINT_TO_DINT(long value) { return (int)value;}
	public static long ULINT_TO_DWORD(long value) { return (long)value & 0xFFFFFFFF; }
	public static short ULINT_TO_INT(long value) { return (short)value;}
	public static long ULINT_TO_LINT(long value) { return (long)value;}
	public static long ULINT_TO_LWORD(long value) { return (long)value;}
	public static sbyte ULINT_TO_SINT(long value) { return (sbyte)value;}
	public static long ULINT_TO_UDINT(long value) { return (long)value & 0xFFFFFFFF;}
	public static int ULINT_TO_UINT(long value) { return (int)value & 0xFFFF;}
	public static long ULINT_TO_ULINT(long value) { return (long)value;}
	public static short ULINT_TO_USINT(long value) { return (short)((short)value & 0xFF);}
	public static int ULINT_TO_WORD(long value) { return (int)value & 0xFFFF;}
	public static short USINT_TO_BYTE(short value) { return (short)(value & 0xFF);}
	public static int USINT_TO_DINT(short value) { return (int)value;}
	public static long USINT_TO_DWORD(short value) { return (long)value & 0xFFFFFFFF; }
	public static short USINT_TO_INT(short value) { return (short)value;}
	public static long USINT_TO_LINT(short value) { return (long)value;}
	public static long USINT_TO_LWORD(short value) { return (long)value;}
	public static sbyte USINT_TO_SINT(short value) { return (sbyte)value;}
	public static long USINT_TO_UDINT(short value) { return (long)value & 0xFFFFFFFF;}
	public static int USINT_TO_UINT(short value) { return (int)value & 0xFFFF;}
	public static long USINT_TO_ULINT(short value) { return (long)value;}
	public static short USINT_TO_USINT(short value) { return (short)(value & 0xFF);}
	public static int USINT_TO_WORD(short value) { return (int)value & 0xFFFF;}
	public static short WORD_TO_BYTE(int value) { return (short)((short)value & 0xFF);}
	public static int WORD_TO_DINT(int value) { return (int)value;}
	public static long WORD_TO_DWORD(int value) { return (long)value & 0xFFFFFFFF; }
	public static short WORD_TO_INT(int value) { return (short)value;}
	public static long WORD_TO_LINT(int value) { return (long)value;}
	public static long WORD_TO_LWORD(int value) { return (long)value;}
	public static sbyte WORD_TO_SINT(int value) { return (sbyte)value;}
	public static long WORD_TO_UDINT(int value) { return (long)value & 0xFFFFFFFF;}
	public static int WORD_TO_UINT(int value) { return (int)value & 0xFFFF;}
	public static long WORD_TO_ULINT(int value) { return (long)value;}
	public static short WORD_TO_USINT(int value) { return (short)((short)value & 0xFF);}
	/// <summary>
	/// Masking keeps the identity conversion inside 0..65535.
	/// </summary>
	public static int WORD_TO_WORD(int value) { return (int)value & 0xFFFF;}
  
  
  
  /// <summary>
  /// Shared parser for every STRING_TO_ integer method. A "16#" prefix selects hex, so "16#FF"
  /// gives 255 and "16#FFFFFFFFFFFFFFFF" gives -1 because the bits fill the whole long. Any other
  /// text goes through long.Parse with the current culture. Text that does not parse, overflows or
  /// is null yields 0 and no exception, so callers cannot tell "0" from bad input. Underscores and
  /// other radix prefixes such as "2#" are not accepted and also give 0.
  /// </summary>
  private static long STRING_TO__long(__IecString value)
  {
    string str = value.GetString();
    long res = 0;
    try
    {
      // StartsWith runs inside the try, so a null string from GetString ends in the catch and
      // gives 0. The GetString call itself sits outside the try.
      if(str.StartsWith("16#"))
        res = long.Parse(str.Substring(3), NumberStyles.HexNumber);
      else
        res = long.Parse(str);
    }
    catch {}
    return res;
  }
  
  /// <summary>
  /// A fresh NumberFormatInfo uses '.' as the decimal separator whatever the thread culture is, so
  /// "1.5" parses the same on every machine. Parse failure or null gives 0.
  /// </summary>
  public static float STRING_TO_REAL(__IecString value)
  {
    string str = value.GetString();
    float res = 0;
    try
    {
      res = float.Parse(str, new NumberFormatInfo());
    }
    catch {}
    return res;
  }
  
  /// <summary>
  /// Uses the same culture-independent format and the same fall-back to 0 as STRING_TO_REAL.
  /// </summary>
  public static double STRING_TO_LREAL(__IecString value)
  {
    string str = value.GetString();
    Double res = 0;
    try
    {
      res = Double.Parse(str, new NumberFormatInfo());
    }
    catch {}
    return res;
  }
  
  /// <summary>
  /// bool.ToString gives "True" or "False". Upper-casing turns these into the controller spelling
  /// "TRUE" or "FALSE".
  /// </summary>
  public static __IecString BOOL_TO_STRING(bool value)
  {
    return new __IecString(value.ToString().ToUpper());
  }

	/// <summary>
	/// Only the exact strings "TRUE" and "true" give true. "True", "1", " TRUE" and null all give
	/// false.
	/// </summary>
	public static bool STRING_TO_BOOL(String value)
	{
    return value != null && ("TRUE".Equals(value) || "true".Equals(value));
  }
  
  public static bool STRING_TO_BOOL(__IecString value)
  {
    return STRING_TO_BOOL(value.GetString());
  }
  
  public static __IecString DATE_TO_STRING(long value)
  {
    return new __IecString(__DateTimeConverter.convertDate("D#", value));
  }
  
  public static long STRING_TO_DATE(__IecString value)
  {
    return __DateTimeConverter.convertFromDate(value.GetString());
  }
  
  public static __IecString TIME_TO_STRING(long value)
  {
    return new __IecString(__DateTimeConverter.convertTime("T#", value));
  }
  
  public static __IecString LTIME_TO_STRING(long value)
  {
    return new __IecString(__DateTimeConverter.convertLTime("LTIME#", value));
  }
  
  public static long STRING_TO_TIME(__IecString value)
  {
    return __DateTimeConverter.convertFromTimeWithUnit(value.GetString());
  }
  
  public static __IecString DATEANDTIME_TO_STRING(long value)
  {
    return new __IecString(__DateTimeConverter.convertDateAndTime(value));
  }
  
  public static long STRING_TO_DATEANDTIME(__IecString value)
  {
    return __DateTimeConverter.convertFromDateAndTime(value.GetString());
  }
  
  public static __IecString TIMEOFDAY_TO_STRING(long value)
  {
    return new __IecString(__DateTimeConverter.convertTimeOfDay(value));
  }
  
  public static long STRING_TO_TIMEOFDAY(__IecString value)
  {
    return __DateTimeConverter.convertFromTime(value.GetString());
  }
  
  /// <summary>
  /// Returns a deep copy, so a later change to either string does not show in the other.
  /// </summary>
  public static __IecString STRING_TO_WSTRING(__IecString value)
  {
    return value.__getDeepCopy();
  }

  public static __IecString STRING_TO_WSTRING(String value)
  {
    return new __IecString(value);
  }
  
  /// <summary>
  /// Returns a deep copy for the same reason as STRING_TO_WSTRING.
  /// </summary>
  public static __IecString WSTRING_TO_STRING(__IecString value)
  {
    return value.__getDeepCopy();
  }

  public static __IecString WSTRING_TO_STRING(String value)
  {
    return new __IecString(value);
  }
  
 	/// <summary>
 	/// TIME and TIMEOFDAY are both milliseconds, so no scaling is needed.
 	/// </summary>
 	public static long TIME_TO_TIMEOFDAY(long value)
 	{
  	return value;
 	}
 	
 	public static long TIMEOFDAY_TO_TIME(long value)
 	{
  	return value;
 	}
 	
 	/// <summary>
 	/// Always returns 0, whatever the input.
 	/// </summary>
 	public static long TIMEOFDAY_TO_DATE(long value)
 	{
  	return 0L;
 	}
 	
 	/// <summary>
 	/// DATE and DATEANDTIME share the seconds unit, so the value passes through unchanged.
 	/// </summary>
 	public static long DATE_TO_DATEANDTIME(long value)
 	{
  	return value;
 	}
 	
 	/// <summary>
 	/// DATEANDTIME is counted in seconds here. Integer division drops the time of day, so 90061 (1
 	/// day, 1 h, 1 min, 1 s) becomes 86400. For a negative value the division truncates toward
 	/// zero.
 	/// </summary>
 	public static long DATEANDTIME_TO_DATE(long value)
 	{
  	long DIVISOR_DAY = 24*60*60;
  	return (value / DIVISOR_DAY) * DIVISOR_DAY;
 	}
 	
 	/// <summary>
 	/// Takes the seconds within the day and returns them as milliseconds, which is the TIMEOFDAY
 	/// unit. For example, 90061 % 86400 = 3661, and 3661 * 1000 = 3661000. A negative value gives a
 	/// negative remainder.
 	/// </summary>
 	public static long DATEANDTIME_TO_TIMEOFDAY(long value)
 	{
  	long DIVISOR_DAY = 24*60*60;
  	long MILLIS_PER_SEC = 1000;
  	return (value % DIVISOR_DAY) * MILLIS_PER_SEC;
 	}

 	/// <summary>
 	/// TIME shares the millisecond unit with TIMEOFDAY, so this reuses that path. The result never
 	/// exceeds one day.
 	/// </summary>
 	public static long DATEANDTIME_TO_TIME(long value)
 	{
  	return DATEANDTIME_TO_TIMEOFDAY(value);
 	}
 	
 	/// <summary>
 	/// TIME is in milliseconds and DATE is in seconds, so 5000 becomes 5. Nothing is rounded to
 	/// midnight here.
 	/// </summary>
 	public static long TIME_TO_DATE(long value)
 	{
  	return value/1000;
 	}

 	/// <summary>
 	/// Converts milliseconds to the seconds used by DATEANDTIME. Sub-second parts are lost, so 1999
 	/// becomes 1.
 	/// </summary>
 	public static long TIME_TO_DATEANDTIME(long value)
 	{
  	return value / 1000;
 	}
 	
 	/// <summary>
 	/// Converts milliseconds to the nanoseconds of LTIME, so 5 becomes 5000000. The multiplication
 	/// is unchecked, so values beyond about 9.2e12 ms wrap.
 	/// </summary>
 	public static long TIME_TO_LTIME(long value)
 	{
 	  	long MILLIS_TO_NANO = 1000000;
  		return value * MILLIS_TO_NANO;
 	}
 	
 	/// <summary>
 	/// This is a plain widening of the nanosecond count. It is exact only up to 2^53.
 	/// </summary>
 	public static double LTIME_TO_LREAL(long value)
 	{
  		return value;
 	}
 	
 	/// <summary>
 	/// Converts the millisecond TIMEOFDAY to DATEANDTIME seconds, which is a point on the first
 	/// day. For example, 3661000 becomes 3661.
 	/// </summary>
 	public static long TIMEOFDAY_TO_DATEANDTIME(long value)
 	{
  	return value / 1000;
 	}
}}
