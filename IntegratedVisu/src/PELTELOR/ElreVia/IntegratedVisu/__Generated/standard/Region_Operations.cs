/*
 * Fixed-capacity character buffers and a pattern-driven date formatter that turns a date/time
 * value into text such as "05.03.2024". CharBufferString wraps a char array with a declared length
 * and a string kind; most of its operations cast the context to __GlobalContext and delegate to
 * the Stringutils helper. DateFormatter.ParsePattern builds a table of FormatNode entries indexed
 * by code minus 40, attaches the formatter's pattern strings to them, and hands the table and the
 * pattern buffer to SplitDateTimePattern. That call fills the shared items array with FormatToken
 * entries and sets itemCount. FormatDateTime then walks those tokens, copying literal pattern text
 * between them and writing digits. ParsePattern has to run first: with the initial itemCount of
 * -1, FormatDateTime returns an empty string.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.standard
{
    using System;
    using System.Text;
    using System.Windows.Forms;
    using PELTELOR.ElreVia;
    using PELTELOR.ElreVia.ConvertedIECCode;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
}

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils
{
    using System;
    using System.Text;
    using System.Windows.Forms;
    using PELTELOR.ElreVia;
    using PELTELOR.ElreVia.VisuInterfaceExtensions;
    using PELTELOR.ElreVia.VisuInterfaceExtensions.StringUtils;
    using PELTELOR.ElreVia.ConvertedIECCode;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.systimertc;
    
    /// <summary>
    /// Holds one arbitrary object in Payload; its constructor and __Init set nothing, so Payload
    /// starts as null.
    /// </summary>
    public class ObjectContainer {
        
        public object Payload;
        
        public ObjectContainer(IGlobalContext GlobalContext) {
        }
        
        public void __Init(IGlobalContext GlobalContext) {
            __GlobalContext __gctx = ((__GlobalContext)(GlobalContext));
        }
    }
    
    /// <summary>
    /// Character buffer whose chars array has one slot more than declaredLength, leaving room for a
    /// terminator at index declaredLength.
    /// </summary>
    public class CharBufferString : ICharBufferString {
        
        /// <summary>
        /// Capacity in characters, kept to 16 bits by masking in Reset and SetBuffer; the
        /// terminator slot is not counted.
        /// </summary>
        public System.Int32 declaredLength;
        public System.Char[] chars;
        /// <summary>
        /// String kind: 17 sends WriteFrom and IsEqualTo down the wide-character path, and any
        /// other value uses the 8-bit path; the date pattern buffers use 16.
        /// </summary>
        public System.Int64 stringType;
        /// <summary>
        /// stringValue and copyValue stay null after Reset and are built over chars only by
        /// SetBuffer or Initialize.
        /// </summary>
        public __IecString stringValue;
        public __IecString copyValue;
        public bool isModified;
        
        public CharBufferString(System.Int32 size, System.Int64 kind, IGlobalContext GlobalContext) {
            // The cast throws InvalidCastException when the context is not a __GlobalContext; the
            // same cast recurs in most methods here.
            __GlobalContext __gctx = ((__GlobalContext)(GlobalContext));
            Reset(false, false, size, kind, GlobalContext);
        }
        
        public virtual void __init(IGlobalContext GlobalContext) {
            __GlobalContext __gctx = ((__GlobalContext)(GlobalContext));
            this.declaredLength = 0;
            this.stringType = 0;
            this.stringValue = null;
            this.copyValue = null;
            this.isModified = false;
        }
        
        /// <summary>
        /// Rebuilds the buffer from scratch: __init clears the other fields, then a new array
        /// replaces chars, dropping any text written before. The returned value is the default
        /// false.
        /// </summary>
        public virtual bool Reset(bool initRetains, bool inCopyCode, System.Int32 size, System.Int64 kind, IGlobalContext GlobalContext) {
            this.__init(GlobalContext);
            bool ReturnValue = default(bool);
            // Only the low 16 bits of size are kept, so 70000 gives 70000 - 65536 = 4464.
            this.declaredLength = ((ushort)((size & 65535)));
            this.stringType = kind;
            // The array holds declaredLength elements plus one extra slot for a terminator.
            this.chars = new char[(declaredLength + 1)];
            return ReturnValue;
        }
        
        public virtual System.Int32 GetLength(IGlobalContext GlobalContext) {
            __GlobalContext __gctx = ((__GlobalContext)(GlobalContext));
            System.Int32 length = default(System.Int32);
            System.Int32 ReturnValue = default(System.Int32);
            // The length comes from the Stringutils helper; this method only passes this buffer in
            // and returns the result.
            ReturnValue = __gctx.Stringutils.GetLength(this, GlobalContext);
            length = ReturnValue;
            return length;
        }
        
        public virtual void CopyFrom(CharBufferString source, System.Int16 length, IGlobalContext GlobalContext) {
            __GlobalContext __gctx = ((__GlobalContext)(GlobalContext));
            // The helper is passed one more than the requested length, e.g. 5 becomes 6.
            __gctx.Stringutils.AppendString(this, source, ((short)((length + 1))), GlobalContext);
        }
        
        /// <summary>
        /// Fixes the kind at 17, so the buffer takes the wide-character branches of WriteFrom and
        /// IsEqualTo.
        /// </summary>
        public virtual bool InitConverted(System.Char[] buffer, System.Int32 size, IGlobalContext GlobalContext) {
            bool ReturnValue = default(bool);
            this.SetBuffer(buffer, size, 17, GlobalContext);
            return ReturnValue;
        }
        
        /// <summary>
        /// Adopts the caller's array by reference instead of allocating one, so later writes
        /// through either reference are seen by both. The result is the default false.
        /// </summary>
        public virtual bool SetBuffer(System.Char[] buffer, System.Int32 size, System.Int64 kind, IGlobalContext GlobalContext) {
            bool ReturnValue = default(bool);
            this.chars = buffer;
            this.declaredLength = ((ushort)((size & 65535)));
            this.stringType = kind;
            this.stringValue = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(this.chars);
            this.copyValue = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(this.chars);
            return ReturnValue;
        }
        
        /// <summary>
        /// Returns stringType unchanged.
        /// </summary>
        public virtual System.Int64 __getStringType(IGlobalContext GlobalContext) {
            System.Int64 __getStringType = default(System.Int64);
            System.Int64 ReturnValue = default(System.Int64);
            ReturnValue = this.stringType;
            __getStringType = ReturnValue;
            return __getStringType;
        }
        
        /// <summary>
        /// Delegates to CompareFrom with a length argument of 0, so CompareStringsUpTo decides what
        /// a zero limit means.
        /// </summary>
        public virtual System.Int16 Compare(CharBufferString other, IGlobalContext GlobalContext) {
            System.Int16 ReturnValue = default(System.Int16);
            ReturnValue = this.CompareFrom(other, 0, GlobalContext);
            return ReturnValue;
        }
        
        public virtual void CopyPart(ICharBufferString target, System.Int32 start, System.Int32 length, System.Int32 targetStart, IGlobalContext GlobalContext) {
            __GlobalContext __gctx = ((__GlobalContext)(GlobalContext));
            // The target is cast to CharBufferString, so any other ICharBufferString
            // implementation throws InvalidCastException. Note that the helper receives the target
            // first and the source second.
            __gctx.Stringutils.CopyChunk(((CharBufferString)(target)), this, start, targetStart, length, GlobalContext);
        }
        
        public virtual System.Int16 CompareFrom(CharBufferString other, System.Int32 length, IGlobalContext GlobalContext) {
            __GlobalContext __gctx = ((__GlobalContext)(GlobalContext));
            System.Int16 ReturnValue = default(System.Int16);
            ReturnValue = __gctx.Stringutils.CompareStringsUpTo(this, other, length, GlobalContext);
            return ReturnValue;
        }
        
        /// <summary>
        /// Hands out the live array, so changes the caller makes to it change this buffer.
        /// </summary>
        public virtual System.Char[] GetChars(IGlobalContext GlobalContext) {
            System.Char[] result = default(System.Char[]);
            System.Char[] ReturnValue = default(System.Char[]);
            ReturnValue = this.chars;
            result = ReturnValue;
            return result;
        }
        
        public virtual bool SetString(System.Int16 index, __IecString text, IGlobalContext GlobalContext) {
            __GlobalContext __gctx = ((__GlobalContext)(GlobalContext));
            // The deep copy keeps the helper from changing the caller's string.
            text = ((__IecString)(text.__getDeepCopy()));
            bool ReturnValue = default(bool);
            ReturnValue = __gctx.Stringutils.MatchCharAt(this, index, text, GlobalContext);
            return ReturnValue;
        }
        
        public virtual System.Int32 DeleteRange(System.Int16 start, System.Int16 length, IGlobalContext GlobalContext) {
            __GlobalContext __gctx = ((__GlobalContext)(GlobalContext));
            System.Int32 ReturnValue = default(System.Int32);
            // The helper gets length before start, the reverse of this method's parameter order.
            // The result stays 0; only the change to the buffer matters.
            __gctx.Stringutils.DeleteString(this, length, start, GlobalContext);
            return ReturnValue;
        }
        
        /// <summary>
        /// index is 1-based: 1 reads chars[0], and 0 or less returns 0 without reading. Only the
        /// low 8 bits are returned, so a character of value 0x263A yields 0x3A (58). An index past
        /// the array end throws IndexOutOfRangeException.
        /// </summary>
        public virtual System.Int16 GetCharAt(System.Int16 index, IGlobalContext GlobalContext) {
            System.Int16 ReturnValue = default(System.Int16);
            index = ((short)((index - 1)));
            if ((0 <= index)) {
                ReturnValue = ((short)((this.chars[index] & 255)));
            }
            return ReturnValue;
        }
        
        /// <summary>
        /// Both arguments are deep-copied. Kind 17 compares the wide text against chars with
        /// CompareStrings; any other kind compares the narrow text with CompareChars. Either
        /// comparison counts as a match only when the helper returns 0.
        /// </summary>
        public virtual bool IsEqualTo(__IecString text, __IecString wideText, IGlobalContext GlobalContext) {
            __GlobalContext __gctx = ((__GlobalContext)(GlobalContext));
            text = ((__IecString)(text.__getDeepCopy()));
            wideText = ((__IecString)(wideText.__getDeepCopy()));
            bool ReturnValue = default(bool);
            if ((this.stringType == 17)) {
                ReturnValue = (0 == __gctx.Stringutils.CompareStrings(wideText.value, this.chars, GlobalContext));
            }
            else {
                ReturnValue = (0 == __gctx.Stringutils.CompareChars(text.value, this.chars, GlobalContext));
            }
            return ReturnValue;
        }
        
        /// <summary>
        /// Shares the caller's array like SetBuffer but sets declaredLength to 0, so GetCapacity
        /// reports 0 afterwards. The typeName local is built and never read.
        /// </summary>
        public virtual bool Initialize(System.Char[] buffer, System.Int64 kind, IGlobalContext GlobalContext) {
            bool ReturnValue = default(bool);
            __IecString typeName = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(17, "CharBufferString");
            this.declaredLength = 0;
            this.chars = buffer;
            this.stringType = kind;
            this.stringValue = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(this.chars);
            this.copyValue = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(this.chars);
            return ReturnValue;
        }
        
        public virtual System.Int32 Copy(ICharBufferString source, IGlobalContext GlobalContext) {
            __GlobalContext __gctx = ((__GlobalContext)(GlobalContext));
            System.Int32 ReturnValue = default(System.Int32);
            // source must be a CharBufferString, or the cast throws before the helper runs.
            ReturnValue = __gctx.Stringutils.AssignString(this, ((CharBufferString)(source)), GlobalContext);
            return ReturnValue;
        }
        
        /// <summary>
        /// Wraps the .NET string in an __IecString created with 255 as its first argument and lets
        /// FitsInString decide whether to store it, returning the helper's result.
        /// </summary>
        public virtual bool FromString(string text, IGlobalContext GlobalContext) {
            __GlobalContext __gctx = ((__GlobalContext)(GlobalContext));
            bool ReturnValue = default(bool);
            ReturnValue = __gctx.Stringutils.FitsInString(new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(255, text), this, GlobalContext);
            return ReturnValue;
        }
        
        /// <summary>
        /// start is 1-based and becomes 0-based on the next line. Each pass writes one character
        /// before checking whether it was the terminator or sat at index declaredLength, so a
        /// terminator that fits is written too. The result is the index where copying stopped:
        /// start 1 with "ab" and declaredLength 10 writes 'a', 'b' and '\0' at 0 to 2 and returns
        /// 2.
        /// </summary>
        public virtual System.Int32 WriteFrom(__IecString text, System.Int32 start, IGlobalContext GlobalContext) {
            System.Int32 ReturnValue = default(System.Int32);
            __IecString wideText = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
            System.Int16 index = default(System.Int16);
            start = (start - 1);
            // Kind 17 converts the text to a wide string first and copies full 16-bit characters.
            if ((this.stringType == 17)) {
                wideText.__MOVE(__ConversionFunctions.STRING_TO_WSTRING(text));
                char[] source = wideText.value;
                char[] target = this.chars;
                unchecked {
                    do {
                        // Writing before the stop test means the last slot (index declaredLength)
                        // can be filled. With declaredLength 3, start 2 and "abcd", 'a', 'b' and
                        // 'c' land at 1 to 3, then the loop stops and returns 2.
                        target[(start + index)] = ((char)((source[index] & 65535)));
                        if ((((source[index] == '\0') 
                                    || ((start + index) == this.declaredLength)) 
                                    == true)) {
                            break;
                        }
                        else {
                            // The short counter is in an unchecked block, so an overflow wraps
                            // instead of throwing.
                            index = ((short)((index + 1)));
                        }
                    }
                    while (true);
                }
            }
            else {
                unchecked {
                    do {
                        // The 8-bit path keeps only the low byte of each character, e.g. 0x263A is
                        // stored as 0x3A.
                        this.chars[(start + index)] = ((char)(((ushort)(text.getCharacter(index)) & 255)));
                        if ((((text.getCharacter(index) == '\0') 
                                    || ((start + index) == this.declaredLength)) 
                                    == true)) {
                            break;
                        }
                        else {
                            index = ((short)((index + 1)));
                        }
                    }
                    while (true);
                }
            }
            ReturnValue = index;
            return ReturnValue;
        }
        
        /// <summary>
        /// Leaves the buffer untouched and returns false; only a local string is built.
        /// </summary>
        public virtual bool ClearText(bool inCopyCode, IGlobalContext GlobalContext) {
            bool ReturnValue = default(bool);
            __IecString typeName = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("CharBufferString");
            return ReturnValue;
        }
        
        /// <summary>
        /// Returns declaredLength masked to 16 bits, excluding the terminator slot: a buffer built
        /// with size 3 reports 3 although chars holds 4 elements.
        /// </summary>
        public virtual System.Int32 GetCapacity(IGlobalContext GlobalContext) {
            __GlobalContext __gctx = ((__GlobalContext)(GlobalContext));
            System.Int32 dMax = default(System.Int32);
            System.UInt16 ReturnValue = default(System.UInt16);
            System.Int32 sDone = default(System.Int32);
            sDone = this.declaredLength;
            ReturnValue = ((ushort)((sDone & 65535)));
            dMax = ((System.Int32)(ReturnValue));
            return dMax;
        }
        
        public virtual void Update(IGlobalContext GlobalContext) {
        }
        
        /// <summary>
        /// Returns the same live array as GetChars, with no conversion.
        /// </summary>
        public virtual System.Char[] AsWString(IGlobalContext GlobalContext) {
            System.Char[] AsWString = default(System.Char[]);
            System.Char[] ReturnValue = default(System.Char[]);
            ReturnValue = this.chars;
            AsWString = ReturnValue;
            return AsWString;
        }
        
        public virtual void CopyRangeTo(System.Int16 start, System.Int16 length, CharBufferString target, IGlobalContext GlobalContext) {
            __GlobalContext __gctx = ((__GlobalContext)(GlobalContext));
            // Delegates substring extraction to MidString, passing this buffer first and the
            // target last.
            __gctx.Stringutils.MidString(this, start, length, target, GlobalContext);
        }
        
        public virtual void OverlayFrom(CharBufferString source, System.Int16 start, System.Int16 length, IGlobalContext GlobalContext) {
            __GlobalContext __gctx = ((__GlobalContext)(GlobalContext));
            // InsertString receives this buffer as the destination and source as the text placed
            // into it.
            __gctx.Stringutils.InsertString(this, source, start, length, GlobalContext);
        }
    }
    
    /// <summary>
    /// Shared state for a parsed format: up to 10 tokens in items, with itemCount, the helper's
    /// status, and the original pattern text with its length. ParsePattern in DateFormatter writes
    /// these fields and FormatDateTime reads them.
    /// </summary>
    public class FormatPattern {
        
        public FormatToken[] items;
        public System.SByte itemCount;
        public System.Int16 status;
        public __IecString text;
        public System.Int16 textLength;
        public System.Int16 minWidth;
        public System.Int16 maxWidth;
        public System.SByte bufferSize;
        
        public FormatPattern(IGlobalContext GlobalContext) {
            __GlobalContext __gctx = ((__GlobalContext)(GlobalContext));
            Reset(false, false, GlobalContext);
        }
        
        public virtual void __init(IGlobalContext GlobalContext) {
            __GlobalContext __gctx = ((__GlobalContext)(GlobalContext));
            System.Int32 index = default(System.Int32);
            // The array gets exactly 10 slots, and each is filled with a fresh token so __MOVE and
            // the parser have objects to write into.
            this.items = __ArrayCopy.__CREATE_53(new int[] {
                        10}, GlobalContext);
            for (index = 0; (index <= 9); index = unchecked((index + 1))) {
                items[index] = new FormatToken(GlobalContext);
            }
            // -1 marks "not parsed yet". FormatDateTime then loops up to -2, runs no iterations,
            // and returns just the terminator.
            this.itemCount = -1;
            this.status = 0;
            // minWidth is passed to the splitter; maxWidth is stored and copied but not read here.
            // bufferSize gives the capacity of ParsePattern's working buffer.
            this.text = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(50);
            this.textLength = 0;
            this.minWidth = 10;
            this.maxWidth = 20;
            this.bufferSize = 50;
        }
        
        /// <summary>
        /// Builds a fresh instance through the constructor, which runs Reset, and then overwrites
        /// every field from this one.
        /// </summary>
        public virtual object __getDeepCopy(IGlobalContext GlobalContext) {
            __GlobalContext __gctx = ((__GlobalContext)(GlobalContext));
            FormatPattern __temp_Obj = new FormatPattern(GlobalContext);
            __temp_Obj.__MOVE(this, GlobalContext);
            return __temp_Obj;
        }
        
        public virtual void __MOVE(object obj, IGlobalContext GlobalContext) {
            FormatPattern __src = ((FormatPattern)(obj));
            // Items are copied by __ArrayCopy.__MOVE into the target's own array, which keeps its
            // existing 10-element array.
            __ArrayCopy.__MOVE(__src.items, this.items, GlobalContext);
            this.itemCount = __src.itemCount;
            this.status = __src.status;
            this.text.__MOVE(__src.text);
            this.textLength = __src.textLength;
            this.minWidth = __src.minWidth;
            this.maxWidth = __src.maxWidth;
            this.bufferSize = __src.bufferSize;
        }
        
        public virtual bool Reset(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext) {
            this.__init(GlobalContext);
            bool ReturnValue = default(bool);
            return ReturnValue;
        }
        
        public virtual void Update(IGlobalContext GlobalContext) {
        }
    }
    
    /// <summary>
    /// Adds seven pattern buffers, one per supported day, month or year form, which ParsePattern
    /// attaches to its node table.
    /// </summary>
    public class DateFormatter : FormatPattern {
        public CharBufferString dayTwoDigit;
        public CharBufferString dayOneDigit;
        public CharBufferString monthTwoDigit;
        public CharBufferString monthOneDigit;
        public CharBufferString yearFourDigit;
        public CharBufferString yearTwoDigit;
        public CharBufferString yearOneDigit;
        
        /// <summary>
        /// The base constructor already calls Reset, which dispatches to this class's override, so
        /// initialization runs once there and again on the next lines.
        /// </summary>
        public DateFormatter(IGlobalContext GlobalContext) :
                base(GlobalContext) {
            __GlobalContext __gctx = ((__GlobalContext)(GlobalContext));
            Reset(false, false, GlobalContext);
        }
        
        /// <summary>
        /// Each buffer's size is one more than the pattern stored in it, e.g. 5 for "yyyy". Kind 16
        /// keeps them on the 8-bit path.
        /// </summary>
        public override void __init(IGlobalContext GlobalContext) {
            base.__init(GlobalContext);
            __GlobalContext __gctx = ((__GlobalContext)(GlobalContext));
            this.dayTwoDigit = new CharBufferString(3, 16, GlobalContext);
            this.dayOneDigit = new CharBufferString(2, 16, GlobalContext);
            this.monthTwoDigit = new CharBufferString(3, 16, GlobalContext);
            this.monthOneDigit = new CharBufferString(2, 16, GlobalContext);
            this.yearFourDigit = new CharBufferString(5, 16, GlobalContext);
            this.yearTwoDigit = new CharBufferString(3, 16, GlobalContext);
            this.yearOneDigit = new CharBufferString(2, 16, GlobalContext);
        }
        
        /// <summary>
        /// __init replaces all seven buffers, and only then are they filled; reversing the order
        /// would lose the pattern text.
        /// </summary>
        public override bool Reset(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext) {
            this.__init(GlobalContext);
            bool ReturnValue = default(bool);
            this.dayTwoDigit.FromString("dd", GlobalContext);
            this.dayOneDigit.FromString("d", GlobalContext);
            this.monthTwoDigit.FromString("MM", GlobalContext);
            this.monthOneDigit.FromString("M", GlobalContext);
            this.yearFourDigit.FromString("yyyy", GlobalContext);
            this.yearTwoDigit.FromString("yy", GlobalContext);
            this.yearOneDigit.FromString("y", GlobalContext);
            return ReturnValue;
        }
        
        public override void Update(IGlobalContext GlobalContext) {
        }
        
        /// <summary>
        /// Works on a deep copy of dateTime. previous starts as a token at position 1 with length
        /// 0, so the literal text before the first token is measured from the pattern start.
        /// </summary>
        public virtual __IecString FormatDateTime(systimertc.SystemTimeDateValues dateTime, IGlobalContext GlobalContext) {
            dateTime = ((systimertc.SystemTimeDateValues)(dateTime.__getDeepCopy(GlobalContext)));
            __IecString result = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
            System.SByte itemIndex = default(System.SByte);
            FormatToken previous = new FormatToken(GlobalContext);
            FormatToken current = new FormatToken(GlobalContext);
            System.Int16 start = default(System.Int16);
            System.Int16 position = default(System.Int16);
            System.Int16 gap = default(System.Int16);
            System.Int32 value = default(System.Int32);
            System.Int16 offset = default(System.Int16);
            // 48 and 49 are the ASCII codes for '0' and '1'; each digit is written as zero plus
            // its value.
            System.Int16 zero = 48;
            System.Int16 one = 49;
            previous.startIndex = 1;
            // Each token first copies the literal gap before it, then writes its digits at
            // position, which counts characters already written to result.
            for (itemIndex = 0; (itemIndex <= (this.itemCount - 1)); itemIndex = ((sbyte)((itemIndex + 1)))) {
                current = ((FormatToken)(this.items[itemIndex].__getDeepCopy(GlobalContext)));
                // Example with "dd.MM.yyyy" and 1-based starts 1, 4, 7 and lengths 2, 2, 4. For
                // MM, gap = 4 - 1 - 2 = 1 and start = 4 - 1 - 1 = 2, so the literal '.' at 0-based
                // index 2 is copied.
                gap = ((short)(((current.startIndex - previous.startIndex) 
                                - previous.length)));
                start = ((short)(((current.startIndex - gap) 
                                - 1)));
                if ((gap > 0)) {
                    for (offset = 0; (offset <= (gap - 1)); offset = ((short)((offset + 1)))) {
                        result.setCharacter(position, text.getCharacter((start + offset)));
                        position = ((short)((position + 1)));
                    }
                }
                // Codes 44, 49 and 52 are the one-digit forms of day, month and year (nodes 4, 9
                // and 12 in ParsePattern). A tens digit is written only when the value is 10 or
                // more. Otherwise position steps back so the common +1 below cancels out and the
                // units digit lands in the same place: day 7 gives "7", day 25 gives "25".
                if ((current.code == 44)) {
                    value = (dateTime.Day & 65535);
                    if ((value >= 10)) {
                        result.setCharacter(position, ((short)((zero + __ConversionFunctions.WORD_TO_BYTE(((ushort)((value / 10))))))));
                    }
                    else {
                        position = ((short)((position - 1)));
                    }
                }
                else {
                    // Codes 43, 51 and 48 are the two-digit forms, which always write a tens digit
                    // and pad values below 10 with '0': day 5 gives "05".
                    if ((current.code == 43)) {
                        value = (dateTime.Day & 65535);
                        if ((value < 10)) {
                            result.setCharacter(position, zero);
                        }
                        else {
                            result.setCharacter(position, ((short)((zero + __ConversionFunctions.WORD_TO_BYTE(((ushort)((value / 10))))))));
                        }
                    }
                    else {
                        if ((current.code == 49)) {
                            value = (dateTime.Month & 65535);
                            if ((value >= 10)) {
                                result.setCharacter(position, ((short)((zero + __ConversionFunctions.WORD_TO_BYTE(((ushort)((value / 10))))))));
                            }
                            else {
                                position = ((short)((position - 1)));
                            }
                        }
                        else {
                            // The tens digit of a two-digit month is written directly as '0' below
                            // 10 and '1' otherwise.
                            if ((current.code == 48)) {
                                value = (dateTime.Month & 65535);
                                if ((value < 10)) {
                                    result.setCharacter(position, zero);
                                }
                                else {
                                    result.setCharacter(position, one);
                                }
                            }
                            else {
                                if ((current.code == 52)) {
                                    // Both year forms use only the last two digits: 2024 gives 24
                                    // and 2005 gives 5, which the two-digit form pads to "05".
                                    value = ((dateTime.Year % 100) & 65535);
                                    if ((value >= 10)) {
                                        result.setCharacter(position, ((short)((zero + __ConversionFunctions.WORD_TO_BYTE(((ushort)((value / 10))))))));
                                    }
                                    else {
                                        position = ((short)((position - 1)));
                                    }
                                }
                                else {
                                    if ((current.code == 51)) {
                                        value = ((dateTime.Year % 100) & 65535);
                                        if ((value < 10)) {
                                            result.setCharacter(position, zero);
                                        }
                                        else {
                                            result.setCharacter(position, ((short)((zero + __ConversionFunctions.WORD_TO_BYTE(((ushort)((value / 10))))))));
                                        }
                                    }
                                    else {
                                        // The four-digit year writes thousands, hundreds and tens,
                                        // reducing value each time. 2024 gives '2', then 24 / 100
                                        // = 0 gives '0', then 24 / 10 = 2 gives '2'; the shared
                                        // code below writes the final '4'.
                                        if ((current.code == 50)) {
                                            value = (dateTime.Year & 65535);
                                            result.setCharacter(position, ((short)((zero + __ConversionFunctions.WORD_TO_BYTE(((ushort)((value / 1000))))))));
                                            position = ((short)((position + 1)));
                                            value = ((value % 1000) & 65535);
                                            result.setCharacter(position, ((short)((zero + __ConversionFunctions.WORD_TO_BYTE(((ushort)((value / 100))))))));
                                            position = ((short)((position + 1)));
                                            value = ((value % 100) & 65535);
                                            result.setCharacter(position, ((short)((zero + __ConversionFunctions.WORD_TO_BYTE(((ushort)((value / 10))))))));
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // All branches share this tail: move past the tens digit, then write value modulo
                // 10 as the units digit and advance.
                position = ((short)((position + 1)));
                value = ((value % 10) & 65535);
                result.setCharacter(position, ((short)((zero + __ConversionFunctions.WORD_TO_BYTE(((ushort)(value)))))));
                position = ((short)((position + 1)));
                // Deep copies of current and previous keep the loop from changing the stored
                // tokens.
                previous = ((FormatToken)(current.__getDeepCopy(GlobalContext)));
            }
            // Copies the literal text after the last token. In the "dd.MM.yyyy" example, start = 7
            // + 4 - 1 = 10 and gap = 10 - 10 = 0, so nothing is copied.
            if ((itemCount > 0)) {
                start = ((short)(((items[(itemCount - 1)].startIndex + items[(itemCount - 1)].length) 
                                - 1)));
                gap = ((short)((textLength - start)));
                if ((gap > 0)) {
                    for (offset = 0; (offset <= (gap - 1)); offset = ((short)((offset + 1)))) {
                        result.setCharacter(position, text.getCharacter((start + offset)));
                        position = ((short)((position + 1)));
                    }
                }
            }
            // The 0 ends the result right after the last written character.
            result.setCharacter(position, 0);
            return result;
        }
        
        /// <summary>
        /// Runs only when inCopyCode is false, and ClearText leaves each buffer as it is, so the
        /// pattern buffers keep their text.
        /// </summary>
        public virtual bool ClearFormats(bool inCopyCode, IGlobalContext GlobalContext) {
            bool ReturnValue = default(bool);
            if ((inCopyCode == false)) {
                this.dayTwoDigit.ClearText(inCopyCode, GlobalContext);
                this.dayOneDigit.ClearText(inCopyCode, GlobalContext);
                this.monthTwoDigit.ClearText(inCopyCode, GlobalContext);
                this.monthOneDigit.ClearText(inCopyCode, GlobalContext);
                this.yearFourDigit.ClearText(inCopyCode, GlobalContext);
                this.yearTwoDigit.ClearText(inCopyCode, GlobalContext);
                this.yearOneDigit.ClearText(inCopyCode, GlobalContext);
            }
            return ReturnValue;
        }
        
        /// <summary>
        /// Parses a deep copy of the pattern. The result depends on the splitter's return, and the
        /// method also records the pattern text and length that FormatDateTime reads for literals.
        /// </summary>
        public virtual void ParsePattern(__IecString pattern, IGlobalContext GlobalContext) {
            __GlobalContext __gctx = ((__GlobalContext)(GlobalContext));
            pattern = ((__IecString)(pattern.__getDeepCopy()));
            FormatNode[] nodes = default(FormatNode[]);
            System.Int32 index = default(System.Int32);
            System.Int16 code = default(System.Int16);
            CharBufferString buffer = default(CharBufferString);
            System.Char[] characters = default(System.Char[]);
            SbyteWrapper count = default(SbyteWrapper);
            System.Int16 result = default(System.Int16);
            // There are 13 nodes, one per code from 40 to 52. Only nodes 3, 4 and 8 to 12 get a
            // pattern string; the others keep a null text.
            nodes = __ArrayCopy.__CREATE_54(new int[] {
                        13}, GlobalContext);
            for (index = 0; (index <= 12); index = unchecked((index + 1))) {
                nodes[index] = new FormatNode(GlobalContext);
            }
            code = 0;
            // The buffer starts with size 0 but is pointed at the 50-element characters array by
            // SetBuffer before any text is written.
            buffer = new CharBufferString(0, 16, GlobalContext);
            characters = __ArrayCopy.__CREATE_29(new int[] {
                        50}, GlobalContext);
            nodes[3].text = this.dayTwoDigit;
            nodes[4].text = this.dayOneDigit;
            nodes[8].text = this.monthTwoDigit;
            nodes[9].text = this.monthOneDigit;
            nodes[10].text = this.yearFourDigit;
            nodes[11].text = this.yearTwoDigit;
            nodes[12].text = this.yearOneDigit;
            // Stores each code in the node at code - 40, so node 0 holds 40 and node 12 holds 52;
            // this relies on firstCode being 40.
            for (code = __gctx.Stringutils.FormatCodeRange.firstCode; (code <= __gctx.Stringutils.FormatCodeRange.lastCode); code = ((short)((code + 1)))) {
                nodes[(code - 40)].code = code;
            }
            // Links each field's forms from longer to shorter through next (yyyy to yy to y, dd to
            // d, MM to M), with previous pointing back.
            nodes[12].previous = nodes[11];
            nodes[11].next = nodes[12];
            nodes[11].previous = nodes[10];
            nodes[10].next = nodes[11];
            nodes[9].previous = nodes[8];
            nodes[8].next = nodes[9];
            nodes[4].previous = nodes[3];
            nodes[3].next = nodes[4];
            // Capacity comes from bufferSize (50 after __init), converted with INT_TO_UINT.
            buffer.SetBuffer(characters, __ConversionFunctions.INT_TO_UINT(bufferSize), 16, GlobalContext);
            buffer.FromString(pattern.GetString(), GlobalContext);
            count = new SbyteWrapper(((sbyte)(0)));
            // The node count passed is 1 + 52 - 40 = 13, matching the table. The splitter writes
            // tokens into items and their number into count.
            result = __gctx.Stringutils.SplitDateTimePattern(buffer, nodes, ((short)((1 + (__gctx.Stringutils.FormatCodeRange.lastCode - __gctx.Stringutils.FormatCodeRange.firstCode)))), items, __ConversionFunctions.INT_TO_SINT(minWidth), count, GlobalContext);
            // itemCount and status come straight from the splitter, so a failed split shows up in
            // status and in whatever count it wrote.
            itemCount = count.value;
            status = result;
            text.__MOVE(pattern);
            // textLength bounds the trailing-literal copy in FormatDateTime.
            textLength = __IecString.__LEN(text);
        }
    }
    
    /// <summary>
    /// One parsed pattern element: a format code, its start position in the pattern and its length,
    /// all read by FormatDateTime's gap arithmetic.
    /// </summary>
    public class FormatToken {
        
        public System.Int16 code;
        public System.Int16 startIndex;
        public System.Int16 length;
        
        public FormatToken(IGlobalContext GlobalContext) {
            __GlobalContext __gctx = ((__GlobalContext)(GlobalContext));
            Reset(false, false, GlobalContext);
        }
        
        public virtual void __init(IGlobalContext GlobalContext) {
            __GlobalContext __gctx = ((__GlobalContext)(GlobalContext));
            this.code = 0;
            this.startIndex = 0;
            this.length = 0;
        }
        
        /// <summary>
        /// All three fields are value types, so the copy is fully independent of the original.
        /// </summary>
        public virtual object __getDeepCopy(IGlobalContext GlobalContext) {
            __GlobalContext __gctx = ((__GlobalContext)(GlobalContext));
            FormatToken __temp_Obj = new FormatToken(GlobalContext);
            __temp_Obj.__MOVE(this, GlobalContext);
            return __temp_Obj;
        }
        
        public virtual void __MOVE(object obj, IGlobalContext GlobalContext) {
            FormatToken __src = ((FormatToken)(obj));
            this.code = __src.code;
            this.startIndex = __src.startIndex;
            this.length = __src.length;
        }
        
        public virtual bool Reset(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext) {
            this.__init(GlobalContext);
            bool ReturnValue = default(bool);
            return ReturnValue;
        }
    }
    
    /// <summary>
    /// Constants are ASCII codes; 40 to 52 are the codes DateFormatter's node table and
    /// FormatDateTime use.
    /// </summary>
    public class FormatCode {
        public const System.Int16 Terminator = 0;
        public const System.Int16 OpenParen = 40;
        public const System.Int16 CloseParen = 41;
        public const System.Int16 Star = 42;
        public const System.Int16 Plus = 43;
        public const System.Int16 Comma = 44;
        public const System.Int16 Minus = 45;
        public const System.Int16 Dot = 46;
        public const System.Int16 Slash = 47;
        public const System.Int16 Digit0 = 48;
        public const System.Int16 Digit1 = 49;
        public const System.Int16 Digit2 = 50;
        public const System.Int16 Digit3 = 51;
        public const System.Int16 Digit4 = 52;
        public const System.Int16 Less = 60;
        public const System.Int16 Equals = 61;
        public const System.Int16 Greater = 62;
        public const System.Int16 Question = 63;
        public const System.Int16 At = 64;
        public const System.Int16 LetterA = 65;
        public const System.Int16 LetterB = 66;
        public const System.Int16 LetterC = 67;
        public const System.Int16 LetterD = 68;
        public const System.Int16 LetterE = 69;
        public const System.Int16 LetterF = 70;
        public const System.Int16 LetterG = 71;
        public const System.Int16 LetterH = 72;
        public const System.Int16 LetterI = 73;
        public const System.Int16 ByteMask = 255;
    }
    
    /// <summary>
    /// AnsiType 16 matches the kind given to the date pattern buffers.
    /// </summary>
    public class StringKind {
        public const System.Int16 Unset = 0;
        public const System.Int16 Set = 1;
        public const System.Int16 AnsiType = 16;
    }
    
    /// <summary>
    /// One entry of ParsePattern's node table: a code, an optional pattern buffer, and links to the
    /// neighbouring forms of the same field.
    /// </summary>
    public class FormatNode {
        
        public System.Int16 code;
        public CharBufferString text;
        public bool isFixed;
        public FormatNode previous;
        public FormatNode next;
        
        public FormatNode(IGlobalContext GlobalContext) {
            __GlobalContext __gctx = ((__GlobalContext)(GlobalContext));
            Reset(false, false, GlobalContext);
        }
        
        public virtual void __init(IGlobalContext GlobalContext) {
            __GlobalContext __gctx = ((__GlobalContext)(GlobalContext));
            this.code = 0;
            this.text = null;
            // Nodes start with isFixed true; ParsePattern leaves it unchanged.
            this.isFixed = true;
            this.previous = null;
            this.next = null;
        }
        
        public virtual object __getDeepCopy(IGlobalContext GlobalContext) {
            __GlobalContext __gctx = ((__GlobalContext)(GlobalContext));
            FormatNode __temp_Obj = new FormatNode(GlobalContext);
            __temp_Obj.__MOVE(this, GlobalContext);
            return __temp_Obj;
        }
        
        /// <summary>
        /// Copies references, so the copy shares its text buffer and linked nodes with the source.
        /// </summary>
        public virtual void __MOVE(object obj, IGlobalContext GlobalContext) {
            FormatNode __src = ((FormatNode)(obj));
            this.code = __src.code;
            this.text = __src.text;
            this.isFixed = __src.isFixed;
            this.previous = __src.previous;
            this.next = __src.next;
        }
        
        public virtual bool Reset(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext) {
            this.__init(GlobalContext);
            bool ReturnValue = default(bool);
            return ReturnValue;
        }
    }
    
    /// <summary>
    /// firstCode to lastCode (40 to 52) sets both the size of ParsePattern's node table and the
    /// codes placed in it; symbolStart to symbolEnd (60 to 73) matches FormatCode's Less through
    /// LetterI.
    /// </summary>
    public class FormatCodeRange {
        public System.Int16 firstCode;
        public System.Int16 lastCode;
        public System.Int16 symbolStart;
        public System.Int16 symbolEnd;
        
        public FormatCodeRange(IGlobalContext GlobalContext) {
            firstCode = 40;
            lastCode = 52;
            symbolStart = 60;
            symbolEnd = 73;
        }
        
        public void __Init(IGlobalContext GlobalContext) {
            __GlobalContext __gctx = ((__GlobalContext)(GlobalContext));
        }
    }
}
