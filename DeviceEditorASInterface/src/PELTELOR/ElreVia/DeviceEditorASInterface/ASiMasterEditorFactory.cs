/*
 * Lets the editor framework choose ASiMasterEditor for connectors whose module type is the master
 * code.
 */
using PELTELOR.ElreVia.DeviceObject;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.DeviceEditor;

namespace PELTELOR.ElreVia.DeviceEditorASInterface
{
    [TypeGuid("{357ED4F9-BC16-4e75-8AE0-A8F62F128F3A}")]
    public class ASiMasterEditorFactory : IConnectorEditorFactory
    {
        #region IConnectorEditorFactory Members

        /// <summary>
        /// Returns 100 for a master connector and -1 for any other module type.
        /// </summary>
        public int GetMatch(IDeviceObject deviceObject, IConnector connector)
        {
            if (connector.ModuleType == ASiModuleType.MASTER)
            {
                return 100;
            }
            return -1;
        }

        public IConnectorEditor Create(IDeviceObject deviceObject, IConnector connector, HideParameterDelegate paramFilter)
        {
            switch (connector.ModuleType)
            {
                // 0x82 is the same value as ASiModuleType.MASTER. Every other module type yields
                // null.
                case 0x82:
                    return new ASiMasterEditor();
                default:
                    return null;
            }
        }
        #endregion
    }
}
