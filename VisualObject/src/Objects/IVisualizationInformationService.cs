using System;

namespace PELTELOR.ElreVia.VisualObject
{
    public interface IVisualizationInformationService
    {
        /// <summary>The display variants of the application's visualisations.</summary>
        EDisplayVariant GetCurrentDisplayVariants(int nProjectHandle, Guid applicationGuid);
    }
}
