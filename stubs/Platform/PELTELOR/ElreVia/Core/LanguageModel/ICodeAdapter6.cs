// Stand-in for the IDE platform: more of the compiler for a code generator: exception info and expression properties.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface ICodeAdapter6 : ICodeAdapter4
    {
        bool GenerateExceptionInfo(ISignature sign);
        object GetExpressionProperty(ExpressionProperties property, IExpression expr);
    }
}
