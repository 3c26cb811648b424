// Stand-in for the IDE platform: a variable reference of flow control.
namespace PELTELOR.ElreVia.Core.Online
{
    public interface IFlowVarRef
    {
    }
}
