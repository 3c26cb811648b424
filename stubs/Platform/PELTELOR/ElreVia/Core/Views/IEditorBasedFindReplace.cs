// Stand-in for the IDE platform: an editor that finds and replaces in its own content.

namespace PELTELOR.ElreVia.Core.Views
{
    public interface IEditorBasedFindReplace
    {
    }
}
