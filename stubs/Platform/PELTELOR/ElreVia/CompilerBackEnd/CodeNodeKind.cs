// Stand-in for the IDE platform: the kinds of the statements and expressions of the compiler's
// language model as the code generator driver builds them.
namespace PELTELOR.ElreVia.CompilerBackEnd
{
    public enum CodeNodeKind
    {
        Sequence,
        Assignment,
        ExpressionStatement,
        Jump,
        Label,
        While,
        Repeat,
        For,
        Exit,
        Case,
        CaseItem,
        CaseLabel,
        CaseRange,
        Literal,
        Variable,
        Operator,
        Conversion,
        Call,
    }
}
