// Stand-in for the IDE platform: the controller has no free communication channel.
using System;

namespace PELTELOR.ElreVia.Core.Online
{
    public class DeviceNoMoreChannelsException : OnlineManagerException
    {
        public DeviceNoMoreChannelsException(string stMessage)
            : base(stMessage)
        {
        }
    }
}
