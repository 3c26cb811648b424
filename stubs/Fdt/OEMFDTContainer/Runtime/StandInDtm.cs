// Stand-in for the FDT container (outside code, no package serves it): the catalogue data of the one
// stand-in DTM, a generic device DTM.
using OEMFDTContainer.Runtime.DTMCatalogData;

namespace OEMFDTContainer.Runtime
{
    internal static class StandInDtm
    {
        internal const string ProgId = "ElreVia.StandInDtm";

        internal static readonly DataSetFormat DataSetFormat = new DataSetFormat { ID = "StandInDtm.Parameters" };

        internal static readonly DeviceTypeInfo DeviceType = new DeviceTypeInfo
        {
            DTM = new DTMInfo { ProgID = ProgId },
            Name = "Stand-in device",
            DTMType = DTMType.Device,
            RequiredProtocols = new ProtocolInfo[0],
            SupportedDataSetFormats = new[] { DataSetFormat },
            CurrentDataSetFormat = DataSetFormat,
            CurrentDataSetFormatInfo = DataSetFormat,
        };

        internal static readonly DtmInfoEntry InfoEntry = CreateInfoEntry();

        private static DtmInfoEntry CreateInfoEntry()
        {
            DtmInfoEntry entry = new DtmInfoEntry
            {
                Name = "Stand-in DTM",
                ProgId = ProgId,
                Version = "1.0.0.0",
                Vendor = new VendorInfo { Name = "ElreVia" },
                FdtVersion = FDTVersion.Parse("1.2.1.0"),
                FdtXml = "<FDT/>",
            };
            entry.DeviceTypes = new[]
            {
                new DeviceTypeInfoEntry
                {
                    DTM = entry,
                    Name = "Stand-in device",
                    Version = "1.0.0.0",
                    Vendor = entry.Vendor,
                    DTMType = Fdt.Dtm.DtmCategory.Device,
                    FDTXml = "<FDT/>",
                    DeviceIdentifications = new DeviceIdentification[0],
                    RequiredProtocols = new ProtocolEntry[0],
                    SupportedProtocols = new ProtocolEntry[0],
                }
            };
            DeviceType.DTM.DeviceTypes = new[] { DeviceType };
            return entry;
        }
    }
}
