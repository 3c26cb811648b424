// Stand-in for the IDE platform: the encrypted (TLS) communication failed.
using System;
using PELTELOR.ElreVia.Core.Online;

namespace PELTELOR.ElreVia.Core.Security
{
    public class TlsCommunicationException : OnlineManagerException
    {
        public TlsCommunicationException(string stMessage)
            : base(stMessage)
        {
        }
    }
}
