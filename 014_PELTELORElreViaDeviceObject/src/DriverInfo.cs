namespace PELTELOR.ElreVia.DeviceObject
{
    /// <summary>
    /// The driver settings that a device object holds.
    /// </summary>
    public class DriverInfo : IDriverInfo12, IDriverInfo8
    {
        public bool PlcAlwaysMapping { get; set; }

        public AlwaysMappingMode PlcAlwaysMappingMode { get; set; }

        public bool PlcCreateWarningsAsErros { get; set; }

        public bool EnableDiagnosis { get; set; }

        public IRequiredLibsList2 RequiredLibs { get; set; } = new RequiredLibsList(new IRequiredLib[0]);

        internal DriverInfo Copy()
        {
            DriverInfo copy = (DriverInfo)MemberwiseClone();
            copy.RequiredLibs = new RequiredLibsList(RequiredLibs);
            return copy;
        }
    }
}
