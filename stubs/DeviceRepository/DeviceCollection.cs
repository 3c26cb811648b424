// Stand-in for the IDE platform's device repository: a list of installed device descriptions.
using System.Collections.Generic;
using PELTELOR.ElreVia.DeviceObject;

namespace PELTELOR.ElreVia.DeviceRepository
{
    internal class DeviceCollection : List<IDeviceDescription>, IDeviceCollection
    {
        internal DeviceCollection(IEnumerable<IDeviceDescription> devices) : base(devices)
        {
        }

        public IDeviceCollection GetDevicesOfVendor(string stVendor)
        {
            return new DeviceCollection(FindAll(d => d.DeviceInfo != null && d.DeviceInfo.Vendor == stVendor));
        }
    }
}
