/*
 * Filters the EtherCAT device descriptions a catalogue shows. DevDescFilter builds a static cache
 * of EtherCAT-related descriptions from the device repository the first time the cache is read.
 * The repository's install, uninstall and update events clear that cache when a slave description
 * changes, so the next read rebuilds it. EL6900LogicalDeviceFactory.Match reads the cache to hide
 * slave descriptions that the filter dropped. Under a logical object tied to an EL6900 object, it
 * also hides descriptions whose Id names neither TwinSAFE nor FSoE.
 */
using System;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core.Device;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Utilities;

using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.DeviceObject;
namespace PELTELOR.ElreVia.Ethercat.EtherCATInfoClass
{
    // management of all registered ETC devices
    internal class DevDescFilter
    {
        /// <summary>
        /// Resolved on first use of DeviceRepository; while it stays null, each access tries again.
        /// </summary>
        private static IDeviceRepository3 _repos = null;
        /// <summary>
        /// Shared cache of filtered descriptions; an empty list means it must be rebuilt.
        /// </summary>
        private static Utilities.LList<IDeviceDescription> _liList = new Utilities.LList<IDeviceDescription>();
        /// <summary>
        /// Makes sure the three event handlers are attached only once.
        /// </summary>
        private static bool _bEventSet = false;

        private static IDeviceRepository3 DeviceRepository
        {
            get
            {
                if (_repos == null)
                {
                    // The "as" cast gives null if the system instance does not implement
                    // IDeviceRepository3.
                    _repos = ComponentManager.Singleton.InstanceFactory.GetSystemInstance(typeof(IDeviceRepository).FullName) as IDeviceRepository3;
                }
                return _repos;
            }
        }

        public static void DeviceRepository_DescriptionChanged(object sender, DeviceRepositoryEventArgs e)
        {
            // Only slave-type changes clear the cache; changes to other types leave it as it is.
            if (e.DeviceIdentification.Type == ETCConstants.SLAVE_TYPE)
            {
                _liList.Clear();
            }
        }

        internal static Utilities.LList<IDeviceDescription> EthercatSlaves
        {
            get
            {
                // With no repository, an empty list is returned, and an empty result is rebuilt on
                // every read.
                if (_liList.Count == 0 && DeviceRepository != null)
                {
                    if (!_bEventSet)
                    {
                        _bEventSet = true;

                        DeviceRepository.DescriptionInstalled += new DescriptionEventHandler(DeviceRepository_DescriptionChanged);
                        DeviceRepository.DescriptionUninstalled += new DescriptionEventHandler(DeviceRepository_DescriptionChanged);
                        DeviceRepository.DescriptionUpdated += new DescriptionEventHandler(DeviceRepository_DescriptionChanged);
                    }
                    _liList.Clear();
                    foreach (IDeviceDescription desc in ((IDeviceRepository)DeviceRepository).GetAllDevices())
                    {
                        int nType = desc.DeviceIdentification.Type;
                        // Keeps slave and module descriptions and the types 162 and 163.
                        if (nType == ETCConstants.SLAVE_TYPE || nType == ETCConstants.MODULE_TYPE || nType == 162 || nType == 163)
                        {
                            _liList.Add(desc);
                        }
                    }
                    for (int i = 0; i < _liList.Count; ++i)
                    {
                        IDeviceIdentification id = _liList[i].DeviceIdentification;
                        if (id.Type == ETCConstants.SLAVE_TYPE)
                        {
                            string strVersion = id.Version;
                            // Matches a version made of the revision prefix plus fewer than 8
                            // characters; with "12" after the prefix, strRev becomes the prefix
                            // plus "00000012".
                            if ((strVersion.Length < ETCConstants.REVISIONSTART.Length + 8) && strVersion.StartsWith(ETCConstants.REVISIONSTART))
                            {
                                string strRev = strVersion.Substring(ETCConstants.REVISIONSTART.Length);
                                strRev = ETCConstants.REVISIONSTART + strRev.PadLeft(8, '0');
                                for (int j = 0; j < _liList.Count; ++j)
                                {
                                    IDeviceIdentification idj = _liList[j].DeviceIdentification;
                                    if ((idj.Type == id.Type) &&
                                        (idj.Id == id.Id) &&
                                        (idj.Version == strRev))
                                    {
                                        // Drops the short-form entry when a zero-padded duplicate
                                        // with the same type and Id exists; --i keeps the loop on
                                        // the element that moved into slot i.
                                        _liList.RemoveAt(i);
                                        --i;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
                return _liList;
            }
        }
    }

    [TypeGuid("{7FB31D74-8A17-418b-AC95-31C260F03044}")]
    public class EL6900LogicalDeviceFactory : IDeviceCatalogueFactory
    {
        /// <summary>
        /// Returning true means this factory decided the match, and bDoNotShowDevice says whether
        /// to hide the device.
        /// </summary>
        public bool Match(IMetaObjectStub mos, IDeviceDescription devdesc, IRepositorySource source, out bool bDoNotShowDevice)
        {
            bDoNotShowDevice = false;
            // Slave descriptions missing from the filtered cache, such as short-revision
            // duplicates, are matched and hidden.
            if (devdesc.DeviceIdentification.Type == ETCConstants.SLAVE_TYPE && DevDescFilter.EthercatSlaves.Contains(devdesc) == false)
            {
                bDoNotShowDevice = true;
                return true;
            }

            if (mos != null && typeof(ILogicalObject).IsAssignableFrom(mos.ObjectType))
            {
                IMetaObjectStub mosEL6900 = ETCNotification.GetMosEL6900(mos.ProjectHandle, mos.ObjectGuid);

                if (mosEL6900 != null)
                {
                    IMetaObject mo = SystemInstances.ObjectMgr.GetObjectToRead(mos.ProjectHandle, mosEL6900.ObjectGuid);

                    foreach (IConnector conn in (mo.Object as IDeviceObject).Connectors)
                    {
                        // The first connector with module type 1067 decides; the Id check ignores
                        // case.
                        if (conn.ModuleType == 1067)
                        {
                            if ((devdesc.DeviceIdentification.Id.ToLowerInvariant().Contains("twinsafe") == false) && (devdesc.DeviceIdentification.Id.ToLowerInvariant().Contains("fsoe") == false))
                            {
                                bDoNotShowDevice = true;
                            }
                            return true;
                        }
                    }
                }
            }

            // Every other case is left to other factories.
            return false;
        }
    }
}
