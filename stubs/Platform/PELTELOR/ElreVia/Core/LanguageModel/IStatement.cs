// Stand-in for the IDE platform: a statement of the language model built by a plug-in.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface IStatement : IExprement
    {
    }
}
