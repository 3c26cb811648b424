// Stand-in for the IDE platform: the controller cannot be reached over its channel.
using System;

namespace PELTELOR.ElreVia.Core.Online
{
    public class DeviceNotConnectedException : OnlineManagerException
    {
        public DeviceNotConnectedException(string stMessage)
            : base(stMessage)
        {
        }
    }
}
