/*
 * Two-value enumeration, Input or Output, for IO range selection.
 */
namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice.IoRanges
{
    public enum IORangeEnum
    {
        Input,
        Output
    };
}
