// Stand-in for the IDE platform: the online manager that tells of downloads.
namespace PELTELOR.ElreVia.Core.Online
{
    public interface IOnlineManager2 : IOnlineManager
    {
        event AfterApplicationDownloadEventHandler AfterApplicationDownload;
    }
}
