/*
 * Keeps AS-Interface slave addresses consistent in the project and reports address and profile
 * errors at compile time. The base class calls RegisterObjectEvents once the object manager,
 * engine, language model manager and device manager exist. That call hooks object and compile
 * events and builds a buffer of master devices. When a slave is being added, the add is cancelled
 * if no free address remains; after it is added, slaves with address 0 get the next free one.
 * Before each compile, slaves under masters on the same PLC as the compiled application are
 * checked. The errors collected are published as a language model that GetLanguageModel renders.
 */
using System;
using System.Collections.Generic;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Online;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.DeviceObject;
using PELTELOR.ElreVia.DeviceEditor.Util;

namespace PELTELOR.ElreVia.DeviceEditorASInterface
{
    [TypeGuid("{320FE522-2F17-4eda-9E96-46ACC75DD43D}")]
    [SystemInterface("PELTELOR.ElreVia.DeviceEditorASInterface.IASiAddressManagerFactory")]
    public partial class AddressManagerFactory : DeviceEditor.Util.DeviceObjectManager, IASiAddressManagerFactory, ILanguageModelProvider
    {
        private Guid applicationGuid = Guid.Empty;
        /// <summary>
        /// Errors from the most recent compile check, each paired with the slave it concerns.
        /// OnCompile clears the list at its start.
        /// </summary>
        private List<KeyValuePair<SlaveConfig,string>> compileErrors = new List<KeyValuePair<SlaveConfig, string>>();
        private IDeviceManager deviceManager;
        /// <summary>
        /// Device buffer filtered by IsMaster. OnCompile walks its device GUIDs.
        /// </summary>
        private IDeviceManagerBuffer masterGuids;

        #region IASiAddressManagerFactory Members

        public IDeviceManager DeviceManager
        {
            get { return deviceManager; }
        }
        
        #endregion

        /// <summary>
        /// All four instances must exist, because RegisterObjectEvents reads the language model
        /// manager, the engine and the device manager.
        /// </summary>
        protected override bool CheckForSystemInstances()
        {
            return ComponentManager.Singleton.InstanceFactory.IsSystemInstanceAvailable(typeof(IObjectManager).FullName)
                && ComponentManager.Singleton.InstanceFactory.IsSystemInstanceAvailable(typeof(IEngine).FullName)
                && ComponentManager.Singleton.InstanceFactory.IsSystemInstanceAvailable(typeof(ILanguageModelManager).FullName)
                && ComponentManager.Singleton.InstanceFactory.IsSystemInstanceAvailable(typeof(IDeviceManager).FullName);
        }

        protected override void RegisterObjectEvents(IObjectManager objectManager)
        {
            objectManager.ObjectAdding += OnObjectAdding;
            objectManager.ObjectAdded += OnObjectAdded;
            objectManager.ObjectLoaded += OnObjectLoaded;
            objectManager.ObjectModified += OnObjectModified;
            objectManager.ObjectRemoved += OnObjectRemoved;
            SystemInstances.LanguageModelMgr.BeforeCompile += OnCompile;
            SystemInstances.Engine.Projects.AfterPrimaryProjectSwitched += OnPrimaryProjectSwitched;
            // deviceManager, and therefore DeviceManager, stays null until this line runs. It must
            // be set before the next line reads it.
            deviceManager = (IDeviceManager)ComponentManager.Singleton.InstanceFactory.GetSystemInstance(typeof(IDeviceManager).FullName);
            masterGuids = DeviceManager.CreateDeviceBuffer(IsMaster);
        }

        internal bool IsMaster(IDeviceManagerInfo info)
        {
            return info.FindConnectors(ASiModuleType.MASTER).Count > 0;
        }

        internal bool IsSlave(IDeviceManagerInfo info)
        {
            return info.FindConnectors(ASiModuleType.SLAVE).Count > 0;
        }

        #region IObjectEvents Members
        
        /// <summary>
        /// Reacts only to devices whose identification type is the slave code, and looks at their
        /// child slave connectors.
        /// </summary>
        private void OnObjectAdding(object sender, ObjectAddingEventArgs e)
        {
            IDeviceObject deviceObject = e.Object as IDeviceObject;
            if (deviceObject != null && deviceObject.DeviceIdentification.Type == ASiModuleType.SLAVE)
            {
                SlaveConfig cfg;
                foreach (IConnector con in deviceObject.Connectors)
                {
                    if (con.ModuleType == ASiModuleType.SLAVE && con.ConnectorRole == ConnectorRole.Child)
                    {
                        cfg = new SlaveConfig();
                        cfg.LoadAsiData(con);
                        // Only a slave without an address needs a free one. The address found here
                        // only decides whether to cancel; AddSlave assigns the real address after
                        // the object has been added.
                        if (cfg.Address == 0x00)
                        {
                            // The existing slaves are loaded from the parent object named by the
                            // event.
                            IDeviceManagerInfo info = DeviceManager.CreateInfo(e.ProjectHandle, e.ParentObjectGuid);
                            ASiAddressManager addrMgr = new ASiAddressManager();
                            addrMgr.Slaves = ConfigManager.LoadExistingSlaves(info);
                            byte address = addrMgr.GetNextFreeAddress(cfg);
                            if (address == 0x00)
                            {
                                e.Cancel(new Exception(Strings.ErrorNoFreeAddresses));
                            }
                        }
                    }
                }
            }
        }
        
        private void OnObjectAdded(object sender, ObjectEventArgs e)
        {
            IDeviceManagerInfo info = DeviceManager.CreateInfo(e.ProjectHandle, e.ObjectGuid);
            if (IsSlave(info))
            {
                AddSlave(info);
            }
        }

        /// <summary>
        /// For every child slave connector that still has address 0, this loads the sibling slaves
        /// under the parent master connector, picks the next free address, and writes the updated
        /// config back to the project object.
        /// </summary>
        private void AddSlave(IDeviceManagerInfo info)
        {
            IList<IConnector> connectors = info.FindConnectors(ASiModuleType.SLAVE, ConnectorRole.Child);
            foreach (IConnector con in connectors)
            {
                SlaveConfig cfg = new SlaveConfig();
                cfg.LoadData(con);
                if (cfg.Address == 0x00)
                {
                    ASiAddressManager addrMgr = new ASiAddressManager();
                    IConnector master = ConfigManager.GetParentConnector(con);
                    addrMgr.Slaves = ConfigManager.LoadExistingSlaves(master);
                    byte address = addrMgr.GetNextFreeAddress(cfg);
                    if (address == 0x00)
                    {
                        // Without a free address the slave still gets 0x01, which may duplicate
                        // another slave. The address check in CheckSlaveProfiles reports such a
                        // duplicate at the next compile.
                        address = 0x01;
                    }                    
                    cfg.Address = address;
                    int projectHandle = info.ProjectHandle;
                    ConfigManager.UpdateSlave(projectHandle, info.ObjectGuid, cfg);
                }
            }
        }

        private void OnObjectLoaded(object sender, ObjectEventArgs e)
        {
            
        }
        
        private void OnObjectRemoved(object sender, ObjectRemovedEventArgs e)
        {
        }
        
        private void OnObjectModified(object sender, ObjectModifiedEventArgs e)
        {
        }
        #endregion

        /// <summary>
        /// Resolves the PLC of the application being compiled and checks only those buffered
        /// masters that sit on the same PLC.
        /// </summary>
        private void OnCompile(object sender, CompileEventArgs e)
        {
            compileErrors.Clear();
            IProject project = SystemInstances.Engine.Projects.PrimaryProject;
            if (project != null)
            {
                try
                {
                    Guid plcGuid = ConfigManager.GetPLCGuid(project.Handle, e.ApplicationGuid);
                    foreach (Guid masterGuid in masterGuids.DeviceGuids)
                    {

                        if (ConfigManager.GetPLCGuid(project.Handle, masterGuid) == plcGuid)
                        {
                            CheckSlaveProfiles(project.Handle, masterGuid);
                        }

                    }
                }
                catch (Exception)
                {
                    //Ignore! This shouldn't happen
                }
                finally
                {
                    // The finally block runs even after a swallowed exception, so errors found
                    // before the failure are still published. With no errors, the previous model
                    // under ErrorXML.ASiErrorGuid is removed.
                    if (compileErrors.Count > 0)
                    {
                        SystemInstances.LanguageModelMgr.PutLanguageModel(this, true);
                    }
                    else
                    {
                        SystemInstances.LanguageModelMgr.RemoveLanguageModelOfObject(project.Handle, ErrorXML.ASiErrorGuid);
                    }
                }
            }
        }

        private void OnPrimaryProjectSwitched(IProject oldProject, IProject newProject)
        {
            
        }

        /// <summary>
        /// Checks each master connector of one device, and the same slave can collect both a
        /// profile error and an address error.
        /// </summary>
        private void CheckSlaveProfiles(int projectHandle, Guid masterGuid)
        {
            IDeviceManagerInfo info = DeviceManager.CreateInfo(projectHandle, masterGuid);
            IList<IConnector> connectors = info.FindConnectors(ASiModuleType.MASTER);
            MasterConfigModel model;
            List<SlaveConfig> slaves;
            string message;
            foreach (IConnector con in connectors)
            {
                model = new MasterConfigModel();
                model.LoadData(con);
                slaves = ConfigManager.LoadExistingSlaves(con);
                // Under master profile M0, any slave whose CombinedTransaction.GetType result is
                // above 1 is reported as unsupported.
                if (model.MasterProfile == MasterProfile.M0)
                {
                    foreach (SlaveConfig slave in slaves)
                    {
                        int type = CombinedTransaction.GetType(slave.IoCode,slave.IdCode0,slave.IdCode2);
                        if (type > 1)
                        {
                            message = string.Format(Strings.ErrorSlaveProfileNotSupported, slave.DeviceID);
                            compileErrors.Add(new KeyValuePair<SlaveConfig, string>(slave, message));
                        }
                    }
                }
                ASiAddressManager mgr = new ASiAddressManager();
                mgr.Slaves = slaves;
                // Each slave is checked against all of its siblings, so two slaves that share an
                // address both receive a duplicate error.
                foreach (SlaveConfig slave in slaves)
                {
                    message = string.Empty;
                    if (!mgr.CheckAddress(slave, slave.Address, out message))
                    {
                        compileErrors.Add(new KeyValuePair<SlaveConfig, string>(slave,message));
                    }
                }
            }
        }

        #region ILanguageModelProvider Members

        /// <summary>
        /// Builds the model from the errors of the latest OnCompile, which passed this provider to
        /// PutLanguageModel.
        /// </summary>
        public string GetLanguageModel()
        {
            return ErrorXML.CreateLanguageModel(applicationGuid,compileErrors);
        }

        #endregion
    }
}
