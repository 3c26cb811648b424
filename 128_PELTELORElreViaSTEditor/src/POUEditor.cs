using PELTELOR.ElreVia.Controls.Controls;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.TextDocument;

namespace PELTELOR.ElreVia.STEditor
{
    /// <summary>The editor of a POU in Structured Text: its declaration above, its body below.</summary>
    public class POUEditor : TextEditorBase.TextEditor
    {
        protected override ITextDocument[] GetTextDocuments(IObject obj)
        {
            return ((ILanguageModelProvider)obj).GetSourceDocuments();
        }

        /// <summary>Each text is edited by an IEC text editor: the declaration, then the implementation.</summary>
        protected override void TextControlCreated(SynEdControl control, int n)
        {
            new IECTextEditor.IECTextEditor(control, ProjectHandle, ObjectGuid, n == 0);
        }
    }
}
