// Stand-in for the IDE platform: the expression that a watched variable monitors.
using PELTELOR.ElreVia.Core.LanguageModel;

namespace PELTELOR.ElreVia.Core.Online
{
    public interface IMonitoringExpression
    {
        IVarRef VarRef { get; }
    }
}
