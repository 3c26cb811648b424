// Stand-in for the IDE platform: the handler of a changed watched value.
namespace PELTELOR.ElreVia.Core.Online
{
    public delegate void OnlineVarRefEventHandler(IOnlineVarRef varRef);
}
