using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.DeviceObject
{
    [ReleasedInterface]
    public interface IDeviceManager2 : IDeviceManager
    {
        /// <summary>The dialog that adds a device, of those the filter matches, below the target.</summary>
        ICreateDeviceDialog GetCreateDeviceDialog(IMetaObject target, IDeviceCatalogueFilter filter);
    }
}
