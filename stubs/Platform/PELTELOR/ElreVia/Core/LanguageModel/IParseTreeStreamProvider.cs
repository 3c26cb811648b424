// Stand-in for the IDE platform: gives the stored parse tree of a POU of a compiled library.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface IParseTreeStreamProvider
    {
    }
}
