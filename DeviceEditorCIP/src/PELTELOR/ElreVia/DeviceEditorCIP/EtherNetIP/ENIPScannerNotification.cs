/*
 * Watches the project for EtherNet/IP scanner devices (a parent connector of type 100) and adapter
 * devices (a child connector of type 101), and keeps their derived data in step. For adapters,
 * adding or updating creates a remote adapter instance from the assigned scanner's settings,
 * modifying updates that instance, and removing deletes it. Before an adapter update, some host
 * parameters are dropped from its connector; after the update, its connections take their EDS
 * sizes. For scanners that IsELREVIAScanner rejects, adding sets the required configuration
 * version and updating brings the configuration up to date. Before each compile, the primary
 * project's objects are checked.
 */
using System;
using System.Linq;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.DeviceObject;

namespace PELTELOR.ElreVia.DeviceEditorCIP.EtherNetIP
{
    [TypeGuid("{F0C65DF5-BFC5-4208-8E51-A650AB4EF672}")]
    [SystemInterface("PELTELOR.ElreVia.DeviceEditorCIP.EtherNetIP.IENIPScannerNotification")]
    public class ENIPScannerNotification : IENIPScannerNotification, ISystemInstanceRequiresInitialization
    {
        /// <summary>
        /// Static and shared by every instance of this class; it stays null until
        /// OnAllSystemInstancesAvailable has run, so ScannerBuffer returns null before that.
        /// </summary>
        private static IDeviceManagerBuffer enipScannerBuffer = null;

        /// <summary>
        /// Module type of the parent connector that marks a device as a scanner.
        /// </summary>
        private const ushort ENIP_SCANNER_TYPE = 100;
        /// <summary>
        /// Module type of the child connector that marks a device as an adapter.
        /// </summary>
        private const ushort ENIP_ADAPTER_TYPE = 101;

        /// <summary>
        /// Together with LAST_UPDATE_PARAMETER, this bounds the inclusive range 512..518 of adapter
        /// host parameters removed before an update.
        /// </summary>
        private const int FIRST_UPDATE_PARAMETER = 512;
        private const int LAST_UPDATE_PARAMETER = 518;
        /// <summary>
        /// Skipped inside that range, so at most six parameters are removed: 512 to 516 and 518.
        /// </summary>
        private const int KEPT_UPDATE_PARAMETER = 517;
        /// <summary>
        /// Scanner host parameter that is removed before a scanner update.
        /// </summary>
        private const int AUTO_CREATE_MODULE_PARAMETER = 0;

        #region ISystemInstanceRequiresInitialization Members

        /// <summary>
        /// Is called after all system instance are available
        /// </summary>
        public void OnAllSystemInstancesAvailable()
        {
            // Handlers are attached only here, so no device or object event is handled before the
            // platform calls this method. Calling it a second time would attach every handler
            // again and replace both buffers.
            APEnvironment.ObjectMgr.ObjectRemoving += new ObjectCancelEventHandler(OnObjectRemoving);
            APEnvironment.ObjectMgr.ObjectAdded += OnObjectAdded;
            APEnvironment.ObjectMgr.ObjectModified += OnObjectModified;
            // The scanner buffer holds the devices for which IsScanner returns true.
            enipScannerBuffer = APEnvironment.DeviceMgr.CreateDeviceBuffer(new Predicate<IDeviceManagerInfo>(this.IsScanner));
            APEnvironment.DeviceMgr.DeviceUpdated += OnDeviceUpdated;
            APEnvironment.DeviceMgr.DeviceUpdating += OnDeviceUpdating;
            APEnvironment.LanguageModelMgr.BeforeCompile += OnBeforeCompile;
            // The adapter buffer uses the same test as IsScanner, but with type 101 and the child
            // role.
            ENIPRemoteAdapterBuffer = APEnvironment.DeviceMgr.CreateDeviceBuffer(info => info.FindConnectors(ENIP_ADAPTER_TYPE, ConnectorRole.Child).Count > 0);
        }

        /// <summary>The remote adapters of the projects (devices with a child connector of module type 101).</summary>
        internal IDeviceManagerBuffer ENIPRemoteAdapterBuffer { get; private set; }

        /// <summary>
        /// Before an application compiles, the scanner and adapter settings of the project are
        /// checked; the errors show in the message category ENIP.
        /// </summary>
        private void OnBeforeCompile(object sender, Core.LanguageModel.CompileEventArgs e)
        {
            // Only the primary project is checked; with no primary project open, the compile goes
            // ahead unchecked.
            Core.IProject project = APEnvironment.Engine.Projects.PrimaryProject;
            if (project == null)
                return;
            CheckENIPSettings check = new CheckENIPSettings();
            check.CheckAndShowErrors(APEnvironment.ObjectMgr.GetAllObjects(project.Handle));
            check.Dispose();
        }

        internal static IDeviceManagerBuffer ScannerBuffer
        {
            get { return enipScannerBuffer; }
        }

        /// <summary>
        /// True when the device has at least one parent connector of type 100.
        /// </summary>
        private bool IsScanner(IDeviceManagerInfo deviceInfo)
        {
            return deviceInfo.FindConnectors(ENIP_SCANNER_TYPE, ConnectorRole.Parent).Count > 0;
        }

        /// <summary>
        /// After an update, an adapter gets its remote instance created again. A scanner for which
        /// IsELREVIAScanner is false gets its configuration brought up to date.
        /// </summary>
        private void OnDeviceUpdated(object sender, DeviceEventArgs e)
        {
            IMetaObjectStub mos = APEnvironment.ObjectMgr.GetMetaObjectStub(e.ProjectHandle, e.ObjectGuid);
            if (typeof(IDeviceObject).IsAssignableFrom(mos.ObjectType))
            {
                if (EtherNetIPHelper.IsDeviceTypeOf(mos, ENIP_ADAPTER_TYPE))
                {
                    // The remote instance is created from a read-only copy first; TakeEDSSizes
                    // then checks the object out for modification on its own.
                    this.CreateRemoteAdapterInstance(mos);
                    this.TakeEDSSizes(mos);
                }
                else if (EtherNetIPHelper.IsDeviceTypeOf(mos, ENIP_SCANNER_TYPE))
                {
                    bool bMod = false;
                    IMetaObject mo = null;
                    try
                    {
                        // The object is checked out for writing. The finally block hands it back
                        // whenever it is still checked out, even if UpdateConfiguration throws, so
                        // it is not left checked out.
                        mo = APEnvironment.ObjectMgr.GetObjectToModify(mos.ProjectHandle, mos.ObjectGuid);
                        if (mo != null)
                        {
                            IDeviceObject device = CIPHelper.GetDeviceObject(mo);
                            if (device != null && !EtherNetIPHelper.IsELREVIAScanner(device))
                            {
                                if (ENIPConfigVersionManager.UpdateConfiguration(device))
                                    bMod = true;
                            }
                        }
                    }
                    finally
                    {
                        // bMod is passed along so that the object is written back as changed only
                        // when UpdateConfiguration reported a change.
                        if (mo != null && mo.IsToModify)
                            APEnvironment.ObjectMgr.SetObject(mo, bMod, null);
                    }
                }
            }
        }

        /// <summary>The connections that an updated adapter keeps in its connector take the sizes of its EDS file's connections.</summary>
        private void TakeEDSSizes(IMetaObjectStub mos)
        {
            // Reads every connection from the adapter connector's configuration, lets each take
            // the sizes from the EDS file, and writes the whole list back. The finally block
            // always returns the object, and reports it as modified only when an adapter connector
            // was found.
            IMetaObject mo = APEnvironment.ObjectMgr.GetObjectToModify(mos.ProjectHandle, mos.ObjectGuid);
            IConnector connector = EtherNetIPHelper.GetAdapterConnector(CIPHelper.GetDeviceObject(mo));
            try
            {
                if (connector != null)
                {
                    EthernetIPDevice device = new EthernetIPDevice(connector);
                    System.Collections.ArrayList connections = device.ReadAllConnectionsFromConfig(connector);
                    foreach (EthernetIPConnection connection in connections)
                        connection.TakeEDSSizes();
                    device.SaveAllConnectionsToConfig(connector, connections);
                }
            }
            finally
            {
                APEnvironment.ObjectMgr.SetObject(mo, connector != null, null);
            }
        }

        /// <summary>
        /// Runs before a device update. For an adapter, the update parameters are removed from its
        /// connector; for a scanner, parameter 0 is removed. Exceptions on the scanner path are
        /// swallowed.
        /// </summary>
        private void OnDeviceUpdating(object sender, DeviceCancelEventArgs e)
        {
            IMetaObjectStub mos = APEnvironment.ObjectMgr.GetMetaObjectStub(e.ProjectHandle, e.ObjectGuid);
            if (typeof(IDeviceObject).IsAssignableFrom(mos.ObjectType))
            {
                if (EtherNetIPHelper.IsDeviceTypeOf(mos, ENIP_ADAPTER_TYPE))
                    this.DeleteParameterToUpdate(mos);
                else if (EtherNetIPHelper.IsDeviceTypeOf(mos, ENIP_SCANNER_TYPE))
                {
                    try
                    {
                        var mo = APEnvironment.ObjectMgr.GetObjectToRead(mos.ProjectHandle, mos.ObjectGuid);
                        if (mo != null)
                        {
                            // Devices that do not implement IDeviceObject10 are skipped. The cast
                            // back to IDeviceObject selects the overload that works on the scanner
                            // connector, not the one that takes a stub.
                            IDeviceObject10 device = CIPHelper.GetDeviceObject(mo) as IDeviceObject10;
                            if (device != null)
                                this.DeleteParameterToUpdate((IDeviceObject)device);
                        }
                    }
                    catch { }
                }
            }
        }

        private void OnObjectAdded(object sender, ObjectEventArgs e)
        {
            bool bMod = false;

            // Adding an adapter only creates its remote instance. A scanner gets the configuration
            // version that its device requires.
            IMetaObjectStub mos = APEnvironment.ObjectMgr.GetMetaObjectStub(e.ProjectHandle, e.ObjectGuid);
            if (typeof(IDeviceObject).IsAssignableFrom(mos.ObjectType))
            {
                if (EtherNetIPHelper.IsDeviceTypeOf(mos, ENIP_ADAPTER_TYPE))
                    this.CreateRemoteAdapterInstance(mos);
                else if (EtherNetIPHelper.IsDeviceTypeOf(mos, ENIP_SCANNER_TYPE))
                {
                    bMod = false;
                    IMetaObject mo = null;
                    try
                    {
                        mo = APEnvironment.ObjectMgr.GetObjectToModify(mos.ProjectHandle, mos.ObjectGuid);
                        if (mo != null)
                        {
                            IDeviceObject device = CIPHelper.GetDeviceObject(mo);
                            if (device != null && !EtherNetIPHelper.IsELREVIAScanner(device))
                            {
                                // bMod becomes true only when SetVersion reports a change, and the
                                // finally block passes that on to SetObject.
                                if (ENIPConfigVersionManager.SetVersion(device, ENIPConfigVersionManager.GetRequiredConfigVersion(device)))
                                    bMod = true;
                            }
                        }
                    }
                    finally
                    {
                        if (mo != null && mo.IsToModify)
                            APEnvironment.ObjectMgr.SetObject(mo, bMod, null);
                    }
                }
            }
        }

        /// <summary>
        /// Only adapters are handled on removal. The stub's Name is passed on so that the right
        /// instance can be deleted while the object still exists.
        /// </summary>
        private void OnObjectRemoving(object sender, ObjectCancelEventArgs e)
        {
            IMetaObjectStub mos = APEnvironment.ObjectMgr.GetMetaObjectStub(e.ProjectHandle, e.ObjectGuid);
            if (typeof(IDeviceObject).IsAssignableFrom(mos.ObjectType))
            {
                if (EtherNetIPHelper.IsDeviceTypeOf(mos, ENIP_ADAPTER_TYPE))
                    this.DeleteRemoteAdapterInstance(mos);
            }
        }

        /// <summary>
        /// Every change to an adapter refreshes its remote instance, but only while it has an
        /// assigned scanner that is an IConnector9. Every exception is discarded.
        /// </summary>
        private void OnObjectModified(object sender, ObjectModifiedEventArgs e)
        {
            try
            {
                IMetaObjectStub mos = APEnvironment.ObjectMgr.GetMetaObjectStub(e.ProjectHandle, e.ObjectGuid);
                if (typeof(IDeviceObject).IsAssignableFrom(mos.ObjectType))
                {
                    if (EtherNetIPHelper.IsDeviceTypeOf(mos, ENIP_ADAPTER_TYPE))
                    {
                        IMetaObject mo = APEnvironment.ObjectMgr.GetObjectToRead(mos.ProjectHandle, mos.ObjectGuid);
                        if (mo != null)
                        {
                            IDeviceObject device = CIPHelper.GetDeviceObject(mo);
                            IConnector9 scanner = EtherNetIPHelper.GetAssignedScanner(device) as IConnector9;
                            if (device != null && scanner != null)
                                RemoteAdapterInstance.UpdateInstance(device, scanner);
                        }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Needs an assigned scanner that is an IConnector9, has driver info with required
        /// libraries, and has host parameter 2007. If any of these is missing, or anything throws,
        /// nothing is created and no error appears.
        /// </summary>
        private void CreateRemoteAdapterInstance(IMetaObjectStub mos)
        {
            try
            {
                IMetaObject mo = APEnvironment.ObjectMgr.GetObjectToRead(mos.ProjectHandle, mos.ObjectGuid);
                if (mo != null)
                {
                    IDeviceObject device = CIPHelper.GetDeviceObject(mo);
                    if (device != null)
                    {
                        IConnector9 scanner = EtherNetIPHelper.GetAssignedScanner(device) as IConnector9;
                        if (scanner != null
                            && scanner.DriverInfo != null
                            && scanner.DriverInfo.RequiredLibs != null
                            && scanner.HostParameterSet.Contains(2007))
                        {
                            var param = scanner.HostParameterSet.GetParameter(2007);
                            string scannerIPAdresse = "";
                            string scannerSubnetMask = "";
                            string scannerRPI = "";

                            // The three tests together amount to Count > 2. Sub-elements 0, 1 and
                            // 2 are taken in that order as IP address, subnet mask and RPI; with
                            // only two sub-elements, no instance is created.
                            if (param.SubElements.Count > 0 && param.SubElements.Count > 1 && param.SubElements.Count > 2)
                            {
                                scannerIPAdresse = param.SubElements[0].Value;
                                scannerSubnetMask = param.SubElements[1].Value;
                                scannerRPI = param.SubElements[2].Value;

                                IRequiredLib reqLib = EtherNetIPHelper.GetRequiredLib(scanner);
                                if (reqLib != null)
                                    RemoteAdapterInstance.CreateNewInstance(device, reqLib, scannerIPAdresse, scannerSubnetMask, scannerRPI);
                            }
                        }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Mirrors CreateRemoteAdapterInstance without the parameter 2007 check, and needs the
        /// scanner's required library to identify the instance to delete.
        /// </summary>
        private void DeleteRemoteAdapterInstance(IMetaObjectStub mos)
        {
            try
            {
                IMetaObject mo = APEnvironment.ObjectMgr.GetObjectToRead(mos.ProjectHandle, mos.ObjectGuid);
                if (mo != null)
                {
                    IDeviceObject device = CIPHelper.GetDeviceObject(mo);
                    if (device != null)
                    {
                        IConnector9 scanner = EtherNetIPHelper.GetAssignedScanner(device) as IConnector9;
                        if (scanner != null && scanner.DriverInfo != null && scanner.DriverInfo.RequiredLibs != null)
                        {
                            IRequiredLib reqLib = EtherNetIPHelper.GetRequiredLib(scanner);
                            if (reqLib != null)
                                RemoteAdapterInstance.DeleteInstance(device, reqLib, mos.Name);
                        }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Walks 512..518 and removes each parameter that is present, except 517. For example, a
        /// host with 512, 517 and 518 keeps only 517.
        /// </summary>
        private void DeleteParameterToUpdate(IMetaObjectStub mos)
        {
            try
            {
                IMetaObject mo = APEnvironment.ObjectMgr.GetObjectToRead(mos.ProjectHandle, mos.ObjectGuid);
                if (mo != null)
                {
                    var device = CIPHelper.GetDeviceObject(mo) as IDeviceObject10;

                    if (device != null)
                    {
                        IConnector10 host = EtherNetIPHelper.GetAdapterConnector(device);

                        if (host != null)
                            for (int i = FIRST_UPDATE_PARAMETER; i <= LAST_UPDATE_PARAMETER; i++)
                                if (host.HostParameterSet.Contains(i) && (i != KEPT_UPDATE_PARAMETER))
                                    host.HostParameterSet.RemoveParameter(i);
                    }
                }
            }
            catch { }
        }



        /// <summary>
        /// Works on the scanner connector of the device, not on the adapter connector.
        /// </summary>
        private void DeleteParameterToUpdate(PELTELOR.ElreVia.DeviceObject.IDeviceObject device)
        {
            if (device != null)
            {
                try
                {
                    var host = EtherNetIPHelper.GetScannerConnector(device);
                    if (host != null)
                    {
                        if (host.HostParameterSet.Contains(AUTO_CREATE_MODULE_PARAMETER))
                            host.HostParameterSet.RemoveParameter(AUTO_CREATE_MODULE_PARAMETER);
                    }
                }
                catch { }
            }
        }

        #endregion
    }
}
