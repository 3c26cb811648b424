// Stand-in for the FDT container (outside code, no package serves it): the device type of a DTM instance.
namespace OEMFDTContainer.Runtime
{
    public class DTMDeviceTypeInfo
    {
        public DTMDeviceTypeInfo(DTMType dtmType, string dtmProgID, string name, FDTVersion fdtVersion)
        {
            DTMType = dtmType;
            DTMProgID = dtmProgID;
            Name = name;
            FdtVersion = fdtVersion;
        }

        public DTMType DTMType { get; }
        public string DTMProgID { get; }
        public string Name { get; }
        public FDTVersion FdtVersion { get; }
        public string Vendor { get; set; }
        public string Version { get; set; }
        public DataSetFormat CurrentDataSetFormat { get; set; }

        public HelpInfo[] HelpInfos { get; set; } = new HelpInfo[0];
    }
}
