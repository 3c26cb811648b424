/*
 * A persistent object for the target visualisation below a visualisation manager. Its only state
 * is its view settings, which are serialized under "ViewSettings" and deep-copied when the object
 * is duplicated.
 */
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.VisualObject
{
    [TypeGuid("{BC63F5FA-D286-4786-994E-7B27E4F97BD5}")]
    [StorageVersion("3.3.0.0")]
    public class TargetVisualizationObject : GenericObject2, ITargetVisualizationObject
    {
        [DefaultSerialization("ViewSettings")]
        [DefaultDuplication(DuplicationMethod.Deep)]
        [StorageVersion("3.3.0.0")]
        private TargetVisualizationViewSettings _viewSettings = new TargetVisualizationViewSettings();

        public ITargetVisualizationViewSettings2 ViewSettings
        {
            get { return _viewSettings; }
        }
    }
}
