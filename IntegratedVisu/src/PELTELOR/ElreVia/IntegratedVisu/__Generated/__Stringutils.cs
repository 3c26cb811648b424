/*
 * Implements IEC-style string routines over '\0'-terminated char arrays: searching, comparing,
 * copying, appending, inserting, deleting, taking substrings, suffix tests and splitting date/time
 * patterns into placeholders. Most methods that take CharBufferString read its string type and
 * pass the raw buffer to a char-level routine. Type 17 is the kind that FitsInString fills through
 * STRING_TO_WSTRING. In each paired routine the type-17 member keeps all 16 bits of a copied
 * character and the other keeps only the low 8. Positions passed in and reported are 1-based.
 * Buffers must hold a terminator inside the array, because loops stop on '\0' and not on array
 * length.
 */
using System;
using System.Linq;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.VisuInterfaceExtensions;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated
{
    public partial class __GlobalContext : IGlobalContext3
    {
        public partial class __Stringutils
        {
            /// <summary>
            /// Several methods compare incoming buffers by reference with its Payload and treat a
            /// match as a missing string. Searches then return -1, appends return false,
            /// comparisons sort it first and GetLength returns -1.
            /// </summary>
            public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.ObjectContainer ObjectContainer;
            public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.FormatCodeRange FormatCodeRange;
            /// <summary>
            /// Returns the 1-based position of the first match of pattern at or after startPos,
            /// comparing characters after passing each through ToUpperChar. The result is 0 when nothing
            /// matches or either string is empty, and -1 when either argument is ObjectContainer.Payload.
            /// Example: text "abcabc" and pattern "ca" with startPos 0 give 3.
            /// </summary>
            public short FindIgnoreCase(__IecString text, __IecString pattern, int startPos, IGlobalContext GlobalContext)
            {
                // The cast gives access to the shared Stringutils instance, whose ObjectContainer
                // and helpers the method uses. A GlobalContext of another class throws
                // InvalidCastException here.
                __GlobalContext context = ((__GlobalContext)(GlobalContext));
                short result = default(short);
                short pos = default(short);
                short offset = default(short);
                char[] textChars = default(char[]);
                char[] patternChars = default(char[]);
                short textChar = default(short);
                short patternChar = default(short);
                short textFolded = default(short);
                short patternFolded = default(short);
                // Casting to object makes this a reference test against the sentinel, so -1 comes
                // back only when that same object is passed, not an equal string. The
                // non-short-circuit | evaluates both sides.
                if ((((object)text == context.Stringutils.ObjectContainer.Payload) | ((object)pattern == context.Stringutils.ObjectContainer.Payload)))
                {
                    result = (short)(-1); return result;
                }
                else
                {
                    // startPos is 1-based, and 0 or less starts at the first character. Example:
                    // startPos 3 gives pos 2, so the search begins at the third character.
                    if ((startPos > 0))
                    {
                        pos = (short)((__ConversionFunctions.UINT_TO_INT(startPos) - 1));
                    }
                    else
                    {
                        pos = (short)(0);
                    }
                    // The search reads the strings' own value arrays, not copies.
                    textChars = (char[])(text.value);
                    patternChars = (char[])(pattern.value);
                    // An empty text or pattern gives 0 before any search, so an empty pattern is
                    // reported as not found rather than as found at position 1.
                    if (((textChars[0] == '\0') | (patternChars[0] == '\0')))
                    {
                        result = (short)(0); return result;
                    }
                    else
                    {
                        // Each start index from pos up to the text's terminator is tried in turn,
                        // and the first full match wins.
                        while (textChars[pos] != 0)
                        {
                            offset = 0;
                            // Only the low 8 bits of each character, before and after ToUpperChar, take
                            // part, so characters that differ only above 0xFF compare equal.
                            textChar = (short)((textChars[(pos + offset)] & 255));
                            patternChar = (short)((patternChars[offset] & 255));
                            textFolded = (short)((context.Stringutils.ToUpperChar(textChar, GlobalContext) & 255));
                            patternFolded = (short)((context.Stringutils.ToUpperChar(patternChar, GlobalContext) & 255));
                            // offset advances while the folded characters agree. The loop ends at
                            // the pattern's terminator or at the first folded mismatch, and then
                            // all four values are refreshed for the next offset.
                            while (((patternChars[offset] != '\0') & (patternFolded == textFolded)))
                            {
                                offset++;
                                textChar = (short)((textChars[(pos + offset)] & 255));
                                patternChar = (short)((patternChars[offset] & 255));
                                textFolded = (short)((context.Stringutils.ToUpperChar(textChar, GlobalContext) & 255));
                                patternFolded = (short)((context.Stringutils.ToUpperChar(patternChar, GlobalContext) & 255));
                            }
                            // Stopping on the pattern's terminator means every pattern character
                            // matched, and pos + 1 turns the 0-based start back into a 1-based
                            // position.
                            if ((patternChars[offset] == 0))
                            {
                                result = (short)((pos + 1)); return result;
                            }
                            pos++;
                        }
                        // The text's terminator was reached with no match, so the result is 0.
                        result = (short)(0); return result;
                    }
                }
            }
            
            /// <summary>
            /// Orders two terminated buffers by UTF-16 code unit and returns -1, 0 or 1. An
            /// argument equal to ObjectContainer.Payload sorts before any other, and two such arguments
            /// compare equal. Example: "ab" vs "abc" gives -1, and "abd" vs "abc" gives 1.
            /// </summary>
            public short CompareStrings(char[] first, char[] second, IGlobalContext GlobalContext)
            {
                __GlobalContext context = ((__GlobalContext)(GlobalContext));
                short result = default(short);
                int index = default(int);
                // The three sentinel tests are mutually exclusive, so when either argument is
                // Payload exactly one of 0, -1 or 1 is chosen. The character walk runs only when
                // neither argument is Payload.
                if (((first == context.Stringutils.ObjectContainer.Payload) & (second == context.Stringutils.ObjectContainer.Payload)))
                {
                    result = (short)(0);
                }
                else
                {
                    if (((first == context.Stringutils.ObjectContainer.Payload) & (second != context.Stringutils.ObjectContainer.Payload)))
                    {
                        result = (short)(-1);
                    }
                    else
                    {
                        if (((first != context.Stringutils.ObjectContainer.Payload) & (second == context.Stringutils.ObjectContainer.Payload)))
                        {
                            result = (short)(1);
                        }
                        else
                        {
                            // index starts at its default 0, and the walk returns at the first
                            // differing code unit while neither buffer has reached its terminator.
                            for (; ((first[index] != '\0') & (second[index] != '\0')); index++)
                            {
                                if ((first[index] < second[index]))
                                {
                                    result = (short)(-1); return result;
                                }
                                if ((first[index] > second[index]))
                                {
                                    result = (short)(1); return result;
                                }
                            }
                            // After the loop at least one buffer sits on its terminator. The one
                            // that ended first is a prefix of the other and sorts first, and two
                            // that end together are equal. Example: "" against "x" stops at index
                            // 0 and gives -1.
                            if (((first[index] == '\0') & (second[index] != '\0')))
                            {
                                result = (short)(-1);
                            }
                            else
                            {
                                if (((first[index] != '\0') & (second[index] == '\0')))
                                {
                                    result = (short)(1);
                                }
                                else
                                {
                                    result = (short)(0);
                                }
                            }
                        }
                    }
                }
                // Only the sentinel and prefix cases reach this return, because a differing
                // character returns inside the loop.
                return result;
            }
            
            /// <summary>
            /// Copies source into destination, keeping all 16 bits of each character.
            /// destinationSize counts the terminator, and the number of characters to copy is the
            /// smaller of that room and esg's result for source. The return value is the number of
            /// slots written, terminator included.
            /// </summary>
            public int CopyStringChars(char[] destination, int destinationSize, char[] source, IGlobalContext GlobalContext)
            {
                __GlobalContext context = ((__GlobalContext)(GlobalContext));
                int result = default(int);
                int sourceLength = default(int);
                int count = default(int);
                char[] target = default(char[]);
                int index = default(int);
                sourceLength = context.Stringutils.esg(source, GlobalContext);
                // One slot is reserved for the terminator. destinationSize 0 becomes -1, so count
                // is -1, the loop is skipped, only the terminator is written at index 0, and 0 is
                // returned.
                destinationSize = (int)((destinationSize - 1));
                // Example: destinationSize 4 and a source length of 6 give count min(3, 6) = 3, so
                // "abcdef" becomes "abc".
                count = (int)((System.Math.Min(destinationSize, sourceLength)));
                char[] sourceChars = source;
                target = (char[])(destination);
                index = 0;
                // With count 0 or less the loop body never runs and destination becomes empty.
                for (; (index <= (count - 1)); index++)
                {
                    target[index] = (char)((sourceChars[index] & 65535));
                }
                // index equals count here, so the terminator lands right after the last copied
                // character.
                target[index] = '\0';
                // count + 1 counts the terminator. In the example above the result is 4.
                result = (int)((__ConversionFunctions.DINT_TO_DINT((count + 1))));
                return result;
            }
            
            /// <summary>
            /// Appends source after destination's current text, keeping the low 8 bits of each
            /// character, and returns true. It returns false and leaves destination unchanged when
            /// either buffer is the Payload sentinel or the joined text would not fit. Both lengths
            /// come from eba.
            /// </summary>
            public bool AppendChars(char[] source, char[] destination, short destinationSize, IGlobalContext GlobalContext)
            {
                __GlobalContext context = ((__GlobalContext)(GlobalContext));
                bool result = default(bool);
                int sourceLength = default(int);
                int destinationLength = default(int);
                int index = default(int);
                // result is still its default false, so both early returns report failure without
                // writing anything.
                if (((source == context.Stringutils.ObjectContainer.Payload) | (destination == context.Stringutils.ObjectContainer.Payload)))
                {
                    return result;
                }
                sourceLength = (int)((context.Stringutils.eba(source, GlobalContext)));
                destinationLength = (int)((context.Stringutils.eba(destination, GlobalContext)));
                // The joined text plus its terminator must fit in destinationSize. Example:
                // destinationSize 10 with lengths 6 and 4 needs 11 slots, so the method returns
                // false. With lengths 5 and 4 it needs exactly 10 and proceeds.
                if ((((destinationLength + sourceLength) + 1) > destinationSize))
                {
                    return result;
                }
                index = 0;
                for (; (index <= (sourceLength - 1)); index++)
                {
                    // Writing starts at destinationLength, which overwrites the old terminator
                    // with source's first character.
                    destination[(destinationLength + index)] = (char)((source[index] & 255));
                }
                // After the loop index equals sourceLength, so the new terminator follows the last
                // appended character.
                destination[(destinationLength + index)] = '\0';
                result = (bool)(true);
                return result;
            }
            
            /// <summary>
            /// Finds pattern in text with exact comparison of all 16 bits. It follows the same
            /// rules as FindIgnoreCase: -1 for the Payload sentinel, 0 for an empty string or no
            /// match, and a 1-based startPos. Example: "abcabc" and "bc" with startPos 3 try
            /// indexes 2 and 3, match at index 4, and return 5.
            /// </summary>
            public short FindString(__IecString text, __IecString pattern, int startPos, IGlobalContext GlobalContext)
            {
                __GlobalContext context = ((__GlobalContext)(GlobalContext));
                short result = default(short);
                short pos = default(short);
                short offset = default(short);
                // The sentinel test is by reference, as in FindIgnoreCase.
                if ((((object)text == context.Stringutils.ObjectContainer.Payload) | ((object)pattern == context.Stringutils.ObjectContainer.Payload)))
                {
                    result = (short)(-1); return result;
                }
                else
                {
                    if ((startPos > 0))
                    {
                        pos = (short)((__ConversionFunctions.UINT_TO_INT(startPos) - 1));
                    }
                    else
                    {
                        pos = (short)(0);
                    }
                    char[] textChars = (char[])(text.value);
                    char[] patternChars = (char[])(pattern.value);
                    // Either string empty gives 0 before any search.
                    if (((textChars[0] == '\0') | (patternChars[0] == '\0')))
                    {
                        result = (short)(0); return result;
                    }
                    else
                    {
                        // Each start index is tried until the text's terminator.
                        while (textChars[pos] != 0)
                        {
                            offset = 0;
                            // The empty-bodied loop advances offset while the pattern continues
                            // and matches the text. A text terminator differs from any remaining
                            // non-null pattern character, so the match cannot run past the end of
                            // the text.
                            for (; ((patternChars[offset] != '\0') & (patternChars[offset] == textChars[(pos + offset)])); offset++)
                            {
                            }
                            // offset stopped on the pattern's terminator, so the whole pattern
                            // matched at pos, and pos + 1 is its 1-based position.
                            if ((patternChars[offset] == 0))
                            {
                                result = (short)((pos + 1)); return result;
                            }
                            pos++;
                        }
                        result = (short)(0); return result;
                    }
                }
            }
            
            /// <summary>
            /// Returns -1 when the buffer from qft equals ObjectContainer.Payload. Type 17 is measured with
            /// esg, and other types with eba.
            /// </summary>
            public int GetLength(PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString value, IGlobalContext GlobalContext)
            {
                __GlobalContext context = ((__GlobalContext)(GlobalContext));
                int result = default(int);
                // This is a reference test with the shared sentinel on what GetChars returns.
                // GetChars is called again for the measurement.
                if ((value.GetChars(GlobalContext) != context.Stringutils.ObjectContainer.Payload))
                {
                    // The string type decides whether esg or eba measures the buffer.
                    if ((value.__getStringType(GlobalContext) == 17))
                    {
                        result = (int)((context.Stringutils.esg(value.GetChars(GlobalContext), GlobalContext)));
                    }
                    else
                    {
                        result = (int)((context.Stringutils.eba(value.GetChars(GlobalContext), GlobalContext)));
                    }
                }
                else
                {
                    result = (int)(-1);
                }
                return result;
            }
            
            /// <summary>
            /// Replaces replaceCount characters of destination at the 1-based position with
            /// insertion, working in place and keeping all 16 bits. The tail is first shifted left
            /// or right by the length difference, then the insertion is copied over the gap. With
            /// replaceCount 0 this is a pure insertion before position. Example: "abcdef" with "X",
            /// replaceCount 3 and position 2 gives "aXef".
            /// </summary>
            public void InsertChars(char[] destination, int destinationSize, char[] insertion, short destinationLength, short replaceCount, short insertLength, short position, IGlobalContext GlobalContext)
            {
                short shift = default(short);
                short index = default(short);
                // The usable character count is half of destinationSize. Example: destinationSize
                // 16 gives capacity 8, so the longest result has 7 characters plus the terminator.
                short capacity = (short)((__ConversionFunctions.UINT_TO_INT(destinationSize) / 2));
                short terminatorIndex = default(short);
                short targetIndex = default(short);
                short sourceIndex = default(short);
                // Position 0 is handled as position 1 with replaceCount lowered by one.
                if ((position == 0))
                {
                    replaceCount--;
                    position = (short)(1);
                }
                // target and source alias the same array, so every shift below moves characters
                // within destination.
                char[] target = destination;
                char[] source = destination;
                // The insertion is shorter than the replaced part, so the tail moves left by
                // shift, starting at the first index after the inserted text.
                if ((insertLength < replaceCount))
                {
                    shift = (short)((replaceCount - insertLength));
                    index = (short)(((position + insertLength) - 1));
                    // Characters are copied left until the source read reaches the tail's
                    // terminator. In the example, index 2 takes 'e' from index 4 and index 3 takes
                    // 'f' from index 5.
                    while (source[(index + shift)] != 0)
                    {
                        target[index] = (char)((source[(index + shift)] & 65535));
                        index++;
                    }
                    // The terminator itself is moved as well, so the shortened string stays
                    // terminated.
                    target[index] = (char)((source[(index + shift)] & 65535));
                }
                else
                {
                    // If the lengths are equal nothing moves, and the insertion simply overwrites
                    // the replaced characters.
                    if ((insertLength > replaceCount))
                    {
                        shift = (short)((insertLength - replaceCount));
                        // Copying starts at the old terminator, or earlier when the grown text
                        // would not fit. With destinationSize 16 (capacity 8), inserting "XY" at
                        // position 3 of "abcdef" gives min(6, 5) = 5 and terminatorIndex 7.
                        index = (short)((System.Math.Min(destinationLength, (short)(((capacity - 1) - shift)))));
                        terminatorIndex = (short)((index + shift));
                        // Copying runs from the end backward down to position - 1. This order
                        // keeps each character from being overwritten before it has been moved.
                        while (((position - 1) <= index))
                        {
                            target[(index + shift)] = (char)((source[index] & 65535));
                            index--;
                        }
                        // The explicit terminator cuts the grown text at terminatorIndex. In the
                        // example the 'f' moved to index 7 is dropped, and the result is
                        // "abXYcde".
                        target[terminatorIndex] = (char)(0);
                    }
                }
                // From here source is the insertion, and target is still destination.
                source = insertion;
                targetIndex = (short)((position - 1));
                sourceIndex = (short)(0);
                // The insertion is copied up to its own terminator, not up to insertLength.
                // Copying stops before index capacity - 1, so that slot is not written here.
                while (((source[sourceIndex] != '\0') & (targetIndex < (capacity - 1))))
                {
                    target[targetIndex] = (char)((source[sourceIndex] & 65535));
                    sourceIndex++;
                    targetIndex++;
                }
            }
            
            /// <summary>
            /// This is the InsertChars algorithm for the value array of an __IecString, keeping
            /// only the low 8 bits of each moved or inserted character. The position-0 rule and the
            /// shrink, grow and copy steps are the same.
            /// </summary>
            public void InsertIecString(__IecString destination, int destinationSize, __IecString insertion, short destinationLength, short replaceCount, short insertLength, short position, IGlobalContext GlobalContext)
            {
                short shift = default(short);
                short index = default(short);
                // Unlike InsertChars, capacity is destinationSize itself, not half of it.
                short capacity = (short)((__ConversionFunctions.UINT_TO_INT(destinationSize)));
                short terminatorIndex = default(short);
                short targetIndex = default(short);
                short sourceIndex = default(short);
                if ((position == 0))
                {
                    replaceCount--;
                    position = (short)(1);
                }
                // Both views alias destination.value, so the shifts happen inside the caller's
                // string.
                char[] target = (char[])(destination.value);
                char[] source = (char[])(destination.value);
                if ((insertLength < replaceCount))
                {
                    shift = (short)((replaceCount - insertLength));
                    index = (short)(((position + insertLength) - 1));
                    while (source[(index + shift)] != 0)
                    {
                        target[index] = (char)((source[(index + shift)] & 255));
                        index++;
                    }
                    target[index] = (char)((source[(index + shift)] & 255));
                }
                else
                {
                    if ((insertLength > replaceCount))
                    {
                        shift = (short)((insertLength - replaceCount));
                        index = (short)((System.Math.Min(destinationLength, (short)(((capacity - 1) - shift)))));
                        terminatorIndex = (short)((index + shift));
                        while (((position - 1) <= index))
                        {
                            target[(index + shift)] = (char)((source[index] & 255));
                            index--;
                        }
                        target[terminatorIndex] = (char)(0);
                    }
                }
                source = (char[])(insertion.value);
                targetIndex = (short)((position - 1));
                sourceIndex = (short)(0);
                // The copy is again bounded by the insertion's terminator and by capacity - 1.
                while (((source[sourceIndex] != '\0') & (targetIndex < (capacity - 1))))
                {
                    target[targetIndex] = (char)((source[sourceIndex] & 255));
                    sourceIndex++;
                    targetIndex++;
                }
            }
            
            /// <summary>
            /// Measures both strings with GetLength, then calls InsertChars for a type-17
            /// destination and InsertIecString for any other type. insertion's own type is not
            /// consulted.
            /// </summary>
            public void InsertString(PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString destination, PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString insertion, short replaceCount, short position, IGlobalContext GlobalContext)
            {
                __GlobalContext context = ((__GlobalContext)(GlobalContext));
                short destinationLength = default(short);
                short insertionLength = default(short);
                // DINT_TO_INT narrows the lengths to the short parameters. A sentinel buffer
                // reaches the routines with length -1.
                insertionLength = (short)((__ConversionFunctions.DINT_TO_INT(insertion.GetLength(GlobalContext))));
                destinationLength = (short)((__ConversionFunctions.DINT_TO_INT(destination.GetLength(GlobalContext))));
                if ((destination.__getStringType(GlobalContext) == 17))
                {
                    context.Stringutils.InsertChars(destination.GetChars(GlobalContext), destination.GetCapacity(GlobalContext), insertion.GetChars(GlobalContext), destinationLength, replaceCount, insertionLength, position, GlobalContext);
                }
                else
                {
                    // The STRING is inserted into the destination's own characters (new __IecString(char[]) would copy them).
                    __IecString target = new __IecString(0);
                    target.value = destination.GetChars(GlobalContext);
                    context.Stringutils.InsertIecString(target, destination.GetCapacity(GlobalContext), new __IecString(insertion.GetChars(GlobalContext)), destinationLength, replaceCount, insertionLength, position, GlobalContext);
                }
            }
            
            /// <summary>
            /// Passes replaceCount 0 to InsertString, so suffix goes in before the 1-based position
            /// and nothing is removed.
            /// </summary>
            public void AppendString(PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString destination, PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString suffix, short position, IGlobalContext GlobalContext)
            {
                __GlobalContext context = ((__GlobalContext)(GlobalContext));
                context.Stringutils.InsertString(destination, suffix, 0, position, GlobalContext);
            }
            
            /// <summary>
            /// Copies a run of elements from source to destination at 1-based positions, keeping
            /// the low 8 bits, and returns the number of elements copied. No terminator is written.
            /// Only source's type decides the scaling below.
            /// </summary>
            public int CopyChunk(PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString destination, PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString source, int sourcePosition, int destinationPosition, int count, IGlobalContext GlobalContext)
            {
                int result = default(int);
                int byteCount = default(int);
                int sourceOffset = default(int);
                int destinationOffset = default(int);
                int index = default(int);
                // Both positions become 0-based offsets before any scaling.
                sourcePosition--;
                destinationPosition--;
                // For a type-17 source, count and both offsets are doubled. Example: count 3 with
                // sourcePosition 2 and destinationPosition 1 copies 6 elements from index 2 to
                // index 0.
                if ((source.__getStringType(GlobalContext) == 17))
                {
                    byteCount = (int)((count * 2));
                    sourceOffset = (int)((sourcePosition * 2));
                    destinationOffset = (int)((destinationPosition * 2));
                }
                else
                {
                    byteCount = (int)(count);
                    sourceOffset = (int)(sourcePosition);
                    destinationOffset = (int)(destinationPosition);
                }
                char[] sourceChars = (char[])(source.GetChars(GlobalContext));
                char[] destinationChars = (char[])(destination.GetChars(GlobalContext));
                index = 0;
                // With a count of 0 or less nothing is copied, and the result is that count, or
                // twice it for type 17.
                for (; (index <= (byteCount - 1)); index++)
                {
                    destinationChars[(destinationOffset + index)] = (char)((sourceChars[(sourceOffset + index)] & 255));
                }
                result = (int)(byteCount);
                return result;
            }
            
            /// <summary>
            /// Searches a char array with the same rules as FindString: -1 for the Payload
            /// sentinel, 0 for an empty string or no match, a 1-based startPos and exact
            /// comparison. FindSubstring uses it for type-17 text.
            /// </summary>
            public short FindInChars(char[] text, char[] pattern, int startPos, IGlobalContext GlobalContext)
            {
                __GlobalContext context = ((__GlobalContext)(GlobalContext));
                short result = default(short);
                short pos = default(short);
                short offset = default(short);
                // Both arrays are compared by reference with the sentinel.
                if (((text == context.Stringutils.ObjectContainer.Payload) | (pattern == context.Stringutils.ObjectContainer.Payload)))
                {
                    result = (short)(-1); return result;
                }
                else
                {
                    if ((startPos > 0))
                    {
                        pos = (short)((__ConversionFunctions.UINT_TO_INT(startPos) - 1));
                    }
                    else
                    {
                        pos = (short)(0);
                    }
                    char[] textChars = (char[])(text);
                    char[] patternChars = (char[])(pattern);
                    if (((textChars[0] == '\0') | (patternChars[0] == '\0')))
                    {
                        result = (short)(0); return result;
                    }
                    else
                    {
                        while (textChars[pos] != 0)
                        {
                            offset = 0;
                            for (; ((patternChars[offset] != '\0') & (patternChars[offset] == textChars[(pos + offset)])); offset++)
                            {
                            }
                            if ((patternChars[offset] == 0))
                            {
                                result = (short)((pos + 1)); return result;
                            }
                            pos++;
                        }
                        result = (short)(0); return result;
                    }
                }
            }
            
            /// <summary>
            /// Only text's string type chooses the routine, and pattern is assumed to be of the
            /// same kind. Non-17 buffers are wrapped in new __IecString objects for FindString.
            /// </summary>
            public short FindSubstring(PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString text, PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString pattern, int startPos, IGlobalContext GlobalContext)
            {
                __GlobalContext context = ((__GlobalContext)(GlobalContext));
                short result = default(short);
                if ((text.__getStringType(GlobalContext) == 17))
                {
                    result = (short)((context.Stringutils.FindInChars(text.GetChars(GlobalContext), pattern.GetChars(GlobalContext), startPos, GlobalContext)));
                }
                else
                {
                    result = (short)((context.Stringutils.FindString(new __IecString(text.GetChars(GlobalContext)), new __IecString(pattern.GetChars(GlobalContext)), startPos, GlobalContext)));
                }
                return result;
            }
            
            /// <summary>
            /// Returns true when the 1-based position in text holds the first character of
            /// character. Position 0 becomes -1 and gives false.
            /// </summary>
            public bool MatchCharAt(PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString text, short position, __IecString character, IGlobalContext GlobalContext)
            {
                character = character.__getDeepCopy();
                bool result = default(bool);
                position--;
                // The bound is GetCapacity, not the string length, so a position past the
                // terminator but within capacity compares whatever the buffer holds there. &&
                // keeps the array read from happening when the bound fails.
                if ((((0 <= position) & __ConversionFunctions.INT_TO_UINT(position) < text.GetCapacity(GlobalContext)) && ((text.GetChars(GlobalContext))[position] == character.value[0])))
                {
                    result = true;
                }
                return result;
            }
            
            /// <summary>
            /// Removes count characters at the 1-based position in place, keeping all 16 bits.
            /// Example: "abcdef" with count 2 and position 3 skips indexes 2 and 3, then moves 'e',
            /// 'f' and the terminator down, giving "abef".
            /// </summary>
            public void DeleteWideChars(char[] text, short count, short position, IGlobalContext GlobalContext)
            {
                short readIndex = default(short);
                short deleted = default(short);
                short writeIndex = default(short);
                // Position 0 is handled as position 1 with one fewer character removed. With count
                // 0 this gives count -1, which clears the string from the start.
                if ((position == 0))
                {
                    count--;
                    position = (short)(1);
                }
                readIndex = (short)((position - 1));
                // The skip stops at the terminator, so a count past the end removes the rest of
                // the string. A count that deleted never reaches, such as a negative one, does the
                // same.
                while (((deleted != count) & (text[readIndex] != '\0')))
                {
                    readIndex++;
                    deleted++;
                }
                writeIndex = (short)((position - 1));
                // The kept tail is moved left to the deletion point, and the loop ends at the old
                // terminator.
                while (text[readIndex] != 0)
                {
                    text[writeIndex] = (char)((text[readIndex] & 65535));
                    writeIndex++;
                    readIndex++;
                }
                // The string was shortened, so a new terminator ends it at writeIndex.
                text[writeIndex] = '\0';
            }
            
            /// <summary>
            /// This is the DeleteWideChars algorithm, but each moved character keeps only its low 8
            /// bits. The position-0 rule and the stop at the terminator are the same.
            /// </summary>
            public void DeleteChars(char[] text, short count, short position, IGlobalContext GlobalContext)
            {
                short readIndex = default(short);
                short deleted = default(short);
                short writeIndex = default(short);
                if ((position == 0))
                {
                    count--;
                    position = (short)(1);
                }
                readIndex = (short)((position - 1));
                while (((deleted != count) & (text[readIndex] != '\0')))
                {
                    readIndex++;
                    deleted++;
                }
                writeIndex = (short)((position - 1));
                while (text[readIndex] != 0)
                {
                    text[writeIndex] = (char)((text[readIndex] & 255));
                    writeIndex++;
                    readIndex++;
                }
                text[writeIndex] = '\0';
            }
            
            /// <summary>
            /// Only text's string type chooses between the wide and 8-bit delete routines, and both
            /// edit text's buffer in place.
            /// </summary>
            public void DeleteString(PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString text, short count, short position, IGlobalContext GlobalContext)
            {
                __GlobalContext context = ((__GlobalContext)(GlobalContext));
                if ((text.__getStringType(GlobalContext) == 17))
                {
                    context.Stringutils.DeleteWideChars(text.GetChars(GlobalContext), count, position, GlobalContext);
                }
                else
                {
                    context.Stringutils.DeleteChars(text.GetChars(GlobalContext), count, position, GlobalContext);
                }
            }
            
            /// <summary>
            /// Orders two buffers exactly as CompareStrings does, including the sentinel cases, and
            /// returns -1, 0 or 1. CompareStringsUpTo uses it for non-17 strings.
            /// </summary>
            public short CompareChars(char[] first, char[] second, IGlobalContext GlobalContext)
            {
                __GlobalContext context = ((__GlobalContext)(GlobalContext));
                short result = default(short);
                int index = default(int);
                if (((first == context.Stringutils.ObjectContainer.Payload) & (second == context.Stringutils.ObjectContainer.Payload)))
                {
                    result = (short)(0);
                }
                else
                {
                    if (((first == context.Stringutils.ObjectContainer.Payload) & (second != context.Stringutils.ObjectContainer.Payload)))
                    {
                        result = (short)(-1);
                    }
                    else
                    {
                        if (((first != context.Stringutils.ObjectContainer.Payload) & (second == context.Stringutils.ObjectContainer.Payload)))
                        {
                            result = (short)(1);
                        }
                        else
                        {
                            for (; ((first[index] != '\0') & (second[index] != '\0')); index++)
                            {
                                if ((first[index] < second[index]))
                                {
                                    result = (short)(-1); return result;
                                }
                                if ((first[index] > second[index]))
                                {
                                    result = (short)(1); return result;
                                }
                            }
                            if (((first[index] == '\0') & (second[index] != '\0')))
                            {
                                result = (short)(-1);
                            }
                            else
                            {
                                if (((first[index] != '\0') & (second[index] == '\0')))
                                {
                                    result = (short)(1);
                                }
                                else
                                {
                                    result = (short)(0);
                                }
                            }
                        }
                    }
                }
                return result;
            }
            
            /// <summary>
            /// Copies source into destination using source's type. Type 17 goes through
            /// CopyStringChars, whose result counts the terminator, and other types go through ffh.
            /// The callee's result is returned unchanged.
            /// </summary>
            public int AssignString(PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString destination, PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString source, IGlobalContext GlobalContext)
            {
                __GlobalContext context = ((__GlobalContext)(GlobalContext));
                int result = default(int);
                if ((source.__getStringType(GlobalContext) == 17))
                {
                    result = (int)((context.Stringutils.CopyStringChars(destination.GetChars(GlobalContext), destination.GetCapacity(GlobalContext), source.GetChars(GlobalContext), GlobalContext)));
                }
                else
                {
                    result = (int)((context.Stringutils.ffh(destination.GetChars(GlobalContext), destination.GetCapacity(GlobalContext), source.GetChars(GlobalContext), GlobalContext)));
                }
                return result;
            }
            
            /// <summary>
            /// Copies text into target and reports whether the whole text fit with its terminator.
            /// A type-16 target takes text's characters directly, and a type-17 target takes them
            /// after STRING_TO_WSTRING. For any other target type the method returns false without
            /// touching target.
            /// </summary>
            public bool FitsInString(__IecString text, PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString target, IGlobalContext GlobalContext)
            {
                __GlobalContext context = ((__GlobalContext)(GlobalContext));
                text = text.__getDeepCopy();
                bool result = default(bool);
                int requiredSize = default(int);
                PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString buffer = new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(0, 16, GlobalContext);
                __IecString wideText = new __IecString(255);
                result = (bool)(true);
                // buffer is first given text's characters in the target's kind, so AssignString
                // and GetLength below dispatch on the same type as target.
                if ((target.__getStringType(GlobalContext) == 16))
                {
                    buffer.Initialize(text.value, target.__getStringType(GlobalContext), GlobalContext);
                }
                else if ((target.__getStringType(GlobalContext) == 17))
                {
                    wideText.__MOVE(__ConversionFunctions.STRING_TO_WSTRING(text));
                    buffer.Initialize(wideText.value, target.__getStringType(GlobalContext), GlobalContext);
                }
                else
                {
                    // Leaving result false skips the copy, so target is not changed for
                    // unsupported types.
                    result = (bool)(false);
                }
                if (result)
                {
                    context.Stringutils.AssignString(target, buffer, GlobalContext);
                    // requiredSize is the text's length with its terminator, measured against the
                    // target's capacity; the copy above truncates to what fits.
                    requiredSize = (int)((context.Stringutils.GetLength(buffer, GlobalContext) + 1));
                    // Example: a capacity of 5 and the text "hello" need 6 slots, so the result is
                    // false, although target still received a truncated copy.
                    result = (bool)((requiredSize <= target.GetCapacity(GlobalContext)));
                }
                return result;
            }
            
            /// <summary>
            /// Copies up to count characters, starting at the 1-based position in source, into
            /// destination and terminates them, keeping all 16 bits. Example: "abcdef" with count 3
            /// and position 2 gives "bcd". In the early-return cases nothing is written, and
            /// destination keeps its old content.
            /// </summary>
            public void MidWideChars(char[] source, int sourceSize, short count, short position, char[] destination, int destinationSize, IGlobalContext GlobalContext)
            {
                short index = default(short);
                // The last index the copy may reach is half of destinationSize minus one. Example:
                // destinationSize 8 gives lastIndex 3, so at most 3 characters are kept.
                short lastIndex = (short)(((__ConversionFunctions.UINT_TO_INT(destinationSize) / 2) - 1));
                // A position of 0 or less, or a negative count, returns at once without
                // terminating destination.
                if ((position <= 0))
                {
                    return;
                }
                if ((count < 0))
                {
                    return;
                }
                index = (short)((0));
                // Indexes 0 through position - 1 are scanned, so a position on or past the
                // terminator also returns early. Example: "abc" with position 4 finds '\0' at
                // index 3.
                for (; (index <= (position - 1)); index++)
                {
                    if ((source[index] == 0))
                    {
                        return;
                    }
                }
                index = (short)((0));
                // The copy ends after count characters, at a copied terminator, or at lastIndex.
                // After a break, index points at the slot that is then overwritten with '\0'.
                for (; (index <= (count - 1)); index++)
                {
                    destination[index] = (char)((source[((index + position) - 1)] & 65535));
                    if (((destination[index] == '\0') | (index == lastIndex)))
                    {
                        break;
                    }
                }
                // With count 0 the loop is skipped and destination becomes empty.
                destination[index] = '\0';
            }
            
            /// <summary>
            /// This is the MidWideChars algorithm, but each character keeps only its low 8 bits,
            /// and the rules for position, count and source end are the same.
            /// </summary>
            public void MidChars(char[] source, int sourceSize, short count, short position, char[] destination, int destinationSize, IGlobalContext GlobalContext)
            {
                short index = default(short);
                // lastIndex is destinationSize - 1 itself, not half of it. Example:
                // destinationSize 4 keeps at most 3 characters.
                short lastIndex = (short)((__ConversionFunctions.UINT_TO_INT(destinationSize) - 1));
                if ((position <= 0))
                {
                    return;
                }
                if ((count < 0))
                {
                    return;
                }
                index = (short)((0));
                for (; (index <= (position - 1)); index++)
                {
                    if ((source[index] == 0))
                    {
                        return;
                    }
                }
                index = (short)((0));
                for (; (index <= (count - 1)); index++)
                {
                    destination[index] = (char)((source[((index + position) - 1)] & 255));
                    if (((destination[index] == '\0') | (index == lastIndex)))
                    {
                        break;
                    }
                }
                destination[index] = (char)(0);
            }
            
            /// <summary>
            /// Only source's string type picks the routine, and destination is assumed to be of the
            /// same kind.
            /// </summary>
            public void MidString(PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString source, short count, short position, PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString destination, IGlobalContext GlobalContext)
            {
                __GlobalContext context = ((__GlobalContext)(GlobalContext));
                if ((source.__getStringType(GlobalContext) == 17))
                {
                    context.Stringutils.MidWideChars(source.GetChars(GlobalContext), source.GetCapacity(GlobalContext), count, position, destination.GetChars(GlobalContext), destination.GetCapacity(GlobalContext), GlobalContext);
                }
                else
                {
                    context.Stringutils.MidChars(source.GetChars(GlobalContext), source.GetCapacity(GlobalContext), count, position, destination.GetChars(GlobalContext), destination.GetCapacity(GlobalContext), GlobalContext);
                }
            }
            
            /// <summary>
            /// Compares two characters with case ignored only for the ASCII letters and ä, ö, ü, Ä,
            /// Ö, Ü. Each of these has its case partner 32 code points away. Any other pair must be
            /// identical. Example: 'A' (65) and 'a' (97) match because 65 + 32 = 97.
            /// </summary>
            public bool EqualsIgnoreCaseChar(char first, char second, IGlobalContext GlobalContext)
            {
                bool result = default(bool);
                // Identical characters match at once, whatever their class.
                if ((first != second))
                {
                    // Only first's class is tested. A differing pair whose first character is not
                    // one of these letters fails at once.
                    if (((first > '@') & (first < '[')) | ((first > '`') & (first < '{')) | (first == '\u00e4') | (first == '\u00f6') | (first == '\u00fc') | (first == '\u00c4') | (first == '\u00d6') | (first == '\u00dc'))
                    {
                        // first belongs to exactly one of the four groups, so only that group's
                        // clause can be true. It checks that second is first's partner: +32 for
                        // the uppercase letters and -32 for the lowercase ones. Example: 'ä'
                        // (0xE4) and 'Ä' (0xC4) match.
                        if ((((first > '@') & (first < '[')) & ((first + 32) != second))
                            | (((first > '`') & (first < '{')) & ((first - 32) != second))
                            | (((first == '\u00e4') | (first == '\u00f6') | (first == '\u00fc')) & ((first - 32) != second))
                            | (((first == '\u00c4') | (first == '\u00d6') | (first == '\u00dc')) & ((first + 32) != second)))
                        {
                            result = (bool)(false); return result;
                        }
                    }
                    else
                    {
                        // For example, '1' and '!' differ and '1' is not a letter, so the result
                        // is false.
                        result = (bool)(false); return result;
                    }
                }
                result = (bool)(true);
                return result;
            }
            
            /// <summary>
            /// Reports whether text ends with suffix. Both buffers are walked to find their
            /// lengths, then compared backward from their last characters. Example: "data.csv" and
            /// ".csv" stop the forward walk at index 4, text is scanned to its end at 8, and
            /// indexes 7..4 are compared with 3..0, giving true.
            /// </summary>
            public bool EndsWith(char[] text, char[] suffix, bool ignoreCase, IGlobalContext GlobalContext)
            {
                __GlobalContext context = ((__GlobalContext)(GlobalContext));
                bool result = default(bool);
                int suffixIndex = default(int);
                int textIndex = default(int);
                // An empty suffix is a suffix of every text.
                if ((suffix[0] == 0))
                {
                    result = (bool)(true); return result;
                }
                // The forward walk stops at the shorter string's length. It is all that is needed
                // to tell which string is longer.
                while (((suffix[suffixIndex] != '\0') & (text[suffixIndex] != '\0')))
                {
                    suffixIndex++;
                }
                // The text ran out first, so it is shorter than the suffix, and result is still
                // false.
                if (((text[suffixIndex] == '\0') & (suffix[suffixIndex] != '\0')))
                {
                    return result;
                }
                // The strings are the same length, so the backward comparison starts at the same
                // index in both.
                if ((('\0' == text[suffixIndex]) & ('\0' == suffix[suffixIndex])))
                {
                    textIndex = (int)(suffixIndex);
                }
                else
                {
                    // The text is longer, so textIndex runs on to the text's terminator.
                    if (((text[suffixIndex] != '\0') & (suffix[suffixIndex] == '\0')))
                    {
                        textIndex = (int)(suffixIndex);
                        while (text[textIndex] != 0)
                        {
                            textIndex++;
                        }
                    }
                }
                // Both indexes move from the terminators onto the last characters.
                textIndex = (int)((textIndex - 1));
                suffixIndex--;
                // suffixIndex reaches -1 only after every suffix character has been checked.
                while ((0 <= suffixIndex))
                {
                    if ((suffix[suffixIndex] != text[textIndex]))
                    {
                        if (ignoreCase)
                        {
                            // The text character goes in as first, so its class decides whether
                            // case is ignored.
                            result = (bool)((context.Stringutils.EqualsIgnoreCaseChar(text[textIndex], suffix[suffixIndex], GlobalContext)));
                            if (!result)
                            {
                                return result;
                            }
                        }
                        else
                        {
                            result = (bool)(false); return result;
                        }
                    }
                    textIndex--;
                    suffixIndex--;
                }
                result = (bool)(true);
                return result;
            }

            /// <summary>
            /// The WSTRING append: source goes to the end of destination only if the result and
            /// its terminator fit in destinationSize characters; otherwise false and no change.
            /// </summary>
            public bool AppendWString(char[] source, char[] destination, short destinationSize, IGlobalContext GlobalContext)
            {
                __GlobalContext context = (__GlobalContext)GlobalContext;
                if (source == context.Stringutils.ObjectContainer.Payload || destination == context.Stringutils.ObjectContainer.Payload)
                {
                    return false;
                }
                // Both lengths come from esg, the measure used for type-17 strings elsewhere.
                int sourceLength = esg(source, GlobalContext);
                int destinationLength = esg(destination, GlobalContext);
                // The second test also keeps the terminator inside the destination array itself.
                // Example: lengths 4 and 5 with destinationSize 10 pass the first test, but need
                // an array of at least 10.
                if (destinationLength + sourceLength + 1 > destinationSize || destinationLength + sourceLength >= destination.Length)
                {
                    return false;
                }
                // Array.Copy moves sourceLength characters with all 16 bits over the old
                // terminator.
                System.Array.Copy(source, 0, destination, destinationLength, sourceLength);
                destination[destinationLength + sourceLength] = '\0';
                return true;
            }

            /// <summary>
            /// Compares first with second as CompareStrings does, over at most length characters
            /// (0: the whole strings): -1, 0 or 1.
            /// </summary>
            public short CompareStringsUpTo(PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString first, PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString second, int length, IGlobalContext GlobalContext)
            {
                char[] a = first.GetChars(GlobalContext);
                char[] b = second.GetChars(GlobalContext);
                if (length <= 0)
                {
                    // A length of 0 or less compares whole strings, and first's type picks between
                    // CompareStrings and CompareChars. No Payload check is done on the
                    // positive-length path below.
                    return first.__getStringType(GlobalContext) == 17 ? CompareStrings(a, b, GlobalContext) : CompareChars(a, b, GlobalContext);
                }
                // The positive-length path measures both buffers with eba whatever their type.
                // Positions past a string's end read as '\0'.
                int lengthA = eba(a, GlobalContext);
                int lengthB = eba(b, GlobalContext);
                // Example: "abcX" and "abcY" with length 3 give 0, and with length 4 give -1.
                for (int index = 0; index < length; index++)
                {
                    char x = index < lengthA ? a[index] : '\0';
                    char y = index < lengthB ? b[index] : '\0';
                    if (x != y)
                    {
                        return (short)(x < y ? -1 : 1);
                    }
                    // Both strings ended together, so the rest of length cannot differ.
                    if (x == '\0')
                    {
                        break;
                    }
                }
                return 0;
            }

            /// <summary>
            /// Splits a date/time pattern into its placeholders: at each position the longest
            /// text of nodes[0..nodeCount-1] found there becomes an item (its code, 1-based start
            /// and length); other characters are literal text between items. Returns 16 (Done),
            /// or 1 (TooManyPlaceholders) when more than maxItems placeholders stand in it; count
            /// gets the items found.
            /// </summary>
            public short SplitDateTimePattern(PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString pattern, PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.FormatNode[] nodes, short nodeCount, PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.FormatToken[] items, sbyte maxItems, PELTELOR.ElreVia.ConvertedIECCode.SbyteWrapper count, IGlobalContext GlobalContext)
            {
                char[] text = pattern.GetChars(GlobalContext);
                // The scan stops at the string's measured end or at its capacity, whichever comes
                // first.
                int textLength = System.Math.Min(eba(text, GlobalContext), pattern.GetCapacity(GlobalContext));
                count.value = 0;
                int position = 0;
                // Example: "YYYY-MM-DD" with nodes "YYYY", "YY", "MM" and "DD" gives items
                // starting at 1, 6 and 9 with lengths 4, 2 and 2, and count 3.
                while (position < textLength)
                {
                    PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.FormatNode match = null;
                    int matchLength = 0;
                    // Every node is tried at the current position. Only nodeCount entries that
                    // also lie within the array are read, and null nodes or texts are skipped.
                    for (int index = 0; index < nodeCount && index < nodes.Length; index++)
                    {
                        PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.FormatNode node = nodes[index];
                        if (node == null || node.text == null)
                        {
                            continue;
                        }
                        char[] nodeText = node.text.GetChars(GlobalContext);
                        int nodeLength = eba(nodeText, GlobalContext);
                        // A node must be strictly longer than the best match so far. Ties
                        // therefore keep the earlier node, and an empty node text is skipped. A
                        // node that would run past textLength is also skipped.
                        if (nodeLength <= matchLength || position + nodeLength > textLength)
                        {
                            continue;
                        }
                        int offset = 0;
                        // The comparison is exact, so case matters here.
                        while (offset < nodeLength && text[position + offset] == nodeText[offset])
                        {
                            offset++;
                        }
                        if (offset == nodeLength)
                        {
                            match = node;
                            matchLength = nodeLength;
                        }
                    }
                    // No node matched, so the character is literal text and the scan moves one
                    // character on.
                    if (match == null)
                    {
                        position++;
                        continue;
                    }
                    // The limit is checked only when another placeholder is found. Exactly
                    // maxItems placeholders still give 16, and count stays at maxItems when 1 is
                    // returned.
                    if (count.value >= maxItems || count.value >= items.Length)
                    {
                        return 1;
                    }
                    // The existing FormatToken objects in items are filled in place, so the caller
                    // must supply non-null entries up to the limit.
                    PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.FormatToken item = items[count.value];
                    item.code = match.code;
                    item.startIndex = (short)(position + 1);
                    item.length = (short)matchLength;
                    count.value++;
                    // The scan resumes after the matched text, so items never overlap.
                    position += matchLength;
                }
                return 16;
            }
        }
    }
}
