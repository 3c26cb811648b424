// Stand-in for the IDE platform: a breakpoint position in compiled code.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface IBreakpoint
    {
        void AddAssemblySuccessor(int nOffset);
    }
}
