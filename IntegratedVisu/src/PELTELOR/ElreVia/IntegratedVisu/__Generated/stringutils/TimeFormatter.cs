/*
 * Turns a time of day into text by a pattern such as "HH:mm:ss". SetFormat parses the pattern into
 * tokens, and FormatTimeZone walks those tokens, copying the literal text between them and writing
 * the digits or letters each token stands for. The twelve CharBufferString fields hold the token
 * spellings: Reset, called by the constructor, rebuilds them through __init and writes "HH", "H",
 * "hh" and the rest, and SetFormat hands them to the shared SplitDateTimePattern parser as nodes.
 * Parsed tokens, their count, the pattern text and its length live in inherited fields, so
 * SetFormat must run before FormatTime or FormatTimeZone can produce output for a pattern.
 */
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.systimertc;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils
{
    public class TimeFormatter : FormatPattern
    {
        /// <summary>
        /// Token spellings recognised in a pattern. SetFormat puts each into a node, and the node's
        /// index fixes the code FormatTimeZone switches on: HoursPadded is node 0, so code 60.
        /// </summary>
        public CharBufferString HoursPadded;
        public CharBufferString Hours;
        public CharBufferString Hours12Padded;
        public CharBufferString Hours12;
        public CharBufferString MinutesPadded;
        public CharBufferString Minutes;
        public CharBufferString SecondsPadded;
        public CharBufferString Seconds;
        public CharBufferString Milliseconds;
        public CharBufferString Microseconds;
        public CharBufferString AmPmMarker;
        public CharBufferString ZoneMarker;
        /// <summary>
        /// Calls Reset so the buffers exist and hold their spellings as soon as the object is
        /// built; both flags are passed as false.
        /// </summary>
        public TimeFormatter(IGlobalContext GlobalContext)
            : base(GlobalContext)
        {
            Reset(false, false, GlobalContext);
        }
        /// <summary>
        /// Allocates a new buffer for each spelling, replacing any earlier ones. The first size
        /// argument is one more than the length of the text Reset stores, such as 3 for "HH" and 2
        /// for "H".
        /// </summary>
        public override void __init(IGlobalContext GlobalContext)
        {
            base.__init(GlobalContext);
            HoursPadded = new CharBufferString(3, 16L, GlobalContext);
            Hours = new CharBufferString(2, 16L, GlobalContext);
            Hours12Padded = new CharBufferString(3, 16L, GlobalContext);
            Hours12 = new CharBufferString(2, 16L, GlobalContext);
            MinutesPadded = new CharBufferString(3, 16L, GlobalContext);
            Minutes = new CharBufferString(2, 16L, GlobalContext);
            SecondsPadded = new CharBufferString(3, 16L, GlobalContext);
            Seconds = new CharBufferString(2, 16L, GlobalContext);
            Milliseconds = new CharBufferString(3, 16L, GlobalContext);
            Microseconds = new CharBufferString(3, 16L, GlobalContext);
            AmPmMarker = new CharBufferString(3, 16L, GlobalContext);
            ZoneMarker = new CharBufferString(2, 16L, GlobalContext);
        }
        /// <summary>
        /// Recreates all buffers through __init before writing their spellings, so calling it again
        /// restores any cleared text. It always returns false, and initRetains and inCopyCode are
        /// not read.
        /// </summary>
        public override bool Reset(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext)
        {
            __init(GlobalContext);
            bool result = false;
            HoursPadded.FromString("HH", GlobalContext);
            Hours.FromString("H", GlobalContext);
            Hours12Padded.FromString("hh", GlobalContext);
            Hours12.FromString("h", GlobalContext);
            MinutesPadded.FromString("mm", GlobalContext);
            Minutes.FromString("m", GlobalContext);
            SecondsPadded.FromString("ss", GlobalContext);
            Seconds.FromString("s", GlobalContext);
            Milliseconds.FromString("ms", GlobalContext);
            Microseconds.FromString("us", GlobalContext);
            AmPmMarker.FromString("tt", GlobalContext);
            ZoneMarker.FromString("Z", GlobalContext);
            return result;
        }
        public override void Update(IGlobalContext GlobalContext)
        {
        }
        /// <summary>
        /// Passes a zero offset, so a "Z" token in the pattern prints the letter Z rather than a
        /// signed offset. It works on a deep copy of dateTime.
        /// </summary>
        public virtual __IecString FormatTime(SystemTimeDateValues dateTime, int microseconds, IGlobalContext GlobalContext)
        {
            dateTime = (SystemTimeDateValues)dateTime.__getDeepCopy(GlobalContext);
            __IecString result = new __IecString();
            result.__MOVE(FormatTimeZone(dateTime, microseconds, 0, GlobalContext));
            return result;
        }
        /// <summary>
        /// Empties every token spelling unless inCopyCode is set, so ClearText here always receives
        /// false. Reset brings the spellings back. It always returns false.
        /// </summary>
        public virtual bool ProcessFormats(bool inCopyCode, IGlobalContext GlobalContext)
        {
            bool result = false;
            if (!inCopyCode)
            {
                HoursPadded.ClearText(inCopyCode, GlobalContext);
                Hours.ClearText(inCopyCode, GlobalContext);
                Hours12Padded.ClearText(inCopyCode, GlobalContext);
                Hours12.ClearText(inCopyCode, GlobalContext);
                MinutesPadded.ClearText(inCopyCode, GlobalContext);
                Minutes.ClearText(inCopyCode, GlobalContext);
                SecondsPadded.ClearText(inCopyCode, GlobalContext);
                Seconds.ClearText(inCopyCode, GlobalContext);
                Milliseconds.ClearText(inCopyCode, GlobalContext);
                Microseconds.ClearText(inCopyCode, GlobalContext);
                AmPmMarker.ClearText(inCopyCode, GlobalContext);
                ZoneMarker.ClearText(inCopyCode, GlobalContext);
            }
            return result;
        }
        /// <summary>
        /// Builds the result left to right, with position as the write index. For each parsed token
        /// it first copies the literal text since the previous token, then writes that token's
        /// characters. After the last token it copies any trailing text and ends with a 0
        /// terminator. timeZoneOffset is in minutes, as the /60 and %60 split below shows.
        /// </summary>
        public virtual __IecString FormatTimeZone(SystemTimeDateValues dateTime, int microseconds, short timeZoneOffset, IGlobalContext GlobalContext)
        {
            dateTime = (SystemTimeDateValues)dateTime.__getDeepCopy(GlobalContext);
            __IecString result = new __IecString();
            sbyte tokenIndex = 0;
            FormatToken previousToken = new FormatToken(GlobalContext);
            FormatToken token = new FormatToken(GlobalContext);
            short sourceIndex = 0;
            short position = 0;
            short gapLength = 0;
            int value = 0;
            short offsetMinutes = 0;
            short copyIndex = 0;
            int hour24 = 0;
            bool appendUnits = false;
            // Character codes for '0', 'A', 'M', 'P', 'Z', '+', '-' and ':'. A digit d is written
            // as d + digitZero.
            short digitZero = 48;
            short letterA = 65;
            short letterM = 77;
            short letterP = 80;
            short letterZ = 90;
            short plusSign = 43;
            short minusSign = 45;
            short colon = 58;
            // startIndex is 1-based, while position and getCharacter indexes start at 0. Seeding
            // the previous start at 1 measures the first gap from the start of the pattern text.
            previousToken.startIndex = 1;
            tokenIndex = 0;
            for(; !(tokenIndex>itemCount - 1); tokenIndex++)
            {
                token = (FormatToken)items[(int) tokenIndex].__getDeepCopy(GlobalContext);

                // The gap is the literal text between the end of the previous token and this one,
                // and sourceIndex is its 0-based start. Example: a previous start of 1 with length
                // 0 and a token at startIndex 4 give gap 3 and sourceIndex 0, copying characters 0
                // to 2. Adjacent tokens give gap 0, and nothing is copied.
                gapLength = (short)(token.startIndex - previousToken.startIndex - previousToken.length);
                sourceIndex = (short)(token.startIndex - gapLength - 1);
                if(gapLength > 0)
                {

                    for(copyIndex = 0; !(copyIndex>gapLength - 1); copyIndex = (short) (copyIndex+1))
                    {
                        result.setCharacter(position, text.getCharacter(sourceIndex + copyIndex));
                        position = (short)(position + 1);
                    }
                }
                // Each numeric branch writes only the leading digits and leaves value holding the
                // number. The shared step after the chain then writes the last digit from value %
                // 10. Branches that finish their own output clear this flag.
                appendUnits = true;
                // Unpadded hour: a tens digit is written only from 10 up. Below 10, position steps
                // back one, so the shared units step, which first advances by one, writes the
                // single digit where the tens digit would have gone. Example: hour 7 gives "7",
                // and hour 15 gives "1" then "5". Minutes (68) and seconds (70) use the same
                // scheme.
                if(token.code == 61)
                {
                    value = dateTime.Hour & 65535;
                    if(!(value<10))
                    {
                        result.setCharacter(position, __ConversionFunctions.WORD_TO_BYTE(value/10) + digitZero);
                    }
                    else
                    {
                        position = (short) (position-1);
                    }
                }
                else
                if(token.code == 60)
                {
                    // Padded hour: always two digits, with a '0' in the tens place below 10, so
                    // hour 7 gives "07". Minutes (67) and seconds (69) are padded the same way.
                    value = dateTime.Hour & 65535;
                    if(value<10)
                    {
                        result.setCharacter(position, digitZero);
                    }
                    else
                    {
                        result.setCharacter(position, __ConversionFunctions.WORD_TO_BYTE(value/10) + digitZero);
                    }
                }
                else
                if(token.code == 63)
                {
                    // Twelve-hour value: Hour % 12 maps 13 to 1 and 23 to 11. Hour 12 is kept as
                    // 12 through the hour24 check, while hour 0 stays 0 and prints "0" here or
                    // "00" in the padded form.
                    value = (dateTime.Hour % 12) & 65535;
                    hour24 = (dateTime.Hour % 24) & 65535;
                    if(hour24 == 12)
                    {
                        value = 12;
                    }

                    if(!(value<10))
                    {
                        result.setCharacter(position, __ConversionFunctions.WORD_TO_BYTE(value/10) + digitZero);
                    }
                    else
                    {
                        position = (short) (position-1);
                    }
                }
                else
                if(token.code == 62)
                {
                    // Same twelve-hour mapping as the unpadded form, then always two digits as
                    // with the padded hour, so hour 15 gives "03".
                    value = (dateTime.Hour % 12) & 65535;
                    hour24 = (dateTime.Hour % 24) & 65535;
                    if(hour24 == 12)
                    {
                        value = 12;
                    }

                    if(value<10)
                    {
                        result.setCharacter(position, digitZero);
                    }
                    else
                    {
                        result.setCharacter(position, __ConversionFunctions.WORD_TO_BYTE(value/10) + digitZero);
                    }
                }
                else
                if(token.code == 68)
                {
                    value = dateTime.Minute & 65535;
                    if(!(value<10))
                    {
                        result.setCharacter(position, __ConversionFunctions.WORD_TO_BYTE(value/10) + digitZero);
                    }
                    else
                    {
                        position = (short) (position-1);
                    }
                }
                else
                if(token.code == 67)
                {
                    value = dateTime.Minute & 65535;
                    if(value<10)
                    {
                        result.setCharacter(position, digitZero);
                    }
                    else
                    {
                        result.setCharacter(position, __ConversionFunctions.WORD_TO_BYTE(value/10) + digitZero);
                    }
                }
                else
                if(token.code == 70)
                {
                    value = dateTime.Second & 65535;
                    if(!(value<10))
                    {
                        result.setCharacter(position, __ConversionFunctions.WORD_TO_BYTE(value/10) + digitZero);
                    }
                    else
                    {
                        position = (short) (position-1);
                    }
                }
                else
                if(token.code == 69)
                {
                    value = dateTime.Second & 65535;
                    if(value<10)
                    {
                        result.setCharacter(position, digitZero);
                    }
                    else
                    {
                        result.setCharacter(position, __ConversionFunctions.WORD_TO_BYTE(value/10) + digitZero);
                    }
                }
                else
                if(token.code == 64)
                {
                    // Three digits: hundreds here, tens after advancing, and units from the shared
                    // step. For example, 45 gives "045" and 7 gives "007".
                    value = dateTime.Milliseconds & 65535;
                    if(value<100)
                    {
                        result.setCharacter(position, digitZero);
                    }
                    else
                    {
                        result.setCharacter(position, __ConversionFunctions.WORD_TO_BYTE(value/100) + digitZero);
                    }

                    position = (short) (position + 1);
                    value = (value % 100) & 65535;
                    if(value<10)
                    {
                        result.setCharacter(position, digitZero);
                    }
                    else
                    {
                        result.setCharacter(position, __ConversionFunctions.WORD_TO_BYTE(value/10) + digitZero);
                    }
                }
                else
                if(token.code == 65)
                {
                    // Microseconds come from the parameter rather than from dateTime. They are
                    // written the same three-digit way as milliseconds, so 250 gives "250".
                    value = __ConversionFunctions.UINT_TO_WORD(microseconds) & 65535;
                    if(value<100)
                    {
                        result.setCharacter(position, digitZero);
                    }
                    else
                    {
                        result.setCharacter(position, __ConversionFunctions.WORD_TO_BYTE(value/100) + digitZero);
                    }

                    position = (short) (position + 1);
                    value = (value % 100) & 65535;
                    if(value<10)
                    {
                        result.setCharacter(position, digitZero);
                    }
                    else
                    {
                        result.setCharacter(position, __ConversionFunctions.WORD_TO_BYTE(value/10) + digitZero);
                    }
                }
                else
                if(token.code == 71)
                {
                    // Hours 0 to 11 give "AM", and 12 and above give "PM". Both letters are
                    // written and position moved past them here, so the shared units step is
                    // turned off.
                    if(dateTime.Hour < 12)
                    {
                        result.setCharacter(position, letterA);
                    }
                    else
                    {
                        result.setCharacter(position, letterP);
                    }

                    position = (short) (position+1);
                    result.setCharacter(position, letterM);
                    position = (short) (position + 1);
                    appendUnits = false;
                }
                else
                if(token.code == 73)
                {
                    // A zero offset prints "Z". Any other offset prints a sign, two hour digits, a
                    // colon and two minute digits, with the last minute digit written by the
                    // shared units step. Example: -90 gives '-', 90 minutes, hours 1 as "01", ':',
                    // then minutes 30 as '3' and '0', so "-01:30".
                    if(timeZoneOffset == 0)
                    {
                        result.setCharacter(position, letterZ);
                        position = (short) (position+1);
                        appendUnits = false;
                    }
                    else
                    {
                        if(timeZoneOffset > 0)
                        {
                            result.setCharacter(position, plusSign);
                        }
                        else
                        {
                            result.setCharacter(position, minusSign);
                        }

                        position = (short) (position+1);
                        offsetMinutes = (short) System.Math.Abs(timeZoneOffset);
                        value = __ConversionFunctions.INT_TO_WORD((short) (offsetMinutes/60)) & 65535;
                        if(value<10)
                        {
                            result.setCharacter(position, digitZero);
                        }
                        else
                        {
                            result.setCharacter(position, __ConversionFunctions.WORD_TO_BYTE(value/10) + digitZero);
                        }

                        position = (short) (position + 1);
                        // The hour units digit is written here because value is about to be reused
                        // for the minutes.
                        value = (value % 10) & 65535;
                        result.setCharacter(position, __ConversionFunctions.WORD_TO_BYTE(value) + digitZero);
                        position = (short) (position + 1);
                        result.setCharacter(position, colon);
                        position = (short) (position + 1);
                        value = __ConversionFunctions.INT_TO_WORD((short) (offsetMinutes % 60)) & 65535;
                        if(value<10)
                        {
                            result.setCharacter(position, digitZero);
                        }
                        else
                        {
                            result.setCharacter(position, __ConversionFunctions.WORD_TO_BYTE(value/10) + digitZero);
                        }
                    }
                }

                // Shared last digit for every numeric token and for the offset minutes. It
                // advances past the tens digit (or the stepped-back slot), writes value % 10, then
                // moves to the next free slot.
                if(appendUnits)
                {
                    position = (short) (position+1);
                    value = (value % 10) & 65535;
                    result.setCharacter(position, __ConversionFunctions.WORD_TO_BYTE(value) + digitZero);
                    position = (short) (position + 1);
                }

                // Kept so the next gap is measured from the end of this token.
                previousToken = (FormatToken)token.__getDeepCopy(GlobalContext);

            }

            // Copies the literal text after the last token, with sourceIndex the 0-based index
            // just past it. Example: pattern "HH:mm!" has length 6 and "mm" at startIndex 4 with
            // length 2, giving sourceIndex 5 and gap 1, so "!" is copied. With itemCount 0 this
            // block is skipped, and the result holds only the terminator.
            if(itemCount > 0)
            {
                sourceIndex = (short)(items[itemCount - 1].startIndex + items[itemCount - 1].length - 1);
                gapLength = (short)(textLength - sourceIndex);
                if(gapLength > 0)
                {

                    for(copyIndex = 0; !(copyIndex>gapLength - 1); copyIndex = (short) (copyIndex+1))
                    {
                        result.setCharacter(position, text.getCharacter(sourceIndex + copyIndex));
                        position = (short) (position + 1);
                    }
                }
            }

            result.setCharacter(position, 0);
            return result;
        }
        /// <summary>
        /// Parses format into the inherited token list that FormatTimeZone reads. It also stores
        /// the pattern text and its length so literals can be copied. The parser's return value is
        /// kept in status, and itemCount is set from the count the parser reports.
        /// </summary>
        public virtual void SetFormat(__IecString format, IGlobalContext GlobalContext)
        {
            __GlobalContext context = (__GlobalContext)GlobalContext;
            format = format.__getDeepCopy();

            FormatNode[] nodes;
            int nodeIndex;
            short code;
            CharBufferString formatBuffer;
            char[] buffer;
            SbyteWrapper tokenCount;
            short parseStatus;
            // Fourteen nodes, indexed 0 to 13. The twelve spellings fill every index except 6 and
            // 12. Each code in FormatCodeRange goes to node code - 60, so HoursPadded at index 0
            // matches code 60 and ZoneMarker at 13 matches code 73 in FormatTimeZone.
            nodes = __ArrayCopy.__CREATE_54(new int[]{14}, GlobalContext);
            for(nodeIndex = 0; nodeIndex < 14; nodeIndex++)
            {
                nodes[nodeIndex] = new FormatNode(GlobalContext);
            }

            code = 0;
            // Scratch buffer for the pattern, created with size 0. SetBuffer below attaches the
            // 50-element char array to it with bufferSize as its size, before the pattern is
            // written in.
            formatBuffer = new CharBufferString(0, 16L, GlobalContext);
            buffer = __ArrayCopy.__CREATE_29(new int[]{50}, GlobalContext);

            nodes[0].text = HoursPadded;
            nodes[1].text = Hours;
            nodes[2].text = Hours12Padded;
            nodes[3].text = Hours12;
            nodes[7].text = MinutesPadded;
            nodes[8].text = Minutes;
            nodes[9].text = SecondsPadded;
            nodes[10].text = Seconds;
            nodes[4].text = Milliseconds;
            nodes[5].text = Microseconds;
            nodes[11].text = AmPmMarker;
            nodes[13].text = ZoneMarker;
            code = context.Stringutils.FormatCodeRange.symbolStart;
            for(; !(code>context.Stringutils.FormatCodeRange.symbolEnd); code = (short) (code+1))
            {
                nodes[code - 60].code = code;
            }

            // Links each padded token to its one-letter form. These pairs share a prefix, such as
            // "HH" and "H", and the links are passed to SplitDateTimePattern with the nodes.
            nodes[1].previous = nodes[0];
            nodes[0].next = nodes[1];
            nodes[3].previous = nodes[2];
            nodes[2].next = nodes[3];
            nodes[8].previous = nodes[7];
            nodes[7].next = nodes[8];
            nodes[10].previous = nodes[9];
            nodes[9].next = nodes[10];
            formatBuffer.SetBuffer(buffer, __ConversionFunctions.INT_TO_UINT(bufferSize), 16L, GlobalContext);
            formatBuffer.FromString(format.GetString(), GlobalContext);
            tokenCount = new SbyteWrapper(0);
            // The node count passed is the number of codes from symbolStart to symbolEnd
            // inclusive. SplitDateTimePattern writes the tokens into items and their count into
            // tokenCount, and its return value becomes status.
            parseStatus = context.Stringutils.SplitDateTimePattern(formatBuffer, nodes, (short) (1 + context.Stringutils.FormatCodeRange.symbolEnd - context.Stringutils.FormatCodeRange.symbolStart), items, __ConversionFunctions.INT_TO_SINT(minWidth), tokenCount, GlobalContext);
            itemCount = tokenCount.value;
            status = parseStatus;
            // The pattern is stored after parsing. FormatTimeZone copies literal text from text,
            // using textLength to size the trailing copy.
            text.__MOVE(format);
            textLength = __IecString.__LEN(text);
        }
    }
}
