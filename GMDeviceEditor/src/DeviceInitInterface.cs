/*
 * After every file-new command that is not cancelled, sets the PLC mapping options on the root
 * device of the primary project. OnAllSystemInstancesAvailable attaches OnCommandExecuted only
 * when the command manager supports ICommandManager3. The handler finds the active application and
 * walks up to its top ancestor. It opens that ancestor for modification and passes it back through
 * SetObject on every later exit, committing only when the driver settings were written.
 */
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Commands;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.DeviceObject;
using Lorvolin.GMProgrammer.GMCommon;
using System;

namespace Lorvolin.GMProgrammer.GMDeviceEditor
{
    /// <summary>
    /// The System Instance
    /// </summary>
    [TypeGuid("{FFA2FADD-1251-478F-8CAA-6FB887E8BE0B}")]
    [SystemInterface("Lorvolin.GMProgrammer.GMDeviceEditor.DeviceInitInterface")]
    public class DeviceInitInterface : ISystemInstanceRequiresInitialization
    {
        /// <summary>
        /// call after all plugin load
        /// </summary>
        public void OnAllSystemInstancesAvailable()
        {
            // If the command manager lacks ICommandManager3, no handler is attached and new
            // projects keep their defaults.
            if (SystemInstances.Engine.CommandManager is ICommandManager3 commandManager)
            {
                commandManager.CommandExecuted += OnCommandExecuted;
            }
        }

        /// <summary>
        /// Event for command executed
        /// </summary>
        /// <param name="sender">command manager</param>
        /// <param name="e">some event args</param>
        private void OnCommandExecuted(object sender, CommandExecutedEventArgs e)
        {
            // Only the file-new command triggers the setup, and only when its execution was not
            // cancelled.
            if (e.CommandGuid == GMProgrammerGuidDefine.GUIDFILENEWCOMMAND && !e.ExcecutionCancelled)
            {
                if (SystemInstances.Engine.Projects.PrimaryProject != null)
                {
                    int projectHandle = SystemInstances.Engine.Projects.PrimaryProject.Handle;
                    Guid activeApplication = SystemInstances.Engine.Projects.PrimaryProject.ActiveApplication;
                    if (SystemInstances.ObjectMgr.ExistsObject(projectHandle, activeApplication))
                    {
                        IMetaObjectStub applicationStub = SystemInstances.ObjectMgr.GetMetaObjectStub(projectHandle, activeApplication);
                        // The loop climbs parent GUIDs until one is empty, so the stub ends at the
                        // root of the active application's tree.
                        while (applicationStub.ParentObjectGuid != Guid.Empty)
                        {
                            applicationStub = SystemInstances.ObjectMgr.GetMetaObjectStub(projectHandle, applicationStub.ParentObjectGuid);
                        }
                        // Opening the object for modification is paired with SetObject on every
                        // exit that follows. It passes false to discard when the root is not an
                        // IDeviceObject2 or its driver info is not an IDriverInfo12. It passes
                        // true to keep the driver changes.
                        IMetaObject fileTopAppObject = SystemInstances.ObjectMgr.GetObjectToModify(projectHandle, applicationStub.ObjectGuid);
                        if (fileTopAppObject == null)
                        {
                            return;
                        }

                        IDeviceObject2 device = null;
                        if (fileTopAppObject.Object is IDeviceObject2)
                        {
                            device = fileTopAppObject.Object as IDeviceObject2;
                        }
                        else
                        {
                            SystemInstances.ObjectMgr.SetObject(fileTopAppObject, false, null);
                            return;
                        }

                        IDriverInfo12 driver = null;
                        if (device.DriverInfo is IDriverInfo12)
                        {
                            driver = (IDriverInfo12)(device.DriverInfo);
                        }
                        else
                        {
                            SystemInstances.ObjectMgr.SetObject(fileTopAppObject, false, null);
                            return;
                        }
                        // Mapping is always on and always happens in the bus cycle, and warnings
                        // are not raised as errors.
                        driver.PlcAlwaysMapping = true;
                        driver.PlcAlwaysMappingMode = AlwaysMappingMode.AlwaysInBusCycle;
                        driver.PlcCreateWarningsAsErros = false;
                        SystemInstances.ObjectMgr.SetObject(fileTopAppObject, true, null);
                    }
                }
            }
        }
    }
}
