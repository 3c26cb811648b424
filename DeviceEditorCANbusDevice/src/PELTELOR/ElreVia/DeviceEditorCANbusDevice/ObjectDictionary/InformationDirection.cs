/*
 * Information direction of an SRDO: none, transmit or receive.
 */
namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice.ObjectDictionary
{
    public enum InformationDirection
    {
        NONE = 0,
        TX = 1,
        RX = 2
    }
}
