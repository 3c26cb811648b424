/*
 * Keeps a growable array of 32-bit entries together with a logical Length, a last-used index and a
 * reference to a text array. SetValueAt grows Values on demand to at least Size entries and raises
 * Length to cover the index written. GetValueAt reads an entry back, yielding 0 for any index the
 * array does not hold. ShiftValues walks the entries from a start index up to Length through those
 * two methods, and SetLastUsedIndex clamps its argument against Length. Reset reruns __init, which
 * drops Values and zeroes Length and LastUsedIndex but keeps Text.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor
{
    using System.Drawing;
    using System.Drawing.Design;
    using System.Windows.Forms;
    using PELTELOR.ElreVia.ConvertedIECCode;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
    using PELTELOR.ElreVia.VisuGenerated;
    
    public class TextIndexer
    {
        public char[] Text;

        /// <summary>
        /// The count of entries in use. SetValueAt raises it, and SetText or __init set it back to
        /// 0. It can be smaller than Values.Length, since Values is sized to at least Size.
        /// </summary>
        public short Length;

        public short LastUsedIndex;

        public long[] Values;

        /// <summary>
        /// The smallest array SetValueAt allocates; 4 after __init.
        /// </summary>
        public short Size;
        
        public TextIndexer(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __context = ((__GlobalContext)(GlobalContext));
            // The cast throws InvalidCastException unless the context is a __GlobalContext. Reset
            // then leaves Values null and Length 0.
            this.Reset(false, false, ((IGlobalContext)(GlobalContext)));
        }
        
        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __context = ((__GlobalContext)(GlobalContext));
            this.Length = ((short)(0));
            this.LastUsedIndex = ((short)(0));
            this.Values = null;
            this.Size = ((short)(4));
        }
        
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __context = ((__GlobalContext)(GlobalContext));
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor.TextIndexer __deepcopyinstance1 = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor.TextIndexer(((IGlobalContext)(GlobalContext)));
            // Only __MOVE runs, so the copy shares Text and Values with the source. A later
            // SetValueAt that resizes either instance's array gives that instance a new array,
            // because Array.Resize allocates, and the sharing ends for it.
            __deepcopyinstance1.__MOVE(this, ((IGlobalContext)(GlobalContext)));
            return __deepcopyinstance1;
        }
        
        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor.TextIndexer __original = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor.TextIndexer)(obj));
            // Text and Values are assigned by reference. In-place writes through SetValueAt on one
            // instance show in the other while both still hold the same array.
            this.Text = ((char[])(__original.Text));
            this.Length = __original.Length;
            this.LastUsedIndex = __original.LastUsedIndex;
            this.Values = ((long[])(__original.Values));
            this.Size = __original.Size;
        }

        public virtual bool Reset(bool initRetains, bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // Both flags are ignored, and the result is always false.
            this.__init(((IGlobalContext)(GlobalContext)));
            return false;
        }
        
        public virtual void Refresh(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
        }
        
        public virtual char[] GetDisplayText(PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC element, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 clientData, short index, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            char[] result = null;
            return result;
        }
        
        public virtual void SetLastUsedIndex(short index, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // Example with Length 3: index 1 is kept, index 7 becomes 2 and index -4 becomes -1.
            // With Length 0, every index ends at -1, since Length - 1 is then -1.
            if ((index < this.Length))
            {
                if ((0 <= index))
                {
                    this.LastUsedIndex = index;
                }
                else
                {
                    this.LastUsedIndex = ((short)(-1));
                }
            }
            else
            {
                this.LastUsedIndex = ((short)((this.Length - 1)));
            }
        }
        
        /// <summary>
        /// The entry at index; 0 outside the entries held (Values is null after reset).
        /// </summary>
        public virtual long GetValueAt(short index, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            long result = 0;
            if (this.Values != null && 0 <= index && index < this.Values.Length)
            {
                result = this.Values[index];
            }
            return result;
        }
        
        /// <summary>
        /// Sets the entry at index, growing Values (at least Size entries) and Length to hold it.
        /// </summary>
        public virtual void SetValueAt(short index, long value, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // Example: with Values null and Size 4, writing index 1 allocates 4 entries and sets
            // Length to 2. Writing index 6 next resizes to 7 and keeps the first 4 entries. A
            // negative index throws IndexOutOfRangeException on the store.
            if (this.Values == null || this.Values.Length <= index)
            {
                System.Array.Resize(ref this.Values, System.Math.Max(index + 1, this.Size));
            }
            this.Values[index] = value;
            // Length only grows here, so writing below it leaves it unchanged.
            if (this.Length <= index)
            {
                this.Length = ((short)(index + 1));
            }
        }
        
        public virtual short GetLastUsedIndex(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            short result = 0;
            result = this.LastUsedIndex;
            return result;
        }
        
        /// <summary>
        /// Every entry from startIndex up to but not including Length is moved by the size of delta, with
        /// 32-bit wraparound. For example, 2 minus 5 gives 4294967293.
        /// </summary>
        public virtual void ShiftValues(short startIndex, int delta, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            short index = 0;
            long value = 0;
            long amount = 0;
            // amount is the magnitude of delta as an unsigned 32-bit number. A delta of 0 takes
            // the else branch, subtracts 0 and only rewrites each entry masked to 32 bits.
            if ((0 < delta))
            {
                amount = ((long)((PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_UDINT(delta) & ((long)(4294967295)))));
            }
            else
            {
                amount = ((long)((PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_UDINT(-delta) & ((long)(4294967295)))));
            }
            index = startIndex;
            // The loop bound is < Length, so only valid entries are visited.
            for (; (index < this.Length); index++)
            {
                // Reading through GetValueAt yields 0 for any slot Values does not hold, and
                // SetValueAt then grows the array to take the result. A negative startIndex reads
                // 0 but throws on the write.
                value = ((long)((this.GetValueAt(index, ((IGlobalContext)(GlobalContext))) & ((long)(4294967295)))));
                if ((0 < delta))
                {
                    value = ((long)(((value + amount) 
                                    & ((long)(4294967295)))));
                }
                else
                {
                    value = ((long)(((value - amount) 
                                    & ((long)(4294967295)))));
                }
                this.SetValueAt(index, value, ((IGlobalContext)(GlobalContext)));
            }
        }
        
        public virtual void SetText(char[] text, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __context = ((__GlobalContext)(GlobalContext));
            // Stores the caller's array by reference, not a copy.
            this.Text = ((char[])(text));
            // Only when Text equals Constants2.NullObject is Length set to 0. Otherwise Length,
            // Values and LastUsedIndex are left as they were, and Values is never cleared here.
            if ((this.Text == __context.Visuelembase.Constants2.NullObject))
            {
                this.Length = ((short)(0));
            }
        }
        }
    }
