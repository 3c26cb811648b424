/*
 * Information direction: none, transmit or receive, stored as 0, 1 and 2.
 */
namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice.Safety.ObjectDictionary
{
    public enum InformationDirection
    {
        NONE = 0,
        TX = 1,
        RX = 2
    }
}
