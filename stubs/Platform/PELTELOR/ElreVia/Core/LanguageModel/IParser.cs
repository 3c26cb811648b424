// Stand-in for the IDE platform: the parser of IEC declarations.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface IParser
    {
    }
}
