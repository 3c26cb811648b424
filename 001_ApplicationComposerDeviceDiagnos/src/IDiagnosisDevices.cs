using System.Collections.Generic;

using _3S.ElreVia.LibManObject;
using _3S.ElreVia.DeviceObject;
using _3S.ElreVia.Utilities;
using _3S.ElreVia.Core.Objects;
using _3S.ElreVia.Core;
using _3S.ElreVia.VarDeclObject;

namespace ApplicationComposerDeviceDiagnosis
{
    public interface IDiagDevice
    {
        /// <summary>
        /// Which diagnosis interface the FB implements, where NotSupported means none.
        /// </summary>
        DiagFBType FBType { get; }
        IDeviceObject2 Device { get; }
        string FBInstance { get; }
        string FBName { get; }
        /// <summary>
        /// Settable so the position can be assigned after the device is collected.
        /// </summary>
        int FBArrayNumber { get; set; }
    }

    public interface IDiagDeviceHolder : IDiagDevice
    {
        /// <summary>
        /// Child devices nested under this device, bus or stack.
        /// </summary>
        IList<IDiagDevice> SubDevices { get; }
    }
}
