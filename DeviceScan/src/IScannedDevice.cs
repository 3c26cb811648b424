using System.Collections.Generic;
using PELTELOR.ElreVia.DeviceObject;

namespace PELTELOR.ElreVia.DeviceScan
{
    /// <summary>A device found as the scan dialog's tree shows it, with the devices found below it.</summary>
    public interface IScannedDevice
    {
        List<DeviceScanAdditionalParameters> AdditionalParams { get; }

        int DeviceType { get; set; }

        string DeviceID { get; set; }

        string DeviceName { get; set; }

        string DeviceTypeName { get; set; }

        bool DeviceError { get; set; }

        int VendorId { get; }

        int ProductID { get; }

        int Slotnumber { get; }

        int Index { get; set; }

        int ExplicitConnectorID { get; set; }

        IDeviceDescription DevDesc { get; }

        void AddSubDevice(IScannedDevice device);

        void AddMultiDevDesc(List<IDeviceDescription> devdescs);

        string BuildIecIdentifier(string stName);
    }
}
