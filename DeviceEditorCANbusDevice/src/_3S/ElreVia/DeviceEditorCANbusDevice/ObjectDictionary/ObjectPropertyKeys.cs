/*
 * Keys naming each editable property of an entry. Holders and strategies receive one key with the
 * new value when testing or applying a change.
 */
namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice.ObjectDictionary
{
    public enum ObjectPropertyKeys : uint
    {
        PARAMETER_NAME_KEY = 0,
        INDEX_KEY = 1,
        SUBINDEX_KEY = 2,
        OBJECTTYPE_KEY = 3,
        DATATYPE_KEY = 4,
        DEFAULT_VALUE_KEY = 5,
        MIN_VALUE_KEY = 6,
        MAX_VALUE_KEY = 7,
        ACCESSTYPE_KEY = 8,
        PDOMAPPING_KEY = 9,
        REFUSE_WRITE_KEY = 10,
        REFUSE_READ_KEY = 11,
        SUBINDEX_COUNT_KEY = 12
    }
}
