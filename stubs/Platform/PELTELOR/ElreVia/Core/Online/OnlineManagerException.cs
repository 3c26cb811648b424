// Stand-in for the IDE platform: a failure of the online manager, with its message.
using System;

namespace PELTELOR.ElreVia.Core.Online
{
    public class OnlineManagerException : Exception
    {
        public OnlineManagerException(string stMessage)
            : base(stMessage)
        {
        }
    }
}
