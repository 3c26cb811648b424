// Stand-in for the IDE platform: an editor as the window shows it.
using System.Windows.Forms;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.Core.Views
{
    public interface IEditorView : IView
    {
        IEditor Editor { get; }

        Control Control { get; }

        string Caption { get; }
    }
}
