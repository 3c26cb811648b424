// Stand-in for the IDE platform: an expression that names a variable ("x", "GVL.x", "fb.out").
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface IVariableExpression : IExpression
    {
        /// <summary>Where it stands; PositionOffset is its offset in the expression's text.</summary>
        ISourcePosition Position { get; }

        string Name { get; }
    }
}
