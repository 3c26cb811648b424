// Stand-in for the IDE platform: the language model builder with pragmas and non-formal calls.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface ILanguageModelBuilder3 : ILanguageModelBuilder
    {
        IStatement CreatePragmaStatement2(IExprementPosition position, string stPragma);

        IExpressionStatement CreateExpressionStatement(IExpression expression);

        IAssignmentExpression CreateAssignmentExpression(IExprementPosition position, IExpression left, IExpression right);

        IExpression CreateIndexAccessExpression(IExprementPosition position, IExpression array, IExpression index);

        /// <summary>The expression of the text (bIgnoreErrors: a text that is no expression is kept as it stands).</summary>
        IExpression ParseExpression(IExprementPosition position, string stExpression, bool bIgnoreErrors);

        IStatement CreateNonFormalCallStatement(IExprementPosition position, IExpression callee, IExpression result, IExpression instance, System.Collections.Generic.IEnumerable<IExpression> arguments, System.Collections.Generic.List<IAssignmentExpression> outputs);
    }
}
