using System;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.DeviceObject;

namespace PELTELOR.ElreVia.Trace.Configuration.Common
{
    /// <summary>Finds the device parameters that traces record.</summary>
    internal static class PH
    {
        /// <summary>The parameter of the device object of that name in the primary project; null when there is none.</summary>
        internal static ParamInst FindParameter(ParamLoc pr)
        {
            int nHandle = APEnvironment.Engine.Projects.PrimaryProject.Handle;
            foreach (Guid guid in APEnvironment.ObjectMgr.GetAllObjects(nHandle))
            {
                IMetaObjectStub stub = APEnvironment.ObjectMgr.GetMetaObjectStub(nHandle, guid);
                if (!typeof(IDeviceObject).IsAssignableFrom(stub.ObjectType) || !string.Equals(stub.Name, pr.Device, StringComparison.OrdinalIgnoreCase))
                    continue;
                IDeviceObject device = (IDeviceObject)APEnvironment.ObjectMgr.GetObjectToRead(nHandle, guid).Object;
                IParameter parameter = device.DeviceParameterSet.GetParameter(pr.ParameterId);
                if (parameter != null)
                    return new ParamInst(stub.Name, parameter, 0, 0);
            }
            return null;
        }

        /// <summary>DEVICE.PARAMETER, the parameter's visible name.</summary>
        internal static string VisibleName(ParamInst pi, bool bWithInstance, bool bWithType)
        {
            return pi.Device + "." + pi.Element.VisibleName;
        }
    }
}
