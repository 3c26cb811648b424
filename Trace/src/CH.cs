using PELTELOR.ElreVia.Core.Views;

namespace PELTELOR.ElreVia.Trace
{
    /// <summary>When the trace editor's commands are offered.</summary>
    internal static class CH
    {
        /// <summary>A trace editor is the active view (in a context menu too: the menu is its own).</summary>
        internal static bool TraceInFrontOrActiveForContextMenu(bool bContextMenu)
        {
            return EditorViews.ActiveView is ITraceEditor;
        }
    }
}
