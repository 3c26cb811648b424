/*
 * Stored task settings of a target visualisation: the visualisation task's priority and cycle
 * time. Both start at -1, are serialized under their own names and are deep-copied on duplication.
 * They are plain read-write integers without a range check, so any value set is stored and
 * serialized as given.
 */
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.VisualObject
{
    [TypeGuid("{3E0B5D27-8C61-4F0A-9B3D-6A2E71C4F58D}")]
    [StorageVersion("3.3.0.0")]
    public class TargetVisualizationViewSettings : GenericObject2, ITargetVisualizationViewSettings2
    {
        [DefaultSerialization("VisuTaskPriority")]
        [DefaultDuplication(DuplicationMethod.Deep)]
        [StorageVersion("3.3.0.0")]
        private int _nVisuTaskPriority = -1;

        [DefaultSerialization("VisuTaskCycleTime")]
        [DefaultDuplication(DuplicationMethod.Deep)]
        [StorageVersion("3.3.0.0")]
        private int _nVisuTaskCycleTime = -1;

        public int VisuTaskPriority
        {
            get { return _nVisuTaskPriority; }
            set { _nVisuTaskPriority = value; }
        }

        public int VisuTaskCycleTime
        {
            get { return _nVisuTaskCycleTime; }
            set { _nVisuTaskCycleTime = value; }
        }
    }
}
