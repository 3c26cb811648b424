// Stand-in for the OPC .NET API: the credentials of a connection.
using System.Net;

namespace Opc
{
    public class ConnectData
    {
        public ConnectData(NetworkCredential credentials)
        {
            Credentials = credentials;
        }

        public NetworkCredential Credentials { get; }
    }
}
