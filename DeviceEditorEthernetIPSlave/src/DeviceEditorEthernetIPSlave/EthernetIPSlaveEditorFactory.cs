/*
 * Picks and creates the editor for connectors whose module type is 120.
 */
namespace PELTELOR.ElreVia.DeviceEditorEthernetIPSlave
{
    using PELTELOR.ElreVia.Core.Components;
    using PELTELOR.ElreVia.DeviceEditor;
    using PELTELOR.ElreVia.DeviceEditor.Util;
    using PELTELOR.ElreVia.DeviceEditorEthernetIPSlave.EditorPages;
    using PELTELOR.ElreVia.DeviceObject;

    [TypeGuid("{D20C655A-B307-4383-B807-E87EDE62265F}")]
    public class EthernetIPSlaveEditorFactory : IConnectorEditorFactory
    {
        /// <summary>
        /// The same module type is used by the initializer's device and connector checks.
        /// </summary>
        public static readonly int MODULE_TYPE = 120;

        #region IConnectorEditorFactory Members

        public int GetMatch(IDeviceObject deviceObject, IConnector connector)
        {
            if (connector.ModuleType == MODULE_TYPE)
            {
                // 100 claims the connector; every other type gets -1, which declines it.
                return 100;
            }
            else
            {
                return -1;
            }
        }

        public IConnectorEditor Create(IDeviceObject deviceObject, IConnector connector, HideParameterDelegate paramFilter)
        {
            switch (connector.ModuleType)
            {
                // Equal to MODULE_TYPE; any other module type yields null.
                case 120:
                    return new EthernetIPSlaveEditor();
                default:
                    return null;
            }

        }

        #endregion
    }
}
