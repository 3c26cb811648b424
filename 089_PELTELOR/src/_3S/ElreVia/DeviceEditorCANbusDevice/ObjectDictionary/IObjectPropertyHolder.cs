using System;
using System.Collections.Generic;

using _3S.ElreVia.DeviceEditorCANbusDevice.Controls;
using _3S.ElreVia.DeviceEditorCANbusDevice.Controls.PropertyGridHelper;
using _3S.ElreVia.DeviceEditorCANbusDevice.ObjectDictionary;

namespace _3S.ElreVia.DeviceEditorCANbusDevice.ObjectDictionary
{
    /// <summary>
    /// Holds one object and its properties. The test-then-apply change methods mirror the adaptor
    /// strategy.
    /// </summary>
    public interface IObjectPropertyHolder
    {
        IODObject Object { get; set; }
        PropertyContainer Properties { get; }

        IODObjectPropertyViewAdaptor adaptor { get; }

        //Methods from IODObjectPropertyStrategy
        List<Conflict> TestObjectChange(ObjectPropertyKeys eKey, Object NewValue);
        bool DoObjectChange(ObjectPropertyKeys eKey, Object NewValue);
    }
}
