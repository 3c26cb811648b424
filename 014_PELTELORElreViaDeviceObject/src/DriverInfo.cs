namespace PELTELOR.ElreVia.DeviceObject
{
    /// <summary>
    /// The driver settings that a device object holds.
    /// </summary>
    public class DriverInfo : IDriverInfo12
    {
        public bool PlcAlwaysMapping { get; set; }

        public AlwaysMappingMode PlcAlwaysMappingMode { get; set; }

        public bool PlcCreateWarningsAsErros { get; set; }
    }
}
