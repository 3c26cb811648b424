// Stand-in for the IDE platform: the compiler's language model builder, as the compile of the
// stand-in hands it to an object that gives its code as a language model
// (IStructuredLanguageModelProvider). It builds the model as ST text; the position marks ({p N})
// of parsed expressions are left out of the text, or kept for the cross references. A compiler message goes to the message storage
// with its object and position, and the object's text of that position.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using PELTELOR.ElreVia.Core.Messages;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Utilities;

namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public class LanguageModelBuilder : ILanguageModelBuilder10, ILanguageModelBuilder6
    {
        private readonly int _nProjectHandle;
        private readonly Guid _objectGuid;

        private readonly bool _bKeepPositions;

        public LanguageModelBuilder(int nProjectHandle, Guid objectGuid) : this(nProjectHandle, objectGuid, false)
        {
        }

        /// <summary>With bKeepPositions the text keeps the position marks and no message is stored (for the cross references).</summary>
        public LanguageModelBuilder(int nProjectHandle, Guid objectGuid, bool bKeepPositions)
        {
            _nProjectHandle = nProjectHandle;
            _objectGuid = objectGuid;
            _bKeepPositions = bKeepPositions;
        }

        private string Text(string stCode) => _bKeepPositions ? stCode : Regex.Replace(stCode, @"\{p -?\d+\}", string.Empty);

        /// <summary>The compiler messages given while the model was built.</summary>
        public List<Message> Messages { get; } = new List<Message>();

        private static LanguageModelNode Node(Func<LanguageModelNode, string> render) => new LanguageModelNode(render);

        private static LanguageModelNode Sequence() => Node(n => n.StatementsText);

        public ILanguageModel CreateLanguageModel(Guid applicationGuid, Guid plcLogicGuid, Guid objectGuid, string stLibraryId) =>
            new LanguageModelText(applicationGuid, objectGuid);

        public ILMLibraryList CreateLibraryList(Guid libManObjectGuid) => new LMLibraryListText(libManObjectGuid, string.Empty);

        public ILMLibraryList CreateLibraryList(Guid libManObjectGuid, string stLibraryId) => new LMLibraryListText(libManObjectGuid, stLibraryId);

        public ILMLibraryInfo CreateLibInfo(string stLibraryId, string stDefaultNamespace, string stNamespace, bool bSystemLibrary, bool bPublishSymbolsInContainer, bool bLinkAllContent, bool bLinkInSimulation, bool bQualifiedAccessOnly) =>
            new LMLibraryInfoText(stLibraryId, stDefaultNamespace, stNamespace, bSystemLibrary, bPublishSymbolsInContainer, bLinkAllContent, bLinkInSimulation, bQualifiedAccessOnly);

        public ILMPlaceholderInfo CreateLibraryPlaceholder(string stPlaceholderName, string stDefaultResolution, string stNamespace, bool bPublishSymbolsInContainer, bool bLinkAllContent, bool bLinkInSimulation, Guid resolverGuid) =>
            new LMPlaceholderInfoText(stPlaceholderName, stDefaultResolution, stNamespace, resolverGuid);

        public ILibParameterTable CreateLibraryParameterTable() => new LibParameterTableText();

        public ILMGlobVarlist CreateGlobVarlist(string stName, Guid objectGuid) => new LMGlobVarlistText(stName, objectGuid);

        public ILMPOU CreatePou(string stName, Guid pouGuid) => new LMPOUText(stName, pouGuid);

        public ISequenceStatement2 CreateSequenceStatement(IExprementPosition position) => Sequence();

        public ISequenceStatement2 CreateSequenceStatement(IExprementPosition position, List<IStatement> statements)
        {
            LanguageModelNode sequence = Sequence();
            sequence.Statements.AddRange(statements);
            return sequence;
        }

        public ICompiledType CreateComplexType(string stName, ref IMessage message) => new NamedCompiledType(stName, TypeClass.Userdef);

        public ICompiledType CreateSimpleType(TypeClass typeClass) => new NamedCompiledType(typeClass.ToString().ToUpperInvariant(), typeClass);

        public IExprementPosition CreateExprementPosition(long lPosition) => new ExprementPosition(lPosition);

        public IVariableDeclarationStatement CreateSimpleVariableDeclarationStatement(IExprementPosition position, string stName, ICompiledType type) =>
            new LanguageModelNode(stName + " : " + type + ";");

        public IVariableDeclarationListStatement CreateVariableDeclarationListStatement(IExprementPosition position, VarFlag flag, ISequenceStatement declarations)
        {
            return new LanguageModelNode(n => n.VarListText(false), ((LanguageModelNode)declarations).Statements) { Flags = flag };
        }

        public IPOUDeclarationStatement CreatePOUDeclarationStatement(IExprementPosition position, Operator op, string stName)
        {
            return new LanguageModelNode(n => (n.PouKind == Operator.VarDeclaration ? "PROGRAM " : n.PouKind == Operator.Method ? "METHOD " : "FUNCTION_BLOCK ")
                + n.PouName + (n.ImplementsList != null && n.ImplementsList.Count > 0 ? " IMPLEMENTS " + string.Join(", ", n.ImplementsList) : string.Empty))
            { PouKind = op, PouName = stName };
        }

        public IExpression CreateVariableExpression(IExprementPosition position, string stName) => new LanguageModelNode(stName);

        public IExpression CreateCompoAccessExpression(IExprementPosition position, IExpression left, IExpression right) =>
            new LanguageModelNode(left + "." + right);

        /// <summary>The nodes never change once made, so a duplicate is the node itself.</summary>
        public IExprement DuplicateExprement(IExprement exprement) => exprement;

        public IVariableReference CreateVariableReference(IExprementPosition position, IExpression expression) => new LanguageModelNode(expression.ToString());

        public IExpression CreateDefinedExpression(IExprementPosition position, IVariableReference reference) =>
            new LanguageModelNode("defined (variable: " + reference + ")");

        public IExpression CreateHasAttributeExpression(IExprementPosition position, IVariableReference reference, string stAttribute) =>
            new LanguageModelNode("hasattribute (variable: " + reference + ", '" + stAttribute + "')");

        public IExpression CreatePragmaOperatorExpression(IExprementPosition position, Operator op, IExpression left, IExpression right) =>
            new LanguageModelNode(op == Operator.NOT ? "NOT (" + left + ")" : op == Operator.OR ? "(" + left + " OR " + right + ")" : left + " AND " + right);

        public IOperatorExpression CreateOperatorExpression(IExprementPosition position, Operator op, IExpression operand) =>
            new OperatorNode(op, op.IecName().ToUpperInvariant() + "(" + operand + ")", operand);

        public IOperatorExpression CreateOperatorExpression(IExprementPosition position, Operator op, IExpression left, IExpression right) =>
            new OperatorNode(op, "(" + left + " " + op.IecName().ToUpperInvariant() + " " + right + ")", left, right);

        private class OperatorNode : LanguageModelNode, IOperatorExpression
        {
            public OperatorNode(Operator op, string stText, params IExpression[] operands) : base(stText)
            {
                Code = op;
                Operands = operands;
            }

            public Operator Code { get; }

            public IExpression[] Operands { get; }
        }

        public IAssignmentExpression CreateAssignmentExpression(IExprementPosition position, IExpression left, IExpression right) =>
            new LanguageModelNode(left + " := " + right);

        public IExpression CreateIndexAccessExpression(IExprementPosition position, IExpression array, IExpression index) =>
            new LanguageModelNode(array + "[" + index + "]");

        public IExpression ParseExpression(IExprementPosition position, string stExpression, bool bIgnoreErrors) => ParseExpression(stExpression);

        public IExpression CreateLiteralExpression(IExprementPosition position, object value)
        {
            string stText = value is bool ? ((bool)value ? "TRUE" : "FALSE")
                : value is string ? "'" + value + "'"
                : Convert.ToString(value, CultureInfo.InvariantCulture);
            return new LanguageModelNode(stText);
        }

        public IExpression CreateLiteralExpression(IExprementPosition position, object value, TypeClass typeClass) =>
            new LanguageModelNode(typeClass == TypeClass.NONE ? CreateLiteralExpression(position, value).ToString() : typeClass.ToString().ToUpperInvariant() + "#" + CreateLiteralExpression(position, value));

        public IExpression ParseExpression(string stExpression) => new LanguageModelNode(Text(stExpression));

        public ISequenceStatement ParseSTSnippet(string stCode)
        {
            LanguageModelNode sequence = Sequence();
            sequence.AddStatement(new LanguageModelNode(Text(stCode)));
            return sequence;
        }

        public IExpressionStatement CreateAssignmentStatement(IExprementPosition position, IExpression left, IExpression right) =>
            new LanguageModelNode(left + " := " + right + ";");

        public IStatement CreateEmptyStatement(IExprementPosition position) => new LanguageModelNode(";");

        /// <summary>Adds the message to the message storage, with the object's text of the position.</summary>
        public void CreateCompilerMessage(IExprementPosition position, IStatement statement, string stText, Severity severity, ShowAttribute show)
        {
            long lPosition = position == null ? 0 : position.Position;
            IFindReplace2 positions = SystemInstances.ObjectMgr.GetObjectToRead(_nProjectHandle, _objectGuid).Object as IFindReplace2;
            string stPosition = position == null || positions == null ? null : positions.GetPositionText(PositionHelper.CombinePosition(lPosition, 0));
            Message message = new Message(string.IsNullOrEmpty(stPosition) ? stText : stText + " (" + stPosition + ")", severity)
            {
                ProjectHandle = _nProjectHandle, ObjectGuid = _objectGuid, Position = lPosition
            };
            Messages.Add(message);
            if (!_bKeepPositions)
                SystemInstances.MessageStorage.AddMessage(ScriptMessageCategory.Instance, message);
        }

        public IIfStatement CreateIfStatement(IExprementPosition position, IExpression condition, ISequenceStatement statementsTrue, ISequenceStatement statementsFalse) =>
            Node(n => "IF " + condition + " THEN\n" + Indent(statementsTrue)
                + (statementsFalse == null ? string.Empty : "\nELSE\n" + Indent(statementsFalse)) + "\nEND_IF;");

        public IStatement CreatePragmaIfStatement(IExprementPosition position, IExpression condition, ISequenceStatement statementsTrue, ISequenceStatement statementsElse) =>
            Node(n => "{IF " + condition + "}\n" + Indent(statementsTrue)
                + (statementsElse == null ? string.Empty : "\n{ELSE}\n" + Indent(statementsElse)) + "\n{END_IF}");

        public IStatement CreatePragmaStatement2(IExprementPosition position, string stPragma) => new LanguageModelNode("{" + stPragma + "}");

        public IStatement CreateNonFormalCallStatement(IExprementPosition position, IExpression callee, IExpression result, IExpression instance,
            IEnumerable<IExpression> arguments, List<IAssignmentExpression> outputs) =>
            new LanguageModelNode((result == null ? string.Empty : result + " := ") + callee + "(" + string.Join(", ", arguments) + ");");

        /// <summary>A type as declared; an ARRAY[..] OF type gives its dimensions.</summary>
        public IType ParseType(string stType) => ParsedType.Parse(stType);

        public IExpression CreateHasTypeExpression(IExprementPosition position, IVariableReference reference, IType type) =>
            new LanguageModelNode("hastype (variable: " + reference + ", " + type + ")");

        public IStatement CreateMessageGuidPragmaStatement(Guid messageGuid) => new LanguageModelNode("{messageguid '" + messageGuid.ToString("D") + "'}");

        public IExpressionStatement CreateExpressionStatement(IExpression expression) => new LanguageModelNode(expression + ";");

        public IExpression CreateConversionExpression(IExprementPosition position, TypeClass from, TypeClass to, IExpression expression) =>
            new LanguageModelNode(from.IecName() + "_TO_" + to.IecName() + "(" + expression + ")");

        public IAssignmentExpression CreateAssignmentExpression(IExprementPosition position, IExpression left, IExpression right, Operator op) =>
            new LanguageModelNode(left + " := " + right);

        private static string Indent(ISequenceStatement statements) =>
            string.Join("\n", statements.ToString().Split('\n').Select(l => "    " + l));
    }
}
