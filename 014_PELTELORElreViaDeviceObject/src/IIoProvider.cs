using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.DeviceObject
{
    [ReleasedInterface]
    public interface IIoProvider
    {
        IDriverInfo DriverInfo { get; }

        IMetaObject GetMetaObject();

        /// <summary>The providers below this one in the device tree.</summary>
        IIoProvider[] Children { get; }
    }
}
