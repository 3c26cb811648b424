// Stand-in for the IDE platform: an online device that tells the gateway and the address it connects through.
using System;

namespace PELTELOR.ElreVia.Core.Online
{
    public interface IOnlineDevice4 : IOnlineDevice3
    {
        Guid GetGatewayInUse();

        string GetDeviceAddressInUse();
    }
}
