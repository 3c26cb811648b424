/*
 * Object dictionary entry that holds subobjects through an IODSubObjectList.
 */
namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice.ObjectDictionary
{
    public interface IStructuredObject : IODObject
    {
        IODSubObjectList SubObjectList{get;}
    }
}
