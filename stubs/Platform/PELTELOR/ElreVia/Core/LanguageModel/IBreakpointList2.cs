// Stand-in for the IDE platform: the breakpoints of compiled code.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface IBreakpointList2
    {
    }
}
