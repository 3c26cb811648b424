// Stand-in for the IDE platform: the header of a POU (FUNCTION_BLOCK, METHOD, PROGRAM).
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface IPOUDeclarationStatement : IStatement
    {
        System.Collections.Generic.List<IExpression> ImplementsList { get; set; }
    }
}
