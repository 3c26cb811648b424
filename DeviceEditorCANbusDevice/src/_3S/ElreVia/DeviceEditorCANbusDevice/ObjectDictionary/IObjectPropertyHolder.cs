/*
 * Binds one object dictionary entry to its property container and its view adaptor.
 * TestObjectChange and DoObjectChange mirror the strategy methods of the same names, minus the
 * holder parameter.
 */
using System;
using System.Collections.Generic;

using PELTELOR.ElreVia.DeviceEditorCANbusDevice.Controls;
using PELTELOR.ElreVia.DeviceEditorCANbusDevice.Controls.PropertyGridHelper;
using PELTELOR.ElreVia.DeviceEditorCANbusDevice.ObjectDictionary;

namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice.ObjectDictionary
{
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
