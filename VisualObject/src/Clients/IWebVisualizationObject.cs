using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.VisualObject
{
    /// <summary>The web visualisation below a visualisation manager: the visualisation served to browsers by the controller.</summary>
    public interface IWebVisualizationObject : IObject
    {
    }
}
