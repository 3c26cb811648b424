/*
 * Builds printf-style format buffers once, then picks one by a value's type code to write that
 * value into a caller's text buffer. The constructor calls ApplyFormats, which first calls __init
 * to allocate ten fresh CharBufferStrings and two five-slot tables. It then fills each buffer with
 * its format and stores it in NarrowTextTable or WideTextTable at the slot numbers Code0 to Code4.
 * FormatValueText chooses the table by the buffer's string type, maps the type code to a slot and
 * passes the format and value to context.Stringutils.Printf. UpdateTexts clears most of the
 * buffers when it is not running in copy code.
 */
using System;
using System.Text;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.alarmmanager
{
    /// <summary>
    /// Holds one set of printf-style formats for narrow buffers and another for wide buffers, each
    /// indexed by the same slot numbers from context.Alarmmanager.AlarmState.
    /// </summary>
    public class AlarmTextFormatter
    {
        public CharBufferString IntegerText;

        public CharBufferString IntegerTextAlt;

        public CharBufferString FloatText;

        public CharBufferString StringText;

        public CharBufferString WideStringText;

        public CharBufferString IntegerWText;

        public CharBufferString IntegerWTextAlt;

        public CharBufferString FloatWText;

        public CharBufferString StringWText;

        public CharBufferString StringWTextAlt;

        public CharBufferString[] NarrowTextTable;

        public CharBufferString[] WideTextTable;

        public AlarmTextFormatter(IGlobalContext GlobalContext)
        {
            __GlobalContext context = ((__GlobalContext) (GlobalContext));
            ApplyFormats(false, false, GlobalContext);
        }

        public virtual void __init(IGlobalContext GlobalContext)
        {
            __GlobalContext context = ((__GlobalContext) (GlobalContext));
            // Narrow buffers are created with 16 and wide ones with 17; FormatValueText treats a
            // buffer whose string type is 17 as wide. Each wide buffer's first argument is twice
            // that of its narrow partner: 3 against 6, 5 against 10, 6 against 12, 3 against 6 and
            // 4 against 8.
            IntegerText = (new CharBufferString((Int32) (3L), 16L, GlobalContext));
            IntegerTextAlt = (new CharBufferString((Int32) (5L), 16L, GlobalContext));
            FloatText = (new CharBufferString((Int32) (6L), 16L, GlobalContext));
            StringText = (new CharBufferString((Int32) (3L), 16L, GlobalContext));
            WideStringText = (new CharBufferString((Int32) (4L), 16L, GlobalContext));
            IntegerWText = (new CharBufferString((Int32) (6L), 17L, GlobalContext));
            IntegerWTextAlt = (new CharBufferString((Int32) (10L), 17L, GlobalContext));
            FloatWText = (new CharBufferString((Int32) (12L), 17L, GlobalContext));
            StringWText = (new CharBufferString((Int32) (6L), 17L, GlobalContext));
            StringWTextAlt = (new CharBufferString((Int32) (8L), 17L, GlobalContext));
            // Both tables have exactly five slots, so the Code0 to Code4 values used to index them
            // must lie between 0 and 4, or ApplyFormats throws IndexOutOfRangeException.
            NarrowTextTable = ((CharBufferString[]) (__Predefined.__ArrayCopy.__CREATE_55(new Int32[] { 5 }, GlobalContext)));
            WideTextTable = ((CharBufferString[]) (__Predefined.__ArrayCopy.__CREATE_55(new Int32[] { 5 }, GlobalContext)));
        }

        public virtual Boolean ApplyFormats(Boolean initRetains, Boolean inCopyCode, IGlobalContext GlobalContext)
        {
            __GlobalContext context = ((__GlobalContext) (GlobalContext));
            // Every call rebuilds all the buffers through __init before refilling them, so buffers
            // obtained before the call are no longer the ones held in the tables. Both flags are
            // ignored and the result is always false.
            __init(GlobalContext);
            Boolean result = false;
            __IecString intFormat = ((__IecString) ((new __IecString((Int32) (2L), "%d"))));
            __IecString intFormatAlt = ((__IecString) ((new __IecString((Int32) (2L), "%d"))));
            __IecString longFormat = ((__IecString) ((new __IecString((Int32) (4L), "%lld"))));
            __IecString floatFormat = ((__IecString) ((new __IecString((Int32) (5L), "%5.2f"))));
            __IecString stringFormat = ((__IecString) ((new __IecString((Int32) (2L), "%s"))));
            __IecString wideStringFormat = ((__IecString) ((new __IecString((Int32) (3L), "%ws"))));
            // The integer and alternate integer buffers get "%d", the float ones "%5.2f" and the
            // string ones "%s". Only the narrow WideStringText gets "%ws"; its wide partner
            // StringWTextAlt gets "%s". Each __IecString's first argument matches the length of
            // its text, for example 5 for "%5.2f".
            IntegerText.FromString((intFormat.GetString()), GlobalContext);
            IntegerTextAlt.FromString((intFormatAlt.GetString()), GlobalContext);
            FloatText.FromString((floatFormat.GetString()), GlobalContext);
            StringText.FromString((stringFormat.GetString()), GlobalContext);
            WideStringText.FromString((wideStringFormat.GetString()), GlobalContext);
            IntegerWText.FromString((intFormat.GetString()), GlobalContext);
            IntegerWTextAlt.FromString((intFormatAlt.GetString()), GlobalContext);
            FloatWText.FromString((floatFormat.GetString()), GlobalContext);
            StringWText.FromString((stringFormat.GetString()), GlobalContext);
            StringWTextAlt.FromString((stringFormat.GetString()), GlobalContext);
            // The tables hold the same objects as the fields, so a later change to a field
            // buffer's contents is seen through the table. If two codes had the same value, the
            // later line would overwrite the earlier slot.
            NarrowTextTable[((Int32) (context.Alarmmanager.AlarmState.Code0))] = IntegerText;
            NarrowTextTable[((Int32) (context.Alarmmanager.AlarmState.Code1))] = IntegerTextAlt;
            NarrowTextTable[((Int32) (context.Alarmmanager.AlarmState.Code2))] = FloatText;
            NarrowTextTable[((Int32) (context.Alarmmanager.AlarmState.Code3))] = StringText;
            NarrowTextTable[((Int32) (context.Alarmmanager.AlarmState.Code4))] = WideStringText;
            WideTextTable[((Int32) (context.Alarmmanager.AlarmState.Code0))] = IntegerWText;
            WideTextTable[((Int32) (context.Alarmmanager.AlarmState.Code1))] = IntegerWTextAlt;
            WideTextTable[((Int32) (context.Alarmmanager.AlarmState.Code2))] = FloatWText;
            WideTextTable[((Int32) (context.Alarmmanager.AlarmState.Code3))] = StringWText;
            WideTextTable[((Int32) (context.Alarmmanager.AlarmState.Code4))] = StringWTextAlt;
            return result;
        }

        public virtual void ResetState(IGlobalContext GlobalContext)
        {
        }

        public virtual Boolean UpdateTexts(Boolean inCopyCode, IGlobalContext GlobalContext)
        {
            Boolean result = false;
            // Clears only when inCopyCode is false. WideStringText and StringWTextAlt are not
            // among the eight buffers cleared, and the result is always false.
            if((inCopyCode == false))
            {
                IntegerText.ClearText(inCopyCode, GlobalContext);
                IntegerTextAlt.ClearText(inCopyCode, GlobalContext);
                FloatText.ClearText(inCopyCode, GlobalContext);
                StringText.ClearText(inCopyCode, GlobalContext);
                IntegerWText.ClearText(inCopyCode, GlobalContext);
                IntegerWTextAlt.ClearText(inCopyCode, GlobalContext);
                FloatWText.ClearText(inCopyCode, GlobalContext);
                StringWText.ClearText(inCopyCode, GlobalContext);
            }
            return result;
        }

        public virtual Char[] FormatValueText(PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.ITypedValue typedValue, PELTELOR.ElreVia.VisuInterfaceExtensions.StringUtils.ICharBufferString buffer, IGlobalContext GlobalContext)
        {
            __GlobalContext context = ((__GlobalContext) (GlobalContext));
            Char[] result = default(Char[]);
            CharBufferString[] formats = default(CharBufferString[]);
            CharBufferString format = default(CharBufferString);
            __IecString scratch = ((__IecString) ((new __IecString((Int32) (5L)))));
            __IecString unknownText = ((__IecString) ((new __IecString("???"))));
            Int16 useFallback = ((Int16) (0));
            Int64 valueType = ((Int64) (0L));
            Int16 numberBase = ((Int16) (10));
            result = (Char[]) null;
            // A result of null means nothing was formatted. This happens only when typedValue is
            // the reference held in context.Alarmmanager.AlarmState.Tag. Every other path returns the
            // buffer's wide text, even when the buffer was left untouched or set to "???".
            if((((object) (typedValue)) != context.Alarmmanager.AlarmState.Tag))
            {
                // A type code of 0 skips formatting altogether, so the buffer keeps its previous
                // text and that text is returned. A null typedValue only gets past the test above
                // when Tag is also null; otherwise it throws NullReferenceException here.
                if((typedValue.GetType((IGlobalContext) (GlobalContext)) != 0L))
                {
                    // Only a string type of 17 selects the wide formats; any other value,
                    // including 16, falls through to the narrow table.
                    if((buffer.__getStringType((IGlobalContext) (GlobalContext)) == 17L))
                    {
                        formats = ((CharBufferString[]) (WideTextTable));
                    }
                    else
                    {
                        formats = ((CharBufferString[]) (NarrowTextTable));
                    }
                    useFallback = ((Int16) (0));
                    valueType = ((Int64) (typedValue.GetType((IGlobalContext) (GlobalContext))));
                    // Codes 1–4, 6–8 and 10–12 use the Code0 slot; codes 5, 9 and 13 use Code1;
                    // codes 14 and 15 use Code2, the float slot; code 16 uses Code3; and code 17
                    // uses Code4. For example, code 15 on a narrow buffer picks FloatText with
                    // "%5.2f".
                    if((valueType == 1L) || (valueType == 6L) || (valueType == 7L) || (valueType == 8L) || (valueType == 2L) || (valueType == 10L) || (valueType == 3L) || (valueType == 11L) || (valueType == 4L) || (valueType == 12L))
                    {
                        format = ((CharBufferString) (formats[((Int32) (context.Alarmmanager.AlarmState.Code0))]));
                    }
                    else if((valueType == 5L) || (valueType == 9L) || (valueType == 13L))
                    {
                        format = ((CharBufferString) (formats[((Int32) (context.Alarmmanager.AlarmState.Code1))]));
                    }
                    else if((valueType == 14L) || (valueType == 15L))
                    {
                        format = ((CharBufferString) (formats[((Int32) (context.Alarmmanager.AlarmState.Code2))]));
                    }
                    else if((valueType == 16L))
                    {
                        format = ((CharBufferString) (formats[((Int32) (context.Alarmmanager.AlarmState.Code3))]));
                    }
                    else if((valueType == 17L))
                    {
                        format = ((CharBufferString) (formats[((Int32) (context.Alarmmanager.AlarmState.Code4))]));
                    }
                    else if((valueType == 18L))
                    {
                        // Codes 18–21, 37 and 46–48 leave format unset and take the fallback below
                        // instead.
                        useFallback = ((Int16) (1));
                    }
                    else if((valueType == 37L))
                    {
                        useFallback = ((Int16) (1));
                    }
                    else if((valueType == 46L))
                    {
                        useFallback = ((Int16) (1));
                    }
                    else if((valueType == 47L))
                    {
                        useFallback = ((Int16) (1));
                    }
                    else if((valueType == 48L))
                    {
                        useFallback = ((Int16) (1));
                    }
                    else if((valueType == 19L))
                    {
                        useFallback = ((Int16) (1));
                    }
                    else if((valueType == 21L))
                    {
                        useFallback = ((Int16) (1));
                    }
                    else if((valueType == 20L))
                    {
                        useFallback = ((Int16) (1));
                    }
                    else if((valueType == 29L))
                    {
                        // Code 29, and any code not listed above, writes "???" into the buffer and
                        // returns at once. Because result is still null at that point, these
                        // callers get null rather than the buffer's text.
                        buffer.FromString("???", (IGlobalContext) (GlobalContext));
                        return result;
                    }
                    else
                    {
                        buffer.FromString("???", (IGlobalContext) (GlobalContext));
                        return result;
                    }
                    if((useFallback == ((Int16) (0))))
                    {
                        // Printf takes the concrete CharBufferString, so a buffer of any other
                        // ICharBufferString implementation throws InvalidCastException here. The
                        // type code is passed on along with the value.
                        context.Stringutils.Printf((CharBufferString) ((object) (buffer)), format, typedValue.GetValue((IGlobalContext) (GlobalContext)), valueType, GlobalContext);
                    }
                    else
                    {
                        // The fallback prints unknownText through the Code3 slot, which is "%s" in
                        // both tables. It passes 16 as the type code, the same code that selects
                        // that slot in the lookup above.
                        context.Stringutils.gup((unknownText.value), GlobalContext);
                        format = ((CharBufferString) (formats[((Int32) (context.Alarmmanager.AlarmState.Code3))]));
                        context.Stringutils.Printf((CharBufferString) ((object) (buffer)), format, unknownText, 16L, GlobalContext);
                    }
                }
                // Reached after formatting or after a type code of 0; in either case the buffer's
                // wide text is returned.
                result = ((Char[]) (buffer.AsWString((IGlobalContext) (GlobalContext))));
            }
            return result;
        }
    }
}
