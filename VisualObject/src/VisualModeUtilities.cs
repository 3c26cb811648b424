using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.VisualObject
{
    /// <summary>In which mode an application's visualisations run.</summary>
    internal static class VisualModeUtilities
    {
        /// <summary>
        /// Whether the visualisations of the application run inside the programming system only
        /// (set on its visualisation manager), so that the controller needs no visualisation task.
        /// </summary>
        internal static bool IsVisualizationUsedInInternalMode(IMetaObjectStub mosApplication)
        {
            IMetaObjectStub mosVisuMgr = Utilities.FindFirstChildObjectStub<IVisualManagerObject>(mosApplication.ProjectHandle, mosApplication.ObjectGuid);
            if (mosVisuMgr == null)
                return false;
            IMetaObject mo = Core.SystemInstances.ObjectMgr.GetObjectToRead(mosVisuMgr.ProjectHandle, mosVisuMgr.ObjectGuid);
            VisualManagerViewSettings settings = ((IVisualManagerObject)mo.Object).ViewSettings as VisualManagerViewSettings;
            return settings != null && settings.InternalVisualizationWithoutTargetCheck;
        }
    }
}
