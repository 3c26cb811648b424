// Stand-in for the IDE platform: the connection to the controller was ended.
using System;

namespace PELTELOR.ElreVia.Core.Online
{
    public class DeviceConnectionTerminatedException : OnlineManagerException
    {
        public DeviceConnectionTerminatedException(string stMessage)
            : base(stMessage)
        {
        }
    }
}
