// Stand-in for the IDE platform: a RISC back end with atomic 64-bit loads and stores (a mark of the back end).
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface IAtomicLoadStore64BackEnd
    {
    }
}
