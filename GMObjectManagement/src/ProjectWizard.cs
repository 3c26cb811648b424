/*
 * Builds a new project step by step: it creates the project, asks the user for a device and an
 * implementation language, then adds or reuses the device, PLC logic, application, GVL, library
 * manager, MC_PRG program and task configuration. It then adds three folders, a default task, a
 * trace object and settings for two Ethernet ports. Each search walks the child GUIDs of one
 * parent and throws on duplicates, and the guid it finds becomes the parent for later steps, so
 * the order matters. Any throw is shown as a warning and null is returned, while navigator tree
 * views stay frozen from NavigatorBeginUpdate until the finally block.
 */
using System;
using Lorvolin.GMProgrammer.GMCommon;
using PELTELOR.ElreVia.ApplicationObject;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Controls.Controls;
using PELTELOR.ElreVia.DeviceObject;
using PELTELOR.ElreVia.GVLObject;
using PELTELOR.ElreVia.Utilities;
using Path = System.IO.Path;
using PELTELOR.ElreVia.ImplementationObject;
using PELTELOR.ElreVia.LibManObject;
using PELTELOR.ElreVia.PlcLogicObject;
using PELTELOR.ElreVia.POUObject;
using PELTELOR.ElreVia.TaskConfig;

namespace Lorvolin.GMProgrammer.GMObjectManagement
{
    [TypeGuid("{CC75E2D3-EB0D-478E-9D15-3F587441191A}")]
    public class ProjectWizard : IProjectWizard
    {
        #region IProjectWizard メンバ

        public IProject Execute(string stProjectName, string stProjectLocation)
        {
            try
            {
                // A null or empty name or location is reported as a warning through the catch
                // block, unlike LibraryWizard, which returns null without a message.
                if (stProjectName == string.Empty || stProjectName == null)
                {
                    throw new Exception("Project name can not be empty.");
                }

                if (stProjectLocation == string.Empty || stProjectLocation == null)
                {
                    throw new Exception("Project location is not valid.");
                }

                // The project is created before the overwrite prompt, so the existence check below
                // uses the path the engine chose for it.
                var project = SystemInstances.Engine.Projects.CreateProject(stProjectLocation, stProjectName,
                    ProjectAttributes.Primary, ProjectAttributes.ProvidesLanguageModel);
                if (project == null)
                {
                    throw new Exception("Creating project failed.");
                }
                // If the file exists and the user does not answer Yes, the new project is closed
                // and null is returned with no warning.
                if (System.IO.File.Exists(project.Path))
                {
                    if (SystemInstances.Engine.MessageService.Prompt(GMCommon.Properties.Resources.MSG_PROMPT_PROJECT_EXIST,
                            PromptChoice.YesNo, PromptResult.No) != PromptResult.Yes)
                    {
                        project.Close();
                        return null;
                    }
                }
                // Pairs with NavigatorEndUpdate in the finally block, which runs on every return
                // and exception path.
                NavigatorBeginUpdate();

                // The service provider is used only to turn on Unicode identifiers in the compile
                // options; a null instance aborts the wizard.
                var lmServiceProvider = ComponentManager.Singleton.CreateInstance<ILMServiceProvider>(GMProgrammerGuidDefine.GUIDSERVICEPROVIDER);

                if (lmServiceProvider != null)
                {
                    lmServiceProvider.ConfigurationService.CompileOptions.UnicodeIdentifiers = true;
                }
                else
                {
                    throw new Exception("Creating LMServiceProvider failed.");
                }

                // The dialog is shown after the project exists, so cancelling it must close the
                // project before returning.
                var wizardForm = FormReady();
                if (wizardForm == null)
                {
                    project.Close();
                    return null;
                }
                var moduleDeviceGuid = Guid.Empty;
                // The new device is named "Device"; its guid comes back through moduleDeviceGuid
                // and is used again for both Ethernet port settings at the end.
                var isSuccess = GMCommonUtil.AddNewDevice(
                    project.Handle,
                    Guid.Empty,
                    wizardForm.DeviceDescription.DeviceIdentification,
                    "Device",
                    out moduleDeviceGuid);
                if (!isSuccess)
                {
                    throw new Exception("Creating device failed.");
                }

                var plcLogicGuid = Guid.Empty;
                // Exactly one direct child of the device must be a PLC logic object: two matches
                // throw, and none also throws, because there is nothing to hang the application
                // on.
                foreach (var objectGuid in SystemInstances.ObjectMgr.GetMetaObjectStub(project.Handle, moduleDeviceGuid).SubObjectGuids)
                {
                    if (typeof(IPlcLogicObject).IsAssignableFrom(
                            SystemInstances.ObjectMgr.GetMetaObjectStub(project.Handle, objectGuid).ObjectType))
                    {
                        if (plcLogicGuid != Guid.Empty)
                        {
                            throw new Exception("Two or more Plc Logic exist in the project.");
                        }

                        plcLogicGuid = objectGuid;
                    }
                }

                if (plcLogicGuid == Guid.Empty)
                {
                    throw new Exception("No Plc Logic exist in the project.");
                }

                var activeApplicationGuid = Guid.Empty;
                // Unlike PLC logic, a missing application is created under the PLC logic node, but
                // more than one application still throws.
                foreach (var objectGuid in SystemInstances.ObjectMgr.GetMetaObjectStub(project.Handle, plcLogicGuid).SubObjectGuids)
                {
                    if (typeof(IApplicationObject).IsAssignableFrom(
                            SystemInstances.ObjectMgr.GetMetaObjectStub(project.Handle, objectGuid).ObjectType))
                    {
                        if (activeApplicationGuid != Guid.Empty)
                        {
                            throw new Exception("Two or more Applications exist in the project.");
                        }

                        activeApplicationGuid = objectGuid;
                    }
                }

                if (activeApplicationGuid == Guid.Empty)
                {
                    var applicationObj = ComponentManager.Singleton.CreateInstance<IObject>(GMProgrammerGuidDefine.GUIDAPPLICATIONOBJECT);
                    activeApplicationGuid = SystemInstances.ObjectMgr.AddObject(project.Handle, plcLogicGuid, Guid.NewGuid(), applicationObj, "Application", -1);
                    if (activeApplicationGuid == Guid.Empty)
                    {
                        throw new Exception("Creating Application failed.");
                    }
                }

                // CreateGVLObject, CreatePOUObject and CreateTraceObject are given only the
                // project, not a parent guid, so the active application is set before they run.
                project.ActiveApplication = activeApplicationGuid;

                var gvlGuid = Guid.Empty;
                foreach (var objectGuid in SystemInstances.ObjectMgr.GetMetaObjectStub(project.Handle, activeApplicationGuid).SubObjectGuids)
                {
                    var appGuid = SystemInstances.ObjectMgr.GetMetaObjectStub(project.Handle, objectGuid);
                    // A child counts only when its name is exactly "GVL" and its type is a GVL
                    // object; when none matches, one is created with an empty VAR_GLOBAL block.
                    if (appGuid.Name == "GVL" && typeof(IGVLObject).IsAssignableFrom(appGuid.ObjectType))
                    {
                        if (gvlGuid != Guid.Empty)
                        {
                            throw new Exception("Two or more GVLs exist in the project.");
                        }

                        gvlGuid = objectGuid;
                    }
                }

                if (gvlGuid == Guid.Empty)
                {
                    var isCreated = GMCommonUtil.CreateGVLObject(
                        project,
                        "GVL",
                        out gvlGuid,
                        "VAR_GLOBAL\nEND_VAR;"
                        );
                    if (!isCreated)
                    {
                        throw new Exception("Creating GVL failed.");
                    }
                }

                var libManGuid = Guid.Empty;
                // Every library manager already under the application is removed, and a new one is
                // always added afterwards.
                foreach (var objectGuid in SystemInstances.ObjectMgr.GetMetaObjectStub(project.Handle, activeApplicationGuid).SubObjectGuids)
                {
                    if (typeof(ILibManObject).IsAssignableFrom(
                            SystemInstances.ObjectMgr.GetMetaObjectStub(project.Handle, objectGuid).ObjectType))
                    {
                        SystemInstances.ObjectMgr.RemoveObject(project.Handle, objectGuid);
                    }
                }

                var libManObj = ComponentManager.Singleton.CreateInstance<ILibManObject>(GMProgrammerGuidDefine.GUIDLIBMANOBJECT);
                libManGuid = SystemInstances.ObjectMgr.AddObject(project.Handle, activeApplicationGuid, Guid.NewGuid(), (IObject)libManObj, "LibraryManager", -1);
                if (libManGuid == Guid.Empty)
                {
                    throw new Exception("Creating Library Manager failed.");
                }

                var pouGuid = Guid.Empty;
                foreach (var objectGuid in SystemInstances.ObjectMgr.GetMetaObjectStub(project.Handle, activeApplicationGuid).SubObjectGuids)
                {
                    var appGuid = SystemInstances.ObjectMgr.GetMetaObjectStub(project.Handle, objectGuid);
                    // This uses the same name-plus-type match as the GVL search; a missing MC_PRG
                    // is created in the language the user picked in the dialog.
                    if (appGuid.Name == "MC_PRG" && typeof(IPOUObject).IsAssignableFrom(appGuid.ObjectType))
                    {
                        if (pouGuid != Guid.Empty)
                        {
                            throw new Exception("Two or more MC_PRGs exist in the project.");
                        }

                        pouGuid = objectGuid;
                    }
                }

                if (pouGuid == Guid.Empty)
                {
                    // The declaration template keeps a {0} placeholder, and the implementation
                    // text is empty.
                    var isCreated = GMCommonUtil.CreatePOUObject(
                        project,
                        wizardForm.ImplementationObjectFactory.Create(),
                        "MC_PRG",
                        out pouGuid,
                        "PROGRAM {0}\nVAR\nEND_VAR",
                        ""
                        );
                    if (!isCreated)
                    {
                        throw new Exception("Creating MC_PRG failed.");
                    }
                }
                var taskConfigGuid = Guid.Empty;
                foreach (var objectGuid in SystemInstances.ObjectMgr.GetMetaObjectStub(project.Handle, activeApplicationGuid).SubObjectGuids)
                {
                    if (typeof(ITaskConfigObject).IsAssignableFrom(
                            SystemInstances.ObjectMgr.GetMetaObjectStub(project.Handle, objectGuid).ObjectType))
                    {
                        if (taskConfigGuid != Guid.Empty)
                        {
                            throw new Exception("Two or more Task Configurations exist in the project.");
                        }

                        taskConfigGuid = objectGuid;
                    }
                }

                // Only a newly added task configuration gets its factory's ObjectCreated call; one
                // found by the search above skips it.
                if (taskConfigGuid == Guid.Empty)
                {
                    var taskConfigObj = ComponentManager.Singleton.CreateInstance<IObject>(GMProgrammerGuidDefine.GUIDTASKCONFIGOBJECT);
                    taskConfigGuid = SystemInstances.ObjectMgr.AddObject(project.Handle, activeApplicationGuid, Guid.NewGuid(), taskConfigObj, "Task Configuration", -1);
                    if (taskConfigGuid == Guid.Empty)
                    {
                        throw new Exception("Creating Task Configuration failed.");
                    }

                    var taskConfigFactory = SystemInstances.ObjectMgr.ObjectFactoryManager.GetFactory(GMProgrammerGuidDefine.GUIDTASKCONFIGOBJECTFACTORY);
                    taskConfigFactory.ObjectCreated(project.Handle, taskConfigGuid);
                }

                var motionFolderGuid = Guid.Empty;
                // The three folders are created on every run, whether the task configuration was
                // just added or already existed.
                var isCreatedMotionFolder = GMCommonUtil.CreateFolder(project.Handle, taskConfigGuid, "1_Motion", out motionFolderGuid);
                if (!isCreatedMotionFolder || motionFolderGuid == Guid.Empty)
                {
                    throw new Exception("Creating Motion Folder failed.");
                }

                var userFolderGuid = Guid.Empty;
                var isCreatedUserFolder = GMCommonUtil.CreateFolder(project.Handle, taskConfigGuid, "2_User", out userFolderGuid);
                if (!isCreatedUserFolder || userFolderGuid == Guid.Empty)
                {
                    throw new Exception("Creating User Folder failed.");
                }

                var systemFolderGuid = Guid.Empty;
                var isCreatedSystemFolder = GMCommonUtil.CreateFolder(project.Handle, taskConfigGuid, "3_System", out systemFolderGuid);
                if (!isCreatedSystemFolder || systemFolderGuid == Guid.Empty)
                {
                    throw new Exception("Creating System Folder failed.");
                }

                // The device navigator's structured view supplies the nodes needed to move the
                // default task into the motion folder.
                var view = SystemInstances.ObjectMgr.GetStructuredView(
                    project.Handle,
                    GMProgrammerGuidDefine.GUIDDEVICENAVIGATORFACTORY);
                if (view == null)
                {
                    throw new Exception("Loading Struct View failed.");
                }

                // NC devices get the auto-tuning default task; every other device type gets auto
                // mode.
                var taskDefault = GMProgrammerDefine.TaskDefault.AutoMode;
                if (GMObjectsHelper.DeviceType == SpecifiedDeviceType.NCDevice)
                {
                    taskDefault = GMProgrammerDefine.TaskDefault.AutoTuningMode;
                }

                var defaultTaskGuid = Guid.Empty;
                // The task is created directly under the task configuration and is moved into the
                // motion folder below.
                if (!GMCommonUtil.CreateDefaultTask(
                    project.Handle,
                    taskConfigGuid,
                    taskDefault,
                    out defaultTaskGuid)
                    || defaultTaskGuid == Guid.Empty)
                {
                    throw new Exception("Creating Motion Task failed.");
                }

                var motionFolderNode = view.GetNode(motionFolderGuid);
                var motionTaskNode = view.GetNode(defaultTaskGuid);
                if (motionFolderNode == null || motionTaskNode == null)
                {
                    throw new Exception("Loading Node failed.");
                }

                // -1 is passed as the position, the same value the AddObject calls above use.
                motionTaskNode.MoveObject(motionFolderNode, -1);

                GMCommonUtil.ExpandFolder(motionFolderGuid);
                GMCommonUtil.ExpandFolder(defaultTaskGuid);

                var traceGuid = Guid.Empty;
                var isCreatedTrace = GMCommonUtil.CreateTraceObject(project, "Trace", out traceGuid);
                if (!isCreatedTrace || traceGuid == Guid.Empty)
                {
                    throw new Exception("Creating Trace failed.");
                }

                // Port 1 is bound to eth0 and port 2 to eth1, each with address, subnet mask and
                // gateway constants from GMProgrammerDefine.
                var isSettingLanPort1 = GMCommonUtil.SetEthernetParameter(
                    project.Handle,
                    moduleDeviceGuid,
                    "LANPort1",
                    "eth0",
                    GMProgrammerDefine.LANPORT1IPADDRESS,
                    GMProgrammerDefine.LANPORT1SUBNETMASK,
                    GMProgrammerDefine.LANPORT1GATEWAYADDRESS);
                if (!isSettingLanPort1)
                {
                    throw new Exception("Setting parameter of LANPort1 failed.");
                }

                var isSettingLanPort2 = GMCommonUtil.SetEthernetParameter(
                    project.Handle,
                    moduleDeviceGuid,
                    "LANPort2",
                    "eth1",
                    GMProgrammerDefine.LANPORT2IPADDRESS,
                    GMProgrammerDefine.LANPORT2SUBNETMASK,
                    GMProgrammerDefine.LANPORT2GATEWAYADDRESS
                    );
                if (!isSettingLanPort2)
                {
                    throw new Exception("Setting parameter of LANPort2 failed.");
                }
                // Undo history is cleared only after every step has succeeded, so the user cannot
                // undo the setup steps.
                SystemInstances.ObjectMgr.GetUndoManager(project.Handle).Clear();
                return project;
            }
            catch (Exception e)
            {
                // Every throw in the try block carries a non-empty message, so each of those
                // failures shows a warning; an exception from called code with an empty message
                // shows nothing.
                if (e.Message != string.Empty)
                    SystemInstances.Engine.MessageService.Warning(e.Message);

                return null;
            }
            finally
            {
                // Releases the freeze on success, cancel and failure alike.
                NavigatorEndUpdate();
            }
        }

        /// <summary>
        /// Returns the dialog only when it closed with OK and both a device description and an
        /// implementation factory are set; otherwise it returns null, which Execute treats as a
        /// cancel.
        /// </summary>
        private WizardForm FormReady()
        {
            var wizardForm = new WizardForm();
            var result = wizardForm.ShowDialog(SystemInstances.FrameForm);
            if (result != System.Windows.Forms.DialogResult.OK)
            {
                return null;
            }

            if (wizardForm.DeviceDescription == null)
            {
                return null;
            }

            if (wizardForm.ImplementationObjectFactory == null)
            {
                return null;
            }

            return wizardForm;
        }

        private void NavigatorBeginUpdate()
        {
            var views = PELTELOR.ElreVia.Core.SystemInstances.Engine.Frame.GetViews(GMProgrammerGuidDefine.GUIDDEVICENAVIGATORFACTORY);
            foreach (var view in views)
            {
                foreach (System.Windows.Forms.Control pane in view.Panes)
                {
                    // The exact-type comparison skips subclasses of TreeTableView; only panes
                    // whose runtime type is exactly TreeTableView are frozen.
                    if (typeof(TreeTableView) == pane.GetType())
                    {
                        ((TreeTableView)pane).BeginUpdate();
                    }
                }
            }
        }

        private void NavigatorEndUpdate()
        {
            var views = PELTELOR.ElreVia.Core.SystemInstances.Engine.Frame.GetViews(GMProgrammerGuidDefine.GUIDDEVICENAVIGATORFACTORY);
            foreach (var view in views)
            {
                foreach (System.Windows.Forms.Control pane in view.Panes)
                {
                    // Uses the same exact-type test as NavigatorBeginUpdate, so the panes released
                    // here are the ones that were frozen there.
                    if (typeof(TreeTableView) == pane.GetType())
                    {
                        ((TreeTableView)pane).EndUpdate();
                    }
                }
            }
        }
        #endregion
    }
}
