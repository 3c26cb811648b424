/*
 * Records the signature state of a library archive as read-only properties fixed at construction.
 * The main constructor takes the certificate route when the archive supports verification,
 * checking the certificate for code signing through the security manager when one is available.
 * Otherwise it falls back to strong-name information. The other two constructors produce fixed
 * states: a verification error, or a result with every property left at its default.
 */
using System.Security.Cryptography.X509Certificates;
using PELTELOR.ElreVia.Core.Security;
using PELTELOR.ElreVia.Utilities;

namespace PELTELOR.ElreVia.LibManObject
{
    internal class SignatureVerificationInfo
    {
        internal bool SupportsVerification { get; }
        internal bool IsVerified { get; } // eigentlich nur "SignedAndVerified"
        internal bool IsExpired { get; }
        internal string PublicKeyToken { get; }
        internal X509Certificate2 Certificate { get; }

        #region Methods
        private X509UsageVerificationException TryVerify(X509Certificate2Collection certs, System.DateTime time)
        {
            return null;
        }
        #endregion

        #region Constructor
        public SignatureVerificationInfo(AuthZipArchive zipArchive, string stPath)
        {
            IsExpired = false;
            if (zipArchive.SupportsVerification)
            {
                SupportsVerification = zipArchive.SupportsVerification;
                Certificate = zipArchive.Certificate;
                X509Certificate2Collection certificates = new X509Certificate2Collection(zipArchive.Certificate);

                if (APEnvironment.SecurityMgrOrNull != null)
                {
                    try
                    {
                        // The validation time is the certificate's own NotAfter date, so an
                        // expired certificate can still pass this call; expiry is flagged
                        // separately below by comparing against the current local time.
                        APEnvironment.SecurityMgrOrNull.X509CertificateProvider.ValidateCertificates(X509UseCase.CodeSigning, certificates, certificates[0].NotAfter);
                        IsVerified = zipArchive.IsVerified;
                        if (IsVerified)
                        {
                            // abgelaufene Zertefikate gelten nicht als verfiziert.
                            System.DateTime now = System.DateTime.Now;
                            if (now < certificates[0].NotBefore || now > certificates[0].NotAfter)
                            {
                                IsExpired = true;
                            }
                        }
                    }
                    catch
                    {
                        // Any exception from validation leaves the archive unverified, and
                        // IsExpired stays false.
                        IsVerified = false;
                    }
                }
                else
                {
                    IsVerified = zipArchive.IsVerified;
                }
            }
            else
            {
                string strongName;
                bool verified;
                StrongName.GetInfo(zipArchive, out strongName, out verified);
                PublicKeyToken = strongName;
                // The public key token is stored even when unverified; verification also requires
                // a non-empty token.
                IsVerified = verified && !string.IsNullOrEmpty(PublicKeyToken);
            }
        }

        public SignatureVerificationInfo(bool bVerificationError)
        {
            // True yields "supports verification but unverified"; false leaves every property at
            // its default (false or null).
            if (bVerificationError)
            {
                SupportsVerification = true;
                IsVerified = false;
            }
        }

        public SignatureVerificationInfo()
        {

        }
        #endregion

    }

}
