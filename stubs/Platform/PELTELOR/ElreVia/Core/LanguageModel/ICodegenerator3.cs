// Stand-in for the IDE platform: a code generator, version 3.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface ICodegenerator3 : ICodegenerator2
    {
    }
}
