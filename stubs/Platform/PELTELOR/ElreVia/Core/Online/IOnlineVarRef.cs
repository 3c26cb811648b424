// Stand-in for the IDE platform: a watched variable of a controller (its online value).
namespace PELTELOR.ElreVia.Core.Online
{
    public interface IOnlineVarRef
    {
    }
}
