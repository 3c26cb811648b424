/*
 * Holds a type code and a layout record, and turns the one layout field selected by that code into
 * a 64-bit number in three forms: an unsigned word, a 32-bit masked word and a signed integer.
 * Construction calls Reset, which runs __init, so the base fields, DataType 0 and a fresh
 * ElementLayout are set before the object is used. Initialize then stores the real code and a
 * private copy of a layout, after which the Read methods can be called. __getDeepCopy builds a
 * fresh instance and lets __MOVE overwrite every field, deep-copying Buffer and values.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
  using System;
  using System.Windows.Forms;
  using PELTELOR.ElreVia;
  using PELTELOR.ElreVia.ConvertedIECCode;
  using PELTELOR.ElreVia.VisuGenerated;

  /// <summary>
  /// A date/time value whose DataType code selects which ElementLayout field holds the value. The
  /// three Read methods branch on that code.
  /// </summary>
  public class TypedValue : DateTimeVariable
  {
    /// <summary>
    /// Set to 0 by __init and changed in this class only by Initialize or __MOVE; no range check is
    /// made, so any short is accepted and an unmatched code simply makes each Read method return 0.
    /// </summary>
    public short DataType;
    
    /// <summary>
    /// Only the one field matching DataType is read by the Read methods; the other fields are
    /// copied along but never consulted here.
    /// </summary>
    public ElementLayout values;
    
    /// <summary>
    /// The base constructor runs first; Reset then reinitialises this class's fields, so a new
    /// instance has DataType 0 until Initialize is called.
    /// </summary>
    public TypedValue(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    : base(GlobalContext)
    {
      // The cast throws InvalidCastException if the context is any IGlobalContext other than
      // __GlobalContext.
      __GlobalContext __globalcontext = (__GlobalContext)GlobalContext;
      this.Reset(false, false, GlobalContext);
    }
    
    public override void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      // The base fields are reset before this class's own fields, so a call through Reset clears
      // the whole object.
      base.__init(GlobalContext);
      __GlobalContext __globalcontext = (__GlobalContext)GlobalContext;
      this.DataType = ((short)0);
      // A new layout per call, so two freshly built instances never share one.
      this.values = new ElementLayout(GlobalContext);
    }
    
    public override object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      __GlobalContext __globalcontext = (__GlobalContext)GlobalContext;
      // The new instance already has default fields; __MOVE then replaces all of them, including
      // the fresh layout.
      TypedValue __deepcopy_value = new TypedValue(GlobalContext);
      __deepcopy_value.__MOVE(this, GlobalContext);
      return __deepcopy_value;
    }
    
    public override void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      // A non-TypedValue argument throws InvalidCastException here; a null argument throws
      // NullReferenceException on the first field read.
      TypedValue __obj = (TypedValue)obj;
      // The base fields are assigned directly; Characters refers to the same characters as in the
      // source, Buffer is copied.
      this.IsDirty = __obj.IsDirty;
      this.RawValue = __obj.RawValue;
      this.Seconds = __obj.Seconds;
      this.TypeCode = __obj.TypeCode;
      this.Buffer = ((ElementTexts)(__obj.Buffer.__getDeepCopy(GlobalContext)));
      this.Characters = __obj.Characters;
      this.Length = __obj.Length;
      this.DataType = ((short)__obj.DataType);
      // Like Buffer, the layout is copied, so later changes to the source's layout do not show in
      // this instance.
      this.values = ((ElementLayout)(__obj.values.__getDeepCopy(GlobalContext)));
    }
    
    /// <summary>
    /// Both flags are ignored and the result is always false; the only effect is a full
    /// reinitialisation through __init.
    /// </summary>
    public override bool Reset(bool initRetains, bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      this.__init(GlobalContext);
      bool Reset = false;
      return Reset;
    }
    
    public virtual void Initialize(short dataType, ElementLayout source, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      // The extra copy of source leaves the caller's object unchanged; the stored layout is a
      // further copy, so this instance never shares it.
      source = ((ElementLayout)(source.__getDeepCopy(GlobalContext)));
      // The code is stored as given; for example Initialize(19, layout) makes every Read method
      // use layout.Delay.
      this.DataType = dataType;
      this.values = ((ElementLayout)(source.__getDeepCopy(GlobalContext)));
    }
    
    public override short GetType(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      short GetType = default(short);
      // Reports DataType, not the base TypeCode field, which __MOVE copies separately and this
      // method never reads.
      GetType = ((short)this.DataType);
      return GetType;
    }
    
    /// <summary>
    /// Empty, so a Commit call leaves every field unchanged.
    /// </summary>
    public override void Commit(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
    }
    
    /// <summary>
    /// Only the codes 7, 19, 18 and 20 and four context-defined codes are handled. Any other
    /// DataType returns 0.
    /// </summary>
    public override long ReadTimestamp(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      __GlobalContext __globalcontext = (__GlobalContext)GlobalContext;
      long ReadTimestamp = default(long);
      if ((this.DataType == 7))
      {
        // Each code reads its own ElementLayout field; the layout field must match the code, or an
        // unrelated field is converted.
        ReadTimestamp = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.TIME_TO_LWORD(this.values.Opacity);
      }
      else if ((this.DataType == 19))
      {
        // For DataType 19, only values.Delay is converted; Opacity, Rotation and the rest are
        // ignored.
        ReadTimestamp = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.TIMEOFDAY_TO_LWORD(this.values.Delay);
      }
      else if ((this.DataType == 18))
      {
        ReadTimestamp = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DATE_TO_LWORD(this.values.Rotation);
      }
      else if ((this.DataType == 20))
      {
        ReadTimestamp = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DATEANDTIME_TO_LWORD(this.values.Scale);
      }
      else if ((this.DataType == __globalcontext.Visuelembase.VariableNames.ScalarCodeThirtyTwo))
      {
        // The context codes are read on every call and compared only after the literal codes, so a
        // context code equal to 7, 18, 19 or 20 is never reached here.
        ReadTimestamp = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.LTIME_TO_LWORD(this.values.Duration);
      }
      else if ((this.DataType == __globalcontext.Visuelembase.VariableNames.ScalarCodeThirtyThree))
      {
        ReadTimestamp = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.LDATE_TO_LWORD(this.values.Shift);
      }
      else if ((this.DataType == __globalcontext.Visuelembase.VariableNames.ScalarCodeThirtyFour))
      {
        ReadTimestamp = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.LDATEANDTIME_TO_LWORD(this.values.Spacing);
      }
      else if ((this.DataType == __globalcontext.Visuelembase.VariableNames.ScalarCodeThirtyFive))
      {
        ReadTimestamp = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.LTIMEOFDAY_TO_LWORD(this.values.Extent);
      }
      else
      {
      }
      return ReadTimestamp;
    }
    
    /// <summary>
    /// Each result is masked to the low 32 bits, so the value lies in 0..4294967295, and any
    /// unknown DataType gives 0.
    /// </summary>
    public override long ReadRawValue(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      __GlobalContext __globalcontext = (__GlobalContext)GlobalContext;
      long ReadRawValue = default(long);
      if ((this.DataType == 7))
      {
        // The mask keeps the low 32 bits; a conversion result of 4294967301 (2^32 + 5) becomes 5.
        ReadRawValue = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.TIME_TO_DWORD(this.values.Opacity) & 4294967295;
      }
      else if ((this.DataType == 19))
      {
        ReadRawValue = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.TIMEOFDAY_TO_DWORD(this.values.Delay) & 4294967295;
      }
      else if ((this.DataType == 18))
      {
        ReadRawValue = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DATE_TO_DWORD(this.values.Rotation) & 4294967295;
      }
      else if ((this.DataType == 20))
      {
        ReadRawValue = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DATEANDTIME_TO_DWORD(this.values.Scale) & 4294967295;
      }
      else if ((this.DataType == __globalcontext.Visuelembase.VariableNames.ScalarCodeThirtyTwo))
      {
        ReadRawValue = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.LTIME_TO_DWORD(this.values.Duration) & 4294967295;
      }
      else if ((this.DataType == __globalcontext.Visuelembase.VariableNames.ScalarCodeThirtyThree))
      {
        ReadRawValue = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.LDATE_TO_DWORD(this.values.Shift) & 4294967295;
      }
      else if ((this.DataType == __globalcontext.Visuelembase.VariableNames.ScalarCodeThirtyFour))
      {
        ReadRawValue = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.LDATEANDTIME_TO_DWORD(this.values.Spacing) & 4294967295;
      }
      else if ((this.DataType == __globalcontext.Visuelembase.VariableNames.ScalarCodeThirtyFive))
      {
        ReadRawValue = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.LTIMEOFDAY_TO_DWORD(this.values.Extent) & 4294967295;
      }
      else
      {
      }
      return ReadRawValue;
    }
    
    /// <summary>
    /// Always returns false because the result is never assigned.
    /// </summary>
    public override bool Validate(bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      bool Validate = default(bool);
      return Validate;
    }
    
    /// <summary>
    /// The same type mapping as ReadTimestamp, converted to a signed 64-bit value. An unknown code
    /// gives 0.
    /// </summary>
    public override long ReadSeconds(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      __GlobalContext __globalcontext = (__GlobalContext)GlobalContext;
      long ReadSeconds = default(long);
      // Unlike the other two Read methods, this one tests ScalarCodeThirtyFive before
      // ScalarCodeThirtyThree and ScalarCodeThirtyFour; if two context codes were equal, it could
      // pick a different layout field from them.
      if ((this.DataType == 7))
      {
        ReadSeconds = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.TIME_TO_LINT(this.values.Opacity);
      }
      else if ((this.DataType == 19))
      {
        ReadSeconds = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.TIMEOFDAY_TO_LINT(this.values.Delay);
      }
      else if ((this.DataType == 18))
      {
        ReadSeconds = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DATE_TO_LINT(this.values.Rotation);
      }
      else if ((this.DataType == 20))
      {
        ReadSeconds = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DATEANDTIME_TO_LINT(this.values.Scale);
      }
      else if ((this.DataType == __globalcontext.Visuelembase.VariableNames.ScalarCodeThirtyTwo))
      {
        ReadSeconds = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.LTIME_TO_LINT(this.values.Duration);
      }
      else if ((this.DataType == __globalcontext.Visuelembase.VariableNames.ScalarCodeThirtyFive))
      {
        // With distinct context codes the order has no effect, and DataType equal to
        // ScalarCodeThirtyFive reads values.Extent as in ReadTimestamp.
        ReadSeconds = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.LTIMEOFDAY_TO_LINT(this.values.Extent);
      }
      else if ((this.DataType == __globalcontext.Visuelembase.VariableNames.ScalarCodeThirtyThree))
      {
        ReadSeconds = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.LDATE_TO_LINT(this.values.Shift);
      }
      else if ((this.DataType == __globalcontext.Visuelembase.VariableNames.ScalarCodeThirtyFour))
      {
        ReadSeconds = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.LDATEANDTIME_TO_LINT(this.values.Spacing);
      }
      else
      {
      }
      // Still 0 when no branch matched, for example after Reset unless a context code is itself 0.
      return ReadSeconds;
    }
  }
}
