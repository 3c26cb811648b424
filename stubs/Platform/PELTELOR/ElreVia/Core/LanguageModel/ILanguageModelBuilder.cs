// Stand-in for the IDE platform: builds the language model of an object for the compiler; the compiler hands it in.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface ILanguageModelBuilder
    {
        /// <summary>The list of the library references of a library manager object.</summary>
        ILMLibraryList CreateLibraryList(System.Guid libManObjectGuid);

        ILMLibraryInfo CreateLibInfo(string stLibraryId, string stDefaultNamespace, string stNamespace, bool bSystemLibrary, bool bPublishSymbolsInContainer, bool bLinkAllContent, bool bLinkInSimulation, bool bQualifiedAccessOnly);

        ILMPlaceholderInfo CreateLibraryPlaceholder(string stPlaceholderName, string stDefaultResolution, string stNamespace, bool bPublishSymbolsInContainer, bool bLinkAllContent, bool bLinkInSimulation, System.Guid resolverGuid);

        ILibParameterTable CreateLibraryParameterTable();

        ILanguageModel CreateLanguageModel(System.Guid applicationGuid, System.Guid plcLogicGuid, System.Guid objectGuid, string stLibraryId);

        ILMGlobVarlist CreateGlobVarlist(string stName, System.Guid objectGuid);

        ILMPOU CreatePou(string stName, System.Guid pouGuid);

        ISequenceStatement2 CreateSequenceStatement(IExprementPosition position);

        ISequenceStatement2 CreateSequenceStatement(IExprementPosition position, System.Collections.Generic.List<IStatement> statements);

        ICompiledType CreateComplexType(string stName, ref PELTELOR.ElreVia.Core.Messages.IMessage message);

        ICompiledType CreateSimpleType(TypeClass typeClass);

        IExprementPosition CreateExprementPosition(long lPosition);

        IVariableDeclarationStatement CreateSimpleVariableDeclarationStatement(IExprementPosition position, string stName, ICompiledType type);

        IVariableDeclarationListStatement CreateVariableDeclarationListStatement(IExprementPosition position, VarFlag flag, ISequenceStatement declarations);

        IPOUDeclarationStatement CreatePOUDeclarationStatement(IExprementPosition position, Operator op, string stName);

        IExpression CreateVariableExpression(IExprementPosition position, string stName);

        IExpression CreateCompoAccessExpression(IExprementPosition position, IExpression left, IExpression right);

        IExprement DuplicateExprement(IExprement exprement);

        IVariableReference CreateVariableReference(IExprementPosition position, IExpression expression);

        IExpression CreateDefinedExpression(IExprementPosition position, IVariableReference reference);

        IExpression CreateHasAttributeExpression(IExprementPosition position, IVariableReference reference, string stAttribute);

        IExpression CreatePragmaOperatorExpression(IExprementPosition position, Operator op, IExpression left, IExpression right);

        IOperatorExpression CreateOperatorExpression(IExprementPosition position, Operator op, IExpression operand);

        /// <summary>A binary operator (AND, ...).</summary>
        IOperatorExpression CreateOperatorExpression(IExprementPosition position, Operator op, IExpression left, IExpression right);

        IExpression CreateLiteralExpression(IExprementPosition position, object value);

        /// <summary>The literal of the value as a literal of the type class (with its type prefix, BYTE#5).</summary>
        IExpression CreateLiteralExpression(IExprementPosition position, object value, TypeClass typeClass);

        IExpression ParseExpression(string stExpression);

        ISequenceStatement ParseSTSnippet(string stCode);

        IExpressionStatement CreateAssignmentStatement(IExprementPosition position, IExpression left, IExpression right);

        IStatement CreateEmptyStatement(IExprementPosition position);

        void CreateCompilerMessage(IExprementPosition position, IStatement statement, string stText, PELTELOR.ElreVia.Core.Messages.Severity severity, ShowAttribute show);

        IIfStatement CreateIfStatement(IExprementPosition position, IExpression condition, ISequenceStatement statementsTrue, ISequenceStatement statementsFalse);

        IStatement CreatePragmaIfStatement(IExprementPosition position, IExpression condition, ISequenceStatement statementsTrue, ISequenceStatement statementsElse);
    }
}
