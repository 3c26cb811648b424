// Stand-in for the FDT container (outside code, no package serves it): the DTM catalogue, which holds
// the stand-in DTM only.
using OEMFDTContainer.Runtime.DTMCatalogData;

namespace OEMFDTContainer.Runtime
{
    /// <summary>
    /// Answers each query with StandInDtm's entry alone, ignoring vendor and name; Update just
    /// raises Updated with an empty message.
    /// </summary>
    internal class DTMCatalog : IDTMCatalog
    {
        public CatalogEvents Events { get; } = new CatalogEvents();

        public bool DTMInstallationChanged => false;

        public DTMInfo[] DTMInfoQuery(string vendor, string name)
        {
            return new[] { StandInDtm.Info };
        }

        public DeviceTypeInfo[] DeviceTypeQuery(string vendor, string name)
        {
            return new[] { StandInDtm.DeviceType };
        }

        public DataSetFormatInfo[] DataSetFormatQuery(string vendor, string name)
        {
            return new[] { new DataSetFormatInfo { ID = StandInDtm.DataSetFormat.ID, DeviceTypesUsingFormat = new[] { StandInDtm.DeviceType } } };
        }

        public void Update()
        {
            Events.Updated?.Invoke(this, string.Empty);
        }

        public void Save()
        {
        }

        public void Dispose()
        {
        }
    }
}
