using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.VisualElem;

namespace PELTELOR.ElreVia.VisualObject
{
    /// <summary>A visualisation: a screen of visual elements below an application.</summary>
    public interface IVisualObject : IObject
    {
        /// <summary>The elements placed on the visualisation.</summary>
        IVisualElemList VisualElemList { get; }
    }
}
