using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.DeviceObject
{
    [ReleasedInterface]
    public interface IIoProvider
    {
        IDriverInfo DriverInfo { get; }

        IMetaObject GetMetaObject();

        /// <summary>The type of the provider (a device's type, a connector's module type).</summary>
        int TypeId { get; }

        /// <summary>The provider above (the parent device), null at the top.</summary>
        IIoProvider Parent { get; }

        /// <summary>The providers below this one in the device tree.</summary>
        IIoProvider[] Children { get; }

        /// <summary>The module type and instance by which the controller's log and diagnosis name the provider.</summary>
        void GetModuleAddress(out uint uiModuleType, out uint uiInstance);
    }
}
