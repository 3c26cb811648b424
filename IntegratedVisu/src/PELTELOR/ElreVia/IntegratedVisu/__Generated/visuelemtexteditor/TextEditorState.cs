/*
 * Holds the colors and related numbers a text editor element draws with, plus a FilledColorScheme
 * for the caret. Initialize fills them. Most come from style lookups, each keyed by a style name
 * with a fallback number. A few come from fixed numbers or shared constants, and the two scroll
 * offsets come from a CounterSample fed with the cursor color. Each stored number is masked to its
 * low 32 bits, and each getter masks again before returning. Reset reruns __init, which zeroes
 * every number and gives Caret a new scheme, so Initialize must run after construction or a Reset
 * to replace those zeros.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor
{
    using System.Diagnostics;
    using System.Drawing.Design;
    using System.Text;
    using System.Windows.Forms;
    using PELTELOR.ElreVia.ConvertedIECCode;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
    using PELTELOR.ElreVia.VisuGenerated;
    
    public class TextEditorState
    {
        /// <summary>
        /// Set by Initialize from the ElementControlColor style entry.
        /// </summary>
        public long BackColor;

        /// <summary>
        /// Replaced by a new scheme on each __init and by a __getDeepCopy of the source's scheme in
        /// __MOVE. Initialize sets only its SecondaryColor, from the ElementBackgroundColor style
        /// entry.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme Caret;

        /// <summary>
        /// Set by Initialize from the ElementSelectionBackgroundColor style entry.
        /// </summary>
        public long BorderColor;

        /// <summary>
        /// Set by Initialize from the ElementSelectionFontColor style entry.
        /// </summary>
        public long SelectionColor;

        /// <summary>
        /// Set by Initialize from the ElementFillColor style entry.
        /// </summary>
        public long TextColor;

        /// <summary>
        /// Set by Initialize from Constants2.ColorArgbRed, not from a style lookup.
        /// </summary>
        public long FontHeight;

        public long HighlightColor;

        public long GridColor;

        /// <summary>
        /// Set by Initialize from the ElementFrameColor style entry. It is also the input from
        /// which both scroll offsets are derived.
        /// </summary>
        public long CursorColor;

        /// <summary>
        /// The CounterSample's low result after it is fed CursorColor.
        /// </summary>
        public long ScrollOffsetY;

        /// <summary>
        /// The CounterSample's high result after it is fed CursorColor.
        /// </summary>
        public long ScrollOffsetX;

        /// <summary>
        /// Set by Initialize from Constants2.ColorWhite.
        /// </summary>
        public long Margin;
        
        public TextEditorState(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // The cast throws InvalidCastException unless the context is a __GlobalContext.
            __GlobalContext __context = ((__GlobalContext)(GlobalContext));
            this.Reset(false, false, ((IGlobalContext)(GlobalContext)));
        }
        
        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __context = ((__GlobalContext)(GlobalContext));
            this.BackColor = ((long)(0));
            // A fresh scheme on every call, so a Reset drops whatever color Initialize had put on
            // the old one.
            this.Caret = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(((IGlobalContext)(GlobalContext)));
            this.BorderColor = ((long)(0));
            this.SelectionColor = ((long)(0));
            this.TextColor = ((long)(0));
            this.FontHeight = ((long)(0));
            this.HighlightColor = ((long)(0));
            this.GridColor = ((long)(0));
            this.CursorColor = ((long)(0));
            this.ScrollOffsetY = ((long)(0));
            this.ScrollOffsetX = ((long)(0));
            this.Margin = ((long)(0));
        }
        
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __context = ((__GlobalContext)(GlobalContext));
            // The constructor gives the copy its own new Caret, which __MOVE then replaces with a
            // deep copy of this instance's Caret.
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor.TextEditorState __deepcopyinstance1 = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor.TextEditorState(((IGlobalContext)(GlobalContext)));
            __deepcopyinstance1.__MOVE(this, ((IGlobalContext)(GlobalContext)));
            return __deepcopyinstance1;
        }
        
        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor.TextEditorState __original = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor.TextEditorState)(obj));
            this.BackColor = __original.BackColor;
            // Caret is deep-copied rather than shared. A null Caret on the original makes this
            // line throw NullReferenceException.
            this.Caret = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)(__original.Caret.__getDeepCopy(((IGlobalContext)(GlobalContext)))));
            this.BorderColor = __original.BorderColor;
            this.SelectionColor = __original.SelectionColor;
            this.TextColor = __original.TextColor;
            this.FontHeight = __original.FontHeight;
            this.HighlightColor = __original.HighlightColor;
            this.GridColor = __original.GridColor;
            this.CursorColor = __original.CursorColor;
            this.ScrollOffsetY = __original.ScrollOffsetY;
            this.ScrollOffsetX = __original.ScrollOffsetX;
            this.Margin = __original.Margin;
        }

        public virtual bool Reset(bool initRetains, bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // Both flags are ignored, and the result is always false.
            this.__init(((IGlobalContext)(GlobalContext)));
            return false;
        }
        
        public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme CopyCaret(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // copy and source start as new schemes but are overwritten before use. The caller gets
            // the result of __getDeepCopy applied to a __getDeepCopy of Caret, not the Caret
            // reference. A null Caret throws here.
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme copy = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(((IGlobalContext)(GlobalContext)));
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme source = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(((IGlobalContext)(GlobalContext)));
            source = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)(this.Caret.__getDeepCopy(((IGlobalContext)(GlobalContext)))));
            copy = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)(source.__getDeepCopy(((IGlobalContext)(GlobalContext)))));
            return copy;
        }
        
        public virtual long GetScrollOffsetX(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            long result = 0;
            long value = 0;
            // The field is masked to its low 32 bits and then masked again, which changes nothing.
            // For example, 4294967301 gives 5, while a value Initialize stored is already in range
            // and comes back as is.
            value = ((long)((this.ScrollOffsetX & ((long)(4294967295)))));
            result = ((long)((value & ((long)(4294967295)))));
            return result;
        }
        
        public virtual long GetBackColor(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            long result = 0;
            long value = 0;
            // A negative field comes back as its 32-bit pattern; for example, -1 gives 4294967295.
            value = ((long)((this.BackColor & ((long)(4294967295)))));
            result = ((long)((value & ((long)(4294967295)))));
            return result;
        }
        
        public virtual long GetGridColor(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            long result = 0;
            long value = 0;
            value = ((long)((this.GridColor & ((long)(4294967295)))));
            result = ((long)((value & ((long)(4294967295)))));
            return result;
        }
        
        public virtual long GetHighlightColor(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            long result = 0;
            long value = 0;
            value = ((long)((this.HighlightColor & ((long)(4294967295)))));
            result = ((long)((value & ((long)(4294967295)))));
            return result;
        }
        
        public virtual long GetBorderColor(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            long result = 0;
            long value = 0;
            // A field of exactly 4294967296 gives 0, because only the low 32 bits are kept.
            value = ((long)((this.BorderColor & ((long)(4294967295)))));
            result = ((long)((value & ((long)(4294967295)))));
            return result;
        }
        
        public virtual long GetCursorColor(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            long result = 0;
            long value = 0;
            value = ((long)((this.CursorColor & ((long)(4294967295)))));
            result = ((long)((value & ((long)(4294967295)))));
            return result;
        }
        
        public virtual long GetFontHeight(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            long result = 0;
            long value = 0;
            value = ((long)((this.FontHeight & ((long)(4294967295)))));
            result = ((long)((value & ((long)(4294967295)))));
            return result;
        }
        
        public virtual long GetScrollOffsetY(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            long result = 0;
            long value = 0;
            value = ((long)((this.ScrollOffsetY & ((long)(4294967295)))));
            result = ((long)((value & ((long)(4294967295)))));
            return result;
        }
        
        public virtual long GetSelectionColor(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            long result = 0;
            long value = 0;
            value = ((long)((this.SelectionColor & ((long)(4294967295)))));
            result = ((long)((value & ((long)(4294967295)))));
            return result;
        }
        
        public virtual void Refresh(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
        }
        
        public virtual void Initialize(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // The cast throws InvalidCastException unless the context is a __GlobalContext.
            __GlobalContext __context = ((__GlobalContext)(GlobalContext));
            // caretColor only carries the masked style result on to Caret.SecondaryColor.
            long caretColor = 0;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.CounterSample sample = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.CounterSample(((IGlobalContext)(GlobalContext)));
            long high = new long();
            long low = new long();
            // flags starts at 0 and is threaded through every lookup. Each call gets a new
            // LongWrapper seeded with the current flags, and the wrapper's value is read back
            // afterwards. A change made by one lookup therefore reaches the next.
            long flags = 0;
            PELTELOR.ElreVia.ConvertedIECCode.LongWrapper backWrapper = new PELTELOR.ElreVia.ConvertedIECCode.LongWrapper();
            backWrapper.value = flags;
            // Each lookup passes a style key string and a fallback number, and the returned value
            // is masked to 32 bits before it is stored.
            long backValue = __context.Visuelembase.Commands.Style.GetColor(__context.Visuelembase.StyleKeys.ElementControlColor.GetString(), 4292137160, backWrapper, ((IGlobalContext)(GlobalContext)));
            flags = backWrapper.value;
            this.BackColor = ((long)((backValue & ((long)(4294967295)))));
            PELTELOR.ElreVia.ConvertedIECCode.LongWrapper textWrapper = new PELTELOR.ElreVia.ConvertedIECCode.LongWrapper();
            textWrapper.value = flags;
            long textValue = __context.Visuelembase.Commands.Style.GetColor(__context.Visuelembase.StyleKeys.ElementFillColor.GetString(), 4294967295, textWrapper, ((IGlobalContext)(GlobalContext)));
            flags = textWrapper.value;
            this.TextColor = ((long)((textValue & ((long)(4294967295)))));
            PELTELOR.ElreVia.ConvertedIECCode.LongWrapper caretWrapper = new PELTELOR.ElreVia.ConvertedIECCode.LongWrapper();
            caretWrapper.value = flags;
            // This result does not go into a field of its own. It becomes the caret scheme's
            // SecondaryColor, which needs Caret to be non-null, as __init leaves it.
            long caretValue = __context.Visuelembase.Commands.Style.GetColor(__context.Visuelembase.StyleKeys.ElementBackgroundColor.GetString(), 4292137160, caretWrapper, ((IGlobalContext)(GlobalContext)));
            flags = caretWrapper.value;
            caretColor = ((long)((caretValue & ((long)(4294967295)))));
            this.Caret.SecondaryColor = ((long)((caretColor & ((long)(4294967295)))));
            PELTELOR.ElreVia.ConvertedIECCode.LongWrapper borderWrapper = new PELTELOR.ElreVia.ConvertedIECCode.LongWrapper();
            borderWrapper.value = flags;
            long borderValue = __context.Visuelembase.Commands.Style.GetColor(__context.Visuelembase.StyleKeys.ElementSelectionBackgroundColor.GetString(), 4278854762, borderWrapper, ((IGlobalContext)(GlobalContext)));
            flags = borderWrapper.value;
            this.BorderColor = ((long)((borderValue & ((long)(4294967295)))));
            PELTELOR.ElreVia.ConvertedIECCode.LongWrapper selectionWrapper = new PELTELOR.ElreVia.ConvertedIECCode.LongWrapper();
            selectionWrapper.value = flags;
            long selectionValue = __context.Visuelembase.Commands.Style.GetColor(__context.Visuelembase.StyleKeys.ElementSelectionFontColor.GetString(), 4294967295, selectionWrapper, ((IGlobalContext)(GlobalContext)));
            flags = selectionWrapper.value;
            this.SelectionColor = ((long)((selectionValue & ((long)(4294967295)))));
            // These two are fixed numbers rather than style lookups, so the style has no effect on
            // them.
            this.HighlightColor = 4292137160;
            this.GridColor = 4286611584;
            // FontHeight takes a shared constant rather than a style value.
            this.FontHeight = ((long)((__context.Visuelembase.Constants2.ColorArgbRed & ((long)(4294967295)))));
            PELTELOR.ElreVia.ConvertedIECCode.LongWrapper cursorWrapper = new PELTELOR.ElreVia.ConvertedIECCode.LongWrapper();
            cursorWrapper.value = flags;
            // Unlike the other lookups, this one falls back to the shared ColorArgbGray constant
            // instead of a literal.
            long cursorValue = __context.Visuelembase.Commands.Style.GetColor(__context.Visuelembase.StyleKeys.ElementFrameColor.GetString(), __context.Visuelembase.Constants2.ColorArgbGray, cursorWrapper, ((IGlobalContext)(GlobalContext)));
            flags = cursorWrapper.value;
            this.CursorColor = ((long)((cursorValue & ((long)(4294967295)))));
            // The scroll offsets are derived from the final cursor color. Update runs on the
            // sample before its results are read, and then the low result goes to ScrollOffsetY
            // and the high result to ScrollOffsetX.
            sample.BaseValue = this.CursorColor;
            sample.Update(((IGlobalContext)(GlobalContext)));
            high = sample.ResultHigh;
            low = sample.ResultLow;
            this.ScrollOffsetY = ((long)((low & ((long)(4294967295)))));
            this.ScrollOffsetX = ((long)((high & ((long)(4294967295)))));
            // Margin takes the shared ColorWhite constant, masked like the others.
            this.Margin = ((long)((__context.Visuelembase.Constants2.ColorWhite & ((long)(4294967295)))));
        }
        
        public virtual long GetMargin(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            long result = 0;
            long value = 0;
            // Same double 32-bit mask as the other getters, so a Margin of -2 comes back as
            // 4294967294.
            value = ((long)((this.Margin & ((long)(4294967295)))));
            result = ((long)((value & ((long)(4294967295)))));
            return result;
        }
        
        public virtual long GetTextColor(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            long result = 0;
            long value = 0;
            // Returns TextColor's low 32 bits; a value stored by Initialize is returned unchanged.
            value = ((long)((this.TextColor & ((long)(4294967295)))));
            result = ((long)((value & ((long)(4294967295)))));
            return result;
        }
        }
    }
