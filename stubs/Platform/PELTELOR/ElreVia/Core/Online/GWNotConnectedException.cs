// Stand-in for the IDE platform: the gateway is not connected.
using System;

namespace PELTELOR.ElreVia.Core.Online
{
    public class GWNotConnectedException : OnlineManagerException
    {
        public GWNotConnectedException(string stMessage)
            : base(stMessage)
        {
        }
    }
}
