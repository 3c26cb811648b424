// Stand-in for the IDE platform: handles the end of a download of an application's code.
namespace PELTELOR.ElreVia.Core.Online
{
    public delegate void AfterApplicationDownloadEventHandler(object sender, OnlineEventArgs e);
}
