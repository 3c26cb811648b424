using System;
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.VisualObject
{
    /// <summary>
    /// Tells how the visualisations of an application are shown. The visualisation manager of the
    /// tree has no scaling setting, so they are shown at their fixed size.
    /// </summary>
    [TypeGuid("{6F1A2C3D-4B5E-4F70-8A91-B2C3D4E5F607}")]
    public class VisualizationInformationService : IVisualizationInformationService
    {
        public EDisplayVariant GetCurrentDisplayVariants(int nProjectHandle, Guid applicationGuid) => EDisplayVariant.Fixed;
    }
}
