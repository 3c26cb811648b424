// Stand-in for the IDE platform: shows a certificate to the user.
using System;
using System.Security.Cryptography.X509Certificates;

namespace PELTELOR.ElreVia.Core.Security
{
    public interface IX509UIService
    {
        void DisplayCertificateDetails(X509Certificate2 certificate, IntPtr hwndParent);
    }
}
