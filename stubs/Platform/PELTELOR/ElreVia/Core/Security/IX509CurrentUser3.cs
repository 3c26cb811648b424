// Stand-in for the IDE platform: a user whose signatures are timestamped by that server.
namespace PELTELOR.ElreVia.Core.Security
{
    public interface IX509CurrentUser3 : IX509CurrentUser2
    {
        string TimestampServer { get; }
    }
}
