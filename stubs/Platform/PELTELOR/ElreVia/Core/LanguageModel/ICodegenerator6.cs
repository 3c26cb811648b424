// Stand-in for the IDE platform: a code generator, version 6.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface ICodegenerator6 : ICodegenerator5
    {
    }
}
