using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.VisualObject
{
    /// <summary>A visualisation: a screen of visual elements below an application.</summary>
    public interface IVisualObject : IObject
    {
    }
}
