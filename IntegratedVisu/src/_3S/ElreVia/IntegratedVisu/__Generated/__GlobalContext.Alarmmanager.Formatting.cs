/*
 * Builds alarm message text by filling placeholders in a template string with alarm data.
 * BuildAlarmMessage is the outer entry: it copies a template into the output, expands a separate
 * message template through FormatAlarmMessage, and then hands each named field and its value to
 * txb, txf or AppendValueField. FormatAlarmMessage handles angle-bracket tokens such as <DATE> and
 * <CLASS>. For the value tokens it calls ExpandValueTokens, which accepts an optional printf-style
 * format after the token name. FormatDate and FormatTime turn a DateTimeValue into text by
 * replacing letter codes in a format string. Each call allocates its own fixed-size buffers, so no
 * state is kept between calls.
 */
namespace _3S.ElreVia.IntegratedVisu.__Generated {
	using _3S.ElreVia.ConvertedIECCode;
	using _3S.ElreVia.VisuGenerated;	
	using _3S.ElreVia.VisuInterfaceExtensions.Trace;	
	using _3S.ElreVia.VisuInterfaceExtensions.AlarmTable;	
	
	public partial class __GlobalContext : IGlobalContext3, IGlobalContext2, IVisuGlobalContextProxy8, IVisuGlobalContextProxy7, IVisuGlobalContextProxy6, IVisuGlobalContextProxy5, IVisuGlobalContextProxy4, IVisuGlobalContextProxy3, IVisuGlobalContextProxy2, IVisuGlobalContextProxy, IVisuGlobalContextAccess6, IVisuGlobalContextAccess5, IVisuGlobalContextAccess4, IVisuGlobalContextAccess3, IVisuGlobalContextAccess2, IVisuGlobalContextAccess, IGlobalContext, IVisuGlobalContextTraceAccess, IVisuGlobalContextAlarmTableAccess2, IVisuGlobalContextAlarmTableAccess3
	{

        public partial class __Alarmmanager
        {
            /// <summary>
            /// Replaces every occurrence of the open-ended token (for example "&lt;TRIGGERVALUE")
            /// in text with the formatted value. An occurrence is replaced only when the token is
            /// followed directly by '&gt;' or by " %" and a later '&gt;'. qfs results are treated
            /// as positions, and a result of 0 or less ends the method. The search position moves
            /// forward after each occurrence, so the loop ends once qfs finds no more tokens or no
            /// closing '&gt;'.
            /// </summary>
            public void ExpandValueTokens(stringutils.CharBufferString text, stringutils.CharBufferString token, ITypedValue value, IGlobalContext GlobalContext)
            {
                __GlobalContext __globalContext = (__GlobalContext)GlobalContext;
                // Capacities in characters: 2*2 = 4 for the marker, 20*2 = 40 for the format and
                // 30*2 = 60 for the value text. The backing arrays below are one longer (5, 41,
                // 61), and dxn receives size+1 to match.
                sbyte markerSize = (sbyte)(__Predefined.__ConversionFunctions.USINT_TO_SINT(2) * __Predefined.__ConversionFunctions.USINT_TO_SINT(2));
                sbyte formatSize = (sbyte)(__Predefined.__ConversionFunctions.USINT_TO_SINT(20) * __Predefined.__ConversionFunctions.USINT_TO_SINT(2));
                sbyte valueSize = (sbyte)(__Predefined.__ConversionFunctions.USINT_TO_SINT(30) * __Predefined.__ConversionFunctions.USINT_TO_SINT(2));
                short tokenPos = 0;
                short tokenLength = 0;
                short closePos = 0;
                // Positions here are 1-based, so the first search starts at the first character.
                int searchStart = 1;
                bool matched = false;
                stringutils.CharBufferString closeMarker = new stringutils.CharBufferString(0, text.__getStringType(GlobalContext), GlobalContext);
                char[] closeMarkerBuffer;
                stringutils.CharBufferString format;
                char[] formatBuffer;
                stringutils.CharBufferString valueText;
                char[] valueTextBuffer;
                closeMarkerBuffer = __Predefined.__ArrayCopy.__CREATE_25(new int[1]{(int)5}, GlobalContext);
                format = new stringutils.CharBufferString(0, text.__getStringType(GlobalContext), GlobalContext);
                formatBuffer = __Predefined.__ArrayCopy.__CREATE_25(new int[1]{(int)41}, GlobalContext);
                valueText = new stringutils.CharBufferString(0, text.__getStringType(GlobalContext), GlobalContext);
                valueTextBuffer = __Predefined.__ArrayCopy.__CREATE_25(new int[1]{(int)61}, GlobalContext);
                closeMarker.dxn(closeMarkerBuffer, __Predefined.__ConversionFunctions.INT_TO_UINT((short)(markerSize+1)), text.__getStringType(GlobalContext), GlobalContext);
                format.dxn(formatBuffer, __Predefined.__ConversionFunctions.INT_TO_UINT((short)(formatSize+1)), text.__getStringType(GlobalContext), GlobalContext);
                valueText.dxn(valueTextBuffer, __Predefined.__ConversionFunctions.INT_TO_UINT((short)(valueSize+1)), text.__getStringType(GlobalContext), GlobalContext);
                // Length of the token without its closing '>'. It is used to find the character
                // that follows the token name.
                tokenLength = __Predefined.__ConversionFunctions.DINT_TO_INT(token.qfr(GlobalContext));
                // The closing marker is searched for only after the token's start, so a '>'
                // earlier in the text is never taken as this token's end.
                closeMarker.FromString(">", GlobalContext);
                while (true)
                {
                    tokenPos = text.qfs(token, searchStart, GlobalContext);
                    closePos = 0;
                    if ((tokenPos>0))
                    {
                        // If the token has no '>' after it, the method returns at once, and any
                        // later tokens are left unexpanded.
                        closePos = text.qfs(closeMarker, __Predefined.__ConversionFunctions.INT_TO_UINT(tokenPos)+1, GlobalContext);
                        if ((closePos>0))
                        {
                            matched = false;
                            // The character right after the token name decides the case: '>' means
                            // no explicit format, and a space followed by '%' means a format runs
                            // up to the '>'. All three qfu calls are evaluated, because | and & do
                            // not short-circuit. Any other character leaves matched false, and the
                            // occurrence is skipped.
                            if (text.qfu((short)(tokenPos+tokenLength), new __Predefined.__IecString(1, ">"), GlobalContext) | (text.qfu((short)(tokenPos+tokenLength), new __Predefined.__IecString(1, " "), GlobalContext) & text.qfu((short)(tokenPos+tokenLength+1), new __Predefined.__IecString(1, "%"), GlobalContext)))
                            {
                                // Example: text "<TRIGGERVALUE %5.2f>" with the token at position
                                // 1 gives tokenLength 13 and closePos 20. The count is 20-(1+13+1)
                                // = 5 and the start is 15, which covers exactly the characters
                                // "%5.2f" between the space and the '>'.
                                text.qgd((short)(closePos-(tokenPos+tokenLength+1)), (short)(tokenPos+tokenLength+1), format, GlobalContext);
                                // An empty format falls back to the shared FormatSet.uat
                                // formatting. Otherwise the raw value and its type are passed to
                                // Stringutils.Printf with the user's format string.
                                if ((format.qfr(GlobalContext) == 0))
                                {
                                    __globalContext.Alarmmanager.Formats.FormatSet.uat(value, valueText, GlobalContext);
                                }
                                else
                                {
                                    __globalContext.Stringutils.Printf(valueText, format, value.GetValue(GlobalContext), value.GetType(GlobalContext), GlobalContext);
                                }
                                matched = true;
                            }
                            if (matched)
                            {
                                // The span passed to mqv runs from the token start through the '>'
                                // inclusive: (20-1)+1 = 20 characters in the example above.
                                text.mqv(valueText, (short)((closePos-tokenPos)+1), tokenPos, GlobalContext);
                                // closePos is reused as the resume point. It becomes tokenPos plus
                                // the valueText length, so the next search starts that far past
                                // the token's start instead of at the old '>' position.
                                closePos = (short)(tokenPos+__Predefined.__ConversionFunctions.DINT_TO_INT(valueText.qfr(GlobalContext)));
                            }
                        }
                        else
                        {
                            return;
                        }
                    }
                    else
                    {
                        return;
                    }
                    // If nothing matched, closePos still holds the '>' position, so the search
                    // resumes there. This keeps a rejected occurrence from being found again
                    // forever. The mask keeps the value in the 16-bit unsigned range.
                    searchStart = (__Predefined.__ConversionFunctions.INT_TO_UINT(closePos) & 65535);
                }
            }
            /// <summary>
            /// Expands a message template into message by replacing fixed angle-bracket tokens and
            /// then value tokens. An empty template leaves message unchanged. Dates and times here
            /// come from Formats.DateFormatter and Formats.TimeFormatter, not from FormatDate and
            /// FormatTime.
            /// </summary>
            public void FormatAlarmMessage(stringutils.CharBufferString template, stringutils.CharBufferString message, systimertc.DateTimeValue timestamp, short state, __Predefined.__IecString expression, short priority, __Predefined.__IecString alarmClass, ITypedValue currentValue, ITypedValue triggerValue, ITypedValue latch1, ITypedValue latch2, IGlobalContext GlobalContext)
            {
                __GlobalContext __globalContext = (__GlobalContext)GlobalContext;
                // The reference-type parameters are replaced by __getDeepCopy results, so the work
                // below runs on those objects rather than on the ones the caller passed.
                timestamp = (systimertc.DateTimeValue)timestamp.__getDeepCopy(GlobalContext);
                expression = expression.__getDeepCopy();
                alarmClass = alarmClass.__getDeepCopy();
                // Token capacity is 2*(DefaultLimit+1). For example, DefaultLimit 25 gives 52, and
                // dxn is then given 53, the length of tokenBuffer.
                sbyte tokenSize = (sbyte)(__Predefined.__ConversionFunctions.USINT_TO_SINT(2) * (__Predefined.__ConversionFunctions.BYTE_TO_SINT(__globalContext.Alarmmanager.Context.DefaultLimit) + __Predefined.__ConversionFunctions.USINT_TO_SINT(1)));
                stringutils.CharBufferString token = new stringutils.CharBufferString(0, message.__getStringType(GlobalContext), GlobalContext);
                char[] tokenBuffer;
                tokenBuffer = __Predefined.__ArrayCopy.__CREATE_25(new int[1]{(int)53}, GlobalContext);
                // When qft of the template equals Context.EmptyValue, nothing is copied or
                // replaced, so message keeps whatever it held before the call.
                if ((template.qft(GlobalContext) == __globalContext.Alarmmanager.Context.EmptyValue))
                {
                }
                else
                {
                    token.dxn(tokenBuffer, __Predefined.__ConversionFunctions.INT_TO_UINT((short)(tokenSize+1)), message.__getStringType(GlobalContext), GlobalContext);
                    // message starts as a copy of template, and every later txb and
                    // ExpandValueTokens call works on message in place. The fixed tokens include
                    // their closing '>' because they take no format.
                    message.Copy(template, GlobalContext);
                    __globalContext.Alarmmanager.txb(new __Predefined.__IecString(6, @"<DATE>"), __globalContext.Alarmmanager.Formats.DateFormatter.rpy(timestamp, GlobalContext), message, GlobalContext);
                    __globalContext.Alarmmanager.txb(new __Predefined.__IecString(6, @"<TIME>"), __globalContext.Alarmmanager.Formats.TimeFormatter.rpy(timestamp, 0, GlobalContext), message, GlobalContext);
                    __globalContext.Alarmmanager.txb(new __Predefined.__IecString(7, @"<STATE>"), __globalContext.Alarmmanager.udf(state, GlobalContext), message, GlobalContext);
                    __globalContext.Alarmmanager.txb(new __Predefined.__IecString(12, @"<EXPRESSION>"), expression, message, GlobalContext);
                    __globalContext.Alarmmanager.txb(new __Predefined.__IecString(10, @"<PRIORITY>"), __Predefined.__ConversionFunctions.BYTE_TO_STRING(priority), message, GlobalContext);
                    __globalContext.Alarmmanager.txb(new __Predefined.__IecString(7, @"<CLASS>"), alarmClass, message, GlobalContext);
                    // The value tokens are given without '>' so that ExpandValueTokens can read an
                    // optional " %format" before the bracket. Each one runs only if FromString
                    // returns true.
                    if (token.FromString(@"<TRIGGERVALUE", GlobalContext))
                    {
                        __globalContext.Alarmmanager.ExpandValueTokens(message, token, triggerValue, GlobalContext);
                    }
                    if (token.FromString(@"<CURRENTVALUE", GlobalContext))
                    {
                        __globalContext.Alarmmanager.ExpandValueTokens(message, token, currentValue, GlobalContext);
                    }
                    if (token.FromString(@"<LATCH1", GlobalContext))
                    {
                        __globalContext.Alarmmanager.ExpandValueTokens(message, token, latch1, GlobalContext);
                    }
                    if (token.FromString(@"<LATCH2", GlobalContext))
                    {
                        __globalContext.Alarmmanager.ExpandValueTokens(message, token, latch2, GlobalContext);
                    }
                }
            }
            /// <summary>
            /// Builds the date text by replacing the first occurrence of each code in format with a
            /// field of dateTime. "yyyy" or "yy" takes bpb, "MM" takes bpc and "dd" takes bpd.
            /// Codes that are absent are skipped, and all other characters pass through unchanged.
            /// </summary>
            public __Predefined.__IecString FormatDate(systimertc.DateTimeValue dateTime, __Predefined.__IecString format, IGlobalContext GlobalContext)
            {
                dateTime = (systimertc.DateTimeValue)dateTime.__getDeepCopy(GlobalContext);
                format = format.__getDeepCopy();
                __Predefined.__IecString result = new __Predefined.__IecString();
                __Predefined.__IecString text = new __Predefined.__IecString();
                __Predefined.__IecString part = new __Predefined.__IecString();
                short position = 0;
                text.__MOVE(format);
                // "yyyy" is tried before "yy" because FIND for "yy" would also match the first
                // half of "yyyy" and leave a stray "yy" behind.
                position = __Predefined.__IecString.__FIND(text, "yyyy");
                if ((position != 0))
                {
                    part.__MOVE(__Predefined.__ConversionFunctions.WORD_TO_STRING(dateTime.bpb));
                    text.__MOVE(__Predefined.__IecString.__REPLACE(text, part, 4, position));
                }
                else
                {
                    position = __Predefined.__IecString.__FIND(text, "yy");
                    if ((position != 0))
                    {
                        // The two-digit form keeps only the last two digits: for example, bpb 1987
                        // gives 1987 % 100 = 87. REPLACE then swaps exactly 2 characters at the
                        // found position.
                        part.__MOVE(__Predefined.__ConversionFunctions.WORD_TO_STRING((ushort)(dateTime.bpb % (ushort)(100))));
                        text.__MOVE(__Predefined.__IecString.__REPLACE(text, part, 2, position));
                    }
                }
                position = __Predefined.__IecString.__FIND(text, "MM");
                if ((position != 0))
                {
                    part.__MOVE(__Predefined.__ConversionFunctions.WORD_TO_STRING(dateTime.bpc));
                    // Values below 10 get a leading zero, so 7 becomes "07" and the output keeps
                    // the two-character width of the code.
                    if ((dateTime.bpc<__Predefined.__ConversionFunctions.INT_TO_UINT(10)))
                    {
                        part.__MOVE(__Predefined.__IecString.__CONCAT("0", part));
                    }
                    text.__MOVE(__Predefined.__IecString.__REPLACE(text, part, 2, position));
                }
                position = __Predefined.__IecString.__FIND(text, "dd");
                if ((position != 0))
                {
                    part.__MOVE(__Predefined.__ConversionFunctions.WORD_TO_STRING(dateTime.bpd));
                    if ((dateTime.bpd<__Predefined.__ConversionFunctions.INT_TO_UINT(10)))
                    {
                        part.__MOVE(__Predefined.__IecString.__CONCAT("0", part));
                    }
                    text.__MOVE(__Predefined.__IecString.__REPLACE(text, part, 2, position));
                }
                result.__MOVE(text);
                return result;
            }
            /// <summary>
            /// Builds the time text by replacing the first occurrence of each code in format, in
            /// this order: "tt", "ms", "ss", "mm", "hh", "HH". "tt" becomes MorningMarker or
            /// AfternoonMarker. "ms", "ss" and "mm" take bph, bpg and bpf. "hh" gives a 12-hour
            /// value and "HH" gives bpe unchanged. Each code is replaced only once, at its first
            /// position.
            /// </summary>
            public __Predefined.__IecString FormatTime(systimertc.DateTimeValue dateTime, __Predefined.__IecString format, IGlobalContext GlobalContext)
            {
                dateTime = (systimertc.DateTimeValue)dateTime.__getDeepCopy(GlobalContext);
                format = format.__getDeepCopy();
                __Predefined.__IecString result = new __Predefined.__IecString();
                short position = 0;
                long hour12 = 0L;
                long hour24 = 0L;
                __Predefined.__IecString text = new __Predefined.__IecString();
                __Predefined.__IecString part = new __Predefined.__IecString();
                text.__MOVE(format);
                // bpe below 12 selects MorningMarker, and 12 or more selects AfternoonMarker.
                // REPLACE removes 2 characters whatever the marker's length.
                position = __Predefined.__IecString.__FIND(text, "tt");
                if ((position != 0))
                {
                    if ((dateTime.bpe<__Predefined.__ConversionFunctions.INT_TO_UINT(12)))
                    {
                        part.__MOVE(__GlobalContext.MorningMarker);
                    }
                    else
                    {
                        part.__MOVE(__GlobalContext.AfternoonMarker);
                    }
                    text.__MOVE(__Predefined.__IecString.__REPLACE(text, part, 2, position));
                }
                position = __Predefined.__IecString.__FIND(text, "ms");
                if ((position != 0))
                {
                    // Padded to three digits in two steps: 7 gives "07" and then "007", while 45
                    // gives "045". 100 or more is left as is.
                    part.__MOVE(__Predefined.__ConversionFunctions.WORD_TO_STRING(dateTime.bph));
                    if ((dateTime.bph<__Predefined.__ConversionFunctions.INT_TO_UINT(100)))
                    {
                        part.__MOVE(__Predefined.__IecString.__CONCAT("0", part));
                    }
                    if ((dateTime.bph<__Predefined.__ConversionFunctions.INT_TO_UINT(10)))
                    {
                        part.__MOVE(__Predefined.__IecString.__CONCAT("0", part));
                    }
                    text.__MOVE(__Predefined.__IecString.__REPLACE(text, part, 2, position));
                }
                position = __Predefined.__IecString.__FIND(text, "ss");
                if ((position != 0))
                {
                    part.__MOVE(__Predefined.__ConversionFunctions.WORD_TO_STRING(dateTime.bpg));
                    if ((dateTime.bpg<__Predefined.__ConversionFunctions.INT_TO_UINT(10)))
                    {
                        part.__MOVE(__Predefined.__IecString.__CONCAT("0", part));
                    }
                    text.__MOVE(__Predefined.__IecString.__REPLACE(text, part, 2, position));
                }
                position = __Predefined.__IecString.__FIND(text, "mm");
                if ((position != 0))
                {
                    part.__MOVE(__Predefined.__ConversionFunctions.WORD_TO_STRING(dateTime.bpf));
                    if ((dateTime.bpf<__Predefined.__ConversionFunctions.INT_TO_UINT(10)))
                    {
                        part.__MOVE(__Predefined.__IecString.__CONCAT("0", part));
                    }
                    text.__MOVE(__Predefined.__IecString.__REPLACE(text, part, 2, position));
                }
                position = __Predefined.__IecString.__FIND(text, "hh");
                if ((position != 0))
                {
                    // hour12 is bpe % 12, except that an hour24 of 12 is forced to 12. So bpe 13
                    // gives "01", bpe 12 gives "12" and bpe 0 gives "00". The mask keeps the
                    // results in 32 bits for DWORD_TO_STRING.
                    hour12 = ((dateTime.bpe%(ushort)(12))&4294967295L);
                    hour24 = ((dateTime.bpe%(ushort)(24))&4294967295L);
                    if ((hour24==12L))
                    {
                        hour12 = 12L;
                    }
                    part.__MOVE(__Predefined.__ConversionFunctions.DWORD_TO_STRING(hour12));
                    if ((hour12<10L))
                    {
                        part.__MOVE(__Predefined.__IecString.__CONCAT("0", part));
                    }
                    text.__MOVE(__Predefined.__IecString.__REPLACE(text, part, 2, position));
                }
                position = __Predefined.__IecString.__FIND(text, "HH");
                if ((position != 0))
                {
                    // "HH" writes bpe unchanged, zero-padded to two digits, so 9 gives "09" and 23
                    // gives "23".
                    part.__MOVE(__Predefined.__ConversionFunctions.WORD_TO_STRING(dateTime.bpe));
                    if ((dateTime.bpe<__Predefined.__ConversionFunctions.INT_TO_UINT(10)))
                    {
                        part.__MOVE(__Predefined.__IecString.__CONCAT("0", part));
                    }
                    text.__MOVE(__Predefined.__IecString.__REPLACE(text, part, 2, position));
                }
                result.__MOVE(text);
                return result;
            }
            /// <summary>
            /// Formats value with the shared FormatSet.uat into a 60-character work buffer. It then
            /// passes text, the field name and that buffer to txf. Unlike ExpandValueTokens, there
            /// is no per-token format.
            /// </summary>
            public void AppendValueField(stringutils.CharBufferString text, stringutils.CharBufferString field, ITypedValue value, IGlobalContext GlobalContext)
            {
                __GlobalContext __globalContext = (__GlobalContext)GlobalContext;
                sbyte valueSize = (sbyte)(__Predefined.__ConversionFunctions.USINT_TO_SINT(30) * __Predefined.__ConversionFunctions.USINT_TO_SINT(2));
                stringutils.CharBufferString valueText = new stringutils.CharBufferString(0, text.__getStringType(GlobalContext), GlobalContext);
                char[] valueTextBuffer;
                valueTextBuffer = __Predefined.__ArrayCopy.__CREATE_25(new int[1]{(int)61}, GlobalContext);
                valueText.dxn(valueTextBuffer, __Predefined.__ConversionFunctions.INT_TO_UINT(valueSize), text.__getStringType(GlobalContext), GlobalContext);
                __globalContext.Alarmmanager.Formats.FormatSet.uat(value, valueText, GlobalContext);
                __globalContext.Alarmmanager.txf(text, field, valueText, GlobalContext);
            }
            /// <summary>
            /// Fills message from template in a fixed order: timestamp lookup, the ALLDEFAULT
            /// field, the expanded MESSAGE field, the plain fields, the value fields and finally
            /// ALARM. The plain fields are names without angle brackets, unlike those in
            /// FormatAlarmMessage. messageChars is the separate template that FormatAlarmMessage
            /// expands.
            /// </summary>
            public void BuildAlarmMessage(_3S.ElreVia.VisuInterfaceExtensions.StringUtils.ICharBufferString template, _3S.ElreVia.VisuInterfaceExtensions.StringUtils.ICharBufferString message, long timestamp, short alarmIndex, char[] messageChars, short state, string expression, short priority, string alarmClass, string alarmId, ITypedValue currentValue, ITypedValue triggerValue, ITypedValue latch1, ITypedValue latch2, IGlobalContext GlobalContext)
            {
                __GlobalContext __globalContext = (__GlobalContext)GlobalContext;
                // Same capacity rule as the token buffer in FormatAlarmMessage:
                // 2*(DefaultLimit+1), backed by a 53-element array.
                sbyte fieldSize = (sbyte)(__Predefined.__ConversionFunctions.USINT_TO_SINT(2) * (__Predefined.__ConversionFunctions.BYTE_TO_SINT(__globalContext.Alarmmanager.Context.DefaultLimit) + __Predefined.__ConversionFunctions.USINT_TO_SINT(1)));
                stringutils.CharBufferString field = new stringutils.CharBufferString(0, message.__getStringType(GlobalContext), GlobalContext);
                char[] fieldBuffer;
                __Predefined.__IecString alarmFlag;
                stringutils.CharBufferString messageTemplate;
                stringutils.CharBufferString expandedMessage;
                char[] expandedBuffer;
                systimertc.DateTimeValue timestampValue;
                ConvertedIECCode.LongWrapper timestampWrapper;
                systimertc.DateTimeValue timestampTarget;
                fieldBuffer = __Predefined.__ArrayCopy.__CREATE_25(new int[1]{(int)53}, GlobalContext);
                // The ALARM field defaults to "FALSE" and becomes "TRUE" only for state 2.
                alarmFlag = new __Predefined.__IecString(10, @"FALSE");
                messageTemplate = new stringutils.CharBufferString(0, message.__getStringType(GlobalContext), GlobalContext);
                expandedMessage = new stringutils.CharBufferString(0, message.__getStringType(GlobalContext), GlobalContext);
                expandedBuffer = __Predefined.__ArrayCopy.__CREATE_25(new int[1]{(int)501}, GlobalContext);
                timestampValue = new systimertc.DateTimeValue(GlobalContext);
                field.dxn(fieldBuffer, __Predefined.__ConversionFunctions.INT_TO_UINT((short)(fieldSize+1)), message.__getStringType(GlobalContext), GlobalContext);
                // The capacity of the expanded message comes from Context.DefaultDelay plus 1. The
                // backing array holds 501 characters.
                expandedMessage.dxn(expandedBuffer, __Predefined.__ConversionFunctions.INT_TO_UINT(((short)(__Predefined.__ConversionFunctions.UINT_TO_INT(__globalContext.Alarmmanager.Context.DefaultDelay)+1))), message.__getStringType(GlobalContext), GlobalContext);
                // message is reset to template before any field is written, so earlier content of
                // message is discarded.
                message.Copy(template, GlobalContext);
                // timestamp is wrapped in a LongWrapper so twz can update it, and the wrapper's
                // value is copied back afterwards. twz receives timestampTarget, assigned from
                // timestampValue, and timestampValue is what the date and time steps below read.
                timestampWrapper = new ConvertedIECCode.LongWrapper(timestamp);
                timestampTarget = timestampValue;
                __globalContext.Alarmmanager.twz(alarmIndex, timestampWrapper, timestampTarget, GlobalContext);
                timestamp = timestampWrapper.value;
                // The text passed for ALLDEFAULT joins the field names used by the later calls.
                // This call runs before any of those calls.
                __globalContext.Alarmmanager.txb(new __Predefined.__IecString(10, @"ALLDEFAULT"), new __Predefined.__IecString(76, @" DATETIMESTATEEXPRESSIONTRIGGERVALUECURRENTVALUECLASSPRIORITYMESSAGE"), (stringutils.CharBufferString)message, GlobalContext);
                messageTemplate.Initialize(messageChars, message.__getStringType(GlobalContext), GlobalContext);
                // The caller's message text (messageChars) is expanded on its own into
                // expandedMessage using angle-bracket tokens. Only then is the result placed under
                // the MESSAGE field.
                __globalContext.Alarmmanager.FormatAlarmMessage(messageTemplate, expandedMessage, timestampValue, state, new __Predefined.__IecString(255, expression), priority, new __Predefined.__IecString(alarmClass), currentValue, triggerValue, latch1, latch2, GlobalContext);
                if (field.FromString(@"MESSAGE", GlobalContext))
                {
                    __globalContext.Alarmmanager.txf((stringutils.CharBufferString)message, field, expandedMessage, GlobalContext);
                }
                // DATE and TIME use FormatDate and FormatTime with the configured
                // Formats.DateFormat and Formats.TimeFormat strings, built from the timestampValue
                // that twz received.
                __globalContext.Alarmmanager.txb(new __Predefined.__IecString(4, @"DATE"), __globalContext.Alarmmanager.FormatDate(timestampValue, __globalContext.Alarmmanager.Formats.DateFormat, GlobalContext), (stringutils.CharBufferString)message, GlobalContext);
                __globalContext.Alarmmanager.txb(new __Predefined.__IecString(4, @"TIME"), __globalContext.Alarmmanager.FormatTime(timestampValue, __globalContext.Alarmmanager.Formats.TimeFormat, GlobalContext), (stringutils.CharBufferString)message, GlobalContext);
                __globalContext.Alarmmanager.txb(new __Predefined.__IecString(5, @"STATE"), __globalContext.Alarmmanager.udf(state, GlobalContext), (stringutils.CharBufferString)message, GlobalContext);
                __globalContext.Alarmmanager.txb(new __Predefined.__IecString(10, @"EXPRESSION"), new __Predefined.__IecString(255, expression), (stringutils.CharBufferString)message, GlobalContext);
                __globalContext.Alarmmanager.txb(new __Predefined.__IecString(8, @"PRIORITY"), __Predefined.__ConversionFunctions.USINT_TO_STRING(priority), (stringutils.CharBufferString)message, GlobalContext);
                __globalContext.Alarmmanager.txb(new __Predefined.__IecString(5, @"CLASS"), new __Predefined.__IecString(alarmClass), (stringutils.CharBufferString)message, GlobalContext);
                // ALARMID is passed to txb before ALARM, which is a prefix of it, so the longer
                // name is handled first.
                __globalContext.Alarmmanager.txb(new __Predefined.__IecString(7, @"ALARMID"), new __Predefined.__IecString(alarmId), (stringutils.CharBufferString)message, GlobalContext);
                // Each value field goes through AppendValueField only if FromString accepts the
                // field name. Current value comes first here, the reverse of the order in
                // FormatAlarmMessage.
                if (field.FromString(@"CURRENTVALUE", GlobalContext))
                {
                    __globalContext.Alarmmanager.AppendValueField((stringutils.CharBufferString)message, field, currentValue, GlobalContext);
                }
                if (field.FromString(@"TRIGGERVALUE", GlobalContext))
                {
                    __globalContext.Alarmmanager.AppendValueField((stringutils.CharBufferString)message, field, triggerValue, GlobalContext);
                }
                if (field.FromString(@"LATCH1", GlobalContext))
                {
                    __globalContext.Alarmmanager.AppendValueField((stringutils.CharBufferString)message, field, latch1, GlobalContext);
                }
                if (field.FromString(@"LATCH2", GlobalContext))
                {
                    __globalContext.Alarmmanager.AppendValueField((stringutils.CharBufferString)message, field, latch2, GlobalContext);
                }
                // Only state 2 sets the flag. Every other state, including 0 and negative values,
                // leaves "FALSE".
                if ((state==2))
                {
                    alarmFlag.__MOVE(new __Predefined.__IecString(10, @"TRUE"));
                }
                __globalContext.Alarmmanager.txb(new __Predefined.__IecString(5, @"ALARM"), alarmFlag, (stringutils.CharBufferString)message, GlobalContext);
            }
        }
	
	}
}
