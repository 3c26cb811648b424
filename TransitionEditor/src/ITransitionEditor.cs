using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core.Views;

namespace PELTELOR.ElreVia.TransitionEditor
{
    /// <summary>The editor of a transition: the editor of its implementation.</summary>
    public interface ITransitionEditor : IEditorView, IEditor
    {
        /// <summary>Takes the editor of the implementation (a graphical or text editor) as its part.</summary>
        void Initialize(IEditorView implementationEditor);
    }
}
