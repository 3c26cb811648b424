// Stand-in for the IDE platform: a code generator, version 2.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface ICodegenerator2 : ICodegenerator
    {
    }
}
