using System;
using System.Collections.Generic;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.DeviceObject;

namespace PELTELOR.ElreVia.DeviceEditorProfibus.Config
{
    /// <summary>
    /// Checks the DP slaves of the device whose application is built: a slave that belongs to a
    /// group of its master whose sync or freeze mode its GSD file does not support (the rule of the
    /// group dialog) is a configuration error, added to the build as the error POU.
    /// </summary>
    [TypeGuid("{5615771D-8FA5-4904-ACD9-08A83B5356C5}")]
    [SystemInterface("PELTELOR.ElreVia.DeviceEditorProfibus.Config.DPMasterCompileCheck")]
    public class DPMasterCompileCheck : DeviceObjectManager
    {
        protected override void RegisterObjectEvents()
        {
            SystemInstances.LanguageModelMgr.AddLateLanguageModel += OnAddLateLanguageModel;
        }

        private void OnAddLateLanguageModel(object sender, AddLanguageModelEventArgs e)
        {
            int nProject = SystemInstances.Engine.Projects.PrimaryProject.Handle;
            List<CompileError> errors = new List<CompileError>();
            foreach (Guid guid in SystemInstances.ObjectMgr.GetAllObjects(nProject))
            {
                IMetaObject meta = SystemInstances.ObjectMgr.GetObjectToRead(nProject, guid);
                IDeviceObject slave = meta.Object as IDeviceObject;
                IDeviceObject master = slave == null ? null : ProfibusHelper.GetMaster(slave);
                if (master == null || Host(nProject, guid) != Host(nProject, e.ApplicationGuid))
                {
                    continue;
                }
                byte byGroups = DPMasterGroupForm.GetSlaveGroupSetting(slave);
                bool bSupportsFreeze, bSupportsSync, bNeedsFreeze = false, bNeedsSync = false;
                DPMasterGroupForm.GetSupportedModes(slave, out bSupportsFreeze, out bSupportsSync);
                foreach (ProfibusGroup group in DPMasterGroupForm.GetMasterGroupSettings(master))
                {
                    if ((byGroups & (1 << ((int)group.uiGroupNumber - 1))) != 0)
                    {
                        bNeedsFreeze |= group.bFreezeEnabled;
                        bNeedsSync |= group.bSyncEnabled;
                    }
                }
                if (bNeedsSync && !bSupportsSync)
                {
                    errors.Add(new CompileError(guid, string.Format(Strings.Error_Sync_Mode, meta.Name)));
                }
                if (bNeedsFreeze && !bSupportsFreeze)
                {
                    errors.Add(new CompileError(guid, string.Format(Strings.Error_Freeze_Mode, meta.Name)));
                }
            }
            if (errors.Count > 0)
            {
                e.LanguageModelList.AddLanguageModel(ErrorLanguageModel.Create(e.ApplicationGuid, errors));
            }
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
