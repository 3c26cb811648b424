// Stand-in for the IDE platform: a signature's certificate could not be verified for its use.
using System;
namespace PELTELOR.ElreVia.Core.Security
{
    public class X509UsageVerificationException : X509UsageException
    {
        public X509UsageVerificationException(string stMessage) : base(stMessage)
        {
        }
    }
}
