// Stand-in for the IDE platform: a page of an object's properties, bound to the object through an editor.
using System.Windows.Forms;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.Core.Views
{
    public interface IPropertiesEditorView : IEditor
    {
        Control Control { get; }

        /// <summary>Binds the page to the editor that holds the object.</summary>
        void Initialize(IEditor editor);
    }
}
