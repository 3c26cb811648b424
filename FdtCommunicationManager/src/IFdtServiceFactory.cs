using System;
using PELTELOR.ElreVia.DeviceObject;

namespace PELTELOR.ElreVia.FdtCommunicationManager
{
    /// <summary>
    /// Plug-in factory of the protocol services of one bus category.
    /// </summary>
    public interface IFdtServiceFactory
    {
        Guid GetBusCategory { get; }

        bool GetMatch(IDeviceObject deviceObject);

        void GetSupportedProtocol(out Guid busCategoryId, out string bus, out string communicationType);

        IFdtComService CreateFdtService(IDeviceObject deviceObject);
    }
}
