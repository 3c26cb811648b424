/*
 * Two checks for a visualisation manager: whether its view settings allow a target visualisation,
 * and whether its metaobject's target settings insert one by default.
 */
namespace PELTELOR.ElreVia.VisualObject
{
    /// <summary>Whether a visualisation manager gets a target visualisation below it.</summary>
    internal static class TargetClientCommon
    {
        internal static bool SupportsTargetVisu(IVisualManagerObject vmo)
        {
            return ((VisualManagerViewSettings)vmo.ViewSettings).SupportsTargetvisualization;
        }

        internal static bool InsertByDefault(IVisualManagerObject vmo)
        {
            return new VisualizationTargetsettings(vmo.MetaObject).InsertTargetVisuByDefault;
        }
    }
}
