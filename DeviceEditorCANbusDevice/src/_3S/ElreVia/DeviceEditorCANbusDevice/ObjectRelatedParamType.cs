/*
 * Parameter classification; SAFE_IO_CHANNEL is 255, so values are not consecutive.
 */
namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice
{
    public enum ObjectRelatedParamType : int
    {
        UNKNOWN = 0,
        UNSAFE_IO_CHANNEL = 1,
        SAFE_IO_CHANNEL = 255,
        OBJECT_DATA = 2
    }
}
