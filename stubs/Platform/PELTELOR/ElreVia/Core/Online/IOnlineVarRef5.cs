// Stand-in for the IDE platform: a watched variable that can be a flow control value.
namespace PELTELOR.ElreVia.Core.Online
{
    public interface IOnlineVarRef5 : IOnlineVarRef
    {
        bool FlowControl { get; }

        bool Reached { get; }
    }
}
