/*
 * Tests the security manager's TLS validator both directly and through "online tls" batch commands
 * that connect to a local TLS server. Certificates are made on the spot with the openssl command
 * line. Serve answers exactly one connection per call on a free loopback port. WithFrame installs
 * a test frame and a Prompts service, so the validator's prompts are answered from a queue and
 * their message keys are recorded. The tests cover first use storing a certificate, refusal when
 * the user declines, expired certificates accepted once per session, and name and key-usage
 * mismatches. The first-use test takes its certificate back out of the store afterwards.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Authentication;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Messages;
using PELTELOR.ElreVia.Core.Security;
using PELTELOR.ElreVia.Core.Views;
using Xunit;

namespace ElreVia.Tests.Security
{
    /// <summary>The security manager's TLS certificate validator (090), reached by the online layer's TLS connection.</summary>
    public class TlsValidatorTests
    {
        /// <summary>
        /// A self-signed controller certificate with its key, made with openssl; days &lt; 0: expired.
        /// Mono's PKCS#12 export loses some RSA keys (those with a leading zero byte in a private
        /// part, about one in fifteen): a new key is made until Mono keeps it (README.md).
        /// </summary>
        internal static X509Certificate2 MakeCertificate(string stName, int nDays, string stKeyUsage = null)
        {
            // Each round of the loop makes a new key; the loop ends only when a PFX export and
            // re-import still has the private key.
            X509Certificate2 certificate;
            do
                certificate = MakeCertificateOnce(stName, nDays, stKeyUsage);
            while (!new X509Certificate2(certificate.Export(X509ContentType.Pfx, "pw"), "pw").HasPrivateKey);
            return certificate;
        }

        private static X509Certificate2 MakeCertificateOnce(string stName, int nDays, string stKeyUsage)
        {
            // Every certificate gets its own temporary folder, deleted once the PFX is loaded, so
            // runs do not share files.
            string dir = StandAlone.Tool.TempFolder();
            Func<string, string> f = s => Path.Combine(dir, s);
            // Makes a 2048-bit RSA key and a request with subject CN set to the name; -nodes
            // leaves the key file without a passphrase.
            Run("req -new -newkey rsa:2048 -nodes -keyout " + f("k.pem") + " -out " + f("c.csr") + " -subj /CN=" + stName);
            string stExtensions = string.Empty;
            // The keyUsage extension file is written only when a usage is given; otherwise the
            // certificate carries no keyUsage extension.
            if (stKeyUsage != null)
            {
                File.WriteAllText(f("ext.cnf"), "keyUsage=" + stKeyUsage + "\n");
                stExtensions = " -extfile " + f("ext.cnf");
            }
            // Self-signs the request with its own key, valid for nDays from now.
            Run("x509 -req -in " + f("c.csr") + " -signkey " + f("k.pem") + " -days " + nDays + stExtensions + " -out " + f("c.pem"));
            // Bundles the certificate and key into a password-protected PKCS#12 file with
            // SHA1/3DES protection, which the next line loads.
            Run("pkcs12 -export -in " + f("c.pem") + " -inkey " + f("k.pem") + " -out " + f("c.pfx") + " -passout pass:pw -keypbe PBE-SHA1-3DES -certpbe PBE-SHA1-3DES -macalg sha1");
            // Exportable lets MakeCertificate export the certificate to PFX again for its key
            // check.
            var certificate = new X509Certificate2(f("c.pfx"), "pw", X509KeyStorageFlags.Exportable);
            Directory.Delete(dir, true);
            return certificate;
        }

        private static void Run(string stArguments)
        {
            // Standard error is read to the end before WaitForExit, so a full pipe cannot stall
            // openssl; a non-zero exit code fails the test.
            using (var p = Process.Start(new ProcessStartInfo("openssl", stArguments) { UseShellExecute = false, RedirectStandardError = true }))
            {
                p.StandardError.ReadToEnd();
                p.WaitForExit();
                Assert.Equal(0, p.ExitCode);
            }
        }

        /// <summary>A controller that accepts one TLS connection with the certificate; gives its port.</summary>
        private static int Serve(X509Certificate2 certificate)
        {
            // Port 0 lets the system pick a free port, which is read back from LocalEndpoint
            // below.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            // A background thread cannot keep the test process alive if no client ever connects.
            new Thread(() =>
            {
                using (TcpClient client = listener.AcceptTcpClient())
                using (var stream = new SslStream(client.GetStream()))
                {
                    // TLS 1.2 only, no client certificate and no revocation check; ReadByte waits
                    // until the client sends or closes. Handshake failures are swallowed because
                    // the outcome is asserted on the client side.
                    try { stream.AuthenticateAsServer(certificate, false, SslProtocols.Tls12, false); stream.ReadByte(); }
                    catch (Exception) { }
                }
                // The listener stops after the first connection, so each Serve call serves exactly
                // one connection.
                listener.Stop();
            }) { IsBackground = true }.Start();
            return ((IPEndPoint)listener.LocalEndpoint).Port;
        }

        /// <summary>
        /// Records the key of every prompt in order and answers from the queue; once the queue is
        /// empty it returns the default the caller passed.
        /// </summary>
        private class Prompts : IMessageService
        {
            public readonly Queue<PromptResult> Answers = new Queue<PromptResult>();
            public readonly List<string> Asked = new List<string>();
            public void Error(string stMessage) { }
            public void Error(string stMessage, string stMessageKey, params object[] messageArguments) { }
            public void Warning(string stMessage) { }
            public void Warning(string stMessage, string stMessageKey, params object[] messageArguments) { }
            public void Information(string stMessage) { }
            public void Information(string stMessage, string stMessageKey, params object[] messageArguments) { }
            /// <summary>
            /// The keyless overload forwards a null key, so such a prompt shows up in Asked as a
            /// null entry.
            /// </summary>
            public PromptResult Prompt(string stMessage, PromptChoice choice, PromptResult defaultResult) => Prompt(stMessage, choice, defaultResult, null);
            public PromptResult Prompt(string stMessage, PromptChoice choice, PromptResult defaultResult, string stMessageKey, params object[] messageArguments)
            {
                Asked.Add(stMessageKey);
                return Answers.Count > 0 ? Answers.Dequeue() : defaultResult;
            }
        }

        /// <summary>Runs the action with the window's frame and the given answers to prompts.</summary>
        private static Prompts WithFrame(Action action, params PromptResult[] answers)
        {
            // The frame and service are saved and restored in the finally, so an action that
            // throws still leaves the engine as it was; the exception then propagates to the
            // caller's Assert.Throws.
            Host.Start();
            var engine = (Engine)SystemInstances.Engine;
            IFrame savedFrame = engine.Frame;
            IMessageService savedService = engine.MessageService;
            var prompts = new Prompts();
            foreach (var answer in answers)
                prompts.Answers.Enqueue(answer);
            // The test frame is disposed only after the engine's saved frame is back in place.
            using (var frame = new Frame())
            {
                engine.Frame = frame;
                engine.SetMessageService(prompts);
                try { action(); }
                finally { engine.Frame = savedFrame; engine.SetMessageService(savedService); }
            }
            return prompts;
        }

        /// <summary>
        /// The validator is looked up through the component manager on every access, after
        /// Host.Start has made sure the host is running.
        /// </summary>
        private static ITlsCommunicationValidator3 Validator
        {
            get
            {
                Host.Start();
                return ((ISecurityManager)ComponentManager.Singleton.GetSystemInstance(typeof(ISecurityManager).FullName)).TlsCommunicationValidator;
            }
        }

        private static void RemoveFromStore(X509Certificate2 certificate)
        {
            // The current user's "Controller Certificates" store is where the first-use prompt
            // puts the certificate; it is opened read-write so the certificate can be removed.
            var store = new X509Store("Controller Certificates", StoreLocation.CurrentUser);
            store.Open(OpenFlags.ReadWrite);
            store.Remove(certificate);
            store.Close();
        }

        [Fact]
        public void FirstUseOfAControllerCertificateAddsItToTheStoreAfterThePrompt()
        {
            X509Certificate2 certificate = MakeCertificate("plc-first-use", 30);
            try
            {
                Host.Start();
                List<string> messages = new List<string>();
                MessageEventHandler onMessage = (category, message) => messages.Add(message.Text);
                SystemInstances.MessageStorage.MessageAdded += onMessage;
                // First connection: the certificate is unknown, one install prompt is asked, and
                // the queued OK accepts it.
                Prompts first = WithFrame(() => Host.Batch("online tls 127.0.0.1 " + Serve(certificate) + " plc-first-use"), PromptResult.OK);
                Assert.Equal(new[] { "Prompt_UntrustedServerCert_InstallDirectly" }, first.Asked);
                // No answers are queued, and none are asked for, because the certificate is now
                // trusted from the store.
                Prompts second = WithFrame(() => Host.Batch("online tls 127.0.0.1 " + Serve(certificate) + " plc-first-use"));
                Assert.Empty(second.Asked);
                // The handler is removed before the unencrypted attempt, so the count below covers
                // only the two successful connections.
                SystemInstances.MessageStorage.MessageAdded -= onMessage;
                var securityManager = (PELTELOR.ElreVia.SecurityManager.SecurityManager)ComponentManager.Singleton.GetSystemInstance(typeof(ISecurityManager).FullName);
                // With TLS support off, an "online tls" connection fails with a "not encrypted"
                // message; the finally sets support to TLS12 afterwards.
                securityManager.TlsCommunicationSupport = TlsVersion.NoTLS;
                try
                {
                    var off = Assert.Throws<TlsCommunicationException>(() => WithFrame(() => Host.Batch("online tls 127.0.0.1 " + Serve(certificate) + " plc-first-use")));
                    Assert.Contains("not encrypted", off.Message);
                }
                finally
                {
                    securityManager.TlsCommunicationSupport = TlsVersion.TLS12;
                }
                // Each successful encrypted connection posts one message naming the target and the
                // certificate's CN, so there must be exactly two.
                Assert.Equal(2, messages.FindAll(m => m.StartsWith("Encrypted connection to plc-first-use") && m.Contains("CN=plc-first-use")).Count);
            }
            finally
            {
                // Removing the certificate even on failure makes the next run see a first use
                // again.
                RemoveFromStore(certificate);
            }
        }

        [Fact]
        public void AnUntrustedCertificateIsRefusedWhenTheUserDeclinesOrNoWindowCanAsk()
        {
            X509Certificate2 certificate = MakeCertificate("plc-declined", 30);
            // Cancel to the install prompt makes the connection fail with a
            // TlsCommunicationException.
            WithFrame(() => Assert.Throws<TlsCommunicationException>(() => Host.Batch("online tls 127.0.0.1 " + Serve(certificate) + " plc-declined")), PromptResult.Cancel);
            // Outside WithFrame no test frame is installed, and the validator returns false
            // instead of throwing.
            Assert.False(Validator.ValidateServerCert("plc-declined", certificate, null, SslPolicyErrors.RemoteCertificateChainErrors));
        }

        [Fact]
        public void AnExpiredCertificateIsPromptedOncePerSessionOrRefused()
        {
            X509Certificate2 expired = MakeCertificate("plc-expired", -1);
            Prompts accepted = WithFrame(() =>
            {
                // The policy errors are None, so the validator spots the expiry itself; the one
                // queued OK covers the only prompt.
                Assert.True(Validator.ValidateServerCert("plc-expired", expired, null, SslPolicyErrors.None));
                // The second call is accepted without a prompt, so Asked holds just one key.
                Assert.True(Validator.ValidateServerCert("plc-expired", expired, null, SslPolicyErrors.None));
            }, PromptResult.OK);
            Assert.Equal(new[] { "Prompt_ExpiredServerCert" }, accepted.Asked);

            // A different certificate, so acceptance of the first expired one in this session does
            // not apply to it.
            X509Certificate2 other = MakeCertificate("plc-expired2", -1);
            TlsCommunicationException refused = null;
            // refused is assigned inside the lambda so that its message can be checked after
            // WithFrame returns.
            Prompts declined = WithFrame(() => refused = Assert.Throws<TlsCommunicationException>(() => Host.Batch("online tls 127.0.0.1 " + Serve(other) + " plc-expired2")), PromptResult.Cancel);
            Assert.Equal(new[] { "Prompt_ExpiredServerCert" }, declined.Asked);
            Assert.Contains("has expired", refused.Message);
        }

        [Fact]
        public void ACertificateOfAnotherControllerOrUseIsRefusedForItsNameOrKeyUsage()
        {
            X509Certificate2 certificate = MakeCertificate("plc1", 30);
            // A name mismatch throws rather than returning false, and the message names both the
            // mismatch and the certificate's subject.
            var wrongName = Assert.Throws<TlsCommunicationException>(() => Validator.ValidateServerCert("plc2", certificate, null, SslPolicyErrors.RemoteCertificateNameMismatch));
            Assert.Contains("name mismatch", wrongName.Message);
            Assert.Contains("CN=plc1", wrongName.Message);
            // The only key usage is cRLSign; even with no policy errors, the validator refuses it
            // for its key usage.
            X509Certificate2 signing = MakeCertificate("plc1", 30, "cRLSign");
            var wrongUse = Assert.Throws<TlsCommunicationException>(() => Validator.ValidateServerCert("plc1", signing, null, SslPolicyErrors.None));
            Assert.Contains("key usage", wrongUse.Message);
        }
    }
}
