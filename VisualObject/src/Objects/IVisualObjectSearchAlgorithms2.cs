using System;
using System.Collections.Generic;

namespace PELTELOR.ElreVia.VisualObject
{
    /// <summary>Finds visualisations of a project.</summary>
    public interface IVisualObjectSearchAlgorithms2 : IVisualObjectSearchAlgorithms
    {
        /// <summary>The visualisations below the application (Guid.Empty: all of the project), by name.</summary>
        IList<Tuple<string, IVisualObject>> GetVisualizations(int nProj, Guid gdApp);

        /// <summary>The variables of the visualisation's interface.</summary>
        IList<IVisualInterfaceVariable2> GetInterfaceVariables(IVisualObject visu);

        /// <summary>The visualisation of the path: its project and Guid; false when there is none.</summary>
        bool FindVisualization(string stPath, int nProj, Guid gdApp, out int nVisuProj, out Guid gdVisu);

        /// <summary>The path of the visualisation as the application of the other project names it.</summary>
        string GetVisualizationPathWithContext(int nProjectHandle, Guid visuGuid, int nProjectHandleApp, Guid gdApp);
    }
}
