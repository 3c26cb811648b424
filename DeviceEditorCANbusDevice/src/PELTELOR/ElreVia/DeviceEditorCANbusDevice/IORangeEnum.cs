/*
 * Direction of an IO range: Input maps to Tx PDOs, Output to Rx PDOs.
 */
namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice
{
    public enum IORangeEnum
    {
        Input = 0,
        Output = 1
    }
}
