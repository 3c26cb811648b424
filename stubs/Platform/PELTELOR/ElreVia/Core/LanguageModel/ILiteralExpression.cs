// Stand-in for the IDE platform: a literal in an expression.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface ILiteralExpression : IExpression
    {
        ILiteralValue LiteralValue { get; }

        /// <summary>The value of an integer literal; throws a FormatException for other literals.</summary>
        long LongValue { get; }
    }
}
