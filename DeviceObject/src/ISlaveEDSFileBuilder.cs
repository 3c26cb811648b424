using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.DeviceObject
{
    /// <summary>
    /// Builds the EDS file of a CANopen slave device.
    /// </summary>
    [ReleasedInterface]
    public interface ISlaveEDSFileBuilder
    {
    }
}
