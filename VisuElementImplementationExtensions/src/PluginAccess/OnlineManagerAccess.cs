using System;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Online;

namespace PELTELOR.ElreVia.VisuElementImplementationExtensions.PluginAccess
{
    /// <summary>The online manager's devices, as this part asks for them.</summary>
    internal static class OnlineManagerAccess
    {
        /// <summary>The online device of the device that holds the application; null when none is connected.</summary>
        internal static IOnlineDevice9 GetOnlineDevice(Guid applicationGuid)
        {
            int nProject = SystemInstances.Engine.Projects.PrimaryProject.Handle;
            for (Guid guid = applicationGuid; guid != Guid.Empty && SystemInstances.ObjectMgr.ExistsObject(nProject, guid);
                guid = SystemInstances.ObjectMgr.GetMetaObjectStub(nProject, guid).ParentObjectGuid)
            {
                if (SystemInstances.OnlineMgr.GetOnlineDevice(guid) is IOnlineDevice9 device)
                    return device;
            }
            return null;
        }
    }
}
