/*
 * Holds a short State and an IsFlagged flag and uses them to test and write character codes in
 * char arrays. Reset zeroes both fields through __init and then reloads IsFlagged from the
 * context's IsHostLowByteFirst. MatchesAnyCode scales a position by the code that GetStateCode
 * derives from State and reads the character there with FindIndex. It byte-swaps that code when
 * IsStateMatch holds, then compares it with the context's space, carriage-return and newline
 * codes. WriteSegment and InsertSegment store a character code at a long index of the array they
 * are given.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor
{
    using System.Drawing.Design;
    using System.Windows.Forms;
    using PELTELOR.ElreVia.ConvertedIECCode;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
    using PELTELOR.ElreVia.VisuGenerated;
    
    /// <summary>
    /// Holds a state code and a flag that steer how character codes in the edited text are matched.
    /// </summary>
    public class TextMatcher
    {
        /// <summary>
        /// Any short value can be stored here through SetState. __init and ClearIfZero set it back
        /// to 0, and GetStateCode maps it to 1, 2 or -1.
        /// </summary>
        public short State;

        /// <summary>
        /// Set only by Reset from the context's IsHostLowByteFirst, or copied by __MOVE. Together
        /// with State, it decides whether MatchesAnyCode swaps the bytes of a code.
        /// </summary>
        public bool IsFlagged;
        
        public TextMatcher(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __context = ((__GlobalContext)(GlobalContext));
            // Because Reset reads the context, a new instance's IsFlagged depends on the context
            // it is built with, while State always starts at 0.
            this.Reset(false, false, ((IGlobalContext)(GlobalContext)));
        }
        
        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __context = ((__GlobalContext)(GlobalContext));
            // Both fields are plain values, so nothing here allocates and nothing else has to be
            // cleared.
            this.State = ((short)(0));
            this.IsFlagged = false;
        }
        
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __context = ((__GlobalContext)(GlobalContext));
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor.TextMatcher __deepcopyinstance1 = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor.TextMatcher(((IGlobalContext)(GlobalContext)));
            // The constructor has already run Reset, but __MOVE then overwrites both fields, so
            // the copy ends with the source's State and IsFlagged, not with a freshly loaded flag.
            __deepcopyinstance1.__MOVE(this, ((IGlobalContext)(GlobalContext)));
            return __deepcopyinstance1;
        }
        
        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // The cast throws InvalidCastException when obj is not a TextMatcher, and a null obj
            // fails on the first field read. Both fields are value types, so the copy shares
            // nothing with the source.
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor.TextMatcher __original = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor.TextMatcher)(obj));
            this.State = __original.State;
            this.IsFlagged = __original.IsFlagged;
        }

        /// <summary>
        /// After the fields are zeroed, IsFlagged is reloaded from the context, so a Reset can
        /// leave it true.
        /// </summary>
        public virtual void Reset(bool initRetains, bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __context = ((__GlobalContext)(GlobalContext));
            // __init has to run before the flag is loaded, because __init sets IsFlagged to false
            // and would otherwise wipe the loaded value.
            this.__init(((IGlobalContext)(GlobalContext)));
            this.IsFlagged = __context.Visuelembase.IsHostLowByteFirst(((IGlobalContext)(GlobalContext)));
        }
        
        /// <summary>
        /// State 1 maps to 1, states 2 and 3 map to 2, and every other state maps to -1.
        /// </summary>
        public virtual short GetStateCode(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            short result = 0;
            short code = 0;
            // State 1 is tested first, and any value outside 1 to 3, including 0 and negative
            // values, falls to -1. For example, a State of 3 gives 2 and a State of 7 gives -1.
            if ((this.State == 1))
            {
                code = 1;
            }
            else if (((this.State == 3) 
                        || (this.State == 2)))
            {
                code = 2;
            }
            else
            {
                code = -1;
            }
            result = ((short)(code));
            return result;
        }
        
        public virtual long ComputeLength(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor.TextBuffer buffer, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            long result = 0;
            return result;
        }
        
        public virtual bool MatchesName(char[] data, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __context = ((__GlobalContext)(GlobalContext));
            bool result = false;
            // The context's NewLineCharacter value is passed as the position argument of MatchAt,
            // not as a character to look for.
            result = this.MatchAt(data, __context.Visuelemtexteditor.TextEditorDefaults.NewLineCharacter, ((IGlobalContext)(GlobalContext)));
            return result;
        }
        
        /// <summary>
        /// A match is state 3 with the flag set, or state 2 with the flag clear.
        /// </summary>
        public virtual bool IsStateMatch(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool result = false;
            bool match = false;
            // The non-short-circuit & and | evaluate every operand. For example, State 2 with
            // IsFlagged false gives true, State 3 with IsFlagged false gives false, and State 1
            // gives false whatever the flag.
            match = (((3 == this.State) 
                        & this.IsFlagged) 
                        | ((2 == this.State) 
                        & (!this.IsFlagged)));
            result = ((bool)(match));
            return result;
        }
        
        public virtual bool MatchAt(char[] data, short position, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool result = false;
            return result;
        }
        
        public virtual bool SetState(short state, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool result = false;
            // No range check is made, so any short is accepted. The returned value is the initial
            // false and does not report whether the state changed.
            this.State = ((short)(state));
            return result;
        }
        
        public virtual void Refresh(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
        }
        
        public virtual bool TryMatchAt(char[] data, short position, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool result = false;
            return result;
        }
        
        public virtual char[] ExtractSegment(char[] data, short index, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            char[] result = null;
            return result;
        }
        
        /// <summary>
        /// Writes the code position at the character index value (the row painters cut a row at
        /// the caret with a 0 there).
        /// </summary>
        public virtual void WriteSegment(char[] data, short position, long value, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // The long index is used directly on the array, so an index outside data throws
            // IndexOutOfRangeException. The short is reinterpreted as a char, so a position of -1
            // is stored as the character 65535.
            data[value] = ((char)(position));
        }
        
        public virtual long ScanSegment(PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper positionRef, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor.TextBuffer buffer, bool forward, long value, PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper lengthRef, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            long result = 0;
            return result;
        }
        
        public virtual bool MatchesSuffix(char[] data, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __context = ((__GlobalContext)(GlobalContext));
            bool result = false;
            // Like MatchesName, this passes a context character code as the position argument,
            // here CarriageReturnCharacter.
            result = this.MatchAt(data, __context.Visuelemtexteditor.TextEditorDefaults.CarriageReturnCharacter, ((IGlobalContext)(GlobalContext)));
            return result;
        }
        
        public virtual bool MatchesPrefix(char[] data, short position, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool result = false;
            return result;
        }
        
        public virtual long CreateArray(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            long result = 0;
            short[] items;
            int[] dimensions = new int[1];
            dimensions[0] = 2;
            items = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_1(dimensions, ((IGlobalContext)(GlobalContext)));
            return result;
        }
        
        public virtual void SkipSegment(char[] data, short position, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
        }
        
        public virtual void CopyStrings(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString source, PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // These assignments replace only the local parameter references, so the caller's
            // __IecString objects are not swapped for the copies.
            source = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString)(source.__getDeepCopy()));
            target = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString)(target.__getDeepCopy()));
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString __retvalue__ = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(255);
        }
        
        /// <summary>
        /// The position is divided by the state code first. For state 0 the code is -1, which flips
        /// the sign of the position, for example 6 becomes -6. For state 2 or 3 it halves the
        /// position, for example 7 becomes 3.
        /// </summary>
        public virtual bool MatchesAnyCode(char[] data, short position, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __context = ((__GlobalContext)(GlobalContext));
            bool result = false;
            int code = 0;
            // GetStateCode never returns 0, so this division cannot throw. Integer division
            // truncates toward zero, so State 1 leaves the position as it is, and a position of -7
            // with State 2 becomes -3.
            position = ((short)((((short)(position)) / ((short)(this.GetStateCode(((IGlobalContext)(GlobalContext))))))));
            // A char code is already in the range 0 to 65535, so the mask leaves the value read by
            // FindIndex as it is.
            code = ((int)((this.FindIndex(data, position, ((IGlobalContext)(GlobalContext))) & 65535)));
            // On a state match, the 16-bit code is rotated left by 8, which swaps its bytes before
            // the comparison.
            if (this.IsStateMatch(((IGlobalContext)(GlobalContext))))
            {
                // Rotating a 16-bit code left by 8 exchanges its two bytes. For example, 2625,
                // which has the bytes 10 and 65, becomes 16650, which has the bytes 65 and 10.
                code = ((int)((PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__Rotate.rol(code, 8, 16) & 65535)));
            }
            // The result is true if the code equals any one of the three context codes.
            // Non-short-circuit | is used, so all three comparisons are always evaluated.
            result = ((bool)((((__context.Visuelemtexteditor.TextEditorDefaults.SpaceCharacter == code) 
                        | (__context.Visuelemtexteditor.TextEditorDefaults.CarriageReturnCharacter == code)) 
                        | (__context.Visuelemtexteditor.TextEditorDefaults.NewLineCharacter == code))));
            return result;
        }
        
        public virtual long GetOffset(long value, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            long result = 0;
            return result;
        }
        
        /// <summary>
        /// Puts the character code back at the index value (what FindIndex read before WriteSegment).
        /// </summary>
        public virtual void InsertSegment(char[] data, int code, long value, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // The int is truncated to its low 16 bits when it is cast to char, so a code of 65601
            // is stored as 65. As in WriteSegment, an index outside data throws.
            data[value] = ((char)(code));
        }
        
        public virtual short GetState(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            short result = 0;
            short state = 0;
            state = ((short)(this.State));
            result = ((short)(state));
            return result;
        }
        
        public virtual bool IsPending(char[] data, short position, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool result = false;
            return result;
        }
        
        /// <summary>
        /// The character code at position.
        /// </summary>
        public virtual int FindIndex(char[] data, short position, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            int result = 0;
            // The char widens to an int with no change in value. A position outside data,
            // including a negative position produced by the division in MatchesAnyCode, throws
            // IndexOutOfRangeException, and a null data throws NullReferenceException.
            result = data[position];
            return result;
        }
        
        /// <summary>
        /// Only a value of exactly 0 resets State. IsFlagged is left as it is.
        /// </summary>
        public virtual void ClearIfZero(long value, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            if ((value == 0))
            {
                this.State = ((short)(0));
            }
        }
        
        public virtual short ParseState(char[] data, long value, PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper stateRef, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            short result = 0;
            return result;
        }
        
        public virtual short GetFirstState(char[] data, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            short result = 0;
            return result;
        }
        
        public virtual bool MatchesStart(char[] data, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool result = false;
            // This is the same call as MatchesName and MatchesSuffix, except that the position is
            // fixed at 0 instead of a context character code.
            result = this.MatchAt(data, 0, ((IGlobalContext)(GlobalContext)));
            return result;
        }
        
        public virtual void RemoveSegment(char[] data, long value, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
        }
        
        public virtual short GetNextState(char[] data, short position, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            short result = 0;
            return result;
        }
    }
}
