using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.DeviceEditor;
using PELTELOR.ElreVia.DeviceObject;

namespace PELTELOR.ElreVia.DeviceEditorSercos3
{
    /// <summary>The editor of a Sercos III slave connector: its startup parameters and cyclic data, picked with SercosIDNSelect.</summary>
    [TypeGuid("{7B0E3C51-5D0A-4F6B-9C57-3E9E1A0C5D31}")]
    public class Sercos3SlaveEditorFactory : IConnectorEditorFactory
    {
        public int GetMatch(IDeviceObject deviceObject, IConnector connector)
        {
            return connector.ModuleType == DeviceCategoryIds.SERCOSIII_SLAVE ? 100 : -1;
        }

        public IConnectorEditor Create(IDeviceObject deviceObject, IConnector connector, HideParameterDelegate paramFilter)
        {
            return new Sercos3SlaveEditor();
        }
    }
}
