// Stand-in for the IDE platform: a jump table of a CASE statement in RISC code.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface IRiscJumpTable
    {
        void SetLabel(long lValue, string stLabel);
    }
}
