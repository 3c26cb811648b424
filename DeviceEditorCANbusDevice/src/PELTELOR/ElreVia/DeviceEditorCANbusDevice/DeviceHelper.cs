using System;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.DeviceObject;

namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice
{
    /// <summary>
    /// The device of a project object, the PLC above a device, and the application that runs a
    /// PLC's I/O.
    /// </summary>
    internal static class DeviceHelper
    {
        /// <summary>The device of the object: the device itself, a slot's device, or an explicit connector's device; null for others.</summary>
        public static IDeviceObject GetDeviceObject(IMetaObject meta)
        {
            if (meta == null || meta.Object == null)
                return null;
            if (meta.Object is ISlotDeviceObject)
                return (meta.Object as ISlotDeviceObject).GetDeviceObject();
            if (meta.Object is IDeviceObject)
                return meta.Object as IDeviceObject;
            if (meta.Object is IExplicitConnector)
                return (meta.Object as IExplicitConnector).GetDeviceObject();
            return null;
        }

        /// <summary>The PLC device above the device of the primary project, or null.</summary>
        public static IDeviceObject GetPLCDevice(Guid deviceGuid)
        {
            if (APEnvironment.Engine.Projects.PrimaryProject == null)
                return null;
            int nProjectHandle = APEnvironment.Engine.Projects.PrimaryProject.Handle;
            IMetaObjectStub plcStub = APEnvironment.DeviceMgr.GetPlcDevice(nProjectHandle, deviceGuid);
            return plcStub != null ? GetDeviceObject(APEnvironment.ObjectMgr.GetObjectToRead(plcStub.ProjectHandle, plcStub.ObjectGuid)) : null;
        }

        /// <summary>The application that runs the PLC's I/O, or Guid.Empty where its driver info names none.</summary>
        public static Guid GetIoApplicationGuid(IDeviceObject plc)
        {
            IDeviceObject2 device = plc as IDeviceObject2;
            if (device != null && device.DriverInfo is IDriverInfo2)
                return (device.DriverInfo as IDriverInfo2).IoApplication;
            return Guid.Empty;
        }
    }
}
