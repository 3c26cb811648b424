// Stand-in for the IDE platform: an editor as the window shows it.
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.Core.Views
{
    public interface IEditorView : IView
    {
        IEditor Editor { get; }
    }
}
