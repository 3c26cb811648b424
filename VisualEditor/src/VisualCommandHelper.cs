// Stand-in for the visual editor's command helper (a host piece that the tree does not hold).
namespace PELTELOR.ElreVia.VisualEditor
{
    public static class VisualCommandHelper
    {
        /// <summary>The visual editor in front (the one last opened, while it is open); null when none.</summary>
        public static VisualEditor CurrentOpenVisualEditorWithinCompoundElementList { get; internal set; }
    }
}
