using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.DeviceEditor;
using PELTELOR.ElreVia.DeviceObject;

namespace PELTELOR.ElreVia.DeviceEditorProfibus
{
    /// <summary>The PROFIBUS DP page of a DP master or DP slave connector, from which the group dialog (DPMasterGroupForm) opens.</summary>
    [TypeGuid("{A41C6E93-2F58-4B0D-8E27-5D93B0C1F6A2}")]
    public class ProfibusEditorFactory : IConnectorEditorFactory
    {
        public int GetMatch(IDeviceObject deviceObject, IConnector connector)
        {
            bool bMaster = connector.ModuleType == ModuleTypeIds.DpMaster && connector.ConnectorRole == ConnectorRole.Parent;
            bool bSlave = connector.ModuleType == ModuleTypeIds.DpSlave && connector.ConnectorRole == ConnectorRole.Child;
            return bMaster || bSlave ? 100 : -1;
        }

        public IConnectorEditor Create(IDeviceObject deviceObject, IConnector connector, HideParameterDelegate paramFilter)
        {
            return new ProfibusEditor();
        }
    }
}
