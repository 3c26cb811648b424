/*
 * Describes one device parameter as a data element: its long id and name, separate offline and
 * online access rights, channel and diagnostic types, several type strings and a section, and a
 * route back to the owning device object.
 */
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.DeviceObject;

namespace PELTELOR.ElreVia.ScriptEngine.BasicFunctionality
{
    [ReleasedInterfaceAttribute]
    public interface IScriptDeviceParameter : IScriptDataElement
    {
        long id { get; }
        string name { get; }

        AccessRight offline_access_rights { get; }
        AccessRight online_access_rights { get; }

        bool downloaded_with_ioconfig { get; }
        ChannelType channel_type { get; }
        DiagType diagnostic_type { get; }
        string type_string { get; }

        string section { get; }
        string iec_type { get; }
        string param_type { get; }
        IExtendedObject<IScriptObject> get_device_object();
    }
}
