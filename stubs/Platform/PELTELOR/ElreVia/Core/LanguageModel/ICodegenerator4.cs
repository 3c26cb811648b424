// Stand-in for the IDE platform: a code generator, version 4.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface ICodegenerator4 : ICodegenerator3
    {
    }
}
