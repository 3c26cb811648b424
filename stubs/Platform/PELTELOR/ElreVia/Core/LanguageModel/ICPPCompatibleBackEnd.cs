// Stand-in for the IDE platform: a RISC back end whose calls follow the C++ calling convention (a mark of the back end).
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface ICPPCompatibleBackEnd
    {
    }
}
