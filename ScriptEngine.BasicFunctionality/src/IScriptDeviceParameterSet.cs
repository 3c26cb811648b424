/*
 * Presents a device's parameters as a list that can also be searched by name or by long id. It
 * offers contains overloads for an id, a name or a parameter, and links back to its parent and
 * device object.
 */
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.DeviceObject;
using System.Collections.Generic;

namespace PELTELOR.ElreVia.ScriptEngine.BasicFunctionality
{
    [ReleasedInterfaceAttribute]
    public interface IScriptDeviceParameterSet : IList<IScriptDeviceParameter>
    {
        object parent { get; }
        IExtendedObject<IScriptObject> get_device_object();

        IScriptDeviceParameter this[string name] { get; }

        bool contains(long id);
        bool contains(string name);
        bool contains(IScriptDeviceParameter parameter);
        IScriptDeviceParameter by_id(long id);
    }
}
