/*
 * Names four datatypes with fixed integer codes 0 to 3.
 */
namespace PELTELOR.ElreVia.DeviceEditorJ1939.DAOLayer
{
    public enum J1939Datatype
    {
        SIGNED = 0,
        UNSIGNED = 1,
        FLOAT = 2,
        DOUBLE = 3
    }
}
