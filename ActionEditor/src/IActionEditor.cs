using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core.Views;

namespace PELTELOR.ElreVia.ActionEditor
{
    /// <summary>The editor of an action: the editor of its implementation.</summary>
    public interface IActionEditor : IEditorView, IEditor
    {
        /// <summary>Takes the editor of the implementation (a graphical or text editor) as its part.</summary>
        void Initialize(IEditorView implementationEditor);
    }
}
