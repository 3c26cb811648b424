// Stand-in for the IDE platform: a code generator, version 5.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface ICodegenerator5 : ICodegenerator4
    {
    }
}
