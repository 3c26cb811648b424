// Stand-in for the IDE platform: the language model builder with pragmas and non-formal calls.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface ILanguageModelBuilder3 : ILanguageModelBuilder
    {
        IStatement CreatePragmaStatement2(IExprementPosition position, string stPragma);

        IStatement CreateNonFormalCallStatement(IExprementPosition position, IExpression callee, IExpression result, IExpression instance, System.Collections.Generic.IEnumerable<IExpression> arguments, System.Collections.Generic.List<IAssignmentExpression> outputs);
    }
}
