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
    }
}
