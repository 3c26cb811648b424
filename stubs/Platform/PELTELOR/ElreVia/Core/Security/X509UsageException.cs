// Stand-in for the IDE platform: a certificate is not fit for its use (missing, expired, wrong key usage).
using System;
namespace PELTELOR.ElreVia.Core.Security
{
    public class X509UsageException : Exception
    {
        public X509UsageException(string stMessage) : base(stMessage)
        {
        }
    }
}
