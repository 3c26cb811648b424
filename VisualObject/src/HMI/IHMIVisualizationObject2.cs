using System;
using PELTELOR.ElreVia.Core.Device;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.VisualObject
{
    /// <summary>An HMI client: a device that shows the visualisations of a controller, with its connections and build.</summary>
    public interface IHMIVisualizationObject2 : IObject
    {
        ICommunicationSettings HMICommunicationSettings { get; }

        IDeviceIdentification HMIDeviceIdentification { get; set; }

        Guid HMIDeviceGuid { get; set; }

        IHMIBuildType BuildType { get; }

        HMIBuildTime BuildTime { get; set; }

        IHMISourceCommunicationSettings HMI2PlcCommunicationSettings { get; }

        ICommonVisualizationClientViewSettings CommonViewSettings { get; }

        string VisualizationStyle { get; set; }
    }
}
