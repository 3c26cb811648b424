// Stand-in for the IDE platform: a code generator that the compiler drives through the statements and
// expressions of a POU: the compiler walks them (through the code adapter's Generate) and calls the
// generator's Generate for each, with the access of variables and the types.
using PELTELOR.ElreVia.Core.TargetSettings;

namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface ICodegenerator
    {
        void Initialize(ICodeAdapter codeadapter, IScope scope);
        void Setup(ITargetSettings targetSettings);
        void Generate(ICompiledPOU cpou, bool bKeepCompileInformation);
        bool GenerateDisassembleCode { get; set; }
        bool NeedsExternalFunctionCall(IOperatorExpression op, ICompiledType type, ref string stFunctionName, ref TypeClass tcWithType);
        bool NeedsExternalFunctionCall(IConversionExpression conv, ref string stFunctionName, ref TypeClass tcWithType);
        void GenerateLiteral(ILiteralExpression literalexp);
        void GenerateVarAbsolut(IVariableExpression varexp, int iArea, int nAddress, IIndexInfo indexinfo, ICompiledType ctype, int nTypeSize, IAccessMode am);
        void GenerateCall(ICallExpression call, ISignature signToCall, KindOfCall calltype, IExpression expCallTarget);
        bool Generate(IOperatorExpression op, int[] anNestingDepths, ICompiledType type);
        bool Generate(IConversionExpression conv);
        bool Generate(IAssignmentExpression assign);
        void Generate(ISequenceStatement seq);
        bool Generate(IExpressionStatement expstat);
        bool Generate(IWhileStatement whilst);
        bool Generate(IRepeatStatement repeat);
        bool Generate(IForStatement forloop);
        bool Generate(IExitStatement exit);
        bool Generate(IJumpStatement gotost);
        bool Generate(ILabelStatement label);
        bool Generate(ICaseStatement casest);
        bool Generate(ICaseLabelStatement caselabel);
        bool Generate(ICaseRangeExpression caserange);
    }
}
