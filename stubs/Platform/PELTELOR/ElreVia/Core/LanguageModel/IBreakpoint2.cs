// Stand-in for the IDE platform: a breakpoint position in compiled code with the global data pointer that holds there.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface IBreakpoint2 : IBreakpoint
    {
        int AreaGPRegister { get; set; }
        int OffsetGPRegister { get; set; }
    }
}
