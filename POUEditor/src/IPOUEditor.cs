using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core.Views;

namespace PELTELOR.ElreVia.POUEditor
{
    /// <summary>The editor of a POU: its declaration above, the editor of its implementation below.</summary>
    public interface IPOUEditor : IEditorView, IEditor
    {
        /// <summary>Takes the editor of the implementation (a graphical or text editor) as its part.</summary>
        void Initialize(IEditorView implementationEditor);
    }
}
