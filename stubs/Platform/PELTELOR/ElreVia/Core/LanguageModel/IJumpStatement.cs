// Stand-in for the IDE platform: a jump to a label, with or without a condition (what IF and JMP become).
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface IJumpStatement : IStatement
    {
        IExpression Condition { get; }
        string Label { get; }
    }
}
