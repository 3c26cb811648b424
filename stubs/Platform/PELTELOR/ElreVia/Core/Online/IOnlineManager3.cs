// Stand-in for the IDE platform: the online manager that tells of downloads before they start.
namespace PELTELOR.ElreVia.Core.Online
{
    public interface IOnlineManager3 : IOnlineManager2
    {
        event BeforeApplicationDownloadEventHandler BeforeApplicationDownload;
    }
}
