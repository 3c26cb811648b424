// Stand-in for the FDT container (outside code, no package serves it): the catalogue data of the one
// stand-in DTM, a generic device DTM.
using OEMFDTContainer.Runtime.DTMCatalogData;

namespace OEMFDTContainer.Runtime
{
    internal static class StandInDtm
    {
        internal const string ProgId = "ElreVia.StandInDtm";

        internal static readonly DataSetFormat DataSetFormat = new DataSetFormat { ID = "StandInDtm.Parameters" };

        internal static readonly DTMInfo Info = CreateInfo();

        internal static DeviceTypeInfo DeviceType => Info.DeviceTypes[0];

        private static DTMInfo CreateInfo()
        {
            DTMInfo info = new DTMInfo
            {
                Name = "Stand-in DTM",
                ProgId = ProgId,
                Version = "1.0.0.0",
                Vendor = new VendorInfo { Name = "ElreVia" },
                FdtVersion = FDTVersion.Parse("1.2.1.0"),
                // the DTM's information: its device types, as the catalogue reads them from the DTM
                FdtXml = "<DtmDeviceTypes><DtmDeviceType name=\"Stand-in device\" version=\"1.0.0.0\"/></DtmDeviceTypes>",
            };
            info.DeviceTypes = new[]
            {
                new DeviceTypeInfo
                {
                    DTM = info,
                    Name = "Stand-in device",
                    Version = "1.0.0.0",
                    Vendor = info.Vendor,
                    DTMType = DTMType.Device,
                    FDTXml = "<FDT/>",
                    DeviceIdentifications = new DeviceIdentification[0],
                    // a station of the stand-in channel's bus
                    RequiredProtocols = new[] { new ProtocolInfo { ProtocolID = StandInDtmChannel.ProtocolID } },
                    SupportedProtocols = new ProtocolEntry[0],
                    SupportedDataSetFormats = new[] { DataSetFormat },
                    CurrentDataSetFormat = DataSetFormat,
                    CurrentDataSetFormatInfo = DataSetFormat,
                }
            };
            return info;
        }
    }
}
