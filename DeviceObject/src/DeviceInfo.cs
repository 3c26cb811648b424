/*
 * Holds the name, vendor, order number and description of a device, set only by the constructor.
 * Each instance also gets its own additional-files list, created empty.
 */
namespace PELTELOR.ElreVia.DeviceObject
{
    /// <summary>
    /// The device part of a description: fixed once read.
    /// </summary>
    internal class DeviceInfo : IDeviceInfo
    {
        internal DeviceInfo(string stName, string stVendor, string stOrderNumber, string stDescription)
        {
            Name = stName;
            Vendor = stVendor;
            OrderNumber = stOrderNumber;
            Description = stDescription;
        }

        public string Name { get; }

        public string Vendor { get; }

        public string OrderNumber { get; }

        public string Description { get; }

        public AdditionalFiles AdditionalFiles { get; } = new AdditionalFiles();
    }
}
