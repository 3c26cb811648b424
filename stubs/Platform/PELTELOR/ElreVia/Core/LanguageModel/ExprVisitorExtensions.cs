// Stand-in for the IDE platform: hands a node of the language model to the visitor's overload of its kind.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public static class ExprVisitorExtensions
    {
        public static void AcceptVisitor(this IExprement node, IExprVisitor v)
        {
            switch (node)
            {
                case IVariableExpression n: v.visit(n); break;
                case IIndexAccessExpression n: v.visit(n); break;
                case ICompoAccessExpression n: v.visit(n); break;
                case ILiteralExpression n: v.visit(n); break;
                case IOperatorExpression n: v.visit(n); break;
                case ICallExpression n: v.visit(n); break;
                case IAssignmentExpression n: v.visit(n); break;
                case IConversionExpression n: v.visit(n); break;
                case IDeRefAccessExpression n: v.visit(n); break;
                case IAddressExpression n: v.visit(n); break;
                case IThisExpression n: v.visit(n); break;
                case IBaseExpression n: v.visit(n); break;
                case IGlobalScopeExpression n: v.visit(n); break;
                case IExpressionStatement n: v.visit(n); break;
                case IWhileStatement n: v.visit(n); break;
                case IRepeatStatement n: v.visit(n); break;
                case IForStatement n: v.visit(n); break;
                case IIfStatement n: v.visit(n); break;
                case ICaseStatement n: v.visit(n); break;
                case IReturnStatement n: v.visit(n); break;
                case IExitStatement n: v.visit(n); break;
                case IContinueStatement n: v.visit(n); break;
                case IJumpStatement n: v.visit(n); break;
                case ILabelStatement n: v.visit(n); break;
                case ISequenceStatement n: v.visit(n); break;
                case IEmptyStatement n: v.visit(n); break;
                case ICommentStatement n: v.visit(n); break;
                case IPragmaStatement n: v.visit(n); break;
            }
        }
    }
}
