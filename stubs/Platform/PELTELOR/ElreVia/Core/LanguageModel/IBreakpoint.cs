// Stand-in for the IDE platform: a breakpoint position in compiled code.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface IBreakpoint
    {
        void AddAssemblySuccessor(int nOffset);
        /// <summary>The offset of the breakpoint in the code.</summary>
        int Offset { get; set; }
    }
}
