// Stand-in for the IDE platform: a file download that runs in the background and tells its progress.
using System;

namespace PELTELOR.ElreVia.Core.Online
{
    public interface IFileDownload2 : IFileDownload
    {
        IAsyncResult BeginDownload(bool bOverwrite, AsyncCallback callback, object state);

        void GetProgress(IAsyncResult asyncResult, ref DownloadProgress progress, ref long lSentBytes, ref long lTotalBytes);

        /// <summary>Waits for the end of the download; throws what made it fail.</summary>
        void EndDownload(IAsyncResult asyncResult);
    }
}
