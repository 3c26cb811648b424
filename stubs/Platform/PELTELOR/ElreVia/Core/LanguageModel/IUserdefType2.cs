// Stand-in for the IDE platform: a user-defined type with the expression of its name.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface IUserdefType2 : IUserdefType
    {
        IExpression NameExpression { get; }
    }
}
