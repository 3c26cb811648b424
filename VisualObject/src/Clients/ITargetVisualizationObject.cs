using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.VisualObject
{
    /// <summary>The target visualisation below a visualisation manager: the visualisation shown on the controller's own display.</summary>
    public interface ITargetVisualizationObject : IObject
    {
        ITargetVisualizationViewSettings2 ViewSettings { get; }
    }
}
