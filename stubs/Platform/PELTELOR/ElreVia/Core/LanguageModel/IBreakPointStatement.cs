// Stand-in for the IDE platform: a place for a breakpoint without code of its own.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface IBreakPointStatement : IStatement
    {
    }
}
