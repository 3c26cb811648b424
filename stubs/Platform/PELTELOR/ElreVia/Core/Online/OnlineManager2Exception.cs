// Stand-in for the IDE platform: a failure of the online manager with the controller's result code.
using System;

namespace PELTELOR.ElreVia.Core.Online
{
    public class OnlineManager2Exception : OnlineManagerException
    {
        public OnlineManager2Exception(string stMessage, int nErrorCode)
            : base(stMessage)
        {
            ErrorCode = nErrorCode;
        }

        public int ErrorCode { get; }
    }
}
