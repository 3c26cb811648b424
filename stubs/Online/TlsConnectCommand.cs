// Stand-in for the platform's online layer: opens an encrypted (TLS) connection to a controller and
// has the security manager's validator check the controller's certificate and the stream, as the
// online layer does before it talks to a controller over TLS. Batch: online tls HOST PORT NODENAME
// (NODENAME: the controller's name, which its certificate must name).
using System;
using System.Drawing;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Authentication;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Commands;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Messages;
using PELTELOR.ElreVia.Core.Security;

namespace ElreVia.OnlineStandIn
{
    /// <summary>
    /// Batch command that opens a TCP connection, wraps it in TLS with the security manager's
    /// validator judging the server certificate, authenticates under the validator's node name,
    /// then checks the stream and logs protocol and certificate subject. On a failed handshake it
    /// rethrows any nested TlsCommunicationException, turns an AuthenticationException into one,
    /// and otherwise rethrows.
    /// </summary>
    [TypeGuid("{3E7A9C14-B5D2-4F86-8A0E-6C1D9F2B7E43}")]
    public class TlsConnectCommand : IStandardCommand
    {
        public Guid Category => new Guid("{B64D1E82-7F3A-4C95-A0D8-2E9C5B17F3A6}");

        public string[] BatchCommand => new[] { "online", "tls" };

        public string Name => "Connect encrypted";

        public string Description => "Opens a TLS connection to a controller and checks its certificate";

        public string ToolTipText => Description;

        public Icon SmallIcon => null;

        public Icon LargeIcon => null;

        public bool Enabled => true;

        public bool IsVisible(bool bContextMenu) => false;

        public void AddedToUI()
        {
        }

        public void RemovedFromUI()
        {
        }

        public string[] CreateBatchArguments() => new string[0];

        public void ExecuteBatch(string[] arguments)
        {
            if (arguments.Length != 3)
                throw new ArgumentException("online tls needs HOST PORT NODENAME.");
            var security = (ISecurityManager)ComponentManager.Singleton.InstanceFactory.GetSystemInstance(typeof(ISecurityManager).FullName);
            if (security == null)
                throw new InvalidOperationException("No security manager is loaded.");
            ITlsCommunicationValidator3 validator = security.TlsCommunicationValidator;
            string stNode = arguments[2];
            using (var client = new TcpClient(arguments[0], int.Parse(arguments[1])))
            using (var stream = new SslStream(client.GetStream(), false, (sender, certificate, chain, errors) => validator.ValidateServerCert(stNode, certificate, chain, errors)))
            {
                try
                {
                    stream.AuthenticateAsClient(validator.GetCustomNodeNameForClientAuthentication(stNode));
                }
                catch (Exception ex) when (!(ex is TlsCommunicationException))
                {
                    for (Exception inner = ex; inner != null; inner = inner.InnerException)
                        if (inner is TlsCommunicationException)
                            throw inner;
                    if (ex is AuthenticationException)
                        throw new TlsCommunicationException("The certificate of the controller " + stNode + " is not trusted: the connection was refused.");
                    throw;
                }
                validator.CheckTlsStream(stNode, stream);
                SystemInstances.MessageStorage?.AddMessage(ScriptMessageCategory.Instance, new Message(string.Format(
                    "Encrypted connection to {0} ({1}:{2}, {3}), certificate {4}", stNode, arguments[0], arguments[1], stream.SslProtocol, stream.RemoteCertificate.Subject), Severity.Information));
            }
        }
    }
}
