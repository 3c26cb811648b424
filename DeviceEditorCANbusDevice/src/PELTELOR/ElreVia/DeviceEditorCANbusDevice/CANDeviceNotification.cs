/*
 * Keeps the CAN device configurations in a project consistent by reacting to environment events.
 * OnAllSystemInstancesAvailable subscribes the handlers and builds two device buffers, one
 * filtered to local CAN devices and one to remote ones. Before a compile, the application is run
 * through ConfigChecker and the result is handed on to the safety events. Added and plugged
 * devices share one path that writes the object dictionary into the config. Changes to a top-level
 * device sync the UpdateIoWhileInStop parameter of the CAN devices under it. A device update is
 * handled in two steps: OnDeviceUpdating stores the old device's config in fields, and
 * OnDeviceUpdated reads those fields, so the two must run in that order for the same device.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.DeviceObject;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.DeviceEditorCANbusDevice.Errors;
using PELTELOR.ElreVia.DeviceEditorCANbusDevice.ObjectDictionary;

namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice
{
    /// <summary>
    /// Global listener that keeps CAN device configurations consistent across adding, plugging,
    /// updating, editing and compiling. The update events keep state between the Updating and
    /// Updated calls.
    /// </summary>
    [TypeGuid("{91676DF9-EECF-4d6c-87E3-7DC6D29052DC}")]
    [SystemInterface("PELTELOR.ElreVia.DeviceEditorCANbusDevice.ICANDeviceNotification")]
    public class CANDeviceNotification : ICANDeviceNotification, ISystemInstanceRequiresInitialization
    {
        /// <summary>
        /// Holds the guids of devices that have a child connector of the local CAN module type (see
        /// IsCANDevice). It stays null until OnAllSystemInstancesAvailable has run.
        /// </summary>
        private IDeviceManagerBuffer _CANDeviceBuffer;
        /// <summary>
        /// Holds the guids of devices that have a child connector of the CAN remote device type
        /// (see IsCANRemoteDevice). It is also filled in OnAllSystemInstancesAvailable.
        /// </summary>
        private IDeviceManagerBuffer _canRemoteDeviceBuffer;
        /// <summary>
        /// Backing field for the ConfigChecker property, created on first use.
        /// </summary>
        private ConfigChecker _ConfigChecker;
        private bool _bConfigUpgrade = false;
        /// <summary>
        /// Slave config read from the old device in the old format during OnDeviceUpdating, and
        /// written into the updated device by OnDeviceUpdated.
        /// </summary>
        private CANSlaveParameter _SlaveParameterOldDevice;
        /// <summary>
        /// Read-only meta object of the device that is being updated, stored by OnDeviceUpdating.
        /// </summary>
        private IMetaObject _metaOldDevice;
        /// <summary>
        /// Device object taken from _metaOldDevice, whose config version and connector are read
        /// during OnDeviceUpdating.
        /// </summary>
        private IDeviceObject _oldDevice;

        /// <summary>
        /// Creates the checker on first access and returns the same instance after that, so
        /// BeforeCompile reuses one checker across compiles.
        /// </summary>
        public ConfigChecker ConfigChecker
        {
            get
            {
                if (_ConfigChecker == null)
                {
                    _ConfigChecker = new ConfigChecker();
                }
                return _ConfigChecker;
            }
        }

        /// <summary>
        /// Runs once all system instances exist, because the event sources and device buffers
        /// belong to other managers.
        /// </summary>
        public void OnAllSystemInstancesAvailable()
        {
            APEnvironment.LanguageModelMgr.BeforeCompile += new CompileEventHandler(LanguageModelMgr_BeforeCompile);
            APEnvironment.ObjectMgr.ObjectModified += new ObjectModifiedEventHandler(OnObjectModified);
            APEnvironment.ObjectMgr.ObjectAdded += new ObjectEventHandler(OnObjectAdded);
            APEnvironment.DeviceMgr.DevicePlugged += new DeviceEventHandler(DeviceMgr_DevicePlugged);

            // Each buffer keeps the guids of devices whose manager info passes the predicate, so
            // BeforeCompile and OnObjectModified can ask for the CAN device set without scanning
            // the project.
            _CANDeviceBuffer = APEnvironment.DeviceMgr.CreateDeviceBuffer(new Predicate<IDeviceManagerInfo>(IsCANDevice));
            _canRemoteDeviceBuffer = APEnvironment.DeviceMgr.CreateDeviceBuffer(new Predicate<IDeviceManagerInfo>(IsCANRemoteDevice));
            // The Updating and Updated handlers are wired together because the Updated handler
            // uses the fields that the Updating handler leaves behind.
            APEnvironment.DeviceMgr.DeviceUpdating += new DeviceCancelEventHandler(OnDeviceUpdating);
            APEnvironment.DeviceMgr.DeviceUpdated += new DeviceEventHandler(OnDeviceUpdated);
        }

        void LanguageModelMgr_BeforeCompile(object sender, CompileEventArgs e)
        {
            // The handle stays -1 when there is no primary project, and this value is passed to
            // the checker and the safety events as it is.
            int projecthandle = -1;
            if (APEnvironment.Engine.Projects.PrimaryProject != null)
            {
                projecthandle = APEnvironment.Engine.Projects.PrimaryProject.Handle;
            }
            // The check is skipped when there are no CAN devices or no application is given.
            if (CANDeviceBuffer.DeviceGuids.Count > 0)
            {
                if (e.ApplicationGuid != Guid.Empty)
                {
                    // Each error found for the application is added to the compile messages
                    // through the BeforeCompileEventArgs form of the event args.
                    ICollection<ICANError> iErrors = ConfigChecker.CheckApplication(projecthandle, e.ApplicationGuid);

                    foreach (ICANError iError in iErrors)
                    {
                        (e as BeforeCompileEventArgs).AddMessage(iError);
                    }

                    // The safety events run after the config check, with the same CAN device
                    // guids, project handle and application guid.
                    Safety.CANopenSafetyEvents.BeforeCompile(CANDeviceBuffer.DeviceGuids, projecthandle, e.ApplicationGuid);
                }
            }
        }

        public IDeviceManagerBuffer CANRemoteDeviceBuffer
        {
            get
            {
                return _canRemoteDeviceBuffer;
            }
        }

        /// <summary>
        /// Read by BeforeCompile and OnObjectModified, and null until OnAllSystemInstancesAvailable
        /// has created the buffer.
        /// </summary>
        public IDeviceManagerBuffer CANDeviceBuffer
        {
            get
            {
                return _CANDeviceBuffer;
            }
        }

        /// <summary>
        /// Finishes a conversion started in OnDeviceUpdating: the config read from the old device
        /// is written into the updated one. The flag is always reset, even on failure, so a later
        /// update does not reuse stale state.
        /// </summary>
        private void OnDeviceUpdated(object sender, DeviceEventArgs e)
        {
            // Acts only when OnDeviceUpdating flagged a config upgrade and the updated object is a
            // CANopen device.
            if (_bConfigUpgrade && ConfigHelper.IsCANOpenDevice(e.ProjectHandle, e.ObjectGuid))
            {
                IMetaObject iDevice = null;
                try
                {
                    iDevice = APEnvironment.ObjectMgr.GetObjectToModify(e.ProjectHandle, e.ObjectGuid);
                    if (iDevice != null)
                    {
                        // The old device's object dictionary first updates the IO channels of the
                        // new connector, and then the whole stored slave config is saved into that
                        // connector.
                        IConnector con = ConfigHelper.GetCANDeviceConnector(DeviceHelper.GetDeviceObject(iDevice));
                        _SlaveParameterOldDevice.OD.UpdateIOChannels(con);
                        _SlaveParameterOldDevice.SaveConfig(con);
                    }
                }
                catch
                {
                }
                finally
                {
                    // The object is committed with its changes kept if it was opened for
                    // modification, including when the try block failed partway, because the catch
                    // above swallows the exception.
                    if (iDevice != null && iDevice.IsToModify)
                        APEnvironment.ObjectMgr.SetObject(iDevice, true);

                    _bConfigUpgrade = false;
                }
            }
        }

        private void OnDeviceUpdating(object sender, DeviceCancelEventArgs e)
        {
            // The flag is cleared at the start of every update, so that an upgrade flagged for an
            // earlier device is not applied to this one.
            _bConfigUpgrade = false;
            if (ConfigHelper.IsCANOpenDevice(e.ProjectHandle, e.ObjectGuid))
            {
                IObjectFactory iFactory = APEnvironment.CreateDeviceObjectFactory();
                // Creates a temporary device from the new identification only to read its config
                // version.
                string[] oParameters = new string[7] {
                    e.DeviceIdentification.Type.ToString(), 
                    e.DeviceIdentification.Id, e.DeviceIdentification.Version,
                    "", 
                    "0",
                    e.ProjectHandle.ToString(), Guid.Empty.ToString() };

                Version vConfigVersionNew = ConfigVersionManager.GetConfigVersion(iFactory.Create(oParameters) as IDeviceObject);
                try
                {
                    _metaOldDevice = APEnvironment.ObjectMgr.GetObjectToRead(e.ProjectHandle, e.ObjectGuid);
                    if (_metaOldDevice != null)
                    {
                        _oldDevice = DeviceHelper.GetDeviceObject(_metaOldDevice);

                        Version vConfigVersionOld = ConfigVersionManager.GetConfigVersion(_oldDevice);
                        // The upgrade applies only when the old device had no config version and
                        // the new one is at least 3.5.4.0.
                        if (vConfigVersionOld == null && vConfigVersionNew >= new Version("3.5.4.0"))
                        {
                            _bConfigUpgrade = true;
                            // update the new slave
                            IConnector con = ConfigHelper.GetCANDeviceConnector(_oldDevice);
                            _SlaveParameterOldDevice = new CANSlaveParameter(null);
                            // The old device's connector is read with the old simple-slave reader,
                            // and the result is kept in a field so that OnDeviceUpdated can write
                            // it into the new device.
                            OldImplementation.ConfigHelperSimpleSlave.ReadConfig(con, _SlaveParameterOldDevice);

                            // update the old slave
                            IMetaObject iMO = null;
                            // Records whether removing the old host parameters failed, so that the
                            // finally block can discard the changes instead of committing them.
                            bool bError = false;
                            try
                            {
                                // A second, modifiable copy of the same device is opened, because
                                // _metaOldDevice was only fetched for reading.
                                iMO = APEnvironment.ObjectMgr.GetObjectToModify(e.ProjectHandle, e.ObjectGuid);
                                IConnector conToModify = ConfigHelper.GetCANDeviceConnector(DeviceHelper.GetDeviceObject(iMO));

                                // Walks backwards because removing parameters shifts the indices
                                // of the later ones.
                                for (int i = conToModify.HostParameterSet.Count; i-- > 0; )
                                {
                                    IDataElement element = conToModify.HostParameterSet[i];
                                    if (element is IParameter)
                                    {
                                        // Only elements that are parameters are removed, by their
                                        // Id, and all other data elements stay in the set.
                                        conToModify.HostParameterSet.RemoveParameter((element as IParameter).Id);
                                    }
                                }
                            }
                            catch
                            {
                                bError = true;
                                // The update is cancelled with the conversion error. The return
                                // still runs the finally block, which then discards the partial
                                // removal.
                                e.Cancel(new Exception(Strings.ConfigConversionError));
                                return;
                            }
                            finally
                            {
                                // Changes are committed only if the removal succeeded; otherwise
                                // they are discarded.
                                if (iMO != null && iMO.IsToModify)
                                    APEnvironment.ObjectMgr.SetObject(iMO, !bError);
                            }
                        }

                        // A device that had a config version cannot be updated to one without a
                        // version, so the update is cancelled. This cannot happen on the upgrade
                        // path, because there the old version is null.
                        if (vConfigVersionNew == null && vConfigVersionOld != null)
                        {
                            e.Cancel(new Exception(Strings.ConfigDowngrade));
                        }
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// A plugged device is handled like a newly added one.
        /// </summary>
        private void DeviceMgr_DevicePlugged(object sender, DeviceEventArgs e)
        {     
                // The plug event's project handle and object guid are wrapped in added-object
                // args, so a plugged device goes through the same config step as an added one.
                ObjectAddedEventArgs oObjectAddedEventArgs = new ObjectAddedEventArgs(e.ProjectHandle, e.ObjectGuid, -1);
                OnObjectAdded(sender, oObjectAddedEventArgs);
        }

        private void OnObjectAdded(object sender, ObjectEventArgs e)
        {
            try
            {
                // Any exception, including one raised while reading these args, ends the handler
                // through the catch at the end without changing the device.
                ObjectAddedEventArgs oArgs = e as ObjectAddedEventArgs;
                // Pasted objects keep their config as is.
                if (oArgs.PastedObject != null) //no update while pasting the object
                    return;
 
                // Only devices whose type read from the object stub equals the local CAN module
                // type are processed. GetDeviceType returns -1 for any other object.
                if (GetDeviceType(e.ProjectHandle, e.ObjectGuid) == CANConstants.CAN_LOCALDEVICE_MODULETYPE)
                {
                    IMetaObject iDevice = APEnvironment.ObjectMgr.GetObjectToRead(oArgs.ProjectHandle, oArgs.ObjectGuid);
                    if (iDevice != null)
                    {
                        // The clone is edited, and CommitOnChange writes it back only if it
                        // differs from the original.
                        IDeviceObject newSlave = DeviceHelper.GetDeviceObject(iDevice.Clone() as IMetaObject);
                        IDeviceObject oldSlave = DeviceHelper.GetDeviceObject(iDevice);

                        Version vConfigVersion = ConfigVersionManager.GetConfigVersion(oldSlave);
                        if (vConfigVersion != null && vConfigVersion >= new Version(3, 5, 4, 0))
                        {
                            IConnector con = ConfigHelper.GetCANDeviceConnector(newSlave);
                            CANSlaveParameter cSlaveparameter = new CANSlaveParameter(null);
                            // The connector's current config is read first, so that the object
                            // dictionary built from the EDS import is saved into this slave
                            // parameter and the connector.
                            cSlaveparameter.ReadConfig(con);

                            EDSImport _EDSImport = new EDSImport(newSlave);
                            List<string> liProblems;
                            _EDSImport.GetObjectDictionary(out liProblems).SaveToConfig(cSlaveparameter, con);

                            DeviceObjectHelper.CommitOnChange(oldSlave, newSlave);
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Returns the device type from the device identification or explicit connector property,
        /// or -1 when it is not a device or cannot be read.
        /// </summary>
        private int GetDeviceType(int iProjectHandle, Guid ObjectGuid)
        {
            try
            {
                IMetaObjectStub stub = APEnvironment.ObjectMgr.GetMetaObjectStub(iProjectHandle, ObjectGuid);
                // Only stubs whose object type is a device object are examined, and any other
                // object falls through to -1.
                if (typeof(IDeviceObject).IsAssignableFrom(stub.ObjectType))
                {
                    foreach (IObjectProperty oProp in stub.Properties)
                    {
                        // The properties are scanned in order. The first device property that has
                        // an identification returns its type, and the first explicit connector
                        // property returns its module type, whichever comes first.
                        if (oProp is IDeviceProperty)
                        {
                            IDeviceProperty iDeviceProperty = ((IDeviceProperty)(oProp));

                            if (iDeviceProperty.DeviceIdentification != null)
                            {
                                return iDeviceProperty.DeviceIdentification.Type;
                            }
                        }
                        if (oProp is IExplicitConProperty)
                        {
                            return ((IExplicitConProperty)(oProp)).ModuleType;
                        }
                    }
                }
            }
            catch
            {
            }
            // Also reached when reading the stub throws, for example when the guid is unknown in
            // the project.
            return -1;
        }

        public bool IsCANRemoteDevice(IDeviceManagerInfo deviceInfo)
        {
            // A device counts as remote if it has at least one child connector of the CAN remote
            // device type.
            return deviceInfo.FindConnectors(CANConstants.CAN_REMOTE_DEVICE, ConnectorRole.Child).Count > 0;
        }

        private bool IsCANDevice(IDeviceManagerInfo deviceInfo)
        {
            // A device counts as a local CAN device if it has at least one child connector of the
            // local CAN module type.
            return deviceInfo.FindConnectors(CANConstants.CAN_LOCALDEVICE_MODULETYPE, ConnectorRole.Child).Count > 0;
        }

        /// <summary>
        /// When a top-level device in the primary project changes, each CAN device under it gets
        /// its UpdateIoWhileInStop parameter synced with the driver setting, and the parameter is
        /// added if missing.
        /// </summary>
        private void OnObjectModified(object sender, ObjectModifiedEventArgs e)
        {
            IMetaObject iDevice = null;
            try
            {
                // With no primary project the handler returns at once, so the 0 is never compared
                // with the event's handle.
                int iActiveProjectHandle = 0;
                if (APEnvironment.Engine.Projects.PrimaryProject != null)
                {
                    iActiveProjectHandle = APEnvironment.Engine.Projects.PrimaryProject.Handle;
                }
                else
                {
                    return;
                }

                // Modifications in projects other than the primary project are ignored.
                if (iActiveProjectHandle == e.ProjectHandle)
                {
                    ICollection<Guid> deviceguids = CANDeviceBuffer.DeviceGuids;

                    if (deviceguids.Count > 0)
                    {
                        IMetaObjectStub stub = APEnvironment.ObjectMgr.GetMetaObjectStub(iActiveProjectHandle, e.ObjectGuid);
                        // Only top-level objects (no parent) are of interest.
                        if (stub == null || !stub.ParentObjectGuid.Equals(Guid.Empty))
                        {
                            return;
                        }

                        // Set once a parameter needs to be written or has just been added, and
                        // checked before the value is written.
                        bool bModified = false;


                        System.Collections.Generic.IEnumerator<Guid> enumerator = deviceguids.GetEnumerator();
                        // The enumerator is advanced by hand, once per pass, so that continue
                        // moves on to the next guid.
                        for (int i = 0; i < deviceguids.Count; i++)
                        {
                            // These are reset on each pass, so the default value false is used
                            // when the root device has no driver info of the needed type.
                            IDeviceObject4 iDeviceObject4 = null;
                            IParameter4 iRemoteUpdateParam = null;
                            bool bUpdateIoWhileInStop = false;
                            enumerator.MoveNext();
                            stub = APEnvironment.ObjectMgr.GetMetaObjectStub(iActiveProjectHandle, enumerator.Current);
                            // Walks up to the root device of this CAN device.
                            while (!stub.ParentObjectGuid.Equals(Guid.Empty))
                            {
                                stub = APEnvironment.ObjectMgr.GetMetaObjectStub(iActiveProjectHandle, stub.ParentObjectGuid);
                            }

                            // Only CAN devices whose root is the modified object are touched. For
                            // example, if the buffer holds A under root R and B under another
                            // root, and R is modified, then only A is checked.
                            if (stub.ObjectGuid.Equals(e.ObjectGuid))
                            {
                                iDeviceObject4 = DeviceHelper.GetDeviceObject(
                                    APEnvironment.ObjectMgr.GetObjectToRead(iActiveProjectHandle, stub.ObjectGuid))
                                     as IDeviceObject4;
                                if (iDeviceObject4 != null)
                                {
                                    // The UpdateIOsInStop setting of the root device's driver
                                    // gives the target value for the CAN device parameter.
                                    IDriverInfo4 iDriverInfo4 = iDeviceObject4.DriverInfo as IDriverInfo4;
                                    if (iDriverInfo4 != null)
                                    {
                                        bUpdateIoWhileInStop = iDriverInfo4.UpdateIOsInStop;
                                    }
                                }

                                // The CAN device is opened only for reading at this point, and a
                                // modifiable copy is fetched only when the parameter must be
                                // written or added.
                                iDevice = APEnvironment.ObjectMgr.GetObjectToRead(iActiveProjectHandle, enumerator.Current);

                                IConnector con = ConfigHelper.GetCANDeviceConnector(DeviceHelper.GetDeviceObject(iDevice));
                                if (con != null)
                                {
                                    if (con.HostParameterSet.Contains(CANConstants.CAN_DEVICE_UPDATEIOWHILEINSTOP))
                                    {
                                        iRemoteUpdateParam = con.HostParameterSet.GetParameter(CANConstants.CAN_DEVICE_UPDATEIOWHILEINSTOP) as IParameter4;
                                        // The stored value is compared case-insensitively with
                                        // "true". For example, a stored "FALSE" with a driver
                                        // setting of true differs, so the device is opened for
                                        // writing, while a stored "TRUE" with true is left alone.
                                        if (iRemoteUpdateParam != null &&
                                            iRemoteUpdateParam.Value.ToLowerInvariant().Equals("true") != bUpdateIoWhileInStop)
                                        {
                                            bModified = true;
                                            try
                                            {
                                                iDevice = APEnvironment.ObjectMgr.GetObjectToModify(iActiveProjectHandle, enumerator.Current);
                                            }
                                            catch
                                            {
                                                // A device that cannot be opened for writing is
                                                // skipped.
                                                continue;
                                            }
                                            // The connector and parameter are fetched again from
                                            // the modifiable object, because the earlier
                                            // references came from the read-only copy.
                                            con = ConfigHelper.GetCANDeviceConnector(DeviceHelper.GetDeviceObject(iDevice));
                                            iRemoteUpdateParam = con.HostParameterSet.GetParameter(CANConstants.CAN_DEVICE_UPDATEIOWHILEINSTOP) as IParameter4;
                                        }
                                    }
                                    else
                                    {
                                        try
                                        {
                                            // When the parameter is missing, the device is opened
                                            // for writing so the parameter can be added. A device
                                            // that cannot be opened is skipped.
                                            iDevice = APEnvironment.ObjectMgr.GetObjectToModify(iActiveProjectHandle, enumerator.Current);
                                        }
                                        catch 
                                        {
                                            continue;
                                        }
                                        con = ConfigHelper.GetCANDeviceConnector(DeviceHelper.GetDeviceObject(iDevice));
                                        if (con != null)
                                        {
                                            // The parameter is added as a read/write BOOL with no
                                            // channel type, and it is marked for download so the
                                            // setting reaches the device.
                                            iRemoteUpdateParam = con.HostParameterSet.AddParameter(CANConstants.CAN_DEVICE_UPDATEIOWHILEINSTOP,
                                                        "UpdateIoWhileInStop", AccessRight.ReadWrite, AccessRight.ReadWrite,
                                                        ChannelType.None, "std:BOOL") as IParameter4;
                                            iRemoteUpdateParam.SetDownload(true);
                                            bModified = true;
                                        }
                                    }
                                    if (bModified && iRemoteUpdateParam != null)
                                    {
                                        // Written as "TRUE"/"FALSE"; reading compares
                                        // case-insensitively against "true".
                                        iRemoteUpdateParam.Value = bUpdateIoWhileInStop ? "TRUE" : "FALSE";
                                    }

                                    // save object
                                    if (iDevice != null && iDevice.IsToModify)
                                        APEnvironment.ObjectMgr.SetObject(iDevice, true);
                                }
                            }
                        }
                    }

                }
            }
            catch
            {
                // On failure, pending changes are discarded.
                if (iDevice != null && iDevice.IsToModify)
                    APEnvironment.ObjectMgr.SetObject(iDevice, false);

            }
        }
    }

}
