// Stand-in for the IDE platform: the language model builder with types, conversions, assignments and message pragmas.
using System;

namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface ILanguageModelBuilder6 : ILanguageModelBuilder5
    {
        IType ParseType(string stType);

        IExpression CreateHasTypeExpression(IExprementPosition position, IVariableReference reference, IType type);

        /// <summary>The messages of the statements that follow belong to this object.</summary>
        IStatement CreateMessageGuidPragmaStatement(Guid messageGuid);


        IExpression CreateConversionExpression(IExprementPosition position, TypeClass from, TypeClass to, IExpression expression);

        IAssignmentExpression CreateAssignmentExpression(IExprementPosition position, IExpression left, IExpression right, Operator op);
    }
}
