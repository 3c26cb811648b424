/*
 * Decides for each connector whether its logger page gets an EtherCAT filter, and if so builds one
 * that keeps only the log entries of that device. The factory reads the show-logger-page parameter
 * from the master connector itself, or for a child node from the master it looks up, and returns
 * null when the parameter is missing or is not "true". The filter reads the module type and
 * instance numbers once, at construction, and then matches each entry's component ID and error ID
 * against them.
 */
using PELTELOR.ElreVia.Core.Options;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core.Compiler;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.DeviceObject;
using PELTELOR.ElreVia.Core.Online;
using PELTELOR.ElreVia.DeviceEditor;

namespace PELTELOR.ElreVia.Ethercat
{
    [TypeGuid("{90FE9ADD-6CBF-41B6-A1F7-CD71A8F20380}")]
    public class EtherCATLoggerPage: ILoggerPageFilterFactory
    {
        public ILoggerPageFilter CreateLoggerPageFilter(IConnector connector)
        {
            // Master case: the parameter is read from this connector's own host parameter set.
            if (connector.ModuleType == ETCConstants.ETCMASTER_MODULETYPE
                && connector.HostParameterSet.Contains((uint)ETCConstants.ETC_MASTER_SHOWLOGGERPAGE))
            {
                bool showPage = false;
                // bool.TryParse accepts "true" in any letter case; text that does not parse, or
                // "false", gives no filter.
                if(bool.TryParse(((IDataElement)(connector.HostParameterSet.GetParameter((uint)ETCConstants.ETC_MASTER_SHOWLOGGERPAGE))).Value, out showPage)
                    && showPage)
                    return new EtherCATLoggerFilter(connector);
            }

            // A child node's page follows its master's setting, and the master connector is handed
            // on so the filter can learn the master's instance.
            if (connector.ModuleType == ETCConstants.ETCNODE_MODULETYPE && connector.ConnectorRole == ConnectorRole.Child)
            {
                IMetaObject mo = connector == null ? null : connector.GetDeviceObject()?.MetaObject;
                if (mo != null)
                {
                    IConnector conectorMaster = ETCHelper.GetConnectorMaster(mo.ObjectGuid, mo.ProjectHandle);
                    if (conectorMaster != null && conectorMaster.HostParameterSet.Contains((uint)ETCConstants.ETC_MASTER_SHOWLOGGERPAGE))
                    {
                        bool showPage = false;
                        if (bool.TryParse(((IDataElement)(conectorMaster.HostParameterSet.GetParameter((uint)ETCConstants.ETC_MASTER_SHOWLOGGERPAGE))).Value, out showPage)
                            && showPage)
                            return new EtherCATLoggerFilter(connector, conectorMaster);
                    }
                }

            }
            return null;
        }
    }

    class EtherCATLoggerFilter : ILoggerPageFilter
    {
        /// <summary>
        /// These stay at MaxValue when GetModuleAddress is never reached; for a master filter the
        /// masked ErrorID, at most 255, can then never equal the instance.
        /// </summary>
        private uint _uiMasterInstance = uint.MaxValue;
        private uint _uiSlaveInstance = uint.MaxValue;
        /// <summary>
        /// Stays 0 unless an address is read, and 0 matches neither case in ShowLoggerEntry, so
        /// every entry is hidden.
        /// </summary>
        private uint _uiModuleType;

        public EtherCATLoggerFilter(IConnector con, IConnector conmaster = null)
        {
            if (con.ModuleType == ETCConstants.ETCMASTER_MODULETYPE)
                (con as IIoProvider)?.GetModuleAddress(out _uiModuleType, out _uiMasterInstance);
            // A node filter takes the master instance from the master connector, and the module
            // type and its own instance from its own connector.
            if (con.ModuleType == ETCConstants.ETCNODE_MODULETYPE && conmaster != null)
            {
                (conmaster as IIoProvider)?.GetModuleAddress(out uint _, out _uiMasterInstance);
                (con as IIoProvider)?.GetModuleAddress(out _uiModuleType, out _uiSlaveInstance);
            }
        }
        public bool ShowLoggerEntry(ILoggerEntries loggerEntry)
        {
            switch (_uiModuleType)
            {
                case 0x40: //ETCMASTER_MODULETYPE
                   // Master filter: any entry of component 0x1005 whose lowest ErrorID byte equals
                   // the master instance. Entries packed for that master's slaves also carry the
                   // master instance in that byte, so they pass too.
                   if (loggerEntry.CmpID == 0x1005 //ECL_LOGGER_CMP_ID_ETC
                    && (loggerEntry.ErrorID & 0xff ) == _uiMasterInstance)
                        return true;
                    break;
                case 0x41: //ETCNODE_MODULETYPE
                    // Node filter needs the exact packed ID: module type in the top byte, slave
                    // instance shifted left by 8, master instance in the low bits. For example,
                    // type 0x41, slave 2 and master 1 give 0x41000201.
                    if (loggerEntry.CmpID == 0x1005 //ECL_LOGGER_CMP_ID_ETC
                     && loggerEntry.ErrorID == ((_uiModuleType << 24) | (_uiSlaveInstance <<8) | _uiMasterInstance))
                        return true;
                    break;
            }
            return false;
        }
    }
}
