// Stand-in for the IDE platform: the stage of a file download.
namespace PELTELOR.ElreVia.Core.Online
{
    public enum DownloadProgress
    {
        StartDownloader,
        Download,
        EndDownload
    }
}
