// Stand-in for the IDE platform: a file download to a controller.
namespace PELTELOR.ElreVia.Core.Online
{
    public interface IFileDownload
    {
    }
}
