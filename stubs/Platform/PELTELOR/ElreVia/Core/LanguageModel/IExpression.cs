// Stand-in for the IDE platform: an expression of the IEC compiler's language model.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface IExpression : IExprement
    {
        IType Type { get; }
        bool IsLiteral { get; }
        /// <summary>The value of a literal or constant; null for others.</summary>
        ILiteralValue Literal(IScope scope);
        /// <summary>Where the variable that the expression names lies; null for others.</summary>
        IDataLocation DataLocation(IScope scope);
    }
}
