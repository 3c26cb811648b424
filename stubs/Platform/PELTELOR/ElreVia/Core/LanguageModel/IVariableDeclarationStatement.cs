// Stand-in for the IDE platform: the declaration of one variable.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface IVariableDeclarationStatement : IStatement
    {
        IType DeclaredType { get; }

        /// <summary>The names that the declaration declares, as variable expressions.</summary>
        IExpression[] VariableNames { get; }

        /// <summary>The initial value (null when the declaration has none).</summary>
        IExpression InitializationExpression { get; }
    }
}
