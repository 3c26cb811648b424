using System;
using System.Collections.Generic;
using PELTELOR.ElreVia.DeviceObject;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core;
using OEMFDTContainer.Runtime;
using PELTELOR.ElreVia.Core.Commands;

namespace PELTELOR.ElreVia.FdtIntegration
{
    #region "MessedUpTopologyResolver class"

    /// <summary>
    /// Class that hanldes objects, that has to be removed from the object tree
    /// in case that the order of creating/topologically inserting Field DTMs and its FDB 
    /// does not match the topology in Bus mode.
    /// It resolves manged incorrect topology by cleaning up this obejcts and creating them
    /// manually in the correct order.
    /// </summary>
    internal class MessedUpTopologyResolver
    {
        // True of the object clean up is in process
        private bool _bIsCleaningUp;

        // Device repository to create Field DTM objects when cleaning up a messed up topology
        private IDeviceRepository _repo;
        // A collection of all devices in the device repository (plugin installations)
        private IDeviceCollection _allDevices;

        // To remove entries from the OEMFDTContainer object
        private IFrameProject _frameProject;

        // Each added object is saved in this list
        private List<MessedUpDtm> _messedUpDtms = new List<MessedUpDtm>();

        // True, if the dtms shall be autocreated, otherwise the TableID is removed
        private bool _bCreateNewDtms;

        // A valid projet handle
        private int _nProjectHandle = -1;

        // The object guid of the root object under which to create the Field DTM objects
        private Guid _guidParentObject = Guid.Empty;

        #region Public Interface

        /// <summary>
        /// Adds a device.
        /// </summary>
        /// <param name="dtm"></param>
        internal void AddDtm(MessedUpDtm dtm)
        {
            // Duplicates are found with Contains, which uses reference equality here because
            // MessedUpDtm does not override Equals.
            if(dtm != null && !_messedUpDtms.Contains(dtm))
                _messedUpDtms.Add(dtm);
        }

        /// <summary>
        /// Gets the list of added devices that shall be cleaned up.
        /// </summary>
        internal List<MessedUpDtm> MessedUpDtms
        { get { return _messedUpDtms; } }

        /// <summary>
        /// Sets the editor name of of the DTM in the MessedUpDtm entry, that has to be removed.
        /// This is neccessary due to the fact the the DTM has to be removed also from the 
        /// OEMFDTContainer temporary database, whith neeeds an editor name.
        /// </summary>
        /// <param name="stDeviceName"></param>
        /// <param name="objectGuid"></param>
        internal void SetMessedUpDtmDeviceName(string stDeviceName, Guid objectGuid)
        {
            // Only the first entry with a matching guid is renamed; an unknown guid leaves the
            // list unchanged.
            for (int nI = 0; nI < _messedUpDtms.Count; nI++)
            {
                if (_messedUpDtms[nI].ObjectGuid == objectGuid)
                {
                    _messedUpDtms[nI].DeviceName = stDeviceName;
                    return;
                }
            }
        }

        /// <summary>
        /// Sets all parameters used in the cleaning up procedure.
        /// </summary>
        /// <param name="bCreateNewDtms"></param>
        /// <param name="nProjectHandle"></param>
        /// <param name="frameProject"></param>
        internal void ConfigureCleaningAction(bool bCreateNewDtms, 
            int nProjectHandle, IFrameProject frameProject, Guid guidParentObject,
            string stDeviceName, Guid objectGuid)
        {
            // Must be called before CleanUp; the handle starts at -1, which the assert in CleanUp
            // rejects.
            _nProjectHandle = nProjectHandle;
            _frameProject = frameProject;
            _guidParentObject = guidParentObject;

            _bCreateNewDtms = bCreateNewDtms;

            // Add editor name of the DTM to be removed, to the correspondig entry in the list of DTMs
            // This is neccessary to remove the entry from the OEMFDTContainer temporary database, whith neeeds an editor name.
            for (int nI = 0; nI < _messedUpDtms.Count; nI++)
            {
                if (_messedUpDtms[nI].ObjectGuid == objectGuid)
                {
                    _messedUpDtms[nI].DeviceName = stDeviceName;
                    return;
                }
            }
        }

        /// <summary>
        /// Cleans up all added object, that are messed up and depending on the flag
        /// bCreateNewDtms either create the DTM again in the correct order or remove
        /// the TableID from the Field DTMs.
        /// </summary>
        internal void CleanUp()
        {
            // The flag is never reset here; callers clear it through IsCleaningUp when they are
            // done.
            _bIsCleaningUp = true;

            System.Diagnostics.Debug.Assert(_nProjectHandle > -1, "CleanUp() has been called with out a valid configuration");
            // Remove objects
            try
            {
                // Removal runs from the last added entry back to the first, the reverse of the
                // order in which they were added back.
                for (int nI = _messedUpDtms.Count - 1; nI >= 0; nI--)
                {
                    if (_messedUpDtms[nI].DtmDeviceTypeInfo != null && _frameProject != null)
                    {
                        FdtHelper.LogFdtMessage(LogEventTypeEnum.Information, this.ToString(),
                            "[" + _messedUpDtms[nI].DtmDeviceTypeInfo.Name + "] Cleaning up DTM...");

                        // The topology link to the parent is removed before the DTM itself is
                        // removed from the DTM list.
                        _frameProject.Topology.RemoveDTM(_messedUpDtms[nI].DtmID, _messedUpDtms[nI].ParentDtmID, false);

                        _frameProject.DTMs.RemoveDTM(_messedUpDtms[nI].DtmID, true);
                    }

                    // Entries with an empty guid have no editor object or table record, so only
                    // the container side is removed for them.
                    if (_messedUpDtms[nI].ObjectGuid != Guid.Empty)
                    {
                        // Remove table ID from temp file
                        if (_messedUpDtms[nI].DtmID != string.Empty)
                        {
                            // _frameProject is not null-checked here, so an entry with a guid and
                            // a DtmID needs a configured frame project.
                            FdtHelper.RemoveProjectTopologyRecord(_messedUpDtms[nI].DtmID, _messedUpDtms[nI].ObjectGuid.ToString(), _frameProject.ProjectID, _nProjectHandle);
                        }

                        // Remove entry in editor
                        SystemInstances.ObjectMgr.RemoveObject(_nProjectHandle, _messedUpDtms[nI].ObjectGuid);
                    }

                    // Skipped for entries without type info; the re-add loop below skips such
                    // entries as well.
                    if (_messedUpDtms[nI].DtmDeviceTypeInfo != null)
                    {
                        FdtHelper.LogFdtMessage(LogEventTypeEnum.Information, this.ToString(),
                            "[" + _messedUpDtms[nI].DtmDeviceTypeInfo.Name + "] Cleaned up DTM successfully.");
                    }
                }


                // When false, the devices stay removed and nothing is created again.
                if (_bCreateNewDtms)
                {
                    // Add devices
                    for (int nI = 0; nI < _messedUpDtms.Count; nI++)
                    {
                        if (_messedUpDtms[nI].DtmDeviceTypeInfo == null)
                            continue;

                        FdtHelper.LogFdtMessage(LogEventTypeEnum.Information, this.ToString(),
                            "[" + _messedUpDtms[nI].DtmDeviceTypeInfo.Name + "] Adding DTM...");

                        // The command is looked up by its fixed guid for every entry; if it is
                        // missing or is not an IStandardCommand, that entry is skipped without a
                        // message.
                        ICommand cmd = SystemInstances.Engine.CommandManager.GetCommand(
                            new Guid("B3FFC7BE-394A-4e9c-8E85-2FE445849EF6")) as IStandardCommand;
                        if (cmd is IStandardCommand)
                        {
                            // The list position is passed as the insert index, so the devices are
                            // created again in the order they were added.
                            string[] stArgs = CreateAddDeviceArguments(_messedUpDtms[nI],
                                _nProjectHandle, nI, _guidParentObject);

                            // Null means no repository device matched the vendor, ProgID and name.
                            if (stArgs != null)
                            {
                                cmd.ExecuteBatch(stArgs);

                                FdtHelper.LogFdtMessage(LogEventTypeEnum.Information, this.ToString(),
                                    "[" + _messedUpDtms[nI].DtmDeviceTypeInfo.Name + "] Added DTM successfully...");
                            }
                            else
                            {
                                // DTM with the given ProgID could not be found, which means either the table is wrong or
                                // the DTM is not installed
                                string st = string.Format(Strings.ErrorAddingDtmtoProject, _messedUpDtms[nI].DtmDeviceTypeInfo.Name)
                                        + " " + Strings.ErrorDtmNotInstalled;
                                // A missing device is reported and the loop goes on with the
                                // remaining entries.
                                SystemInstances.MessageService.Error(st, "ErrorAddingDtmtoProject");
                            }
                        }
                    }
                }
            }
            catch (Exception exc)
            { SystemInstances.MessageService.Error(exc.Message, "ErrorCleanUpFailed"); }
        
        }

        /// <summary>
        /// Creates the arguments for plugin commands "Device.AddDevice" and "Device.AddDeviceWithDialog",
        /// </summary>
        /// <param name="messedUpDtm"></param>
        /// <param name="nProjectHandle"></param>
        /// <param name="nIndex"></param>
        /// <param name="guidParentObject"></param>
        /// <returns></returns>
        private string[] CreateAddDeviceArguments(MessedUpDtm messedUpDtm, int nProjectHandle, int nIndex, Guid guidParentObject)
        {
            // Stays null when the repository is unavailable or nothing matches.
            string[] stArgs = null;

            // If the project was opened, it can be assumed that all plugins are loaded, which means that
            // we need no IComponentLoader interface to be able to get named instances.
            if (_allDevices == null)
            {
                // The repository and device list are loaded once and reused for later calls on
                // this instance.
                if (ComponentManager.Singleton.InstanceFactory.IsSystemInstanceAvailable(typeof(IDeviceRepository).FullName))
                {
                    _repo = ComponentManager.Singleton.InstanceFactory.GetSystemInstance(
                            typeof(IDeviceRepository).FullName) as IDeviceRepository;
                    _allDevices = _repo.GetAllDevices(null);
                }
            }

            // Look in the device repository for a deviceIdentification matching the dtm
            // to use in the DeviceManager.AddDevice command later.
            if (_allDevices != null)
            {
                // If several descriptions match, the last one found is used.
                foreach (IDeviceDescription deviceDescription in _allDevices.GetDevicesOfVendor(messedUpDtm.DtmDeviceTypeInfo.Vendor))
                {
                    // Look for the right fdt plugin by comparing dtmProgID and Name
                    if (deviceDescription.Attributes["dtmProgID"] != null && deviceDescription.Attributes["dtmProgID"] == messedUpDtm.DtmDeviceTypeInfo.DTMProgID &&
                        deviceDescription.DeviceInfo.Name == messedUpDtm.DtmDeviceTypeInfo.Name)
                    {
                        // The argument order is: project handle, parent guid, index, device type
                        // in base 10, id, version and editor name.
                        stArgs = new string[] {  nProjectHandle.ToString(), 
                                guidParentObject.ToString(),
                                nIndex.ToString(), 
                                Convert.ToString(deviceDescription.DeviceIdentification.Type, 10),
                                deviceDescription.DeviceIdentification.Id,
                                deviceDescription.DeviceIdentification.Version,
                                messedUpDtm.DeviceName };
                    }
                }
            }

            return stArgs;
        }

        /// <summary>
        /// Gets or sets the flag that defines whether the messed up topology is in a
        /// cleaning up process.
        /// </summary>
        internal bool IsCleaningUp
        {
            get { return _bIsCleaningUp; }
            set { _bIsCleaningUp = value; }
        }

        #endregion
    }

    #endregion

    #region "MessedUpDtm class"

    /// <summary>
    /// This class represents a messed up Field DTM that has to be cleaned up
    /// when opening a project.
    /// </summary>
    internal class MessedUpDtm
    {
        // DTM Device Type Infos
        private DTMDeviceTypeInfo _dtmDeviceTypeInfo;
        // The object guid of the DTM in the object tree
        private Guid _objectGuid = Guid.Empty;
        // The dtm id of the messed up DTM
        private string _stDtmID = string.Empty;
        // The id of the parent of the messed up DTM
        private string _stParentDtmID = string.Empty;
        // The editor deviceName of the DTM in the object tree
        private string _stDeviceName = string.Empty;

        /// <summary>
        /// The device name may be empty here and filled in later through SetMessedUpDtmDeviceName
        /// or ConfigureCleaningAction.
        /// </summary>
        internal MessedUpDtm(string stDeviceName, Guid objectGuid, string stDtmID, string stParentDtmID, DTMDeviceTypeInfo info)
        {
            _objectGuid = objectGuid;
            _stDtmID = stDtmID;
            _stParentDtmID = stParentDtmID;
            _dtmDeviceTypeInfo = info;

            _stDeviceName = stDeviceName;
        }

        /// <summary>
        /// Gets the object guid of the DTM in the object tree
        /// </summary>
        internal Guid ObjectGuid
        { get { return _objectGuid; } }
        
        /// <summary>
        /// Gets the dtm id of the messed up DTM
        /// </summary>
        internal string DtmID
        { get { return _stDtmID; } }

        /// <summary>
        /// Gets the id of the parent of the messed up DTM
        /// </summary>
        internal string ParentDtmID
        { get { return _stParentDtmID; } }
        
        /// <summary>
        ///  Gets the device info of the messed up DTM
        /// </summary>
        internal DTMDeviceTypeInfo DtmDeviceTypeInfo
        { get { return _dtmDeviceTypeInfo; } }

        /// <summary>
        ///  Gets or sets the editor deviceName of the DTM in the object tree
        /// </summary>
        internal string DeviceName
        {
            get { return _stDeviceName; }
            set { _stDeviceName = value; }
        }
    }
    #endregion
}
