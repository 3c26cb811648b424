using System;

namespace PELTELOR.ElreVia.VisualObject
{
    /// <summary>The paths of visualisations.</summary>
    public interface IVisualObjectSearchAlgorithms
    {
        /// <summary>The path of the visualisation (its name; LIBRARY.NAME for one of a library).</summary>
        string GetVisualizationPath(int nProjectHandle, Guid visuGuid);
    }
}
