// Stand-in for the IDE platform: the relocations of the code of a RISC back end.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface IRiscRelocationList
    {
        void AddRelocation(int iArea, int nOffset);
    }
}
