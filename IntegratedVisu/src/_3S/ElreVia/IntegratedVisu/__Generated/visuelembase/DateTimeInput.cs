/*
 * Parses a date/time text typed by the user against a format pattern and writes the result into an
 * element's variable. TryParseText resets the parse state and calls the inherited ParseFormat. The
 * overrides EmitChar (literal characters) and OnCodeParsed (format codes) consume InputText from
 * ReadIndex onward and store each code's value in FieldValues, indexed by that code, with
 * EmptyValue marking unset entries. ParseDateSequence then checks related fields against each
 * other, BuildDateValue assembles a SysTimeDate, and StoreParsedValue merges it into the
 * variable's current value according to the data type. Every check only sets the sticky HasError
 * flag, and later steps test that flag.
 */
namespace _3S.ElreVia.IntegratedVisu.__Generated.visuelembase
{
  using System;
  
  using __IecString = _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString;
  
  public class DateTimeInput : DateTimeFormatElement
  {
    /// <summary>
    /// Character array being parsed. TryParseText assigns the caller's array here directly, and
    /// ReadChar and MatchText read from it.
    /// </summary>
    public char[]  InputText;
    /// <summary>
    /// Position of the next unread character in InputText. Readers advance it as they consume text,
    /// and ReadNumber steps it back by one when it stops on a non-digit.
    /// </summary>
    public short ReadIndex;
    /// <summary>
    /// Length of InputText as measured by Visuelembase.Bs in TryParseText. It bounds ReadChar,
    /// ReadCharacters and MatchText.
    /// </summary>
    public int  TextLength2;
    /// <summary>
    /// One entry per format code, 30 entries (indices 0 to 29). Index 0 is never read as a field,
    /// because FirstDefinedField and CheckFieldConsistency treat a code of 0 as "no field".
    /// </summary>
    public int[] FieldValues;
    /// <summary>
    /// Upper bound for day values, set by SetRangeForType. A value of 100 or more also makes
    /// ReadDayOfMonth accept up to five digits instead of two.
    /// </summary>
    public int  RangeMax;
    public int  RangeMin;
    /// <summary>
    /// Sticky error flag. MarkError only sets it, and it is cleared only by __init and at the start
    /// of TryParseText, so one failed check spoils the whole parse.
    /// </summary>
    public bool HasError;
    /// <summary>
    /// Marker for "no value". __init sets it to 65535, and ReadNumber refuses anything above 65534,
    /// so a parsed number can never collide with it.
    /// </summary>
    public int  EmptyValue;
    /// <summary>
    /// Values stored for the a.m./p.m. field: __init sets AmCode to 0 and PmCode to 1. ResolveHour
    /// and ParseDateSequence compare against these, and ParseDateSequence also tests the literal 1.
    /// </summary>
    public int  AmCode;
    public int  PmCode;
  
    public DateTimeInput(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) : base(GlobalContext)
    {
      __GlobalContext _GLOBAL = (__GlobalContext)GlobalContext;
      
      // Reset does nothing but run __init, so a new object starts with cleared parse state and a
      // fresh 30-entry FieldValues array.
      Reset(false, false, GlobalContext);
    }

    public override void __init(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      base.__init(GlobalContext);
      __GlobalContext _GLOBAL = (__GlobalContext)GlobalContext;
      
      ReadIndex = 0;
      TextLength2 = 0;
      // Creates a new array each time, so anything that still refers to the previous FieldValues
      // keeps its old contents.
      FieldValues = _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_11(new int[]{30}, GlobalContext);
      RangeMax = 0;
      RangeMin = 0;
      HasError = false;
      EmptyValue = 65535;
      AmCode = 0;
      PmCode = 1;
    }

    /// <summary>
    /// Builds a fresh instance and then copies this object's state into it with __MOVE.
    /// </summary>
    public override object __getDeepCopy(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      __GlobalContext _GLOBAL = (__GlobalContext)GlobalContext;
      
      DateTimeInput newObject = new DateTimeInput(GlobalContext);
      
      newObject.__MOVE(this, GlobalContext);
      
      return newObject;
    }
    
    /// <summary>
    /// Copies both the inherited formatting fields and this class's parse state from another
    /// DateTimeInput. The cast throws if obj is of another type.
    /// </summary>
    public override void __MOVE(object obj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      DateTimeInput source = (DateTimeInput)obj;
      Kind = source.Kind;
      // Text and InputText are assigned, not copied element by element. Since InputText is a char
      // array, both objects then refer to the same array.
      Text = source.Text;
      TextLength = source.TextLength;
      Active = source.Active;
      StartIndex = source.StartIndex;
      EndIndex = source.EndIndex;
      // Array fields are moved element-wise into this object's existing arrays through
      // __ArrayCopy.__MOVE, so the two objects keep separate array instances.
      _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE(source.MonthNames, MonthNames, GlobalContext);
      _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE(source.MonthAbbreviations, MonthAbbreviations, GlobalContext);
      MayThreeLetter.__MOVE(source.MayThreeLetter);
      _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE(source.WeekdayAbbreviations, WeekdayAbbreviations, GlobalContext);
      _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE(source.WeekdayNames, WeekdayNames, GlobalContext);
      InputText = source.InputText;
      ReadIndex = source.ReadIndex;
      TextLength2 = source.TextLength2;
      _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE(source.FieldValues, FieldValues, GlobalContext);
      RangeMax = source.RangeMax;
      RangeMin = source.RangeMin;
      HasError = source.HasError;
      EmptyValue = source.EmptyValue;
      AmCode = source.AmCode;
      PmCode = source.PmCode;
    }
    
    /// <summary>resets all internal data</summary>
    public override bool Reset(bool dtl, bool baj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      // Always returns false; the only effect is re-running __init, which also clears HasError and
      // ReadIndex.
      __init(GlobalContext);  // initialize local data
      
      bool RETURN = false;
      
      return RETURN;
    } // DateTimeInput.Reset

    /// <summary>expands a two-digit year to a full year</summary>
    /// <param name="fqv">two-digit year</param>
    public virtual int ExpandTwoDigitYear(int FQV, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      __GlobalContext _GLOBAL = (__GlobalContext)GlobalContext;
      
      int RETURN = 0;
      
      // Splits a reference value from Visuelembase.Ct.ckl into century (ckl / 100 * 100) and
      // two-digit part (ckl % 100). Years above that two-digit part go to the previous century.
      // For example, if ckl holds 2024: input 30 gives 30 + 2000 - 100 = 1930, and input 10 gives
      // 2010. The result is masked to 16 bits.
      if (FQV > _GLOBAL.Visuelembase.Ct.ckl % 100)
      {
        RETURN = (FQV + _GLOBAL.Visuelembase.Ct.ckl / 100 * 100 - 100) & 0xFFFF;
      }
      else
      {
        RETURN = (FQV + _GLOBAL.Visuelembase.Ct.ckl / 100 * 100) & 0xFFFF;
      }
      return RETURN;
    } // DateTimeInput.ExpandTwoDigitYear

    /// <summary>initializes the iec struct date_and_time by dividing the 64-bit value into its parts</summary>
    /// <param name="dtm">date-type of the variable</param>
    /// <param name="jcz">64-bit value that is split up</param>
    public virtual SysTimeDate MillisToDateTime(short DTM, long JCZ, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      __GlobalContext _GLOBAL = (__GlobalContext)GlobalContext;
      
      SysTimeDate RETURN = new SysTimeDate(GlobalContext);
      
      // A zero input returns the freshly constructed SysTimeDate unchanged, without setting any
      // field to 0 explicitly.
      if (JCZ != 0L)
      {
        // Only for type Dri.dxw do the two lowest groups of three digits go to Nanosecond and
        // Microsecond first. Otherwise the value is taken as milliseconds directly.
        if (DTM == _GLOBAL.Visuelembase.Dri.dxw)
        {
          RETURN.Nanosecond = _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.ULINT_TO_UINT(JCZ % 1000) & 0xFFFF;
          JCZ /= 1000L;
          RETURN.Microsecond = _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.ULINT_TO_UINT(JCZ % 1000) & 0xFFFF;
          JCZ /= 1000L;
        }
        // Peels off units by repeated remainder and division. For example, 90061001 gives
        // Millisecond 1; 90061 s gives Second 1; 1501 min gives Minute 1; 25 h gives Hour 1; and
        // the rest is Day 1.
        RETURN.Millisecond = _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.ULINT_TO_UINT(JCZ % 1000) & 0xFFFF;
        JCZ /= 1000L;
        RETURN.Second = _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.ULINT_TO_UINT(JCZ % 60) & 0xFFFF;
        JCZ /= 60L;
        RETURN.Minute = _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.ULINT_TO_UINT(JCZ % 60) & 0xFFFF;
        JCZ /= 60L;
        RETURN.Hour = _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.ULINT_TO_UINT(JCZ % 24) & 0xFFFF;
        JCZ /= 24L;
        // Whatever is left after removing hours becomes Day with no upper limit other than the
        // 16-bit mask, so large values wrap.
        RETURN.Day = _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.ULINT_TO_UINT(JCZ) & 0xFFFF;
      }
      return RETURN;
    } // DateTimeInput.MillisToDateTime

    /// <summary>gets text of a language and compares it with the input text</summary>
    /// <param name="esl">IN: language id</param>
    /// <param name="jcq">OUT: length of the language text</param>
    public virtual bool TryMatchLanguageText(__IecString ESL, _3S.ElreVia.ConvertedIECCode.ShortWrapper JCQ, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      // Works on a copy of the language id, so the caller's string, for example an entry of
      // MonthNames, is not passed on itself.
      ESL = ESL.__getDeepCopy();
      
      bool RETURN = false;
      
      StringPairElement Lang = new StringPairElement(GlobalContext);
      
      GetLanguageText(ESL, Lang, GlobalContext);
      // MatchText compares at the current ReadIndex without advancing it and reports the matched
      // length through JCQ. The caller must add that length to ReadIndex.
      RETURN = MatchText(Lang.GetContent(GlobalContext), JCQ, GlobalContext);
      return RETURN;
    } // DateTimeInput.TryMatchLanguageText

    /// <summary>resets all field values</summary>
    public virtual void ClearFieldValues(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      short i = 0;
      
      i = 0;
      // Walks all 30 entries, index 0 included, so every code starts out unset before a parse.
      while (i <= 29)
      {
        FieldValues[i] =  EmptyValue & 0xFFFF;
        i++;
      }
    } // DateTimeInput.ClearFieldValues

    /// <summary>writes the label for May, then compares it with the input text</summary>
    public virtual bool TryMatchTextPattern(_3S.ElreVia.ConvertedIECCode.ShortWrapper JCQ, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      bool RETURN = false;
      
      StringPairElement Closing = new StringPairElement(GlobalContext);
      
      // Matches the special label built by WriteMayLabel instead of a MonthAbbreviations entry.
      // ReadMonth uses this for month 5 when reading abbreviations.
      WriteMayLabel(Closing, GlobalContext);
      RETURN = MatchText(Closing.GetContent(GlobalContext), JCQ, GlobalContext);
      return RETURN;
    } // DateTimeInput.TryMatchTextPattern

    /// <summary>copies the defined time fields of one struct to the other struct</summary>
    /// <param name="dtp">IN: IEC struct date_and_time</param>
    /// <param name="aeb">IN: IEC struct date_and_time</param>
    public virtual void CopyTimeFields(SysTimeDate DTP, SysTimeDate AEB, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      // Merges only the time-of-day fields, Hour down to Millisecond. A source field equal to
      // EmptyValue leaves the destination's current value in place, which is how unparsed parts
      // keep the variable's existing value.
      if (DTP.Millisecond != EmptyValue)
      {
        AEB.Millisecond = DTP.Millisecond & 0xFFFF;
      }
      if (DTP.Second != EmptyValue)
      {
        AEB.Second = DTP.Second & 0xFFFF;
      }
      if (DTP.Minute != EmptyValue)
      {
        AEB.Minute = DTP.Minute & 0xFFFF;
      }
      if (DTP.Hour != EmptyValue)
      {
        AEB.Hour = DTP.Hour & 0xFFFF;
      }
    } // DateTimeInput.CopyTimeFields

    /// <summary>checks length and if it is okay, forms an IEC compliant string (added a null-value at the end) out of the characters read from the input text</summary>
    /// <param name="jda">in: the ammount of characters used for the string</param>
    public virtual __IecString ReadCharacters(short JDA, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      __IecString ESL = new __IecString();
      
      short iCHR1 = 0;
      
      // Refuses the read when it would run past TextLength2 or exceed 81 characters. The error
      // path returns an empty string and does not move ReadIndex.
      if ((ReadIndex + JDA > TextLength2) | (JDA > _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.UINT_TO_INT(81)))
      {
        MarkError(GlobalContext);
        return ESL;
      }
      else
      {
        iCHR1 = 0;
        while (iCHR1 <= JDA - 1)
        {
          // Each character is narrowed to a byte with WORD_TO_BYTE, so characters outside the byte
          // range are truncated.
          ESL.setCharacter(iCHR1, _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.WORD_TO_BYTE(ReadChar(GlobalContext)));
          ReadIndex++;
          iCHR1++;
        }
        // Terminates the string with a 0 right after the last character read, at index JDA.
        ESL.setCharacter(iCHR1, 0);
        return ESL;
      }
    } // DateTimeInput.ReadCharacters

    /// <summary>reads an AM/PM marker</summary>
    /// <param name="fsd">signifies the type of value</param>
    public virtual int ReadAmPmMarker(short FSD, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      __GlobalContext _GLOBAL = (__GlobalContext)GlobalContext;
      
      int RETURN = 0;
      
      __IecString ESL = new __IecString();
      
      __IecString LIT = new __IecString(2, "AM");
      __IecString LIT2 = new __IecString(2, "PM");
      __IecString LIT3 = new __IecString(1, "A");
      __IecString LIT4 = new __IecString(1, "P");
      
      // Code 27 expects two letters ("AM"/"PM") and code 26 expects one ("A"/"P"). Matching goes
      // through Visuelembase.hwp, where 0 means equal.
      if (FSD == 27)
      {
        ESL.__MOVE(ReadCharacters(2, GlobalContext));
        if (_GLOBAL.Visuelembase.hwp(ESL, LIT, GlobalContext) == 0)
        {
          RETURN = AmCode & 0xFFFF;
        }
        else if (_GLOBAL.Visuelembase.hwp(ESL, LIT2, GlobalContext) == 0)
        {
          RETURN = PmCode & 0xFFFF;
        }
        else
        {
          // On a mismatch the method still returns 0, which equals AmCode. The error flag makes
          // OnCodeParsed skip storing it.
          MarkError(GlobalContext);
        }
      }
      else if (FSD == 26)
      {
        ESL.__MOVE(ReadCharacters(1, GlobalContext));
        if (_GLOBAL.Visuelembase.hwp(ESL, LIT3, GlobalContext) == 0)
        {
          RETURN = AmCode & 0xFFFF;
        }
        else if (_GLOBAL.Visuelembase.hwp(ESL, LIT4, GlobalContext) == 0)
        {
          RETURN = PmCode & 0xFFFF;
        }
        else
        {
          MarkError(GlobalContext);
        }
      }
      else
      {
        // Any other code is refused without reading any text.
        MarkError(GlobalContext);
      }
      return RETURN;
    } // DateTimeInput.ReadAmPmMarker

    /// <summary>reads the seconds</summary>
    /// <param name="fsd">signifies the type of value</param>
    public virtual int ReadSeconds(short FSD, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      int RETURN = 0;
      
      // Code 21 reads up to two digits as they stand. Code 22 goes through ReadDigitsWithFlag,
      // which skips leading characters equal to Visuelembase.Fnl.foe and then requires exactly two
      // characters consumed.
      if (FSD == 21)
      {
        RETURN = (ReadDigits(2, GlobalContext)) & 0xFFFF;
      }
      else if (FSD == 22)
      {
        RETURN = (ReadDigitsWithFlag(2, true, GlobalContext)) & 0xFFFF;
      }
      else
      {
        MarkError(GlobalContext);
      }
      // Runs even after an error. On the error path RETURN is 0, which passes, so the earlier
      // error is what fails the parse.
      CheckRange(RETURN, 0, 59, GlobalContext);
      return RETURN;
    } // DateTimeInput.ReadSeconds

    /// <summary>writes a second struct out of one</summary>
    /// <param name="dtp">src struct</param>
    public virtual void CopyValidatedTime(SysTimeDate DTP, SysTimeDate AEB, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      SysTimeDate p_DTP = DTP;
      SysTimeDate p_AEB = AEB;
      // Passes the literal 18 so that ValidateDateRange both copies day, month and year and
      // applies its year-range check. CopyTimeFields then adds Hour down to Millisecond.
      ValidateDateRange(18, p_DTP, p_AEB, GlobalContext);
      SysTimeDate p_DTP_1 = DTP;
      SysTimeDate p_AEB_1 = AEB;
      CopyTimeFields(p_DTP_1, p_AEB_1, GlobalContext);
    } // DateTimeInput.CopyValidatedTime

    /// <summary>
    /// Copies only Hour down to Millisecond, with no range check. It is used for Dri.dxy values and
    /// as the time part of CopyTimeValue.
    /// </summary>
    public virtual void CopyTimeFieldsSimple(SysTimeDate DTP, SysTimeDate AEB, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      SysTimeDate p_DTP = DTP;
      SysTimeDate p_AEB = AEB;
      CopyTimeFields(p_DTP, p_AEB, GlobalContext);
    } // DateTimeInput.CopyTimeFieldsSimple

    /// <summary>reads a number of up to the given count of digits</summary>
    /// <param name="jdb">number of digits</param>
    public virtual int ReadDigits(short JDB, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      int RETURN = 0;
      
      // No leading characters are skipped. If the first character equals Fnl.foe, ReadNumber
      // returns 0 after consuming just that one character.
      RETURN = (ReadNumber(JDB, false, false, GlobalContext)) & 0xFFFF;
      return RETURN;
    } // DateTimeInput.ReadDigits

    /// <summary>reads a number of up to the given count of digits, truncating leading characters</summary>
    /// <param name="jdb">number of digits</param>
    public virtual int ReadDigitsWithFlag(short JDB, bool JDC, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      int RETURN = 0;
      
      // JDC makes ReadNumber demand that exactly JDB characters were consumed when skipping is
      // active. For example, with JDB 2 a single digit followed by a separator is refused.
      RETURN = (ReadNumber(JDB, true, JDC, GlobalContext)) & 0xFFFF;
      return RETURN;
    } // DateTimeInput.ReadDigitsWithFlag

    /// <summary>writes the parsed values into the variable</summary>
    /// <param name="acm">constant which declares the type of struct</param>
    /// <param name="value">element whose variable is written</param>
    /// <param name="bwj">parsed struct values</param>
    public virtual void StoreParsedValue(short ACM, ElementLayout VALUE, SysTimeDate BWJ, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      __GlobalContext _GLOBAL = (__GlobalContext)GlobalContext;
      
      SysTimeDate hlpVdValue = new SysTimeDate(GlobalContext);
      
      SysTimeDate p_hlpVdValue = hlpVdValue;
      // Loads the variable's current value into hlpVdValue first. The branches below only
      // overwrite the fields that were actually parsed, and the rest keep that current value.
      _GLOBAL.Visuelembase.jdg(VALUE, ACM, p_hlpVdValue, GlobalContext);  //current value of the variable
      // Type 7 takes time fields plus Day and applies the limit check in ValidateDateFields.
      if (ACM == 7)
      {
        SysTimeDate p_BWJ = BWJ;
        SysTimeDate p_hlpVdValue_1 = hlpVdValue;
        ValidateDateFields(ACM, p_BWJ, p_hlpVdValue_1, GlobalContext);  //TIME
      }
      else if (ACM == _GLOBAL.Visuelembase.Dri.dxw)
      {
        SysTimeDate p_BWJ_1 = BWJ;
        SysTimeDate p_hlpVdValue_2 = hlpVdValue;
        CopyDateFields(p_BWJ_1, p_hlpVdValue_2, GlobalContext);
      }
      else if (ACM == 20)
      {
        SysTimeDate p_BWJ_2 = BWJ;
        SysTimeDate p_hlpVdValue_3 = hlpVdValue;
        CopyValidatedTime(p_BWJ_2, p_hlpVdValue_3, GlobalContext);
      }
      else if (ACM == 19)
      {
        SysTimeDate p_BWJ_3 = BWJ;
        SysTimeDate p_hlpVdValue_4 = hlpVdValue;
        CopyTimeFields(p_BWJ_3, p_hlpVdValue_4, GlobalContext);
      }
      else if (ACM == 18)
      {
        SysTimeDate p_BWJ_4 = BWJ;
        SysTimeDate p_hlpVdValue_5 = hlpVdValue;
        ValidateDateRange(ACM, p_BWJ_4, p_hlpVdValue_5, GlobalContext);
      }
      else if (ACM == _GLOBAL.Visuelembase.Dri.dub)
      {
        SysTimeDate p_BWJ_5 = BWJ;
        SysTimeDate p_hlpVdValue_6 = hlpVdValue;
        CopySubsecondFields(p_BWJ_5, p_hlpVdValue_6, GlobalContext);
      }
      else if (ACM == _GLOBAL.Visuelembase.Dri.dxy)
      {
        SysTimeDate p_BWJ_6 = BWJ;
        SysTimeDate p_hlpVdValue_7 = hlpVdValue;
        CopyTimeFieldsSimple(p_BWJ_6, p_hlpVdValue_7, GlobalContext);
      }
      else if (ACM == _GLOBAL.Visuelembase.Dri.dxx)
      {
        SysTimeDate p_BWJ_7 = BWJ;
        SysTimeDate p_hlpVdValue_8 = hlpVdValue;
        CopyTimeValue(p_BWJ_7, p_hlpVdValue_8, GlobalContext);
      }
      else
      {
        // An unknown type is flagged, but the write below still runs with the unchanged current
        // value.
        MarkError(GlobalContext);
      }
      SysTimeDate p_hlpVdValue_9 = hlpVdValue;
      ElementLayout p_VALUE = VALUE;
      // Writes the merged value back through Visuelembase.fwq. A false result turns into the error
      // flag, which TryParseText reports as failure.
      bool TEMP = _GLOBAL.Visuelembase.fwq(ACM, p_hlpVdValue_9, p_VALUE, GlobalContext);
      if (!TEMP)
      {
        MarkError(GlobalContext);
      }
    } // DateTimeInput.StoreParsedValue

    /// <summary>writes a struct with values (left element) out of a struct with other values(right element)</summary>
    /// <param name="acm">constant which declares the type of struct</param>
    /// <param name="dtp">source struct</param>
    /// <param name="aeb">destination struct</param>
    public virtual void ValidateDateRange(short ACM, SysTimeDate DTP, SysTimeDate AEB, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      // Copies Day, Month and Year when set, and keeps the destination's value otherwise. The
      // range check below therefore tests the merged result, not only the parsed fields.
      if (DTP.Day != EmptyValue)
      {
        AEB.Day = DTP.Day & 0xFFFF;
      }
      if (DTP.Month != EmptyValue)
      {
        AEB.Month = DTP.Month & 0xFFFF;
      }
      if (DTP.Year != EmptyValue)
      {
        AEB.Year = DTP.Year & 0xFFFF;
      }
      // Only type 18 is range-checked. The accepted span runs from year 1970 through 7 February
      // 2106, checked year, then month, then day.
      if (ACM == 18) //DT
      {
        // For example, a merged year of 2106 with month 2 and day 8 fails, while month 1 with any
        // day passes.
        if (AEB.Year < 1970)
        {
          MarkError(GlobalContext);
        }
        else if (AEB.Year > 2106)
        {
          MarkError(GlobalContext);
        }
        else if (AEB.Year == 2106)
        {
          if (AEB.Month > 2)
          {
            MarkError(GlobalContext);
          }
          else if (AEB.Month == 2)
          {
            if (AEB.Day > 7)
            {
              MarkError(GlobalContext);
            }
          }
        }
      }
    } // DateTimeInput.ValidateDateRange

    /// <summary>searches for the first set value among the given fields</summary>
    /// <param name="jdi">element position</param>
    /// <param name="jdj">element position</param>
    /// <param name="jdk">element position</param>
    /// <param name="jdl">element position</param>
    public virtual int FirstDefinedField(short JDI, short JDJ, short JDK, short JDL, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      int RETURN = 0;
      
      // Returns the value of the first listed code that is set, checked in argument order. A code
      // of 0 is skipped. For example, with codes (12, 14, 13, 0) where only 14 holds 2023, the
      // result is 2023. When none is set, the result is EmptyValue.
      if ((JDI != 0) && (FieldValues[JDI] != EmptyValue))
      {
        RETURN = (FieldValues[JDI]) & 0xFFFF;
        return RETURN;
      }
      else if ((JDJ != 0) && (FieldValues[JDJ] != EmptyValue))
      {
        RETURN = (FieldValues[JDJ]) & 0xFFFF;
        return RETURN;
      }
      else if ((JDK != 0) && (FieldValues[JDK] != EmptyValue))
      {
        RETURN = (FieldValues[JDK]) & 0xFFFF;
        return RETURN;
      }
      else if ((JDL != 0) && (FieldValues[JDL] != EmptyValue))
      {
        RETURN = (FieldValues[JDL]) & 0xFFFF;
        return RETURN;
      }
      else
      {
        RETURN =  EmptyValue & 0xFFFF;
        return RETURN;
      }
    } // DateTimeInput.FirstDefinedField

    /// <summary>reads digits of the input text and returns the number read</summary>
    /// <param name="jdf">supports the truncation of leading characters</param>
    public virtual int ReadNumber(short JDB, bool JDF, bool JDC, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      __GlobalContext _GLOBAL = (__GlobalContext)GlobalContext;
      
      int RETURN = 0;
      
      __IecString ESL = new __IecString(5);
      
      short iLeft = 0;
      short cnt = 0;
      int val = 0;
      long val64 = 0;
      short startPos = 0;
      bool blnLeadingSpacesTruncated = false;
      
      // More than five digits is refused outright, which also bounds the five-character buffer
      // ESL.
      if (JDB > 5)
      {
        MarkError(GlobalContext);
        return RETURN;
      }
      else
      {
        // The caller's JDF is kept here because the loop clears JDF at the first character it does
        // not skip. The final length check still needs to know whether skipping was requested.
        blnLeadingSpacesTruncated = JDF;
        // Start position kept for the final check that exactly JDB characters were consumed.
        startPos = ReadIndex;
        iLeft = 0;
        while (iLeft <= JDB - 1)
        {
          val = (ReadChar(GlobalContext)) & 0xFFFF;
          ReadIndex++;
          // A character equal to Fnl.foe is skipped while skipping is active, but it still counts
          // toward JDB. Without skipping, such a character in the first position ends the read
          // with result 0.
          if (val == _GLOBAL.Visuelembase.Fnl.foe)
          {
            if (JDF)
            {
              iLeft++;
              continue;
            }
            else if (iLeft == 0)
            {
              RETURN = 0;
              return RETURN;
            }
          }
          // Skipping applies only to leading characters. From the first other character on, a
          // Fnl.foe is kept as a digit.
          JDF = false;
          // Characters from Fnl.foe to Fnl.fof are appended, and the string is re-terminated after
          // each one.
          if ((val >= _GLOBAL.Visuelembase.Fnl.foe) && (val <= _GLOBAL.Visuelembase.Fnl.fof))
          {
            ESL.setCharacter(cnt, _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.WORD_TO_BYTE(val));
            ESL.setCharacter(cnt + 1, 0);
            cnt++;
          }
          else
          {
            // A non-digit as the very first character is an error. Later, it just ends the number.
            if (iLeft == 0)
            {
              MarkError(GlobalContext);
              return RETURN;
            }
            // Steps back so the non-digit is left for whatever the format expects next, for
            // example a separator checked by EmitChar.
            ReadIndex--;
            break;
          }
          iLeft++;
        }
        // With skipping and JDC both set, the read must span exactly JDB characters. For example,
        // JDB 2 with input "5:" consumes only one, so it fails.
        if (blnLeadingSpacesTruncated && JDC && (ReadIndex != startPos + JDB))
        {
          MarkError(GlobalContext);
        }
        val64 = _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.STRING_TO_UDINT(ESL) & 0xFFFFFFFF;
        // Values above 65534 are flagged but still returned truncated to 16 bits. The flag is what
        // makes the parse fail.
        if (val64 > 65534L)
        {
          MarkError(GlobalContext);
        }
        RETURN = (_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.UDINT_TO_UINT(val64)) & 0xFFFF;
        return RETURN;
      }
    } // DateTimeInput.ReadNumber

    /// <summary>sets the allowed range of the day value according to the data type</summary>
    /// <param name="acm">data type</param>
    public virtual int SetRangeForType(short ACM, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      __GlobalContext _GLOBAL = (__GlobalContext)GlobalContext;
      
      int RETURN = 0;
      
      // Sets the accepted day range: type 7 allows 0 to 49, type Dri.dxw allows 0 to 65534, and
      // every other type allows a calendar day from 1 to 31. ReadDayOfMonth reads these bounds.
      if (ACM == 7)
      {
        RangeMin = 0;
        RangeMax = 49;
      }
      else if (ACM == _GLOBAL.Visuelembase.Dri.dxw)
      {
        RangeMin = 0;
        RangeMax = 65534;
      }
      else
      {
        RangeMin = 1;
        RangeMax = 31;
      }
      // The return value is always 0; only the side effect on RangeMin and RangeMax matters.
      return RETURN;
    } // DateTimeInput.SetRangeForType

    /// <summary>
    /// No action is taken at this hook.
    /// </summary>
    public override void OnReady(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
    }

    /// <summary>checks if the next character equals the expected one</summary>
    /// <param name="fsj">expected character</param>
    public override void EmitChar(int FSJ, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      // Once an error is set, literal characters are neither checked nor consumed.
      if (HasError)
      {
        return;
      }
      // A mismatch only flags the error. ReadIndex still advances below, so the position stays in
      // step with the pattern.
      if (FSJ != ReadChar(GlobalContext))
      {
        MarkError(GlobalContext);
      }
      ReadIndex++;
    }

    /// <summary>checks range of value; if OOB, an error occurs</summary>
    /// <param name="eje">value to check</param>
    /// <param name="jdd">min-parameter</param>
    /// <param name="jde">max-parameter</param>
    public virtual void CheckRange(int EJE, int JDD, int JDE, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      // Both bounds are inclusive. For example, CheckRange(59, 0, 59) passes and CheckRange(60, 0,
      // 59) fails.
      if ((EJE < JDD) | (EJE > JDE))
      {
        MarkError(GlobalContext);
      }
    } // DateTimeInput.CheckRange

    /// <summary>converts and sets values into data-structures, else returns error</summary>
    /// <param name="qa">char-array to work out</param>
    /// <param name="acm">constant (data type)</param>
    /// <param name="value">element whose variable is written</param>
    public virtual bool TryParseText(char[] QA, short ACM, ElementLayout VALUE, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      __GlobalContext _GLOBAL = (__GlobalContext)GlobalContext;
      
      bool RETURN = false;
      
      SysTimeDate cBWJ = new SysTimeDate(GlobalContext);
      short iVAR = 0;
      
      // Compares the array reference with Visuelembase.E.yd and returns false without touching any
      // state when they are the same.
      if (QA == _GLOBAL.Visuelembase.E.yd)
      {
        return RETURN;
      }
      // Clears the sticky error flag and restarts reading at position 0. This must happen before
      // ParseFormat, because every reader checks or sets HasError.
      HasError = false;
      ReadIndex = 0;
      InputText = QA;
      // TextLength2 comes from Visuelembase.Bs, not from the array length, and bounds all later
      // reads.
      TextLength2 = _GLOBAL.Visuelembase.Bs(InputText, GlobalContext);
      ClearFieldValues(GlobalContext);
      // The day range must be in place before ParseFormat, because ReadDayOfMonth uses it while
      // the pattern is processed.
      SetRangeForType(ACM, GlobalContext);
      if (!ParseFormat(GlobalContext))
      {
        return RETURN;
      }
      else if (HasError)
      {
        return RETURN;
      }
      else
      {
        // Active stays false when every field came from text readers. It becomes true only when
        // OnCodeParsed took a single whole value for a date code.
        if (!Active)
        {
          // Text left over after the pattern makes the whole parse fail.
          if (ReadIndex != TextLength2)
          {
            return RETURN;
          }
          // Cross-field checks must run before BuildDateValue, because BuildDateValue takes the
          // first set value of each group and would silently ignore contradictions.
          ParseDateSequence(GlobalContext);
          if (HasError)
          {
            return RETURN;
          }
          cBWJ = BuildDateValue(GlobalContext);
          if (HasError)
          {
            return RETURN;
          }
        }
        else
        {
          // Finds the one code that OnCodeParsed filled. If none is set, iVAR ends at 30.
          iVAR = 0;
          while (iVAR <= 29)
          {
            if (FieldValues[iVAR] != EmptyValue)
            {
              break;
            }
            iVAR++;
          }
          // The numeric value is converted from the raw input QA, not from the text position,
          // using the found code as its unit.
          if (IsDateCode(iVAR, GlobalContext))
          {
            SysTimeDate TEMP = new SysTimeDate(GlobalContext);
            TEMP = cBWJ;
            bool TEMP_1 = ParseNumericValue(QA, iVAR, ACM, TEMP, GlobalContext);
            if (!TEMP_1)
            {
              return RETURN;
            }
          }
          else
          {
            return RETURN;
          }
        }
        ElementLayout p_VALUE = VALUE;
        SysTimeDate p_cBWJ = cBWJ;
        // The parsed fields are merged into the variable's current value and written back. The
        // result reflects any error set during that step as well.
        StoreParsedValue(ACM, p_VALUE, p_cBWJ, GlobalContext);
        RETURN = !HasError;
        return RETURN;
      }
    } // DateTimeInput.TryParseText

    /// <summary>reads out the char at the current position</summary>
    public virtual int ReadChar(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      int RETURN = 0;
      
      // Reads the 16-bit character at ReadIndex through GetWordAt, which is given TextLength2 as
      // the bound.
      RETURN = (GetWordAt(InputText, TextLength2, ReadIndex, GlobalContext)) & 0xFFFF;
      return RETURN;
    } // DateTimeInput.ReadChar

    /// <summary>sets values into the field values; checks also, if string is correct. If not, the error flag is set</summary>
    public override void OnCodeParsed(short FSD, short FSK, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      __GlobalContext _GLOBAL = (__GlobalContext)GlobalContext;
      
      int iTimeOfDay = 0;
      short iVAR = 0;
      
      // After an error, further codes are ignored, so the first failure is what stops the parse.
      if (HasError)
      {
        return;
      }
      else if ((FSK != -1) && (IsDateCode(FSD, GlobalContext)))
      {
        // A whole numeric value for a date code is allowed only as the sole field. If any entry is
        // already set, it is an error and Active is cleared.
        iVAR = 0;
        while (iVAR <= 29)
        {
          if (FieldValues[iVAR] != EmptyValue)
          {
            MarkError(GlobalContext);
            Active = false;
            break;
          }
          iVAR++;
        }
        if (!HasError)
        {
          // Stores the given number under its code, and marks the parse as numeric for
          // TryParseText.
          FieldValues[FSD] = _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_WORD(FSK) & 0xFFFF;
          Active = true;
        }
      }
      else
      {
        //weekday can't be entered
        if ((FSD == 1) || (FSD == 2) || (FSD == 3))
        {
          // Codes 1 to 3 are refused here, so day-of-week values reach FieldValues only through
          // the numeric path.
          MarkError(GlobalContext);
        }
        //month
        else if ((FSD == 4) || (FSD == 5) || (FSD == 8) || (FSD == 9))
        {
          iTimeOfDay = (ReadMonth(FSD, GlobalContext)) & 0xFFFF;
        }
        //day
        else if ((FSD == 6) || (FSD == 7) || (FSD == 10) || (FSD == 11))
        {
          iTimeOfDay = (ReadDayOfMonth(FSD, GlobalContext)) & 0xFFFF;
        }
        //year
        else if ((FSD == 12) || (FSD == 13) || (FSD == 14))
        {
          iTimeOfDay = (ReadYear(FSD, GlobalContext)) & 0xFFFF;
        }
        //hour
        else if ((FSD == 15) || (FSD == 16) || (FSD == 17) || (FSD == 18))
        {
          iTimeOfDay = (ReadHour(FSD, GlobalContext)) & 0xFFFF;
        }
        //minute
        else if ((FSD == 19) || (FSD == 20))
        {
          iTimeOfDay = (ReadMinutes(FSD, GlobalContext)) & 0xFFFF;
        }
        //second
        else if ((FSD == 21) || (FSD == 22))
        {
          iTimeOfDay = (ReadSeconds(FSD, GlobalContext)) & 0xFFFF;
        }
        //millisecond
        else if ((FSD == 23) || (FSD == 24) || (FSD == 25))
        {
          iTimeOfDay = (ReadMilliseconds(FSD, GlobalContext)) & 0xFFFF;
        }
        //AM/PM
        else if ((FSD == 26) || (FSD == 27))
        {
          iTimeOfDay = (ReadAmPmMarker(FSD, GlobalContext)) & 0xFFFF;
        }
        else
        {
          MarkError(GlobalContext);
        }
        // A code used twice in one pattern must yield the same value both times. For example, a
        // month read as 3 and later as 4 is an error; the same value is simply stored again.
        if (!HasError)
        {
          if (!(FieldValues[FSD] == EmptyValue) & !(FieldValues[FSD] == iTimeOfDay))
          {
            MarkError(GlobalContext);
          }
          else
          {
            FieldValues[FSD] = iTimeOfDay & 0xFFFF;
          }
        }
      }
    } // DateTimeInput.OnCodeParsed

    /// <summary>writes struct from struct</summary>
    /// <param name="dtp">source struct</param>
    /// <param name="aeb">destination struct</param>
    public virtual void CopyDateFields(SysTimeDate DTP, SysTimeDate AEB, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      __GlobalContext _GLOBAL = (__GlobalContext)GlobalContext;
      
      // Delegates time fields and Day to ValidateDateFields with type Dri.dxw, then adds the two
      // sub-millisecond fields.
      SysTimeDate p_DTP = DTP;
      SysTimeDate p_AEB = AEB;
      ValidateDateFields(_GLOBAL.Visuelembase.Dri.dxw, p_DTP, p_AEB, GlobalContext);
      if (DTP.Nanosecond != EmptyValue)
      {
        AEB.Nanosecond = DTP.Nanosecond & 0xFFFF;
      }
      if (DTP.Microsecond != EmptyValue)
      {
        AEB.Microsecond = DTP.Microsecond & 0xFFFF;
      }
    } // DateTimeInput.CopyDateFields

    /// <summary>checks that the given fields don't hold contradictory values</summary>
    /// <param name="jdi">field 1</param>
    /// <param name="jdj">field 2</param>
    /// <param name="jdk">field 3</param>
    /// <param name="jdl">field 4</param>
    public virtual void CheckFieldConsistency(short JDI, short JDJ, short JDK, short JDL, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      short[] field;
      int valueToSet;
      short cnt;
      
      // Collects the four codes into an array, so one loop can compare every set value with the
      // first set value found.
      field = _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_1(new int[]{4}, GlobalContext);
      valueToSet = 0;
      cnt = 0;
      field[0] = JDI;
      field[1] = JDJ;
      field[2] = JDK;
      field[3] = JDL;
      valueToSet =  EmptyValue & 0xFFFF;
      cnt = 0;
      // Codes of 0 are skipped. For example, with (5, 4, 8, 9) where 8 holds 3 and 4 holds 3, it
      // passes; if 4 held 4 instead, it fails.
      while (cnt <= 3)
      {
        if (field[cnt] != 0 && FieldValues[field[cnt]] != EmptyValue)
        {
          if (valueToSet != EmptyValue)
          {
            if (valueToSet != FieldValues[field[cnt]])
            {
              MarkError(GlobalContext);
            }
          }
          else
          {
            valueToSet = FieldValues[field[cnt]] & 0xFFFF;
          }
        }
        cnt++;
      }
    } // DateTimeInput.CheckFieldConsistency

    /// <summary>assigns the format text</summary>
    public virtual void Initialize(char[] FXB, short FSM, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      // Hands the format text and its size to the inherited Assign. This must happen before
      // TryParseText, whose ParseFormat works on that format.
      Assign(FXB, FSM, GlobalContext);
    }

    /// <summary>copies structs src->dest</summary>
    /// <param name="dtp">IN: src struct (date and time)</param>
    /// <param name="aeb">IN: dest struct (date and time)</param>
    public virtual void CopyTimeValue(SysTimeDate DTP, SysTimeDate AEB, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      SysTimeDate p_DTP = DTP;
      SysTimeDate p_AEB = AEB;
      // Takes Day, Month, Year, Nanosecond and Microsecond first, then Hour down to Millisecond.
      CopySubsecondFields(p_DTP, p_AEB, GlobalContext);
      SysTimeDate p_DTP_1 = DTP;
      SysTimeDate p_AEB_1 = AEB;
      CopyTimeFieldsSimple(p_DTP_1, p_AEB_1, GlobalContext);
    } // DateTimeInput.CopyTimeValue

    /// <summary>copies values to the date_and_time</summary>
    /// <param name="dtp">IN: date and time</param>
    /// <param name="aeb">IN: date and time</param>
    public virtual void CopySubsecondFields(SysTimeDate DTP, SysTimeDate AEB, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      __GlobalContext _GLOBAL = (__GlobalContext)GlobalContext;
      SysTimeDate p_DTP = DTP;
      SysTimeDate p_AEB = AEB;
      // ValidateDateRange is called with type Dri.dub, so it copies Day, Month and Year. Its
      // year-range check runs only if that type equals 18.
      ValidateDateRange(_GLOBAL.Visuelembase.Dri.dub, p_DTP, p_AEB, GlobalContext);
      if (DTP.Nanosecond != EmptyValue)
      {
        AEB.Nanosecond = DTP.Nanosecond & 0xFFFF;
      }
      if (DTP.Microsecond != EmptyValue)
      {
        AEB.Microsecond = DTP.Microsecond & 0xFFFF;
      }
    } // DateTimeInput.CopySubsecondFields

    /// <summary>simple checks</summary>
    /// <param name="acm">IN: datetype</param>
    /// <param name="dtp">IN: source struct</param>
    /// <param name="aeb">IN: destination struct</param>
    public virtual void ValidateDateFields(short ACM, SysTimeDate DTP, SysTimeDate AEB, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      SysTimeDate p_DTP = DTP;
      SysTimeDate p_AEB = AEB;
      // Copies Hour down to Millisecond first, so the limit check below sees the merged time
      // fields.
      CopyTimeFields(p_DTP, p_AEB, GlobalContext);
      if (DTP.Day != EmptyValue)
      {
        AEB.Day = DTP.Day & 0xFFFF;
      }
      // Only type 7 is limited, and days from 0 to 48 always pass. At 49 days the rest must not
      // exceed 17:02:47.295. For example, 49 days at 17:02:47.296 fails, and 49 days at
      // 17:01:59.999 passes.
      if (ACM == 7)
      {
        if (AEB.Day < 49)
        {
          //OK
        }
        else if (AEB.Hour > 17)
        {
          MarkError(GlobalContext);
        }
        else if (AEB.Hour == 17)
        {
          if (AEB.Minute > 2)
          {
            MarkError(GlobalContext);
          }
          else if (AEB.Minute == 2)
          {
            if (AEB.Second > 47)
            {
              MarkError(GlobalContext);
            }
            else if (AEB.Second == 47)
            {
              if (AEB.Millisecond > 295)
              {
                MarkError(GlobalContext);
              }
            }
          }
        }
      }
    } // DateTimeInput.ValidateDateFields

    /// <summary>builds the date and time struct from the parsed field values</summary>
    public virtual SysTimeDate BuildDateValue(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      SysTimeDate BWJ = new SysTimeDate(GlobalContext);
      
      // Each field takes the first set code of its group, in priority order. For example, the year
      // takes code 12 over 14 over 13. Unset groups stay EmptyValue, so StoreParsedValue keeps the
      // variable's current value for them.
      BWJ.Year = (FirstDefinedField(12, 14, 13, 0, GlobalContext)) & 0xFFFF;
      
      BWJ.DayOfYear = (GetFieldOrDefault(10, 11, GlobalContext)) & 0xFFFF;
      
      BWJ.Month = (FirstDefinedField(5, 8, 9, 4, GlobalContext)) & 0xFFFF;
      
      BWJ.DayOfWeek = (FirstDefinedField(2, 3, 1, 0, GlobalContext)) & 0xFFFF;
      
      BWJ.Day = (GetFieldOrDefault(6, 7, GlobalContext)) & 0xFFFF;
      
      // A 24-hour value (code 15 or 16) is preferred. Without one, the hour comes from the 12-hour
      // fields converted by ResolveHour.
      BWJ.Hour = (GetFieldOrDefault(15, 16, GlobalContext)) & 0xFFFF;
      
      if (BWJ.Hour == EmptyValue)
      {
        BWJ.Hour = (ResolveHour(GlobalContext)) & 0xFFFF;
      }
      else if (!(ResolveHour(GlobalContext) == EmptyValue))
      {
        // When both forms are present, the converted 12-hour value must equal the 24-hour one. For
        // example, 15 together with 3 PM passes, and 15 together with 4 PM fails.
        if (BWJ.Hour != ResolveHour(GlobalContext))
        {
          MarkError(GlobalContext);
        }
      }
      
      BWJ.Minute = (GetFieldOrDefault(19, 20, GlobalContext)) & 0xFFFF;
      
      BWJ.Second = (GetFieldOrDefault(21, 22, GlobalContext)) & 0xFFFF;
      
      // Sub-second fields have a single code each, so they are taken directly from FieldValues and
      // may be EmptyValue.
      BWJ.Millisecond = FieldValues[23] & 0xFFFF;
      BWJ.Microsecond = FieldValues[24] & 0xFFFF;
      BWJ.Nanosecond = FieldValues[25] & 0xFFFF;
      return BWJ;
    } // DateTimeInput.BuildDateValue

    /// <summary>reads a three-digit millisecond value</summary>
    /// <param name="fsd">signifies the type of value</param>
    public virtual int ReadMilliseconds(short FSD, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      int RETURN = 0;
      
      // Always reads up to three digits without skipping, whichever of codes 23 to 25 was used.
      RETURN = (ReadDigits(3, GlobalContext)) & 0xFFFF;
      CheckRange(RETURN, 0, 999, GlobalContext);
      return RETURN;
    } // DateTimeInput.ReadMilliseconds

    /// <summary>checks the parsed fields for contradictions</summary>
    public virtual void ParseDateSequence(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      int val = 0;
      
      //month
      CheckFieldConsistency(5, 4, 8, 9, GlobalContext);
      
      //day
      CheckFieldPair(6, 7, GlobalContext);
      
      //year
      CheckFieldConsistency(12, 14, 13, 0, GlobalContext);
      
      //12h hour
      CheckFieldPair(17, 18, GlobalContext);
      
      //24h hour
      CheckFieldPair(15, 16, GlobalContext);
      
      //minute
      CheckFieldPair(19, 20, GlobalContext);
      
      //second
      CheckFieldPair(21, 22, GlobalContext);
      
      //a.m./p.m.
      CheckFieldPair(27, 26, GlobalContext);
      // Once an a.m./p.m. marker was read, some hour field must be set as well.
      if (GetFieldOrDefault(27, 26, GlobalContext) != EmptyValue)
      {
        if (FirstDefinedField(15, 16, 17, 18, GlobalContext) == EmptyValue)
        {
          MarkError(GlobalContext);
        }
        // A 24-hour value of 0 is refused when a marker is present.
        if (GetFieldOrDefault(15, 16, GlobalContext) == 0x00)
        {
          MarkError(GlobalContext);
        }
        val = (GetFieldOrDefault(15, 16, GlobalContext)) & 0xFFFF;
        // With the marker equal to 1, a 24-hour value above 12 is refused. For example, 15
        // together with PM fails.
        if (GetFieldOrDefault(27, 26, GlobalContext) == 1)
        {
          if ((val != EmptyValue) & (val > 12))
          {
            MarkError(GlobalContext);
          }
        }
      }
    } // DateTimeInput.ParseDateSequence

    /// <summary>compares the input text with the matching string</summary>
    public virtual bool MatchText(char[] FRZ, _3S.ElreVia.ConvertedIECCode.ShortWrapper JCQ, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      __GlobalContext _GLOBAL = (__GlobalContext)GlobalContext;
      
      bool RETURN = false;
      
      short iCHR2 = 0;
      
      // The match length is the length of FRZ as given by Visuelembase.Bs, and it is reported to
      // the caller through JCQ even when the match fails.
      JCQ.value = _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(_GLOBAL.Visuelembase.Bs(FRZ, GlobalContext));
      // A pattern longer than the remaining input cannot match.
      if (ReadIndex + JCQ.value > TextLength2)
      {
        return RETURN;
      }
      else
      {
        iCHR2 = 0;
        while (iCHR2 <= (JCQ.value) - 1)
        {
          // Both characters pass through Stringutils.fyw before comparison, so the match depends
          // on that mapping rather than on raw equality.
          if (_GLOBAL.Stringutils.fyw(GetWordAt(InputText, TextLength2, ReadIndex + iCHR2, GlobalContext), GlobalContext) != _GLOBAL.Stringutils.fyw(GetWordAt(FRZ, JCQ.value, iCHR2, GlobalContext), GlobalContext))
          {
            return RETURN;
          }
          iCHR2++;
        }
        // Success leaves ReadIndex unchanged. The caller advances it by JCQ.
        RETURN = true;
        return RETURN;
      }
    } // DateTimeInput.MatchText

    /// <summary>converts a 12-hour value into 24 hours according to the a.m./p.m. field</summary>
    public virtual int ResolveHour(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      int RETURN = 0;
      int valAmPm = 0;
      
      // Starts from the 12-hour value (code 17 or 18). When no 12-hour field is set, the result is
      // EmptyValue.
      RETURN = (GetFieldOrDefault(17, 18, GlobalContext)) & 0xFFFF;
      if (RETURN != EmptyValue)
      {
        valAmPm = (GetFieldOrDefault(27, 26, GlobalContext)) & 0xFFFF;
        // 12 AM becomes 0, and other a.m. hours stay unchanged.
        if (valAmPm == AmCode)
        {
          if (RETURN == 12)
          {
            RETURN = 0;
          }
        }
        else if (valAmPm == PmCode)
        {
          // A p.m. hour of 0 is an error. 12 PM stays 12, and other hours gain 12; for example, 3
          // PM becomes 15. Without a marker, the hour is returned as read.
          if (RETURN == 0)
          {
            MarkError(GlobalContext);
          }
          else if (RETURN != 12)
          {
            RETURN = RETURN + 12 & 0xFFFF;
          }
        }
        else
        {
          //remains untouched
        }
      }
      return RETURN;
    } // DateTimeInput.ResolveHour

    /// <summary>takes string, filters digits and converts it into a correct value for parameters</summary>
    /// <param name="qa">character array to parse</param>
    /// <param name="fsd">constant</param>
    /// <param name="acm">constant; data type</param>
    /// <param name="jdm">struct to write or override on</param>
    public virtual bool ParseNumericValue(char[] QA, short FSD, short ACM, SysTimeDate JDM, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      __GlobalContext _GLOBAL = (__GlobalContext)GlobalContext;
      
      bool RETURN = false;
      
      int cVAR = 0;
      short count = 0;
      char[] strTmp;
      short strLen = 0;
      __IecString str = new __IecString();
      long tmpDT = 0;
      double numberDT = 0;
      double timeFactor = 0;
      bool blnHadDot = false;
      bool blnRes = false;
      
      // Every field starts as EmptyValue. If the conversion fails, the struct is left that way,
      // and the caller returns false.
      JDM.Year =  EmptyValue & 0xFFFF;
      JDM.Month =  EmptyValue & 0xFFFF;
      JDM.DayOfYear =  EmptyValue & 0xFFFF;
      JDM.Day =  EmptyValue & 0xFFFF;
      JDM.DayOfWeek =  EmptyValue & 0xFFFF;
      JDM.Hour =  EmptyValue & 0xFFFF;
      JDM.Minute =  EmptyValue & 0xFFFF;
      JDM.Second =  EmptyValue & 0xFFFF;
      JDM.Millisecond =  EmptyValue & 0xFFFF;
      JDM.Microsecond =  EmptyValue & 0xFFFF;
      JDM.Nanosecond =  EmptyValue & 0xFFFF;
      blnRes = true;
      // Only types 7 and 32 can be given as a single number. Every other type is rejected.
      if (ACM == 7 || ACM == 32)
      {
        //convert chars to numbers
        strLen = (short)(_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.USINT_TO_INT(81) - 1);
        // Collects characters from QA while they are digits or the Fnl.fnp character, stopping
        // before 80 characters. An Fnl.fnp anywhere sets blnHadDot.
        str.__MOVE(__GlobalContext.EmptyText);
        while (count < strLen)
        {
          strTmp = QA;
          cVAR = (strTmp[count]) & 0xFFFF;
          // The first other character ends the number, so any text after it is ignored.
          if (((cVAR < _GLOBAL.Visuelembase.Fnl.foe) | (cVAR > _GLOBAL.Visuelembase.Fnl.fof)) && (cVAR != _GLOBAL.Visuelembase.Fnl.fnp))
          {
            break;
          }
          if (cVAR == _GLOBAL.Visuelembase.Fnl.fnp)
          {
            blnHadDot = true;
          }
          str.setCharacter(count, _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.WORD_TO_BYTE(cVAR));
          str.setCharacter(count + 1, 0);
          count++;
        }
        //convert values to struct
        if (_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__LEN(str) > 0)
        {
          // The collected text is converted as a floating-point number and then scaled by unit.
          // Type 32 multiplies by 1000 twice, and type 7 leaves the factor at 1.
          numberDT = _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.STRING_TO_LREAL(str);
          timeFactor = 1;
          if (ACM == 32)
          {
            timeFactor = 1000;
          }
          // For example, type 7 with code 15 and text "1.5" gives 1.5 × 3600000 = 5400000.
          // MillisToDateTime then yields Hour 1, Minute 30.
          if ((FSD == 15) || (FSD == 16) || (FSD == 17) || (FSD == 18))
          {
            //convert the given hours into the target unit
            tmpDT = _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.LREAL_TO_ULINT(numberDT * 60 * 60 * 1000 * timeFactor * timeFactor);
          }
          else if ((FSD == 19) || (FSD == 20))
          {
            tmpDT = _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.LREAL_TO_ULINT(numberDT * 60 * 1000 * timeFactor * timeFactor);
          }
          else if ((FSD == 21) || (FSD == 22))
          {
            tmpDT = _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.LREAL_TO_ULINT(numberDT * 1000 * timeFactor * timeFactor);
          }
          else if (FSD == 23)
          {
            // For code 23, type 7 takes the number as-is and refuses a fractional value. Codes 24
            // and 25 are refused for type 7, and code 25 also refuses a fractional value for type
            // 32.
            if (ACM == 7)
            {
              if (blnHadDot)
              {
                blnRes = false;
              }
              else
              {
                tmpDT = _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.LREAL_TO_ULINT(numberDT);
              }
            }
            else
            {
              tmpDT = _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.LREAL_TO_ULINT((numberDT * timeFactor) * timeFactor);
            }
          }
          else if (FSD == 24)
          {
            if (ACM == 7)
            {
              blnRes = false;
            }
            else
            {
              tmpDT = _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.LREAL_TO_ULINT(numberDT * timeFactor);
            }
          }
          else if (FSD == 25)
          {
            if (ACM == 7)
            {
              blnRes = false;
            }
            else if (blnHadDot)
            {
              blnRes = false;
            }
            else
            {
              tmpDT = _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.LREAL_TO_ULINT(numberDT);
            }
          }
          else
          {
            //date can't be non-complete
          }
        }
        else
        {
          blnRes = false;
        }
      }
      else
      {
        blnRes = false;
      }
      // For type 7, the converted total must fit into 4294967295, the largest 32-bit unsigned
      // value.
      if (ACM == 7)
      {
        // For example, 50 hours gives 180000000, which passes.
        if (tmpDT > 4294967295L)
        {
          blnRes = false;
        }
      }
      if (blnRes)
      {
        // Replaces the whole struct with the split value. Codes not handled above convert with
        // tmpDT still 0.
        JDM.__MOVE(MillisToDateTime(ACM, tmpDT, GlobalContext), GlobalContext);
      }
      RETURN = blnRes;
      return RETURN;
    } // DateTimeInput.ParseNumericValue

    /// <summary>calculates day values; different inits have diverse boundaries (day - letter, day without letters)</summary>
    /// <param name="fsd">signifies the type of value</param>
    public virtual int ReadDayOfMonth(short FSD, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      int RETURN = 0;
      
      // Code 6 reads digits without skipping, and code 7 with skipping. When RangeMax is 100 or
      // more (type Dri.dxw), up to five digits are read instead of two.
      if (FSD == 6)
      {
        if (RangeMax >= 100)
        {
          RETURN = (ReadDigits(5, GlobalContext)) & 0xFFFF;
        }
        else
        {
          RETURN = (ReadDigits(2, GlobalContext)) & 0xFFFF;
        }
        // Checks against the range that SetRangeForType set for the current data type.
        CheckRange(RETURN, RangeMin, RangeMax, GlobalContext);
      }
      else if (FSD == 7)
      {
        if (RangeMax >= 100)
        {
          // Here JDC is false, so fewer than five digits are also accepted when leading characters
          // are skipped.
          RETURN = (ReadDigitsWithFlag(5, false, GlobalContext)) & 0xFFFF;
        }
        else
        {
          RETURN = (ReadDigitsWithFlag(2, true, GlobalContext)) & 0xFFFF;
        }
        CheckRange(RETURN, RangeMin, RangeMax, GlobalContext);
      }
      else if (FSD == 10)
      {
        // Codes 10 and 11 are refused by this reader, like any unknown code.
        MarkError(GlobalContext);
      }
      else if (FSD == 11)
      {
        MarkError(GlobalContext);
      }
      else
      {
        MarkError(GlobalContext);
      }
      return RETURN;
    } // DateTimeInput.ReadDayOfMonth

    /// <summary>reads the month as name, abbreviation or digits</summary>
    /// <param name="fsd">signifies the type of value</param>
    public virtual int ReadMonth(short FSD, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      int RETURN = 0;
      
      short iFRC = 0;
      int i = 0;
      
      // Tries full month names in order 1 to 12 and takes the first match. ReadIndex advances by
      // the matched text's length, and the month number is returned.
      if (FSD == 5)
      {
        i = 1;
        while (i <= 12)
        {
          // A fresh wrapper for each attempt receives the length that MatchText reports.
          _3S.ElreVia.ConvertedIECCode.ShortWrapper p_iFRC = new _3S.ElreVia.ConvertedIECCode.ShortWrapper((short)0);
          bool TEMP = TryMatchLanguageText(MonthNames[i - 1], p_iFRC, GlobalContext);
          iFRC = p_iFRC.value;
          if (TEMP)
          {
            ReadIndex += iFRC;
            RETURN = i & 0xFFFF;
            return RETURN;
          }
          i = i + 1 & 0xFFFF;
        }
        MarkError(GlobalContext);
      }
      else if (FSD == 4)
      {
        // Abbreviations are tried for every month except May, whose table entry is skipped even
        // when it matches.
        i = 1;
        while (i <= 12)
        {
          _3S.ElreVia.ConvertedIECCode.ShortWrapper p_iFRC_1 = new _3S.ElreVia.ConvertedIECCode.ShortWrapper((short)0);
          bool TEMP_1 = TryMatchLanguageText(MonthAbbreviations[i - 1], p_iFRC_1, GlobalContext);
          iFRC = p_iFRC_1.value;
          if (i != 5 && TEMP_1)
          {
            ReadIndex += iFRC;
            RETURN = i & 0xFFFF;
            return RETURN;
          }
          i = i + 1 & 0xFFFF;
        }
        _3S.ElreVia.ConvertedIECCode.ShortWrapper p_iFRC_2 = new _3S.ElreVia.ConvertedIECCode.ShortWrapper((short)0);
        // May is matched last, against the label from TryMatchTextPattern. Only if that fails too
        // is the input an error.
        bool TEMP_2 = TryMatchTextPattern(p_iFRC_2, GlobalContext);
        iFRC = p_iFRC_2.value;
        if (TEMP_2)
        {
          ReadIndex += iFRC;
          RETURN = 5;
          return RETURN;
        }
        else
        {
          MarkError(GlobalContext);
        }
      }
      else if (FSD == 8)
      {
        // Numeric months use the same two-digit readers as other fields, and must lie from 1 to
        // 12.
        RETURN = (ReadDigits(2, GlobalContext)) & 0xFFFF;
        CheckRange(RETURN, 1, 12, GlobalContext);
      }
      else if (FSD == 9)
      {
        RETURN = (ReadDigitsWithFlag(2, true, GlobalContext)) & 0xFFFF;
        CheckRange(RETURN, 1, 12, GlobalContext);
      }
      else
      {
        //month not defined by those
        MarkError(GlobalContext);
      }
      return RETURN;
    } // DateTimeInput.ReadMonth

    /// <summary>reads the minutes</summary>
    /// <param name="fsd">signifies the type of value</param>
    public virtual int ReadMinutes(short FSD, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      int RETURN = 0;
      
      // Code 19 reads without skipping, and code 20 with skipping and an exact two-character
      // length. Any other code leaves 0, which still passes the range check below, so only the
      // flag fails it.
      if (FSD == 19)
      {
        RETURN = (ReadDigits(2, GlobalContext)) & 0xFFFF;
      }
      else if (FSD == 20)
      {
        RETURN = (ReadDigitsWithFlag(2, true, GlobalContext)) & 0xFFFF;
      }
      else
      {
        MarkError(GlobalContext);
      }
      // Minutes must lie from 0 to 59.
      CheckRange(RETURN, 0, 59, GlobalContext);
      return RETURN;
    } // DateTimeInput.ReadMinutes

    /// <summary>returns the first set value of the two fields</summary>
    public virtual int GetFieldOrDefault(short JDI, short JDJ, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      int RETURN = 0;
      
      // Two-code form of FirstDefinedField: it returns the first code's value if set, else the
      // second's, else EmptyValue.
      RETURN = (FirstDefinedField(JDI, JDJ, 0, 0, GlobalContext)) & 0xFFFF;
      return RETURN;
    } // DateTimeInput.GetFieldOrDefault

    /// <summary>method for comparing the props and checking, if they aren't contradictory</summary>
    /// <param name="jdi">element 1</param>
    /// <param name="jdj">element 2</param>
    public virtual void CheckFieldPair(short JDI, short JDJ, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      // Two-code form of CheckFieldConsistency: it is an error only when both codes are set and
      // differ.
      CheckFieldConsistency(JDI, JDJ, 0, 0, GlobalContext);
    } // DateTimeInput.CheckFieldPair

    /// <summary>reads the hour in 12-hour or 24-hour format</summary>
    /// <param name="fsd">signifies the type of value</param>
    public virtual int ReadHour(short FSD, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      int RETURN = 0;
      
      // The code first goes through the inherited AdjustCode, so the branches below test the
      // adjusted code, not the one passed in.
      FSD = AdjustCode(FSD, GlobalContext);
      // Codes 17 and 18 are 12-hour values limited to 1 to 12, and codes 15 and 16 are 24-hour
      // values limited to 0 to 23. The even codes skip leading characters.
      if (FSD == 17)
      {
        RETURN = (ReadDigits(2, GlobalContext)) & 0xFFFF;
        CheckRange(RETURN, 1, 12, GlobalContext);
      }
      else if (FSD == 18)
      {
        RETURN = (ReadDigitsWithFlag(2, true, GlobalContext)) & 0xFFFF;
        CheckRange(RETURN, 1, 12, GlobalContext);
      }
      else if (FSD == 15)
      {
        RETURN = (ReadDigits(2, GlobalContext)) & 0xFFFF;
        CheckRange(RETURN, 0, 23, GlobalContext);
      }
      else if (FSD == 16)
      {
        RETURN = (ReadDigitsWithFlag(2, true, GlobalContext)) & 0xFFFF;
        CheckRange(RETURN, 0, 23, GlobalContext);
      }
      else
      {
        MarkError(GlobalContext);
      }
      return RETURN;
    } // DateTimeInput.ReadHour

    /// <summary>sets error flag</summary>
    public virtual void MarkError(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      // Only sets the flag. Callers continue and decide for themselves whether to test HasError.
      HasError = true;
    }

    /// <summary>reads the year; two-digit years are expanded to a full year</summary>
    /// <param name="fsd">signifies the type of value</param>
    public virtual int ReadYear(short FSD, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      int RETURN = 0;
      
      // Codes 12 and 13 read a two-digit year, check it lies from 0 to 99, and expand it with
      // ExpandTwoDigitYear. For example, 30 becomes 1930 when the reference value is 2024.
      if (FSD == 12)
      {
        RETURN = (ReadDigits(2, GlobalContext)) & 0xFFFF;
        CheckRange(RETURN, 0, 99, GlobalContext);
        RETURN = (ExpandTwoDigitYear(RETURN, GlobalContext)) & 0xFFFF;
      }
      else if (FSD == 13)
      {
        RETURN = (ReadDigitsWithFlag(2, true, GlobalContext)) & 0xFFFF;
        //year < 100
        CheckRange(RETURN, 0, 99, GlobalContext);
        //expand to full year
        RETURN = (ExpandTwoDigitYear(RETURN, GlobalContext)) & 0xFFFF;
      }
      else if (FSD == 14)
      {
        // Code 14 takes up to four digits as the full year, with no range check here. A type-18
        // value is still range-checked later in ValidateDateRange.
        RETURN = (ReadDigits(4, GlobalContext)) & 0xFFFF;
      }
      else
      {
        MarkError(GlobalContext);
      }
      return RETURN;
    } // DateTimeInput.ReadYear
  }
}
