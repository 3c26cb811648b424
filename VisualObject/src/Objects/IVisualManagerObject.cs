using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.VisualObject
{
    /// <summary>The visualisation manager of an application: the settings that all its visualisations share.</summary>
    public interface IVisualManagerObject : IObject
    {
        IVisualManagerViewSettings ViewSettings { get; }
    }
}
