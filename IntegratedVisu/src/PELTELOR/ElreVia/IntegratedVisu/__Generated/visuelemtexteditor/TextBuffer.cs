/*
 * Holds a text editor buffer: three character arrays, plus four offsets for start, end, caret and
 * selection length. Construction calls Reset, which reruns __init. __init zeroes the four offsets
 * but never touches Text, Label or Data, so those survive a Reset. __MOVE assigns the arrays by
 * reference, while __getDeepCopy moves into a fresh instance and then replaces each non-null array
 * with its own clone.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor
{
    using System.Drawing.Design;
    using System.Windows.Forms;
    using PELTELOR.ElreVia.ConvertedIECCode;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
    using PELTELOR.ElreVia.VisuGenerated;
    
    public class TextBuffer
    {
        public char[] Text;

        public char[] Label;

        public long StartOffset;

        public long EndOffset;

        public long CaretOffset;

        public long SelectionLength;

        public char[] Data;
        
        public TextBuffer(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // The cast throws InvalidCastException unless the context is a __GlobalContext.
            __GlobalContext __context = ((__GlobalContext)(GlobalContext));
            this.Reset(false, false, ((IGlobalContext)(GlobalContext)));
        }
        
        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __context = ((__GlobalContext)(GlobalContext));
            // Only the offsets are reset here, so a buffer keeps its text across Reset while its
            // caret and selection return to 0.
            this.StartOffset = ((long)(0));
            this.EndOffset = ((long)(0));
            this.CaretOffset = ((long)(0));
            this.SelectionLength = ((long)(0));
        }
        
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __context = ((__GlobalContext)(GlobalContext));
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor.TextBuffer __deepcopyinstance1 = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor.TextBuffer(((IGlobalContext)(GlobalContext)));
            __deepcopyinstance1.__MOVE(this, ((IGlobalContext)(GlobalContext)));
            // Each array is cloned after __MOVE, so the copy and the source do not share Text,
            // Label or Data. A null array stays null.
            __deepcopyinstance1.Text = ((this.Text == null) ? null : ((char[])(this.Text.Clone())));
            __deepcopyinstance1.Label = ((this.Label == null) ? null : ((char[])(this.Label.Clone())));
            __deepcopyinstance1.Data = ((this.Data == null) ? null : ((char[])(this.Data.Clone())));
            return __deepcopyinstance1;
        }
        
        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor.TextBuffer __original = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor.TextBuffer)(obj));
            // Shares the three arrays with the original, so an in-place edit through either
            // instance shows in both.
            this.Text = ((char[])(__original.Text));
            this.Label = ((char[])(__original.Label));
            this.StartOffset = __original.StartOffset;
            this.EndOffset = __original.EndOffset;
            this.CaretOffset = __original.CaretOffset;
            this.SelectionLength = __original.SelectionLength;
            this.Data = ((char[])(__original.Data));
        }

        public virtual bool Reset(bool initRetains, bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // Both flags are ignored, and the result is always false.
            this.__init(((IGlobalContext)(GlobalContext)));
            return false;
        }
        }
    }
