/*
 * Finds the device object that an application object sits below by walking up the parent links in
 * each open project. The application itself is never returned, even if it is a device. The walk
 * stops at an empty guid or at an object the project does not hold, and Guid.Empty comes back when
 * no project yields a device.
 */
using System;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.DeviceCommunicationEditor
{
    internal static class DeviceCommunicationHelper
    {
        /// <summary>The device above the application object (its guid), or Guid.Empty.</summary>
        internal static Guid GetParentDeviceForApplication(Guid applicationGuid)
        {
            foreach (IProject project in SystemInstances.Engine.Projects.Projects)
            {
                Guid guid = applicationGuid;
                while (guid != Guid.Empty && SystemInstances.ObjectMgr.ExistsObject(project.Handle, guid))
                {
                    IMetaObjectStub stub = SystemInstances.ObjectMgr.GetMetaObjectStub(project.Handle, guid);
                    if (guid != applicationGuid && typeof(DeviceObject.IDeviceObject).IsAssignableFrom(stub.ObjectType))
                        return guid;
                    guid = stub.ParentObjectGuid;
                }
            }
            return Guid.Empty;
        }
    }
}
