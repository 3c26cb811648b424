// Stand-in for the IDE platform: the part of a RISC back end that calls a POU directly by its address (a mark of the back end).
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface IRiscBackEndDirectCall
    {
    }
}
