using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.DeviceEditor;
using PELTELOR.ElreVia.DeviceObject;

namespace PELTELOR.ElreVia.DeviceEditorCIP
{
    /// <summary>
    /// Makes the editor of an EtherNet/IP remote adapter's connector (the one it plugs into a scanner with).
    /// </summary>
    [TypeGuid("{6C2E4A91-3B7D-4F05-9E18-A4D2C7B95E30}")]
    public class CIPTargetEditorFactory : IConnectorEditorFactory
    {
        public int GetMatch(IDeviceObject deviceObject, IConnector connector)
        {
            return connector.ModuleType == DeviceCategoryIds.ETHERNETIP_TARGET ? 100 : -1;
        }

        public IConnectorEditor Create(IDeviceObject deviceObject, IConnector connector, HideParameterDelegate paramFilter)
        {
            return new CIPTargetEditorBase();
        }
    }
}
