/*
 * Orders dictionary objects by calling CompareTo on x, which must therefore implement IODObject.
 */
using System;
using System.Collections.Generic;

namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice.ObjectDictionary
{
    public class ODObjectComparer : System.Collections.IComparer
    {
        public int Compare(object x, object y)
        {
            return (x as IODObject).CompareTo(y);
        }

    }
}
