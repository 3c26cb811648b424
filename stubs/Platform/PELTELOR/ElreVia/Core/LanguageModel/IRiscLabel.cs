// Stand-in for the IDE platform: a label of RISC code: the entry that it marks and the entries that jump to it.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface IRiscLabel
    {
        int InstructionIndex { get; }
        int[] Usages { get; }
    }
}
