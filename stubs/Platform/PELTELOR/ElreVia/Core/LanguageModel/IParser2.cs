// Stand-in for the IDE platform: the parser version that reads a single data type.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface IParser2 : IParser
    {
        ICompiledType ParseTypeDeclaration();
    }
}
