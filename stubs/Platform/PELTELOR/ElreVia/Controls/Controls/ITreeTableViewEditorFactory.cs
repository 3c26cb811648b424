// Stand-in for the IDE platform: the editor of a property's cell (the stand-in's property dialogs edit the value as text).
namespace PELTELOR.ElreVia.Controls.Controls
{
    public interface ITreeTableViewEditorFactory
    {
    }
}
