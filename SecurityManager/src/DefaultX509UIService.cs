/*
 * Shows a certificate's details in a message box owned by the window behind the given handle and
 * titled with the certificate's simple name.
 */
using System;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using PELTELOR.ElreVia.Core.Security;

namespace PELTELOR.ElreVia.SecurityManager
{
    /// <summary>Shows a certificate's subject, issuer, validity and thumbprint.</summary>
    public class DefaultX509UIService : IX509UIService
    {
        public void DisplayCertificateDetails(X509Certificate2 certificate, IntPtr hwndParent)
        {
            // The thumbprint label comes from the localized resources, while the other labels are
            // fixed English text.
            string stDetails = string.Format("Subject: {0}\nIssuer: {1}\nValid from {2} to {3}\n{4} [{5}]",
                certificate.Subject, certificate.Issuer, certificate.NotBefore, certificate.NotAfter, Resources.Generic_Thumbprint, certificate.Thumbprint);
            MessageBox.Show(Control.FromHandle(hwndParent), stDetails, certificate.GetNameInfo(X509NameType.SimpleName, false));
        }
    }
}
