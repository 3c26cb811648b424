using PELTELOR.ElreVia.DeviceObject;

namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice.ObjectDictionary
{
    //represents a structured object (more than one subindex) in the CAN object dictionary
    public interface IODStructuredObject : IODObject
    {

        /// <summary>
        /// Subindex 0 usually holds the entry count.
        /// </summary>
        IODSubObjectList SubObjectList { get; }
    }
}
