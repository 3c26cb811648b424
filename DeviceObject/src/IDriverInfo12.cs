using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.DeviceObject
{
    /// <summary>
    /// The I/O mapping settings of a PLC device's driver.
    /// </summary>
    [ReleasedInterface]
    public interface IDriverInfo12 : IDriverInfo
    {
        /// <summary>Whether the I/O mapping is updated even where no task uses it.</summary>
        bool PlcAlwaysMapping { get; set; }

        /// <summary>When the always-on mapping is updated.</summary>
        AlwaysMappingMode PlcAlwaysMappingMode { get; set; }

        /// <summary>Whether the device's warnings are reported as errors.</summary>
        bool PlcCreateWarningsAsErros { get; set; }
    }
}
