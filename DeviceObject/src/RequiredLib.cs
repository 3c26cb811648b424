/*
 * Describes one library that a device driver needs. Name, version, vendor and placeholder stay
 * empty strings until set, while the client and the function block instances, wrapped in an
 * FbInstanceList, are fixed at construction.
 */
namespace PELTELOR.ElreVia.DeviceObject
{
    /// <summary>A library that the description's driver needs (DriverInfo/RequiredLib), with its function block instances.</summary>
    public class RequiredLib : IRequiredLib3
    {
        public RequiredLib(string stClient, IFbInstance[] instances)
        {
            Client = stClient;
            FbInstances = new FbInstanceList(instances);
        }

        public string LibName { get; set; } = string.Empty;

        public string Version { get; set; } = string.Empty;

        public string Vendor { get; set; } = string.Empty;

        public string PlaceHolderLib { get; set; } = string.Empty;

        public string Client { get; }

        public IFbInstanceList2 FbInstances { get; }
    }
}
