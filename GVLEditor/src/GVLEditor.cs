using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.GVLObject;
using PELTELOR.ElreVia.TextDocument;
using PELTELOR.ElreVia.VarDeclObject;

namespace PELTELOR.ElreVia.GVLEditor
{
    /// <summary>The editor of a global or persistent variable list: its declaration text.</summary>
    public class GVLEditor : TextEditorBase.TextEditor
    {
        protected override ITextDocument[] GetTextDocuments(IObject obj)
        {
            return new[] { ((ITextVarDeclObject)((IGVLObject)obj).Interface).TextDocument };
        }
    }
}
