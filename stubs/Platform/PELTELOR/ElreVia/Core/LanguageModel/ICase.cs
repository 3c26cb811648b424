// Stand-in for the IDE platform: one case of a CASE statement: its labels and its statements.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface ICase
    {
        ICaseLabelStatement Label { get; }
        IStatement Controlled { get; }
    }
}
