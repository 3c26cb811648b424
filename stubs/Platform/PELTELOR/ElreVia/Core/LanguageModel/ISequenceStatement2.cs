// Stand-in for the IDE platform: a list of statements (second version).
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface ISequenceStatement2 : ISequenceStatement
    {
    }
}
