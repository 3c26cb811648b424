// Stand-in for the IDE platform: a watched variable with its monitoring expression.
namespace PELTELOR.ElreVia.Core.Online
{
    public interface IOnlineVarRef6 : IOnlineVarRef
    {
        bool FlowControl { get; }

        IMonitoringExpression GetMonitoringExpression();
    }
}
