using System;
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.DeviceObject
{
    [ReleasedInterface]
    public interface IDriverInfo2 : IDriverInfo
    {
        /// <summary>The application whose task runs the device's I/O; Guid.Empty: none chosen.</summary>
        Guid IoApplication { get; set; }
    }
}
