/*
 * Keeps two five-entry tables of printf-style format buffers and uses them to write a typed alarm
 * value into a caller's character buffer. The constructor runs Reinitialize. Reinitialize first
 * calls __init to allocate new buffers and tables, then writes the spec texts into the buffers and
 * stores the buffers in IntFormats and AltFormats by the AlarmState codes. FormatAlarmValue picks
 * a table by the target's string type and an entry by the value's type code, then hands both to
 * Stringutils.Printf. ReleaseStrings clears the text of eight of the ten buffers.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.alarmmanager {
	using PELTELOR.ElreVia.ConvertedIECCode;
public partial class FormatSpecifiers {
  /// <summary>
  /// The ten buffers form a plain set, built with string type 16, and an Alt set, built with type
  /// 17 at twice the plain sizes (3 becomes 6, 5 becomes 10, and so on).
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
  /// <summary>
  /// Both tables are indexed by AlarmState.Code0 to Code4 cast to int, so those codes must lie
  /// within the bounds of the array that __CREATE_55 makes from the dimension list {5}.
  /// </summary>
  public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString[] IntFormats;
  public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString[] AltFormats;
  public FormatSpecifiers(IGlobalContext GlobalContext)
  {
  __GlobalContext _globalContext = (__GlobalContext)GlobalContext;
  Reinitialize( false, false, GlobalContext);
  }
  
  /// <summary>
  /// Allocates new buffers and new tables on every call and replaces whatever the fields held
  /// before; the buffers get their text only afterwards, in Reinitialize.
  /// </summary>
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
  IntFormats = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_55(
    new int[] {5},

  GlobalContext);
  AltFormats = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_55(
    new int[] {5},

  GlobalContext);
  }
  
  /// <summary>
  /// __init must run first, because the FromString calls and table stores below write into the
  /// objects it creates. The result is always false.
  /// </summary>
  public virtual bool Reinitialize( bool resetAll, bool keepBuffers, IGlobalContext GlobalContext)
  {
  __GlobalContext _globalContext = (__GlobalContext)GlobalContext;
  __init(GlobalContext);
  bool result = false;
  // The first argument of each __IecString matches the length of its text, for example 2 for "%d"
  // and 5 for "%5.2f".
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
  // The Alt buffers take their texts from the same local spec strings as the plain buffers.
  AltDecimalFormat.FromString(decimalSpec.GetString(), GlobalContext);
  AltShortDecimalFormat.FromString(shortDecimalSpec.GetString(), GlobalContext);
  AltFloatFormat.FromString(floatSpec.GetString(), GlobalContext);
  AltStringFormat.FromString(stringSpec.GetString(), GlobalContext);
  AltWideStringFormat.FromString(stringSpec.GetString(), GlobalContext);
  // FormatAlarmValue depends on this mapping. For example, Code2 must hold the float buffer,
  // because value types 14 and 15 are formatted with formats[Code2].
  IntFormats[(int)_globalContext.Alarmmanager.AlarmState.Code0] = DecimalFormat;
  IntFormats[(int)_globalContext.Alarmmanager.AlarmState.Code1] = ShortDecimalFormat;
  IntFormats[(int)_globalContext.Alarmmanager.AlarmState.Code2] = FloatFormat;
  IntFormats[(int)_globalContext.Alarmmanager.AlarmState.Code3] = StringFormat;
  IntFormats[(int)_globalContext.Alarmmanager.AlarmState.Code4] = WideStringFormat;
  AltFormats[(int)_globalContext.Alarmmanager.AlarmState.Code0] = AltDecimalFormat;
  AltFormats[(int)_globalContext.Alarmmanager.AlarmState.Code1] = AltShortDecimalFormat;
  AltFormats[(int)_globalContext.Alarmmanager.AlarmState.Code2] = AltFloatFormat;
  AltFormats[(int)_globalContext.Alarmmanager.AlarmState.Code3] = AltStringFormat;
  AltFormats[(int)_globalContext.Alarmmanager.AlarmState.Code4] = AltWideStringFormat;
  return  result;
  }  
  
  
  /// <summary>
  /// When keepBuffers is false, clears the text of the decimal, short decimal, float and string
  /// buffers of both sets and passes that false on to ClearText. When keepBuffers is true it does
  /// nothing. The result is always false.
  /// </summary>
  public virtual bool ReleaseStrings( bool keepBuffers, IGlobalContext GlobalContext)
  {
  bool result = false;
  if ( !keepBuffers )
  {
  DecimalFormat.ClearText( (bool) keepBuffers, GlobalContext);
  ShortDecimalFormat.ClearText( (bool) keepBuffers, GlobalContext);
  FloatFormat.ClearText( (bool) keepBuffers, GlobalContext);
  StringFormat.ClearText( (bool) keepBuffers, GlobalContext);
  AltDecimalFormat.ClearText( (bool) keepBuffers, GlobalContext);
  AltShortDecimalFormat.ClearText( (bool) keepBuffers, GlobalContext);
  AltFloatFormat.ClearText( (bool) keepBuffers, GlobalContext);
  AltStringFormat.ClearText( (bool) keepBuffers, GlobalContext);
  }
    return  result;
  }
  public virtual void OnCleanup( IGlobalContext GlobalContext)
  {
  }

  /// <summary>
  /// Returns null without touching target when value is AlarmState.Tag. A value whose GetType is 0
  /// is not formatted, and the method returns target's current AsWString. In the formatting paths
  /// target is cast to CharBufferString for Printf, so a target of another ICharBufferString class
  /// throws InvalidCastException there.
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
  if ( !(value == _globalContext.Alarmmanager.AlarmState.Tag) )
  {
  if ( value.GetType(GlobalContext) != (long) 0L )
  {
  // A target whose string type is 17 is formatted with the Alt set; a target of any other type
  // uses the plain set.
  if ( target.__getStringType( GlobalContext ) == (long) 17L )
  {
    formats = AltFormats;
  }
  else
  {
    formats = IntFormats;
  }
   // useString starts at 0 on each call; setting it to 1 makes the method print the "???"
   // placeholder instead of the value.
   useString = (short) ( 0 );
   valueType = value.GetType(GlobalContext);
  // Type codes map to table entries as follows: 1 to 4, 6 to 8 and 10 to 12 go to Code0; 5, 9 and
  // 13 to Code1; 14 and 15 to Code2; 16 to Code3; 17 to Code4.
  if ( ( ( ( ( ( ( ( ( ( ( valueType == (long) 1L ) || ( valueType == (long) 6L ) ) || ( valueType == (long) 7L ) ) || ( valueType == (long) 8L ) ) || ( valueType == (long) 2L ) ) || ( valueType == (long) 10L ) ) || ( valueType == (long) 3L ) ) || ( valueType == (long) 11L ) ) || ( valueType == (long) 4L ) ) || ( valueType == (long) 12L ) ) )
  {
    format = formats[(int)_globalContext.Alarmmanager.AlarmState.Code0];
  }
  else
  {
    if ( ( ( valueType == (long) 5L ) || ( valueType == (long) 9L ) ) || ( valueType == (long) 13L ) )
    {
      format = formats[(int)_globalContext.Alarmmanager.AlarmState.Code1];
    }
    else
    {
      // Example: a value of type 14 in a target of string type 17 resolves to AltFormats[Code2],
      // which Reinitialize set to AltFloatFormat holding "%5.2f".
      if ( ( valueType == (long) 14L ) || ( valueType == (long) 15L ) )
      {
        format = formats[(int)_globalContext.Alarmmanager.AlarmState.Code2];
      }
      else
      {
        if ( valueType == (long) 16L )
        {
          format = formats[(int)_globalContext.Alarmmanager.AlarmState.Code3];
        }
        else
        {
          if ( valueType == (long) 17L )
          {
            format = formats[(int)_globalContext.Alarmmanager.AlarmState.Code4];
          }
          else
          {
            // Types 18 to 21 and 37 never reach Printf with their own value; the placeholder is
            // printed in their place.
            if ( ( ( ( ( valueType == (long) 18L ) || ( valueType == (long) 37L ) ) || ( valueType == (long) 19L ) ) || ( valueType == (long) 21L ) ) || ( valueType == (long) 20L ) )
            {
              useString = (short) ( 1 );
            }
            else
            {
              // Type 29, and every code not matched above, writes "???" straight into target and
              // returns null rather than the buffer text.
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
  if ( (int) useString == (int) 0 )
  {
    _globalContext.Stringutils.Printf( (PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString) target, format, value.GetValue(GlobalContext), valueType, GlobalContext );
  }
  else
  {
    // fpg receives the placeholder's character array first. The placeholder is then printed with
    // the Code3 entry and type 16, the same entry and type that the chain uses for type code 16.
    _globalContext.Stringutils.fpg( placeholder.value, GlobalContext );
    format = formats[(int)_globalContext.Alarmmanager.AlarmState.Code3];
     _globalContext.Stringutils.Printf( (PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString) target, format, placeholder, (long) ( 16L ), GlobalContext );
  }
  }
  // The caller gets the array that target's AsWString returns after formatting.
  result = target.AsWString(GlobalContext);
  }
  return  result;
  }
}
}
