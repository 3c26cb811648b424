/*
 * Fills alarm message templates by copying a source text into a target character buffer and
 * swapping placeholder tokens for the alarm's timestamp, state, expression, priority, class and
 * formatted values. It also builds date and time strings from pattern letters. BuildAlarmMessage
 * drives the fill: it calls ReplaceToken for each fixed token and ReplaceValueTags for each open
 * value tag, and both edit the same target buffer in place. ReplaceToken and ReplaceValueTags
 * first load their strings into fixed-size local character buffers created with the text's string
 * type. Most methods cast GlobalContext to __GlobalContext to reach the shared Alarmmanager state,
 * its Messages configuration and Stringutils. String and timestamp arguments are deep-copied
 * first, so local edits leave the caller's values alone.
 */
namespace _3S.ElreVia.IntegratedVisu.__Generated
{
    using System;
    using _3S.ElreVia.ConvertedIECCode;
    using _3S.ElreVia.IntegratedVisu.__Generated.__Predefined;
    using _3S.ElreVia.VisuGenerated;
    public partial class __GlobalContext : IGlobalContext3, IGlobalContext2, IGlobalContext, IVisuGlobalContextProxy8, IVisuGlobalContextProxy7, IVisuGlobalContextProxy6, IVisuGlobalContextProxy5, IVisuGlobalContextProxy4, IVisuGlobalContextProxy3, IVisuGlobalContextProxy2, IVisuGlobalContextProxy, IVisuGlobalContextAccess7, IVisuGlobalContextAccess6, IVisuGlobalContextAccess5, IVisuGlobalContextAccess4, IVisuGlobalContextAccess3, IVisuGlobalContextAccess2, IVisuGlobalContextAccess, VisuInterfaceExtensions.Trace.IVisuGlobalContextTraceAccess
    {
        public partial class __Alarmmanager
        {
            /// <summary>
            /// Replaces token with replacement inside text. Both strings are loaded into local
            /// character buffers of 53 and 513 elements, which are then handed to
            /// Alarmmanager.ReplaceText. If either string cannot be loaded by FromString, the call
            /// changes nothing.
            /// </summary>
            public void ReplaceToken(global::_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString token, global::_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString replacement, global::_3S.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString text, global::_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
                global::_3S.ElreVia.IntegratedVisu.__Generated.__GlobalContext _3SLocal_GlobalContext_ = ((global::_3S.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
                global::System.SByte diff;
                global::System.Int16 diffo;
                global::_3S.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString diffoffset;
                global::System.Char[] diffofs;
                global::_3S.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString difoffset;
                global::System.Char[] difofs;
                // Works on deep copies of both strings, so the method uses its own instances
                // rather than the caller's.
                token = token.__getDeepCopy();
                replacement = replacement.__getDeepCopy();
                // diff is 2 * (DefaultPriority + 1); with DefaultPriority 3 it is 8. If
                // DefaultPriority exceeds 62 the SByte product wraps. The token buffer capacity is
                // the length of its array.
                diff = ((global::System.SByte)((global::_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.USINT_TO_SINT(2) * (global::_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.BYTE_TO_SINT(_3SLocal_GlobalContext_.Alarmmanager.AlarmState.DefaultPriority) + global::_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.USINT_TO_SINT(1)))));
                // diffo is 2 * (MaxCount + 1), cast to Int16; MaxCount 10 gives 22. The
                // replacement buffer capacity is the length of its array.
                // A MaxCount above 16382 does not fit in Int16.
                diffo = ((global::System.Int16)((2 * (global::_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.WORD_TO_INT(_3SLocal_GlobalContext_.Alarmmanager.AlarmState.MaxCount) + global::_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.USINT_TO_SINT(1)))));
                // The staging buffers take text's string type, so token, replacement and target
                // share one string type when ReplaceText works on them.
                diffoffset = new global::_3S.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(0, text.__getStringType(GlobalContext), GlobalContext);
                {
                    global::System.Int32[] TMP0;
                    TMP0 = new global::System.Int32[1];
                    TMP0[0] = 53;
                    // TMP0 holds a single dimension, 53, and __CREATE_29 uses it to build the
                    // token's character array.
                    diffofs = global::_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_29(TMP0, GlobalContext);
                }
                difoffset = new global::_3S.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(0, text.__getStringType(GlobalContext), GlobalContext);
                {
                    global::System.Int32[] TMP1;
                    TMP1 = new global::System.Int32[1];
                    TMP1[0] = 513;
                    // The replacement array gets 513 elements, far more than the token's 53, so
                    // long substitutions such as the full token list from FormatAlarmText have
                    // room.
                    difofs = global::_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_29(TMP1, GlobalContext);
                }
                diffoffset.SetBuffer(diffofs, _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_UINT(((global::System.Int16)(diffofs.Length))), text.__getStringType(GlobalContext), GlobalContext);
                difoffset.SetBuffer(difofs, _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_UINT(((global::System.Int16)(difofs.Length))), text.__getStringType(GlobalContext), GlobalContext);
                // The nesting fixes the order of steps. The replacement is loaded only after the
                // token loads, and ReplaceText runs only when both succeed. If either FromString
                // returns false, text stays as it was.
                if (diffoffset.FromString(token.GetString(), GlobalContext))
                {
                    if (difoffset.FromString(replacement.GetString(), GlobalContext))
                    {
                        _3SLocal_GlobalContext_.Alarmmanager.ReplaceText(text, diffoffset, difoffset, GlobalContext);
                    }
                }
            }
            /// <summary>
            /// Asks ReplaceToken to swap the AllDefaultMarker string in text for a literal made of
            /// a space and the seven tokens &lt;DATE&gt; through &lt;PRIORITY&gt;. A text carrying
            /// the marker therefore expands into those placeholders. The ICharBufferString argument
            /// is cast to CharBufferString, which throws InvalidCastException for any other
            /// implementation.
            /// </summary>
            public global::System.Boolean FormatAlarmText(global::_3S.ElreVia.VisuInterfaceExtensions.StringUtils.ICharBufferString text, global::_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
                global::_3S.ElreVia.IntegratedVisu.__Generated.__GlobalContext _3SLocal_GlobalContext_ = ((global::_3S.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
                global::System.Boolean RETVAL = default(global::System.Boolean);
                global::_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString dif;
                dif = new global::_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
                dif.__MOVE(__GlobalContext.AllDefaultMarker);
                // The marker becomes the token and must fit the 53-element token buffer inside
                // ReplaceToken. The literal goes to the 513-element replacement buffer.
                _3SLocal_GlobalContext_.Alarmmanager.ReplaceToken(dif, new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(71, " <DATE><TIME><STATE><TRIGGERVALUE><CURRENTVALUE><CLASS><PRIORITY>"), ((global::_3S.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString)(text)), GlobalContext);
                return RETVAL;
            }
            /// <summary>
            /// Replaces each occurrence of an open tag such as "&lt;CURRENTVALUE", up to its
            /// closing '&gt;', with the formatted typedValue. Any text between the tag name and
            /// '&gt;' becomes a Printf format; with none, Config.ValueToString renders the value.
            /// The loop moves past each inserted value. It returns as soon as no further tag, or no
            /// closing '&gt;', is found.
            /// </summary>
            public void ReplaceValueTags(global::_3S.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString text, global::_3S.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString tag, global::_3S.ElreVia.VisuInterfaceExtensions.AlarmTable.ITypedValue typedValue, global::_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
                global::_3S.ElreVia.IntegratedVisu.__Generated.__GlobalContext _3SLocal_GlobalContext_ = ((global::_3S.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
                global::System.SByte ldiff;
                global::System.SByte lval;
                global::System.SByte ldifx;
                global::System.Int16 start;
                global::System.Int16 end;
                global::System.Int16 addn;
                global::System.Int32 point;
                global::System.Boolean condition;
                global::_3S.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString format;
                global::System.Char[] fmat;
                global::_3S.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString value;
                global::System.Char[] valu;
                global::_3S.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString help;
                global::System.Char[] halp;
                // Buffer sizes work out as follows: ldiff is 2*2=4, lval is 20*2=40 and ldifx is
                // 30*2=60. The SetBuffer calls below add one, giving capacities of 5, 41 and 61,
                // which match the arrays of 5, 41 and 61 elements.
                ldiff = ((global::System.SByte)((global::_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.USINT_TO_SINT(2) * global::_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.USINT_TO_SINT(2))));
                lval = ((global::System.SByte)((global::_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.USINT_TO_SINT(20) * global::_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.USINT_TO_SINT(2))));
                ldifx = ((global::System.SByte)((global::_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.USINT_TO_SINT(30) * global::_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.USINT_TO_SINT(2))));
                start = ((global::System.Int16)(0));
                end = ((global::System.Int16)(0));
                addn = ((global::System.Int16)(0));
                // The search starts at position 1. Throughout the loop, CompareFrom results of 0
                // or less are treated as not found.
                point = 1;
                condition = false;
                // format, value and help start with text's string type and receive their fixed
                // arrays through SetBuffer below.
                format = new global::_3S.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(0, text.__getStringType(GlobalContext), GlobalContext);
                {
                    global::System.Int32[] TMP2;
                    TMP2 = new global::System.Int32[1];
                    TMP2[0] = 5;
                    fmat = global::_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_29(TMP2, GlobalContext);
                }
                value = new global::_3S.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(0, text.__getStringType(GlobalContext), GlobalContext);
                {
                    global::System.Int32[] TMP3;
                    TMP3 = new global::System.Int32[1];
                    TMP3[0] = 41;
                    valu = global::_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_29(TMP3, GlobalContext);
                }
                help = new global::_3S.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(0, text.__getStringType(GlobalContext), GlobalContext);
                {
                    global::System.Int32[] TMP4;
                    TMP4 = new global::System.Int32[1];
                    TMP4[0] = 61;
                    halp = global::_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_29(TMP4, GlobalContext);
                }
                format.SetBuffer(fmat, _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_UINT(((global::System.Int16)((ldiff + 1)))), text.__getStringType(GlobalContext), GlobalContext);
                value.SetBuffer(valu, _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_UINT(((global::System.Int16)((lval + 1)))), text.__getStringType(GlobalContext), GlobalContext);
                help.SetBuffer(halp, _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_UINT(((global::System.Int16)((ldifx + 1)))), text.__getStringType(GlobalContext), GlobalContext);
                // addn is the tag length, for example 13 for "<CURRENTVALUE". It is used to step
                // from the tag start to the characters after the tag name.
                addn = _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(tag.GetLength(GlobalContext));
                // The format buffer holds only the closing delimiter ">", which the loop searches
                // for to find the end of each tag.
                format.FromString(">", GlobalContext);
                while (true)
                {
                    start = text.CompareFrom(tag, point, GlobalContext);
                    end = ((global::System.Int16)(0));
                    {
                        if ((start > 0))
                        {
                            // The search for '>' begins one position after the tag start, so the
                            // delimiter found is the first one following this tag.
                            end = text.CompareFrom(format, _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_UINT(start) + 1, GlobalContext);
                            if ((end > 0))
                            {
                                // condition is reset on each pass, so OverlayFrom runs only when
                                // this pass produced a value.
                                condition = false;
                                // In C#, & binds tighter than |, so the test reads first OR
                                // (second AND third). Neither operator short-circuits, so all
                                // three SetString calls run in that order on every pass.
                                if ((text.SetString(((global::System.Int16)((start + addn))), new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(1, ">"), GlobalContext) | text.SetString(((global::System.Int16)((start + addn))), new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(1, " "), GlobalContext) & text.SetString(((global::System.Int16)((start + addn + 1))), new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(1, "%"), GlobalContext)))
                                {
                                    // Copies the characters between the tag name and '>' into
                                    // help. Their count is end - (start + addn + 1); for example,
                                    // start 5, addn 13 and end 21 give 2 characters from position
                                    // 19.
                                    text.CopyRangeTo(((global::System.Int16)((end - (start + addn + 1)))), ((global::System.Int16)((start + addn + 1))), help, GlobalContext);
                                    // If nothing lies between the name and '>',
                                    // Config.ValueToString renders the value. Otherwise help is
                                    // the format string passed to Printf, together with the raw
                                    // value and its type.
                                    if ((help.GetLength(GlobalContext) == 0))
                                    {
                                        _3SLocal_GlobalContext_.Alarmmanager.Messages.Config.ValueToString(typedValue, value, GlobalContext);
                                    }
                                    else
                                    {
                                        _3SLocal_GlobalContext_.Stringutils.Printf(value, help, typedValue.GetValue(((global::_3S.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext))), typedValue.GetType(((global::_3S.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext))), GlobalContext);
                                    }
                                    condition = true;
                                }
                                if (condition)
                                {
                                    // Overwrites end - start + 1 characters from start, which
                                    // covers the tag from its first character through '>'
                                    // inclusive. For example, start 5 and end 21 replace 17
                                    // characters with the value, which holds at most 41
                                    // characters.
                                    text.OverlayFrom(value, ((global::System.Int16)((((global::System.Int16)((end - start))) + 1))), start, GlobalContext);
                                    // end moves to the end of the inserted value; for example,
                                    // start 5 with a 4-character value gives 9. The next search
                                    // then resumes after the value and cannot match text inside
                                    // it.
                                    end = ((global::System.Int16)((start + _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(value.GetLength(GlobalContext)))));
                                }
                            }
                            else
                            {
                                // A tag with no closing '>' after it ends the scan. That tag and
                                // everything after it are left unexpanded.
                                return;
                            }
                        }
                        else
                        {
                            // No further tag was found from point, so the scan is complete.
                            return;
                        }
                        // The next search position is end, cut to its low 16 bits. When no value
                        // was inserted, end is still the position of '>', and the scan resumes
                        // from there.
                        point = global::_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_UINT(end) & 65535;
                    }
                }
            }
            /// <summary>
            /// Builds target from the source template. It copies source, then replaces
            /// &lt;DATE&gt;, &lt;TIME&gt;, &lt;STATE&gt;, &lt;EXPRESSION&gt;, &lt;PRIORITY&gt; and
            /// &lt;CLASS&gt; through ReplaceToken. Finally it expands the open tags for the trigger
            /// value, the current value and two latch values through ReplaceValueTags. Each step
            /// edits target in place, so tokens are resolved in the order of the calls.
            /// </summary>
            public void BuildAlarmMessage(global::_3S.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString source, global::_3S.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString target, global::_3S.ElreVia.IntegratedVisu.__Generated.systimertc.SystemTimeDateValues timestamp, global::System.Int16 state, global::_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString expression, global::System.Int16 priority, global::_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString alarmClass, global::_3S.ElreVia.VisuInterfaceExtensions.AlarmTable.ITypedValue currentValue, global::_3S.ElreVia.VisuInterfaceExtensions.AlarmTable.ITypedValue triggerValue, global::_3S.ElreVia.VisuInterfaceExtensions.AlarmTable.ITypedValue latch1, global::_3S.ElreVia.VisuInterfaceExtensions.AlarmTable.ITypedValue latch2, global::_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
                global::_3S.ElreVia.IntegratedVisu.__Generated.__GlobalContext _3SLocal_GlobalContext_ = ((global::_3S.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
                global::System.SByte diff;
                global::_3S.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString value;
                global::System.Char[] valu;
                // timestamp, expression and alarmClass are deep-copied, so the formatters and
                // ReplaceToken receive private instances.
                timestamp = ((global::_3S.ElreVia.IntegratedVisu.__Generated.systimertc.SystemTimeDateValues)(timestamp.__getDeepCopy(GlobalContext)));
                expression = expression.__getDeepCopy();
                alarmClass = alarmClass.__getDeepCopy();
                // diff is 2 * (DefaultPriority + 1); the value buffer capacity is the length of its
                // array.
                diff = ((global::System.SByte)((global::_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.USINT_TO_SINT(2) * (global::_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.BYTE_TO_SINT(_3SLocal_GlobalContext_.Alarmmanager.AlarmState.DefaultPriority) + global::_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.USINT_TO_SINT(1)))));
                // value is a 53-element staging buffer with target's string type. It holds each
                // value tag prefix in turn before that prefix is passed to ReplaceValueTags.
                value = new global::_3S.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(0, target.__getStringType(GlobalContext), GlobalContext);
                {
                    global::System.Int32[] TMP5;
                    TMP5 = new global::System.Int32[1];
                    TMP5[0] = 53;
                    valu = global::_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_29(TMP5, GlobalContext);
                }
                // When source.GetChars equals AlarmState.Tag under ==, the method returns before
                // copying anything, so target keeps its previous contents.
                if ((source.GetChars(GlobalContext) == _3SLocal_GlobalContext_.Alarmmanager.AlarmState.Tag))
                {
                    return;
                }
                value.SetBuffer(valu, _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_UINT(((global::System.Int16)(valu.Length))), target.__getStringType(GlobalContext), GlobalContext);
                // Copying first keeps source unchanged as the template; every later step rewrites
                // only target.
                target.Copy(source, GlobalContext);
                // DATE and TIME both come from the same timestamp, through
                // Messages.Converter.Format and Messages.Buffer.Format with 0 respectively.
                _3SLocal_GlobalContext_.Alarmmanager.ReplaceToken(new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(6, "<DATE>"), _3SLocal_GlobalContext_.Alarmmanager.Messages.Converter.Format(timestamp, GlobalContext), target, GlobalContext);
                _3SLocal_GlobalContext_.Alarmmanager.ReplaceToken(new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(6, "<TIME>"), _3SLocal_GlobalContext_.Alarmmanager.Messages.Buffer.Format(timestamp, 0, GlobalContext), target, GlobalContext);
                _3SLocal_GlobalContext_.Alarmmanager.ReplaceToken(new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(7, "<STATE>"), _3SLocal_GlobalContext_.Alarmmanager.GetStateText(state, GlobalContext), target, GlobalContext);
                _3SLocal_GlobalContext_.Alarmmanager.ReplaceToken(new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(12, "<EXPRESSION>"), expression, target, GlobalContext);
                _3SLocal_GlobalContext_.Alarmmanager.ReplaceToken(new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(10, "<PRIORITY>"), _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.BYTE_TO_STRING(priority), target, GlobalContext);
                _3SLocal_GlobalContext_.Alarmmanager.ReplaceToken(new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(7, "<CLASS>"), alarmClass, target, GlobalContext);
                // The value tags are loaded without their closing '>' because ReplaceValueTags
                // finds the '>' itself and reads anything in between as a format. Each FromString
                // overwrites the previous prefix in value, and a prefix that fails to load skips
                // its tag.
                if (value.FromString("<TRIGGERVALUE", GlobalContext))
                {
                    _3SLocal_GlobalContext_.Alarmmanager.ReplaceValueTags(target, value, triggerValue, GlobalContext);
                }
                if (value.FromString("<CURRENTVALUE", GlobalContext))
                {
                    _3SLocal_GlobalContext_.Alarmmanager.ReplaceValueTags(target, value, currentValue, GlobalContext);
                }
                if (value.FromString("<LATCH1", GlobalContext))
                {
                    _3SLocal_GlobalContext_.Alarmmanager.ReplaceValueTags(target, value, latch1, GlobalContext);
                }
                if (value.FromString("<LATCH2", GlobalContext))
                {
                    _3SLocal_GlobalContext_.Alarmmanager.ReplaceValueTags(target, value, latch2, GlobalContext);
                }
            }
            /// <summary>
            /// Fills a date pattern from dateTime by replacing the first occurrence of yyyy (or yy
            /// when yyyy is absent), then MM, then dd; other characters stay as written. __FIND
            /// gives 0 when a pattern is missing. __REPLACE(s, repl, L, P) swaps L characters of s
            /// starting at P for repl, as in the IEC 61131-3 string functions.
            /// </summary>
            public global::_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString FormatDate(global::_3S.ElreVia.IntegratedVisu.__Generated.systimertc.SystemTimeDateValues dateTime, global::_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString format, global::_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
                global::_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString RETVAL = new global::_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
                global::_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString repl = new global::_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
                global::_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString sformat = new global::_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
                global::System.Int16 index;
                dateTime = ((global::_3S.ElreVia.IntegratedVisu.__Generated.systimertc.SystemTimeDateValues)(dateTime.__getDeepCopy(GlobalContext)));
                format = format.__getDeepCopy();
                index = ((global::System.Int16)(0));
                sformat.__MOVE(format);
                // yyyy is searched before yy so that a four-letter year pattern is not consumed as
                // yy; yy is tried only when yyyy is absent.
                index = global::_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__FIND(sformat, "yyyy");
                if ((index != 0))
                {
                    repl.__MOVE(_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.WORD_TO_STRING(dateTime.Year));
                    sformat.__MOVE(global::_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__REPLACE(sformat, repl, 4, index));
                }
                else
                {
                    index = global::_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__FIND(sformat, "yy");
                    if ((index != 0))
                    {
                        // yy takes Year modulo 100, the last two digits of the year.
                        repl.__MOVE(_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.WORD_TO_STRING(dateTime.Year % 100));
                        sformat.__MOVE(_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__REPLACE(sformat, repl, 2, index));
                    }
                }
                index = _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__FIND(sformat, "MM");
                if ((index != 0))
                {
                    repl.__MOVE(_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.WORD_TO_STRING(dateTime.Month));
                    // A month below 10 gets a leading zero: Month 3 gives "03", and Month 11 stays
                    // "11".
                    if ((dateTime.Month < 10))
                    {
                        repl.__MOVE(global::_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__CONCAT("0", repl));
                    }
                    sformat.__MOVE(global::_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__REPLACE(sformat, repl, 2, index));
                }
                index = _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__FIND(sformat, "dd");
                if ((index != 0))
                {
                    repl.__MOVE(_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.WORD_TO_STRING(dateTime.Day));
                    // Days are padded the same way: Day 7 gives "07".
                    if ((dateTime.Day < 10))
                    {
                        repl.__MOVE(global::_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__CONCAT("0", repl));
                    }
                    sformat.__MOVE(global::_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__REPLACE(sformat, repl, 2, index));
                }
                RETVAL.__MOVE(sformat);
                return RETVAL;
            }
            /// <summary>
            /// Returns format when Stringutils.StringLength reports at least one character,
            /// otherwise the configured Messages.DateFormat, so an empty pattern selects the
            /// default.
            /// </summary>
            public global::_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString NonEmptyOrDefault(global::_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString format, global::_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
                global::_3S.ElreVia.IntegratedVisu.__Generated.__GlobalContext _3SLocal_GlobalContext_ = ((global::_3S.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
                global::_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString RETVAL = new global::_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
                format = format.__getDeepCopy();
                if ((_3SLocal_GlobalContext_.Stringutils.StringLength(format.value, GlobalContext) > 0))
                {
                    RETVAL.__MOVE(format);
                }
                else
                {
                    RETVAL.__MOVE(_3SLocal_GlobalContext_.Alarmmanager.Messages.DateFormat);
                }
                return RETVAL;
            }
            /// <summary>
            /// Fills a time pattern from dateTime in a fixed order: tt, ms, ss, mm, hh, HH and
            /// finally Z. Each step replaces only the first occurrence, through __FIND and
            /// __REPLACE. bias is a signed offset that the Z step splits by 60 into hours and
            /// minutes. With bias 0, the Z is left in the text.
            /// </summary>
            public global::_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString FormatTime(global::_3S.ElreVia.IntegratedVisu.__Generated.systimertc.SystemTimeDateValues dateTime, global::_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString format, global::System.Int16 bias, global::_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
                global::_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString RETVAL = new global::_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
                global::_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString help = new global::_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
                global::System.Int16 index;
                global::System.UInt32 time;
                global::System.UInt32 hour;
                global::_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString repl = new global::_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
                global::_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString sformat = new global::_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
                global::System.Int16 timebias;
                global::System.Int16 houroffset;
                global::System.Int16 minoffset;
                dateTime = ((global::_3S.ElreVia.IntegratedVisu.__Generated.systimertc.SystemTimeDateValues)(dateTime.__getDeepCopy(GlobalContext)));
                format = format.__getDeepCopy();
                index = ((global::System.Int16)(0));
                sformat.__MOVE(format);
                // tt becomes AmMarker for hours 0 to 11 and PmMarker for hour 12 and later,
                // replacing both letters.
                index = _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__FIND(sformat, "tt");
                if ((index != 0))
                {
                    if ((dateTime.Hour < 12))
                    {
                        repl.__MOVE(__GlobalContext.AmMarker);
                    }
                    else
                    {
                        repl.__MOVE(__GlobalContext.PmMarker);
                    }
                    sformat.__MOVE(global::_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__REPLACE(sformat, repl, 2, index));
                }
                index = _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__FIND(sformat, "ms");
                if ((index != 0))
                {
                    repl.__MOVE(_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.WORD_TO_STRING(dateTime.Milliseconds));
                    // Milliseconds are padded to three digits: 7 passes both checks and becomes
                    // "007", and 45 becomes "045".
                    if ((dateTime.Milliseconds < 100))
                    {
                        repl.__MOVE(global::_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__CONCAT("0", repl));
                    }
                    if ((dateTime.Milliseconds < 10))
                    {
                        repl.__MOVE(global::_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__CONCAT("0", repl));
                    }
                    sformat.__MOVE(global::_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__REPLACE(sformat, repl, 2, index));
                }
                index = _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__FIND(sformat, "ss");
                if ((index != 0))
                {
                    // Seconds get two digits: Second 5 gives "05".
                    repl.__MOVE(_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.WORD_TO_STRING(dateTime.Second));
                    if ((dateTime.Second < 10))
                    {
                        repl.__MOVE(global::_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__CONCAT("0", repl));
                    }
                    sformat.__MOVE(global::_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__REPLACE(sformat, repl, 2, index));
                }
                index = _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__FIND(sformat, "mm");
                if ((index != 0))
                {
                    // mm here takes the minute, padded the same way: Minute 8 gives "08".
                    repl.__MOVE(_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.WORD_TO_STRING(dateTime.Minute));
                    if ((dateTime.Minute < 10))
                    {
                        repl.__MOVE(global::_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__CONCAT("0", repl));
                    }
                    sformat.__MOVE(global::_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__REPLACE(sformat, repl, 2, index));
                }
                index = _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__FIND(sformat, "hh");
                if ((index != 0))
                {
                    // 12-hour clock: hours 0 and 12 both give 12, and 13 gives 1. The check
                    // for a remainder of 0 covers both noon and midnight.
                    time = ((global::System.UInt32)((dateTime.Hour % 12 & 4294967295L)));
                    hour = ((global::System.UInt32)((dateTime.Hour % 24 & 4294967295L)));
                    if ((time == 0L))
                    {
                        time = ((global::System.UInt32)(12L));
                    }
                    repl.__MOVE(_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DWORD_TO_STRING(time));
                    // After the 12-hour mapping, values 1 to 9 get a leading zero, so Hour 13
                    // gives "01" and Hour 0 gives "12".
                    if ((time < 10L))
                    {
                        repl.__MOVE(global::_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__CONCAT("0", repl));
                    }
                    sformat.__MOVE(global::_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__REPLACE(sformat, repl, 2, index));
                }
                index = _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__FIND(sformat, "HH");
                if ((index != 0))
                {
                    // HH uses Hour unchanged as a 24-hour value, padded to two digits: Hour 7
                    // gives "07", and Hour 19 stays "19".
                    repl.__MOVE(_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.WORD_TO_STRING(dateTime.Hour));
                    if ((dateTime.Hour < 10))
                    {
                        repl.__MOVE(global::_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__CONCAT("0", repl));
                    }
                    sformat.__MOVE(global::_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__REPLACE(sformat, repl, 2, index));
                }
                index = _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__FIND(sformat, "Z");
                if ((index != 0))
                {
                    // The offset is written as the PlusSign or DashText marker, followed by hours
                    // and minutes of the absolute bias joined by ':'. For example, bias 90 gives
                    // PlusSign then "01:30", and bias -330 gives DashText then "05:30".
                    if ((bias != 0))
                    {
                        if ((bias > 0))
                        {
                            repl.__MOVE(__GlobalContext.PlusSign);
                        }
                        else
                        {
                            repl.__MOVE(__GlobalContext.DashText);
                        }
                        // Math.Abs on an Int16 throws OverflowException for -32768, the one value
                        // whose absolute value does not fit.
                        timebias = ((global::System.Int16)(global::System.Math.Abs(bias)));
                        houroffset = _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_INT(((global::System.Int16)((timebias / 60))));
                        help.__MOVE(_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_STRING(houroffset));
                        if ((houroffset < 10))
                        {
                            help.__MOVE(global::_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__CONCAT("0", help));
                        }
                        repl.__MOVE(global::_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__CONCAT(repl, help));
                        repl.__MOVE(global::_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__CONCAT(repl, ":"));
                        minoffset = ((global::System.Int16)((timebias % 60)));
                        help.__MOVE(_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_STRING(minoffset));
                        if ((minoffset < 10))
                        {
                            help.__MOVE(global::_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__CONCAT("0", help));
                        }
                        repl.__MOVE(global::_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__CONCAT(repl, help));
                        // The single Z is deleted, and repl is inserted after index - 1
                        // characters, which places the offset exactly where Z stood.
                        sformat.__MOVE(global::_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__DELETE(sformat, 1, index));
                        sformat.__MOVE(global::_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__INSERT(sformat, repl, index - 1));
                    }
                }
                RETVAL.__MOVE(sformat);
                return RETVAL;
            }
            /// <summary>
            /// Runs FormatTime with bias 0, so every token except Z is filled and any Z remains as
            /// written.
            /// </summary>
            public global::_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString FormatTimeNoZone(global::_3S.ElreVia.IntegratedVisu.__Generated.systimertc.SystemTimeDateValues dateTime, global::_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString format, global::_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
                global::_3S.ElreVia.IntegratedVisu.__Generated.__GlobalContext _3SLocal_GlobalContext_ = ((global::_3S.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
                global::_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString RETVAL = new global::_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
                global::_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString dtt = new global::_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
                dateTime = ((global::_3S.ElreVia.IntegratedVisu.__Generated.systimertc.SystemTimeDateValues)(dateTime.__getDeepCopy(GlobalContext)));
                format = format.__getDeepCopy();
                dtt.__MOVE(_3SLocal_GlobalContext_.Alarmmanager.FormatTime(dateTime, format, 0, GlobalContext));
                RETVAL.__MOVE(dtt);
                return RETVAL;
            }
            /// <summary>
            /// Makes the same choice as NonEmptyOrDefault but falls back to Messages.TimeFormat
            /// when format is empty.
            /// </summary>
            public global::_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString NonEmptyOrFallback(global::_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString format, global::_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
                global::_3S.ElreVia.IntegratedVisu.__Generated.__GlobalContext _3SLocal_GlobalContext_ = ((global::_3S.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
                global::_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString RETVAL = new global::_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
                format = format.__getDeepCopy();
                if ((_3SLocal_GlobalContext_.Stringutils.StringLength(format.value, GlobalContext) > 0))
                {
                    RETVAL.__MOVE(format);
                }
                else
                {
                    RETVAL.__MOVE(_3SLocal_GlobalContext_.Alarmmanager.Messages.TimeFormat);
                }
                return RETVAL;
            }
            /// <summary>
            /// Renders typedValue with Config.ValueToString into a local buffer, then asks
            /// Alarmmanager.ReplaceText to replace tag with that rendering inside text.
            /// </summary>
            public void AppendSeparatorLine(global::_3S.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString text, global::_3S.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString tag, global::_3S.ElreVia.VisuInterfaceExtensions.AlarmTable.ITypedValue typedValue, global::_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
                global::_3S.ElreVia.IntegratedVisu.__Generated.__GlobalContext _3SLocal_GlobalContext_ = ((global::_3S.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
                global::System.SByte lval;
                global::_3S.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString value;
                global::System.Char[] valu;
                lval = ((global::System.SByte)((global::_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.USINT_TO_SINT(30) * global::_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.USINT_TO_SINT(2))));
                value = new global::_3S.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(0, text.__getStringType(GlobalContext), GlobalContext);
                {
                    global::System.Int32[] TMP6;
                    TMP6 = new global::System.Int32[1];
                    TMP6[0] = 61;
                    valu = global::_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_29(TMP6, GlobalContext);
                }
                // The value buffer gets capacity lval, which is 30 * 2 = 60, over a 61-element
                // array.
                value.SetBuffer(valu, _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_UINT(lval), text.__getStringType(GlobalContext), GlobalContext);
                _3SLocal_GlobalContext_.Alarmmanager.Messages.Config.ValueToString(typedValue, value, GlobalContext);
                _3SLocal_GlobalContext_.Alarmmanager.ReplaceText(text, tag, value, GlobalContext);
            }
        }
    }
}
