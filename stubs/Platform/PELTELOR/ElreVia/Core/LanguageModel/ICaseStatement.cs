// Stand-in for the IDE platform: a CASE statement.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface ICaseStatement : IStatement
    {
        IExpression Switch { get; }
        ICase[] Cases { get; }
        IStatement Else { get; }
    }
}
