/*
 * Describes a device together with its diagnosis FB kind, instance name, FB name and a settable
 * array number. The holder adds a mutable list of sub-devices, which lets devices form a tree.
 */
using System.Collections.Generic;

using PELTELOR.ElreVia.LibManObject;
using PELTELOR.ElreVia.DeviceObject;
using PELTELOR.ElreVia.Utilities;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.VarDeclObject;

namespace ApplicationComposerDeviceDiagnosis
{
    public interface IDiagDevice
    {
        DiagFBType FBType { get; }
        IDeviceObject2 Device { get; }
        string FBInstance { get; }
        string FBName { get; }
        int FBArrayNumber { get; set; }
    }

    public interface IDiagDeviceHolder : IDiagDevice
    {
        IList<IDiagDevice> SubDevices { get; }
    }
}
