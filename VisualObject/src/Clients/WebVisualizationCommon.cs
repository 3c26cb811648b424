/*
 * Each check builds a new VisualizationTargetsettings from the manager's meta object on every call
 * and returns one of its flags.
 */
namespace PELTELOR.ElreVia.VisualObject
{
    /// <summary>Whether a visualisation manager gets a web visualisation below it.</summary>
    internal static class WebVisualizationCommon
    {
        internal static bool SupportsWebVisu(IVisualManagerObject vmo)
        {
            return new VisualizationTargetsettings(vmo.MetaObject).SupportsWebVisualization;
        }

        internal static bool InsertByDefault(IVisualManagerObject vmo)
        {
            return new VisualizationTargetsettings(vmo.MetaObject).InsertWebVisuByDefault;
        }
    }
}
