using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Device;
using PELTELOR.ElreVia.Core.Security;
using PELTELOR.ElreVia.Utilities;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;

namespace PELTELOR.ElreVia.SecurityManager
{
    public class DefaultTlsCommunicationValidator : ITlsCommunicationValidator3
    {
        internal static DefaultTlsCommunicationValidator Singleton;
        // the interceptor list has to be static to the validator, otherwise the list does not know other plugins (because of different instances)
        private static System.Collections.Generic.List<ITlsCommunicationTrustInterceptor> _trustInterceptors;
        // expired certs, that are already warned about this session
        private IList<string> _expiredCertsAlreadyWarned = new LList<string>();

        /// <summary>
        /// The order of these steps matters. The list must exist before RegisterTrustInterceptor
        /// runs, because registering adds to it. Singleton is created first, so its per-instance
        /// warned list belongs to the one shared instance.
        /// </summary>
        static DefaultTlsCommunicationValidator()
        {
            DefaultTlsCommunicationValidator.Singleton = new DefaultTlsCommunicationValidator();
            _trustInterceptors = new System.Collections.Generic.List<ITlsCommunicationTrustInterceptor>();
            DefaultTlsCommunicationValidator.Singleton.RegisterTrustInterceptor(new DefaultTlsCommunicationTrustInterceptor());
        }

        public ValidationSupport CheckValidationSupport(string stNodeName, IDeviceIdentification ident, Guid objectGuid)
        {
            // TLS is reported as supported for every node and device.
            return ValidationSupport.TlsSupported;
        }

        public bool IsTlsCommunicationEnforced(string stNodeName, IDeviceIdentification ident, Guid objectGuid)
        {
            // Only X509 users with encryption enforced require TLS; any other user type returns
            // false.
            return SecurityManager.Singleton.CurrentUser is X509User && ((X509User)SecurityManager.Singleton.CurrentUser).IsCommEncryptionEnforced;
        }

        /// <summary>
        /// Returns true to accept and false to reject. It throws TlsCommunicationException when the
        /// user declines an expired certificate, the key usage is wrong, or the name does not
        /// match. Certificates that are not X509Certificate2 are always rejected.
        /// </summary>
        public bool ValidateServerCert(string stNodeName, System.Security.Cryptography.X509Certificates.X509Certificate certificate, System.Security.Cryptography.X509Certificates.X509Chain chain, System.Net.Security.SslPolicyErrors sslPolicyErrors)
        {
            if (!(certificate is X509Certificate2))
            {
                return false;
            }
            var serverCert = certificate as X509Certificate2;
            var foundLocation = string.Empty;
            // The lookup runs before any policy check. plcCert and foundLocation are reused in the
            // chain-error branch to trust a certificate already stored for this use case.
            var plcCert = (SecurityManager.Singleton.X509CertificateProvider as IX509CertificateProvider2)?.GetCertForThumbprint(X509UseCase.IsdSecureCommunication, serverCert.Thumbprint, out foundLocation);

            if (sslPolicyErrors == SslPolicyErrors.None)
            {
                // validate Certificate set by IPlcConnection.ValidateServerCertificate (DownloadManager.ValidateServerCertificate)
                if (SecurityManager.Singleton.X509CertificateProvider is IX509CertificateProvider2)
                {
                    bool expired;
                    bool wrongKeyUsage;
                    var certValid = (SecurityManager.Singleton.X509CertificateProvider as IX509CertificateProvider2).VerifyCertificate(X509UseCase.IsdSecureCommunication, serverCert, DateTime.Now, out expired, out wrongKeyUsage);
                    if (certValid)
                    {
                        return true;
                    }
                    var certDetails = Resources.Generic_Thumbprint + " [" + serverCert.Thumbprint + "]" + Environment.NewLine + Environment.NewLine + serverCert.SubjectName.Name;
                    // Each expired thumbprint is prompted at most once per session. OK records it,
                    // so later handshakes with the same certificate pass silently. Cancel throws.
                    if (expired)
                    {
                        // check if we already warned about this expired cert
                        if (_expiredCertsAlreadyWarned.Contains(serverCert.Thumbprint))
                        {
                            return true;
                        }

                        // special handling for certificate expiration, as server might just have a new cert
                        // that is not known on client yet -> ask user if it's fine
                        var expiredMsg = string.Format(Resources.Prompt_TlsComm_PlcCertExpired, stNodeName,
                            Resources.Generic_Thumbprint + " [" + serverCert.Thumbprint + "]" + Environment.NewLine + Environment.NewLine + serverCert.SubjectName.Name);
                        if (PromptResult.Cancel == APEnvironment.MessageService.Prompt(expiredMsg, PromptChoice.OKCancel, PromptResult.Cancel, "Prompt_ExpiredServerCert"))
                        {
                            throw new TlsCommunicationException(Resources.Error_TlsComm_PlcCertExpired);
                        }
                        _expiredCertsAlreadyWarned.Add(serverCert.Thumbprint);
                        return true;
                    }
                    else if (wrongKeyUsage)
                    {
                        throw new TlsCommunicationException(Resources.Error_TlsComm_CertWrongKeyUsage + Environment.NewLine + Environment.NewLine +
                            certDetails);
                    }
                    // Invalid for another reason than expiry or key usage: rejected without a
                    // prompt.
                    return false;
                }
                // A provider without IX509CertificateProvider2 cannot verify, so the platform's
                // clean result alone is accepted.
                return true;
            }
            // handling all these policy errors is problematic since the errors are a bitset field, but be fine with nameMismatch(which is checked with TCP check) and chainErrors(which might be that the cert is not in the store)
            if ((sslPolicyErrors & SslPolicyErrors.RemoteCertificateNameMismatch) == SslPolicyErrors.RemoteCertificateNameMismatch)
            {
                // nameMismatch was the only SslPolicyError -> the cert was not for the plc /=> untrusted cert
                if (!(stNodeName.Contains("@") && serverCert.GetNameInfo(X509NameType.SimpleName, false) == stNodeName))
                {
                    throw new TlsCommunicationException(Resources.Error_TlsComm_CertWrongPlcName + Environment.NewLine + Environment.NewLine + serverCert.SubjectName.Name);
                }
            }
            // Chain errors are handled only when a certificate UI service and the main form exist.
            // Without them no prompt is possible and the certificate is rejected.
            if ((sslPolicyErrors & SslPolicyErrors.RemoteCertificateChainErrors) == SslPolicyErrors.RemoteCertificateChainErrors)
            {
                if (SecurityManager.Singleton.X509UIProvider is IX509UIService && APEnvironment.FrameForm != null)
                {
                    if (SecurityManager.Singleton.X509CertificateProvider is DefaultX509CertificateProvider)
                    {
                        bool expired;
                        bool wrongKeyUsage;
                        if (!(SecurityManager.Singleton.X509CertificateProvider as IX509CertificateProvider2).VerifyCertificate(X509UseCase.IsdSecureCommunication, serverCert, DateTime.Now, out expired, out wrongKeyUsage))
                        {
                            var certDetails = Resources.Generic_Thumbprint + " [" + serverCert.Thumbprint + "]" + Environment.NewLine + Environment.NewLine + serverCert.SubjectName.Name;
                            // After OK this branch does not return. The certificate still has to
                            // pass the stored-certificate check or an interceptor below, otherwise
                            // the method returns false.
                            if (expired && plcCert == null) // it is not acceptable that the device cert is expired (again) -> check if user allows that
                            {
                                // special handling for certificate expiration, as server might just have a new cert
                                // that is not known on client yet -> ask user if it's fine
                                var expiredMsg = string.Format(Resources.Prompt_TlsComm_PlcCertExpired, stNodeName,
                                    Resources.Generic_Thumbprint + " [" + serverCert.Thumbprint + "]" + Environment.NewLine + Environment.NewLine + serverCert.SubjectName.Name);
                                if (PromptResult.Cancel == APEnvironment.MessageService.Prompt(expiredMsg, PromptChoice.OKCancel, PromptResult.Cancel, "Prompt_ExpiredServerCert"))
                                {
                                    throw new TlsCommunicationException(Resources.Error_TlsComm_PlcCertExpired + Environment.NewLine + Environment.NewLine + certDetails);
                                }
                                _expiredCertsAlreadyWarned.Add(serverCert.Thumbprint);
                            }
                            else if (wrongKeyUsage)
                            {
                                throw new TlsCommunicationException(Resources.Error_TlsComm_CertWrongKeyUsage + Environment.NewLine + Environment.NewLine + certDetails);
                            }
                        }
                        // workaround for limitation of communication http client, which does not provide the certificate from the controller (only from UA but that's not used in this case)
                        if (plcCert != null && foundLocation == "Controller Certificates")
                        {
                            // The stored copy is verified, not the received one, so a stored
                            // certificate can make the connection trusted.
                            if ((SecurityManager.Singleton.X509CertificateProvider as IX509CertificateProvider2).VerifyCertificate(X509UseCase.IsdSecureCommunication, plcCert, DateTime.Now, out expired, out wrongKeyUsage))
                            {
                                return true;
                            }
                            else if (expired)
                            {
                                // special handling for certificate expiration, as server might just have a new cert
                                // that is not known on client yet -> ask user if it's fine
                                if (_expiredCertsAlreadyWarned.Contains(plcCert.Thumbprint))
                                {
                                    return true;
                                }
                                var expiredMsg = string.Format(Resources.Prompt_TlsComm_PlcCertExpired, stNodeName,
                                    Resources.Generic_Thumbprint + " [" + serverCert.Thumbprint + "]" + Environment.NewLine + Environment.NewLine + serverCert.SubjectName.Name);
                                if (PromptResult.Cancel == APEnvironment.MessageService.Prompt(expiredMsg, PromptChoice.OKCancel, PromptResult.Cancel, "Prompt_ExpiredServerCert"))
                                {
                                    throw new TlsCommunicationException(Resources.Error_TlsComm_PlcCertExpired);
                                }
                                _expiredCertsAlreadyWarned.Add(plcCert.Thumbprint);
                                return true;
                            }
                            else if (wrongKeyUsage)
                            {
                                throw new TlsCommunicationException(Resources.Error_TlsComm_CertWrongKeyUsage);
                            }
                        }

                        // do additional checks & ask interceptors
                        if (InterceptorTrustsCertificate(serverCert, chain, stNodeName))
                        {
                            // add cert to trusted store, so this promt is not shown again ;)
                            DefaultX509CertificateProvider.AddCertToStore(serverCert, X509UseCase.IsdSecureCommunication);
                            return true;
                        }
                    }
                    else // handle TLS also for non-default X509CertificateProviders (scenario when another plugin is loaded, but e.g. this plugin is disabled)
                    {
                        // The answer to this prompt only decides whether details are shown. Trust
                        // here depends solely on the certificate being found in a store and
                        // passing Verify().
                        var location = string.Empty;
                        var wantToTrustMsg = string.Format(Resources.Prompt_UntrustedServerCert, stNodeName);
                        if (PromptResult.OK == APEnvironment.MessageService.Prompt(wantToTrustMsg, PromptChoice.OKCancel, PromptResult.Cancel, "Prompt_UntrustedServerCert"))
                        {
                            (SecurityManager.Singleton.X509UIProvider as IX509UIService).DisplayCertificateDetails(serverCert, APEnvironment.FrameForm.Handle);
                        }

                        // Plc might use manually installed cert -> check if it is added to store, and if so, install it!
                        plcCert = null;
                        if (SecurityManager.Singleton.X509CertificateProvider is IX509CertificateProvider2)
                        {
                            plcCert = (SecurityManager.Singleton.X509CertificateProvider as IX509CertificateProvider2).GetCertForThumbprint(X509UseCase.IsdSecureCommunication, serverCert.Thumbprint, out location);
                        }
                        else
                        {
                            plcCert = SecurityManager.Singleton.X509CertificateProvider.GetCertForThumbprint(X509UseCase.IsdSecureCommunication, serverCert.Thumbprint);
                        }
                        if (plcCert != null) { return plcCert.Verify(); }
                    }
                }
            }
            return false;
        }

        public System.Security.Cryptography.X509Certificates.X509Certificate SelectCertForClientAuthentication(string stNodeName, System.Security.Cryptography.X509Certificates.X509CertificateCollection localCertificates, System.Security.Cryptography.X509Certificates.X509Certificate remoteCertificate, string[] acceptableIssuers)
        {
            // Null is returned when there is no current user or the user has no authentication
            // thumbprint, so no client certificate is offered.
            X509Certificate2 selectedCert = null;
            // filter tries to do that in ResolveServerCerificate -> but seems to be to late for this scenario
            if (SecurityManager.Singleton.CurrentUser != null && !String.IsNullOrEmpty(SecurityManager.Singleton.CurrentUser.UserAuthenticationThumbprint))
            {
                selectedCert = SecurityManager.Singleton.X509CertificateProvider.GetCertForThumbprint(X509UseCase.UserAuthentication, SecurityManager.Singleton.CurrentUser.UserAuthenticationThumbprint);
            }
            return selectedCert;
        }

        public void CheckTlsStream(string stNodeName, SslStream sslStream)
        {
            // The stream is rejected unless it is both encrypted and authenticated. It is also
            // rejected when TLS is switched off in the settings, even if the stream itself is
            // encrypted.
            if (!sslStream.IsEncrypted || !sslStream.IsAuthenticated || SecurityManager.Singleton.TlsCommunicationSupport == TlsVersion.NoTLS)
            {
                throw new TlsCommunicationException(Resources.Error_InvalidSslStream);
            }
        }

        /// <summary>
        /// Null is ignored. The back reference is set before adding. Registering the same
        /// interceptor twice puts it in the list twice.
        /// </summary>
        public void RegisterTrustInterceptor(ITlsCommunicationTrustInterceptor interceptor)
        {
            if (interceptor != null)
            {
                interceptor.CommunicationValidator = this;
                _trustInterceptors.Add(interceptor);
            }
        }

        /// <summary>
        /// List.Remove drops only the first occurrence, and removing an interceptor that is not
        /// registered does nothing.
        /// </summary>
        public void UnregisterTrustInterceptor(ITlsCommunicationTrustInterceptor interceptor)
        {
            _trustInterceptors.Remove(interceptor);
        }

        /// <summary>
        /// Interceptors are asked in registration order, and the first one that trusts the
        /// certificate ends the search.
        /// </summary>
        private bool InterceptorTrustsCertificate(X509Certificate2 certificate, X509Chain chain, string stNodeName)
        {
            foreach (var interceptor in _trustInterceptors)
            {
                // skip own interceptor if another was provided (e.g. by communication provider supporting UA)
                if (_trustInterceptors.Count <= 1 || !(interceptor is DefaultTlsCommunicationTrustInterceptor))
                {
                    if (interceptor.TrustsCertificate(certificate, chain, stNodeName))
                    {
                        return true;
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// applies mapping to support usernames as $targetaddress$/username, but then allow encrypted use case where we need to use the plain target address as nodename
        /// </summary>
        /// <param name="stNodeName">stNodeName the IEC app is configured with (potentially mapped to username$targetaddress$/,.. or any other supported syntax)</param>
        /// <returns>the plain nodename to be used with secure tls</returns>
        public string GetCustomNodeNameForClientAuthentication(string stNodeName)
        {
            // No mapping is applied here; the node name is returned as given.
            return stNodeName;
        }
    }

    /// <summary>
    /// Trust rests only on the user's answer. OK returns true, while Cancel or the default returns
    /// false.
    /// </summary>
    internal class DefaultTlsCommunicationTrustInterceptor : ITlsCommunicationTrustInterceptor
    {
        public ITlsCommunicationValidator3 CommunicationValidator { get; set; }

        public bool TrustsCertificate(X509Certificate2 certificate, X509Chain chain, string stNodeName)
        {
            var wantToInstallMsg = string.Format(Resources.Prompt_UntrustedServerCert_InstallDirectly, stNodeName,
                            Resources.Generic_Thumbprint + " [" + certificate.Thumbprint + "]" + Environment.NewLine + Environment.NewLine + certificate.SubjectName.Name,
                            "Controller Certificates");
            if (PromptResult.OK == APEnvironment.MessageService.Prompt(wantToInstallMsg, PromptChoice.OKCancel, PromptResult.Cancel, "Prompt_UntrustedServerCert_InstallDirectly"))
            {
                return true;
            }
            return false;
        }
    }
}
