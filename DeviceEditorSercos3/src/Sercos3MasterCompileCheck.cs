using System;
using System.Collections;
using System.Collections.Generic;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.DeviceObject;

namespace PELTELOR.ElreVia.DeviceEditorSercos3
{
    /// <summary>
    /// Checks the IDNs of the Sercos III slaves below the Sercos III masters of the device whose
    /// application is built: an IDN whose data type has no size is an error where it is mappable as
    /// cyclic data, else a warning. They are added to the build as the error POU.
    /// </summary>
    [TypeGuid("{C5327C18-BB79-4D33-A94E-FDC6E809C39C}")]
    [SystemInterface("PELTELOR.ElreVia.DeviceEditorSercos3.Sercos3MasterCompileCheck")]
    public class Sercos3MasterCompileCheck : DeviceObjectManager
    {
        protected override void RegisterObjectEvents()
        {
            SystemInstances.LanguageModelMgr.AddLateLanguageModel += OnAddLateLanguageModel;
        }

        private void OnAddLateLanguageModel(object sender, AddLanguageModelEventArgs e)
        {
            int nProject = SystemInstances.Engine.Projects.PrimaryProject.Handle;
            List<CompileError> errors = new List<CompileError>();
            List<CompileWarning> warnings = new List<CompileWarning>();
            foreach (Guid guid in SystemInstances.ObjectMgr.GetAllObjects(nProject))
            {
                IMetaObject meta = SystemInstances.ObjectMgr.GetObjectToRead(nProject, guid);
                IDeviceObject slave = meta.Object as IDeviceObject;
                if (slave == null || !IsMaster(nProject, meta.ParentObjectGuid) || Host(nProject, guid) != Host(nProject, e.ApplicationGuid))
                {
                    continue;
                }
                foreach (IConnector connector in slave.Connectors)
                {
                    if (connector.ModuleType != DeviceCategoryIds.SERCOSIII_SLAVE)
                    {
                        continue;
                    }
                    foreach (ArrayList idn in new Sercos3ConfigHelper(connector).GetAvailableIDN())
                    {
                        foreach (IDNITEM item in idn)
                        {
                            // A type without a size is one the master cannot transfer (the dialog
                            // refuses it): cyclic data cannot be laid out without it, a parameter
                            // is only left out of the startup.
                            if (item.ulSize == 0 && item.stDataType != "")
                            {
                                string stMessage = meta.Name + ", " + item.EIDN + " " + item.stName + ": " + strings.UnsupportedDatatype;
                                if (item.bIsMappable)
                                {
                                    errors.Add(new CompileError(guid, stMessage));
                                }
                                else
                                {
                                    warnings.Add(new CompileWarning(guid, stMessage));
                                }
                            }
                        }
                    }
                }
            }
            if (errors.Count + warnings.Count > 0)
            {
                e.LanguageModelList.AddLanguageModel(ErrorLanguageModel.Create(e.ApplicationGuid, errors, warnings));
            }
        }

        private static bool IsMaster(int nProject, Guid objectGuid)
        {
            IDeviceObject device = objectGuid == Guid.Empty ? null : SystemInstances.ObjectMgr.GetObjectToRead(nProject, objectGuid).Object as IDeviceObject;
            if (device != null)
            {
                foreach (IConnector connector in device.Connectors)
                {
                    if (connector.ModuleType == DeviceCategoryIds.SERCOSIII_MASTER && connector.ConnectorRole == ConnectorRole.Parent)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>The top of the object's tree: the device that hosts the application and its masters.</summary>
        private static Guid Host(int nProject, Guid objectGuid)
        {
            for (Guid parent; (parent = SystemInstances.ObjectMgr.GetMetaObjectStub(nProject, objectGuid).ParentObjectGuid) != Guid.Empty; objectGuid = parent)
            {
            }
            return objectGuid;
        }
    }
}
