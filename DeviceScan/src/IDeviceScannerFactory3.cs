using System;

namespace PELTELOR.ElreVia.DeviceScan
{
    /// <summary>A scanner factory that makes a scanner of its own for the bus below one device of a project.</summary>
    public interface IDeviceScannerFactory3 : IDeviceScannerFactory
    {
        IDeviceScannerFactory3 GetInstance(int projectHandle, Guid rootGuid);
    }
}
