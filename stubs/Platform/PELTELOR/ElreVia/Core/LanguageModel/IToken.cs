// Stand-in for the IDE platform: a token that the scanner matched.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface IToken
    {
    }
}
