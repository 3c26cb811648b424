// Stand-in for the IDE platform: an access to a component of a structure (a.b).
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface ICompoAccessExpression : IExpression
    {
        IExpression Left { get; }
    }
}
