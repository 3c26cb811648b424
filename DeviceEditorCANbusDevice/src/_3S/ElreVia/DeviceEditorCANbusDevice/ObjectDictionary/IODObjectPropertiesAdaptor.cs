/*
 * Contracts that link object dictionary entries to a property grid. A strategy builds a holder's
 * property container, and it tests or applies a change to one property key. A view adaptor keeps
 * the edited object list, its properties and the ODView, and is notified when a holder changes.
 */
using System;
using System.Collections.Generic;

using PELTELOR.ElreVia.DeviceEditorCANbusDevice.Controls;
using PELTELOR.ElreVia.DeviceEditorCANbusDevice.Controls.PropertyGridHelper;

namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice.ObjectDictionary
{
    interface IODObjectPropertyAdaptorStrategy
    {
        PropertyContainer GetPropertyContainer(IObjectPropertyHolder holder);
        List<Conflict> TestObjectChange(IObjectPropertyHolder holder, ObjectPropertyKeys eKey, Object NewValue);
        bool DoObjectChange(IObjectPropertyHolder holder, ObjectPropertyKeys eKey, Object NewValue);
    }

    public interface IODObjectPropertyViewAdaptor
    {
        List<IODObject> lObjects { get; set; }
        PropertyContainer Properties { get; }
        ODView view { get; }
        void OnObjectHolderChanged(IObjectPropertyHolder holder);
    }
}
