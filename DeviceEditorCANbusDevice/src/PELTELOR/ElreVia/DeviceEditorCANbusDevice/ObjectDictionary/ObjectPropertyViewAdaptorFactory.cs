using System.Collections.Generic;

namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice.ObjectDictionary
{
    /// <summary>
    /// The property adaptors of the dictionary view: the properties of one object or of the
    /// objects selected together (their common properties).
    /// </summary>
    internal static class ObjectPropertyViewAdaptorFactory
    {
        public static ObjectPropertyViewAdaptor CreateObjectPropertyViewAdaptor(Controls.ODView view, IODObject obj)
        {
            return CreateObjectPropertyViewAdaptor(view, new List<IODObject>() { obj });
        }

        public static ObjectPropertyViewAdaptor CreateObjectPropertyViewAdaptor(Controls.ODView view, List<IODObject> lObjects)
        {
            return new ObjectPropertyViewAdaptor(view, lObjects);
        }
    }
}
