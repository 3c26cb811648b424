// Stand-in for the IDE platform: before an application is downloaded; the handler may cancel it.
namespace PELTELOR.ElreVia.Core.Online
{
    public delegate void BeforeApplicationDownloadEventHandler(object sender, OnlineCancelEventArgs e);
}
