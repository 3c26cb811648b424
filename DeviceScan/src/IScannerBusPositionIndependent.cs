using System;

namespace PELTELOR.ElreVia.DeviceScan
{
    /// <summary>A scanner whose devices are matched to the project's by their identity, not by their place on the bus.</summary>
    public interface IScannerBusPositionIndependent
    {
        /// <summary>The object of the project that is the device found (among the matching devices given where it is no IO device itself); Guid.Empty where none is.</summary>
        Guid FindMatchingDevice(ScannerDeviceItem scannerDeviceItem, int nProjectHandle, Guid[] MatchingDeviceGuids);
    }
}
