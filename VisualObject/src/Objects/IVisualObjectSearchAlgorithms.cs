using System;

namespace PELTELOR.ElreVia.VisualObject
{
    /// <summary>The paths of visualisations.</summary>
    public interface IVisualObjectSearchAlgorithms
    {
        /// <summary>The path of the visualisation (its name; LIBRARY.NAME for one of a library).</summary>
        string GetVisualizationPath(int nProjectHandle, Guid visuGuid);

        /// <summary>The visualisation of the path in any open project: its project and Guid; false when there is none.</summary>
        bool FindVisualization(string stPath, out int nVisuProj, out Guid gdVisu);
    }
}
