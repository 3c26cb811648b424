namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice
{
    /// <summary>
    /// The system interface under which the CANopen device notification is created at start: it
    /// keeps the buffers of the project's CANopen devices and checks them before a compile.
    /// </summary>
    public interface ICANDeviceNotification
    {
    }
}
