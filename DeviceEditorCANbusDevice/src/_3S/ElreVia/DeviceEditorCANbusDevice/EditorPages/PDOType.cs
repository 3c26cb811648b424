/*
 * Receive versus transmit PDO; PDOViewItem picks transmission-type texts by this.
 */
namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice.EditorPages
{
    public enum PDOType
    {
        RPDO = 0,
        TPDO = 1
    }
}
