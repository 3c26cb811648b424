// Stand-in for the IDE platform: an online device that runs services of a vendor's service groups
// and downloads files to the controller over its shared connection.
using System.IO;

namespace PELTELOR.ElreVia.Core.Online
{
    public interface IOnlineDevice3 : IOnlineDevice
    {
        new bool IsConnected { get; }

        void SharedConnect(object user);

        void SharedDisconnect(object user);

        /// <summary>A new service of that service group (the vendor's id in the upper 16 bits) and command.</summary>
        ITaggedServiceWriter CreateService(long lServiceGroup, int nCommand);

        /// <summary>Sends the service and gives the controller's reply.</summary>
        IServiceReader ExecuteService(ITaggedServiceWriter service);

        /// <summary>Makes the controller's file services ready for a file transfer.</summary>
        void CreateDirFunctionService();

        /// <summary>A download of the stream to that path on the controller; it starts with BeginDownload.</summary>
        IFileDownload CreateFileDownload(Stream stream, string stDestination);
    }
}
