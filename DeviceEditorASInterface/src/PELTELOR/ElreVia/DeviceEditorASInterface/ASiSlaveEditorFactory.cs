/*
 * Lets the editor framework choose ASiSlaveEditor for connectors whose module type is the slave
 * code.
 */
using PELTELOR.ElreVia.DeviceObject;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.DeviceEditor;

namespace PELTELOR.ElreVia.DeviceEditorASInterface
{
    [TypeGuid("{68EA01AB-F060-4d45-86FF-A733DBBA7F7A}")]
    public class ASiSlaveEditorFactory : IConnectorEditorFactory
    {
        #region IConnectorEditorFactory Members

        /// <summary>
        /// Returns 100 for a slave connector and -1 for any other module type.
        /// </summary>
        public int GetMatch(IDeviceObject deviceObject, IConnector connector)
        {
            if (connector.ModuleType == ASiModuleType.SLAVE)
            {
                return 100;
            }
            return -1;
        }

        public IConnectorEditor Create(IDeviceObject deviceObject, IConnector connector, HideParameterDelegate paramFilter)
        {
            switch (connector.ModuleType)
            {
                // 0x83 is the same value as ASiModuleType.SLAVE. Every other module type yields
                // null.
                case 0x83:
                    return new ASiSlaveEditor();
                default:
                    return null;
            }
        }
        #endregion
    }
}
